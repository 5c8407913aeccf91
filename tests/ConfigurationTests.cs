using System.IO;
using JALBENO.Operations;
using Xunit;

namespace JALBENO.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void SettingDefaultIsOverriddenByCustomFile()
        {
            Assert.Equal("0", Fixture.Connector.getSetting("Project.CMS.DefaultCheckoutMode"));

            var saved = App.Instance.Configuration;
            try
            {
                App.Instance.Configuration = Fixture.LoadConfiguration();
                string custom = Path.Combine(Fixture.NewFolder(), "custom.xml");
                File.WriteAllText(custom, "<Configuration version=\"1\"><Project><CMS><DefaultCheckoutMode>2</DefaultCheckoutMode></CMS></Project></Configuration>");
                App.Instance.Configuration.setCustomConfiguration(custom);
                Assert.Equal("2", Fixture.Connector.getSetting("Project.CMS.DefaultCheckoutMode"));
            }
            finally
            {
                App.Instance.Configuration = saved;
            }
        }

        [Fact]
        public void ArtifactsBasePathJoinsIdsOrAnswersTheFolder()
        {
            string folder = Fixture.NewFolder();
            App.Settings.Project.ArtifactsFolder.value = "file:///" + folder;

            Assert.Equal(folder + "/P1/D7", Fixture.Connector.getArtifactsBasePath("P1", "D7"));
            Assert.Equal(folder, Fixture.Connector.getArtifactsBasePath("P1", null));
        }
    }
}
