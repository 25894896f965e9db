/*
 * Exposes only the numeric error code of a Windows Media Player error item, bound by DispId 901.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WMPLib
{
	[CompilerGenerated]
	[Guid("3614C646-3B3B-4DE7-A81E-930E3F2127B3")]
	[TypeIdentifier]
	[ComImport]
	public interface IWMPErrorItem
	{
		[DispId(901)]
		int errorCode
		{
			[DispId(901)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
