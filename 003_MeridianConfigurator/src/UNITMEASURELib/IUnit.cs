/*
 * Declares the managed view of a COM unit interface with four read-write properties, three
 * integers and a BSTR name, each reached through the runtime callable wrapper by vtable slot or by
 * its DispId, 7 to 10.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UNITMEASURELib
{
    [ComImport]
    [Guid("9D5F1546-204B-400F-8B23-1409546FCC9E")]
    public interface IUnit
    {
        /// <summary>
        /// Getter and setter share DispId 7, and the declared order of these properties fixes their
        /// vtable slots, so any new member belongs after Name.
        /// </summary>
        [DispId(7)]
        int DefaultUnitType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
            set;
        }

        /// <summary>
        /// A plain 32-bit int; the declaration sets no range on it, and any value passes to the COM
        /// object unchanged.
        /// </summary>
        [DispId(8)]
        int DecPoints
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
            set;
        }

        [DispId(9)]
        int ReferTo
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(9)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(9)]
            set;
        }

        [DispId(10)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
            set;
        }
    }
}
