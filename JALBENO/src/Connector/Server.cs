using JALBENO.Operations;

namespace JALBENO.Connector
{
    /// <summary>
    /// Address of the Reviewer server, kept in the ReviewerServer settings.
    /// </summary>
    public class Server
    {
        public string Protocol { get; set; }
        public string Host { get; set; }
        public string Port { get; set; }
        public string Context { get; set; }
        public string SoapPath { get; set; }

        /// <summary>
        /// Built on every read, so a changed Host shows at once.
        /// </summary>
        public string Url
        {
            get { return Protocol + "://" + Host + (string.IsNullOrEmpty(Port) ? string.Empty : ":" + Port) + "/" + Context; }
        }

        public string SoapUrl
        {
            get { return Url + "/" + SoapPath; }
        }

        /// <summary>
        /// The host name and the context name must not be empty.
        /// </summary>
        public bool Valid
        {
            get { return !string.IsNullOrEmpty(Host) && !string.IsNullOrEmpty(Context); }
        }

        public void loadFromSettings()
        {
            Protocol = App.Settings.ReviewerServer.Protocol.value;
            Host = App.Settings.ReviewerServer.Host.value;
            Port = App.Settings.ReviewerServer.Port.value;
            Context = App.Settings.ReviewerServer.Context.value;
            SoapPath = App.Settings.ReviewerServer.SoapPath.value;
        }

        public void saveToSettings()
        {
            App.Settings.ReviewerServer.Protocol.value = Protocol;
            App.Settings.ReviewerServer.Host.value = Host;
            App.Settings.ReviewerServer.Port.value = Port;
            App.Settings.ReviewerServer.Context.value = Context;
            App.Settings.ReviewerServer.SoapPath.value = SoapPath;
        }
    }
}
