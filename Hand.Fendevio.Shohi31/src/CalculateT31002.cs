/*
 * Sets field 1 of form T31002 to 5 or 0 by whether field 2's C is nonzero, and fills four numeric
 * fields from text fields 32 to 35 through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT31002 : ICalculate
    {
        public String FormName { get { return "T31002"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T31002_T_1_1_1"].C = D["T31002_T_1_1_2"].C != 0 ? 5 : 0;
            // Inputs 32 to 35 map in order onto fields 8, 12, 17 and 21.
            D["T31002_T_1_1_8"].C = Utility.GengoNo(D["T31002_T_1_1_32"].S);
            D["T31002_T_1_1_12"].C = Utility.GengoNo(D["T31002_T_1_1_33"].S);
            D["T31002_T_1_1_17"].C = Utility.GengoNo(D["T31002_T_1_1_34"].S);
            D["T31002_T_1_1_21"].C = Utility.GengoNo(D["T31002_T_1_1_35"].S);
        }
    }
}
