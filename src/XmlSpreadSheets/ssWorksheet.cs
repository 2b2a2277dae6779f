/*
 * Represents one named worksheet and adds it as an ss:Worksheet element under the document root.
 * If the document already has a worksheet with the same name, nothing is added. The sheet's table,
 * if one is set, becomes the element's content. AddXMLData returns true whether or not it adds
 * anything.
 */
using System;
using System.Xml;

namespace XmlSpreadSheets
{
	/// <summary>
	/// Содержит даннные о листе таблице XML Excel
	/// </summary>
	public class ssWorksheet
	{
		#region Общее

		/// <summary>
		/// Название листа
		/// </summary>
		private string _Name;

		/// <summary>
		/// Таблица
		/// </summary>
		private ssTable _Table;

		#endregion
		#region Свойства

		public ssWorksheet(string Name)
		{
			_Name = Name;
		}

		public string Name
		{
			set
			{
				_Name = value;
			}
			get
			{
				return _Name;
			}
		}

		/// <summary>
		/// Таблица
		/// </summary>
		public ssTable Table
		{
			set
			{
				_Table = value;
			}
			get
			{
				return _Table;
			}
		}

		#endregion
		#region Методы

		public bool AddXMLData(XmlDocument XMLDoc)
		{
			XmlNamespaceManager xmlnsmngr = new XmlNamespaceManager(XMLDoc.NameTable);
			xmlnsmngr.AddNamespace("", "urn:schemas-microsoft-com:office:spreadsheet");
			xmlnsmngr.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
			XmlElement xeRoot = XMLDoc.DocumentElement;
			// The ss prefix maps to the spreadsheet namespace, so this finds Worksheet elements at
			// any depth below a Workbook element.
			string XPath = "//ss:Workbook//ss:Worksheet";

			XmlNodeList NodeList = xeRoot.SelectNodes(XPath, xmlnsmngr);
			if (NodeList.Count != 0)
			{
				for (int i = 0; i < NodeList.Count; i++)
				{
					XmlNode Name = NodeList.Item(i).Attributes.GetNamedItem("Name", 
						"urn:schemas-microsoft-com:office:spreadsheet");
					// A matching name returns early: the existing worksheet stays, and this
					// sheet's table is not written.
					if (Name.Value == _Name) return true;
				}
			}
			
			XmlElement xeNode = XMLDoc.CreateElement("ss", "Worksheet", 
				"urn:schemas-microsoft-com:office:spreadsheet");
			XmlAttribute xaName = xeNode.SetAttributeNode("Name", 
				"urn:schemas-microsoft-com:office:spreadsheet");
			xaName.Value = _Name;
			
			// With no table, the worksheet element is written empty apart from its Name attribute.
			if (_Table != null) xeNode.AppendChild(_Table.GetXMLData(XMLDoc));
			
			xeRoot.AppendChild(xeNode);
			
			return true;
		}
		#endregion
	}
}
