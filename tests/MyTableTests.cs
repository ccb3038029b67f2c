/*
 * Checks MyTable's layout, style lookup, border drawing and copy behaviour by building small
 * tables and either reading their sizes or drawing them with Draw and sampling pixels at known
 * millimetre positions. Back supplies plain fill styles whose colours show which style won in the
 * bitmap, and white, the cleared background, stands for nothing drawn.
 */
using System.Drawing;
using NUnit.Framework;

namespace JalteZo.Tests
{
    [TestFixture]
    public class MyTableTests
    {
        /// <summary>
        /// Returns a style whose fill is the only visible effect the tests expect, because every
        /// border line is set to None.
        /// </summary>
        static MyTableCellStyle Back(Color color)
        {
            MyTableCellStyle style = new MyTableCellStyle();
            style.BackColor = color;
            style.Border.SetAllLineStyle(MyTableLineStyle.None);
            return style;
        }

        /// <summary>Draws the table on a white bitmap in pixel units, so 1 mm of the table is 1 px.</summary>
        static Bitmap Draw(MyTable table)
        {
            // A 120 × 60 px canvas holds every table in these tests; whatever the table leaves
            // unpainted keeps the white from Clear.
            Bitmap bmp = new Bitmap(120, 60);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                table.DrawTable(g);
            }
            return bmp;
        }

        [Test]
        public void HeightAndWidthCountVisibleHeaders()
        {
            MyTable table = new MyTable();
            table.Columns.Add("a", "A");
            table.Columns.Add("b", "B", 35);
            table.Rows.Add();
            table.Rows.Add(new MyTableRow { Height = 7 });

            // Expected height is the 10 mm column header, a default row of 10 mm and the 7 mm row.
            // Expected width is the 20 mm row header, column A at its default 20 mm and column B
            // at 35 mm. With both headers hidden this becomes 10 + 7 = 17 and 20 + 35 = 55.
            Assert.AreEqual(10 + 10 + 7, table.Height);
            Assert.AreEqual(20 + 20 + 35, table.Width);
            table.ColumnHeadersVisible = false;
            table.RowHeadersVisible = false;
            Assert.AreEqual(17, table.Height);
            Assert.AreEqual(55, table.Width);
        }

        [Test]
        public void StylesFallBackFromCellToColumnToRowToTable()
        {
            MyTable table = new MyTable();
            table.RowHeadersVisible = false;
            table.DefaultCellStyle = Back(Color.Yellow);
            for (int i = 0; i < 4; i++) table.Columns.Add("c" + i, "", 20);
            table.Columns[0].HeaderCell.Style = Back(Color.Red);
            table.Columns[1].DefaultCellStyle = Back(Color.Lime);
            MyTableRow row = new MyTableRow();
            row.DefaultCellStyle = Back(Color.Blue);
            row.CreateCells(table);
            row.Cells[0].Style = Back(Color.Red);
            table.Rows.Add(row);

            // With row headers hidden, columns 0, 1 and 2 span x 0–20, 20–40 and 40–60, so x = 10,
            // 30 and 50 land in their middles; y = 5 is in the 10 mm header and y = 15 in the body
            // row.
            Bitmap bmp = Draw(table);
            // Header: the header cell's style, then the column's, then the table's.
            Assert.AreEqual(Color.Red.ToArgb(), bmp.GetPixel(10, 5).ToArgb());
            Assert.AreEqual(Color.Lime.ToArgb(), bmp.GetPixel(30, 5).ToArgb());
            Assert.AreEqual(Color.Yellow.ToArgb(), bmp.GetPixel(50, 5).ToArgb());
            // Body: the cell's style, then the column's before the row's.
            Assert.AreEqual(Color.Red.ToArgb(), bmp.GetPixel(10, 15).ToArgb());
            Assert.AreEqual(Color.Lime.ToArgb(), bmp.GetPixel(30, 15).ToArgb());
            // Column 2 has neither a cell style nor a column default, so its body cell falls back
            // to the row's blue, while column 1 shows lime even though the row sets blue.
            Assert.AreEqual(Color.Blue.ToArgb(), bmp.GetPixel(50, 15).ToArgb());
        }

