/*
 * Declares the COM message filter interface for managed implementation; PreserveSig returns the
 * raw int results that COM reads as call-handling codes.
 */
using System;
using System.Runtime.InteropServices;

namespace TDUtil.Media
{
    [ComImport, Guid("00000016-0000-0000-C000-000000000046"), 
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IOleMessageFilter
	{
		[PreserveSig]
		int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, 
		int dwTickCount, IntPtr lpInterfaceInfo);

		[PreserveSig]
		int RetryRejectedCall(IntPtr hTaskCallee, 
		int dwTickCount, int dwRejectType);

		[PreserveSig]
		int MessagePending(IntPtr hTaskCallee,
		int dwTickCount, int dwPendingType);
	}
}
