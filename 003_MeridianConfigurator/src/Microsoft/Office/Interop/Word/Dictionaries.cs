namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The custom dictionaries of the application. No member is called through it, so none is
    /// declared.
    /// </summary>
    [ComImport, Guid("5D3A8E21-9B64-4C7F-A1E8-0F2C6B4D9A35")]
    public interface Dictionaries : System.Collections.IEnumerable
    {
    }
}
