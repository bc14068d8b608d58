/*
 * Declares a COM interface for a component that holds a collection, can add or remove other
 * IComponent instances, and exposes a name and a count of contained objects. Every member is
 * InternalCall, so calls go through the runtime's COM interop rather than managed code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace COMPOSITEINTRFLib {
	/// <summary>
	/// COM interop type matched by this GUID, so the GUID and member layout must match the
	/// registered component.
	/// </summary>
	[Guid("0B5AEC62-C1D5-11D3-97D5-0000E847A92C")]
	[ComImport]
	public interface IComponent {
		/// <summary>
		/// Members are looked up by these DispId values (1 to 5) on late-bound calls, so changing
		/// one breaks callers that dispatch by id.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PRESISTENTCOMLib.IPsetItemCol GetCollection();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		int Add([In] [MarshalAs(UnmanagedType.Interface)] COMPOSITEINTRFLib.IComponent The_component);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Remove([In] [MarshalAs(UnmanagedType.Interface)] COMPOSITEINTRFLib.IComponent The_component);

		[DispId(4)]
		string Name {
			// Getter and setter share DispId 4, as COM property accessors do, and both pass the
			// name as a BSTR.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		int GetNumOfContObj();
	}
}
