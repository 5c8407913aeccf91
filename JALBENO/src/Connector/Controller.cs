/*
 * Drives the author's side of a review project: creating it from a main document, moving it to a
 * new cycle, adding or updating documents, ending review and restoring reviewed files, and
 * returning it to authoring. Each public operation opens a Log scope and builds or downloads
 * manifests that describe a main document and its references. It then moves files through
 * DataProvider, and in a finally block clears the project temp folder and reports logged errors.
 * Editor work (producing manifests and PDFs, resolving references, post-processing restored files)
 * goes through a late-bound callback object set with setCallbackObject. Manifests pass between
 * methods as files in a per-project, per-cycle temp folder.
 */
namespace JALBENO.Connector
{
    using Common;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml;
    using UI;

    internal class Controller
    {
        /// <summary>
        /// Late-bound callback client. Every callback* method calls into it by member name through
        /// reflection, so any object exposing methods with those names and matching arguments
        /// works. While it is null, most callbacks log an error and return a default value instead
        /// of throwing.
        /// </summary>
        private object oCallbacks;

        /// <summary>
        /// The connector supplies the current server and the DataProvider. The controller reads
        /// DataProvider through it on each access, so it must be set before any operation runs.
        /// </summary>
        internal Controller(ReviewerConnector connector)
        {
            this.Connector = connector;
        }
        
        /// <summary>
        /// Lets the user pick project administrators and, on confirmation, replaces every
        /// Administrator assignment on prj with the dialog's result. Nothing is uploaded here; the
        /// caller persists prj. Returns true only when the dialog ends with OK and a non-null
        /// Result; cancel, a null Result or an exception gives false.
        /// </summary>
        internal bool changeAuthoringAssignments(Project prj, IWin32Window owner)
        {
            using (Log log = new Log(prj))
            {
                try
                {
                    // The candidate list starts as all users from the server and is narrowed
                    // below, so the dialog offers only users not already assigned as
                    // administrators.
                    List<User> users = this.DataProvider.getUsers();
                    List<Assignment> listAssignment = prj.Assignments.FindAll(o => o.Role == Assignment.AssignmentRole.Administrator);
                    foreach (Assignment author in listAssignment)
                    {
                        // Removes by Id rather than by reference, since the server list and the
                        // project's assignment entities are separate objects.
                        users.RemoveAll(o => o.Id == author.Entity.Id);
                    }
                    ChangeAuthors authors = new ChangeAuthors(users, listAssignment, this);
                    authors.ShowDialog(owner);
                    if ((authors.DialogResult == DialogResult.OK) && (authors.Result != null))
                    {
                        // Replace-all rather than merge: every existing administrator assignment
                        // is dropped and the dialog's full list added. The Result must therefore
                        // include administrators the user kept, not just new ones.
                        prj.Assignments.RemoveAll(o => o.Role == Assignment.AssignmentRole.Administrator);
                        prj.Assignments.AddRange(authors.Result);
                        return true;
                    }
                }
                catch (Exception exception)
                {
                    log.add(exception);
                }
                finally
                {
                    // Runs on every exit path, including the early return true and exceptions, so
                    // temp files are cleared and any logged exception is offered to the user.
                    this.clearProjectCache(prj);
                    this.checkForErrors(owner);
                }
                return false;
            }
        }

        /// <summary>
        /// Same flow as changeAuthoringAssignments for the Reviewer role, but candidates are both
        /// users and groups. Anyone already assigned as reviewer or administrator is withheld from
        /// the candidate list, so an administrator is never offered as a reviewer.
        /// </summary>
        internal bool changeReviewingAssignments(Project prj, IWin32Window owner)
        {
            using (Log log = new Log(prj))
            {
                try
                {
                    List<User> users = this.DataProvider.getUsers();
                    List<Group> groups = this.DataProvider.getGroups();
                    // Capacity is preset to the combined count. Users are added before groups, and
                    // that is the order the dialog receives.
                    List<Entity> entities = new List<Entity>(users.Count + groups.Count);
                    entities.AddRange(users.ToArray());
                    entities.AddRange(groups.ToArray());
                    List<Assignment> listReviewer = prj.Assignments.FindAll(o => o.Role == Assignment.AssignmentRole.Reviewer);
                    foreach (Assignment reviewer in listReviewer)
                    {
                        entities.RemoveAll(o => o.Id == reviewer.Entity.Id);
                    }
                    // Administrators are excluded from the reviewer candidates as well, on top of
                    // the existing reviewers removed above.
                    List<Assignment> listAuthors = prj.Assignments.FindAll(o => o.Role == Assignment.AssignmentRole.Administrator);
                    foreach (Assignment author in listAuthors)
                    {
                        entities.RemoveAll(o => o.Id == author.Entity.Id);
                    }
                    ChangeParticipants participants = new ChangeParticipants(prj, entities, listReviewer, this);
                    participants.ShowDialog(owner);
                    if ((participants.DialogResult == DialogResult.OK) && (participants.Result != null))
                    {
                        // Only Reviewer assignments are replaced; administrator assignments on prj
                        // stay untouched.
                        prj.Assignments.RemoveAll(o => o.Role == Assignment.AssignmentRole.Reviewer);
                        prj.Assignments.AddRange(participants.Result);
                        return true;
                    }
                }
                catch (Exception exception)
                {
                    log.add(exception);
                }
                finally
                {
                    this.clearProjectCache(prj);
                    this.checkForErrors(owner);
                }
                return false;
            }
        }

        
        /// <summary>
        /// Joins the entities' ToString values with separator, with no separator before the first.
        /// For entities "X" and "Y" with separator ", " the result is "X, Y". The separator is
        /// added only once s is non-empty, so an entity whose text is empty at the start
        /// contributes nothing and the next one still gets no leading separator. An empty list
        /// gives an empty string.
        /// </summary>
        internal string convertAssignmentsToString(List<Assignment> assignmentList, string separator)
        {
            string s = string.Empty;
            foreach (Assignment assignment in assignmentList)
            {
                s = s + (string.IsNullOrEmpty(s) ? string.Empty : separator) + assignment.Entity.ToString();
            }
            return s;
        }

        /// <summary>
        /// Produces the manifest for doc in the project's temp folder, first through the editor
        /// callback and, if that yields nothing, through makeManifest's single-item fallback.
        /// savedFiles receives temp files the callback created, which callers later pass to
        /// callbackCleanPreProcessForReviewer. status is the callback's status, or 0 when no
        /// callback was attempted. Returns null when no manifest file exists afterwards.
        /// </summary>
        private Manifest createManifest(Project prj, Document doc, bool withContext, out string[] savedFiles, out int status)
        {
            Manifest manifest = null;
            using (Log log = new Log("Creating the manifest..."))
            {
                string projectTempFolder = this.getProjectTempFolder(prj);
                string manifestFileName = projectTempFolder + @"\doc_manifest.xml";
                // The old file is deleted first so that the File.Exists check below reflects only
                // this run, and a stale manifest from an earlier operation is never loaded.
                if (File.Exists(manifestFileName))
                {
                    File.Delete(manifestFileName);
                }
                savedFiles = null;
                status = 0;
                // A document with no reviewing type skips the callback and goes straight to the
                // fallback manifest.
                bool manifestProduced = this.canProduceDocumentManifest(doc);
                if (manifestProduced)
                {
                    string produceLog = string.Empty;
                    // withContext chooses between passing the live document context object and
                    // passing only the CR instance and resource ids plus the document's reviewing
                    // type. Both fill the same out values.
                    manifestProduced = withContext ? this.callbackProduceManifest(doc.FullLocalName, manifestFileName, doc.Context.Object, prj.CheckoutMode, out savedFiles, out produceLog, out status) : this.callbackProduceManifestWithoutContext(doc.FullLocalName, manifestFileName, doc.CRInstanceId, doc.CRResourceId, prj.CheckoutMode, doc.ReviewingType, out savedFiles, out produceLog, out status);
                    // The producer's status and log are recorded as logged exceptions only when a
                    // manifest was produced and the log text is non-empty. This later makes
                    // checkForErrors offer the error log.
                    if (manifestProduced && !string.IsNullOrEmpty(produceLog))
                    {
                        log.add(new JALBENO.Common.ConnectorException(-1211, "Produce manifest status: " + status));
                        log.add(new JALBENO.Common.ConnectorException(-1211, "Produce manifest log:"));
                        log.add(new JALBENO.Common.ConnectorException(-1211, produceLog));
                    }
                }
                // When the callback produced no manifest (no callback object, a null result, or an
                // error reading its result), a minimal manifest describing just doc is written
                // instead.
                if (!manifestProduced)
                {
                    this.makeManifest(doc, manifestFileName);
                }
                if (File.Exists(manifestFileName))
                {
                    manifest = new Manifest(manifestFileName);
                    // OnTheFly marks a manifest that uploadFiles may extend with items for
                    // referenced files it cannot find. It is set for the fallback manifest and,
                    // whatever the source, for projects whose reviewing type is "Legacy" in any
                    // letter case.
                    manifest.OnTheFly = !manifestProduced || prj.ReviewingType.Equals("Legacy", StringComparison.CurrentCultureIgnoreCase);
                }
            }
            return manifest;
        }

        /// <summary>
        /// Creates a new project on the server from prj's first main document and, if
        /// releaseForReview, releases it. Manifest checks run before anything is sent, so an abort
        /// leaves the server untouched. Upload order: project record, project info, assignments,
        /// files with their manifest, cleanup of callback temp files, navigational PDF, release.
        /// The project id is stored as the last project after the uploads.
        /// </summary>
        internal bool createProject(Project prj, bool releaseForReview, IWin32Window owner)
        {
            using (Log log = new Log(prj))
            {
                try
                {
                    // Only the first main document is used. prj.MainDocuments must contain at
                    // least one entry, or the resulting exception is logged and false returned.
                    Document doc = prj.MainDocuments[0];
                    string[] manifestProducedFileArray = null;
                    int status = 0;
                    Manifest manifest = this.createManifest(prj, doc, true, out manifestProducedFileArray, out status);
                    // A status of 2 aborts creation only when the project is in
                    // complete-publication checkout mode; in other modes the manifest is still
                    // used.
                    if ((status == 2) && (prj.CheckoutMode == (int)Project.SendForReviewMode.CompletePublication))
                    {
                        ReviewerConnector.showError(new JALBENO.Common.ConnectorException(-1212, "Could not checkout the publication because one or more documents are locked by others. Project creation aborted."), owner);
                        return false;
                    }
                    if (manifest != null)
                    {
                        if (!manifest.hasReviewableItems())
                        {
                            ReviewerConnector.showError(new JALBENO.Common.ConnectorException(-1212, "No reviewable documents found. Make sure the project contains at least one reviewable document. Project creation aborted."), owner);
                            return false;
                        }
                        // Items[0] is the main document in every manifest this class builds or
                        // reads, so its DocId is the project's main id.
                        if (string.IsNullOrEmpty(manifest.Items[0].DocId))
                        {
                            ReviewerConnector.showError(new JALBENO.Common.ConnectorException(-1213, "The main document must have an ID. Project creation aborted."), owner);
                            return false;
                        }
                        // For CMS projects the user reviews the checkout state before anything is
                        // uploaded, and cancelling aborts. The owner is cast to Form to show a
                        // wait cursor, so owner must be a Form here.
                        if (prj.FromCMS)
                        {
                            CheckoutStatus checkoutStatus = new CheckoutStatus(manifest);
                            if (checkoutStatus.ShowDialog(owner) == DialogResult.Cancel)
                            {
                                log.add("Project creation aborted by user");
                                return false;
                            }
                            Form form = (Form) owner;
                            form.Cursor = Cursors.WaitCursor;
                            form.Refresh();
                            form.Update();
                        }
                        // Duplicate ids are checked after the checkout dialog, in the same order
                        // as addDocumentToProject.
                        if (manifest.hasDuplicateIds())
                        {
                            ReviewerConnector.showError(new JALBENO.Common.ConnectorException(-1211, "The project contains two or more documents with the same Id (see log for details).\n\nEliminate duplicate id's and try again. Project creation aborted."), owner);
                            return false;
                        }
                        // createProject must come before uploadProjectInfo and setAssignments,
                        // which work on the server project it creates.
                        this.DataProvider.createProject(prj);
                        this.DataProvider.uploadProjectInfo(prj, false);
                        this.DataProvider.setAssignments(prj);
                        this.uploadFiles(prj, doc, manifest, null, false);
                        // Temp files from the manifest producer are cleaned only after uploadFiles
                        // has read them from disk.
                        if (manifestProducedFileArray != null)
                        {
                            foreach (string docFullName in manifestProducedFileArray)
                            {
                                this.callbackCleanPreProcessForReviewer(docFullName);
                            }
                        }
                        this.uploadNavigationalPDF(prj, doc);
                        if (releaseForReview)
                        {
                            this.DataProvider.releaseProjectForReview(prj.Url);
                        }
                        JALBENO.Operations.App.LastProjectId = prj.Id;
                    }
                    return true;
                }
                catch (Exception exception)
                {
                    log.add(exception);
                }
                finally
                {
                    this.clearProjectCache(prj);
                    this.checkForErrors(owner);
                }
                return false;
            }
        }

        

