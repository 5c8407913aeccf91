using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Host
{
    /// <summary>
    /// The editor's callback object, reached late-bound by name. It writes no manifest or PDF of
    /// its own and restores files by copying them as the restore manifest says.
    /// </summary>
    public class HostCallbacks
    {
        public virtual object produceManifest(string docFullName, string manifestFullName, object docContextObject, int checkoutMode)
        {
            return null;
        }

        public virtual object produceManifestWithoutContext(string docFullName, string manifestFullName, string crInstanceId, string crResourceId, int checkoutMode, string reviewingType)
        {
            return null;
        }

        public object producePDF(string mapFullName, string manifestFullName, string pdfFullName, string reviewerUrl, object docContextObject)
        {
            return new PdfResult();
        }

        public object producePDFWithoutContext(string mapFullName, string manifestFullName, string pdfFullName, string reviewerUrl, string crInstanceId, string crResourceId)
        {
            return new PdfResult();
        }

        public virtual object postProcessForReviewer(string manifestFullName)
        {
            foreach (XElement item in XDocument.Load(manifestFullName).Root.Elements("item"))
            {
                string src = (string)item.Element("srcFilePath"), dst = (string)item.Element("dstFilePath");
                if ((string)item.Element("dstOverwrite") == "True" && File.Exists(src))
                {
                    File.Copy(src, dst, true);
                }
            }
            return new Answer { log = string.Empty, errors = new PopList() };
        }

        public string cleanPreProcessForReviewer(string docFullName) { return string.Empty; }
        public void statusChanged(string statusEvent, string docFullName, object docContextObject) { }
        public void showHelp(string contextId) { }
        public void saveAll() { }
        public string convertCMSRefValueToFilePath(string crInstanceId, string crResourceId, string referenceValue) { return referenceValue; }
        public string getAdapterName(string crInstanceId, string crResourceId) { return string.Empty; }
    }

    public class PdfResult
    {
        public int getBuildStatus() { return -1; }
        public string getErrorMessage() { return "not available"; }
        public string getOutputPath() { return string.Empty; }
    }

    /// <summary>A script object: properties status, log, files and errors.</summary>
    public class Answer
    {
        public int status { get; set; }
        public string log { get; set; }
        public PopList files { get; set; }
        public PopList errors { get; set; }
    }

    /// <summary>A script array: pop() gives the items, then null.</summary>
    public class PopList
    {
        private readonly Stack<string> items;

        public PopList(params string[] items)
        {
            this.items = new Stack<string>(items);
        }

        public string pop()
        {
            return items.Count > 0 ? items.Pop() : null;
        }
    }

    /// <summary>
    /// The editor's document context for an XML file: the id is the root's id attribute, the
    /// title its title element; repository ids are empty unless set.
    /// </summary>
    public class HostDocument
    {
        private readonly string fullName, type;
        public string CRInstanceId = string.Empty, CRResourceId = string.Empty;

        public HostDocument(string fileName, string type)
        {
            this.fullName = Path.GetFullPath(fileName);
            this.type = type;
        }

        public string getDocId() { return (string)XDocument.Load(fullName).Root.Attribute("id"); }
        public string getDocTitle() { return (string)XDocument.Load(fullName).Root.Element("title"); }
        public string getFullName() { return fullName; }
        public string getReviewingType() { return type; }
        public string getCRInstanceId() { return CRInstanceId; }
        public string getCRResourceId() { return CRResourceId; }
    }
}
