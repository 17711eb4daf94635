/*
 * Sets field 1 of form T08000 to 5 or 0 by whether field 2's C is nonzero, fills field 5 from
 * field 22 through Utility.GengoNo, and codes the choice in field 12 into field 13.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT08000 : ICalculate
    {
        public String FormName { get { return "T08000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["T08000_T_1_1_1"].C = D["T08000_T_1_1_2"].C != 0 ? 5 : 0;
            D["T08000_T_1_1_5"].C = Utility.GengoNo(D["T08000_T_1_1_22"].S);
            // 設立合併 gives 1, 吸収合併 gives 2, and any other text gives 0, so field 13 is reset
            // whenever the text matches neither.
            switch (D["T08000_T_1_1_12"].S)
            {
                case "設立合併":
                    D["T08000_T_1_1_13"].C = 1;
                    break;
                case "吸収合併":
                    D["T08000_T_1_1_13"].C = 2;
                    break;
                default:
                    D["T08000_T_1_1_13"].C = 0;
                    break;
            }
        }
    }
}
