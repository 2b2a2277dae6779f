using System;
using System.Xml;
using XmlSpreadSheets;

namespace ExcelSpreadSheets
{
	/// <summary>
	/// Документ Excel (XML Spreadsheet 2003) с одним листом
	/// </summary>
	public class ExcelDocument
	{
		#region Общее

		/// <summary>
		/// Документ с корнем ss:Workbook
		/// </summary>
		private XmlDocument _Document;

		/// <summary>
		/// Таблица листа
		/// </summary>
		private ssTable _Table;

		/// <summary>
		/// Число добавленных строк
		/// </summary>
		private int _RowCount;

		#endregion
		#region Конструкторы

		public ExcelDocument()
		{
			_Document = new XmlDocument();
			// Без отступов: пустой текст ячейки не получает пробелов и переводов строки
			_Document.PreserveWhitespace = true;
			_Document.AppendChild(_Document.CreateXmlDeclaration("1.0", "UTF-8", null));
			// По этой инструкции программа открывает файл как книгу Excel
			_Document.AppendChild(_Document.CreateProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""));
			XmlElement xeWorkbook = _Document.CreateElement("Workbook", "urn:schemas-microsoft-com:office:spreadsheet");
			xeWorkbook.SetAttribute("xmlns:ss", "urn:schemas-microsoft-com:office:spreadsheet");
			_Document.AppendChild(xeWorkbook);
			_Table = new ssTable();
		}

		#endregion
		#region Методы

		/// <summary>
		/// Добавляет стили; пустые места массива пропускаются
		/// </summary>
		public void AddStyles(ssStyle[] Styles)
		{
			foreach (ssStyle Style in Styles)
			{
				if (Style != null) Style.AddXMLData(_Document);
			}
		}

		public void AddRow(Cell[] Cells)
		{
			ssEditRow Row = new ssEditRow(++_RowCount);
			foreach (Cell Cell in Cells)
			{
				Row.AddCell(Cell.XMLCell);
			}
			_Table.AddRow(Row);
		}

		public void AddColumn(double Width)
		{
			_Table.AddColumn(Width);
		}

		/// <summary>
		/// Помещает таблицу на лист и записывает документ в файл в кодировке UTF-8
		/// </summary>
		public void Save(string Path)
		{
			ssWorksheet Sheet = new ssWorksheet("Лист1");
			Sheet.Table = _Table;
			Sheet.AddXMLData(_Document);
			_Document.Save(Path);
		}

		#endregion
	}
}
