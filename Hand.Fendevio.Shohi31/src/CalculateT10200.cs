/*
 * Sets field 1 of form T10200 to 5 or 0 by whether field 2's C is nonzero, fills fields 5, 10 and
 * 21 from fields 32, 33 and 34 through Utility.GengoNo, and codes the choice in field 19 into
 * field 20.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT10200 : ICalculate
    {
        public String FormName { get { return "T10200"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T10200_T_1_1_1"].C = D["T10200_T_1_1_2"].C != 0 ? 5 : 0;
            D["T10200_T_1_1_5"].C = Utility.GengoNo(D["T10200_T_1_1_32"].S);
            D["T10200_T_1_1_10"].C = Utility.GengoNo(D["T10200_T_1_1_33"].S);
            // 有 gives 1, 無 gives 2, and any other text gives 0; field 21 below does not depend on
            // this result.
            switch (D["T10200_T_1_1_19"].S)
            {
                case "有":
                    D["T10200_T_1_1_20"].C = 1;
                    break;
                case "無":
                    D["T10200_T_1_1_20"].C = 2;
                    break;
                default:
                    D["T10200_T_1_1_20"].C = 0;
                    break;
            }
            D["T10200_T_1_1_21"].C = Utility.GengoNo(D["T10200_T_1_1_34"].S);
        }
    }
}