        [TestCase(MyTableLineStyle.Normal, true, false)]
        [TestCase(MyTableLineStyle.Double, true, true)]
        [TestCase(MyTableLineStyle.None, false, false)]
        public void LeftBorderLineStyles(MyTableLineStyle lineStyle, bool edge, bool bandEdge)
        {
            MyTable table = new MyTable();
            table.ColumnHeadersVisible = table.RowHeadersVisible = false;
            // With both headers off, the cell spans x 10–50 and y 10–40, so y = 25 is mid-row and
            // x = 10 is the cell's left edge.
            table.Left = table.Top = 10;
            table.Columns.Add("a", "", 40);
            MyTableCellStyle style = Back(Color.Transparent);
            style.Border.Left.LineStyle = lineStyle;
            style.Border.Left.Weight = 6;
            table.DefaultCellStyle = style;
            // The setter stored a copy, so this sets only the table's default to weight 1 while
            // the row keeps its weight 6 border. A Double band then runs from x 10 to 16, outlined
            // at both edges and hollow at x 14.
            table.DefaultCellStyle.Border.Left.Weight = 1; // the Double band's outline pen
            MyTableRow row = new MyTableRow();
            row.DefaultCellStyle = style;
            row.Height = 30;
            row.CreateCells(table);
            table.Rows.Add(row);

            Bitmap bmp = Draw(table);
            Assert.AreEqual(edge, bmp.GetPixel(10, 25).ToArgb() != Color.White.ToArgb(), "left edge");
            Assert.AreEqual(bandEdge, bmp.GetPixel(16, 25).ToArgb() != Color.White.ToArgb(), "inner edge of a Double band");
            Assert.AreEqual(Color.White.ToArgb(), bmp.GetPixel(14, 25).ToArgb(), "a Double band is hollow");
            Assert.AreEqual(MyTableLineStyle.Normal, new MyTableBorderLine().LineStyle);
        }

        [Test]
        public void NestedTableStaysInItsCellOnEveryDraw()
        {
            MyTable inner = new MyTable();
            inner.ColumnHeadersVisible = inner.RowHeadersVisible = false;
            inner.DefaultCellStyle = Back(Color.Red);
            inner.Columns.Add("i", "", 10);
            inner.Rows.Add(new object[] { "" });
            MyTable table = new MyTable();
            table.DefaultCellStyle = Back(Color.Transparent);
            table.Columns.Add("a", "", 40);
            table.Rows.Add(new object[] { inner });

            foreach (Bitmap bmp in new[] { Draw(table), Draw(table) })
            {
                // The body cell starts after the 20 mm row header and the 10 mm column header.
                Assert.AreEqual(Color.Red.ToArgb(), bmp.GetPixel(25, 15).ToArgb());
                // On the second draw too, the red inner table must sit at x 20–30, y 10–20. If the
                // cell offset (20, 10) were added once more, the inner table would cover x 40–50,
                // y 20–30 and turn (45, 25) red.
                Assert.AreEqual(Color.White.ToArgb(), bmp.GetPixel(45, 25).ToArgb());
            }
        }

        [Test]
        public void SettersAndAddStoreCopies()
        {
            MyTable table = new MyTable();
            MyTableCellStyle style = Back(Color.Red);
            table.DefaultCellStyle = style;
            // Changing the caller's style after the assignment must not reach the table's default.
            style.BackColor = Color.Blue;
            Assert.AreEqual(Color.Red, table.DefaultCellStyle.BackColor);

            MyTableRow row = new MyTableRow();
            MyTableCell cell = new MyTableCell();
            cell.Value = "a";
            row.Cells.Add(cell);
            cell.Value = "b";
            Assert.AreEqual("a", row.Cells[0].Value);

            table.Rows.Add(row);
            row.Cells[0].Value = "c";
            Assert.AreEqual("a", table.Rows[0].Cells[0].Value);

            // Adding an object array makes a row of cells from the values, here row 1 after the
            // row added above. The indexer takes the row first and then the column, and ValueType
            // follows the value given.
            table.Rows.Add(new object[] { 1, "x" });
            Assert.AreEqual(1, table[1, 0].Value);
            Assert.AreEqual(typeof(int), table[1, 0].ValueType);
            Assert.AreEqual("x", table[1, 1].Value);
        }
    }
}
