/*
 * Lists, in a read-only grid, each cell of the screen's Row that has a field name, with the value
 * and attribute that mdi.D holds for that field. The grid is filled once in the constructor, so it
 * does not follow later changes.
 */
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
    /// <summary>The debug view of the active screen: each field of its Row with value and attribute.</summary>
    public class RowDebugForm : Form
    {
        public RowDebugForm(FormMDIBase mdi)
        {
            Text = "行データモニタ - " + mdi.Text;
            Size = new Size(640, 480);
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            grid.Columns.Add("field", "フィールド");
            grid.Columns.Add("value", "値");
            grid.Columns.Add("attribute", "属性");
            foreach (Cell cell in mdi.Row.Cells)
            {
                // Cells without a field name have no data item and are skipped.
                if (string.IsNullOrEmpty(cell.FieldName)) continue;
                DataItem item = mdi.D[cell.FieldName];
                // The attribute is shown as its ToString text.
                grid.Rows.Add(cell.FieldName, item.S, item.A.ToString());
            }
            Controls.Add(grid);
        }
    }
}
