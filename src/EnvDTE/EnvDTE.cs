/*
 * Minimal COM interop declarations for the IDE automation model: a navigation-options enum and the
 * Project, DTE, Window and ProjectItem interfaces. They are marked ComImport and TypeIdentifier,
 * so the runtime matches them by GUID to the host's own types through type equivalence. The
 * wizards reach a browser view by following Project.DTE, then DTE.ItemOperations, whose Navigate
 * returns a Window. Window and ProjectItem declare no members and serve only as parameter and
 * return types.
 */
#pragma warning disable 1591

namespace EnvDTE
{
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [System.Runtime.InteropServices.GuidAttribute("B4CC3E73-0038-47E5-BA52-D1183F8FDBF0")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE.vsNavigateOptions")]
    public enum vsNavigateOptions
    {
        /// <summary>Open in the current active view.</summary>
        vsNavigateOptionsDefault = 0,

        /// <summary>Open in a new window.</summary>
        vsNavigateOptionsNewWindow= 1
    }

    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.GuidAttribute("866311E6-C887-4143-9833-645F5B93F6F1")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute]
    [ComImport]
    public interface Project
    {

        /// <summary>The DTE object for this solution's IDE.</summary>
        DTE DTE
        {
            // MarshalAs Interface hands the property back as a COM interface pointer typed as DTE.
            [DispId(200)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [System.Runtime.InteropServices.GuidAttribute("04A72314-32E9-48E2-9B87-A63603454F3E")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute]
    [ComImport]
    public interface DTE
    {
        /// <summary>The ItemOperations object, for opening files and pages in the IDE.</summary>
        ItemOperations ItemOperations
        {
            [DispId(233)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [System.Runtime.InteropServices.GuidAttribute("0BEAB46B-4C07-4F94-A8D7-1626020E4E53")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute]
    [ComImport]
    public interface Window
    {
    }

    [System.Runtime.InteropServices.GuidAttribute("0B48100A-473E-433C-AB8F-66B9739AB620")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute]
    [ComImport]
    public interface ProjectItem
    {
    }
}

#pragma warning restore 1591
