/*
 * Fills the H05200 fields of a DataManager from values stored under H04000, M03000 and S02000
 * keys, reading and writing everything through string-keyed lookups. Calculate first sets
 * attributes on three per-column field rows and copies twelve H04000 values. It then picks a
 * single-group code from six M03000 group sums and derives per-column amounts, shares and
 * rate-weighted results. Next it builds seventeen alternative results (suffixes 1 to 12 and 14 to
 * 18), and the private Biggest helper copies into suffix 13 the sub-row values of the alternative
 * whose total is largest. The flag from IsD decides whether each total adds its three sub-rows or
 * is computed directly from T_1_1_4. Each stage reads fields written by earlier stages in the same
 * call, so the order of the blocks matters.
 */
using System;
using System.Collections.Generic;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Implements ICalculate through FormName and Calculate. The class holds no instance state, so
    /// every result is written into the DataManager passed in, and each call works from whatever
    /// that object currently holds. The three private helpers work only on their arguments.
    /// </summary>
    public class CalculateH05200_1 : ICalculate
    {
        /// <summary>
        /// Returns the fixed string "H05200", which is the same prefix used by every key this class
        /// writes to.
        /// </summary>
        public string FormName { get{ return "H05200";}}
        /// <summary>
        /// Runs once from top to bottom and never reads eventArgs_. Each lookup uses the
        /// DataManager indexer with a string key, so a misspelt key only shows up at run time.
        /// Later stages read values written earlier in this same call, such as the column 4
        /// amounts, the T_3_1 sums and the T_3_9, T_3_6 and T_3_10 rows. A block moved above the
        /// block that fills its inputs would read values left over from an earlier call.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // Scratch value reused for each of the six shares in the T_3_2 row. It holds one
            // result at a time, before that result is capped at 100.
            decimal per;
            // When S02000_T_3_1_5 has C value 1, the eighteen column 2 to 7 fields of the T_3_9,
            // T_3_6 and T_3_10 rows are asked to become Disabled. Any other value, including 0,
            // sets them to FieldAttribute.C. SetFieldAttribute ignores the Disabled request for a
            // field whose A value is Input, so those fields stay Input. The values of all these
            // fields are computed further down whatever attribute they end up with.
            if (D["S02000_T_3_1_5"].C == 1)
            {
                // Each row's fields are listed separately, columns 2 to 7. Column 1 of these rows
                // holds a row total and is left alone.
                SetFieldAttribute(D["H05200_T_3_9_2"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_9_3"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_9_4"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_9_5"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_9_6"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_9_7"], FieldAttribute.Disabled);

                SetFieldAttribute(D["H05200_T_3_6_2"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_6_3"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_6_4"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_6_5"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_6_6"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_6_7"], FieldAttribute.Disabled);

                SetFieldAttribute(D["H05200_T_3_10_2"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_10_3"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_10_4"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_10_5"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_10_6"], FieldAttribute.Disabled);
                SetFieldAttribute(D["H05200_T_3_10_7"], FieldAttribute.Disabled);
            }
            else
            {
                // This branch has no Input exception. An Input field becomes FieldAttribute.C
                // here, because SetFieldAttribute guards only the Disabled request.
                SetFieldAttribute(D["H05200_T_3_9_2"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_9_3"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_9_4"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_9_5"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_9_6"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_9_7"], FieldAttribute.C);

                SetFieldAttribute(D["H05200_T_3_6_2"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_6_3"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_6_4"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_6_5"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_6_6"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_6_7"], FieldAttribute.C);

                SetFieldAttribute(D["H05200_T_3_10_2"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_10_3"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_10_4"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_10_5"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_10_6"], FieldAttribute.C);
                SetFieldAttribute(D["H05200_T_3_10_7"], FieldAttribute.C);
            }

            // Copies twelve H04000 values into a grid of four rows (T_1_3, T_1_2, T_1_4, T_1_1)
            // and three columns. The source keys follow no regular pattern; for example, row T_1_3
            // takes H04000 keys 1_1_3, 1_1_5 and 1_1_6. Each pairing therefore has to be kept
            // exactly as written when this block is edited.
            D["H05200_T_1_3_1"].C = D["H04000_T_1_1_3"].C;
            D["H05200_T_1_2_1"].C = D["H04000_T_1_2_3"].C;
            D["H05200_T_1_4_1"].C = D["H04000_T_1_4_2"].C;
            D["H05200_T_1_1_1"].C = D["H04000_T_1_3_6"].C;

            // The second value of each row. T_1_1_2 also takes part in the choice made further
            // down between summing rounded parts and rounding the total, and it feeds flag.
            D["H05200_T_1_3_2"].C = D["H04000_T_1_1_5"].C;
            D["H05200_T_1_2_2"].C = D["H04000_T_1_2_5"].C;
            D["H05200_T_1_4_2"].C = D["H04000_T_1_4_3"].C;
            D["H05200_T_1_1_2"].C = D["H04000_T_1_3_7"].C;

            D["H05200_T_1_3_3"].C = D["H04000_T_1_1_6"].C;
            D["H05200_T_1_2_3"].C = D["H04000_T_1_2_7"].C;
            D["H05200_T_1_4_3"].C = D["H04000_T_1_4_5"].C;
            D["H05200_T_1_1_3"].C = D["H04000_T_1_3_9"].C;

            // Column 4 of each row is the first value plus the second, minus the third, floored by
            // Utility.NegativeToZero. For example, 500 + 200 − 100 gives 600. The T_1_1 row is
            // computed from its own copied values, so T_1_1_4 need not equal the sum of the other
            // three rows' column 4. The column 5 step further down tests exactly that.
            D["H05200_T_1_3_4"].C = Utility.NegativeToZero(D["H05200_T_1_3_1"].C + D["H05200_T_1_3_2"].C - D["H05200_T_1_3_3"].C);
            D["H05200_T_1_2_4"].C = Utility.NegativeToZero(D["H05200_T_1_2_1"].C + D["H05200_T_1_2_2"].C - D["H05200_T_1_2_3"].C);
            D["H05200_T_1_4_4"].C = Utility.NegativeToZero(D["H05200_T_1_4_1"].C + D["H05200_T_1_4_2"].C - D["H05200_T_1_4_3"].C);
            D["H05200_T_1_1_4"].C = Utility.NegativeToZero(D["H05200_T_1_1_1"].C + D["H05200_T_1_1_2"].C - D["H05200_T_1_1_3"].C);

            // Six group sums, each adding three M03000_T_2_3 values. The third addend of each
            // group comes from a separate series (13 to 17, then 21), and the sixth group uses 19,
            // 20 and 21 rather than continuing at 11 and 12. These locals are used only to choose
            // the T_2_1_1 code below.
            decimal M03_16_1 = D["M03000_T_2_3_1"].C + D["M03000_T_2_3_2"].C + D["M03000_T_2_3_13"].C;
            decimal M03_16_3 = D["M03000_T_2_3_3"].C + D["M03000_T_2_3_4"].C + D["M03000_T_2_3_14"].C;
            decimal M03_16_5 = D["M03000_T_2_3_5"].C + D["M03000_T_2_3_6"].C + D["M03000_T_2_3_15"].C;
            decimal M03_16_7 = D["M03000_T_2_3_7"].C + D["M03000_T_2_3_8"].C + D["M03000_T_2_3_16"].C;
            decimal M03_16_9 = D["M03000_T_2_3_9"].C + D["M03000_T_2_3_10"].C + D["M03000_T_2_3_17"].C;
            decimal M03_16_15 = D["M03000_T_2_3_19"].C + D["M03000_T_2_3_20"].C + D["M03000_T_2_3_21"].C;

            D["H05200_T_2_1_1"].C = 0;
            D["H05200_T_2_1_2"].C = 0;
            D["H05200_T_2_1_1"].I = 6;
		
            // Each of these six blocks runs only when its own group sum is positive. It writes
            // that group's code if all five other sums are exactly 0, and writes 0 otherwise. For
            // example, sums 0, 0, 250, 0, 0, 0 give code 3. Sums 100, 0, 0, 0, 0, −20 give 0,
            // because the first block sees a nonzero sixth sum and the sixth block never runs.
            // With two positive sums, both blocks write 0, so the outcome does not depend on block
            // order.
            if (M03_16_1 > 0)
            {
                if (M03_16_3 == 0 && M03_16_5 == 0 && M03_16_7 == 0 && M03_16_9 == 0 && M03_16_15 == 0)
                {
                    D["H05200_T_2_1_1"].I = 1;
                }
                else
                {
                    D["H05200_T_2_1_1"].I = 0;
                }
            }
            if (M03_16_3 > 0)
            {
                if (M03_16_1 == 0 && M03_16_5 == 0 && M03_16_7 == 0 && M03_16_9 == 0 && M03_16_15 == 0)
                {
                    D["H05200_T_2_1_1"].I = 2;
                }
                else
                {
                    D["H05200_T_2_1_1"].I = 0;
                }
            }
            if (M03_16_5 > 0)
            {
                if (M03_16_1 == 0 && M03_16_3 == 0 && M03_16_7 == 0 && M03_16_9 == 0 && M03_16_15 == 0)
                {
                    D["H05200_T_2_1_1"].I = 3;
                }
                else
                {
                    D["H05200_T_2_1_1"].I = 0;
                }
            }
            if (M03_16_7 > 0)
            {
                if (M03_16_1 == 0 && M03_16_3 == 0 && M03_16_5 == 0 && M03_16_9 == 0 && M03_16_15 == 0)
                {
                    D["H05200_T_2_1_1"].I = 4;
                }
                else
                {
                    D["H05200_T_2_1_1"].I = 0;
                }
            }
            if (M03_16_9 > 0)
            {
                if (M03_16_1 == 0 && M03_16_3 == 0 && M03_16_5 == 0 && M03_16_7 == 0 && M03_16_15 == 0)
                {
                    D["H05200_T_2_1_1"].I = 5;
                }
                else
                {
                    D["H05200_T_2_1_1"].I = 0;
                }
            }
            if (M03_16_15 > 0)
            {
                if (M03_16_1 == 0 && M03_16_3 == 0 && M03_16_5 == 0 && M03_16_7 == 0 && M03_16_9 == 0)
                {
                    // The sixth group gets code 7, not 6. That keeps it distinct from the starting
                    // value 6, which means no positive group was found.
                    D["H05200_T_2_1_1"].I = 7;
                }
                else
                {
                    D["H05200_T_2_1_1"].I = 0;
                }
            }
            // Codes 1, 2, 3, 4, 5 and 7 scale column 4 of rows T_1_3, T_1_2 and T_1_4 by 0.9, 0.8,
            // 0.7, 0.6, 0.5 and 0.4 respectively, and pass the product to Utility.RoundDown with 0
            // to fill column 5. For example, code 2 with T_1_3_4 = 1250 gives 1250 × 0.8 = 1000
            // before rounding. Any other code (0 or the starting 6) writes 0 to all three.
            switch (D["H05200_T_2_1_1"].I)
            {
                case 1:
                    D["H05200_T_1_3_5"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * 0.9m,0);
                    D["H05200_T_1_2_5"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * 0.9m,0);
                    D["H05200_T_1_4_5"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * 0.9m,0);
                    break;
                case 2:
                    D["H05200_T_1_3_5"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * 0.8m, 0);
                    D["H05200_T_1_2_5"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * 0.8m, 0);
                    D["H05200_T_1_4_5"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * 0.8m, 0);
                    break;
                case 3:
                    D["H05200_T_1_3_5"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * 0.7m, 0);
                    D["H05200_T_1_2_5"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * 0.7m, 0);
                    D["H05200_T_1_4_5"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * 0.7m, 0);
                    break;
                case 4:
                    D["H05200_T_1_3_5"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * 0.6m, 0);
                    D["H05200_T_1_2_5"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * 0.6m, 0);
                    D["H05200_T_1_4_5"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * 0.6m, 0);
                    break;
                case 5:
                    D["H05200_T_1_3_5"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * 0.5m, 0);
                    D["H05200_T_1_2_5"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * 0.5m, 0);
                    D["H05200_T_1_4_5"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * 0.5m, 0);
                    break;
                case 7:
                    D["H05200_T_1_3_5"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * 0.4m, 0);
                    D["H05200_T_1_2_5"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * 0.4m, 0);
                    D["H05200_T_1_4_5"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * 0.4m, 0);
                    break;
                default:
                    D["H05200_T_1_3_5"].C = 0;
                    D["H05200_T_1_2_5"].C = 0;
                    D["H05200_T_1_4_5"].C = 0;
                    break;
            }
            // If the T_1_1 row's column 4 equals the sum of the other rows' column 4, and its
            // second copied value is 0, then T_1_1_5 is the sum of the three already rounded
            // parts, so the total matches its parts exactly. Otherwise T_1_1_4 is scaled and
            // rounded once. For example, two parts of 333 at 0.9 give 299.7 each before rounding,
            // while 666 × 0.9 gives 599.4. Rounding once can differ from adding two rounded parts.
            if (D["H05200_T_1_1_4"].C == D["H05200_T_1_3_4"].C + D["H05200_T_1_2_4"].C + D["H05200_T_1_4_4"].C && D["H05200_T_1_1_2"].C == 0)
            {
                D["H05200_T_1_1_5"].C = D["H05200_T_1_3_5"].C + D["H05200_T_1_2_5"].C + D["H05200_T_1_4_5"].C;
            }
            else
            {
                // Uses the same code-to-rate table as the switch above, applied to T_1_1_4. A code
                // of 0 or 6 gives 0.
                switch (D["H05200_T_2_1_1"].I)
                {
                    case 1:
                        D["H05200_T_1_1_5"].C = Utility.RoundDown(D["H05200_T_1_1_4"].C * 0.9m, 0);
                        break;
                    case 2:
                        D["H05200_T_1_1_5"].C = Utility.RoundDown(D["H05200_T_1_1_4"].C * 0.8m, 0);
                        break;
                    case 3:
                        D["H05200_T_1_1_5"].C = Utility.RoundDown(D["H05200_T_1_1_4"].C * 0.7m, 0);
                        break;
                    case 4:
                        D["H05200_T_1_1_5"].C = Utility.RoundDown(D["H05200_T_1_1_4"].C * 0.6m, 0);
                        break;
                    case 5:
                        D["H05200_T_1_1_5"].C = Utility.RoundDown(D["H05200_T_1_1_4"].C * 0.5m, 0);
                        break;
                    case 7:
                        D["H05200_T_1_1_5"].C = Utility.RoundDown(D["H05200_T_1_1_4"].C * 0.4m, 0);
                        break;
                    default:
                        D["H05200_T_1_1_5"].C = 0;
                        break;
                }
            }

            // These 21 fields copy M03000_T_2_3 values only when the code is 0, meaning no single
            // group was identified; otherwise each becomes 0. Row T_3_7 takes the first member of
            // each group, T_3_3 the second and T_3_8 the third. Column 1 of each row takes keys
            // 11, 12 and 18, which lie outside the six groups. IsD reads columns 2 to 7 of these
            // rows, so they must be written before flag is computed.
            D["H05200_T_3_7_2"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_1"].C : 0;
            D["H05200_T_3_7_3"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_3"].C : 0;
            D["H05200_T_3_7_4"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_5"].C : 0;
            D["H05200_T_3_7_5"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_7"].C : 0;
            D["H05200_T_3_7_6"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_9"].C : 0;
            D["H05200_T_3_7_7"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_19"].C : 0;
            D["H05200_T_3_7_1"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_11"].C : 0;

            D["H05200_T_3_3_2"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_2"].C : 0;
            D["H05200_T_3_3_3"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_4"].C : 0;
            D["H05200_T_3_3_4"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_6"].C : 0;
            D["H05200_T_3_3_5"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_8"].C : 0;
            D["H05200_T_3_3_6"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_10"].C : 0;
            D["H05200_T_3_3_7"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_20"].C : 0;
            D["H05200_T_3_3_1"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_12"].C : 0;

            D["H05200_T_3_8_2"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_13"].C : 0;
            D["H05200_T_3_8_3"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_14"].C : 0;
            D["H05200_T_3_8_4"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_15"].C : 0;
            D["H05200_T_3_8_5"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_16"].C : 0;
            D["H05200_T_3_8_6"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_17"].C : 0;
            D["H05200_T_3_8_7"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_21"].C : 0;
            D["H05200_T_3_8_1"].C = D["H05200_T_2_1_1"].I == 0 ? D["M03000_T_2_3_18"].C : 0;

            // Column totals of the three rows just filled, each floored by Utility.NegativeToZero.
            // T_3_1_1 adds the separate column 1 values and is not computed from columns 2 to 7.
            // Columns 2 to 7 can therefore add up to more than T_3_1_1, which is why the shares
            // below need a cap.
            D["H05200_T_3_1_2"].C = Utility.NegativeToZero(D["H05200_T_3_7_2"].C + D["H05200_T_3_3_2"].C + D["H05200_T_3_8_2"].C);
            D["H05200_T_3_1_3"].C = Utility.NegativeToZero(D["H05200_T_3_7_3"].C + D["H05200_T_3_3_3"].C + D["H05200_T_3_8_3"].C);
            D["H05200_T_3_1_4"].C = Utility.NegativeToZero(D["H05200_T_3_7_4"].C + D["H05200_T_3_3_4"].C + D["H05200_T_3_8_4"].C);
            D["H05200_T_3_1_5"].C = Utility.NegativeToZero(D["H05200_T_3_7_5"].C + D["H05200_T_3_3_5"].C + D["H05200_T_3_8_5"].C);
            D["H05200_T_3_1_6"].C = Utility.NegativeToZero(D["H05200_T_3_7_6"].C + D["H05200_T_3_3_6"].C + D["H05200_T_3_8_6"].C);
            D["H05200_T_3_1_7"].C = Utility.NegativeToZero(D["H05200_T_3_7_7"].C + D["H05200_T_3_3_7"].C + D["H05200_T_3_8_7"].C);
            D["H05200_T_3_1_1"].C = Utility.NegativeToZero(D["H05200_T_3_7_1"].C + D["H05200_T_3_3_1"].C + D["H05200_T_3_8_1"].C);

            // The guard prevents division by zero. Each share is a column total divided by
            // T_3_1_1, times 100, passed to Utility.RoundDown with −1, then capped at 100. The
            // index is offset by one: T_3_2_1 holds column 2's share, and so on up to T_3_2_6 for
            // column 7. For example, T_3_1_2 = 300 and T_3_1_1 = 400 give 75 before rounding.
            // These shares decide the T_2_1_2 code further down.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                per = Utility.RoundDown(D["H05200_T_3_1_2"].C / D["H05200_T_3_1_1"].C * 100, -1);
                D["H05200_T_3_2_1"].C = per > 100 ? 100 : per;
                per = Utility.RoundDown(D["H05200_T_3_1_3"].C / D["H05200_T_3_1_1"].C * 100, -1);
                D["H05200_T_3_2_2"].C = per > 100 ? 100 : per;
                per = Utility.RoundDown(D["H05200_T_3_1_4"].C / D["H05200_T_3_1_1"].C * 100, -1);
                D["H05200_T_3_2_3"].C = per > 100 ? 100 : per;
                per = Utility.RoundDown(D["H05200_T_3_1_5"].C / D["H05200_T_3_1_1"].C * 100, -1);
                D["H05200_T_3_2_4"].C = per > 100 ? 100 : per;
                per = Utility.RoundDown(D["H05200_T_3_1_6"].C / D["H05200_T_3_1_1"].C * 100, -1);
                D["H05200_T_3_2_5"].C = per > 100 ? 100 : per;
                per = Utility.RoundDown(D["H05200_T_3_1_7"].C / D["H05200_T_3_1_1"].C * 100, -1);
                D["H05200_T_3_2_6"].C = per > 100 ? 100 : per;
            }
            else
            {
                // With a zero total every share is 0, which keeps all six below the 75 threshold
                // tested later.
                D["H05200_T_3_2_1"].C = 0;
                D["H05200_T_3_2_2"].C = 0;
                D["H05200_T_3_2_3"].C = 0;
                D["H05200_T_3_2_4"].C = 0;
                D["H05200_T_3_2_5"].C = 0;
                D["H05200_T_3_2_6"].C = 0;
            }
            #region H05200_T_3_9_2 - H05200_T_3_9_7, H05200_T_3_6_2 - H05200_T_3_6_7, H05200_T_3_10_2 - H05200_T_3_10_7
            // Each T_3_9 column is computed only when the code is 0, and is otherwise 0. When
            // M03000_T_1_1_1 is 0, both amounts are multiplied by 3 and divided by 103; for any
            // other value they are multiplied by 0.03. The M03000_T_2_2 amount is rounded on its
            // own and subtracted from the rounded M03000_T_2_1 amount, and a negative difference
            // is floored. For example, 10300 and 5150 give 300 and 150 before rounding, so the
            // result is 150.
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    // Multiplying before dividing keeps the decimal quotient as exact as possible
                    // before Utility.RoundDown. By contrast, 3m / 103m on its own is a repeating
                    // decimal that would be truncated first.
                    D["H05200_T_3_9_2"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_1"].C * 3m / 103m, 0) - Utility.RoundDown(D["M03000_T_2_2_1"].C * 3m / 103m, 0));
                }
                else
                {
                    D["H05200_T_3_9_2"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_1"].C * 0.03m, 0) - Utility.RoundDown(D["M03000_T_2_2_1"].C * 0.03m, 0));
                }
            }
            else
            {
                D["H05200_T_3_9_2"].C = 0;
            }
            // Same rule for column 3, using keys 2_1_3 and 2_2_3. The six T_3_9 columns read
            // M03000 columns 1, 3, 5, 7, 9 and 19, which are the first member of each group used
            // in the selection.
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_9_3"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_3"].C * 3m / 103m, 0) - Utility.RoundDown(D["M03000_T_2_2_3"].C * 3m / 103m, 0));
                }
                else
                {
                    D["H05200_T_3_9_3"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_3"].C * 0.03m, 0) - Utility.RoundDown(D["M03000_T_2_2_3"].C * 0.03m, 0));
                }
            }
            else
            {
                D["H05200_T_3_9_3"].C = 0;
            }
            // Column 4 of the row, from M03000 column 5, under the same code and M03000_T_1_1_1
            // tests.
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_9_4"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_5"].C * 3m / 103m, 0) - Utility.RoundDown(D["M03000_T_2_2_5"].C * 3m / 103m, 0));
                }
                else
                {
                    D["H05200_T_3_9_4"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_5"].C * 0.03m, 0) - Utility.RoundDown(D["M03000_T_2_2_5"].C * 0.03m, 0));
                }
            }
            else
            {
                D["H05200_T_3_9_4"].C = 0;
            }
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_9_5"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_7"].C * 3m / 103m, 0) - Utility.RoundDown(D["M03000_T_2_2_7"].C * 3m / 103m, 0));
                }
                else
                {
                    D["H05200_T_3_9_5"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_7"].C * 0.03m, 0) - Utility.RoundDown(D["M03000_T_2_2_7"].C * 0.03m, 0));
                }
            }
            else
            {
                D["H05200_T_3_9_5"].C = 0;
            }
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_9_6"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_9"].C * 3m / 103m, 0) - Utility.RoundDown(D["M03000_T_2_2_9"].C * 3m / 103m, 0));
                }
                else
                {
                    D["H05200_T_3_9_6"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_9"].C * 0.03m, 0) - Utility.RoundDown(D["M03000_T_2_2_9"].C * 0.03m, 0));
                }
            }
            else
            {
                D["H05200_T_3_9_6"].C = 0;
            }
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_9_7"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_19"].C * 3m / 103m, 0) - Utility.RoundDown(D["M03000_T_2_2_19"].C * 3m / 103m, 0));
                }
                else
                {
                    D["H05200_T_3_9_7"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_19"].C * 0.03m, 0) - Utility.RoundDown(D["M03000_T_2_2_19"].C * 0.03m, 0));
                }
            }
            else
            {
                D["H05200_T_3_9_7"].C = 0;
            }
            // Row total of the six T_3_9 columns. Each column is already floored, so no floor is
            // needed here. This total is the divisor in the weighted steps below, and each of
            // those steps checks it for 0 first.
            D["H05200_T_3_9_1"].C = D["H05200_T_3_9_2"].C + D["H05200_T_3_9_3"].C + D["H05200_T_3_9_4"].C + D["H05200_T_3_9_5"].C + D["H05200_T_3_9_6"].C + D["H05200_T_3_9_7"].C;

            // The T_3_6 row repeats the T_3_9 pattern using the even M03000 columns 2, 4, 6, 8, 10
            // and 20. It applies ×4/105 when M03000_T_1_1_1 is 0 and ×0.04 otherwise; for example,
            // 10500 gives 400 before rounding. The int literal 105 is converted to decimal because
            // the left operand is decimal.
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_6_2"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_2"].C * 4m / 105, 0) - Utility.RoundDown(D["M03000_T_2_2_2"].C * 4m / 105, 0));
                }
                else
                {
                    D["H05200_T_3_6_2"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_2"].C * 0.04m, 0) - Utility.RoundDown(D["M03000_T_2_2_2"].C * 0.04m, 0));
                }
            }
            else
            {
                D["H05200_T_3_6_2"].C = 0;
            }
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_6_3"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_4"].C * 4m / 105, 0) - Utility.RoundDown(D["M03000_T_2_2_4"].C * 4m / 105, 0));
                }
                else
                {
                    D["H05200_T_3_6_3"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_4"].C * 0.04m, 0) - Utility.RoundDown(D["M03000_T_2_2_4"].C * 0.04m, 0));
                }
            }
            else
            {
                D["H05200_T_3_6_3"].C = 0;
            }
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_6_4"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_6"].C * 4m / 105, 0) - Utility.RoundDown(D["M03000_T_2_2_6"].C * 4m / 105, 0));
                }
                else
                {
                    D["H05200_T_3_6_4"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_6"].C * 0.04m, 0) - Utility.RoundDown(D["M03000_T_2_2_6"].C * 0.04m, 0));
                }
            }
            else
            {
                D["H05200_T_3_6_4"].C = 0;
            }
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_6_5"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_8"].C * 4m / 105, 0) - Utility.RoundDown(D["M03000_T_2_2_8"].C * 4m / 105, 0));
                }
                else
                {
                    D["H05200_T_3_6_5"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_8"].C * 0.04m, 0) - Utility.RoundDown(D["M03000_T_2_2_8"].C * 0.04m, 0));
                }
            }
            else
            {
                D["H05200_T_3_6_5"].C = 0;
            }
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_6_6"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_10"].C * 4m / 105, 0) - Utility.RoundDown(D["M03000_T_2_2_10"].C * 4m / 105, 0));
                }
                else
                {
                    D["H05200_T_3_6_6"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_10"].C * 0.04m, 0) - Utility.RoundDown(D["M03000_T_2_2_10"].C * 0.04m, 0));
                }
            }
            else
            {
                D["H05200_T_3_6_6"].C = 0;
            }
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_6_7"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_20"].C * 4m / 105, 0) - Utility.RoundDown(D["M03000_T_2_2_20"].C * 4m / 105, 0));
                }
                else
                {
                    D["H05200_T_3_6_7"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_20"].C * 0.04m, 0) - Utility.RoundDown(D["M03000_T_2_2_20"].C * 0.04m, 0));
                }
            }
            else
            {
                D["H05200_T_3_6_7"].C = 0;
            }

            // Row total of T_3_6 columns 2 to 7. It is later used as a divisor, with the same zero
            // check.
            D["H05200_T_3_6_1"].C = D["H05200_T_3_6_2"].C + D["H05200_T_3_6_3"].C + D["H05200_T_3_6_4"].C + D["H05200_T_3_6_5"].C + D["H05200_T_3_6_6"].C + D["H05200_T_3_6_7"].C;

            // The T_3_10 row repeats the pattern using M03000 columns 13 to 17 and 21. It applies
            // ×0.63/108 when M03000_T_1_1_1 is 0 and ×0.0063 otherwise; for example, 10800 gives
            // 63 before rounding.
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_10_2"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_13"].C * 0.63m / 108, 0) - Utility.RoundDown(D["M03000_T_2_2_13"].C * 0.63m / 108, 0));
                }
                else
                {
                    // The extra parentheses around the difference do not change the arithmetic.
                    // This column follows the same rule as the other T_3_10 columns.
                    D["H05200_T_3_10_2"].C = Utility.NegativeToZero((Utility.RoundDown(D["M03000_T_2_1_13"].C * 0.0063m, 0) - Utility.RoundDown(D["M03000_T_2_2_13"].C * 0.0063m, 0)));
                }
            }
            else
            {
                D["H05200_T_3_10_2"].C = 0;
            }
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_10_3"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_14"].C * 0.63m / 108, 0) - Utility.RoundDown(D["M03000_T_2_2_14"].C * 0.63m / 108, 0));
                }
                else
                {
                    D["H05200_T_3_10_3"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_14"].C * 0.0063m, 0) - Utility.RoundDown(D["M03000_T_2_2_14"].C * 0.0063m, 0));
                }
            }
            else
            {
                D["H05200_T_3_10_3"].C = 0;
            }
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_10_4"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_15"].C * 0.63m / 108, 0) - Utility.RoundDown(D["M03000_T_2_2_15"].C * 0.63m / 108, 0));
                }
                else
                {
                    D["H05200_T_3_10_4"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_15"].C * 0.0063m, 0) - Utility.RoundDown(D["M03000_T_2_2_15"].C * 0.0063m, 0));
                }
            }
            else
            {
                D["H05200_T_3_10_4"].C = 0;
            }
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_10_5"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_16"].C * 0.63m / 108, 0) - Utility.RoundDown(D["M03000_T_2_2_16"].C * 0.63m / 108, 0));
                }
                else
                {
                    D["H05200_T_3_10_5"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_16"].C * 0.0063m, 0) - Utility.RoundDown(D["M03000_T_2_2_16"].C * 0.0063m, 0));
                }
            }
            else
            {
                D["H05200_T_3_10_5"].C = 0;
            }
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_10_6"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_17"].C * 0.63m / 108, 0) - Utility.RoundDown(D["M03000_T_2_2_17"].C * 0.63m / 108, 0));
                }
                else
                {
                    D["H05200_T_3_10_6"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_17"].C * 0.0063m, 0) - Utility.RoundDown(D["M03000_T_2_2_17"].C * 0.0063m, 0));
                }
            }
            else
            {
                D["H05200_T_3_10_6"].C = 0;
            }
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["M03000_T_1_1_1"].C == 0)
                {
                    D["H05200_T_3_10_7"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_21"].C * 0.63m / 108, 0) - Utility.RoundDown(D["M03000_T_2_2_21"].C * 0.63m / 108, 0));
                }
                else
                {
                    D["H05200_T_3_10_7"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_21"].C * 0.0063m, 0) - Utility.RoundDown(D["M03000_T_2_2_21"].C * 0.0063m, 0));
                }
            }
            else
            {
                D["H05200_T_3_10_7"].C = 0;
            }

            // Row total of T_3_10 columns 2 to 7, the third divisor used by the weighted steps.
            D["H05200_T_3_10_1"].C = D["H05200_T_3_10_2"].C + D["H05200_T_3_10_3"].C + D["H05200_T_3_10_4"].C + D["H05200_T_3_10_5"].C + D["H05200_T_3_10_6"].C + D["H05200_T_3_10_7"].C;

            #endregion

            // flag is true when any T_3_7, T_3_3 or T_3_8 value in columns 2 to 7 is negative, or
            // when T_1_1_2 is not 0. For every T_4_1 total below, it chooses between adding the
            // three sub-row results (false) and computing directly from T_1_1_4 with the T_3_5 row
            // as weights (true). It must be computed after the T_1_1 copies and the T_3_7, T_3_3
            // and T_3_8 rows are written.
            bool flag = IsD(D) || D["H05200_T_1_1_2"].C != 0;


            if (D["H05200_T_2_1_1"].C == 0)
            {
                // When S02000_T_3_1_5 is 1 and flag is true, the three M03000 pairs behind this
                // column are each rounded, then combined into one signed sum before a single
                // floor, so a negative part can offset a positive one. Otherwise the column is the
                // sum of the already floored T_3_9, T_3_6 and T_3_10 values. For example, part
                // differences of −30, 50 and 0 give 20 on this path, but 0 + 50 + 0 = 50 on the
                // other.
                if (D["S02000_T_3_1_5"].C == 1 && flag == true)
                {
                    if (D["M03000_T_1_1_1"].C == 0)
                    {
                        D["H05200_T_3_5_2"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_1"].C * 3m / 103m, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_1"].C * 3m / 103m, 0)
                            + Utility.RoundDown(D["M03000_T_2_1_2"].C * 4m / 105, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_2"].C * 4m / 105, 0)
                            + Utility.RoundDown(D["M03000_T_2_1_13"].C * 0.63m / 108, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_13"].C * 0.63m / 108, 0));
                    }
                    else
                    {
                        // Uses the same six rounded terms with rates 0.03, 0.04 and 0.0063 instead
                        // of the fractions. Only the order of the terms differs, which does not
                        // change the sum.
                        D["H05200_T_3_5_2"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_1"].C * 0.03m, 0)
                                + Utility.RoundDown(D["M03000_T_2_1_2"].C * 0.04m, 0)
                                + Utility.RoundDown(D["M03000_T_2_1_13"].C * 0.0063m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_1"].C * 0.03m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_2"].C * 0.04m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_13"].C * 0.0063m, 0));
                    }
                }
                else
                {
                    // This path reuses the T_3_9, T_3_6 and T_3_10 values computed above, so those
                    // rows must already be filled at this point.
                    D["H05200_T_3_5_2"].C = D["H05200_T_3_9_2"].C + D["H05200_T_3_6_2"].C + D["H05200_T_3_10_2"].C;
                }
            }
            else
            {
                D["H05200_T_3_5_2"].C = 0;
            }

            // Column 3 repeats the column 2 rule with M03000 columns 3, 4 and 14. These are the
            // same sources as T_3_9_3, T_3_6_3 and T_3_10_3, so both paths draw on the same
            // inputs.
            if (D["H05200_T_2_1_1"].C == 0)
            {
                if (D["S02000_T_3_1_5"].C == 1 && flag == true)
                {
                    if (D["M03000_T_1_1_1"].C == 0)
                    {
                        D["H05200_T_3_5_3"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_3"].C * 3m / 103m, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_3"].C * 3m / 103m, 0)
                            + Utility.RoundDown(D["M03000_T_2_1_4"].C * 4m / 105, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_4"].C * 4m / 105, 0)
                            + Utility.RoundDown(D["M03000_T_2_1_14"].C * 0.63m / 108, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_14"].C * 0.63m / 108, 0));
                    }
                    else
                    {
                        D["H05200_T_3_5_3"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_3"].C * 0.03m, 0)
                                + Utility.RoundDown(D["M03000_T_2_1_4"].C * 0.04m, 0)
                                + Utility.RoundDown(D["M03000_T_2_1_14"].C * 0.0063m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_3"].C * 0.03m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_4"].C * 0.04m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_14"].C * 0.0063m, 0));
                    }
                }
                else
                {
                    D["H05200_T_3_5_3"].C = D["H05200_T_3_9_3"].C + D["H05200_T_3_6_3"].C + D["H05200_T_3_10_3"].C;
                }
            }
            else
            {
                D["H05200_T_3_5_3"].C = 0;
            }

            // Column 4 uses M03000 columns 5, 6 and 15, the sources of T_3_9_4, T_3_6_4 and
            // T_3_10_4.
            if (D["H05200_T_2_1_1"].C == 0)
            {
                if (D["S02000_T_3_1_5"].C == 1 && flag == true)
                {
                    if (D["M03000_T_1_1_1"].C == 0)
                    {
                        D["H05200_T_3_5_4"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_5"].C * 3m / 103m, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_5"].C * 3m / 103m, 0)
                            + Utility.RoundDown(D["M03000_T_2_1_6"].C * 4m / 105, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_6"].C * 4m / 105, 0)
                            + Utility.RoundDown(D["M03000_T_2_1_15"].C * 0.63m / 108, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_15"].C * 0.63m / 108, 0));
                    }
                    else
                    {
                        D["H05200_T_3_5_4"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_5"].C * 0.03m, 0)
                                + Utility.RoundDown(D["M03000_T_2_1_6"].C * 0.04m, 0)
                                + Utility.RoundDown(D["M03000_T_2_1_15"].C * 0.0063m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_5"].C * 0.03m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_6"].C * 0.04m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_15"].C * 0.0063m, 0));
                    }
                }
                else
                {
                    D["H05200_T_3_5_4"].C = D["H05200_T_3_9_4"].C + D["H05200_T_3_6_4"].C + D["H05200_T_3_10_4"].C;
                }
            }
            else
            {
                D["H05200_T_3_5_4"].C = 0;
            }

            // Column 5 uses M03000 columns 7, 8 and 16, the sources of T_3_9_5, T_3_6_5 and
            // T_3_10_5.
            if (D["H05200_T_2_1_1"].C == 0)
            {
                if (D["S02000_T_3_1_5"].C == 1 && flag == true)
                {
                    if (D["M03000_T_1_1_1"].C == 0)
                    {
                        D["H05200_T_3_5_5"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_7"].C * 3m / 103m, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_7"].C * 3m / 103m, 0)
                            + Utility.RoundDown(D["M03000_T_2_1_8"].C * 4m / 105, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_8"].C * 4m / 105, 0)
                            + Utility.RoundDown(D["M03000_T_2_1_16"].C * 0.63m / 108, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_16"].C * 0.63m / 108, 0));
                    }
                    else
                    {
                        D["H05200_T_3_5_5"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_7"].C * 0.03m, 0)
                                + Utility.RoundDown(D["M03000_T_2_1_8"].C * 0.04m, 0)
                                + Utility.RoundDown(D["M03000_T_2_1_16"].C * 0.0063m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_7"].C * 0.03m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_8"].C * 0.04m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_16"].C * 0.0063m, 0));
                    }
                }
                else
                {
                    D["H05200_T_3_5_5"].C = D["H05200_T_3_9_5"].C + D["H05200_T_3_6_5"].C + D["H05200_T_3_10_5"].C;
                }
            }
            else
            {
                D["H05200_T_3_5_5"].C = 0;
            }

            // Column 6 uses M03000 columns 9, 10 and 17, the sources of T_3_9_6, T_3_6_6 and
            // T_3_10_6.
            if (D["H05200_T_2_1_1"].C == 0)
            {
                if (D["S02000_T_3_1_5"].C == 1 && flag == true)
                {
                    if (D["M03000_T_1_1_1"].C == 0)
                    {
                        D["H05200_T_3_5_6"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_9"].C * 3m / 103m, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_9"].C * 3m / 103m, 0)
                            + Utility.RoundDown(D["M03000_T_2_1_10"].C * 4m / 105, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_10"].C * 4m / 105, 0)
                            + Utility.RoundDown(D["M03000_T_2_1_17"].C * 0.63m / 108, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_17"].C * 0.63m / 108, 0));
                    }
                    else
                    {
                        D["H05200_T_3_5_6"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_9"].C * 0.03m, 0)
                                + Utility.RoundDown(D["M03000_T_2_1_10"].C * 0.04m, 0)
                                + Utility.RoundDown(D["M03000_T_2_1_17"].C * 0.0063m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_9"].C * 0.03m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_10"].C * 0.04m, 0)
                                - Utility.RoundDown(D["M03000_T_2_2_17"].C * 0.0063m, 0));
                    }
                }
                else
                {
                    D["H05200_T_3_5_6"].C = D["H05200_T_3_9_6"].C + D["H05200_T_3_6_6"].C + D["H05200_T_3_10_6"].C;
                }
            }
            else
            {
                D["H05200_T_3_5_6"].C = 0;
            }

            // Column 7 uses M03000 columns 19, 20 and 21, the sources of T_3_9_7, T_3_6_7 and
            // T_3_10_7.
            if (D["H05200_T_2_1_1"].C == 0)
            {
                if (D["S02000_T_3_1_5"].C == 1 && flag == true)
                {
                    if (D["M03000_T_1_1_1"].C == 0)
                    {
                        D["H05200_T_3_5_7"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_19"].C * 3m / 103m, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_19"].C * 3m / 103m, 0)
                            + Utility.RoundDown(D["M03000_T_2_1_20"].C * 4m / 105, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_20"].C * 4m / 105, 0)
                            + Utility.RoundDown(D["M03000_T_2_1_21"].C * 0.63m / 108, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_21"].C * 0.63m / 108, 0));
                    }
                    else
                    {
                        D["H05200_T_3_5_7"].C = Utility.NegativeToZero(Utility.RoundDown(D["M03000_T_2_1_19"].C * 0.03m, 0)
                            + Utility.RoundDown(D["M03000_T_2_1_20"].C * 0.04m, 0)
                            + Utility.RoundDown(D["M03000_T_2_1_21"].C * 0.0063m, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_19"].C * 0.03m, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_20"].C * 0.04m, 0)
                            - Utility.RoundDown(D["M03000_T_2_2_21"].C * 0.0063m, 0));
                    }
                }
                else
                {
                    D["H05200_T_3_5_7"].C = D["H05200_T_3_9_7"].C + D["H05200_T_3_6_7"].C + D["H05200_T_3_10_7"].C;
                }
            }
            else
            {
                D["H05200_T_3_5_7"].C = 0;
            }

            //Sum of H05200_T_3_5_2 - H05200_T_3_5_7
            D["H05200_T_3_5_1"].C = D["H05200_T_3_5_2"].C + D["H05200_T_3_5_3"].C + D["H05200_T_3_5_4"].C + D["H05200_T_3_5_5"].C + D["H05200_T_3_5_6"].C + D["H05200_T_3_5_7"].C;

            // Weighted sum of the T_3_9 columns, each at its own column's rate (0.9 down to 0.4)
            // and rounded separately. For example, 100 in column 2 and 100 in column 3 give 90 +
            // 80 = 170 before rounding. This local is overwritten by each pair block further down,
            // so this value is read only by the next statement.
            decimal H05200_14 = Utility.RoundDown(D["H05200_T_3_9_2"].C * 0.9m, 0)
                + Utility.RoundDown(D["H05200_T_3_9_3"].C * 0.8m, 0)
                + Utility.RoundDown(D["H05200_T_3_9_4"].C * 0.7m, 0)
                + Utility.RoundDown(D["H05200_T_3_9_5"].C * 0.6m, 0)
                + Utility.RoundDown(D["H05200_T_3_9_6"].C * 0.5m, 0)
                + Utility.RoundDown(D["H05200_T_3_9_7"].C * 0.4m, 0);

            // First alternative for row T_4_3: T_1_3_4 times the weighted sum, divided by the row
            // total, so the applied rate follows the T_3_9 mix. Continuing the example, T_1_3_4 =
            // 1000 and T_3_9_1 = 200 give 1000 × 170 / 200 = 850. Multiplying before dividing
            // keeps precision. A nonzero code or a zero T_3_9_1 gives 0 instead.
            D["H05200_T_4_3_1"].C = D["H05200_T_2_1_1"].I == 0 ? D["H05200_T_3_9_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0) : 0;

            // Same column-rate weighting on the T_3_6 row, feeding the first alternative of row
            // T_4_2.
            decimal H05200_15 = Utility.RoundDown(D["H05200_T_3_6_2"].C * 0.9m, 0)
                + Utility.RoundDown(D["H05200_T_3_6_3"].C * 0.8m, 0)
                + Utility.RoundDown(D["H05200_T_3_6_4"].C * 0.7m, 0)
                + Utility.RoundDown(D["H05200_T_3_6_5"].C * 0.6m, 0)
                + Utility.RoundDown(D["H05200_T_3_6_6"].C * 0.5m, 0)
                + Utility.RoundDown(D["H05200_T_3_6_7"].C * 0.4m, 0);

            // First alternative for row T_4_2, from T_1_2_4 and the T_3_6 mix. It is 0 when the
            // code is not 0 or T_3_6_1 is 0.
            D["H05200_T_4_2_1"].C = D["H05200_T_2_1_1"].I == 0 ? D["H05200_T_3_6_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0) : 0;

            // Same weighting on the T_3_10 row, feeding row T_4_4.
            decimal H05200_16 = Utility.RoundDown(D["H05200_T_3_10_2"].C * 0.9m, 0)
                + Utility.RoundDown(D["H05200_T_3_10_3"].C * 0.8m, 0)
                + Utility.RoundDown(D["H05200_T_3_10_4"].C * 0.7m, 0)
                + Utility.RoundDown(D["H05200_T_3_10_5"].C * 0.6m, 0)
                + Utility.RoundDown(D["H05200_T_3_10_6"].C * 0.5m, 0)
                + Utility.RoundDown(D["H05200_T_3_10_7"].C * 0.4m, 0);

            // First alternative for row T_4_4, from T_1_4_4 and the T_3_10 mix, with the same
            // guards.
            D["H05200_T_4_4_1"].C = D["H05200_T_2_1_1"].I == 0 ? D["H05200_T_3_10_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0) : 0;
            // Declared without a value. Every path that reads it assigns it first, and it is used
            // only when flag is true.
            decimal H05200_51;
            // Without flag, the first total is the plain sum of its three sub-rows. With flag, it
            // is computed directly from T_1_1_4 weighted by the T_3_5 row, so it need not equal
            // T_4_3_1 + T_4_2_1 + T_4_4_1.
            if (!flag)
            {
                D["H05200_T_4_1_1"].C = D["H05200_T_4_3_1"].C + D["H05200_T_4_2_1"].C + D["H05200_T_4_4_1"].C;
            }
            else
            {
                H05200_51=Utility.RoundDown(D["H05200_T_3_5_2"].C * 0.9m, 0)
	                + Utility.RoundDown(D["H05200_T_3_5_3"].C * 0.8m, 0)
	                + Utility.RoundDown(D["H05200_T_3_5_4"].C * 0.7m, 0)
	                + Utility.RoundDown(D["H05200_T_3_5_5"].C * 0.6m, 0)
	                + Utility.RoundDown(D["H05200_T_3_5_6"].C * 0.5m, 0)
	                + Utility.RoundDown(D["H05200_T_3_5_7"].C * 0.4m, 0);
                // Applies the same guards as the sub-rows, a nonzero code and a zero T_3_5_1, each
                // giving 0.
                D["H05200_T_4_1_1"].C = D["H05200_T_2_1_1"].I == 0 ? D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0) : 0;
            }

            // The second alternative takes the first of the six shares, in column order, that
            // reaches 75, and applies that column's rate to column 4 of each sub-row. For example,
            // shares 60, 80 and 90 select the second column, so T_2_1_2 becomes 2 at rate 0.8,
            // even though the third share is higher. The sixth column gives code 6 here, whereas
            // the T_2_1_1 selection used 7 for that group. This code is written to the C value.
            if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["H05200_T_3_2_1"].C >= 75)
                {
                    D["H05200_T_2_1_2"].C = 1;
                    D["H05200_T_4_3_2"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * 0.9m, 0);
                    D["H05200_T_4_2_2"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * 0.9m, 0);
                    D["H05200_T_4_4_2"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * 0.9m, 0);
                }
                else if (D["H05200_T_3_2_2"].C >= 75)
                {
                    D["H05200_T_2_1_2"].C = 2;
                    D["H05200_T_4_3_2"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * 0.8m, 0);
                    D["H05200_T_4_2_2"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * 0.8m, 0);
                    D["H05200_T_4_4_2"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * 0.8m, 0);
                }
                else if (D["H05200_T_3_2_3"].C >= 75)
                {
                    D["H05200_T_2_1_2"].C = 3;
                    D["H05200_T_4_3_2"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * 0.7m, 0);
                    D["H05200_T_4_2_2"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * 0.7m, 0);
                    D["H05200_T_4_4_2"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * 0.7m, 0);
                }
                else if (D["H05200_T_3_2_4"].C >= 75)
                {
                    D["H05200_T_2_1_2"].C = 4;
                    D["H05200_T_4_3_2"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * 0.6m, 0);
                    D["H05200_T_4_2_2"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * 0.6m, 0);
                    D["H05200_T_4_4_2"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * 0.6m, 0);
                }
                else if (D["H05200_T_3_2_5"].C >= 75)
                {
                    D["H05200_T_2_1_2"].C = 5;
                    D["H05200_T_4_3_2"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * 0.5m, 0);
                    D["H05200_T_4_2_2"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * 0.5m, 0);
                    D["H05200_T_4_4_2"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * 0.5m, 0);
                }
                else if (D["H05200_T_3_2_6"].C >= 75)
                {
                    D["H05200_T_2_1_2"].C = 6;
                    D["H05200_T_4_3_2"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * 0.4m, 0);
                    D["H05200_T_4_2_2"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * 0.4m, 0);
                    D["H05200_T_4_4_2"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * 0.4m, 0);
                }
                else
                {
                    // No share reaches 75, so the second alternative is 0 for all three sub-rows
                    // and the code is 0.
                    D["H05200_T_2_1_2"].C = 0;
                    D["H05200_T_4_3_2"].C = 0;
                    D["H05200_T_4_2_2"].C = 0;
                    D["H05200_T_4_4_2"].C = 0;
                }
            }
            else
            {
                // With a nonzero T_2_1_1 code, the second alternative and its code are set to 0
                // directly.
                D["H05200_T_2_1_2"].C = 0;
                D["H05200_T_4_3_2"].C = 0;
                D["H05200_T_4_2_2"].C = 0;
                D["H05200_T_4_4_2"].C = 0;
            }
            // Second total: without flag, the sum of the sub-rows; with flag, T_1_1_4 at the rate
            // of the first share reaching 75, in the same column order as above. A nonzero code
            // gives 0 on the flag path.
            if (!flag) {
                D["H05200_T_4_1_2"].C = D["H05200_T_4_3_2"].C + D["H05200_T_4_2_2"].C + D["H05200_T_4_4_2"].C;
            }
            else if (D["H05200_T_2_1_1"].I == 0)
            {
                if (D["H05200_T_3_2_1"].C >= 75)
                {
                    D["H05200_T_4_1_2"].C = Utility.RoundDown(D["H05200_T_1_1_4"].C * 0.9m, 0);
                }
                else if (D["H05200_T_3_2_2"].C >= 75)
                {
                    D["H05200_T_4_1_2"].C = Utility.RoundDown(D["H05200_T_1_1_4"].C * 0.8m, 0);
                }
                else if (D["H05200_T_3_2_3"].C >= 75)
                {
                    D["H05200_T_4_1_2"].C = Utility.RoundDown(D["H05200_T_1_1_4"].C * 0.7m, 0);
                }
                else if (D["H05200_T_3_2_4"].C >= 75)
                {
                    D["H05200_T_4_1_2"].C = Utility.RoundDown(D["H05200_T_1_1_4"].C * 0.6m, 0);
                }
                else if (D["H05200_T_3_2_5"].C >= 75)
                {
                    D["H05200_T_4_1_2"].C = Utility.RoundDown(D["H05200_T_1_1_4"].C * 0.5m, 0);
                }
                else if (D["H05200_T_3_2_6"].C >= 75)
                {
                    D["H05200_T_4_1_2"].C = Utility.RoundDown(D["H05200_T_1_1_4"].C * 0.4m, 0);
                }
                else
                {
                    D["H05200_T_4_1_2"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_1_2"].C = 0;
            }
            //3)
            if (D["H05200_T_3_1_1"].C != 0)
            {
                // From here on, each alternative tests one pair of columns; this one tests columns
                // 2 and 3. It requires both totals to be nonzero, their sum to be at least 0.75 of
                // T_3_1_1 (a plain ratio, not the rounded shares), and at least one other column
                // to be nonzero. The outer check keeps the division off a zero total. For example,
                // T_3_1_2 = 500, T_3_1_3 = 300 and T_3_1_1 = 1000 give 0.8, which passes.
                if (D["H05200_T_3_1_2"].C != 0 && D["H05200_T_3_1_3"].C != 0 && (D["H05200_T_3_1_2"].C + D["H05200_T_3_1_3"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {
                    // If columns 4 to 7 are all zero, the pair covers every column and this
                    // alternative is 0 for all three sub-rows.
                    if (D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_6"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            // Column 2 keeps its 0.9 rate, and the rest of the row total,
                            // including column 3, takes column 3's rate of 0.8. For example,
                            // T_3_9_2 = 600 and T_3_9_1 = 1000 give 540 + 320 = 860 before
                            // rounding. With T_1_3_4 = 2000 the result is 2000 × 860 / 1000 =
                            // 1720. The zero check on T_3_9_1 protects the division.
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_2"].C) * 0.8m, 0);
                            D["H05200_T_4_3_3"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_3"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            // Same two-rate weighting on the T_3_6 row, scaled from T_1_2_4 into
                            // row T_4_2.
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_2"].C) * 0.8m, 0);
                            D["H05200_T_4_2_3"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_3"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            // Same two-rate weighting on the T_3_10 row, scaled from T_1_4_4 into
                            // row T_4_4.
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_2"].C) * 0.8m, 0);
                            D["H05200_T_4_4_3"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_4_3"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_3"].C = 0;
                        D["H05200_T_4_2_3"].C = 0;
                        D["H05200_T_4_4_3"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_3"].C = 0;
                    D["H05200_T_4_2_3"].C = 0;
                    D["H05200_T_4_4_3"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_3"].C = 0;
                D["H05200_T_4_2_3"].C = 0;
                D["H05200_T_4_4_3"].C = 0;
            }
            // Total for the pair of columns 2 and 3. Without flag, it is the sum of the three
            // sub-row results. With flag, the pair tests are rerun and T_1_1_4 is weighted by the
            // T_3_5 row at the same two rates.
            if (!flag)
            {
                D["H05200_T_4_1_3"].C = D["H05200_T_4_3_3"].C + D["H05200_T_4_2_3"].C + D["H05200_T_4_4_3"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
                    if (D["H05200_T_3_1_2"].C != 0 && D["H05200_T_3_1_3"].C != 0 && (D["H05200_T_3_1_2"].C + D["H05200_T_3_1_3"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {
                        if (D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_6"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                        {
                            // In this branch T_3_5_1 is checked inline, because it has no separate
                            // zero test before the division.
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_2"].C) * 0.8m, 0);
                            D["H05200_T_4_1_3"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_3"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_3"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_1_3"].C = 0;
                }
            }
            // Pair of columns 2 and 4, stored under suffix 4: column 2 at 0.9 and the rest at
            // column 4's rate of 0.7. The later pairs follow the same pattern. Suffixes 5, 6 and
            // 14 pair column 2 with columns 5, 6 and 7. Suffixes 7, 8, 9 and 15 pair column 3 with
            // columns 4 to 7. Suffixes 10, 11 and 16 pair column 4 with columns 5 to 7. Suffixes
            // 12 and 17 pair column 5 with columns 6 and 7, and suffix 18 pairs columns 6 and 7.
            // Suffix 13 is reserved for the chosen result.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                if (D["H05200_T_3_1_2"].C != 0 && D["H05200_T_3_1_4"].C != 0 && (D["H05200_T_3_1_2"].C + D["H05200_T_3_1_4"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {
                    if (D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_6"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            // For example, T_3_9_2 = 700 and T_3_9_1 = 1000 give 630 + 300 × 0.7 =
                            // 630 + 210 = 840 before rounding.
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_2"].C) * 0.7m, 0);
                            D["H05200_T_4_3_4"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_4"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_2"].C) * 0.7m, 0);
                            D["H05200_T_4_2_4"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_4"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_2"].C) * 0.7m, 0);
                            D["H05200_T_4_4_4"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_4_4"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_4"].C = 0;
                        D["H05200_T_4_2_4"].C = 0;
                        D["H05200_T_4_4_4"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_4"].C = 0;
                    D["H05200_T_4_2_4"].C = 0;
                    D["H05200_T_4_4_4"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_4"].C = 0;
                D["H05200_T_4_2_4"].C = 0;
                D["H05200_T_4_4_4"].C = 0;
            }
            // Total for the pair of columns 2 and 4, with the same flag switch as the pair of
            // columns 2 and 3.
            if (!flag)
            {
                D["H05200_T_4_1_4"].C = D["H05200_T_4_3_4"].C + D["H05200_T_4_2_4"].C + D["H05200_T_4_4_4"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
                    if (D["H05200_T_3_1_2"].C != 0 && D["H05200_T_3_1_4"].C != 0 && (D["H05200_T_3_1_2"].C + D["H05200_T_3_1_4"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {
                        if (D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_6"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                        {
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_2"].C) * 0.7m, 0);
                            D["H05200_T_4_1_4"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_4"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_4"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_1_4"].C = 0;
                }
            }
            // Pair of columns 2 and 5, under suffix 5. The lower rate is 0.6.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                if (D["H05200_T_3_1_2"].C != 0 && D["H05200_T_3_1_5"].C != 0 && (D["H05200_T_3_1_2"].C + D["H05200_T_3_1_5"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {
                    if (D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_6"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_2"].C) * 0.6m, 0);
                            D["H05200_T_4_3_5"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_5"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_2"].C) * 0.6m, 0);
                            D["H05200_T_4_2_5"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_5"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_2"].C) * 0.6m, 0);
                            D["H05200_T_4_4_5"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_4_5"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_5"].C = 0;
                        D["H05200_T_4_2_5"].C = 0;
                        D["H05200_T_4_4_5"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_5"].C = 0;
                    D["H05200_T_4_2_5"].C = 0;
                    D["H05200_T_4_4_5"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_5"].C = 0;
                D["H05200_T_4_2_5"].C = 0;
                D["H05200_T_4_4_5"].C = 0;
            }
            // Total for the pair of columns 2 and 5, with the same flag switch.
            if (!flag)
            {
                D["H05200_T_4_1_5"].C = D["H05200_T_4_3_5"].C + D["H05200_T_4_2_5"].C + D["H05200_T_4_4_5"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
                    if (D["H05200_T_3_1_2"].C != 0 && D["H05200_T_3_1_5"].C != 0 && (D["H05200_T_3_1_2"].C + D["H05200_T_3_1_5"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {
                        if (D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_6"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                        {
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_2"].C) * 0.6m, 0);
                            D["H05200_T_4_1_5"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_5"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_5"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_1_5"].C = 0;
                }
            }

            // Pair of columns 2 and 6, under suffix 6. The lower rate is 0.5.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                if (D["H05200_T_3_1_2"].C != 0 && D["H05200_T_3_1_6"].C != 0 && (D["H05200_T_3_1_2"].C + D["H05200_T_3_1_6"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {
                    if (D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_2"].C) * 0.5m, 0);
                            D["H05200_T_4_3_6"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_6"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_2"].C) * 0.5m, 0);
                            D["H05200_T_4_2_6"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_6"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_2"].C) * 0.5m, 0);
                            D["H05200_T_4_4_6"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_4_6"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_6"].C = 0;
                        D["H05200_T_4_2_6"].C = 0;
                        D["H05200_T_4_4_6"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_6"].C = 0;
                    D["H05200_T_4_2_6"].C = 0;
                    D["H05200_T_4_4_6"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_6"].C = 0;
                D["H05200_T_4_2_6"].C = 0;
                D["H05200_T_4_4_6"].C = 0;
            }
            // Total for the pair of columns 2 and 6, with the same flag switch.
            if (!flag)
            {
                D["H05200_T_4_1_6"].C = D["H05200_T_4_3_6"].C + D["H05200_T_4_2_6"].C + D["H05200_T_4_4_6"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
                    if (D["H05200_T_3_1_2"].C != 0 && D["H05200_T_3_1_6"].C != 0 && (D["H05200_T_3_1_2"].C + D["H05200_T_3_1_6"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {
                        if (D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                        {
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_2"].C) * 0.5m, 0);
                            D["H05200_T_4_1_6"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_6"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_6"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_1_6"].C = 0;
                }
            }
            // Pair of columns 2 and 7, under suffix 14, because the numbering skips 13. The lower
            // rate is 0.4.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                if (D["H05200_T_3_1_2"].C != 0 && D["H05200_T_3_1_7"].C != 0 && (D["H05200_T_3_1_2"].C + D["H05200_T_3_1_7"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {
                    if (D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_6"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_2"].C) * 0.4m, 0);
                            D["H05200_T_4_3_14"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_14"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_2"].C) * 0.4m, 0);
                            D["H05200_T_4_2_14"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_14"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_2"].C) * 0.4m, 0);
                            D["H05200_T_4_4_14"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_4_14"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_14"].C = 0;
                        D["H05200_T_4_2_14"].C = 0;
                        D["H05200_T_4_4_14"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_14"].C = 0;
                    D["H05200_T_4_2_14"].C = 0;
                    D["H05200_T_4_4_14"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_14"].C = 0;
                D["H05200_T_4_2_14"].C = 0;
                D["H05200_T_4_4_14"].C = 0;
            }
            // Total for the pair of columns 2 and 7, stored under suffix 14.
            if (!flag)
            {
                D["H05200_T_4_1_14"].C = D["H05200_T_4_3_14"].C + D["H05200_T_4_2_14"].C + D["H05200_T_4_4_14"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
                    if (D["H05200_T_3_1_2"].C != 0 && D["H05200_T_3_1_7"].C != 0 && (D["H05200_T_3_1_2"].C + D["H05200_T_3_1_7"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {
                        if (D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_6"].C != 0)
                        {
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_2"].C) * 0.4m, 0);
                            D["H05200_T_4_1_14"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_14"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_14"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_1_14"].C = 0;
                }
            }
            // Pair of columns 3 and 4, under suffix 7. The higher rate is now column 3's 0.8 on
            // T_3_9_3, and the rest of the row takes 0.7. That rest includes column 2, if it is
            // nonzero.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                if (D["H05200_T_3_1_3"].C != 0 && D["H05200_T_3_1_4"].C != 0 && (D["H05200_T_3_1_3"].C + D["H05200_T_3_1_4"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {
                    if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_6"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            // For example, T_3_9_3 = 500 and T_3_9_1 = 800 give 400 + 300 × 0.7 =
                            // 400 + 210 = 610 before rounding.
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_3"].C) * 0.7m, 0);
                            D["H05200_T_4_3_7"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_7"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_3"].C) * 0.7m, 0);
                            D["H05200_T_4_2_7"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_7"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_3"].C) * 0.7m, 0);
                            D["H05200_T_4_4_7"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_4_7"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_7"].C = 0;
                        D["H05200_T_4_2_7"].C = 0;
                        D["H05200_T_4_4_7"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_7"].C = 0;
                    D["H05200_T_4_2_7"].C = 0;
                    D["H05200_T_4_4_7"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_7"].C = 0;
                D["H05200_T_4_2_7"].C = 0;
                D["H05200_T_4_4_7"].C = 0;
            }
            // Total for the pair of columns 3 and 4. The flag path weights the T_3_5 row with
            // column 3 at 0.8.
            if (!flag)
            {
                D["H05200_T_4_1_7"].C = D["H05200_T_4_3_7"].C + D["H05200_T_4_2_7"].C + D["H05200_T_4_4_7"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
                    if (D["H05200_T_3_1_3"].C != 0 && D["H05200_T_3_1_4"].C != 0 && (D["H05200_T_3_1_3"].C + D["H05200_T_3_1_4"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {
                        if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_6"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                        {
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_3"].C) * 0.7m, 0);
                            D["H05200_T_4_1_7"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_7"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_7"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_1_7"].C = 0;
                }
            }
            // Pair of columns 3 and 5, under suffix 8. Column 3 is at 0.8 and the rest at 0.6.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                if (D["H05200_T_3_1_3"].C != 0 && D["H05200_T_3_1_5"].C != 0 && (D["H05200_T_3_1_3"].C + D["H05200_T_3_1_5"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {
                    if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_6"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_3"].C) * 0.6m, 0);
                            D["H05200_T_4_3_8"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_8"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_3"].C) * 0.6m, 0);
                            D["H05200_T_4_2_8"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_8"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_3"].C) * 0.6m, 0);
                            D["H05200_T_4_4_8"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);

                        }
                        else
                        {
                            D["H05200_T_4_4_8"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_8"].C = 0;
                        D["H05200_T_4_2_8"].C = 0;
                        D["H05200_T_4_4_8"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_8"].C = 0;
                    D["H05200_T_4_2_8"].C = 0;
                    D["H05200_T_4_4_8"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_8"].C = 0;
                D["H05200_T_4_2_8"].C = 0;
                D["H05200_T_4_4_8"].C = 0;
            }
            if (!flag)
            {
                D["H05200_T_4_1_8"].C = D["H05200_T_4_3_8"].C + D["H05200_T_4_2_8"].C + D["H05200_T_4_4_8"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
                    if (D["H05200_T_3_1_3"].C != 0 && D["H05200_T_3_1_5"].C != 0 && (D["H05200_T_3_1_3"].C + D["H05200_T_3_1_5"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {
                        if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_6"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                        {
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_3"].C) * 0.6m, 0);
                            D["H05200_T_4_1_8"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_8"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_8"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_1_8"].C = 0;
                }
            }
            // Pair of columns 3 and 6, under suffix 9. Column 3 is at 0.8 and the rest at 0.5.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                if (D["H05200_T_3_1_3"].C != 0 && D["H05200_T_3_1_6"].C != 0 && (D["H05200_T_3_1_3"].C + D["H05200_T_3_1_6"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {
                    if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_3"].C) * 0.5m, 0);
                            D["H05200_T_4_3_9"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_9"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_3"].C) * 0.5m, 0);
                            D["H05200_T_4_2_9"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_9"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_3"].C) * 0.5m, 0);
                            D["H05200_T_4_4_9"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_4_9"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_9"].C = 0;
                        D["H05200_T_4_2_9"].C = 0;
                        D["H05200_T_4_4_9"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_9"].C = 0;
                    D["H05200_T_4_2_9"].C = 0;
                    D["H05200_T_4_4_9"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_9"].C = 0;
                D["H05200_T_4_2_9"].C = 0;
                D["H05200_T_4_4_9"].C = 0;
            }
            if (!flag)
            {
                D["H05200_T_4_1_9"].C = D["H05200_T_4_3_9"].C + D["H05200_T_4_2_9"].C + D["H05200_T_4_4_9"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
                    if (D["H05200_T_3_1_3"].C != 0 && D["H05200_T_3_1_6"].C != 0 && (D["H05200_T_3_1_3"].C + D["H05200_T_3_1_6"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {
                        if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                        {
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_3"].C) * 0.5m, 0);
                            D["H05200_T_4_1_9"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_9"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_9"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_1_9"].C = 0;
                }
            }
            // Pair of columns 3 and 7, under suffix 15. Column 3 is at 0.8 and the rest at 0.4.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                if (D["H05200_T_3_1_3"].C != 0 && D["H05200_T_3_1_7"].C != 0 && (D["H05200_T_3_1_3"].C + D["H05200_T_3_1_7"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {
                    if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_6"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_3"].C) * 0.4m, 0);
                            D["H05200_T_4_3_15"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_15"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_3"].C) * 0.4m, 0);
                            D["H05200_T_4_2_15"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_15"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_3"].C) * 0.4m, 0);
                            D["H05200_T_4_4_15"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_4_15"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_15"].C = 0;
                        D["H05200_T_4_2_15"].C = 0;
                        D["H05200_T_4_4_15"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_15"].C = 0;
                    D["H05200_T_4_2_15"].C = 0;
                    D["H05200_T_4_4_15"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_15"].C = 0;
                D["H05200_T_4_2_15"].C = 0;
                D["H05200_T_4_4_15"].C = 0;
            }
            if (!flag)
            {
                D["H05200_T_4_1_15"].C = D["H05200_T_4_3_15"].C + D["H05200_T_4_2_15"].C + D["H05200_T_4_4_15"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
                    if (D["H05200_T_3_1_3"].C != 0 && D["H05200_T_3_1_7"].C != 0 && (D["H05200_T_3_1_3"].C + D["H05200_T_3_1_7"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {
                        if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_6"].C != 0)
                        {
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_3"].C) * 0.4m, 0);
                            D["H05200_T_4_1_15"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_15"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_15"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_1_15"].C = 0;
                }
            }

            // Pair of columns 4 and 5, under suffix 10. Column 4 is at 0.7 and the rest, which can
            // include columns 2 and 3, at 0.6.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                if (D["H05200_T_3_1_4"].C != 0 && D["H05200_T_3_1_5"].C != 0 && (D["H05200_T_3_1_4"].C + D["H05200_T_3_1_5"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {
                    if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_6"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_4"].C) * 0.6m, 0);
                            D["H05200_T_4_3_10"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_10"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_4"].C) * 0.6m, 0);
                            D["H05200_T_4_2_10"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_10"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_4"].C) * 0.6m, 0);
                            D["H05200_T_4_4_10"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_4_10"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_10"].C = 0;
                        D["H05200_T_4_2_10"].C = 0;
                        D["H05200_T_4_4_10"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_10"].C = 0;
                    D["H05200_T_4_2_10"].C = 0;
                    D["H05200_T_4_4_10"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_10"].C = 0;
                D["H05200_T_4_2_10"].C = 0;
                D["H05200_T_4_4_10"].C = 0;
            }
            if (!flag)
            {
                D["H05200_T_4_1_10"].C = D["H05200_T_4_3_10"].C + D["H05200_T_4_2_10"].C + D["H05200_T_4_4_10"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
                    if (D["H05200_T_3_1_4"].C != 0 && D["H05200_T_3_1_5"].C != 0 && (D["H05200_T_3_1_4"].C + D["H05200_T_3_1_5"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {
                        if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_6"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                        {
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_4"].C) * 0.6m, 0);
                            D["H05200_T_4_1_10"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_10"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_10"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_1_10"].C = 0;
                }
            }
            // Pair of columns 4 and 6, under suffix 11. Column 4 is at 0.7 and the rest at 0.5.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                if (D["H05200_T_3_1_4"].C != 0 && D["H05200_T_3_1_6"].C != 0 && (D["H05200_T_3_1_4"].C + D["H05200_T_3_1_6"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {
                    if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_4"].C) * 0.5m, 0);
                            D["H05200_T_4_3_11"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_11"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_4"].C) * 0.5m, 0);
                            D["H05200_T_4_2_11"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_11"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_4"].C) * 0.5m, 0);
                            D["H05200_T_4_4_11"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_4_11"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_11"].C = 0;
                        D["H05200_T_4_2_11"].C = 0;
                        D["H05200_T_4_4_11"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_11"].C = 0;
                    D["H05200_T_4_2_11"].C = 0;
                    D["H05200_T_4_4_11"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_11"].C = 0;
                D["H05200_T_4_2_11"].C = 0;
                D["H05200_T_4_4_11"].C = 0;
            }
            if (!flag)
            {
                D["H05200_T_4_1_11"].C = D["H05200_T_4_3_11"].C + D["H05200_T_4_2_11"].C + D["H05200_T_4_4_11"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
                    if (D["H05200_T_3_1_4"].C != 0 && D["H05200_T_3_1_6"].C != 0 && (D["H05200_T_3_1_4"].C + D["H05200_T_3_1_6"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {
                        if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                        {
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_4"].C) * 0.5m, 0);
                            D["H05200_T_4_1_11"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_11"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_11"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_1_11"].C = 0;
                }
            }
            // Pair of columns 4 and 7, under suffix 16. Column 4 is at 0.7 and the rest at 0.4.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                if (D["H05200_T_3_1_4"].C != 0 && D["H05200_T_3_1_7"].C != 0 && (D["H05200_T_3_1_4"].C + D["H05200_T_3_1_7"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {
                    if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_6"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_4"].C) * 0.4m, 0);
                            D["H05200_T_4_3_16"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_16"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_4"].C) * 0.4m, 0);
                            D["H05200_T_4_2_16"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_16"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_4"].C) * 0.4m, 0);
                            D["H05200_T_4_4_16"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_4_16"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_16"].C = 0;
                        D["H05200_T_4_2_16"].C = 0;
                        D["H05200_T_4_4_16"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_16"].C = 0;
                    D["H05200_T_4_2_16"].C = 0;
                    D["H05200_T_4_4_16"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_16"].C = 0;
                D["H05200_T_4_2_16"].C = 0;
                D["H05200_T_4_4_16"].C = 0;
            }
            if (!flag)
            {
                D["H05200_T_4_1_16"].C = D["H05200_T_4_3_16"].C + D["H05200_T_4_2_16"].C + D["H05200_T_4_4_16"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
                    if (D["H05200_T_3_1_4"].C != 0 && D["H05200_T_3_1_7"].C != 0 && (D["H05200_T_3_1_4"].C + D["H05200_T_3_1_7"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {
                        if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_5"].C != 0 || D["H05200_T_3_1_6"].C != 0)
                        {
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_4"].C) * 0.4m, 0);
                            D["H05200_T_4_1_16"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_16"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_16"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_1_16"].C = 0;
                }
            }
            // Pair of columns 5 and 6, under suffix 12. Column 5 is at 0.6 and the rest at 0.5.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                if (D["H05200_T_3_1_5"].C != 0 && D["H05200_T_3_1_6"].C != 0 && (D["H05200_T_3_1_5"].C + D["H05200_T_3_1_6"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {
                    if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_5"].C * 0.6m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_5"].C) * 0.5m, 0);
                            D["H05200_T_4_3_12"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_12"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_5"].C * 0.6m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_5"].C) * 0.5m, 0);
                            D["H05200_T_4_2_12"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_12"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_5"].C * 0.6m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_5"].C) * 0.5m, 0);
                            D["H05200_T_4_4_12"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_4_12"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_12"].C = 0;
                        D["H05200_T_4_2_12"].C = 0;
                        D["H05200_T_4_4_12"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_12"].C = 0;
                    D["H05200_T_4_2_12"].C = 0;
                    D["H05200_T_4_4_12"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_12"].C = 0;
                D["H05200_T_4_2_12"].C = 0;
                D["H05200_T_4_4_12"].C = 0;
            }
            if (!flag)
            {
                D["H05200_T_4_1_12"].C = D["H05200_T_4_3_12"].C + D["H05200_T_4_2_12"].C + D["H05200_T_4_4_12"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
                    if (D["H05200_T_3_1_5"].C != 0 && D["H05200_T_3_1_6"].C != 0 && (D["H05200_T_3_1_5"].C + D["H05200_T_3_1_6"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {
                        if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_7"].C != 0)
                        {
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_5"].C * 0.6m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_5"].C) * 0.5m, 0);
                            D["H05200_T_4_1_12"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_12"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_12"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_1_12"].C = 0;
                }
            }

            // Pair of columns 5 and 7, under suffix 17. Column 5 is at 0.6 and the rest at 0.4.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                if (D["H05200_T_3_1_5"].C != 0 && D["H05200_T_3_1_7"].C != 0 && (D["H05200_T_3_1_5"].C + D["H05200_T_3_1_7"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {
                    if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_6"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_5"].C * 0.6m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_5"].C) * 0.4m, 0);
                            D["H05200_T_4_3_17"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_17"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_5"].C * 0.6m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_5"].C) * 0.4m, 0);
                            D["H05200_T_4_2_17"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_17"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_5"].C * 0.6m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_5"].C) * 0.4m, 0);
                            D["H05200_T_4_4_17"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_4_17"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_17"].C = 0;
                        D["H05200_T_4_2_17"].C = 0;
                        D["H05200_T_4_4_17"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_17"].C = 0;
                    D["H05200_T_4_2_17"].C = 0;
                    D["H05200_T_4_4_17"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_17"].C = 0;
                D["H05200_T_4_2_17"].C = 0;
                D["H05200_T_4_4_17"].C = 0;
            }
            if (!flag)
            {
                D["H05200_T_4_1_17"].C = D["H05200_T_4_3_17"].C + D["H05200_T_4_2_17"].C + D["H05200_T_4_4_17"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
                    if (D["H05200_T_3_1_5"].C != 0 && D["H05200_T_3_1_7"].C != 0 && (D["H05200_T_3_1_5"].C + D["H05200_T_3_1_7"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {
                        if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_6"].C != 0)
                        {
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_5"].C * 0.6m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_5"].C) * 0.4m, 0);
                            D["H05200_T_4_1_17"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_17"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_17"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_1_17"].C = 0;
                }
            }
            // Pair of columns 6 and 7, under suffix 18. Column 6 is at 0.5 and the rest at 0.4. At
            // least one of columns 2 to 5 must be nonzero.
            if (D["H05200_T_3_1_1"].C != 0)
            {
                if (D["H05200_T_3_1_6"].C != 0 && D["H05200_T_3_1_7"].C != 0 && (D["H05200_T_3_1_6"].C + D["H05200_T_3_1_7"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                {                    
                    if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_5"].C != 0)
                    {
                        if (D["H05200_T_3_9_1"].C != 0)
                        {
                            H05200_14 = Utility.RoundDown(D["H05200_T_3_9_6"].C * 0.5m, 0) + Utility.RoundDown((D["H05200_T_3_9_1"].C - D["H05200_T_3_9_6"].C) * 0.4m, 0);
                            D["H05200_T_4_3_18"].C = Utility.RoundDown(D["H05200_T_1_3_4"].C * H05200_14 / D["H05200_T_3_9_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_3_18"].C = 0;
                        }
                        if (D["H05200_T_3_6_1"].C != 0)
                        {
                            H05200_15 = Utility.RoundDown(D["H05200_T_3_6_6"].C * 0.5m, 0) + Utility.RoundDown((D["H05200_T_3_6_1"].C - D["H05200_T_3_6_6"].C) * 0.4m, 0);
                            D["H05200_T_4_2_18"].C = Utility.RoundDown(D["H05200_T_1_2_4"].C * H05200_15 / D["H05200_T_3_6_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_2_18"].C = 0;
                        }
                        if (D["H05200_T_3_10_1"].C != 0)
                        {
                            H05200_16 = Utility.RoundDown(D["H05200_T_3_10_6"].C * 0.5m, 0) + Utility.RoundDown((D["H05200_T_3_10_1"].C - D["H05200_T_3_10_6"].C) * 0.4m, 0);
                            D["H05200_T_4_4_18"].C = Utility.RoundDown(D["H05200_T_1_4_4"].C * H05200_16 / D["H05200_T_3_10_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_4_18"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_3_18"].C = 0;
                        D["H05200_T_4_2_18"].C = 0;
                        D["H05200_T_4_4_18"].C = 0;
                    }
                }
                else
                {
                    D["H05200_T_4_3_18"].C = 0;
                    D["H05200_T_4_2_18"].C = 0;
                    D["H05200_T_4_4_18"].C = 0;
                }
            }
            else
            {
                D["H05200_T_4_3_18"].C = 0;
                D["H05200_T_4_2_18"].C = 0;
                D["H05200_T_4_4_18"].C = 0;
            }
            if (!flag)
            {
                D["H05200_T_4_1_18"].C = D["H05200_T_4_3_18"].C + D["H05200_T_4_2_18"].C + D["H05200_T_4_4_18"].C;
            }
            else
            {
                if (D["H05200_T_3_1_1"].C != 0)
                {
            	    if (D["H05200_T_3_1_6"].C != 0 && D["H05200_T_3_1_7"].C != 0 && (D["H05200_T_3_1_6"].C + D["H05200_T_3_1_7"].C) / D["H05200_T_3_1_1"].C >= 0.75m)
                    {                    
                        if (D["H05200_T_3_1_2"].C != 0 || D["H05200_T_3_1_3"].C != 0 || D["H05200_T_3_1_4"].C != 0 || D["H05200_T_3_1_5"].C != 0)
                        {
                            H05200_51 = Utility.RoundDown(D["H05200_T_3_5_6"].C * 0.5m, 0) + Utility.RoundDown((D["H05200_T_3_5_1"].C - D["H05200_T_3_5_6"].C) * 0.4m, 0);
                            D["H05200_T_4_1_18"].C = D["H05200_T_3_5_1"].C == 0 ? 0 : Utility.RoundDown(D["H05200_T_1_1_4"].C * H05200_51 / D["H05200_T_3_5_1"].C, 0);
                        }
                        else
                        {
                            D["H05200_T_4_1_18"].C = 0;
                        }
                    }
                    else
                    {
                        D["H05200_T_4_1_18"].C = 0;
                    }

                }
                else
                {
                    D["H05200_T_4_1_18"].C = 0;
                }
            }
            //4)
            List<decimal> list = new List<decimal>();

            // The seventeen totals in a fixed order: suffixes 1 to 12, then 14 to 18. The arrays
            // passed to Biggest below list the sub-row values in the same order, so position i
            // means the same alternative in all four. A new alternative has to be added at the
            // same position in each of them.
            list.Add(D["H05200_T_4_1_1"].C);
            list.Add(D["H05200_T_4_1_2"].C);
            list.Add(D["H05200_T_4_1_3"].C);
            list.Add(D["H05200_T_4_1_4"].C);
            list.Add(D["H05200_T_4_1_5"].C);
            list.Add(D["H05200_T_4_1_6"].C);
            list.Add(D["H05200_T_4_1_7"].C);
            list.Add(D["H05200_T_4_1_8"].C);
            list.Add(D["H05200_T_4_1_9"].C);
            list.Add(D["H05200_T_4_1_10"].C);
            list.Add(D["H05200_T_4_1_11"].C);
            list.Add(D["H05200_T_4_1_12"].C);
            list.Add(D["H05200_T_4_1_14"].C);
            list.Add(D["H05200_T_4_1_15"].C);
            list.Add(D["H05200_T_4_1_16"].C);
            list.Add(D["H05200_T_4_1_17"].C);
            list.Add(D["H05200_T_4_1_18"].C);

            // Biggest finds the position of the largest total in list and returns the sub-row
            // value at that position. All three sub-rows therefore take suffix 13 from the
            // alternative that wins on the total row, not from their own largest value. For
            // example, totals 900, 1200 and 1100 select the second position, so T_4_3_13 becomes
            // T_4_3_2 even if T_4_3_3 is larger.
            D["H05200_T_4_3_13"].C = Biggest(list.ToArray(), new decimal[] { D["H05200_T_4_3_1"].C, D["H05200_T_4_3_2"].C, D["H05200_T_4_3_3"].C, D["H05200_T_4_3_4"].C,
                D["H05200_T_4_3_5"].C, D["H05200_T_4_3_6"].C, D["H05200_T_4_3_7"].C, D["H05200_T_4_3_8"].C, D["H05200_T_4_3_9"].C, D["H05200_T_4_3_10"].C,
                D["H05200_T_4_3_11"].C, D["H05200_T_4_3_12"].C, D["H05200_T_4_3_14"].C, D["H05200_T_4_3_15"].C,D["H05200_T_4_3_16"].C,D["H05200_T_4_3_17"].C,
                D["H05200_T_4_3_18"].C});

            // The same pick for row T_4_2, using the same totals, so it selects the same position
            // as the row above.
            D["H05200_T_4_2_13"].C = Biggest(list.ToArray(), new decimal[] { D["H05200_T_4_2_1"].C, D["H05200_T_4_2_2"].C, D["H05200_T_4_2_3"].C, D["H05200_T_4_2_4"].C,
                D["H05200_T_4_2_5"].C, D["H05200_T_4_2_6"].C, D["H05200_T_4_2_7"].C, D["H05200_T_4_2_8"].C, D["H05200_T_4_2_9"].C, D["H05200_T_4_2_10"].C,
                D["H05200_T_4_2_11"].C, D["H05200_T_4_2_12"].C, D["H05200_T_4_2_14"].C, D["H05200_T_4_2_15"].C,D["H05200_T_4_2_16"].C,D["H05200_T_4_2_17"].C,
                D["H05200_T_4_2_18"].C});
            
            // The same pick for row T_4_4.
            D["H05200_T_4_4_13"].C = Biggest(list.ToArray(), new decimal[] { D["H05200_T_4_4_1"].C, D["H05200_T_4_4_2"].C, D["H05200_T_4_4_3"].C, D["H05200_T_4_4_4"].C,
                D["H05200_T_4_4_5"].C, D["H05200_T_4_4_6"].C, D["H05200_T_4_4_7"].C, D["H05200_T_4_4_8"].C, D["H05200_T_4_4_9"].C, D["H05200_T_4_4_10"].C,
                D["H05200_T_4_4_11"].C, D["H05200_T_4_4_12"].C, D["H05200_T_4_4_14"].C, D["H05200_T_4_4_15"].C,D["H05200_T_4_4_16"].C,D["H05200_T_4_4_17"].C,
                D["H05200_T_4_4_18"].C});

            // Without flag, suffix 13 of the total row is the sum of the three picked sub-row
            // values, so it stays consistent with them. With flag, it is whatever Utility.Biggest
            // returns for the seventeen totals.
            if (!flag)
            {
                D["H05200_T_4_1_13"].C = D["H05200_T_4_3_13"].C + D["H05200_T_4_2_13"].C + D["H05200_T_4_4_13"].C;
            }
            else
            {
                D["H05200_T_4_1_13"].C = Utility.Biggest(list.ToArray());
            }

            return;

        }

        /// <summary>
        /// Returns the element of list1_ at the index of the first largest value in list_. Because
        /// the comparison is strict, a later equal value does not replace an earlier one. For
        /// example, {5, 9, 9} with {a, b, c} returns b. An empty list_ returns 0. list1_ must be at
        /// least as long as list_, or an out-of-range index throws once a later maximum is found.
        /// </summary>
        private decimal Biggest(decimal[] list_, decimal[] list1_)
        {
            // Starting from decimal.MinValue lets the first element win unless it is itself
            // decimal.MinValue, so a list of negative totals still selects one.
            decimal maximum = decimal.MinValue;
            // If no element beats the starting maximum, this 0 is returned instead of an element
            // of list1_.
            decimal ret = 0;
            for (int i = 0; i < list_.Length; i++)
            {
                if (list_[i] > maximum)
                {
                    maximum = list_[i];
                    ret = list1_[i];
                }
            }
            return ret;
        }
        /// <summary>
        /// Sets the A value of Item_, with one exception: a Disabled request is ignored while the
        /// field is Input. Every other combination overwrites, including changing Input to
        /// FieldAttribute.C.
        /// </summary>
        private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_)
        {
            if (Item_.A == FieldAttribute.Input && Value_ == FieldAttribute.Disabled) { return; }
            Item_.A = Value_;
        }

        /// <summary>
        /// Returns true at the first column i from 2 to 7 where T_3_7_i, T_3_3_i or T_3_8_i is
        /// below zero, and false if there is none. Keys are built by appending i, for example
        /// "H05200_T_3_7_" + 2. Calculate writes these fields before calling this method. When the
        /// T_2_1_1 code is not 0 they are all 0, so the result is false.
        /// </summary>
        private bool IsD(DataManager D_)
        {
            for (int i = 2; i <= 7; i++)
            {
                if ((D_["H05200_T_3_7_" + i].C) < 0 ||
                    (D_["H05200_T_3_3_" + i].C) < 0 ||
                    (D_["H05200_T_3_8_" + i].C) < 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
