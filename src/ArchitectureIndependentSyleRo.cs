/*
 * Gathers one delegate type and one public readonly field per routine of SyleRo.dll, so the
 * program calls the controller through an instance instead of through direct imports. A derived
 * class passes every routine to the protected constructor, which stores each one in the field of
 * the same name. Readonly fields cannot be reassigned later, so an instance's routines stay fixed.
 * CreateContext takes no context and returns the IntPtr that every other routine takes first, so
 * it must run before them; DestroyContext takes that same handle and returns nothing. Most
 * routines return a bool and pass results back through out parameters, sized StringBuilder buffers
 * or raw pointers.
 */
using System;
using System.Text;

namespace BellaDex.CalvaNix
{
	/// <summary>
	/// The routines of SyleRo.dll as delegates, bound by the class for the process architecture, so
	/// that callers reach the controller the same way on every architecture.
	/// </summary>
	internal abstract class ArchitectureIndependentSyleRo
	{
		/// <summary>
		/// Has no parameters at all, and the returned IntPtr stays opaque here: nothing in this
		/// class inspects, copies or frees it.
		/// </summary>
		public delegate IntPtr Delegate_CreateContext();
		/// <summary>
		/// Returns void, so unlike most routines here, which return bool, this call gives the
		/// caller no success flag.
		/// </summary>
		public delegate void Delegate_DestroyContext(IntPtr Context);
		/// <summary>
		/// Host is a plain string with no MarshalAs attribute, so the runtime's default string
		/// marshalling for delegates decides its native form. The same holds for every string
		/// parameter in this class.
		/// </summary>
		public delegate void Delegate_SetHost(IntPtr Context, string Host);
		/// <summary>
		/// Returns bool, which by default marshals as a four-byte Windows BOOL where any nonzero
		/// value means true. Every bool-returning delegate in this class follows that rule. Board
		/// must fit in a short, from -32768 to 32767.
		/// </summary>
		public delegate bool Delegate_SetBoard(IntPtr Context, short Board);
		public delegate long Delegate_GetBoard(IntPtr Context);
		public delegate void Delegate_SetHostAddress(IntPtr Context, string HostAddress);
		/// <summary>
		/// Returns a managed string built by the marshaller from the native result. ProductVersion
		/// and ProductName instead fill a buffer that the caller allocates.
		/// </summary>
		public delegate string Delegate_GetHostAddress(IntPtr Context);
		/// <summary>
		/// Returns the connection type as a bare int, and nothing in this class names its values.
		/// </summary>
		public delegate int Delegate_GetConnectionType(IntPtr Context);
		/// <summary>
		/// The three setting pairs CmdProtocol, FlushBeforeWrite and FastSerialMode carry their
		/// setting as an int in both directions. No bool or enum type stands in between, so callers
		/// pass and receive raw numbers.
		/// </summary>
		public delegate void Delegate_SetCmdProtocol(IntPtr Context, int CmdProtocol);
		public delegate int Delegate_GetCmdProtocol(IntPtr Context);
		public delegate void Delegate_SetFlushBeforeWrite(IntPtr Context, int FlushBeforeWrite);
		public delegate int Delegate_GetFlushBeforeWrite(IntPtr Context);
		public delegate void Delegate_SetFastSerialMode(IntPtr Context, int FastSerialMode);
		public delegate int Delegate_GetFastSerialMode(IntPtr Context);
		/// <summary>
		/// Returns an int, whereas IsError returns a bool for the same Context.
		/// </summary>
		public delegate int Delegate_GetLastError(IntPtr Context);
		/// <summary>
		/// The caller allocates Version and passes its size in VersionSize. VersionSize must not
		/// exceed the builder's Capacity, because the routine learns the buffer length only from
		/// that int, while the marshaller sizes the native buffer from Capacity.
		/// </summary>
		public delegate bool Delegate_ProductVersion(IntPtr Context, StringBuilder Version, int VersionSize);
		/// <summary>
		/// Follows the same buffer rule as ProductVersion: NameSize must not exceed the Capacity of
		/// Name.
		/// </summary>
		public delegate bool Delegate_ProductName(IntPtr Context, StringBuilder Name, int NameSize);
		/// <summary>
		/// Close and IsOpen take only a PortId beside the Context, so the port is named by that
		/// value alone and not by its PortType.
		/// </summary>
		public delegate void Delegate_Close(IntPtr Context, PortId PortId);
		/// <summary>
		/// NativeCommunicationsEvent is a managed delegate handed to native code. The garbage
		/// collector does not see that native reference, so the caller must keep the delegate
		/// reachable for as long as the library may call it. NativeCommunicationsEventContext is
		/// passed through as an IntPtr without interpretation here.
		/// </summary>
		public delegate bool Delegate_Open(IntPtr Context, PortType PortType, PortId PortId, IntPtr NativeCommunicationsEventContext, NativeEventCallback NativeCommunicationsEvent);
		/// <summary>
		/// The variable name is a string and the axis a short, so axis numbers above 32767 cannot
		/// be expressed. The process, slot and port forms below follow the same shape, each with
		/// its own short index.
		/// </summary>
		public delegate bool Delegate_SetAxisVariable(IntPtr Context, string Variable, short Axis, double value);
		/// <summary>
		/// The number comes back through an out double. The bool result is the only sign of
		/// success, so a caller checks it before trusting Value.
		/// </summary>
		public delegate bool Delegate_GetAxisVariable(IntPtr Context, string Variable, short Axis, out double Value);
		public delegate bool Delegate_SetProcVariable(IntPtr Context, string Variable, short Process, double Value);
		public delegate bool Delegate_GetProcVariable(IntPtr Context, string Variable, short Proc, out double Value);
		/// <summary>
		/// A program variable is selected by three keys, all of which must be given: the variable
		/// name, the program name and the process number Proc.
		/// </summary>
		public delegate bool Delegate_GetProgramVariable(IntPtr Context, string Variable, string Program, short Proc, out double Value);
		public delegate bool Delegate_SetProgramVariable(IntPtr Context, string Variable, string Program, short Proc, double Value);
		public delegate bool Delegate_SetSlotVariable(IntPtr Context, string Variable, short Slot, double Value);
		public delegate bool Delegate_GetSlotVariable(IntPtr Context, string Variable, short Slot, out double Value);
		public delegate bool Delegate_SetPortVariable(IntPtr Context, string Variable, short Port, double Value);
		public delegate bool Delegate_GetPortVariable(IntPtr Context, string Variable, short Port, out double Value);
		/// <summary>
		/// VR variables are addressed by a short number rather than by a name. SetVariable, by
		/// contrast, takes a name.
		/// </summary>
		public delegate bool Delegate_SetVr(IntPtr Context, short Variable, double Value);
		public delegate bool Delegate_GetVr(IntPtr Context, short Variable, out double Value);
		public delegate bool Delegate_SetVrString(IntPtr Context, short VrPosition, string StringValue);
		/// <summary>
		/// Unlike ProductName and GetData, this passes no buffer size with its StringBuilder, so
		/// the caller must give the builder enough Capacity before the call.
		/// </summary>
		public delegate bool Delegate_GetVrString(IntPtr Context, short VrPosition, StringBuilder StringValue);
		/// <summary>
		/// SetVariable and GetVariable name the variable alone, with no axis, process, slot or port
		/// index.
		/// </summary>
		public delegate bool Delegate_SetVariable(IntPtr Context, string Variable, double Value);
		public delegate bool Delegate_GetVariable(IntPtr Context, string Variable, out double Value);
		/// <summary>
		/// Takes both the variable and the process as short numbers and writes the result to an out
		/// double.
		/// </summary>
		public delegate bool Delegate_GetProcessVariable(IntPtr Context, short Variable, short Process, out double value);
		/// <summary>
		/// Like GetVrString, this passes ProcessVarOutput without a length, so its Capacity must be
		/// set large enough beforehand.
		/// </summary>
		public delegate bool Delegate_GetProcessVariableStr(IntPtr Context, string ProcessVarStr, short Process, StringBuilder ProcessVarOutput);
		/// <summary>
		/// Values is a raw pointer, so the caller supplies unmanaged or pinned memory able to hold
		/// NumberOfValues elements. The element type is not fixed by this signature, and a managed
		/// array must stay pinned until the call returns.
		/// </summary>
		public delegate bool Delegate_SetTable(IntPtr Context, int StartPosition, int NumberOfValues, IntPtr Values);
		/// <summary>
		/// Mirrors SetTable, except that the routine writes into the memory at Values. That memory
		/// must therefore already be allocated for NumberOfValues elements before the call.
		/// </summary>
		public delegate bool Delegate_GetTable(IntPtr Context, int StartPosition, int NumberOfValues, IntPtr Values);
		/// <summary>
		/// Distance is a raw pointer, so the distances sit in caller-owned memory that must stay
		/// valid and unmoved for the whole call. MoveAbs, MoveRelSP and MoveAbsSP take their values
		/// the same way.
		/// </summary>
		public delegate bool Delegate_MoveRel(IntPtr Context, short Axes, IntPtr Distance, int Axis);
		/// <summary>
		/// Order is a managed double array, which the marshaller passes as a pointer to its first
		/// element. No separate length goes with it, so the array must be at least as long as the
		/// other arguments require.
		/// </summary>
		public delegate bool Delegate_Base(IntPtr Context, short Axes, double[] Order);
		public delegate bool Delegate_MoveAbs(IntPtr Context, short Axes, IntPtr Distance, short Axis);
		/// <summary>
		/// All positions are doubles and Direction is a short. The signature passes nothing back
		/// except the bool result.
		/// </summary>
		public delegate bool Delegate_MoveCirc(IntPtr Context, double FinishBase, double FinishNext, double CentreBase, double CentreNext, short Direction, int BaseAxis);
		public delegate bool Delegate_AddAxis(IntPtr Context, short LinkAxis, int Axis);
		/// <summary>
		/// Cambox takes the same leading table arguments as Cam, a short start and stop plus a
		/// double multiplier, and adds link axis, link options and link position.
		/// </summary>
		public delegate bool Delegate_Cambox(IntPtr Context, short TableStart, short TableStop, double TableMultiplier, double LinkDistance, short LinkAxis, short LinkOptions, double LinkPos, int Axis);
		public delegate bool Delegate_Cam(IntPtr Context, short TableStart, short TableStop, double TableMultiplier, double LinkDistance, int Axis);
		/// <summary>
		/// Cancel takes a Mode and an axis. RapidStop below takes only the Context, so that
		/// signature cannot aim it at a single axis.
		/// </summary>
		public delegate bool Delegate_Cancel(IntPtr Context, short Mode, int Axis);
		public delegate bool Delegate_Connect(IntPtr Context, double Ratio, short LinkAxis, int Axis);
		public delegate bool Delegate_Datum(IntPtr Context, short Sequence, int Axis);
		public delegate bool Delegate_Forward(IntPtr Context, int Axis);
		public delegate bool Delegate_MoveHelical(IntPtr Context, double FinishBase, double FinishNext, double CentreBase, double CentreNext, short Direction, double LastDistance, short Axis);
		public delegate bool Delegate_MoveLink(IntPtr Context, double Distance, double LinkDistance, double LinkAcceleration, double LinkDecceleration, short LinkAxis, short LinkOptions, double LastPosition, short Axis);
		public delegate bool Delegate_MoveModify(IntPtr Context, double position, short Axis);
		public delegate bool Delegate_RapidStop(IntPtr Context);
		public delegate bool Delegate_Reverse(IntPtr Context, short BaseAxis);
		/// <summary>
		/// Run and Stop have identical signatures, a program name and a process number. A method
		/// group bound to either one converts to both delegate types, so swapping them would still
		/// compile.
		/// </summary>
		public delegate bool Delegate_Run(IntPtr Context, string Program, int Process);
		public delegate bool Delegate_Stop(IntPtr Context, string Program, int Process);
		public delegate bool Delegate_Op(IntPtr Context, short StartChannel, short StopChannel, int Value);
		/// <summary>
		/// The reads from here to MarkB return their reading through an out parameter: a double for
		/// Ain and Input, and a short for Get, Key, Mark and MarkB.
		/// </summary>
		public delegate bool Delegate_Ain(IntPtr Context, short Channel, out double Value);
		public delegate bool Delegate_Get(IntPtr Context, short Channel, out short Value);
		public delegate bool Delegate_Input(IntPtr Context, short Channel, out double Value);
		public delegate bool Delegate_Key(IntPtr Context, short Channel, out short Value);
		/// <summary>
		/// Mark and MarkB share one signature, an axis in and a short out, so they can be swapped
		/// by position in the constructor without a compile error.
		/// </summary>
		public delegate bool Delegate_Mark(IntPtr Context, short Axis, out short Value);
		public delegate bool Delegate_MarkB(IntPtr Context, short Axis, out short Value);
		/// <summary>
		/// Returns only a bool and takes a StartVr number instead of an out parameter, so this call
		/// passes nothing read back into managed memory.
		/// </summary>
		public delegate bool Delegate_Linput(IntPtr Context, short Channel, short StartVr);
		/// <summary>
		/// PswitchOff takes a switch number and a Hold value, both as shorts. Pswitch below takes
		/// the full setup, with its positions as doubles.
		/// </summary>
		public delegate bool Delegate_PswitchOff(IntPtr Context, short Switch, short Hold);
		public delegate bool Delegate_Pswitch(IntPtr Context, short Switch, short Enable, int Axis, int OutputNumber, int OutputStatus, double SetPosition, double ResetPosition);
		/// <summary>
		/// Likewise has no out parameter. StartVr, NumberVr and Format are all shorts, so the range
		/// it names stays within short values.
		/// </summary>
		public delegate bool Delegate_ReadPacket(IntPtr Context, short PortNumber, short StartVr, short NumberVr, short Format);
		/// <summary>
		/// Regist1 and Regist2 are separate delegates for two argument sets, one without a Distance
		/// and one with it, because a C# delegate type cannot be overloaded by its parameters.
		/// </summary>
		public delegate bool Delegate_Regist1(IntPtr Context, short Mode);
		public delegate bool Delegate_Regist2(IntPtr Context, short Mode, double Distance);
		/// <summary>
		/// All serial settings travel as numbers, BaudRate and Control as int and the rest as
		/// short, with no enum to restrict their values.
		/// </summary>
		public delegate bool Delegate_Setcom(IntPtr Context, int BaudRate, short DataBits, short StopBits, short Parity, short Port, int Control);
		public delegate bool Delegate_In(IntPtr Context, short StartChannel, short StopChannel, out double Value);
		/// <summary>
		/// Execute, New and Select each take a single string. New and Select share that signature
		/// exactly, so the same swap rule as for Run and Stop applies.
		/// </summary>
		public delegate bool Delegate_Execute(IntPtr Context, string Command);
		public delegate bool Delegate_New(IntPtr Context, string Program);
		public delegate bool Delegate_Select(IntPtr Context, string Program);
		/// <summary>
		/// Directory is the output buffer and DirectorySize its length, under the same rule as
		/// ProductVersion. Option is an input string.
		/// </summary>
		public delegate bool Delegate_Dir(IntPtr Context, StringBuilder Directory, int DirectorySize, string Option);
		/// <summary>
		/// LineNumber is a short, so lines past 32767 cannot be addressed.
		/// </summary>
		public delegate bool Delegate_InsertLine(IntPtr Context, string Program, short LineNumber, string Line);
		/// <summary>
		/// SendData and GetData both address a channel by a short. GetData fills Data up to
		/// SizeData, which must not exceed the builder's Capacity.
		/// </summary>
		public delegate bool Delegate_SendData(IntPtr Context, short Channel, string Data);
		public delegate bool Delegate_GetData(IntPtr Context, short Channel, StringBuilder Data, int SizeData);
		/// <summary>
		/// Int16 here is the same type as short, and the result comes back through PdResult.
		/// </summary>
		public delegate bool Delegate_MechatroLink(IntPtr Context, Int16 Module, Int16 Function, Int16 NumberOfParameter, double MLPParameter, out double PdResult);
		/// <summary>
		/// The three project loaders differ only in how a key is given: no key, a ControllerKey
		/// with an int KeyType, or a ControllerKey with a string RegistryKeyType.
		/// </summary>
		public delegate bool Delegate_LoadProject(IntPtr Context, string ProjectFile);
		public delegate bool Delegate_LoadProjectEncryptedKey(IntPtr Context, string ProjectFile, string ControllerKey, int KeyType);
		public delegate bool Delegate_LoadProjectEncryptedRegistry(IntPtr Context, string ProjectFile, string ControllerKey, string RegistryKeyType);
		/// <summary>
		/// LoadSystem takes one file path string and returns only bool, as LoadProject does.
		/// </summary>
		public delegate bool Delegate_LoadSystem(IntPtr Context, string SystemFile);
		/// <summary>
		/// SlowLoad is a bool parameter, which by default marshals as a four-byte BOOL, just like
		/// the bool results.
		/// </summary>
		public delegate bool Delegate_LoadProgram(IntPtr Context, string ProgramFile, bool SlowLoad);
		/// <summary>
		/// The ratio is passed as two ints, Numerator and Denominator, so it is never rounded to a
		/// double on the managed side. EncoderRatio below does the same with MposCount and
		/// InputCount.
		/// </summary>
		public delegate bool Delegate_StepRatio(IntPtr Context, int Numerator, int Denominator, short Axis);
		public delegate bool Delegate_DefPos(IntPtr Context, double Position, short Axis);
		public delegate bool Delegate_ConnPath(IntPtr Context, double Ratio, short LinkAxis, short Axis);
		/// <summary>
		/// Positions is a managed double array passed as a pointer to its first element with no
		/// length, as for Base. UserFrameB takes only an Identity.
		/// </summary>
		public delegate bool Delegate_UserFrame(IntPtr Context, short Identity, short Axes, double[] Positions);
		public delegate bool Delegate_UserFrameB(IntPtr Context, short Identity);
		public delegate bool Delegate_EncoderRatio(IntPtr Context, int MposCount, int InputCount, short Axis);
		/// <summary>
		/// MoveSpherical and MoveSphericalSP share one signature, as do MoveRelSeq and MoveAbsSeq
		/// further down. Each pair can be swapped by position in the constructor without a compile
		/// error.
		/// </summary>
		public delegate bool Delegate_MoveSpherical(IntPtr Context, double EndMidX, double EndMidY, double EndMidZ, double CentreX, double CentreY, double CentreZ, short Mode, short Axis, short Gtpi, double RotaU, double RotaV, double RotaW);
		public delegate bool Delegate_MoveSphericalSP(IntPtr Context, double EndMidX, double EndMidY, double EndMidZ, double CentreX, double CentreY, double CentreZ, short Mode, short Axis, short Gtpi, double RotaU, double RotaV, double RotaW);
		public delegate bool Delegate_MoveCircSP(IntPtr Context, double FinishBase, double FinishNext, double CentreBase, double CentreNext, short Direction, short Axis, short TransAngle, short Output);
		public delegate bool Delegate_MoveHelicalSP(IntPtr Context, double FinishBase, double FinishNext, double CentreBase, double CentreNext, short Direction, double LinearDistance, short Axis, short Mode);
		/// <summary>
		/// Because Int16 is short, MoveRelSP and MoveAbsSP have exactly the argument types of
		/// MoveRel and MoveAbs, and the same raw Distance pointer rule applies.
		/// </summary>
		public delegate bool Delegate_MoveRelSP(IntPtr Context, Int16 Axes, IntPtr Distance, int Axis);
		public delegate bool Delegate_MoveAbsSP(IntPtr Context, Int16 Axes, IntPtr Distance, short Axis);
		public delegate bool Delegate_FrameGroup(IntPtr Context, short Group, short table_offset, short Axis);
		/// <summary>
		/// MoveContour and MoveDispense take every setting as a short, including tablePointer and
		/// nPoints, so both table pointer and point count are limited to short range.
		/// </summary>
		public delegate bool Delegate_MoveContour(IntPtr Context, short tablePointer, short Axes, short nPoints, short Options, short Speed_option, short OutputTableArea, short ShortLen, short CornerAcc, short Axis);
		public delegate bool Delegate_InvertIn(IntPtr Context, short Input, short State);
		/// <summary>
		/// Table_in and Table_out are short table numbers, and Direction is the only double.
		/// </summary>
		public delegate bool Delegate_FrameTrans(IntPtr Context, short Frame, short Table_in, short Table_out, double Direction, short TableOffset);
		public delegate bool Delegate_UserFrameTrans(IntPtr Context, short UserFrameIn, short UserFrameOut, short ToolOffsetIn, short ToolOffsetOut, short TableIn, short TableOut, short Scale);
		/// <summary>
		/// Takes a Value in and returns AoutVal through an out double in the same call.
		/// </summary>
		public delegate bool Delegate_Aout(IntPtr Context, short Channel, double Value, out double AoutVal);
		public delegate bool Delegate_AddDac(IntPtr Context, short SecondAxis, short Axis);
		public delegate bool Delegate_AxesDiff(IntPtr Context, short Axis1, short Axis2, short Axis);
		public delegate bool Delegate_FlexLink(IntPtr Context, double BaseDist, double ExciteDist, double LinkDist, short BaseIn, short BaseOut, short ExciteAcc, short ExciteDec, short LinkAxis, short LinkOption, double LinkPos, short Axis);
		/// <summary>
		/// TableStart and TableEnd are int here, unlike the short table arguments of most other
		/// routines.
		/// </summary>
		public delegate bool Delegate_HwPswitch(IntPtr Context, short Mode, short Direction, short Opstate, int TableStart, int TableEnd, short Axis);
		/// <summary>
		/// Radius and TransitionAngle are doubles, while the table pointer and point count are
		/// shorts. MoveAbsSeq below has exactly these types.
		/// </summary>
		public delegate bool Delegate_MoveRelSeq(IntPtr Context, short TablePointer, short Axes, short nPoints, short Options, double Radius, short Output, double TransitionAngle, short Axis);
		public delegate bool Delegate_MoveAbsSeq(IntPtr Context, short TablePointer, short Axes, short nPoints, short Options, double Radius, short Output, double TransitionAngle, short Axis);
		public delegate bool Delegate_MoveAdd(IntPtr Context, double Distance, short Axis);
		/// <summary>
		/// Takes fourteen values beside the Context, all positional. C# checks only their types, so
		/// two double arguments given in the wrong order still compile.
		/// </summary>
		public delegate bool Delegate_MovePick(IntPtr Context, short Mode, double X, double Y, double Z, double Withdraw, double OverlapControlA, double OverlapControlB, double U, double V, double W, double WithdrawControl, double XYControl, double ApproachControl, short Axis);
		public delegate bool Delegate_MoveDispense(IntPtr Context, short TablePointer, short Axes, short nPoints, short Options, short SpeedOption, short OutputTableArea, short shortLen, short CornerAcc, short nCodeVr, short Axis);
		public delegate bool Delegate_MoveTang(IntPtr Context, double AbsolutePosition, short LinkAxis, short Axis);
		public delegate bool Delegate_SphereCentre(IntPtr Context, short TableMid, short TableEnd, short TableOut);
		public delegate bool Delegate_Sync(IntPtr Context, short Control, double SyncTime, double SyncPosition, short SyncAxis, double Pos1, double Pos2, double Pos3, short Axis);
		public delegate bool Delegate_ToolOffset(IntPtr Context, short Identity, double XOffset, double YOffset, double ZOffset);
		public delegate bool Delegate_PWMControl(IntPtr Context, short value, double p1, short p2, short p3, short p4, short p5, short Axis);
		public delegate bool Delegate_SetMotion(IntPtr Context, short Axis, double Speed, double Accel, double Decel, double Jerk);
		public delegate bool Delegate_SetMotionSP(IntPtr Context, short Axis, double ForceSpeed, double StartMoveSpeed, double EndMoveSpeed, double ForceAccel, double ForceDecel, double ForceJerk, double ForceRamp, double ForceDwell);
		public delegate bool Delegate_Backlash(IntPtr Context, short enable, short Axis, double Distance, double Speed, double Acceleration);
		/// <summary>
		/// CoReadAxis and CoRead return no read value themselves; they take a VR number instead.
		/// CoWriteAxis and CoWrite take the value to write as a double.
		/// </summary>
		public delegate bool Delegate_CoReadAxis(IntPtr Context, short AxisNumber, int index, int subIndex, short type, int VrNumber);
		public delegate bool Delegate_CoWriteAxis(IntPtr Context, short AxisNumber, int index, int subIndex, short type, double value);
		public delegate bool Delegate_CoRead(IntPtr Context, short slotNumber, short address, int index, int subIndex, short type, int vrNumber);
		public delegate bool Delegate_CoWrite(IntPtr Context, short slotNumber, short address, int index, int subIndex, short type, double value);
		/// <summary>
		/// Compression and Timeout are bool parameters, each followed by an int for its level or
		/// its seconds. Both bools marshal as four-byte BOOLs.
		/// </summary>
		public delegate bool Delegate_TextFileLoader(IntPtr Context, string SourceFile, int DestinationMemory, string DestinationFile, int Protocol, bool Compression, int CompressionLevel, bool Timeout, int TimeoutSeconds, int Direction);
		public delegate bool Delegate_IsOpen(IntPtr Context, PortId PortId);
		public delegate bool Delegate_IsError(IntPtr Context);
		/// <summary>
		/// ScopeOnOff takes only the bool. Scope also sets SamplePeriod, a table range and a
		/// CaptureParams string in the same call.
		/// </summary>
		public delegate bool Delegate_ScopeOnOff(IntPtr Context, bool OnOff);
		public delegate bool Delegate_Scope(IntPtr Context, bool OnOff, Int32 SamplePeriod, Int32 TableStart, Int32 TableEnd, string CaptureParams);
		public delegate bool Delegate_Trigger(IntPtr Context);
		/// <summary>
		/// Returns its reading as an Int32 through an out parameter, the only out int in this
		/// class.
		/// </summary>
		public delegate bool Delegate_ReadOp(IntPtr Context, Int16 StartChannel, Int16 StopChannel, out Int32 Value);
		/// <summary>
		/// Every PRMBLK routine takes an int BlockNumber first. The Define forms add a variable
		/// named by a string or, for the VR and table forms, by an Int16 number.
		/// </summary>
		public delegate bool Delegate_PRMBLK_DefineAxis(IntPtr Context, int BlockNumber, string Variable);
		public delegate bool Delegate_PRMBLK_DefineSystem(IntPtr Context, int BlockNumber, string Variable);
		public delegate bool Delegate_PRMBLK_DefineVr(IntPtr Context, int BlockNumber, Int16 Variable);
		public delegate bool Delegate_PRMBLK_DefineTable(IntPtr Context, int BlockNumber, Int16 Variable);
		public delegate bool Delegate_PRMBLK_DefineProgram(IntPtr Context, int BlockNumber, string ProgramName, int ProcessNumber, string Variable);
		/// <summary>
		/// Append, Get and GetAxis pass Variable as a raw pointer, so the caller sets its layout
		/// and size, and the memory must remain valid until the call returns.
		/// </summary>
		public delegate bool Delegate_PRMBLK_Append(IntPtr Context, int BlockNumber, IntPtr Variable);
		public delegate bool Delegate_PRMBLK_Get(IntPtr Context, int BlockNumber, bool all, IntPtr Variable);
		public delegate bool Delegate_PRMBLK_GetAxis(IntPtr Context, int BlockNumber, int Axis, bool All, IntPtr Variable);
		/// <summary>
		/// Takes only the BlockNumber beside the Context.
		/// </summary>
		public delegate bool Delegate_PRMBLK_Delete(IntPtr Context, int BlockNumber);

