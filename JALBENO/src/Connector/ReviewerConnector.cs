/*
 * Connects a host application to a reviewing server: it loads configuration, keeps the login
 * state, and opens the project and document dialogs on the host's behalf. configure reads defaults
 * from an embedded XML resource and merges them with a custom XML file in the config folder,
 * creating or rebuilding that file when needed. It then builds the server settings, the caches and
 * the DataProvider, so it has to run before any other call. Public operations first pass through
 * loggedIn(), which can open the login dialog, then query DataProvider, filter the results and
 * show modal dialogs owned by the host window. Successful steps are reported through
 * Controller.callbackStatusChanged with a StatusEvent, and failures are shown in a message box and
 * then either turned into false or -1, or rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.IO;

using JALBENO.UI;
using JALBENO.Common;
using JALBENO.Operations;

namespace JALBENO.Connector
{
    /// <summary>
    /// Entry point of the connector used by the host application.
    /// </summary>
    public class ReviewerConnector
    {
        #region Public enums

        /// <summary>
        /// Enum representing statuses of this connector.
        /// </summary>
        public enum StatusEvent
        {
            /// <summary>
            /// Each value is sent through Controller.callbackStatusChanged after the matching step
            /// succeeds. Login is raised only by the dialog login, never by a quiet login.
            /// </summary>
            Configure,
            Logout,
            Login,
            CreateProject,
            AddDocument,
            ChangeOptions
        }

        #endregion

        #region Private Members properties

        /// <summary>
        /// Set to true only by a dialog login confirmed with OK or by a successful quiet
        /// checkLogin. configure and logOut reset it to false.
        /// </summary>
        private bool fLoggedIn;
        /// <summary>
        /// The three cache fields below hold the last result of getDocumentStatus. It is reused for
        /// 30 seconds for the same document tag.
        /// </summary>
        private int fCachedDocumentStatus = -1;
        private string fCachedDocumentTag;
        /// <summary>
        /// DateTime.MinValue marks an empty cache, so the first status request always goes to the
        /// server.
        /// </summary>
        private DateTime fCacheTimestamp = DateTime.MinValue;

        #endregion

        #region Properties

        /// <summary>
        /// Indicates whether this connector has all the necessary configuration.
        /// </summary>
        public bool Ready
        {
            // CurrentServer is null until configure runs, so the connector is not Ready before the
            // first configure call.
            get { return CurrentServer != null && !string.IsNullOrEmpty(CurrentServer.SoapUrl); }
        }

        /// <summary>
        /// Indicates whether the configured user is logged in now.
        /// </summary>
        public bool LoggedIn { get { return fLoggedIn; } }

        /// <summary>
        /// Left null by configure when the loaded server is not Valid. logOut disposes it but keeps
        /// the reference.
        /// </summary>
        internal DataProvider DataProvider { get; set; }
        internal Controller Controller { get; set; }
        /// <summary>
        /// Filled by checkLogin and used as the locked administrator of projects created in
        /// addDocumentToNewProject.
        /// </summary>
        internal User CurrentUser { get; set; }
        internal Server CurrentServer { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public ReviewerConnector()
            : base()
        {
            // SpecialFolders is created here, and configure later fills in its Module path. The
            // Controller keeps a back-reference to this connector.
            App.Instance.SpecialFolders = new SpecialFolders();
            Controller = new Controller(this);
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Must be called first! Configure the currently installed module.
        /// </summary>
        /// <param name="modulePath">Path to directory containing this module.</param>
        /// <returns></returns>
        public bool configure(string modulePath)
        {
            // The flag is reset first, so a reconfigure, for example from showOptions, always
            // leaves the user logged out, even if configuration then fails.
            fLoggedIn = false;
            try
            {
                // If the embedded resource is missing, GetManifestResourceStream returns null and
                // the StreamReader constructor throws. The catch below then makes configure return
                // false.
                Stream cs = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(@"JALBENO.Resources.config.xml");
                TextReader tr = new StreamReader(cs);
                Configuration config = new Configuration(tr);
                tr.Close();

                App.Instance.Configuration = config;

                // Server settings are first read from the embedded defaults and are loaded again
                // further down, once the custom file has been applied.
                CurrentServer = new Server();
                CurrentServer.loadFromSettings();

                // A missing directory raises error -1010, which is shown to the user and makes
                // configure return false.
                if (!Directory.Exists(modulePath))
                    throw new ConnectorException(-1010,
                         "Invalid module path: '" + modulePath + "'");
                App.Instance.SpecialFolders.Module = modulePath;

                // If configured, read Settings from external configuration XML file.
                string configFileName = App.Folders.Config + @"\xmuar.xml";
                // The template is only read when no custom configuration file exists yet.
                string templateFileName = App.Folders.ConfigTemplate + @"\template.xml";
                if (!File.Exists(configFileName))
                {
                    // When there is no template, a null reader is passed on. A using block accepts
                    // null and simply skips disposal.
                    using (TextReader templateR = File.Exists(templateFileName) ? new StreamReader(templateFileName) : null)
                    {
                        // The folder has to exist before StreamWriter can create the custom file
                        // inside it.
                        Tools.CreateFolder(App.Folders.Config);
                        using (TextWriter customCfgWriter = new StreamWriter(configFileName))
                            config.writeCustomConfigurationWithTemplate(templateR, customCfgWriter);
                    }
                }
                // Values in the custom file override the defaults loaded from the embedded
                // resource.
                config.setCustomConfiguration(configFileName);

                // If configuration versions are not the same, load again with new version
                // of config file to catch new settings and be sure the latest version is in use.
                if (config.DefaultVersion != config.CustomVersion)
                {
                    // The current custom file is renamed to .bak and used as the template, so user
                    // values are rewritten in the new version's layout. Any older .bak is deleted
                    // first because File.Move throws when the target exists.
                    string bakName = configFileName + ".bak";
                    if (File.Exists(bakName))
                        File.Delete(bakName);
                    File.Move(configFileName, bakName);
                    using (TextReader templateR = new StreamReader(bakName))
                    using (TextWriter customCfgWriter = new StreamWriter(configFileName))
                        config.writeCustomConfigurationWithTemplate(templateR, customCfgWriter);
                }
                // Needed because the custom file may change server settings such as the SOAP URL.
                CurrentServer.loadFromSettings();       //Reload to catch possible custom settings

                // The same ExtraLogging setting also makes showError add ConnectorException codes
                // to its messages.
                Log.DebugMode = App.Settings.Debugging.ExtraLogging.boolValue;

                App.Instance.ImageCache = new ImageCache();
                App.Colors = new ColorCache();

                // No DataProvider is created for an invalid server, and a provider from an earlier
                // configure is replaced either way.
                if (CurrentServer.Valid)
                {
                    DataProvider = new DataProvider(CurrentServer.SoapUrl);
                }
                else
                    DataProvider = null;
                // The Configure callback fires only after every step above has succeeded, and the
                // last used project id is cleared.
                Controller.callbackStatusChanged(StatusEvent.Configure, null, null);
                App.LastProjectId = null;
            }
            catch (Exception ex)
            {
                // Any failure during configuration is shown to the user and reported as false.
                // State set before the failure stays in place.
                showError(ex);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Logout configured user.
        /// </summary>
        /// <returns></returns>
        public bool logOut()
        {
            // The provider is disposed but not set to null, so it stays null only if configure
            // never created one.
            if (DataProvider != null)
                DataProvider.dispose();
            // Always returns true and always raises the Logout callback, even when nobody was
            // logged in.
            fLoggedIn = false;
            App.LastProjectId = null;
            Controller.callbackStatusChanged(StatusEvent.Logout, null, null);
            return true;
        }

        /// <summary>
        /// Login configured user, if required.
        /// Retrieve login name and password from configuration.
        /// </summary>
        /// <returns></returns>
        public bool logIn()
        {
            // Uses the interactive path, which ignores the null username and password and shows
            // the login dialog.
            return logIn(null, null, false);
        }

        /// <summary>
        /// Login user with given credentials. Operate in quiet mode
        /// and retrieve login name and password from configuration if not given.
        /// </summary>
        /// <param name="username">Username to login, may be null to use default, configured username.</param>
        /// <param name="password">Password to login user with, may be null.</param>
        /// <param name="quiet">Quiet mode.</param>
        /// <returns></returns>
        public bool logIn(string username, string password, bool quiet)
        {
            // Returns false without changing fLoggedIn when no server URL is configured.
            if (!Ready)
                return false;
            // Quiet mode skips the dialog; fLoggedIn follows checkLogin's result.
            if (quiet)
                return fLoggedIn = checkLogin(username, password, null);

            // This object is responsible for parents' log-in state.
            string defUser = string.Empty;
            // When both settings are on, the remembered name wins because it is assigned second.
            // With neither, the dialog starts with an empty name.
            if (App.Settings.ReviewerServer.UseWindowsUserName.boolValue)
                defUser = System.Environment.UserName;
            if (App.Settings.ReviewerServer.RememberUserName.boolValue)
                defUser = App.Settings.ReviewerServer.DefaultUserName.value;
            // The dialog gets this connector and the server URL. If it is cancelled, fLoggedIn is
            // left unchanged.
            LoginDialog loginDialog = new LoginDialog(this, defUser, CurrentServer.Url);
            loginDialog.ShowDialog(new WindowWrapper(App.Instance.ApplicationWindowHandle));
            if (loginDialog.DialogResult.Equals(DialogResult.OK))
            {
                fLoggedIn = true;
                // The configuration is rewritten only when remembering is enabled and the name
                // actually changed, so repeated logins with the same name do not write the file.
                if (App.Settings.ReviewerServer.RememberUserName.boolValue &&
                    !App.Settings.ReviewerServer.DefaultUserName.value.Equals(loginDialog.UserName))
                {
                    App.Settings.ReviewerServer.DefaultUserName.value = loginDialog.UserName;
                    App.Instance.Configuration.writeCustomConfiguration(true);
                }
                Controller.callbackStatusChanged(StatusEvent.Login, null, null);
            }

            // Returns the current flag, so a cancelled dialog yields whatever state the connector
            // already had.
            return LoggedIn;
        }

        /// <summary>
        /// Add new document to existing project (call the option dialog).
        /// </summary>
        public int addDocumentToExistingProject(DocumentContext docContext)
        {
            // A failed or cancelled login returns -1, the same code as an error. Cancelling the
            // project dialog later still returns 0.
            if (!loggedIn())
                return -1;
            try
            {
                Document doc = new Document(docContext);
                // Only multi-document reviewing types can join an existing project; other types
                // raise error -101.
                if (!Controller.isMultiDocument(doc.ReviewingType))
                    throw new ConnectorException(-101,
                        "Cannot add '" + doc.ReviewingType + "' to an existing project " +
                        "(not a multi document reviewing type)");

                List<Project> myMatchingProjects = null;
                List<Project> relatedProjects = null;
                //Filter available projects (exclude ended)
                myMatchingProjects = DataProvider.getMyProjectsNotContainingId(doc.Id, doc.ReviewingType, doc.FromCMS);
                // Keeps only unified projects that are still Preparing and have the same CMS
                // origin as the document.
                myMatchingProjects.RemoveAll(delegate(Project o) {
                    return
                        !o.Unified ||
                        o.State != Project.ProjectState.Preparing ||
                        doc.FromCMS != o.FromCMS;
                });
                // CMS documents also get the projects tied to their external id, filtered the same
                // way except for origin. For other documents relatedProjects stays null, and the
                // own projects are narrowed further by reviewing type and by
                // Controller.canAddDocToProject.
                if (doc.FromCMS)
                {
                    relatedProjects = DataProvider.getProjectsByExternalId(doc.Id, doc.ReviewingType, doc.FromCMS);
                    relatedProjects.RemoveAll(delegate(Project o) {
                        return
                            !o.Unified ||
                            o.State != Project.ProjectState.Preparing;
                    });
                }
                else
                {
                    myMatchingProjects.RemoveAll(delegate(Project o) {
                        return o.ReviewingType != doc.ReviewingType;
                    });
                    myMatchingProjects.RemoveAll(delegate(Project o) {
                        return !Controller.canAddDocToProject(doc, o);
                    });
                }

                // The dialog receives both lists, and the second one is null for documents that
                // are not from the CMS.
                AddToProjectDialog dialog =
                    new AddToProjectDialog(Controller, myMatchingProjects, relatedProjects, doc);
                dialog.ShowDialog(new WindowWrapper(App.Instance.ApplicationWindowHandle));
                // The document's full local name and context go to the host only when the dialog
                // is confirmed.
                if (dialog.DialogResult == DialogResult.OK)
                    Controller.callbackStatusChanged(StatusEvent.AddDocument, doc.FullLocalName, doc.Context);
            }
            catch (Exception ex)
            {
                showError(ex);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Add new document in a new project (call new project dialog).
        /// </summary>
        public bool addDocumentToNewProject(object docContextObject)
        {
            try
            {
                // Unlike the other operations, a failed login here becomes error -1060 and is
                // shown in a message box.
                if (!loggedIn())
                    throw new ConnectorException(-1060, "Not logged in");
                // The host passes an untyped object, which is wrapped in a DocumentContext before
                // the Document is built.
                DocumentContext docContext = new DocumentContext(docContextObject);
                Document doc = new Document(docContext);
                Project project = new Project();
                // The title is preferred, with the file name as fallback. Tabs become spaces and
                // runs of spaces are collapsed.
                project.Name = string.IsNullOrEmpty(doc.Title) ? doc.Name : doc.Title;
                project.Name = project.Name.Replace('\t', ' ');
                // A single Replace does not work because it doesn't overlap: "a   b" (three
                // spaces) becomes "a  b" and needs a second pass to reach "a b".
                while (project.Name.Contains("  "))
                    project.Name = project.Name.Replace("  ", " ");     //Multiple consecutive spaces are not nice
                // The due date is off by default, and DateTime.Now is only a starting value for
                // the dialog.
                project.DueDateEnabled = false;
                project.DueDate = DateTime.Now;
                project.CycleNumber = 1;
                project.ReviewingType = doc.ReviewingType;
                // Add current user as administrator (locked, because there must be at least one administrator)
                project.Assignments.Add(new Assignment()
                {
                    Entity = CurrentUser,
                    Role = Assignment.AssignmentRole.Administrator,
                    Locked = true
                });
                // The document is added both as a project document and as a main document before
                // the adapter name is derived from it.
                project.Documents.Add(doc);
                project.MainDocuments.Add(doc);
                Controller.updateAdapterName(project, doc);
                NewProject dialog = new NewProject(Controller, project);
                dialog.ShowDialog(new WindowWrapper(App.Instance.ApplicationWindowHandle));
                // Returns true and raises CreateProject only when the dialog is confirmed.
                // Cancelling returns false without a callback.
                if (dialog.DialogResult.Equals(DialogResult.OK))
                {
                    Controller.callbackStatusChanged(StatusEvent.CreateProject, doc.FullLocalName, doc.Context);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                showError(ex);
                return false;
            }
        }

        /// <summary>
        /// Show projects for logged in user.
        /// </summary>
        public int showProjectsForLoggedInUser()
        {
            if (!loggedIn())
                return -1;
            try
            {
                // Ended projects are removed before the chooser is shown.
                List<Project> projectsList = DataProvider.getMyProjects();
                // The ended projects are excluded from list.
                projectsList.RemoveAll(delegate(Project o) {
                    return o.State == Project.ProjectState.Ended;
                });
                ProjectChooser dialog = new ProjectChooser(projectsList, ProjectChooser.Type.MyProjects, null, Controller);
                dialog.ShowDialog(new WindowWrapper(App.Instance.ApplicationWindowHandle));
                // Opens the chosen project without a document context.
                if (dialog.DialogResult == DialogResult.OK)
                    if (dialog.SelectedProject != null)
                        Controller.handleProject(dialog.SelectedProject, null, true);
            }
            catch (Exception ex)
            {
                showError(ex);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Show projects for a given document.
        /// </summary>
        public void showProjectsForDocumentDialog(DocumentContext docContext)
        {
            if (!loggedIn())
                return;
            try
            {
                // The document counts as coming from the CMS when either CR id is non-empty.
                // Concatenating two nulls gives an empty string, so both null means false.
                List<Project> projectsList = DataProvider.getProjectsByExternalId(
                    docContext.Id, docContext.Type, !string.IsNullOrEmpty(docContext.CRInstanceId + docContext.CRResourceId));
                ProjectChooser dialog = new ProjectChooser(
                    projectsList, ProjectChooser.Type.RelatedProjects, null, Controller);
                dialog.ShowDialog(
                    new WindowWrapper(App.Instance.ApplicationWindowHandle));
                if (dialog.DialogResult == DialogResult.OK)
                    if (dialog.SelectedProject != null)
                        Controller.handleProject(dialog.SelectedProject, new Document(docContext), true);
            }
            catch (Exception ex)
            {
                // The error is shown to the user and then passed on to the host as well.
                showError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Show projects for a given document using context menu.
        /// </summary>
        public void showProjectsForDocumentMenu(DocumentContext docContext, int x, int y)
        {
            if (!loggedIn())
                return;
            try
            {
                // Uses the same CMS test as showProjectsForDocumentDialog, but shows the projects
                // in a context menu at the given x, y.
                List<Project> projectsList = DataProvider.getProjectsByExternalId(docContext.Id, docContext.Type, !string.IsNullOrEmpty(docContext.CRInstanceId + docContext.CRResourceId));
                Document doc = new Document(docContext);
                ItemContextMenu menu = new ItemContextMenu(Controller, projectsList, doc);
                menu.show(x, y);
            }
            catch (Exception ex)
            {
                showError(ex);
                // The error is shown to the user and then passed on to the host as well.
                throw ex;
            }
        }

        /// <summary>
        /// Enter options dialog.
        /// </summary>
        internal void showOptions()
        {
            try
            {
                // Unlike the other dialogs, this one is shown without the host window as owner.
                OptionsDialog optDialog = new OptionsDialog(Controller);
                optDialog.ShowDialog();
                // Only confirmed and changed settings are saved. The connector then logs out and
                // reconfigures from the current module path, so the user has to log in again.
                if (optDialog.DialogResult == System.Windows.Forms.DialogResult.OK && App.Settings.Dirty)
                {
                    App.Instance.Configuration.writeCustomConfiguration(true);
                    logOut();
                    configure(App.Folders.Module);
                    // configure has already raised its own Configure event before ChangeOptions is
                    // sent.
                    Controller.callbackStatusChanged(StatusEvent.ChangeOptions, null, null);
                }
            }
            catch (Exception ex)
            {
                showError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Set the handle of the application window that owns the dialogs.
        /// </summary>
        /// <param name="windowHandle"></param>
        internal void setOwnerWindowHandle(long windowHandle)
        {
            // The handle is stored as an IntPtr and wrapped in WindowWrapper whenever a dialog or
            // message box needs an owner.
            App.Instance.ApplicationWindowHandle = (IntPtr)windowHandle;
        }
        #endregion

        #region Internal methods for Connector UI engines

        /// <summary>
        /// Check if logged in, otherwise try to log in.
        /// </summary>
        private bool loggedIn()
        {
            // Starts the interactive login only when not yet logged in.
            if (!LoggedIn)
                return logIn();
            return LoggedIn;
        }

        /// <summary>
        /// Login a user to server with given credentials and retrieve user info. Throw an exception if fails.
        /// </summary>
        internal bool checkLogin(string username, string password, System.Windows.Forms.IWin32Window owner)
        {
            // Logs in, then loads the user record. A null user raises error -1140. This method
            // does not set fLoggedIn; its callers do.
            try
            {
                DataProvider.login(username, password);
                CurrentUser = DataProvider.getUser(username);
                if (CurrentUser == null)
                    throw new ConnectorException(-1140,
                        "Cannot retrieve user info for '" + username + "'");
            }
            catch (Exception ex)
            {
                // The error is shown over the given owner window, which can be the login dialog,
                // and false is returned.
                showError(ex, owner);
                return false;
            }
            return true;
        }

        internal void setCallbackObject(object callbackObject)
        {
            // Only forwards the host's callback object to the Controller, which raises the status
            // events.
            Controller.setCallbackObject(callbackObject);
        }

        /// <summary>
        /// Delegates internally Ready property. Use for UI.
        /// </summary>
        internal bool isReady()
        {
            return Ready;
        }

        /// <summary>
        /// Get status for a given document. Uses cache for improved performance.
        /// </summary>
        internal int getDocumentStatus(string externalId, string docType, bool fromCMS)
        {
            // When logged out, the cache is cleared and status 1 is returned.
            if (!LoggedIn)
            {
                fCacheTimestamp = DateTime.MinValue;
                fCachedDocumentTag = null;
                return 1;
            }
            // The cache key joins id, type and origin, for example "D7:doc:True". A repeated
            // request within 30 seconds returns the cached value.
            TimeSpan cacheTimeout = new TimeSpan(0, 0, 30);
            string docTag = externalId + ":" + docType + ":" + fromCMS;
            if (fCacheTimestamp != DateTime.MinValue && fCachedDocumentTag == docTag &&
               DateTime.Now - fCacheTimestamp < cacheTimeout)
                return fCachedDocumentStatus;
            // Stays -1 when the server call throws, and the default branch below turns it into 1.
            int result = -1;
            try
            {
                result = DataProvider.getDocumentStatus(externalId, docType, fromCMS);
            }
            catch (Exception)
            {
            } //Any problem retrieving project document status must not be sent to UI.
            // Server codes are remapped: 1→2, 2→3, 3→5, 4 stays 4, and anything else, failures
            // included, →1. Mapped failures are cached for 30 seconds like any other result.
            switch (result)
            {
                case 1:
                    result = 2;
                    break;
                case 2:
                    result = 3;
                    break;
                case 3:
                    result = 5;
                    break;
                case 4:
                    break;
                default:
                    result = 1;
                    break;
            }
            fCacheTimestamp = DateTime.Now;
            fCachedDocumentStatus = result;
            fCachedDocumentTag = docTag;

            return fCachedDocumentStatus;
        }

        /// <summary>
        /// Show error message.
        /// </summary>
        internal static void showError(Exception e, IWin32Window owner = null)
        {
            // The code is added only when extra logging is on and the exception is exactly
            // ConnectorException, not a subclass. Error -1010 then shows as "Error  -1010: Invalid
            // module path…", and without a code the text is "Error : message".
            string code = App.Settings.Debugging.ExtraLogging.boolValue && e.GetType() == typeof(ConnectorException) ?
                " " + ((ConnectorException)e).Error.Code.ToString() : string.Empty;
            MessageBox.Show(
                owner == null ? new WindowWrapper(App.Instance.ApplicationWindowHandle) : owner,
                "Error " + code + ": " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Show notification message.
        /// </summary>
        internal static void showNotice(string msg, IWin32Window owner)
        {
            // Falls back to the host window when no owner is given, as showError does.
            MessageBox.Show(
                owner == null ? new WindowWrapper(App.Instance.ApplicationWindowHandle) : owner,
                msg, "Notice", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Return path to project documents (artifacts).
        /// </summary>
        internal string getArtifactsBasePath(string projectId, string documentId)
        {
            // Backslashes become forward slashes, so a local folder C:\Art with project p1 and
            // document d7 gives C:/Art/p1/d7. If either id is empty, only the base folder is
            // returned.
            string baseDir = Path.convertToLocal(App.Settings.Project.ArtifactsFolder.value).Replace('\\', '/');
            if (string.IsNullOrEmpty(projectId) || string.IsNullOrEmpty(documentId))
                return baseDir;
            return baseDir + '/' + projectId + '/' + documentId;
        }

        /// <summary>
        /// Get setting by name from confguration skeleton.
        /// </summary>
        internal string getSetting(string name)
        {
            // Reads the value from the loaded configuration, so it needs configure to have run
            // first.
            return App.Instance.Configuration.getSettingValue(name);
        }
        #endregion
    }
}
