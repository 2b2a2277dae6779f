using System;
using System.Xml;

namespace XmlSpreadSheets
{
	/// <summary>
	/// Содержит значение ячейки таблицы XML Excel
	/// </summary>
	public class ssData
	{
		#region Общее

		/// <summary>
		/// Значение ячейки
		/// </summary>
		private string _Value;

		#endregion
		#region Свойства

		public ssData(string Value)
		{
			_Value = Value;
		}

		/// <summary>
		/// Значение ячейки
		/// </summary>
		public string Value
		{
			set
			{
				_Value = value;
			}
			get
			{
				return _Value;
			}
		}

		#endregion
		#region Методы

		/// <summary>
		/// Возвращает узел ss:Data со строковым значением
		/// </summary>
		public XmlNode GetXMLData(XmlDocument XMLDoc)
		{
			XmlElement xeData = XMLDoc.CreateElement("ss", "Data", "urn:schemas-microsoft-com:office:spreadsheet");
			xeData.SetAttribute("Type", "urn:schemas-microsoft-com:office:spreadsheet", "String");
			xeData.InnerText = _Value;
			return xeData;
		}

		#endregion
	}
}
