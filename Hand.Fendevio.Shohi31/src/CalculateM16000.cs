/*
 * Builds the M16000 period table from the M15000 rows and S03000 amounts that
 * CalculateS03000.Calculate writes. For each of rows 1 to 11, it copies the start and end era,
 * year, month and day, and fills columns 8 and 9 unless the row's column-7 checkbox protects them.
 * It then sums columns 8 and 9 into column 10, and writes row 12 as the column totals. The first
 * loop sets the field attributes and the second loop reads them to decide which cells it may
 * overwrite, so the two loops must stay in this order.
 */
using System;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateM16000 : ICalculate
    {
        public CalculateM16000()
        {
        }

        public string FormName
        {
            get { return "M16000"; }
        }

        /// <summary>
        /// 計算式を実行します。
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            string calendarCode = "";

            // 集計データ入力フィールド属性を設定する
            for (int i = 0; i <= 10; i++)
            {
                // Row keys run from 1 to 11; row 12 is kept for the totals at the end of the
                // method.
                calendarCode = Convert.ToString(1 + i);
                // 課税期間行データのチェックボックス情報によって入力フィールド属性を設定する
                if (D["M16000_T_1_" + calendarCode + "_7"].C == 1)
                {
                    //有効
                    SetFieldAttribute(D["M16000_T_1_" + calendarCode + "_8"], FieldAttribute.Protect);
                    SetFieldAttribute(D["M16000_T_1_" + calendarCode + "_9"], FieldAttribute.Protect);
                }
                else
                {
                    //無効
                    SetFieldAttribute(D["M16000_T_1_" + calendarCode + "_8"], FieldAttribute.Normal);
                    // This asks for Normal, but SetFieldAttribute leaves a ReadOnly cell
                    // unchanged, so such a cell is still skipped by the recalculation below.
                    SetFieldAttribute(D["M16000_T_1_" + calendarCode + "_9"], FieldAttribute.Normal);
                }
            }

            // 課税期間行データを統合する
            for (int i = 0; i <= 10; i++)
            {
                calendarCode = Convert.ToString(1 + i);
                
                // Column mapping from the M15000 row: 13 and 14 go to 11 and 12 as era-name text,
                // start year, month and day go from 2, 3 and 4 to 1, 2 and 3, and end year, month
                // and day go from 6, 7 and 8 to 4, 5 and 6.
                D["M16000_T_1_" + calendarCode + "_11"].S = D["M15000_T_2_" + calendarCode + "_13"].S;
                D["M16000_T_1_" + calendarCode + "_1"].C = D["M15000_T_2_" + calendarCode + "_2"].C;
                D["M16000_T_1_" + calendarCode + "_2"].C = D["M15000_T_2_" + calendarCode + "_3"].C;
                D["M16000_T_1_" + calendarCode + "_3"].C = D["M15000_T_2_" + calendarCode + "_4"].C;
                D["M16000_T_1_" + calendarCode + "_12"].S = D["M15000_T_2_" + calendarCode + "_14"].S;
                D["M16000_T_1_" + calendarCode + "_4"].C = D["M15000_T_2_" + calendarCode + "_6"].C;
                D["M16000_T_1_" + calendarCode + "_5"].C = D["M15000_T_2_" + calendarCode + "_7"].C;
                D["M16000_T_1_" + calendarCode + "_6"].C = D["M15000_T_2_" + calendarCode + "_8"].C;

                // Only cells still Normal after the first loop are recomputed. A row whose start
                // year is 0 gets 0, and every other row gets the same S03000 amount, while
                // protected cells keep whatever value they already hold.
                if (D["M16000_T_1_" + calendarCode + "_8"].A == FieldAttribute.Normal)
                {
                    D["M16000_T_1_" + calendarCode + "_8"].C = (D["M16000_T_1_" + calendarCode + "_1"].C == 0) ? 0 : D["S03000_T_1_1_20"].C;
                }
                if (D["M16000_T_1_" + calendarCode + "_9"].A == FieldAttribute.Normal)
                {
                    D["M16000_T_1_" + calendarCode + "_9"].C = (D["M16000_T_1_" + calendarCode + "_1"].C == 0) ? 0 : D["S03000_T_1_1_21"].C;
                }

                // This is summed after columns 8 and 9 may have been recomputed, so it reflects
                // their current values.
                D["M16000_T_1_" + calendarCode + "_10"].C = D["M16000_T_1_" + calendarCode + "_8"].C + D["M16000_T_1_" + calendarCode + "_9"].C;
            }

            //課税期間行データの列統合
            D["M16000_T_1_12_8"].C = D["M16000_T_1_1_8"].C + D["M16000_T_1_2_8"].C + D["M16000_T_1_3_8"].C + D["M16000_T_1_4_8"].C + D["M16000_T_1_5_8"].C + D["M16000_T_1_6_8"].C + D["M16000_T_1_7_8"].C + D["M16000_T_1_8_8"].C + D["M16000_T_1_9_8"].C + D["M16000_T_1_10_8"].C + D["M16000_T_1_11_8"].C;
            D["M16000_T_1_12_9"].C = D["M16000_T_1_1_9"].C + D["M16000_T_1_2_9"].C + D["M16000_T_1_3_9"].C + D["M16000_T_1_4_9"].C + D["M16000_T_1_5_9"].C + D["M16000_T_1_6_9"].C + D["M16000_T_1_7_9"].C + D["M16000_T_1_8_9"].C + D["M16000_T_1_9_9"].C + D["M16000_T_1_10_9"].C + D["M16000_T_1_11_9"].C;
            D["M16000_T_1_12_10"].C = D["M16000_T_1_1_10"].C + D["M16000_T_1_2_10"].C + D["M16000_T_1_3_10"].C + D["M16000_T_1_4_10"].C + D["M16000_T_1_5_10"].C + D["M16000_T_1_6_10"].C + D["M16000_T_1_7_10"].C + D["M16000_T_1_8_10"].C + D["M16000_T_1_9_10"].C + D["M16000_T_1_10_10"].C + D["M16000_T_1_11_10"].C;
        }

        /// <summary>
        /// 指定フィールドのフィールド属性を設定する
        /// （読み取り専用属性が設定されている入力フィールドは、通常属性へは変更しません）
        /// </summary>
        private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_)
        {
            // 読み取りのみの場合は処理を終了する
            if (Item_.A == FieldAttribute.ReadOnly && Value_ == FieldAttribute.Normal)
            {
                // Returning here keeps a ReadOnly field from becoming editable; a request for
                // Protect still passes and replaces ReadOnly.
                return;
            }

            Item_.A = Value_;
        }
    }
}
