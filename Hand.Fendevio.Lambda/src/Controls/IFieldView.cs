namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>A control that shows a cell of a Row: the Row binds it to the cell and has it redraw.</summary>
    internal interface IFieldView
    {
        Cell Cell { get; set; }

        /// <summary>The detail row (of the page) the control shows; 0 for a field of the data set.</summary>
        int CurrentRecordNum { get; set; }

        /// <summary>The field shown (null for a detail-row cell).</summary>
        DataItem DataItem { get; set; }

        /// <summary>Shows the value and the state of the field.</summary>
        void ReDraw();
    }
}
