using System;
using System.Xml;

namespace XmlSpreadSheets
{
	/// <summary>
	/// Выравнивание содержимого ячеек
	/// </summary>
	public class ssAlignment
	{
		#region Общее

		/// <summary>
		/// Выравнивание по горизонтали, null - не задано
		/// </summary>
		private ssHorizontal? _Horizontal;

		/// <summary>
		/// Выравнивание по вертикали, null - не задано
		/// </summary>
		private ssVertical? _Vertical;

		/// <summary>
		/// Перенос текста, null - не задан
		/// </summary>
		private bool? _WrapText;

		#endregion
		#region Свойства

		public ssHorizontal? Horizontal
		{
			set
			{
				_Horizontal = value;
			}
			get
			{
				return _Horizontal;
			}
		}

		public ssVertical? Vertical
		{
			set
			{
				_Vertical = value;
			}
			get
			{
				return _Vertical;
			}
		}

		public bool? WrapText
		{
			set
			{
				_WrapText = value;
			}
			get
			{
				return _WrapText;
			}
		}

		#endregion
		#region Методы

		/// <summary>
		/// Возвращает узел ss:Alignment, только с заданными атрибутами
		/// </summary>
		public XmlNode GetXMLData(XmlDocument XMLDoc)
		{
			XmlElement xeAlignment = XMLDoc.CreateElement("ss", "Alignment", "urn:schemas-microsoft-com:office:spreadsheet");
			if (_Horizontal != null)
				xeAlignment.SetAttribute("Horizontal", "urn:schemas-microsoft-com:office:spreadsheet", _Horizontal.ToString());
			if (_Vertical != null)
				xeAlignment.SetAttribute("Vertical", "urn:schemas-microsoft-com:office:spreadsheet", _Vertical.ToString());
			if (_WrapText != null)
				xeAlignment.SetAttribute("WrapText", "urn:schemas-microsoft-com:office:spreadsheet", _WrapText.Value ? "1" : "0");
			return xeAlignment;
		}

		#endregion
	}
}
