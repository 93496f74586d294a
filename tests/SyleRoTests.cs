using System.Collections.Generic;
using System.IO;
using BellaDex.CalvaNix;
using Xunit;

public class SyleRoTests
{
	/// <summary>
	/// Every event raised by a controller from Opened, in arrival order, as event type, integer
	/// data and text.
	/// </summary>
	private readonly List<(NativeEventCallbackType Type, int Data, string Text)> events = new();

	/// <summary>
	/// Asserts that Open succeeds, so an unreachable controller fails the test here rather than at
	/// a later call.
	/// </summary>
	private SyleRo Opened()
	{
		SyleRo controller = new SyleRo();
		controller.NativeEvent += (EventType, IntegerData, StringData) =>
		{
			events.Add((EventType, IntegerData, StringData));
			return true;
		};
		controller.SetHostAddress("127.0.0.1");
		Assert.True(controller.Open(PortType.Ethernet, PortId.EthernetREMOTE));
		return controller;
	}

	[Fact]
	public void Connection()
	{
		using SyleRo controller = new SyleRo();
		// With no host address set, Open is expected to fail.
		Assert.False(controller.Open(PortType.Ethernet, PortId.EthernetREMOTE));
		controller.SetHostAddress("127.0.0.1");
		Assert.Equal("127.0.0.1", controller.GetHostAddress());
		Assert.True(controller.SetBoard(3));
		Assert.Equal(3, controller.GetBoard());
		controller.SetCmdProtocol(1);
		controller.SetFlushBeforeWrite(2);
		controller.SetFastSerialMode(4);
		Assert.Equal((1, 2, 4), (controller.GetCmdProtocol(), controller.GetFlushBeforeWrite(), controller.GetFastSerialMode()));
		// Before any successful Open, the connection type is -1.
		Assert.Equal(-1, controller.GetConnectionType());
		Assert.True(controller.Open(PortType.Ethernet, PortId.EthernetREMOTE));
		Assert.True(controller.IsOpen(PortId.EthernetREMOTE));
		Assert.Equal((int)PortType.Ethernet, controller.GetConnectionType());
		controller.Close(PortId.EthernetREMOTE);
		// After Close, no port is reported open even when asking about any port.
		Assert.False(controller.IsOpen(PortId.Any));
	}

	[Fact]
	public void InformationAndErrors()
	{
		using SyleRo controller = new SyleRo();
		Assert.True(controller.ProductName(out string name));
		Assert.True(controller.ProductVersion(out string version));
		Assert.NotEmpty(name);
		Assert.NotEmpty(version);
		// On an unopened controller the read fails, leaves text as an empty string and sets a
		// non-zero error code.
		Assert.False(controller.GetVrString(0, out string text));
		Assert.Equal("", text);
		Assert.True(controller.IsError());
		Assert.NotEqual(0, controller.GetLastError());
		controller.SetHostAddress("127.0.0.1");
		controller.Open(PortType.Ethernet, PortId.EthernetREMOTE);
		// A successful call after opening is expected to clear the error flag and the error code.
		Assert.True(controller.SetVr(0, 1));
		Assert.False(controller.IsError());
		Assert.Equal(0, controller.GetLastError());
	}

	[Fact]
	public void AxisParameters()
	{
		using SyleRo controller = Opened();
		Assert.True(controller.SetAxisVariable(AxisParameter.SPEED, 1, 250));
		Assert.True(controller.SetAxisVariable("SPEED", 2, 75));
		// Reading the lowercase name "speed" for axis 1 must return the value set through the
		// enum, so name lookup ignores case.
		Assert.True(controller.GetAxisVariable("speed", 1, out double byName));
		Assert.True(controller.GetAxisVariable(AxisParameter.SPEED, 2, out double byParameter));
		Assert.Equal((250, 75), (byName, byParameter));
	}

	[Fact]
	public void NamedVariables()
	{
		using SyleRo controller = Opened();
		// X is set to a different value in each of the four scopes, so each read below proves that
		// scope keeps its own copy.
		Assert.True(controller.SetVariable(SystemParameter.WDOG, 1));
		Assert.True(controller.SetProcVariable("X", 1, 2));
		Assert.True(controller.SetSlotVariable("X", 1, 3));
		Assert.True(controller.SetPortVariable("X", 1, 4));
		Assert.True(controller.SetProgramVariable("X", "MAIN", 1, 5));
		controller.GetVariable(SystemParameter.WDOG, out double system);
		controller.GetProcVariable("X", 1, out double process);
		controller.GetSlotVariable("X", 1, out double slot);
		controller.GetPortVariable("X", 1, out double port);
		controller.GetProgramVariable("X", "MAIN", 1, out double program);
		Assert.Equal((1, 2, 3, 4, 5), (system, process, slot, port, program));
		// The string form of the process value 2 is "2", with no decimal part.
		Assert.True(controller.GetProcessVariableStr("X", 1, out string text));
		Assert.Equal("2", text);
	}

