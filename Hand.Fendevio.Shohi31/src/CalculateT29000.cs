/*
 * Sets field 1 of form T29000 to 5 or 0 by whether field 2's C is nonzero, and fills fields 8 and
 * 12 from fields 22 and 23 through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT29000 : ICalculate
    {
        public String FormName { get { return "T29000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T29000_T_1_1_1"].C = D["T29000_T_1_1_2"].C != 0 ? 5 : 0;
            D["T29000_T_1_1_8"].C = Utility.GengoNo(D["T29000_T_1_1_22"].S);
            D["T29000_T_1_1_12"].C = Utility.GengoNo(D["T29000_T_1_1_23"].S);
        }
    }
}
