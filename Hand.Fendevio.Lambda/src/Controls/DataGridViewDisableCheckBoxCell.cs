using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>A check box cell that can be greyed out (not changeable) or left blank (not shown, not changeable).</summary>
    public class DataGridViewDisableCheckBoxCell : DataGridViewCheckBoxCell
    {
        public bool EnabledCell { get; set; } = true;

        public bool VisibleCell { get; set; } = true;

        /// <summary>Whether the user can tick the box.</summary>
        public bool IsUsable
        {
            get { return EnabledCell && VisibleCell; }
        }

        /// <summary>
        /// DataGridView clones a cell for each new row; without copying these two flags, the clones
        /// would be usable and visible again.
        /// </summary>
        public override object Clone()
        {
            var cell = (DataGridViewDisableCheckBoxCell)base.Clone();
            cell.EnabledCell = EnabledCell;
            cell.VisibleCell = VisibleCell;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (IsUsable)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            // Background and borders are painted without the box, so a hidden cell stays blank; a
            // visible one then gets a greyed box.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            if (VisibleCell)
            {
                // 13 px box centred in the cell: a 40x22 cell puts it at X+13, Y+4.
                var box = new Rectangle(cellBounds.X + (cellBounds.Width - 13) / 2, cellBounds.Y + (cellBounds.Height - 13) / 2, 13, 13);
                // Only a boolean true value draws ticked; null or any other value draws unticked.
                ControlPaint.DrawCheckBox(graphics, box, ButtonState.Inactive | (true.Equals(value) ? ButtonState.Checked : ButtonState.Normal));
            }
        }

        /// <summary>
        /// Mouse and key handling are swallowed when not usable, so neither a click nor Space can
        /// toggle the value.
        /// </summary>
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (IsUsable) base.OnMouseDown(e);
        }

        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            if (IsUsable) base.OnMouseUp(e);
        }

        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
            if (IsUsable) base.OnContentClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            if (IsUsable) base.OnKeyDown(e, rowIndex);
        }

        protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
        {
            if (IsUsable) base.OnKeyUp(e, rowIndex);
        }
    }
}
