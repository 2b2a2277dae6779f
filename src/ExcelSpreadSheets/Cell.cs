using System;
using XmlSpreadSheets;

namespace ExcelSpreadSheets
{
	/// <summary>
	/// Ячейка документа Excel: текст, стиль и объединение
	/// </summary>
	public class Cell
	{
		#region Общее

		/// <summary>
		/// Ячейка таблицы XML Excel с заданным объединением
		/// </summary>
		private ssCell _XMLCell;

		#endregion
		#region Конструкторы

		public Cell(string Text, string StyleID) : this(Text, 0, 0, StyleID)
		{
		}

		public Cell(string Text, int MergeAcross, int MergeDown, string StyleID) : this(Text, MergeAcross, MergeDown, StyleID, -1)
		{
		}

		/// <summary>
		/// Index - номер столбца, начиная с 1; -1 ставит ячейку сразу за предыдущей
		/// </summary>
		public Cell(string Text, int MergeAcross, int MergeDown, string StyleID, int Index)
		{
			_XMLCell = new ssCell(MergeAcross);
			_XMLCell.StyleID = StyleID;
			_XMLCell.MergeDown = MergeDown;
			_XMLCell.Index = Index;
			_XMLCell.Data = new ssData(Text);
		}

		#endregion
		#region Свойства

		public string Text
		{
			set
			{
				_XMLCell.Data.Value = value;
			}
			get
			{
				return _XMLCell.Data.Value;
			}
		}

		/// <summary>
		/// Ячейка таблицы XML Excel, которую документ добавляет в строку
		/// </summary>
		internal ssCell XMLCell
		{
			get
			{
				return _XMLCell;
			}
		}

		#endregion
	}
}
