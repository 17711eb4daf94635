/*
 * Sets field 1 of form T33000 to 5 or 0 by whether field 2's C is nonzero, and fills fields 7, 11
 * and 15 from fields 32, 33 and 34 through Utility.GengoNo.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT33000 : ICalculate
    {
        public String FormName { get { return "T33000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T33000_T_1_1_1"].C = D["T33000_T_1_1_2"].C != 0 ? 5 : 0;
            D["T33000_T_1_1_7"].C = Utility.GengoNo(D["T33000_T_1_1_32"].S);
            D["T33000_T_1_1_11"].C = Utility.GengoNo(D["T33000_T_1_1_33"].S);
            D["T33000_T_1_1_15"].C = Utility.GengoNo(D["T33000_T_1_1_34"].S);
        }
    }
}
