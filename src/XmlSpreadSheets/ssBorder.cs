using System;
using System.Globalization;
using System.Xml;

namespace XmlSpreadSheets
{
	/// <summary>
	/// Грань ячейки
	/// </summary>
	public class ssBorder
	{
		#region Общее

		/// <summary>
		/// Положение грани
		/// </summary>
		private ssPosition _Position;

		/// <summary>
		/// Вид линии, null - не задан
		/// </summary>
		private ssLineStyle? _LineStyle;

		/// <summary>
		/// Толщина линии, null - не задана
		/// </summary>
		private double? _Weight;

		#endregion
		#region Свойства

		public ssBorder(ssPosition Position)
		{
			_Position = Position;
		}

		public ssLineStyle? LineStyle
		{
			set
			{
				_LineStyle = value;
			}
			get
			{
				return _LineStyle;
			}
		}

		public double? Weight
		{
			set
			{
				_Weight = value;
			}
			get
			{
				return _Weight;
			}
		}

		#endregion
		#region Методы

		/// <summary>
		/// Возвращает узел ss:Border, только с заданными атрибутами
		/// </summary>
		public XmlNode GetXMLData(XmlDocument XMLDoc)
		{
			XmlElement xeBorder = XMLDoc.CreateElement("ss", "Border", "urn:schemas-microsoft-com:office:spreadsheet");
			xeBorder.SetAttribute("Position", "urn:schemas-microsoft-com:office:spreadsheet", _Position.ToString());
			if (_LineStyle != null)
				xeBorder.SetAttribute("LineStyle", "urn:schemas-microsoft-com:office:spreadsheet", _LineStyle.ToString());
			if (_Weight != null)
				xeBorder.SetAttribute("Weight", "urn:schemas-microsoft-com:office:spreadsheet", 
					_Weight.Value.ToString(CultureInfo.InvariantCulture));
			return xeBorder;
		}

		#endregion
	}
}
