using System;
using System.Xml;

namespace XmlSpreadSheets
{
	/// <summary>
	/// Заливка, задний план ячеек
	/// </summary>
	public class ssInterior
	{
		#region Методы

		/// <summary>
		/// Возвращает узел ss:Interior
		/// </summary>
		public XmlNode GetXMLData(XmlDocument XMLDoc)
		{
			return XMLDoc.CreateElement("ss", "Interior", "urn:schemas-microsoft-com:office:spreadsheet");
		}

		#endregion
	}
}
