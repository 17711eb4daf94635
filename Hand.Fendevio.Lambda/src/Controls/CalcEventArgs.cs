using System;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>An entry about to be written: the field, its new value (the data set still holds the old one).</summary>
    public class CalcEventArgs : EventArgs
    {
        public CalcEventArgs(string fno, string value)
        {
            FNo = fno;
            Value = value;
        }

        public string FNo { get; }

        public string Value { get; }

        /// <summary>Set by the screen to drop the entry: nothing is written and the cell shows the data again.</summary>
        public bool Handled { get; set; }
    }
}
