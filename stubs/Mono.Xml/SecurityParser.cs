// Stand-in for Mono.Xml.SecurityParser (Mono's small XML reader that builds a
// System.Security.SecurityElement tree), written for this project from its callers: `new SecurityParser()`,
// `LoadXml(text)`, `ToXml()`, then the tree's Tag, Attribute(name), Children (null when an element has
// none) and Text. The parsing is handed on to System.Xml; malformed XML throws the project's own
// Mono.Xml.SmallXmlParserException (src/Assets/Scripts/Common/Xml/SmallXmlParserException.cs) with the
// line and column of the fault.
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using System.Xml;

namespace Mono.Xml
{
    public class SecurityParser
    {
        private SecurityElement root;

        public void LoadXml(string xml)
        {
            root = null;
            if (xml == null) throw new SmallXmlParserException("No XML text", 0, 0);
            // a leading byte-order mark or blank before the declaration is not a fault here
            xml = xml.TrimStart('\uFEFF', ' ', '\t', '\r', '\n');

            var settings = new XmlReaderSettings
            {
                DtdProcessing = DtdProcessing.Ignore,
                XmlResolver = null,
                IgnoreComments = true,
                IgnoreProcessingInstructions = true,
            };
            var stack = new Stack<SecurityElement>();
            var text = new Stack<StringBuilder>();
            XmlReader reader = null;
            try
            {
                reader = XmlReader.Create(new StringReader(xml), settings);
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            var element = new SecurityElement(reader.Name);
                            bool empty = reader.IsEmptyElement;
                            while (reader.MoveToNextAttribute())
                                element.AddAttribute(reader.Name, SecurityElement.Escape(reader.Value));
                            if (stack.Count > 0) stack.Peek().AddChild(element);
                            else root = element;
                            if (!empty)
                            {
                                stack.Push(element);
                                text.Push(new StringBuilder());
                            }
                            break;
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                        case XmlNodeType.SignificantWhitespace:
                        case XmlNodeType.Whitespace:
                            if (text.Count > 0) text.Peek().Append(reader.Value);
                            break;
                        case XmlNodeType.EndElement:
                            string content = text.Pop().ToString();
                            SecurityElement done = stack.Pop();
                            if (content.Trim().Length > 0) done.Text = SecurityElement.Escape(content);
                            break;
                    }
                }
            }
            catch (XmlException e)
            {
                root = null;
                throw new SmallXmlParserException(e.Message, e.LineNumber, e.LinePosition);
            }
            finally
            {
                if (reader != null) reader.Dispose();
            }
            if (root == null) throw new SmallXmlParserException("No root element", 1, 1);
        }

        public SecurityElement ToXml()
        {
            return root;
        }
    }
}
