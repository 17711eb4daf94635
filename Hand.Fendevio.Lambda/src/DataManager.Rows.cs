/*
 * Applies an edit to a table's detail rows by rebuilding the rows as a list in VIEWIDX order,
 * changing that list, and then writing each row's list position back into VIEWIDX as 1, 2, 3 and
 * so on. New rows come from NewDetailRow, which fills the empty columns and adds the row to the
 * table before the list is renumbered.
 */
using System.Data;
using System.Linq;

namespace Hand.Fendevio.Lambda
{
    public partial class DataManager
    {
        /// <summary>
        /// Edits the detail rows of row's table, kept in VIEWIDX order: Add appends a row, Insert puts one above row,
        /// InsertChu one below it, Delete removes row, Prev and Next move row up or down.
        /// </summary>
        public void DBRowEdit(DataRow row, DBEditType type)
        {
            DataTable table = row.Table;
            // Select returns the table's current rows sorted by VIEWIDX, so rows already marked
            // deleted are left out of the order.
            DataRow[] rows = table.Select("", "VIEWIDX");
            int index = System.Array.IndexOf(rows, row);
            var order = rows.ToList();
            switch (type)
            {
                case DBEditType.Add:
                    // NewDetailRow has already added the row to the table, so the list only
                    // decides its VIEWIDX.
                    order.Add(NewDetailRow(table));
                    break;
                case DBEditType.Insert:
                    order.Insert(index, NewDetailRow(table));
                    break;
                case DBEditType.InsertChu:
                    order.Insert(index + 1, NewDetailRow(table));
                    break;
                case DBEditType.Delete:
                    // The row leaves the list before it is deleted, so the renumbering below skips
                    // it.
                    order.Remove(row);
                    row.Delete();
                    break;
                case DBEditType.Prev:
                    if (index > 0)
                    {
                        order.RemoveAt(index);
                        order.Insert(index - 1, row);
                    }
                    break;
                case DBEditType.Next:
                    if (index < order.Count - 1)
                    {
                        order.RemoveAt(index);
                        order.Insert(index + 1, row);
                    }
                    break;
            }
            // Example: rows at VIEWIDX 1, 2, 3 and Prev on the third give the order [r1, r3, r2],
            // so r3 gets 2 and r2 gets 3. Only changed values are written.
            for (int i = 0; i < order.Count; i++)
            {
                if (!order[i]["VIEWIDX"].Equals(i + 1)) order[i]["VIEWIDX"] = i + 1;
            }
            // Table edits do not pass through DataItem, so Modified is set here.
            Modified = true;
        }

        private static DataRow NewDetailRow(DataTable table)
        {
            DataRow row = table.NewRow();
            foreach (DataColumn column in table.Columns)
            {
                // Columns that already have a default value keep it.
                if (row[column] != System.DBNull.Value) continue;
                // Each other column gets "" if it holds strings, and otherwise 0 converted to the
                // column's type, such as 0M for a decimal column.
                row[column] = column.DataType == typeof(string) ? (object)"" : System.Convert.ChangeType(0, column.DataType);
            }
            table.Rows.Add(row);
            return row;
        }
    }
}
