using System;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>One input cell of a Row: the field it shows and its input rules.</summary>
    [Serializable]
    public partial class Cell
    {
        /// <summary>The most half-width bytes (or digits) the cell takes; 0 for no limit.</summary>
        public int MaxInt { get; set; }
    }
}
