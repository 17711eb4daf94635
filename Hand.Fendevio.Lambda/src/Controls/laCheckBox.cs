/*
 * Keeps a check box in step with one cell of its Row. ReDraw reads the cell's attribute,
 * editability and value for CurrentRecordNum, and a click writes the mapped value back through
 * Row.Input. The drawing flag keeps ReDraw's own Checked change from being written back as input.
 */
using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>A check box bound to a cell of a Row: checked is the cell's second value (Cell.Items, else "1"), unchecked the first ("0").</summary>
    public class laCheckBox : CheckBox, IFieldView
    {
        private bool drawing;
        /// <summary>
        /// Null until the first ReDraw, so Visible is set on the first drawing and afterwards only
        /// when the hidden state changes.
        /// </summary>
        private bool? hidden;

        public Cell Cell { get; set; }

        public int CurrentRecordNum { get; set; }

        public DataItem DataItem { get; set; }

        private string Value(bool on)
        {
            string[] items = Cell.Items;
            // e.g. Items {"なし","あり"}: checked gives "あり"; with no two-item list, "1" or "0".
            return items != null && items.Length == 2 ? items[on ? 1 : 0] : (on ? "1" : "0");
        }

        public void ReDraw()
        {
            if (Cell == null || Cell.Row == null) return;
            Row row = Cell.Row;
            FieldAttribute attribute = row.GetAttribute(Cell, CurrentRecordNum);
            if (hidden != (attribute == FieldAttribute.Hidden))
            {
                hidden = attribute == FieldAttribute.Hidden;
                Visible = !hidden.Value;
            }
            drawing = true;
            Enabled = row.IsEditable(Cell, CurrentRecordNum);
            Checked = row.GetValue(Cell, CurrentRecordNum) == Value(true);
            drawing = false;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (drawing || Cell == null || Cell.Row == null) return;
            // When Row.Input refuses the value, redrawing puts back the state the cell still
            // holds.
            if (!Cell.Row.Input(Cell, CurrentRecordNum, Value(Checked))) ReDraw();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (Cell != null && Cell.Row != null) Cell.Row.Enter(this);
        }
    }
}
