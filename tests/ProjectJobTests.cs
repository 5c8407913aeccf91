using System.Linq;
using System.Windows.Forms;
using JALBENO.Connector;
using Xunit;

namespace JALBENO.Tests
{
    public class ProjectJobTests
    {
        [Fact]
        public void NewProjectIsCreatedOnTheServer()
        {
            Fixture.LogIn();
            Project prj = Fixture.NewProject(Fixture.NewDocument("First"));
            var messages = Fixture.Answering(() => Assert.True(Fixture.Controller.createProject(prj, true, new Form())));
            Assert.Empty(messages);
            Assert.NotNull(prj.Url);
        }
    }
}
