using System;
using System.Runtime.InteropServices;

namespace BellaDex.CalvaNix
{
	/// <summary>
	/// Callback function.
	/// </summary>
	internal delegate bool NativeEventCallback(IntPtr EventContext, int EventType, int IntegerData,
		[In, Out] IntPtr StringData);

}
