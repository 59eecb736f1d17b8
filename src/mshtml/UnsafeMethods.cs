/*
 * Declares COM interop interfaces for the Internet Explorer MSHTML document model. Each one is
 * bound to its native interface by GUID, and each member is bound by dispatch ID. Together they
 * cover the basic page-editing steps. HTMLDocument creates elements and finds them by tag name,
 * and its results come back as an IHTMLElementCollection. The script and style element interfaces
 * set script text or stylesheet CSS. IHTMLDOMNode.appendChild inserts a node into the tree.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace mshtml
{
    #region Interfaces
    [ComImport, Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLElement
    {
        /// <summary>
        /// lFlags defaults to 1, so callers may pass only a name and a value, and the value is
        /// marshalled as a VARIANT.
        /// </summary>
        [DispId(-2147417611)]
        void setAttribute([In, MarshalAs(UnmanagedType.BStr)] string strAttributeName,[In, MarshalAs(UnmanagedType.Struct)] object AttributeValue, [In] int lFlags = 1);
        [DispId(-2147417084)]
        string outerHTML { [DispId(-2147417084)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(-2147417084)] [param: In] [param: MarshalAs(UnmanagedType.BStr)]set; }
       }
    [ComImport, System.Reflection.DefaultMember("item"), Guid("3050F21F-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLElementCollection : System.Collections.IEnumerable
    {

        /// <summary>
        /// The custom marshaler turns the COM enumerator returned by DISPID -4 into a .NET
        /// IEnumerator, so foreach can walk the collection.
        /// </summary>
        [DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 is the default member, matching the DefaultMember attribute; name and index are
        /// VARIANTs, and either may be omitted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0)]
        object item([In, Optional, MarshalAs(UnmanagedType.Struct)] object name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object index);
    }
    [ComImport, Guid("3050F28B-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLScriptElement
    {
        [DispId(1006)]
        string text { [DispId(1006)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1006)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

    }
    [ComImport, Guid("3050F375-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLStyleElement
    {
        /// <summary>
        /// Read-only: returns the stylesheet object whose cssText holds this style element's rules.
        /// </summary>
        [DispId(1004)]
        IHTMLStyleSheet styleSheet { [return: MarshalAs(UnmanagedType.Interface)]  [DispId(1004)]  get; }
    }
    [ComImport, Guid("3050F2E3-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLStyleSheet
    {
        [DispId(1014)]
        string cssText { [DispId(1014)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1014)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
    }
    [ComImport, Guid("3050F55F-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface HTMLDocument
    {
        /// <summary>
        /// Returns a detached element, which joins the page only once it is appended through
        /// IHTMLDOMNode.appendChild.
        /// </summary>
        [DispId(1067)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLElement createElement([In, MarshalAs(UnmanagedType.BStr)] string eTag);
        [DispId(1087)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLElementCollection getElementsByTagName([In, MarshalAs(UnmanagedType.BStr)] string v);
    }
    [ComImport, Guid("3050F5DA-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLDOMNode
    {
        /// <summary>
        /// Returns the node that was appended; the argument must be an object that also implements
        /// IHTMLDOMNode.
        /// </summary>
        [DispId(-2147417039)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMNode appendChild([In, MarshalAs(UnmanagedType.Interface)] IHTMLDOMNode newChild);
    }
    #endregion

}
