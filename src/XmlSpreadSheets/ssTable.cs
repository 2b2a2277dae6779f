using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace XmlSpreadSheets
{
	/// <summary>
	/// Содержит данные о таблице листа XML Excel
	/// </summary>
	public class ssTable
	{
		#region Общее

		/// <summary>
		/// Строки таблицы
		/// </summary>
		private List<ssEditRow> _Rows = new List<ssEditRow>();

		/// <summary>
		/// Ширина столбцов
		/// </summary>
		private List<double> _ColumnWidths = new List<double>();

		#endregion
		#region Методы

		public void AddRow(ssEditRow Row)
		{
			_Rows.Add(Row);
		}

		public void AddColumn(double Width)
		{
			_ColumnWidths.Add(Width);
		}

		/// <summary>
		/// Возвращает узел ss:Table: сначала столбцы, потом строки, как требует формат
		/// </summary>
		public XmlNode GetXMLData(XmlDocument XMLDoc)
		{
			XmlElement xeTable = XMLDoc.CreateElement("ss", "Table", "urn:schemas-microsoft-com:office:spreadsheet");
			foreach (double Width in _ColumnWidths)
			{
				XmlElement xeColumn = XMLDoc.CreateElement("ss", "Column", "urn:schemas-microsoft-com:office:spreadsheet");
				xeColumn.SetAttribute("Width", "urn:schemas-microsoft-com:office:spreadsheet", 
					Width.ToString(CultureInfo.InvariantCulture));
				xeTable.AppendChild(xeColumn);
			}
			foreach (ssEditRow Row in _Rows)
			{
				Row.GetXMLData(XMLDoc, xeTable);
			}
			return xeTable;
		}

		#endregion
	}
}
