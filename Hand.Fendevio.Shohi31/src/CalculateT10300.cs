/*
 * Sets field 1 of form T10300 to 5 or 0 by whether field 2's C is nonzero, and fills four numeric
 * fields from four text fields through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT10300 : ICalculate
    {
        public String FormName { get { return "T10300"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T10300_T_1_1_1"].C = D["T10300_T_1_1_2"].C != 0 ? 5 : 0;
            D["T10300_T_1_1_5"].C = Utility.GengoNo(D["T10300_T_1_1_42"].S);
            D["T10300_T_1_1_9"].C = Utility.GengoNo(D["T10300_T_1_1_43"].S);
            // Fields 44 and 46 take their input from the next-numbered fields, 45 and 47.
            D["T10300_T_1_1_44"].C = Utility.GengoNo(D["T10300_T_1_1_45"].S);
            D["T10300_T_1_1_46"].C = Utility.GengoNo(D["T10300_T_1_1_47"].S);
        }
    }
}
