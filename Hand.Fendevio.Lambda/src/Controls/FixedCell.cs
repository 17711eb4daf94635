using System;
using System.ComponentModel;
using System.Drawing;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>A fixed text of a Row (a caption); Location and Size count in the Row's grid as a Cell's do.</summary>
    [Serializable]
    [TypeConverter(typeof(FixedCellConverter))]
    public class FixedCell
    {
        public string Text { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; } = new Size(16, 1);

        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleLeft;
    }
}
