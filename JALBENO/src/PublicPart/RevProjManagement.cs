/*
 * Exposes a COM object that forwards each call to one ReviewerConnector, created in the
 * constructor, and turns failures into return values instead of exceptions. Each public method
 * except the constructor, testCall and the two error getters wraps its connector call in the same
 * two catch blocks. A ConnectorException keeps its own Error, and any other exception becomes an
 * Error with code -1000 and the exception text. On failure a method returns false or null, or the
 * error code for queryDocumentStatus, and the caller then reads getLastErrorCode and
 * getLastErrorMessage. LastError is shared by all methods, overwritten by each failing call and
 * never reset by a successful one.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

using JALBENO.Common;
using JALBENO.Connector;
using JALBENO.PublicPart;

namespace JALBENO.PublicPart
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach the
    /// object only through IRevProjManagement and IObjectSafety, and its events are sourced through
    /// IEventsJALBENO.
    /// </summary>
    [Guid("DFC12A1F-D205-4dc4-8BDC-70390CC7AB5E")] // must be unique
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IEventsJALBENO))]
    [ComVisible(true)]
    public class RevProjManagement : IRevProjManagement, IObjectSafety
    {
        #region remote scripting
        /// <summary>
        /// Bit flags of the IObjectSafety option masks; SetInterfaceSafetyOptions tests their
        /// combined value 3 against the caller's masks.
        /// </summary>
        private const Int32 INTERFACESAFE_FOR_UNTRUSTED_CALLER = 1;
        private const Int32 INTERFACESAFE_FOR_UNTRUSTED_DATA = 2;
        #endregion

        //
        // Private types
        //
        #region private types
        private ReviewerConnector connector;
        /// <summary>
        /// Holds the most recent failure, or code 0 until a call fails; the internal setter lets
        /// other code in the assembly replace it.
        /// </summary>
        internal Error LastError { get; set; }
        #endregion

        //
        // Public methods
        //
        #region public methods

        public RevProjManagement()
        {
            // No call has failed yet: getLastErrorCode answers 0.
            LastError = new Error() { Code = 0, Message = string.Empty };
            // If the connector cannot be built, the error is recorded and the exception rethrown,
            // so COM activation fails and no object with a null connector is handed out; -999
            // marks a construction failure, distinct from the -1000 used by the other methods.
            try
            {
                // instance construction
                connector = new ReviewerConnector();
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
                throw exc;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -999;
                error.Message = exc.Message;
                LastError = error;
                throw exc;
            }
        }

        /// <summary>
        /// 		public string getVersion()
        ///			
        /// fetch version identifier from assembly
        ///
        /// Invoked from:		COM runtime server
        /// Responds:			version by returning it as return value
        /// Preconditions:
        /// Postconditions:
        /// </summary>
        public string getVersion()
        {
            // FullName is the assembly's full display name (name, version, culture and public key
            // token), not only the version number; null is returned only if this lookup throws.
            try
            {
                return Assembly.GetExecutingAssembly().FullName;
	        } 
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
	        }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
	        }
            return null;
        }

        /// <summary>
        /// Ignores all four arguments, returns null and leaves LastError untouched.
        /// </summary>
        public string testCall(int id, string param1, string param2, Object obj)
        {
            return null;
        }

        /// <summary>
        /// Returns true only when connector.configure completes without throwing; a failure leaves
        /// the previous configuration state to the connector.
        /// </summary>
        public bool configure(string modulePath)
        {
            try
            {
                connector.configure(modulePath);
                return true;
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            return false;
        }

        public Int32 getLastErrorCode()
        {
            // Reading does not clear the code, so after a later success it still reports the last
            // failure; 0 means nothing has failed since construction.
            return LastError.Code;
        }

        public string getLastErrorMessage(Int32 code)
        {
            // The message is given only for the code currently held: after a failure with code
            // -1000, getLastErrorMessage(-1000) returns the exception text and
            // getLastErrorMessage(0) returns "Unknown", so a stale code is never paired with a
            // newer message.
            if (LastError.Code != code)
                return "Unknown";
            return LastError.Message;
        }


        public bool isLoggedIn()
        {
            try
            {
                // Both a logged-out state and an exception while reading LoggedIn give false, so
                // only a change in getLastErrorCode tells them apart.
                return connector.LoggedIn;
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            return false;
        }

        public bool logInQuiet(string userName, string password)
        {
            try
            {
                // The caller's credentials go in with the third argument true, and the result is
                // read back from LoggedIn rather than assumed, so a login that returns without
                // error but leaves the session logged out yields false.
                connector.logIn(userName, password, true);
                return connector.LoggedIn;
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            return false;
        }

        public bool logIn(bool forceLogIn)
        {
            try
            {
                // With forceLogIn the current session is ended first, so the login below always
                // starts from a logged-out connector.
                if (forceLogIn)
                    connector.logOut();

                // Empty credentials with false are passed, unlike logInQuiet, which sends the
                // caller's credentials with true.
                connector.logIn(string.Empty, string.Empty, false);
                return connector.LoggedIn;
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            return false;
        }

        public bool logOut()
        {
            try
            {
                connector.logOut();
                return true;
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            return false;
        }

        public int queryDocumentStatus(string externalId, string docType, bool fromCMS)
        {
            try
            {
                // On success the connector's status is returned; on failure control falls through
                // to return LastError.Code, e.g. -1000 after a general exception, so status values
                // and error codes share one return channel.
                return connector.getDocumentStatus(externalId, docType, fromCMS);
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            return LastError.Code;

        }

        public bool showProjectsForDocumentDialog(object docContextObject)
        {
            try
            {
                // The raw COM argument is wrapped in a DocumentContext before it reaches the
                // connector.
                connector.showProjectsForDocumentDialog(new DocumentContext(docContextObject));
                return true;
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            finally
            {
                // The finally block runs on success and failure alike and drops the runtime
                // callable wrapper's count to zero, so neither the connector nor the
                // DocumentContext may use docContextObject after this method returns.
                Marshal.FinalReleaseComObject(docContextObject);
            }
            return false;
        }

        public bool showProjectsForLoggedInUser()
        {
            try
            {
                connector.showProjectsForLoggedInUser();
                return true;
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            return false;
        }

        public bool isReady()
        {
            try
            {
                // Readiness comes from the connector; as with isLoggedIn, an exception also yields
                // false.
                return connector.isReady();
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            return false;
        }

        public bool showProjectsForDocumentMenu(object docContextObject, int x, int y)
        {
            try
            {
                // x and y are forwarded unchanged to the connector together with the wrapped
                // document context.
                connector.showProjectsForDocumentMenu(new DocumentContext(docContextObject), x, y);
                return true;
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            return false;
        }

        public string getArtifactsBasePath(string projectId, string documentId)
        {
            try
            {
                // null signals failure; on success the string is whatever the connector builds
                // from projectId and documentId.
                return connector.getArtifactsBasePath(projectId, documentId);
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            return null;
        }

        public bool setOwnerWindowHandle(long windowHandle)
        {
            try
            {
                // The handle is taken as a 64-bit long, so a pointer-sized value fits in both 32-
                // and 64-bit processes, and is passed on unchanged.
                connector.setOwnerWindowHandle(windowHandle);
                return true;
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            return false;
        }

        public bool addDocumentToNewProject(object docContextObject)
        {
            try
            {
                // The object goes to the connector as it is, not wrapped in a DocumentContext as
                // in addDocumentToExistingProject; the finally block below still releases it.
                connector.addDocumentToNewProject(docContextObject);
                return true;
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            finally
            {
                Marshal.FinalReleaseComObject(docContextObject);
            }
            return false;
        }

        public bool addDocumentToExistingProject(object docContextObject)
        {
            try
            {
                // Same wrap-call-release pattern as showProjectsForDocumentDialog; true only if
                // the connector call returns without throwing.
                connector.addDocumentToExistingProject(new DocumentContext(docContextObject));
                return true;
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            finally
            {
                Marshal.FinalReleaseComObject(docContextObject);
            }
            return false;
        }

        public bool showOptions()
        {
            try
            {
                // true means only that the options call returned without an exception.
                connector.showOptions();
                return true;
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            return false;
        }

        public bool setCallbackClient(object callbackObject)
        {
            try
            {
                // The callback object is handed over as it is and, unlike the document arguments,
                // is not released here, so it stays usable after this call returns.
                connector.setCallbackObject(callbackObject);
                return true;
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            return false;
        }

        public string getSetting(string name)
        {
            try
            {
                // A null from the connector and a null from a failure look the same; since
                // LastError is not cleared on success, compare getLastErrorCode with its value
                // from before the call to tell them apart.
                return connector.getSetting(name);
            }
            catch (ConnectorException exc)
            {
                LastError = exc.Error;
            }
            catch (System.Exception exc)
            {
                Error error = new Error();
                error.Code = -1000;
                error.Message = exc.Message;
                LastError = error;
            }
            return null;
        }

        #region remote scripting
        /// <devdoc>
        ///    <para>The GetInterfaceSafetyOptions is called by a container to discover whether an
        ///       object is safe for scripting. This control is not: a script can log in, read
        ///       settings and set callbacks, so it is safe neither for untrusted callers nor data.</para>
        /// </devdoc>
        public int GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            // Both masks are zero for every interface id and S_OK is still returned, so the
            // container learns that no option is supported or enabled rather than receiving an
            // error.
            pdwSupportedOptions = 0;
            pdwEnabledOptions = 0;
            // S_OK = 0
            return 0;
        }

        /// <devdoc>
        ///    <para>The SetInterfaceSafetyOptions is called by a container to inform an object that it is
        ///       being called in a safe context. Asking for untrusted callers or data fails.</para>
        /// </devdoc>
        public int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
        {
            // E_FAIL = 0x80004005, S_OK = 0
            if ((dwOptionSetMask & dwEnabledOptions & (INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA)) != 0)
                return unchecked((int)0x80004005);
            // Worked case: mask 3 with enabled 1 gives 3 & 1 & 3 = 1, so E_FAIL is returned; mask
            // 3 with enabled 0 gives 0 and reaches this S_OK, as does any request for other bits.
            return 0;
        }
        #endregion
        #endregion


    }
}
