/*
 * Sets field 1 of form T25000 to 5 or 0 by whether field 2's C is nonzero, and fills six numeric
 * fields from text fields 32 to 37 through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT25000 : ICalculate
    {
        public String FormName { get { return "T25000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T25000_T_1_1_1"].C = D["T25000_T_1_1_2"].C != 0 ? 5 : 0;
            // Inputs 32 to 37 map in order onto fields 5, 9, 13, 17, 22 and 26.
            D["T25000_T_1_1_5"].C = Utility.GengoNo(D["T25000_T_1_1_32"].S);
            D["T25000_T_1_1_9"].C = Utility.GengoNo(D["T25000_T_1_1_33"].S);
            D["T25000_T_1_1_13"].C = Utility.GengoNo(D["T25000_T_1_1_34"].S);
            D["T25000_T_1_1_17"].C = Utility.GengoNo(D["T25000_T_1_1_35"].S);
            D["T25000_T_1_1_22"].C = Utility.GengoNo(D["T25000_T_1_1_36"].S);
            D["T25000_T_1_1_26"].C = Utility.GengoNo(D["T25000_T_1_1_37"].S);
        }
    }
}
