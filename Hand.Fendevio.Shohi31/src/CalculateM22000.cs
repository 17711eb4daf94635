/*
 * Fills in the derived cells of the M22000 form in a shared DataManager, with the same era and
 * year steps as the M21000 calculation and the same key layout, M22000_T_1_{column}_{row}. Rows 1
 * to 3 get their column 3 and column 1 sums first. Row 4 then totals those three rows in each of
 * columns 1 to 6. Later rows are filled the same way, row 14 totals rows 5 to 13, and row 15
 * subtracts row 14 from row 4 in column 1 only, so it must stay the final step.
 */
using System;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Implements ICalculate without fields; all state lives in the DataManager passed to
    /// Calculate.
    /// </summary>
    class CalculateM22000 : Hand.Fendevio.Lambda.ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// Matches the prefix of every key this class writes.
        /// </summary>
        public string FormName
        {
            get { return "M22000"; }
        }

        /// <summary>
        /// Row 4 sums rows 1 to 3 directly, so it must follow their column 1 and column 3 updates;
        /// column 1 values of 100, 200 and 300 give 600. Row 14 column 1 adds rows 5 to 13. Column
        /// 2 leaves out row 7, whose column 1 comes from column 3 alone. Columns 3 to 6 leave out
        /// rows 6, 8 and 9, whose column 1 comes from column 2 alone. With row 4 at 600 and row 14
        /// at 250, row 15 becomes 350; it can go negative since nothing clamps it. eventArgs_ is
        /// never read.
        /// </summary>
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, EventArgs eventArgs_)
        {
            //和暦
            D["M22000_T_3_1_2"].S = D["K01000_T_1_1_61"].S;
            //元号（令和）
            if (D["M22000_T_3_1_2"].S == Enum.GetName(typeof(FendevioCommon2.CommonUtility.GengoShort), FendevioCommon2.CommonUtility.GengoShort.R))
            {
                // Set when the copied string equals the Enum.GetName result for GengoShort.R; the
                // match is ordinal and case-sensitive.
                D["M22000_T_3_1_1"].C = 5;
            }
            else if (D["M22000_T_3_1_2"].S == Enum.GetName(typeof(FendevioCommon2.CommonUtility.GengoShort), FendevioCommon2.CommonUtility.GengoShort.H))
            {
                // Tried only after the R comparison fails.
                D["M22000_T_3_1_1"].C = 4;
            }
            else
            {
                // Every other string, including null, gives 0, so the code cell never keeps a
                // value from an earlier call.
                D["M22000_T_3_1_1"].C = 0;
            }
            //電子申告用年分令和表記
            D["M22000_T_3_1_3"].C = D["X_KAZEIKIKANTOyy"].C;
            //５－３
            D["M22000_T_1_3_1"].C = (D["M22000_T_1_4_1"].C +
                        D["M22000_T_1_5_1"].C + D["M22000_T_1_6_1"].C);

            //５－１
            D["M22000_T_1_1_1"].C = D["M22000_T_1_2_1"].C + D["M22000_T_1_3_1"].C;

            //６－３
            D["M22000_T_1_3_2"].C = (D["M22000_T_1_4_2"].C +
                        D["M22000_T_1_5_2"].C + D["M22000_T_1_6_2"].C);

            //６－１
            D["M22000_T_1_1_2"].C = D["M22000_T_1_2_2"].C + D["M22000_T_1_3_2"].C;

            //８－３
            D["M22000_T_1_3_3"].C = (D["M22000_T_1_4_3"].C +
                        D["M22000_T_1_5_3"].C + D["M22000_T_1_6_3"].C);

            //８－１
            D["M22000_T_1_1_3"].C = D["M22000_T_1_2_3"].C + D["M22000_T_1_3_3"].C;

            //９－１
            D["M22000_T_1_1_4"].C = D["M22000_T_1_1_1"].C + D["M22000_T_1_1_2"].C +
                                       D["M22000_T_1_1_3"].C;
            //９－２
            D["M22000_T_1_2_4"].C = D["M22000_T_1_2_1"].C + D["M22000_T_1_2_2"].C +
                                       D["M22000_T_1_2_3"].C;
            //９－３
            D["M22000_T_1_3_4"].C = D["M22000_T_1_3_1"].C + D["M22000_T_1_3_2"].C +
                                       D["M22000_T_1_3_3"].C;
            //９－４
            D["M22000_T_1_4_4"].C = D["M22000_T_1_4_1"].C + D["M22000_T_1_4_2"].C +
                                       D["M22000_T_1_4_3"].C;
            //９－５
            D["M22000_T_1_5_4"].C = D["M22000_T_1_5_1"].C + D["M22000_T_1_5_2"].C +
                                       D["M22000_T_1_5_3"].C;
            //９－６
            D["M22000_T_1_6_4"].C = D["M22000_T_1_6_1"].C + D["M22000_T_1_6_2"].C +
                                       D["M22000_T_1_6_3"].C;
            //１０－３
            D["M22000_T_1_3_5"].C = (D["M22000_T_1_4_5"].C +
                        D["M22000_T_1_5_5"].C + D["M22000_T_1_6_5"].C);

            //１０－１-５
            D["M22000_T_1_1_5"].C = D["M22000_T_1_2_5"].C + D["M22000_T_1_3_5"].C;

            //１０－１-６
            D["M22000_T_1_1_6"].C = D["M22000_T_1_2_6"].C;

            //１３－３
            D["M22000_T_1_3_7"].C = (D["M22000_T_1_4_7"].C +
                        D["M22000_T_1_5_7"].C + D["M22000_T_1_6_7"].C);

            //１３－１
            D["M22000_T_1_1_7"].C = D["M22000_T_1_3_7"].C;

            //１４－１
            D["M22000_T_1_1_8"].C = D["M22000_T_1_2_8"].C;

            //１５－１
            D["M22000_T_1_1_9"].C = D["M22000_T_1_2_9"].C;

            //１９－３
            D["M22000_T_1_3_10"].C = (D["M22000_T_1_4_10"].C +
                        D["M22000_T_1_5_10"].C + D["M22000_T_1_6_10"].C);

            //１９－１
            D["M22000_T_1_1_10"].C = D["M22000_T_1_2_10"].C + D["M22000_T_1_3_10"].C;

            //２０－３
            D["M22000_T_1_3_11"].C = (D["M22000_T_1_4_11"].C +
                        D["M22000_T_1_5_11"].C + D["M22000_T_1_6_11"].C);

            //２０－１
            D["M22000_T_1_1_11"].C = D["M22000_T_1_2_11"].C + D["M22000_T_1_3_11"].C;

            //２１－３
            D["M22000_T_1_3_12"].C = (D["M22000_T_1_4_12"].C +
                        D["M22000_T_1_5_12"].C + D["M22000_T_1_6_12"].C);

            //２１－１
            D["M22000_T_1_1_12"].C = D["M22000_T_1_2_12"].C + D["M22000_T_1_3_12"].C;

            //２２－３
            D["M22000_T_1_3_13"].C = (D["M22000_T_1_4_13"].C +
                        D["M22000_T_1_5_13"].C + D["M22000_T_1_6_13"].C);

            //２２－１
            D["M22000_T_1_1_13"].C = D["M22000_T_1_2_13"].C + D["M22000_T_1_3_13"].C;

            //第３１号様式
            //２３-１
            D["M22000_T_1_1_14"].C = D["M22000_T_1_1_5"].C + D["M22000_T_1_1_6"].C +
                                        D["M22000_T_1_1_7"].C + D["M22000_T_1_1_8"].C +
                                        D["M22000_T_1_1_9"].C + D["M22000_T_1_1_10"].C +
                                        D["M22000_T_1_1_11"].C + D["M22000_T_1_1_12"].C +
                                        D["M22000_T_1_1_13"].C;

            //２３-２
            D["M22000_T_1_2_14"].C = D["M22000_T_1_2_5"].C + D["M22000_T_1_2_6"].C +
                                        D["M22000_T_1_2_8"].C + D["M22000_T_1_2_9"].C +
                                        D["M22000_T_1_2_10"].C + D["M22000_T_1_2_11"].C +
                                        D["M22000_T_1_2_12"].C + D["M22000_T_1_2_13"].C;

            //２３-３
            D["M22000_T_1_3_14"].C = (D["M22000_T_1_3_5"].C + D["M22000_T_1_3_7"].C +
                        D["M22000_T_1_3_10"].C + D["M22000_T_1_3_11"].C +
                        D["M22000_T_1_3_12"].C + D["M22000_T_1_3_13"].C);

            //２３-４
            D["M22000_T_1_4_14"].C = (D["M22000_T_1_4_5"].C + D["M22000_T_1_4_7"].C +
                        D["M22000_T_1_4_10"].C + D["M22000_T_1_4_11"].C +
                        D["M22000_T_1_4_12"].C + D["M22000_T_1_4_13"].C);

            //２３-５
            D["M22000_T_1_5_14"].C = (D["M22000_T_1_5_5"].C + D["M22000_T_1_5_7"].C +
                        D["M22000_T_1_5_10"].C + D["M22000_T_1_5_11"].C +
                        D["M22000_T_1_5_12"].C + D["M22000_T_1_5_13"].C);

            //２３-６
            D["M22000_T_1_6_14"].C = (D["M22000_T_1_6_5"].C + D["M22000_T_1_6_7"].C +
                        D["M22000_T_1_6_10"].C + D["M22000_T_1_6_11"].C +
                        D["M22000_T_1_6_12"].C + D["M22000_T_1_6_13"].C);

            //２３-１
            D["M22000_T_1_1_15"].C = D["M22000_T_1_1_4"].C - D["M22000_T_1_1_14"].C;
        }

        #endregion

    }
}
