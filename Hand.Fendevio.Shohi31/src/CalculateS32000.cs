/*
 * Fills the S32000 form in D by copying values from other forms, choosing each source from two
 * switches held in K01000. When K01000_T_1_1_26 is 0, a row reads the H01100 or H01200 field.
 * Otherwise it reads the matching H04100 or H04200 field, or is set to 0 for some rows. Rows that
 * also test K01000_T_1_1_27 become 0 whenever it is nonzero, before 26 is consulted. Each row is
 * set independently of the other S32000 rows, and CalculateS31000 reads rows 1, 11 and 17 from
 * here.
 */
using System;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Keeps no state of its own; it reads and writes only through D.
    /// </summary>
    class CalculateS32000 : Hand.Fendevio.Lambda.ICalculate
    {
    #region ICalculate メンバ

        /// <summary>
        /// The returned name matches the S32000_ prefix of every key written below.
        /// </summary>
        public string FormName { get { return "S32000"; } }

        /// <summary>
        /// Every assignment is a plain copy or a literal 0. No arithmetic or rounding happens here,
        /// so values arrive in S32000 exactly as D holds them in the source forms.
        /// </summary>
        public void Calculate(Fendevio.Lambda.DataManager D, EventArgs eventArgs_)
        {
            // 'td-02  所得控除不足額合計額
            if (D["K01000_T_1_1_26"].C == 0)
            {
                // Row 1 is copied by CalculateS31000 into its row 1, so it holds whatever this
                // method last stored.
                D["S32000_T_1_1_1"].C = D["H01100_T_1_4_1"].C;
            }
            else
            {
                D["S32000_T_1_1_1"].C = D["H04100_T_1_4_1"].C;
            }

            // '--契約者１
            // 'td-03   所得控除不足額
            if (D["K01000_T_1_1_27"].C == 0)
            {
                // Every row that tests 27 makes the same three-way choice. A nonzero 27 gives 0
                // whatever 26 is. When 27 = 0, a 26 of 0 takes H01200 and any other 26 takes
                // H04200; for example, 27 = 0 and 26 = 1 copy H04200_T_1_1_10.
                if (D["K01000_T_1_1_26"].C == 0)
                {
                    D["S32000_T_1_1_2"].C = D["H01200_T_1_1_10"].C;
                }
                else
                {
                    D["S32000_T_1_1_2"].C = D["H04200_T_1_1_10"].C;
                }
            }
            else
            {
                D["S32000_T_1_1_2"].C = 0;
            }

            // 'td-03   所得控除額（うち社会保険料）
            if (D["K01000_T_1_1_27"].C == 0)
            {
                if (D["K01000_T_1_1_26"].C == 0)
                {
                    D["S32000_T_1_1_3"].C = D["H01200_T_1_2_10"].C;
                }
                else
                {
                    D["S32000_T_1_1_3"].C = D["H04200_T_1_2_10"].C;
                }
            }
            else
            {
                D["S32000_T_1_1_3"].C = 0;
            }

            // 'td-03   所得控除額（うち小規模企業共済等掛金）
            if (D["K01000_T_1_1_27"].C == 0)
            {
                if (D["K01000_T_1_1_26"].C == 0)
                {
                    D["S32000_T_1_1_4"].C = D["H01200_T_1_3_10"].C;
                }
                else
                {
                    D["S32000_T_1_1_4"].C = D["H04200_T_1_3_10"].C;
                }
            }
            else
            {
                D["S32000_T_1_1_4"].C = 0;
            }

            // '-----td-03  税額控除不足_社会保険料
            if (D["K01000_T_1_1_26"].C == 0)
            {
                D["S32000_T_1_1_5"].C = D["H01100_T_1_2_10"].C;
            }
            else
            {
                D["S32000_T_1_1_5"].C = D["H04100_T_1_2_10"].C;
            }

            // '-----td-03  税額控除不足_小規模企業共済等掛金
            if (D["K01000_T_1_1_26"].C == 0)
            {
                D["S32000_T_1_1_6"].C = D["H01100_T_1_3_10"].C;
            }
            else
            {
                D["S32000_T_1_1_6"].C = D["H04100_T_1_3_10"].C;
            }

            // '-----td-03  税額控除不足_世帯主等の特例控除額
            if (D["K01000_T_1_1_26"].C == 0)
            {
                D["S32000_T_1_1_7"].C = D["H01100_T_1_4_17"].C;
            }
            else
            {
                D["S32000_T_1_1_7"].C = D["H04100_T_1_4_17"].C;
            }

            // '-----td-03  所得控除不足額のうち２人以上で納付する国民健康保険料
            if (D["K01000_T_1_1_27"].C == 0)
            {
                if (D["K01000_T_1_1_26"].C == 0)
                {
                    // This row has no H04200 source. With 27 = 0, a nonzero 26 still gives 0, so
                    // only 26 = 0 together with 27 = 0 copies a value.
                    D["S32000_T_1_1_8"].C = D["H01200_T_1_3_16"].C;
                }
                else
                {
                    D["S32000_T_1_1_8"].C = 0;
                }
            }
            else
            {
                D["S32000_T_1_1_8"].C = 0;
            }

            // '-----所得控除額のうち２人以上で納付する国民健康保険料
            if (D["K01000_T_1_1_26"].C == 0)
            {
                // Rows 9, 10 and 19 have no alternative source, so any nonzero 26 sets them to 0.
                D["S32000_T_1_1_9"].C = D["H01100_T_1_3_16"].C;
            }
            else
            {
                D["S32000_T_1_1_9"].C = 0;
            }

            // '-----所得控除不足額のうち世帯主等の特例控除額
            if (D["K01000_T_1_1_26"].C == 0)
            {
                D["S32000_T_1_1_10"].C = D["H01100_T_1_4_18"].C;
            }
            else
            {
                D["S32000_T_1_1_10"].C = 0;
            }


            // '--契約者２
            // '親族のみを納税者とした場合などの控除不足額
            // 'td-03   所得控除不足額
            if (D["K01000_T_1_1_26"].C == 0)
            {
                // Row 11 becomes row 2 of CalculateS31000, which copies it without any further
                // check.
                D["S32000_T_1_1_11"].C = D["H01100_T_1_4_2"].C;
            }
            else
            {
                D["S32000_T_1_1_11"].C = D["H04100_T_1_4_2"].C;
            }

            // '-----td-06  所得控除不足額
            if (D["K01000_T_1_1_27"].C == 0)
            {
                if (D["K01000_T_1_1_26"].C == 0)
                {
                    D["S32000_T_1_1_12"].C = D["H01200_T_1_1_2"].C;
                }
                else
                {
                    D["S32000_T_1_1_12"].C = D["H04200_T_1_1_2"].C;
                }
            }
            else
            {
                D["S32000_T_1_1_12"].C = 0;
            }

            // '-----td-06  所得控除額（うち社会保険料）
            if (D["K01000_T_1_1_27"].C == 0)
            {
                if (D["K01000_T_1_1_26"].C == 0)
                {
                    D["S32000_T_1_1_13"].C = D["H01200_T_1_2_2"].C;
                }
                else
                {
                    D["S32000_T_1_1_13"].C = D["H04200_T_1_2_2"].C;
                }
            }
            else
            {
                D["S32000_T_1_1_13"].C = 0;
            }

            // '-----td-06  所得控除額（うち小規模企業共済等掛金）
            if (D["K01000_T_1_1_27"].C == 0)
            {
                if (D["K01000_T_1_1_26"].C == 0)
                {
                    D["S32000_T_1_1_14"].C = D["H01200_T_1_3_2"].C;
                }
                else
                {
                    D["S32000_T_1_1_14"].C = D["H04200_T_1_3_2"].C;
                }
            }
            else
            {
                D["S32000_T_1_1_14"].C = 0;
            }


            // '-----td-06  税額控除不足_社会保険料
            if (D["K01000_T_1_1_26"].C == 0)
            {
                D["S32000_T_1_1_15"].C = D["H01100_T_1_2_2"].C;
            }
            else
            {
                D["S32000_T_1_1_15"].C = D["H04100_T_1_2_2"].C;
            }

            // '-----td-06  税額控除不足_小規模企業共済等掛金
            if (D["K01000_T_1_1_26"].C == 0)
            {
                D["S32000_T_1_1_16"].C = D["H01100_T_1_3_2"].C;
            }
            else
            {
                D["S32000_T_1_1_16"].C = D["H04100_T_1_3_2"].C;
            }

            // '-----td-08  所得控除不足額
            if (D["K01000_T_1_1_26"].C == 0)
            {
                // Row 17 becomes row 6 of CalculateS31000.
                D["S32000_T_1_1_17"].C = D["H01100_T_1_4_5"].C;
            }
            else
            {
                D["S32000_T_1_1_17"].C = D["H04100_T_1_4_5"].C;
            }

            // '-----td-09  所得控除不足額
            if (D["K01000_T_1_1_26"].C == 0)
            {
                D["S32000_T_1_1_18"].C = D["H01100_T_1_4_19"].C;
            }
            else
            {
                D["S32000_T_1_1_18"].C = D["H04100_T_1_4_5"].C;
            }

            // '-----所得控除不足額のうち世帯主等の特例控除額が世帯主以外分
            if (D["K01000_T_1_1_26"].C == 0)
            {
                D["S32000_T_1_1_19"].C = D["H01100_T_1_4_20"].C;
            }
            else
            {
                D["S32000_T_1_1_19"].C = 0;
            }

            // '[G] 生命保険料  又は介護医療保険料  又は旧個人年金保険料の税額控除額
            if (D["K01000_T_1_1_26"].C == 0)
            {
                // CalculateS31000 reads H01100_T_1_4_13 directly for its rows 17 and 18, without
                // this switch on 26.
                D["S32000_T_1_1_20"].C = D["H01100_T_1_4_13"].C;
            }
            else
            {
                D["S32000_T_1_1_20"].C = D["H04100_T_1_4_13"].C;
            }

            // '-----甲欄のうち日本国内に住所がない親族の該当人数欄の人数
            if (D["K01000_T_1_1_27"].C == 0)
            {
                if (D["K01000_T_1_1_26"].C == 0)
                {
                    D["S32000_T_1_1_21"].C = D["H01200_T_1_2_13"].C;
                }
                else
                {
                    D["S32000_T_1_1_21"].C = D["H04200_T_1_2_13"].C;
                }
            }
            else
            {
                D["S32000_T_1_1_21"].C = 0;
            }

            // '-----乙欄又は丙欄の「配偶者特別控除」欄の人数
            if (D["K01000_T_1_1_27"].C == 0)
            {
                if (D["K01000_T_1_1_26"].C == 0)
                {
                    D["S32000_T_1_1_22"].C = D["H01200_T_1_3_13"].C;
                }
                else
                {
                    D["S32000_T_1_1_22"].C = D["H04200_T_1_3_13"].C;
                }
            }
            else
            {
                D["S32000_T_1_1_22"].C = 0;
            }

            // '-----甲欄の「配偶者を含む控除対象親族の数」欄の人数
            if (D["K01000_T_1_1_26"].C == 0)
            {
                // Row 23 tests only 26. Unlike rows 21 and 22, it is not zeroed by a nonzero 27.
                D["S32000_T_1_1_23"].C = D["H01100_T_1_3_13"].C;
            }
            else
            {
                D["S32000_T_1_1_23"].C = D["H04100_T_1_3_13"].C;
            }
            return;
        }

    #endregion
    }
}
