/*
 * Login tests through the shared Fixture connector: quiet login with a right and a wrong password,
 * the interface safety options of RevProjManagement, logging out and in again, carrying on after
 * the server drops a session, and the login dialog storing the user name in the custom
 * configuration file. Fixture.Answering runs an action and returns the message texts the tests
 * assert on, and an optional callback fills in and clicks through the form that appears.
 */
using System;
using System.IO;
using System.Windows.Forms;
using JALBENO.Common;
using JALBENO.Connector;
using JALBENO.Operations;
using JALBENO.PublicPart;
using Xunit;

namespace JALBENO.Tests
{
    public class LoginTests
    {
        [Fact]
        public void QuietLoginChecksThePassword()
        {
            // Logging out first keeps the test independent of whatever login earlier tests left
            // behind.
            Fixture.Connector.logOut();
            Fixture.LogIn("bob");
            Assert.True(Fixture.Connector.LoggedIn);
            Assert.Equal("bob", Fixture.Connector.CurrentUser.Id);
            Assert.Equal("bob@example.com", Fixture.Connector.CurrentUser.Email);

            Fixture.Connector.logOut();
            // With a wrong password the quiet login returns false, stays logged out and produces
            // exactly one message.
            var messages = Fixture.Answering(() => Assert.False(Fixture.Connector.logIn("bob", "wrong", true)));
            Assert.False(Fixture.Connector.LoggedIn);
            Assert.Contains("Invalid username or password", Assert.Single(messages));
            // Calling the data provider directly surfaces the same failure as a ConnectorException
            // carrying the server's error code.
            var error = Assert.Throws<ConnectorException>(() => Fixture.DataProvider.login("bob", "wrong"));
            Assert.Equal(-380, error.Error.Code);
        }

        [Fact]
        public void ControlIsNotSafeForUntrustedScripts()
        {
            // The SpecialFolders held before the control is created are restored in finally, so
            // later tests see the same folders.
            SpecialFolders folders = App.Instance.SpecialFolders;
            try
            {
                var management = new RevProjManagement();
                Guid iid = Guid.Empty;
                int supported, enabled;
                // An empty interface id is passed; no option is reported as enabled, and the
                // nonzero return of SetInterfaceSafetyOptions means the request to enable options
                // is refused.
                management.GetInterfaceSafetyOptions(ref iid, out supported, out enabled);
                Assert.Equal(0, enabled);
                Assert.NotEqual(0, management.SetInterfaceSafetyOptions(ref iid, 3, 3));
            }
            finally
            {
                App.Instance.SpecialFolders = folders;
            }
        }

        [Fact]
        public void LogOutThenLogInAgain()
        {
            Fixture.LogIn();
            Assert.True(Fixture.Connector.logOut());
            Assert.False(Fixture.Connector.LoggedIn);
            // While logged out, the document status query still answers, here with 1.
            Assert.Equal(1, Fixture.Connector.getDocumentStatus("any", "topic", false));
            Fixture.LogIn();
            Assert.NotNull(Fixture.DataProvider.getUsers());
        }

        [Fact]
        public void DroppedSessionLogsInOnceMore()
        {
            Fixture.LogIn();
            // A second login of the same user makes the server drop the first session.
            new Connector.DataProvider(Fixture.Connector.CurrentServer.SoapUrl).login("alice", "alice123");
            // The user list is read with the session the server has dropped; it succeeding is what
            // shows the connector logged in once more.
            Assert.Contains(Fixture.DataProvider.getUsers(), u => u.Id == "dave");
        }

        [Fact]
        public void DialogLoginRemembersTheUserName()
        {
            Fixture.Connector.logOut();
            // Remembering is switched on and the default name cleared, so a stored name afterwards
            // can only come from this dialog login.
            App.Settings.ReviewerServer.RememberUserName.boolValue = true;
            App.Settings.ReviewerServer.DefaultUserName.value = string.Empty;
            var messages = Fixture.Answering(() => Assert.True(Fixture.Connector.logIn()), form =>
            {
                Fixture.Field<TextBox>(form, "textBoxUserName").Text = "carol";
                Fixture.Field<TextBox>(form, "textBoxPassword").Text = "carol123";
                Fixture.Click(form, "buttonLogin");
            });
            Assert.Empty(messages);
            Assert.True(Fixture.Connector.LoggedIn);
            Assert.Equal("carol", Fixture.Connector.CurrentUser.Id);
            // The private field fCustomConfigurationFile names the file the configuration writes
            // to; the remembered name is expected there as a DefaultUserName element.
            string custom = Fixture.Field<string>(App.Instance.Configuration, "fCustomConfigurationFile");
            Assert.Contains("<DefaultUserName>carol</DefaultUserName>", File.ReadAllText(custom));
        }
    }
}
