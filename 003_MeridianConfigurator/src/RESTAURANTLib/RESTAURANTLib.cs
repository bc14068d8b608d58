/*
 * Declares two COM interfaces from the restaurant type library. IRGraphicMenu is a persisted
 * object with a name and a menu stream held as a string. IRMaterialProduct extends
 * IMaterialProduct with units of measure, a sale category, price, amount, a VAT category,
 * ingredient links and a suggested-price calculation. Both are reached through the COM objects
 * that implement them, using the GUIDs and DispIds given here.
 */
namespace RESTAURANTLib {
    using ORDERSERVERLib;
    using PRESISTENTCOMLib;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Declares Update, Delete and Name from ISharePersistObj plus GraphicsMenuStream, at DispIds
    /// 3, 5, 7 and 9. Its vtable slots follow this declaration order, not the order of the base
    /// interface.
    /// </summary>
    [ComImport, Guid("1338EE2F-0083-435F-9B9A-00B5EA40D9BD")]
    public interface IRGraphicMenu : ISharePersistObj
    {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Error)]
        int Update();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Delete([In] int IgnoreRefIntgr);
        [DispId(7)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// GraphicsMenuStream crosses as a BSTR in both directions, so the menu data travels as
        /// text.
        /// </summary>
        [DispId(9)]
        string GraphicsMenuStream { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// Only the members declared here get vtable slots on this interface, in this order. The
    /// members of IMaterialProduct are not repeated.
    /// </summary>
    [ComImport, Guid("5BCF4A04-8595-4A61-B402-E4C6C5E59CB2")]
    public interface IRMaterialProduct : IMaterialProduct
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void AddUnitMeasure([MarshalAs(UnmanagedType.Interface), In] UNITMEASURELib.IUnit UnitMeasure);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SaleProdCategory GetProductCategory();
        [DispId(14)]
        double Price { [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(15)]
        double Amount { [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x10)]
        VatCategory vat { [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// TempProfit is a double and FinalPrice an int, both passed in only, and the result is a
        /// double. How the two inputs combine is set by the COM implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x30)]
        double CalcSuggestSalePrice([In] double TempProfit, [In] int FinalPrice);
        /// <summary>
        /// 0x105 and 0x106 are DispIds 261 and 262. Adding and deleting an ingredient link are
        /// separate calls, each passing one RIngredAccompProd in only.
        /// </summary>
        [DispId(0x105), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddIngredAccompProd([In, MarshalAs(UnmanagedType.Interface)] RIngredAccompProd newIngredAccompProd);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x106)]
        void DeleteIngredAccompProd([MarshalAs(UnmanagedType.Interface), In] RIngredAccompProd a_IngredAccompProd);
        /// <summary>
        /// GOID is a read-write BSTR at DispId 276 (0x114).
        /// </summary>
        [DispId(0x114)]
        string GOID { [DispId(0x114), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x114)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// NewProduct is DispId 277 (0x115). As a bool on a COM interface it is marshaled by
        /// default as a VARIANT_BOOL, where true is -1 and false is 0.
        /// </summary>
        [DispId(0x115)]
        bool NewProduct { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x115)] get; [DispId(0x115), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// theIngredAccompProds is DispId 282 (0x11a). Its setter replaces the whole collection, as
        /// an alternative to AddIngredAccompProd and DeleteIngredAccompProd.
        /// </summary>
        [DispId(0x11a)]
        RIngredAccompProdColl theIngredAccompProds { [DispId(0x11a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0x11a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }
}