	[Fact]
	public void VrMemory()
	{
		using SyleRo controller = Opened();
		Assert.True(controller.SetVr(10, 2.5));
		Assert.True(controller.GetVr(10, out double value));
		Assert.Equal(2.5, value);
		Assert.True(controller.SetVrString(100, "HELLO"));
		Assert.True(controller.GetVrString(100, out string text));
		Assert.Equal("HELLO", text);
	}

	[Fact]
	public void TableMemory()
	{
		using SyleRo controller = Opened();
		Assert.True(controller.SetTable(50, new double[] { 1, 2, 3 }));
		double[] values = new double[3];
		Assert.True(controller.GetTable(50, values));
		Assert.Equal(new double[] { 1, 2, 3 }, values);
	}

	[Fact]
	public void Motion()
	{
		using SyleRo controller = Opened();
		Assert.True(controller.Base(2, new double[] { 0, 1 }));
		// MoveRel adds to the MoveAbs target: 10+1 gives 11 and 20+2 gives 22, and DPOS is
		// expected to show these right after the calls.
		Assert.True(controller.MoveAbs(new double[] { 10, 20 }, -1));
		Assert.True(controller.MoveRel(new double[] { 1, 2 }, -1));
		controller.GetAxisVariable(AxisParameter.DPOS, 0, out double first);
		controller.GetAxisVariable(AxisParameter.DPOS, 1, out double second);
		Assert.Equal((11, 22), (first, second));
		Assert.True(controller.MoveCirc(10, 0, 5, 0, 1, -1));
		// MoveCirc is expected to raise a MESSAGE event with integer 0 and text echoing its call.
		Assert.Contains((NativeEventCallbackType.MESSAGE, 0, "MoveCirc(10,0,5,0,1,-1)"), events);
	}

	[Fact]
	public void DigitalAndAnalogueIo()
	{
		using SyleRo controller = Opened();
		// Writes 0xA5 across outputs 8 to 15, and reading the same range must give 0xA5 back.
		Assert.True(controller.Op(8, 15, 0xA5));
		Assert.True(controller.ReadOp(8, 15, out int outputs));
		Assert.Equal(0xA5, outputs);
		Assert.True(controller.InvertIn(3, 1));
		Assert.True(controller.In(0, 7, out double inputs));
		// Inverting input 3 is expected to give 8, which is 1<<3, when reading inputs 0 to 7.
		Assert.Equal(8, inputs);
		Assert.True(controller.Aout(2, 4.5, out double analogue));
		Assert.Equal(4.5, analogue);
	}

	[Fact]
	public void Channels()
	{
		using SyleRo controller = Opened();
		// The sent text lands in channel 1 and raises a RECEIVE event with integer 1 and null
		// text.
		Assert.True(controller.SendData(1, "A12,LINE\nrest"));
		Assert.Contains((NativeEventCallbackType.RECEIVE, 1, null), events);
		// The reads below each consume from channel 1 in order. Key reports 1, Get takes 'A' and
		// Input parses 12 up to the comma. Linput stores "LINE" in VR string 200 up to the
		// newline, and GetData returns what is left, "rest".
		Assert.True(controller.Key(1, out short waiting));
		Assert.True(controller.Get(1, out short character));
		Assert.True(controller.Input(1, out double number));
		Assert.True(controller.Linput(1, 200));
		controller.GetVrString(200, out string line);
		Assert.True(controller.GetData(1, out string rest));
		Assert.Equal((1, 'A', 12.0, "LINE", "rest"), (waiting, (char)character, number, line, rest));
	}

	[Fact]
	public void Programs()
	{
		using SyleRo controller = Opened();
		string folder = Directory.CreateTempSubdirectory().FullName;
		Assert.True(controller.New("P1"));
		Assert.True(controller.InsertLine("P1", 1, "SECOND"));
		Assert.True(controller.InsertLine("P1", 1, "FIRST"));
		Assert.True(controller.TextFileLoader("P1", 0, Path.Combine(folder, "out.bas"), 0, false, 0, false, 0, 1));
		Assert.Equal("FIRST\nSECOND\n", File.ReadAllText(Path.Combine(folder, "out.bas")));
		File.WriteAllText(Path.Combine(folder, "JOB.BAS"), "A\nB\nC\n");
		// Loading the three-line file must emit PROGRESS_CREATE with 3, then one PROGRESS_SET_POS
		// per line, then PROGRESS_DESTROY. The program takes the name JOB from the file name.
		Assert.True(controller.LoadProgram(Path.Combine(folder, "JOB.BAS"), false));
		Assert.Contains((NativeEventCallbackType.PROGRESS_CREATE, 3, null), events);
		Assert.Equal(3, events.FindAll(e => e.Type == NativeEventCallbackType.PROGRESS_SET_POS).Count);
		Assert.Contains(events, e => e.Type == NativeEventCallbackType.PROGRESS_DESTROY);
		Assert.True(controller.Dir(out string listing, ""));
		// The listing gives each program with its line count, one per line, in creation order.
		Assert.Equal("P1 2\nJOB 3\n", listing);
		// The encrypted load is expected to fail, yet still raise GET_CONTROLLER_KEY to ask for a
		// key.
		Assert.False(controller.LoadProjectEncryptedKey(Path.Combine(folder, "JOB.BAS"), "KEY", 0));
		Assert.Contains(events, e => e.Type == NativeEventCallbackType.GET_CONTROLLER_KEY);
	}

