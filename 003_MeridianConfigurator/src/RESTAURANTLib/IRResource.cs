using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RESTAURANTLib
{
    /// <summary>
    /// Base of IRRoom: a resource of the restaurant (a room, a table) that can be occupied.
    /// </summary>
    [ComImport]
    [Guid("8A5C3E17-2D94-4B6F-A0C1-7E4B9F2D6A83")]
    public interface IRResource : PRESISTENTCOMLib.ISharePersistObj
    {
    }
}
