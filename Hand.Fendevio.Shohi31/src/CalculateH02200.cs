/*
 * Recomputes the H02200 form inside a DataManager. Items keyed H02200_T_1_{column}_{row} are
 * filled from M01000, M02000, M14000 and K01000 items: columns 1, 2 and 4 hold per-column values,
 * and column 3 holds row totals or single values. Calculate runs in a fixed order. First it builds
 * the totals and the percentage in 3_8. Then MathAlpha and 3_8 set the 0/1 flag in H02200_T_1_4_1,
 * and that flag, with M02000_T_1_1_1, chooses both the field attributes and the formulas for rows
 * 2 to 11. SetFieldAttribute applies attribute changes, but it never turns an Overwritten item
 * back to Derived.
 */
namespace Hand.Fendevio.Shohi31
{
    using Hand.Fendevio.Lambda;
    using System;

    public class CalculateH02200 : ICalculate
    {
        /// <summary>
        /// Returns "H02200", the same prefix as every key this class writes.
        /// </summary>
        public string FormName
        {
            get
            {
                return "H02200";
            }
        }

        /// <summary>
        /// Writes results into D in place, top to bottom. Later statements read items written
        /// earlier in the same call, so moving a line can make it read a stale value.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            D["H02200_T_1_1_1"].C = D["M01000_T_2_3_1"].C;
            D["H02200_T_1_2_1"].C = D["M01000_T_2_3_2"].C;
            D["H02200_T_1_4_17"].C = D["M01000_T_2_3_5"].C;
            D["H02200_T_1_3_1"].C = ((D["H02200_T_1_1_1"].C + D["H02200_T_1_2_1"].C) + D["H02200_T_1_4_17"].C);
            D["H02200_T_1_3_2"].C = D["M01000_T_3_1_1"].C;
            // 3_3 is not written in this method, so its stored value enters the sum as it stands.
            D["H02200_T_1_3_4"].C = ((D["H02200_T_1_3_1"].C + D["H02200_T_1_3_2"].C) + D["H02200_T_1_3_3"].C);
            D["H02200_T_1_3_5"].C = D["H02200_T_1_3_4"].C;
            // 3_6 is likewise only read. 3_7 becomes the denominator for the ratio in 3_8 and for
            // the prorating of rows 10 and 11.
            D["H02200_T_1_3_7"].C = (D["H02200_T_1_3_5"].C + D["H02200_T_1_3_6"].C);
            // Holds 3_4 / 3_7 × 100, passed through RoundDown with -2. For example, 300 over 400
            // gives 75 before rounding. A zero 3_7 yields 0 rather than letting decimal division
            // throw DivideByZeroException.
            D["H02200_T_1_3_8"].C = (D["H02200_T_1_3_7"].C != new decimal(0)) ? Utility.RoundDown((D["H02200_T_1_3_4"].C / D["H02200_T_1_3_7"].C) * new decimal(100), -2) : new decimal(0);
            if (D["K01000_T_1_1_39"].C == new decimal(0))
            {
                this.SetFieldAttribute(D["H02200_T_1_4_18"], FieldAttribute.NotEntered);
                this.SetFieldAttribute(D["H02200_T_1_4_19"], FieldAttribute.NotEntered);
            }
            else
            {
                this.SetFieldAttribute(D["H02200_T_1_4_19"], FieldAttribute.Derived);
                if (D["H02200_T_1_3_8"].C < new decimal(0x5f))
                {
                    this.SetFieldAttribute(D["H02200_T_1_4_18"], FieldAttribute.Derived);
                }
                else
                {
                    this.SetFieldAttribute(D["H02200_T_1_4_18"], FieldAttribute.Input);
                }
            }
            // The flag is 0 only when MathAlpha returns at most 500,000,000 (0x1dcd6500) and 3_8
            // is at least 95; otherwise it is 1. For example, 3_8 = 96 with 400,000,000 gives 0,
            // while 3_8 = 94 gives 1 whatever the amount. This needs 3_1, 3_2 and 3_8 already
            // computed.
            D["H02200_T_1_4_1"].C = ((this.MathAlpha(D) <= new decimal(0x1dcd6500)) && (D["H02200_T_1_3_8"].C >= new decimal(0x5f))) ? 0 : 1;
            // With flag 1, rows 2, 4 and 5 become Derived in all three columns. Rows 8 to 11
            // change only when M02000_T_1_1_1 is 0 or 1; any other value leaves their attributes
            // untouched.
            if (D["H02200_T_1_4_1"].C == new decimal(1))
            {
                this.SetFieldAttribute(D["H02200_T_1_1_2"], FieldAttribute.Derived);
                this.SetFieldAttribute(D["H02200_T_1_2_2"], FieldAttribute.Derived);
                this.SetFieldAttribute(D["H02200_T_1_4_2"], FieldAttribute.Derived);
                this.SetFieldAttribute(D["H02200_T_1_1_4"], FieldAttribute.Derived);
                this.SetFieldAttribute(D["H02200_T_1_2_4"], FieldAttribute.Derived);
                this.SetFieldAttribute(D["H02200_T_1_4_4"], FieldAttribute.Derived);
                this.SetFieldAttribute(D["H02200_T_1_1_5"], FieldAttribute.Derived);
                this.SetFieldAttribute(D["H02200_T_1_2_5"], FieldAttribute.Derived);
                this.SetFieldAttribute(D["H02200_T_1_4_5"], FieldAttribute.Derived);
                if (D["M02000_T_1_1_1"].C == new decimal(0))
                {
                    this.SetFieldAttribute(D["H02200_T_1_1_8"], FieldAttribute.Derived);
                    this.SetFieldAttribute(D["H02200_T_1_2_8"], FieldAttribute.Derived);
                    this.SetFieldAttribute(D["H02200_T_1_4_8"], FieldAttribute.Derived);
                    this.SetFieldAttribute(D["H02200_T_1_1_9"], FieldAttribute.Derived);
                    this.SetFieldAttribute(D["H02200_T_1_2_9"], FieldAttribute.Derived);
                    this.SetFieldAttribute(D["H02200_T_1_4_9"], FieldAttribute.Derived);
                    this.SetFieldAttribute(D["H02200_T_1_1_10"], FieldAttribute.Derived);
                    this.SetFieldAttribute(D["H02200_T_1_2_10"], FieldAttribute.Derived);
                    this.SetFieldAttribute(D["H02200_T_1_4_10"], FieldAttribute.Derived);
                    this.SetFieldAttribute(D["H02200_T_1_1_11"], FieldAttribute.NotEntered);
                    this.SetFieldAttribute(D["H02200_T_1_2_11"], FieldAttribute.NotEntered);
                    this.SetFieldAttribute(D["H02200_T_1_4_11"], FieldAttribute.NotEntered);
                }
                else if (D["M02000_T_1_1_1"].C == new decimal(1))
                {
                    this.SetFieldAttribute(D["H02200_T_1_1_8"], FieldAttribute.NotEntered);
                    this.SetFieldAttribute(D["H02200_T_1_2_8"], FieldAttribute.NotEntered);
                    this.SetFieldAttribute(D["H02200_T_1_4_8"], FieldAttribute.NotEntered);
                    this.SetFieldAttribute(D["H02200_T_1_1_9"], FieldAttribute.NotEntered);
                    this.SetFieldAttribute(D["H02200_T_1_2_9"], FieldAttribute.NotEntered);
                    this.SetFieldAttribute(D["H02200_T_1_4_9"], FieldAttribute.NotEntered);
                    this.SetFieldAttribute(D["H02200_T_1_1_10"], FieldAttribute.NotEntered);
                    this.SetFieldAttribute(D["H02200_T_1_2_10"], FieldAttribute.NotEntered);
                    this.SetFieldAttribute(D["H02200_T_1_4_10"], FieldAttribute.NotEntered);
                    this.SetFieldAttribute(D["H02200_T_1_1_11"], FieldAttribute.Derived);
                    this.SetFieldAttribute(D["H02200_T_1_2_11"], FieldAttribute.Derived);
                    this.SetFieldAttribute(D["H02200_T_1_4_11"], FieldAttribute.Derived);
                }
            }
            else
            {
                if ((D["K01000_T_1_1_28"].C == new decimal(1)) && (D["K01000_T_1_1_29"].C == new decimal(1)))
                {
                    this.SetFieldAttribute(D["H02200_T_1_2_2"], FieldAttribute.Derived);
                    this.SetFieldAttribute(D["H02200_T_1_4_2"], FieldAttribute.Derived);
                }
                else
                {
                    this.SetFieldAttribute(D["H02200_T_1_2_2"], FieldAttribute.Input);
                    this.SetFieldAttribute(D["H02200_T_1_4_2"], FieldAttribute.Input);
                }
                this.SetFieldAttribute(D["H02200_T_1_1_2"], FieldAttribute.Input);
                this.SetFieldAttribute(D["H02200_T_1_1_4"], FieldAttribute.Input);
                this.SetFieldAttribute(D["H02200_T_1_2_4"], FieldAttribute.Input);
                this.SetFieldAttribute(D["H02200_T_1_4_4"], FieldAttribute.Input);
                this.SetFieldAttribute(D["H02200_T_1_1_5"], FieldAttribute.Input);
                this.SetFieldAttribute(D["H02200_T_1_2_5"], FieldAttribute.Input);
                this.SetFieldAttribute(D["H02200_T_1_4_5"], FieldAttribute.Input);
                this.SetFieldAttribute(D["H02200_T_1_1_8"], FieldAttribute.NotEntered);
                this.SetFieldAttribute(D["H02200_T_1_2_8"], FieldAttribute.NotEntered);
                this.SetFieldAttribute(D["H02200_T_1_4_8"], FieldAttribute.NotEntered);
                this.SetFieldAttribute(D["H02200_T_1_1_9"], FieldAttribute.NotEntered);
                this.SetFieldAttribute(D["H02200_T_1_2_9"], FieldAttribute.NotEntered);
                this.SetFieldAttribute(D["H02200_T_1_4_9"], FieldAttribute.NotEntered);
                this.SetFieldAttribute(D["H02200_T_1_1_10"], FieldAttribute.NotEntered);
                this.SetFieldAttribute(D["H02200_T_1_2_10"], FieldAttribute.NotEntered);
                this.SetFieldAttribute(D["H02200_T_1_4_10"], FieldAttribute.NotEntered);
                this.SetFieldAttribute(D["H02200_T_1_1_11"], FieldAttribute.NotEntered);
                this.SetFieldAttribute(D["H02200_T_1_2_11"], FieldAttribute.NotEntered);
                this.SetFieldAttribute(D["H02200_T_1_4_11"], FieldAttribute.NotEntered);
            }
            // Row 2 and the rows below are assigned whatever attributes were just set. The flag in
            // 4_1 must already be final here because most formulas branch on it.
            D["H02200_T_1_1_2"].C = D["M02000_T_2_4_1"].C;
            D["H02200_T_1_2_2"].C = ((((D["K01000_T_1_1_28"].C == new decimal(1)) && (D["K01000_T_1_1_29"].C == new decimal(1))) && (D["H02200_T_1_4_1"].C == new decimal(0))) ? D["M14000_T_1_1_4"].C : D["M02000_T_2_4_2"].C);
            D["H02200_T_1_4_2"].C = ((((D["K01000_T_1_1_28"].C == new decimal(1)) && (D["K01000_T_1_1_29"].C == new decimal(1))) && (D["H02200_T_1_4_1"].C == new decimal(0))) ? D["M14000_T_1_1_6"].C : D["M02000_T_2_4_9"].C);
            D["H02200_T_1_3_9"].C = ((D["H02200_T_1_1_2"].C + D["H02200_T_1_2_2"].C) + D["H02200_T_1_4_2"].C);
            // With flag 0, row 3 is row 2 scaled and rounded down to 0 places: 3/103 in column 1,
            // 4/105 in column 2 and 6.3/108 in column 4. For example, 10300 × 3 / 103 = 300. With
            // flag 1, each value is copied from M02000.
            D["H02200_T_1_1_3"].C = (D["H02200_T_1_4_1"].C == new decimal(0)) ? Utility.RoundDown(((D["H02200_T_1_1_2"].C * new decimal(3)) / new decimal(0x67)), 0) : D["M02000_T_2_4_3"].C;
            D["H02200_T_1_2_3"].C = (D["H02200_T_1_4_1"].C == new decimal(0)) ? Utility.RoundDown(((D["H02200_T_1_2_2"].C * new decimal(4)) / new decimal(0x69)), 0) : D["M02000_T_2_4_4"].C;
            // new decimal(63,0,0,false,1) is 6.3. For example, 10800 × 6.3 / 108 = 630.
            D["H02200_T_1_4_3"].C = (D["H02200_T_1_4_1"].C == new decimal(0)) ? Utility.RoundDown(((D["H02200_T_1_4_2"].C * new decimal(63, 0, 0, false, 1)) / new decimal(0x6c)), 0) : D["M02000_T_2_4_10"].C;
            D["H02200_T_1_3_10"].C = ((D["H02200_T_1_1_3"].C + D["H02200_T_1_2_3"].C) + D["H02200_T_1_4_3"].C);
            // 4_18 is copied from M02000_T_5_4_1 in every case, and 3_24 mirrors it.
            D["H02200_T_1_4_18"].C = D["M02000_T_5_4_1"].C;
            D["H02200_T_1_3_24"].C = D["H02200_T_1_4_18"].C;
            // new decimal(63,0,0,false,3) is 0.063. At 95 or above, 10000 in 4_18 gives
            // RoundDown(630, 0) = 630. Below 95, the value is copied from M02000_T_5_4_2. 4_19
            // must be set before row 6 of column 4 is summed.
            D["H02200_T_1_4_19"].C = (D["H02200_T_1_3_8"].C < new decimal(0x5f)) ? D["M02000_T_5_4_2"].C : Utility.RoundDown((D["H02200_T_1_4_18"].C * new decimal(63, 0, 0, false, 3)), 0);
            D["H02200_T_1_3_25"].C = D["H02200_T_1_4_19"].C;
            D["H02200_T_1_1_4"].C = D["M02000_T_2_4_5"].C;
            D["H02200_T_1_2_4"].C = D["M02000_T_2_4_6"].C;
            D["H02200_T_1_4_4"].C = D["M02000_T_2_4_11"].C;
            D["H02200_T_1_3_11"].C = ((D["H02200_T_1_1_4"].C + D["H02200_T_1_2_4"].C) + D["H02200_T_1_4_4"].C);
            D["H02200_T_1_1_5"].C = D["M02000_T_2_4_7"].C;
            D["H02200_T_1_2_5"].C = D["M02000_T_2_4_8"].C;
            D["H02200_T_1_4_5"].C = D["M02000_T_2_4_12"].C;
            D["H02200_T_1_3_12"].C = ((D["H02200_T_1_1_5"].C + D["H02200_T_1_2_5"].C) + D["H02200_T_1_4_5"].C);
            D["H02200_T_1_1_6"].C = ((D["H02200_T_1_1_3"].C + D["H02200_T_1_1_4"].C) + D["H02200_T_1_1_5"].C);
            D["H02200_T_1_2_6"].C = ((D["H02200_T_1_2_3"].C + D["H02200_T_1_2_4"].C) + D["H02200_T_1_2_5"].C);
            // Column 4 of row 6 also adds 4_19, which has no counterpart in columns 1 and 2.
            D["H02200_T_1_4_6"].C = (((D["H02200_T_1_4_3"].C + D["H02200_T_1_4_19"].C) + D["H02200_T_1_4_4"].C) + D["H02200_T_1_4_5"].C);
            D["H02200_T_1_3_13"].C = ((D["H02200_T_1_1_6"].C + D["H02200_T_1_2_6"].C) + D["H02200_T_1_4_6"].C);
            // Row 7 carries row 6 only under flag 0. Rows 8 to 11 are zero unless the flag is 1,
            // so row 7 and rows 8 to 11 are never nonzero in the same run.
            D["H02200_T_1_1_7"].C = (D["H02200_T_1_4_1"].C == new decimal(1)) ? new decimal(0) : D["H02200_T_1_1_6"].C;
            D["H02200_T_1_2_7"].C = (D["H02200_T_1_4_1"].C == new decimal(1)) ? new decimal(0) : D["H02200_T_1_2_6"].C;
            D["H02200_T_1_4_7"].C = (D["H02200_T_1_4_1"].C == new decimal(1)) ? new decimal(0) : D["H02200_T_1_4_6"].C;
            D["H02200_T_1_3_14"].C = ((D["H02200_T_1_1_7"].C + D["H02200_T_1_2_7"].C) + D["H02200_T_1_4_7"].C);
            // Rows 8 and 9 are filled only when the flag is 1 and M02000_T_1_1_1 is 0. Each is a
            // sum of M02000 items, and column 4 adds a fourth item (T_5_1_2 or T_5_2_2).
            D["H02200_T_1_1_8"].C = ((D["H02200_T_1_4_1"].C == new decimal(1)) && (D["M02000_T_1_1_1"].C == new decimal(0))) ? (((D["M02000_T_2_1_3"].C + D["M02000_T_2_1_5"].C) + D["M02000_T_2_1_7"].C)) : new decimal(0);
            D["H02200_T_1_2_8"].C = ((D["H02200_T_1_4_1"].C == new decimal(1)) && (D["M02000_T_1_1_1"].C == new decimal(0))) ? (((D["M02000_T_2_1_4"].C + D["M02000_T_2_1_6"].C) + D["M02000_T_2_1_8"].C)) : new decimal(0);
            D["H02200_T_1_4_8"].C = ((D["H02200_T_1_4_1"].C == new decimal(1)) && (D["M02000_T_1_1_1"].C == new decimal(0))) ? ((((D["M02000_T_2_1_10"].C + D["M02000_T_2_1_11"].C) + D["M02000_T_2_1_12"].C) + D["M02000_T_5_1_2"].C)) : new decimal(0);
            D["H02200_T_1_3_15"].C = ((D["H02200_T_1_1_8"].C + D["H02200_T_1_2_8"].C) + D["H02200_T_1_4_8"].C);
            D["H02200_T_1_1_9"].C = ((D["H02200_T_1_4_1"].C == new decimal(1)) && (D["M02000_T_1_1_1"].C == new decimal(0))) ? (((D["M02000_T_2_2_3"].C + D["M02000_T_2_2_5"].C) + D["M02000_T_2_2_7"].C)) : new decimal(0);
            D["H02200_T_1_2_9"].C = ((D["H02200_T_1_4_1"].C == new decimal(1)) && (D["M02000_T_1_1_1"].C == new decimal(0))) ? (((D["M02000_T_2_2_4"].C + D["M02000_T_2_2_6"].C) + D["M02000_T_2_2_8"].C)) : new decimal(0);
            D["H02200_T_1_4_9"].C = ((D["H02200_T_1_4_1"].C == new decimal(1)) && (D["M02000_T_1_1_1"].C == new decimal(0))) ? ((((D["M02000_T_2_2_10"].C + D["M02000_T_2_2_11"].C) + D["M02000_T_2_2_12"].C) + D["M02000_T_5_2_2"].C)) : new decimal(0);
            D["H02200_T_1_3_16"].C = ((D["H02200_T_1_1_9"].C + D["H02200_T_1_2_9"].C) + D["H02200_T_1_4_9"].C);
            // Row 10 is computed per column in three blocks that differ only in the column (here,
            // 182 and 208). Outside flag 1 with M02000_T_1_1_1 at 0, the result is 0.
            if ((D["H02200_T_1_4_1"].C == new decimal(1)) && (D["M02000_T_1_1_1"].C == new decimal(0)))
            {
                // A zero product means M02000_T_4_1_2 or _3 is zero. In that case row 9 is
                // prorated by 3_4 / 3_7 instead of by their ratio.
                if ((D["M02000_T_4_1_2"].C * D["M02000_T_4_1_3"].C) == new decimal(0))
                {
                    if (D["H02200_T_1_3_7"].C != new decimal(0))
                    {
                        // The rounding applies to the whole sum. For example, row 8 = 1000, row 9
                        // = 500, 3_4 = 300 and 3_7 = 400 give 1000 + 375 = 1375.
                        D["H02200_T_1_1_10"].C = Utility.RoundDown((D["H02200_T_1_1_8"].C + ((D["H02200_T_1_1_9"].C * D["H02200_T_1_3_4"].C) / D["H02200_T_1_3_7"].C)), 0);
                    }
                    else
                    {
                        // A zero 3_7 leaves row 8 alone, rounded down, so no division takes place.
                        D["H02200_T_1_1_10"].C = Utility.RoundDown(D["H02200_T_1_1_8"].C, 0);
                    }
                }
                else if (D["M02000_T_4_1_3"].C != new decimal(0))
                {
                    // Only the prorated part is rounded down before row 8 is added. For example,
                    // row 9 = 500 with 1 / 3 gives RoundDown(166.67, 0) = 166, plus row 8.
                    D["H02200_T_1_1_10"].C = D["H02200_T_1_1_8"].C + Utility.RoundDown(((D["H02200_T_1_1_9"].C * D["M02000_T_4_1_2"].C) / D["M02000_T_4_1_3"].C), 0);
                }
                else
                {
                    D["H02200_T_1_1_10"].C = Utility.RoundDown(D["H02200_T_1_1_8"].C, 0);
                }
            }
            else
            {
                D["H02200_T_1_1_10"].C = new decimal(0);
            }
            // Same rule as column 1, applied to column 2.
            if ((D["H02200_T_1_4_1"].C == new decimal(1)) && (D["M02000_T_1_1_1"].C == new decimal(0)))
            {
                if ((D["M02000_T_4_1_2"].C * D["M02000_T_4_1_3"].C) == new decimal(0))
                {
                    if (D["H02200_T_1_3_7"].C != new decimal(0))
                    {
                        D["H02200_T_1_2_10"].C = Utility.RoundDown((D["H02200_T_1_2_8"].C + ((D["H02200_T_1_2_9"].C * D["H02200_T_1_3_4"].C) / D["H02200_T_1_3_7"].C)), 0);
                    }
                    else
                    {
                        D["H02200_T_1_2_10"].C = Utility.RoundDown(D["H02200_T_1_2_8"].C, 0);
                    }
                }
                else if (D["M02000_T_4_1_3"].C != new decimal(0))
                {
                    D["H02200_T_1_2_10"].C = D["H02200_T_1_2_8"].C + Utility.RoundDown(((D["H02200_T_1_2_9"].C * D["M02000_T_4_1_2"].C) / D["M02000_T_4_1_3"].C), 0);
                }
                else
                {
                    D["H02200_T_1_2_10"].C = Utility.RoundDown(D["H02200_T_1_2_8"].C, 0);
                }
            }
            else
            {
                D["H02200_T_1_2_10"].C = new decimal(0);
            }
            // Same rule as column 1, applied to column 4.
            if ((D["H02200_T_1_4_1"].C == new decimal(1)) && (D["M02000_T_1_1_1"].C == new decimal(0)))
            {
                if ((D["M02000_T_4_1_2"].C * D["M02000_T_4_1_3"].C) == new decimal(0))
                {
                    if (D["H02200_T_1_3_7"].C != new decimal(0))
                    {
                        D["H02200_T_1_4_10"].C = Utility.RoundDown((D["H02200_T_1_4_8"].C + ((D["H02200_T_1_4_9"].C * D["H02200_T_1_3_4"].C) / D["H02200_T_1_3_7"].C)), 0);
                    }
                    else
                    {
                        D["H02200_T_1_4_10"].C = Utility.RoundDown(D["H02200_T_1_4_8"].C, 0);
                    }
                }
                else if (D["M02000_T_4_1_3"].C != new decimal(0))
                {
                    D["H02200_T_1_4_10"].C = D["H02200_T_1_4_8"].C + Utility.RoundDown(((D["H02200_T_1_4_9"].C * D["M02000_T_4_1_2"].C) / D["M02000_T_4_1_3"].C), 0);
                }
                else
                {
                    D["H02200_T_1_4_10"].C = Utility.RoundDown(D["H02200_T_1_4_8"].C, 0);
                }
            }
            else
            {
                D["H02200_T_1_4_10"].C = new decimal(0);
            }
            D["H02200_T_1_3_17"].C = ((D["H02200_T_1_1_10"].C + D["H02200_T_1_2_10"].C) + D["H02200_T_1_4_10"].C);
            // Row 11 is filled only when the flag is 1 and M02000_T_1_1_1 is 1, which rules out
            // the rows 8 to 10 case. It prorates row 6 by 3_4 / 3_7: 800 × 300 / 400 = 600, and a
            // zero 3_7 gives 0.
            if ((D["H02200_T_1_4_1"].C == new decimal(1)) && (D["M02000_T_1_1_1"].C == new decimal(1)))
            {
                D["H02200_T_1_1_11"].C = (D["H02200_T_1_3_7"].C != new decimal(0)) ? Utility.RoundDown(((D["H02200_T_1_1_6"].C * D["H02200_T_1_3_4"].C) / D["H02200_T_1_3_7"].C), 0) : new decimal(0);
            }
            else
            {
                D["H02200_T_1_1_11"].C = new decimal(0);
            }
            if ((D["H02200_T_1_4_1"].C == new decimal(1)) && (D["M02000_T_1_1_1"].C == new decimal(1)))
            {
                D["H02200_T_1_2_11"].C = (D["H02200_T_1_3_7"].C != new decimal(0)) ? Utility.RoundDown(((D["H02200_T_1_2_6"].C * D["H02200_T_1_3_4"].C) / D["H02200_T_1_3_7"].C), 0) : new decimal(0);
            }
            else
            {
                D["H02200_T_1_2_11"].C = new decimal(0);
            }
            if ((D["H02200_T_1_4_1"].C == new decimal(1)) && (D["M02000_T_1_1_1"].C == new decimal(1)))
            {
                D["H02200_T_1_4_11"].C = (D["H02200_T_1_3_7"].C != new decimal(0)) ? Utility.RoundDown(((D["H02200_T_1_4_6"].C * D["H02200_T_1_3_4"].C) / D["H02200_T_1_3_7"].C), 0) : new decimal(0);
            }
            else
            {
                D["H02200_T_1_4_11"].C = new decimal(0);
            }
            D["H02200_T_1_3_18"].C = ((D["H02200_T_1_1_11"].C + D["H02200_T_1_2_11"].C) + D["H02200_T_1_4_11"].C);
            // Rows 12 and 13 are not written here, so 3_19 and 3_20 total whatever is stored.
            D["H02200_T_1_3_19"].C = ((D["H02200_T_1_1_12"].C + D["H02200_T_1_2_12"].C) + D["H02200_T_1_4_12"].C);
            D["H02200_T_1_3_20"].C = ((D["H02200_T_1_1_13"].C + D["H02200_T_1_2_13"].C) + D["H02200_T_1_4_13"].C);
            D["H02200_T_1_1_14"].C = Math.Max((D["H02200_T_1_1_7"].C + (((D["H02200_T_1_1_10"].C + D["H02200_T_1_1_11"].C) + D["H02200_T_1_1_12"].C) + D["H02200_T_1_1_13"].C)), new decimal(0));
            D["H02200_T_1_2_14"].C = Math.Max((D["H02200_T_1_2_7"].C + (((D["H02200_T_1_2_10"].C + D["H02200_T_1_2_11"].C) + D["H02200_T_1_2_12"].C) + D["H02200_T_1_2_13"].C)), new decimal(0));
            D["H02200_T_1_4_14"].C = Math.Max((D["H02200_T_1_4_7"].C + (((D["H02200_T_1_4_10"].C + D["H02200_T_1_4_11"].C) + D["H02200_T_1_4_12"].C) + D["H02200_T_1_4_13"].C)), new decimal(0));
            D["H02200_T_1_3_21"].C = ((D["H02200_T_1_1_14"].C + D["H02200_T_1_2_14"].C) + D["H02200_T_1_4_14"].C);
            D["H02200_T_1_1_15"].C = Math.Max(((D["H02200_T_1_1_7"].C + (((D["H02200_T_1_1_10"].C + D["H02200_T_1_1_11"].C) + D["H02200_T_1_1_12"].C) + D["H02200_T_1_1_13"].C)) * new decimal(-1)), new decimal(0));
            D["H02200_T_1_2_15"].C = Math.Max(((D["H02200_T_1_2_7"].C + (((D["H02200_T_1_2_10"].C + D["H02200_T_1_2_11"].C) + D["H02200_T_1_2_12"].C) + D["H02200_T_1_2_13"].C)) * new decimal(-1)), new decimal(0));
            D["H02200_T_1_4_15"].C = Math.Max(((D["H02200_T_1_4_7"].C + (((D["H02200_T_1_4_10"].C + D["H02200_T_1_4_11"].C) + D["H02200_T_1_4_12"].C) + D["H02200_T_1_4_13"].C)) * new decimal(-1)), new decimal(0));
            D["H02200_T_1_3_22"].C = ((D["H02200_T_1_1_15"].C + D["H02200_T_1_2_15"].C) + D["H02200_T_1_4_15"].C);
            // Row 16 is only totalled, never computed in this method.
            D["H02200_T_1_3_23"].C = ((D["H02200_T_1_1_16"].C + D["H02200_T_1_2_16"].C) + D["H02200_T_1_4_16"].C);
        }

        /// <summary>
        /// Sets an item's attribute, but refuses to change Overwritten to Derived, so a value the
        /// user replaced is not marked as derived again. Any other target, such as Input or
        /// NotEntered, replaces Overwritten.
        /// </summary>
        private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_)
        {
            if ((Item_.A == FieldAttribute.Overwritten) && (Value_ == FieldAttribute.Derived))
            {
                return;
            }
            Item_.A = Value_;
        }

        private decimal MathAlpha(DataManager D_)
        {
            decimal annualAmount = (D_["H02200_T_1_3_1"].C + D_["H02200_T_1_3_2"].C);
            // When K01000_T_1_1_35 is 12, the sum is returned as is. Otherwise the
            // Utility.CalcDivision result by that value is rounded down to 0 places and multiplied
            // by 12.0 (new decimal(120,0,0,false,1)).
            if (D_["K01000_T_1_1_35"].C != new decimal(12))
            {
                annualAmount = Utility.RoundDown(Utility.CalcDivision(annualAmount, D_["K01000_T_1_1_35"].C), 0) * new decimal(120, 0, 0, false, 1);
            }
            return annualAmount;
        }
    }
}
