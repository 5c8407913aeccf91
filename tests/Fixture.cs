using System;
using System.IO;
using JALBENO.Common;
using JALBENO.Connector;
using JALBENO.Operations;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JALBENO.Tests
{
    /// <summary>
    /// Sets up what ReviewerConnector.configure sets up, less the WPF caches that Mono lacks:
    /// the embedded configuration (with a custom settings file), the module folder, the server
    /// and its DataProvider.
    /// </summary>
    public static class Fixture
    {
        /// <summary>The library's build output: JALBENO.dll and lib/unpack.exe.</summary>
        public static readonly string Module = AppDomain.CurrentDomain.BaseDirectory
            .Replace("/tests/bin/", "/002_JALBENO/bin/").TrimEnd('/');

        public static readonly ReviewerConnector Connector = Configure();

        public static string NewFolder()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static Configuration LoadConfiguration()
        {
            Stream cs = typeof(ReviewerConnector).Assembly.GetManifestResourceStream("JALBENO.Resources.config.xml");
            Configuration config = new Configuration(new StreamReader(cs));
            string custom = System.IO.Path.Combine(NewFolder(), "xmuar.xml");
            using (TextWriter writer = new StreamWriter(custom))
            {
                config.writeCustomConfigurationWithTemplate(null, writer);
            }
            config.setCustomConfiguration(custom);
            return config;
        }

        private static ReviewerConnector Configure()
        {
            ReviewerConnector connector = new ReviewerConnector();
            App.Instance.Configuration = LoadConfiguration();
            App.Instance.SpecialFolders.Module = Module;
            connector.CurrentServer = new Server();
            connector.CurrentServer.loadFromSettings();
            connector.DataProvider = new DataProvider(connector.CurrentServer.SoapUrl);
            return connector;
        }
    }
}
