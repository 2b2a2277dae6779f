using System.Xml;

// The library measures text through shared static Graphics objects, which are not safe to use
// from several threads at once, so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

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
