/*
 * Tests walking review projects through their cycle via the state dialogs handleProject opens:
 * updating and releasing a prepared project, ending a review and restoring its package, starting a
 * next cycle, going back to authoring, fetching the previous cycle's material, ending a project,
 * and projects made from repository documents. Each test gets a new instance, whose constructor
 * installs a RecordingHost as the connector's callback object and whose Dispose puts a plain
 * HostCallbacks back. Open routes the state dialog to the test's own callback and every other
 * dialog to Answer, which records the dialog's type in shown and answers it with fixed choices.
 * Restored files go to this instance's folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using JALBENO.Connector;
using JALBENO.Operations;
using JALBENO.UI;
using Xunit;

namespace JALBENO.Tests
{
    public class ReviewCycleTests : IDisposable
    {
        /// <summary>
        /// The host. With a manifest set it answers it for repository documents, with or without
        /// their context, and keeps the files it is handed back (it would check them in); else it
        /// copies them as the example does.
        /// </summary>
        private class RecordingHost : Host.HostCallbacks
        {
            /// <summary>
            /// Manifest text written for repository documents; while null, produceManifest returns
            /// null and postProcessForReviewer uses the base behaviour.
            /// </summary>
            public string Manifest;
            /// <summary>
            /// The manifest handed back after a restore, kept so tests can check which items came
            /// back.
            /// </summary>
            public XDocument Restored;

            public override object produceManifest(string docFullName, string manifestFullName, object docContextObject, int checkoutMode)
            {
                return Produce(manifestFullName);
            }

            public override object produceManifestWithoutContext(string docFullName, string manifestFullName, string crInstanceId, string crResourceId, int checkoutMode, string reviewingType)
            {
                return Produce(manifestFullName);
            }

            /// <summary>
            /// Both manifest callbacks share this, so the same manifest is written with or without
            /// a document context.
            /// </summary>
            private object Produce(string manifestFullName)
            {
                if (Manifest == null)
                {
                    return null;
                }
                File.WriteAllText(manifestFullName, Manifest);
                return new Host.Answer { log = string.Empty, files = new Host.PopList() };
            }

            public override object postProcessForReviewer(string manifestFullName)
            {
                // The manifest is loaded before the branch, so Restored is set in both cases.
                Restored = XDocument.Load(manifestFullName);
                return Manifest == null ? base.postProcessForReviewer(manifestFullName) : new Host.Answer { log = string.Empty, errors = new Host.PopList() };
            }
        }

        /// <summary>
        /// These fields are per test, since xUnit creates a new instance of the class for each test
        /// method.
        /// </summary>
        private readonly RecordingHost host = new RecordingHost();
        /// <summary>
        /// Destination chosen in RestoreLocationDialog, and the folder holding the repository map
        /// file.
        /// </summary>
        private readonly string folder = Fixture.NewFolder();
        /// <summary>
        /// Types of the dialogs Answer has seen, in the order they appeared.
        /// </summary>
        private readonly List<Type> shown = new List<Type>();

        public ReviewCycleTests()
        {
            // The recording host replaces the connector's callbacks until Dispose.
            Fixture.Connector.setCallbackObject(host);
            // A local restore asks for this folder (FolderBrowserDialog) while none is set.
            App.Settings.Project.DefaultErrorFolder.value = Fixture.NewFolder();
        }

        public void Dispose()
        {
            // A plain HostCallbacks is put back so later tests do not get this test's manifest.
            Fixture.Connector.setCallbackObject(new Host.HostCallbacks());
        }

        [Fact]
        public void PreparedProjectIsUpdatedAndReleased()
        {
            Project prj = Fixture.CreatedProject(Fixture.NewDocument("Preparing"));
            DateTime due = new DateTime(2031, 5, 6, 14, 30, 0);
            // A user whose culture writes the afternoon in its own words.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // Open expects handleProject to return true; the state dialog gets new
                // instructions and due date, opens the reviewer change that Answer handles, and
                // applies with release checked.
                Assert.Empty(Open(prj, true, form =>
                {
                    Fixture.Enter(form, "textBoxMessage", "New instructions");
                    Fixture.Enter(form, "checkBoxDueOn", true);
                    Fixture.Enter(form, "dateTimePickerDueOn", due);
                    Fixture.Click(form, "buttonChangeReviewers");
                    Fixture.Field<CheckBox>(form, "checkBoxReleaseForReview").Checked = true;
                    Fixture.Click(form, "buttonApply");
                }));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            Project read = Fixture.ReadProject(prj.Url);
            // The due time comes back unchanged despite the German culture, and applying with
            // release moved the project to Reviewing.
            Assert.Equal(new object[] { "New instructions", due, Project.ProjectState.Reviewing }, new object[] { read.Instructions, read.DueDate, read.State });
            // These assignments come from Answer's ChangeParticipants branch: a group as required
            // reviewer and a user as optional one.
            Assert.Equal(new[] { "alice Administrator Required", "bob Reviewer Optional", "engineers Reviewer Required" }, Fixture.Assignments(read));
        }

        [Fact]
        public void EndReviewRestoresTheCyclePackageToTheChosenFolder()
        {
            Host.HostDocument doc = Fixture.NewDocument("Ending");
            // Ending the first review leaves the project in cycle 2 and Authoring, and restores
            // the package into folder through RestoreLocationDialog.
            Project read = Reviewed(doc);

            Assert.Equal(2, read.CycleNumber);
            Assert.Equal(Project.ProjectState.Authoring, read.State);
            AssertRestored(doc);
        }

        [Fact]
        public void NextCycleUploadsTheMainDocumentAgainAndReleasesIt()
        {
            Project prj = Reviewed(Fixture.NewDocument("Advancing"));

            // The next review is started with release checked from the authoring state dialog.
            var messages = Open(prj, true, form =>
            {
                Fixture.Field<CheckBox>(form, "checkBoxReleaseForReview").Checked = true;
                Fixture.Click(form, "buttonStartNewReview");
            });

            // The only message is the notice that initiating the review takes time.
            Assert.StartsWith("Initiating the review may take several minutes.", Assert.Single(messages));
            // After release the cycle number stays 2 and only the main document is listed again.
            Project read = Fixture.LoadedProject(prj.Url);
            Assert.Equal(2, read.CycleNumber);
            Assert.Equal(Project.ProjectState.Reviewing, read.State);
            Assert.Single(read.Documents);
        }

        [Fact]
        public void BackToAuthoringDeletesTheCycleFiles()
        {
            Project prj = Reviewed(Fixture.NewDocument("Abandoning"));
            // Starting a new review without release checked leaves cycle 2 in Preparing.
            Open(prj, true, form => Fixture.Click(form, "buttonStartNewReview"));
            prj = Fixture.LoadedProject(prj.Url);
            Assert.Equal(new object[] { 2, Project.ProjectState.Preparing }, new object[] { prj.CycleNumber, prj.State });

            // Abandoning from Preparing returns to Authoring and removes the cycle's documents and
            // attachments, with no message.
            Assert.Empty(Open(prj, true, form => Fixture.Click(form, "buttonAbandon")));

            Project read = Fixture.ReadProject(prj.Url);
            Assert.Equal(Project.ProjectState.Authoring, read.State);
            Assert.Empty(read.Documents);
            Assert.Empty(read.Attachments);
        }

        [Fact]
        public void ReviewedMaterialOfThePreviousCycleIsRestored()
        {
            Host.HostDocument doc = Fixture.NewDocument("Retrieving");
            Project prj = Reviewed(doc);
            // Deleting the restore folder makes sure what AssertRestored finds afterwards comes
            // from this retrieval, not from the restore at the end of the review.
            Directory.Delete(folder, true);

            Assert.Empty(Open(prj, true, form =>
            {
                // Overwrite is checked before the previous cycle's reviewed material is fetched.
                Fixture.Field<CheckBox>(form, "checkBoxOverwriteFiles").Checked = true;
                Fixture.Click(form, "buttonGetReviewedMaterial");
            }));

            AssertRestored(doc);
        }

        [Fact]
        public void EndedProjectIsListedAsEnded()
        {
            Project prj = Created(Fixture.NewDocument("Ending project"));

            // endProject is called on the data provider directly, without any dialog.
            Fixture.DataProvider.endProject(prj);

            Assert.Equal(Project.ProjectState.Ended, Fixture.DataProvider.getMyProjects().Single(p => p.Url == prj.Url).State);
        }

        [Fact]
        public void RepositoryProjectSendsOnlyTheItemsLockedByMe()
        {
            string id;
            // The manifest lists two items, but only the one locked by me becomes a project
            // document.
            Project prj = Created(RepositoryDocument(out id));
            Assert.Single(prj.Documents);
            Assert.Empty(Open(prj, true, form => Fixture.Click(form, "buttonEndReview")));

            // Across creating and ending, Answer saw only checkout status and restore status
            // dialogs, checkout first; Distinct keeps the order of first appearance.
            Assert.Equal(new[] { typeof(CheckoutStatus), typeof(RestoreStatus) }, shown.Distinct());
            // The restored manifest keeps only the map's item, not the topic locked by another
            // user.
            Assert.Equal(id, (string)host.Restored.Root.Elements("item").Single().Element("docId"));
        }

        [Fact]
        public void RepositoryPublicationIsUpdated()
        {
            string id;
            Host.HostDocument doc = RepositoryDocument(out id);
            // The project is created with false instead of the true Created passes, and Answer
            // handles the dialogs creation opens.
            Project prj = Fixture.CreatedProject(doc, false, Answer);
            // A paragraph after the map's title makes the file differ from the copy the server
            // received.
            string changed = File.ReadAllText(doc.getFullName()).Replace("</title>", "</title><p>Changed</p>");
            File.WriteAllText(doc.getFullName(), changed);

            // Open expects false here: adding a topic goes through UpdatePublicationDialog, and
            // the state dialog is then cancelled.
            Assert.Empty(Open(prj, false, form =>
            {
                Fixture.Click(form, "buttonAddTopic");
                Fixture.Click(form, "buttonCancel");
            }));

            Assert.Contains(typeof(UpdatePublicationDialog), shown);
            Project read = Fixture.ReadProject(prj.Url);
            Assert.Single(read.Documents);
            // The project package is downloaded to check that its only entry is now the changed
            // file.
            string package = System.IO.Path.Combine(Fixture.NewFolder(), "package.zip");
            Fixture.DataProvider.downloadProjectPackage(read, package);
            using (ZipArchive zip = ZipFile.OpenRead(package))
            using (StreamReader reader = new StreamReader(zip.Entries.Single().Open()))
            {
                Assert.Equal(changed, reader.ReadToEnd());
            }
        }

        /// <summary>A project made for the document and released for review.</summary>
        private Project Created(Host.HostDocument doc)
        {
            // true releases the project when it is created, and Answer handles every dialog
            // creation opens.
            return Fixture.CreatedProject(doc, true, Answer);
        }

        /// <summary>A project whose first review has ended in its state dialog.</summary>
        private Project Reviewed(Host.HostDocument doc)
        {
            Project prj = Created(doc);
            // Ending the review must show no message; the project is loaded again because the
            // ended cycle changed it on the server.
            Assert.Empty(Open(prj, true, form => Fixture.Click(form, "buttonEndReview")));
            return Fixture.LoadedProject(prj.Url);
        }

        /// <summary>
        /// A map in the repository, locked by me, whose manifest the host answers with a topic
        /// that another user has locked.
        /// </summary>
        private Host.HostDocument RepositoryDocument(out string id)
        {
            string map = System.IO.Path.Combine(folder, "map.xml");
            // A new id on each call, so every test's map is a distinct document.
            id = "M" + Guid.NewGuid().ToString("N");
            File.WriteAllText(map, "<doc id=\"" + id + "\"><title>Map</title></doc>");
            // The manifest lists the map locked by me and a topic, with an id built from the
            // map's, locked by another user; both have their path in folder.
            host.Manifest = "<root>" + Item(id, "map.xml", "my_lck") + Item("T" + id, "topic.xml", "other_lck") + "</root>";
            // CRInstanceId and CRResourceId mark it as a repository document, matching the
            // instance and resource of the map's manifest item.
            return new Host.HostDocument(map, "topic") { CRInstanceId = "repo", CRResourceId = "map.xml" };
        }

        /// <summary>
        /// Hands the project on as ProjectChooser's Open does: its state dialog goes to state,
        /// the dialogs that follow to Answer. Returns the message texts.
        /// </summary>
        private List<string> Open(Project prj, bool done, Action<Form> state)
        {
            // done is the value handleProject is expected to return for this run.
            return Fixture.Answering(() => Assert.Equal(done, Fixture.Controller.handleProject(prj, null, true)), form =>
            {
                // Any of the three state dialogs goes to the test's callback, whatever state the
                // project is in.
                if (form is PreparingStateDialog || form is ReviewingStateDialog || form is AuthoringStateDialog)
                {
                    state(form);
                }
                else
                {
                    Answer(form);
                }
            });
        }

        private void Answer(Form form)
        {
            // Every dialog reaching Answer is recorded before it is answered, including those
            // shown while a project is created.
            shown.Add(form.GetType());
            if (form is RestoreLocationDialog)
            {
                // As the "..." button sets it: the text box does not follow Path.
                ((RestoreLocationDialog)form).Path = Fixture.Field<TextBox>(form, "textBoxPath").Text = folder;
                // OK accepts folder as the restore destination.
                Fixture.Click(form, "buttonOk");
            }
            else if (form is ChangeParticipants)
            {
                // A group is added as required reviewer and a user as optional one, the
                // assignments PreparedProjectIsUpdatedAndReleased checks.
                Fixture.Pick(form, "listBoxAvailable", "engineers");
                Fixture.Click(form, "buttonAddRequired");
                Fixture.Pick(form, "listBoxAvailable", "bob");
                Fixture.Click(form, "buttonAddOptional");
                Fixture.Click(form, "buttonOK");
            }
            else
            {
                // Other dialogs are closed with their confirm button, whose control name differs:
                // buttonContinue on CheckoutStatus, buttonOk on UpdatePublicationDialog and
                // buttonOK otherwise.
                Fixture.Click(form, form is CheckoutStatus ? "buttonContinue" : form is UpdatePublicationDialog ? "buttonOk" : "buttonOK");
            }
        }

        /// <summary>The reviewed document and its image are back in the chosen folder.</summary>
        private void AssertRestored(Host.HostDocument doc)
        {
            // The restored copy is expected as doc.xml in folder with the host document's exact
            // content, and the picture under images.
            Assert.Equal(File.ReadAllText(doc.getFullName()), File.ReadAllText(System.IO.Path.Combine(folder, "doc.xml")));
            Assert.True(File.Exists(System.IO.Path.Combine(folder, "images", "pic.png")));
        }

        private string Item(string id, string fileName, string lockStatus)
        {
            // Builds one manifest item; absPath is folder with a trailing backslash, and every
            // item is a reviewable topic of the repo instance.
            return "<item><CRInstanceId>repo</CRInstanceId><ResourceId>" + fileName + "</ResourceId><docId>" + id + "</docId><docTitle>" + fileName +
                "</docTitle><filename>" + fileName + "</filename><absPath>" + folder + @"\</absPath><refMode>n</refMode><docType>topic</docType>" +
                "<reviewable>true</reviewable><lockStatus>" + lockStatus + "</lockStatus></item>";
        }
    }
}
