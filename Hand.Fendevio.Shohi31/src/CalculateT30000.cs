/*
 * Sets field 1 of form T30000 to 5 or 0 by whether field 2's C is nonzero, and fills fields 7, 11
 * and 15 from fields 22, 23 and 24 through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT30000 : ICalculate
    {
        public String FormName { get { return "T30000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T30000_T_1_1_1"].C = D["T30000_T_1_1_2"].C != 0 ? 5 : 0;
            D["T30000_T_1_1_7"].C = Utility.GengoNo(D["T30000_T_1_1_22"].S);
            D["T30000_T_1_1_11"].C = Utility.GengoNo(D["T30000_T_1_1_23"].S);
            D["T30000_T_1_1_15"].C = Utility.GengoNo(D["T30000_T_1_1_24"].S);
        }
    }
}
