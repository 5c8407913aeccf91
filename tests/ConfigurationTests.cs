/*
 * Tests for configuration lookups: dotted setting names read through the connector, a custom XML
 * file layered over a loaded configuration, case-sensitive node lookup, culture-independent number
 * reading, reloading a Property from XML, and how the artifacts base path is built from a file
 * URL. The test that replaces App.Instance.Configuration keeps the previous object and puts it
 * back in finally, because App.Instance is shared by every test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using JALBENO.Common;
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

            // The configuration is replaced by a freshly loaded one, so the custom file is
            // attached only to that object and the saved one comes back afterwards.
            var saved = App.Instance.Configuration;
            try
            {
                App.Instance.Configuration = Fixture.LoadConfiguration();
                string custom = Path.Combine(Fixture.NewFolder(), "custom.xml");
                File.WriteAllText(custom, "<Configuration version=\"1\"><Project><IndexDocumentTypes kind=\"map\"/><CMS><DefaultCheckoutMode>2</DefaultCheckoutMode></CMS></Project></Configuration>");
                // The custom file carries just the one value; reading the same dotted name after
                // setCustomConfiguration shows the custom value winning over the default asserted
                // above.
                App.Instance.Configuration.setCustomConfiguration(custom);
                Assert.Equal("2", Fixture.Connector.getSetting("Project.CMS.DefaultCheckoutMode"));
            }
            finally
            {
                App.Instance.Configuration = saved;
            }
        }

        [Fact]
        public void SettingTreesFindNamesByTheirCaseReadDotNumbersAndLoadAgain()
        {
            Node root = XmlParser.parse(new StringReader("<Configuration><Ratio>1.5</Ratio></Configuration>"));
            // With CaseSensitive set, the full-name lookup succeeds for the exact spelling while
            // the lowercase name throws.
            root.CaseSensitive = true;
            Node ratio = root.getNodeByFullName("Configuration.Ratio");
            Assert.Throws<Exception>(() => root.getNode("configuration"));

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German culture uses a comma as decimal separator and would misread the text, so a
            // result of 1.5 shows doubleValue does not depend on the thread culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(1.5, ratio.doubleValue());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<config><server>a</server></config>");
            Property property = new Property();
            property.load(doc, false);
            doc.LoadXml("<config><server>b</server></config>");
            // The second load, with true, replaces the value taken from the first document.
            property.load(doc, true);
            Assert.Equal("b", property.Server.Value);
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
