#pragma warning disable 1591

namespace EnvDTE
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>The ItemOperations interface is visible from the Extensibility global object and contains
    /// methods for manipulating files, such as opening them in an editor, running the
    /// Find function on files not open in an editor, and adding solution items.</summary>
    [System.Runtime.InteropServices.GuidAttribute("D5DBE57B-C074-4E95-B015-ABEEAA391693")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute]
    [ComImport]
    public interface ItemOperations
    {
        /// <summary>Opens an item in the specified view.</summary>
        /// <param name="URL">The URL to navigate to.</param>
        /// <param name="Options">The view in which to display the given file.</param>
        /// <returns>The Window object for the given view.</returns>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Window Navigate([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string URL = "", [System.Runtime.InteropServices.In] vsNavigateOptions Options = vsNavigateOptions.vsNavigateOptionsDefault);
    }

}
#pragma warning restore 1591
