using System;

namespace Hand.Fendevio.Lambda
{
    /// <summary>The calculation of one form: recomputes its dependent fields from the data set.</summary>
    public interface ICalculate
    {
        string FormName { get; }

        void Calculate(DataManager D, EventArgs eventArgs_);
    }
}