	[Fact]
	public void Scope()
	{
		using SyleRo controller = Opened();
		controller.SetAxisVariable(AxisParameter.DPOS, 0, 5);
		controller.SetVariable("X", 7);
		// DPOS of axis 0 and X are captured into table entries 10 to 11. After ScopeOnOff and
		// Trigger, they hold 5 and 7 in the order the parameters are listed.
		Assert.True(controller.Scope(false, 1, 10, 11, "DPOS AXIS(0), X"));
		Assert.True(controller.ScopeOnOff(true));
		Assert.True(controller.Trigger());
		double[] samples = new double[2];
		controller.GetTable(10, samples);
		Assert.Equal(new double[] { 5, 7 }, samples);
	}

	[Fact]
	public void ParameterBlocks()
	{
		using SyleRo controller = Opened();
		controller.SetAxisVariable("DPOS", 0, 3);
		controller.SetAxisVariable("SPEED", 0, 4);
		controller.SetAxisVariable("DPOS", 2, 5);
		controller.SetAxisVariable("SPEED", 2, 6);
		// Block 1 holds DPOS then SPEED. Get returns axis 0's values 3 and 4, and GetAxis for axis
		// 2 returns 5 and 6.
		Assert.True(controller.PRMBLK_DefineAxis(1, "DPOS"));
		Assert.True(controller.PRMBLK_Append(1, "SPEED"));
		double[] baseAxis = new double[2], axis = new double[2];
		Assert.True(controller.PRMBLK_Get(1, false, baseAxis));
		Assert.True(controller.PRMBLK_GetAxis(1, 2, false, axis));
		Assert.Equal(new double[] { 3, 4, 5, 6 }, new[] { baseAxis[0], baseAxis[1], axis[0], axis[1] });
		Assert.True(controller.PRMBLK_Delete(1));
		// Once the block is deleted, reading it must fail.
		Assert.False(controller.PRMBLK_Get(1, false, baseAxis));
	}

	[Fact]
	public void Fieldbus()
	{
		using SyleRo controller = Opened();
		Assert.True(controller.CoWrite(1, 2, 0x6040, 0, 1, 15));
		// Each CANopen read stores its result in the VR given last: 300 for the slot form and 301
		// for the axis form. They are expected to hold the 15 and 8 written before them.
		Assert.True(controller.CoRead(1, 2, 0x6040, 0, 1, 300));
		Assert.True(controller.CoWriteAxis(3, 0x6060, 0, 1, 8));
		Assert.True(controller.CoReadAxis(3, 0x6060, 0, 1, 301));
		controller.SetVariable("MECHATROLINK(1,2)", 9);
		// MechatroLink must return the 9 set under the name "MECHATROLINK(1,2)".
		Assert.True(controller.MechatroLink(1, 2, 0, 0, out double result));
		controller.GetVr(300, out double slot);
		controller.GetVr(301, out double axis);
		Assert.Equal((15, 8, 9), (slot, axis, result));
	}

	[Fact]
	public void Registration()
	{
		using SyleRo controller = Opened();
		controller.SetAxisVariable(AxisParameter.MARK, 1, 1);
		controller.SetAxisVariable(AxisParameter.MARKB, 1, -1);
		// Mark and MarkB return the MARK and MARKB values set just before, as shorts.
		Assert.True(controller.Mark(1, out short mark));
		Assert.True(controller.MarkB(1, out short markB));
		Assert.Equal((1, -1), (mark, markB));
	}

	[Fact]
	public void EventWithNoHandler()
	{
		using SyleRo controller = new SyleRo();
		controller.SetHostAddress("127.0.0.1");
		controller.Open(PortType.Ethernet, PortId.EthernetREMOTE);
		// Execute must still succeed when nothing is subscribed to NativeEvent.
		Assert.True(controller.Execute("PRINT 1"));
	}
}
