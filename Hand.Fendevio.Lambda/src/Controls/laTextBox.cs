using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>A text box bound to a cell of a Row: shows the field and hands what is typed to the Row.</summary>
    public class laTextBox : TextBox, IFieldView
    {
        internal static readonly Color LockedBackColor = Color.FromArgb(236, 236, 236);

        /// <summary>The text last shown from the data; a different Text is an entry not yet written.</summary>
        private string shown = "";

        private bool? hidden;

        public Cell Cell { get; set; }

        public int CurrentRecordNum { get; set; }

        public DataItem DataItem { get; set; }

        /// <summary>The box takes input (while the cell does); otherwise it only shows the field.</summary>
        public bool IsInput { get; set; }

        public virtual void ReDraw()
        {
            if (Cell == null || Cell.Row == null) return;
            Row row = Cell.Row;
            FieldAttribute attribute = row.GetAttribute(Cell, CurrentRecordNum);
            bool editable = IsInput && row.IsEditable(Cell, CurrentRecordNum);
            if (hidden != (attribute == FieldAttribute.Hidden))
            {
                hidden = attribute == FieldAttribute.Hidden;
                Visible = !hidden.Value;
            }
            ReadOnly = !editable;
            TabStop = editable;
            BackColor = editable ? Color.White : LockedBackColor;
            ForeColor = row.ValueColor(Cell, CurrentRecordNum);
            ImeMode = Cell.ImeMode;
            if (Text != shown) return;
            string text = row.DisplayText(Cell, CurrentRecordNum);
            TextAlign = row.TextAlign(Cell, text);
            shown = text;
            if (Text != text) Text = text;
        }

        /// <summary>Writes what was typed, if anything.</summary>
        public void Commit()
        {
            if (Cell == null || Cell.Row == null || Text == shown) return;
            string typed = Text;
            shown = typed;
            if (!Cell.Row.Input(Cell, CurrentRecordNum, typed)) ReDraw();
        }

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            SelectAll();
            if (Cell != null && Cell.Row != null) Cell.Row.Enter(this);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            Commit();
        }

        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);
            Commit();
            SelectionLength = 0;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Cell == null || Cell.Row == null) return base.ProcessCmdKey(ref msg, keyData);
            switch (keyData)
            {
                case Keys.Escape:
                    Text = shown;
                    SelectAll();
                    return true;
                case Keys.Enter:
                case Keys.Down:
                case Keys.Shift | Keys.Enter:
                case Keys.Up:
                    if (Multiline && keyData != (Keys.Shift | Keys.Enter)) break;
                    Commit();
                    if (keyData == Keys.Enter && !Cell.Row.IsMoveControl) return true;
                    Cell.Row.Move(this, keyData == Keys.Enter || keyData == Keys.Down ? 1 : -1);
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>The text box a Row lays out for a cell at the cell's place (several lines when the cell is).</summary>
    internal class CellBox : laTextBox
    {
        public CellBox()
        {
            AutoSize = false;
            BorderStyle = BorderStyle.FixedSingle;
            IsInput = true;
        }

        public override void ReDraw()
        {
            Multiline = Cell.Size.Height > 1;
            AcceptsReturn = Multiline;
            ScrollBars = Multiline ? ScrollBars.Vertical : ScrollBars.None;
            Bounds = Cell.Row.CellBounds(Cell.Location, Cell.Size, CurrentRecordNum);
            base.ReDraw();
        }
    }
}
