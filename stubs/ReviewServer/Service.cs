// The operations of the stand-in review server. Each one reads its arguments by local element
// name from the request's operation element, works on the Store, and gives the child elements
// of the <OPResponse> element: one <return> per value, or none.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace ReviewServer
{
    internal class Service
    {
        public static readonly XNamespace Msg = "urn:ReviewerSOAPService";
        public static readonly XNamespace Types = "urn:ReviewerSOAPService:types";
        public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        private readonly Store store;

        public Service(Store store)
        {
            this.store = store;
        }

        /// <summary>
        /// Runs one operation. requestUrl is the URL the call came to; the management URL is
        /// built on it.
        /// </summary>
        public List<XElement> Call(string operation, XElement call, Uri requestUrl)
        {
            switch (operation)
            {
                case "login": return Login(call);
                case "getUsers": return GetUsers(call);
                case "getExistingUserGroups": return GetExistingUserGroups(call);
                case "getUserGroupMembers": return GetUserGroupMembers(call);
                case "getUserGroupEnrollment": return GetUserGroupEnrollment(call);
                case "getGroupDescription": return GetGroupDescription(call);
                case "createProject": return CreateProject(call);
                case "getProjectInfo": return GetProjectInfo(call);
                case "getOwnerProjectInfos": return GetOwnerProjectInfos(call, false);
                case "getOwnerProjectInfosOmitExternalId": return GetOwnerProjectInfos(call, true);
                case "getProjectInfosByExternalId": return GetProjectInfosByExternalId(call);
                case "updateProject": return UpdateProject(call, false);
                case "updateProjectWithTimezone": return UpdateProject(call, true);
                case "getLoggedInProjectURL": return GetLoggedInProjectUrl(call, requestUrl);
                case "releaseProject": return ReleaseProject(call);
                case "proceedNextCycle": return ProceedNextCycle(call);
                case "endProject": return EndProject(call);
                case "getAssignments": return GetAssignments(call);
                case "addAssignment": return AddAssignment(call);
                case "removeAssignment": return RemoveAssignment(call);
                case "getLatestCycleGroupMembers": return GetLatestCycleGroupMembers(call);
                case "setProjectExternalId": return SetProjectExternalId(call);
                case "getExternalProjectTracesForProject": return GetExternalProjectTraces(call);
                case "getExternalIdRecordStatus": return GetExternalIdRecordStatus(call);
                case "uploadXMLDocument": return UploadXmlDocument(call);
                case "uploadBinaryFile": return UploadBinaryFile(call);
                case "processUploadedDraft": return ProcessUploadedDraft(call);
                case "setDocumentTitle": return SetDocumentTitle(call);
                case "removeDocument": return RemoveDocument(call);
                case "getDocumentOrder": return GetDocumentOrder(call);
                case "exportProjectPackage": return ExportProjectPackage(call);
                case "getManifest": return GetManifest(call);
                case "attachFileToProjectCycle": return AttachFileToProjectCycle(call);
                case "getProjectCycleAttachmentInfo": return GetProjectCycleAttachmentInfo(call);
                case "getAttachment": return GetAttachment(call);
                case "detachAttachment": return DetachAttachment(call);
                case "detachCycleAttachments": return DetachCycleAttachments(call);
                default: throw new ServiceFault(501, "Operation '" + operation + "' is not provided");
            }
        }

        #region users and groups

        private List<XElement> Login(XElement call)
        {
            User user = store.FindUser(Arg(call, "username"));
            if (user == null || !user.Active || user.Password != Arg(call, "password"))
                throw new ServiceFault("Exception occurred while trying to invoke service method login");
            string authId = Guid.NewGuid().ToString();
            store.Sessions[user.Name] = authId;
            return Value(authId);
        }

        /// <summary>
        /// status "active" selects the active users, anything else gives all.
        /// </summary>
        private List<XElement> GetUsers(XElement call)
        {
            Authenticate(call);
            string status = Arg(call, "status");
            IEnumerable<User> users = store.Users;
            if (status == "active")
                users = users.Where(u => u.Active);
            return users.Select(u => Record(
                Field("description", u.Description),
                Field("email", u.Email),
                Field("firstName", u.FirstName),
                Field("lastName", u.LastName),
                Field("roleid", u.Role),
                Field("username", u.Name))).ToList();
        }

        private List<XElement> GetExistingUserGroups(XElement call)
        {
            Authenticate(call);
            bool activeOnly = Bool(call, "activeOnly") ?? false;
            return Values(store.Groups.Where(g => g.Active || !activeOnly).Select(g => g.Id));
        }

        private List<XElement> GetUserGroupMembers(XElement call)
        {
            Authenticate(call);
            return Values(GetGroup(Required(call, "groupId")).Members);
        }

        private List<XElement> GetUserGroupEnrollment(XElement call)
        {
            Authenticate(call);
            string userId = Required(call, "userId");
            if (store.FindUser(userId) == null)
                throw new ServiceFault(404, "Unknown user '" + userId + "'");
            bool activeOnly = Bool(call, "activeOnly") ?? false;
            return Values(store.Groups.Where(g => g.Members.Contains(userId) && (g.Active || !activeOnly)).Select(g => g.Id));
        }

        private List<XElement> GetGroupDescription(XElement call)
        {
            Authenticate(call);
            return Value(GetGroup(Required(call, "groupId")).Description);
        }

        #endregion
        #region projects

        private List<XElement> CreateProject(XElement call)
        {
            string user = Authenticate(call);
            Project project = store.CreateProject(Required(call, "name"), user);
            return Value(project.Url);
        }

        private List<XElement> GetProjectInfo(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, false);
            return new List<XElement> { ProjectInfo(project, project.GetCycle(Int(call, "cycle")), user, null) };
        }

        /// <summary>
        /// The caller's own projects; with omitTrace, only those that do not hold the trace id.
        /// </summary>
        private List<XElement> GetOwnerProjectInfos(XElement call, bool omitTrace)
        {
            string user = Authenticate(call);
            string externalId = omitTrace ? Required(call, "externalId") : null;
            return store.Projects
                .Where(p => p.Owner == user && (externalId == null || !p.Traces.Any(t => t.ExternalId == externalId)))
                .Select(p => ProjectInfo(p, p.Latest, user, null)).ToList();
        }

        /// <summary>
        /// The projects the caller owns or is assigned to that hold the trace id, each with the
        /// role the id has there.
        /// </summary>
        private List<XElement> GetProjectInfosByExternalId(XElement call)
        {
            string user = Authenticate(call);
            string externalId = Required(call, "externalId");
            List<XElement> result = new List<XElement>();
            foreach (Project project in store.Projects.Where(p => CanSee(p, user)))
            {
                Trace trace = project.Traces.FirstOrDefault(t => t.ExternalId == externalId);
                if (trace != null)
                    result.Add(ProjectInfo(project, project.Latest, user, trace.Role == 0 ? "Primary" : "Associated"));
            }
            return result;
        }

        /// <summary>
        /// Sets name, instructions and due date. An absent name keeps the title; absent
        /// instructions or date clear them. The due date is kept in UTC: the legacy form
        /// ("MMM dd yy") is server time, the other ("yyyy MM dd") is in the given time zone, or
        /// server time when there is none, or already UTC when convertToUTC is false.
        /// </summary>
        private List<XElement> UpdateProject(XElement call, bool withTimeZone)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, true);
            DateTime? due = ParseDueDate(Arg(call, "dueDate"), Arg(call, "dueTime"), withTimeZone ? "yyyy MM dd" : "MMM dd yy");
            if (due != null)
            {
                if (withTimeZone && Bool(call, "convertToUTC") == false)
                    due = DateTime.SpecifyKind(due.Value, DateTimeKind.Utc);
                else
                    due = ToUtc(due.Value, withTimeZone ? Arg(call, "timeZone") : null);
            }
            string name = Arg(call, "name");
            if (!string.IsNullOrEmpty(name))
                project.Title = name;
            project.Instructions = Arg(call, "instructions");
            project.DueDateUtc = due;
            return Flag(true);
        }

        /// <summary>
        /// The project's page on this server (see Program), already holding a '?' so that the
        /// client can append "&amp;userId=..&amp;authId=..".
        /// </summary>
        private List<XElement> GetLoggedInProjectUrl(XElement call, Uri requestUrl)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, false);
            string[] segments = requestUrl.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string context = segments.Length > 1 ? "/" + segments[0] : string.Empty;
            return Value(requestUrl.GetLeftPart(UriPartial.Authority) + context + "/project/manage?projectId=" + project.Id);
        }

        private List<XElement> ReleaseProject(XElement call)
        {
            string user = Authenticate(call);
            Cycle latest = OpenProject(call, user, true).Latest;
            if (latest.State == ProjectState.Ended)
                return Flag(false);
            latest.State = ProjectState.Reviewing;
            return Flag(true);
        }

        /// <summary>
        /// Ends the review of the current cycle and starts the next one in Authoring.
        /// </summary>
        private List<XElement> ProceedNextCycle(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, true);
            if (project.Latest.State != ProjectState.Reviewing)
                return Flag(false);
            project.Latest.State = ProjectState.Ended;
            project.Cycles.Add(new Cycle { Number = project.Latest.Number + 1, State = ProjectState.Authoring });
            return Flag(true);
        }

        private List<XElement> EndProject(XElement call)
        {
            string user = Authenticate(call);
            Cycle latest = OpenProject(call, user, true).Latest;
            if (latest.State == ProjectState.Ended)
                return Flag(false);
            latest.State = ProjectState.Ended;
            return Flag(true);
        }

        #endregion
        #region assignments and trace ids

        /// <summary>
        /// Assignments belong to the project, so every cycle number gives the same list.
        /// </summary>
        private List<XElement> GetAssignments(XElement call)
        {
            string user = Authenticate(call);
            return OpenProject(call, user, false).Assignments.Select(a => Record(
                Field("assignedBy", a.AssignedBy),
                Field("assignmentDate", a.Date),
                Field("group", a.IsGroup),
                Field("role", a.Role),
                Field("type", a.Type),
                Field("userID", a.EntityId))).ToList();
        }

        /// <summary>
        /// The entity is a user or a group; role is administrator, reviewer or other, type is
        /// required (the default) or optional, both in any case. An entity already assigned
        /// answers false.
        /// </summary>
        private List<XElement> AddAssignment(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, true);
            string entityId = Required(call, "entityId");
            bool isGroup = store.FindGroup(entityId) != null;
            if (!isGroup && store.FindUser(entityId) == null)
                throw new ServiceFault(404, "Unknown user or group '" + entityId + "'");
            string role = Required(call, "role").ToLowerInvariant();
            if (role != "administrator" && role != "reviewer" && role != "other")
                throw new ServiceFault(400, "Unknown assignment role '" + role + "'");
            string type = (Arg(call, "type") ?? "required").ToLowerInvariant();
            if (type != "required" && type != "optional")
                throw new ServiceFault(400, "Unknown assignment type '" + type + "'");
            if (project.Assignments.Any(a => a.EntityId == entityId))
                return Flag(false);
            project.Assignments.Add(new Assignment
            {
                EntityId = entityId,
                IsGroup = isGroup,
                Role = role,
                Type = type,
                AssignedBy = Arg(call, "assignedBy") ?? user,
                Date = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds
            });
            return Flag(true);
        }

        private List<XElement> RemoveAssignment(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, true);
            string entityId = Required(call, "entityId");
            return Flag(project.Assignments.RemoveAll(a => a.EntityId == entityId) > 0);
        }

        /// <summary>
        /// The members of a group assigned to the project; none when it is not assigned.
        /// </summary>
        private List<XElement> GetLatestCycleGroupMembers(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, false);
            Group group = GetGroup(Required(call, "groupId"));
            if (!project.Assignments.Any(a => a.IsGroup && a.EntityId == group.Id))
                return new List<XElement>();
            return Values(group.Members);
        }

        /// <summary>
        /// role 0 is primary, 1 associated; setting a trace id again changes its role.
        /// </summary>
        private List<XElement> SetProjectExternalId(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, true);
            string externalId = Required(call, "externalId");
            int role = Int(call, "role") ?? 0;
            if (role != 0 && role != 1)
                throw new ServiceFault(400, "Unknown external id role " + role);
            Trace trace = project.Traces.FirstOrDefault(t => t.ExternalId == externalId);
            if (trace == null)
                project.Traces.Add(new Trace { ExternalId = externalId, Role = role });
            else
                trace.Role = role;
            return Flag(true);
        }

        private List<XElement> GetExternalProjectTraces(XElement call)
        {
            string user = Authenticate(call);
            return OpenProject(call, user, false).Traces.Select(t => Record(
                Field("aSSOCIATED_ID_ROLE", 1),
                Field("externalId", t.ExternalId),
                Field("pRIMARY_ID_ROLE", 0),
                Field("role", t.Role))).ToList();
        }

        /// <summary>
        /// The status of a trace id over all projects holding it: 1 while one is being authored,
        /// 2 preparing, 3 in review (the furthest active state wins), 4 when all have ended.
        /// No status when no project holds it.
        /// </summary>
        private List<XElement> GetExternalIdRecordStatus(XElement call)
        {
            Authenticate(call);
            string externalId = Required(call, "externalId");
            List<ProjectState> states = store.Projects
                .Where(p => p.Traces.Any(t => t.ExternalId == externalId))
                .Select(p => p.Latest.State).ToList();
            if (states.Count == 0)
                return new List<XElement>();
            if (states.Contains(ProjectState.Reviewing))
                return Value(3);
            if (states.Contains(ProjectState.Preparing))
                return Value(2);
            if (states.Contains(ProjectState.Authoring))
                return Value(1);
            return Value(4);
        }

        #endregion
        #region documents

        /// <summary>
        /// Stores a new draft of a new document (no documentURL) or of an existing one, in the
        /// latest cycle. The answer's xmlDocument lists the files the XML refers to that the
        /// document does not have yet: each File's uploadName is the name to upload it under,
        /// and its text is the reference as written in the XML.
        /// </summary>
        private List<XElement> UploadXmlDocument(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, true);
            byte[] content = Bytes(call, "content");
            if (content == null)
                throw new ServiceFault(400, "No content");
            string fileName = Required(call, "fileName");
            fileName = fileName.Substring(fileName.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            string documentUrl = Arg(call, "documentURL");
            Document doc = documentUrl == null ? null : GetDocument(project, documentUrl);

            if (project.Latest.State == ProjectState.Ended)
                return UploadResult(1, null, new XElement("UploadError", "Project '" + project.Url + "' has ended"));
            XDocument xml;
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(new MemoryStream(content), settings))
                    xml = XDocument.Load(reader);
            }
            catch (XmlException e)
            {
                return UploadResult(2, null, new XElement("UploadError", "'" + fileName + "' is not well-formed XML: " + e.Message));
            }

            if (doc == null)
                doc = store.CreateDocument(project, fileName);
            doc.FileName = fileName;
            Draft draft = store.CreateDraft(doc, project.Latest.Number, content);

            List<string> missing = References(xml).Where(r => !doc.Files.ContainsKey(UploadName(r))).ToList();
            XElement files = new XElement("UploadFiles", new XAttribute("has", missing.Count > 0 ? "true" : "false"));
            if (missing.Count > 0)
                files.Add(new XElement("Files", new XAttribute("rootPath", doc.Url + "/files"),
                    missing.Select(r => new XElement("File", new XAttribute("uploadName", UploadName(r)), r))));
            return UploadResult(0, draft.Url, files);
        }

        private List<XElement> UploadBinaryFile(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, true);
            Document doc = GetDocument(project, Required(call, "documentURL"));
            byte[] content = Bytes(call, "content");
            if (content == null)
                throw new ServiceFault(400, "No content");
            doc.Files[Required(call, "uploadName")] = content;
            return Flag(true);
        }

        /// <summary>
        /// Makes the draft its document's version in the latest cycle; the first document moves
        /// the cycle from Authoring to Preparing.
        /// </summary>
        private List<XElement> ProcessUploadedDraft(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, true);
            string draftUrl = Required(call, "draftURL");
            Document doc = project.Documents.FirstOrDefault(d => d.Drafts.Any(x => x.Url == draftUrl));
            if (doc == null)
                throw new ServiceFault(404, "Unknown draft '" + draftUrl + "'");
            Draft draft = doc.Drafts.First(x => x.Url == draftUrl);
            Cycle latest = project.Latest;
            if (draft.Cycle != latest.Number || latest.State == ProjectState.Ended)
                throw new ServiceFault(409, "Draft '" + draftUrl + "' cannot be processed: its cycle is closed");
            draft.Processed = true;
            if (!latest.Documents.Contains(doc))
                latest.Documents.Add(doc);
            if (latest.State == ProjectState.Authoring)
                latest.State = ProjectState.Preparing;
            return new List<XElement>();
        }

        private List<XElement> SetDocumentTitle(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, true);
            GetDocument(project, Required(call, "documentURL")).Title = Required(call, "title");
            return Flag(true);
        }

        /// <summary>
        /// Removes the draft (or, without draftURL, all the document's drafts) from the latest
        /// cycle. A document left with no draft is removed, and a Preparing cycle left with no
        /// document goes back to Authoring. Drafts of closed cycles are not removed (false).
        /// </summary>
        private List<XElement> RemoveDocument(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, true);
            string documentUrl = Required(call, "documentURL");
            string draftUrl = Arg(call, "draftURL");
            Document doc = project.Documents.FirstOrDefault(d => d.Url == documentUrl);
            Cycle latest = project.Latest;
            if (doc == null)
                return Flag(false);
            List<Draft> drafts = doc.Drafts.Where(d => draftUrl == null ? d.Cycle == latest.Number : d.Url == draftUrl).ToList();
            if (drafts.Count == 0 || drafts.Any(d => d.Cycle != latest.Number))
                return Flag(false);
            doc.Drafts.RemoveAll(drafts.Contains);
            if (doc.ProcessedDraft(latest.Number) == null)
                latest.Documents.Remove(doc);
            if (doc.Drafts.Count == 0)
                project.Documents.Remove(doc);
            if (latest.State == ProjectState.Preparing && latest.Documents.Count == 0)
                latest.State = ProjectState.Authoring;
            return Flag(true);
        }

        private List<XElement> GetDocumentOrder(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, false);
            return project.GetCycle(Int(call, "cycle")).Documents.Select(d => Record(
                Field("documentURL", d.Url),
                Field("title", d.Title))).ToList();
        }

        /// <summary>
        /// A zip holding the cycle's version of each of its documents, named
        /// "&lt;file name without extension&gt;_&lt;document id&gt;.xml".
        /// </summary>
        private List<XElement> ExportProjectPackage(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, false);
            Cycle cycle = project.GetCycle(Int(call, "cycle"));
            using (MemoryStream buffer = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(buffer, ZipArchiveMode.Create, true))
                {
                    foreach (Document doc in cycle.Documents)
                    {
                        string baseName = doc.FileName.Contains(".") ? doc.FileName.Substring(0, doc.FileName.LastIndexOf('.')) : doc.FileName;
                        byte[] content = doc.ProcessedDraft(cycle.Number).Content;
                        using (Stream entry = zip.CreateEntry(baseName + "_" + doc.Id + ".xml").Open())
                            entry.Write(content, 0, content.Length);
                    }
                }
                return Value(Convert.ToBase64String(buffer.ToArray()));
            }
        }

        /// <summary>
        /// An XML list of the latest cycle's documents, shaped like the client's manifests
        /// (root/item), each with its view URL: serverURL, urlPrefix and the document id.
        /// </summary>
        private List<XElement> GetManifest(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, false);
            string serverUrl = Arg(call, "serverURL") ?? string.Empty;
            string prefix = Arg(call, "urlPrefix") ?? string.Empty;
            string viewBase = serverUrl.Length == 0 ? prefix : serverUrl.TrimEnd('/') + "/" + prefix.TrimStart('/');
            Cycle cycle = project.Latest;
            XElement root = new XElement("root",
                new XAttribute("project", project.Url),
                new XAttribute("cycle", cycle.Number),
                cycle.Documents.Select(d => new XElement("item",
                    new XElement("docTitle", d.Title),
                    new XElement("filename", d.FileName),
                    new XElement("reviewable", "true"),
                    new XElement("revId", d.Id),
                    new XElement("revUrl", d.Url),
                    new XElement("viewUrl", viewBase + d.Id))));
            return Value(root.ToString());
        }

        #endregion
        #region attachments

        /// <summary>
        /// The description is kept exactly as given; the answer is the attachment's location.
        /// </summary>
        private List<XElement> AttachFileToProjectCycle(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, true);
            Cycle cycle = project.GetCycle(Int(call, "cycle"));
            byte[] content = Bytes(call, "content");
            if (content == null)
                throw new ServiceFault(400, "No content");
            Attachment attachment = store.CreateAttachment(project, cycle, Required(call, "name"));
            attachment.Content = content;
            attachment.Description = Arg(call, "description");
            return Value(attachment.Location);
        }

        private List<XElement> GetProjectCycleAttachmentInfo(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, false);
            return project.GetCycle(Int(call, "cycle")).Attachments.Select(a => Record(
                Field("description", a.Description),
                Field("filename", a.FileName),
                Field("location", a.Location))).ToList();
        }

        private List<XElement> GetAttachment(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, false);
            string location = Required(call, "attachmentURL");
            Attachment attachment = project.Cycles.SelectMany(c => c.Attachments).FirstOrDefault(a => a.Location == location);
            if (attachment == null)
                throw new ServiceFault(404, "Unknown attachment '" + location + "'");
            return Value(Convert.ToBase64String(attachment.Content));
        }

        private List<XElement> DetachAttachment(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, true);
            string location = Required(call, "attachmentURL");
            int removed = project.Cycles.Sum(c => c.Attachments.RemoveAll(a => a.Location == location));
            return Flag(removed > 0);
        }

        private List<XElement> DetachCycleAttachments(XElement call)
        {
            string user = Authenticate(call);
            Project project = OpenProject(call, user, true);
            project.GetCycle(Int(call, "cycle")).Attachments.Clear();
            return Flag(true);
        }

        #endregion
        #region pages

        /// <summary>
        /// Answers a browser's GET: "?projectId=" gives a small page about the project (the
        /// management URL). Null when there is no such project.
        /// </summary>
        public string Page(Uri url, out string contentType)
        {
            string query = url.Query.TrimStart('?');
            Dictionary<string, string> args = query.Split('&').Where(p => p.Contains("="))
                .GroupBy(p => p.Substring(0, p.IndexOf('=')))
                .ToDictionary(g => g.Key, g => Uri.UnescapeDataString(g.First().Substring(g.First().IndexOf('=') + 1)));
            contentType = "text/html; charset=utf-8";
            string id;
            if (args.TryGetValue("projectId", out id))
            {
                Project project = store.Projects.FirstOrDefault(p => p.Id == id);
                if (project == null)
                    return null;
                XElement html = new XElement("html",
                    new XElement("head", new XElement("title", project.Title)),
                    new XElement("body",
                        new XElement("h1", project.Title),
                        new XElement("p", "Owner: " + project.Owner + ", cycle " + project.Latest.Number + ", " + project.Latest.State),
                        new XElement("ul", project.Latest.Documents.Select(d => new XElement("li", d.Title + " (" + d.FileName + ")")))));
                return html.ToString();
            }
            return null;
        }

        #endregion
        #region helpers

        /// <summary>
        /// The username and authId arguments must name the session that the user's last login
        /// opened; anything else is "401", on which the client logs in again.
        /// </summary>
        private string Authenticate(XElement call)
        {
            string user = Arg(call, "username");
            string authId = Arg(call, "authId");
            string current;
            if (user == null || authId == null || !store.Sessions.TryGetValue(user, out current) || current != authId)
                throw new ServiceFault(401, "Session expired or unknown, please log in");
            return user;
        }

        /// <summary>
        /// The project of the projectURL argument. Reading it needs the caller to own it or be
        /// assigned to it; changing it needs the owner or an administrator assignment.
        /// </summary>
        private Project OpenProject(XElement call, string user, bool change)
        {
            Project project = store.GetProject(Required(call, "projectURL"));
            bool allowed = change
                ? project.Owner == user || project.Assignments.Any(a => !a.IsGroup && a.EntityId == user && a.Role == "administrator")
                : CanSee(project, user);
            if (!allowed)
                throw new ServiceFault(403, "User '" + user + "' may not " + (change ? "change" : "see") + " project '" + project.Url + "'");
            return project;
        }

        private bool CanSee(Project project, string user)
        {
            return project.Owner == user || project.Assignments.Any(a => a.IsGroup
                ? store.FindGroup(a.EntityId) != null && store.FindGroup(a.EntityId).Members.Contains(user)
                : a.EntityId == user);
        }

        private Group GetGroup(string id)
        {
            Group group = store.FindGroup(id);
            if (group == null)
                throw new ServiceFault(404, "Unknown group '" + id + "'");
            return group;
        }

        private static Document GetDocument(Project project, string url)
        {
            Document doc = project.Documents.FirstOrDefault(d => d.Url == url);
            if (doc == null)
                throw new ServiceFault(404, "Unknown document '" + url + "' in project '" + project.Url + "'");
            return doc;
        }

        private XElement ProjectInfo(Project project, Cycle cycle, string user, string traceRole)
        {
            Trace primary = project.Traces.FirstOrDefault(t => t.Role == 0);
            // completedReviews is left out: no review is ever done on this server.
            return Record(
                Field("cycleNumber", cycle.Number),
                Field("cycleState", (int)cycle.State),
                project.DueDateUtc == null
                    ? new XElement(Types + "dueDate", new XAttribute(Xsi + "nil", "true"))
                    : new XElement(Types + "dueDate", XmlConvert.ToString(project.DueDateUtc.Value, XmlDateTimeSerializationMode.Utc)),
                Field("externalIdRole", traceRole),
                Field("firstPrimaryExternalId", primary == null ? null : primary.ExternalId),
                Field("owner", project.Owner == user),
                Field("projectURL", project.Url),
                Field("reviewerMessage", project.Instructions),
                Field("title", project.Title),
                Field("totalDocuments", project.Documents.Count(d => d.Drafts.Any(x => x.Processed))),
                Field("totalImportedDocuments", cycle.Documents.Count));
        }

        private static List<XElement> UploadResult(int resultValue, string draftUrl, XElement report)
        {
            return new List<XElement>
            {
                Record(
                    Field("draftID", draftUrl),
                    Field("resultValue", resultValue),
                    Field("xmlDocument", new XElement("UploadReport", report).ToString()))
            };
        }

        /// <summary>
        /// The files an XML document refers to: src and fileref attributes, and href on image
        /// elements, leaving out fragments and URLs of other schemes than file.
        /// </summary>
        private static IEnumerable<string> References(XDocument xml)
        {
            return xml.Descendants().Attributes()
                .Where(a => a.Name.LocalName == "src" || a.Name.LocalName == "fileref"
                    || (a.Name.LocalName == "href" && a.Parent.Name.LocalName == "image"))
                .Select(a => a.Value.Trim())
                .Where(v => v.Length > 0 && !v.StartsWith("#") && !v.StartsWith("data:") && !v.StartsWith("mailto:")
                    && (!v.Contains("://") || v.StartsWith("file:")))
                .Distinct();
        }

        private static string UploadName(string reference)
        {
            return reference.Replace('\\', '/');
        }

        /// <summary>
        /// Due dates come as the client's date and "h:mm tt" time strings.
        /// </summary>
        private static DateTime? ParseDueDate(string date, string time, string dateFormat)
        {
            if (string.IsNullOrEmpty(date))
                return null;
            string text = date + " " + (string.IsNullOrEmpty(time) ? "12:00 AM" : time);
            string[] formats = { dateFormat + " h:mm tt", dateFormat + " H:mm" };
            DateTime value;
            if (DateTime.TryParseExact(text, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)
                || DateTime.TryParseExact(text, formats, CultureInfo.CurrentCulture, DateTimeStyles.None, out value))
                return value;
            throw new ServiceFault(400, "Cannot read the due date '" + text + "'");
        }

        private static DateTime ToUtc(DateTime value, string timeZone)
        {
            try
            {
                TimeZoneInfo zone = string.IsNullOrEmpty(timeZone) ? TimeZoneInfo.Local
                    : timeZone == "UTC" ? TimeZoneInfo.Utc
                    : TimeZoneInfo.FindSystemTimeZoneById(timeZone);
                return TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(value, DateTimeKind.Unspecified), zone);
            }
            catch (Exception e)
            {
                throw new ServiceFault(400, "Cannot convert the due date to UTC (time zone '" + timeZone + "'): " + e.Message);
            }
        }

        private static string Arg(XElement call, string name)
        {
            XElement element = call.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            if (element == null || (string)element.Attribute(Xsi + "nil") == "true")
                return null;
            return element.Value;
        }

        private static string Required(XElement call, string name)
        {
            string value = Arg(call, name);
            if (string.IsNullOrEmpty(value))
                throw new ServiceFault(400, "Argument '" + name + "' is required");
            return value;
        }

        private static int? Int(XElement call, string name)
        {
            string value = Arg(call, name);
            return value == null ? (int?)null : XmlConvert.ToInt32(value.Trim());
        }

        private static bool? Bool(XElement call, string name)
        {
            string value = Arg(call, name);
            return value == null ? (bool?)null : XmlConvert.ToBoolean(value.Trim());
        }

        private static byte[] Bytes(XElement call, string name)
        {
            string value = Arg(call, name);
            return value == null ? null : Convert.FromBase64String(value);
        }

        private static List<XElement> Value(object value)
        {
            return value == null ? new List<XElement>() : new List<XElement> { new XElement(Msg + "return", value) };
        }

        private static List<XElement> Values(IEnumerable<string> values)
        {
            return values.Select(v => new XElement(Msg + "return", v)).ToList();
        }

        private static List<XElement> Flag(bool value)
        {
            return Value(value);
        }

        private static XElement Record(params XElement[] fields)
        {
            return new XElement(Msg + "return", fields);
        }

        /// <summary>
        /// A field of a complex answer; a null value leaves the field out.
        /// </summary>
        private static XElement Field(string name, object value)
        {
            return value == null ? null : new XElement(Types + name, value);
        }

        #endregion
    }
}
