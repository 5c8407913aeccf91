using System;
using System.IO;
using System.Xml;

namespace JALBENO.Common
{
    /// <summary>
    /// Static tools for creating XML objects.
    /// </summary>
    public static class XmlParser
    {
        /// <summary>
        /// Two spaces per level, so depth 3 gives a six-space string; depth 0 gives an empty
        /// string.
        /// </summary>
        private static string padding(int depth)
        {
            return string.Empty.PadLeft(depth * 2, ' ');
        }

        /// <summary>
        /// Saves the content of a specified root node to a specified TextWriter object.
        /// </summary>
        /// <param name="rootNode">Root of the node tree to convert to XML</param>
        /// <param name="textWriter">TextWriter object</param>
        public static void save(Node rootNode, TextWriter textWriter)
        {

            // The writer emits nodes as the walk reaches them, so an element's start tag is
            // written here and its text and end tag only when the walk leaves it upward.
            XmlTextWriter xml = new XmlTextWriter(textWriter);

            // Iterative version of tree walker
            Node currNode = rootNode;
            Node nextNode = null;
            while (currNode != null)
            {
                // Only the node types that parse creates are handled; any other type stops the
                // save with code -1313.
                switch (currNode.Type)
                {
                    case XmlNodeType.Document:
                        xml.WriteStartDocument();
                        break;

                    case XmlNodeType.Comment:
                        xml.WriteComment(currNode.Value);
                        break;

                    case XmlNodeType.Element:
                        xml.WriteStartElement(currNode.Name);
                        if (currNode.hasAttributes())
                        {
                            foreach (string attribute in currNode.attributeNames())
                            {
                                xml.WriteStartAttribute(attribute);
                                xml.WriteValue(currNode.getAttribute(attribute));
                                xml.WriteEndAttribute();
                            }
                        }
                        break;

                    case XmlNodeType.Whitespace:
                        xml.WriteWhitespace(currNode.Value);
                        break;

                    case XmlNodeType.ProcessingInstruction:
                        // Parsed processing instructions and declarations are skipped, so they do
                        // not survive a round trip through parse and save.
                        break; // Not handled yet

                    case XmlNodeType.XmlDeclaration:
                        break; // Not handled yet

                    default:
                        throw new ConnectorException(-1313, "Unhandled type " + currNode.Type.ToString());
                }

                // Descend to siblings (or if no children, the parent's siblings) until a new node is found to check
                nextNode = null;
                // Depth-first order: children first, then siblings, then the parent's siblings,
                // which matches document order.
                if (currNode.hasChildren())
                {
                    nextNode = currNode.FirstChild;
                }
                else
                {
                    // Each pass closes one element; climbing through several parents closes each
                    // of them in turn before the next sibling is found.
                    while (nextNode == null && currNode != null)
                    {
                        // Try sibling first
                        nextNode = currNode.NextSibling;
                        if (nextNode == null)
                        {
                            // No sibling? Use the parent's sibling
                            nextNode = currNode.Parent;
                        }

                        // Write end element
                        if (currNode.Type == XmlNodeType.Element)
                        {
                            // Specified element value
                            if (!string.IsNullOrEmpty(currNode.Value))
                            {
                                // Text is written just before the end tag, after all child nodes,
                                // so mixed content comes out with the text moved to the end.
                                xml.WriteString(currNode.Value);
                            }
                            xml.WriteEndElement();
                        }

                        // No children? Go up one level to check siblings
                        if (nextNode == currNode.Parent)
                        {
                            // Climbing to the parent clears nextNode so the loop runs again and
                            // closes the parent too; at the root, the parent is null and the walk
                            // ends.
                            currNode = nextNode;
                            nextNode = null;
                        }
                    }
                }
                currNode = nextNode;
            }

            // WriteEndDocument closes any elements still open before the writer is closed.
            xml.WriteEndDocument();
            xml.Close();
        }

