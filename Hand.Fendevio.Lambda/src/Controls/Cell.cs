using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// One input cell of a Row: the field it shows, where it sits and its input rules. Location and Size count
    /// in the Row's grid (Row.ColumnWidth pixels a column, Row.LineHeight pixels a line). A detail-row cell is
    /// named FORM_D_n_Cm: column Cm of the table FORM + n.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(CellConverter))]
    public partial class Cell
    {
        [NonSerialized]
        private Row owner;

        public string FieldName { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; } = new Size(16, 1);

        /// <summary>The most half-width bytes (or digits) the cell takes; 0 for no limit.</summary>
        public int MaxInt { get; set; }

        public ImeMode ImeMode { get; set; } = ImeMode.NoControl;

        public ValueType ValueType { get; set; }

        /// <summary>A number shows without grouping commas.</summary>
        public bool CommaOff { get; set; }

        /// <summary>The value is a string of digits: only digits are taken, leading zeros stay.</summary>
        public bool StringNum { get; set; }

        /// <summary>Full-width letters and digits typed are taken as half-width.</summary>
        public bool HalfNum { get; set; }

        /// <summary>Where the value sits; a cell of ValueType 標準 puts a number on the right and text on the left.</summary>
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleLeft;

        /// <summary>The user enters the field here (while its attribute lets them).</summary>
        public bool IsInput { get; set; } = true;

        /// <summary>A calculation writes the field: what the user types over it is marked UpdatedByUser, which the calculation keeps.</summary>
        public bool IsCalc { get; set; }

        /// <summary>The name of a control of the screen (laRadioGroup, laCheckBox, laComboBox, laTextBox) that shows the field instead of a text box.</summary>
        public string ControlName { get; set; }

        /// <summary>The values of the choices of a radio group, combo box (its list) or check box (off, on), in order; none: the choice's index.</summary>
        public string[] Items { get; set; }

        /// <summary>The Row that shows the cell.</summary>
        public Row Row
        {
            get { return owner; }
            internal set { owner = value; }
        }

        /// <summary>The detail-row column of the cell (C5 of M00381_D_1_C5), or null for a field of the data set.</summary>
        public string Column
        {
            get
            {
                int at = FieldName == null ? -1 : FieldName.IndexOf("_D_", StringComparison.Ordinal);
                if (at < 0) return null;
                string[] parts = FieldName.Substring(at + 3).Split('_');
                return parts.Length == 2 ? parts[1] : null;
            }
        }

        /// <summary>The detail-row table of the cell (M003811 of M00381_D_1_C5), or null for a field of the data set.</summary>
        public string TableName
        {
            get
            {
                if (Column == null) return null;
                int at = FieldName.IndexOf("_D_", StringComparison.Ordinal);
                return FieldName.Substring(0, at) + FieldName.Substring(at + 3).Split('_')[0];
            }
        }
    }
}
