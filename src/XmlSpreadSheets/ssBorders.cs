using System;
using System.Collections.Generic;
using System.Xml;

namespace XmlSpreadSheets
{
	/// <summary>
	/// Грани ячеек
	/// </summary>
	public class ssBorders
	{
		#region Общее

		/// <summary>
		/// Грани
		/// </summary>
		private List<ssBorder> _Border = new List<ssBorder>();

		#endregion
		#region Методы

		public void AddBorder(ssBorder Border)
		{
			_Border.Add(Border);
		}

		/// <summary>
		/// Возвращает узел ss:Borders с гранями в порядке добавления
		/// </summary>
		public XmlNode GetXMLData(XmlDocument XMLDoc)
		{
			XmlElement xeBorders = XMLDoc.CreateElement("ss", "Borders", "urn:schemas-microsoft-com:office:spreadsheet");
			foreach (ssBorder Border in _Border)
			{
				xeBorders.AppendChild(Border.GetXMLData(XMLDoc));
			}
			return xeBorders;
		}

		#endregion
	}
}
