/*
 * Describes a table of rows, columns and cells and draws it onto a Graphics, passing positions and
 * sizes straight through, so they are millimetres only when the caller's Graphics uses that unit.
 * MyTable owns a column collection and a row collection, and each row holds a cell array matched
 * to the columns by index. The runtime type of a cell's value decides whether DrawTable renders
 * text, a bitmap or a nested table. Property setters and most Add methods store deep copies made
 * by CloneDeep, so an object handed in is not shared afterwards, while getters and indexers return
 * the stored object, so edits made through them change the table. Before drawing, every row needs
 * at least as many cells as there are columns, which CreateCells provides.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace JalteZo
{
    [Serializable]
    public class MyTable
    {
        private MyTableColumnCollection m_Columns = null;   //列コレクション
        private MyTableCellStyle m_DefaultCellStyle = null; //テーブル要素のスタイル
        private MyTableRowCollection m_Rows = null; //行コレクション
        private MyTableCell m_TopLeftHeaderCell = null; //左上見出しセル

        // プロパティ            
        public MyTableColumnCollection Columns
        {
            get { return m_Columns; }
            // Assigning null stores null, as CloneDeep returns it, after which Width and DrawTable
            // throw NullReferenceException when they enumerate the columns.
            set { m_Columns = value.CloneDeep(); }
        }
        public float ColumnHeadersHeight { get; set; } = 10; //列ヘッダー高さ(mm)
        public bool ColumnHeadersVisible { get; set; } = true;  //列ヘッダー表示状態
        public MyTableCellStyle DefaultCellStyle
        {
            get { return m_DefaultCellStyle; }
            set { m_DefaultCellStyle = value.CloneDeep(); }
        }
        /// <summary>
        /// Adds the header height, when shown, to every row's Height and leaves PrintMargin out; a
        /// header of 10 with rows of 10 and 12 gives 32.
        /// </summary>
        public float Height
        {
            get
            {
                float h = 0;
                if (ColumnHeadersVisible) h += ColumnHeadersHeight;
                foreach (MyTableRow row in m_Rows) h += row.Height;
                return h;
            }
        }
        public float Left { get; set; } //左端(mm)
        public string Name { get; set; }    //テーブル名
        public MyTableRowCollection Rows
        {
            get { return m_Rows; }
            set { m_Rows = value.CloneDeep(); }
        }
        public float RowHeadersWidth { get; set; } = 20;  //行ヘッダー幅(mm)
        public bool RowHeadersVisible { get; set; } = true; //行ヘッダー表示状態
        public float Top { get; set; }  //上端(mm)
        public MyTableCell TopLeftHeaderCell 
        {
            get { return m_TopLeftHeaderCell; }
            set { m_TopLeftHeaderCell = value.CloneDeep(); }
        }
        /// <summary>
        /// Adds the row header width, when shown, to every column's Width; a header of 20 with
        /// columns of 20 and 30 gives 70.
        /// </summary>
        public float Width
        {
            get
            {
                float w = 0;
                if (RowHeadersVisible) w += RowHeadersWidth;
                foreach (MyTableColumn col in m_Columns) w += col.Width;
                return w;
            }
        }
        /// <summary>
        /// Only Left and Top are read: each draw helper adds them to the cell position, so the
        /// whole table shifts by that offset, and the default empty rectangle shifts nothing.
        /// </summary>
        public RectangleF PrintMargin { get; set; } //印刷余白
        
        public MyTable()
        {
            m_Columns = new MyTableColumnCollection();
            m_Rows = new MyTableRowCollection();
            m_TopLeftHeaderCell = new MyTableCell();
            m_DefaultCellStyle = new MyTableCellStyle();
        }

        /// <summary>
        /// Read-only, with the row index first; it returns the stored cell, so setting its Value or
        /// Style changes the table, and an index past either array throws IndexOutOfRangeException.
        /// </summary>
        public MyTableCell this[int rowIndex , int colIndex]
        {
            get {return m_Rows[rowIndex].Cells[colIndex]; }
        }

        /// <summary>
        /// Matches the integer types of every width, signed and unsigned, plus float and double;
        /// DrawCell draws only these and string as text, so a decimal, char or bool value gets no
        /// text.
        /// </summary>
        private bool IsNumericType(Type valueType)
        {
            if (valueType == typeof(System.SByte) ||
                valueType == typeof(System.Byte) ||
                valueType == typeof(System.Int16) ||
                valueType == typeof(System.UInt16) ||
                valueType == typeof(System.Int32) ||
                valueType == typeof(System.UInt32) ||
                valueType == typeof(System.Int64) ||
                valueType == typeof(System.UInt64) ||
                valueType == typeof(System.Single) ||
                valueType == typeof(System.Double)) return true;
            else return false;
        }

        
        private void DrawBack(Graphics graphic , float left , float top , float width , float height ,
            MyTableCellStyle style)
        {
            left += PrintMargin.Left;
            top += PrintMargin.Top;
            if (style.BackColor != Color.Transparent)
                using (SolidBrush brush = new SolidBrush( style.BackColor )) graphic.FillRectangle( brush , left , top , width , height );
        }

        /// <summary>
        /// Each side is handled on its own: Normal strokes one line along the edge with pen width
        /// Weight, Double outlines a band Weight thick inside the cell, and None draws nothing.
        /// Neighbouring cells each draw their shared edge.
        /// </summary>
        private void DrawBorders(Graphics graphic , float left , float top , float width , 
            float height , MyTableCellStyle style )
        {
            left += PrintMargin.Left;
            top += PrintMargin.Top;
            //-- 左線描画
            if( style.Border.Left.LineStyle == MyTableLineStyle.Normal)
            {
                using (Pen pen = new Pen( style.Border.Left.Color , style.Border.Left.Weight )) graphic.DrawLine( pen , 
                    left , top , left , top + height );
            }
            else if( style.Border.Left.LineStyle == MyTableLineStyle.Double)
            {
                // The band outline's pen width comes from the table's DefaultCellStyle, while this
                // style's Weight sets the band's thickness; a weight of 0.5 on a cell at x 0
                // outlines x 0 to 0.5.
                using (Pen pen = new Pen( style.Border.Left.Color , this.DefaultCellStyle.Border.Left.Weight )) graphic.DrawRectangle( pen ,
                    left , top , style.Border.Left.Weight , height );
            }
            //-- 上線描画
            if( style.Border.Top.LineStyle == MyTableLineStyle.Normal)
            {
                using (Pen pen = new Pen( style.Border.Top.Color , style.Border.Top.Weight )) graphic.DrawLine( pen , 
                    left , top , left + width , top );
            }
            else if( style.Border.Top.LineStyle == MyTableLineStyle.Double)
            {
                using (Pen pen = new Pen( style.Border.Top.Color , this.DefaultCellStyle.Border.Top.Weight )) graphic.DrawRectangle( pen , 
                    left , top , width , style.Border.Top.Weight );
            }
            //-- 右線描画
            if(style.Border.Right.LineStyle == MyTableLineStyle.Normal)
            {
                using (Pen pen = new Pen( style.Border.Right.Color , style.Border.Right.Weight )) graphic.DrawLine( pen , 
                    left + width , top , left + width , top + height );
            }
            else if( style.Border.Right.LineStyle == MyTableLineStyle.Double)
            {
                // Right and bottom bands are moved inward by their Weight so they stay inside the
                // cell; width 20 and weight 0.5 put the right band between 19.5 and 20.
                using (Pen pen = new Pen( style.Border.Right.Color , this.DefaultCellStyle.Border.Right.Weight )) graphic.DrawRectangle( pen ,
                    left + width - style.Border.Right.Weight , top , 
                    style.Border.Right.Weight , height );
            }
            //-- 下線描画
            if( style.Border.Bottom.LineStyle == MyTableLineStyle.Normal)
            {
                using (Pen pen = new Pen( style.Border.Bottom.Color , style.Border.Bottom.Weight )) graphic.DrawLine( pen , 
                    left , top + height , left + width , top + height);
            }
            else if( style.Border.Bottom.LineStyle == MyTableLineStyle.Double)
            {
                using (Pen pen = new Pen( style.Border.Bottom.Color , this.DefaultCellStyle.Border.Bottom.Weight )) graphic.DrawRectangle( pen ,
                    left , top + height - style.Border.Bottom.Weight , width , style.Border.Bottom.Weight );
            }
        }

        private void DrawString(Graphics graphic , float left , float top , float width , float height , MyTableCellStyle style , string text )
        {
            // Measuring trailing spaces and clearing FitBlackBox make MeasureString's width match
            // the drawn text, which the alignment arithmetic below relies on.
            StringFormat sf = StringFormat.GenericTypographic;
            sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            sf.FormatFlags &= ~StringFormatFlags.FitBlackBox;

            SizeF size = graphic.MeasureString(text, style.Font , new PointF(0 , 0) , sf );
            //水平方向オフセット計算
            float x;
            // Offsets are relative to the cell: with width 20 and text 10 wide, Near gives 2, Far
            // gives 8 and Center gives 5. Text wider than the cell gets a negative x under Far or
            // Center and runs past the left edge, since nothing clips it.
            if (style.Alignment == StringAlignment.Near)    //左詰め
                x = 2;  //２ｍｍオフセット(2mm)
            else if (style.Alignment == StringAlignment.Far) //右づめ
                x = width - size.Width - 2;
            else //中央
                x = (width - size.Width) / 2;
            //垂直方向オフセット計算
            float y = style.Font.GetHeight(graphic);
            //上のオフセットを足す
            left += PrintMargin.Left;
            // Vertical centring uses the font line height y, so a row height of 10 with a line
            // height of 4 puts the text 3 below the cell top.
            top += PrintMargin.Top;
            //文字列を行の高さ中央に表示
            using (SolidBrush brush = new SolidBrush( style.ForeColor )) graphic.DrawString(text, style.Font , brush , left + x , top + (height - y) / 2, sf);
            sf.Dispose();
        }

        /// <summary>
        /// Pixels divided by dots per inch give inches, and 25.4 turns those into millimetres; 300
        /// pixels at 150 dpi give 50.8.
        /// </summary>
        private float BmpPixelsToMm( float dpi , float pixels )
        {
            return pixels * 25.4f / dpi;
        }

        /// <summary>
        /// The bitmap keeps the physical size its own resolution gives and is never scaled to the
        /// cell; unlike text, Near adds no offset of 2.
        /// </summary>
        private void DrawBitmap(Graphics graphic , float left , float top , float width , float height , MyTableCellStyle style ,
            System.Drawing.Bitmap bmp )
        {
            //ビットマプサイズ計算
            float bmpWidth = BmpPixelsToMm(bmp.HorizontalResolution, bmp.Width);
            float bmpHeight = BmpPixelsToMm(bmp.VerticalResolution, bmp.Height);
            //水平方向オフセット計算
            float x;
            // A 96 pixel wide image at 96 dpi is 25.4 wide, so in a 20 wide cell Center gives x =
            // -2.7 and the image overhangs both sides.
            if (style.Alignment == StringAlignment.Near)    //左詰め
                x = 0;  //オフセット無し(0mm)
            else if (style.Alignment == StringAlignment.Far) //右づめ
                x = width - bmpWidth;
            else //中央
                x = (width - bmpWidth) / 2;
            //上のオフセットを足す
            left += PrintMargin.Left;
            top += PrintMargin.Top;
            //ビットマップを行の高さ中央に表示
            graphic.DrawImage(bmp, left + x, top + (height - bmpHeight) / 2, bmpWidth, bmpHeight);
        }

        /// <summary>
        /// Paints the background, then the borders, then the content, so content covers border
        /// lines and the fill never hides them. The branch is chosen by the exact runtime type
        /// recorded in the cell; a value of any other type leaves only background and borders.
        /// </summary>
        private void DrawCell(Graphics graphic , float left , float top , float width , float height , 
            MyTableCellStyle style , MyTableCell cell , MyTable table )
        {
            DrawBack(graphic, left, top, width, height, style );   //背景描画
            DrawBorders(graphic, left, top, width, height, style); //枠描画

            if (cell.ValueType == typeof(string) || IsNumericType(cell.ValueType))
                DrawString(graphic , left , top , width , height , style , cell.Value.ToString() );
            else if( cell.ValueType == typeof( System.Drawing.Bitmap ) )
                DrawBitmap(graphic , left , top , width , height , style , cell.Value as Bitmap );
            else if( cell.ValueType == typeof( MyTable ) )
            {
                MyTable mt = (MyTable)cell.Value;
                // A cell holding the very table being drawn is skipped, which stops that direct
                // self-reference from recursing; DrawTable always passes itself as table.
                if ( table == null || mt != table )
                { //テーブルを再帰呼び出し
                    // The cell position is added to the nested table's own stored Left and Top for
                    // this draw only, so the nested table's coordinates are treated as relative to
                    // the cell, and the stored values are put back afterwards.
                    float mtLeft = mt.Left, mtTop = mt.Top;
                    // left and top here exclude this table's PrintMargin, so the nested table is
                    // placed by the cell corner, its own Left and Top and its own PrintMargin, and
                    // it is not clipped to the cell.
                    mt.Left += left;
                    mt.Top += top;
                    mt.DrawTable(graphic);
                    mt.Left = mtLeft;
                    mt.Top = mtTop;
                }
            }
        }

        /// <summary>
        /// Draws column headers across the top, then the top-left cell, then each row's header and
        /// cells left to right, moving down by the row height. A later cell's non-transparent fill
        /// covers text or images that overhang from an earlier cell.
        /// </summary>
        public void DrawTable(Graphics g )
        {
            StringFormat format = StringFormat.GenericTypographic;
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            format.FormatFlags &= ~StringFormatFlags.FitBlackBox;

            
            float x, y;
            MyTableCellStyle style;
            MyTableCell cell;

            //-- 列ヘッダーの描画
            if (ColumnHeadersVisible)
            {
                x = Left;
                y = Top;
                if (RowHeadersVisible) x += RowHeadersWidth;
                foreach (MyTableColumn col in Columns)
                {
                    // A header cell's own style comes first, then the column's DefaultCellStyle,
                    // then the table's, so a column style also styles its header.
                    if (col.HeaderCell.Style != null) style = col.HeaderCell.Style;
                    else if (col.DefaultCellStyle != null) style = col.DefaultCellStyle;
                    else style = this.DefaultCellStyle;

                    cell = col.HeaderCell;
                    DrawCell(g, x, y, col.Width, ColumnHeadersHeight, style, cell, this);

                    x += col.Width;
                }
            }
            //-- 行ヘッダーの描画
            if(RowHeadersVisible && ColumnHeadersVisible)
            {
                // The top-left cell is drawn only when both headers are visible, as the body
                // starts at Top otherwise. It is sized by RowHeadersWidth and ColumnHeadersHeight.
                cell = this.TopLeftHeaderCell;
                if (cell.Style != null) style = cell.Style;
                else style = this.DefaultCellStyle;

                DrawCell(g, Left, Top, this.RowHeadersWidth, this.ColumnHeadersHeight, style, cell, this);
            }
            y = ColumnHeadersVisible ? Top + ColumnHeadersHeight : Top;

            foreach (MyTableRow row in Rows)
            {
                x = Left;

                if(RowHeadersVisible)
                {
                    cell = row.HeaderCell;
                    // A row header falls back to the row's DefaultCellStyle and then the table's;
                    // column styles play no part here.
                    if (cell.Style != null) style = cell.Style;
                    else if (row.DefaultCellStyle != null) style = row.DefaultCellStyle;
                    else style = this.DefaultCellStyle;

                    DrawCell(g, x, y, RowHeadersWidth, row.Height, style, cell, this);
                    x += RowHeadersWidth;
                }

                // The loop runs over the column count, so each row must hold at least that many
                // cells or row.Cells[c] throws IndexOutOfRangeException; extra cells are ignored.
                for (int c = 0; c < Columns.Count; c++)
                {
                    MyTableColumn col = Columns[c];
                    cell = row.Cells[c];
                    // Column style wins over row style: a row defaulting to red and a column
                    // defaulting to blue give a blue cell where they cross, unless the cell has
                    // its own style.
                    if (cell.Style != null) style = cell.Style;
                    else if (col.DefaultCellStyle != null) style = col.DefaultCellStyle;
                    else if (row.DefaultCellStyle != null) style = row.DefaultCellStyle;
                    else style = this.DefaultCellStyle;

                    DrawCell(g, x, y, col.Width, row.Height, style, cell, this);

                    x += col.Width;
                }

                y += row.Height;
            }
            format.Dispose();
        }
    }

    /// <summary>
    /// Line style of one border side. Normal is the default, so a new border line is drawn;
    /// Single is the same value as Normal and draws the same line, Double draws a hollow band and
    /// None draws nothing.
    /// </summary>
    public enum MyTableLineStyle
    {
        Normal = 0,
        Single = Normal,
        Double,
        None
    }

    /// <summary>
    /// A new line is Normal, black and 0.1 wide, so each side of a default style is drawn as a thin
    /// black line; Weight is the pen width for Normal and the band thickness for Double.
    /// </summary>
    [Serializable]
    public class MyTableBorderLine
    {
        public MyTableLineStyle LineStyle { get; set; } //線種類
        public Color Color { get; set; } = Color.Black;  //線色
        public float Weight { get; set; } = 0.1f;  //線幅

        public MyTableBorderLine()
        {
        }
    }

    [Serializable]
    public class MyTableBorder
    {
        /// <summary>
        /// Changes only the line style of the four sides and leaves their colour and weight.
        /// </summary>
        public void SetAllLineStyle(MyTableLineStyle lineStyle)
        {
            Left.LineStyle = lineStyle;
            Top.LineStyle = lineStyle;
            Right.LineStyle = lineStyle;
            Bottom.LineStyle = lineStyle;
        }

        public MyTableBorderLine Left { get; set; } = new MyTableBorderLine(); //左線
        public MyTableBorderLine Top { get; set; } = new MyTableBorderLine();  //上線
        public MyTableBorderLine Right { get; set; } = new MyTableBorderLine(); //右線
        public MyTableBorderLine Bottom { get; set; } = new MyTableBorderLine();  //下線

        public MyTableBorder()
        {
        }
    }
    /// <summary>
    /// Alignment defaults to Near, the zero value of StringAlignment, so text starts 2 from the
    /// left edge unless it is set.
    /// </summary>
    [Serializable]
    public class MyTableCellStyle
    {
        private MyTableBorder m_Border = null;

        public StringAlignment Alignment { get; set; } // 文字列配置
        public MyTableBorder Border
        {
            get { return m_Border; }
            set { m_Border = value.CloneDeep(); }
        }
        public Color BackColor { get; set; } = Color.Transparent; //背景色
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif,
            Properties.Settings.Default.Print_FontSizeBase , FontStyle.Regular ,GraphicsUnit.Point ); // フォント
        public Color ForeColor { get; set; } = Color.Black; //文字色

        public MyTableCellStyle()
        {
            m_Border = new MyTableBorder();
        }

        /// <summary>
        /// The Border is deep-copied through its setter, while the Font object is taken as it is; a
        /// null style throws NullReferenceException.
        /// </summary>
        public MyTableCellStyle(MyTableCellStyle style )
        {
            Alignment = style.Alignment;
            BackColor = style.BackColor;
            Border = style.Border;
            Font = style.Font;
            ForeColor = style.ForeColor;
        }
    }

    /// <summary>
    /// A new cell holds an empty string and no style, so it draws as blank text in whatever style
    /// DrawTable falls back to.
    /// </summary>
    [Serializable]
    public class MyTableCell
    {
        private object m_Value = null;
        private MyTableCellStyle m_Style = null;
        private Type m_ValueType = null;

        public MyTableCellStyle Style
        {
            get { return m_Style; }
            // Null is accepted and stored, which makes the cell fall back to a column, row or
            // table style.
            set { m_Style = value.CloneDeep(); }
        }
        public object Value
        {
            get { return m_Value; }
            set 
            { 
                // Unlike the other setters, this keeps the value by reference and records its
                // runtime type for DrawCell; a null value throws NullReferenceException at
                // GetType.
                m_Value = value;
                m_ValueType = value.GetType();
            }
        }
        public Type ValueType { get { return m_ValueType; } }
        
        public MyTableCell()
        {
            m_Style = null;
            m_Value = "";
            m_ValueType = typeof(string);
        }

        public MyTableCell( MyTableCell cell )
        {
            // The style is deep-copied through the setter, but the value object is shared with the
            // source cell.
            this.Style = cell.Style;
            this.Value = cell.Value;
        }
    }

    /// <summary>
    /// Width defaults to 20 and the header cell starts blank; a null CellTemplate makes CreateCells
    /// give that column a new blank cell.
    /// </summary>
    [Serializable]
    public class MyTableColumn
    {
        private MyTableCellStyle m_DefaultCellStyle = null;
        private MyTableCell m_HeaderCell = null;
        private MyTableCell m_CellTemplate = null;

        //プロパティ
        public MyTableCell CellTemplate
        {
            get { return m_CellTemplate; }
            set { m_CellTemplate = value.CloneDeep(); }
        }        
        
        public MyTableCellStyle DefaultCellStyle
        {
            get { return m_DefaultCellStyle; }
            set { m_DefaultCellStyle = value.CloneDeep(); }
        }
        public MyTableCell HeaderCell
        {
            get { return m_HeaderCell; }
            set { m_HeaderCell = value.CloneDeep(); }
        }
        public string Name { get; set; }
        public float Width { get; set; } = 20;  //列幅（初期値20mm）

        //コンストラクタ
        public MyTableColumn()
        {
            m_DefaultCellStyle = null;
            m_HeaderCell = new MyTableCell();
            m_CellTemplate = null;
        }

        public MyTableColumn(MyTableCell templateCell)
        {
            m_DefaultCellStyle = null;
            m_HeaderCell = new MyTableCell();
            m_CellTemplate = templateCell.CloneDeep();
        }
    }

    /// <summary>
    /// Height defaults to 10 and the cell array starts empty, so cells must be added, for example
    /// with CreateCells, before the table is drawn.
    /// </summary>
    [Serializable]
    public class MyTableRow
    {
        private MyTableCellCollection m_Cells = null;   //セルコレクション
        private MyTableCellStyle m_DefaultCellStyle = null; //デフォルトセルスタイル
        private MyTableCell m_HeaderCell = null;    //ヘッダーセル

        //プロパティ
        public MyTableCellCollection Cells
        {
            get { return m_Cells; }
            set { m_Cells = value.CloneDeep(); }
        }
        public MyTableCellStyle DefaultCellStyle
        {
            get { return m_DefaultCellStyle; }
            set { m_DefaultCellStyle = value.CloneDeep(); }
        }
        public MyTableCell HeaderCell
        {
            get { return m_HeaderCell; }
            set { m_HeaderCell = value.CloneDeep(); }
        }
        public string Name { get; set; }
        public float Height { get; set; } = 10; //高さ（初期値10mm）

        //コンストラクタ
        public MyTableRow()
        {
            m_Cells = new MyTableCellCollection();
            m_DefaultCellStyle = null;
            m_HeaderCell = new MyTableCell();
        }

        public MyTableRow(MyTableRow row)
        {
            // Each reference goes through a deep-copying setter, so the new row shares no cell,
            // style or header object with row.
            this.Cells = row.Cells;
            this.DefaultCellStyle = row.DefaultCellStyle;
            this.HeaderCell = row.HeaderCell;
            this.Height = row.Height;
            this.Name = row.Name;
        }

        //メソッド
        public void CreateCells(MyTable table)
        {
            // Drops the existing cells and adds one per column in column order, so indexes match
            // what DrawTable reads; Add deep-copies each template, so rows never share a cell
            // object.
            this.Cells.Clear();
            foreach (MyTableColumn col in table.Columns)
            {
                if (col.CellTemplate != null) this.Cells.Add(col.CellTemplate);                
                else
                {
                    MyTableCell cell = new MyTableCell();
                    this.Cells.Add(cell);
                }
            }
        }

        //セルに引数で渡された配列から値を代入する
        public bool SetValues(object[] values )
        {
            // Values fill the cells by index, each deep-copied, so it must be serializable. Any
            // exception, including one from a null element, returns false and leaves earlier cells
            // changed: four values into three cells set the first three and then fail.
            try
            {
                for (int i = 0; i < values.Length; i++)
                    this.m_Cells[i].Value = values[i].CloneDeep();
            }
            catch
            {  return false;  }
            return true;
        }
    }

    /// <summary>
    /// The array grows by one with Array.Resize on each Add, which copies the whole array; Add and
    /// the indexer setter store deep copies.
    /// </summary>
    [Serializable]
    public class MyTableCellCollection :IEnumerable 
    {
        private MyTableCell[] m_cells = null;

        public int Count { get { return this.m_cells.Length; } }

        public MyTableCellCollection()
        {
            this.m_cells = new MyTableCell[0];
        }

        public IEnumerator GetEnumerator()
        {
            foreach (MyTableCell c in m_cells)
                yield return c;
        }

        public int Add (MyTableCell cell)
        {
            Array.Resize(ref m_cells, m_cells.Length + 1);
            m_cells[m_cells.Length - 1] = cell.CloneDeep();
            return m_cells.Length - 1; 
        }

        /// <summary>
        /// Works the same as AddRange; both return the last index, which is -1 when an empty array
        /// is added to an empty collection.
        /// </summary>
        public int Add(MyTableCell[] cells)
        {
            foreach (MyTableCell c in cells) this.Add(c);
            return m_cells.Length - 1;
        }

        public int AddRange(MyTableCell[] cells)
        {
            foreach (MyTableCell c in cells) Add(c);
            return m_cells.Length - 1;
        }

        public void Clear()
        {
            m_cells = new MyTableCell[0];
        }

        public MyTableCell this[int index]
        {
            get { return m_cells[index]; }
            set { m_cells[index] = value.CloneDeep(); }
        }
    }

    [Serializable]
    public class MyTableColumnCollection : IEnumerable
    {
        private MyTableColumn[] m_cols=null;
        
        public int Count { get { return this.m_cols.Length; } }

        public MyTableColumnCollection()
        {
            this.m_cols = new MyTableColumn[0];
        }

        public IEnumerator GetEnumerator()
        {
            foreach (MyTableColumn c in m_cols)
                yield return c;
        }

        public int Add ( MyTableColumn col )
        {
            Array.Resize(ref m_cols, m_cols.Length + 1);
            m_cols[m_cols.Length - 1] = col.CloneDeep();
            return m_cols.Length - 1;
        }


        public int Add(MyTableColumn[] cols)
        {
            foreach (MyTableColumn c in cols) Add(c);
            return m_cols.Length - 1;
        }

        public int Add(string name, string header)
        {
            MyTableColumn col = new MyTableColumn();
            col.Name = name;
            col.HeaderCell.Value = header;
            Array.Resize(ref m_cols, m_cols.Length + 1);
            m_cols[m_cols.Length - 1] = col;
            return m_cols.Length - 1;
        }

        public int Add(string name, string header, float width)
        {
            MyTableColumn col = new MyTableColumn();
            col.Name = name;
            col.HeaderCell.Value = header;
            col.Width = width;
            Array.Resize(ref m_cols, m_cols.Length + 1);
            m_cols[m_cols.Length - 1] = col;
            return m_cols.Length - 1;
        }

        public void Clear()
        {
            m_cols = new MyTableColumn[0];
        }

        public MyTableColumn this[string name]
        {
            get 
            {
                // Returns the first column whose Name equals name, so a duplicate name hides the
                // later column; no match throws IndexOutOfRangeException instead of returning
                // null.
                for (int i = 0; i < m_cols.Length; i++)
                    if (m_cols[i].Name == name) return m_cols[i];
                throw new IndexOutOfRangeException();
            }
            set 
            {
                // Replaces the first match with a deep copy and throws when no name matches, so it
                // never adds a column.
                for (int i = 0; i < m_cols.Length; i++)
                    if (m_cols[i].Name == name) { m_cols[i] = value.CloneDeep(); return; }
                throw new IndexOutOfRangeException();
            }
        }

        public MyTableColumn this[int index]
        {
            get { return m_cols[index]; }
            set { m_cols[index] = value.CloneDeep(); }
        }        
    }

    [Serializable]
    public class MyTableRowCollection : IEnumerable
    {
        private MyTableRow[] m_rows = null;

        public int Count { get { return m_rows.Length; } }

        public MyTableRowCollection()
        {
            m_rows = new MyTableRow[0];
        }

        public IEnumerator GetEnumerator()
        {
            foreach (MyTableRow r in m_rows)
                yield return r;
        }

        public int Add()
        {
            // The stored row is a copy without cells, so fetch it by the returned index and call
            // CreateCells on that object before drawing.
            MyTableRow row = new MyTableRow();
            Add(row);
            return m_rows.Length - 1;
        }

        public int Add(MyTableRow row)
        {
            Array.Resize(ref m_rows, m_rows.Length + 1);
            m_rows[m_rows.Length - 1] = row.CloneDeep();
            return m_rows.Length - 1;
        }
        
        public int AddRange(MyTableRow [] rows )
        {
            foreach(MyTableRow row in rows ) Add( row );
            return m_rows.Length - 1;
        }

        /// <summary>
        /// 行を追加します(引数は、セルに入力する値)
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public int Add (object[] values)
        {
            MyTableRow row = new MyTableRow();  //新しい行を作成する
            // One cell object is reused, and each Cells.Add deep-copies it with its current value,
            // so every cell gets its own value: {"A", 1} gives a string cell and an Int32 cell.
            // The row gets one cell per value, not one per column.
            MyTableCell cell = new MyTableCell(); //新しいセルを作成する
            foreach (object a in values)
            {
                cell.Value = a; //セルに一つ値をセット
                row.Cells.Add(cell);    //行に追加
            }
            Add(row);   //テーブルに行を追加する
            return m_rows.Length - 1;
        }

        public void Clear()
        {
            m_rows = new MyTableRow[0];
        }

        public MyTableRow this[string name]
        {
            get 
            {
                // The first match wins; no match throws IndexOutOfRangeException.
                for (int i = 0; i < m_rows.Length; i++) 
                    if (m_rows[i].Name == name) return m_rows[i];
                throw new IndexOutOfRangeException();
            }
        }

        public MyTableRow this[int index]
        {
            get { return m_rows[index]; }
        }
    }
}
