/*
 * Declares managed views of COM interfaces for price lists, rooms, sale-product categories and
 * their equivalences, plus a state enumeration. No member has a managed body. InternalCall with
 * the Runtime code type sends each call through the runtime callable wrapper to the COM object, by
 * vtable slot when bound early or by DispId through IDispatch when bound late. Arguments typed as
 * coclasses or as interfaces from ORDERSERVERLib, COMPOSITEINTRFLib and PRESISTENTCOMLib cross as
 * interface pointers, and strings cross as BSTRs. None is marked PreserveSig, so a failing HRESULT
 * from any call surfaces as an exception rather than as a return value.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RESTAURANTLib
{
    /// <summary>
    /// Interop type. The CLR matches it to the real COM interface by the GUID, so the GUID, the
    /// declared member order and the base interface must all stay exactly as
    /// they are, or vtable calls land on the wrong method.
    /// </summary>
    [ComImport]
    [Guid("747ED27D-F939-45AC-8D7C-F930BD0ED31A")]
    public interface IRPriceList : ORDERSERVERLib.IPriceList
    {
        /// <summary>
        /// The int that comes back is the method's retval, marshalled with the HRESULT native type,
        /// so it carries a status code as data; a failure of the call itself still throws.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Error)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int Update();

        /// <summary>
        /// Getter and setter share DispId 7, as every property here shares one DispId between its
        /// accessors; late-bound callers tell them apart by the property-get or property-put flag,
        /// not by the number.
        /// </summary>
        [DispId(7)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(7)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(7)]
            set;
        }

        [DispId(8)]
        int IntOID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
            set;
        }

        /// <summary>
        /// CreateIfNotExist is typed int, not bool, so its value reaches the COM object unchanged
        /// as a 32-bit number; the result comes back as a ProductPrice interface pointer.
        /// </summary>
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        ORDERSERVERLib.ProductPrice GetPriceFor([In] [MarshalAs(UnmanagedType.Interface)] ORDERSERVERLib.SaleProduct TheProduct, [In] int CreateIfNotExist);

        /// <summary>
        /// Returns the same coclass type that FindCategory and GetEquivCategFromSource return, so
        /// its result can be held and compared alongside theirs.
        /// </summary>
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RSaleProdCategEquivalence GetRootCategory();

        /// <summary>
        /// Marshalled as IUnknown and typed object, so no interface is fixed; casting the result
        /// makes the runtime call QueryInterface, which throws InvalidCastException if the object
        /// lacks that interface. No setter is declared, so it is read-only here.
        /// </summary>
        [DispId(31)]
        object PriceListEx
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(31)]
            get;
        }

        /// <summary>
        /// For the setter, the runtime allocates a BSTR from the managed string and frees it after
        /// the call; for the getter, it turns the returned BSTR into a managed string.
        /// </summary>
        [DispId(32)]
        string GOID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(32)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(32)]
            set;
        }

        [DispId(35)]
        string RowGOID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(35)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(35)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
    }

    [ComImport]
    [Guid("A2E28F35-944E-48B6-8C81-B8C41AA9D3CE")]
    public interface IRRoom : IRResource
    {
        /// <summary>
        /// newResource crosses as an interface pointer and nothing is returned, so a failure shows
        /// only as an exception from a failing HRESULT.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AddCommitedResource([In] [MarshalAs(UnmanagedType.Interface)] RResource newResource);

        [DispId(16)]
        RResourceCollection CommitedResources
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(16)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(16)]
            set;
        }

        [DispId(29)]
        RPriceListCollection theRPriceListCollection
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(29)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(29)]
            set;
        }

        [DispId(30)]
        string RoomViews
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(30)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(30)]
            set;
        }
    }

    /// <summary>
    /// Derives from no other managed interface; as a dual interface by default, its own members
    /// follow the IDispatch slots directly.
    /// </summary>
    [ComImport]
    [Guid("010EE9A3-97BD-49C6-AF8F-98A0BB7010FD")]
    public interface IRSaleProdCategEquivalence
    {
        /// <summary>
        /// Removal comes in two typed forms, each taking a concrete coclass, while Remove takes any
        /// COMPOSITEINTRFLib.IComponent and returns an int.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DeleteRSaleProdCateg([In] [MarshalAs(UnmanagedType.Interface)] RSaleProdCategory a_RSaleprodCateg);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(10)]
        void AddRMaterialProduct([In] [MarshalAs(UnmanagedType.Interface)] RMaterialProduct newProd);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DeleteRMatProduct([In] [MarshalAs(UnmanagedType.Interface)] RMaterialProduct a_matProd);

        /// <summary>
        /// Accepts any IComponent and returns an int retval, whereas AddRMaterialProduct takes only
        /// an RMaterialProduct and returns nothing.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int Add([In] [MarshalAs(UnmanagedType.Interface)] COMPOSITEINTRFLib.IComponent The_component);

        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RSaleProdCategEquivalence GetEquivCategFromSource([In] [MarshalAs(UnmanagedType.Interface)] RSaleProdCategory a_Categ);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int Remove([In] [MarshalAs(UnmanagedType.Interface)] COMPOSITEINTRFLib.IComponent The_component);

        /// <summary>
        /// Returns a PRESISTENTCOMLib.IPsetItemCol, the same type
        /// IRSaleProdCategory.GetSaleProducts returns.
        /// </summary>
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        PRESISTENTCOMLib.IPsetItemCol GetCollection();

        /// <summary>
        /// An int, not an interface reference, so it carries a number rather than an object;
        /// GetRootCategory on IRPriceList is the call that returns an object of this type.
        /// </summary>
        [DispId(16)]
        int RootEquivCategory
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(16)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(16)]
            set;
        }

        [DispId(17)]
        int NumOfContObj
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(17)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(17)]
            [param: In]
            set;
        }

        [DispId(18)]
        string PrinterName
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(18)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(18)]
            set;
        }

        [DispId(19)]
        string CategoryCode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(19)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(19)]
            set;
        }

        [DispId(20)]
        int printingOrder
        {
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [param: In]
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(21)]
        int PDACategoryColor
        {
            [DispId(21)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [param: In]
            [DispId(21)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// RedColor, GreenColor and BlueColor are single bytes, so each holds 0 to 255; an int must
        /// be cast explicitly, and unchecked (byte)300 gives 44. PDACategoryColor is a separate
        /// 32-bit int with its own DispId.
        /// </summary>
        [DispId(22)]
        byte RedColor
        {
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [param: In]
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(23)]
        byte GreenColor
        {
            [DispId(23)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [param: In]
            [DispId(23)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(24)]
        byte BlueColor
        {
            [DispId(24)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [param: In]
            [DispId(24)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(25)]
        int ScanNumber
        {
            [DispId(25)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [param: In]
            [DispId(25)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Like theProdCollection, both accessors pass interface pointers, and the getter returns a
        /// wrapper onto whatever object the COM side hands back.
        /// </summary>
        [DispId(26)]
        RSaleProdCategory the_RSaleProdCategory
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(26)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            [DispId(26)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(27)]
        RMatProdCollection theProdCollection
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(27)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            [DispId(27)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Declared last although it has DispId 31. Early-bound calls use slot order, so it must
        /// stay after theProdCollection; late binding would still find it by DispId alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RSaleProdCategEquivalence FindCategory([In][MarshalAs(UnmanagedType.BStr)] string categCode);
    }

    [ComImport]
    [Guid("940DFC44-FB32-4B40-B451-11547A7B33DE")]
    public interface IRSaleProdCategory : ORDERSERVERLib.ISaleProdCategory
    {
        /// <summary>
        /// Returns an IPsetItemCol, while AddSaleProduct takes a single ORDERSERVERLib.SaleProduct
        /// and reports back through an int retval.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        PRESISTENTCOMLib.IPsetItemCol GetSaleProducts();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(2)]
        int AddSaleProduct([In] [MarshalAs(UnmanagedType.Interface)] ORDERSERVERLib.SaleProduct TheSaleProduct);

        /// <summary>
        /// Uses DispId 22, not the 32 that IRPriceList's GOID uses; DispIds only need to be unique
        /// within one interface.
        /// </summary>
        [DispId(22)]
        string GOID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
    }

    /// <summary>
    /// An int-backed enumeration with no explicit values, so the members take 0 to 3 in declaration
    /// order; inserting or reordering one changes the numbers of those after it.
    /// </summary>
    public enum State
    {
        Available,
        Reserved,
        NotAvailable,
        /// <summary>
        /// AvailableShort is 3. FREE also equals 0, so Enum.ToString or GetName on 0 may yield
        /// either Available or FREE; compare values, not names.
        /// </summary>
        AvailableShort,
        /// <summary>
        /// The name the bridge reads a free table's state by: the same number as Available.
        /// </summary>
        FREE = Available,
    }
}
