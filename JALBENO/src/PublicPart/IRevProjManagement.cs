/*
 * Declares two COM interfaces. IObjectSafety is imported and based on IUnknown. IRevProjManagement
 * is exposed to COM as a dual interface covering version and error queries, log-in and log-out,
 * document status, project dialogs and menus, options, settings and callback registration.
 */
using System;
using System.Runtime.InteropServices;

namespace JALBENO.PublicPart {
    [ComImport, Guid("CB5BDC81-93C1-11CF-8F20-00805F2CD064"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IObjectSafety {
        /// <summary>
        /// PreserveSig returns the HRESULT as the int result instead of turning failures into
        /// exceptions.
        /// </summary>
        [PreserveSig]
        int GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions);
        [PreserveSig]
        int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions);
    }

    /// <summary>
    /// A dual interface can be called through the vtable or late-bound through IDispatch. The
    /// DispIds are fixed from 0x00 to 0x14, and late-bound callers depend on them, so existing ids
    /// must keep their numbers.
    /// </summary>
    [ComVisible(true), Guid("9B4ADFD0-73F6-4629-9FBD-01D5115DF3FE"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRevProjManagement {
        // General
        [DispId(0x00000000)]
        string getVersion();

        [DispId(0x00000001)]
        string testCall(int id, string param1, string param2, object obj);

        [DispId(0x00000002)]
        bool configure(string modulePath);

        [DispId(0x00000003)]
        int getLastErrorCode();

        [DispId(0x00000004)]
        string getLastErrorMessage(int code);

        // Log-in/out
        [DispId(0x00000005)]
        bool isLoggedIn();

        [DispId(0x00000006)]
        bool logInQuiet(string userName, string password);

        [DispId(0x00000007)]
        bool logIn(bool forceLogIn);

        [DispId(0x00000008)]
        bool logOut();

        [DispId(0x00000009)]
        int queryDocumentStatus(string externalId, string docType, bool fromCMS);

        // Review
        [DispId(0x0000000A)]
        bool showProjectsForDocumentDialog(object docContextObject);

        [DispId(0x0000000B)]
        bool showProjectsForLoggedInUser();


        [DispId(0x0000000C)]
        bool isReady();

        [DispId(0x0000000D)]
        bool showProjectsForDocumentMenu(object docContextObject, int x, int y);

        [DispId(0x0000000E)]
        string getArtifactsBasePath(string projectId, string documentId);

        [DispId(0x0000000F)]
        bool setOwnerWindowHandle(long windowHandle);

        [DispId(0x00000010)]
        bool addDocumentToNewProject(object docContextObject);

        [DispId(0x00000011)]
        bool addDocumentToExistingProject(object docContextObject);

        [DispId(0x00000012)]
        bool showOptions();

        [DispId(0x00000013)]
        bool setCallbackClient(object callbackObject);

        [DispId(0x00000014)]
        string getSetting(string name);
    }
}
