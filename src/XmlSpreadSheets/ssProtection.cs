using System;
using System.Xml;

namespace XmlSpreadSheets
{
	/// <summary>
	/// Защита ячеек
	/// </summary>
	public class ssProtection
	{
		#region Методы

		/// <summary>
		/// Возвращает узел ss:Protection
		/// </summary>
		public XmlNode GetXMLData(XmlDocument XMLDoc)
		{
			return XMLDoc.CreateElement("ss", "Protection", "urn:schemas-microsoft-com:office:spreadsheet");
		}

		#endregion
	}
}
