using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ORDERSERVERLib
{
    /// <summary>
    /// Base of IRMaterialProduct: a sale product that is kept in stock, counted in units.
    /// </summary>
    [ComImport]
    [Guid("4E9D2B61-7A3C-4C15-B8F0-2A6E5D1C9F37")]
    public interface IMaterialProduct : ISaleProduct
    {
        /// <summary>
        /// Takes Amount, counted in Unit, out of the stock.
        /// </summary>
        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DecreaseAmount([In] double Amount, [In] [MarshalAs(UnmanagedType.Interface)] UNITMEASURELib.IUnit Unit);

        /// <summary>
        /// The unit the stock is counted in: the first unit given to AddUnitMeasure.
        /// </summary>
        [DispId(102)]
        UNITMEASURELib.IUnit DefUnit
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(102)]
            get;
        }

        /// <summary>
        /// A COM boolean: true for a product whose stock is not counted.
        /// </summary>
        [DispId(103)]
        bool isPACProd
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(103)]
            get;
        }
    }
}
