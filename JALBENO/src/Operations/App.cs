/*
 * Holds application-wide state in one eagerly created instance, exposed through Instance, with
 * static shortcuts for the parts that are read most often.
 */
using System;

namespace JALBENO.Operations
{
    class App
    {
        private static readonly App sInstance = new App();

        public static App Instance
        {
            get { return sInstance; }
        }

        public Common.ImageCache ImageCache { get; set; }
        public Connector.ReviewerConnector Connector { get; set; }
        public string LastErrorMessage { get; set; }
        public string LastErrorCode { get; set; }
        public IntPtr ApplicationWindowHandle { get; set; }
        public Connector.SpecialFolders SpecialFolders { get; set; }
        public Common.Configuration Configuration { get; set; }
        public static Connector.SpecialFolders Folders { get { return Instance.SpecialFolders; } }
        /// <summary>
        /// Reads through Configuration, so Configuration must be set before Settings is used, or
        /// this throws a NullReferenceException.
        /// </summary>
        public static Common.Setting Settings { get { return Instance.Configuration.RootSetting; } }
        public static Common.ImageCache Images { get { return Instance.ImageCache; } }
        /// <summary>
        /// These static auto-properties, unlike the shortcuts above, keep their own values and are
        /// not part of the instance.
        /// </summary>
        public static string LastProjectId { get; set; }
        public static Common.ColorCache Colors { get; set; }
    }
}
