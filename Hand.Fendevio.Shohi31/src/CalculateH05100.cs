/*
 * Computes the H05100 entries of a Lambda.DataManager from entries keyed K01000, H05222, H04100,
 * M03001 and S33000, in one pass of Calculate. The _1_1_ series is copied from H05222_T_1_4_ when
 * K01000_T_1_1_27 is 0 and is 0 otherwise, while the _1_2_ and _1_3_ series come from H04100 and
 * M03001. The _1_4_ entries are copied, summed or recomputed, and the flag H05100_T_2_1_3 chooses
 * between the last two. A code in H05100_T_2_1_1 and the ratios H05100_T_1_5_7 to 12 choose the
 * factors. The last section puts the largest of candidates 20 to 36 into entry 37.
 */
using System;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Implements Lambda.ICalculate for one form. FormName identifies it, Calculate does all the
    /// work, and SetFieldAttribute is the only helper. The class holds no fields, so the result of
    /// each Calculate call depends only on the DataManager passed in, not on earlier calls to this
    /// object.
    /// </summary>
    internal class CalculateH05100 : Lambda.ICalculate
    {
        /// <summary>
        /// Returns the fixed text H05100, which is also the prefix of every key that Calculate
        /// writes to.
        /// </summary>
        public string FormName
        {
            get
            {
                return "H05100";
            }
        }

        /// <summary>
        /// Runs sections (1) to (3) and then a to y strictly from top to bottom. Most sections have
        /// the same shape: the _1_1_ entry is gated by K01000_T_1_1_27, the _1_2_ and _1_3_ entries
        /// are computed from their own inputs, and the _1_4_ entry is either the sum of the three
        /// or the same formula applied to _1_4_ inputs. A section moved above the one that writes
        /// its inputs would read values that this call has not yet updated.
        /// </summary>
        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            //
            // 認定申請書総括表（様式第5号）
            //
            // （１）特別控除を行う場合
            // イ　次に掲げる額の合算額 
            //
            if (D["S33000_T_3_1_5"].C == 1)
            {
                // When S33000_T_3_1_5 is exactly 1, the twelve entries H05100_T_1_2_14 to 19 and
                // H05100_T_1_3_14 to 19 are marked Fusagari. SetFieldAttribute skips any of them
                // whose A is already Nyuryoku, so those keep Nyuryoku. Only the attribute changes
                // here: section e below still writes all twelve values on every call, whatever the
                // attribute.
                SetFieldAttribute(D["H05100_T_1_2_14"], Lambda.FieldAttribute.Fusagari);
                SetFieldAttribute(D["H05100_T_1_2_15"], Lambda.FieldAttribute.Fusagari);
                SetFieldAttribute(D["H05100_T_1_2_16"], Lambda.FieldAttribute.Fusagari);
                SetFieldAttribute(D["H05100_T_1_2_17"], Lambda.FieldAttribute.Fusagari);
                SetFieldAttribute(D["H05100_T_1_2_18"], Lambda.FieldAttribute.Fusagari);
                SetFieldAttribute(D["H05100_T_1_2_19"], Lambda.FieldAttribute.Fusagari);
                SetFieldAttribute(D["H05100_T_1_3_14"], Lambda.FieldAttribute.Fusagari);
                SetFieldAttribute(D["H05100_T_1_3_15"], Lambda.FieldAttribute.Fusagari);
                SetFieldAttribute(D["H05100_T_1_3_16"], Lambda.FieldAttribute.Fusagari);
                SetFieldAttribute(D["H05100_T_1_3_17"], Lambda.FieldAttribute.Fusagari);
                SetFieldAttribute(D["H05100_T_1_3_18"], Lambda.FieldAttribute.Fusagari);
                SetFieldAttribute(D["H05100_T_1_3_19"], Lambda.FieldAttribute.Fusagari);
            }
            else
            {
                // Any other S33000_T_3_1_5 value, 0 included, marks the same twelve entries
                // Shokai. SetFieldAttribute blocks only the move from Nyuryoku to Fusagari, so
                // this branch overwrites Nyuryoku too. Unless something else sets Nyuryoku again
                // in between, a later call with the flag at 1 will then turn these entries
                // Fusagari.
                SetFieldAttribute(D["H05100_T_1_2_14"], Lambda.FieldAttribute.Shokai);
                SetFieldAttribute(D["H05100_T_1_2_15"], Lambda.FieldAttribute.Shokai);
                SetFieldAttribute(D["H05100_T_1_2_16"], Lambda.FieldAttribute.Shokai);
                SetFieldAttribute(D["H05100_T_1_2_17"], Lambda.FieldAttribute.Shokai);
                SetFieldAttribute(D["H05100_T_1_2_18"], Lambda.FieldAttribute.Shokai);
                SetFieldAttribute(D["H05100_T_1_2_19"], Lambda.FieldAttribute.Shokai);
                SetFieldAttribute(D["H05100_T_1_3_14"], Lambda.FieldAttribute.Shokai);
                SetFieldAttribute(D["H05100_T_1_3_15"], Lambda.FieldAttribute.Shokai);
                SetFieldAttribute(D["H05100_T_1_3_16"], Lambda.FieldAttribute.Shokai);
                SetFieldAttribute(D["H05100_T_1_3_17"], Lambda.FieldAttribute.Shokai);
                SetFieldAttribute(D["H05100_T_1_3_18"], Lambda.FieldAttribute.Shokai);
                SetFieldAttribute(D["H05100_T_1_3_19"], Lambda.FieldAttribute.Shokai);
            }

            //
            // （２）その他
            // 収入額、合計控除控除額の算定
            //
            // 基本入力値
            // 収入額計のｱ～ｳの額を記入
            // ｱ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_1"].C = D["H05222_T_1_4_1"].C;
            }
            else
            {
                D["H05100_T_1_1_1"].C = 0;
            }
            // Index 1 of the _1_2_, _1_3_ and _1_4_ series comes from index 2 of the matching
            // H04100 series, so the indexes are shifted by one. _1_4_1 is copied here rather than
            // summed from the other three series, so it need not equal their total.
            D["H05100_T_1_2_1"].C = D["H04100_T_1_2_2"].C;
            D["H05100_T_1_3_1"].C = D["H04100_T_1_3_2"].C;
            D["H05100_T_1_4_1"].C = D["H04100_T_1_4_2"].C;
            // イ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_2"].C = D["H05222_T_1_4_2"].C;
            }
            else
            {
                D["H05100_T_1_1_2"].C = 0;
            }
            // Index 2 of each series likewise reads index 3 of the matching H04100 series.
            D["H05100_T_1_2_2"].C = D["H04100_T_1_2_3"].C;
            D["H05100_T_1_3_2"].C = D["H04100_T_1_3_3"].C;
            D["H05100_T_1_4_2"].C = D["H04100_T_1_4_3"].C;
            // ウ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_3"].C = D["H05222_T_1_4_3"].C;
            }
            else
            {
                D["H05100_T_1_1_3"].C = 0;
            }
            // Index 3 reads H04100 index 5, not 4, so this mapping skips H04100 index 4 entirely.
            D["H05100_T_1_2_3"].C = D["H04100_T_1_2_5"].C;
            D["H05100_T_1_3_3"].C = D["H04100_T_1_3_5"].C;
            D["H05100_T_1_4_3"].C = D["H04100_T_1_4_5"].C;

            //
            // （３）計算
            // ａ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                // Only _1_1_4 is copied. The three lines below compute entry 4 of the other series
                // from their own entries 1 to 3.
                D["H05100_T_1_1_4"].C = D["H05222_T_1_4_4"].C;
            }
            else
            {
                D["H05100_T_1_1_4"].C = 0;
            }
            // Entry 4 of each series is entry 1 plus entry 2 minus entry 3, passed through
            // NegativeToZero. Example: 1000 + 200 - 300 gives 900; with entry 3 at 1500 the raw
            // value is -300, and that is what NegativeToZero receives. Entry 4 of the _1_2_ and
            // _1_3_ series is the base that sections c, h, i and j to x multiply by a factor.
            D["H05100_T_1_2_4"].C = Lambda.Utility.NegativeToZero(D["H05100_T_1_2_1"].C + D["H05100_T_1_2_2"].C - D["H05100_T_1_2_3"].C);
            D["H05100_T_1_3_4"].C = Lambda.Utility.NegativeToZero(D["H05100_T_1_3_1"].C + D["H05100_T_1_3_2"].C - D["H05100_T_1_3_3"].C);
            // _1_4_4 is built from the copied _1_4_1 to _1_4_3, not from the other three series,
            // so it can differ from _1_1_4 + _1_2_4 + _1_3_4. Section c tests exactly that
            // equality to decide how to find _1_4_5. Sections h to x use _1_4_4 as the base for
            // their _1_4_ results when H05100_T_2_1_3 is 0.
            D["H05100_T_1_4_4"].C = Lambda.Utility.NegativeToZero(D["H05100_T_1_4_1"].C + D["H05100_T_1_4_2"].C - D["H05100_T_1_4_3"].C);

            // ｂの所得区分
            decimal _1号所得 = 0;
            decimal _2号所得 = 0;
            decimal _3号所得 = 0;
            decimal _5号所得 = 0;
            decimal _6号所得 = 0;

            // The groups are M03001_T_2_3_1 to 5, 6 to 10, 11 to 15, 16 to 20, 21 to 25 and 26 to
            // 30, in that order. The fourth and fifth entries of each group come back in sections
            // d and e. All five entries of a group feed the five scales in section g.
            _1号所得 = D["M03001_T_2_3_1"].C + D["M03001_T_2_3_2"].C + D["M03001_T_2_3_3"].C + D["M03001_T_2_3_4"].C + D["M03001_T_2_3_5"].C;
            _2号所得 = D["M03001_T_2_3_6"].C + D["M03001_T_2_3_7"].C + D["M03001_T_2_3_8"].C + D["M03001_T_2_3_9"].C + D["M03001_T_2_3_10"].C;
            _3号所得 = D["M03001_T_2_3_11"].C + D["M03001_T_2_3_12"].C + D["M03001_T_2_3_13"].C + D["M03001_T_2_3_14"].C + D["M03001_T_2_3_15"].C;
            _5号所得 = D["M03001_T_2_3_16"].C + D["M03001_T_2_3_17"].C + D["M03001_T_2_3_18"].C + D["M03001_T_2_3_19"].C + D["M03001_T_2_3_20"].C;
            _6号所得 = D["M03001_T_2_3_21"].C + D["M03001_T_2_3_22"].C + D["M03001_T_2_3_23"].C + D["M03001_T_2_3_24"].C + D["M03001_T_2_3_25"].C;
            // M03001_T_2_3_31 to 35 belong to no group, so they never change the code. Of these,
            // only 34 and 35 are read, in section d.
            var _その他所得 = D["M03001_T_2_3_26"].C + D["M03001_T_2_3_27"].C + D["M03001_T_2_3_28"].C + D["M03001_T_2_3_29"].C + D["M03001_T_2_3_30"].C;

            // H05100_T_2_1_1 and H05100_T_2_1_2 start at 0. The chain below assigns H05100_T_2_1_1
            // on every path, and section i assigns H05100_T_2_1_2 on every path.
            D["H05100_T_2_1_1"].C = 0;

            D["H05100_T_2_1_2"].C = 0;


            // The first group above 0, taken in the order _1号所得, _2号所得, _3号所得, _5号所得, _6号所得,
            // _その他所得, decides the code. It gets its own code only if every other group is exactly
            // 0; otherwise the code is 0. Example: _1号所得 500 with all others 0 gives 1. _1号所得 500
            // with _3号所得 100 gives 0. A negative total in any other group also gives 0, because it
            // fails the == 0 test.
            if (_1号所得 > 0)
            {
                if (_2号所得 == 0 && _3号所得 == 0 && _5号所得 == 0 && _6号所得 == 0 && _その他所得 == 0)
                {
                    D["H05100_T_2_1_1"].C = 1;
                }
                else
                {
                    D["H05100_T_2_1_1"].C = 0;
                }
            }
            else if (_2号所得 > 0)
            {
                // A group reaches its own branch only when every group before it is 0 or negative.
                // Example: _1号所得 -50 with _2号所得 400 skips the first branch, but the == 0 test on
                // _1号所得 then fails, so the code is 0, not 2.
                if (_1号所得 == 0 && _3号所得 == 0 && _5号所得 == 0 && _6号所得 == 0 && _その他所得 == 0)
                {
                    D["H05100_T_2_1_1"].C = 2;
                }
                else
                {
                    D["H05100_T_2_1_1"].C = 0;
                }
            }
            else if (_3号所得 > 0)
            {
                if (_1号所得 == 0 && _2号所得 == 0 && _5号所得 == 0 && _6号所得 == 0 && _その他所得 == 0)
                {
                    D["H05100_T_2_1_1"].C = 3;
                }
                else
                {
                    D["H05100_T_2_1_1"].C = 0;
                }
            }
            else if (_5号所得 > 0)
            {
                if (_1号所得 == 0 && _2号所得 == 0 && _3号所得 == 0 && _6号所得 == 0 && _その他所得 == 0)
                {
                    // The codes follow position, not the group names. _5号所得 alone gives 4 and
                    // _6号所得 alone gives 5, so code 4 stands for M03001_T_2_3_16 to 20.
                    D["H05100_T_2_1_1"].C = 4;
                }
                else
                {
                    D["H05100_T_2_1_1"].C = 0;
                }
            }
            else if (_6号所得 > 0)
            {
                if (_1号所得 == 0 && _2号所得 == 0 && _3号所得 == 0 && _5号所得 == 0 && _その他所得 == 0)
                {
                    D["H05100_T_2_1_1"].C = 5;
                }
                else
                {
                    D["H05100_T_2_1_1"].C = 0;
                }
            }
            else if (_その他所得 > 0)
            {
                if (_1号所得 == 0 && _2号所得 == 0 && _3号所得 == 0 && _5号所得 == 0 && _6号所得 == 0)
                {
                    // _その他所得 alone gives 6, the last code that section c maps to a factor.
                    D["H05100_T_2_1_1"].C = 6;
                }
                else
                {
                    D["H05100_T_2_1_1"].C = 0;
                }
            }
            else
            {
                // Code 7 means no group is above 0, for example when all thirty entries are 0.
                // Sections d, e, g, h and i act only when the code is 0, so for them 7 behaves
                // like 1 to 6. Section c has no factor for 7 and writes 0, as it does for code 0.
                D["H05100_T_2_1_1"].C = 7;
            }

            //
            // ｃ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_5"].C = D["H05222_T_1_4_5"].C;
            }
            else
            {
                D["H05100_T_1_1_5"].C = 0;
            }
            // Section c maps the code to a factor on entry 4 of the series: 1 to 0.9, 2 to 0.8, 3
            // to 0.7, 4 to 0.6, 5 to 0.5 and 6 to 0.4. Example: code 2 with H05100_T_1_2_4 at 1234
            // gives 987.2 before RoundDown. The ladder is written out three times, once per
            // series, so a change to any factor must be made in all three.
            if (D["H05100_T_2_1_1"].C == 1)
            {
                D["H05100_T_1_2_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * 0.9M, 0);
            }
            else if (D["H05100_T_2_1_1"].C == 2)
            {
                D["H05100_T_1_2_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * 0.8M, 0);
            }
            else if (D["H05100_T_2_1_1"].C == 3)
            {
                D["H05100_T_1_2_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * 0.7M, 0);
            }
            else if (D["H05100_T_2_1_1"].C == 4)
            {
                D["H05100_T_1_2_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * 0.6M, 0);
            }
            else if (D["H05100_T_2_1_1"].C == 5)
            {
                D["H05100_T_1_2_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * 0.5M, 0);
            }
            else if (D["H05100_T_2_1_1"].C == 6)
            {
                D["H05100_T_1_2_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * 0.4M, 0);
            }
            else
            {
                // Codes 0 and 7 both land here and give 0. A mixed or empty classification
                // therefore adds nothing to entry 5.
                D["H05100_T_1_2_5"].C = 0;
            }
            // _1_3_5 uses the same ladder on _1_3_4.
            if (D["H05100_T_2_1_1"].C == 1)
            {
                D["H05100_T_1_3_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * 0.9M, 0);
            }
            else if (D["H05100_T_2_1_1"].C == 2)
            {
                D["H05100_T_1_3_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * 0.8M, 0);
            }
            else if (D["H05100_T_2_1_1"].C == 3)
            {
                D["H05100_T_1_3_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * 0.7M, 0);
            }
            else if (D["H05100_T_2_1_1"].C == 4)
            {
                D["H05100_T_1_3_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * 0.6M, 0);
            }
            else if (D["H05100_T_2_1_1"].C == 5)
            {
                D["H05100_T_1_3_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * 0.5M, 0);
            }
            else if (D["H05100_T_2_1_1"].C == 6)
            {
                D["H05100_T_1_3_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * 0.4M, 0);
            }
            else
            {
                D["H05100_T_1_3_5"].C = 0;
            }
            // _1_4_5 is the sum of the three entry-5 values only when _1_4_4 equals _1_1_4 +
            // _1_2_4 + _1_3_4 and _1_4_2 is 0. Example: entries 4 of 100, 900 and 0 against a
            // _1_4_4 of 1000, with _1_4_2 at 0, take the sum. A _1_4_4 of 1100, or any non-zero
            // _1_4_2, applies the factor to _1_4_4 directly.
            if (D["H05100_T_1_1_4"].C + D["H05100_T_1_2_4"].C + D["H05100_T_1_3_4"].C == D["H05100_T_1_4_4"].C && D["H05100_T_1_4_2"].C == 0)
            {
                D["H05100_T_1_4_5"].C = D["H05100_T_1_1_5"].C + D["H05100_T_1_2_5"].C + D["H05100_T_1_3_5"].C;
            }
            else
            {
                // This fallback repeats the code ladder on _1_4_4. Example: code 1 with _1_4_4 at
                // 1100 gives 990 before RoundDown. _1_1_5 is not used on this path, so a value
                // copied there does not reach _1_4_5.
                if (D["H05100_T_2_1_1"].C == 1)
                {
                    D["H05100_T_1_4_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * 0.9M, 0);
                }
                else if (D["H05100_T_2_1_1"].C == 2)
                {
                    D["H05100_T_1_4_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * 0.8M, 0);
                }
                else if (D["H05100_T_2_1_1"].C == 3)
                {
                    D["H05100_T_1_4_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * 0.7M, 0);
                }
                else if (D["H05100_T_2_1_1"].C == 4)
                {
                    D["H05100_T_1_4_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * 0.6M, 0);
                }
                else if (D["H05100_T_2_1_1"].C == 5)
                {
                    D["H05100_T_1_4_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * 0.5M, 0);
                }
                else if (D["H05100_T_2_1_1"].C == 6)
                {
                    D["H05100_T_1_4_5"].C = Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * 0.4M, 0);
                }
                else
                {
                    D["H05100_T_1_4_5"].C = 0;
                }
            }
            //
            // ｄ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                // Section d copies _1_1_7 to _1_1_12 and then _1_1_6 under the same gate. _1_1_6
                // comes last in the source but is still written before the sums and ratios that
                // read it.
                D["H05100_T_1_1_7"].C = D["H05222_T_1_4_7"].C;
            }
            else
            {
                D["H05100_T_1_1_7"].C = 0;
            }
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_8"].C = D["H05222_T_1_4_8"].C;
            }
            else
            {
                D["H05100_T_1_1_8"].C = 0;
            }
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_9"].C = D["H05222_T_1_4_9"].C;
            }
            else
            {
                D["H05100_T_1_1_9"].C = 0;
            }
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_10"].C = D["H05222_T_1_4_10"].C;
            }
            else
            {
                D["H05100_T_1_1_10"].C = 0;
            }
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_11"].C = D["H05222_T_1_4_11"].C;
            }
            else
            {
                D["H05100_T_1_1_11"].C = 0;
            }
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_12"].C = D["H05222_T_1_4_12"].C;
            }
            else
            {
                D["H05100_T_1_1_12"].C = 0;
            }
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_6"].C = D["H05222_T_1_4_6"].C;
            }
            else
            {
                D["H05100_T_1_1_6"].C = 0;
            }
            // The _1_2_ entries 7 to 12 take the fourth entry of each M03001_T_2_3_ group (4, 9,
            // 14, 19, 24, 29), but only when the code is 0. That happens when one group is above 0
            // and some other group is non-zero. For codes 1 to 7 these entries are 0, so the sums
            // below then hold only the _1_1_ and _1_3_ parts, and the _1_3_ parts are 0 as well.
            if (D["H05100_T_2_1_1"].C == 0)
            {
                D["H05100_T_1_2_7"].C = D["M03001_T_2_3_4"].C;
            }
            else
            {
                D["H05100_T_1_2_7"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                D["H05100_T_1_2_8"].C = D["M03001_T_2_3_9"].C;
            }
            else
            {
                D["H05100_T_1_2_8"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                D["H05100_T_1_2_9"].C = D["M03001_T_2_3_14"].C;
            }
            else
            {
                D["H05100_T_1_2_9"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                D["H05100_T_1_2_10"].C = D["M03001_T_2_3_19"].C;
            }
            else
            {
                D["H05100_T_1_2_10"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                D["H05100_T_1_2_11"].C = D["M03001_T_2_3_24"].C;
            }
            else
            {
                D["H05100_T_1_2_11"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                D["H05100_T_1_2_12"].C = D["M03001_T_2_3_29"].C;
            }
            else
            {
                D["H05100_T_1_2_12"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                // Entry 6, the divisor for the ratios below, reads M03001_T_2_3_34, one of the
                // entries outside the six groups.
                D["H05100_T_1_2_6"].C = D["M03001_T_2_3_34"].C;
            }
            else
            {
                D["H05100_T_1_2_6"].C = 0;
            }
            // The _1_3_ entries 7 to 12 take the fifth entry of each group (5, 10, 15, 20, 25, 30)
            // under the same code-0 rule.
            if (D["H05100_T_2_1_1"].C == 0)
            {
                D["H05100_T_1_3_7"].C = D["M03001_T_2_3_5"].C;
            }
            else
            {
                D["H05100_T_1_3_7"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                D["H05100_T_1_3_8"].C = D["M03001_T_2_3_10"].C;
            }
            else
            {
                D["H05100_T_1_3_8"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                D["H05100_T_1_3_9"].C = D["M03001_T_2_3_15"].C;
            }
            else
            {
                D["H05100_T_1_3_9"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                D["H05100_T_1_3_10"].C = D["M03001_T_2_3_20"].C;
            }
            else
            {
                D["H05100_T_1_3_10"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                D["H05100_T_1_3_11"].C = D["M03001_T_2_3_25"].C;
            }
            else
            {
                D["H05100_T_1_3_11"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                D["H05100_T_1_3_12"].C = D["M03001_T_2_3_30"].C;
            }
            else
            {
                D["H05100_T_1_3_12"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                // _1_3_6 reads M03001_T_2_3_35, the other entry outside the groups.
                D["H05100_T_1_3_6"].C = D["M03001_T_2_3_35"].C;
            }
            else
            {
                D["H05100_T_1_3_6"].C = 0;
            }
            // Entries 6 to 12 of the _1_4_ series are the plain sum of the three series, passed
            // through NegativeToZero. In this they differ from _1_4_1 to _1_4_4, which are copied
            // or built separately. Example: 100 + 300 + 400 gives 800 for _1_4_7. These six
            // entries and _1_4_6 drive every pair test in sections j to x.
            D["H05100_T_1_4_7"].C = Lambda.Utility.NegativeToZero(D["H05100_T_1_1_7"].C + D["H05100_T_1_2_7"].C + D["H05100_T_1_3_7"].C);
            D["H05100_T_1_4_8"].C = Lambda.Utility.NegativeToZero(D["H05100_T_1_1_8"].C + D["H05100_T_1_2_8"].C + D["H05100_T_1_3_8"].C);
            D["H05100_T_1_4_9"].C = Lambda.Utility.NegativeToZero(D["H05100_T_1_1_9"].C + D["H05100_T_1_2_9"].C + D["H05100_T_1_3_9"].C);
            D["H05100_T_1_4_10"].C = Lambda.Utility.NegativeToZero(D["H05100_T_1_1_10"].C + D["H05100_T_1_2_10"].C + D["H05100_T_1_3_10"].C);
            D["H05100_T_1_4_11"].C = Lambda.Utility.NegativeToZero(D["H05100_T_1_1_11"].C + D["H05100_T_1_2_11"].C + D["H05100_T_1_3_11"].C);
            D["H05100_T_1_4_12"].C = Lambda.Utility.NegativeToZero(D["H05100_T_1_1_12"].C + D["H05100_T_1_2_12"].C + D["H05100_T_1_3_12"].C);
            D["H05100_T_1_4_6"].C = Lambda.Utility.NegativeToZero(D["H05100_T_1_1_6"].C + D["H05100_T_1_2_6"].C + D["H05100_T_1_3_6"].C);
            // Each ratio is its _1_4_ entry divided by _1_4_6, times 100, passed to RoundDown with
            // digit argument -1. The ratio is 0 when _1_4_6 is 0, so the division never runs with
            // a zero divisor. Example: _1_4_7 at 800 and _1_4_6 at 1000 give 80 before RoundDown.
            // These ratios set H05100_T_2_1_2 and the factor chains in section i.
            D["H05100_T_1_5_7"].C = D["H05100_T_1_4_6"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_7"].C / D["H05100_T_1_4_6"].C * 100, -1);
            // A value above 100 is cut to 100. This happens when a part exceeds _1_4_6, for
            // example 1200 over 1000 gives 120. The cut is repeated after each of the six ratios.
            if (D["H05100_T_1_5_7"].C > 100) { D["H05100_T_1_5_7"].C = 100; }
            D["H05100_T_1_5_8"].C = D["H05100_T_1_4_6"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_8"].C / D["H05100_T_1_4_6"].C * 100, -1);
            if (D["H05100_T_1_5_8"].C > 100) { D["H05100_T_1_5_8"].C = 100; }
            D["H05100_T_1_5_9"].C = D["H05100_T_1_4_6"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_9"].C / D["H05100_T_1_4_6"].C * 100, -1);
            if (D["H05100_T_1_5_9"].C > 100) { D["H05100_T_1_5_9"].C = 100; }
            D["H05100_T_1_5_10"].C = D["H05100_T_1_4_6"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_10"].C / D["H05100_T_1_4_6"].C * 100, -1);
            if (D["H05100_T_1_5_10"].C > 100) { D["H05100_T_1_5_10"].C = 100; }
            D["H05100_T_1_5_11"].C = D["H05100_T_1_4_6"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_11"].C / D["H05100_T_1_4_6"].C * 100, -1);
            if (D["H05100_T_1_5_11"].C > 100) { D["H05100_T_1_5_11"].C = 100; }
            D["H05100_T_1_5_12"].C = D["H05100_T_1_4_6"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_12"].C / D["H05100_T_1_4_6"].C * 100, -1);
            if (D["H05100_T_1_5_12"].C > 100) { D["H05100_T_1_5_12"].C = 100; }
            //
            // ｅ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                // Section e gates _1_1_13 to _1_1_19 in the same way, and 13 is copied last.
                D["H05100_T_1_1_14"].C = D["H05222_T_1_4_14"].C;
            }
            else
            {
                D["H05100_T_1_1_14"].C = 0;
            }
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_15"].C = D["H05222_T_1_4_15"].C;
            }
            else
            {
                D["H05100_T_1_1_15"].C = 0;
            }
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_16"].C = D["H05222_T_1_4_16"].C;
            }
            else
            {
                D["H05100_T_1_1_16"].C = 0;
            }
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_17"].C = D["H05222_T_1_4_17"].C;
            }
            else
            {
                D["H05100_T_1_1_17"].C = 0;
            }
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_18"].C = D["H05222_T_1_4_18"].C;
            }
            else
            {
                D["H05100_T_1_1_18"].C = 0;
            }
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_19"].C = D["H05222_T_1_4_19"].C;
            }
            else
            {
                D["H05100_T_1_1_19"].C = 0;
            }
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_13"].C = D["H05222_T_1_4_13"].C;
            }
            else
            {
                D["H05100_T_1_1_13"].C = 0;
            }
            // For code 0, each _1_2_ entry 14 to 19 is a difference between the T_2_1 and T_2_2
            // M03001 entries with the same index. Each side is scaled and rounded on its own
            // before the subtraction. With M03001_T_1_1_1 at 0 the scale is 624 * 0.01 / 108.
            // Example: T_2_1_4 of 10800 gives 624 and T_2_2_4 of 5400 gives 312, so NegativeToZero
            // receives 312.
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["M03001_T_1_1_1"].C == 0)
                {
                    D["H05100_T_1_2_14"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_4"].C * 624 * 0.01M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_4"].C * 624 * 0.01M / 108, 0));
                }
                else
                {
                    // Any non-zero M03001_T_1_1_1 switches to the scale 624 * 0.0001 with no
                    // division. Example: 10000 gives 624 and 5000 gives 312, so the raw difference
                    // is again 312.
                    D["H05100_T_1_2_14"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_4"].C * 624 * 0.0001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_4"].C * 624 * 0.0001M, 0));
                }
            }
            else
            {
                // Any code other than 0 writes 0. A single-group or empty classification therefore
                // leaves entries 14 to 19 of this series at 0, and _1_2_13 at 0.
                D["H05100_T_1_2_14"].C = 0;
            }
            // Entries 15 to 19 repeat the pattern on M03001 indexes 9, 14, 19, 24 and 29, the
            // fourth entry of each group. These are the same sources used for _1_2_8 to _1_2_12.
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["M03001_T_1_1_1"].C == 0)
                {
                    D["H05100_T_1_2_15"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_9"].C * 624 * 0.01M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_9"].C * 624 * 0.01M / 108, 0));
                }
                else
                {
                    D["H05100_T_1_2_15"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_9"].C * 624 * 0.0001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_9"].C * 624 * 0.0001M, 0));
                }
            }
            else
            {
                D["H05100_T_1_2_15"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["M03001_T_1_1_1"].C == 0)
                {
                    D["H05100_T_1_2_16"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_14"].C * 624 * 0.01M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_14"].C * 624 * 0.01M / 108, 0));
                }
                else
                {
                    D["H05100_T_1_2_16"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_14"].C * 624 * 0.0001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_14"].C * 624 * 0.0001M, 0));
                }
            }
            else
            {
                D["H05100_T_1_2_16"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["M03001_T_1_1_1"].C == 0)
                {
                    D["H05100_T_1_2_17"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_19"].C * 624 * 0.01M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_19"].C * 624 * 0.01M / 108, 0));
                }
                else
                {
                    D["H05100_T_1_2_17"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_19"].C * 624 * 0.0001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_19"].C * 624 * 0.0001M, 0));
                }
            }
            else
            {
                D["H05100_T_1_2_17"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["M03001_T_1_1_1"].C == 0)
                {
                    D["H05100_T_1_2_18"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_24"].C * 624 * 0.01M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_24"].C * 624 * 0.01M / 108, 0));
                }
                else
                {
                    D["H05100_T_1_2_18"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_24"].C * 624 * 0.0001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_24"].C * 624 * 0.0001M, 0));
                }
            }
            else
            {
                D["H05100_T_1_2_18"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["M03001_T_1_1_1"].C == 0)
                {
                    D["H05100_T_1_2_19"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_29"].C * 624 * 0.01M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_29"].C * 624 * 0.01M / 108, 0));
                }
                else
                {
                    D["H05100_T_1_2_19"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_29"].C * 624 * 0.0001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_29"].C * 624 * 0.0001M, 0));
                }
            }
            else
            {
                D["H05100_T_1_2_19"].C = 0;
            }
            // _1_2_13 is the plain sum of entries 14 to 19. Sections h and j to x divide by it and
            // write 0 whenever it is 0, which is always the case for a code other than 0.
            D["H05100_T_1_2_13"].C = D["H05100_T_1_2_14"].C + D["H05100_T_1_2_15"].C + D["H05100_T_1_2_16"].C + D["H05100_T_1_2_17"].C + D["H05100_T_1_2_18"].C + D["H05100_T_1_2_19"].C;
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["M03001_T_1_1_1"].C == 0)
                {
                    // The _1_3_ entries use the fifth entry of each group (5, 10, 15, 20, 25, 30).
                    // The scale is 78 * 0.1 / 110, or 78 * 0.001 when M03001_T_1_1_1 is non-zero.
                    // Example: T_2_1_5 of 11000 and T_2_2_5 of 5500 give 780 and 390, so
                    // NegativeToZero receives 390.
                    D["H05100_T_1_3_14"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_5"].C * 78 * 0.1M / 110, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_5"].C * 78 * 0.1M / 110, 0));
                }
                else
                {
                    D["H05100_T_1_3_14"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_5"].C * 78 * 0.001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_5"].C * 78 * 0.001M, 0));
                }
            }
            else
            {
                D["H05100_T_1_3_14"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["M03001_T_1_1_1"].C == 0)
                {
                    D["H05100_T_1_3_15"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_10"].C * 78 * 0.1M / 110, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_10"].C * 78 * 0.1M / 110, 0));
                }
                else
                {
                    D["H05100_T_1_3_15"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_10"].C * 78 * 0.001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_10"].C * 78 * 0.001M, 0));
                }
            }
            else
            {
                D["H05100_T_1_3_15"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["M03001_T_1_1_1"].C == 0)
                {
                    D["H05100_T_1_3_16"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_15"].C * 78 * 0.1M / 110, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_15"].C * 78 * 0.1M / 110, 0));
                }
                else
                {
                    D["H05100_T_1_3_16"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_15"].C * 78 * 0.001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_15"].C * 78 * 0.001M, 0));
                }
            }
            else
            {
                D["H05100_T_1_3_16"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["M03001_T_1_1_1"].C == 0)
                {
                    D["H05100_T_1_3_17"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_20"].C * 78 * 0.1M / 110, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_20"].C * 78 * 0.1M / 110, 0));
                }
                else
                {
                    D["H05100_T_1_3_17"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_20"].C * 78 * 0.001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_20"].C * 78 * 0.001M, 0));
                }
            }
            else
            {
                D["H05100_T_1_3_17"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["M03001_T_1_1_1"].C == 0)
                {
                    D["H05100_T_1_3_18"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_25"].C * 78 * 0.1M / 110, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_25"].C * 78 * 0.1M / 110, 0));
                }
                else
                {
                    D["H05100_T_1_3_18"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_25"].C * 78 * 0.001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_25"].C * 78 * 0.001M, 0));
                }
            }
            else
            {
                D["H05100_T_1_3_18"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["M03001_T_1_1_1"].C == 0)
                {
                    D["H05100_T_1_3_19"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_30"].C * 78 * 0.1M / 110, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_30"].C * 78 * 0.1M / 110, 0));
                }
                else
                {
                    D["H05100_T_1_3_19"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_30"].C * 78 * 0.001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_30"].C * 78 * 0.001M, 0));
                }
            }
            else
            {
                D["H05100_T_1_3_19"].C = 0;
            }
            // _1_3_13 totals entries 14 to 19 of the _1_3_ series and serves as the divisor for
            // that series, as _1_2_13 does for its own.
            D["H05100_T_1_3_13"].C = D["H05100_T_1_3_14"].C + D["H05100_T_1_3_15"].C + D["H05100_T_1_3_16"].C + D["H05100_T_1_3_17"].C + D["H05100_T_1_3_18"].C + D["H05100_T_1_3_19"].C;
            //
            // ｆ
            if (D["H05222_T_2_1_3"].C == 0 || D["H05100_T_1_1_7"].C < 0 || D["H05100_T_1_1_8"].C < 0 || D["H05100_T_1_1_9"].C < 0 || D["H05100_T_1_1_10"].C < 0 || D["H05100_T_1_1_11"].C < 0 || D["H05100_T_1_1_12"].C < 0 || D["H05100_T_1_2_7"].C < 0 || D["H05100_T_1_2_8"].C < 0 || D["H05100_T_1_2_9"].C < 0 || D["H05100_T_1_2_10"].C < 0 || D["H05100_T_1_2_11"].C < 0 || D["H05100_T_1_2_12"].C < 0 || D["H05100_T_1_3_7"].C < 0 || D["H05100_T_1_3_8"].C < 0 || D["H05100_T_1_3_9"].C < 0 || D["H05100_T_1_3_10"].C < 0 || D["H05100_T_1_3_11"].C < 0 || D["H05100_T_1_3_12"].C < 0 || D["H05100_T_1_4_2"].C != 0)
            {
                D["H05100_T_2_1_3"].C = 0;
            }
            else
            {
                D["H05100_T_2_1_3"].C = 1;
            }
            //
            // ｇ
            if (D["H05100_T_2_1_1"].C == 0)
            {
                // For code 0, _1_4_14 to _1_4_19 are recomputed from M03001 only when
                // S33000_T_3_1_5 is 1 and H05100_T_2_1_3 is 0. Otherwise they are the sum of the
                // three series. With any other code they are 0. Section f must run first because
                // it writes H05100_T_2_1_3.
                if (D["S33000_T_3_1_5"].C == 1 && D["H05100_T_2_1_3"].C == 0)
                {
                    if (D["M03001_T_1_1_1"].C == 0)
                    {
                        // The recomputation takes all five entries of one M03001 group, here
                        // indexes 1 to 5. Each has its own scale: 3 / 103, 4 / 105, 6.3 / 108, 624
                        // * 0.01 / 108 and 78 * 0.1 / 110. The last two scales repeat section e.
                        // Each of the ten terms is rounded alone and only the total goes through
                        // NegativeToZero, so a negative difference in one entry offsets a positive
                        // one in another. Example: T_2_1_1 of 10300 gives 300 before RoundDown.
                        D["H05100_T_1_4_14"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_1"].C * 3 / 103, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_1"].C * 3 / 103, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_2"].C * 4 / 105, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_2"].C * 4 / 105, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_3"].C * 6.3M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_3"].C * 6.3M / 108, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_4"].C * 624 * 0.01M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_4"].C * 624 * 0.01M / 108, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_5"].C * 78 * 0.1M / 110, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_5"].C * 78 * 0.1M / 110, 0));
                    }
                    else
                    {
                        // With M03001_T_1_1_1 non-zero the scales become plain multipliers: 0.03,
                        // 0.04, 0.063, 624 * 0.0001 and 78 * 0.001. Example: T_2_1_1 of 10000
                        // gives 300, the same as 10300 under the other branch.
                        D["H05100_T_1_4_14"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_1"].C * 0.03M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_1"].C * 0.03M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_2"].C * 0.04M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_2"].C * 0.04M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_3"].C * 0.063M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_3"].C * 0.063M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_4"].C * 624 * 0.0001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_4"].C * 624 * 0.0001M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_5"].C * 78 * 0.001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_5"].C * 78 * 0.001M, 0));
                    }
                }
                else
                {
                    // Otherwise the entry is _1_1_14 + _1_2_14 + _1_3_14 with no NegativeToZero.
                    // The last two terms are the per-entry differences from section e, and the
                    // first is the gated copy.
                    D["H05100_T_1_4_14"].C = D["H05100_T_1_1_14"].C + D["H05100_T_1_2_14"].C + D["H05100_T_1_3_14"].C;

                }
            }
            else
            {
                D["H05100_T_1_4_14"].C = 0;
            }
            // Entries 15 to 19 repeat this on M03001 indexes 6 to 10, 11 to 15, 16 to 20, 21 to 25
            // and 26 to 30, in that order. Each _1_4_ entry thus covers a whole group, where
            // section e covers only its fourth and fifth entries.
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["S33000_T_3_1_5"].C == 1 && D["H05100_T_2_1_3"].C == 0)
                {
                    if (D["M03001_T_1_1_1"].C == 0)
                    {
                        D["H05100_T_1_4_15"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_6"].C * 3 / 103, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_6"].C * 3 / 103, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_7"].C * 4 / 105, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_7"].C * 4 / 105, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_8"].C * 6.3M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_8"].C * 6.3M / 108, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_9"].C * 624 * 0.01M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_9"].C * 624 * 0.01M / 108, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_10"].C * 78 * 0.1M / 110, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_10"].C * 78 * 0.1M / 110, 0));
                    }
                    else
                    {
                        D["H05100_T_1_4_15"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_6"].C * 0.03M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_6"].C * 0.03M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_7"].C * 0.04M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_7"].C * 0.04M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_8"].C * 0.063M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_8"].C * 0.063M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_9"].C * 624 * 0.0001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_9"].C * 624 * 0.0001M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_10"].C * 78 * 0.001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_10"].C * 78 * 0.001M, 0));
                    }
                }
                else
                {
                    D["H05100_T_1_4_15"].C = D["H05100_T_1_1_15"].C + D["H05100_T_1_2_15"].C + D["H05100_T_1_3_15"].C;

                }
            }
            else
            {
                D["H05100_T_1_4_15"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["S33000_T_3_1_5"].C == 1 && D["H05100_T_2_1_3"].C == 0)
                {
                    if (D["M03001_T_1_1_1"].C == 0)
                    {
                        D["H05100_T_1_4_16"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_11"].C * 3 / 103, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_11"].C * 3 / 103, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_12"].C * 4 / 105, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_12"].C * 4 / 105, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_13"].C * 6.3M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_13"].C * 6.3M / 108, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_14"].C * 624 * 0.01M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_14"].C * 624 * 0.01M / 108, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_15"].C * 78 * 0.1M / 110, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_15"].C * 78 * 0.1M / 110, 0));
                    }
                    else
                    {
                        D["H05100_T_1_4_16"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_11"].C * 0.03M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_11"].C * 0.03M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_12"].C * 0.04M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_12"].C * 0.04M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_13"].C * 0.063M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_13"].C * 0.063M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_14"].C * 624 * 0.0001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_14"].C * 624 * 0.0001M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_15"].C * 78 * 0.001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_15"].C * 78 * 0.001M, 0));
                    }
                }
                else
                {
                    D["H05100_T_1_4_16"].C = D["H05100_T_1_1_16"].C + D["H05100_T_1_2_16"].C + D["H05100_T_1_3_16"].C;

                }
            }
            else
            {
                D["H05100_T_1_4_16"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["S33000_T_3_1_5"].C == 1 && D["H05100_T_2_1_3"].C == 0)
                {
                    if (D["M03001_T_1_1_1"].C == 0)
                    {
                        D["H05100_T_1_4_17"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_16"].C * 3 / 103, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_16"].C * 3 / 103, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_17"].C * 4 / 105, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_17"].C * 4 / 105, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_18"].C * 6.3M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_18"].C * 6.3M / 108, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_19"].C * 624 * 0.01M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_19"].C * 624 * 0.01M / 108, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_20"].C * 78 * 0.1M / 110, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_20"].C * 78 * 0.1M / 110, 0));
                    }
                    else
                    {
                        D["H05100_T_1_4_17"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_16"].C * 0.03M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_16"].C * 0.03M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_17"].C * 0.04M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_17"].C * 0.04M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_18"].C * 0.063M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_18"].C * 0.063M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_19"].C * 624 * 0.0001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_19"].C * 624 * 0.0001M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_20"].C * 78 * 0.001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_20"].C * 78 * 0.001M, 0));
                    }
                }
                else
                {
                    D["H05100_T_1_4_17"].C = D["H05100_T_1_1_17"].C + D["H05100_T_1_2_17"].C + D["H05100_T_1_3_17"].C;

                }
            }
            else
            {
                D["H05100_T_1_4_17"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["S33000_T_3_1_5"].C == 1 && D["H05100_T_2_1_3"].C == 0)
                {
                    if (D["M03001_T_1_1_1"].C == 0)
                    {
                        D["H05100_T_1_4_18"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_21"].C * 3 / 103, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_21"].C * 3 / 103, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_22"].C * 4 / 105, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_22"].C * 4 / 105, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_23"].C * 6.3M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_23"].C * 6.3M / 108, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_24"].C * 624 * 0.01M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_24"].C * 624 * 0.01M / 108, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_25"].C * 78 * 0.1M / 110, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_25"].C * 78 * 0.1M / 110, 0));
                    }
                    else
                    {
                        D["H05100_T_1_4_18"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_21"].C * 0.03M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_21"].C * 0.03M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_22"].C * 0.04M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_22"].C * 0.04M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_23"].C * 0.063M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_23"].C * 0.063M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_24"].C * 624 * 0.0001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_24"].C * 624 * 0.0001M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_25"].C * 78 * 0.001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_25"].C * 78 * 0.001M, 0));
                    }
                }
                else
                {
                    D["H05100_T_1_4_18"].C = D["H05100_T_1_1_18"].C + D["H05100_T_1_2_18"].C + D["H05100_T_1_3_18"].C;

                }
            }
            else
            {
                D["H05100_T_1_4_18"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["S33000_T_3_1_5"].C == 1 && D["H05100_T_2_1_3"].C == 0)
                {
                    if (D["M03001_T_1_1_1"].C == 0)
                    {
                        D["H05100_T_1_4_19"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_26"].C * 3 / 103, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_26"].C * 3 / 103, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_27"].C * 4 / 105, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_27"].C * 4 / 105, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_28"].C * 6.3M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_28"].C * 6.3M / 108, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_29"].C * 624 * 0.01M / 108, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_29"].C * 624 * 0.01M / 108, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_30"].C * 78 * 0.1M / 110, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_30"].C * 78 * 0.1M / 110, 0));
                    }
                    else
                    {
                        D["H05100_T_1_4_19"].C = Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown(D["M03001_T_2_1_26"].C * 0.03M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_26"].C * 0.03M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_27"].C * 0.04M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_27"].C * 0.04M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_28"].C * 0.063M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_28"].C * 0.063M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_29"].C * 624 * 0.0001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_29"].C * 624 * 0.0001M, 0) +
                                                                               Lambda.Utility.RoundDown(D["M03001_T_2_1_30"].C * 78 * 0.001M, 0) - Lambda.Utility.RoundDown(D["M03001_T_2_2_30"].C * 78 * 0.001M, 0));
                    }
                }
                else
                {
                    D["H05100_T_1_4_19"].C = D["H05100_T_1_1_19"].C + D["H05100_T_1_2_19"].C + D["H05100_T_1_3_19"].C;

                }
            }
            else
            {
                D["H05100_T_1_4_19"].C = 0;
            }
            // _1_4_13 totals _1_4_14 to _1_4_19. When H05100_T_2_1_3 is 0, it is the divisor for
            // the _1_4_ results in sections h and j to x, and it is 0 for any code other than 0.
            D["H05100_T_1_4_13"].C = D["H05100_T_1_4_14"].C + D["H05100_T_1_4_15"].C + D["H05100_T_1_4_16"].C + D["H05100_T_1_4_17"].C + D["H05100_T_1_4_18"].C + D["H05100_T_1_4_19"].C;


            //
            // ｈ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                // Section h gates _1_1_20 like every other _1_1_ entry.
                D["H05100_T_1_1_20"].C = D["H05222_T_1_4_20"].C;
            }
            else
            {
                D["H05100_T_1_1_20"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                // Each entry 14 to 19 gets its own factor, from 0.9 down to 0.4 in steps of 0.1
                // (the ladder of section c), and the rounded products are added. Example: _1_2_14
                // at 300 and _1_2_15 at 700, with the rest 0, give 270 + 560 = 830. The local is
                // declared inside each block, so the three uses below stay independent.
                decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown(D["H05100_T_1_2_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown(D["H05100_T_1_2_16"].C * 0.7M, 0) +
                                                       Lambda.Utility.RoundDown(D["H05100_T_1_2_17"].C * 0.6M, 0) + Lambda.Utility.RoundDown(D["H05100_T_1_2_18"].C * 0.5M, 0) + Lambda.Utility.RoundDown(D["H05100_T_1_2_19"].C * 0.4M, 0);
                // The base _1_2_4 is multiplied by the weighted total and then divided by _1_2_13,
                // so it is spread in the proportions of entries 14 to 19. Multiplying first keeps
                // the fraction until the single RoundDown. Continuing the example, with _1_2_13 at
                // 1000 and _1_2_4 at 5000: 5000 * 830 / 1000 = 4150. A zero _1_2_13 gives 0
                // without dividing.
                D["H05100_T_1_2_20"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);
            }
            else
            {
                // A non-zero code gives 0, so the _1_2_ and _1_3_ parts of h apply only to mixed
                // classifications.
                D["H05100_T_1_2_20"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                // The _1_3_ variant applies the same weighting to _1_3_14 to _1_3_19, divides by
                // _1_3_13 and uses the base _1_3_4.
                decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown(D["H05100_T_1_3_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown(D["H05100_T_1_3_16"].C * 0.7M, 0) +
                                                       Lambda.Utility.RoundDown(D["H05100_T_1_3_17"].C * 0.6M, 0) + Lambda.Utility.RoundDown(D["H05100_T_1_3_18"].C * 0.5M, 0) + Lambda.Utility.RoundDown(D["H05100_T_1_3_19"].C * 0.4M, 0);
                D["H05100_T_1_3_20"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);
            }
            else
            {
                D["H05100_T_1_3_20"].C = 0;
            }

            // When H05100_T_2_1_3 is 1, the _1_4_ result is the sum of the three series, including
            // the copied _1_1_20. When it is 0, the result is recomputed from _1_4_4 and _1_4_14
            // to 19 over _1_4_13, and _1_1_20 is ignored. Every section from i to y ends with the
            // same split.
            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_20"].C = D["H05100_T_1_1_20"].C + D["H05100_T_1_2_20"].C + D["H05100_T_1_3_20"].C;
            }
            else
            {
                if (D["H05100_T_2_1_1"].C == 0)
                {
                    // Example: _1_4_14 at 500 and _1_4_16 at 500, with the others 0, give 450 +
                    // 350 = 800. With _1_4_13 at 1000 and _1_4_4 at 2000, the result is 2000 * 800
                    // / 1000 = 1600. A non-zero code writes 0, matching the _1_2_ and _1_3_
                    // entries.
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown(D["H05100_T_1_4_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown(D["H05100_T_1_4_16"].C * 0.7M, 0) +
                                                           Lambda.Utility.RoundDown(D["H05100_T_1_4_17"].C * 0.6M, 0) + Lambda.Utility.RoundDown(D["H05100_T_1_4_18"].C * 0.5M, 0) + Lambda.Utility.RoundDown(D["H05100_T_1_4_19"].C * 0.4M, 0);
                    D["H05100_T_1_4_20"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);
                }
                else
                {
                    D["H05100_T_1_4_20"].C = 0;
                }
            }
            //
            // ｉ
            if (D["H05100_T_2_1_1"].C == 0)
            {
                // For code 0, H05100_T_2_1_2 records which ratio reaches 75 first, checking _1_5_7
                // up to _1_5_12 in order. _1_5_7 gives 1, _1_5_8 gives 2, and so on up to 6; if
                // none reaches 75 the result is 0. Example: _1_5_7 at 60 and _1_5_8 at 80 give 2.
                // When several ratios reach 75, the lowest index wins.
                if (D["H05100_T_1_5_7"].C >= 75)
                {
                    D["H05100_T_2_1_2"].C = 1;
                }
                else if (D["H05100_T_1_5_8"].C >= 75)
                {
                    D["H05100_T_2_1_2"].C = 2;
                }
                else if (D["H05100_T_1_5_9"].C >= 75)
                {
                    D["H05100_T_2_1_2"].C = 3;
                }
                else if (D["H05100_T_1_5_10"].C >= 75)
                {
                    D["H05100_T_2_1_2"].C = 4;
                }
                else if (D["H05100_T_1_5_11"].C >= 75)
                {
                    D["H05100_T_2_1_2"].C = 5;
                }
                else if (D["H05100_T_1_5_12"].C >= 75)
                {
                    D["H05100_T_2_1_2"].C = 6;
                }
                else
                {
                    D["H05100_T_2_1_2"].C = 0;
                }
            }
            else
            {
                D["H05100_T_2_1_2"].C = 0;
            }
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_21"].C = D["H05222_T_1_4_21"].C;
            }
            else
            {
                D["H05100_T_1_1_21"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                // The same first-to-reach-75 chain picks a factor for _1_2_4: 0.9 for _1_5_7, down
                // to 0.4 for _1_5_12. The chain repeats the tests instead of reading
                // H05100_T_2_1_2, so a change to the threshold must be made here, in the chain
                // above and in the two below. Example: _1_5_8 is the first to reach 75 and _1_2_4
                // is 2000, giving 1600.
                if (D["H05100_T_1_5_7"].C >= 75)
                {
                    D["H05100_T_1_2_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * 0.9M, 0);
                }
                else if (D["H05100_T_1_5_8"].C >= 75)
                {
                    D["H05100_T_1_2_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * 0.8M, 0);
                }
                else if (D["H05100_T_1_5_9"].C >= 75)
                {
                    D["H05100_T_1_2_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * 0.7M, 0);
                }
                else if (D["H05100_T_1_5_10"].C >= 75)
                {
                    D["H05100_T_1_2_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * 0.6M, 0);
                }
                else if (D["H05100_T_1_5_11"].C >= 75)
                {
                    D["H05100_T_1_2_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * 0.5M, 0);
                }
                else if (D["H05100_T_1_5_12"].C >= 75)
                {
                    D["H05100_T_1_2_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * 0.4M, 0);
                }
                else
                {
                    D["H05100_T_1_2_21"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_21"].C = 0;
            }
            if (D["H05100_T_2_1_1"].C == 0)
            {
                if (D["H05100_T_1_5_7"].C >= 75)
                {
                    // The _1_3_ series uses the identical chain on _1_3_4.
                    D["H05100_T_1_3_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * 0.9M, 0);
                }
                else if (D["H05100_T_1_5_8"].C >= 75)
                {
                    D["H05100_T_1_3_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * 0.8M, 0);
                }
                else if (D["H05100_T_1_5_9"].C >= 75)
                {
                    D["H05100_T_1_3_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * 0.7M, 0);
                }
                else if (D["H05100_T_1_5_10"].C >= 75)
                {
                    D["H05100_T_1_3_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * 0.6M, 0);
                }
                else if (D["H05100_T_1_5_11"].C >= 75)
                {
                    D["H05100_T_1_3_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * 0.5M, 0);
                }
                else if (D["H05100_T_1_5_12"].C >= 75)
                {
                    D["H05100_T_1_3_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * 0.4M, 0);
                }
                else
                {
                    D["H05100_T_1_3_21"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_21"].C = 0;
            }
            // The _1_4_21 result follows the split described in section h: a sum of the three
            // series when H05100_T_2_1_3 is 1.
            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_21"].C = D["H05100_T_1_1_21"].C + D["H05100_T_1_2_21"].C + D["H05100_T_1_3_21"].C;
            }
            else
            {
                if (D["H05100_T_2_1_1"].C == 0)
                {
                    // When the flag is 0, the chain runs a fourth time on _1_4_4. A non-zero code
                    // writes 0.
                    if (D["H05100_T_1_5_7"].C >= 75)
                    {
                        D["H05100_T_1_4_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * 0.9M, 0);
                    }
                    else if (D["H05100_T_1_5_8"].C >= 75)
                    {
                        D["H05100_T_1_4_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * 0.8M, 0);
                    }
                    else if (D["H05100_T_1_5_9"].C >= 75)
                    {
                        D["H05100_T_1_4_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * 0.7M, 0);
                    }
                    else if (D["H05100_T_1_5_10"].C >= 75)
                    {
                        D["H05100_T_1_4_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * 0.6M, 0);
                    }
                    else if (D["H05100_T_1_5_11"].C >= 75)
                    {
                        D["H05100_T_1_4_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * 0.5M, 0);
                    }
                    else if (D["H05100_T_1_5_12"].C >= 75)
                    {
                        D["H05100_T_1_4_21"].C = Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * 0.4M, 0);
                    }
                    else
                    {
                        D["H05100_T_1_4_21"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_21"].C = 0;
                }
            }
            //
            // ｊ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                // Sections j to x each test one pair of the entries _1_4_7 to _1_4_12, fifteen
                // pairs in all. They are: j 7 and 8, k 7 and 9, l 7 and 10, m 7 and 11, n 7 and
                // 12, o 8 and 9, p 8 and 10, q 8 and 11, r 8 and 12, s 9 and 10, t 9 and 11, u 9
                // and 12, v 10 and 11, w 10 and 12, x 11 and 12. Their results go to entries 22 to
                // 36, in that order.
                D["H05100_T_1_1_22"].C = D["H05222_T_1_4_22"].C;
            }
            else
            {
                D["H05100_T_1_1_22"].C = 0;
            }
            // The pair qualifies when both of its entries and _1_4_6 are non-zero and the pair's
            // sum divided by _1_4_6 is at least 0.75. The test uses the exact quotient, not the
            // rounded _1_5_ ratios. Because && stops at the first false test, the _1_4_6 check
            // keeps the division from running with a zero divisor. Example: (500 + 300) / 1000 =
            // 0.8 qualifies, while (400 + 300) / 1000 = 0.7 does not. The code in H05100_T_2_1_1
            // affects this test only through the _1_4_ sums.
            if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_8"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                // At least one of the other four entries must also be non-zero. If the pair makes
                // up everything, the result is 0.
                if (D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    // The weighted total applies the first pair entry's factor (0.9, on _1_2_14)
                    // and applies the second entry's factor (0.8) to the rest of _1_2_13. Example:
                    // _1_2_13 at 1000 and _1_2_14 at 400 give 360 + 480 = 840.
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_14"].C) * 0.8M, 0);
                    // Continuing, _1_2_4 at 2000 gives 2000 * 840 / 1000 = 1680. A zero _1_2_13
                    // gives 0, and section e makes it 0 for any code other than 0.
                    D["H05100_T_1_2_22"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_22"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_22"].C = 0;
            }

            if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_8"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    // The _1_3_ entry uses the same split, with _1_3_14, _1_3_13 and the base
                    // _1_3_4.
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_14"].C) * 0.8M, 0);
                    D["H05100_T_1_3_22"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_22"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_22"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_22"].C = D["H05100_T_1_1_22"].C + D["H05100_T_1_2_22"].C + D["H05100_T_1_3_22"].C;
            }
            else
            {
                // When H05100_T_2_1_3 is 0, the pair test runs a third time, and _1_4_14, _1_4_13
                // and _1_4_4 take the place of the series entries.
                if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_8"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_14"].C) * 0.8M, 0);
                        D["H05100_T_1_4_22"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_22"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_22"].C = 0;
                }
            }
            //
            // ｋ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_23"].C = D["H05222_T_1_4_23"].C;
            }
            else
            {
                D["H05100_T_1_1_23"].C = 0;
            }
            // Section k pairs entries 7 and 9. Entry 14 keeps 0.9 and the rest of entry 13 gets
            // 0.7. Example: _1_2_13 at 1000 and _1_2_14 at 400 give 360 + 420 = 780.
            if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_9"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_14"].C) * 0.7M, 0);
                    D["H05100_T_1_2_23"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_23"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_23"].C = 0;
            }

            if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_9"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_14"].C) * 0.7M, 0);
                    D["H05100_T_1_3_23"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_23"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_23"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_23"].C = D["H05100_T_1_1_23"].C + D["H05100_T_1_2_23"].C + D["H05100_T_1_3_23"].C;
            }
            else
            {
                if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_9"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_14"].C) * 0.7M, 0);
                        D["H05100_T_1_4_23"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_23"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_23"].C = 0;
                }
            }
            //
            // ｌ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_24"].C = D["H05222_T_1_4_24"].C;
            }
            else
            {
                D["H05100_T_1_1_24"].C = 0;
            }
            // Section l pairs entries 7 and 10, with 0.9 on entry 14 and 0.6 on the rest. Example:
            // the same 1000 and 400 give 360 + 360 = 720.
            if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_14"].C) * 0.6M, 0);
                    D["H05100_T_1_2_24"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_24"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_24"].C = 0;
            }

            if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_14"].C) * 0.6M, 0);
                    D["H05100_T_1_3_24"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_24"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_24"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_24"].C = D["H05100_T_1_1_24"].C + D["H05100_T_1_2_24"].C + D["H05100_T_1_3_24"].C;
            }
            else
            {
                if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_14"].C) * 0.6M, 0);
                        D["H05100_T_1_4_24"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_24"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_24"].C = 0;
                }
            }
            //
            // ｍ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_25"].C = D["H05222_T_1_4_25"].C;
            }
            else
            {
                D["H05100_T_1_1_25"].C = 0;
            }
            // Section m pairs entries 7 and 11, with 0.9 on entry 14 and 0.5 on the rest. Example:
            // 1000 and 400 give 360 + 300 = 660.
            if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_14"].C) * 0.5M, 0);
                    D["H05100_T_1_2_25"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_25"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_25"].C = 0;
            }

            if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_14"].C) * 0.5M, 0);
                    D["H05100_T_1_3_25"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_25"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_25"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_25"].C = D["H05100_T_1_1_25"].C + D["H05100_T_1_2_25"].C + D["H05100_T_1_3_25"].C;
            }
            else
            {
                if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_14"].C) * 0.5M, 0);
                        D["H05100_T_1_4_25"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_25"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_25"].C = 0;
                }
            }
            //
            // ｎ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_26"].C = D["H05222_T_1_4_26"].C;
            }
            else
            {
                D["H05100_T_1_1_26"].C = 0;
            }
            // Section n pairs entries 7 and 12, with 0.9 on entry 14 and 0.4 on the rest. Example:
            // 1000 and 400 give 360 + 240 = 600.
            if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_14"].C) * 0.4M, 0);
                    D["H05100_T_1_2_26"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_26"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_26"].C = 0;
            }

            if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_14"].C) * 0.4M, 0);
                    D["H05100_T_1_3_26"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_26"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_26"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_26"].C = D["H05100_T_1_1_26"].C + D["H05100_T_1_2_26"].C + D["H05100_T_1_3_26"].C;
            }
            else
            {
                if (D["H05100_T_1_4_7"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_7"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_14"].C * 0.9M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_14"].C) * 0.4M, 0);
                        D["H05100_T_1_4_26"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_26"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_26"].C = 0;
                }
            }
            //
            // ｏ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_27"].C = D["H05222_T_1_4_27"].C;
            }
            else
            {
                D["H05100_T_1_1_27"].C = 0;
            }
            // From section o on, the first entry of the pair is 8. The kept part therefore moves
            // to entry 15 at 0.8, and the rest of entry 13 gets 0.7. Example: _1_2_13 at 1000 and
            // _1_2_15 at 500 give 400 + 350 = 750.
            if (D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_9"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_15"].C) * 0.7M, 0);
                    D["H05100_T_1_2_27"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_27"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_27"].C = 0;
            }

            if (D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_9"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_15"].C) * 0.7M, 0);
                    D["H05100_T_1_3_27"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_27"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_27"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_27"].C = D["H05100_T_1_1_27"].C + D["H05100_T_1_2_27"].C + D["H05100_T_1_3_27"].C;
            }
            else
            {
                if (D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_9"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_15"].C) * 0.7M, 0);
                        D["H05100_T_1_4_27"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_27"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_27"].C = 0;
                }
            }
            //
            // ｐ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_28"].C = D["H05222_T_1_4_28"].C;
            }
            else
            {
                D["H05100_T_1_1_28"].C = 0;
            }
            // Section p pairs entries 8 and 10, with 0.8 on entry 15 and 0.6 on the rest.
            if (D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_15"].C) * 0.6M, 0);
                    D["H05100_T_1_2_28"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_28"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_28"].C = 0;
            }

            if (D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_15"].C) * 0.6M, 0);
                    D["H05100_T_1_3_28"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_28"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_28"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_28"].C = D["H05100_T_1_1_28"].C + D["H05100_T_1_2_28"].C + D["H05100_T_1_3_28"].C;
            }
            else
            {
                if (D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_15"].C) * 0.6M, 0);
                        D["H05100_T_1_4_28"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_28"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_28"].C = 0;
                }
            }
            //
            // ｑ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_29"].C = D["H05222_T_1_4_29"].C;
            }
            else
            {
                D["H05100_T_1_1_29"].C = 0;
            }
            // Section q pairs entries 8 and 11, with 0.8 on entry 15 and 0.5 on the rest.
            if (D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_15"].C) * 0.5M, 0);
                    D["H05100_T_1_2_29"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_29"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_29"].C = 0;
            }

            if (D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_15"].C) * 0.5M, 0);
                    D["H05100_T_1_3_29"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_29"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_29"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_29"].C = D["H05100_T_1_1_29"].C + D["H05100_T_1_2_29"].C + D["H05100_T_1_3_29"].C;
            }
            else
            {
                if (D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_15"].C) * 0.5M, 0);
                        D["H05100_T_1_4_29"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_29"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_29"].C = 0;
                }
            }
            //
            // ｒ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_30"].C = D["H05222_T_1_4_30"].C;
            }
            else
            {
                D["H05100_T_1_1_30"].C = 0;
            }
            // Section r pairs entries 8 and 12, with 0.8 on entry 15 and 0.4 on the rest.
            if (D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_15"].C) * 0.4M, 0);
                    D["H05100_T_1_2_30"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_30"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_30"].C = 0;
            }

            if (D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_15"].C) * 0.4M, 0);
                    D["H05100_T_1_3_30"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_30"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_30"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_30"].C = D["H05100_T_1_1_30"].C + D["H05100_T_1_2_30"].C + D["H05100_T_1_3_30"].C;
            }
            else
            {
                if (D["H05100_T_1_4_8"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_8"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_15"].C * 0.8M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_15"].C) * 0.4M, 0);
                        D["H05100_T_1_4_30"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_30"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_30"].C = 0;
                }
            }
            //
            // ｓ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_31"].C = D["H05222_T_1_4_31"].C;
            }
            else
            {
                D["H05100_T_1_1_31"].C = 0;
            }
            // Section s pairs entries 9 and 10, keeping entry 16 at 0.7 and giving 0.6 to the
            // rest. Example: _1_2_13 at 1000 and _1_2_16 at 200 give 140 + 480 = 620.
            if (D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_16"].C * 0.7M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_16"].C) * 0.6M, 0);
                    D["H05100_T_1_2_31"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_31"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_31"].C = 0;
            }

            if (D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_16"].C * 0.7M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_16"].C) * 0.6M, 0);
                    D["H05100_T_1_3_31"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_31"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_31"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_31"].C = D["H05100_T_1_1_31"].C + D["H05100_T_1_2_31"].C + D["H05100_T_1_3_31"].C;
            }
            else
            {
                if (D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_10"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_11"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_16"].C * 0.7M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_16"].C) * 0.6M, 0);
                        D["H05100_T_1_4_31"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_31"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_31"].C = 0;
                }
            }
            //
            // ｔ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_32"].C = D["H05222_T_1_4_32"].C;
            }
            else
            {
                D["H05100_T_1_1_32"].C = 0;
            }
            // Section t pairs entries 9 and 11, with 0.7 on entry 16 and 0.5 on the rest.
            if (D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_16"].C * 0.7M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_16"].C) * 0.5M, 0);
                    D["H05100_T_1_2_32"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_32"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_32"].C = 0;
            }

            if (D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_16"].C * 0.7M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_16"].C) * 0.5M, 0);
                    D["H05100_T_1_3_32"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_32"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_32"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_32"].C = D["H05100_T_1_1_32"].C + D["H05100_T_1_2_32"].C + D["H05100_T_1_3_32"].C;
            }
            else
            {
                if (D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_16"].C * 0.7M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_16"].C) * 0.5M, 0);
                        D["H05100_T_1_4_32"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_32"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_32"].C = 0;
                }
            }
            //
            // ｕ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_33"].C = D["H05222_T_1_4_33"].C;
            }
            else
            {
                D["H05100_T_1_1_33"].C = 0;
            }
            // Section u pairs entries 9 and 12, with 0.7 on entry 16 and 0.4 on the rest.
            if (D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_16"].C * 0.7M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_16"].C) * 0.4M, 0);
                    D["H05100_T_1_2_33"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_33"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_33"].C = 0;
            }

            if (D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_16"].C * 0.7M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_16"].C) * 0.4M, 0);
                    D["H05100_T_1_3_33"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_33"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_33"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_33"].C = D["H05100_T_1_1_33"].C + D["H05100_T_1_2_33"].C + D["H05100_T_1_3_33"].C;
            }
            else
            {
                if (D["H05100_T_1_4_9"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_9"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_10"].C != 0 || D["H05100_T_1_4_11"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_16"].C * 0.7M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_16"].C) * 0.4M, 0);
                        D["H05100_T_1_4_33"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_33"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_33"].C = 0;
                }
            }
            //
            // ｖ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_34"].C = D["H05222_T_1_4_34"].C;
            }
            else
            {
                D["H05100_T_1_1_34"].C = 0;
            }
            // Section v pairs entries 10 and 11, keeping entry 17 at 0.6 and giving 0.5 to the
            // rest.
            if (D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_10"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_17"].C * 0.6M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_17"].C) * 0.5M, 0);
                    D["H05100_T_1_2_34"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_34"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_34"].C = 0;
            }

            if (D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_10"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_17"].C * 0.6M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_17"].C) * 0.5M, 0);
                    D["H05100_T_1_3_34"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_34"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_34"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_34"].C = D["H05100_T_1_1_34"].C + D["H05100_T_1_2_34"].C + D["H05100_T_1_3_34"].C;
            }
            else
            {
                if (D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_10"].C + D["H05100_T_1_4_11"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_12"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_17"].C * 0.6M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_17"].C) * 0.5M, 0);
                        D["H05100_T_1_4_34"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_34"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_34"].C = 0;
                }
            }
            //
            // ｗ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_35"].C = D["H05222_T_1_4_35"].C;
            }
            else
            {
                D["H05100_T_1_1_35"].C = 0;
            }
            // Section w pairs entries 10 and 12, with 0.6 on entry 17 and 0.4 on the rest.
            if (D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_10"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_11"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_17"].C * 0.6M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_17"].C) * 0.4M, 0);
                    D["H05100_T_1_2_35"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_35"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_35"].C = 0;
            }

            if (D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_10"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_11"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_17"].C * 0.6M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_17"].C) * 0.4M, 0);
                    D["H05100_T_1_3_35"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_35"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_35"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_35"].C = D["H05100_T_1_1_35"].C + D["H05100_T_1_2_35"].C + D["H05100_T_1_3_35"].C;
            }
            else
            {
                if (D["H05100_T_1_4_10"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_10"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_11"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_17"].C * 0.6M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_17"].C) * 0.4M, 0);
                        D["H05100_T_1_4_35"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_35"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_35"].C = 0;
                }
            }
            //
            // ｘ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H05100_T_1_1_36"].C = D["H05222_T_1_4_36"].C;
            }
            else
            {
                D["H05100_T_1_1_36"].C = 0;
            }
            // Section x pairs entries 11 and 12, keeping entry 18 at 0.5 and giving 0.4 to the
            // rest. Entry 19 is never the kept part in any pair.
            if (D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_11"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_2_18"].C * 0.5M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_2_13"].C - D["H05100_T_1_2_18"].C) * 0.4M, 0);
                    D["H05100_T_1_2_36"].C = D["H05100_T_1_2_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_2_4"].C * _定期料金収入 / D["H05100_T_1_2_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_2_36"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_2_36"].C = 0;
            }

            if (D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_11"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
            {
                if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0)
                {
                    decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_3_18"].C * 0.5M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_3_13"].C - D["H05100_T_1_3_18"].C) * 0.4M, 0);
                    D["H05100_T_1_3_36"].C = D["H05100_T_1_3_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_3_4"].C * _定期料金収入 / D["H05100_T_1_3_13"].C, 0);

                }
                else
                {
                    D["H05100_T_1_3_36"].C = 0;
                }
            }
            else
            {
                D["H05100_T_1_3_36"].C = 0;
            }

            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_36"].C = D["H05100_T_1_1_36"].C + D["H05100_T_1_2_36"].C + D["H05100_T_1_3_36"].C;
            }
            else
            {
                if (D["H05100_T_1_4_11"].C != 0 && D["H05100_T_1_4_12"].C != 0 && D["H05100_T_1_4_6"].C != 0 && (D["H05100_T_1_4_11"].C + D["H05100_T_1_4_12"].C) / D["H05100_T_1_4_6"].C >= 0.75M)
                {
                    if (D["H05100_T_1_4_7"].C != 0 || D["H05100_T_1_4_8"].C != 0 || D["H05100_T_1_4_9"].C != 0 || D["H05100_T_1_4_10"].C != 0)
                    {
                        decimal _定期料金収入 = Lambda.Utility.RoundDown(D["H05100_T_1_4_18"].C * 0.5M, 0) + Lambda.Utility.RoundDown((D["H05100_T_1_4_13"].C - D["H05100_T_1_4_18"].C) * 0.4M, 0);
                        D["H05100_T_1_4_36"].C = D["H05100_T_1_4_13"].C == 0 ? 0 : Lambda.Utility.RoundDown(D["H05100_T_1_4_4"].C * _定期料金収入 / D["H05100_T_1_4_13"].C, 0);

                    }
                    else
                    {
                        D["H05100_T_1_4_36"].C = 0;
                    }
                }
                else
                {
                    D["H05100_T_1_4_36"].C = 0;
                }
            }
            //
            // ｙ
            if (D["K01000_T_1_1_27"].C == 0)
            {
                // Section y gates _1_1_37 like the other _1_1_ entries. Its _1_2_ and _1_3_
                // entries are not computed but copied from the winning candidate below.
                D["H05100_T_1_1_37"].C = D["H05222_T_1_4_37"].C;
            }
            else
            {
                D["H05100_T_1_1_37"].C = 0;
            }
            //
            // 定期等徴収金の額の100分の60（老人医療受給対象者である場合にあつては、100分の70）の額を含んだ場合の選択
            // 最大となるもの
            //
            decimal _max = D["H05100_T_1_4_20"].C;
            int _maxnum = 20;
            // Each of _1_4_20 to _1_4_36 is assigned on every path earlier in this call, so the
            // scan never reads a value left over from an earlier call.
            for (int i = 21; i <= 36; i++)
            {
                if (_max < D["H05100_T_1_4_" + i.ToString()].C)
                {
                    _max = D["H05100_T_1_4_" + i.ToString()].C;
                    _maxnum = i;
                }
            }
            // The winner is chosen by its _1_4_ value alone, and the _1_2_ and _1_3_ entries with
            // the same index are copied, even if another index holds a larger _1_2_ or _1_3_
            // value. When no candidate exceeds _1_4_20, index 20 wins.
            D["H05100_T_1_2_37"].C = D["H05100_T_1_2_" + _maxnum.ToString()].C;
            D["H05100_T_1_3_37"].C = D["H05100_T_1_3_" + _maxnum.ToString()].C;
            // When H05100_T_2_1_3 is 1, entry 37 is the sum of the three series, including the
            // copied _1_1_37. When it is 0, entry 37 is the maximum itself.
            if (D["H05100_T_2_1_3"].C == 1)
            {
                D["H05100_T_1_4_37"].C = D["H05100_T_1_1_37"].C + D["H05100_T_1_2_37"].C + D["H05100_T_1_3_37"].C;
            }
            else
            {
                D["H05100_T_1_4_37"].C = _max;
            }

        }

        /// <summary>
        /// Assigns Value_ to the A of Item_, with one exception: when the item's A is Nyuryoku and
        /// Value_ is Fusagari, it returns without changing anything. Every other combination
        /// assigns the new value, including Nyuryoku to Shokai and Fusagari to Fusagari.
        /// </summary>
        private void SetFieldAttribute(Lambda.DataItem Item_, Lambda.FieldAttribute Value_)
        {
            // This early return is what lets an entry already at Nyuryoku keep it through the
            // Fusagari branch at the top of Calculate.
            if (Item_.A == Lambda.FieldAttribute.Nyuryoku && Value_ == Lambda.FieldAttribute.Fusagari)
            {
                return;
            }

            Item_.A = Value_;
        }
    }
}
