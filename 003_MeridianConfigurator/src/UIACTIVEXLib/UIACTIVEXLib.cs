/*
 * Declares managed views of four COM interfaces: a dialog with modal and windowed display and a
 * caption, an edit command, a guest view taking keys, sizing and activation, and a selection
 * dialog that extends the dialog with GetSelection. Each call goes through the runtime callable
 * wrapper to the COM object, and a failing HRESULT surfaces as an exception.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UIACTIVEXLib
{
    /// <summary>
    /// Interop view of the host dialog. The GUID must match the type library.
    /// </summary>
    [ComImport]
    [Guid("8939FD72-07D4-4037-AD9E-76996ACBA163")]
    public interface IDialog
    {
        /// <summary>
        /// ViewModal and View take their object as a bare IUnknown, so any COM-visible object can
        /// be passed; the int each returns is the method's retval.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int ViewModal([In] [MarshalAs(UnmanagedType.IUnknown)] object Object);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int View([In] [MarshalAs(UnmanagedType.IUnknown)] object Object, [In] int ParentWindow, [In] int ViewInFrame);

        [DispId(3)]
        string Caption
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
    }

    [ComImport]
    [Guid("BB264BC4-AF90-4E81-A195-DD3854AC6C1A")]
    public interface IEditCommand
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int Edit([In][MarshalAs(UnmanagedType.IUnknown)] object EditObj);
    }

    [ComImport]
    [Guid("E42EDE83-8EE1-41C1-8D2D-4F78CC104731")]
    public interface IGuestView
    {
        /// <summary>
        /// nChar, nRepCnt and nFlags are separate 32-bit ints passed unchanged; the int result is
        /// the retval.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int KeyDown([In] int nChar, [In] int nRepCnt, [In] int nFlags);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ChangeWindowSize([In] int cx, [In] int cy);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int IsResizeable();

        /// <summary>
        /// Both sizes come back through out parameters, so callers supply two int variables; the
        /// method returns nothing.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetOrgViewSize(out int cx, out int cy);

        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string GetWindowTitle();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(6)]
        void DestroyGuestWindow();

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Activate([In] int Active);
    }

    [ComImport]
    [Guid("01A66942-2701-4DAB-AC1A-842AAF0E5D8A")]
    public interface ISelDialog : IDialog
    {
        /// <summary>
        /// The three IDialog members are declared again with new, first and in IDialog's order and
        /// DispIds, so ISelDialog's own slots begin with them and GetSelection takes the fourth.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new int ViewModal([In] [MarshalAs(UnmanagedType.IUnknown)] object Object);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new int View([In] [MarshalAs(UnmanagedType.IUnknown)] object Object, [In] int ParentWindow, [In] int ViewInFrame);

        [DispId(3)]
        new string Caption
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// The caller casts this object to the interface it expects, which makes the runtime call
        /// QueryInterface and throws InvalidCastException if it is unsupported.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetSelection();
    }
}
