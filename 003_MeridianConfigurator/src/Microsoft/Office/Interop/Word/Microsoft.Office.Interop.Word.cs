/*
 * Declares the Word automation COM interfaces the program binds to, each identified by its
 * interface GUID and with members mapped to Word's dispatch IDs. Control starts at _Application,
 * which hands out the Documents collection, the active document, the custom dictionaries and
 * spelling suggestions. GetSpellingSuggestions returns a SpellingSuggestions collection whose
 * items expose the suggested word through Name, and _Document.Range yields a Range whose Text can
 * be read or replaced. The runtime forwards every call to the COM object, so these interfaces have
 * no managed bodies.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;

    /// <summary>
    /// Enumerable collection of open documents; DefaultMember marks Item as the member used when
    /// the collection is invoked without a name.
    /// </summary>
    [ComImport, DefaultMember("Item"), Guid("0002096C-0000-0000-C000-000000000046")]
    public interface Documents : System.Collections.IEnumerable
    {
        /// <summary>
        /// Each optional ref object argument can be passed as System.Reflection.Missing.Value to
        /// let Word use its own default for that option.
        /// </summary>
        [DispId(0x451), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);
    }

    /// <summary>
    /// A span of document text; DefaultMember makes Text its default value.
    /// </summary>
    [ComImport, Guid("0002095E-0000-0000-C000-000000000046"), DefaultMember("Text")]
    public interface Range
    {
        /// <summary>
        /// DispId 0 is the default member, so getting or setting it reads or overwrites the whole
        /// text of the span.
        /// </summary>
        [DispId(0)]
        string Text
        {
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The string travels to Word as a BSTR, so a replacement is sent as a COM string
            // rather than a managed reference.
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    [ComImport, Guid("000209AB-0000-0000-C000-000000000046"), DefaultMember("Name")]
    public interface SpellingSuggestion
    {
        [DispId(0)]
        string Name
        {
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// Holds the words Word proposes for one misspelling; an empty result has Count 0.
    /// </summary>
    [ComImport, Guid("000209AA-0000-0000-C000-000000000046")]
    public interface SpellingSuggestions : System.Collections.IEnumerable
    {
        [DispId(1)]
        int Count
        {
            [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// Word collections count from 1, so valid indexes run from 1 to Count.
        /// </summary>
        [DispId(0)]
        SpellingSuggestion this[[In] int Index]
        {
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Root Word application object from which documents, dictionaries and spelling checks are
    /// reached.
    /// </summary>
    [ComImport, Guid("00020970-0000-0000-C000-000000000046"), DefaultMember("Name")]
    public interface _Application
    {
        [DispId(0)]
        string Name
        {
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(6)]
        Documents Documents
        {
            [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Word needs at least one open document for this property to return one.
        /// </summary>
        [DispId(3)]
        Document ActiveDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Custom dictionaries can be passed back into the CustomDictionary arguments of
        /// GetSpellingSuggestions.
        /// </summary>
        [DispId(0x5f)]
        Dictionaries CustomDictionaries
        {
            [DispId(0x5f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Shuts down the Word process; COM references obtained from it are unusable afterwards.
        /// </summary>
        [DispId(0x451), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Quit([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);
        /// <summary>
        /// Only Word is required; the dictionary and mode arguments are optional and take
        /// Missing.Value to keep Word's defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x147)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SpellingSuggestions GetSpellingSuggestions([In, MarshalAs(UnmanagedType.BStr)] string Word, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object CustomDictionary, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object IgnoreUppercase, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MainDictionary, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SuggestionMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object CustomDictionary2, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object CustomDictionary3, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object CustomDictionary4, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object CustomDictionary5, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object CustomDictionary6, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object CustomDictionary7, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object CustomDictionary8, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object CustomDictionary9, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object CustomDictionary10);
    }

    [ComImport, Guid("0002096B-0000-0000-C000-000000000046"), DefaultMember("Name")]
    public interface _Document
    {
        [DispId(0)]
        string Name
        {
            [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Start and End are character positions; passing Missing.Value for both lets Word pick the
        /// span itself.
        /// </summary>
        [DispId(0x7d0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range Range([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Start, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object End);
    }
}
