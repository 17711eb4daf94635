/*
 * Sets field 1 of form T06000 to 5 when field 2's C is nonzero and to 0 otherwise, then fills
 * fields 5 and 9 from fields 22 and 23 through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT06000 : ICalculate
    {
        public String FormName { get { return "T06000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T06000_T_1_1_1"].C = D["T06000_T_1_1_2"].C != 0 ? 5 : 0;
            D["T06000_T_1_1_5"].C = Utility.GengoNo(D["T06000_T_1_1_22"].S);
            D["T06000_T_1_1_9"].C = Utility.GengoNo(D["T06000_T_1_1_23"].S);
        }
    }
}
