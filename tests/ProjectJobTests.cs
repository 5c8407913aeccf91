using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using JALBENO.Common;
using JALBENO.Connector;
using JALBENO.Operations;
using JALBENO.UI;
using Xunit;

namespace JALBENO.Tests
{
    public class ProjectJobTests
    {
        private static readonly DateTime Due = new DateTime(2031, 5, 6, 14, 30, 0);

        [Theory]
        [InlineData(true, Project.ProjectState.Reviewing)]
        [InlineData(false, Project.ProjectState.Preparing)]
        public void NewProjectIsCreatedOnTheServer(bool release, Project.ProjectState state)
        {
            Host.HostDocument context = Fixture.NewDocument("First");
            Project prj = Fixture.NewProject(context);
            prj.Name = "New project";
            prj.Instructions = "Read it";
            prj.DueDate = Due;
            prj.DueDateEnabled = true;
            prj.Assignments.Add(new Assignment { Entity = new User("bob"), Role = Assignment.AssignemtRole.Reviewer });
            var messages = Fixture.Answering(() => Assert.True(Fixture.Controller.createProject(prj, release, new Form())));
            Assert.Empty(messages);

            Project read = Fixture.ReadProject(prj.Url);
            Assert.Equal(new[] { "New project", "Read it" }, new[] { read.Name, read.Instructions });
            Assert.Equal(Due, read.DueDate);
            Assert.Equal(state, read.State);
            Assert.Equal(new[] { "alice Administrator Required", "bob Reviewer Required" }, Fixture.Assignments(read));
            Document doc = Assert.Single(read.Documents);
            Assert.Equal("First", doc.Title);
            Document main = Assert.Single(read.MainDocuments);
            Assert.Equal(new object[] { Document.Types.Primary, prj.MainDocuments[0].Id }, new object[] { main.Type, main.Id });
            Assert.Equal(new[] { "pic.png", "manifest_c1.xml" }, read.Attachments.Select(a => a.Name));
            // The server asks again only for files the document does not have yet.
            string draft;
            List<Document> required;
            Fixture.DataProvider.uploadReviewableDoc(read, new Document { FullName = context.getFullName(), Title = "First", Url = doc.Url }, out draft, out required);
            Assert.NotNull(draft);
            Assert.Empty(required);
        }

        [Fact]
        public void EmptyProjectNameCreatesNothing()
        {
            Fixture.LogIn();
            int before = Fixture.DataProvider.getMyProjects().Count;
            Project prj = Fixture.NewProject(Fixture.NewDocument());
            prj.Name = string.Empty;
            var messages = Fixture.Answering(() => Assert.False(Fixture.Controller.createProject(prj, true, new Form())));
            Assert.Single(messages);
            Assert.Null(prj.Url);
            var error = Assert.Throws<ConnectorException>(() => Fixture.DataProvider.createProject(prj));
            Assert.Equal(-100, error.Error.Code);
            Assert.Equal(before, Fixture.DataProvider.getMyProjects().Count);
        }

        [Fact]
        public void DocumentIsAddedToAProject()
        {
            Project prj = Fixture.CreatedProject(Fixture.NewProject(Fixture.NewDocument("First")));
            prj.CheckoutMode = (int)Project.SendForReviewMode.AddingDocument;
            Document second = new Document(new DocumentContext(Fixture.NewDocument("Second")));
            var messages = Fixture.Answering(() => Assert.True(Fixture.Controller.addDocumentToProject(prj, second, false, false, new Form())));
            Assert.Empty(messages);
            Project read = Fixture.ReadProject(prj.Url);
            Assert.Equal(new[] { "First", "Second" }, read.Documents.Select(d => d.Title));
            Assert.Equal(new[] { prj.MainDocuments[0].Id, second.Id }, read.MainDocuments.Select(d => d.Id));
        }

        [Fact]
        public void InfoAndAssignmentsAreUpdated()
        {
            Project prj = Fixture.NewProject(Fixture.NewDocument("First"));
            prj.Assignments.AddRange(new[] { "bob", "carol" }.Select(id => new Assignment { Entity = new User(id), Role = Assignment.AssignemtRole.Reviewer }));
            prj = Fixture.CreatedProject(prj);
            prj.Name = "Renamed";
            prj.Instructions = "New instructions";
            prj.DueDate = Due;
            prj.DueDateEnabled = true;
            prj.Assignments.RemoveAll(a => a.Entity.Id == "bob");
            prj.Assignments.Find(a => a.Entity.Id == "carol").Type = Assignment.AssignemtType.Optional;
            prj.Assignments.Add(new Assignment { Entity = new Group("engineers"), Role = Assignment.AssignemtRole.Reviewer });
            var messages = Fixture.Answering(() => Assert.True(Fixture.Controller.updateProject(prj, false, new Form())));
            Assert.Empty(messages);

            Project read = Fixture.ReadProject(prj.Url);
            Assert.Equal(new[] { "Renamed", "New instructions" }, new[] { read.Name, read.Instructions });
            Assert.Equal(Due, read.DueDate);
            Assert.Equal(new[] { "alice Administrator Required", "carol Reviewer Optional", "engineers Reviewer Required" }, Fixture.Assignments(read));
        }

