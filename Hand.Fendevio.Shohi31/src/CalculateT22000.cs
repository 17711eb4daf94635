/*
 * Sets field 1 of form T22000 to 5 or 0 by whether field 2's C is nonzero, and fills fields 9 and
 * 13 from fields 22 and 23 through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT22000 : ICalculate
    {
        public String FormName { get { return "T22000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T22000_T_1_1_1"].C = D["T22000_T_1_1_2"].C != 0 ? 5 : 0;
            D["T22000_T_1_1_9"].C = Utility.GengoNo(D["T22000_T_1_1_22"].S);
            D["T22000_T_1_1_13"].C = Utility.GengoNo(D["T22000_T_1_1_23"].S);
        }
    }
}