        /// <summary>
        /// Parses an XML file and returns an object representing the root element.
        /// </summary>
        /// <param name="textReader">TextReader object to use as input</param>
        /// <returns>A Node object at the root of the file.</returns>
        public static Node parse(TextReader textReader)
        {
            // Populate the root node
            XmlTextReader xml = new XmlTextReader(textReader);
            // A null resolver stops external DTDs and entities from being fetched while reading.
            xml.XmlResolver = null;
            // The synthetic root has no parent, so its FullName is empty and paths start at the
            // top element.
            Node rootNode = new Node("Document", string.Empty, XmlNodeType.Document, null);
            Node currNode = rootNode;
            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.Element:
                    case XmlNodeType.ProcessingInstruction:
                    case XmlNodeType.Comment:
                    case XmlNodeType.XmlDeclaration:
                        Node newNode = new Node(xml.Name, xml.Value, xml.NodeType, currNode);
                        if (xml.HasAttributes == true)
                        {
                            for (int i = 0; i < xml.AttributeCount; i++)
                            {
                                // Moving to an attribute changes Name and Value on the reader; the
                                // element's own name and value were read above for the Node
                                // constructor.
                                xml.MoveToAttribute(i);
                                newNode.setAttribute(xml.Name, xml.Value);
                            }
                            // Back on the element, so that IsEmptyElement below reads the element.
                            xml.MoveToElement();
                        }
                        currNode.addNode(newNode);
                        // An empty element such as <a/> has no EndElement, so the walk must not
                        // descend into it or the next EndElement would climb too far.
                        if (newNode.Type == XmlNodeType.Element && xml.IsEmptyElement == false)
                        {
                            // Descend into container elements
                            currNode = newNode;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        currNode = currNode.Parent;
                        break;

                    case XmlNodeType.Text:
                        // Only the last text run is kept; text split by comments or CDATA
                        // overwrites earlier parts, and CDATA itself falls to the default and
                        // throws.
                        currNode.Value = xml.Value;
                        break;

                    case XmlNodeType.Whitespace:
                        currNode.addNode(new Node(xml.NodeType.ToString(), xml.Value, xml.NodeType, currNode));
                        break;

                    default:
                        throw new ConnectorException(-1212, "Parse error on line " + xml.LineNumber + ": unhandled type " + xml.NodeType.ToString());
                }
            }
            return rootNode;
        }

        /// <summary>
        /// Updates the content of a specified base node with the content of a specified update node.
        /// </summary>
        /// <param name="baseNode">Base node to update</param>
        /// <param name="updateNode">Node containing values to be used to update the base node</param>
        /// <returns>A new node equal to the updated base node; if no base node is given, null is returned.</returns>
        public static Node update(Node baseNode, Node updateNode, bool updateAttributes)
        {
            // A null base gives null even when an update node is given.
            if (baseNode == null)
            {
                return null;
            }

            // Work off of a temporary clone of the base node, so it will not fail in the middle of an update operation
            Node newNode = Tools.DeepCloneObject(baseNode);

            // No update node provided? Return base node as is.
            if (updateNode == null)
            {
                return newNode;
            }

            // Make sure the root node types match
            if (baseNode.Type != updateNode.Type || baseNode.Name != updateNode.Name)
            {
                // Only the roots must match by name and type; deeper nodes that do not match are
                // simply left unchanged.
                throw new ConnectorException(-2000, "Invalid node name or type: Name='" + updateNode.Name + "', Type='" + updateNode.Type + "'");
            }

            // Now, walk though the new node tree, updating it with the values from the update node
            Node currNode = newNode;
            Node nextNode = null;
            while (currNode != null)
            {
                switch (currNode.Type)
                {
                    case XmlNodeType.Element:
                        try
                        {
                            // Lookup by dotted path from the update root; a path missing from the
                            // update throws, and that is caught so the node is left unchanged.
                            nextNode = updateNode.getNodeByFullName(currNode.FullName);
                        }
                        catch (Exception)
                        {
                            nextNode = null;
                        }
                        // With duplicate sibling names, lookup finds the first match, so every
                        // same-named base node takes the values of the first update node.
                        if (nextNode != null && nextNode.Type == currNode.Type)
                        {
                            // Set node value
                            if (nextNode.Value != null && nextNode.Value != currNode.Value)
                            {
                                // A null update value never clears a base value; an empty string
                                // does.
                                currNode.Value = nextNode.Value;
                            }

                            // Set attributes
                            if (updateAttributes == true && currNode.hasAttributes())
                            {
                                // Only attributes already present on the base node are updated;
                                // extra attributes in the update node are ignored.
                                foreach (string attribute in currNode.attributeNames())
                                {
                                    string oldValue = currNode.getAttribute(attribute);
                                    string newValue = nextNode.getAttribute(attribute);
                                    if (newValue != null && oldValue != newValue)
                                    {
                                        currNode.setAttribute(attribute, newValue);
                                    }
                                }
                            }
                        }
                        break;

                    default:
                        break;
                }

                // Descend to siblings (or if no children, the parent's siblings) until a new node is found to check
                nextNode = null;
                if (currNode.hasChildren())
                {
                    nextNode = currNode.FirstChild;
                }
                else
                {
                    // Climbs until an ancestor has a next sibling; reaching the root's parent
                    // (null) ends the walk.
                    while (currNode != null)
                    {
                        // Try sibling first
                        nextNode = currNode.NextSibling;
                        if (nextNode != null) break;
                        // No sibling? Use the parent's sibling (which will eventually resolve to null if no other nodes are found)
                        currNode = currNode.Parent;
                        if (currNode == null) break;
                    }
                }

                // Continue with the next node
                currNode = nextNode;
            }
            return newNode;
        }
    }
}
