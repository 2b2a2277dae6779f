/*
 * Tests cExcelReport end to end: SaveReport writes a SpreadsheetML file to a temporary path, and
 * the tests reload it as XML to check the workbook layout, the progress callback and failure
 * cases. Rows fills every field with a tag plus the 1-based row number, so each cell's text shows
 * which row and field it came from. Load deletes the file as soon as it is read, so any check on
 * the raw text has to come first, as in the first test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using AdminTools;
using Xunit;
using static Tests.SpreadsheetXml;

namespace Tests
{
    public class ExcelReportTests
    {
        static cExcelReport.REPORT_STRING[] Rows(int Count)
        {
            cExcelReport.REPORT_STRING[] Data = new cExcelReport.REPORT_STRING[Count];
            for (int i = 0; i < Count; i++)
            {
                string n = (i + 1).ToString();
                Data[i].Address = "addr" + n;
                Data[i].DeviceType = "type" + n;
                Data[i].SerialNumber = "serial" + n;
                Data[i].DeviceDT = "time" + n;
                Data[i].SumValue = "sum" + n;
                Data[i].T1Value = "v1_" + n;
                Data[i].T2Value = "v2_" + n;
                Data[i].T3Value = "v3_" + n;
                Data[i].T4Value = "v4_" + n;
                Data[i].T1Shedule = "s1_" + n;
                Data[i].T2Shedule = "s2_" + n;
                Data[i].T3Shedule = "s3_" + n;
                Data[i].T4Shedule = "s4_" + n;
            }
            return Data;
        }

        /// <summary>
        /// A fresh GUID name per call keeps tests from writing to the same file.
        /// </summary>
        static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        }

        static XmlDocument Load(string FilePath)
        {
            XmlDocument Doc = new XmlDocument();
            Doc.Load(FilePath);
            File.Delete(FilePath);
            return Doc;
        }

        [Fact]
        public void SaveReportWritesTheWholeWorkbook()
        {
            cExcelReport Report = new cExcelReport();
            Report.SetProgress = delegate (int Percent) { return true; };
            string FilePath = TempFile();
            // A fixed date lets the heading text below be compared exactly.
            DateTime DT = new DateTime(2026, 12, 14, 10, 30, 0);

            Assert.True(Report.SaveReport(FilePath, "House 12", DT, Rows(3)));

            // The processing instruction is looked for in the raw text, before Load reads and
            // deletes the file.
            string Text = File.ReadAllText(FilePath);
            Assert.Contains("<?mso-application progid=\"Excel.Sheet\"?>", Text);
            XmlDocument Doc = Load(FilePath);
            Assert.Equal("Workbook", Doc.DocumentElement.LocalName);
            Assert.Equal(NS, Doc.DocumentElement.NamespaceURI);
            XmlNodeList Styles = Select(Doc, "/ss:Workbook/ss:Styles/ss:Style");
            // Every cell refers to a style that was written
            HashSet<string> IDs = new HashSet<string>(Styles.Cast<XmlNode>().Select(n => Attr(n, "ID")));
            // The HashSet drops repeated IDs, so 22 counts distinct styles, and every cell's
            // StyleID must be one of them.
            Assert.Equal(22, IDs.Count);
            Assert.All(Select(Doc, "//ss:Cell").Cast<XmlNode>(), c => Assert.Contains(Attr(c, "StyleID"), IDs));

            XmlNodeList Table = Select(Doc, "/ss:Workbook/ss:Worksheet/ss:Table/*");
            // The table holds 14 Column nodes, then 8 rows: title, date, a blank row, two header
            // rows and the three data rows.
            Assert.Equal(14 + 8, Table.Count);
            Assert.All(Table.Cast<XmlNode>().Take(14), n => Assert.Equal("Column", n.LocalName));
            XmlNode[] Row = Table.Cast<XmlNode>().Skip(14).ToArray();

            XmlNodeList Line = Select(Row[0], "ss:Cell");
            Assert.Equal(1, Line.Count);
            Assert.Equal("Название объекта : House 12", Line[0].InnerText);
            // MergeAcross 13 makes the title span all 14 columns, its own plus 13 more.
            Assert.Equal(new[] { "MainHeader", "13" }, new[] { Attr(Line[0], "StyleID"), Attr(Line[0], "MergeAcross") });
            Line = Select(Row[1], "ss:Cell");
            Assert.Equal("Дата/время: 14.12.2026 10:30:00", Line[0].InnerText);
            Assert.Equal("13", Attr(Line[0], "MergeAcross"));
            Line = Select(Row[2], "ss:Cell");
            Assert.Equal(new[] { "", "0" }, new[] { Line[0].InnerText, Attr(Line[0], "MergeAcross") });

            Line = Select(Row[3], "ss:Cell");
            Assert.Equal(7, Line.Count);
            // The first five header cells span two rows through MergeDown 1, while the last two
            // span 5 and 4 columns, so the row covers 5 + 5 + 4 = 14 columns.
            Assert.Equal(new[] { "1", "1", "1", "1", "1", null, null }, Line.Cast<XmlNode>().Select(n => Attr(n, "MergeDown")));
            Assert.Equal(new[] { "0", "0", "0", "0", "0", "4", "3" }, Line.Cast<XmlNode>().Select(n => Attr(n, "MergeAcross")));
            Assert.Equal("Текущие показания счетчика", Line[5].InnerText);
            Line = Select(Row[4], "ss:Cell");
            // The second header row starts at column 6 with explicit indexes 6 through 14, filling
            // the 9 columns under the two wide cells.
            Assert.Equal(Enumerable.Range(6, 9).Select(i => i.ToString()), Line.Cast<XmlNode>().Select(n => Attr(n, "Index")));
            Assert.Equal("Сумма", Line[0].InnerText);

            // Each data row starts with its 1-based number, followed by the 13 fields of Rows in
            // report column order.
            for (int i = 0; i < 3; i++)
            {
                string n = (i + 1).ToString();
                Assert.Equal(new[] { n, "addr" + n, "type" + n, "serial" + n, "time" + n, "sum" + n,
                    "v1_" + n, "v2_" + n, "v3_" + n, "v4_" + n, "s1_" + n, "s2_" + n, "s3_" + n, "s4_" + n },
                    Select(Row[5 + i], "ss:Cell").Cast<XmlNode>().Select(c => c.InnerText));
            }
        }

        [Fact]
        public void SetProgressRisesCancelsAndIsRequired()
        {
            cExcelReport Report = new cExcelReport();
            List<int> Seen = new List<int>();
            Report.SetProgress = delegate (int Percent) { Seen.Add(Percent); return true; };
            string FilePath = TempFile();
            Assert.True(Report.SaveReport(FilePath, "A", DateTime.Now, Rows(4)));
            File.Delete(FilePath);
            // Four rows give one report per row in equal steps up to 100.
            Assert.Equal(new[] { 25, 50, 75, 100 }, Seen);

            Report.SetProgress = delegate (int Percent) { return false; };
            // A callback that returns false must make SaveReport return false and leave no file
            // behind.
            Assert.False(Report.SaveReport(FilePath, "A", DateTime.Now, Rows(3)));
            Assert.False(File.Exists(FilePath));

            Report.SetProgress = null;
            // A null SetProgress must also end in false with no file, not in a save without
            // progress reports.
            Assert.False(Report.SaveReport(FilePath, "A", DateTime.Now, Rows(3)));
            Assert.False(File.Exists(FilePath));
        }

        [Fact]
        public void SaveReportIntoMissingFolderFails()
        {
            cExcelReport Report = new cExcelReport();
            Report.SetProgress = delegate (int Percent) { return true; };
            // The GUID folder is never created, so the save must fail and SaveReport must return
            // false instead of throwing.
            string FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "report.xml");
            Assert.False(Report.SaveReport(FilePath, "A", DateTime.Now, Rows(3)));
        }
    }
}
