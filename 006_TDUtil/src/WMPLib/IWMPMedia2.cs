/*
 * Extends IWMPMedia with the media item's source URL, marshalled as BSTR, and its error item, so
 * callers can read which source failed and its error code through DispId-bound getters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WMPLib
{
	[CompilerGenerated]
	[Guid("AB7C88BB-143E-4EA4-ACC3-E4350B2106C3")]
	[TypeIdentifier]
	[ComImport]
	public interface IWMPMedia2 : IWMPMedia
	{
		[DispId(751)]
		string sourceURL
		{
			[DispId(751)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(768)]
		IWMPErrorItem Error
		{
			[DispId(768)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
