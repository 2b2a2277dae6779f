/*
 * Estimates how many columns a text spans by measuring its width with a Graphics object from a
 * hidden form and dividing by XMLSS.ColumnRealWidth. Both overloads share the static measuring
 * state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace XmlSpreadSheets
{
	public static class ServiceCell
	{
		
		private static Form Form = new System.Windows.Forms.Form();
		private static Graphics g = Graphics.FromHwnd(Form.Handle);
		private static SizeF TextSize = new SizeF();
		/// <summary>
		/// Both fonts are built from the XMLSS global settings once, at type initialization, so
		/// later changes to those settings are not seen.
		/// </summary>
		private static Font RegularFont = new Font(XMLSS.GlobalFontName, XMLSS.GlobalFontSize);
		private static Font BoldFont = new Font(XMLSS.GlobalFontName, XMLSS.GlobalFontSize,FontStyle.Bold);

		public static int GetColumnCountMerge(string MeasText, int ColumnLength)
		{
			if (MeasText == null) return 1;
			TextSize = g.MeasureString(MeasText, BoldFont);
			if (TextSize.Width == 0) return 1;
			// The cast truncates the width, then integer division truncates again. With a width of
			// 150.7 and a column width of 64, 150 / 64 gives 2; any non-zero width under 64 gives
			// 0.
			return (int)TextSize.Width / XMLSS.ColumnRealWidth;
			
		}

		public static int GetColumnCountMerge(string MeasText, int ColumnLength, bool IsBold)
		{
            if (MeasText == null) return 1;
            // The static TextSize and g are shared, so concurrent calls are not isolated from each
            // other.
            if (IsBold) TextSize = g.MeasureString(MeasText, BoldFont);
			else TextSize = g.MeasureString(MeasText, RegularFont);
			if (TextSize.Width == 0) return 1;
			return (int)TextSize.Width / XMLSS.ColumnRealWidth;

		}

    }
}
