using System;
using System.Xml;

namespace XmlSpreadSheets
{
	/// <summary>
	/// Содержит данные о стиле таблице XML Excel
	/// </summary>
	public class ssStyle
	{
		#region Общее

		/// <summary>
		/// Идентификатор стиля
		/// </summary>
		private string _ID;

		/// <summary>
		/// Имя стиля
		/// </summary>
		private string _Name;

		/// <summary>
		/// Отвечает за выравнивание содержимового выделенных ячеек
		/// </summary>
		private ssAlignment _Alignment;

		/// <summary>
		/// Отвечает за грани выделенных ячеек
		/// </summary>
		private ssBorders _Borders;
		
		/// <summary>
		/// Отвечает за шрифт
		/// </summary>
		private ssFont _Font;

		/// <summary>
		/// Отвечает за внутренность, задний план выделенных ячеек
		/// </summary>
		private ssInterior _Interior;

		/// <summary>
		/// Отвечает за форматирование ячеек
		/// </summary>
		private ssNumberingFormat _NumberingFormat;

		/// <summary>
		/// Защита ячеек
		/// </summary>
		private ssProtection _Protection;

		#endregion

		#region Свойства

		public ssStyle(string ID, string Name)
		{
			_ID   = ID;
			_Name = Name;
			_Borders = new ssBorders();
		}

		/// <summary>
		/// Идентификатор стиля
		/// </summary>
		public string ID
		{
			set
			{
				_ID   = value;
			}
			get
			{
				return _ID;
			}
		}

		/// <summary>
		/// Имя стиля
		/// </summary>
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
		/// Выравнивание (ячейки, таблицы)
		/// </summary>
		public ssAlignment Alignment
		{
			set
			{
				_Alignment = value;
			}
			get
			{
				return _Alignment;
			}
		}

		/// <summary>
		/// Грани
		/// </summary>
		public ssBorders Borders
		{
			set
			{
				_Borders = value;
			}
			get
			{
				return _Borders;
			}
		}
		/// <summary>
		/// Шрифт
		/// </summary>
		public ssFont Font
		{
			set
			{
				_Font = value;
			}
			get
			{
				return _Font;
			}
		}

		/// <summary>
		/// Внутренность, задний план
		/// </summary>
		public ssInterior Interior
		{
			set
			{
				_Interior = value;
			}
			get
			{
				return _Interior;
			}
		}

		/// <summary>
		/// Форматирование ячеек
		/// </summary>
		public ssNumberingFormat NumberingFormat
		{
			set
			{
				_NumberingFormat = value;
			}
			get
			{
				return _NumberingFormat;
			}
		}

		/// <summary>
		/// Защита ячеек
		/// </summary>
		public ssProtection Protection
		{
			set
			{
				_Protection = value;
			}
			get
			{
				return _Protection;
			}
		}

		#endregion

		#region Методы

		/// <summary>
		/// Дополняет к файлу со стилями таблицы XML Excel тег указват новый стиль
		/// Всегда возвращает true
		/// </summary>
		public bool AddXMLData(XmlDocument XMLDoc)
		{
			
			// Доподключение к файлу со стилями
			XmlNamespaceManager xmlnsmngr = new XmlNamespaceManager(XMLDoc.NameTable);
			// The empty prefix and "ss" map to the same namespace, so the XPath below must use
			// "ss:" to match elements in it.
			xmlnsmngr.AddNamespace("", "urn:schemas-microsoft-com:office:spreadsheet");
			xmlnsmngr.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
			XmlElement xeRoot = XMLDoc.DocumentElement;

			// Проверяем, нет ли этого тега уже
			string XPath = "//ss:Workbook//ss:Styles";

			// Styles is searched anywhere under a Workbook element, so a nested Styles also counts
			// as present.
			XmlNodeList NodeList = xeRoot.SelectNodes(XPath, xmlnsmngr);
			
			// The Styles container is created once per document, and every later style goes into
			// the same one.
			if (NodeList.Count == 0)
			{
				// Если же его нет, тогда добавляем
				XmlNode xnStyles = XMLDoc.CreateNode(XmlNodeType.Element, "Styles", 
					"urn:schemas-microsoft-com:office:spreadsheet");
				XPath = "//ss:Workbook";
				// This needs a Workbook element somewhere under the root; without one, xnWorkbook
				// is null and AppendChild throws.
				XmlNode xnWorkbook = xeRoot.SelectSingleNode(XPath, xmlnsmngr);
				xnWorkbook.AppendChild(xnStyles);
			}
			

			// Проверяем, нет ли этого тега уже
			XPath = "//ss:Workbook//ss:Styles//ss:Style";

			NodeList = xeRoot.SelectNodes(XPath, xmlnsmngr);
			
			// Два одинаковых стиля не должны встречаться

			if (NodeList.Count != 0)
			{
			    // Style IDs are unique in a document: if any Style already carries this ID,
			    // nothing is added, even if its name or formatting differ, and true is still
			    // returned.
			    for (int i = 0; i < NodeList.Count; i++)
				{
					XmlAttributeCollection xacStyle = NodeList.Item(i).Attributes;
					XmlNode xnStyleID = xacStyle.GetNamedItem("ID", 
						"urn:schemas-microsoft-com:office:spreadsheet");
					// Style elements with no ss:ID attribute are skipped rather than counted as
					// matches.
					if (xnStyleID != null && xnStyleID.Value == _ID) return true;
				}
			}
		
			
			// Добавляем определенный стиль в файл со стилями 
			XmlNode xnNewStyle = XMLDoc.CreateNode(XmlNodeType.Element, "Style", 
				"urn:schemas-microsoft-com:office:spreadsheet");
			// Both attributes are set even when _ID or _Name is null, so a null name leaves an
			// attribute with an empty value.
			XmlNode ID, Name;
			
			ID = XMLDoc.CreateNode(XmlNodeType.Attribute, "ss", "ID", 
				"urn:schemas-microsoft-com:office:spreadsheet");
			ID.Value = _ID;
			Name = XMLDoc.CreateNode(XmlNodeType.Attribute, "ss", "Name", 
				"urn:schemas-microsoft-com:office:spreadsheet");
			Name.Value = _Name;
			xnNewStyle.Attributes.SetNamedItem(ID);
			xnNewStyle.Attributes.SetNamedItem(Name);
			
			if (_Alignment != null) 
				xnNewStyle.AppendChild(_Alignment.GetXMLData(XMLDoc));
			
			// Borders are always written, because the constructor creates them; setting the
			// Borders property to null makes this line throw.
			xnNewStyle.AppendChild(_Borders.GetXMLData(XMLDoc));
			
			if (_Font != null)
				xnNewStyle.AppendChild(_Font.GetXMLData(XMLDoc));
			
			if (_Interior != null)
				xnNewStyle.AppendChild(_Interior.GetXMLData(XMLDoc));
			
			if (_NumberingFormat != null)
				xnNewStyle.AppendChild(_NumberingFormat.GetXMLData(XMLDoc));
			
			if (_Protection != null)
				xnNewStyle.AppendChild(_Protection.GetXMLData(XMLDoc));
			
			XPath = "//ss:Workbook//ss:Styles";
			// The first Styles found is the one the new style goes into, matching the one found or
			// created above.
			XmlNode Styles = xeRoot.SelectSingleNode(XPath, xmlnsmngr);
			Styles.AppendChild(xnNewStyle);
			return true;
		}

		#endregion
	}
}