		/// <summary>
		/// Public, so any code holding an instance invokes the routine directly, for example
		/// api.SetVr(ctx, 5, 1.0). No wrapper in this class stands between the caller and the
		/// delegate.
		/// </summary>
		public readonly Delegate_CreateContext CreateContext;
		public readonly Delegate_DestroyContext DestroyContext;
		public readonly Delegate_SetHost SetHost;
		public readonly Delegate_SetBoard SetBoard;
		public readonly Delegate_GetBoard GetBoard;
		public readonly Delegate_SetHostAddress SetHostAddress;
		public readonly Delegate_GetHostAddress GetHostAddress;
		public readonly Delegate_GetConnectionType GetConnectionType;
		public readonly Delegate_SetCmdProtocol SetCmdProtocol;
		public readonly Delegate_GetCmdProtocol GetCmdProtocol;
		public readonly Delegate_SetFlushBeforeWrite SetFlushBeforeWrite;
		public readonly Delegate_GetFlushBeforeWrite GetFlushBeforeWrite;
		public readonly Delegate_SetFastSerialMode SetFastSerialMode;
		public readonly Delegate_GetFastSerialMode GetFastSerialMode;
		public readonly Delegate_GetLastError GetLastError;
		public readonly Delegate_ProductVersion ProductVersion;
		public readonly Delegate_ProductName ProductName;
		public readonly Delegate_Close Close;
		public readonly Delegate_Open Open;
		public readonly Delegate_SetAxisVariable SetAxisVariable;
		public readonly Delegate_GetAxisVariable GetAxisVariable;
		public readonly Delegate_SetProcVariable SetProcVariable;
		public readonly Delegate_GetProcVariable GetProcVariable;
		public readonly Delegate_GetProgramVariable GetProgramVariable;
		public readonly Delegate_SetProgramVariable SetProgramVariable;
		public readonly Delegate_SetSlotVariable SetSlotVariable;
		public readonly Delegate_GetSlotVariable GetSlotVariable;
		public readonly Delegate_SetPortVariable SetPortVariable;
		public readonly Delegate_GetPortVariable GetPortVariable;
		public readonly Delegate_SetVr SetVr;
		public readonly Delegate_GetVr GetVr;
		public readonly Delegate_SetVrString SetVrString;
		public readonly Delegate_GetVrString GetVrString;
		public readonly Delegate_SetVariable SetVariable;
		public readonly Delegate_GetVariable GetVariable;
		public readonly Delegate_GetProcessVariable GetProcessVariable;
		public readonly Delegate_GetProcessVariableStr GetProcessVariableStr;
		public readonly Delegate_SetTable SetTable;
		public readonly Delegate_GetTable GetTable;
		public readonly Delegate_MoveRel MoveRel;
		public readonly Delegate_Base Base;
		public readonly Delegate_MoveAbs MoveAbs;
		public readonly Delegate_MoveCirc MoveCirc;
		public readonly Delegate_AddAxis AddAxis;
		public readonly Delegate_Cambox Cambox;
		public readonly Delegate_Cam Cam;
		public readonly Delegate_Cancel Cancel;
		public readonly Delegate_Connect Connect;
		public readonly Delegate_Datum Datum;
		public readonly Delegate_Forward Forward;
		public readonly Delegate_MoveHelical MoveHelical;
		public readonly Delegate_MoveLink MoveLink;
		public readonly Delegate_MoveModify MoveModify;
		public readonly Delegate_RapidStop RapidStop;
		public readonly Delegate_Reverse Reverse;
		public readonly Delegate_Run Run;
		public readonly Delegate_Stop Stop;
		public readonly Delegate_Op Op;
		public readonly Delegate_Ain Ain;
		public readonly Delegate_Get Get;
		public readonly Delegate_Input Input;
		public readonly Delegate_Key Key;
		public readonly Delegate_Mark Mark;
		public readonly Delegate_MarkB MarkB;
		public readonly Delegate_Linput Linput;
		public readonly Delegate_PswitchOff PswitchOff;
		public readonly Delegate_Pswitch Pswitch;
		public readonly Delegate_ReadPacket ReadPacket;
		public readonly Delegate_Regist1 Regist1;
		public readonly Delegate_Regist2 Regist2;
		public readonly Delegate_Setcom Setcom;
		public readonly Delegate_In In;
		public readonly Delegate_Execute Execute;
		public readonly Delegate_New New;
		public readonly Delegate_Select Select;
		public readonly Delegate_Dir Dir;
		public readonly Delegate_InsertLine InsertLine;
		public readonly Delegate_SendData SendData;
		public readonly Delegate_GetData GetData;
		public readonly Delegate_MechatroLink MechatroLink;
		public readonly Delegate_LoadProject LoadProject;
		public readonly Delegate_LoadProjectEncryptedKey LoadProjectEncryptedKey;
		public readonly Delegate_LoadProjectEncryptedRegistry LoadProjectEncryptedRegistry;
		public readonly Delegate_LoadSystem LoadSystem;
		public readonly Delegate_LoadProgram LoadProgram;
		public readonly Delegate_StepRatio StepRatio;
		public readonly Delegate_DefPos DefPos;
		public readonly Delegate_ConnPath ConnPath;
		public readonly Delegate_UserFrame UserFrame;
		public readonly Delegate_UserFrameB UserFrameB;
		public readonly Delegate_EncoderRatio EncoderRatio;
		public readonly Delegate_MoveSpherical MoveSpherical;
		public readonly Delegate_MoveSphericalSP MoveSphericalSP;
		public readonly Delegate_MoveCircSP MoveCircSP;
		public readonly Delegate_MoveHelicalSP MoveHelicalSP;
		public readonly Delegate_MoveRelSP MoveRelSP;
		public readonly Delegate_MoveAbsSP MoveAbsSP;
		public readonly Delegate_FrameGroup FrameGroup;
		public readonly Delegate_MoveContour MoveContour;
		public readonly Delegate_InvertIn InvertIn;
		public readonly Delegate_FrameTrans FrameTrans;
		public readonly Delegate_UserFrameTrans UserFrameTrans;
		public readonly Delegate_Aout Aout;
		public readonly Delegate_AddDac AddDac;
		public readonly Delegate_AxesDiff AxesDiff;
		public readonly Delegate_FlexLink FlexLink;
		public readonly Delegate_HwPswitch HwPswitch;
		public readonly Delegate_MoveRelSeq MoveRelSeq;
		public readonly Delegate_MoveAbsSeq MoveAbsSeq;
		public readonly Delegate_MoveAdd MoveAdd;
		public readonly Delegate_MovePick MovePick;
		public readonly Delegate_MoveDispense MoveDispense;
		public readonly Delegate_MoveTang MoveTang;
		public readonly Delegate_SphereCentre SphereCentre;
		public readonly Delegate_Sync Sync;
		public readonly Delegate_ToolOffset ToolOffset;
		public readonly Delegate_PWMControl PWMControl;
		public readonly Delegate_SetMotion SetMotion;
		public readonly Delegate_SetMotionSP SetMotionSP;
		public readonly Delegate_Backlash Backlash;
		public readonly Delegate_CoReadAxis CoReadAxis;
		public readonly Delegate_CoWriteAxis CoWriteAxis;
		public readonly Delegate_CoRead CoRead;
		public readonly Delegate_CoWrite CoWrite;
		public readonly Delegate_TextFileLoader TextFileLoader;
		public readonly Delegate_IsOpen IsOpen;
		public readonly Delegate_IsError IsError;
		public readonly Delegate_ScopeOnOff ScopeOnOff;
		public readonly Delegate_Scope Scope;
		public readonly Delegate_Trigger Trigger;
		public readonly Delegate_ReadOp ReadOp;
		public readonly Delegate_PRMBLK_DefineAxis PRMBLK_DefineAxis;
		public readonly Delegate_PRMBLK_DefineSystem PRMBLK_DefineSystem;
		public readonly Delegate_PRMBLK_DefineVr PRMBLK_DefineVr;
		public readonly Delegate_PRMBLK_DefineTable PRMBLK_DefineTable;
		public readonly Delegate_PRMBLK_DefineProgram PRMBLK_DefineProgram;
		public readonly Delegate_PRMBLK_Append PRMBLK_Append;
		public readonly Delegate_PRMBLK_Get PRMBLK_Get;
		public readonly Delegate_PRMBLK_GetAxis PRMBLK_GetAxis;
		/// <summary>
		/// To add a routine, you need a delegate type above, a field here, a constructor parameter
		/// and an assignment. Every derived class's constructor call must then add the argument at
		/// the same position.
		/// </summary>
		public readonly Delegate_PRMBLK_Delete PRMBLK_Delete;

