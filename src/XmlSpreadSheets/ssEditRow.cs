using System;
using System.Xml;

namespace XmlSpreadSheets
{
	/// <summary>
	/// Содержит данные о строки таблице XML Excel
	/// </summary>
	public class ssEditRow : ssRow
	{
		#region Общее

		/// <summary>
		/// Порядковый номер строки
		/// </summary>
		private int _IndexRow;

		#endregion
		#region Методы

		/// <summary>
		/// A row made here starts with no column recorded; ColumnPosition stays -1 until
		/// AddCell(Cell, Column) is called.
		/// </summary>
		public ssEditRow(int IndexRow)
		{
			_IndexRow = IndexRow;
			ColumnPosition = -1;
		}

		public virtual void AddCell(ssCell Cell, int Column)
		{
			// Cells are kept in call order, which is the order they are written out, so a cell's
			// place in the row depends on when it was added.
			ssCell[] NewCells = new ssCell[_Cell.Length+1];
			NewCells[_Cell.Length] = Cell;
			Array.Copy(_Cell, NewCells, _Cell.Length);
			_Cell = NewCells;

			// Запоминаем номер столбца таблицы
			ColumnPosition = Column;
		}

		public override void AddCell(ssCell Cell)
		{
			ssCell[] NewCells = new ssCell[_Cell.Length + 1];
			NewCells[_Cell.Length] = Cell;
			Array.Copy(_Cell, NewCells, _Cell.Length);
			_Cell = NewCells;
		}

		/// <summary>
		/// Appends the cells to a row node the caller already made; the _empty flag is not read.
		/// </summary>
		public virtual void GetXMLData(XmlDocument XMLDoc, XmlNode Row, bool _empty)
		{
			for (int i = 0; i < _Cell.Length; i++)
			{
				Row.AppendChild(_Cell[i].GetXMLData(XMLDoc));
			}
		}
		/// <summary>
		/// Дуолжен быть вызван этом или преопределенным методом в дочернем классе!!!
		/// </summary>
		public virtual void GetXMLData(XmlDocument XMLDoc, XmlNode Table)
		{
			// The row element is created here and attached to the table only after all its cells
			// are in it.
			XmlNode xnRow = XMLDoc.CreateElement("ss", "Row", "urn:schemas-microsoft-com:office:spreadsheet");
			for (int i = 0; i < _Cell.Length; i++)
			{
				xnRow.AppendChild(_Cell[i].GetXMLData(XMLDoc));
			}
			Table.AppendChild(xnRow);
		}
		#endregion
	}
}
