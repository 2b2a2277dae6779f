using System.Xml;

namespace Tests
{
    /// <summary>
    /// Reads SpreadsheetML nodes in the ss namespace.
    /// </summary>
    static class SpreadsheetXml
    {
        public const string NS = "urn:schemas-microsoft-com:office:spreadsheet";

        public static XmlNodeList Select(XmlNode Node, string XPath)
        {
            XmlNamespaceManager Manager = new XmlNamespaceManager(new NameTable());
            Manager.AddNamespace("ss", NS);
            return Node.SelectNodes(XPath, Manager);
        }

        public static string Attr(XmlNode Node, string Name)
        {
            XmlNode A = Node.Attributes.GetNamedItem(Name, NS);
            return A == null ? null : A.Value;
        }
    }
}