		/// <summary>
		/// Protected, so only derived classes construct it. Distinct delegate types catch most
		/// misplaced arguments at compile time. However, a method group converts to any delegate
		/// type with a compatible signature, so routines with identical signatures can be swapped
		/// by position unnoticed.
		/// </summary>
		protected ArchitectureIndependentSyleRo(Delegate_CreateContext CreateContext, Delegate_DestroyContext DestroyContext, Delegate_SetHost SetHost,
			Delegate_SetBoard SetBoard, Delegate_GetBoard GetBoard, Delegate_SetHostAddress SetHostAddress,
			Delegate_GetHostAddress GetHostAddress, Delegate_GetConnectionType GetConnectionType, Delegate_SetCmdProtocol
			SetCmdProtocol, Delegate_GetCmdProtocol GetCmdProtocol, Delegate_SetFlushBeforeWrite SetFlushBeforeWrite,
			Delegate_GetFlushBeforeWrite GetFlushBeforeWrite, Delegate_SetFastSerialMode SetFastSerialMode,
			Delegate_GetFastSerialMode GetFastSerialMode, Delegate_GetLastError GetLastError, Delegate_ProductVersion
			ProductVersion, Delegate_ProductName ProductName, Delegate_Close Close, Delegate_Open Open,
			Delegate_SetAxisVariable SetAxisVariable, Delegate_GetAxisVariable GetAxisVariable, Delegate_SetProcVariable
			SetProcVariable, Delegate_GetProcVariable GetProcVariable, Delegate_GetProgramVariable GetProgramVariable,
			Delegate_SetProgramVariable SetProgramVariable, Delegate_SetSlotVariable SetSlotVariable,
			Delegate_GetSlotVariable GetSlotVariable, Delegate_SetPortVariable SetPortVariable, Delegate_GetPortVariable
			GetPortVariable, Delegate_SetVr SetVr, Delegate_GetVr GetVr, Delegate_SetVrString SetVrString,
			Delegate_GetVrString GetVrString, Delegate_SetVariable SetVariable, Delegate_GetVariable GetVariable,
			Delegate_GetProcessVariable GetProcessVariable, Delegate_GetProcessVariableStr GetProcessVariableStr,
			Delegate_SetTable SetTable, Delegate_GetTable GetTable, Delegate_MoveRel MoveRel, Delegate_Base Base,
			Delegate_MoveAbs MoveAbs, Delegate_MoveCirc MoveCirc, Delegate_AddAxis AddAxis, Delegate_Cambox Cambox,
			Delegate_Cam Cam, Delegate_Cancel Cancel, Delegate_Connect Connect, Delegate_Datum Datum, Delegate_Forward
			Forward, Delegate_MoveHelical MoveHelical, Delegate_MoveLink MoveLink, Delegate_MoveModify MoveModify,
			Delegate_RapidStop RapidStop, Delegate_Reverse Reverse, Delegate_Run Run, Delegate_Stop Stop, Delegate_Op Op,
			Delegate_Ain Ain, Delegate_Get Get, Delegate_Input Input, Delegate_Key Key, Delegate_Mark Mark, Delegate_MarkB
			MarkB, Delegate_Linput Linput, Delegate_PswitchOff PswitchOff, Delegate_Pswitch Pswitch, Delegate_ReadPacket
			ReadPacket, Delegate_Regist1 Regist1, Delegate_Regist2 Regist2, Delegate_Setcom Setcom, Delegate_In In,
			Delegate_Execute Execute, Delegate_New New, Delegate_Select Select, Delegate_Dir Dir, Delegate_InsertLine
			InsertLine, Delegate_SendData SendData, Delegate_GetData GetData, Delegate_MechatroLink MechatroLink,
			Delegate_LoadProject LoadProject, Delegate_LoadProjectEncryptedKey LoadProjectEncryptedKey,
			Delegate_LoadProjectEncryptedRegistry LoadProjectEncryptedRegistry, Delegate_LoadSystem LoadSystem,
			Delegate_LoadProgram LoadProgram, Delegate_StepRatio StepRatio, Delegate_DefPos DefPos, Delegate_ConnPath
			ConnPath, Delegate_UserFrame UserFrame, Delegate_UserFrameB UserFrameB, Delegate_EncoderRatio EncoderRatio,
			Delegate_MoveSpherical MoveSpherical, Delegate_MoveSphericalSP MoveSphericalSP, Delegate_MoveCircSP
			MoveCircSP, Delegate_MoveHelicalSP MoveHelicalSP, Delegate_MoveRelSP MoveRelSP, Delegate_MoveAbsSP MoveAbsSP,
			Delegate_FrameGroup FrameGroup, Delegate_MoveContour MoveContour, Delegate_InvertIn InvertIn,
			Delegate_FrameTrans FrameTrans, Delegate_UserFrameTrans UserFrameTrans, Delegate_Aout Aout, Delegate_AddDac
			AddDac, Delegate_AxesDiff AxesDiff, Delegate_FlexLink FlexLink, Delegate_HwPswitch HwPswitch,
			Delegate_MoveRelSeq MoveRelSeq, Delegate_MoveAbsSeq MoveAbsSeq, Delegate_MoveAdd MoveAdd, Delegate_MovePick
			MovePick, Delegate_MoveDispense MoveDispense, Delegate_MoveTang MoveTang, Delegate_SphereCentre SphereCentre,
			Delegate_Sync Sync, Delegate_ToolOffset ToolOffset, Delegate_PWMControl PWMControl, Delegate_SetMotion
			SetMotion, Delegate_SetMotionSP SetMotionSP, Delegate_Backlash Backlash, Delegate_CoReadAxis CoReadAxis,
			Delegate_CoWriteAxis CoWriteAxis, Delegate_CoRead CoRead, Delegate_CoWrite CoWrite, Delegate_TextFileLoader
			TextFileLoader, Delegate_IsOpen IsOpen, Delegate_IsError IsError, Delegate_ScopeOnOff ScopeOnOff,
			Delegate_Scope Scope, Delegate_Trigger Trigger, Delegate_ReadOp ReadOp, Delegate_PRMBLK_DefineAxis
			PRMBLK_DefineAxis, Delegate_PRMBLK_DefineSystem PRMBLK_DefineSystem, Delegate_PRMBLK_DefineVr PRMBLK_DefineVr,
			Delegate_PRMBLK_DefineTable PRMBLK_DefineTable, Delegate_PRMBLK_DefineProgram PRMBLK_DefineProgram,
			Delegate_PRMBLK_Append PRMBLK_Append, Delegate_PRMBLK_Get PRMBLK_Get, Delegate_PRMBLK_GetAxis PRMBLK_GetAxis,
			Delegate_PRMBLK_Delete PRMBLK_Delete)
		{
			// Each parameter shadows the field of the same name, so the this. prefix is what makes
			// the assignment reach the field. Without it, the parameter would be assigned to
			// itself and the field would stay null.
			this.CreateContext = CreateContext;
			this.DestroyContext = DestroyContext;
			this.SetHost = SetHost;
			this.SetBoard = SetBoard;
			this.GetBoard = GetBoard;
			this.SetHostAddress = SetHostAddress;
			this.GetHostAddress = GetHostAddress;
			this.GetConnectionType = GetConnectionType;
			this.SetCmdProtocol = SetCmdProtocol;
			this.GetCmdProtocol = GetCmdProtocol;
			this.SetFlushBeforeWrite = SetFlushBeforeWrite;
			this.GetFlushBeforeWrite = GetFlushBeforeWrite;
			this.SetFastSerialMode = SetFastSerialMode;
			this.GetFastSerialMode = GetFastSerialMode;
			this.GetLastError = GetLastError;
			this.ProductVersion = ProductVersion;
			this.ProductName = ProductName;
			this.Close = Close;
			this.Open = Open;
			this.SetAxisVariable = SetAxisVariable;
			this.GetAxisVariable = GetAxisVariable;
			this.SetProcVariable = SetProcVariable;
			this.GetProcVariable = GetProcVariable;
			this.GetProgramVariable = GetProgramVariable;
			this.SetProgramVariable = SetProgramVariable;
			this.SetSlotVariable = SetSlotVariable;
			this.GetSlotVariable = GetSlotVariable;
			this.SetPortVariable = SetPortVariable;
			this.GetPortVariable = GetPortVariable;
			this.SetVr = SetVr;
			this.GetVr = GetVr;
			this.SetVrString = SetVrString;
			this.GetVrString = GetVrString;
			this.SetVariable = SetVariable;
			this.GetVariable = GetVariable;
			this.GetProcessVariable = GetProcessVariable;
			this.GetProcessVariableStr = GetProcessVariableStr;
			this.SetTable = SetTable;
			this.GetTable = GetTable;
			this.MoveRel = MoveRel;
			this.Base = Base;
			this.MoveAbs = MoveAbs;
			this.MoveCirc = MoveCirc;
			this.AddAxis = AddAxis;
			this.Cambox = Cambox;
			this.Cam = Cam;
			this.Cancel = Cancel;
			this.Connect = Connect;
			this.Datum = Datum;
			this.Forward = Forward;
			this.MoveHelical = MoveHelical;
			this.MoveLink = MoveLink;
			this.MoveModify = MoveModify;
			this.RapidStop = RapidStop;
			this.Reverse = Reverse;
			this.Run = Run;
			this.Stop = Stop;
			this.Op = Op;
			this.Ain = Ain;
			this.Get = Get;
			this.Input = Input;
			this.Key = Key;
			this.Mark = Mark;
			this.MarkB = MarkB;
			this.Linput = Linput;
			this.PswitchOff = PswitchOff;
			this.Pswitch = Pswitch;
			this.ReadPacket = ReadPacket;
			this.Regist1 = Regist1;
			this.Regist2 = Regist2;
			this.Setcom = Setcom;
			this.In = In;
			// No argument is checked for null. A null passed in stays in its field and fails with
			// a NullReferenceException only when that routine is invoked.
			this.Execute = Execute;
			this.New = New;
			this.Select = Select;
			this.Dir = Dir;
			this.InsertLine = InsertLine;
			this.SendData = SendData;
			this.GetData = GetData;
			this.MechatroLink = MechatroLink;
			this.LoadProject = LoadProject;
			this.LoadProjectEncryptedKey = LoadProjectEncryptedKey;
			this.LoadProjectEncryptedRegistry = LoadProjectEncryptedRegistry;
			this.LoadSystem = LoadSystem;
			this.LoadProgram = LoadProgram;
			this.StepRatio = StepRatio;
			this.DefPos = DefPos;
			this.ConnPath = ConnPath;
			this.UserFrame = UserFrame;
			this.UserFrameB = UserFrameB;
			this.EncoderRatio = EncoderRatio;
			this.MoveSpherical = MoveSpherical;
			this.MoveSphericalSP = MoveSphericalSP;
			this.MoveCircSP = MoveCircSP;
			this.MoveHelicalSP = MoveHelicalSP;
			this.MoveRelSP = MoveRelSP;
			this.MoveAbsSP = MoveAbsSP;
			this.FrameGroup = FrameGroup;
			this.MoveContour = MoveContour;
			this.InvertIn = InvertIn;
			this.FrameTrans = FrameTrans;
			this.UserFrameTrans = UserFrameTrans;
			this.Aout = Aout;
			this.AddDac = AddDac;
			this.AxesDiff = AxesDiff;
			this.FlexLink = FlexLink;
			this.HwPswitch = HwPswitch;
			this.MoveRelSeq = MoveRelSeq;
			this.MoveAbsSeq = MoveAbsSeq;
			this.MoveAdd = MoveAdd;
			this.MovePick = MovePick;
			this.MoveDispense = MoveDispense;
			this.MoveTang = MoveTang;
			this.SphereCentre = SphereCentre;
			this.Sync = Sync;
			this.ToolOffset = ToolOffset;
			this.PWMControl = PWMControl;
			this.SetMotion = SetMotion;
			this.SetMotionSP = SetMotionSP;
			this.Backlash = Backlash;
			this.CoReadAxis = CoReadAxis;
			this.CoWriteAxis = CoWriteAxis;
			this.CoRead = CoRead;
			this.CoWrite = CoWrite;
			this.TextFileLoader = TextFileLoader;
			this.IsOpen = IsOpen;
			this.IsError = IsError;
			this.ScopeOnOff = ScopeOnOff;
			this.Scope = Scope;
			this.Trigger = Trigger;
			this.ReadOp = ReadOp;
			this.PRMBLK_DefineAxis = PRMBLK_DefineAxis;
			this.PRMBLK_DefineSystem = PRMBLK_DefineSystem;
			this.PRMBLK_DefineVr = PRMBLK_DefineVr;
			this.PRMBLK_DefineTable = PRMBLK_DefineTable;
			this.PRMBLK_DefineProgram = PRMBLK_DefineProgram;
			this.PRMBLK_Append = PRMBLK_Append;
			this.PRMBLK_Get = PRMBLK_Get;
			this.PRMBLK_GetAxis = PRMBLK_GetAxis;
			// After the constructor returns, every field holds exactly the delegate it was given.
			this.PRMBLK_Delete = PRMBLK_Delete;
		}
	}
}
