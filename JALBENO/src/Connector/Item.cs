/*
 * Exposes one manifest entry as typed properties over an XML Node, where each property reads or
 * writes the value of a named child element. Reading a missing child gives an empty string or
 * false, and writing creates the child first. Changes therefore go straight into the tree that
 * Manifest saves. MyLock and FromCMS are computed from stored values, and RefMode is stored as a
 * single letter.
 */
using JALBENO.Common;

namespace JALBENO.Connector {
	public class Item {
		/// <summary>
		/// Stored as the lowercase first letter of the member name: None "n", Absolute "a",
		/// Relative "r", Mix "m". The getter maps "n" and any unknown value to None.
		/// </summary>
		public enum ReferenceMode {
			None		= 0,
			Absolute	= 1,
			Relative	= 2,
			Mix			= 3
		}

		private Node fNode;

		internal Item(Node node) {
			this.fNode = node;
		}

		/// <summary>
		/// Copies each stored property through the getters and setters. Values missing in the
		/// source are written here as empty or false, which creates the matching child elements.
		/// MyLock and FromCMS follow from the copied ids and lock status.
		/// </summary>
		internal void copyValuesFrom(Item item) {
			this.DocId					= item.DocId;
			this.Title					= item.Title;
            this.Reviewable             = item.Reviewable;
            this.CRInstanceId           = item.CRInstanceId;
            this.ResourceId             = item.ResourceId;
			this.FileName				= item.FileName;
			this.AbsPath				= item.AbsPath;
            this.SrcFilePath			= item.SrcFilePath;
            this.DstFilePath			= item.DstFilePath;
			this.DstOverwrite			= item.DstOverwrite;
			this.DstBackup				= item.DstBackup;
			this.Timestamp				= item.Timestamp;
			this.FileSize				= item.FileSize;
			this.Checksum				= item.Checksum;
			this.ReviewerUrl			= item.ReviewerUrl;
			this.ReviewerDraftUrl		= item.ReviewerDraftUrl;
			this.ReviewerId				= item.ReviewerId;
		    this.LockStatus             = item.LockStatus;
			this.RefMode				= item.RefMode;
			this.DocType				= item.DocType;
		}

        #region Metrics

        public string DocId {
			get { return this.getNodeStringValue("docId"); }
			set { this.setNodeValue("docId", value); }
		}

        public string Title {
			get { return this.getNodeStringValue("docTitle"); }
			set { this.setNodeValue("docTitle", value); }
		}

        /// <summary>
        /// Written as lowercase "true" or "false", and read back through Node.boolValue.
        /// </summary>
        public bool Reviewable {
            get { return this.getNodeBoolValue("reviewable"); }
            set { this.setNodeValue("reviewable", value.ToString().ToLower()); }
        }

        public string CRInstanceId {
			get { return this.getNodeStringValue("CRInstanceId"); }
			set { this.setNodeValue("CRInstanceId",	value); }
		}

        public string ResourceId {
			get { return this.getNodeStringValue("ResourceId"); }
            set { this.setNodeValue("ResourceId", value); }
		}

        public string FileName {
			get { return this.getNodeStringValue("filename"); }
			set { this.setNodeValue("filename", value); }
		}

        public string AbsPath {
			get { return this.getNodeStringValue("absPath"); }
			set { this.setNodeValue("absPath", value); }
		}

        public string SrcFilePath {
            get { return this.getNodeStringValue("srcFilePath"); }
			set { this.setNodeValue("srcFilePath", value); }
        }

        public string DstFilePath {
            get { return this.getNodeStringValue("dstFilePath"); }
			set { this.setNodeValue("dstFilePath", value); }
        }

		/// <summary>
		/// False is stored as an empty string and true as "True", unlike the lowercase form
		/// Reviewable uses.
		/// </summary>
		public bool DstOverwrite {
			get { return this.getNodeBoolValue("dstOverwrite"); }
			set { this.setNodeValue("dstOverwrite", value == false ? string.Empty : value.ToString()); }
		}

        public string DstBackup {
			get { return this.getNodeStringValue("dstBackup"); }
			set { this.setNodeValue("dstBackup", value); }
		}

        public string Timestamp {
			get { return this.getNodeStringValue("timestamp"); }
			set { this.setNodeValue("timestamp", value); }
		}

        public string FileSize {
			get { return this.getNodeStringValue("filesize"); }
			set { this.setNodeValue("filesize", value); }
		}

        public string Checksum {
			get { return this.getNodeStringValue("checksum"); }
			set { this.setNodeValue("checksum", value); }
		}

        public string ReviewerUrl {
			get { return this.getNodeStringValue("revUrl"); }
			set { this.setNodeValue("revUrl", value); }
		}

        public string ReviewerDraftUrl {
			get { return this.getNodeStringValue("revDraftUrl"); }
			set { this.setNodeValue("revDraftUrl",	value); }
		}

        public string ReviewerId {
			get { return this.getNodeStringValue("revId"); }
			set { this.setNodeValue("revId", value); }
		}

        public string LockStatus {
            get { return this.getNodeStringValue("lockStatus"); }
            set { this.setNodeValue("lockStatus", value); }
        }

        /// <summary>
        /// True for every item not from the CMS. A CMS item counts only when lockStatus equals
        /// "my_lck", ignoring case. Example: CRInstanceId "c1" with an empty ResourceId makes
        /// FromCMS false, so MyLock is true whatever the lock status.
        /// </summary>
        public bool MyLock {
	                get { return (this.FromCMS == false) || (this.getNodeStringValue("lockStatus").Equals("my_lck", System.StringComparison.CurrentCultureIgnoreCase) == true); }
		    }

        /// <summary>
        /// Both CRInstanceId and ResourceId must be non-empty; if either is empty, this is false.
        /// </summary>
        public bool FromCMS {
            get { return (string.IsNullOrEmpty(this.CRInstanceId) == false) && (string.IsNullOrEmpty(this.ResourceId) == false); }
        }

        public ReferenceMode RefMode {
			get {
                switch (this.getNodeStringValue("refMode")) {
                    case "a":
                        return ReferenceMode.Absolute;

                    case "r":
                        return ReferenceMode.Relative;

                    case "m":
                        return ReferenceMode.Mix;

                    default:
                        return ReferenceMode.None;
                }
			}
			// Example: Relative becomes "Relative", whose first letter "R" is stored as "r".
			set { setNodeValue("refMode", value.ToString().Substring(0, 1).ToLower()); }
		}

        public string DocType {
			get { return this.getNodeStringValue("docType"); }
			set { setNodeValue("docType", value); }
		}

        #endregion

        /// <summary>
        /// Any exception from getNode is treated as a missing child, and the method returns an
        /// empty string instead of throwing.
        /// </summary>
        private string getNodeStringValue(string nodeName) {
			Node node = null;
			try {
				node = this.fNode.getNode(nodeName);
			} catch {
				return string.Empty;
			}
			return node.Value;
		}

		private bool getNodeBoolValue(string nodeName) {
			Node node = null;
			try {
				node = this.fNode.getNode(nodeName);
			} catch {
				return false;
			}
			return node.boolValue();
		}

		/// <summary>
		/// A missing child is created as an element under fNode and appended before its value is
		/// set, so later reads find it.
		/// </summary>
		private void setNodeValue(string nodeName, string value) {
			Node node = null;
			try {
				node = this.fNode.getNode(nodeName);
			} catch {
				node = new Node(nodeName, null, System.Xml.XmlNodeType.Element, fNode);
				this.fNode.addNode(node);
			}
			node.Value = value;
		}
	}
}
