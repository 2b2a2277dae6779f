/*
 * Builds a spreadsheet report of meter readings and saves it to a file through the
 * ExcelSpreadSheets document types. SaveReport runs one fixed sequence. Init rebuilds the shared
 * style table, a new document and the per-column width seeds. AddHeaderTable writes the title,
 * time and two-row column header. AddData appends one 14-cell row per REPORT_STRING, reports
 * progress through the SetProgress delegate and sets column widths from the longest text seen.
 * Save then writes the file. Styles are picked by row position so the data block gets bold left,
 * right and bottom edges; a false from SetProgress stops the run before anything is written.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ExcelSpreadSheets;
using XmlSpreadSheets;
using Microsoft.Win32;

/// <summary>
/// <сводка>
/// Формирует excel отчет по шаблону
/// </сводка>
/// </summary>


namespace AdminTools
{
    /// <summary>
    /// The per-report state (document, width seeds, output path) lives in instance fields. The
    /// style array, the measuring Graphics and its font are static and shared by every instance.
    /// SetProgress must be assigned before SaveReport is called with a non-empty array, because
    /// AddData invokes it for any array of one row or more. Left null, that first call throws, and
    /// SaveReport turns the exception into false.
    /// </summary>
    public class cExcelReport
    {
        // Прогресс выполнения.
        public fSetProgress SetProgress;

        // Устанавливает количество колонок массива.
        static int COLUMN_COUNT = 14;

        // Глобальное описание.
        // Габаритные размеры таблицы.
        // Стиль шрифта.
        static string GLOBAL_FONT_NAME = "Tahoma";
        // Размер шрифта.
        static double GLOBAL_FONT_SIZE = 8;
        // Размер линии (тонкий)
        static double GLOBAL_NORMAL_LINE = 1;
        // Размер линии (жирный)
        static double GLOBAL_BOLD_LINE = 2;

        // Дата и время отчета.
        static string DATE_TIME_FORMAT = "dd.MM.yyyy HH:mm:ss";

        // Описание первой строки
        static string MAIN_HEADER_DESC = "Таблица параметрирования";
        // Стиль шрифта.
        static string MAIN_HEADER_FONT_NAME = "Tahoma";
        // Размер шрифта.
        static double MAIN_HEADER_FONT_SIZE = GLOBAL_FONT_SIZE;
        // Жирность шрифта
        static bool MAIN_HEADER_FONT_IS_BOLD = true;
        // Выравнивание.
        static ssHorizontal MAIN_HEADER_HORIZONTAL_ALIGNMENT = ssHorizontal.Left;

        // Вторая шапка: номер объекта.
        // Ширина строки индексов (39 Arial).
        static double COLUMN_0_STRING_INDEX_WIDTH = 35;
        // Описание строки - название объекта.
        static string OBJECT_NAME = "Название объекта :";

        // Описание строки - дата/время выполнения.
        static string DATA_TIME = "Дата/время:";

        // Колонка 0. Номер.
        // Описание колонки...
        static string COLUMN_0_DESC = "№ п/п";
        /// <summary>
        /// Seeds MaxString[0] in Init, so its 5 characters are the floor a row number must exceed
        /// before the number column is measured from data; the row number first reaches 6
        /// characters at row 100000.
        /// </summary>
        static string ALT_COLUMN_0_DESC = "№ п/п";
        // ...ширина колонки...
        static double COLUMN_0_WIDTH = 35;
        // ...альтернативный текст.
        static string COLUMN_1_TYPE_NAME_DESC = "Тип счетчика";
        /// <summary>
        /// Seeds MaxString[2], the device type column; a DeviceType longer than these 12 characters
        /// replaces it as the text measured for that column's width.
        /// </summary>
        static string ALT_COLUMN_1_TYPE_NAME_DESC = "Тип счетчика";
        // ...ширина колонки...
        static double COLUMN_1_TYPE_NAME_WIDTH = 20;
        // ...альтернативный текст.
        static string COLUMN_2_FLAT_NUMBER_DESC = "№ квартиры";
        static string ALT_COLUMN_2_FLAT_NUMBER_DESC = "_квартиры";
        // ...ширина колонки...
        static double COLUMN_2_FLAT_NUMBER_WIDTH = 35;
        // ...альтернативный текст.
        static string COLUMN_3_ADRES_IDENTIFICATOR_DESC = "Сетевой адрес";
        /// <summary>
        /// Seeds MaxString[1], the address column; at 8 characters, any Address of 9 or more
        /// characters replaces it and sets the width instead.
        /// </summary>
        static string ALT_COLUMN_3_ADRES_IDENTIFICATOR_DESC = "Сетевой_";
        // ...ширина колонки...
        static double COLUMN_3_ADRES_IDENTIFICATOR_WIDTH = 20;
        // ...описание колонки.
        static string COLUMN_4_FACTORY_NUMBER_DESC = "Заводской номер счетчика";
        /// <summary>
        /// Seeds MaxString[3], the serial number column. The header written there is the longer
        /// COLUMN_4_FACTORY_NUMBER_DESC, but only this 15-character text is measured; Table_Header
        /// wraps text, so the longer header breaks onto more lines instead of widening the column.
        /// </summary>
        static string ALT_COLUMN_4_FACTORY_NUMBER_DESC = "Заводской номер";
        // ...ширина колонки...
        static double COLUMN_4_FACTORY_NUMBER_WIDTH = 35;

        // Колонка 4. Сумма.
        // Описание колонки...
        static string COLUMN_5_SUMM_DESC = "Сумма";
        /// <summary>
        /// Seeds MaxString[5], the sum column; a SumValue such as "12345.678" (9 characters)
        /// outgrows these 6 characters and becomes the measured text.
        /// </summary>
        static string ALT_COLUMN_5_SUMM_DESC = "Сумма_";
        // ...ширина колонки
        static double COLUMN_5_SUMM_WIDTH = 20;

        // Колонка 5,6,7,8 шапка 1 строка. Текущие показания счетчика
        // Описание колонки...
        static string COLUMN_6_8_CURRENT_VALUES_DESC = "Текущие показания счетчика";
        static string ALT_COLUMN_6_8_CURRENT_VALUES_DESC = "Текущие показания счетчика";
        // ...ширина колонки
        static double COLUMN_6_8_CURRENT_VALUES_WIDTH = 35;

        // Колонка 9,10,11 шапка 1 строка. Тарифное расписание.
        // Описание колонки...
        static string COLUMN_9_11_TARIFFS_DESC = "Тарифное расписание";
        // ...ширина колонки
        static double COLUMN_9_11_TARIFFS_WIDTH = 20;

        // Колонка 12. Время счетчика.
        // Описание колонки...
        static string COLUMN_12_DEVICE_TIME = "Время счетчика";
        /// <summary>
        /// Seeds MaxString[4], the device time column, at 9 characters; DeviceDT strings are
        /// written unchanged, so any longer one sets the width.
        /// </summary>
        static string ALT_COLUMN_12_DEVICE_TIME = "счетчика_";

        // Колонка 5,6,7 шапка 2 строка. Tариф.
        // Описание колонки...
        static string COLUMN_6_8_T1_DESC = "Tариф 1";
        /// <summary>
        /// Seeds both MaxString[6] (T1 value) and MaxString[10] (T1 schedule) in Init, so changing
        /// this text moves the minimum width of two columns.
        /// </summary>
        static string ALT_COLUMN_6_8_T1_DESC = "Tариф 1";
        // Описание колонки...
        static string COLUMN_6_8_T2_DESC = "Tариф 2";
        /// <summary>
        /// Seeds MaxString[7] and MaxString[11], the T2 value and T2 schedule columns.
        /// </summary>
        static string ALT_COLUMN_6_8_T2_DESC = "Tариф 2";
        // Описание колонки...
        static string COLUMN_6_8_T3_DESC = "Tариф 3";
        /// <summary>
        /// Seeds MaxString[8] and MaxString[12], the T3 value and T3 schedule columns.
        /// </summary>
        static string ALT_COLUMN_6_8_T3_DESC = "Tариф 3";
        // Описание колонки...
        static string COLUMN_6_8_T4_DESC = "Tариф 4";
        /// <summary>
        /// Seeds MaxString[9] and MaxString[13], the T4 value and the last column, the T4 schedule.
        /// </summary>
        static string ALT_COLUMN_6_8_T4_DESC = "Tариф 4";

        // Колонка 9,10,11 шапка 2 строка. Тариф.
        // Описание колонки...
        static string COLUMN_9_11_T1_DESC = "Tариф 1";
        // Описание колонки...
        static string COLUMN_9_11_T2_DESC = "Tариф 2";
        // Описание колонки...
        static string COLUMN_9_11_T3_DESC = "Tариф 3";
        // Описание колонки...
        static string COLUMN_9_11_T4_DESC = "Tариф 4";

        // Вывод вывод результата чтения виртуальной параметризации.
        private enum StatusData
        {
            /// <summary>
            /// GetState returns this when none of bits 0, 1, 30 and 31 of its argument is set.
            /// </summary>
            OK,
            /// <summary>
            /// GetState returns this when bit 0 or bit 1 is set and neither bit 30 nor bit 31 is.
            /// </summary>
            ShowDefis,
            /// <summary>
            /// GetState returns this when bit 30 or bit 31 is set, whatever bits 0 and 1 hold.
            /// </summary>
            ShowEmpty,
        }

        // Контекст для измерения ширины текста.
        static System.Windows.Forms.Form Form1 = new System.Windows.Forms.Form();
        /// <summary>
        /// Graphics bound to the handle of a form that is never shown; reading Form1.Handle creates
        /// the window, which gives MeasureString a screen device context. Both are static, so they
        /// are created once, when the type is first used, and every instance measures through them.
        /// </summary>
        static private Graphics g = Graphics.FromHwnd(Form1.Handle);
        /// <summary>
        /// Font used only for width measurement: GLOBAL_FONT_NAME at 7 points, while every cell
        /// style sets GLOBAL_FONT_SIZE (8). Static initializers run in textual order, so this line
        /// relies on GLOBAL_FONT_NAME being declared above it; moved higher, it would read null.
        /// </summary>
        static private Font currFont = new Font(GLOBAL_FONT_NAME, 7);

        /// <summary>
        /// Output path; SaveReport sets it only after AddData succeeds, and Save reads it, so a
        /// cancelled or failed run leaves the previous value in place.
        /// </summary>
        private string currFilePath = "";

        /// <summary>
        /// <сводка>
        /// Хранит массив для отчета.
        /// <param IDsource="Address">Адрес</param>
        /// <param IDsource="SerialNumber">Серийный номер</param>
        /// <param IDsource="SumValue">Значение по сумме</param>
        /// <param IDsource="T1Value">Значение в Т1</param>
        /// <param IDsource="T2Value">Значение в Т2</param>
        /// <param IDsource="T3Value">Значение в Т3</param>
        /// <param IDsource="T4Value">Значение в Т4</param>
        /// <param IDsource="T1Shedule">Тарифное расписание Т1</param>
        /// <param IDsource="T2Shedule">Тарифное расписание Т2</param>
        /// <param IDsource="T3Shedule">Тарифное расписание Т3</param>
        /// <param IDsource="T4Shedule">Тарифное расписание Т4</param>
        /// </сводка>
        /// </summary>
        public struct REPORT_STRING
        {
            /// <summary>
            /// Written to column 1 as left-aligned text, right after the row number.
            /// </summary>
            public string Address;
            /// <summary>
            /// Written to column 3; DeviceType comes before it in the row even though it is
            /// declared after it here.
            /// </summary>
            public string SerialNumber;
            /// <summary>
            /// Written to column 4 exactly as given; no date format is applied to it, unlike the
            /// report time in the header.
            /// </summary>
            public string DeviceDT;
            /// <summary>
            /// Written to column 5 with a right-aligned number style, but handed to Cell as a
            /// string, so this class does no parsing, rounding or unit conversion on it.
            /// </summary>
            public string SumValue;
            /// <summary>
            /// T1Value to T4Value fill columns 6 to 9, under the group header
            /// COLUMN_6_8_CURRENT_VALUES_DESC together with the sum.
            /// </summary>
            public string T1Value;
            public string T2Value;
            public string T3Value;
            public string T4Value;
            /// <summary>
            /// T1Shedule to T4Shedule fill columns 10 to 13 under COLUMN_9_11_TARIFFS_DESC;
            /// T4Shedule sits in the last column, whose styles carry the table's bold right edge.
            /// </summary>
            public string T1Shedule;
            public string T2Shedule;
            public string T3Shedule;
            public string T4Shedule;
            /// <summary>
            /// Written to column 2, between Address and SerialNumber, although declared last; the
            /// column order is fixed by AddData and has to match the MaxString seeds in Init.
            /// </summary>
            public string DeviceType;
        }

        // Список стилей.
        enum StyleList
        {
            /// <summary>
            /// Each member's ToString() serves both as the identifiers passed to the ssStyle
            /// constructor and as the style name cells refer to, so renaming a member renames the
            /// style in the saved document together with every reference to it.
            /// </summary>
            MainHeader,
            Object,
            /// <summary>
            /// Bold-bordered style given to every cell of the two column-header rows.
            /// </summary>
            Table_Header,
            Table_Header_Align_Left,
            /// <summary>
            /// Thin-bordered, left-aligned text style used in AddData for the text cells of every
            /// row except the last.
            /// </summary>
            TextDataCell,
            /// <summary>
            /// Thin-bordered, right-aligned style used in AddData for the sum and T1–T4 value cells
            /// of every row except the last.
            /// </summary>
            NumberDataCell,
            TextDataCell_0,
            TextDataCell_1,
            TextDataCell_2,
            TextDataCell_3,
            TextDataCell_4,
            TextDataCell_5,
            TextDataCell_6,
            TextDataCell_7,
            TextDataCell_8,
            NumberDataCell_0,
            NumberDataCell_1,
            NumberDataCell_2,
            NumberDataCell_3,
            NumberDataCell_4,
            NumberDataCell_5,
            NumberDataCell_6,
            NumberDataCell_7,
            NumberDataCell_8,
            /// <summary>
            /// Not a style: its integer value equals the number of members before it and sizes the
            /// Style array, so it has to stay the last member.
            /// </summary>
            N_Styles
        };

        /// <summary>
        /// Static style table indexed by (int)StyleList; InitStyles replaces it on every SaveReport
        /// call, and all instances see the same array.
        /// </summary>
        static private ssStyle[] Style;
        /// <summary>
        /// For each column, the longest text met so far by character count, starting from the ALT_
        /// seeds in Init; AddData measures these to size the columns. Index order must match the
        /// cell order of each data row.
        /// </summary>
        private string[] MaxString;

        /// <summary>
        /// Does no setup; Init runs on each SaveReport call, so one instance can produce several
        /// reports in turn.
        /// </summary>
        public cExcelReport()
        {
        }

        /// <summary>
        /// Document under construction; Init replaces it with a new ExcelDocument each call, so
        /// rows from an earlier or cancelled run are not carried into the next file.
        /// </summary>
        private ExcelDocument Table;

        /// <summary>
        /// Инициализация.
        /// </summary>
        private void Init()
        {
            // Styles are built before the document so that AddStyles below receives the filled
            // array.
            InitStyles();
            // A fresh document per call limits each saved file to this call's header and rows.
            Table = new ExcelDocument();
            // Registers the styles that the cells in AddHeaderTable and AddData name by string.
            Table.AddStyles(Style);

            // Инициализируем maxString[].
            MaxString = new string[COLUMN_COUNT];
            // The 14 seeds below follow AddData's column order: number, address, type, serial,
            // device time, sum, four values, four schedules; the schedule columns reuse the T1–T4
            // value seeds. A seed in the wrong slot would give a column another column's minimum
            // width.
            int i = 0;
            // индекс
            MaxString[i++] = ALT_COLUMN_0_DESC;
            // адрес
            MaxString[i++] = ALT_COLUMN_3_ADRES_IDENTIFICATOR_DESC;
            // тип счетчика
            MaxString[i++] = ALT_COLUMN_1_TYPE_NAME_DESC;
            // зав. № счетчика
            MaxString[i++] = ALT_COLUMN_4_FACTORY_NUMBER_DESC;
            // время на счетчике
            MaxString[i++] = ALT_COLUMN_12_DEVICE_TIME;
            // сумма
            MaxString[i++] = ALT_COLUMN_5_SUMM_DESC;

            // текущие показания t1
            MaxString[i++] = ALT_COLUMN_6_8_T1_DESC;
            // текущие показания t2
            MaxString[i++] = ALT_COLUMN_6_8_T2_DESC;
            // текущие показания t3
            MaxString[i++] = ALT_COLUMN_6_8_T3_DESC;
            // текущие показания t4
            MaxString[i++] = ALT_COLUMN_6_8_T4_DESC;

            // тарифное расписание t1
            MaxString[i++] = ALT_COLUMN_6_8_T1_DESC;
            // тарифное расписание t2
            MaxString[i++] = ALT_COLUMN_6_8_T2_DESC;
            // тарифное расписание t3
            MaxString[i++] = ALT_COLUMN_6_8_T3_DESC;
            // тарифное расписание t4
            MaxString[i++] = ALT_COLUMN_6_8_T4_DESC;
        }

        /// <summary>
        /// Метод загрузки описаний из ресурсов.
        /// </summary>
        private void LoadExternDesc()
        {
        }

        /// <summary>
        /// Метод инициализации стилей отображения.
        /// </summary>
        private void InitStyles()
        {
            // The array length comes from the count member N_Styles, and each style is stored at
            // its member's integer value.
            Style = new ssStyle[(int)StyleList.N_Styles];

            Color BLACK = Color.Black;
            // b and a are scratch variables, but every border and alignment below is a newly
            // created object, so no two styles are handed the same instance.
            ssBorder b;
            ssAlignment a;

            // Жирный шрифт... Почти заголовок...
            Style[(int)StyleList.MainHeader] = new ssStyle(StyleList.MainHeader.ToString(), StyleList.MainHeader.ToString());
            // Title style: horizontal alignment from MAIN_HEADER_HORIZONTAL_ALIGNMENT, wrapping,
            // bold, no borders; AddHeaderTable uses it for the object name line, the time line and
            // the empty spacer row.
            a = new ssAlignment();
            a.Horizontal = MAIN_HEADER_HORIZONTAL_ALIGNMENT;
            a.WrapText = true;
            Style[(int)StyleList.MainHeader].Alignment = a;
            Style[(int)StyleList.MainHeader].Font = new ssFont();
            Style[(int)StyleList.MainHeader].Font.FontName = MAIN_HEADER_FONT_NAME;
            Style[(int)StyleList.MainHeader].Font.Size = MAIN_HEADER_FONT_SIZE;
            Style[(int)StyleList.MainHeader].Font.Bold = MAIN_HEADER_FONT_IS_BOLD;
            Style[(int)StyleList.MainHeader].Font.Color = BLACK;
            // номер объекта
            Style[(int)StyleList.Object] = new ssStyle(StyleList.Object.ToString(), StyleList.Object.ToString());
            // Same bold Tahoma look as the title, but with alignment fixed at left and top instead
            // of read from the constant.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Left;
            a.Vertical = ssVertical.Top;
            a.WrapText = true;
            Style[(int)StyleList.Object].Alignment = a;
            Style[(int)StyleList.Object].Font = new ssFont();
            Style[(int)StyleList.Object].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.Object].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.Object].Font.Bold = true;
            Style[(int)StyleList.Object].Font.Color = BLACK;

            // Заголовок таблицы .. Шапка
            Style[(int)StyleList.Table_Header] = new ssStyle(StyleList.Table_Header.ToString(), StyleList.Table_Header.ToString());
            // Column header style: all four edges at GLOBAL_BOLD_LINE, bold text, top-aligned and
            // wrapping. Its horizontal alignment shares MAIN_HEADER_HORIZONTAL_ALIGNMENT with the
            // title style, so changing that constant moves both. Data rows before the last get
            // thin top edges, so the bold bottom of the second header row forms the top of the
            // table's outline.
            a = new ssAlignment();
            a.Horizontal = MAIN_HEADER_HORIZONTAL_ALIGNMENT;
            a.WrapText = true;
            a.Vertical = ssVertical.Top;
            Style[(int)StyleList.Table_Header].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            // Weight is the only difference between bold and thin edges in every style here:
            // GLOBAL_BOLD_LINE (2) against GLOBAL_NORMAL_LINE (1), both Continuous.
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.Table_Header].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.Table_Header].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.Table_Header].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.Table_Header].Borders.AddBorder(b);

            Style[(int)StyleList.Table_Header].Font = new ssFont();
            Style[(int)StyleList.Table_Header].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.Table_Header].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.Table_Header].Font.Bold = true;
            Style[(int)StyleList.Table_Header].Font.Color = BLACK;


            // Заголовок таблицы .. Шапка
            Style[(int)StyleList.Table_Header_Align_Left] = new ssStyle(StyleList.Table_Header_Align_Left.ToString(), StyleList.Table_Header_Align_Left.ToString());
            // Copy of Table_Header with horizontal alignment fixed at Left rather than read from
            // MAIN_HEADER_HORIZONTAL_ALIGNMENT; while that constant is Left the two styles look
            // the same.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Left;
            a.WrapText = true;
            a.Vertical = ssVertical.Top;
            Style[(int)StyleList.Table_Header_Align_Left].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.Table_Header_Align_Left].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.Table_Header_Align_Left].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.Table_Header_Align_Left].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.Table_Header_Align_Left].Borders.AddBorder(b);
            Style[(int)StyleList.Table_Header_Align_Left].Font = new ssFont();
            Style[(int)StyleList.Table_Header_Align_Left].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.Table_Header_Align_Left].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.Table_Header_Align_Left].Font.Bold = true;
            Style[(int)StyleList.Table_Header_Align_Left].Font.Color = BLACK;

            // Текст
            Style[(int)StyleList.TextDataCell] = new ssStyle(StyleList.TextDataCell.ToString(), StyleList.TextDataCell.ToString());
            // Thin lines on all four edges, left-aligned and not wrapped, so row height does not
            // grow with long text and the width measured from MaxString is what has to fit it.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Left;
            a.WrapText = false;
            Style[(int)StyleList.TextDataCell].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell].Borders.AddBorder(b);

            Style[(int)StyleList.TextDataCell].Font = new ssFont();
            Style[(int)StyleList.TextDataCell].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.TextDataCell].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.TextDataCell].Font.Bold = false;
            Style[(int)StyleList.TextDataCell].Font.Color = BLACK;

            // Числовое поле. Число.
            Style[(int)StyleList.NumberDataCell] = new ssStyle(StyleList.NumberDataCell.ToString(), StyleList.NumberDataCell.ToString());
            // Same thin borders as TextDataCell, but right-aligned, for the sum and T1–T4 value
            // columns.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Right;
            a.WrapText = false;
            Style[(int)StyleList.NumberDataCell].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell].Borders.AddBorder(b);

            Style[(int)StyleList.NumberDataCell].Font = new ssFont();
            Style[(int)StyleList.NumberDataCell].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.NumberDataCell].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.NumberDataCell].Font.Bold = false;
            Style[(int)StyleList.NumberDataCell].Font.Color = BLACK;

            // Ячейка. Актив оборудование Тип 1
            Style[(int)StyleList.TextDataCell_0] = new ssStyle(StyleList.TextDataCell_0.ToString(), StyleList.TextDataCell_0.ToString());
            // The numbered suffix styles differ only in alignment and in which edges are bold; _0
            // is centered with bold left and top edges.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Center;
            a.WrapText = false;
            Style[(int)StyleList.TextDataCell_0].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.TextDataCell_0].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.TextDataCell_0].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_0].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_0].Borders.AddBorder(b);

            Style[(int)StyleList.TextDataCell_0].Font = new ssFont();
            Style[(int)StyleList.TextDataCell_0].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.TextDataCell_0].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.TextDataCell_0].Font.Bold = false;
            Style[(int)StyleList.TextDataCell_0].Font.Color = BLACK;

            // Ячейка. Актив оборудование Тип 2
            Style[(int)StyleList.TextDataCell_1] = new ssStyle(StyleList.TextDataCell_1.ToString(), StyleList.TextDataCell_1.ToString());
            // _1: left-aligned, bold top edge only.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Left;
            a.WrapText = false;
            Style[(int)StyleList.TextDataCell_1].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_1].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.TextDataCell_1].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_1].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_1].Borders.AddBorder(b);
            Style[(int)StyleList.TextDataCell_1].Font = new ssFont();
            Style[(int)StyleList.TextDataCell_1].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.TextDataCell_1].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.TextDataCell_1].Font.Bold = false;
            Style[(int)StyleList.TextDataCell_1].Font.Color = BLACK;

            // Ячейка. Актив оборудование Тип 3
            Style[(int)StyleList.TextDataCell_2] = new ssStyle(StyleList.TextDataCell_2.ToString(), StyleList.TextDataCell_2.ToString());
            // _2: left-aligned, bold top and right edges.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Left;
            a.WrapText = false;
            Style[(int)StyleList.TextDataCell_2].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_2].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.TextDataCell_2].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.TextDataCell_2].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_2].Borders.AddBorder(b);

            Style[(int)StyleList.TextDataCell_2].Font = new ssFont();
            Style[(int)StyleList.TextDataCell_2].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.TextDataCell_2].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.TextDataCell_2].Font.Bold = false;
            Style[(int)StyleList.TextDataCell_2].Font.Color = BLACK;

            // Ячейка. Выделенное оборудование Тип 1
            Style[(int)StyleList.TextDataCell_3] = new ssStyle(StyleList.TextDataCell_3.ToString(), StyleList.TextDataCell_3.ToString());
            // _3: left-aligned, bold right edge only; AddData gives it to the T4 schedule cell of
            // every row but the last, drawing the table's right side.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Left;
            a.WrapText = false;
            Style[(int)StyleList.TextDataCell_3].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_3].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_3].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.TextDataCell_3].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_3].Borders.AddBorder(b);

            Style[(int)StyleList.TextDataCell_3].Font = new ssFont();
            Style[(int)StyleList.TextDataCell_3].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.TextDataCell_3].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.TextDataCell_3].Font.Bold = false;
            Style[(int)StyleList.TextDataCell_3].Font.Color = BLACK;

            // Ячейка.Выделенное оборудование. Тип 2
            Style[(int)StyleList.TextDataCell_4] = new ssStyle(StyleList.TextDataCell_4.ToString(), StyleList.TextDataCell_4.ToString());
            // _4: left-aligned, bold right and bottom edges; AddData gives it to the T4 schedule
            // cell of the last row, the outline's lower right corner.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Left;
            a.WrapText = false;
            Style[(int)StyleList.TextDataCell_4].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_4].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_4].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.TextDataCell_4].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.TextDataCell_4].Borders.AddBorder(b);

            Style[(int)StyleList.TextDataCell_4].Font = new ssFont();
            Style[(int)StyleList.TextDataCell_4].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.TextDataCell_4].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.TextDataCell_4].Font.Bold = false;
            Style[(int)StyleList.TextDataCell_4].Font.Color = BLACK;

            // Ячейка.Выделенное оборудование. Тип 3
            Style[(int)StyleList.TextDataCell_5] = new ssStyle(StyleList.TextDataCell_5.ToString(), StyleList.TextDataCell_5.ToString());
            // _5: left-aligned, bold bottom edge only; AddData gives it to the address, type,
            // serial, device time and T1–T3 schedule cells of the last row.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Left;
            a.WrapText = false;
            Style[(int)StyleList.TextDataCell_5].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_5].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_5].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_5].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.TextDataCell_5].Borders.AddBorder(b);

            Style[(int)StyleList.TextDataCell_5].Font = new ssFont();
            Style[(int)StyleList.TextDataCell_5].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.TextDataCell_5].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.TextDataCell_5].Font.Bold = false;
            Style[(int)StyleList.TextDataCell_5].Font.Color = BLACK;

            // Ячейка.Выделенное оборудование. Тип 4
            Style[(int)StyleList.TextDataCell_6] = new ssStyle(StyleList.TextDataCell_6.ToString(), StyleList.TextDataCell_6.ToString());
            // _6: centered, bold left and bottom edges.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Center;
            a.WrapText = false;
            Style[(int)StyleList.TextDataCell_6].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.TextDataCell_6].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_6].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_6].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.TextDataCell_6].Borders.AddBorder(b);

            Style[(int)StyleList.TextDataCell_6].Font = new ssFont();
            Style[(int)StyleList.TextDataCell_6].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.TextDataCell_6].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.TextDataCell_6].Font.Bold = false;
            Style[(int)StyleList.TextDataCell_6].Font.Color = BLACK;

            // Ячейка.Выделенное оборудование. Тип 5
            Style[(int)StyleList.TextDataCell_7] = new ssStyle(StyleList.TextDataCell_7.ToString(), StyleList.TextDataCell_7.ToString());
            // _7: centered, bold left edge only.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Center;
            a.WrapText = false;
            Style[(int)StyleList.TextDataCell_7].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.TextDataCell_7].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_7].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_7].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.TextDataCell_7].Borders.AddBorder(b);

            Style[(int)StyleList.TextDataCell_7].Font = new ssFont();
            Style[(int)StyleList.TextDataCell_7].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.TextDataCell_7].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.TextDataCell_7].Font.Bold = false;
            Style[(int)StyleList.TextDataCell_7].Font.Color = BLACK;

            // Числовое поле. Ячейка. Актив оборудование Тип 1
            Style[(int)StyleList.NumberDataCell_0] = new ssStyle(StyleList.NumberDataCell_0.ToString(), StyleList.NumberDataCell_0.ToString());
            // NumberDataCell_0 to _7 repeat the edge patterns of TextDataCell_0 to _7; _0 is
            // centered with bold left and top edges.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Center;
            a.WrapText = false;
            Style[(int)StyleList.NumberDataCell_0].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.NumberDataCell_0].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.NumberDataCell_0].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_0].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_0].Borders.AddBorder(b);

            Style[(int)StyleList.NumberDataCell_0].Font = new ssFont();
            Style[(int)StyleList.NumberDataCell_0].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.NumberDataCell_0].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.NumberDataCell_0].Font.Bold = false;
            Style[(int)StyleList.NumberDataCell_0].Font.Color = BLACK;

            // Числовое поле. Ячейка. Актив оборудование Тип 2
            Style[(int)StyleList.NumberDataCell_1] = new ssStyle(StyleList.NumberDataCell_1.ToString(), StyleList.NumberDataCell_1.ToString());
            // _1: right-aligned, bold top edge only.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Right;
            a.WrapText = false;
            Style[(int)StyleList.NumberDataCell_1].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_1].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.NumberDataCell_1].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_1].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_1].Borders.AddBorder(b);

            Style[(int)StyleList.NumberDataCell_1].Font = new ssFont();
            Style[(int)StyleList.NumberDataCell_1].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.NumberDataCell_1].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.NumberDataCell_1].Font.Bold = false;
            Style[(int)StyleList.NumberDataCell_1].Font.Color = BLACK;

            // Числовое поле. Ячейка. Актив оборудование  Тип 3
            Style[(int)StyleList.NumberDataCell_2] = new ssStyle(StyleList.NumberDataCell_2.ToString(), StyleList.NumberDataCell_2.ToString());
            // _2: right-aligned, bold top and right edges.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Right;
            a.WrapText = false;
            Style[(int)StyleList.NumberDataCell_2].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_2].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.NumberDataCell_2].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.NumberDataCell_2].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_2].Borders.AddBorder(b);

            Style[(int)StyleList.NumberDataCell_2].Font = new ssFont();
            Style[(int)StyleList.NumberDataCell_2].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.NumberDataCell_2].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.NumberDataCell_2].Font.Bold = false;
            Style[(int)StyleList.NumberDataCell_2].Font.Color = BLACK;

            // Числовое поле. Ячейка. Выделенное оборудование Тип 1
            Style[(int)StyleList.NumberDataCell_3] = new ssStyle(StyleList.NumberDataCell_3.ToString(), StyleList.NumberDataCell_3.ToString());
            // _3: right-aligned, bold right edge only.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Right;
            a.WrapText = false;
            Style[(int)StyleList.NumberDataCell_3].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_3].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_3].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.NumberDataCell_3].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_3].Borders.AddBorder(b);

            Style[(int)StyleList.NumberDataCell_3].Font = new ssFont();
            Style[(int)StyleList.NumberDataCell_3].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.NumberDataCell_3].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.NumberDataCell_3].Font.Bold = false;
            Style[(int)StyleList.NumberDataCell_3].Font.Color = BLACK;

            // Числовое поле. Ячейка. Выделенное оборудование Тип 2
            Style[(int)StyleList.NumberDataCell_4] = new ssStyle(StyleList.NumberDataCell_4.ToString(), StyleList.NumberDataCell_4.ToString());
            // _4: right-aligned, bold right and bottom edges.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Right;
            a.WrapText = false;
            Style[(int)StyleList.NumberDataCell_4].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_4].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_4].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.NumberDataCell_4].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.NumberDataCell_4].Borders.AddBorder(b);

            Style[(int)StyleList.NumberDataCell_4].Font = new ssFont();
            Style[(int)StyleList.NumberDataCell_4].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.NumberDataCell_4].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.NumberDataCell_4].Font.Bold = false;
            Style[(int)StyleList.NumberDataCell_4].Font.Color = BLACK;

            // Числовое поле. Ячейка. Выделенное оборудование Тип 3
            Style[(int)StyleList.NumberDataCell_5] = new ssStyle(StyleList.NumberDataCell_5.ToString(), StyleList.NumberDataCell_5.ToString());
            // _5: right-aligned, bold bottom edge only; AddData gives it to the sum and T1–T4
            // value cells of the last row.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Right;
            a.WrapText = false;
            Style[(int)StyleList.NumberDataCell_5].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_5].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_5].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_5].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.NumberDataCell_5].Borders.AddBorder(b);

            Style[(int)StyleList.NumberDataCell_5].Font = new ssFont();
            Style[(int)StyleList.NumberDataCell_5].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.NumberDataCell_5].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.NumberDataCell_5].Font.Bold = false;
            Style[(int)StyleList.NumberDataCell_5].Font.Color = BLACK;

            // Числовое поле. Ячейка. Выделенное оборудование Тип 4
            Style[(int)StyleList.NumberDataCell_6] = new ssStyle(StyleList.NumberDataCell_6.ToString(), StyleList.NumberDataCell_6.ToString());
            // _6: centered, bold left and bottom edges; AddData gives it to the row number cell of
            // the last row, the outline's lower left corner.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Center;
            a.WrapText = false;
            Style[(int)StyleList.NumberDataCell_6].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.NumberDataCell_6].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_6].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_6].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.NumberDataCell_6].Borders.AddBorder(b);

            Style[(int)StyleList.NumberDataCell_6].Font = new ssFont();
            Style[(int)StyleList.NumberDataCell_6].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.NumberDataCell_6].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.NumberDataCell_6].Font.Bold = false;
            Style[(int)StyleList.NumberDataCell_6].Font.Color = BLACK;

            // Числовое поле. Ячейка. Выделенное оборудование Тип 5
            Style[(int)StyleList.NumberDataCell_7] = new ssStyle(StyleList.NumberDataCell_7.ToString(), StyleList.NumberDataCell_7.ToString());
            // _7: centered, bold left edge only; AddData gives it to the row number cell of every
            // row but the last, drawing the table's left side.
            a = new ssAlignment();
            a.Horizontal = ssHorizontal.Center;
            a.WrapText = false;
            Style[(int)StyleList.NumberDataCell_7].Alignment = a;
            // Бордюра.
            b = new ssBorder(ssPosition.Left);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_BOLD_LINE;
            Style[(int)StyleList.NumberDataCell_7].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Top);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_7].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Right);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_7].Borders.AddBorder(b);
            b = new ssBorder(ssPosition.Bottom);
            b.LineStyle = ssLineStyle.Continuous;
            b.Weight = GLOBAL_NORMAL_LINE;
            Style[(int)StyleList.NumberDataCell_7].Borders.AddBorder(b);

            Style[(int)StyleList.NumberDataCell_7].Font = new ssFont();
            Style[(int)StyleList.NumberDataCell_7].Font.FontName = GLOBAL_FONT_NAME;
            Style[(int)StyleList.NumberDataCell_7].Font.Size = GLOBAL_FONT_SIZE;
            Style[(int)StyleList.NumberDataCell_7].Font.Bold = false;
            Style[(int)StyleList.NumberDataCell_7].Font.Color = BLACK;
        }

        /// <summary>
        /// Метод сохранения отчета.
        /// <param name="ObjectName">Имя обьекта</param>
        /// <param name="DT">Дата и время</param>
        /// <param name="Data">Массив данных</param>
        /// </summary>
        public bool SaveReport(string FilePath, string ObjectName, DateTime DT, REPORT_STRING[] Data)
        {
            // Every step sits inside one try, so exceptions from building, measuring or writing
            // all end as false. The exception is dropped, and a caller gets the same false for a
            // cancelled run as for an error.
            try
            {
                // Has to run first, because AddHeaderTable and AddData write into the Table and
                // MaxString it creates.
                Init();

                // Rows are appended in call order, so the header has to go in before the data.
                AddHeaderTable(ObjectName, DT);
                // False here means SetProgress returned false. The method leaves before the path
                // is stored and before Save, so a cancelled run writes no file.
                if (!AddData(Data))
                    return false;

                // The path is stored only now, so Save is the single step that touches the disk.
                currFilePath = FilePath;
                Save();

                return true;
            }
            catch (Exception)
            {
                // Reached for any exception; for example, a null Data array throws at
                // ValueArray.Length inside AddData and ends here.
                return false;
            }
        }

        /// <summary>
        /// Метод заполняет шапку ведомости.
        /// </summary>
        private void AddHeaderTable(string ObjectName, DateTime DT)
        {
            // idx counts the cells placed in the current header array.
            int idx = 0;

            // Писать в одну колонку 13
            Cell[] HEADER_0 = new Cell[1];
            // The 13 is COLUMN_COUNT - 1, the same kind of argument as the 4 and 3 given to the
            // group headers, so this line reaches across all 14 columns. Its text is the label, a
            // space, then ObjectName as passed.
            HEADER_0[0] = new Cell(OBJECT_NAME + " " + ObjectName, COLUMN_COUNT - 1, 0, StyleList.MainHeader.ToString());
            this.Table.AddRow(HEADER_0);

            HEADER_0 = new Cell[1];
            // The time is written in DATE_TIME_FORMAT, whatever the current culture.
            HEADER_0[0] = new Cell(DATA_TIME + " " + DT.ToString(DATE_TIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture), COLUMN_COUNT - 1, 0, StyleList.MainHeader.ToString());
            this.Table.AddRow(HEADER_0);

            HEADER_0 = new Cell[1];
            // Empty third row separating the title lines from the table header.
            HEADER_0[0] = new Cell("", StyleList.MainHeader.ToString());
            this.Table.AddRow(HEADER_0);

            // Seven cells: five headers that fill two rows each, plus the two group headers that
            // occupy only this row.
            Cell[] MainHeader = new Cell[1 + 1 + 1 + 1 + 1 + 2];
            idx = 0;
            // Each of the five leading headers gets 0, 1, while the groups get 4, 0 and 3, 0. That
            // makes these one column wide and two rows tall, which is why the next row starts
            // placing its cells at position 6.
            MainHeader[idx++] = new Cell(COLUMN_0_DESC, 0, 1, StyleList.Table_Header.ToString());
            MainHeader[idx++] = new Cell(COLUMN_3_ADRES_IDENTIFICATOR_DESC, 0, 1, StyleList.Table_Header.ToString());
            MainHeader[idx++] = new Cell(COLUMN_1_TYPE_NAME_DESC, 0, 1, StyleList.Table_Header.ToString());
            MainHeader[idx++] = new Cell(COLUMN_4_FACTORY_NUMBER_DESC, 0, 1, StyleList.Table_Header.ToString());
            MainHeader[idx++] = new Cell(COLUMN_12_DEVICE_TIME, 0, 1, StyleList.Table_Header.ToString());
            // Group over the sum and the four current values: 4 extra columns, 5 in all, matching
            // positions 6 to 10 in the row below.
            MainHeader[idx++] = new Cell(COLUMN_6_8_CURRENT_VALUES_DESC, 4, 0, StyleList.Table_Header.ToString());
            // Group over the four tariff schedule columns: 3 extra, 4 in all, positions 11 to 14.
            // With the five leading columns, 5 + 5 + 4 gives the 14 of COLUMN_COUNT.
            MainHeader[idx++] = new Cell(COLUMN_9_11_TARIFFS_DESC, 3, 0, StyleList.Table_Header.ToString());

            this.Table.AddRow(MainHeader);

            // Nine cells, one per column under the two groups: sum, T1–T4 values, then T1–T4
            // schedules.
            MainHeader = new Cell[1 + 4 + 4];
            idx = 0;

            // The last argument places the cell; the highest value used, 14, equals COLUMN_COUNT,
            // so 6 is the sixth column, the one AddData fills from SumValue at index 5.
            MainHeader[idx++] = new Cell(COLUMN_5_SUMM_DESC, 0, 0, StyleList.Table_Header.ToString(), 6);

            MainHeader[idx++] = new Cell(COLUMN_6_8_T1_DESC, 0, 0, StyleList.Table_Header.ToString(), 7);
            MainHeader[idx++] = new Cell(COLUMN_6_8_T2_DESC, 0, 0, StyleList.Table_Header.ToString(), 8);
            MainHeader[idx++] = new Cell(COLUMN_6_8_T3_DESC, 0, 0, StyleList.Table_Header.ToString(), 9);
            MainHeader[idx++] = new Cell(COLUMN_6_8_T4_DESC, 0, 0, StyleList.Table_Header.ToString(), 10);

            // The schedule headers reuse the same "Tариф n" texts as the value headers; only the
            // group header above tells the two blocks apart.
            MainHeader[idx++] = new Cell(COLUMN_9_11_T1_DESC, 0, 0, StyleList.Table_Header.ToString(), 11);
            MainHeader[idx++] = new Cell(COLUMN_9_11_T2_DESC, 0, 0, StyleList.Table_Header.ToString(), 12);
            MainHeader[idx++] = new Cell(COLUMN_9_11_T3_DESC, 0, 0, StyleList.Table_Header.ToString(), 13);
            MainHeader[idx++] = new Cell(COLUMN_9_11_T4_DESC, 0, 0, StyleList.Table_Header.ToString(), 14);

            this.Table.AddRow(MainHeader);
        }

        /// <summary>
        /// метод загрузки данных.
        /// </summary>
        private bool AddData(REPORT_STRING[] ValueArray)
        {
            string str;
            int iterations = 0;
            // state selects the progress mode. When true (up to 100 rows), a fixed amount is added
            // after every row. When false (more rows), 1 is added per group of rows.
            bool state;
            // In the first mode, the amount added per row; in the second, how many rows are passed
            // over between calls.
            int step;
            // Running value passed to SetProgress; it never decreases.
            int progress = 0;
            // Rows passed since the last SetProgress call in the many-rows mode.
            int skipped = 0;
            // The split is at 100 because progress is counted toward 100: with fewer rows each row
            // is worth several units, with more rows several rows share one unit.
            if (ValueArray.Length <= 100)
            {
                state = true;
                // Integer division keeps the total at or below 100. 3 rows give step 33 and calls
                // with 33, 66, 99; 7 rows give 14 and end at 98; 100 rows give 1 and end at 100.
                // Math.Max keeps an empty array from dividing by zero; with 0 rows the loop never
                // runs and SetProgress is not called.
                step = 100 / Math.Max(ValueArray.Length, 1);
            }
            else
            {
                state = false;
                // Rows per progress unit, rounded down; at least 1 here, since Length is above
                // 100.
                step = ValueArray.Length / 100;
            }

            for (int i = 0; i < ValueArray.Length; i++)
            {
                int j = 0;
                // One cell per column; the 14 blocks below fill indices 0 to 13 in the same order
                // as the MaxString seeds and the header positions.
                Cell[] NewRow = new Cell[COLUMN_COUNT];

                // iterations equals i + 1 and is the 1-based row number written to column 0. Each
                // column below picks its style from the row's place. When i + 1 equals the length
                // (the last row, or the only one), a style with a bold bottom edge is used. All
                // earlier rows, the first included, get the style without it.
                iterations++;
                // Write %No
                if (i != 0 && i + 1 == ValueArray.Length)
                {
                    if (i == 0)
                        NewRow[j] = new Cell(iterations.ToString(), StyleList.NumberDataCell_0.ToString());
                    else
                        NewRow[j] = new Cell(iterations.ToString(), StyleList.NumberDataCell_6.ToString());
                }
                else if (i == 0 && i + 1 == ValueArray.Length)
                    NewRow[j] = new Cell(iterations.ToString(), StyleList.NumberDataCell_6.ToString());
                else
                    NewRow[j] = new Cell(iterations.ToString(), StyleList.NumberDataCell_7.ToString());

                // Compares character counts, not measured widths, so a shorter string of wide
                // letters never replaces a longer narrow one even if it needs more room. Example:
                // row 100 writes "100" (3 characters), which leaves the 5-character seed in place.
                if (MaxString[j].Length < NewRow[j].Text.Length)
                    MaxString[j] = NewRow[j].Text;

                // Each block ends with this increment, so removing or reordering a block shifts
                // every later cell, its width slot and its style.
                j++;

                // Write address
                if (i != 0 && i + 1 == ValueArray.Length)
                {
                    if (i == 0)
                        NewRow[j] = new Cell(ValueArray[i].Address, StyleList.TextDataCell_1.ToString());
                    else
                        NewRow[j] = new Cell(ValueArray[i].Address, StyleList.TextDataCell_5.ToString());
                }
                else if (i == 0 && i + 1 == ValueArray.Length)
                    NewRow[j] = new Cell(ValueArray[i].Address, StyleList.TextDataCell_5.ToString());
                else
                    NewRow[j] = new Cell(ValueArray[i].Address, StyleList.TextDataCell.ToString());

                // Address column, index 1: its seed has 8 characters, so a 9-character address
                // replaces it.
                if (MaxString[j].Length < NewRow[j].Text.Length)
                    MaxString[j] = NewRow[j].Text;

                j++;
                // Write Dev
                if (i != 0 && i + 1 == ValueArray.Length)
                {
                    if (i == 0)
                        NewRow[j] = new Cell(ValueArray[i].DeviceType, StyleList.TextDataCell_1.ToString());
                    else
                        NewRow[j] = new Cell(ValueArray[i].DeviceType, StyleList.TextDataCell_5.ToString());
                }
                else if (i == 0 && i + 1 == ValueArray.Length)
                    NewRow[j] = new Cell(ValueArray[i].DeviceType, StyleList.TextDataCell_5.ToString());
                else
                    NewRow[j] = new Cell(ValueArray[i].DeviceType, StyleList.TextDataCell.ToString());

                // Device type column, index 2: replaced once a DeviceType has more than the seed's
                // 12 characters.
                if (MaxString[j].Length < NewRow[j].Text.Length)
                    MaxString[j] = NewRow[j].Text;

                j++;
                // Write serial number
                if (i != 0 && i + 1 == ValueArray.Length)
                {
                    if (i == 0)
                        NewRow[j] = new Cell(ValueArray[i].SerialNumber, StyleList.TextDataCell_1.ToString());
                    else
                        NewRow[j] = new Cell(ValueArray[i].SerialNumber, StyleList.TextDataCell_5.ToString());
                }
                else if (i == 0 && i + 1 == ValueArray.Length)
                    NewRow[j] = new Cell(ValueArray[i].SerialNumber, StyleList.TextDataCell_5.ToString());
                else
                    NewRow[j] = new Cell(ValueArray[i].SerialNumber, StyleList.TextDataCell.ToString());

                // Serial number column, index 3: replaced once a SerialNumber has more than 15
                // characters.
                if (MaxString[j].Length < NewRow[j].Text.Length)
                    MaxString[j] = NewRow[j].Text;

                j++;
                // DeviceDT goes through str to the sheet as the same string, unchanged.
                str = ValueArray[i].DeviceDT;
                // Write device time
                if (i != 0 && i + 1 == ValueArray.Length)
                {
                    if (i == 0)
                        NewRow[j] = new Cell(str, StyleList.TextDataCell_1.ToString());
                    else
                        NewRow[j] = new Cell(str, StyleList.TextDataCell_5.ToString());
                }
                else if (i == 0 && i + 1 == ValueArray.Length)
                    NewRow[j] = new Cell(str, StyleList.TextDataCell_5.ToString());
                else
                    NewRow[j] = new Cell(str, StyleList.TextDataCell.ToString());

                if (MaxString[j].Length < NewRow[j].Text.Length)
                    MaxString[j] = NewRow[j].Text;

                j++;
                // The sum and the four values below use right-aligned number styles; the last
                // row's NumberDataCell_5 differs from NumberDataCell only by its bold bottom edge.
                str = ValueArray[i].SumValue;
                // Write sum
                if (i != 0 && i + 1 == ValueArray.Length)
                {
                    if (i == 0)
                        NewRow[j] = new Cell(str, StyleList.NumberDataCell_1.ToString());
                    else
                        NewRow[j] = new Cell(str, StyleList.NumberDataCell_5.ToString());
                }
                else if (i == 0 && i + 1 == ValueArray.Length)
                    NewRow[j] = new Cell(str, StyleList.NumberDataCell_5.ToString());
                else
                    NewRow[j] = new Cell(str, StyleList.NumberDataCell.ToString());

                // The sum seed has 6 characters, so a sum written with 7 or more characters
                // replaces it.
                if (MaxString[j].Length < NewRow[j].Text.Length)
                    MaxString[j] = NewRow[j].Text;

                j++;
                // T1 to T4 values fill indices 6 to 9 with the same style rule as the sum.
                str = ValueArray[i].T1Value;
                // Write T1 value
                if (i != 0 && i + 1 == ValueArray.Length)
                {
                    if (i == 0)
                        NewRow[j] = new Cell(str, StyleList.NumberDataCell_1.ToString());
                    else
                        NewRow[j] = new Cell(str, StyleList.NumberDataCell_5.ToString());
                }
                else if (i == 0 && i + 1 == ValueArray.Length)
                    NewRow[j] = new Cell(str, StyleList.NumberDataCell_5.ToString());
                else
                    NewRow[j] = new Cell(str, StyleList.NumberDataCell.ToString());

                if (MaxString[j].Length < NewRow[j].Text.Length)
                    MaxString[j] = NewRow[j].Text;

                j++;
                str = ValueArray[i].T2Value;
                // Write T2 value
                if (i != 0 && i + 1 == ValueArray.Length)
                {
                    if (i == 0)
                        NewRow[j] = new Cell(str, StyleList.NumberDataCell_1.ToString());
                    else
                        NewRow[j] = new Cell(str, StyleList.NumberDataCell_5.ToString());
                }
                else if (i == 0 && i + 1 == ValueArray.Length)
                    NewRow[j] = new Cell(str, StyleList.NumberDataCell_5.ToString());
                else
                    NewRow[j] = new Cell(str, StyleList.NumberDataCell.ToString());

                if (MaxString[j].Length < NewRow[j].Text.Length)
                    MaxString[j] = NewRow[j].Text;

                j++;
                str = ValueArray[i].T3Value;
                // Write T3 value
                if (i != 0 && i + 1 == ValueArray.Length)
                {
                    if (i == 0)
                        NewRow[j] = new Cell(str, StyleList.NumberDataCell_1.ToString());
                    else
                        NewRow[j] = new Cell(str, StyleList.NumberDataCell_5.ToString());
                }
                else if (i == 0 && i + 1 == ValueArray.Length)
                    NewRow[j] = new Cell(str, StyleList.NumberDataCell_5.ToString());
                else
                    NewRow[j] = new Cell(str, StyleList.NumberDataCell.ToString());

                if (MaxString[j].Length < NewRow[j].Text.Length)
                    MaxString[j] = NewRow[j].Text;

                j++;
                str = ValueArray[i].T4Value;
                // Write T4 value
                if (i != 0 && i + 1 == ValueArray.Length)
                {
                    if (i == 0)
                        NewRow[j] = new Cell(str, StyleList.NumberDataCell_1.ToString());
                    else
                        NewRow[j] = new Cell(str, StyleList.NumberDataCell_5.ToString());
                }
                else if (i == 0 && i + 1 == ValueArray.Length)
                    NewRow[j] = new Cell(str, StyleList.NumberDataCell_5.ToString());
                else
                    NewRow[j] = new Cell(str, StyleList.NumberDataCell.ToString());

                if (MaxString[j].Length < NewRow[j].Text.Length)
                    MaxString[j] = NewRow[j].Text;

                j++;

                // Write T1 schedule
                if (i != 0 && i + 1 == ValueArray.Length)
                {
                    if (i == 0)
                        NewRow[j] = new Cell(ValueArray[i].T1Shedule, StyleList.TextDataCell_1.ToString());
                    else
                        NewRow[j] = new Cell(ValueArray[i].T1Shedule, StyleList.TextDataCell_5.ToString());
                }
                else if (i == 0 && i + 1 == ValueArray.Length)
                    NewRow[j] = new Cell(ValueArray[i].T1Shedule, StyleList.TextDataCell_5.ToString());
                else
                    NewRow[j] = new Cell(ValueArray[i].T1Shedule, StyleList.TextDataCell.ToString());

                // Schedule columns, indices 10 to 13, start from the same 7-character "Tариф n"
                // seeds as the value columns.
                if (MaxString[j].Length < NewRow[j].Text.Length)
                    MaxString[j] = NewRow[j].Text;

                j++;
                // Write T2
                if (i != 0 && i + 1 == ValueArray.Length)
                {
                    if (i == 0)
                        NewRow[j] = new Cell(ValueArray[i].T2Shedule, StyleList.TextDataCell_1.ToString());
                    else
                        NewRow[j] = new Cell(ValueArray[i].T2Shedule, StyleList.TextDataCell_5.ToString());
                }
                else if (i == 0 && i + 1 == ValueArray.Length)
                    NewRow[j] = new Cell(ValueArray[i].T2Shedule, StyleList.TextDataCell_5.ToString());
                else
                    NewRow[j] = new Cell(ValueArray[i].T2Shedule, StyleList.TextDataCell.ToString());

                if (MaxString[j].Length < NewRow[j].Text.Length)
                    MaxString[j] = NewRow[j].Text;

                j++;
                // Write T3
                if (i != 0 && i + 1 == ValueArray.Length)
                {
                    if (i == 0)
                        NewRow[j] = new Cell(ValueArray[i].T3Shedule, StyleList.TextDataCell_1.ToString());
                    else
                        NewRow[j] = new Cell(ValueArray[i].T3Shedule, StyleList.TextDataCell_5.ToString());
                }
                else if (i == 0 && i + 1 == ValueArray.Length)
                    NewRow[j] = new Cell(ValueArray[i].T3Shedule, StyleList.TextDataCell_5.ToString());
                else
                    NewRow[j] = new Cell(ValueArray[i].T3Shedule, StyleList.TextDataCell.ToString());

                if (MaxString[j].Length < NewRow[j].Text.Length)
                    MaxString[j] = NewRow[j].Text;

                // The T4 schedule is the last column, and its styles differ from the other text
                // columns. TextDataCell_3 (bold right) goes to earlier rows and TextDataCell_4
                // (bold right and bottom) to the last, closing the outline's right side and
                // corner.
                j++;
                // Write T4
                if (i != 0 && i + 1 == ValueArray.Length)
                {
                    if (i == 0)
                        NewRow[j] = new Cell(ValueArray[i].T4Shedule, StyleList.TextDataCell_2.ToString());
                    else
                        NewRow[j] = new Cell(ValueArray[i].T4Shedule, StyleList.TextDataCell_4.ToString());
                }
                else if (i == 0 && i + 1 == ValueArray.Length)
                    NewRow[j] = new Cell(ValueArray[i].T4Shedule, StyleList.TextDataCell_4.ToString());
                else
                    NewRow[j] = new Cell(ValueArray[i].T4Shedule, StyleList.TextDataCell_3.ToString());

                if (MaxString[j].Length < NewRow[j].Text.Length)
                    MaxString[j] = NewRow[j].Text;

                // j is now 14, equal to COLUMN_COUNT. A new column needs a block here, a MaxString
                // seed in Init and a header cell, or the three fall out of step.
                j++;


                // Write this line.
                Table.AddRow(NewRow);

                // When SetProgress returns false, the method returns false at once, and SaveReport
                // writes no file and returns false.
                if (state)
                {
                    // Few-rows mode: progress rises by step after every row, so every row triggers
                    // a call.
                    progress += step;
                    if (!SetProgress(progress))
                        return false;
                }
                else
                {
                    // Many-rows mode: a call comes once skipped reaches step, that is, every step
                    // + 1 rows. Example: 250 rows give step 2. Rows 1 and 2 are only counted, row
                    // 3 resets skipped and reports 1, and the last call, after row 249, reports
                    // 83.
                    if (skipped < step)
                    {
                        skipped++;
                    }
                    else
                    {
                        skipped = 0;
                        // Adds 1 per call, so the final value is Length / (step + 1) rounded down.
                        // Since step + 1 exceeds Length / 100, that stays below 100 for every
                        // array of more than 100 rows.
                        progress++;
                        if (!SetProgress(progress))
                            return false;
                    }
                }
            }

            // Resize Collumns
            double[] WidthArray = new double[MaxString.Length];
            // Widths are computed only after every row is in, so each column is sized from its
            // final longest text.
            for (int i = 0; i < MaxString.Length; i++)
                WidthArray[i] = MathColumnWidth(MaxString[i]);

            // Columns are added after the rows, in width-array order, which is the column order.
            ResizeColumns(WidthArray);
            return true;
        }

        /// <summary>
        /// Метод определяет требуемую ширину колонки.
        /// </summary>
        /// <param name="Text">Строка</param>
        private double MathColumnWidth(string Text)
        {
            // Returns MeasureString's width for the text in currFont on the static screen Graphics
            // g, in that Graphics' page units; AddData passes the number to AddColumn unchanged.
            return g.MeasureString(Text, currFont).Width;
        }

        /// <summary>
        /// Метод устанавливает ширину колонки согласно переданному массиву.
        /// </summary>
        /// <param name="newColumnsWidth">Ширина колонок.</param>
        private void ResizeColumns(double[] newColumnsWidth)
        {
            // One AddColumn per entry, in index order, so the width at index i goes to the i-th
            // column added; a normal run makes 14 calls.
            for (int i = 0; i < newColumnsWidth.Length; i++)
                Table.AddColumn(newColumnsWidth[i]);
        }

        /// <summary>
        /// Метод записывает файл на диск..
        /// </summary>
        private void Save()
        {
            // Writes to the path SaveReport stored just before; any exception from here propagates
            // to SaveReport's catch and becomes false.
            Table.Save(currFilePath);
        }

        /// <summary>
        /// Метод получает состояние строки.
        /// </summary>
        /// <parameters>
        ///   <param name="State">
        ///     <para>Состояние.</para>
        ///   </param>
        /// </parameters>
        /// <returns>
        ///   <para>Состояние для строки.</para>
        /// </returns>
        private StatusData GetState(int State)
        {
            // One flag per tested bit: bit 0, bit 1, bit 31 and bit 30, in the order declared
            // here.
            bool lower_limit = false;
            bool upper_limit = false;
            bool r_dwn = false;
            bool r_up = false;

            // Walks all 32 bits of State; bits other than 0, 1, 30 and 31 match no case and change
            // nothing.
            for (int i = 0; i < 32; i++)
            {
                // A uint and an int combine as long. For i = 31, 1 << 31 is int.MinValue and
                // sign-extends, but the zero-extended State masks it back to the positive
                // 2147483648, so bit holds either 0 or the value of that one bit.
                long bit = ((uint)State & (1 << i));

                switch (bit)
                {
                    // Bit 0 set.
                    case 1:
                        {
                            lower_limit = true;
                            break;
                        }
                    // Bit 1 set.
                    case 2:
                        {
                            upper_limit = true;
                            break;
                        }
                    // Bit 30 set.
                    case (1 << 30):
                        {
                            r_up = true;
                            break;
                        }
                    // Bit 31, written as 1L << 31 so the case matches the positive long value the
                    // mask produces for that bit.
                    case (1L << 31):
                        {
                            r_dwn = true;
                            break;
                        }
                }
            }

            // Bits 30 and 31 are checked first, so they override the limit bits. State 0x40000001
            // gives ShowEmpty, 3 gives ShowDefis, and 4 gives OK. Any negative State has bit 31
            // set and yields ShowEmpty.
            if (r_up || r_dwn)
                return StatusData.ShowEmpty;

            if (lower_limit || upper_limit)
                return StatusData.ShowDefis;

            return StatusData.OK;
        }

        /// <summary>
        /// Progress callback. With up to 100 rows it receives a multiple of 100 / Length rounded
        /// down. With more rows it receives a count that rises by 1 every step + 1 rows. Its return
        /// value decides whether AddData goes on to the next row.
        /// </summary>
        public delegate bool fSetProgress(int ExecutePercent);
    }
}
