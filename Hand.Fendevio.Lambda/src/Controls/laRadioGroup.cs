/*
 * Binds a panel of radio buttons to one cell of a Row. Setting Cell subscribes the group to the
 * CheckedChanged and Enter events of the buttons already in RadioButton, so buttons are to be
 * added before Cell is set. ReDraw checks the button whose value equals the cell's value, and a
 * button newly checked by the user writes its value through Row.Input. The drawing flag keeps
 * ReDraw's own Checked changes from being taken as input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// The radio buttons of one cell of a Row: the checked button is the cell's value, the button's value being
    /// its entry in Cell.Items (else its index in RadioButton).
    /// </summary>
    public class laRadioGroup : Panel, IFieldView
    {
        private readonly List<laRadioButton> buttons = new List<laRadioButton>();
        private Cell cell;
        private bool drawing;
        private bool drawn;
        private bool? hidden;

        public Cell Cell
        {
            get { return cell; }
            set
            {
                cell = value;
                // Unsubscribing first keeps a handler from being attached twice when Cell is set
                // again; a null cell leaves every button unsubscribed.
                foreach (laRadioButton button in buttons)
                {
                    button.CheckedChanged -= Button_CheckedChanged;
                    button.Enter -= Button_Enter;
                    if (cell == null) continue;
                    button.CheckedChanged += Button_CheckedChanged;
                    button.Enter += Button_Enter;
                }
            }
        }

        public int CurrentRecordNum { get; set; }

        public DataItem DataItem { get; set; }

        /// <summary>The first drawing checks the button of the data's value; otherwise the buttons stay as designed until a change.</summary>
        public bool IsDBFirstSetting { get; set; }

        public List<laRadioButton> RadioButton
        {
            get { return buttons; }
        }

        private string Value(int index)
        {
            string[] items = cell.Items;
            // e.g. Items {"A","B"} with three buttons: buttons 0 and 1 give "A" and "B", button 2
            // gives "2".
            return items != null && index < items.Length ? items[index] : index.ToString();
        }

        public void ReDraw()
        {
            if (cell == null || cell.Row == null) return;
            Row row = cell.Row;
            FieldAttribute attribute = row.GetAttribute(cell, CurrentRecordNum);
            if (hidden != (attribute == FieldAttribute.Hidden))
            {
                hidden = attribute == FieldAttribute.Hidden;
                Visible = !hidden.Value;
            }
            Enabled = row.IsEditable(cell, CurrentRecordNum);
            // Without IsDBFirstSetting the first ReDraw only sets visibility and Enabled, leaving
            // the check marks as designed.
            if (!drawn && !IsDBFirstSetting)
            {
                drawn = true;
                return;
            }
            drawn = true;
            string value = row.GetValue(cell, CurrentRecordNum);
            drawing = true;
            for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = Value(i) == value;
            drawing = false;
        }

        private void Button_CheckedChanged(object sender, EventArgs e)
        {
            var button = (laRadioButton)sender;
            // Unchecking a button also raises CheckedChanged; only the newly checked button writes
            // a value.
            if (drawing || !button.Checked || cell.Row == null) return;
            if (!cell.Row.Input(cell, CurrentRecordNum, Value(buttons.IndexOf(button)))) ReDraw();
        }

        private void Button_Enter(object sender, EventArgs e)
        {
            if (cell.Row != null) cell.Row.Enter(this);
        }
    }
}
