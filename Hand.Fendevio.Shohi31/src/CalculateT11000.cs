/*
 * Sets field 1 of form T11000 to 5 or 0 by whether field 2's C is nonzero, and fills field 5 from
 * field 32 through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT11000 : ICalculate
    {
        public String FormName { get { return "T11000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T11000_T_1_1_1"].C = D["T11000_T_1_1_2"].C != 0 ? 5 : 0;
            D["T11000_T_1_1_5"].C = Utility.GengoNo(D["T11000_T_1_1_32"].S);
        }
    }
}
