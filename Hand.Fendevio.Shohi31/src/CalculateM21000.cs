/*
 * Fills in the derived cells of the M21000 form held in a shared DataManager. It reads entered
 * cells and writes the results back into the same store. Keys follow the pattern
 * M21000_T_1_{column}_{row}. The method first copies an era string from a K01000 cell and turns it
 * into a numeric code, then copies a year value. It then works down the rows: for most rows column
 * 3 becomes the sum of columns 4, 5 and 6, and column 1 becomes column 2 plus column 3. The row 32
 * totals over rows 8 to 31 and the row 33 and 34 results come last, so every row they read has
 * already been refreshed in the same call.
 */
using System;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Implements ICalculate with no fields, so each Calculate call works only on the DataManager
    /// passed in and carries no state from one call to the next.
    /// </summary>
    class CalculateM21000 : Hand.Fendevio.Lambda.ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// Returns the same prefix that begins every cell key this class writes.
        /// </summary>
        public string FormName
        {
            get { return "M21000"; }
        }

        /// <summary>
        /// Runs top to bottom with no early exit and overwrites every derived cell it touches. A
        /// second call with unchanged entries therefore yields the same values. eventArgs_ is never
        /// read. Order matters: each row's column 3 is set before its column 1, which adds it. Rows
        /// 1, 3, 4, 6 and 7 also feed one another in that sequence. For example, columns 4, 5 and 6
        /// of row 1 at 10, 20 and 30 give column 3 = 60, and with column 2 at 40, column 1 = 100.
        /// Rows 10, 16 and 17 take column 1 from column 3 alone, and rows 15, 18, 22 and 24 take it
        /// from column 2 alone.
        /// </summary>
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, EventArgs eventArgs_)
        {
            //和暦
            D["M21000_T_3_1_2"].S = D["K01000_T_1_1_61"].S;
            //元号（令和）
            if (D["M21000_T_3_1_2"].S == Enum.GetName(typeof(FendevioCommon2.CommonUtility.GengoShort), FendevioCommon2.CommonUtility.GengoShort.R))
            {
                // Reached when the copied string equals the member name that Enum.GetName returns
                // for GengoShort.R. String == is ordinal and case-sensitive, so any other spelling
                // falls through to the next test.
                D["M21000_T_3_1_1"].C = 5;
            }
            else if (D["M21000_T_3_1_2"].S == Enum.GetName(typeof(FendevioCommon2.CommonUtility.GengoShort), FendevioCommon2.CommonUtility.GengoShort.H))
            {
                // Tested only after the R comparison fails; the H member name gives code 4.
                D["M21000_T_3_1_1"].C = 4;
            }
            else
            {
                // Any other string, including an empty one or null, ends here and sets 0, so the
                // numeric cell is always rewritten and never keeps an older code.
                D["M21000_T_3_1_1"].C = 0;
            }
            //電子申告用年分令和表記
            D["M21000_T_3_1_3"].C = D["X_KAZEIKIKANTOyy"].C;
            //２－３
            D["M21000_T_1_3_1"].C = (D["M21000_T_1_4_1"].C +
                        D["M21000_T_1_5_1"].C +  D["M21000_T_1_6_1"].C);

            //２－１
            D["M21000_T_1_1_1"].C = D["M21000_T_1_2_1"].C + D["M21000_T_1_3_1"].C;

            //４－３
            D["M21000_T_1_3_3"].C = (D["M21000_T_1_4_3"].C +
                        D["M21000_T_1_5_3"].C +  D["M21000_T_1_6_3"].C);

            //４－１
            D["M21000_T_1_1_3"].C = D["M21000_T_1_2_3"].C + D["M21000_T_1_3_3"].C;

            //７－１
            D["M21000_T_1_1_4"].C = D["M21000_T_1_1_2"].C + D["M21000_T_1_1_3"].C;

            //８－１
            D["M21000_T_1_1_6"].C = D["M21000_T_1_1_4"].C - D["M21000_T_1_1_5"].C;

            //９－１
            D["M21000_T_1_1_7"].C = D["M21000_T_1_1_1"].C - D["M21000_T_1_1_6"].C;

            //１１－３
            D["M21000_T_1_3_8"].C = (D["M21000_T_1_4_8"].C +
                        D["M21000_T_1_5_8"].C + D["M21000_T_1_6_8"].C);

            //１１－１
            D["M21000_T_1_1_8"].C = D["M21000_T_1_2_8"].C + D["M21000_T_1_3_8"].C;

            //１２－３
            D["M21000_T_1_3_9"].C = (D["M21000_T_1_4_9"].C +
                        D["M21000_T_1_5_9"].C + D["M21000_T_1_6_9"].C);

            //１２－１
            D["M21000_T_1_1_9"].C = D["M21000_T_1_2_9"].C + D["M21000_T_1_3_9"].C;

            //１３－３
            D["M21000_T_1_3_10"].C = (D["M21000_T_1_4_10"].C +
                        D["M21000_T_1_5_10"].C + D["M21000_T_1_6_10"].C);

            //１３－１
            D["M21000_T_1_1_10"].C = D["M21000_T_1_3_10"].C;

            //１４－３
            D["M21000_T_1_3_11"].C = (D["M21000_T_1_4_11"].C +
                        D["M21000_T_1_5_11"].C + D["M21000_T_1_6_11"].C);

            //１４－１
            D["M21000_T_1_1_11"].C = D["M21000_T_1_2_11"].C + D["M21000_T_1_3_11"].C;

            //１５－３
            D["M21000_T_1_3_12"].C = (D["M21000_T_1_4_12"].C +
                        D["M21000_T_1_5_12"].C + D["M21000_T_1_6_12"].C);

            //１５－１
            D["M21000_T_1_1_12"].C = D["M21000_T_1_2_12"].C + D["M21000_T_1_3_12"].C;

            //１６－３
            D["M21000_T_1_3_13"].C = (D["M21000_T_1_4_13"].C +
                        D["M21000_T_1_5_13"].C + D["M21000_T_1_6_13"].C);

            //１６－１
            D["M21000_T_1_1_13"].C = D["M21000_T_1_2_13"].C + D["M21000_T_1_3_13"].C;

            //１７－３
            D["M21000_T_1_3_14"].C = (D["M21000_T_1_4_14"].C +
                        D["M21000_T_1_5_14"].C + D["M21000_T_1_6_14"].C);

            //１７－１
            D["M21000_T_1_1_14"].C = D["M21000_T_1_2_14"].C + D["M21000_T_1_3_14"].C;

            //１８－１
            D["M21000_T_1_1_15"].C = D["M21000_T_1_2_15"].C;

            //２０－３
            D["M21000_T_1_3_16"].C = (D["M21000_T_1_4_16"].C +
                        D["M21000_T_1_5_16"].C + D["M21000_T_1_6_16"].C);

            //２０－１
            D["M21000_T_1_1_16"].C = D["M21000_T_1_3_16"].C;

            //２１－３
            D["M21000_T_1_3_17"].C = (D["M21000_T_1_4_17"].C +
                        D["M21000_T_1_5_17"].C + D["M21000_T_1_6_17"].C);

            //２１－１
            D["M21000_T_1_1_17"].C = D["M21000_T_1_3_17"].C;

            //２２－１
            D["M21000_T_1_1_18"].C = D["M21000_T_1_2_18"].C;

            //２４－３
            D["M21000_T_1_3_19"].C = (D["M21000_T_1_4_19"].C + D["M21000_T_1_5_19"].C +
                                      D["M21000_T_1_6_19"].C);

            //２４－１
            D["M21000_T_1_1_19"].C = D["M21000_T_1_2_19"].C + D["M21000_T_1_3_19"].C;

            //２５－３
            D["M21000_T_1_3_20"].C = (D["M21000_T_1_4_20"].C +
                        D["M21000_T_1_5_20"].C + D["M21000_T_1_6_20"].C);

            //２５－１
            D["M21000_T_1_1_20"].C = D["M21000_T_1_2_20"].C + D["M21000_T_1_3_20"].C;

            //２６－３
            D["M21000_T_1_3_21"].C = (D["M21000_T_1_4_21"].C + D["M21000_T_1_5_21"].C +
                                        D["M21000_T_1_6_21"].C);

            //２６－１
            D["M21000_T_1_1_21"].C = D["M21000_T_1_2_21"].C + D["M21000_T_1_3_21"].C;

            //２７－１
            D["M21000_T_1_1_22"].C = D["M21000_T_1_2_22"].C;

            //２９－３
            D["M21000_T_1_3_23"].C = (D["M21000_T_1_4_23"].C + D["M21000_T_1_5_23"].C +
                                      D["M21000_T_1_6_23"].C);

            //２９－１
            D["M21000_T_1_1_23"].C = D["M21000_T_1_2_23"].C + D["M21000_T_1_3_23"].C;

            //３０－１
            D["M21000_T_1_1_24"].C = D["M21000_T_1_2_24"].C;

            //３２－３
            D["M21000_T_1_3_25"].C = (D["M21000_T_1_4_25"].C + D["M21000_T_1_5_25"].C +
                                      D["M21000_T_1_6_25"].C);

            //３２－１
            D["M21000_T_1_1_25"].C = D["M21000_T_1_2_25"].C + D["M21000_T_1_3_25"].C;

            //３３－３
            D["M21000_T_1_3_26"].C = (D["M21000_T_1_4_26"].C + D["M21000_T_1_5_26"].C +
                                      D["M21000_T_1_6_26"].C);

            //３３－１
            D["M21000_T_1_1_26"].C = D["M21000_T_1_2_26"].C + D["M21000_T_1_3_26"].C;

            //３４－３
            D["M21000_T_1_3_27"].C = (D["M21000_T_1_4_27"].C + D["M21000_T_1_5_27"].C +
                                      D["M21000_T_1_6_27"].C);

            //３４－１
            D["M21000_T_1_1_27"].C = D["M21000_T_1_2_27"].C + D["M21000_T_1_3_27"].C;

            //３５－３
            D["M21000_T_1_3_28"].C = (D["M21000_T_1_4_28"].C + D["M21000_T_1_5_28"].C +
                                      D["M21000_T_1_6_28"].C);

            //３５－１
            D["M21000_T_1_1_28"].C = D["M21000_T_1_2_28"].C + D["M21000_T_1_3_28"].C;

            //３６－３
            D["M21000_T_1_3_29"].C = (D["M21000_T_1_4_29"].C + D["M21000_T_1_5_29"].C +
                                      D["M21000_T_1_6_29"].C);

            //３６－１
            D["M21000_T_1_1_29"].C = D["M21000_T_1_2_29"].C + D["M21000_T_1_3_29"].C;

            //３７－３
            D["M21000_T_1_3_30"].C = (D["M21000_T_1_4_30"].C + D["M21000_T_1_5_30"].C +
                                      D["M21000_T_1_6_30"].C);

            //３７－１
            D["M21000_T_1_1_30"].C = D["M21000_T_1_2_30"].C + D["M21000_T_1_3_30"].C;

            //３８－３
            D["M21000_T_1_3_31"].C = (D["M21000_T_1_4_31"].C + D["M21000_T_1_5_31"].C +
                                      D["M21000_T_1_6_31"].C);

            //３８－１
            D["M21000_T_1_1_31"].C = D["M21000_T_1_2_31"].C + D["M21000_T_1_3_31"].C;

            //１－１
            decimal d = 0m;
            // Column 1 of row 32 adds rows 8 through 31 inclusive, 24 cells, by building each key
            // from the loop index. Unlike the explicit sums for columns 2 to 6 below, this covers
            // every row in the range. That includes rows whose column 1 was copied from column 3
            // or column 2 alone. It must run after all of those rows are set above.
            for (int iCol = 8; iCol <= 31; iCol++)
            {
                // Each pass forms the key by appending the index as text: iCol 8 gives
                // "M21000_T_1_1_8" and iCol 31 gives "M21000_T_1_1_31".
                d += D["M21000_T_1_1_" + iCol.ToString()].C;
            }
            // If rows 8 and 9 hold 100 and 50 in column 1 and every other row in the range is 0, d
            // ends at 150 and is stored here. Row 33 then becomes row 7 minus 150, which can be
            // negative since nothing clamps it. Row 34 column 1 becomes row 3 plus 150. Column 2
            // of row 32 below skips rows 10, 16 and 17, and columns 3 to 6 skip rows 15, 18, 22
            // and 24, matching the rows whose column 1 came from only one side.
            D["M21000_T_1_1_32"].C = d;

            //１－２
            D["M21000_T_1_2_32"].C = (D["M21000_T_1_2_8"].C + D["M21000_T_1_2_9"].C +
                                      D["M21000_T_1_2_11"].C + D["M21000_T_1_2_12"].C +
                                      D["M21000_T_1_2_13"].C + D["M21000_T_1_2_14"].C +
                                      D["M21000_T_1_2_15"].C + D["M21000_T_1_2_18"].C +
                                      D["M21000_T_1_2_19"].C + D["M21000_T_1_2_20"].C +
                                      D["M21000_T_1_2_21"].C + D["M21000_T_1_2_22"].C +
                                      D["M21000_T_1_2_23"].C + D["M21000_T_1_2_24"].C +
                                      D["M21000_T_1_2_25"].C + D["M21000_T_1_2_26"].C +
                                      D["M21000_T_1_2_27"].C + D["M21000_T_1_2_28"].C +
                                      D["M21000_T_1_2_29"].C + D["M21000_T_1_2_30"].C +
                                      D["M21000_T_1_2_31"].C);

            //１－３
            D["M21000_T_1_3_32"].C = (D["M21000_T_1_3_8"].C + D["M21000_T_1_3_9"].C +
                                      D["M21000_T_1_3_10"].C + D["M21000_T_1_3_11"].C +
                                      D["M21000_T_1_3_12"].C + D["M21000_T_1_3_13"].C +
                                      D["M21000_T_1_3_14"].C + D["M21000_T_1_3_16"].C +
                                      D["M21000_T_1_3_17"].C + D["M21000_T_1_3_19"].C +
                                      D["M21000_T_1_3_20"].C + D["M21000_T_1_3_21"].C +
                                      D["M21000_T_1_3_23"].C + D["M21000_T_1_3_25"].C +
                                      D["M21000_T_1_3_26"].C + D["M21000_T_1_3_27"].C +
                                      D["M21000_T_1_3_28"].C + D["M21000_T_1_3_29"].C +
                                      D["M21000_T_1_3_30"].C + D["M21000_T_1_3_31"].C);

            //１－４
            D["M21000_T_1_4_32"].C = (D["M21000_T_1_4_8"].C + D["M21000_T_1_4_9"].C +
                                      D["M21000_T_1_4_10"].C + D["M21000_T_1_4_11"].C +
                                      D["M21000_T_1_4_12"].C + D["M21000_T_1_4_13"].C +
                                      D["M21000_T_1_4_14"].C + D["M21000_T_1_4_16"].C +
                                      D["M21000_T_1_4_17"].C + D["M21000_T_1_4_19"].C +
                                      D["M21000_T_1_4_20"].C + D["M21000_T_1_4_21"].C +
                                      D["M21000_T_1_4_23"].C + D["M21000_T_1_4_25"].C +
                                      D["M21000_T_1_4_26"].C + D["M21000_T_1_4_27"].C +
                                      D["M21000_T_1_4_28"].C + D["M21000_T_1_4_29"].C +
                                      D["M21000_T_1_4_30"].C + D["M21000_T_1_4_31"].C);

            //１－５
            D["M21000_T_1_5_32"].C = (D["M21000_T_1_5_8"].C + D["M21000_T_1_5_9"].C +
                                      D["M21000_T_1_5_10"].C + D["M21000_T_1_5_11"].C +
                                      D["M21000_T_1_5_12"].C + D["M21000_T_1_5_13"].C +
                                      D["M21000_T_1_5_14"].C + D["M21000_T_1_5_16"].C +
                                      D["M21000_T_1_5_17"].C + D["M21000_T_1_5_19"].C +
                                      D["M21000_T_1_5_20"].C + D["M21000_T_1_5_21"].C +
                                      D["M21000_T_1_5_23"].C + D["M21000_T_1_5_25"].C +
                                      D["M21000_T_1_5_26"].C + D["M21000_T_1_5_27"].C +
                                      D["M21000_T_1_5_28"].C + D["M21000_T_1_5_29"].C +
                                      D["M21000_T_1_5_30"].C + D["M21000_T_1_5_31"].C);

            //１－６
            D["M21000_T_1_6_32"].C = (D["M21000_T_1_6_8"].C + D["M21000_T_1_6_9"].C +
                                      D["M21000_T_1_6_10"].C + D["M21000_T_1_6_11"].C +
                                      D["M21000_T_1_6_12"].C + D["M21000_T_1_6_13"].C +
                                      D["M21000_T_1_6_14"].C + D["M21000_T_1_6_16"].C +
                                      D["M21000_T_1_6_17"].C + D["M21000_T_1_6_19"].C +
                                      D["M21000_T_1_6_20"].C + D["M21000_T_1_6_21"].C +
                                      D["M21000_T_1_6_23"].C + D["M21000_T_1_6_25"].C +
                                      D["M21000_T_1_6_26"].C + D["M21000_T_1_6_27"].C +
                                      D["M21000_T_1_6_28"].C + D["M21000_T_1_6_29"].C +
                                      D["M21000_T_1_6_30"].C + D["M21000_T_1_6_31"].C);

            //第３０号様式
            //（２）１-１
            D["M21000_T_1_1_33"].C = D["M21000_T_1_1_7"].C - D["M21000_T_1_1_32"].C;

            //（６）１－１
            D["M21000_T_1_1_34"].C = D["M21000_T_1_1_3"].C + D["M21000_T_1_1_32"].C;

            //（６）１－３
            D["M21000_T_1_3_34"].C = D["M21000_T_1_3_3"].C + D["M21000_T_1_3_32"].C;

            //（６）１－４
            D["M21000_T_1_4_34"].C = D["M21000_T_1_4_3"].C + D["M21000_T_1_4_32"].C;
            
            //（６）１－５
            D["M21000_T_1_5_34"].C = D["M21000_T_1_5_3"].C + D["M21000_T_1_5_32"].C;

            //（６）１－６
            D["M21000_T_1_6_34"].C = D["M21000_T_1_6_3"].C + D["M21000_T_1_6_32"].C;
        }

        #endregion
    }
}
