using System;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace XmlSpreadSheets
{
	/// <summary>
	/// Шрифт ячеек
	/// </summary>
	public class ssFont
	{
		#region Общее

		/// <summary>
		/// Имя шрифта, null - не задано
		/// </summary>
		private string _FontName;

		/// <summary>
		/// Размер шрифта, null - не задан
		/// </summary>
		private double? _Size;

		/// <summary>
		/// Жирность, null - не задана
		/// </summary>
		private bool? _Bold;

		/// <summary>
		/// Цвет, null - не задан
		/// </summary>
		private Color? _Color;

		#endregion
		#region Свойства

		public string FontName
		{
			set
			{
				_FontName = value;
			}
			get
			{
				return _FontName;
			}
		}

		public double? Size
		{
			set
			{
				_Size = value;
			}
			get
			{
				return _Size;
			}
		}

		public bool? Bold
		{
			set
			{
				_Bold = value;
			}
			get
			{
				return _Bold;
			}
		}

		public Color? Color
		{
			set
			{
				_Color = value;
			}
			get
			{
				return _Color;
			}
		}

		#endregion
		#region Методы

		/// <summary>
		/// Возвращает узел ss:Font, только с заданными атрибутами; цвет пишется как #RRGGBB
		/// </summary>
		public XmlNode GetXMLData(XmlDocument XMLDoc)
		{
			XmlElement xeFont = XMLDoc.CreateElement("ss", "Font", "urn:schemas-microsoft-com:office:spreadsheet");
			if (_FontName != null)
				xeFont.SetAttribute("FontName", "urn:schemas-microsoft-com:office:spreadsheet", _FontName);
			if (_Size != null)
				xeFont.SetAttribute("Size", "urn:schemas-microsoft-com:office:spreadsheet", 
					_Size.Value.ToString(CultureInfo.InvariantCulture));
			if (_Bold != null)
				xeFont.SetAttribute("Bold", "urn:schemas-microsoft-com:office:spreadsheet", _Bold.Value ? "1" : "0");
			if (_Color != null)
				xeFont.SetAttribute("Color", "urn:schemas-microsoft-com:office:spreadsheet", 
					String.Format("#{0:X2}{1:X2}{2:X2}", _Color.Value.R, _Color.Value.G, _Color.Value.B));
			return xeFont;
		}

		#endregion
	}
}
