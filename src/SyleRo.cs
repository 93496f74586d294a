/*
 * Wraps one native controller context in a disposable object and forwards each public call to the
 * native binding held in a field, always passing that context as the first argument. The
 * constructor creates the context and builds one callback delegate. Open hands that delegate to
 * native code, which raises NativeEvent through it, and Dispose destroys the context once. Two
 * private helpers fit the native calling shapes: Text supplies a fixed-size character buffer for
 * routines that return text, and Pinned fixes a double array in memory for a call that receives
 * its address. The enum overloads at the end turn parameter enum values into the string names that
 * the string-based calls take.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BellaDex.CalvaNix
{
	/// <summary>
	/// A connection to one controller: one native context for the object's life, released by Dispose.
	/// </summary>
	public class SyleRo : IDisposable
	{
		/// <summary>
		/// Used both as the StringBuilder capacity in Text and as the length argument that most
		/// text routines receive, so the two always match. Text longer than this cannot come back
		/// in one call.
		/// </summary>
		private const int BufferSize = 1024;

		/// <summary>
		/// The binding is fixed when the field is initialised and never replaced, so every wrapper
		/// below reaches the same native routines.
		/// </summary>
		private readonly ArchitectureIndependentSyleRo native = new TrioPCx86();
		/// <summary>
		/// Holds the handle from CreateContext until Dispose sets it back to IntPtr.Zero. Dispose
		/// uses the zero value to tell that the context is already gone.
		/// </summary>
		private IntPtr context;

		/// <summary>
		/// Native code holds this callback while a port is open, so it lives as long as the object.
		/// </summary>
		private readonly NativeEventCallback callback;

		/// <summary>
		/// The bool a handler returns is what the callback passes back to native code. With several
		/// subscribers, a multicast invoke yields only the last handler's return value.
		/// </summary>
		public delegate bool NativeEventHandler(NativeEventCallbackType EventType, int IntegerData, string StringData);

		public event NativeEventHandler NativeEvent;

		/// <summary>
		/// The context is created before the callback is built. No port is opened here, so
		/// NativeEvent cannot fire until Open is called.
		/// </summary>
		public SyleRo()
		{
			context = native.CreateContext();
			// The lambda reads NativeEvent each time native code calls it, so handlers added or
			// removed after Open still take effect. EventContext is ignored. The integer event
			// type is cast to the enum, and a zero string pointer becomes null rather than an
			// empty string. When no handler is attached, the ?: expression still runs and the ??
			// makes the callback return true.
			callback = (EventContext, EventType, IntegerData, StringData) => NativeEvent?.Invoke((NativeEventCallbackType)EventType,
				IntegerData, StringData == IntPtr.Zero ? null : Marshal.PtrToStringAnsi(StringData)) ?? true;
		}

		/// <summary>
		/// Calling this a second time does nothing, because the first call leaves the context at
		/// zero. The class has no finalizer, so a context is destroyed only when Dispose is called.
		/// </summary>
		public void Dispose()
		{
			if (context == IntPtr.Zero)
				return;
			native.DestroyContext(context);
			// Clearing the handle after destruction stops a later Dispose from destroying the same
			// context twice.
			context = IntPtr.Zero;
		}

		/// <summary>
		/// Calls a routine that writes text into a buffer; the text is "" when the routine fails.
		/// </summary>
		private static bool Text(Func<StringBuilder, bool> call, out string value)
		{
			// A fresh buffer on every call means concurrent calls on one object never share text
			// storage.
			StringBuilder buffer = new StringBuilder(BufferSize);
			// The routine receives the builder and decides how much it fills. Any routine's own
			// length argument is captured inside the lambda.
			bool result = call(buffer);
			// Whatever the native routine wrote is discarded on failure, so callers always see ""
			// with false and never null or partial text.
			value = result ? buffer.ToString() : "";
			return result;
		}

		/// <summary>
		/// Pins the array for the call and hands its address to the routine.
		/// </summary>
		private static bool Pinned(double[] values, Func<IntPtr, bool> call)
		{
			// Pinning stops the garbage collector from moving the array while native code reads or
			// writes it through the raw address. A null array ends in an exception rather than a
			// native call.
			GCHandle handle = GCHandle.Alloc(values, GCHandleType.Pinned);
			// The handle is freed in finally, so the array is unpinned even when the routine
			// throws.
			try { return call(handle.AddrOfPinnedObject()); }
			finally { handle.Free(); }
		}

		/// <summary>
		/// These configuration wrappers pass their value straight through with the context and add
		/// no checks. The getters return whatever the native side reports.
		/// </summary>
		public void SetHost(string Host) => native.SetHost(context, Host);
		public bool SetBoard(short Board) => native.SetBoard(context, Board);
		public long GetBoard() => native.GetBoard(context);
		public void SetHostAddress(string HostAddress) => native.SetHostAddress(context, HostAddress);
		public string GetHostAddress() => native.GetHostAddress(context);
		public int GetConnectionType() => native.GetConnectionType(context);
		public void SetCmdProtocol(int CmdProtocol) => native.SetCmdProtocol(context, CmdProtocol);
		public int GetCmdProtocol() => native.GetCmdProtocol(context);
		public void SetFlushBeforeWrite(int FlushBeforeWrite) => native.SetFlushBeforeWrite(context, FlushBeforeWrite);
		public int GetFlushBeforeWrite() => native.GetFlushBeforeWrite(context);
		public void SetFastSerialMode(int FastSerialMode) => native.SetFastSerialMode(context, FastSerialMode);
		public int GetFastSerialMode() => native.GetFastSerialMode(context);
		/// <summary>
		/// This reads the native context's own error state, so it reflects the last native call on
		/// this object and not any .NET exception.
		/// </summary>
		public int GetLastError() => native.GetLastError(context);
		/// <summary>
		/// The buffer size goes to the native routine explicitly. With a 1024-character buffer, a
		/// successful call returns at most what fits in that capacity.
		/// </summary>
		public bool ProductVersion(out string Version) => Text(b => native.ProductVersion(context, b, BufferSize), out Version);
		public bool ProductName(out string Name) => Text(b => native.ProductName(context, b, BufferSize), out Name);
		public void Close(PortId PortId) => native.Close(context, PortId);
		/// <summary>
		/// Every opened port receives the same callback field, so NativeEvent reports events from
		/// all ports without saying which port raised them. The extra argument is always
		/// IntPtr.Zero.
		/// </summary>
		public bool Open(PortType PortType, PortId PortId) => native.Open(context, PortType, PortId, IntPtr.Zero, callback);
		/// <summary>
		/// The axis, process, program, slot and port variable accessors below pass names and
		/// indexes unchanged. A false return leaves the out value to whatever the native side
		/// wrote.
		/// </summary>
		public bool SetAxisVariable(string Variable, short Axis, double value) => native.SetAxisVariable(context, Variable, Axis, value);
		public bool GetAxisVariable(string Variable, short Axis, out double Value) => native.GetAxisVariable(context, Variable, Axis, out Value);
		public bool SetProcVariable(string Variable, short Process, double Value) => native.SetProcVariable(context, Variable, Process, Value);
		public bool GetProcVariable(string Variable, short Proc, out double Value) => native.GetProcVariable(context, Variable, Proc, out Value);
		public bool GetProgramVariable(string Variable, string Program, short Proc, out double Value) => native.GetProgramVariable(context, Variable, Program, Proc, out Value);
		public bool SetProgramVariable(string Variable, string Program, short Proc, double Value) => native.SetProgramVariable(context, Variable, Program, Proc, Value);
		public bool SetSlotVariable(string Variable, short Slot, double Value) => native.SetSlotVariable(context, Variable, Slot, Value);
		public bool GetSlotVariable(string Variable, short Slot, out double Value) => native.GetSlotVariable(context, Variable, Slot, out Value);
		public bool SetPortVariable(string Variable, short Port, double Value) => native.SetPortVariable(context, Variable, Port, Value);
		public bool GetPortVariable(string Variable, short Port, out double Value) => native.GetPortVariable(context, Variable, Port, out Value);
		public bool SetVr(short Variable, double Value) => native.SetVr(context, Variable, Value);
		public bool GetVr(short Variable, out double Value) => native.GetVr(context, Variable, out Value);
		public bool SetVrString(short VrPosition, string StringValue) => native.SetVrString(context, VrPosition, StringValue);
		/// <summary>
		/// No length argument is passed here, unlike ProductName. The buffer still has BufferSize
		/// capacity, and failure yields "".
		/// </summary>
		public bool GetVrString(short VrPosition, out string StringValue) => Text(b => native.GetVrString(context, VrPosition, b), out StringValue);
		public bool SetVariable(string Variable, double Value) => native.SetVariable(context, Variable, Value);
		public bool GetVariable(string Variable, out double Value) => native.GetVariable(context, Variable, out Value);
		public bool GetProcessVariable(short Variable, short Process, out double value) => native.GetProcessVariable(context, Variable, Process, out value);
		/// <summary>
		/// The output text goes through Text, so a failed lookup yields "" together with false.
		/// </summary>
		public bool GetProcessVariableStr(string ProcessVarStr, short Process, out string ProcessVarOutput) =>
			Text(b => native.GetProcessVariableStr(context, ProcessVarStr, Process, b), out ProcessVarOutput);
		/// <summary>
		/// The count sent is always Values.Length. A three-element array therefore sends count 3
		/// starting at StartPosition, and an empty array sends count 0.
		/// </summary>
		public bool SetTable(int StartPosition, double[] Values) => Pinned(Values, p => native.SetTable(context, StartPosition, Values.Length, p));
		/// <summary>
		/// The native routine fills the caller's array in place through the pinned address. The
		/// array length decides how many values are requested, and the caller sizes it beforehand.
		/// </summary>
		public bool GetTable(int StartPosition, double[] Values) => Pinned(Values, p => native.GetTable(context, StartPosition, Values.Length, p));
		/// <summary>
		/// The axis count comes from the array length cast to short. Lengths above 32767 wrap, for
		/// example 32768 becomes -32768, so only arrays within short range send their true length.
		/// </summary>
		public bool MoveRel(double[] Distance, int Axis) => Pinned(Distance, p => native.MoveRel(context, (short)Distance.Length, p, Axis));
		/// <summary>
		/// The array is passed directly rather than pinned, and the axis count is the caller's Axes
		/// value, not Order.Length. Nothing here compares the two.
		/// </summary>
		public bool Base(short Axes, double[] Order) => native.Base(context, Axes, Order);
		/// <summary>
		/// Takes the same path as MoveRel: a pinned array with a short-cast length. The axis
		/// parameter here is a short.
		/// </summary>
		public bool MoveAbs(double[] Distance, short Axis) => Pinned(Distance, p => native.MoveAbs(context, (short)Distance.Length, p, Axis));
		public bool MoveCirc(double FinishBase, double FinishNext, double CentreBase, double CentreNext, short Direction, int BaseAxis) => native.MoveCirc(context, FinishBase, FinishNext, CentreBase, CentreNext, Direction, BaseAxis);
		public bool AddAxis(short LinkAxis, int Axis) => native.AddAxis(context, LinkAxis, Axis);
		public bool Cambox(short TableStart, short TableStop, double TableMultiplier, double LinkDistance, short LinkAxis, short LinkOptions, double LinkPos, int Axis) => native.Cambox(context, TableStart, TableStop, TableMultiplier, LinkDistance, LinkAxis, LinkOptions, LinkPos, Axis);
		public bool Cam(short TableStart, short TableStop, double TableMultiplier, double LinkDistance, int Axis) => native.Cam(context, TableStart, TableStop, TableMultiplier, LinkDistance, Axis);
		/// <summary>
		/// The motion, link and cam wrappers from here on are one-to-one forwards. Every argument,
		/// including axis numbers, reaches native code unchanged.
		/// </summary>
		public bool Cancel(short Mode, int Axis) => native.Cancel(context, Mode, Axis);
		public bool Connect(double Ratio, short LinkAxis, int Axis) => native.Connect(context, Ratio, LinkAxis, Axis);
		public bool Datum(short Sequence, int Axis) => native.Datum(context, Sequence, Axis);
		public bool Forward(int Axis) => native.Forward(context, Axis);
		public bool MoveHelical(double FinishBase, double FinishNext, double CentreBase, double CentreNext, short Direction, double LastDistance, short Axis) => native.MoveHelical(context, FinishBase, FinishNext, CentreBase, CentreNext, Direction, LastDistance, Axis);
		public bool MoveLink(double Distance, double LinkDistance, double LinkAcceleration, double LinkDecceleration, short LinkAxis, short LinkOptions, double LastPosition, short Axis) => native.MoveLink(context, Distance, LinkDistance, LinkAcceleration, LinkDecceleration, LinkAxis, LinkOptions, LastPosition, Axis);
		public bool MoveModify(double position, short Axis) => native.MoveModify(context, position, Axis);
		public bool RapidStop() => native.RapidStop(context);
		public bool Reverse(short BaseAxis) => native.Reverse(context, BaseAxis);
		public bool Run(string Program, int Process) => native.Run(context, Program, Process);
		public bool Stop(string Program, int Process) => native.Stop(context, Program, Process);
		public bool Op(short StartChannel, short StopChannel, int Value) => native.Op(context, StartChannel, StopChannel, Value);
		/// <summary>
		/// The input-reading wrappers return the value through an out parameter. Success is
		/// reported only by the bool.
		/// </summary>
		public bool Ain(short Channel, out double Value) => native.Ain(context, Channel, out Value);
		public bool Get(short Channel, out short Value) => native.Get(context, Channel, out Value);
		public bool Input(short Channel, out double Value) => native.Input(context, Channel, out Value);
		public bool Key(short Channel, out short Value) => native.Key(context, Channel, out Value);
		public bool Mark(short Axis, out short Value) => native.Mark(context, Axis, out Value);
		public bool MarkB(short Axis, out short Value) => native.MarkB(context, Axis, out Value);
		public bool Linput(short Channel, short StartVr) => native.Linput(context, Channel, StartVr);
		public bool PswitchOff(short Switch, short Hold) => native.PswitchOff(context, Switch, Hold);
		public bool Pswitch(short Switch, short Enable, int Axis, int OutputNumber, int OutputStatus, double SetPosition, double ResetPosition) => native.Pswitch(context, Switch, Enable, Axis, OutputNumber, OutputStatus, SetPosition, ResetPosition);
		public bool ReadPacket(short PortNumber, short StartVr, short NumberVr, short Format) => native.ReadPacket(context, PortNumber, StartVr, NumberVr, Format);
		public bool Regist1(short Mode) => native.Regist1(context, Mode);
		public bool Regist2(short Mode, double Distance) => native.Regist2(context, Mode, Distance);
		public bool Setcom(int BaudRate, short DataBits, short StopBits, short Parity, short Port, int Control) => native.Setcom(context, BaudRate, DataBits, StopBits, Parity, Port, Control);
		public bool In(short StartChannel, short StopChannel, out double Value) => native.In(context, StartChannel, StopChannel, out Value);
		/// <summary>
		/// The command string is sent as given. Its success is the native routine's bool only, and
		/// no response text is returned.
		/// </summary>
		public bool Execute(string Command) => native.Execute(context, Command);
		public bool New(string Program) => native.New(context, Program);
		public bool Select(string Program) => native.Select(context, Program);
		/// <summary>
		/// The output buffer comes before Option in the native argument order, and the listing is
		/// limited to BufferSize characters.
		/// </summary>
		public bool Dir(out string Directory, string Option) => Text(b => native.Dir(context, b, BufferSize, Option), out Directory);
		public bool InsertLine(string Program, short LineNumber, string Line) => native.InsertLine(context, Program, LineNumber, Line);
		public bool SendData(short Channel, string Data) => native.SendData(context, Channel, Data);
		/// <summary>
		/// Received data is capped by BufferSize, and a failed read gives "" rather than keeping
		/// partial data.
		/// </summary>
		public bool GetData(short Channel, out string Data) => Text(b => native.GetData(context, Channel, b, BufferSize), out Data);
		/// <summary>
		/// Only one double parameter and one double result cross this call, whatever
		/// NumberOfParameter says.
		/// </summary>
		public bool MechatroLink(Int16 Module, Int16 Function, Int16 NumberOfParameter, double MLPParameter, out double PdResult) => native.MechatroLink(context, Module, Function, NumberOfParameter, MLPParameter, out PdResult);
		public bool LoadProject(string ProjectFile) => native.LoadProject(context, ProjectFile);
		public bool LoadProjectEncryptedKey(string ProjectFile, string ControllerKey, int KeyType) => native.LoadProjectEncryptedKey(context, ProjectFile, ControllerKey, KeyType);
		public bool LoadProjectEncryptedRegistry(string ProjectFile, string ControllerKey, string RegistryKeyType) => native.LoadProjectEncryptedRegistry(context, ProjectFile, ControllerKey, RegistryKeyType);
		public bool LoadSystem(string SystemFile) => native.LoadSystem(context, SystemFile);
		public bool LoadProgram(string ProgramFile, bool SlowLoad) => native.LoadProgram(context, ProgramFile, SlowLoad);
		public bool StepRatio(int Numerator, int Denominator, short Axis) => native.StepRatio(context, Numerator, Denominator, Axis);
		/// <summary>
		/// The public name Defpos forwards to the native DefPos routine.
		/// </summary>
		public bool Defpos(double Position, short Axis) => native.DefPos(context, Position, Axis);
		public bool ConnPath(double Ratio, short LinkAxis, short Axis) => native.ConnPath(context, Ratio, LinkAxis, Axis);
		/// <summary>
		/// Like Base, the positions array goes straight to native code, and its axis count is the
		/// separate Axes argument.
		/// </summary>
		public bool UserFrame(short Identity, short Axes, double[] Positions) => native.UserFrame(context, Identity, Axes, Positions);
		public bool UserFrameB(short Identity) => native.UserFrameB(context, Identity);
		public bool EncoderRatio(int MposCount, int InputCount, short Axis) => native.EncoderRatio(context, MposCount, InputCount, Axis);
		public bool MoveSpherical(double EndMidX, double EndMidY, double EndMidZ, double CentreX, double CentreY, double CentreZ, short Mode, short Axis, short Gtpi, double RotaU, double RotaV, double RotaW) => native.MoveSpherical(context, EndMidX, EndMidY, EndMidZ, CentreX, CentreY, CentreZ, Mode, Axis, Gtpi, RotaU, RotaV, RotaW);
		public bool MoveSphericalSP(double EndMidX, double EndMidY, double EndMidZ, double CentreX, double CentreY, double CentreZ, short Mode, short Axis, short Gtpi, double RotaU, double RotaV, double RotaW) => native.MoveSphericalSP(context, EndMidX, EndMidY, EndMidZ, CentreX, CentreY, CentreZ, Mode, Axis, Gtpi, RotaU, RotaV, RotaW);
		public bool MoveCircSP(double FinishBase, double FinishNext, double CentreBase, double CentreNext, short Direction, short Axis, short TransAngle, short Output) => native.MoveCircSP(context, FinishBase, FinishNext, CentreBase, CentreNext, Direction, Axis, TransAngle, Output);
		public bool MoveHelicalSP(double FinishBase, double FinishNext, double CentreBase, double CentreNext, short Direction, double LinearDistance, short Axis, short Mode) => native.MoveHelicalSP(context, FinishBase, FinishNext, CentreBase, CentreNext, Direction, LinearDistance, Axis, Mode);
		/// <summary>
		/// The SP relative and absolute moves repeat the MoveRel and MoveAbs pattern, with the same
		/// pinning and the same short cast on length.
		/// </summary>
		public bool MoveRelSP(double[] Distance, int Axis) => Pinned(Distance, p => native.MoveRelSP(context, (short)Distance.Length, p, Axis));
		public bool MoveAbsSP(double[] Distance, short Axis) => Pinned(Distance, p => native.MoveAbsSP(context, (short)Distance.Length, p, Axis));
		public bool FrameGroup(short Group, short table_offset, short Axis) => native.FrameGroup(context, Group, table_offset, Axis);
		/// <summary>
		/// The table-driven moves below take table indexes and point counts as plain numbers. No
		/// arrays are marshalled here, and the data must already be in the controller's table.
		/// </summary>
		public bool MoveContour(short tablePointer, short Axes, short nPoints, short Options, short Speed_option, short OutputTableArea, short ShortLen, short CornerAcc, short Axis) => native.MoveContour(context, tablePointer, Axes, nPoints, Options, Speed_option, OutputTableArea, ShortLen, CornerAcc, Axis);
		public bool InvertIn(short Input, short State) => native.InvertIn(context, Input, State);
		public bool FrameTrans(short Frame, short Table_in, short Table_out, double Direction, short TableOffset) => native.FrameTrans(context, Frame, Table_in, Table_out, Direction, TableOffset);
		public bool UserFrameTrans(short UserFrameIn, short UserFrameOut, short ToolOffsetIn, short ToolOffsetOut, short TableIn, short TableOut, short Scale) => native.UserFrameTrans(context, UserFrameIn, UserFrameOut, ToolOffsetIn, ToolOffsetOut, TableIn, TableOut, Scale);
		public bool Aout(short Channel, double Value, out double AoutVal) => native.Aout(context, Channel, Value, out AoutVal);
		public bool AddDac(short SecondAxis, short Axis) => native.AddDac(context, SecondAxis, Axis);
		public bool AxesDiff(short Axis1, short Axis2, short Axis) => native.AxesDiff(context, Axis1, Axis2, Axis);
		public bool FlexLink(double BaseDist, double ExciteDist, double LinkDist, short BaseIn, short BaseOut, short ExciteAcc, short ExciteDec, short LinkAxis, short LinkOption, double LinkPos, short Axis) => native.FlexLink(context, BaseDist, ExciteDist, LinkDist, BaseIn, BaseOut, ExciteAcc, ExciteDec, LinkAxis, LinkOption, LinkPos, Axis);
		/// <summary>
		/// TableStart and TableEnd are ints here, while the other table-based calls above use
		/// shorts.
		/// </summary>
		public bool HwPswitch(short Mode, short Direction, short Opstate, int TableStart, int TableEnd, short Axis) => native.HwPswitch(context, Mode, Direction, Opstate, TableStart, TableEnd, Axis);
		public bool MoveRelSeq(short TablePointer, short Axes, short nPoints, short Options, double Radius, short Output, double TransitionAngle, short Axis) => native.MoveRelSeq(context, TablePointer, Axes, nPoints, Options, Radius, Output, TransitionAngle, Axis);
		public bool MoveAbsSeq(short TablePointer, short Axes, short nPoints, short Options, double Radius, short Output, double TransitionAngle, short Axis) => native.MoveAbsSeq(context, TablePointer, Axes, nPoints, Options, Radius, Output, TransitionAngle, Axis);
		public bool MoveAdd(double Distance, short Axis) => native.MoveAdd(context, Distance, Axis);
		public bool MovePick(short Mode, double X, double Y, double Z, double Withdraw, double OverlapControlA, double OverlapControlB, double U, double V, double W, double WithdrawControl, double XYControl, double ApproachControl, short Axis) => native.MovePick(context, Mode, X, Y, Z, Withdraw, OverlapControlA, OverlapControlB, U, V, W, WithdrawControl, XYControl, ApproachControl, Axis);
		public bool MoveDispense(short TablePointer, short Axes, short nPoints, short Options, short SpeedOption, short OutputTableArea, short shortLen, short CornerAcc, short nCodeVr, short Axis) => native.MoveDispense(context, TablePointer, Axes, nPoints, Options, SpeedOption, OutputTableArea, shortLen, CornerAcc, nCodeVr, Axis);
		public bool MoveTang(double AbsolutePosition, short LinkAxis, short Axis) => native.MoveTang(context, AbsolutePosition, LinkAxis, Axis);
		public bool SphereCentre(short TableMid, short TableEnd, short TableOut) => native.SphereCentre(context, TableMid, TableEnd, TableOut);
		public bool Sync(short Control, double SyncTime, double SyncPosition, short SyncAxis, double Pos1, double Pos2, double Pos3, short Axis) => native.Sync(context, Control, SyncTime, SyncPosition, SyncAxis, Pos1, Pos2, Pos3, Axis);
		public bool ToolOffset(short Identity, double XOffset, double YOffset, double ZOffset) => native.ToolOffset(context, Identity, XOffset, YOffset, ZOffset);
		public bool PWMControl(short value, double p1, short p2, short p3, short p4, short p5, short Axis) => native.PWMControl(context, value, p1, p2, p3, p4, p5, Axis);
		public bool SetMotion(short Axis, double Speed, double Accel, double Decel, double Jerk) => native.SetMotion(context, Axis, Speed, Accel, Decel, Jerk);
		public bool SetMotionSP(short Axis, double ForceSpeed, double StartMoveSpeed, double EndMoveSpeed, double ForceAccel, double ForceDecel, double ForceJerk, double ForceRamp, double ForceDwell) => native.SetMotionSP(context, Axis, ForceSpeed, StartMoveSpeed, EndMoveSpeed, ForceAccel, ForceDecel, ForceJerk, ForceRamp, ForceDwell);
		public bool Backlash(short enable, short Axis, double Distance, double Speed, double Acceleration) => native.Backlash(context, enable, Axis, Distance, Speed, Acceleration);
		/// <summary>
		/// The CAN object read routines take a VR number, presumably as their destination, so no
		/// value comes back through this wrapper. The write routines take the value directly.
		/// </summary>
		public bool CoReadAxis(short AxisNumber, int index, int subIndex, short type, int VrNumber) => native.CoReadAxis(context, AxisNumber, index, subIndex, type, VrNumber);
		public bool CoWriteAxis(short AxisNumber, int index, int subIndex, short type, double value) => native.CoWriteAxis(context, AxisNumber, index, subIndex, type, value);
		public bool CoRead(short slotNumber, short address, int index, int subIndex, short type, int vrNumber) => native.CoRead(context, slotNumber, address, index, subIndex, type, vrNumber);
		public bool CoWrite(short slotNumber, short address, int index, int subIndex, short type, double value) => native.CoWrite(context, slotNumber, address, index, subIndex, type, value);
		/// <summary>
		/// Every transfer option goes through unchanged, including the bool flags and their paired
		/// level and seconds values.
		/// </summary>
		public bool TextFileLoader(string SourceFile, int DestinationMemory, string DestinationFile, int Protocol, bool Compression, int CompressionLevel, bool Timeout, int TimeoutSeconds, int Direction) => native.TextFileLoader(context, SourceFile, DestinationMemory, DestinationFile, Protocol, Compression, CompressionLevel, Timeout, TimeoutSeconds, Direction);
		/// <summary>
		/// Open state is queried per port from native code rather than tracked in this object.
		/// </summary>
		public bool IsOpen(PortId PortId) => native.IsOpen(context, PortId);
		public bool IsError() => native.IsError(context);
		public bool ScopeOnOff(bool OnOff) => native.ScopeOnOff(context, OnOff);
		/// <summary>
		/// Sample period and table range are 32-bit, unlike the short table indexes used by the
		/// motion calls.
		/// </summary>
		public bool Scope(bool OnOff, Int32 SamplePeriod, Int32 TableStart, Int32 TableEnd, string CaptureParams) => native.Scope(context, OnOff, SamplePeriod, TableStart, TableEnd, CaptureParams);
		public bool Trigger() => native.Trigger(context);
		public bool ReadOp(Int16 StartChannel, Int16 StopChannel, out Int32 Value) => native.ReadOp(context, StartChannel, StopChannel, out Value);
		/// <summary>
		/// The parameter-block definition calls identify a block by number. The block is created
		/// and filled on the native side.
		/// </summary>
		public bool PRMBLK_DefineAxis(int BlockNumber, string Variable) => native.PRMBLK_DefineAxis(context, BlockNumber, Variable);
		public bool PRMBLK_DefineSystem(int BlockNumber, string Variable) => native.PRMBLK_DefineSystem(context, BlockNumber, Variable);
		public bool PRMBLK_DefineVr(int BlockNumber, Int16 Variable) => native.PRMBLK_DefineVr(context, BlockNumber, Variable);
		public bool PRMBLK_DefineTable(int BlockNumber, Int16 Variable) => native.PRMBLK_DefineTable(context, BlockNumber, Variable);
		public bool PRMBLK_DefineProgram(int BlockNumber, string ProgramName, int ProcessNumber, string Variable) => native.PRMBLK_DefineProgram(context, BlockNumber, ProgramName, ProcessNumber, Variable);
		/// <summary>
		/// Unlike the other string wrappers, this one marshals by hand. It copies the string into
		/// unmanaged ANSI memory and passes that pointer.
		/// </summary>
		public bool PRMBLK_Append(int BlockNumber, string Variable)
		{
			// A null Variable yields IntPtr.Zero, which reaches the native routine as a zero
			// pointer.
			IntPtr text = Marshal.StringToHGlobalAnsi(Variable);
			// The unmanaged copy is freed in finally, after the native call returns or throws, so
			// it lives only for the duration of the call.
			try { return native.PRMBLK_Append(context, BlockNumber, text); }
			finally { Marshal.FreeHGlobal(text); }
		}
		/// <summary>
		/// No length is passed, so the native side decides how many values to write into the pinned
		/// array. The caller must size the array before the call.
		/// </summary>
		public bool PRMBLK_Get(int BlockNumber, bool all, double[] Values) => Pinned(Values, p => native.PRMBLK_Get(context, BlockNumber, all, p));
		/// <summary>
		/// Same as PRMBLK_Get but restricted to one axis. The All flag is forwarded unchanged.
		/// </summary>
		public bool PRMBLK_GetAxis(int BlockNumber, int Axis, bool All, double[] Values) =>
			Pinned(Values, p => native.PRMBLK_GetAxis(context, BlockNumber, Axis, All, p));
		/// <summary>
		/// Deletes the block on the native side. Nothing in this object records which block numbers
		/// exist.
		/// </summary>
		public bool PRMBLK_Delete(int BlockNumber) => native.PRMBLK_Delete(context, BlockNumber);

		/// <summary>
		/// The enum member's name becomes the variable string. An undefined numeric value turns
		/// into its digits, for example (AxisParameter)999 becomes "999".
		/// </summary>
		public bool SetAxisVariable(AxisParameter Parameter, short Axis, double value) => SetAxisVariable(Parameter.ToString(), Axis, value);
		public bool GetAxisVariable(AxisParameter Parameter, short Axis, out double Value) => GetAxisVariable(Parameter.ToString(), Axis, out Value);
		/// <summary>
		/// The system-parameter overloads follow the same rule. They call the string forms, so
		/// their results and failure behaviour are identical.
		/// </summary>
		public bool SetVariable(SystemParameter Parameter, double Value) => SetVariable(Parameter.ToString(), Value);
		public bool GetVariable(SystemParameter Parameter, out double Value) => GetVariable(Parameter.ToString(), out Value);
	}
}
