/*
 * Sets field 1 of form T14000 to 5 or 0 by whether field 2's C is nonzero, then fills one field of
 * table 1 and three of table 4 through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT14000 : ICalculate
    {
        public String FormName { get { return "T14000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T14000_T_1_1_1"].C = D["T14000_T_1_1_2"].C != 0 ? 5 : 0;
            D["T14000_T_1_1_9"].C = Utility.GengoNo(D["T14000_T_1_1_22"].S);
            // Table 4 fields 1, 5 and 9 read table 4 inputs 21, 22 and 23.
            D["T14000_T_4_1_1"].C = Utility.GengoNo(D["T14000_T_4_1_21"].S);
            D["T14000_T_4_1_5"].C = Utility.GengoNo(D["T14000_T_4_1_22"].S);
            D["T14000_T_4_1_9"].C = Utility.GengoNo(D["T14000_T_4_1_23"].S);
        }
    }
}