        /// <summary>
        /// Writes a manifest with a root element and, when doc is not null, one item describing doc
        /// as reviewable with refMode "n". Timestamp, filesize and checksum are left empty;
        /// uploadFiles fills them in later. Passing null gives an empty root, which restoreProject
        /// uses as a blank manifest to collect CMS items. Null text fields are written as empty
        /// strings.
        /// </summary>
        private void makeManifest(Document doc, string manifestFileName)
        {
            TextWriter writer = new StreamWriter(manifestFileName);
            XmlTextWriter xmlWriter = new XmlTextWriter(writer);
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("root");
            if (doc != null)
            {
                xmlWriter.WriteStartElement("item");
                xmlWriter.WriteStartElement("CRInstanceId");
                xmlWriter.WriteValue((doc.CRInstanceId != null) ? doc.CRInstanceId : string.Empty);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("ResourceId");
                xmlWriter.WriteValue((doc.CRResourceId != null) ? doc.CRResourceId : string.Empty);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("docId");
                xmlWriter.WriteValue((doc.Id != null) ? doc.Id : string.Empty);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("docTitle");
                xmlWriter.WriteValue((doc.Title != null) ? doc.Title : string.Empty);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("filename");
                xmlWriter.WriteValue((doc.Name != null) ? doc.Name : string.Empty);
                xmlWriter.WriteEndElement();
                // absPath ends with a backslash because consumers build full names as AbsPath +
                // FileName.
                xmlWriter.WriteStartElement("absPath");
                xmlWriter.WriteValue(doc.LocalPath + @"\");
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("timestamp");
                xmlWriter.WriteValue(string.Empty);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("filesize");
                xmlWriter.WriteValue(string.Empty);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("checksum");
                xmlWriter.WriteValue(string.Empty);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("refMode");
                xmlWriter.WriteValue("n");
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("docType");
                // docType comes straight from doc.ReviewingType with no null substitution, unlike
                // the fields above.
                xmlWriter.WriteValue(doc.ReviewingType);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("reviewable");
                xmlWriter.WriteValue(true);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
            writer.Close();
        }

        

        /// <summary>
        /// Ensures the main document's file exists before its manifest is regenerated. If the file
        /// is missing, the user may pick a new location; declining or cancelling the file chooser
        /// excludes the document and returns false. That outcome is logged as an ordinary entry,
        /// not an exception. On a choice, doc.FullName is updated in place. Returns true when the
        /// file already exists.
        /// </summary>
        private bool updateDocumentFullNameIfNotExists(Document doc, IWin32Window owner)
        {
            using (Log log = new Log("Updating document full name..."))
            {
                if (!File.Exists(doc.FullLocalName))
                {
                    if (MessageBox.Show(owner, "The main document '" + doc.Title + "' was not found at its original location:\n'" + doc.FullLocalName + "'\n\nDo you want to manually choose a new location?\nChoosing \"No\" will exclude this document from the project.", "Document Not Found", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        log.add("File '" + doc.Name + "' was excluded from the project.");
                        return false;
                    }
                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.FileName = doc.Name;
                    // The first filter entry shows only the document's extension, e.g.
                    // "*.xml|*.xml|All Files(*.*)|*.*" for extension "xml"; FilterIndex 1 selects
                    // it.
                    dialog.Filter = "*." + doc.Extension + "|*." + doc.Extension + "|All Files(*.*)|*.*";
                    dialog.Title = "Select new location for '" + doc.Name + "'";
                    dialog.Multiselect = false;
                    dialog.FilterIndex = 1;
                    dialog.RestoreDirectory = true;
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        log.add("File chooser cancelled by user.");
                        log.add("File '" + doc.Name + "' was excluded from the project.");
                        return false;
                    }
                    doc.FullName = dialog.FileName;
                }
                return true;
            }
        }

        /// <summary>
        /// Moves a project into its next cycle by regenerating the manifests of the previous
        /// cycle's main documents and uploading their current files. prj.CycleNumber must already
        /// be the new cycle (at least 2), since the previous cycle is read as CycleNumber - 1. doc,
        /// if given, overrides the file location of the matching main document. Any logged
        /// exception during manifest regeneration aborts before upload.
        /// </summary>
        internal bool advanceProject(Project prj, Document doc, bool releaseForReview, IWin32Window owner)
        {
            using (Log log = new Log(prj))
            {
                try
                {
                    if (prj.CycleNumber < 2)
                    {
                        return false;
                    }
                    // A minimal project carrying just the URL and previous cycle number.
                    // updateProjectFiles fills its attachments and main documents so their
                    // manifests can be fetched.
                    Project prevCycleProject = new Project
                    {
                        Url = prj.Url,
                        CycleNumber = prj.CycleNumber - 1
                    };
                    this.DataProvider.updateProjectFiles(prevCycleProject);
                    Manifest[] projectManifestArray = this.getProjectManifests(prevCycleProject, null);
                    Dictionary<Manifest, Document> dictionaryMainDocManifest = new Dictionary<Manifest, Document>();
                    List<string> mainFileOldTempList = new List<string>();
                    List<string> mainDocIdList = new List<string>();
                    // Each previous manifest's first item identifies a main document. Manifests
                    // that are empty, whose main document is not found, or whose main document was
                    // already handled are skipped, so each main document is processed once.
                    foreach (Manifest prevManifest in projectManifestArray)
                    {
                        if (prevManifest.Items.Count == 0)
                        {
                            continue;
                        }
                        Document mainDoc = prevCycleProject.MainDocuments.Find(o => o.Id == prevManifest.Items[0].DocId);
                        if (mainDoc == null)
                        {
                            continue;
                        }

                        if (mainDocIdList.Contains(mainDoc.Id))
                        {
                            continue;
                        }
                        log.add(mainDoc.Name);
                        // The caller's document wins over the stored location when ids match, so
                        // the author's currently open file is used.
                        if ((doc != null) && (doc.Id == mainDoc.Id))
                        {
                            mainDoc.FullName = doc.FullLocalName;
                        }
                        // Only non-CMS projects check the local file; CMS documents are resolved
                        // by CR ids below.
                        if (!prj.FromCMS && !this.updateDocumentFullNameIfNotExists(mainDoc, owner))
                        {
                            continue;
                        }
                        // CR ids are copied from the previous manifest because the manifest is
                        // regenerated without a context object, and the producer is given these
                        // ids instead.
                        mainDoc.CRInstanceId = prevManifest.Items[0].CRInstanceId;
                        mainDoc.CRResourceId = prevManifest.Items[0].ResourceId;
                        string[] produceManifestOut = null;
                        int status = 0;
                        Manifest manifest = this.createManifest(prj, mainDoc, false, out produceManifestOut, out status);
                        // Temp files are collected even when this main document is skipped by a
                        // later check, so all of them are cleaned after upload.
                        if (produceManifestOut != null)
                        {
                            mainFileOldTempList.AddRange(produceManifestOut);
                        }
                        // With complete-publication checkout, a status of 2 records logged
                        // exceptions, and the ContainsExceptions check after the loop then aborts
                        // the whole operation.
                        if ((status == 2) && (prj.CheckoutMode == (int)Project.SendForReviewMode.CompletePublication))
                        {
                            log.add(new JALBENO.Common.ConnectorException(-1215, "Main document: '" + mainDoc.Name + "'"));
                            log.add(new JALBENO.Common.ConnectorException(-1215, "Could not checkout the publication because one or more documents are locked by others."));
                            continue;
                        }
                        if (manifest == null)
                        {
                            continue;
                        }
                        if (string.IsNullOrEmpty(manifest.Items[0].DocId))
                        {
                            log.add(new JALBENO.Common.ConnectorException(-1213, "Main document: '" + mainDoc.Name + "'"));
                            log.add(new JALBENO.Common.ConnectorException(-1213, "The main document must have an ID. Operation aborted."));
                            continue;
                        }
                        // The regenerated manifest's first item gives the current file location,
                        // which uploadFiles and uploadNavigationalPDF use.
                        mainDoc.FullName = manifest.Items[0].AbsPath + manifest.Items[0].FileName;
                        dictionaryMainDocManifest.Add(manifest, mainDoc);
                        mainDocIdList.Add(mainDoc.Id);
                    }
                    // Any exception logged so far, including those from the producer log in
                    // createManifest, aborts before anything is uploaded.
                    if (log.ContainsExceptions)
                    {
                        return false;
                    }
                    if (dictionaryMainDocManifest.Count == 0)
                    {
                        ReviewerConnector.showError(new JALBENO.Common.ConnectorException(-1218, "All topics in this project are locked by others. Operation aborted."), owner);
                        return false;
                    }

                    // Maps DocId to file name across all regenerated manifests to reject a project
                    // where two reviewable documents share an id; the stored name is used in the
                    // message. Items that are not reviewable, and in CMS projects items not locked
                    // by the current user, are ignored.
                    Dictionary<string, string> dictReviewableDocs = new Dictionary<string, string>();
                    foreach (Manifest manifest2 in dictionaryMainDocManifest.Keys)
                    {
                        foreach (Item item in manifest2.Items)
                        {
                            if (!item.Reviewable || (prj.FromCMS && !item.MyLock))
                            {
                                continue;
                            }
                            if (dictReviewableDocs.ContainsKey(item.DocId))
                            {
                                log.add(new JALBENO.Common.ConnectorException(-1217, "The project cannot contain documents with the same ID."));
                                log.add(new JALBENO.Common.ConnectorException(-1217, "ID '" + item.DocId + "' found in documents '" + dictReviewableDocs[item.DocId] + "' and '" + item.FileName + "'"));
                                return false;
                            }
                            else
                            {
                                dictReviewableDocs.Add(item.DocId, item.FileName);
                            }
                        }
                    }
                    if (dictReviewableDocs.Count == 0)
                    {
                        log.add(new JALBENO.Common.ConnectorException(-1216, "No reviewable documents found. Make sure the project contains at least one reviewable document."));
                        return false;
                    }
                    CheckoutStatus advStatus;
                    // The CMS checkout dialog shows all regenerated manifests; cancelling aborts
                    // with nothing uploaded. owner must be a Form for the cursor change.
                    if (prj.FromCMS)
                    {
                        advStatus = new CheckoutStatus(dictionaryMainDocManifest.Keys);
                        if (advStatus.ShowDialog(owner) == DialogResult.Cancel)
                        {
                            log.add("Operation aborted by user");
                            return false;
                        }
                        Form form = (Form) owner;
                        form.Cursor = Cursors.WaitCursor;
                        form.Refresh();
                    }
                    this.DataProvider.uploadProjectInfo(prj, false);
                    this.DataProvider.setAssignments(prj);
                    // Previous-cycle manifests are passed so uploadFiles can reuse each reviewable
                    // document's server URL from the last cycle.
                    foreach (Manifest manifest in dictionaryMainDocManifest.Keys)
                    {
                        Document mainDoc = dictionaryMainDocManifest[manifest];
                        this.uploadFiles(prj, mainDoc, manifest, projectManifestArray, false);
                        this.uploadNavigationalPDF(prj, mainDoc);
                    }

                    // Producer temp files are cleaned only after every upload has finished.
                    foreach (string path in mainFileOldTempList)
                    {
                        this.callbackCleanPreProcessForReviewer(path);
                    }
                    if (releaseForReview)
                    {
                        this.DataProvider.releaseProjectForReview(prj.Url);
                    }
                    return true;
                }
                catch (Exception exception)
                {
                    log.add(exception);
                }
                finally
                {
                    this.clearProjectCache(prj);
                    this.checkForErrors(owner);
                }
                return false;
            }
        }

        
        /// <summary>
        /// Builds and uploads a navigational PDF for doc when its reviewing type is listed as an
        /// index type and is not "legacy". The server supplies a PDF manifest, which is written to
        /// the temp folder, and the editor callback builds the PDF from it. Only on build status 0
        /// are previous PDF attachments deleted and the new PDF uploaded; other statuses are logged
        /// and leave existing PDFs in place.
        /// </summary>
        private void uploadNavigationalPDF(Project prj, Document doc)
        {
            using (Log log = new Log("Uploading PDF..."))
            {
                if (!this.canProduceNavigationalDocument(doc))
                {
                    log.add("Reviewing type '" + prj.ReviewingType + "' does not require a navigational PDF");
                    return;
                }
                // For project "Q&A Guide" in cycle 3 this gives "Q_A_Guide[3].pdf"; the loop below
                // then replaces any characters invalid in a file name with "_".
                string prjNameForFileName = prj.Name.Replace(' ', '_').Replace('&', '_') + "[" + prj.CycleNumber + "].pdf";
                char[] invalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();
                foreach (char invalidChar in invalidFileNameChars)
                {
                    prjNameForFileName = prjNameForFileName.Replace(invalidChar.ToString(), "_");
                }
                string tempLocation = this.getProjectTempFolder(prj);
                string pdfFullName = tempLocation + @"\" + prjNameForFileName;
                // The old PDF is deleted first because the PDF callbacks move the built file onto
                // this name when it was written elsewhere.
                if (File.Exists(pdfFullName))
                {
                    File.Delete(pdfFullName);
                }
                string manifestFullName = tempLocation + @"\pdf_manifest.xml";
                string serverHost = this.Connector.CurrentServer.Host;
                // The host is replaced with the name Dns resolves for it only while the PDF
                // manifest is requested, then set back.
                this.Connector.CurrentServer.Host = Dns.GetHostEntry(serverHost).HostName;
                string manifestContent = this.DataProvider.getPdfProducingManifest(prj, this.Connector.CurrentServer.Url, "project/document/viewDocument?docId=");
                this.Connector.CurrentServer.Host = serverHost;
                // An empty manifest from the server means no PDF is built; this return is not
                // logged.
                if (string.IsNullOrEmpty(manifestContent))
                {
                    return;
                }
                File.WriteAllText(manifestFullName, manifestContent);
                string error = string.Empty;
                // -2 is the value the PDF callbacks return when no callback object is set, so that
                // case falls into the default branch below.
                int pdfStatus = -2;
                // A document with a context object is built through the live editor context;
                // otherwise the CR ids identify it.
                if (doc.Context != null)
                {
                    pdfStatus = this.callbackProducePDF(doc.FullLocalName, manifestFullName, pdfFullName, this.Connector.CurrentServer.Url, doc.Context.Object, out error);
                }
                else
                {
                    pdfStatus = this.callbackProducePDFWithoutContext(doc.FullLocalName, manifestFullName, pdfFullName, this.Connector.CurrentServer.Url, doc.CRInstanceId, doc.CRResourceId, out error);
                }
                switch (pdfStatus)
                {
                    case -1:
                        log.add("Navigational PDF not available for projects of type '" + prj.ReviewingType + "'");
                        return;

                    case 2:
                        log.add("Navigational PDF build was interrupted by user'");
                        return;

                    case 1:
                        log.add(new JALBENO.Common.ConnectorException(-1210, "Navigational PDF build failed (build status: 1)"));
                        return;

                    case 0:
                        break;

                    default:
                        log.add("Cannot create navigational PDF (code: " + pdfStatus + ")");
                        return;

                }
                Document pdfDoc = new Document
                {
                    FullName = pdfFullName,
                    Type = Document.Types.Pdf,
                    ReviewingType = "PDF",
                    Reviewable = false,
                    Id = doc.Id
                };
                // All existing PDF attachments are deleted from the server and removed from
                // prj.Attachments before the new one is uploaded.
                List<Document> prevPdfs = prj.Attachments.FindAll(o => o.Type == Document.Types.Pdf);
                foreach (Document prevPdf in prevPdfs)
                {
                    this.DataProvider.deleteAttachment(prj, prevPdf.Url);
                }
                prj.Attachments.RemoveAll(o => o.Type == Document.Types.Pdf);
                this.DataProvider.uploadPDF(prj, pdfDoc);
            }
        }

        
        /// <summary>
        /// Uploads every file listed in manifest, then saves the manifest itself, updated with
        /// server URLs, ids, sizes, timestamps and checksums. The manifest is uploaded as an
        /// attachment tagged with mainDoc's id. The first item is the main document. Reviewable
        /// items go up as reviewable documents with their required references; others go up as
        /// attachments. prevManifestArray lets a reviewable document reuse a server URL from
        /// earlier manifests. isUpdate marks the saved manifest as an update and limits
        /// re-uploading the main document.
        /// </summary>
        private void uploadFiles(Project prj, Document mainDoc, Manifest manifest, Manifest[] prevManifestArray, bool isUpdate)
        {
            using (Log log = new Log("Uploading files..."))
            {
                // The loop bound is re-read on each pass, so items appended to manifest.Items
                // during the loop are also visited.
                bool isMain = true;
                for (int i = 0; i < manifest.Items.Count; i++)
                {
                    Item item = manifest.Items[i];
                    // A reviewable item with no id gets a placeholder id so it still goes through
                    // the reviewable upload path below.
                    if (string.IsNullOrEmpty(item.DocId) && item.Reviewable)
                    {
                        item.DocId = "<document without id>";
                    }
                    // HaveLock compares LockStatus with "my_lck", ignoring case, so LockStatus
                    // must not be null.
                    Document newdoc = new Document
                    {
                        Id = item.DocId,
                        FullName = item.AbsPath + item.FileName,
                        Title = item.Title,
                        Reviewable = item.Reviewable,
                        Type = isMain ? Document.Types.Primary : Document.Types.Support,
                        ReviewingType = item.DocType,
                        CRInstanceId = item.CRInstanceId,
                        CRResourceId = item.ResourceId,
                        HaveLock = item.LockStatus.Equals("my_lck", StringComparison.CurrentCultureIgnoreCase)
                    };
                    log.add("File '" + newdoc.FullLocalName + "'");

                    // The main document's reviewing type comes from mainDoc rather than the
                    // manifest item.
                    if (isMain)
                    {
                        newdoc.ReviewingType = mainDoc.ReviewingType;
                    }
                    if (newdoc.Reviewable)
                    {
                        // CMS reviewable documents not locked by the current user are skipped
                        // entirely, without file size or checksum updates.
                        if (newdoc.FromCMS && !newdoc.HaveLock)
                        {
                            log.add("Skipping reviewable document '" + newdoc.Name + "' because it is from CMS and there is no lock on it");
                            continue;
                        }
                        if (string.IsNullOrEmpty(newdoc.Id))
                        {
                            log.add(new JALBENO.Common.ConnectorException(-1225, "Skipping reviewable document '" + newdoc.FullLocalName + "' because it does not have an ID"));
                            continue;
                        }
                        // Searches earlier manifests in array order and takes the first reviewable
                        // item with the same DocId that already has a server URL. Callers put the
                        // current cycle's manifests first, so those win. With no match, Url is set
                        // to null; when no array is given, Url is left as it was.
                        if (prevManifestArray != null)
                        {
                            Item prevItem = null;
                            foreach (Manifest prevManifest in prevManifestArray)
                            {
                                prevItem = prevManifest.Items.Find(
                                    o => o.Reviewable && o.DocId == item.DocId && !string.IsNullOrEmpty(o.ReviewerUrl)
                                );
                                if (prevItem != null)
                                {
                                    break;
                                }
                            }
                            newdoc.Url = prevItem != null ? prevItem.ReviewerUrl : null;
                        }
                        string reqDraftUrl = null;
                        List<Document> reqDocList = null;
                        // Returns the draft URL and the referenced files the server requires. An
                        // empty draft URL skips this item's remaining steps, including its size
                        // and checksum updates.
                        this.DataProvider.uploadReviewableDoc(prj, newdoc, out reqDraftUrl, out reqDocList);
                        if (string.IsNullOrEmpty(reqDraftUrl))
                        {
                            continue;
                        }
                        // The item records the server URL, id and draft URL so returnToAuthoring,
                        // restoreProject and the next cycle can find this document.
                        item.ReviewerUrl = newdoc.Url;
                        item.ReviewerId = newdoc.ReviewerId;
                        item.ReviewerDraftUrl = reqDraftUrl;
                        foreach (Document reqDoc in reqDocList)
                        {
                            // References from CMS documents are resolved by the editor callback;
                            // local ones are resolved against the document's folder by
                            // convertLocalReferenceToFilePath.
                            string reqDocFullName = newdoc.FromCMS ? this.callbackConvertCMSReferenceToFilePath(newdoc.CRInstanceId, newdoc.CRResourceId, reqDoc.Name) :
                                this.convertLocalReferenceToFilePath(newdoc.LocalPath, reqDoc.Name);
                            if (string.IsNullOrEmpty(reqDocFullName))
                            {
                                log.add(new JALBENO.Common.ConnectorException(-1226, "Cannot resolve reference '" + reqDoc.Name + "' from document '" + newdoc.FullLocalName + "'"));
                                continue;
                            }
                            log.add("Referenced document '" + reqDoc.Name + "' resolved to '" + reqDocFullName + "'");
                            reqDoc.FullName = reqDocFullName;
                            // The resolved path is matched against manifest items by comparing the
                            // generic forms of AbsPath + FileName, ignoring case.
                            Item reqItem = manifest.Items.Find(o => (Path.convertToGeneric(o.AbsPath) + o.FileName)
                                .Equals(Path.convertToGeneric(reqDocFullName), StringComparison.CurrentCultureIgnoreCase));
                            if (reqItem == null)
                            {
                                log.add("Referenced document not found in the manifest");
                            }
                            // Only on-the-fly manifests gain an item for a reference they did not
                            // list. It is recorded as a non-reviewable relative "img" item with
                            // empty ids and title, so it is uploaded as an attachment when the
                            // loop reaches it.
                            if (manifest.OnTheFly && reqItem == null)
                            {
                                reqItem = manifest.appendItem();
                                reqItem.CRInstanceId = string.Empty;
                                reqItem.ResourceId = string.Empty;
                                reqItem.DocId = string.Empty;
                                reqItem.Title = string.Empty;
                                reqItem.FileName = reqDoc.Name;
                                reqItem.AbsPath = reqDoc.GenericPath + @"\";
                                reqItem.RefMode = Item.ReferenceMode.Relative;
                                reqItem.DocType = "img";
                                reqItem.Reviewable = false;
                                log.add("Referenced document added to the manifest");
                            }
                            // Without a manifest item, the reference is not uploaded and an
                            // exception is logged; otherwise it is sent against the reviewable
                            // document's URL.
                            if (reqItem == null)
                            {
                                log.add(new JALBENO.Common.ConnectorException(-1227, "Skipping required reference '" + reqDoc.FullLocalName + "' from document '" + newdoc.FullLocalName + "'"));
                            }
                            else if (string.IsNullOrEmpty(newdoc.Id))
                            {
                                log.add(new JALBENO.Common.ConnectorException(-1229, "Reviewable document '" + newdoc.Name + "' has no id"));
                            }
                            else
                            {
                                this.DataProvider.uploadRequiredFile(prj, newdoc.Url, reqDoc);
                            }
                        }
                        // Finishes the draft after all required files are uploaded, then links the
                        // document's external id to the project.
                        this.DataProvider.finishUploadXmlFile(prj, reqDraftUrl);
                        this.DataProvider.setProjectExternalId(prj, newdoc, isMain);
                        // A primary document is also uploaded as an attachment on creation. On
                        // update, this happens only when its id is not already among
                        // prj.MainDocuments.
                        if (newdoc.Type == Document.Types.Primary)
                        {
                            bool uploadAttachment = !isUpdate;
                            if (!uploadAttachment)
                            {
                                uploadAttachment = true;
                                foreach (Document mdoc in prj.MainDocuments)
                                {
                                    if (newdoc.Id == mdoc.Id)
                                    {
                                        uploadAttachment = false;
                                    }
                                }
                            }
                            if (uploadAttachment)
                            {
                                this.DataProvider.uploadAttachment(prj, newdoc);
                            }
                        }
                    }
                    else
                    {
                        // CMS support documents other than the main item are not uploaded; only
                        // their external id, if any, is linked.
                        if (newdoc.FromCMS && !isMain)
                        {
                            if (!string.IsNullOrEmpty(newdoc.Id))
                            {
                                this.DataProvider.setProjectExternalId(prj, newdoc, isMain);
                            }
                            log.add("Skipping support document '" + newdoc.Name + "' because it is from CMS");
                            continue;
                        }
                        else
                        {
                            // Non-CMS support documents, and a non-reviewable main item, are
                            // uploaded as attachments. Their server URL and id are written back to
                            // the item, because restoreProject matches attachments by ReviewerId.
                            this.DataProvider.uploadAttachment(prj, newdoc);
                            item.ReviewerUrl = newdoc.Url;
                            item.ReviewerId = newdoc.ReviewerId;
                            if (!string.IsNullOrEmpty(newdoc.Id))
                            {
                                this.DataProvider.setProjectExternalId(prj, newdoc, isMain);
                            }
                            else if (isMain)
                            {
                                log.add(new JALBENO.Common.ConnectorException(-1228, "Main document '" + newdoc.Name + "' has no id"));
                            }
                        }
                    }
                    // Size, last-write time in UTC ticks and checksum are recorded after upload.
                    // restoreProject compares this checksum to decide whether a local file needs
                    // overwriting.
                    FileInfo fileInfo = new FileInfo(newdoc.FullLocalName);
                    item.FileSize = fileInfo.Length.ToString();
                    item.Timestamp = fileInfo.LastWriteTimeUtc.Ticks.ToString();
                    item.Checksum = Tools.ComputeFileChecksum(newdoc.FullLocalName);
                    // Relative and unreferenced paths are stored in generic form rather than local
                    // form.
                    if ((item.RefMode == Item.ReferenceMode.Relative) || (item.RefMode == Item.ReferenceMode.None))
                    {
                        item.AbsPath = Path.convertToGeneric(item.AbsPath);
                    }
                    isMain = false;
                }
                // For cycle 2 the saved manifest is "manifest_c2.xml" in the cycle's temp folder.
                // A second call in the same cycle overwrites the local file before it is uploaded.
                string manifestFileName = @"manifest_c" + prj.CycleNumber + ".xml";
                string tempPath = this.getProjectTempFolder(prj) + @"\" + manifestFileName;
                manifest.save(tempPath);
                Document manifestDoc = new Document
                {
                    FullName = tempPath,
                    Type = isUpdate ? Document.Types.ManifestUpdate : Document.Types.Manifest,
                    ReviewingType = "XML",
                    Reviewable = false,
                    Id = mainDoc.Id
                };
                this.DataProvider.uploadAttachment(prj, manifestDoc);
            }
        }

        
        private string convertLocalReferenceToFilePath(string parentPath, string reference)
        {
            if (string.IsNullOrEmpty(parentPath) || string.IsNullOrEmpty(reference))
            {
                return reference;
            }
            if (reference.StartsWith("file:"))
            {
                reference = reference.Remove(0, "file:".Length);
            }
            if (reference.StartsWith("///"))
            {
                reference = reference.Remove(0, "///".Length);
            }
            reference = reference.Replace('/', '\\');
            if (reference.Length >= 3)
            {
                // Characters 1-2 being ":\" marks a drive-rooted path such as "C:\x"; a leading
                // "\\" marks a UNC path.
                if ((reference.Substring(1, 2) == @":\") || reference.StartsWith(@"\\"))
                {
                    return reference;
                }
            }
            if (parentPath.EndsWith(@"\"))
            {
                parentPath = parentPath.Substring(0, parentPath.Length - 1);
            }
            // The length check leaves a bare "..\" unconsumed, so at least one path segment
            // remains after the prefix.
            while ((reference.StartsWith(@"..\") && (reference.Length > 3)) && (parentPath.Length > 0))
            {
                reference = reference.Substring(3);
                parentPath = parentPath.Substring(0, parentPath.LastIndexOf(@"\"));
            }
            return parentPath + @"\" + reference;
        }

        
        /// <summary>
        /// Per-cycle temp folder, e.g. ProjectsTemp\New\c1 for a project with no id in cycle 1, or
        /// ProjectsTemp\15\c2 for id 15. The folder is created on each call, so callers can write
        /// into it right away; manifests, packages and PDFs of one cycle share it.
        /// </summary>
        private string getProjectTempFolder(Project prj)
        {
            string tempFolder = JALBENO.Operations.App.Folders.ProjectsTemp + @"\" + (string.IsNullOrEmpty(prj.Id) ? "New" : prj.Id) + @"\c" + prj.CycleNumber;
            Tools.CreateFolder(tempFolder);
            return tempFolder;
        }

        /// <summary>
        /// Parent of all cycle folders of a project; clearProjectCache deletes this whole tree.
        /// </summary>
        private string getProjectTempRootFolder(Project prj)
        {
            string tempFolder = JALBENO.Operations.App.Folders.ProjectsTemp + @"\" + (string.IsNullOrEmpty(prj.Id) ? "New" : prj.Id);
            Tools.CreateFolder(tempFolder);
            return tempFolder;
        }

        /// <summary>
        /// Folder named "&lt;name&gt; [&lt;id&gt;]" under the default projects folder, created if
        /// missing; the name is used without character replacement.
        /// </summary>
        private string getProjectDefaultFolder(Project prj)
        {
            string projectFolder = JALBENO.Operations.App.Folders.ProjectsDefault + @"\" + prj.Name + " [" + prj.Id + "]";
            Tools.CreateFolder(projectFolder);
            return projectFolder;
        }

        /// <summary>
        /// The connector's artifacts base path for the project and document, with forward slashes
        /// turned into backslashes for local file operations.
        /// </summary>
        private string getProjectArtifactsFolder(Project prj, string docId)
        {
            return this.Connector.getArtifactsBasePath(prj.Id, docId).Replace('/', '\\');
        }

        /// <summary>
        /// Package file name for the cycle, e.g. "package_c3.zip"; downloadProject saves it into
        /// the cycle temp folder.
        /// </summary>
        private string getProjectPackageName(Project prj)
        {
            return "package_c" + prj.CycleNumber + ".zip";
        }

        /// <summary>
        /// Folder for files that cannot be restored to their computed location. If no default error
        /// folder is configured, the user must choose one, and the choice is saved in the
        /// configuration. Cancelling throws, which aborts the calling operation. The project name
        /// is cleaned of invalid path and file-name characters: name "A/B", id 7, cycle 2 gives
        /// "&lt;error folder&gt;\A_B [7]\Cycle 2". The returned folder itself is not created here.
        /// </summary>
        private string getProjectErrorFolder(Project prj)
        {
            if (string.IsNullOrEmpty(JALBENO.Operations.App.Settings.Project.DefaultErrorFolder.value))
            {
                using (new Log("Choosing default error folder..."))
                {
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    Tools.CreateFolder(JALBENO.Operations.App.Folders.ProjectsDefault);
                    folderBrowserDialog.SelectedPath = JALBENO.Operations.App.Folders.ProjectsDefault;
                    folderBrowserDialog.ShowNewFolderButton = true;
                    folderBrowserDialog.Description = "Choose the projects default error folder...";
                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        Path chosenFolder = new Path(folderBrowserDialog.SelectedPath);
                        JALBENO.Operations.App.Settings.Project.DefaultErrorFolder.value = chosenFolder.ToGeneric;
                        JALBENO.Operations.App.Instance.Configuration.writeCustomConfiguration(true);
                    }
                    else
                    {
                        throw new JALBENO.Common.ConnectorException(-1260, "Interrupted by user");
                    }
                }
            }
            string prjNameForFileName = prj.Name;
            char[] invalidPathChars = System.IO.Path.GetInvalidPathChars();
            foreach (char invalidChar in invalidPathChars)
            {
                prjNameForFileName = prjNameForFileName.Replace(invalidChar.ToString(), "_");
            }
            char[] invalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();
            foreach (char invalidChar in invalidFileNameChars)
            {
                prjNameForFileName = prjNameForFileName.Replace(invalidChar.ToString(), "_");
            }
            return Path.convertToLocal(JALBENO.Operations.App.Settings.Project.DefaultErrorFolder.value) + @"\" + prjNameForFileName + " [" + prj.Id + @"]\Cycle " + prj.CycleNumber;
        }

        /// <summary>
        /// Downloads the cycle package and attachments into fresh Documents and Attachments cache
        /// folders under the cycle temp folder, as restoreProject expects. Existing cache folders
        /// are deleted first so no files from an earlier download remain, and a failed deletion
        /// throws. Each zip inside the package is unpacked into a folder named after it, e.g.
        /// "intro_42.zip" into "intro_42".
        /// </summary>
        private void downloadProject(Project prj, bool overwriteFiles)
        {
            string tempFolder = this.getProjectTempFolder(prj);

            string packageFullName = tempFolder + @"\" + this.getProjectPackageName(prj);
            this.DataProvider.downloadProjectPackage(prj, packageFullName);

            string documentCacheFolder = tempFolder + @"\" + "Documents";
            if (Directory.Exists(documentCacheFolder))
            {
                try
                {
                    Directory.Delete(documentCacheFolder, true);
                }
                catch (Exception e)
                {
                    throw new JALBENO.Common.ConnectorException(-1270, "Cannot delete cache folder '" + documentCacheFolder + "': " + e.Message);
                }
            }

            Tools.CreateFolder(documentCacheFolder);
            Tools.Unpack(JALBENO.Operations.App.Folders.ModuleLib, packageFullName, documentCacheFolder);
            DirectoryInfo dirInfo = new DirectoryInfo(documentCacheFolder);
            foreach (FileInfo fileInfo in dirInfo.GetFiles("*.zip"))
            {
                string artifactsFolder = documentCacheFolder + @"\" + fileInfo.Name.Substring(0, fileInfo.Name.LastIndexOf('.'));
                Tools.CreateFolder(artifactsFolder);
                Tools.Unpack(JALBENO.Operations.App.Folders.ModuleLib, fileInfo.FullName, artifactsFolder);
            }

            string attachmentCacheFolder = tempFolder + @"\Attachments";
            if (Directory.Exists(attachmentCacheFolder))
            {
                try
                {
                    Directory.Delete(attachmentCacheFolder, true);
                }
                catch (Exception e)
                {
                    throw new JALBENO.Common.ConnectorException(-1270, "Cannot delete cache folder '" + attachmentCacheFolder + "': " + e.Message);
                }
            }

            Tools.CreateFolder(attachmentCacheFolder);
            // Each attachment is saved under its ReviewerId as the file name, checked to resolve
            // inside the attachments folder; restoreProject looks attachments up by the same name.
            foreach (Document doc in prj.Attachments)
            {
                doc.FullName = this.ensureInsideFolder(attachmentCacheFolder, attachmentCacheFolder + @"\" + doc.ReviewerId);
                this.DataProvider.downloadAttachment(prj, doc);
            }
        }

        /// <summary>
        /// Throws when fullName does not resolve to a location under baseFolder; otherwise returns
        /// fullName unchanged, not the resolved form. A trailing separator is appended to the base
        /// so that "C:\a" does not accept "C:\ab\x". The comparison ignores case, and relative
        /// parts such as "..\" are resolved by GetFullPath before the check.
        /// </summary>
        private string ensureInsideFolder(string baseFolder, string fullName)
        {
            string basePath = System.IO.Path.GetFullPath(baseFolder).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string targetPath = System.IO.Path.GetFullPath(fullName);
            if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new JALBENO.Common.ConnectorException(-1271, "Invalid file name '" + fullName + "': it is outside of folder '" + baseFolder + "'");
            }
            return fullName;
        }

        /// <summary>
        /// Ends the review on the server, then downloads the reviewed package and restores files
        /// locally. The server call comes first, so a later download or restore failure is logged
        /// and returns false with the review already ended.
        /// </summary>
        internal bool endReview(Project prj, Document doc, bool overwriteFiles, IWin32Window owner)
        {
            using (Log log = new Log(prj))
            {
                try
                {
                    this.DataProvider.endReview(prj);
                    this.downloadProject(prj, overwriteFiles);
                    this.restoreProject(prj, doc, overwriteFiles, owner);
                    return true;
                }
                catch (Exception exception)
                {
                    log.add(exception);
                }
                finally
                {
                    this.clearProjectCache(prj);
                    this.checkForErrors(owner);
                }
                return false;
            }
        }

        /// <summary>
        /// Restores reviewed material of the previous cycle. prj.CycleNumber is decremented on the
        /// caller's object and stays decremented after return, so file refresh, download and temp
        /// folders all use the previous cycle.
        /// </summary>
        internal bool getReviewedMaterial(Project prj, Document doc, bool overwriteFiles, IWin32Window owner)
        {
            using (Log log = new Log(prj))
            {
                try
                {
                    prj.CycleNumber -= 1;
                    this.DataProvider.updateProjectFiles(prj);
                    this.downloadProject(prj, overwriteFiles);
                    this.restoreProject(prj, doc, overwriteFiles, owner);
                    return true;
                }
                catch (Exception exception)
                {
                    log.add(exception);
                }
                finally
                {
                    this.clearProjectCache(prj);
                    this.checkForErrors(owner);
                }
                return false;
            }
        }

        /// <summary>
        /// Pushes edited project info and assignments to an existing project and optionally
        /// releases it; no files are uploaded.
        /// </summary>
        internal bool updateProject(Project prj, bool releaseForReview, IWin32Window owner)
        {
            using (Log log = new Log(prj))
            {
                try
                {
                    this.DataProvider.uploadProjectInfo(prj, true);
                    this.DataProvider.setAssignments(prj);
                    if (releaseForReview)
                    {
                        this.DataProvider.releaseProjectForReview(prj.Url);
                    }
                    return true;
                }
                catch (Exception exception)
                {
                    log.add(exception);
                }
                finally
                {
                    this.clearProjectCache(prj);
                    this.checkForErrors(owner);
                }
                return false;
            }
        }

        /// <summary>
        /// Deletes from the server every reviewable document that has both a server URL and a draft
        /// URL, once per DocId across all manifests, then deletes all attachments. A mismatch
        /// between deleted and expected reviewable counts is logged as an exception, so the user is
        /// offered the log. It does not stop the deletion or change the true result.
        /// </summary>
        internal bool returnToAuthoring(Project prj, IWin32Window owner)
        {
            using (Log log = new Log(prj))
            {
                try
                {
                    this.DataProvider.updateProjectFiles(prj);
                    List<string> reviewableIdDeletedList = new List<string>();
                    Manifest[] projectManifestArray = this.getProjectManifests(prj, null);
                    foreach (Manifest manifest in projectManifestArray)
                    {
                        foreach (Item item in manifest.Items)
                        {
                            if ((item.Reviewable && !string.IsNullOrEmpty(item.ReviewerUrl)) && (!string.IsNullOrEmpty(item.ReviewerDraftUrl) && !reviewableIdDeletedList.Contains(item.DocId)))
                            {
                                log.add("Deleting document '" + item.FileName + "'...");
                                this.DataProvider.deleteDocument(prj, item.ReviewerUrl, item.ReviewerDraftUrl);
                                reviewableIdDeletedList.Add(item.DocId);
                            }
                        }
                    }
                    if (prj.TotalCycleDocuments != reviewableIdDeletedList.Count)
                    {
                        log.add(new JALBENO.Common.ConnectorException("The number of deleted documents (" + reviewableIdDeletedList.Count + ") is different than the reviewable documents count (" + prj.TotalCycleDocuments + ")"));
                        log.add("Number of documents: " + prj.Documents.Count);
                    }
                    log.add("Deleting all attachments...");
                    this.DataProvider.deleteAllAttachments(prj);
                    return true;
                }
                catch (Exception exception)
                {
                    log.add(exception);
                }
                finally
                {
                    this.clearProjectCache(prj);
                    this.checkForErrors(owner);
                }
                return false;
            }
        }

        /// <summary>
        /// Adds a new document to the project or, with isUpdate, re-uploads an existing one. Its
        /// manifest is produced with the context object when doc has one. On update, manifests
        /// containing doc.Id from this cycle and the previous one are passed so existing server
        /// URLs are reused. If no current manifest has the id, isUpdate is cleared and the saved
        /// manifest is not marked as an update. Optionally rebuilds the navigational PDF.
        /// </summary>
        internal bool addDocumentToProject(Project prj, Document doc, bool updateNavigationalDocument, bool isUpdate, IWin32Window owner)
        {
            using (Log log = new Log(prj))
            {
                try
                {
                    string[] manifestProducedFileArray = null;
                    int status = 0;
                    Manifest newManifest = this.createManifest(prj, doc, doc.Context != null, out manifestProducedFileArray, out status);
                    if ((status == 2) && (prj.CheckoutMode == (int)Project.SendForReviewMode.CompletePublication))
                    {
                        ReviewerConnector.showError(new JALBENO.Common.ConnectorException(-1230, "Could not checkout '" + doc.Name + "' because it is locked by someone else. Operation aborted."), owner);
                        return false;
                    }
                    if (newManifest != null)
                    {
                        if (!newManifest.hasReviewableItems())
                        {
                            ReviewerConnector.showError(new JALBENO.Common.ConnectorException(-1332, "The document '" + newManifest.Items[0].FileName + "' is not reviewable. Operation aborted."), owner);
                            return false;
                        }
                        if (string.IsNullOrEmpty(newManifest.Items[0].DocId))
                        {
                            ReviewerConnector.showError(new JALBENO.Common.ConnectorException(-1334, "The document '" + newManifest.Items[0].FileName + "' has no ID. Operation aborted."), owner);
                            return false;
                        }
                        if (prj.FromCMS)
                        {
                            CheckoutStatus statusDialog = new CheckoutStatus(newManifest);
                            if (statusDialog.ShowDialog(owner) == DialogResult.Cancel)
                            {
                                log.add("Project creation aborted by user");
                                return false;
                            }
                            Form form = (Form) owner;
                            form.Cursor = Cursors.WaitCursor;
                            form.Refresh();
                        }
                        if (newManifest.hasDuplicateIds())
                        {
                            ReviewerConnector.showError(new JALBENO.Common.ConnectorException(-1331, "The document '" + newManifest.Items[0].FileName + "' has the same id as one of its references (see log for details).\n\nEliminate duplicate id's and try again. Operation aborted."), owner);
                            return false;
                        }
                        Manifest[] projectManifestArray = null;
                        // Without isUpdate, projectManifestArray stays null and uploadFiles has no
                        // earlier server URL to reuse.
                        if (isUpdate)
                        {
                            projectManifestArray = this.getProjectManifests(prj, doc.Id);
                            if (projectManifestArray.Length == 0)
                            {
                                log.add("Could not find original manifest for doc id '" + doc.Id + "'");
                                isUpdate = false;
                            }
                            // Previous-cycle manifests are appended after the current ones, so a
                            // URL from the current cycle is preferred in uploadFiles' search.
                            if (prj.CycleNumber > 1)
                            {
                                Project prevCycleProj = new Project
                                {
                                    Url = prj.Url,
                                    CycleNumber = prj.CycleNumber - 1
                                };
                                this.DataProvider.updateProjectFiles(prevCycleProj);
                                Manifest[] prevCycleProjManifestArray = this.getProjectManifests(prevCycleProj, doc.Id);

                                if (prevCycleProjManifestArray.Length > 0)
                                {
                                    Manifest[] projManArray = new Manifest[projectManifestArray.Length + prevCycleProjManifestArray.Length];
                                    Array.Copy(projectManifestArray, 0, projManArray, 0, projectManifestArray.Length);
                                    Array.Copy(prevCycleProjManifestArray, 0, projManArray, projectManifestArray.Length, prevCycleProjManifestArray.Length);
                                    projectManifestArray = projManArray;
                                }
                            }
                        }
                        this.uploadFiles(prj, doc, newManifest, projectManifestArray, isUpdate);
                    }
                    // Producer temp files are cleaned even when no manifest was created.
                    if (manifestProducedFileArray != null)
                    {
                        foreach (string docFullName in manifestProducedFileArray)
                        {
                            this.callbackCleanPreProcessForReviewer(docFullName);
                        }
                    }
                    if (updateNavigationalDocument)
                    {
                        // On update the PDF is built from the project's first main document; for a
                        // newly added document, from that document.
                        this.uploadNavigationalPDF(prj, isUpdate ? prj.MainDocuments[0] : doc);
                    }
                    return true;
                }
                catch (Exception exception)
                {
                    log.add(exception);
                }
                finally
                {
                    this.clearProjectCache(prj);
                    this.checkForErrors(owner);
                }
                return false;
            }
        }

        /// <summary>
        /// Downloads each Manifest or ManifestUpdate attachment of prj into the cycle temp folder
        /// as orig_manifest_0.xml, orig_manifest_1.xml and so on, then loads it. A manifest is kept
        /// only when docId is empty or one of its items has that DocId. The index advances for
        /// every attachment, including filtered ones, and IsUpdate is set from the attachment type.
        /// Returns an empty array, never null, when nothing matches.
        /// </summary>
        private Manifest[] getProjectManifests(Project prj, string docId)
        {
            List<Manifest> manifestList = new List<Manifest>();

            List<Document> manifestAttachmentDocList = prj.Attachments.FindAll(o => (o.Type == Document.Types.Manifest) || (o.Type == Document.Types.ManifestUpdate));
            int manifestFileIndex = 0;
            foreach (Document manifestDoc in manifestAttachmentDocList)
            {
                // Sets the attachment's local name before downloadAttachment writes to it; a stale
                // file of that name is deleted first.
                manifestDoc.FullName = this.getProjectTempFolder(prj) + @"\orig_manifest_" + (manifestFileIndex++) + ".xml";
                if (File.Exists(manifestDoc.FullLocalName))
                {
                    File.Delete(manifestDoc.FullLocalName);
                }
                this.DataProvider.downloadAttachment(prj, manifestDoc);
                Manifest prevManifest = new Manifest(manifestDoc.FullLocalName);
                if (!string.IsNullOrEmpty(docId))
                {
                    if (prevManifest.Items.Find(o => o.DocId == docId) == null)
                    {
                        continue;
                    }
                }
                prevManifest.IsUpdate = manifestDoc.Type == Document.Types.ManifestUpdate;
                manifestList.Add(prevManifest);
            }
            return manifestList.ToArray();
        }

        /// <summary>
        /// Maps the topic to its path with Help.getTopicPath and hands it to the editor callback.
        /// </summary>
        internal void showHelp(Help.Topic helpTopic)
        {
            this.callbackShowHelp(Help.getTopicPath(helpTopic));
        }

        /// <summary>
        /// Restores downloaded review results to disk. For non-CMS projects the user chooses each
        /// manifest's destination, and every item's target is computed from its reference mode.
        /// Reviewable sources come from the Documents cache and attachments from the Attachments
        /// cache. Each manifest, with source and destination paths, then goes to the editor's
        /// post-process callback. For CMS projects, items are collected into one manifest,
        /// post-processed once and shown in a status dialog. Requires downloadProject to have
        /// filled the cache folders.
        /// </summary>
        private bool restoreProject(Project prj, Document doc, bool overwriteFiles, IWin32Window owner)
        {
            using (Log log = new Log("Restoring project..."))
            {
                string documentCacheFolder = this.getProjectTempFolder(prj) + @"\Documents";
                string attachmentCacheFolder = this.getProjectTempFolder(prj) + @"\Attachments";
                string manifestFileName = this.getProjectTempFolder(prj) + @"\restore.xml";
                // All open documents are saved through the editor before any cached file is
                // examined or written.
                this.callbackSaveAll();
                Document tempDoc = new Document();
                List<string> manifestDocIdList = null;
                Manifest cmsManifest = null;
                // CMS restore starts from an empty manifest (makeManifest with null) that gathers
                // one reviewable item per DocId across all project manifests.
                if (prj.FromCMS)
                {
                    string cmsManifestFileName = this.getProjectTempFolder(prj) + @"\cms_manifest.xml";
                    this.makeManifest(null, cmsManifestFileName);
                    cmsManifest = new Manifest(cmsManifestFileName);
                    manifestDocIdList = new List<string>();
                }
                List<Document> manifestList = prj.Attachments.FindAll(o => (o.Type == Document.Types.Manifest) || (o.Type == Document.Types.ManifestUpdate));
                foreach (Document manifestDoc in manifestList)
                {
                    Manifest restoreManifest = new Manifest(manifestDoc.FullLocalName);
                    if (restoreManifest.Items.Count == 0)
                    {
                        log.add(new JALBENO.Common.ConnectorException(-1370, "The manifest is empty for document '" + manifestDoc.Title + "'"));
                        continue;
                    }
                    Dictionary<string, string> dictArtifactFileFullName = new Dictionary<string, string>();
                    // Non-CMS only: the first item's folder, or the caller's document folder when
                    // its id matches, is offered as the destination. Cancelling aborts the whole
                    // restore, including manifests not yet handled.
                    if (!prj.FromCMS)
                    {
                        string destinationPath = Path.convertToLocal(restoreManifest.Items[0].AbsPath);
                        if((doc != null) && (restoreManifest.Items[0].DocId == doc.Id))
                        {
                            destinationPath = doc.LocalPath;
                        }
                        RestoreLocationDialog restoreLocationDialog = new RestoreLocationDialog(restoreManifest.Items[0].Title, restoreManifest.Items[0].FileName, destinationPath);
                        restoreLocationDialog.ShowDialog(owner);
                        if (restoreLocationDialog.DialogResult != DialogResult.OK)
                        {
                            log.add("Operation aborted by user");
                            return false;
                        }
                        destinationPath = restoreLocationDialog.Path;
                        Tools.CreateFolder(destinationPath);
                        if (!destinationPath.EndsWith(@"\"))
                        {
                            destinationPath = destinationPath + @"\";
                        }
                        string prevPath = null;
                        // Converts each item's generic AbsPath to local form with a trailing
                        // backslash, then sets DstFilePath according to the item's reference mode.
                        foreach (Item item in restoreManifest.Items)
                        {
                            tempDoc.Path = new Path(item.AbsPath);
                            item.AbsPath = tempDoc.LocalPath + @"\";

                            switch (item.RefMode)
                            {
                                // Unreferenced items go into the chosen destination. When that
                                // differs from the original folder, prevPath remembers the
                                // original folder so later relative items can be moved by the same
                                // offset.
                                case Item.ReferenceMode.None:
                                    item.DstFilePath = this.ensureInsideFolder(destinationPath, destinationPath + item.FileName);
                                    if (!destinationPath.Equals(item.AbsPath, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        prevPath = item.AbsPath;
                                    }
                                    break;
                                // Relative items keep their position relative to the last moved
                                // item. Example: destination "D:\out\", prevPath "C:\src\maps\",
                                // item folder "C:\src\images\", common path "C:\src\". The
                                // prevPath extension "maps\" splits into 2 parts and the
                                // destination into 3, so 1 destination part, "D:", is kept, giving
                                // "D:\images\" plus the file name. If the offset has more parts
                                // than the destination, the item goes to the error folder.
                                case Item.ReferenceMode.Relative:
                                    if (prevPath == null)
                                    {
                                        item.DstFilePath = item.AbsPath + item.FileName;
                                        break;
                                    }
                                    string commonPath = Tools.LongestCommonPath(prevPath, item.AbsPath) + @"\";

                                    string prevPathExtension = prevPath.Substring(commonPath.Length);
                                    string itemPathExtension = item.AbsPath.Substring(commonPath.Length);
                                    string[] prevPathExtensionArray = prevPathExtension.Split(@"\".ToCharArray());
                                    string[] destinationPathArray = destinationPath.Split(@"\".ToCharArray());
                                    if (prevPathExtensionArray.Length > destinationPathArray.Length)
                                    {
                                        item.DstFilePath = this.getProjectErrorFolder(prj) + @"\";
                                        break;
                                    }
                                    string itemDstPath = string.Empty;
                                    for (int i = 0; i < destinationPathArray.Length - prevPathExtensionArray.Length; i++)
                                    {
                                        itemDstPath += destinationPathArray[i] + @"\";
                                    }
                                    itemDstPath += itemPathExtension;
                                    item.DstFilePath = itemDstPath + item.FileName;
                                    break;
                                case Item.ReferenceMode.Absolute:
                                case Item.ReferenceMode.Mix:
                                    item.DstFilePath = item.AbsPath + @"\" + item.FileName;
                                    break;
                                default:
                                    throw new JALBENO.Common.ConnectorException(-1372, "Unhandled manifest item type: '" + item.RefMode + "'");
                            }
                            // Each target folder is created now. If creation fails, the item is
                            // redirected to the error folder, and the file name is appended in the
                            // loop below.
                            string destinationFolder = item.DstFilePath.Substring(0, item.DstFilePath.LastIndexOf(@"\"));
                            try
                            {
                                Tools.CreateFolder(destinationFolder);
                            }
                            catch
                            {
                                log.add(new JALBENO.Common.ConnectorException(-1376, "Cannot create folder '" + destinationFolder + "'"));
                                item.DstFilePath = this.getProjectErrorFolder(prj) + @"\";
                            }
                        }
                    }
                    foreach (Item item in restoreManifest.Items)
                    {

                        // Reviewable items are matched to project documents by ReviewerId. A
                        // missing document is an error, except for CMS items not locked by the
                        // current user, which go on to the cache lookup.
                        if (item.Reviewable)
                        {
                            Document newDoc = prj.Documents.Find(o => o.ReviewerId == item.ReviewerId);
                            if (newDoc == null)
                            {
                                if (!item.FromCMS || item.LockStatus.Equals("my_lck", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    log.add(new JALBENO.Common.ConnectorException(-1370, "Cannot find reviewable document '" + item.FileName + "'"));
                                    continue;
                                }
                            }
                            
                            // The cached source name is the file base plus "_" and ReviewerId:
                            // "intro.xml" with id "42" gives "intro_42.xml", or a folder
                            // "intro_42" holding the document and its language folders.
                            string newDocFileName = item.FileName.Contains(".") ? item.FileName.Substring(0, item.FileName.LastIndexOf('.')): item.FileName;
                            newDocFileName += "_" + item.ReviewerId;
                            string newDocXmlFileName = newDocFileName + ".xml";
                            string newDocXmlFullName = documentCacheFolder + @"\" + newDocXmlFileName;
                            string newDocFolderFullName = documentCacheFolder + @"\" + newDocFileName;
                            // Targets in the error folder end with a backslash, so the cache file
                            // name is appended to form a full file name.
                            if (!prj.FromCMS && item.DstFilePath.StartsWith(this.getProjectErrorFolder(prj)))
                            {
                                item.DstFilePath += newDocXmlFileName;
                            }
                            if (File.Exists(newDocXmlFullName))
                            {
                                item.SrcFilePath = documentCacheFolder + @"\" + newDocXmlFileName;
                            }
                            else if (Directory.Exists(newDocFolderFullName))
                            {
                                item.SrcFilePath = newDocFolderFullName + @"\" + item.FileName;
                                DirectoryInfo dirInfo = new DirectoryInfo(newDocFolderFullName);
                                // Every language folder's files, and the files one folder deeper,
                                // are mapped to the same relative location under the project's
                                // artifacts folder. Files nested deeper than that are not copied.
                                foreach (DirectoryInfo lang in dirInfo.GetDirectories())
                                {
                                    string artifactsLocalPath = this.getProjectArtifactsFolder(prj, item.ReviewerId);
                                    string artifactsGenericPath = "file:///" + artifactsLocalPath.Replace('\\', '/') + @"/";
                                    foreach (FileInfo file in lang.GetFiles())
                                    {
                                        string fileFullName = newDocFolderFullName + @"\" + lang.Name + @"\" + file.Name;
                                        if (System.IO.Path.GetExtension(fileFullName).Equals(".xml", StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            JALBENO.Common.XmlConvertor.prefixAttributeValue(fileFullName, "img", "src", artifactsGenericPath + lang.Name + "/", true, "IMG/", true);
                                        }
                                        dictArtifactFileFullName.Add(artifactsLocalPath + @"\" + lang.Name + @"\" + file.Name, fileFullName);
                                    }
                                    foreach (DirectoryInfo subFolder in lang.GetDirectories())
                                    {
                                        foreach (FileInfo file in subFolder.GetFiles())
                                        {
                                            string fileFullName = newDocFolderFullName + @"\" + lang.Name + @"\" + subFolder.Name + @"\" + file.Name;
                                            dictArtifactFileFullName.Add(artifactsLocalPath + @"\" + lang.Name + @"\" + subFolder.Name + @"\" + file.Name, fileFullName);
                                        }
                                    }

                                }
                            }
                            else
                            {
                                // CMS items not locked by the current user and absent from the
                                // package are skipped silently; anything else missing is logged as
                                // an error.
                                if (prj.FromCMS && !item.LockStatus.Equals("my_lck", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    continue;
                                }
                                log.add(new JALBENO.Common.ConnectorException(-1371, "Project package does not contain document from manifest: " + newDocXmlFullName));
                                continue;
                            }

                            // Reviewable files are always overwritten, with no backup.
                            item.DstBackup = string.Empty;
                            item.DstOverwrite = true;
                            if (prj.FromCMS && !manifestDocIdList.Contains(item.DocId))
                            {
                                Item cmsItem = cmsManifest.appendItem();
                                cmsItem.copyValuesFrom(item);
                                manifestDocIdList.Add(item.DocId);
                            }
                        }
                        else
                        {
                            // CMS projects restore only reviewable documents; support files are
                            // skipped.
                            if (prj.FromCMS)
                            {
                                continue;
                            }
                            // Attachments are matched by ReviewerId, excluding manifest and PDF
                            // attachments; the cached file has the ReviewerId as its name.
                            Document newDoc = prj.Attachments.Find(o => (o.Type != Document.Types.Manifest) && (o.Type != Document.Types.Pdf) && (o.ReviewerId == item.ReviewerId));
                            if (newDoc == null)
                            {
                                log.add(new JALBENO.Common.ConnectorException(-1371, "Cannot find support document '" + item.FileName + "'" + "from manifest '" + restoreManifest.FileName + "'"));
                                continue;
                            }
                            string attachmentFileName = newDoc.ReviewerId;
                            string attachmentFullName = attachmentCacheFolder + @"\" + attachmentFileName;
                            if (item.DstFilePath.StartsWith(this.getProjectErrorFolder(prj)))
                            {
                                item.DstFilePath += attachmentFileName;
                            }
                            if (File.Exists(attachmentFullName))
                            {
                                item.SrcFilePath = attachmentCacheFolder + @"\" + attachmentFileName;
                                // A file is overwritten when the caller asks or the target does
                                // not exist. If the existing file's checksum equals the one
                                // uploadFiles recorded, it is left alone; otherwise a ".bak"
                                // backup path is recorded in the item.
                                item.DstOverwrite = (overwriteFiles || (!File.Exists(item.DstFilePath)));
                                item.DstBackup = string.Empty;
                                if (item.DstOverwrite && File.Exists(item.DstFilePath))
                                {
                                    string fileChecksum = Tools.ComputeFileChecksum(item.DstFilePath);
                                    if (fileChecksum == item.Checksum)
                                    {
                                        item.DstOverwrite = false;
                                    }
                                    else
                                    {
                                        item.DstBackup = item.DstFilePath + ".bak";
                                    }
                                }
                            }
                        }
                        // Items placed in the error folder are reported as logged exceptions, so
                        // checkForErrors offers the log.
                        if (item.DstFilePath.StartsWith(this.getProjectErrorFolder(prj)))
                        {
                            log.add(new JALBENO.Common.ConnectorException(-1375, "Save error: Cannot restore file '" + item.FileName + "' to the original location. New location: '" + item.DstFilePath + "'"));
                        }
                    }
                    // Artifacts are copied directly, creating folders as needed and overwriting
                    // existing files, before the manifest is post-processed.
                    foreach (string artifactFileDstPath in dictArtifactFileFullName.Keys)
                    {
                        string artifactFileSrcPath = dictArtifactFileFullName[artifactFileDstPath];
                        FileInfo artifactFileDstInfo = new FileInfo(artifactFileDstPath);
                        if (!artifactFileDstInfo.Directory.Exists)
                        {
                            artifactFileDstInfo.Directory.Create();
                        }
                        File.Copy(artifactFileSrcPath, artifactFileDstPath, true);
                    }
                    // Non-CMS manifests are saved to the same restore.xml file and post-processed
                    // one at a time; the id error list returned is not used here.
                    if (!prj.FromCMS)
                    {
                        restoreManifest.save(manifestFileName);
                        string[] idErrorFilesArray = null;
                        string resultLog = this.callbackPostProcessForReviewer(manifestFileName, out idErrorFilesArray);
                        if (!string.IsNullOrEmpty(resultLog))
                        {
                            log.add(new JALBENO.Common.ConnectorException(-1377, "Restore log for manifest '" + manifestFileName + "':"));
                            log.add(new JALBENO.Common.ConnectorException(-1377, resultLog));
                        }
                    }
                }
                // For CMS, the combined manifest is post-processed once, and its id error list is
                // shown to the user before the result log is recorded.
                if (prj.FromCMS)
                {
                    cmsManifest.save(manifestFileName);
                    string[] idErrorDocArray = null;
                    string resultLog = this.callbackPostProcessForReviewer(manifestFileName, out idErrorDocArray);
                    RestoreStatus rStatus = new RestoreStatus(cmsManifest, idErrorDocArray);
                    rStatus.ShowDialog(owner);
                    if (!string.IsNullOrEmpty(resultLog))
                    {
                        log.add(new JALBENO.Common.ConnectorException(-1377, "Restore log for manifest '" + manifestFileName + "':"));
                        log.add(new JALBENO.Common.ConnectorException(-1377, resultLog));
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// A document may join a project only if its reviewing type is multi-document, its CMS
        /// origin matches the project's, and no main document has the same id, ignoring case. An
        /// empty project accepts it. Otherwise its reviewing type must equal the first main
        /// document's, ignoring case. A null doc returns false.
        /// </summary>
        internal bool canAddDocToProject(Document doc, Project prj)
        {
            if (doc == null || !this.isMultiDocument(doc.ReviewingType))
            {
                return false;
            }
            if (doc.FromCMS != prj.FromCMS)
            {
                return false;
            }
            if(prj.MainDocuments == null || prj.MainDocuments.Count == 0)
            {
                return true;
            }
            if (prj.MainDocuments.Find(o=>o.Id.Equals(doc.Id, StringComparison.CurrentCultureIgnoreCase)) != null)
            {
                return false;
            }
            if (prj.MainDocuments[0].ReviewingType != null && prj.MainDocuments[0].ReviewingType.Equals(doc.ReviewingType, StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Refreshes the project from the server (info, assignments, assignment users, URL, files,
        /// external ids, then the CMS adapter name). If showDialog is set, it opens the dialog for
        /// the project's state and returns true on OK; without a dialog it returns true after the
        /// refresh. States other than authoring, preparing and reviewing return false. Exceptions
        /// are shown directly, without an owner window, and return false.
        /// </summary>
        internal bool handleProject(Project prj, Document doc, bool showDialog)
        {
            try
            {
                // Recorded before the refresh, so it changes even if the refresh fails.
                JALBENO.Operations.App.LastProjectId = prj.Id;
                this.DataProvider.updateProjectInfo(prj);
                this.DataProvider.updateAssignments(prj);
                this.DataProvider.updateAssignmentUsers(prj.Assignments);
                this.DataProvider.updateProjectUrl(prj);
                this.DataProvider.updateProjectFiles(prj);
                this.DataProvider.updateExternalIds(prj);
                this.updateAdapterName(prj, doc);
                if (!showDialog)
                {
                    return true;
                }
                switch (prj.State)
                {
                    case Project.ProjectState.Authoring:
                        {
                            AuthoringStateDialog authoringState = new AuthoringStateDialog(this, prj, doc);
                            authoringState.ShowDialog(new WindowWrapper(JALBENO.Operations.App.Instance.ApplicationWindowHandle));
                            return (authoringState.DialogResult == DialogResult.OK);
                        }
                    case Project.ProjectState.Preparing:
                        {
                            PreparingStateDialog preparingState = new PreparingStateDialog(this, prj, doc);
                            preparingState.ShowDialog(new WindowWrapper(JALBENO.Operations.App.Instance.ApplicationWindowHandle));
                            return (preparingState.DialogResult == DialogResult.OK);
                        }
                    case Project.ProjectState.Reviewing:
                        {
                            ReviewingStateDialog reviewingState = new ReviewingStateDialog(this, prj, doc);
                            reviewingState.ShowDialog(new WindowWrapper(JALBENO.Operations.App.Instance.ApplicationWindowHandle));
                            return (reviewingState.DialogResult == DialogResult.OK);
                        }
                }
            }
            catch (Exception exception)
            {
                ReviewerConnector.showError(exception, null);
            }
            return false;
        }

        /// <summary>
        /// Re-uploads every main document of the current cycle, plus main documents present only in
        /// the previous cycle, from freshly produced manifests without context. Validation matches
        /// advanceProject, but a status of 2 always skips a locked main document; it is logged as
        /// an exception only in complete-publication mode. If every document is skipped, the user
        /// gets a notice rather than an error. Documents whose id starts a current manifest are
        /// uploaded as updates.
        /// </summary>
        internal bool updatePublication(Project prj, bool updateNavigationalDocument, IWin32Window owner)
        {
            using (Log log = new Log(prj))
            {
                try
                {
                    Manifest[] prevManifestArray = null;
                    Project prevCycleProject = null;
                    if (prj.CycleNumber > 1)
                    {
                        // The previous-cycle stub also carries the checkout mode, because
                        // createManifest below passes that project's checkout mode to the
                        // producer.
                        prevCycleProject = new Project()
                        {
                            Url = prj.Url,
                            CycleNumber = prj.CycleNumber - 1,
                            CheckoutMode = prj.CheckoutMode
                        };
                        DataProvider.updateProjectFiles(prevCycleProject);
                        prevManifestArray = this.getProjectManifests(prevCycleProject, null);
                    }
                    Manifest[] projectManifestArray = this.getProjectManifests(prj, null);
                    if(prevManifestArray == null && projectManifestArray == null)
                    {
                        log.add(new JALBENO.Common.ConnectorException(-1380, "No previous or current documents found"));
                        return false;
                    }
                    // Called only for its side effect of creating the cycle temp folder.
                    this.getProjectTempFolder(prj);
                    Dictionary<Manifest, Document> dictionaryMainDocManifest = new Dictionary<Manifest, Document>();
                    List<string> mainFileOldTempList = new List<string>();
                    List<string> mainDocIdList = new List<string>();
                    // Current-cycle manifests come first; ids recorded here make the
                    // previous-cycle pass below skip documents already handled.
                    foreach (Manifest manifest in projectManifestArray)
                    {
                        if (mainDocIdList.Find(o => o.Equals(manifest.Items[0].DocId)) != null)
                        {
                            log.add("Id '" + manifest.Items[0].DocId + "' already in the list...");
                            continue;
                        }
                        if (manifest.Items.Count == 0)
                        {
                            log.add("Manifest has no items...");
                            continue;
                        }
                        Document mainDoc = prj.MainDocuments.Find(o => o.Id == manifest.Items[0].DocId);
                        if (mainDoc == null)
                        {
                            log.add("Cannot find '" + manifest.Items[0].FileName + "' in main documents list");
                            continue;
                        }
                        log.add(mainDoc.Name);
                        mainDoc.CRInstanceId = manifest.Items[0].CRInstanceId;
                        mainDoc.CRResourceId = manifest.Items[0].ResourceId;
                        string[] produceManifestOut = null;
                        int status = 0;
                        Manifest newManifest = this.createManifest(prj, mainDoc, false, out produceManifestOut, out status);
                        if (produceManifestOut != null)
                        {
                            mainFileOldTempList.AddRange(produceManifestOut);
                        }
                        if (status == 2)
                        {
                            if (prj.CheckoutMode == (int)Project.SendForReviewMode.CompletePublication)
                            {
                                log.add(new JALBENO.Common.ConnectorException(-1215, "Failed to checkout main document '" + mainDoc.Name + "' because it is locked by others"));
                            }
                            else
                            {
                                log.add("Main document '" + mainDoc.Name + "' is locked by others");
                            }
                            continue;
                        }
                        if (newManifest == null)
                        {
                            log.add("New manifest for '" + mainDoc.Name + "' is null");
                            continue;
                        }
                        if (string.IsNullOrEmpty(newManifest.Items[0].DocId))
                        {
                            log.add(new JALBENO.Common.ConnectorException(-1213, "Main document: '" + mainDoc.Name + "'"));
                            log.add(new JALBENO.Common.ConnectorException(-1213, "The main document must have an ID. Operation aborted."));
                            continue;
                        }
                        dictionaryMainDocManifest.Add(newManifest, mainDoc);
                        mainDocIdList.Add(mainDoc.Id);
                    }

                    // Previous-cycle main documents not in the current cycle are regenerated with
                    // the previous-cycle project, so their manifests are written in that cycle's
                    // temp folder.
                    if (prevCycleProject != null && prevManifestArray != null)
                    {
                        foreach (Manifest prevManifest in prevManifestArray)
                        {
                            if (mainDocIdList.Find(o => o.Equals(prevManifest.Items[0].DocId)) != null)
                            {
                                continue;
                            }
                            if (prevManifest.Items.Count == 0)
                            {
                                continue;
                            }
                            Document mainDoc = prevCycleProject.MainDocuments.Find(o => o.Id == prevManifest.Items[0].DocId);
                            if (mainDoc == null)
                            {
                                continue;
                            }
                            log.add(mainDoc.Name);
                            mainDoc.CRInstanceId = prevManifest.Items[0].CRInstanceId;
                            mainDoc.CRResourceId = prevManifest.Items[0].ResourceId;
                            string[] produceManifestOut = null;
                            int status = 0;
                            Manifest newManifest = this.createManifest(prevCycleProject, mainDoc, false, out produceManifestOut, out status);
                            if (produceManifestOut != null)
                            {
                                mainFileOldTempList.AddRange(produceManifestOut);
                            }
                            if ((status == 2) && (prj.CheckoutMode == (int)Project.SendForReviewMode.CompletePublication))
                            {
                                log.add(new JALBENO.Common.ConnectorException(-1215, "Main document: '" + mainDoc.Name + "'"));
                                log.add(new JALBENO.Common.ConnectorException(-1215, "Could not checkout the publication because one or more documents are locked by others."));
                                continue;
                            }
                            if (newManifest == null)
                            {
                                continue;
                            }
                            if (string.IsNullOrEmpty(newManifest.Items[0].DocId))
                            {
                                log.add(new JALBENO.Common.ConnectorException(-1213, "Main document: '" + mainDoc.Name + "'"));
                                log.add(new JALBENO.Common.ConnectorException(-1213, "The main document must have an ID. Operation aborted."));
                                continue;
                            }
                            dictionaryMainDocManifest.Add(newManifest, mainDoc);
                            mainDocIdList.Add(mainDoc.Id);
                        }
                    }
                    if (log.ContainsExceptions)
                    {
                        return false;
                    }
                    if (dictionaryMainDocManifest.Count == 0)
                    {
                        ReviewerConnector.showNotice("All topics in this project are locked by others. No changes will be made.", owner);
                        return false;
                    }

                    Dictionary<string, string> dictReviewableDocs = new Dictionary<string, string>();
                    foreach (Manifest manifest in dictionaryMainDocManifest.Keys)
                    {
                        foreach (Item item in manifest.Items)
                        {
                            if (!item.Reviewable || (prj.FromCMS && !item.MyLock))
                            {
                                continue;
                            }
                            if (dictReviewableDocs.ContainsKey(item.DocId))
                            {
                                log.add(new JALBENO.Common.ConnectorException(-1217, "The project cannot contain documents with the same ID."));
                                log.add(new JALBENO.Common.ConnectorException(-1217, "ID '" + item.DocId + "' found in documents '" + dictReviewableDocs[item.DocId] + "' and '" + item.FileName + "'"));
                                return false;
                            }
                            else
                            {
                                dictReviewableDocs.Add(item.DocId, item.FileName);
                            }
                        }
                    }
                    // Only non-CMS projects require a reviewable document; a CMS project with no
                    // reviewable items locked by the current user still proceeds.
                    if (!prj.FromCMS && dictReviewableDocs.Count == 0)
                    {
                        log.add(new JALBENO.Common.ConnectorException(-1216, "No reviewable documents found. Make sure the project contains at least one reviewable document."));
                        return false;
                    }
                    CheckoutStatus advStatus;
                    if (prj.FromCMS)
                    {
                        advStatus = new CheckoutStatus(dictionaryMainDocManifest.Keys);
                        if (advStatus.ShowDialog(owner) == DialogResult.Cancel)
                        {
                            log.add("Operation aborted by user");
                            return false;
                        }
                        Form form = (Form)owner;
                        form.Cursor = Cursors.WaitCursor;
                        form.Refresh();
                    }

                    // Current manifests followed by previous ones, so uploadFiles prefers a server
                    // URL from the current cycle.
                    Manifest[] manifestListTmp = projectManifestArray;
                    if (prevManifestArray != null && prevManifestArray.Length > 0)
                    {
                        manifestListTmp = new Manifest[projectManifestArray.Length + prevManifestArray.Length];
                        Array.Copy(projectManifestArray, 0, manifestListTmp, 0, projectManifestArray.Length);
                        Array.Copy(prevManifestArray, 0, manifestListTmp, projectManifestArray.Length, prevManifestArray.Length);
                    }
                    foreach (Manifest manifest in dictionaryMainDocManifest.Keys)
                    {
                        Document mainDoc = dictionaryMainDocManifest[manifest];
                        bool isUpdate = false;
                        // A main document counts as an update when any current-cycle manifest
                        // starts with its id.
                        foreach (Manifest oldManifest in projectManifestArray)
                        {
                            if (oldManifest.Items[0].DocId == mainDoc.Id)
                            {
                                isUpdate = true;
                            }
                        }
                        this.uploadFiles(prj, mainDoc, manifest, manifestListTmp, isUpdate);
                        if (updateNavigationalDocument)
                        {
                            this.uploadNavigationalPDF(prj, mainDoc);
                        }
                    }
                    foreach (string path in mainFileOldTempList)
                    {
                        this.callbackCleanPreProcessForReviewer(path);
                    }
                    return true;
                }
                catch (Exception exception)
                {
                    log.add(exception);
                }
                finally
                {
                    this.clearProjectCache(prj);
                    this.checkForErrors(owner);
                }
                return false;
            }
        }

        /// <summary>
        /// CMS projects only: asks the editor for the adapter name of doc or, without doc, of the
        /// first main document, and stores it on prj. Nothing changes when either CR id is empty or
        /// there is no document to use.
        /// </summary>
        internal void updateAdapterName(Project prj, Document doc)
        {
            if (!prj.FromCMS)
            {
                return;
            }
            string targetCRInstanceId = null;
            string targetCRResourceId = null;
            if (doc != null)
            {
                targetCRInstanceId = doc.CRInstanceId;
                targetCRResourceId = doc.CRResourceId;
            }
            else if(prj.MainDocuments.Count > 0)
            {
                targetCRInstanceId = prj.MainDocuments[0].CRInstanceId;
                targetCRResourceId = prj.MainDocuments[0].CRResourceId;
            }
            if(!string.IsNullOrEmpty(targetCRInstanceId) && !string.IsNullOrEmpty(targetCRResourceId))
            {
                prj.AdapterName = this.callbackGetAdapterName(targetCRInstanceId, targetCRResourceId);
            }
        }

        /// <summary>
        /// True when reviewingType matches one entry of the comma-separated
        /// MultiDocumentReviewingTypes setting, trimmed and ignoring case; "typeA, typeB" matches
        /// "TYPEB". An empty setting gives one empty entry, so no non-empty type matches.
        /// </summary>
        internal bool isMultiDocument(string reviewingType)
        {
            string list = JALBENO.Operations.App.Settings.Project.MultiDocumentReviewingTypes.value;
            string[] itemList = list.Split(",".ToCharArray());
            foreach (string item in itemList)
            {
                if (item.Trim().Equals(reviewingType, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same matching as isMultiDocument, against the IndexDocumentTypes setting;
        /// canProduceNavigationalDocument uses it to decide whether a PDF is built.
        /// </summary>
        internal bool isIndexDocument(string reviewingType)
        {
            string list = JALBENO.Operations.App.Settings.Project.IndexDocumentTypes.value;
            string[] itemList = list.Split(",".ToCharArray());
            foreach (string item in itemList)
            {
                if (item.Trim().Equals(reviewingType, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs at the end of each operation. If exceptions were logged, the user chooses whether
        /// to open the log; otherwise the log opens when the debugging ShowLog setting is on.
        /// </summary>
        private void checkForErrors(IWin32Window owner)
        {
            using (Log log = new Log())
            {
                if (log.ContainsExceptions)
                {
                    var result = MessageBox.Show(owner, "Some errors occurred during the last operation.\n\nDo you want to open the error log?", "XMetaL Administrator Enterprise", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    log.OpenLog = result == DialogResult.Yes;
                }
                else if (JALBENO.Operations.App.Settings.Debugging.ShowLog.boolValue)
                {
                    log.OpenLog = true;
                }
            }
        }

        /// <summary>
        /// Must be called before any operation that produces manifests or PDFs or restores files;
        /// replacing the object affects all later callbacks.
        /// </summary>
        internal void setCallbackObject(object callbackObject)
        {
            this.oCallbacks = callbackObject;
        }

        /// <summary>
        /// A PDF is built only for a document whose reviewing type is not "legacy" in any case and
        /// is listed as an index document type.
        /// </summary>
        private bool canProduceNavigationalDocument(Document doc)
        {
            return ((doc != null) && !string.IsNullOrEmpty(doc.ReviewingType)
                && !(doc.ReviewingType.Equals("legacy", StringComparison.CurrentCultureIgnoreCase))
                && isIndexDocument(doc.ReviewingType));
        }

        /// <summary>
        /// The callback is asked for a manifest only when the document has a reviewing type;
        /// otherwise createManifest writes its fallback manifest.
        /// </summary>
        private bool canProduceDocumentManifest(Document doc)
        {
            return ((doc != null) && !string.IsNullOrEmpty(doc.ReviewingType));
        }

        /// <summary>
        /// Deletes the project's whole temp tree, all cycles, only when the RemoveProjectTemp
        /// setting is "True" in any case. Deletion failures are logged as plain messages, not
        /// exceptions, so they do not trigger the error prompt.
        /// </summary>
        private void clearProjectCache(Project prj)
        {
            using (Log log = new Log("Removing project temporary files..."))
            {
                if (JALBENO.Operations.App.Settings.Debugging.RemoveProjectTemp.value.Equals("True", StringComparison.CurrentCultureIgnoreCase))
                {
                    string tempLocation = this.getProjectTempRootFolder(prj);
                    if (Directory.Exists(tempLocation))
                    {
                        log.add("Removing '" + tempLocation + "'...");
                        try
                        {
                            Directory.Delete(tempLocation, true);
                        }
                        catch (Exception e)
                        {
                            log.add(e.Message);
                        }
                    }
                }
            }
        }



        #region Callback methods

        /// <summary>
        /// Asks the editor callback to write a manifest for a document, using its context object.
        /// Returns true with status, producer log and saved file list when the callback returns a
        /// result object. Returns false when there is no callback object (status -1) or the
        /// callback returns null, meaning no manifest. An exception from the produceManifest call
        /// itself is not caught here and reaches the caller's handler.
        /// </summary>
        internal bool callbackProduceManifest(string docFullName, string manifestFullName, object docContextObject, int checkoutMode, out string[] savedFiles, out string produceLog, out int status)
        {
            using (Log log = new Log("Producing manifest..."))
            {
                savedFiles = null;
                produceLog = null;
                status = -1;
                if (this.oCallbacks == null)
                {
                    log.add(new JALBENO.Common.ConnectorException(-1700, "Callback client not set"));
                    return false;
                }
                object[] args = new object[] { docFullName, manifestFullName, docContextObject, checkoutMode };
                object returned = this.oCallbacks.GetType().InvokeMember("produceManifest", System.Reflection.BindingFlags.InvokeMethod, null, this.oCallbacks, args);
                if (returned == null)
                {
                    log.add("No manifest required");
                    return false;
                }
                try
                {
                    Type classType = returned.GetType();
                    // The result object exposes status, log and files as properties, read by name.
                    status = (int)classType.InvokeMember("status", System.Reflection.BindingFlags.GetProperty, null, returned, null);
                    produceLog = (string)classType.InvokeMember("log", System.Reflection.BindingFlags.GetProperty, null, returned, null);
                    object files = classType.InvokeMember("files", System.Reflection.BindingFlags.GetProperty, null, returned, null);
                    List<string> filesList = new List<string>();
                    if (files != null)
                    {

                        Type filesClassType = files.GetType();
                        // The files collection is drained by calling pop until it returns null or
                        // an empty string, so an empty entry ends the list early.
                        string fileItem = (string)filesClassType.InvokeMember("pop", System.Reflection.BindingFlags.InvokeMethod, null, files, null);
                        while (!string.IsNullOrEmpty(fileItem))
                        {
                            filesList.Add(fileItem);
                            fileItem = (string)filesClassType.InvokeMember("pop", System.Reflection.BindingFlags.InvokeMethod, null, files, null);
                        }
                    }
                    savedFiles = filesList.ToArray();
                    return true;
                }
                catch (Exception e)
                {
                    // A failure reading the result is logged as -1701 and returns false; status
                    // may already hold the value read from the result.
                    log.add(new JALBENO.Common.ConnectorException(-1701, "Cannot produce document manifest: " + e.Message));
                }
                return false;
            }
        }

        /// <summary>
        /// Same as callbackProduceManifest, but the document is identified by CR instance and
        /// resource ids and its reviewing type instead of a context object; errors reading the
        /// result are logged as -1711.
        /// </summary>
        internal bool callbackProduceManifestWithoutContext(string docFullName, string manifestFullName, string crInstanceId, string crResourceId, int checkoutMode, string reviewingType, out string[] savedFiles, out string produceLog, out int status)
        {
            using (Log log = new Log("Producing manifest without context..."))
            {
                savedFiles = null;
                produceLog = null;
                status = -1;
                if (this.oCallbacks == null)
                {
                    log.add(new JALBENO.Common.ConnectorException(-1710, "Callback client not set"));
                    return false;
                }
                object[] args = new object[] { docFullName, manifestFullName, crInstanceId, crResourceId, checkoutMode, reviewingType };
                object returned = this.oCallbacks.GetType().InvokeMember("produceManifestWithoutContext", System.Reflection.BindingFlags.InvokeMethod, null, this.oCallbacks, args);
                if (returned == null)
                {
                    log.add("No manifest required");
                    return false;
                }
                try
                {
                    Type classType = returned.GetType();
                    status = (int)classType.InvokeMember("status", System.Reflection.BindingFlags.GetProperty, null, returned, null);
                    produceLog = (string)classType.InvokeMember("log", System.Reflection.BindingFlags.GetProperty, null, returned, null);
                    object files = classType.InvokeMember("files", System.Reflection.BindingFlags.GetProperty, null, returned, null);
                    List<string> filesList = new List<string>();
                    if (files != null)
                    {
                        Type filesClassType = files.GetType();
                        string fileItem = (string)filesClassType.InvokeMember("pop", System.Reflection.BindingFlags.InvokeMethod, null, files, null);
                        while (!string.IsNullOrEmpty(fileItem))
                        {
                            filesList.Add(fileItem);
                            fileItem = (string)filesClassType.InvokeMember("pop", System.Reflection.BindingFlags.InvokeMethod, null, files, null);
                        }
                    }
                    savedFiles = filesList.ToArray();
                    return true;
                }
                catch (Exception e)
                {
                    log.add(new JALBENO.Common.ConnectorException(-1711, "Cannot produce document manifest: " + e.Message));
                }
                return false;
            }
        }

        /// <summary>
        /// Asks the editor to build a PDF from the manifest and returns its build status, or -2
        /// when no callback object is set. The result exposes getBuildStatus, getErrorMessage and
        /// getOutputPath methods. If the PDF was written elsewhere it is moved onto pdfFullName
        /// (the names are compared ignoring case), so callers find it at the requested name.
        /// </summary>
        internal int callbackProducePDF(string mapFullName, string manifestFullName, string pdfFullName, string reviewerUrl, object docContextObject, out string buildErrorMessage)
        {
            using (Log log = new Log("Producing PDF..."))
            {
                if (this.oCallbacks == null)
                {
                    buildErrorMessage = "Callback client not set";
                    log.add(new JALBENO.Common.ConnectorException(-1014, buildErrorMessage));
                    return -2;
                }

                object[] args = new object[] { mapFullName, manifestFullName, pdfFullName, reviewerUrl, docContextObject };
                object result = this.oCallbacks.GetType().InvokeMember("producePDF", System.Reflection.BindingFlags.InvokeMethod, null, this.oCallbacks, args);
                Type classType = result.GetType();
                int buildStatus = (int)classType.InvokeMember("getBuildStatus", System.Reflection.BindingFlags.InvokeMethod, null, result, null);
                buildErrorMessage = (string)classType.InvokeMember("getErrorMessage", System.Reflection.BindingFlags.InvokeMethod, null, result, null);
                string resultPath = (string)classType.InvokeMember("getOutputPath", System.Reflection.BindingFlags.InvokeMethod, null, result, null);
                if (System.IO.File.Exists(resultPath) && !resultPath.Equals(pdfFullName, StringComparison.CurrentCultureIgnoreCase))
                {
                    System.IO.File.Move(resultPath, pdfFullName);
                }
                return buildStatus;
            }
        }

        /// <summary>
        /// Same as callbackProducePDF, but identifies the document by CR ids instead of a context
        /// object.
        /// </summary>
        internal int callbackProducePDFWithoutContext(string mapFullName, string manifestFullName, string pdfFullName, string reviewerUrl, string crInstanceId, string crResourceId, out string buildErrorMessage)
        {
            using (Log log = new Log("Producing PDF..."))
            {
                if (this.oCallbacks == null)
                {
                    buildErrorMessage = "Callback client not set";
                    log.add(new JALBENO.Common.ConnectorException(-1014, buildErrorMessage));
                    return -2;
                }
                object[] args = new object[] { mapFullName, manifestFullName, pdfFullName, reviewerUrl, crInstanceId, crResourceId };
                object obj = this.oCallbacks.GetType().InvokeMember("producePDFWithoutContext", System.Reflection.BindingFlags.InvokeMethod, null, this.oCallbacks, args);
                Type classType = obj.GetType();
                int buildStatus = (int)classType.InvokeMember("getBuildStatus", System.Reflection.BindingFlags.InvokeMethod, null, obj, null);
                buildErrorMessage = (string)classType.InvokeMember("getErrorMessage", System.Reflection.BindingFlags.InvokeMethod, null, obj, null);
                string resultPath = (string)classType.InvokeMember("getOutputPath", System.Reflection.BindingFlags.InvokeMethod, null, obj, null);
                if (System.IO.File.Exists(resultPath) && !resultPath.Equals(pdfFullName, StringComparison.CurrentCultureIgnoreCase))
                {
                    System.IO.File.Move(resultPath, pdfFullName);
                }
                return buildStatus;
            }
        }

        /// <summary>
        /// Lets the editor remove temp files it created while producing a manifest; callers ignore
        /// the returned text. Without a callback object it returns the error message.
        /// </summary>
        internal string callbackCleanPreProcessForReviewer(string docFullName)
        {
            using (Log log = new Log("Cleaning pre process for Reviewer..."))
            {
                if (this.oCallbacks == null)
                {
                    log.add(new JALBENO.Common.ConnectorException(-1014, "Callback client not set"));
                    return "Callback client not set";
                }
                object[] args = new object[] { docFullName };
                return (string)this.oCallbacks.GetType().InvokeMember("cleanPreProcessForReviewer", System.Reflection.BindingFlags.InvokeMethod, null, this.oCallbacks, args);
            }
        }

        /// <summary>
        /// Notifies the editor of a status change, passing the event name as a string; does
        /// nothing, and logs nothing, when no callback object is set.
        /// </summary>
        internal void callbackStatusChanged(ReviewerConnector.StatusEvent statusEvent, string docFullName, object docContextObject)
        {
            if (this.oCallbacks == null)
            {
                return;
            }
            object[] args = new object[] { statusEvent.ToString(), docFullName, docContextObject };
            this.oCallbacks.GetType().InvokeMember("statusChanged", System.Reflection.BindingFlags.InvokeMethod, null, this.oCallbacks, args);
        }

        /// <summary>
        /// Opens the editor's help for contextId; logs an error when no callback object is set.
        /// </summary>
        internal void callbackShowHelp(string contextId)
        {
            using (Log log = new Log("Showing help..."))
            {
                if (this.oCallbacks == null)
                {
                    log.add(new JALBENO.Common.ConnectorException(-1014, "Callback client not set"));
                    return;
                }
                object[] args = new object[] { contextId };
                this.oCallbacks.GetType().InvokeMember("showHelp", System.Reflection.BindingFlags.InvokeMethod, null, this.oCallbacks, args);
            }
        }

        /// <summary>
        /// Asks the editor to save every open file; restoreProject calls it before writing
        /// anything.
        /// </summary>
        internal void callbackSaveAll()
        {
            using (Log log = new Log("Saving all files..."))
            {
                if (this.oCallbacks == null)
                {
                    log.add(new JALBENO.Common.ConnectorException(-1014, "Callback client not set"));
                    return;
                }
                object[] args = new object[] { };
                this.oCallbacks.GetType().InvokeMember("saveAll", System.Reflection.BindingFlags.InvokeMethod, null, this.oCallbacks, args);
            }
        }

        /// <summary>
        /// Asks the editor to process a restore manifest. Returns the editor's log and, through
        /// errorIdArray, the ids it reported as errors, drained with pop like the files list in
        /// callbackProduceManifest. Returns null with a null array when no callback object is set
        /// or reading the result fails; in that case any log already read is not returned.
        /// </summary>
        internal string callbackPostProcessForReviewer(string manifestFullName, out string[] errorIdArray)
        {
            using (Log log = new Log("Performing post processing for Reviewer..."))
            {
                errorIdArray = null;
                if (this.oCallbacks == null)
                {
                    log.add(new JALBENO.Common.ConnectorException(-1014, "Callback client not set"));
                    return null;
                }
                object[] args = new object[] { manifestFullName };
                object returned = this.oCallbacks.GetType().InvokeMember("postProcessForReviewer", System.Reflection.BindingFlags.InvokeMethod, null, this.oCallbacks, args);
                string resultLog = null;
                try
                {
                    Type classType = returned.GetType();
                    resultLog = (string)classType.InvokeMember("log", System.Reflection.BindingFlags.GetProperty, null, returned, null);
                    object errors = classType.InvokeMember("errors", System.Reflection.BindingFlags.GetProperty, null, returned, null);
                    List<string> errorsList = new List<string>();
                    Type errorsClassType = errors.GetType();
                    string errItem = (string)errorsClassType.InvokeMember("pop", System.Reflection.BindingFlags.InvokeMethod, null, errors, null);
                    while (!string.IsNullOrEmpty(errItem))
                    {
                        errorsList.Add(errItem);
                        errItem = (string)errorsClassType.InvokeMember("pop", System.Reflection.BindingFlags.InvokeMethod, null, errors, null);
                    }
                    errorIdArray = errorsList.ToArray();
                    return resultLog;
                }
                catch (Exception e)
                {
                    log.add(new JALBENO.Common.ConnectorException(-1712, "Cannot retrieve id error list: " + e.Message));
                }
                return null;
            }
        }

        /// <summary>
        /// Asks the editor to turn a reference inside a CMS document into a local file path;
        /// uploadFiles treats a null or empty result as unresolved.
        /// </summary>
        internal string callbackConvertCMSReferenceToFilePath(string crInstanceId, string crResourceId, string referenceValue)
        {
            using (Log log = new Log("Converting reference to file path..."))
            {
                if (this.oCallbacks == null)
                {
                    log.add(new JALBENO.Common.ConnectorException(-1014, "Callback client not set"));
                    return null;
                }
                object[] args = new object[] { crInstanceId, crResourceId, referenceValue };
                return (string)this.oCallbacks.GetType().InvokeMember("convertCMSRefValueToFilePath", System.Reflection.BindingFlags.InvokeMethod, null, this.oCallbacks, args);
            }
        }

        /// <summary>
        /// Returns the editor's adapter name for the CMS resource, or null when no callback object
        /// is set.
        /// </summary>
        internal string callbackGetAdapterName(string crInstanceId, string crResourceId)
        {
            using (Log log = new Log("Getting adapter name..."))
            {
                if (this.oCallbacks == null)
                {
                    log.add(new JALBENO.Common.ConnectorException(-1014, "Callback client not set"));
                    return null;
                }
                object[] args = new object[] { crInstanceId, crResourceId };
                return (string)this.oCallbacks.GetType().InvokeMember("getAdapterName", System.Reflection.BindingFlags.InvokeMethod, null, this.oCallbacks, args);
            }
        }
        #endregion



        /// <summary>
        /// The owning connector, source of CurrentServer and DataProvider.
        /// </summary>
        internal ReviewerConnector Connector { get; set; }

        /// <summary>
        /// Read through Connector on each access, so it always returns whatever DataProvider the
        /// connector currently holds.
        /// </summary>
        internal DataProvider DataProvider
        {
            get
            {
                return this.Connector.DataProvider;
            }
        }
    }
}
