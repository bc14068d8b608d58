using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ORDERSERVERLib
{
    /// <summary>
    /// Base of IRPriceList. A price list is a stored object, so the ISharePersistObj members
    /// come first.
    /// </summary>
    [ComImport]
    [Guid("B7E3A1D4-5C62-4F08-9A1E-6D3F2C7B8E51")]
    public interface IPriceList : PRESISTENTCOMLib.ISharePersistObj
    {
    }
}
