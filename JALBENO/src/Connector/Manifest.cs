/*
 * Loads a manifest XML file into a Node tree and wraps each child of its "root" element in an Item
 * that edits that tree in place. appendItem adds new entries to both the tree and Items, and save
 * writes the whole tree back out. hasDuplicateIds and hasReviewableItems scan Items and record
 * their findings through Log.
 */
using System.IO;
using JALBENO.Common;
using JALBENO.Connector;

namespace JALBENO.Connector {
	public class Manifest {
		private System.Collections.Generic.List<Item> fItems;
		private string fFileName;

		public System.Collections.Generic.List<Item> Items {
			get { return fItems; }
		}

		public string FileName {
			get { return fFileName; }
		}

		private Node RootNode {
			get;
			set;
		}

        public bool OnTheFly {
            get;
            set;
        }

        public bool IsUpdate {
            get;
            set;
        }

        /// <summary>
        /// Parses the whole file at construction, and Items stays empty when root has no children.
        /// </summary>
        public Manifest(string manifestFileName) {
            this.fFileName = manifestFileName;
            this.IsUpdate = false;

            using (TextReader stream = new StreamReader(manifestFileName))
				this.RootNode = XmlParser.parse(stream);

			fItems = new System.Collections.Generic.List<Item>();

			if (this.RootNode.getNode("root").hasChildren() == true) {
				fItems.Capacity = this.RootNode.getNode("root").Children.Length;

				foreach (Node node in this.RootNode.getNode("root").Children) {
					fItems.Add(new Item(node));
				}
			}
		}

		public Item appendItem() {
			Node rootNode = this.RootNode.getNode("root");
			Node itemNode = new Node("item", string.Empty, System.Xml.XmlNodeType.Element, rootNode);

			rootNode.addNode(itemNode);

			Item item = new Item(itemNode);

			fItems.Add(item);

			// Writes both CMS ids as empty, which creates their elements and leaves FromCMS false
			// for the new item.
			item.CRInstanceId	= item.ResourceId	= string.Empty;

			return item;
		}

		/// <summary>
		/// Writes to the given path, which may differ from FileName; FileName is not updated.
		/// </summary>
		public void save(string manifestFileName) {
			TextWriter stream = new StreamWriter(manifestFileName);
            XmlParser.save(this.RootNode, stream);
			stream.Close();
		}

		public bool hasDuplicateIds() {
			using (Log log = new Log("Looking for duplicate IDs...")) {
				bool foundDuplicateIds = false;
				System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Item>> dict = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Item>>();

				foreach (Item item in this.Items) {
					// Items with neither a DocId nor the reviewable flag are skipped. Reviewable
					// items with no DocId are grouped together under the empty key.
					if ((string.IsNullOrEmpty(item.DocId) == false) || (item.Reviewable == true)) {
						// Check if ID exists already?
						if (dict.ContainsKey(item.DocId) == true) {
							// Only add "same IDs" that are not CMS docs
							if ((string.IsNullOrEmpty(item.ResourceId) == true) || (item.Reviewable == true)) {
								// Example: items A and B share DocId "d1". If B is not reviewable
								// and has a ResourceId, B is skipped and no duplicate is found.
								dict[item.DocId].Add(item);
								foundDuplicateIds = true;
							}
                        } else {
							// Only add IDs that are not CMS docs
							if ((string.IsNullOrEmpty(item.ResourceId) == true) || (item.Reviewable == true)) {
								System.Collections.Generic.List<Item> items = new System.Collections.Generic.List<Item>();

								items.Add(item);
								dict.Add(item.DocId, items);
							}
						}
					}
				}

				if (foundDuplicateIds == true) {
					string msg = "Duplicate id report:";

					foreach (string key in dict.Keys) {
						if (dict[key].Count != 1) {
							// Pads each name to the longest one in the group so the titles line
							// up; "a.xml" listed beside "long.xml" gets three spaces.
							int longestFileName = 0;

							msg += "\n\tId '" + key + "' found in the following files:";

							foreach (Item item in dict[key]) {
								if (item.FileName.Length > longestFileName)
									longestFileName = item.FileName.Length;
							}

							foreach (Item item in dict[key]) {
								msg += "\n\t\t'" + item.FileName + "'" + new string(' ', (longestFileName - item.FileName.Length)) + "\t(Title: '" + item.Title.Replace('\n', ' ').Replace('\r', ' ') + "'; Full path: '" + item.AbsPath + item.FileName + "')";
							}
						}
					}

					log.add(new ConnectorException(-3131, msg));
				}
				dict.Clear();

				return foundDuplicateIds;
			}
		}

		public bool hasReviewableItems() {
			using (Log log = new Log("Looking for reviewable items...")) {
				foreach (Item item in this.Items) {
					if (item.Reviewable == true) {
						// Do not review CMS item just because there is no lock on it?
						if ((item.FromCMS == false) || (item.LockStatus.Equals("my_lck", System.StringComparison.CurrentCultureIgnoreCase) == true))
							return true;
					}
				}

				// Reached only when no item qualifies, including when Items is empty.
				log.add("No reviewable items found");
			}

			return false;
		}
	}
}
