/*
 * Sets field 1 of form T12000 to 5 or 0 by whether field 2's C is nonzero, and fills fields 9 and
 * 14 from fields 10 and 22 through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT12000 : ICalculate
    {
        public String FormName { get { return "T12000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T12000_T_1_1_1"].C = D["T12000_T_1_1_2"].C != 0 ? 5 : 0;
            D["T12000_T_1_1_9"].C = Utility.GengoNo(D["T12000_T_1_1_10"].S);
            D["T12000_T_1_1_14"].C = Utility.GengoNo(D["T12000_T_1_1_22"].S);
        }
    }
}
