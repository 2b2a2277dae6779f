using System;
using System.Xml;

namespace XmlSpreadSheets
{
	/// <summary>
	/// Форматирование ячеек
	/// </summary>
	public class ssNumberingFormat
	{
		#region Методы

		/// <summary>
		/// Возвращает узел ss:NumberFormat
		/// </summary>
		public XmlNode GetXMLData(XmlDocument XMLDoc)
		{
			return XMLDoc.CreateElement("ss", "NumberFormat", "urn:schemas-microsoft-com:office:spreadsheet");
		}

		#endregion
	}
}
