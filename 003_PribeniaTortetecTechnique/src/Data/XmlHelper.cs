/*
 * Wraps one XmlDocument and reads or builds attributes and elements on nodes of it. New attributes
 * and elements are always created through the held document, so the nodes passed in must belong to
 * that same document. SetAttributeValue and GetAttributeValue both fall back to CreateAttribute
 * when a name is absent. Element lookup uses XPath, but element creation splits a plain slash path
 * and always appends a fresh chain.
 */
namespace Pribenia.Tortetec.Technique.Data
{
    public class XmlHelper
    {
        private System.Xml.XmlDocument _doc;

        public XmlHelper(System.Xml.XmlDocument doc)
        {
            _doc = doc;
        }

        /// <summary>
        /// When no file exists at the given path, no document is created and _doc stays null.
        /// </summary>
        public XmlHelper(string xmlFileName)
        {
            if (System.IO.File.Exists(xmlFileName) == true)
            {
                _doc = new System.Xml.XmlDocument();
                _doc.Load(xmlFileName);
            }
        }

        /// <summary>
        /// An absent attribute reads as string.Empty; with CreateIfUnknown it is also added with an
        /// empty value, so the next read finds it.
        /// </summary>
        public string GetAttributeValue(System.Xml.XmlNode node, string attributeName, bool CreateIfUnknown)
        {
            if (node.Attributes[attributeName] != null)
            {
                return node.Attributes[attributeName].Value;
            }
            else
            {
                if (CreateIfUnknown == true)
                {
                    SetAttributeValue(node, attributeName, "");
                }
            }
            return string.Empty;
        }

        public void SetAttributeValue(System.Xml.XmlNode node, string attributeName, string value)
        {
            if (node.Attributes[attributeName] != null)
                node.Attributes[attributeName].Value = value;
            else
                CreateAttribute(node, attributeName, value);
        }

        // CreateAttribute
        public System.Xml.XmlAttribute CreateAttribute(System.Xml.XmlNode node, string name, string value)
        {
            // An existing attribute of that name is updated in place rather than duplicated, so
            // the method also works as a setter.
            if (node.Attributes[name] == null)
            {
                // Built by _doc, so node must come from the same document or Append rejects the
                // attribute.
                System.Xml.XmlAttribute attribute = _doc.CreateAttribute(name);
                attribute.Value = value;
                node.Attributes.Append(attribute);
                return attribute;
            }
            else
            {
                System.Xml.XmlAttribute attribute = node.Attributes[name];
                attribute.Value = value;
                return attribute;
            }
        }

        // CreateRootElement
        public System.Xml.XmlNode CreateRootElement(string name)
        {
            // Any child at all, even an XML declaration or a comment, blocks creation and yields
            // null.
            if (_doc.ChildNodes.Count == 0)
            {
                System.Xml.XmlElement element = _doc.CreateElement(name);
                _doc.AppendChild(element);
                return element;
            }
            else
                return null;
        }

        // GetRootElement
        public System.Xml.XmlNode GetRootElement()
        {
            if (_doc.ChildNodes.Count > 0)
            {
                foreach (System.Xml.XmlNode node in _doc.ChildNodes)
                {
                    // Skips declarations, comments and other non-element children, returning the
                    // first element.
                    if (node.NodeType == System.Xml.XmlNodeType.Element)
                        return node;
                }
            }
            return null;
        }

        public System.Xml.XmlNode CreateElement(System.Xml.XmlNode node, string ElementPath)
        {
            if (ElementPath != string.Empty)
            {
                // Each segment always becomes a new element, even if a child of that name already
                // exists: "a/b/c" appends a under node, b under a, c under b, and returns c.
                string[] Elements = ElementPath.Split(new char[] { '/' });
                System.Xml.XmlNode parentNode = node;
                for (int i = 0; i < Elements.Length; i++)
                {
                    System.Xml.XmlElement xnod = _doc.CreateElement(Elements[i]);
                    parentNode.AppendChild(xnod);
                    parentNode = xnod; 
                }
                return parentNode;
            }
            return null;           
        }

        public System.Xml.XmlNode GetElement(System.Xml.XmlNode node, string ElementPath)
        {
            // ElementPath is an XPath expression evaluated relative to node; only the first match
            // is returned.
            System.Xml.XmlNode nodeChild = node.SelectSingleNode(ElementPath);
            if (nodeChild != null)
            {
                return nodeChild;

            }
            return null;
        }
    }
}
