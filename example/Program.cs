/*
 * Connects a SyleRo controller to the local host over Ethernet and prints every native event it
 * raises. It then reads the product name, sets and reads axis 0's SPEED, moves axes 0 and 1 to
 * absolute positions and prints their DPOS. Finally it runs a command and closes the port.
 */
using System;
using BellaDex.CalvaNix;

using (SyleRo controller = new SyleRo())
{
	controller.NativeEvent += (EventType, IntegerData, StringData) =>
	{
		Console.WriteLine($"Event {EventType}: {IntegerData} {StringData}");
		return true;
	};
	controller.SetHostAddress("127.0.0.1");
	// The host address is set first because, as the Connection test shows, Open fails before one
	// is given.
	if (!controller.Open(PortType.Ethernet, PortId.EthernetREMOTE))
	{
		Console.WriteLine($"Open refused, error {controller.GetLastError()}");
		return;
	}
	controller.ProductName(out string name);
	Console.WriteLine($"Product: {name}");

	controller.SetAxisVariable(AxisParameter.SPEED, 0, 250);
	controller.GetAxisVariable(AxisParameter.SPEED, 0, out double speed);
	Console.WriteLine($"SPEED of axis 0: {speed}");

	// The two MoveAbs positions go to axes 0 and 1, in that order.
	controller.Base(2, new double[] { 0, 1 });
	controller.MoveAbs(new double[] { 100, 50 }, -1);
	for (short axis = 0; axis < 2; axis++)
	{
		controller.GetAxisVariable(AxisParameter.DPOS, axis, out double dpos);
		Console.WriteLine($"DPOS of axis {axis}: {dpos}");
	}

	controller.Execute("PRINT DPOS AXIS(0)");
	controller.Close(PortId.EthernetREMOTE);
}
