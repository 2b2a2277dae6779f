/*
 * Unit tests for the XmlSpreadSheets builders, each writing into a bare ss:Workbook made by
 * NewWorkbook and reading the result back with the ss-namespace helpers. They check that styles
 * and worksheets are written once, that only parts and attributes that were set appear, that a
 * table puts its columns before its rows, and that cells measured from text span more columns for
 * wider text. TextCell passes 0 to the ssCell constructor, which becomes MergeAcross, so cells
 * built with it do not depend on text measurement.
 */
using System.Xml;
using XmlSpreadSheets;
using Xunit;
using static Tests.SpreadsheetXml;

namespace Tests
{
    public class XmlSpreadSheetsTests
    {
        static XmlDocument NewWorkbook()
        {
            XmlDocument Doc = new XmlDocument();
            Doc.LoadXml("<ss:Workbook xmlns:ss=\"" + NS + "\"/>");
            return Doc;
        }

        static ssCell TextCell(string Text)
        {
            ssCell Cell = new ssCell(0);
            Cell.Data = new ssData(Text);
            return Cell;
        }

        [Fact]
        public void StyleGoesIntoOneStylesNodeOnceAndWritesItsParts()
        {
            XmlDocument Doc = NewWorkbook();
            ssStyle Header = new ssStyle("Header", "Header");
            ssAlignment Alignment = new ssAlignment();
            Alignment.Horizontal = ssHorizontal.Center;
            Alignment.WrapText = true;
            Header.Alignment = Alignment;
            ssBorder Border = new ssBorder(ssPosition.Bottom);
            Border.LineStyle = ssLineStyle.Continuous;
            Border.Weight = 1.5;
            Header.Borders.AddBorder(Border);
            Header.Font = new ssFont();
            Header.Font.FontName = "Tahoma";
            Header.Font.Size = 8.5;
            Header.Font.Bold = true;
            Header.Font.Color = System.Drawing.Color.FromArgb(255, 0, 16);

            // All three calls return true, yet only one ss:Styles node may result, and the first
            // style keeps its position and its name Header.
            Assert.True(Header.AddXMLData(Doc));
            Assert.True(new ssStyle("Text", "Text").AddXMLData(Doc));
            Assert.True(new ssStyle("Header", "Other").AddXMLData(Doc));

            Assert.Equal(1, Select(Doc, "/ss:Workbook/ss:Styles").Count);
            XmlNodeList Styles = Select(Doc, "/ss:Workbook/ss:Styles/ss:Style");
            Assert.Equal(new[] { "Header", "Text" }, new[] { Attr(Styles[0], "ID"), Attr(Styles[1], "ID") });
            Assert.Equal("Header", Attr(Styles[0], "Name"));

            XmlNode Style = Styles[0];
            XmlNode A = Select(Style, "ss:Alignment")[0];
            Assert.Equal("Center", Attr(A, "Horizontal"));
            Assert.Equal("1", Attr(A, "WrapText"));
            // Vertical was never set, so no attribute is expected.
            Assert.Null(Attr(A, "Vertical"));
            XmlNode B = Select(Style, "ss:Borders/ss:Border")[0];
            // Weight is formatted with the invariant culture, so 1.5 is written as "1.5" under any
            // locale.
            Assert.Equal(new[] { "Bottom", "Continuous", "1.5" },
                new[] { Attr(B, "Position"), Attr(B, "LineStyle"), Attr(B, "Weight") });
            XmlNode F = Select(Style, "ss:Font")[0];
            // The color is written as two upper-case hex digits for each of R, G and B: 255 gives
            // FF, 0 gives 00 and 16 gives 10, so the result is #FF0010.
            Assert.Equal(new[] { "Tahoma", "8.5", "1", "#FF0010" },
                new[] { Attr(F, "FontName"), Attr(F, "Size"), Attr(F, "Bold"), Attr(F, "Color") });
        }

        [Fact]
        public void WorksheetWritesItsTableColumnsFirstAndOnlyOncePerName()
        {
            XmlDocument Doc = NewWorkbook();
            ssTable Table = new ssTable();
            ssEditRow Row = new ssEditRow(1);
            Row.AddCell(TextCell("a"));
            Table.AddRow(Row);
            // The column is added after the row, yet Column must come first in the output, because
            // ssTable writes all widths before any row.
            Table.AddColumn(12.5);
            ssWorksheet Sheet = new ssWorksheet("Report");
            Sheet.Table = Table;

            Assert.True(Sheet.AddXMLData(Doc));
            // A second worksheet with the same name still returns true but must not add another
            // Worksheet node.
            Assert.True(new ssWorksheet("Report").AddXMLData(Doc));

            XmlNodeList Sheets = Select(Doc, "/ss:Workbook/ss:Worksheet");
            Assert.Equal(1, Sheets.Count);
            Assert.Equal("Report", Attr(Sheets[0], "Name"));
            XmlNodeList Children = Select(Sheets[0], "ss:Table/*");
            Assert.Equal(new[] { "Column", "Row" }, new[] { Children[0].LocalName, Children[1].LocalName });
            Assert.Equal("12.5", Attr(Children[0], "Width"));
            Assert.Equal("a", Children[1].InnerText);
        }

