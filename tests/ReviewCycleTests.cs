using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
        /// The host. With a manifest set it answers it for repository documents and keeps the
        /// files it is handed back (it would check them in); else it copies them as the example does.
        /// </summary>
        private class RecordingHost : Host.HostCallbacks
        {
            public string Manifest;
            public XDocument Restored;

            public override object produceManifest(string docFullName, string manifestFullName, object docContextObject, int checkoutMode)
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
                Restored = XDocument.Load(manifestFullName);
                return Manifest == null ? base.postProcessForReviewer(manifestFullName) : new Host.Answer { log = string.Empty, errors = new Host.PopList() };
            }
        }

        private readonly RecordingHost host = new RecordingHost();
        private readonly string folder = Fixture.NewFolder();
        private readonly List<Type> shown = new List<Type>();

        public ReviewCycleTests()
        {
            Fixture.Connector.setCallbackObject(host);
            // A local restore asks for this folder (FolderBrowserDialog) while none is set.
            App.Settings.Project.DefaultErrorFolder.value = Fixture.NewFolder();
        }

        public void Dispose()
        {
            Fixture.Connector.setCallbackObject(new Host.HostCallbacks());
        }

        [Fact]
        public void EndReviewRestoresTheCyclePackageToTheChosenFolder()
        {
            Host.HostDocument doc = Fixture.NewDocument("Ending");
            Project prj = Created(doc);

            Assert.Empty(Fixture.Answering(() => Assert.True(Fixture.Controller.endReview(prj, null, false, new Form())), Answer));

            Project read = Fixture.LoadedProject(prj.Url);
            Assert.Equal(2, read.CycleNumber);
            Assert.Equal(Project.ProjectState.Authoring, read.State);
            AssertRestored(doc);
        }

        [Fact]
        public void NextCycleUploadsTheMainDocumentAgainAndReleasesIt()
        {
            Project prj = Reviewed(Fixture.NewDocument("Advancing"));

            Assert.Empty(Fixture.Answering(() => Assert.True(Fixture.Controller.advanceProject(prj, null, true, new Form())), Answer));

            Project read = Fixture.LoadedProject(prj.Url);
            Assert.Equal(2, read.CycleNumber);
            Assert.Equal(Project.ProjectState.Reviewing, read.State);
            Assert.Single(read.Documents);
        }

        [Fact]
        public void ReviewedMaterialOfThePreviousCycleIsRestored()
        {
            Host.HostDocument doc = Fixture.NewDocument("Retrieving");
            Project prj = Reviewed(doc);
            Directory.Delete(folder, true);

            Assert.Empty(Fixture.Answering(() => Assert.True(Fixture.Controller.getReviewedMaterial(prj, null, true, new Form())), Answer));

            AssertRestored(doc);
        }

        [Fact]
        public void EndedProjectIsLeftOutOfMyProjects()
        {
            Project prj = Created(Fixture.NewDocument("Ending project"));

            Fixture.DataProvider.endProject(prj);

            Assert.Equal(Project.ProjectState.Ended, Fixture.DataProvider.getMyProjects().Single(p => p.Url == prj.Url).State);
        }

        [Fact]
        public void RepositoryProjectSendsOnlyTheItemsLockedByMe()
        {
            string map = System.IO.Path.Combine(folder, "map.xml"), id = "M" + Guid.NewGuid().ToString("N");
            File.WriteAllText(map, "<doc id=\"" + id + "\"><title>Map</title></doc>");
            host.Manifest = "<root>" + Item(id, "map.xml", "my_lck") + Item("T" + id, "topic.xml", "other_lck") + "</root>";
            Host.HostDocument doc = new Host.HostDocument(map, "topic") { CRInstanceId = "repo", CRResourceId = "map.xml" };

            Project prj = Created(doc);
            Assert.Single(prj.Documents);
            Assert.Empty(Fixture.Answering(() => Assert.True(Fixture.Controller.endReview(prj, null, false, new Form())), Answer));

            Assert.Equal(new[] { typeof(CheckoutStatus), typeof(RestoreStatus) }, shown.Distinct());
            Assert.Equal(id, (string)host.Restored.Root.Elements("item").Single().Element("docId"));
        }

        /// <summary>A project made for the document and released for review, as a state dialog gets it.</summary>
        private Project Created(Host.HostDocument doc)
        {
            return Fixture.CreatedProject(Fixture.NewProject(doc), true, Answer);
        }

        /// <summary>A project whose first review has ended.</summary>
        private Project Reviewed(Host.HostDocument doc)
        {
            Project prj = Created(doc);
            Assert.Empty(Fixture.Answering(() => Assert.True(Fixture.Controller.endReview(prj, null, false, new Form())), Answer));
            return Fixture.LoadedProject(prj.Url);
        }

        private void Answer(Form form)
        {
            shown.Add(form.GetType());
            if (form is RestoreLocationDialog)
            {
                // As the "..." button sets it: the text box does not follow Path.
                ((RestoreLocationDialog)form).Path = Fixture.Field<TextBox>(form, "textBoxPath").Text = folder;
                Fixture.Click(form, "buttonOk");
            }
            else
            {
                Fixture.Click(form, form is CheckoutStatus ? "buttonContinue" : "buttonOK");
            }
        }

        /// <summary>The reviewed document and its image are back in the chosen folder.</summary>
        private void AssertRestored(Host.HostDocument doc)
        {
            Assert.Equal(File.ReadAllText(doc.getFullName()), File.ReadAllText(System.IO.Path.Combine(folder, "doc.xml")));
            Assert.True(File.Exists(System.IO.Path.Combine(folder, "images", "pic.png")));
        }

        private string Item(string id, string fileName, string lockStatus)
        {
            return "<item><CRInstanceId>repo</CRInstanceId><ResourceId>" + fileName + "</ResourceId><docId>" + id + "</docId><docTitle>" + fileName +
                "</docTitle><filename>" + fileName + "</filename><absPath>" + folder + @"\</absPath><refMode>n</refMode><docType>topic</docType>" +
                "<reviewable>true</reviewable><lockStatus>" + lockStatus + "</lockStatus></item>";
        }
    }
}
