/*
 * Tests how the server's view of a review project reaches the host through the shared Fixture
 * connector and data provider. They cover the status code a document reports as its project moves
 * through review, the project lists for the current user and by external id, and user and group
 * lookups. Each test makes its own document and project with Fixture.CreatedProject, optionally
 * filling in the creation form, so no test relies on another's project.
 */
using System;
using System.Linq;
using JALBENO.Connector;
using Xunit;

namespace JALBENO.Tests
{
    /// <summary>Status, project lists and user details, as the host and the dialogs ask for them.</summary>
    public class ServerTests
    {
        [Fact]
        public void DocumentStatusMapsServerCodesAndIsCached()
        {
            Host.HostDocument context = Fixture.NewDocument("Listed");
            Project prj = Fixture.CreatedProject(context);
            string id = context.getDocId();
            // Because the cache is displaced on every call, this returns a fresh status for the
            // document rather than a cached one.
            Func<int> status = () =>
            {
                // Another document first, so the cache holds that one and not this one.
                Assert.Equal(1, Fixture.Connector.getDocumentStatus("unknown", "topic", false));
                return Fixture.Connector.getDocumentStatus(id, "topic", false);
            };

            // A newly created project's document reports 3.
            Assert.Equal(3, status());
            Fixture.DataProvider.releaseProjectForReview(prj.Url);
            // A direct call straight after the release still returns the cached 3; only the
            // cache-displacing call below sees the new 5.
            Assert.Equal(3, Fixture.Connector.getDocumentStatus(id, "topic", false));
            Assert.Equal(5, status());
            Fixture.DataProvider.endReview(prj);
            // Ending the review gives 2, and ending the project gives 4.
            Assert.Equal(2, status());
            Fixture.DataProvider.endProject(prj);
            Assert.Equal(4, status());
        }

        [Fact]
        public void MyAndRelatedProjectsCarryTheServerInfo()
        {
            // Due a week ahead at 15:00, so the assertion below also checks that the time of day
            // survives the round trip.
            DateTime due = DateTime.Today.AddDays(7).AddHours(15);
            Host.HostDocument context = Fixture.NewDocument("Listed");
            Project prj = Fixture.CreatedProject(context, change: form =>
            {
                Fixture.Enter(form, "textBoxMessage", "Check it");
                Fixture.Enter(form, "checkBoxDueOn", true);
                Fixture.Enter(form, "dateTimePickerDueOn", due);
            });
            string id = context.getDocId();

            // Single fails the test if the project is missing or listed twice.
            Project mine = Fixture.DataProvider.getMyProjects().Single(p => p.Url == prj.Url);
            Assert.Equal("Listed", mine.Name);
            // A new project starts in cycle 1, in Preparing, with the creator as Owner.
            Assert.Equal(1, mine.CycleNumber);
            Assert.Equal(Project.ProjectState.Preparing, mine.State);
            Assert.Equal(Project.UserRole.Owner, mine.MyRole);
            Assert.Equal(due, mine.DueDate);
            Assert.Equal("Check it", mine.Instructions);
            Assert.Equal("topic", mine.ReviewingType);
            // The project's first primary external id is the document id, which links the two.
            Assert.Equal(id, mine.FirstPrimaryExternalId);

            Project related = Assert.Single(Fixture.DataProvider.getProjectsByExternalId(id, "topic", false));
            Assert.Equal(prj.Url, related.Url);
            Assert.Equal(Project.IdRole.Primary, related.LookupExternalIdRole);
            // The same id under another reviewing type finds nothing, so lookups are filtered by
            // type.
            Assert.Empty(Fixture.DataProvider.getProjectsByExternalId(id, "other", false));
        }

        [Fact]
        public void UserAndGroupDetails()
        {
            // The change callback opens the reviewers dialog, and the answer callback adds the
            // editors group as required and confirms.
            Project prj = Fixture.CreatedProject(Fixture.NewDocument(), change: form => Fixture.Click(form, "buttonChangeReviewers"), answer: form =>
            {
                Fixture.Pick(form, "listBoxAvailable", "editors");
                Fixture.Click(form, "buttonAddRequired");
                Fixture.Click(form, "buttonOK");
            });

            User dave = Fixture.DataProvider.getUsers().Single(u => u.Id == "dave");
            Assert.Equal("dave@example.com", dave.Email);
            // Results are sorted first because their order is not part of what is checked.
            Assert.Equal(new[] { "editors", "engineers" }, Fixture.DataProvider.getUserGroups("carol").Select(g => g.Id).OrderBy(g => g));
            Assert.Equal(new[] { "bob", "carol" }, Fixture.DataProvider.getGroupUsers("editors").Select(u => u.Id).OrderBy(u => u));
            Assert.Equal("Editors who review wording and style", Fixture.DataProvider.getGroupDescription("editors"));
            Assert.Equal(new[] { "bob", "carol" }, Fixture.DataProvider.getAssignedGroupUsers(prj, "editors").Select(u => u.Id).OrderBy(u => u));
            // Engineers was never assigned to this project, so its assigned users are empty even
            // though carol belongs to it.
            Assert.Empty(Fixture.DataProvider.getAssignedGroupUsers(prj, "engineers"));
        }
    }
}
