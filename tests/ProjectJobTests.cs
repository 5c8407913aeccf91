/*
 * Tests creating and editing review projects on the test server through the project dialogs:
 * creating a project from a host document, refusing an empty name, adding a second document,
 * changing reviewers and authors, and saving the server address in the options dialog. Created
 * projects are read back from the server and compared by name, state, documents, attachments and
 * assignments, which Fixture.Assignments renders as user, role and requirement joined by spaces.
 * Fields are filled and buttons clicked by their control names, so the tests depend on those names
 * staying as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALBENO.Connector;
using JALBENO.Operations;
using JALBENO.UI;
using Xunit;

namespace JALBENO.Tests
{
    public class ProjectJobTests
    {
        /// <summary>
        /// A due date with a time of day, so the assertions show the time survives the round trip
        /// through the server.
        /// </summary>
        private static readonly DateTime Due = new DateTime(2031, 5, 6, 14, 30, 0);

        [Fact]
        public void NewProjectIsCreatedOnTheServer()
        {
            Host.HostDocument context = Fixture.NewDocument("First");
            // The change callback fills the project dialog before it is confirmed; only the Url of
            // the created project is kept, and the project is read back from the server by it.
            Project read = Fixture.ReadProject(Fixture.CreatedProject(context, change: form =>
            {
                Fixture.Enter(form, "textBoxProjectName", "New project");
                Fixture.Enter(form, "textBoxMessage", "Read it");
                Fixture.Enter(form, "checkBoxDueOn", true);
                Fixture.Enter(form, "dateTimePickerDueOn", Due);
            }).Url);

            Assert.Equal(new[] { "New project", "Read it" }, new[] { read.Name, read.Instructions });
            Assert.Equal(Due, read.DueDate);
            Assert.Equal(Project.ProjectState.Preparing, read.State);
            // Without a reviewer change the creating user is the only assignment, as a required
            // administrator.
            Assert.Equal(new[] { "alice Administrator Required" }, Fixture.Assignments(read));
            Document doc = Assert.Single(read.Documents);
            Assert.Equal("First", doc.Title);
            Document main = Assert.Single(read.MainDocuments);
            // The host document's id becomes the id of the single primary main document.
            Assert.Equal(new object[] { Document.Types.Primary, context.getDocId() }, new object[] { main.Type, main.Id });
            // The attachments are the picture and a manifest file, in that order.
            Assert.Equal(new[] { "pic.png", "manifest_c1.xml" }, read.Attachments.Select(a => a.Name));
            // The server asks again only for files the document does not have yet.
            string draft;
            List<Document> required;
            // The same file is offered again under the Url the server gave it, so a draft comes
            // back and no further documents are required.
            Fixture.DataProvider.uploadReviewableDoc(read, new Document { FullName = context.getFullName(), Title = "First", Url = doc.Url }, out draft, out required);
            Assert.NotNull(draft);
            Assert.Empty(required);
        }

        [Fact]
        public void EmptyProjectNameCreatesNothing()
        {
            Fixture.LogIn();
            int before = Fixture.DataProvider.getMyProjects().Count;
            // stayedOpen records whether the dialog was still visible right after OK, that is,
            // whether the empty name kept it open.
            bool stayedOpen = false;
            var messages = Fixture.Answering(() => Assert.False(Fixture.Connector.addDocumentToNewProject(Fixture.NewDocument())), form =>
            {
                Fixture.Enter(form, "textBoxProjectName", string.Empty);
                // OK with an empty name shows the required-name message and leaves the dialog
                // open; Cancel then closes it, so addDocumentToNewProject returns false.
                Fixture.Click(form, "buttonOK");
                stayedOpen = form.Visible;
                Fixture.Click(form, "buttonCancel");
            });
            Assert.Equal(new[] { "Project name is required" }, messages);
            Assert.True(stayedOpen);
            // An unchanged count of my projects shows nothing was created on the server.
            Assert.Equal(before, Fixture.DataProvider.getMyProjects().Count);
        }

        [Fact]
        public void DocumentIsAddedToAProject()
        {
            Host.HostDocument first = Fixture.NewDocument("First");
            Project prj = Fixture.CreatedProject(first);
            // The in-memory project is switched to the adding-document checkout mode before
            // addDocumentToProject is called with it.
            prj.CheckoutMode = (int)Project.SendForReviewMode.AddingDocument;
            Document second = new Document(new DocumentContext(Fixture.NewDocument("Second")));
            // No message may appear while the second document is added.
            var messages = Fixture.Answering(() => Assert.True(Fixture.Controller.addDocumentToProject(prj, second, false, false, new Form())));
            Assert.Empty(messages);
            Project read = Fixture.ReadProject(prj.Url);
            Assert.Equal(new[] { "First", "Second" }, read.Documents.Select(d => d.Title));
            // Both documents become main documents, in the order they were added.
            Assert.Equal(new[] { first.getDocId(), second.Id }, read.MainDocuments.Select(d => d.Id));
        }

        [Fact]
        public void ReviewersAreChanged()
        {
            // The change callback opens the reviewers dialog from the project dialog; the answer
            // callback drives that participant dialog.
            Project prj = Fixture.CreatedProject(Fixture.NewDocument(), change: form => Fixture.Click(form, "buttonChangeReviewers"), answer: form =>
            {
                Fixture.Pick(form, "listBoxAvailable", "bob");
                Fixture.Click(form, "buttonAddRequired");
                Fixture.Pick(form, "listBoxAvailable", "carol");
                Fixture.Click(form, "buttonAddOptional");
                Fixture.Click(form, "buttonOK");
            });
            // The required and optional picks end up as reviewer assignments next to the creator.
            Assert.Equal(new[] { "alice Administrator Required", "bob Reviewer Required", "carol Reviewer Optional" }, Fixture.Assignments(prj));
        }

        [Fact]
        public void AuthorIsAddedOnOkOnly()
        {
            // The queue gives the participant dialog Cancel on its first opening and OK on its
            // second.
            var buttons = new Queue<string>(new[] { "buttonCancel", "buttonOK" });
            Project prj = Fixture.CreatedProject(Fixture.NewDocument(), change: form =>
            {
                Fixture.Click(form, "buttonChangeAuthors");
                Fixture.Click(form, "buttonChangeAuthors");
            }, answer: form =>
            {
                Fixture.Pick(form, "listBoxAvailable", "dave");
                Fixture.Click(form, "buttonAdd");
                Fixture.Click(form, buttons.Dequeue());
            });
            // An empty queue shows the authors dialog opened exactly twice.
            Assert.Empty(buttons);
            // Only the pass closed with OK adds the author, as a second required administrator;
            // the pick made in the cancelled pass is dropped.
            Assert.Equal(new[] { "alice Administrator Required", "dave Administrator Required" }, Fixture.Assignments(prj));
        }

        [Fact]
        public void OptionsSaveTheServerUnlessTheHostIsEmpty()
        {
            var server = App.Settings.ReviewerServer;
            // The current server settings are kept and put back in finally, because the dialog
            // writes into the shared settings.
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
                // Server.loadFromSettings builds the SOAP URL from host, port and context, so the
                // values entered in the dialog show up in it.
                Assert.Equal("http://review.example.com:9090/rev/services/ReviewerSOAPService", saved.SoapUrl);

                messages.AddRange(Fixture.Answering(() => Assert.Equal(DialogResult.Cancel, new OptionsDialog(Fixture.Controller).ShowDialog()), form =>
                {
                    // With an empty host, OK does not close the dialog and shows no message;
                    // Cancel ends it, and nothing is saved, not even the new port.
                    Fixture.Field<TextBox>(form, "textBoxHost").Text = string.Empty;
                    Fixture.Field<TextBox>(form, "textBoxPort").Text = "1111";
                    Fixture.Click(form, "buttonOK");
                    Fixture.Click(form, "buttonCancel");
                }));
                Assert.Empty(messages);
                // The settings still hold the values from the first dialog.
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
