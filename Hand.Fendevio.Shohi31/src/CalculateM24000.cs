/*
 * Fills the computed fields of form M24000 in a DataManager from values held under other form
 * keys. Calculate sets an era name and a numeric era code, copies figures from M21000, M23000 and
 * M22000, then builds sums, differences, totals and amounts divided by 1.08 or 1.1. Later
 * statements read fields that earlier ones write, so their order must be kept.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using gc = Hand.Fendevio.FendevioCommon2.CommonUtility.GengoShort;

namespace Hand.Fendevio.Shohi31
{
    class CalculateM24000 : ICalculate
    {
        public string FormName
        {
            get
            {
                return "M24000";
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["M24000_T_3_1_2"].S = D["K01000_T_1_1_61"].S;

            // Enum.GetName returns member names as strings, so only text that exactly equals a
            // member name selects code 5 or 4. Any other text, including empty, gives 0.
            string s3 = Enum.GetName(typeof(gc), gc.平成);
            string s2 = Enum.GetName(typeof(gc), gc.令和);
            if (D["M24000_T_3_1_2"].S == s2)
            {
                D["M24000_T_3_1_1"].C = 5;
            }
            else if (D["M24000_T_3_1_2"].S == s3)
            {
                D["M24000_T_3_1_1"].C = 4;
            }
            else
            {
                D["M24000_T_3_1_1"].C = 0;
            }

            D["M24000_T_3_1_3"].C = D["X_KAZEIKIKANTOyy"].C;


            // The source forms keep these figures under middle indices 3 to 6, which M24000 stores
            // under 1 to 4. M23000 and M22000 take their last index 4.
            D["M24000_T_1_1_1"].C = D["M21000_T_1_3_1"].C;
            D["M24000_T_1_2_1"].C = D["M21000_T_1_4_1"].C;
            D["M24000_T_1_3_1"].C = D["M21000_T_1_5_1"].C;
            D["M24000_T_1_4_1"].C = D["M21000_T_1_6_1"].C;
            D["M24000_T_1_1_2"].C = D["M23000_T_1_3_4"].C;
            D["M24000_T_1_2_2"].C = D["M23000_T_1_4_4"].C;
            D["M24000_T_1_3_2"].C = D["M23000_T_1_5_4"].C;
            D["M24000_T_1_4_2"].C = D["M23000_T_1_6_4"].C;
            D["M24000_T_1_1_3"].C = D["M22000_T_1_3_4"].C;
            D["M24000_T_1_2_3"].C = D["M22000_T_1_4_4"].C;
            D["M24000_T_1_3_3"].C = D["M22000_T_1_5_4"].C;
            D["M24000_T_1_4_3"].C = D["M22000_T_1_6_4"].C;
            // Entry 1 of columns 4, 5, 7 and 8 is the sum of entries 2 to 4. These sums come
            // before the column 6 and 9 differences, so those differences see current totals.
            D["M24000_T_1_1_4"].C = D["M24000_T_1_2_4"].C + D["M24000_T_1_3_4"].C + D["M24000_T_1_4_4"].C;
            D["M24000_T_1_1_5"].C = D["M24000_T_1_2_5"].C + D["M24000_T_1_3_5"].C + D["M24000_T_1_4_5"].C;
            D["M24000_T_1_1_6"].C = D["M24000_T_1_1_4"].C - D["M24000_T_1_1_5"].C;
            D["M24000_T_1_2_6"].C = D["M24000_T_1_2_4"].C - D["M24000_T_1_2_5"].C;
            D["M24000_T_1_3_6"].C = D["M24000_T_1_3_4"].C - D["M24000_T_1_3_5"].C;
            D["M24000_T_1_4_6"].C = D["M24000_T_1_4_4"].C - D["M24000_T_1_4_5"].C;
            D["M24000_T_1_1_7"].C = D["M24000_T_1_2_7"].C + D["M24000_T_1_3_7"].C + D["M24000_T_1_4_7"].C;
            D["M24000_T_1_1_8"].C = D["M24000_T_1_2_8"].C + D["M24000_T_1_3_8"].C + D["M24000_T_1_4_8"].C;
            D["M24000_T_1_1_9"].C = D["M24000_T_1_1_7"].C - D["M24000_T_1_1_8"].C;
            D["M24000_T_1_2_9"].C = D["M24000_T_1_2_7"].C - D["M24000_T_1_2_8"].C;
            D["M24000_T_1_3_9"].C = D["M24000_T_1_3_7"].C - D["M24000_T_1_3_8"].C;
            D["M24000_T_1_4_9"].C = D["M24000_T_1_4_7"].C - D["M24000_T_1_4_8"].C;
            // Column 10 totals columns 1, 2, 3, 6 and 9 for each entry, so it must follow all the
            // lines above.
            D["M24000_T_1_1_10"].C = D["M24000_T_1_1_1"].C + D["M24000_T_1_1_2"].C + D["M24000_T_1_1_3"].C + D["M24000_T_1_1_6"].C + D["M24000_T_1_1_9"].C;
            D["M24000_T_1_2_10"].C = D["M24000_T_1_2_1"].C + D["M24000_T_1_2_2"].C + D["M24000_T_1_2_3"].C + D["M24000_T_1_2_6"].C + D["M24000_T_1_2_9"].C;
            D["M24000_T_1_3_10"].C = D["M24000_T_1_3_1"].C + D["M24000_T_1_3_2"].C + D["M24000_T_1_3_3"].C + D["M24000_T_1_3_6"].C + D["M24000_T_1_3_9"].C;
            D["M24000_T_1_4_10"].C = D["M24000_T_1_4_1"].C + D["M24000_T_1_4_2"].C + D["M24000_T_1_4_3"].C + D["M24000_T_1_4_6"].C + D["M24000_T_1_4_9"].C;
            // Entry 1 of columns 11 to 13 is an input added to a column 10 total. The sum is
            // divided by 1.08 (columns 11 and 12) or 1.1 (column 13) and passed to
            // Utility.RoundDown with 0 places, e.g. 1080 / 1.08 = 1000.
            D["M24000_T_1_2_11"].C = D["M24000_T_1_2_10"].C + D["M24000_T_1_1_11"].C;
            D["M24000_T_1_3_11"].C = Utility.RoundDown(D["M24000_T_1_2_11"].C / 1.08m, 0);
            D["M24000_T_1_2_12"].C = D["M24000_T_1_3_10"].C + D["M24000_T_1_1_12"].C;
            D["M24000_T_1_3_12"].C = Utility.RoundDown(D["M24000_T_1_2_12"].C / 1.08m, 0);
            D["M24000_T_1_2_13"].C = D["M24000_T_1_4_10"].C + D["M24000_T_1_1_13"].C;
            D["M24000_T_1_3_13"].C = Utility.RoundDown(D["M24000_T_1_2_13"].C / 1.1m, 0);

        }
    }
}
