/*
 * Sets field 1 of form T07000 to 5 or 0 by whether field 2's C is nonzero, fills field 5 from
 * field 32 through Utility.GengoNo, and codes the choice in field 12 into field 13.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT07000 : ICalculate
    {
        public String FormName { get { return "T07000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T07000_T_1_1_1"].C = D["T07000_T_1_1_2"].C != 0 ? 5 : 0;
            D["T07000_T_1_1_5"].C = Utility.GengoNo(D["T07000_T_1_1_32"].S);
            // 有 gives 1, 無 gives 2, and any other text gives 0.
            switch (D["T07000_T_1_1_12"].S)
            {
                case "有":
                    D["T07000_T_1_1_13"].C = 1;
                    break;
                case "無":
                    D["T07000_T_1_1_13"].C = 2;
                    break;
                default:
                    D["T07000_T_1_1_13"].C = 0;
                    break;
            }
        }
    }
}
