/*
 * Declares two COM interfaces from the order server type library for .NET callers.
 * ISaleProdCategory hands out its sale products as an IPsetItemCol and adds or removes one
 * SaleProduct at a time. IProductPrice is a relation object, because it extends IRelationObj, and
 * it adds a SaleProduct, a PriceList, a Price and a CurrencyName. Every call goes to the COM
 * object behind the interface. The runtime matches the interface by its GUID, late-bound calls by
 * DispId, and vtable calls by the order in which members are declared.
 */
namespace ORDERSERVERLib {
    using PRESISTENTCOMLib;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// ComImport with this Guid makes the runtime treat the interface as the COM interface with
    /// that IID. With no InterfaceType attribute it is treated as dual, so both the DispIds and the
    /// declaration order of the members matter.
    /// </summary>
    [ComImport, Guid("983C8973-C284-11D3-97D6-0000E847A92C")]
    public interface ISaleProdCategory
    {
        /// <summary>
        /// The collection comes back as a COM interface pointer, and its items are read through
        /// IPsetItemCol.Count and Item.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPsetItemCol GetSaleProducts();
        /// <summary>
        /// The SaleProduct goes in only, as an interface pointer, and the int result is whatever
        /// the COM method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        int AddSaleProduct([In, MarshalAs(UnmanagedType.Interface)] SaleProduct TheSaleProduct);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int RemoveSaleProduct([MarshalAs(UnmanagedType.Interface), In] SaleProduct TheSaleProduct);
    }

    /// <summary>
    /// The interface derives from IRelationObj, but a ComImport interface gets vtable slots only
    /// for the members it declares itself. So the inherited members are declared again first, in
    /// the same order and with the same DispIds 1 to 12, before the price members.
    /// </summary>
    [ComImport, Guid("D6443F2C-51B3-48D9-A6AF-5501C25A47F1")]
    public interface IProductPrice : IRelationObj
    {
        /// <summary>
        /// MarshalAs Error marks the int result as an HRESULT-type error code handed back to the
        /// caller.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Error)]
        int LockForDelete();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Error)]
        int UnlockForDelete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Error)]
        int Update();
        /// <summary>
        /// Struct marshals the result as a VARIANT, so the returned object can hold any automation
        /// type and must be type-checked by the caller.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetObjectType();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        int Delete([In] int IgnoreRefIntgr);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void Refresh();
        [DispId(7)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        int IntOID { [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(9)]
        ISharePersistObj RoleAObj { [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// 0x0a is DispId 10, which continues the run of ids taken over from IRelationObj.
        /// </summary>
        [DispId(0x0a)]
        ISharePersistObj RoleBObj { [DispId(0x0a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0x0a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(11)]
        int RoleAIntOID { [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(12)]
        int RoleBIntOID { [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The DispIds jump from 12 to 14, with 13 not assigned here. Late-bound callers must use
        /// these exact numbers.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PutSaleProduct([MarshalAs(UnmanagedType.Interface), In] SaleProduct The_SaleProduct);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SaleProduct GetSaleProduct();
        /// <summary>
        /// 0x10 to 0x12 are DispIds 16 to 18, covering GetPriceList, Price and CurrencyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PriceList GetPriceList();
        /// <summary>
        /// Price is a plain double with no currency attached, and CurrencyName carries the currency
        /// separately as a BSTR.
        /// </summary>
        [DispId(0x11)]
        double Price { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)] get; [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x12)]
        string CurrencyName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
