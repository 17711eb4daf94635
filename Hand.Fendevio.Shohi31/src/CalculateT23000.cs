/*
 * Sets field 1 of form T23000 to 5 or 0 by whether field 2's C is nonzero, and fills fields 6 and
 * 10 from fields 22 and 23 through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT23000 : ICalculate
    {
        public String FormName { get { return "T23000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T23000_T_1_1_1"].C = D["T23000_T_1_1_2"].C != 0 ? 5 : 0;
            D["T23000_T_1_1_6"].C = Utility.GengoNo(D["T23000_T_1_1_22"].S);
            D["T23000_T_1_1_10"].C = Utility.GengoNo(D["T23000_T_1_1_23"].S);
        }
    }
}
