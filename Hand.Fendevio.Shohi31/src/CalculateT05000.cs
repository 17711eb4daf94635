/*
 * Sets field 1 of form T05000 to 5 when field 2 holds a nonzero C value and to 0 otherwise, then
 * fills five numeric fields from paired text fields through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT05000 : ICalculate
    {
        public String FormName { get { return "T05000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T05000_T_1_1_1"].C = D["T05000_T_1_1_2"].C != 0 ? 5 : 0;
            // No line here reads a field another line writes, so these lines can run in any order.
            D["T05000_T_1_1_5"].C = Utility.GengoNo(D["T05000_T_1_1_32"].S);
            D["T05000_T_1_1_9"].C = Utility.GengoNo(D["T05000_T_1_1_33"].S);
            D["T05000_T_1_1_13"].C = Utility.GengoNo(D["T05000_T_1_1_34"].S);
            D["T05000_T_1_1_17"].C = Utility.GengoNo(D["T05000_T_1_1_35"].S);
            D["T05000_T_1_1_22"].C = Utility.GengoNo(D["T05000_T_1_1_36"].S);
        }
    }
}