        [Fact]
        public void ReviewersAreChanged()
        {
            Project prj = Fixture.NewProject(Fixture.NewDocument());
            var messages = Fixture.Answering(() => Assert.True(Fixture.Controller.changeReviewingAssignments(prj, new Form())), form =>
            {
                Fixture.Pick(form, "listBoxAvailable", "bob");
                Fixture.Click(form, "buttonAddRequired");
                Fixture.Pick(form, "listBoxAvailable", "carol");
                Fixture.Click(form, "buttonAddOptional");
                Fixture.Click(form, "buttonOK");
            });
            Assert.Empty(messages);
            Assert.Equal(new[] { "alice Administrator Required", "bob Reviewer Required", "carol Reviewer Optional" }, Fixture.Assignments(prj));
        }

        [Fact]
        public void AuthorIsAddedOnOkOnly()
        {
            Project prj = Fixture.NewProject(Fixture.NewDocument());
            var messages = Fixture.Answering(() => Assert.False(Fixture.Controller.changeAuthoringAssignments(prj, new Form())), form =>
            {
                Fixture.Pick(form, "listBoxAvailable", "dave");
                Fixture.Click(form, "buttonAdd");
                Fixture.Click(form, "buttonCancel");
            });
            Assert.Equal(new[] { "alice Administrator Required" }, Fixture.Assignments(prj));

            messages.AddRange(Fixture.Answering(() => Assert.True(Fixture.Controller.changeAuthoringAssignments(prj, new Form())), form =>
            {
                Fixture.Pick(form, "listBoxAvailable", "dave");
                Fixture.Click(form, "buttonAdd");
                Fixture.Click(form, "buttonOK");
            }));
            Assert.Empty(messages);
            Assert.Equal(new[] { "alice Administrator Required", "dave Administrator Required" }, Fixture.Assignments(prj));
            Assert.True(prj.Assignments[0].Locked);
        }

        [Fact]
        public void PublicationIsUpdated()
        {
            Host.HostDocument context = Fixture.NewDocument("First");
            Project prj = Fixture.CreatedProject(Fixture.NewProject(context));
            string file = context.getFullName();
            string changed = File.ReadAllText(file).Replace("<p>", "<p>Changed ");
            File.WriteAllText(file, changed);
            var messages = Fixture.Answering(() => Assert.True(Fixture.Controller.udpatePublication(prj, false, new Form())));
            Assert.Empty(messages);

            Project read = Fixture.ReadProject(prj.Url);
            Assert.Single(read.Documents);
            string package = System.IO.Path.Combine(Fixture.NewFolder(), "package.zip");
            Fixture.DataProvider.downloadProjectPackage(read, package);
            using (ZipArchive zip = ZipFile.OpenRead(package))
            using (StreamReader reader = new StreamReader(zip.Entries.Single().Open()))
            {
                Assert.Equal(changed, reader.ReadToEnd());
            }
        }

        [Fact]
        public void ReturnToAuthoringDeletesTheCycleFiles()
        {
            Project prj = Fixture.CreatedProject(Fixture.NewProject(Fixture.NewDocument("First")));
            var messages = Fixture.Answering(() => Assert.True(Fixture.Controller.returnToAuthoring(prj, new Form())));
            Assert.Empty(messages);

            Project read = Fixture.ReadProject(prj.Url);
            Assert.Equal(Project.ProjectState.Authoring, read.State);
            Assert.Empty(read.Documents);
            Assert.Empty(read.Attachments);
        }

        [Fact]
        public void OptionsSaveTheServerUnlessTheHostIsEmpty()
        {
            var server = App.Settings.ReviewerServer;
            string host = server.Host.value, port = server.Port.value, context = server.Context.value;
            try
            {
                var messages = Fixture.Answering(() => Assert.Equal(DialogResult.OK, new OptionsDialog(Fixture.Controller).ShowDialog()), form =>
                {
                    Fixture.Field<TextBox>(form, "textBoxHost").Text = "review.example.com";
                    Fixture.Field<TextBox>(form, "textBoxPort").Text = "9090";
                    Fixture.Field<TextBox>(form, "textBoxContextName").Text = "rev";
                    Fixture.Click(form, "buttonOK");
                });
                Server saved = new Server();
                saved.loadFromSettings();
                Assert.Equal("http://review.example.com:9090/rev/services/ReviewerSOAPService", saved.SoapUrl);

                messages.AddRange(Fixture.Answering(() => Assert.Equal(DialogResult.Cancel, new OptionsDialog(Fixture.Controller).ShowDialog()), form =>
                {
                    Fixture.Field<TextBox>(form, "textBoxHost").Text = string.Empty;
                    Fixture.Field<TextBox>(form, "textBoxPort").Text = "1111";
                    Fixture.Click(form, "buttonOK");
                    Fixture.Click(form, "buttonCancel");
                }));
                Assert.Empty(messages);
                Assert.Equal(new[] { "review.example.com", "9090", "rev" }, new[] { server.Host.value, server.Port.value, server.Context.value });
            }
            finally
            {
                server.Host.value = host;
                server.Port.value = port;
                server.Context.value = context;
            }
        }
    }
}