        [Fact]
        public void CellWritesItsAttributesAndData()
        {
            XmlDocument Doc = NewWorkbook();
            ssCell Cell = TextCell("value");
            Cell.StyleID = "Text";
            Cell.MergeDown = 1;
            Cell.Index = 6;
            XmlNode Node = Cell.GetXMLData(Doc);
            // MergeAcross reads "0" because TextCell passed 0 to the constructor.
            Assert.Equal(new[] { "Text", "1", "6", "0" },
                new[] { Attr(Node, "StyleID"), Attr(Node, "MergeDown"), Attr(Node, "Index"), Attr(Node, "MergeAcross") });
            XmlNode Data = Select(Node, "ss:Data")[0];
            Assert.Equal("String", Attr(Data, "Type"));
            Assert.Equal("value", Data.InnerText);

            // A cell built only from a MergeAcross count has no MergeDown, Index or Data set, and
            // none of them appears in the output.
            Node = new ssCell(3).GetXMLData(Doc);
            Assert.Null(Attr(Node, "MergeDown"));
            Assert.Null(Attr(Node, "Index"));
            Assert.Empty(Select(Node, "ss:Data"));
            Assert.Equal("3", Attr(Node, "MergeAcross"));

            // A blank cell spans only its own column
            Assert.Equal("0", Attr(new ssCell().GetXMLData(Doc), "MergeAcross"));
            Assert.Equal(0, new ssCell().MergeCell);
        }

        [Fact]
        public void MeasuredCellSpansMoreColumnsForWiderText()
        {
            XmlDocument Doc = NewWorkbook();
            // The string constructor measures the text to choose MergeAcross; exact counts depend
            // on the measuring font set in XMLSS, so only the order is compared.
            int Short = int.Parse(Attr(new ssCell("ab").GetXMLData(Doc), "MergeAcross"));
            int Long = int.Parse(Attr(new ssCell(new string('W', 80)).GetXMLData(Doc), "MergeAcross"));
            Assert.True(Long > Short, Long + " > " + Short);
        }

        [Fact]
        public void EditRowKeepsCellOrderInBothForms()
        {
            XmlDocument Doc = NewWorkbook();
            ssEditRow Row = new ssEditRow(1);
            Row.AddCell(TextCell("first"));
            // The overload with a second argument must still leave this cell between the other
            // two, in both output forms.
            Row.AddCell(TextCell("second"), 2);
            Row.AddCell(TextCell("third"));

            XmlNode Table = Doc.CreateElement("ss", "Table", NS);
            // With the table as target, the row appends its own ss:Row node; with false as the
            // third argument, the test expects the cells to go straight into the given Made node.
            Row.GetXMLData(Doc, Table);
            XmlNode Made = Doc.CreateElement("ss", "Row", NS);
            Row.GetXMLData(Doc, Made, false);

            foreach (XmlNode RowNode in new[] { Select(Table, "ss:Row")[0], Made })
            {
                XmlNodeList Cells = Select(RowNode, "ss:Cell");
                Assert.Equal(new[] { "first", "second", "third" },
                    new[] { Cells[0].InnerText, Cells[1].InnerText, Cells[2].InnerText });
            }
        }

        [Fact]
        public void ColumnCountGrowsWithTextAndIsOneForNull()
        {
            // With null text the merge count is 1 in both forms of the call, so an empty value
            // still takes one column.
            Assert.Equal(1, ServiceCell.GetColumnCountMerge(null, XMLSS.ColumnWidth));
            Assert.Equal(1, ServiceCell.GetColumnCountMerge(null, XMLSS.ColumnWidth, false));
            // Eighty W characters must need more merged columns than two, whichever form is used.
            Assert.True(ServiceCell.GetColumnCountMerge(new string('W', 80), XMLSS.ColumnWidth)
                > ServiceCell.GetColumnCountMerge("WW", XMLSS.ColumnWidth));
            Assert.True(ServiceCell.GetColumnCountMerge(new string('W', 80), XMLSS.ColumnWidth, false)
                > ServiceCell.GetColumnCountMerge("WW", XMLSS.ColumnWidth, false));
        }
    }
}
