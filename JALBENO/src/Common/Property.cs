/*
 * Holds an XML document as a tree of named nodes: load reads the root element's name and version
 * attribute, then loadChildren adds one child per nested element, keyed by its lower-cased name
 * and linked back through Parent. The typed accessors fetch fixed child names through get, which
 * throws when a name is absent. The value methods convert a node's text to int, bool or double,
 * falling back to 0 or false.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace JALBENO.Common {
	public class Property : Dictionary<string,Property> {
		private bool fDirty = false;

		public string Name {get; set;}
		public string Value {get; set;}
		public Property Parent {get; set;}
		public int Version {get; set;}
		/// <summary>
		/// True when this node's own flag or any descendant's is set; setting false clears only
		/// this node's flag, so a dirty child still makes the parent report true.
		/// </summary>
		public bool Dirty {
			get {
				if(fDirty)
					return true;
				foreach(Property p in Values)
					if(p.Dirty)
						return true;
				return false;
			}
			set {
				fDirty = value;
			}
		}
		/// <summary>
		/// Joins names from the root down with dots, e.g. root "config", child "server", grandchild
		/// "host" gives "config.server.host".
		/// </summary>
		public string FullName {
			get {
				string fullName = Name;
				Property ancestor = Parent;
				while(ancestor != null) {
					fullName = ancestor.Name + "." + fullName;
					ancestor = ancestor.Parent;
				}
				return fullName;
			}
		}

		public Property() {}

		public Property Menu {
			get {
				return get("menu");
			}
		}

		public Property Sections {
			get {
				return get("sections");
			}
		}

		public Property PrimaryProjects {
			get {
				return get("primaryprojects");
			}
		}

		public Property NonPrimaryProjects {
			get {
				return get("nonprimaryprojects");
			}
		}

		public Property OtherProjects {
			get {
				return get("otherprojects");
			}
		}

		public Property NewProject {
			get {
				return get("NewProject");
			}
		}
		
		public Property Icons {
			get {
				return get("Icons");
			}
		}

		public Property Title {
			get {
				return get("title");
			}
		}
		public Property ReviewingState {
			get {
				return get("ReviewingState");
			}
		}
		public Property AuthoringState {
			get {
				return get("AuthoringState");
			}
		}
		public Property PreparingState {
			get {
				return get("PreparingState");
			}
		}
		public Property Reviewer {
			get {
				return get("Reviewer");
			}
		}
		public Property Server {
			get {
				return get("Server");
			}
		}
		public Property Protocol {
			get {
				return get("Protocol");
			}
		}
		public Property Host {
			get {
				return get("Host");
			}
		}
		public Property Port {
			get {
				return get("Port");
			}
		}
		public Property SoapPath {
			get {
				return get("SoapPath");
			}
		}
		public Property ContextPath {
			get {
				return get("ContextPath");
			}
		}
		
		/// <summary>
		/// Keys are stored lower-cased, so "NewProject" and "newproject" find the same child; the
		/// error message keeps the caller's spelling and this node's FullName.
		/// </summary>
		private Property get(string tag) {
			string key = tag.ToLower();
			if (!ContainsKey(key))
				throw new Exception("Property '" + FullName + "' does not contain: '" + tag + "'");

			return this[key];
		}

		public void load(XmlDocument doc, bool updateOnly)
		{
			this.Name = doc.DocumentElement.Name;
			this.Value = doc.DocumentElement.Value;
			this.Parent = null;
			// Children of an earlier load are replaced by the document's.
			this.Clear();
			
			// A missing or non-numeric version attribute leaves ver at 0, since TryParse sets it
			// to 0 on failure.
			String str = doc.DocumentElement.GetAttribute("version");
			int ver = 0;
			try {
				Int32.TryParse(str, out ver);
			} catch(Exception) {}
			this.Version = ver;

			loadChildren(doc.DocumentElement, this.Version, updateOnly);
		}			
		
		/// <summary>
		/// Returns the text of the first text node among node's children, ending the scan there, or
		/// null when there is none.
		/// </summary>
		private string loadChildren(XmlElement node, int version, bool updateOnly)
		{
			for (XmlNode child=node.FirstChild; child!=null; child=child.NextSibling)
			{
				XmlNodeType type = child.NodeType;
				if (type == XmlNodeType.Text)
					return child.Value;
				if (type == XmlNodeType.Element)
				{
					XmlElement element = (XmlElement)child;
					string name = element.Name;
					string val = element.Value;
					
					// include only nodes with names
					if (!String.IsNullOrEmpty(name))
					{
						//If find a node then load the version of the document into the node
						Property prop = new Property() {Name = name, Value = val, Parent = this, Version = version};
						// Add throws if a sibling with the same lower-cased name was already
						// added.
						this.Add(name.ToLower(), prop);
						
						// The child's Value becomes the text its own scan returns, since an
						// element's Value is null; each level recurses the same way.
						prop.Value = prop.loadChildren(element, version, updateOnly);
					}
				}
			}

			return null;
		}

		public string stringValue() {
			return this.Value;
		}

		public override string ToString() {
			return stringValue();
		}

		/// <summary>
		/// Empty or unparsable text gives 0; e.g. "42" gives 42, "4x" gives 0.
		/// </summary>
		public int intValue() {
			if (String.IsNullOrEmpty(Value))
				return 0;
			int val = 0;
			try {
				Int32.TryParse(Value, out val);
			} catch(Exception) {}
			return val;
		}

		/// <summary>
		/// Only "true" or "false" in any letter case parse; "1" or "yes" give false.
		/// </summary>
		public bool boolValue() {
			if (String.IsNullOrEmpty(Value))
				return false;
			bool val = false;
			try {
				Boolean.TryParse(Value, out val);
			} catch(Exception) {}
			return val;
		}

		/// <summary>
		/// Parsing takes a dot as the decimal separator, as XML numbers do; text that doesn't
		/// parse gives 0.
		/// </summary>
		public double doubleValue() {
			if (String.IsNullOrEmpty(Value))
				return 0;
			double val = 0;
			try {
				// AllowThousands with the invariant culture turns "1,234.5" into 1234.5.
				Double.TryParse(Value, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out val);
			} catch(Exception) {}
			return val;
		}
	}
}
