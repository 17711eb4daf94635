/*
 * Builds the data set's schema of detail-row tables. The constructor adds four tables: H060001 and
 * M003811 as typed table classes, M003821 and M003911 as plain DataTables. AddColumns turns one
 * compact column string into value columns with defaults, followed by their attribute columns.
 * M003811 and M003821 share one column string, so the sales and purchase worksheets have the same
 * layout, although only M003811 gets a typed row class. H060001 gets its columns from InitClass
 * and then C38. M00381DataTable reads its columns by name through accessors and makes the rows it
 * creates M00381Row.
 */
using System;
using System.Collections;
using System.Data;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// The detail-row tables of a data set, which CalculateMain.Attach puts into D.T: H060001 (the heirs of 付表6,
    /// C37 the local and C38 the cloud key of an heir's My Number), M003811 and M003821 (rows of the sales / purchase
    /// ratio worksheets M00381 / M00382) and M003911 (M00391). Each has VIEWIDX (the row's place), the columns Cn
    /// and the attribute byte A_x of every column (a FieldAttribute).
    /// </summary>
    public partial class DB
    {
        /// <summary>
        /// Shared by M003811 and M003821: twenty-one columns, VIEWIDX plus C1 to C20. Each is
        /// written as name:type, separated by single spaces, because AddColumns splits on one space
        /// and then on one colon.
        /// </summary>
        private const string M003811Columns = "VIEWIDX:int C1:decimal C2:string C3:decimal C4:decimal C5:decimal C6:decimal C7:decimal "
            + "C8:decimal C9:decimal C10:decimal C11:int C12:string C13:int C14:int C15:int C16:int C17:string C18:int C19:int C20:int";

        public DB()
        {
            DataSetName = "DB";
            Tables.Add(new H060001DataTable());
            Tables.Add(new M00381DataTable());
            // M003821 gets the same columns and defaults as M003811, but as a plain DataTable, so
            // its rows are ordinary DataRow objects rather than M00381Row.
            Tables.Add(AddColumns(new DataTable("M003821"), M003811Columns));
            // VIEWIDX and eight decimal columns C1 to C8, so AddColumns also adds the nine
            // attribute columns A_VIEWIDX to A_C8.
            Tables.Add(AddColumns(new DataTable("M003911"), "VIEWIDX:int C1:decimal C2:decimal C3:decimal C4:decimal C5:decimal C6:decimal C7:decimal C8:decimal"));
        }

        /// <summary>Adds the columns "name:type ..." (default 0 or "") and, after them, their attribute bytes A_name.</summary>
        private static DataTable AddColumns(DataTable table, string columns)
        {
            string[] specs = columns.Split(' ');
            foreach (string spec in specs)
            {
                string[] parts = spec.Split(':');
                // Only the exact words int and decimal select those types; any other word, such as
                // string, gives a string column. A spec without a colon makes parts[1] throw
                // IndexOutOfRangeException.
                Type type = parts[1] == "int" ? typeof(int) : parts[1] == "decimal" ? typeof(decimal) : typeof(string);
                // The default is boxed in the column's own type: Convert.ChangeType(0,
                // typeof(decimal)) gives 0m. A new row's unassigned cells therefore hold 0 or ""
                // rather than DBNull.
                table.Columns.Add(parts[0], type).DefaultValue = type == typeof(string) ? (object)"" : Convert.ChangeType(0, type);
            }
            // A second pass, so every attribute column comes after all value columns, in the same
            // order. For example, "VIEWIDX:int C1:decimal" yields VIEWIDX, C1, A_VIEWIDX, A_C1.
            foreach (string spec in specs)
            {
                table.Columns.Add("A_" + spec.Split(':')[0], typeof(byte)).DefaultValue = (byte)0;
            }
            return table;
        }

        public partial class H060001DataTable
        {
            private DataColumn columnVIEWIDX, columnC1, columnC2, columnC3, columnC4, columnC5, columnC6,
                columnC7, columnC8, columnC9, columnC10, columnC11, columnC12, columnC13, columnC14,
                columnC15, columnC16, columnC17, columnC18, columnC19, columnC20, columnC21, columnC22,
                columnC23, columnC24, columnC25, columnC26, columnC27, columnC28, columnC29, columnC30,
                columnC31, columnC32, columnC33, columnC34, columnC35, columnC36, columnC37;
            private DataColumn columnA_VIEWIDX, columnA_C1, columnA_C2, columnA_C3, columnA_C4, columnA_C5,
                columnA_C6, columnA_C7, columnA_C8, columnA_C9, columnA_C10, columnA_C11, columnA_C12,
                columnA_C13, columnA_C14, columnA_C15, columnA_C16, columnA_C17, columnA_C18, columnA_C19,
                columnA_C20, columnA_C21, columnA_C22, columnA_C23, columnA_C24, columnA_C25, columnA_C26,
                columnA_C27, columnA_C28, columnA_C29, columnA_C30, columnA_C31, columnA_C32, columnA_C33,
                columnA_C34, columnA_C35, columnA_C36, columnA_C37;
            private DataColumn columnC38, columnA_C38;

            public H060001DataTable()
            {
                TableName = "H060001";
                BeginInit();
                InitClass();
                // C38 and A_C38 are added after InitClass, still between BeginInit and EndInit.
                // They come after any columns InitClass adds and get the same defaults AddColumns
                // would give: "" and byte 0.
                columnC38 = Columns.Add("C38", typeof(string));
                columnC38.DefaultValue = "";
                columnA_C38 = Columns.Add("A_C38", typeof(byte));
                columnA_C38.DefaultValue = (byte)0;
                EndInit();
            }

            public event H060001RowChangeEventHandler H060001RowChanging;

            public event H060001RowChangeEventHandler H060001RowChanged;

            public event H060001RowChangeEventHandler H060001RowDeleting;

            public event H060001RowChangeEventHandler H060001RowDeleted;

            /// <summary>
            /// Lets foreach walk the rows directly on the table; each item is a row of the table's
            /// Rows collection.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }
        }

        public partial class H060001Row : DataRow
        {
            /// <summary>
            /// A DataRowBuilder is only produced by DataTable itself, so a row of this type is
            /// created through its table (NewRow), not with new from outside.
            /// </summary>
            internal H060001Row(DataRowBuilder rb)
                : base(rb)
            {
            }
        }

        public delegate void H060001RowChangeEventHandler(object sender, H060001RowChangeEvent e);

        /// <summary>
        /// What an H060001RowChangeEventHandler receives: the row concerned and the DataRowAction
        /// of the change.
        /// </summary>
        public class H060001RowChangeEvent : EventArgs
        {
            public H060001RowChangeEvent(H060001Row row, DataRowAction action)
            {
                Row = row;
                Action = action;
            }

            public H060001Row Row { get; }

            public DataRowAction Action { get; }
        }

        /// <summary>The table M003811, whose rows are M00381Row.</summary>
        public partial class M00381DataTable : DataTable
        {
            public M00381DataTable()
            {
                TableName = "M003811";
                // The columns come from the shared string rather than from typed column fields, so
                // the accessors below look them up by name.
                AddColumns(this, M003811Columns);
            }

            /// <summary>
            /// Accessors exist for VIEWIDX, C1 to C3 and C11 to C20, and each looks its column up
            /// by name on every call. C4 to C10 are reached only through Columns.
            /// </summary>
            public DataColumn VIEWIDXColumn
            {
                get { return Columns["VIEWIDX"]; }
            }

            public DataColumn C1Column
            {
                get { return Columns["C1"]; }
            }

            public DataColumn C2Column
            {
                get { return Columns["C2"]; }
            }

            public DataColumn C3Column
            {
                get { return Columns["C3"]; }
            }

            public DataColumn C11Column
            {
                get { return Columns["C11"]; }
            }

            public DataColumn C12Column
            {
                get { return Columns["C12"]; }
            }

            public DataColumn C13Column
            {
                get { return Columns["C13"]; }
            }

            public DataColumn C14Column
            {
                get { return Columns["C14"]; }
            }

            public DataColumn C15Column
            {
                get { return Columns["C15"]; }
            }

            public DataColumn C16Column
            {
                get { return Columns["C16"]; }
            }

            public DataColumn C17Column
            {
                get { return Columns["C17"]; }
            }

            public DataColumn C18Column
            {
                get { return Columns["C18"]; }
            }

            public DataColumn C19Column
            {
                get { return Columns["C19"]; }
            }

            public DataColumn C20Column
            {
                get { return Columns["C20"]; }
            }

            /// <summary>
            /// Together with GetRowType, this makes the rows this table creates, for example
            /// through NewRow, M00381Row instances, so they can be cast to M00381Row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new M00381Row(builder);
            }

            /// <summary>
            /// Reports to DataTable the row type it creates; it must agree with the type
            /// NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(M00381Row);
            }
        }
    }
}
