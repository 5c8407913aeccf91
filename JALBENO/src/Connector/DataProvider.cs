/*
 * Turns a SOAP reviewer service proxy into project, assignment, document, user and group
 * operations, and copies its results onto the program's Project, Document, Assignment, User and
 * Group objects. The constructor points the proxy at an address, login stores the session, and
 * later calls pass the saved Username and AuthenticationId. Every service call except login runs
 * in one retry loop. An error message starting with "401:" makes relogin log in again with the
 * saved credentials, and the call runs once more. Any other failure becomes a ConnectorException
 * handed to the Log opened for that operation. External ids travel as "type|id" strings,
 * optionally prefixed "CMS:".
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Web.Services.Protocols;

namespace JALBENO.Connector
{
    /// <summary>
    /// One instance carries one service session. The properties below are read by every operation
    /// and are written only by the constructor, login and dispose. Until a login succeeds, the
    /// other methods send null Username and AuthenticationId to the service.
    /// </summary>
    public class DataProvider
    {
        /// <summary>
        /// The address given to the constructor, which copies it into SoapService.Url. Changing
        /// this property later does not move the proxy, because only the constructor copies it.
        /// </summary>
        internal string Url { get; set; }

        /// <summary>
        /// Set together with Password only after a login that returned a non-empty
        /// AuthenticationId. relogin therefore repeats the last credentials that worked, or nulls
        /// after dispose.
        /// </summary>
        private string Username { get; set; }

        /// <summary>
        /// Read only by relogin, which passes it back to login after a 401 reply.
        /// </summary>
        private string Password { get; set; }

        /// <summary>
        /// The generated proxy. It is created once in the constructor and reused by every call;
        /// dispose leaves it in place.
        /// </summary>
        private JALBENO.ReviewerWS.ReviewerSOAPService SoapService { get; set; }

        /// <summary>
        /// Session token returned by the service login and sent with every later call.
        /// updateProjectUrl also copies it into ManagementUrl. login overwrites it before checking
        /// that it is non-empty.
        /// </summary>
        private string AuthenticationId { get; set; }

        #region Public methods

        /// <summary>
        /// Only builds the proxy and sets its address; no request is sent here. A wrong or
        /// unreachable url therefore first shows up as an error in login.
        /// </summary>
        public DataProvider(string url)
        {
            Url = url;
            SoapService = new JALBENO.ReviewerWS.ReviewerSOAPService();
            SoapService.Url = Url;            
        }

        #endregion
        #region Internal methods

        /// <summary>
        /// Failures are sorted as follows. The service's own login-failure message, compared
        /// ignoring case in the current culture, becomes code -380. A null or empty token becomes
        /// -381. Any other exception is rethrown. Username and Password are stored only after both
        /// checks pass.
        /// </summary>
        internal void login( string username, string password )
        {
            try
            {
                // If this call throws, AuthenticationId keeps its previous value. If it returns
                // null or empty, the old token has already been overwritten by the time -381 is
                // thrown.
                AuthenticationId = SoapService.login(username, password);
            }
            catch (System.Exception e)
            {
                // Only that exact text maps to -380. A message carrying a code prefix such as
                // "401:" falls through to the rethrow.
                if (e.Message.Equals("Exception occurred while trying to invoke service method login", StringComparison.CurrentCultureIgnoreCase))
                {
                    throw new JALBENO.Common.ConnectorException(-380, "Invalid username or password");
                }
                else
                    throw e;
            }

            if (string.IsNullOrEmpty(AuthenticationId))
                throw new JALBENO.Common.ConnectorException(-381, "Invalid username or password");

            // Reached only on success, so a failed relogin leaves the previous credentials in
            // place for the next attempt.
            Username = username;
            Password = password;
        }

        #region dispose

        /// <summary>
        /// This clears the credentials; the service is kept for the next login.
        /// </summary>
        internal void dispose()
        {
            // Url is cleared, but SoapService.Url keeps the constructor's address, so a later
            // login still goes to the same endpoint. Until then, relogin would call login with
            // null credentials.
            Url = null;
            Username = null;
            Password = null;
            AuthenticationId = null;
        }

        #endregion
        #region multiple external ids

        /// <summary>
        /// Looks up projects that carry the given external id, using the same trace format that
        /// setProjectExternalId writes. Each result is mapped with docType as the fallback
        /// reviewing type. An empty list comes back when the call fails or finds nothing.
        /// </summary>
        public List<Project> getProjectsByExternalId(string id, string docType, bool fromCMS)
        {
            using (Log l = new Log("Retrieving projects by external id..."))
            {
                bool wasLoggedOut = false;
                // Example: fromCMS true, docType "topic" and id "42" give "CMS:topic|42"; with
                // fromCMS false the id is "topic|42". updateProject splits this format back into
                // its parts.
                string externalProjectTraceId = (fromCMS ? "CMS:" : string.Empty) + docType + "|" + id;
                JALBENO.ReviewerWS.ExternalProjectInfo[] infos = null;
                // The service is called at most twice: once, and once more after a 401 when
                // relogin succeeds. On the second pass wasLoggedOut is already true, so a second
                // 401 is logged like any other error and the loop ends. If relogin itself throws,
                // that exception leaves the method from inside the catch block.
                do
                {
                    try
                    {
                        infos = SoapService.getProjectInfosByExternalId(Username, AuthenticationId, externalProjectTraceId);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        // The wasLoggedOut test short-circuits first, so isLoginNeeded matters
                        // only on the first failure and relogin cannot repeat endlessly.
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            // If execution continues after this, infos is still null and the
                            // method returns an empty list.
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                List<Project> result = new List<Project>((infos == null ? 0 : infos.Length));
                if (infos != null)
                    foreach (JALBENO.ReviewerWS.ExternalProjectInfo info in infos)
                    {
                        Project prj = new Project();
                        // docType fills ReviewingType only for records whose
                        // firstPrimaryExternalId is null. Otherwise the type parsed from that id
                        // is used.
                        updateProject(prj, info, docType);
                        result.Add(prj);
                    }
                return result;
            }
        }

        #endregion
        #region project

        /// <summary>
        /// Checks the name before any request. The server's returned project URL is then stored in
        /// prj.Url, which every other method sends as the project key.
        /// </summary>
        public void createProject(Project prj)
        {
            using (Log l = new Log("Creating project..."))
            {
                // A null prj throws NullReferenceException here rather than a ConnectorException.
                if (string.IsNullOrEmpty(prj.Name))
                    throw new JALBENO.Common.ConnectorException(-100, "Project name is required");
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        prj.Url = SoapService.createProject(Username, AuthenticationId, prj.Name);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                // prj.Url is overwritten only when the call succeeds. A project that already had a
                // Url keeps it after a failed call and passes this check; a fresh one ends in
                // -101.
                if (string.IsNullOrEmpty(prj.Url)) throw new JALBENO.Common.ConnectorException(-101, "Cannot create project");
                l.add("Project Id: " + prj.Id);
            }
        }

        /// <summary>
        /// Reloads one project by its Url and CycleNumber and copies the result through
        /// updateProject with no fallback reviewing type.
        /// </summary>
        public void updateProjectInfo(Project prj)
        {
            using (Log l = new Log("Updating project info..."))
            {
                if ((prj == null) || string.IsNullOrEmpty(prj.Url)) l.add(new JALBENO.Common.ConnectorException(-110, "Project ID is required"));
                JALBENO.ReviewerWS.ExternalProjectInfo info = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        // CycleNumber is sent as the project holds it; updateProject stores -1
                        // there when the service reported no cycle.
                        info = SoapService.getProjectInfo(Username, AuthenticationId, prj.Url, prj.CycleNumber, true);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                // A failed call was logged above; the job stops here instead of reading no info.
                if (info == null) throw new JALBENO.Common.ConnectorException(-111, "Cannot get project info. Project ID: " + prj.Url);
                // A null fallback is passed, so a project without a primary external id ends with
                // a null ReviewingType.
                updateProject(prj, info, null);
            }
        }

        /// <summary>
        /// Sends the name, instructions and due date. The legacy setting picks both the date format
        /// and the service method: updateProject with no zone, or updateProjectWithTimezone with a
        /// zone name and a convert flag. A reply with isUpdated true and isValid false is logged as
        /// -120.
        /// </summary>
        public void uploadProjectInfo(Project prj, bool useUTC)
        {
            using (Log l = new Log("Uploading project info..."))
            {
                // Both flags stay false when the call throws, so the -120 check below is skipped;
                // that failure is already in the log by then.
                bool isValid = false;
                bool isUpdated = false;
                bool wasLoggedOut = false;
                string date = null;
                string time = null;

                // When the due date is disabled, date and time stay null, and whichever service
                // method runs receives nulls for them.
                if (prj.DueDateEnabled) {
                    if (!JALBENO.Operations.App.Settings.Project.UseDueDateLegacyFormat.boolValue) {
                        // The date is converted only in the non-legacy mode. The converted value
                        // is written back into prj.DueDate, so the caller's project holds UTC
                        // afterward.
                        if (useUTC)
                            prj.DueDate = prj.DueDate.ToUniversalTime();
                    }
                    // Both formats use the invariant culture, whatever the user's. For example,
                    // 14:05 on 3 March gives "2:05 PM" with "Mar 03 25" (legacy) or "2025 03 03".
                    time = prj.DueDate.ToString("h:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                    date = ((JALBENO.Operations.App.Settings.Project.UseDueDateLegacyFormat.boolValue) ? prj.DueDate.ToString("MMM dd yy", System.Globalization.CultureInfo.InvariantCulture) : prj.DueDate.ToString("yyyy MM dd", System.Globalization.CultureInfo.InvariantCulture));
                }
                do
                {
                    try
                    {
                        // The legacy path sends only the "MMM dd yy" and "h:mm tt" strings built
                        // above, with no zone information.
                        if (JALBENO.Operations.App.Settings.Project.UseDueDateLegacyFormat.boolValue)
                            SoapService.updateProject(prj.Url, Username, AuthenticationId, prj.Name, prj.Instructions, date, time, out isValid, out isUpdated);
                        else
                        {
                            // The zone is chosen only in the non-legacy mode. useUTC sends "UTC"
                            // with the convert flag false, because the date was already converted
                            // above. Otherwise a custom zone setting is sent, unless it is empty
                            // or "<Server Time>" in any case. In all other cases null is sent with
                            // the convert flag true.
                            string timeZone = null;
                            bool convertLocalOrServerToUTC = true;
                            if (prj.DueDateEnabled)
                            {
                                if (useUTC)
                                {
                                    timeZone = "UTC";
                                    convertLocalOrServerToUTC = false;
                                }
                                else
                                    if (!string.IsNullOrEmpty(JALBENO.Operations.App.Settings.Project.CustomTimeZone.value) &&
                                        !JALBENO.Operations.App.Settings.Project.CustomTimeZone.value.Equals("<Server Time>", StringComparison.CurrentCultureIgnoreCase))
                                        timeZone = JALBENO.Operations.App.Settings.Project.CustomTimeZone.value;
                            }

                            SoapService.updateProjectWithTimezone(prj.Url, Username, AuthenticationId, prj.Name, prj.Instructions, date, time, timeZone, convertLocalOrServerToUTC, true, out isValid, out isUpdated);
                        }
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                // Only this combination is reported. The false/false pair that a thrown call
                // leaves passes silently here.
                if (isUpdated && !isValid)
                    l.add(new JALBENO.Common.ConnectorException(-120, "Cannot upload project info. Project ID: " + prj.Url));
            }
        }
        #endregion
        #region assignments
        /// <summary>
        /// Replaces prj.Assignments with the project's current assignments from the service. The
        /// list is rebuilt even when the call fails, and then stays empty.
        /// </summary>
        public void updateAssignments(Project prj)
        {
            using (Log l = new Log("Updating assignments..."))
            {
                JALBENO.ReviewerWS.ExternalAssignmentInfo[] assignmentInfos = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        assignmentInfos = SoapService.getAssignments(prj.Url, Username, AuthenticationId, -1, true);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                prj.Assignments = new List<Assignment>((assignmentInfos == null ? 0 : assignmentInfos.Length));
                if (assignmentInfos != null)
                    foreach (JALBENO.ReviewerWS.ExternalAssignmentInfo assignmentInfo in assignmentInfos)
                        if (assignmentInfo != null)
                        {
                            // An entry is a Group only when group is both specified and true;
                            // otherwise its userID becomes a User. Only the id is filled here;
                            // updateAssignmentUsers can later swap in full user records.
                            Entity entity = (((assignmentInfo.groupSpecified && assignmentInfo.group)) ? (Entity)new Group(assignmentInfo.userID) : (Entity)new User(assignmentInfo.userID));
                            // Role is parsed by member name, ignoring case, and throws if the text
                            // matches no member and is not a number. A missing type defaults to
                            // "required" before parsing. A null entry in the reply is skipped
                            // entirely.
                            Assignment assignment = new Assignment()
                            {
                                Entity = entity,
                                Role = (Assignment.AssignmentRole)Enum.Parse(typeof(Assignment.AssignmentRole), assignmentInfo.role, true),
                                Type = (Assignment.AssignmentType)Enum.Parse(typeof(Assignment.AssignmentType), (assignmentInfo.type == null ? "required" : assignmentInfo.type), true),
                                AssignedBy = assignmentInfo.assignedBy,
                                AssignmentDate = assignmentInfo.assignmentDate
                            };
                            prj.Assignments.Add(assignment);
                        }
            }
        }

        /// <summary>
        /// Makes the service's assignments match prj.Assignments by entity id. Unchanged entries
        /// are left alone, a changed Role or Type means remove then add, new ids are added, and ids
        /// no longer wanted are removed. Example: the service has A and B, and the wanted list has
        /// A with another Role plus C. The calls are remove A, add A, add C, remove B.
        /// </summary>
        public void setAssignments(Project prj)
        {
            using (Log l = new Log("Setting assignments..."))
            {
                // A temporary Project receives the current list, so updateAssignments does not
                // overwrite prj.Assignments, which holds the wanted state.
                Project tmpPrj = new Project() { Url = prj.Url };
                updateAssignments(tmpPrj);
                List<Assignment> existingAssignments = tmpPrj.Assignments;
                List<Assignment> wantedAssignments = prj.Assignments;

                foreach (Assignment newAssignment in wantedAssignments)
                {
                    // Matching uses string equality on Entity.Id, so ids that differ only in case
                    // count as different entities. If several existing entries share an id, Find
                    // returns the first.
                    Assignment crtAssignment = existingAssignments.Find(delegate(Assignment o) { return o.Entity.Id == newAssignment.Entity.Id; });
                    if (crtAssignment != null)
                    {
                        // AssignedBy and AssignmentDate play no part in this comparison; only Role
                        // and Type trigger a replacement.
                        if (crtAssignment.Role != newAssignment.Role || crtAssignment.Type != newAssignment.Type)
                        {
                            bool isValid = false;
                            bool isUpdated = false;
                            bool wasLoggedOut = false;
                            do
                            {
                                try
                                {
                                    SoapService.removeAssignment(prj.Url, Username, AuthenticationId, newAssignment.Entity.Id, out isValid, out isUpdated);
                                    wasLoggedOut = false;
                                }
                                catch (System.Exception e)
                                {
                                    if (!wasLoggedOut && isLoginNeeded(e))
                                    {
                                        relogin();
                                        wasLoggedOut = true;
                                    }
                                    else
                                    {
                                        l.add(getConnectorException(e));
                                        wasLoggedOut = false;
                                    }
                                }
                            } while (wasLoggedOut);
                            if (isUpdated && !isValid)
                                l.add("Cannot remove assignment. Project ID: " + prj.Url + ", Assignment: " + newAssignment.Entity.Id);
                            // Cleared whatever the removal returned, so the add below runs even
                            // when the removal failed or was rejected.
                            crtAssignment = null;
                        }
                    }
                    // Reached both for entities not yet assigned and for changed ones cleared
                    // above.
                    if (crtAssignment == null)
                    {
                        bool isValid = false;
                        bool isUpdated = false;
                        bool wasLoggedOut = false;
                        do
                        {
                            try
                            {
                                // The assigner argument is the logged-in Username, not the wanted
                                // assignment's AssignedBy. Role and Type are sent as enum member
                                // names.
                                SoapService.addAssignment(prj.Url, Username, AuthenticationId, newAssignment.Entity.Id, Username, newAssignment.Role.ToString(), newAssignment.Type.ToString(), out isValid, out isUpdated);
                                wasLoggedOut = false;
                            }
                            catch (System.Exception e)
                            {
                                if (!wasLoggedOut && isLoginNeeded(e))
                                {
                                    relogin();
                                    wasLoggedOut = true;
                                }
                                else
                                {
                                    l.add(getConnectorException(e));
                                    wasLoggedOut = false;
                                }
                            }
                        } while (wasLoggedOut);
                        // A rejected add is logged as code -142. Rejected removals, above and
                        // below, go to the log as plain messages instead.
                        if (isUpdated && !isValid)
                            l.add(new JALBENO.Common.ConnectorException(-142, "Cannot add assignment. Project ID: " + prj.Url + ", Assignment: " + newAssignment.Entity.Id));
                    }
                }
                // Second pass: existing ids missing from the wanted list are removed. Entities
                // handled above are skipped here because their ids are in the wanted list.
                foreach (Assignment crtAssignment in existingAssignments)
                    if (!wantedAssignments.Exists(delegate(Assignment o) { return o.Entity.Id == crtAssignment.Entity.Id; }))
                    {
                        bool isValid = false;
                        bool isUpdated = false;
                        bool wasLoggedOut = false;
                        do
                        {
                            try
                            {
                                SoapService.removeAssignment(prj.Url, Username, AuthenticationId, crtAssignment.Entity.Id, out isValid, out isUpdated);
                                wasLoggedOut = false;
                            }
                            catch (System.Exception e)
                            {
                                if (!wasLoggedOut && isLoginNeeded(e))
                                {
                                    relogin();
                                    wasLoggedOut = true;
                                }
                                else
                                {
                                    l.add(getConnectorException(e));
                                    wasLoggedOut = false;
                                }
                            }
                        } while (wasLoggedOut);
                        if (isUpdated && !isValid)
                            l.add("Cannot remove assignment. Project ID: " + prj.Url + ", Assignment: " + crtAssignment.Entity.Id);
                    }
            }
        }

        #endregion
        #region reviewable docs and files
        /// <summary>
        /// Uploads a local XML file, sets its title, then reads the service's XML reply for the
        /// extra files it needs. draftUrl receives the service's draft id, and doc.Url is rewritten
        /// from it. requiredFiles lists the needed files with their upload names.
        /// </summary>
        internal void uploadReviewableDoc(Project prj, Document doc, out string draftUrl, out List<Document> requiredFiles)
        {
            using (Log l = new Log("Uploading reviewable doc..."))
            {
                JALBENO.ReviewerWS.UploadResult res = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        // The file is read inside the try, so a read error is caught by the loop
                        // as well. isLoginNeeded is false for it, and it is logged through
                        // getConnectorException, usually as code -1. A retry after a 401 reads the
                        // file again.
                        byte[] content = File.ReadAllBytes(doc.FullLocalName);
                        res = SoapService.uploadXMLDocument(prj.Url, Username, AuthenticationId, doc.Url, content, doc.FullLocalName);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                // Assigned before the result check, so callers always get a non-null list, which
                // is empty on failure.
                requiredFiles = new List<Document>();

                // A reply without a specified resultValue counts as success. Only a specified
                // non-zero value, or no reply at all, is treated as a failure.
                if (res == null || (res.resultValueSpecified && res.resultValue != 0))
                {
                    l.add(new JALBENO.Common.ConnectorException(-150, "Cannot upload document '" + doc.FullLocalName + "' to project '" + prj.Id + "'"));
                    if (res != null)
                    {
                        l.add(new JALBENO.Common.ConnectorException(-150, "Reviewer upload error code: '" + res.resultValue + "'"));
                        l.add("Reviewer debug info: " + res.xmlDocument);
                    }
                    draftUrl = null;
                    return;
                }

                draftUrl = res.draftID;
                // doc.Url becomes the draft id minus its last two path segments. Example:
                // "p/docs/12/drafts/3" becomes "p/docs/12/drafts" and then "p/docs/12". Each step
                // needs at least one '/', or Substring throws ArgumentOutOfRangeException.
                doc.Url = draftUrl.Substring(0, draftUrl.LastIndexOf('/'));
                doc.Url = doc.Url.Substring(0, doc.Url.LastIndexOf('/'));

                bool isValid = false;
                bool isUpdated = false;
                wasLoggedOut = false;
                do
                {
                    try
                    {
                        // The title is set on the shortened doc.Url, not on the draft id. A
                        // failure here is only logged, and the reply is still parsed below.
                        SoapService.setDocumentTitle(prj.Url, Username, AuthenticationId, doc.Url, doc.Title, out isValid, out isUpdated);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);

                if (isUpdated && !isValid)
                    l.add(new JALBENO.Common.ConnectorException(-152, "Cannot set document name to '" + doc.Name + "' for document '" + doc.FullLocalName + "' in project '" + prj.Id + "'"));



                XmlDocument resultXML = new XmlDocument();
                // With no resolver, DTDs and external entities referenced in the reply are not
                // fetched while it loads.
                resultXML.XmlResolver = null;
                resultXML.Load(new StringReader(res.xmlDocument));

                // Elements are matched by local name anywhere in the document, so namespaces in
                // the reply do not matter. The UploadFiles element and its has attribute must
                // exist, or the next statement throws NullReferenceException.
                XmlNode filesNode = resultXML.SelectSingleNode("//*[local-name()='UploadFiles']");

                string hasFiles = filesNode.Attributes.GetNamedItem("has").Value;

                // The comparison is ordinal and case-sensitive, so "True" or "TRUE" is read as no
                // required files.
                if (hasFiles.Equals("true"))
                {
                    filesNode = resultXML.SelectSingleNode("//*[local-name()='Files']");
                    // If has is "true" but no Files element exists, -153 is logged and the method
                    // returns with requiredFiles still empty.
                    if (filesNode == null)
                    {
                        l.add(new JALBENO.Common.ConnectorException(-153, "Cannot find required files for uploaded doc '" + doc.Url + "' in project '" + prj.Id + "'"));
                        return;
                    }
                    string rootPath = filesNode.Attributes.GetNamedItem("rootPath").Value;

                    // '//' scans the whole document even from the root element, so every File
                    // element in the reply is collected, wherever it sits.
                    XmlNodeList xmlFilesList = resultXML.DocumentElement.SelectNodes("//*[local-name()='File']");
                    foreach (XmlNode fileNode in xmlFilesList)
                    {
                        // Each File's uploadName attribute becomes the Url. The value of its first
                        // child, which is the text when that child is a text node, becomes the
                        // Name.
                        string fileUrl = fileNode.Attributes.GetNamedItem("uploadName").Value;
                        string local = fileNode.FirstChild.Value;
                        requiredFiles.Add(new Document() { Name = local, Url = fileUrl });
                    }
                }
            }
        }

        /// <summary>
        /// Takes the project id string directly rather than a Project.
        /// </summary>
        internal void releaseProjectForReview(string prjId)
        {
            using (Log l = new Log("Releasing project..."))
            {
                bool isValid = false;
                bool isUpdated = false;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        SoapService.releaseProject(prjId, Username, AuthenticationId, out isValid, out isUpdated);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                // Unlike most methods here, this checks isValid alone. A call that threw leaves
                // isValid false, so it is logged as -160 in addition to the earlier error.
                if (!isValid)
                    l.add(new JALBENO.Common.ConnectorException(-160, "Cannot release project for review. Project ID: " + prjId));
            }
        }
        #endregion
        #region users
        /// <summary>
        /// Fetches users by passing an empty string and "active", then maps each to a User keyed by
        /// username. getUser, updateAssignmentUsers and the group methods call this again on each
        /// use, so every lookup makes a fresh request.
        /// </summary>
        public List<User> getUsers()
        {
            using (Log l = new Log("Getting users..."))
            {
                JALBENO.ReviewerWS.ReviewerUser[] users = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        users = SoapService.getUsers(Username, AuthenticationId, string.Empty, "active");
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                List<User> result = new List<User>(users == null ? 0 : users.Length);

                if (users != null)
                    foreach (JALBENO.ReviewerWS.ReviewerUser rUser in users)
                    {
                        // FullName joins the first and last names with one space. C# concatenation
                        // treats a null part as empty, so firstName "A" with a null lastName gives
                        // "A ".
                        User user = new User(rUser.username)
                        {
                            Email = rUser.email,
                            FullName = rUser.firstName + " " + rUser.lastName,
                            Role = rUser.roleid,
                            Description = rUser.description
                        };
                        result.Add(user);
                    }
                return result;
            }
        }

        /// <summary>
        /// Returns null for a null or empty name without any request. Otherwise it loads the full
        /// user list and matches Id exactly, case included, returning null when nothing matches.
        /// </summary>
        public User getUser(string username)
        {
            using (Log l = new Log("Retreving user..."))
            {
                if (string.IsNullOrEmpty(username))
                    return null;

                List<User> users = getUsers();
                return users.Find(delegate(User o) { return o.Id == username; });
            }
        }

        /// <summary>
        /// Replaces each assignment's Entity with the full User whose Id matches, using a single
        /// getUsers call for the whole list. Entities with no match keep the id-only object that
        /// updateAssignments created.
        /// </summary>
        public void updateAssignmentUsers(List<Assignment> assignmentList)
        {
            using (Log l = new Log("Updating assignment users..."))
            {
                if (assignmentList == null || assignmentList.Count == 0)
                    return;

                List<User> users = getUsers();
                User user;
                foreach (Assignment assignment in assignmentList)
                {
                    // Matching is by Id only, so any entity whose Id equals an active username is
                    // replaced, a Group included.
                    user = users.Find(delegate(User o) { return o.Id == assignment.Entity.Id; });
                    if (user != null)
                        assignment.Entity = user;
                }
            }
        }

        #endregion
        #region ids, urls

        /// <summary>
        /// Links the project to a document's external id in the shared trace format. The link is
        /// tagged Primary or Associated by casting the Project.IdRole value to int. Only thrown
        /// errors reach the log; the isValid and isUpdated results are left unread.
        /// </summary>
        internal void setProjectExternalId(Project prj, Document doc, bool primaryRole)
        {
            using (Log l = new Log("Setting project external id..."))
            {
                bool isValid = false;
                bool isUpdated = false;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        // The trace id is built inside the loop from doc.FromCMS,
                        // doc.ReviewingType and doc.Id, in the same form that
                        // getProjectsByExternalId sends.
                        string externalProjectTraceId = (doc.FromCMS ? "CMS:" : string.Empty) + doc.ReviewingType + "|" + doc.Id;
                        SoapService.setProjectExternalId(Username, AuthenticationId, prj.Url, externalProjectTraceId, (int)(primaryRole ? Project.IdRole.Primary : Project.IdRole.Associated), true, out isValid, out isUpdated);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
            }
        }

        /// <summary>
        /// Sets prj.ManagementUrl to the service's logged-in project URL followed by "&amp;userId="
        /// and "&amp;authId=" with the current session values. The token is the one held at this
        /// moment, so a later relogin does not update a stored ManagementUrl. When the call fails,
        /// ManagementUrl is left unchanged.
        /// </summary>
        internal void updateProjectUrl(Project prj)
        {
            using (Log l = new Log("Updating project URL..."))
            {
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        prj.ManagementUrl = SoapService.getLoggedInProjectURL(Username, AuthenticationId, prj.Url) + "&userId=" + Username + "&authId=" + AuthenticationId;
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
            }
        }

        #endregion
        #endregion

        #region Private methods
        #region project

        /// <summary>
        /// Copies one service project record onto prj and fills a default for each optional field
        /// the service marks as not specified. defaultReviewingType is used only when the record
        /// has no primary external id; otherwise the type and CMS flag are parsed from that id.
        /// </summary>
        private void updateProject(Project prj, JALBENO.ReviewerWS.ExternalProjectInfo extPrjInfo, string defaultReviewingType)
        {
            using (Log l = new Log("Updating project..."))
            {
                prj.Name = extPrjInfo.title;
                prj.Url = extPrjInfo.projectURL;
                // -1 marks an unknown cycle, and later calls send it to the service as it is.
                prj.CycleNumber = (extPrjInfo.cycleNumberSpecified ? extPrjInfo.cycleNumber : -1);
                if (extPrjInfo.firstPrimaryExternalId == null)
                    prj.ReviewingType = defaultReviewingType;
                else
                {
                    string externalProjectTraceID = extPrjInfo.firstPrimaryExternalId;
                    // Only the first '|' splits the id. Example: "CMS:topic|42" sets FromCMS,
                    // ReviewingType "topic" and FirstPrimaryExternalId "42". An id with no '|',
                    // such as "x42", becomes the whole id and leaves ReviewingType and FromCMS
                    // untouched.
                    int sep = externalProjectTraceID.IndexOf("|");
                    if (sep != -1)
                    {
                        string reviewingType = externalProjectTraceID.Substring(0, sep);
                        // FromCMS is only ever set to true here, never reset. A Project reused for
                        // a non-CMS record therefore keeps an earlier true value.
                        if (reviewingType.StartsWith("CMS:"))
                        {
                            prj.FromCMS = true;
                            reviewingType = reviewingType.Remove(0, 4);
                        }
                        prj.ReviewingType = reviewingType;
                        externalProjectTraceID = externalProjectTraceID.Substring(sep + 1);
                    }
                    prj.FirstPrimaryExternalId = externalProjectTraceID;
                }
                // A missing role becomes NotAvailable. Other text is parsed by member name,
                // ignoring case, and throws if it is neither a member name nor a number.
                prj.LookupExternalIdRole = (Project.IdRole)Enum.Parse(typeof(Project.IdRole), (extPrjInfo.externalIdRole == null ? "NotAvailable" : extPrjInfo.externalIdRole), true);
                // Owner only when owner is both specified and true; anything else, an unspecified
                // flag included, counts as Reviewer.
                prj.MyRole = ((extPrjInfo.ownerSpecified && extPrjInfo.owner) ? Project.UserRole.Owner : Project.UserRole.Reviewer);
                prj.TotalDocuments = (extPrjInfo.totalDocumentsSpecified ? extPrjInfo.totalDocuments : 0);
                prj.CompletedReviews = (extPrjInfo.completedReviewsSpecified ? extPrjInfo.completedReviews : 0);
                prj.TotalCycleDocuments = (extPrjInfo.totalImportedDocumentsSpecified ? extPrjInfo.totalImportedDocuments : 0);
                // When the cycle state is absent, it falls back to NotAvailable. A state code that
                // ProjectState does not have makes Enum.Parse throw.
                prj.State = (Project.ProjectState)Enum.Parse(typeof(Project.ProjectState), (extPrjInfo.cycleStateSpecified ? extPrjInfo.cycleState.ToString() : "NotAvailable"), true);
                // Example: with no cycle state and totalImportedDocuments 3, the state is first
                // NotAvailable and then becomes Preparing.
                if (prj.State == Project.ProjectState.NotAvailable && prj.TotalCycleDocuments > 0)
                    prj.State = Project.ProjectState.Preparing;
                // dueDate is nullable. When it is absent, DueDateEnabled is false and DueDate gets
                // the current local time as a placeholder, which uploadProjectInfo never sends
                // while the flag is false.
                prj.DueDateEnabled = extPrjInfo.dueDate != null;
                prj.DueDate = ((prj.DueDateEnabled) ? extPrjInfo.dueDate.Value.ToLocalTime() : DateTime.Now);
                prj.Instructions = extPrjInfo.reviewerMessage;
                // uploadProjectInfo sends Instructions as stored, so the converted line breaks are
                // what goes back to the service.
                if (prj.Instructions != null && prj.Instructions.Contains("\n"))
                    prj.Instructions = prj.Instructions.Replace("\n", Environment.NewLine);
            }
        }

        /// <summary>
        /// Lists the projects the logged-in user owns, each mapped through updateProject with no
        /// fallback reviewing type. A failed call yields an empty list.
        /// </summary>
        public List<Project> getMyProjects()
        {
            using (Log l = new Log())
            {
                JALBENO.ReviewerWS.ExternalProjectInfo[] externalProjectInfos = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        externalProjectInfos = SoapService.getOwnerProjectInfos(Username, AuthenticationId);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                List<Project> prjList = new List<Project>((externalProjectInfos == null ? 0 : externalProjectInfos.Length));

                if (externalProjectInfos != null)
                    foreach (JALBENO.ReviewerWS.ExternalProjectInfo prjInfo in externalProjectInfos)
                    {
                        Project project = new Project();
                        updateProject(project, prjInfo, null);
                        prjList.Add(project);
                    }
                return prjList;
            }
        }

        /// <summary>
        /// Asks the service to move the project to its next cycle, logging isUpdated true with
        /// isValid false as -260. prj.CycleNumber is not refreshed here, so it holds the old cycle
        /// until the project is reloaded.
        /// </summary>
        internal void endReview(Project prj)
        {
            using (Log l = new Log("Ending review..."))
            {
                bool isValid = false;
                bool isUpdated = false;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        SoapService.proceedNextCycle(prj.Url, Username, AuthenticationId, out isValid, out isUpdated);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                if (isUpdated && !isValid)
                    l.add(new JALBENO.Common.ConnectorException(-260, "Cannot end reviewing for project '" + prj.Url + "'"));
            }
        }

        /// <summary>
        /// Exports the package for the project's current CycleNumber and writes it to
        /// packageFullName, replacing any existing file. An empty but non-null array writes an
        /// empty file.
        /// </summary>
        internal void downloadProjectPackage(Project prj, string packageFullName)
        {
            using (Log l = new Log("Downloading project package..."))
            {
                byte[] content = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        content = SoapService.exportProjectPackage(prj.Url, Username, AuthenticationId, prj.CycleNumber, true);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                // A failed call was logged above; nothing is written for it.
                if (content == null) throw new JALBENO.Common.ConnectorException(-270, "Cannot download project package. Project ID: " + prj.Url);
                File.WriteAllBytes(packageFullName, content);
            }
        }

        /// <summary>
        /// Rebuilds Documents from the service's ordered document list, and Attachments from the
        /// cycle attachment list, both for prj.CycleNumber. Primary-type attachments are also
        /// merged into MainDocuments by Id.
        /// </summary>
        internal void updateProjectFiles(Project prj)
        {
            using (Log l = new Log("Updating project files..."))
            {
                JALBENO.ReviewerWS.ExternalDocumentInfo[] documents = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        documents = SoapService.getDocumentOrder(prj.Url, Username, AuthenticationId, prj.CycleNumber, true);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                // Documents and Attachments are replaced on each call and stay empty after a
                // failed request. MainDocuments is not reset, so entries from earlier calls remain
                // and are updated by Id.
                prj.Documents = new List<JALBENO.Connector.Document>();
                if (documents != null)
                {
                    prj.Documents.Capacity = documents.Length;
                    // Every listed document is marked Reviewable, and its title fills both Name
                    // and Title.
                    foreach (JALBENO.ReviewerWS.ExternalDocumentInfo document in documents)
                        prj.Documents.Add(new JALBENO.Connector.Document() { Name = document.title, Title = document.title, Reviewable = true, Url = document.documentURL });
                }
                JALBENO.ReviewerWS.AttachmentInfo[] attachments = null;
                wasLoggedOut = false;
                do
                {
                    try
                    {
                        attachments = SoapService.getProjectCycleAttachmentInfo(prj.Url, Username, AuthenticationId, prj.CycleNumber, true);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                prj.Attachments = new List<JALBENO.Connector.Document>();
                if (attachments != null)
                {
                    prj.Attachments.Capacity = attachments.Length;
                    foreach (JALBENO.ReviewerWS.AttachmentInfo attachment in attachments)
                    {
                        JALBENO.Connector.Document doc = new JALBENO.Connector.Document() { Name = attachment.filename, Title = attachment.filename, Description = attachment.description, Url = attachment.location };
                        // A reviewable attachment whose Id matches a listed document only copies
                        // its Description there. With no match it is not added to either list,
                        // though the Primary check below still applies.
                        if (doc.Reviewable)
                        {
                            Document crtDoc = prj.Documents.Find(delegate(JALBENO.Connector.Document o)
                            {
                                return o.Id == doc.Id;
                            });
                            if (crtDoc != null)
                                crtDoc.Description = doc.Description;
                        }
                        else
                            prj.Attachments.Add(doc);
                        // This check is independent of the one above, so a Primary attachment can
                        // update a document and also be merged into MainDocuments. An existing
                        // MainDocuments entry with the same Id only receives the new Description.
                        if (doc.Type == Document.Types.Primary)
                        {
                            Document crtDoc = prj.MainDocuments.Find(delegate(JALBENO.Connector.Document d)
                            {
                                return d.Id == doc.Id;
                            });
                            if (crtDoc != null)
                                crtDoc.Description = doc.Description;
                            else
                                prj.MainDocuments.Add(doc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls the service's resumeProject for the project and logs a reply with isUpdated true
        /// and isValid false as -290.
        /// </summary>
        internal void returnToReviewing(Project prj)
        {
            using (Log l = new Log("Returning to authoring..."))
            {
                bool isValid = false;
                bool isUpdated = false;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        SoapService.resumeProject(prj.Url, Username, AuthenticationId, out isValid, out isUpdated);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                if (isUpdated && !isValid)
                    l.add(new JALBENO.Common.ConnectorException(-290, "Cannot resume project '" + prj.Url + "'"));
            }
        }
        #endregion
        #region files & documents

        /// <summary>
        /// Works like getMyProjects, but asks the service to leave out projects linked to the given
        /// trace id, built as in getProjectsByExternalId. Example: fromCMS false, docType "map" and
        /// id "7" send "map|7".
        /// </summary>
        internal List<Project> getMyProjectsNotContainingId(string externalId, string docType, bool fromCMS)
        {
            using (Log l = new Log())
            {
                JALBENO.ReviewerWS.ExternalProjectInfo[] externalProjectInfos = null;
                bool wasLoggedOut = false;
                string externalProjectTraceId = (fromCMS ? "CMS:" : string.Empty) + docType + "|" + externalId;
                do
                {
                    try
                    {
                        externalProjectInfos = SoapService.getOwnerProjectInfosOmitExternalId(Username, AuthenticationId, externalProjectTraceId);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                List<Project> prjList = new List<Project>((externalProjectInfos == null ? 0 : externalProjectInfos.Length));

                if (externalProjectInfos != null)
                    foreach (JALBENO.ReviewerWS.ExternalProjectInfo prjInfo in externalProjectInfos)
                    {
                        Project project = new Project();
                        updateProject(project, prjInfo, null);
                        prjList.Add(project);
                    }
                return prjList;
            }
        }

        /// <summary>
        /// Reads doc.FullLocalName and uploads the bytes as a binary file of the document at
        /// docUrl, with doc.Url as the name sent to the service. A reply with isUpdated true and
        /// isValid false is logged as -310.
        /// </summary>
        internal void uploadRequiredFile(Project prj, string docUrl, Document doc)
        {
            using (Log l = new Log("Uploading required file..."))
            {
                bool isValid = false;
                bool isUpdated = false;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        // As in uploadReviewableDoc, a file read error is caught by the loop and
                        // logged rather than thrown, and a retry reads the file again.
                        byte[] content = File.ReadAllBytes(doc.FullLocalName);
                        SoapService.uploadBinaryFile(prj.Url, Username, AuthenticationId, docUrl, content, doc.Url, out isValid, out isUpdated);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                if (isUpdated && !isValid)
                    l.add(new JALBENO.Common.ConnectorException(-310, "Cannot upload binary required file '" + doc.Name + "' to project '" + prj.Id + "'"));
            }
        }

        /// <summary>
        /// Asks the service to process the draft at draftUrl. The call returns nothing, so only
        /// thrown errors are logged.
        /// </summary>
        internal void finishUploadXmlFile(Project prj, string draftUrl)
        {
            using (Log l = new Log("Finishing reviewable doc upload..."))
            {
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        SoapService.processUploadedDraft(prj.Url, Username, AuthenticationId, draftUrl);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
            }
        }

        /// <summary>
        /// This method and uploadPDF both delegate to uploadFile; they differ only in the role
        /// string passed to the service.
        /// </summary>
        internal void uploadAttachment(Project prj, Document doc)
        {
            using (Log l = new Log("Uploading attachment..."))
                uploadFile(prj, doc, "XMUAR");
        }

        /// <summary>
        /// Follows the same path as uploadAttachment with the role "PDF". The Log opened here wraps
        /// the one that uploadFile opens.
        /// </summary>
        internal void uploadPDF(Project prj, Document pdf)
        {
            using (Log l = new Log("Uploading PDF..."))
                uploadFile(prj, pdf, "PDF");
        }

        /// <summary>
        /// Attaches a local file to the project's current cycle with a name, description and role,
        /// and stores the returned location in doc.Url.
        /// </summary>
        private void uploadFile(Project prj, Document doc, string role)
        {
            using (Log l = new Log("Upload file..."))
            {
                string url = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        // Logged inside the loop, so a retry after a 401 logs the description
                        // twice.
                        l.add("Description: [" + doc.Description + "]");
                        byte[] content = File.ReadAllBytes(doc.FullLocalName);
                        url = SoapService.attachFileToProjectCycle(prj.Url, Username, AuthenticationId, prj.CycleNumber, true, content, doc.Name, doc.Description, role);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                // doc.Url is assigned even when url is null, so a failed attach clears any earlier
                // location after -350 is logged.
                if (url == null)
                    l.add(new JALBENO.Common.ConnectorException(-350, "Cannot attach file '" + doc.FullLocalName + "' to project '" + prj.Id + "'"));
                doc.Url = url;
            }
        }

        /// <summary>
        /// Returns the service's manifest text for the project, passing serverUrl and urlPrefix
        /// through. When the call fails or returns nothing, it returns null after logging -360.
        /// </summary>
        internal string getPdfProducingManifest(Project prj, string serverUrl, string urlPrefix)
        {
            using (Log l = new Log("Getting PDF producing manifest..."))
            {
                string manifest = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        manifest = SoapService.getManifest(prj.Url, Username, AuthenticationId, serverUrl, urlPrefix);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                if (manifest == null)
                    l.add(new JALBENO.Common.ConnectorException(-360, "Cannot get the PDF producing manifest for project '" + prj.Id + "'"));
                return manifest;
            }
        }

        /// <summary>
        /// Asks the service to end the project and logs isUpdated true with isValid false as -370.
        /// The Project object itself is not changed.
        /// </summary>
        internal void endProject(Project prj)
        {
            using (Log l = new Log("Ending project..."))
            {
                bool isValid = false;
                bool isUpdated = false;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        SoapService.endProject(prj.Url, Username, AuthenticationId, out isValid, out isUpdated);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                if (isUpdated && !isValid)
                    l.add(new JALBENO.Common.ConnectorException(-370, "Failed to set project '" + prj.Id + "' state to ended"));
            }
        }

        /// <summary>
        /// Fetches the attachment by its Url and writes it to FullLocalName, replacing any existing
        /// file. A null result, which a logged failure also leaves, throws -355 before anything is
        /// written.
        /// </summary>
        internal void downloadAttachment(Project prj, Document attachment)
        {
            using (Log l = new Log("Downloading attachment..."))
            {
                byte[] content = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        content = SoapService.getAttachment(prj.Url, Username, AuthenticationId, attachment.Url);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                if (content == null) throw new JALBENO.Common.ConnectorException(-355, "Cannot download attachment '" + attachment.Url + "'");
                File.WriteAllBytes(attachment.FullLocalName, content);
            }
        }

        /// <summary>
        /// Rebuilds prj.ExternalIds from every trace linked to the project, keyed by the id without
        /// its type prefix. A failed call leaves the dictionary empty.
        /// </summary>
        internal void updateExternalIds(Project prj)
        {
            using (Log l = new Log("Updating external IDs..."))
            {
                JALBENO.ReviewerWS.ExternalProjectTrace[] traces = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        traces = SoapService.getExternalProjectTracesForProject(Username, AuthenticationId, prj.Url);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                prj.ExternalIds = new Dictionary<string, Project.IdRole>();
                if (traces != null)
                    foreach (JALBENO.ReviewerWS.ExternalProjectTrace trace in traces)
                    {
                        string externalId = trace.externalId;
                        Project.IdRole role = Project.IdRole.NotAvailable;
                        if (trace.roleSpecified)
                        {
                            // The role constants sent with each trace are checked first. Only when
                            // they are unspecified or do not match is the raw role compared with
                            // the local Project.IdRole numbers. A role that matches nothing stays
                            // NotAvailable.
                            if (trace.pRIMARY_ID_ROLESpecified && trace.role == trace.pRIMARY_ID_ROLE)
                                role = Project.IdRole.Primary;
                            else
                                if (trace.aSSOCIATED_ID_ROLESpecified && trace.role == trace.aSSOCIATED_ID_ROLE)
                                    role = Project.IdRole.Associated;
                                else
                                    if (trace.role == (int)Project.IdRole.Primary)
                                        role = Project.IdRole.Primary;
                                    else
                                        if (trace.role == (int)Project.IdRole.Associated)
                                            role = Project.IdRole.Associated;
                        }
                        // Example: traces "CMS:topic|42" (primary) and then "map|42" (associated)
                        // both reduce to "42". The first is stored as Primary and the second is
                        // skipped as a duplicate. FromCMS becomes true, and ReviewingType becomes
                        // "topic" if it was empty.
                        if (externalId.Contains("|"))
                        {
                            int sep = externalId.IndexOf("|");
                            string reviewingType = externalId.Substring(0, sep);
                            if (reviewingType.StartsWith("CMS:"))
                            {
                                prj.FromCMS = true;
                                reviewingType = reviewingType.Remove(0, 4);
                            }
                            if (string.IsNullOrEmpty(prj.ReviewingType))
                                prj.ReviewingType = reviewingType;
                            externalId = externalId.Substring(sep + 1);
                        }
                        // Duplicates keep the first trace's role. The dictionary uses the default
                        // ordinal, case-sensitive string keys.
                        if( !prj.ExternalIds.ContainsKey(externalId) )
                            prj.ExternalIds.Add(externalId, role);
                    }
            }
        }
        #endregion
        #region login

        /// <summary>
        /// Reads the text before the first ':' of the message and treats exactly "401" as a lost
        /// session. Example: "401: session expired" gives true. "401 Unauthorized" gives false
        /// because it has no colon, and " 401:x" gives false because of its leading space.
        /// </summary>
        private bool isLoginNeeded(Exception e)
        {

            string errorString = e.Message.Contains(":") ? e.Message.Substring(0, e.Message.IndexOf(':')) : String.Empty;
            return errorString == "401";
        }

        /// <summary>
        /// Splits messages of the form "code:text" into an int code and the text after the first
        /// colon, keeping any leading space. Example: "500: Server error" gives 500 and " Server
        /// error". With no colon, Substring(0, -1) throws; with a non-numeric prefix, int.Parse
        /// throws. Both are caught and give -1 with the whole message as the description.
        /// </summary>
        private JALBENO.Common.ConnectorException getConnectorException(Exception e)
        {
            int error;
            try
            {
                error = int.Parse(e.Message.Substring(0, e.Message.IndexOf(':')));
            }
            catch 
            {
                error = -1;
            }
            string description = (error != -1) ? e.Message.Substring(e.Message.IndexOf(':') + 1) : e.Message;
            return new JALBENO.Common.ConnectorException(error, description);
        }

        /// <summary>
        /// Repeats login with the stored credentials. A failure throws -380, -381 or the service's
        /// exception, which escapes from the catch block of whichever retry loop called it.
        /// </summary>
        private void relogin()
        {
            login(Username, Password);
        }
        #endregion
        #region document status, deletion
        /// <summary>
        /// Returns the service's status number for a trace id built as elsewhere, without
        /// interpreting it. -390 is thrown whenever isSet is false, including after a logged failed
        /// call that never set it.
        /// </summary>
        internal int getDocumentStatus(string externalId, string docType, bool fromCMS)
        {
            using (Log l = new Log())
            {
                bool wasLoggedOut = false;
                int docStatus = -1;
                bool isSet = false;
                string externalProjectTraceId = (fromCMS ? "CMS:" : string.Empty) + docType + "|" + externalId;
                do
                {
                    try
                    {
                        SoapService.getExternalIdRecordStatus(Username, AuthenticationId, externalProjectTraceId, out docStatus, out isSet);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                if (!isSet)
                    throw new JALBENO.Common.ConnectorException(-390, "Cannot retrieve document status for external id '" + externalProjectTraceId + "'");

                return docStatus;
            }
        }

        /// <summary>
        /// Removes a document from the project using both its document URL and its draft URL. A
        /// reply with isUpdated true and isValid false is logged as -400, naming the draft URL.
        /// </summary>
        internal void deleteDocument(Project prj, string docUrl, string draftUrl)
        {
            using (Log l = new Log("Deleting document..."))
            {
                bool isValid = false;
                bool isUpdated = false;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        SoapService.removeDocument(prj.Url, Username, AuthenticationId, docUrl, draftUrl, out isValid, out isUpdated);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                if (isUpdated && !isValid)
                    l.add(new JALBENO.Common.ConnectorException(-400, "Cannot remove document. Draft URL: " + draftUrl));
            }
        }

        /// <summary>
        /// Detaches one attachment by its URL; a reply with isUpdated true and isValid false is
        /// logged as -410.
        /// </summary>
        internal void deleteAttachment(Project prj, string attUrl)
        {
            using (Log l = new Log("Deleting attachment..."))
            {
                bool isValid = false;
                bool isUpdated = false;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        SoapService.detachAttachment(prj.Url, Username, AuthenticationId, attUrl, out isValid, out isUpdated);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);

                if (isUpdated && !isValid)
                    l.add(new JALBENO.Common.ConnectorException(-410, "Cannot remove attachment. URL: " + attUrl));
            }
        }

        /// <summary>
        /// Detaches every attachment of the project's current CycleNumber in one call. A rejected
        /// reply is logged as -420 with that cycle number.
        /// </summary>
        internal void deleteAllAttachments(Project prj)
        {
            using (Log l = new Log("Deleting all attachments..."))
            {
                bool isValid = false;
                bool isUpdated = false;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        SoapService.detachCycleAttachments(prj.Url, Username, AuthenticationId, prj.CycleNumber, true, out isValid, out isUpdated);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                if (isUpdated && !isValid)
                    l.add(new JALBENO.Common.ConnectorException(-420, "Cannot remove attachments for cycle " + prj.CycleNumber));
            }
        }
        #endregion

        #region groups
        #region getGroups
        /// <summary>
        /// Lists group names from the service and wraps each in a Group with only its id set,
        /// returning an empty list on failure. getUserGroups resolves its names against this list.
        /// </summary>
        public List<Group> getGroups()
        {
            using (Log l = new Log("Getting groups..."))
            {
                string[] groups = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        groups = SoapService.getExistingUserGroups(Username, AuthenticationId, true, true);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                List<Group> result = new List<Group>(groups == null ? 0 : groups.Length);

                if (groups != null)
                    foreach (string group in groups)
                    {
                        Group g = new Group(group);
                        result.Add(g);
                    }
                return result;
            }
        }
        #endregion        

        #region getGroupUsers
        /// <summary>
        /// Gets a group's member names, then resolves them against getUsers, so each call makes two
        /// requests. Members missing from that list are left out and noted with a plain log
        /// message. The result keeps the service's order.
        /// </summary>
        public List<User> getGroupUsers(string groupId)
        {
            using (Log l = new Log("Getting group users..."))
            {
                string[] groupUsers = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        groupUsers = SoapService.getUserGroupMembers(Username, AuthenticationId, groupId);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                List<User> result = new List<User>(groupUsers == null ? 0 : groupUsers.Length);
                // Runs even when groupUsers is null, in which case there is nothing to resolve.
                List<User> allUsers = getUsers();


                if (groupUsers != null)
                    foreach (string userName in groupUsers)
                    {
                        User user = allUsers.Find(o => o.Id == userName);
                        if (user == null)
                            l.add("User '" + userName + "' not found in active user list");
                        else
                            result.Add(user);
                    }
                return result;
            }
        }
        #endregion

        #region getUserGroups
        /// <summary>
        /// Gets the names of the groups the user is enrolled in and resolves them against
        /// getGroups. Names missing from that list are logged as -451 exceptions, not as plain
        /// messages as in getGroupUsers.
        /// </summary>
        public List<Group> getUserGroups(string userId)
        {
            using (Log l = new Log("Getting user groups..."))
            {
                string[] userGroups = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        userGroups = SoapService.getUserGroupEnrollment(Username, AuthenticationId, userId, true, true);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                List<Group> result = new List<Group>(userGroups == null ? 0 : userGroups.Length);
                List<Group> allGroups = getGroups();


                if (userGroups != null)
                    foreach (string groupName in userGroups)
                    {
                        Group group = allGroups.Find(o => o.Id == groupName);
                        if (group == null)
                            l.add(new JALBENO.Common.ConnectorException(-451, "Group '" + groupName + "' not found in active group list"));
                        else
                            result.Add(group);
                    }
                return result;
            }
        }
        #endregion

        #region getAssignedGroupUsers
        /// <summary>
        /// Works like getGroupUsers, but the member names come from getLatestCycleGroupMembers for
        /// this project and group. Each name is resolved against the user list from getUsers.
        /// </summary>
        public List<User> getAssignedGroupUsers(Project prj, string groupId)
        {
            using (Log l = new Log("Getting assigned group users..."))
            {
                string[] groupUsers = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        groupUsers = SoapService.getLatestCycleGroupMembers(Username, AuthenticationId, prj.Url, groupId);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                List<User> result = new List<User>(groupUsers == null ? 0 : groupUsers.Length);
                List<User> allUsers = getUsers();


                if (groupUsers != null)
                    foreach (string userName in groupUsers)
                    {
                        User user = allUsers.Find(o => o.Id == userName);
                        if (user == null)
                            l.add("User '" + userName + "' not found in active user list");
                        else
                            result.Add(user);
                    }
                return result;
            }
        }
        #endregion

        #region getGroupDescription
        /// <summary>
        /// Returns the service's description text for the group, or null after a logged failure.
        /// The returned text is passed back without any check.
        /// </summary>
        public string getGroupDescription(string groupId)
        {
            using (Log l = new Log("Getting group description..."))
            {
                string groupDescription = null;
                bool wasLoggedOut = false;
                do
                {
                    try
                    {
                        groupDescription = SoapService.getGroupDescription(Username, AuthenticationId, groupId);
                        wasLoggedOut = false;
                    }
                    catch (System.Exception e)
                    {
                        if (!wasLoggedOut && isLoginNeeded(e))
                        {
                            relogin();
                            wasLoggedOut = true;
                        }
                        else
                        {
                            l.add(getConnectorException(e));
                            wasLoggedOut = false;
                        }
                    }
                } while (wasLoggedOut);
                return groupDescription;
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
