namespace XmlSpreadSheets
{
	/// <summary>
	/// Глобальные настройки таблицы XML Excel
	/// </summary>
	public static class XMLSS
	{
		#region Общее

		/// <summary>
		/// Имя шрифта, которым измеряется текст ячеек
		/// </summary>
		private static string _GlobalFontName = "Tahoma";

		/// <summary>
		/// Размер шрифта, которым измеряется текст ячеек
		/// </summary>
		private static float _GlobalFontSize = 8;

		/// <summary>
		/// Ширина столбца в пунктах
		/// </summary>
		private static int _ColumnWidth = 48;

		/// <summary>
		/// Ширина столбца на экране в пикселях
		/// </summary>
		private static int _ColumnRealWidth = 64;

		#endregion
		#region Свойства

		public static string GlobalFontName
		{
			set
			{
				_GlobalFontName = value;
			}
			get
			{
				return _GlobalFontName;
			}
		}

		public static float GlobalFontSize
		{
			set
			{
				_GlobalFontSize = value;
			}
			get
			{
				return _GlobalFontSize;
			}
		}

		public static int ColumnWidth
		{
			set
			{
				_ColumnWidth = value;
			}
			get
			{
				return _ColumnWidth;
			}
		}

		public static int ColumnRealWidth
		{
			set
			{
				_ColumnRealWidth = value;
			}
			get
			{
				return _ColumnRealWidth;
			}
		}

		#endregion
	}
}
