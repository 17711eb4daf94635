using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>A combo box bound to a cell of a Row: its list is Cell.Items and the chosen (or typed) text is the cell's value.</summary>
    public class laComboBox : ComboBox, IFieldView
    {
        private bool drawing;
        private bool? hidden;

        public Cell Cell { get; set; }

        public int CurrentRecordNum { get; set; }

        public DataItem DataItem { get; set; }

        /// <summary>Text may be typed besides choosing from the list.</summary>
        public bool IsInput { get; set; }

        /// <summary>A new choice is written when the box is left, not at once.</summary>
        public bool IsNoChangeBeforeCalc { get; set; }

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
            DropDownStyle = IsInput ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (Items.Count == 0 && Cell.Items != null) Items.AddRange(Cell.Items);
            Enabled = row.IsEditable(Cell, CurrentRecordNum);
            string value = row.GetValue(Cell, CurrentRecordNum);
            SelectedIndex = Items.IndexOf(value);
            if (IsInput) Text = value;
            drawing = false;
        }

        private void Commit()
        {
            if (Cell == null || Cell.Row == null || Text == Cell.Row.GetValue(Cell, CurrentRecordNum)) return;
            if (!Cell.Row.Input(Cell, CurrentRecordNum, Text)) ReDraw();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!drawing && !IsNoChangeBeforeCalc) Commit();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!drawing) Commit();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (Cell != null && Cell.Row != null) Cell.Row.Enter(this);
        }
    }
}
