/*
 * Sets field 1 of form T13000 to 5 or 0 by whether field 2's C is nonzero, then fills one field of
 * table 1 and two of table 4 through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT13000 : ICalculate
    {
        public String FormName { get { return "T13000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T13000_T_1_1_1"].C = D["T13000_T_1_1_2"].C != 0 ? 5 : 0;
            D["T13000_T_1_1_9"].C = Utility.GengoNo(D["T13000_T_1_1_22"].S);
            // Table 4 fields read only table 4 inputs, 11 and 12.
            D["T13000_T_4_1_1"].C = Utility.GengoNo(D["T13000_T_4_1_11"].S);
            D["T13000_T_4_1_5"].C = Utility.GengoNo(D["T13000_T_4_1_12"].S);
        }
    }
}
