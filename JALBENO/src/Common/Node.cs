using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace JALBENO.Common
{
    /// <summary>
    /// Represents an XML node.
    /// </summary>
    [Serializable()]
    public class Node
    {
        // Variables
        private Hashtable fAttributes;
        /// <summary>
        /// Null until the first child is added, so code must allow for both null and an empty list.
        /// </summary>
        private List<Node> fChildNodes = null;
        private string fName;
        private string fValue;
        private Node fParent = null;
        private XmlNodeType fType;
        private bool fCaseSensitive;
        private bool fDirty;

        /// <summary>
        /// Returns an array of the child nodes, or null if the node has no children.
        /// </summary>
        public Node[] Children
        {
            get
            {
                if (fChildNodes == null) return null;
                return fChildNodes.ToArray();
            }
        }

        /// <summary>
        /// Returns the name of the node.
        /// </summary>
        public string Name { get { return fName; } }

        /// <summary>
        /// Returns the node value.
        /// </summary>
        public string Value
        {
            get
            {
                return fValue;
            }
            set
            {
                // The first value set on a node with a null value does not mark it dirty; any
                // later set does, even with the same value, and a dirty node stays dirty.
                fDirty = fDirty || fValue != null;
                fValue = value;
            }
        }

        /// <summary>
        /// Returns the parent of the node.
        /// </summary>
        public Node Parent { get { return fParent; } }

        /// <summary>
        /// Returns the node type.
        /// </summary>
        public XmlNodeType Type { get { return fType; } }

        /// <summary>
        /// Determines whether child node names are case-sensitive or not.
        /// </summary>
        public bool CaseSensitive
        {
            get
            {
                // Our parent decides whether we are case sensitive or not
                if (Parent == null) return fCaseSensitive;
                // Only the root's flag counts; a flag set on any other node is stored but never
                // read.
                return Parent.CaseSensitive;
            }
            set { fCaseSensitive = value; }
        }

        /// <summary>
        /// Returns the full name of the node.
        /// </summary>
        public string FullName
        {
            get
            {
                if (Parent == null) return string.Empty;
                string name = Parent.FullName;
                // Gives a path such as "a.b.c" that leaves out the synthetic root, the same form
                // getNodeByFullName takes.
                return name + (string.IsNullOrEmpty(name) ? string.Empty : ".") + Name;
            }
        }

        /// <summary>
        /// Returns the first child node, or null if the node has no children.
        /// </summary>
        public Node FirstChild
        {
            get
            {
                // Returns null when the list is null; an empty list would throw, but addNode never
                // leaves it empty.
                if (fChildNodes != null) return fChildNodes[0];
                return null;
            }
        }

        /// <summary>
        /// Returns the next sibling node, or null if no sibling node is found.
        /// </summary>
        public Node NextSibling
        {
            get
            {
                if (fParent != null)
                {
                    return fParent.getNextChildSibling(this);
                }
                return null;
            }
        }

        /// <summary>
        /// Tests whether a node is dirty (i.e., has been accessed), used for ArrayList optimization.
        /// </summary>
        public bool Dirty
        {
            get
            {
                // Check this node first
                if (fDirty) return true;
                // Check children next
                if (Children != null)
                {
                    // Children copies the list on each access, and the check recurses through the
                    // whole subtree.
                    foreach (Node node in Children)
                    {
                        if (node.Dirty) return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Initializes an instance of a node.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <param name="parent"></param>
        public Node(string name, string value, XmlNodeType type, Node parent)
        {
            fName = name;
            fValue = value;
            fType = type;

            fParent = parent;

            // Case insensitivity is the default
            CaseSensitive = false;
        }

        /// <summary>
        /// Adds a child node.
        /// </summary>
        /// <param name="node">The node being added.</param>
        public void addNode(Node node)
        {
            if (fChildNodes == null) fChildNodes = new List<Node>();
            fChildNodes.Add(node);
        }

        /// <summary>
        /// Tests whether a node has children.
        /// </summary>
        public bool hasChildren()
        {
            return (fChildNodes != null && fChildNodes.Count > 0);
        }

        /// <summary>
        /// Searches the specified childNode and returns the sibling found just after it; if none is found, null is returned.
        /// </summary>
        /// <param name="childNode">Child node from the target node.</param>
        /// <returns>A Node object, or null if none is found.</returns>
        public Node getNextChildSibling(Node childNode)
        {
            if (fChildNodes == null) return null;
            // Matching uses Equals, which is reference equality unless overridden, so a node not
            // in the list gives -1 and returns the first child.
            int index = fChildNodes.FindIndex(o => o.Equals(childNode));
            if (index + 1 >= fChildNodes.Count) return null;    // Return null if index is invalid
            return fChildNodes[index + 1];
        }

        /// <summary>
        /// Searches the child nodes and returns the one with the specified name.
        /// </summary>
        /// <param name="name">The name of the node to search for.</param>
        /// <returns>The Node object if one with the specified name is found; otherwise, it throws an exception.</returns>
        public Node getNode(string name, XmlNodeType type)
        {
            string key = (CaseSensitive ? name : name.ToLower());
            // Both names are lowered only when not case sensitive.
            Node node = fChildNodes.Find(o => (CaseSensitive ? o.Name : o.Name.ToLower()) == key && o.Type == type);
            if (node == null) throw new Exception("Node '" + FullName + "' does not contain a child node '" + name + "' of type '" + type + "'");
            return node;
        }

        public Node getNode(string name)
        {
            string key = (CaseSensitive ? name : name.ToLower());
            // Throws if the node has no children, since fChildNodes is still null.
            Node node = fChildNodes.Find(o => (CaseSensitive ? o.Name : o.Name.ToLower()) == key);
            if (node == null) throw new Exception("Node '" + FullName + "' does not contain: '" + key + "'");
            return node;
        }

        public Node getNodeByFullName(string fullName)
        {
            // The limit of 2 splits off only the first segment; the rest is resolved from the
            // child, one level per call.
            string[] names = fullName.Split(new char[] { '.' }, 2);
            Node node = getNode(names[0]);
            if (names.Length > 1) node = node.getNodeByFullName(names[1]);
            return node;
        }

        /// <summary>
        /// Sets a node attribute to the specified value, creating if it it doesn't already exist.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void setAttribute(string name, string value)
        {
            if (fAttributes == null) fAttributes = new Hashtable();
            // Keys are lowered when not case sensitive, so "ID" and "id" are one attribute and
            // names are written back lowercase.
            string tmpName = CaseSensitive ? name : name.ToLower();
            if (fAttributes.ContainsKey(tmpName))
            {
                fAttributes[tmpName] = value;
            }
            else
            {
                fAttributes.Add(tmpName, value);
            }
        }

        /// <summary>
        /// Gets the value of an attribute with the specified name, or null if the attribute does not exist.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string getAttribute(string name)
        {
            string tmpName = CaseSensitive ? name : name.ToLower();
            if (fAttributes != null)
            {
                return (string)fAttributes[tmpName];
            }
            return null;
        }

        /// <summary>
        /// Tests whether the node has any attributes.
        /// </summary>
        /// <returns></returns>
        public bool hasAttributes()
        {
            return (fAttributes != null && fAttributes.Count > 0);
        }

        /// <summary>
        /// Returns an array of attribute names.
        /// </summary>
        public string[] attributeNames()
        {
            // Returns null, not an empty array, when no attribute was ever set; callers check
            // hasAttributes first.
            if (fAttributes == null) return null;
            string[] names = new string[fAttributes.Keys.Count];
            fAttributes.Keys.CopyTo(names, 0);
            return names;
        }

        /// <summary>
        /// Override of builtin ToString method: returns the value of the node.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return stringValue();
        }

        /// <summary>
        /// Method that returns the value of the node as a specified data type.
        /// </summary>
        /// <returns></returns>
        public string stringValue()
        {
            return Value;
        }

        public int intValue()
        {
            int i = 0;
            if (String.IsNullOrEmpty(Value)) return i;
            try
            {
                // TryParse leaves i at 0 on failure, so text that is not a number reads as 0, the
                // same as an empty value.
                Int32.TryParse(Value, out i);
            }
            catch (Exception) { }
            return i;
        }

        public bool boolValue()
        {
            bool b = false;
            if (String.IsNullOrEmpty(Value)) return b;
            try
            {
                // Only "true" or "false", in any case and with surrounding spaces allowed, parse;
                // anything else reads as false.
                bool.TryParse(Value, out b);
            }
            catch (Exception) { }
            return b;
        }

        public double doubleValue()
        {
            double d = 0.0;
            if (String.IsNullOrEmpty(Value)) return d;
            try
            {
                // XML numbers use a dot whatever the machine's culture; failure gives 0.0.
                double.TryParse(Value, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out d);
            }
            catch (Exception) { }
            return d;
        }
    }
}
