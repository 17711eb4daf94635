/*
 * Turns the text choices in tables 1 to 3 of form T04000 into numeric codes and fills two fields
 * of table 4 from Utility.GengoNo, reading and writing only through the DataManager passed to
 * Calculate. Every branch writes its target, so each code is rewritten on every call and follows
 * the current text.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateT04000 : ICalculate
    {
        /// <summary>
        /// Every key Calculate reads or writes begins with this same name.
        /// </summary>
        public String FormName { get { return "T04000"; } }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // １表
            switch (D["T04000_T_1_1_1"].S)
            {
                // Only the exact texts 有 and 無 match; any other text lands in default and sets 0.
                case "有":
                    D["T04000_T_1_1_2"].C = 1;
                    break;
                case "無":
                    D["T04000_T_1_1_2"].C = 2;
                    break;
                default:
                    D["T04000_T_1_1_2"].C = 0;
                    break;
            }

            // ２表
            switch (D["T04000_T_2_1_1"].S)
            {
                case "設立合併":
                    D["T04000_T_2_1_2"].C = 1;
                    break;
                case "吸収合併":
                    D["T04000_T_2_1_2"].C = 2;
                    break;
                default:
                    D["T04000_T_2_1_2"].C = 0;
                    break;
            }

            // ３表
            switch (D["T04000_T_3_1_1"].S)
            {
                // Four choices map to 1 through 4 in the order listed; for example, 事後設立 gives 3.
                case "新設分割":
                    D["T04000_T_3_1_2"].C = 1;
                    break;
                case "現物出資":
                    D["T04000_T_3_1_2"].C = 2;
                    break;
                case "事後設立":
                    D["T04000_T_3_1_2"].C = 3;
                    break;
                case "吸収分割":
                    D["T04000_T_3_1_2"].C = 4;
                    break;
                default:
                    D["T04000_T_3_1_2"].C = 0;
                    break;
            }

            // ４表
            D["T04000_T_4_1_1"].C = Utility.GengoNo(D["T04000_T_4_1_12"].S);
            D["T04000_T_4_1_5"].C = Utility.GengoNo(D["T04000_T_4_1_13"].S);
        }
    }
}
