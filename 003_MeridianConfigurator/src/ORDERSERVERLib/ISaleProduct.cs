using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ORDERSERVERLib
{
    /// <summary>
    /// Base of IMaterialProduct: a stored product that can be sold.
    /// </summary>
    [ComImport]
    [Guid("D2F6B8A3-1E47-4A9C-8B5D-3C7A0E6F2B19")]
    public interface ISaleProduct : PRESISTENTCOMLib.ISharePersistObj
    {
        /// <summary>
        /// The name of the currency the product's prices are in.
        /// </summary>
        [DispId(101)]
        string CurrentCurrency
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(101)]
            get;
        }
    }
}
