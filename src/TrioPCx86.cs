/*
 * Declares P/Invoke bindings for the routines exported by SyleRo.dll, and in the constructor wraps
 * each one in the matching delegate type of ArchitectureIndependentSyleRo. The delegates are
 * handed positionally to the base constructor, and later calls run from the base class through
 * them into native code. Each call takes the context handle from SyleRo_CreateContext as its first
 * argument, and that handle is the only state the routines share. Every import uses CharSet.Ansi,
 * so strings cross as null-terminated single-byte copies and StringBuilder arguments as ANSI
 * buffers sized by the caller. Each delegate is built from a method group, so an extern signature
 * here has to stay identical to its delegate type or the constructor stops compiling.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BellaDex.CalvaNix
{
    /// <summary>
    /// Binds each entry point of the 32-bit SyleRo.dll to a delegate and hands the full set to the
    /// shared base class, so the rest of the program calls the controller the same way whatever the
    /// process architecture. A 32-bit native library can only be loaded into a 32-bit process, so
    /// this class is only usable when the process runs as x86.
    /// </summary>
    class TrioPCx86 : ArchitectureIndependentSyleRo
    {
        // API routines in the managed C# version
        // 32bit version DLL needed

        private const string DLL = "SyleRo.dll";

        #region DLL externals

        /// <summary>
        /// Returns the native context handle that every other routine takes as its first argument.
        /// The handle is owned by the caller and has to be passed to SyleRo_DestroyContext once it
        /// is no longer needed, and never used after that.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_CreateContext", CharSet = CharSet.Ansi)]
        private static extern IntPtr SyleRo_CreateContext();

        /// <summary>
        /// Releases the context made by SyleRo_CreateContext. Calling any other routine with the
        /// same handle afterwards passes a released handle to native code.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_DestroyContext", CharSet = CharSet.Ansi)]
        private static extern void SyleRo_DestroyContext(IntPtr Context);

        /// <summary>
        /// The marshaler makes a temporary ANSI copy of Host and frees it when the call returns, so
        /// the library has to copy the text if it keeps it. Characters outside the current ANSI
        /// code page are replaced during the conversion, so such a host name reaches the library
        /// altered.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetHost", CharSet = CharSet.Ansi)]
        private static extern void SyleRo_SetHost(IntPtr Context, string Host);

        /// <summary>
        /// Board is a short, so a caller holding an int has to cast it, and an unchecked cast wraps
        /// silently: 40000 becomes -25536. The bool result is marshaled as a four-byte Win32 BOOL,
        /// and any nonzero value reads as true.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetBoard", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_SetBoard(IntPtr Context, short Board);

        [DllImport(DLL, EntryPoint = "SyleRo_GetBoard", CharSet = CharSet.Ansi)]
        private static extern long SyleRo_GetBoard(IntPtr Context);

        /// <summary>
        /// Follows the same string rule as SyleRo_SetHost. HostAddress exists as an ANSI copy only
        /// for the duration of the call.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetHostAddress", CharSet = CharSet.Ansi)]
        private static extern void SyleRo_SetHostAddress(IntPtr Context, string HostAddress);

        /// <summary>
        /// The return is declared as a BSTR, so CharSet.Ansi does not apply to it. The marshaler
        /// reads the UTF-16 BSTR, builds a managed string and frees the BSTR with SysFreeString, so
        /// the library must allocate it with the SysAllocString family. A null BSTR comes back as a
        /// null string, so callers should check before use.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_GetHostAddress", CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.BStr)]
        private static extern string SyleRo_GetHostAddress(IntPtr Context);

        /// <summary>
        /// The value comes back as a bare int with no separate success flag in this signature.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_GetConnectionType", CharSet = CharSet.Ansi)]
        private static extern int SyleRo_GetConnectionType(IntPtr Context);

        /// <summary>
        /// Takes the same int type that SyleRo_GetCmdProtocol returns, so a value read there can be
        /// written back here unchanged.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetCmdProtocol", CharSet = CharSet.Ansi)]
        private static extern void SyleRo_SetCmdProtocol(IntPtr Context, int CmdProtocol);

        [DllImport(DLL, EntryPoint = "SyleRo_GetCmdProtocol", CharSet = CharSet.Ansi)]
        private static extern int SyleRo_GetCmdProtocol(IntPtr Context);

        /// <summary>
        /// FlushBeforeWrite is an int rather than a bool, so no BOOL normalisation happens and the
        /// caller's exact integer reaches the library. For example, 2 stays 2 instead of becoming
        /// 1.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetFlushBeforeWrite", CharSet = CharSet.Ansi)]
        private static extern void SyleRo_SetFlushBeforeWrite(IntPtr Context, int FlushBeforeWrite);

        [DllImport(DLL, EntryPoint = "SyleRo_GetFlushBeforeWrite", CharSet = CharSet.Ansi)]
        private static extern int SyleRo_GetFlushBeforeWrite(IntPtr Context);

        /// <summary>
        /// Uses the same int-as-flag layout as SyleRo_SetFlushBeforeWrite, so the value passes
        /// through with no conversion from bool.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetFastSerialMode", CharSet = CharSet.Ansi)]
        private static extern void SyleRo_SetFastSerialMode(IntPtr Context, int FastSerialMode);

        [DllImport(DLL, EntryPoint = "SyleRo_GetFastSerialMode", CharSet = CharSet.Ansi)]
        private static extern int SyleRo_GetFastSerialMode(IntPtr Context);

        /// <summary>
        /// The code is requested for a given context handle, so it has to be read with the same
        /// handle the failing call used.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_GetLastError", CharSet = CharSet.Ansi)]
        private static extern int SyleRo_GetLastError(IntPtr Context);

        /// <summary>
        /// With CharSet.Ansi the marshaler gives the library a native buffer sized from the
        /// StringBuilder's capacity, then copies the text back up to the first null. VersionSize
        /// tells the library how much it may write, so it must not exceed that capacity. For
        /// example, use new StringBuilder(64) with VersionSize 64.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_ProductVersion", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_ProductVersion(IntPtr Context, StringBuilder Version, int VersionSize);

        /// <summary>
        /// Same buffer rule as SyleRo_ProductVersion: NameSize has to match the capacity of the
        /// StringBuilder passed in.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_ProductName", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_ProductName(IntPtr Context, StringBuilder Name, int NameSize);

        /// <summary>
        /// PortId crosses by value as the underlying integer of its enum. There is no result, so
        /// whether a port is open can be checked separately with SyleRo_IsOpen on the same PortId.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Close", CharSet = CharSet.Ansi)]
        private static extern void SyleRo_Close(IntPtr Context, PortId PortId);

        /// <summary>
        /// The callback delegate is marshaled to a native function pointer. The caller must keep a
        /// managed reference to that delegate for as long as the library may call it, because once
        /// the garbage collector reclaims it the pointer dangles. NativeCommunicationsEventContext
        /// is handed over as a raw pointer.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Open", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Open(IntPtr Context, PortType PortType, PortId PortId, IntPtr NativeCommunicationsEventContext, [MarshalAs(UnmanagedType.FunctionPtr)] NativeEventCallback NativeCommunicationsEvent);

        /// <summary>
        /// Variable is an ANSI copy of the name, while Axis and value go by value. Nothing is
        /// written back, so the bool result is the only outcome.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetAxisVariable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_SetAxisVariable(IntPtr Context, string Variable, short Axis, double value);

        /// <summary>
        /// Reads go through an out double. The bool result says whether that value is valid, and on
        /// false the library's error code can be read with SyleRo_GetLastError.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_GetAxisVariable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_GetAxisVariable(IntPtr Context, string Variable, short Axis, out double Value);

        /// <summary>
        /// Same layout as SyleRo_SetAxisVariable, with a process number in the place of the axis.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetProcVariable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_SetProcVariable(IntPtr Context, string Variable, short Process, double Value);

        /// <summary>
        /// For the out double, the marshaler passes the address of the caller's variable and the
        /// library writes straight into it. As with SyleRo_GetAxisVariable, read it only after a
        /// true result.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_GetProcVariable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_GetProcVariable(IntPtr Context, string Variable, short Proc, out double Value);

        /// <summary>
        /// Variable comes before Program here, and both are strings. Passing them in the wrong
        /// order therefore compiles unnoticed, because the delegate call in the base class is
        /// positional.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_GetProgramVariable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_GetProgramVariable(IntPtr Context, string Variable, string Program, short Proc, out double Value);

        /// <summary>
        /// Keeps the argument order of SyleRo_GetProgramVariable (Variable, Program, Proc), except
        /// that Value is passed in by value rather than out.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetProgramVariable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_SetProgramVariable(IntPtr Context, string Variable, string Program, short Proc, double Value);

        /// <summary>
        /// Slot is a short, so slot numbers outside -32768..32767 cannot be expressed without
        /// wrapping.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetSlotVariable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_SetSlotVariable(IntPtr Context, string Variable, short Slot, double Value);

        /// <summary>
        /// Handles the out double like SyleRo_GetProcVariable, keyed by slot number instead of
        /// process.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_GetSlotVariable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_GetSlotVariable(IntPtr Context, string Variable, short Slot, out double Value);

        /// <summary>
        /// Port is a short, and the name and double follow the same rules as the other Set…Variable
        /// routines.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetPortVariable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_SetPortVariable(IntPtr Context, string Variable, short Port, double Value);

        [DllImport(DLL, EntryPoint = "SyleRo_GetPortVariable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_GetPortVariable(IntPtr Context, string Variable, short Port, out double Value);

        /// <summary>
        /// The variable here is a short index, not a name, so only indices in -32768..32767 can be
        /// addressed. An index of 40000 cast to short would arrive as -25536.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetVr", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_SetVr(IntPtr Context, short Variable, double Value);

        /// <summary>
        /// The out double is written in place by the library. The result is meaningful only when
        /// the call returns true.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_GetVr", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_GetVr(IntPtr Context, short Variable, out double Value);

        /// <summary>
        /// StringValue goes in as an ANSI copy that is freed after the call. VrPosition shares the
        /// short range limit of SyleRo_SetVr.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetVrString", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_SetVrString(IntPtr Context, short VrPosition, string StringValue);

        /// <summary>
        /// The StringBuilder must be sized before the call, for example with new
        /// StringBuilder(256). An empty StringBuilder has a default capacity of only 16 characters,
        /// and that capacity alone bounds what may be written.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_GetVrString", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_GetVrString(IntPtr Context, short VrPosition, StringBuilder StringValue);

        /// <summary>
        /// Addresses a value by name alone, with no axis, process or slot argument. Variable is
        /// copied to ANSI for the call.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetVariable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_SetVariable(IntPtr Context, string Variable, double Value);

        [DllImport(DLL, EntryPoint = "SyleRo_GetVariable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_GetVariable(IntPtr Context, string Variable, out double Value);

        /// <summary>
        /// Unlike SyleRo_GetProcVariable, Variable here is a short number rather than a name.
        /// Process and the out double follow the same pattern.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_GetProcessVariable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_GetProcessVariable(IntPtr Context, short Variable, short Process, out double value);

        /// <summary>
        /// Like SyleRo_GetVrString, the output StringBuilder has no size argument, and its capacity
        /// alone bounds what the library may write.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_GetProcessVariableStr", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_GetProcessVariableStr(IntPtr Context, string ProcessVarStr, short Process, StringBuilder ProcessVarOutput);

        /// <summary>
        /// Values is a raw pointer, and the marshaler neither copies nor checks it. The caller
        /// supplies memory holding NumberOfValues entries, either from Marshal.AllocHGlobal or from
        /// a pinned array, and keeps it valid until the call returns.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetTable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_SetTable(IntPtr Context, int StartPosition, int NumberOfValues, IntPtr Values);

        /// <summary>
        /// The library writes into the memory at Values, so the caller allocates room for
        /// NumberOfValues entries beforehand. Afterwards, copy the data out with Marshal.Copy and
        /// free any AllocHGlobal block itself.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_GetTable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_GetTable(IntPtr Context, int StartPosition, int NumberOfValues, IntPtr Values);

        /// <summary>
        /// Distance is a raw pointer, so the memory behind it must stay allocated and unmoved until
        /// the call returns. For a managed double[] this means pinning it with fixed or a GCHandle,
        /// or copying it into AllocHGlobal memory.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveRel", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveRel(IntPtr Context, short Axes, IntPtr Distance, int Axis);

        /// <summary>
        /// The double[] is blittable, so the marshaler pins it and passes only its address; the
        /// length is not sent. Axes must therefore not exceed Order.Length: Axes 3 needs at least
        /// three elements. A null array arrives as a null pointer.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Base", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Base(IntPtr Context, short Axes, double[] Order);

        /// <summary>
        /// Same layout as SyleRo_MoveRel: Distance points to Axes doubles, but here Axis is a
        /// short.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveAbs", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveAbs(IntPtr Context, short Axes, IntPtr Distance, short Axis);

        /// <summary>
        /// Every geometric value goes by value. Direction is a short, while BaseAxis is an int.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveCirc", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveCirc(IntPtr Context, double FinishBase, double FinishNext, double CentreBase, double CentreNext, short Direction, int BaseAxis);

        /// <summary>
        /// Takes LinkAxis as a short and Axis as an int, so the two axis arguments have different
        /// widths.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_AddAxis", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_AddAxis(IntPtr Context, short LinkAxis, int Axis);

        /// <summary>
        /// Several neighbouring parameters share a type: TableStart/TableStop are shorts,
        /// TableMultiplier/LinkDistance are doubles, and LinkAxis/LinkOptions are shorts. Swapping
        /// two of them compiles and goes unnoticed, so argument order has to be kept exactly.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Cambox", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Cambox(IntPtr Context, short TableStart, short TableStop, double TableMultiplier, double LinkDistance, short LinkAxis, short LinkOptions, double LinkPos, int Axis);

        /// <summary>
        /// The first five value parameters match those of SyleRo_Cambox in type and order, and the
        /// trailing int Axis takes the place of Cambox's link arguments.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Cam", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Cam(IntPtr Context, short TableStart, short TableStop, double TableMultiplier, double LinkDistance, int Axis);

        /// <summary>
        /// Mode is a short and Axis an int. Both pass by value, and the bool is the only result.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Cancel", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Cancel(IntPtr Context, short Mode, int Axis);

        /// <summary>
        /// Ratio crosses as a double, so fractional values reach the library unrounded.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Connect", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Connect(IntPtr Context, double Ratio, short LinkAxis, int Axis);

        /// <summary>
        /// Sequence is a short and Axis an int, both passed by value.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Datum", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Datum(IntPtr Context, short Sequence, int Axis);

        /// <summary>
        /// Takes only the context and an int axis.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Forward", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Forward(IntPtr Context, int Axis);

        /// <summary>
        /// Unlike SyleRo_MoveCirc, the trailing axis is a short here, and LastDistance sits between
        /// Direction and Axis.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveHelical", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveHelical(IntPtr Context, double FinishBase, double FinishNext, double CentreBase, double CentreNext, short Direction, double LastDistance, short Axis);

        /// <summary>
        /// Parameters appear in the order Distance, LinkDistance, LinkAcceleration,
        /// LinkDecceleration: four adjacent doubles, where a misordering compiles silently.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveLink", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveLink(IntPtr Context, double Distance, double LinkDistance, double LinkAcceleration, double LinkDecceleration, short LinkAxis, short LinkOptions, double LastPosition, short Axis);

        /// <summary>
        /// Passes one position and a short axis by value.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveModify", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveModify(IntPtr Context, double position, short Axis);

        /// <summary>
        /// Takes no axis or mode argument, so the context handle is its only input.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_RapidStop", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_RapidStop(IntPtr Context);

        /// <summary>
        /// BaseAxis is a short, whereas SyleRo_Forward takes an int axis.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Reverse", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Reverse(IntPtr Context, short BaseAxis);

        /// <summary>
        /// Program is sent as an ANSI copy, and Process is an int.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Run", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Run(IntPtr Context, string Program, int Process);

        /// <summary>
        /// Has exactly the same signature as SyleRo_Run, so swapping the two method groups in the
        /// constructor would still compile.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Stop", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Stop(IntPtr Context, string Program, int Process);

        /// <summary>
        /// StartChannel and StopChannel are shorts that bound a channel range. Value is an int
        /// passed by value.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Op", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Op(IntPtr Context, short StartChannel, short StopChannel, int Value);

        /// <summary>
        /// The out double receives the reading and is meaningful only after a true result.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Ain", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Ain(IntPtr Context, short Channel, out double Value);

        /// <summary>
        /// The result arrives in an out short, limited to -32768..32767.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Get", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Get(IntPtr Context, short Channel, out short Value);

        /// <summary>
        /// Same shape as SyleRo_Ain, with an out double written by the library.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Input", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Input(IntPtr Context, short Channel, out double Value);

        /// <summary>
        /// Same shape as SyleRo_Get: a short channel and an out short.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Key", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Key(IntPtr Context, short Channel, out short Value);

        /// <summary>
        /// The out short is filled by the library for the given short axis.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Mark", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Mark(IntPtr Context, short Axis, out short Value);

        /// <summary>
        /// Has the same signature as SyleRo_Mark, so a mix-up between the two in the constructor
        /// list would still compile.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MarkB", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MarkB(IntPtr Context, short Axis, out short Value);

        /// <summary>
        /// There is no out parameter, so no value comes back to managed code other than the bool.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Linput", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Linput(IntPtr Context, short Channel, short StartVr);

        /// <summary>
        /// Switch and Hold are both shorts passed by value.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_PswitchOff", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_PswitchOff(IntPtr Context, short Switch, short Hold);

        /// <summary>
        /// Mixes shorts, ints and doubles, so each argument's width has to match its slot. Enable
        /// is a short, not a bool.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Pswitch", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Pswitch(IntPtr Context, short Switch, short Enable, int Axis, int OutputNumber, int OutputStatus, double SetPosition, double ResetPosition);

        /// <summary>
        /// Four adjacent shorts, so the order PortNumber, StartVr, NumberVr, Format must be kept
        /// exactly.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_ReadPacket", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_ReadPacket(IntPtr Context, short PortNumber, short StartVr, short NumberVr, short Format);

        /// <summary>
        /// Takes a single short mode.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Regist1", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Regist1(IntPtr Context, short Mode);

        /// <summary>
        /// Adds a double Distance after the short Mode.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Regist2", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Regist2(IntPtr Context, short Mode, double Distance);

        /// <summary>
        /// BaudRate is an int because common rates exceed the short range: 115200 is larger than
        /// 32767. The other settings are shorts, and Control is again an int.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Setcom", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Setcom(IntPtr Context, int BaudRate, short DataBits, short StopBits, short Parity, short Port, int Control);

        /// <summary>
        /// The channel range is given by two shorts, and the reading is returned in an out double.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_In", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_In(IntPtr Context, short StartChannel, short StopChannel, out double Value);

        /// <summary>
        /// Command is sent as an ANSI copy, and only the bool result returns.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Execute", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Execute(IntPtr Context, string Command);

        /// <summary>
        /// Program is copied to ANSI for this call only.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_New", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_New(IntPtr Context, string Program);

        /// <summary>
        /// Has the same signature as SyleRo_New, so swapping the two method groups would still
        /// compile.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Select", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Select(IntPtr Context, string Program);

        /// <summary>
        /// Directory is an output StringBuilder whose capacity must be at least DirectorySize.
        /// Option is an input string copied to ANSI.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Dir", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Dir(IntPtr Context, StringBuilder Directory, int DirectorySize, string Option);

        /// <summary>
        /// LineNumber is a short, so only line numbers up to 32767 can be given without wrapping.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_InsertLine", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_InsertLine(IntPtr Context, string Program, short LineNumber, string Line);

        /// <summary>
        /// Data goes out as a null-terminated ANSI copy, so an embedded null character ends the
        /// text the library sees.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SendData", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_SendData(IntPtr Context, short Channel, string Data);

        /// <summary>
        /// The output buffer rule of SyleRo_ProductVersion applies: SizeData must not exceed the
        /// StringBuilder's capacity.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_GetData", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_GetData(IntPtr Context, short Channel, StringBuilder Data, int SizeData);

        /// <summary>
        /// Int16 is the same type as short. PdResult is written in place by the library, and
        /// MLPParameter goes by value.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MechatroLink", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MechatroLink(IntPtr Context, Int16 Module, Int16 Function, Int16 NumberOfParameter,
            double MLPParameter, out double PdResult);

        /// <summary>
        /// ProjectFile is converted to ANSI, so a path containing characters outside the current
        /// code page reaches the library altered.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_LoadProject", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_LoadProject(IntPtr Context, string ProjectFile);

        /// <summary>
        /// ControllerKey is sent as an ANSI string, and KeyType as an int.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_LoadProjectEncryptedKey", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_LoadProjectEncryptedKey(IntPtr Context, string ProjectFile, string ControllerKey, int KeyType);

        /// <summary>
        /// Takes the same first two strings as SyleRo_LoadProjectEncryptedKey, but RegistryKeyType
        /// here is a string rather than an int.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_LoadProjectEncryptedRegistry", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_LoadProjectEncryptedRegistry(IntPtr Context, string ProjectFile, string ControllerKey, string RegistryKeyType);

        /// <summary>
        /// SystemFile follows the same ANSI path conversion as SyleRo_LoadProject.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_LoadSystem", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_LoadSystem(IntPtr Context, string SystemFile);

        /// <summary>
        /// SlowLoad is marshaled as a four-byte BOOL, so true arrives as 1 and false as 0.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_LoadProgram", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_LoadProgram(IntPtr Context, string ProgramFile, bool SlowLoad);

        /// <summary>
        /// Numerator and Denominator are separate ints, which keeps a ratio such as 1/3 exact
        /// instead of rounding it to a double. Axis is a short.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_StepRatio", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_StepRatio(IntPtr Context, int Numerator, int Denominator, short Axis);

        /// <summary>
        /// Bound in the constructor to Delegate_DefPos, a name that differs only in case.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Defpos", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Defpos(IntPtr Context, double Position, short Axis);

        /// <summary>
        /// Has the same value types as SyleRo_Connect except that Axis is a short rather than an
        /// int.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_ConnPath", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_ConnPath(IntPtr Context, double Ratio, short LinkAxis, short Axis);

        /// <summary>
        /// Positions is pinned and passed as a pointer like the array in SyleRo_Base, so Axes must
        /// not exceed its length.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_UserFrame", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_UserFrame(IntPtr Context, short Identity, short Axes, double[] Positions);

        /// <summary>
        /// Takes only a short identity.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_UserFrameB", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_UserFrameB(IntPtr Context, short Identity);

        /// <summary>
        /// MposCount and InputCount are ints passed by value, and Axis is a short.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_EncoderRatio", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_EncoderRatio(IntPtr Context, int MposCount, int InputCount, short Axis);

        /// <summary>
        /// Twelve value parameters follow the context, six of them adjacent doubles, so argument
        /// order has to be kept exactly.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveSpherical", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveSpherical(IntPtr Context, double EndMidX, double EndMidY, double EndMidZ, double CentreX, double CentreY, double CentreZ, short Mode,
            short Axis, short Gtpi, double RotaU, double RotaV, double RotaW);

        /// <summary>
        /// Has the same signature as SyleRo_MoveSpherical, so swapping the two method groups would
        /// still compile.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveSphericalSP", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveSphericalSP(IntPtr Context, double EndMidX, double EndMidY, double EndMidZ, double CentreX, double CentreY, double CentreZ, short Mode,
            short Axis, short Gtpi, double RotaU, double RotaV, double RotaW);

        /// <summary>
        /// Direction, Axis, TransAngle and Output are four adjacent shorts.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveCircSP", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveCircSP(IntPtr Context, double FinishBase, double FinishNext, double CentreBase, double CentreNext, short Direction,
            short Axis, short TransAngle, short Output);

        /// <summary>
        /// LinearDistance sits between Direction and Axis, and Mode is the last argument.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveHelicalSP", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveHelicalSP(IntPtr Context, double FinishBase, double FinishNext, double CentreBase, double CentreNext, short Direction,
            double LinearDistance, short Axis, short Mode);

        /// <summary>
        /// Distance follows the pointer rule of SyleRo_MoveRel: the memory must stay allocated and
        /// unmoved until the call returns.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveRelSP", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveRelSP(IntPtr Context, Int16 Axes, IntPtr Distance, int Axis);

        /// <summary>
        /// Takes the same raw Distance pointer as SyleRo_MoveRelSP, but the trailing Axis is a
        /// short here instead of an int.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveAbsSP", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveAbsSP(IntPtr Context, Int16 Axes, IntPtr Distance, short Axis);

        /// <summary>
        /// Group, table_offset and Axis are all shorts.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_FrameGroup", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_FrameGroup(IntPtr Context, short Group, short table_offset, short Axis);

        /// <summary>
        /// Nine shorts in a row follow the context, so any misordering compiles silently. The table
        /// pointer is limited to the short range.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveContour", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveContour(IntPtr Context, short tablePointer, short Axes, short nPoints, short Options,
            short Speed_option, short OutputTableArea, short ShortLen, short CornerAcc, short Axis);

        /// <summary>
        /// Input and State are shorts, and State is not marshaled as a BOOL.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_InvertIn", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_InvertIn(IntPtr Context, short Input, short State);

        /// <summary>
        /// Direction is a double between shorts, unlike the short Direction of the circular moves.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_FrameTrans", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_FrameTrans(IntPtr Context, short Frame, short Table_in, short Table_out, double Direction, short TableOffset);

        /// <summary>
        /// Seven adjacent shorts, so argument order is all that tells them apart.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_UserFrameTrans", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_UserFrameTrans(IntPtr Context, short UserFrameIn, short UserFrameOut, short ToolOffsetIn, short ToolOffsetOut,
            short TableIn, short TableOut, short Scale);

        /// <summary>
        /// Value goes in by value, and AoutVal is written in place by the library.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Aout", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Aout(IntPtr Context, short Channel, double Value, out double AoutVal);

        /// <summary>
        /// Two short axis numbers are passed by value.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_AddDac", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_AddDac(IntPtr Context, short SecondAxis, short Axis);

        /// <summary>
        /// Three short axis numbers: Axis1, Axis2 and Axis.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_AxesDiff", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_AxesDiff(IntPtr Context, short Axis1, short Axis2, short Axis);

        /// <summary>
        /// Three adjacent doubles, then several shorts, then a double LinkPos before the short
        /// Axis, so the order must be kept exactly.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_FlexLink", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_FlexLink(IntPtr Context, double BaseDist, double ExciteDist, double LinkDist, short BaseIn, short BaseOut, short ExciteAcc,
            short ExciteDec, short LinkAxis, short LinkOption, double LinkPos, short Axis);

        /// <summary>
        /// TableStart and TableEnd are ints, unlike the short table pointers of the sequence moves.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_HwPswitch", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_HwPswitch(IntPtr Context, short Mode, short Direction, short Opstate, int TableStart, int TableEnd, short Axis);

        /// <summary>
        /// Radius and TransitionAngle are doubles placed among shorts. TablePointer is limited to
        /// the short range.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveRelSeq", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveRelSeq(IntPtr Context, short TablePointer, short Axes, short nPoints, short Options, double Radius,
            short Output, double TransitionAngle, short Axis);

        /// <summary>
        /// Has the same signature as SyleRo_MoveRelSeq, so swapping the two method groups would
        /// still compile.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveAbsSeq", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveAbsSeq(IntPtr Context, short TablePointer, short Axes, short nPoints, short Options, double Radius,
            short Output, double TransitionAngle, short Axis);

        /// <summary>
        /// A single double Distance and a short Axis are passed by value.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveAdd", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveAdd(IntPtr Context, double Distance, short Axis);

        /// <summary>
        /// Thirteen doubles sit between Mode and Axis, so a shifted argument compiles silently and
        /// sends wrong values.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MovePick", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MovePick(IntPtr Context, short Mode, double X, double Y, double Z, double Withdraw, double OverlapControlA, double OverlapControlB,
            double U, double V, double W, double WithdrawControl, double XYControl, double ApproachControl, short Axis);

        /// <summary>
        /// Ten shorts follow the context, so argument order is the only thing that distinguishes
        /// them.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveDispense", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveDispense(IntPtr Context, short TablePointer, short Axes, short nPoints, short Options, short SpeedOption, short OutputTableArea,
            short shortLen, short CornerAcc, short nCodeVr, short Axis);

        /// <summary>
        /// AbsolutePosition is a double, and LinkAxis and Axis are shorts.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_MoveTang", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_MoveTang(IntPtr Context, double AbsolutePosition, short LinkAxis, short Axis);

        /// <summary>
        /// Three short table positions are passed by value.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SphereCentre", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_SphereCentre(IntPtr Context, short TableMid, short TableEnd, short TableOut);

        /// <summary>
        /// The doubles and shorts alternate (Control, SyncTime, SyncPosition, SyncAxis, then three
        /// positions), so each value must match its slot's type and order.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Sync", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Sync(IntPtr Context, short Control, double SyncTime, double SyncPosition, short SyncAxis, double Pos1, double Pos2, double Pos3,
            short Axis);

        /// <summary>
        /// Identity is a short, followed by three double offsets.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_ToolOffset", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_ToolOffset(IntPtr Context, short Identity, double XOffset, double YOffset, double ZOffset);

        /// <summary>
        /// p1 is a double among shorts, so it cannot be passed where a short slot is expected
        /// without changing the value's type.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_PWMControl", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_PWMControl(IntPtr Context, short value, double p1, short p2, short p3, short p4, short p5, short Axis);

        /// <summary>
        /// Speed, Accel, Decel and Jerk are four adjacent doubles in that order.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetMotion", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_SetMotion(IntPtr Context, short Axis, double Speed, double Accel, double Decel, double Jerk);

        /// <summary>
        /// Eight adjacent doubles follow the short Axis, so argument order has to be kept exactly.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_SetMotionSP", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_SetMotionSP(IntPtr Context, short Axis, double ForceSpeed, double StartMoveSpeed, double EndMoveSpeed,
            double ForceAccel, double ForceDecel, double ForceJerk, double ForceRamp, double ForceDwell);

        /// <summary>
        /// enable is a short rather than a bool, so the caller's integer passes through as is.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Backlash", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Backlash(IntPtr Context, short enable, short Axis, double Distance, double Speed, double Acceleration);

        /// <summary>
        /// There is no out parameter, so nothing read comes back through this signature other than
        /// the bool. VrNumber is an int here.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_CoReadAxis", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_CoReadAxis(IntPtr Context, short AxisNumber, int index, int subIndex, short type, int VrNumber);

        /// <summary>
        /// value is a double passed by value, after the int index and subIndex.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_CoWriteAxis", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_CoWriteAxis(IntPtr Context, short AxisNumber, int index, int subIndex, short type, double value);

        /// <summary>
        /// Like SyleRo_CoReadAxis, nothing read comes back through this signature except the bool.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_CoRead", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_CoRead(IntPtr Context, short slotNumber, short address, int index, int subIndex, short type, int vrNumber);

        /// <summary>
        /// slotNumber and address are shorts, index and subIndex are ints, and value is a double.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_CoWrite", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_CoWrite(IntPtr Context, short slotNumber, short address, int index, int subIndex, short type, double value);

        /// <summary>
        /// Compression and Timeout are four-byte BOOLs, while the numeric options are ints. Both
        /// file names are ANSI copies.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_TextFileLoader", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_TextFileLoader(IntPtr Context, string SourceFile, int DestinationMemory, string DestinationFile, 
                                                        int Protocol, bool Compression, int CompressionLevel, bool Timeout, int TimeoutSeconds, int Direction);

        /// <summary>
        /// Takes the same PortId enum as SyleRo_Open and SyleRo_Close, and returns the answer as a
        /// BOOL.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_IsOpen", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_IsOpen(IntPtr Context, PortId PortId);

        /// <summary>
        /// Takes only the context and answers with a BOOL. The error code itself comes from
        /// SyleRo_GetLastError.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_IsError", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_IsError(IntPtr Context);
 
        /// <summary>
        /// OnOff is marshaled as a four-byte BOOL.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_ScopeOnOff", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_ScopeOnOff(IntPtr Context, bool OnOff);
 
        /// <summary>
        /// Int32 is the same type as int. CaptureParams is sent as an ANSI copy.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Scope", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Scope(IntPtr Context, bool OnOff, Int32 SamplePeriod, Int32 TableStart, Int32 TableEnd, string CaptureParams);

        /// <summary>
        /// Takes only the context.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_Trigger", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_Trigger(IntPtr Context);
 
        /// <summary>
        /// The out Int32 is written in place for the range StartChannel..StopChannel.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_ReadOp", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_ReadOp(IntPtr Context, Int16 StartChannel, Int16 StopChannel, out Int32 Value);

        /// <summary>
        /// BlockNumber is the only argument that links this call to the other PRMBLK routines.
        /// Variable is an ANSI copy.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_PRMBLK_DefineAxis", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_PRMBLK_DefineAxis(IntPtr Context, int BlockNumber, string Variable);

        /// <summary>
        /// Same shape as SyleRo_PRMBLK_DefineAxis, so swapping the two method groups would still
        /// compile.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_PRMBLK_DefineSystem", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_PRMBLK_DefineSystem(IntPtr Context, int BlockNumber, string Variable);

        /// <summary>
        /// Variable here is an Int16 rather than a name.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_PRMBLK_DefineVr", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_PRMBLK_DefineVr(IntPtr Context, int BlockNumber, Int16 Variable);

        /// <summary>
        /// Has the same signature as SyleRo_PRMBLK_DefineVr, so swapping the two method groups
        /// would still compile.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_PRMBLK_DefineTable", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_PRMBLK_DefineTable(IntPtr Context, int BlockNumber, Int16 Variable);

        /// <summary>
        /// ProgramName and Variable are both strings, so passing them in the wrong order compiles
        /// unnoticed.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_PRMBLK_DefineProgram", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_PRMBLK_DefineProgram(IntPtr Context, int BlockNumber, string ProgramName, int ProcessNumber, string Variable);

        /// <summary>
        /// Variable is a raw pointer that the marshaler passes untouched. The memory behind it must
        /// stay valid until the call returns.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_PRMBLK_Append", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_PRMBLK_Append(IntPtr Context, int BlockNumber, IntPtr Variable);

        /// <summary>
        /// No buffer size is passed, so the caller-allocated memory at Variable has to be large
        /// enough for everything the library writes. all is marshaled as a BOOL.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_PRMBLK_Get", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_PRMBLK_Get(IntPtr Context, int BlockNumber, bool all, IntPtr Variable);

        /// <summary>
        /// Same as SyleRo_PRMBLK_Get, but limited to one Axis. The buffer sizing rule is the same.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_PRMBLK_GetAxis", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_PRMBLK_GetAxis(IntPtr Context, int BlockNumber, int Axis, bool All, IntPtr Variable);

        /// <summary>
        /// Takes only the context and the block number.
        /// </summary>
        [DllImport(DLL, EntryPoint = "SyleRo_PRMBLK_Delete", CharSet = CharSet.Ansi)]
        private static extern bool SyleRo_PRMBLK_Delete(IntPtr Context, int BlockNumber);

        #endregion

        // Constructor replaced with static delegates, by sending reference
        // to static delegates in the constructor, SyleRo will not need to be passed to the overloads
        public TrioPCx86() :
            base(new Delegate_CreateContext(SyleRo_CreateContext),
                new Delegate_DestroyContext(SyleRo_DestroyContext),
                new Delegate_SetHost(SyleRo_SetHost),
                new Delegate_SetBoard(SyleRo_SetBoard),
                new Delegate_GetBoard(SyleRo_GetBoard),
                new Delegate_SetHostAddress(SyleRo_SetHostAddress),
                new Delegate_GetHostAddress(SyleRo_GetHostAddress),
                new Delegate_GetConnectionType(SyleRo_GetConnectionType),
                new Delegate_SetCmdProtocol(SyleRo_SetCmdProtocol),
                new Delegate_GetCmdProtocol(SyleRo_GetCmdProtocol),
                new Delegate_SetFlushBeforeWrite(SyleRo_SetFlushBeforeWrite),
                new Delegate_GetFlushBeforeWrite(SyleRo_GetFlushBeforeWrite),
                new Delegate_SetFastSerialMode(SyleRo_SetFastSerialMode),
                new Delegate_GetFastSerialMode(SyleRo_GetFastSerialMode),
                new Delegate_GetLastError(SyleRo_GetLastError),
                new Delegate_ProductVersion(SyleRo_ProductVersion),
                new Delegate_ProductName(SyleRo_ProductName),
                new Delegate_Close(SyleRo_Close),
                new Delegate_Open(SyleRo_Open),
                new Delegate_SetAxisVariable(SyleRo_SetAxisVariable),
                new Delegate_GetAxisVariable(SyleRo_GetAxisVariable),
                new Delegate_SetProcVariable(SyleRo_SetProcVariable),
                new Delegate_GetProcVariable(SyleRo_GetProcVariable),
                new Delegate_GetProgramVariable(SyleRo_GetProgramVariable),
                new Delegate_SetProgramVariable(SyleRo_SetProgramVariable),
                new Delegate_SetSlotVariable(SyleRo_SetSlotVariable),
                new Delegate_GetSlotVariable(SyleRo_GetSlotVariable),
                new Delegate_SetPortVariable(SyleRo_SetPortVariable),
                new Delegate_GetPortVariable(SyleRo_GetPortVariable),
                new Delegate_SetVr(SyleRo_SetVr),
                new Delegate_GetVr(SyleRo_GetVr),
                new Delegate_SetVrString(SyleRo_SetVrString),
                new Delegate_GetVrString(SyleRo_GetVrString),
                new Delegate_SetVariable(SyleRo_SetVariable),
                new Delegate_GetVariable(SyleRo_GetVariable),
                new Delegate_GetProcessVariable(SyleRo_GetProcessVariable),
                new Delegate_GetProcessVariableStr(SyleRo_GetProcessVariableStr),
                new Delegate_SetTable(SyleRo_SetTable),
                new Delegate_GetTable(SyleRo_GetTable),
                new Delegate_MoveRel(SyleRo_MoveRel),
                new Delegate_Base(SyleRo_Base),
                new Delegate_MoveAbs(SyleRo_MoveAbs),
                new Delegate_MoveCirc(SyleRo_MoveCirc),
                new Delegate_AddAxis(SyleRo_AddAxis),
                new Delegate_Cambox(SyleRo_Cambox),
                new Delegate_Cam(SyleRo_Cam),
                new Delegate_Cancel(SyleRo_Cancel),
                new Delegate_Connect(SyleRo_Connect),
                new Delegate_Datum(SyleRo_Datum),
                new Delegate_Forward(SyleRo_Forward),
                new Delegate_MoveHelical(SyleRo_MoveHelical),
                new Delegate_MoveLink(SyleRo_MoveLink),
                new Delegate_MoveModify(SyleRo_MoveModify),
                new Delegate_RapidStop(SyleRo_RapidStop),
                new Delegate_Reverse(SyleRo_Reverse),
                new Delegate_Run(SyleRo_Run),
                new Delegate_Stop(SyleRo_Stop),
                new Delegate_Op(SyleRo_Op),
                new Delegate_Ain(SyleRo_Ain),
                new Delegate_Get(SyleRo_Get),
                new Delegate_Input(SyleRo_Input),
                new Delegate_Key(SyleRo_Key),
                new Delegate_Mark(SyleRo_Mark),
                new Delegate_MarkB(SyleRo_MarkB),
                new Delegate_Linput(SyleRo_Linput),
                new Delegate_PswitchOff(SyleRo_PswitchOff),
                new Delegate_Pswitch(SyleRo_Pswitch),
                new Delegate_ReadPacket(SyleRo_ReadPacket),
                new Delegate_Regist1(SyleRo_Regist1),
                new Delegate_Regist2(SyleRo_Regist2),
                new Delegate_Setcom(SyleRo_Setcom),
                new Delegate_In(SyleRo_In),
                new Delegate_Execute(SyleRo_Execute),
                new Delegate_New(SyleRo_New),
                new Delegate_Select(SyleRo_Select),
                new Delegate_Dir(SyleRo_Dir),
                new Delegate_InsertLine(SyleRo_InsertLine),
                new Delegate_SendData(SyleRo_SendData),
                new Delegate_GetData(SyleRo_GetData),
                new Delegate_MechatroLink(SyleRo_MechatroLink),
                new Delegate_LoadProject(SyleRo_LoadProject),
                new Delegate_LoadProjectEncryptedKey(SyleRo_LoadProjectEncryptedKey),
                new Delegate_LoadProjectEncryptedRegistry(SyleRo_LoadProjectEncryptedRegistry),
                new Delegate_LoadSystem(SyleRo_LoadSystem),
                new Delegate_LoadProgram(SyleRo_LoadProgram),
                new Delegate_StepRatio(SyleRo_StepRatio),
                new Delegate_DefPos(SyleRo_Defpos),
                new Delegate_ConnPath(SyleRo_ConnPath),
                new Delegate_UserFrame(SyleRo_UserFrame),
                new Delegate_UserFrameB(SyleRo_UserFrameB),
                new Delegate_EncoderRatio(SyleRo_EncoderRatio),
                new Delegate_MoveSpherical(SyleRo_MoveSpherical),
                new Delegate_MoveSphericalSP(SyleRo_MoveSphericalSP),
                new Delegate_MoveCircSP(SyleRo_MoveCircSP),
                new Delegate_MoveHelicalSP(SyleRo_MoveHelicalSP),
                new Delegate_MoveRelSP(SyleRo_MoveRelSP),
                new Delegate_MoveAbsSP(SyleRo_MoveAbsSP),
                new Delegate_FrameGroup(SyleRo_FrameGroup),
                new Delegate_MoveContour(SyleRo_MoveContour),
                new Delegate_InvertIn(SyleRo_InvertIn),
                new Delegate_FrameTrans(SyleRo_FrameTrans),
                new Delegate_UserFrameTrans(SyleRo_UserFrameTrans),
                new Delegate_Aout(SyleRo_Aout),
                new Delegate_AddDac(SyleRo_AddDac),
                new Delegate_AxesDiff(SyleRo_AxesDiff),
                new Delegate_FlexLink(SyleRo_FlexLink),
                new Delegate_HwPswitch(SyleRo_HwPswitch),
                new Delegate_MoveRelSeq(SyleRo_MoveRelSeq),
                new Delegate_MoveAbsSeq(SyleRo_MoveAbsSeq),
                new Delegate_MoveAdd(SyleRo_MoveAdd),
                new Delegate_MovePick(SyleRo_MovePick),
                new Delegate_MoveDispense(SyleRo_MoveDispense),
                new Delegate_MoveTang(SyleRo_MoveTang),
                new Delegate_SphereCentre(SyleRo_SphereCentre),
                new Delegate_Sync(SyleRo_Sync),
                new Delegate_ToolOffset(SyleRo_ToolOffset),
                new Delegate_PWMControl(SyleRo_PWMControl),
                new Delegate_SetMotion(SyleRo_SetMotion),
                new Delegate_SetMotionSP(SyleRo_SetMotionSP),
                new Delegate_Backlash(SyleRo_Backlash),
                new Delegate_CoReadAxis(SyleRo_CoReadAxis),
                new Delegate_CoWriteAxis(SyleRo_CoWriteAxis),
                new Delegate_CoRead(SyleRo_CoRead),
                new Delegate_CoWrite(SyleRo_CoWrite),
                new Delegate_TextFileLoader(SyleRo_TextFileLoader),
                new Delegate_IsOpen(SyleRo_IsOpen),
                new Delegate_IsError(SyleRo_IsError),
                new Delegate_ScopeOnOff(SyleRo_ScopeOnOff),
                new Delegate_Scope(SyleRo_Scope),
                new Delegate_Trigger(SyleRo_Trigger),
                new Delegate_ReadOp(SyleRo_ReadOp),

                new Delegate_PRMBLK_DefineAxis(SyleRo_PRMBLK_DefineAxis),
                new Delegate_PRMBLK_DefineSystem(SyleRo_PRMBLK_DefineSystem),
                new Delegate_PRMBLK_DefineVr(SyleRo_PRMBLK_DefineVr),
                new Delegate_PRMBLK_DefineTable(SyleRo_PRMBLK_DefineTable),
                new Delegate_PRMBLK_DefineProgram(SyleRo_PRMBLK_DefineProgram),
                new Delegate_PRMBLK_Append(SyleRo_PRMBLK_Append),
                new Delegate_PRMBLK_Get(SyleRo_PRMBLK_Get),
                new Delegate_PRMBLK_GetAxis(SyleRo_PRMBLK_GetAxis),
                new Delegate_PRMBLK_Delete(SyleRo_PRMBLK_Delete))
        {
        }
        
    }
}
