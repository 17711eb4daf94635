using System.Drawing;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
    /// <summary>The confidential memo (親展メモ) of a data set: free text kept in the field MEMO00_T_1_1_1, never printed.</summary>
    public class Table_MEMO : FormMDIBase
    {
        public const string FieldName = "MEMO00_T_1_1_1";

        public Table_MEMO(DataManager dm)
            : base(dm, MemoRow())
        {
        }

        private static Row MemoRow()
        {
            var row = new Row { Location = new Point(1, 1) };
            row.Cells.Add(new Cell { FieldName = FieldName, Location = new Point(0, 0), Size = new Size(72, 24), ValueType = ValueType.算用数字_Ｌ, ImeMode = System.Windows.Forms.ImeMode.On });
            return row;
        }
    }
}
