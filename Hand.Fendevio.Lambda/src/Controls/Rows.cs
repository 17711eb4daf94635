using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// A Row over a detail-row table of the data set (TableName, e.g. H060001). The detail cells (FORM_D_n_Cm) and
    /// the fixed texts on the lines DetailTop to DetailTop + DetailLines - 1 are repeated for each row of the page
    /// (MaxMeisaiCount rows a page, in VIEWIDX order); "{0}" in such a text is the row's number. The other cells
    /// are fields of the data set, as in a Row. A table without rows is given an empty one to enter.
    /// </summary>
    public class Rows : Row
    {
        private DataRow[] dataRows = new DataRow[0];
        private int page;
        private int activeRowIndex;

        public string TableName { get; set; }

        /// <summary>The detail rows a page shows.</summary>
        public int MaxMeisaiCount { get; set; } = 1;

        public int DetailTop { get; set; }

        public int DetailLines { get; set; } = 1;

        /// <summary>The rows of the page shown, in VIEWIDX order.</summary>
        public DataRow[] DataRows
        {
            get { return dataRows; }
        }

        public int PageCount
        {
            // Ceiling division with at least one page: 7 rows at 3 a page give 3 pages; 0 rows
            // give 1.
            get { return Math.Max(1, (AllRows().Length + MaxMeisaiCount - 1) / MaxMeisaiCount); }
        }

        /// <summary>The detail row (of the page) the cursor is on or was last on; after a row was deleted, the one now in its place.</summary>
        public DataRow GetActiveRow()
        {
            DataRow[] rows = PageRows();
            // The index is clamped to the page's last row, so after a deletion it points to the
            // row that moved into its place.
            return rows.Length > 0 ? rows[Math.Min(activeRowIndex, rows.Length - 1)] : null;
        }

        public int GetActiveRowIndex()
        {
            return activeRowIndex;
        }

        public void NextPageChange()
        {
            // On the last page this does nothing.
            if (page + 1 < PageCount) ShowPage(page + 1, 0);
        }

        /// <summary>Shows the previous page with the cursor on its rowIndex-th row.</summary>
        public void PrevPageChange(int rowIndex)
        {
            if (page > 0) ShowPage(page - 1, rowIndex);
        }

        /// <summary>A row index past the rows of the page counts from the table's first row (and turns the page).</summary>
        public override void MoveFieldNo(string fno, int record)
        {
            Cell cell = Cells.Find(c => c.FieldName == fno);
            // Only for detail cells: a record past the page but inside the table is an index from
            // the first row. With 5 a page, record 12 gives page 2, row 2.
            if (cell != null && cell.Column != null && record >= dataRows.Length && record < AllRows().Length)
            {
                ShowPage(record / MaxMeisaiCount, record % MaxMeisaiCount);
                return;
            }
            // Otherwise the record is clamped into the page, and to 0 when the page has no rows.
            base.MoveFieldNo(fno, Math.Max(0, Math.Min(record, dataRows.Length - 1)));
        }

        public override void ReDraw()
        {
            if (IsStopPaint || DataManager == null) return;
            // The page's rows changed (added, deleted or reordered), so the views are rebuilt with
            // the same field and the row index clamped.
            if (!PageRows().SequenceEqual(dataRows))
            {
                string fno = ActiveFieldNo;
                int index = activeRowIndex;
                Bind();
                activeRowIndex = Math.Max(0, Math.Min(index, dataRows.Length - 1));
                SetActive(fno, activeRowIndex);
                return;
            }
            base.ReDraw();
        }

        private void ShowPage(int newPage, int rowIndex)
        {
            // Any pending edit is committed before the page changes, so it lands on the row it was
            // typed in.
            EndEdit();
            string fno = ActiveFieldNo;
            // The active field is kept if it is a detail cell; otherwise the first detail cell
            // takes the cursor.
            Cell cell = Cells.Find(c => c.FieldName == fno && c.Column != null) ?? Cells.Find(c => c.Column != null);
            page = newPage;
            Bind();
            if (cell != null) base.MoveFieldNo(cell.FieldName, Math.Max(0, Math.Min(rowIndex, dataRows.Length - 1)));
        }

        private DataTable Table
        {
            get { return DataManager == null ? null : DataManager.T.Tables[TableName]; }
        }

        private DataRow[] AllRows()
        {
            DataTable table = Table;
            // DataTable.Select leaves out deleted rows and sorts by VIEWIDX.
            return table == null ? new DataRow[0] : table.Select("", "VIEWIDX");
        }

        private DataRow[] PageRows()
        {
            return AllRows().Skip(page * MaxMeisaiCount).Take(MaxMeisaiCount).ToArray();
        }

        private bool InDetail(Point location)
        {
            return location.Y >= DetailTop && location.Y < DetailTop + DetailLines;
        }

        protected override void CreateViews()
        {
            DataTable table = Table;
            // An empty row is added only when the table has a VIEWIDX column; without one, the
            // table stays empty.
            if (table != null && table.Select("").Length == 0 && table.Columns.Contains("VIEWIDX"))
            {
                DataRow row = table.NewRow();
                row["VIEWIDX"] = 1;
                table.Rows.Add(row);
            }
            // After rows were deleted, the page may be past the end, so it is pulled back to the
            // last page.
            page = Math.Min(page, PageCount - 1);
            dataRows = PageRows();
            foreach (Cell cell in Cells)
            {
                // Cells that are not detail cells get one view at record 0; detail cells get one
                // for each row of the page.
                if (cell.Column == null) CreateView(cell, 0);
            }
            for (int i = 0; i < dataRows.Length; i++)
            {
                foreach (Cell cell in Cells)
                {
                    if (cell.Column != null) CreateView(cell, i);
                }
            }
        }

        protected override void OnEnterCell(Cell cell, int record)
        {
            if (cell.Column != null) activeRowIndex = record;
        }

        protected override Point Origin(int record)
        {
            // Detail row i is moved down by i × DetailLines lines: with 2 lines of 20, record 3
            // sits at y 120.
            return new Point(0, record * DetailLines * LineHeight);
        }

        protected override Size Extent()
        {
            Size extent = base.Extent();
            // The first detail row is already in the base extent; each further row adds
            // DetailLines lines.
            return new Size(extent.Width, extent.Height + Math.Max(0, dataRows.Length - 1) * DetailLines * LineHeight);
        }

        protected override void PaintTexts(Graphics graphics)
        {
            foreach (FixedCell text in FixedCells)
            {
                if (!InDetail(text.Location))
                {
                    PaintText(graphics, text, text.Text, 0);
                    continue;
                }
                for (int i = 0; i < dataRows.Length; i++)
                {
                    // The number counts from the table's first row: page 1 at 5 a page, row 0
                    // shows "6".
                    PaintText(graphics, text, (text.Text ?? "").Replace("{0}", (page * MaxMeisaiCount + i + 1).ToString()), i);
                }
            }
        }

        private DataRow RowOf(Cell cell, int record)
        {
            // Null when the cell is not a detail cell, when the record is past the page, or when
            // the row's table lacks the column.
            return cell.Column != null && record < dataRows.Length && dataRows[record].Table.Columns.Contains(cell.Column) ? dataRows[record] : null;
        }

        internal override string GetValue(Cell cell, int record)
        {
            if (cell.Column == null) return base.GetValue(cell, record);
            DataRow row = RowOf(cell, record);
            if (row == null || row[cell.Column] is DBNull) return "";
            object value = row[cell.Column];
            // Dividing by this 1 drops trailing zeros of the decimal: 12.50 shows as "12.5".
            if (value is decimal) value = (decimal)value / 1.000000000000000000000000000000000M;
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        internal override FieldAttribute GetAttribute(Cell cell, int record)
        {
            if (cell.Column == null) return base.GetAttribute(cell, record);
            DataRow row = RowOf(cell, record);
            string column = "A_" + cell.Column;
            // The attribute lives in a column "A_" + column; a missing column or a null value
            // means Normal.
            return row == null || !row.Table.Columns.Contains(column) || row[column] is DBNull ? FieldAttribute.Normal : (FieldAttribute)Convert.ToByte(row[column]);
        }

        internal override bool Accepts(Cell cell, string value)
        {
            if (cell.Column == null) return base.Accepts(cell, value);
            DataTable table = Table;
            if (table == null || !table.Columns.Contains(cell.Column)) return false;
            // Empty text and string columns always pass; otherwise the text must parse and fit the
            // column's type.
            return value == "" || table.Columns[cell.Column].DataType == typeof(string) || Parse(value, table.Columns[cell.Column].DataType) != null;
        }

        private static object Parse(string value, Type type)
        {
            decimal number;
            // Invariant culture with signs and thousands separators and no exponent; "" becomes 0,
            // so clearing a numeric cell stores 0.
            if (!decimal.TryParse(value == "" ? "0" : value, NumberStyles.Number, CultureInfo.InvariantCulture, out number)) return null;
            try
            {
                // Decimal to an integer type rounds a fraction instead of refusing it; out of
                // range gives null.
                return Convert.ChangeType(number, type, CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                return null;
            }
        }

        internal override void SetValue(Cell cell, int record, string value)
        {
            if (cell.Column == null)
            {
                base.SetValue(cell, record, value);
                return;
            }
            DataRow row = RowOf(cell, record);
            Type type = row.Table.Columns[cell.Column].DataType;
            row[cell.Column] = type == typeof(string) ? value : Parse(value, type);
            DataManager.Modified = true;
            // Every stored value marks the data modified and, when AllCalculate and InvokeEvent
            // both hold, recalculates the whole data set.
            if (DataManager.AllCalculate && DataManager.InvokeEvent) DataManager.Recalculate(EventArgs.Empty);
        }

        internal override void SetAttribute(Cell cell, int record, FieldAttribute attribute)
        {
            if (cell.Column == null)
            {
                base.SetAttribute(cell, record, attribute);
                return;
            }
            DataRow row = RowOf(cell, record);
            // Without an "A_" column, the attribute is dropped.
            if (row != null && row.Table.Columns.Contains("A_" + cell.Column)) row["A_" + cell.Column] = (byte)attribute;
        }
    }
}
