/*
 * Declares the COM interfaces of the persistence library that the other interop declarations build
 * on. ISharePersistObj is the base persisted object, with locking, update, delete, refresh, a name
 * and an integer id. IRelationObj extends it with two role objects and their ids. IPersistentSet
 * returns objects as an IPsetItemCol, either all of them or those matching a query string. Such a
 * collection is read through Count and Item to reach single ISharePersistObj instances.
 */
namespace PRESISTENTCOMLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// The two members declared here take the first vtable slots after the IDispatch methods, in
    /// declaration order, whatever their DispIds of 5 and 7.
    /// </summary>
    [ComImport, Guid("93355BF3-5016-4818-B651-85D3E674D934")]
    public interface IPersistentSet
    {
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPsetItemCol GetPsetItemCol();
        /// <summary>
        /// pQuery is passed in as a BSTR. Its syntax is set by the COM implementation, and the
        /// matching objects come back in an IPsetItemCol.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPsetItemCol StrSeek([In, MarshalAs(UnmanagedType.BStr)] string pQuery);
    }

    /// <summary>
    /// Only ObjDelete is declared, at DispId 8. Its int result has none of the Error marshaling
    /// used on ISharePersistObj.
    /// </summary>
    [ComImport, Guid("E8AAE0DA-7574-4FEB-887E-BF4E8E36DDFF")]
    public interface IPSetObject
    {
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ObjDelete();
    }

    /// <summary>
    /// This is the base of IRelationObj and IRGraphicMenu here. IRelationObj and IProductPrice
    /// reuse DispIds 1 to 8 unchanged, so a late-bound call by id reaches the same operation on
    /// each of them.
    /// </summary>
    [ComImport, Guid("A261A19F-E81B-4915-A1AE-9DBFCC7576AB")]
    public interface ISharePersistObj
    {
        /// <summary>
        /// LockForDelete and UnlockForDelete are separate calls, and each returns an int marshaled
        /// as an error code.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Error)]
        int LockForDelete();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Error)]
        int UnlockForDelete();
        [return: MarshalAs(UnmanagedType.Error)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        int Update();
        /// <summary>
        /// GetObjectType returns a VARIANT, so the caller has to check the runtime type of the
        /// object it receives.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetObjectType();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Delete([In] int IgnoreRefIntgr);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();
        /// <summary>
        /// Name is a read-write BSTR property at DispId 7. The getter and setter share the id, and
        /// each takes its own vtable slot in get-then-set order.
        /// </summary>
        [DispId(7)]
        string Name { [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        int IntOID { [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
    }

    /// <summary>
    /// Every ISharePersistObj member is repeated first, in the same order and with DispIds 1 to 8,
    /// because a ComImport interface gets vtable slots only for the members it declares. The role
    /// members follow at 9 to 12.
    /// </summary>
    [Guid("40BE6628-19EA-420A-AE55-8D329B4CA176"), ComImport]
    public interface IRelationObj : ISharePersistObj
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Error)]
        int LockForDelete();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Error)]
        int UnlockForDelete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Error)]
        int Update();
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetObjectType();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Delete([In] int IgnoreRefIntgr);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();
        [DispId(7)]
        string Name { [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        int IntOID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)] get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// RoleAObj and RoleBObj are read-write interface pointers. RoleAIntOID and RoleBIntOID are
        /// read-only ints with no setter on this side.
        /// </summary>
        [DispId(9)]
        ISharePersistObj RoleAObj { [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(10)]
        ISharePersistObj RoleBObj { [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(11)]
        int RoleAIntOID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)] get; }
        [DispId(12)]
        int RoleBIntOID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)] get; }
    }

    /// <summary>
    /// Item and Count are methods rather than an indexer and a property, so reading the collection
    /// costs one COM call per element plus one for its size.
    /// </summary>
    [ComImport, Guid("BE60F9C3-26C3-4E41-95CD-8811CDC7A9DD")]
    public interface IPsetItemCol
    {
        /// <summary>
        /// index is passed in only, and whether it starts at 0 or 1 is set by the COM
        /// implementation.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISharePersistObj Item([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        int Count();
        /// <summary>
        /// GetEnum returns a bare IUnknown typed as object, so the caller must cast it to whatever
        /// enumerator interface it expects.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetEnum();
        /// <summary>
        /// Appends one object to a collection that the caller fills, as PsetItemColForLoad.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddItem([In, MarshalAs(UnmanagedType.Interface)] IPSetObject item);
    }
}
