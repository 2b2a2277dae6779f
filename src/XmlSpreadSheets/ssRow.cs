using System;

namespace XmlSpreadSheets
{
	/// <summary>
	/// Основа строки таблицы XML Excel
	/// </summary>
	public abstract class ssRow
	{
		#region Общее

		/// <summary>
		/// Ячейки строки
		/// </summary>
		protected ssCell[] _Cell = new ssCell[0];

		/// <summary>
		/// Номер столбца таблицы
		/// </summary>
		private int _ColumnPosition;

		#endregion
		#region Свойства

		/// <summary>
		/// Номер столбца таблицы
		/// </summary>
		public int ColumnPosition
		{
			set
			{
				_ColumnPosition = value;
			}
			get
			{
				return _ColumnPosition;
			}
		}

		#endregion
		#region Методы

		/// <summary>
		/// Добавляет ячейку в строку
		/// </summary>
		public abstract void AddCell(ssCell Cell);

		#endregion
	}
}
