/*
 * Computes one form's entries in a shared keyed store. Calculate copies source entries from other
 * prefixes, derives amounts through a chain of columns 9 to 25, and sets item attributes through
 * SetFieldAttribute. Reading a key H02222_T_1_r_c as row r and column c, the row 4 entry of most
 * columns is the sum of rows 1 to 3. Steps must run in the written order because later columns
 * read earlier ones: column 15 reads 10 and 14, and columns 19 and 20 read the copied 4_4 and 4_7.
 * The class holds no state of its own; every value lives in the DataManager passed in.
 */
namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Implements the ICalculate members in the region below. The constructor does nothing, so one
    /// instance can serve repeated Calculate calls.
    /// </summary>
    internal class CalculateH02222 : Fendevio.Lambda.ICalculate
    {
        public CalculateH02222()
        {
        }

        #region ICalculate メンバ

        /// <summary>
        /// Constant equal to the prefix of every key that Calculate writes.
        /// </summary>
        public string FormName
        {
            get
            {
                return "H02222";
            }
        }

        /// <summary>
        /// Recomputes every H02222 entry from the store's current contents on each call,
        /// overwriting earlier results rather than accumulating them. Rows 1 to 3 of columns 21, 22
        /// and 25 are read but never written here, so their totals reflect whatever the store
        /// already holds.
        /// </summary>
        public void Calculate(Fendevio.Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            // Rows 1 to 3 of column 1 mirror M01001 entries, and the total below is rebuilt from
            // them.
            D["H02222_T_1_1_1"].C = D["M01001_T_2_3_1"].C;
            D["H02222_T_1_2_1"].C = D["M01001_T_2_3_2"].C;
            D["H02222_T_1_3_1"].C = D["M01001_T_2_3_3"].C;
            D["H02222_T_1_4_1"].C = D["H02222_T_1_1_1"].C + D["H02222_T_1_2_1"].C + D["H02222_T_1_3_1"].C;

            // These copies must come before their readers: 4_8 drives both threshold tests, and
            // 4_4 with 4_7 forms the ratio used for columns 19 and 20.
            D["H02222_T_1_4_4"].C = D["H02100_T_1_4_4"].C;
            D["H02222_T_1_4_7"].C = D["H02100_T_1_4_7"].C;
            D["H02222_T_1_4_8"].C = D["H02100_T_1_4_8"].C;

            // A K01000 flag of 0 switches both row-3 entries in columns 11 and 12 Off. Otherwise
            // column 12 is forced, and column 11 is forced only while 4_8 is below 95, so 94 gives
            // Force and 95 gives On. The same threshold later picks where column 12's value comes
            // from, so the two tests should stay in step.
            if (D["K01000_T_1_1_39"].C == 0)
            {
                SetFieldAttribute(D["H02222_T_1_3_11"], Fendevio.Lambda.FieldAttribute.Off);
                SetFieldAttribute(D["H02222_T_1_3_12"], Fendevio.Lambda.FieldAttribute.Off);
            }
            else
            {
                SetFieldAttribute(D["H02222_T_1_3_12"], Fendevio.Lambda.FieldAttribute.Force);

                if (D["H02222_T_1_4_8"].C < 95)
                {
                    SetFieldAttribute(D["H02222_T_1_3_11"], Fendevio.Lambda.FieldAttribute.Force);
                }
                else
                {
                    SetFieldAttribute(D["H02222_T_1_3_11"], Fendevio.Lambda.FieldAttribute.On);
                }
            }

            // The H02100 flag chooses between two attribute layouts. With flag 1, columns 9, 13
            // and 14 are forced, and the M02001 flag decides whether columns 17 to 19 are forced
            // with 20 Off, or the reverse. An M02001 value other than 0 or 1 matches neither inner
            // branch and leaves those attributes as they were, while the value steps below still
            // set columns 17 to 20 to 0.
            if (D["H02100_T_2_1_1"].C == 1)
            {
                SetFieldAttribute(D["H02222_T_1_1_9"], Fendevio.Lambda.FieldAttribute.Force);
                SetFieldAttribute(D["H02222_T_1_2_9"], Fendevio.Lambda.FieldAttribute.Force);
                SetFieldAttribute(D["H02222_T_1_3_9"], Fendevio.Lambda.FieldAttribute.Force);

                SetFieldAttribute(D["H02222_T_1_3_13"], Fendevio.Lambda.FieldAttribute.Force);

                SetFieldAttribute(D["H02222_T_1_1_14"], Fendevio.Lambda.FieldAttribute.Force);
                SetFieldAttribute(D["H02222_T_1_2_14"], Fendevio.Lambda.FieldAttribute.Force);
                SetFieldAttribute(D["H02222_T_1_3_14"], Fendevio.Lambda.FieldAttribute.Force);

                if (D["M02001_T_1_1_1"].C == 0)
                {
                    SetFieldAttribute(D["H02222_T_1_1_17"], Fendevio.Lambda.FieldAttribute.Force);
                    SetFieldAttribute(D["H02222_T_1_2_17"], Fendevio.Lambda.FieldAttribute.Force);
                    SetFieldAttribute(D["H02222_T_1_3_17"], Fendevio.Lambda.FieldAttribute.Force);

                    SetFieldAttribute(D["H02222_T_1_1_18"], Fendevio.Lambda.FieldAttribute.Force);
                    SetFieldAttribute(D["H02222_T_1_2_18"], Fendevio.Lambda.FieldAttribute.Force);
                    SetFieldAttribute(D["H02222_T_1_3_18"], Fendevio.Lambda.FieldAttribute.Force);

                    SetFieldAttribute(D["H02222_T_1_1_19"], Fendevio.Lambda.FieldAttribute.Force);
                    SetFieldAttribute(D["H02222_T_1_2_19"], Fendevio.Lambda.FieldAttribute.Force);
                    SetFieldAttribute(D["H02222_T_1_3_19"], Fendevio.Lambda.FieldAttribute.Force);

                    SetFieldAttribute(D["H02222_T_1_1_20"], Fendevio.Lambda.FieldAttribute.Off);
                    SetFieldAttribute(D["H02222_T_1_2_20"], Fendevio.Lambda.FieldAttribute.Off);
                    SetFieldAttribute(D["H02222_T_1_3_20"], Fendevio.Lambda.FieldAttribute.Off);
                }
                else if (D["M02001_T_1_1_1"].C == 1)
                {
                    SetFieldAttribute(D["H02222_T_1_1_17"], Fendevio.Lambda.FieldAttribute.Off);
                    SetFieldAttribute(D["H02222_T_1_2_17"], Fendevio.Lambda.FieldAttribute.Off);
                    SetFieldAttribute(D["H02222_T_1_3_17"], Fendevio.Lambda.FieldAttribute.Off);

                    SetFieldAttribute(D["H02222_T_1_1_18"], Fendevio.Lambda.FieldAttribute.Off);
                    SetFieldAttribute(D["H02222_T_1_2_18"], Fendevio.Lambda.FieldAttribute.Off);
                    SetFieldAttribute(D["H02222_T_1_3_18"], Fendevio.Lambda.FieldAttribute.Off);

                    SetFieldAttribute(D["H02222_T_1_1_19"], Fendevio.Lambda.FieldAttribute.Off);
                    SetFieldAttribute(D["H02222_T_1_2_19"], Fendevio.Lambda.FieldAttribute.Off);
                    SetFieldAttribute(D["H02222_T_1_3_19"], Fendevio.Lambda.FieldAttribute.Off);

                    SetFieldAttribute(D["H02222_T_1_1_20"], Fendevio.Lambda.FieldAttribute.Force);
                    SetFieldAttribute(D["H02222_T_1_2_20"], Fendevio.Lambda.FieldAttribute.Force);
                    SetFieldAttribute(D["H02222_T_1_3_20"], Fendevio.Lambda.FieldAttribute.Force);
                }
            }
            else
            {
                // Every flag value other than 1 arrives here. Row 3 of column 9 is forced only
                // when both K01000 entries are 1. The later value test adds the condition that
                // H02100 is exactly 0, so a flag of 2 forces the attribute while the value still
                // comes from M02001.
                if (D["K01000_T_1_1_28"].C == 1 && D["K01000_T_1_1_29"].C == 1)
                {
                    SetFieldAttribute(D["H02222_T_1_3_9"], Fendevio.Lambda.FieldAttribute.Force);
                }
                else
                {
                    SetFieldAttribute(D["H02222_T_1_3_9"], Fendevio.Lambda.FieldAttribute.On);
                }

                // Columns 9, 13 and 14 become On and columns 17 to 20 Off. This matches the zero
                // values that columns 17 to 20 receive below whenever the flag is not 1.
                SetFieldAttribute(D["H02222_T_1_1_9"], Fendevio.Lambda.FieldAttribute.On);
                SetFieldAttribute(D["H02222_T_1_2_9"], Fendevio.Lambda.FieldAttribute.On);
                SetFieldAttribute(D["H02222_T_1_3_13"], Fendevio.Lambda.FieldAttribute.On);

                SetFieldAttribute(D["H02222_T_1_1_14"], Fendevio.Lambda.FieldAttribute.On);
                SetFieldAttribute(D["H02222_T_1_2_14"], Fendevio.Lambda.FieldAttribute.On);
                SetFieldAttribute(D["H02222_T_1_3_14"], Fendevio.Lambda.FieldAttribute.On);

                SetFieldAttribute(D["H02222_T_1_1_17"], Fendevio.Lambda.FieldAttribute.Off);
                SetFieldAttribute(D["H02222_T_1_2_17"], Fendevio.Lambda.FieldAttribute.Off);
                SetFieldAttribute(D["H02222_T_1_3_17"], Fendevio.Lambda.FieldAttribute.Off);

                SetFieldAttribute(D["H02222_T_1_1_18"], Fendevio.Lambda.FieldAttribute.Off);
                SetFieldAttribute(D["H02222_T_1_2_18"], Fendevio.Lambda.FieldAttribute.Off);
                SetFieldAttribute(D["H02222_T_1_3_18"], Fendevio.Lambda.FieldAttribute.Off);

                SetFieldAttribute(D["H02222_T_1_1_19"], Fendevio.Lambda.FieldAttribute.Off);
                SetFieldAttribute(D["H02222_T_1_2_19"], Fendevio.Lambda.FieldAttribute.Off);
                SetFieldAttribute(D["H02222_T_1_3_19"], Fendevio.Lambda.FieldAttribute.Off);

                SetFieldAttribute(D["H02222_T_1_1_20"], Fendevio.Lambda.FieldAttribute.Off);
                SetFieldAttribute(D["H02222_T_1_2_20"], Fendevio.Lambda.FieldAttribute.Off);
                SetFieldAttribute(D["H02222_T_1_3_20"], Fendevio.Lambda.FieldAttribute.Off);
            }
            // Rows 1 and 2 of column 9 always come from M02001. Row 3 switches its source on the
            // three-part test that follows.
            D["H02222_T_1_1_9"].C = D["M02001_T_2_4_1"].C;
            D["H02222_T_1_2_9"].C = D["M02001_T_2_4_2"].C;
            if (D["K01000_T_1_1_28"].C == 1 && D["K01000_T_1_1_29"].C == 1 && D["H02100_T_2_1_1"].C == 0)
            {
                D["H02222_T_1_3_9"].C = D["M25000_T_1_2_11"].C;
            }
            else
            {
                D["H02222_T_1_3_9"].C = D["M02001_T_2_4_3"].C;
            }
            D["H02222_T_1_4_9"].C = D["H02222_T_1_1_9"].C + D["H02222_T_1_2_9"].C + D["H02222_T_1_3_9"].C;

            // With flag 0, column 10 is derived from column 9; any other flag value copies it from
            // M02001. Multiplication runs before division, so 1_9 = 10300 hands RoundDown 30900 /
            // 103 = 300.
            if (D["H02100_T_2_1_1"].C == 0)
            {
                D["H02222_T_1_1_10"].C = Fendevio.Lambda.Utility.RoundDown(D["H02222_T_1_1_9"].C * 3 / 103m, 0);
            }
            else
            {
                D["H02222_T_1_1_10"].C = D["M02001_T_2_4_6"].C;
            }

            if (D["H02100_T_2_1_1"].C == 0)
            {
                // Same pattern with 4 over 105: 2_9 = 10500 hands RoundDown 42000 / 105 = 400.
                D["H02222_T_1_2_10"].C = Fendevio.Lambda.Utility.RoundDown(D["H02222_T_1_2_9"].C * 4 / 105m, 0);
            }
            else
            {
                D["H02222_T_1_2_10"].C = D["M02001_T_2_4_7"].C;
            }

            if (D["H02100_T_2_1_1"].C == 0)
            {
                // Same pattern with 6.3 over 108: 3_9 = 10800 gives 68040 / 108 = 630. 3_9 = 10000
                // gives 583.33…, and the fraction is left to RoundDown.
                D["H02222_T_1_3_10"].C = Fendevio.Lambda.Utility.RoundDown(D["H02222_T_1_3_9"].C * 6.3m / 108m, 0);
            }
            else
            {
                D["H02222_T_1_3_10"].C = D["M02001_T_2_4_8"].C;
            }

            D["H02222_T_1_4_10"].C = D["H02222_T_1_1_10"].C + D["H02222_T_1_2_10"].C + D["H02222_T_1_3_10"].C;
            
            // Columns 11, 12 and 13 exist only in row 3, so their row-4 entries are plain copies
            // rather than sums.
            D["H02222_T_1_3_11"].C = D["M02001_T_5_4_1"].C;
            D["H02222_T_1_4_11"].C = D["H02222_T_1_3_11"].C;

            // Below 95 in 4_8, the value is copied from M02001. From 95 upward it is derived from
            // column 11, which must already be set. For 3_11 = 100000, RoundDown receives 630000 /
            // 1000 = 630.
            if (D["H02222_T_1_4_8"].C < 95)
            {
                D["H02222_T_1_3_12"].C = D["M02001_T_5_4_3"].C;
            }
            else
            {
                D["H02222_T_1_3_12"].C = Fendevio.Lambda.Utility.RoundDown(D["H02222_T_1_3_11"].C * 6.3m / 1000, 0);
            }

            D["H02222_T_1_4_12"].C = D["H02222_T_1_3_12"].C;

            D["H02222_T_1_3_13"].C = D["M02001_T_2_4_11"].C;
            D["H02222_T_1_4_13"].C = D["H02222_T_1_3_13"].C;

            D["H02222_T_1_1_14"].C = D["M02001_T_2_4_14"].C;
            D["H02222_T_1_2_14"].C = D["M02001_T_2_4_15"].C;
            D["H02222_T_1_3_14"].C = D["M02001_T_2_4_16"].C;
            D["H02222_T_1_4_14"].C = D["H02222_T_1_1_14"].C + D["H02222_T_1_2_14"].C + D["H02222_T_1_3_14"].C;

            // Row 3 adds columns 12 and 13 to columns 10 and 14, because only row 3 carries them.
            // Column 15 must be complete before columns 16 and 20 read it.
            D["H02222_T_1_1_15"].C = D["H02222_T_1_1_10"].C + D["H02222_T_1_1_14"].C;
            D["H02222_T_1_2_15"].C = D["H02222_T_1_2_10"].C + D["H02222_T_1_2_14"].C;
            D["H02222_T_1_3_15"].C = D["H02222_T_1_3_10"].C + D["H02222_T_1_3_12"].C + D["H02222_T_1_3_13"].C + D["H02222_T_1_3_14"].C;
            D["H02222_T_1_4_15"].C = D["H02222_T_1_1_15"].C + D["H02222_T_1_2_15"].C + D["H02222_T_1_3_15"].C;

            // Column 16 repeats column 15 unless the flag is exactly 1, and then it is 0. Column
            // 10 tested for exactly 0, so a flag of 2 copies column 10 from M02001 and still
            // passes column 15 through.
            if (D["H02100_T_2_1_1"].C == 1)
            {
                D["H02222_T_1_1_16"].C = 0;
            }
            else
            {
                D["H02222_T_1_1_16"].C = D["H02222_T_1_1_15"].C;
            }

            if (D["H02100_T_2_1_1"].C == 1)
            {
                D["H02222_T_1_2_16"].C = 0;
            }
            else
            {
                D["H02222_T_1_2_16"].C = D["H02222_T_1_2_15"].C;
            }

            if (D["H02100_T_2_1_1"].C == 1)
            {
                D["H02222_T_1_3_16"].C = 0;
            }
            else
            {
                D["H02222_T_1_3_16"].C = D["H02222_T_1_3_15"].C;
            }

            D["H02222_T_1_4_16"].C = D["H02222_T_1_1_16"].C + D["H02222_T_1_2_16"].C + D["H02222_T_1_3_16"].C;

            // Columns 17 and 18 are filled only when H02100 is 1 and M02001 is 0, the same pair
            // that forces their attributes; any other combination yields 0. Row 3 sums four
            // sources, while rows 1 and 2 sum two.
            if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0)
            {
                D["H02222_T_1_1_17"].C = D["M02001_T_2_1_6"].C + D["M02001_T_2_1_14"].C;
            }
            else
            {
                D["H02222_T_1_1_17"].C = 0;
            }

            if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0)
            {
                D["H02222_T_1_2_17"].C = D["M02001_T_2_1_7"].C + D["M02001_T_2_1_15"].C;
            }
            else
            {
                D["H02222_T_1_2_17"].C = 0;
            }

            if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0)
            {
                D["H02222_T_1_3_17"].C = D["M02001_T_2_1_8"].C + D["M02001_T_2_1_11"].C + D["M02001_T_2_1_16"].C + D["M02001_T_5_1_3"].C;
            }
            else
            {
                D["H02222_T_1_3_17"].C = 0;
            }

            D["H02222_T_1_4_17"].C = D["H02222_T_1_1_17"].C + D["H02222_T_1_2_17"].C + D["H02222_T_1_3_17"].C;

            if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0)
            {
                D["H02222_T_1_1_18"].C = D["M02001_T_2_2_6"].C + D["M02001_T_2_2_14"].C;
            }
            else
            {
                D["H02222_T_1_1_18"].C = 0;
            }

            if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0)
            {
                D["H02222_T_1_2_18"].C = D["M02001_T_2_2_7"].C + D["M02001_T_2_2_15"].C;
            }
            else
            {
                D["H02222_T_1_2_18"].C = 0;
            }

            if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0)
            {
                D["H02222_T_1_3_18"].C = D["M02001_T_2_2_8"].C + D["M02001_T_2_2_11"].C + D["M02001_T_2_2_16"].C + D["M02001_T_5_2_3"].C;
            }
            else
            {
                D["H02222_T_1_3_18"].C = 0;
            }

            D["H02222_T_1_4_18"].C = D["H02222_T_1_1_18"].C + D["H02222_T_1_2_18"].C + D["H02222_T_1_3_18"].C;

            if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0)
            {
                // If either M02001 entry is zero, their product is zero and the ratio falls back
                // to 4_4 / 4_7, which stays 0 when 4_7 is 0. Otherwise the ratio is T_4_1_2 /
                // T_4_1_3. By precedence only column 18 is scaled: 1_17 = 1000, 1_18 = 500 and a
                // ratio of 3/4 hand RoundDown 1000 + 375 = 1375.
                if (D["M02001_T_4_1_2"].C * D["M02001_T_4_1_3"].C == 0)
                {
                    decimal percentage = 0;
                    if (D["H02222_T_1_4_7"].C != 0)
                    {
                        percentage = D["H02222_T_1_4_4"].C / D["H02222_T_1_4_7"].C;
                    }

                    D["H02222_T_1_1_19"].C = Fendevio.Lambda.Utility.RoundDown(D["H02222_T_1_1_17"].C + D["H02222_T_1_1_18"].C * percentage, 0);
                }
                else
                {
                    decimal percentage = 0;
                    if (D["M02001_T_4_1_3"].C != 0)
                    {
                        percentage = D["M02001_T_4_1_2"].C / D["M02001_T_4_1_3"].C;
                    }

                    D["H02222_T_1_1_19"].C = Fendevio.Lambda.Utility.RoundDown(D["H02222_T_1_1_17"].C + D["H02222_T_1_1_18"].C * percentage, 0);
                }
            }
            else
            {
                D["H02222_T_1_1_19"].C = 0;
            }

            // Same ratio selection as row 1, applied to row 2's columns 17 and 18. The ratio is
            // recomputed in each block rather than shared.
            if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0)
            {
                if (D["M02001_T_4_1_2"].C * D["M02001_T_4_1_3"].C == 0)
                {
                    decimal percentage = 0;
                    if (D["H02222_T_1_4_7"].C != 0)
                    {
                        percentage = D["H02222_T_1_4_4"].C / D["H02222_T_1_4_7"].C;
                    }
                    D["H02222_T_1_2_19"].C = Fendevio.Lambda.Utility.RoundDown(D["H02222_T_1_2_17"].C + D["H02222_T_1_2_18"].C * percentage, 0);
                }
                else
                {
                    decimal percentage = 0;
                    if (D["M02001_T_4_1_3"].C != 0)
                    {
                        percentage = D["M02001_T_4_1_2"].C / D["M02001_T_4_1_3"].C;
                    }
                    D["H02222_T_1_2_19"].C = Fendevio.Lambda.Utility.RoundDown(D["H02222_T_1_2_17"].C + D["H02222_T_1_2_18"].C * percentage, 0);
                }
            }
            else
            {
                D["H02222_T_1_2_19"].C = 0;
            }

            // Same ratio selection again, for row 3's columns 17 and 18.
            if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0)
            {
                if (D["M02001_T_4_1_2"].C * D["M02001_T_4_1_3"].C == 0)
                {
                    decimal percentage = 0;
                    if (D["H02222_T_1_4_7"].C != 0)
                    {
                        percentage = D["H02222_T_1_4_4"].C / D["H02222_T_1_4_7"].C;
                    }
                    D["H02222_T_1_3_19"].C = Fendevio.Lambda.Utility.RoundDown(D["H02222_T_1_3_17"].C + D["H02222_T_1_3_18"].C * percentage, 0);
                }
                else
                {
                    decimal percentage = 0;
                    if (D["M02001_T_4_1_3"].C != 0)
                    {
                        percentage = D["M02001_T_4_1_2"].C / D["M02001_T_4_1_3"].C;
                    }
                    D["H02222_T_1_3_19"].C = Fendevio.Lambda.Utility.RoundDown(D["H02222_T_1_3_17"].C + D["H02222_T_1_3_18"].C * percentage, 0);
                }
            }
            else
            {
                D["H02222_T_1_3_19"].C = 0;
            }

            D["H02222_T_1_4_19"].C = D["H02222_T_1_1_19"].C + D["H02222_T_1_2_19"].C + D["H02222_T_1_3_19"].C;

            // Column 20 is filled only when H02100 and M02001 are both 1, which is the opposite
            // M02001 case from columns 17 to 19. So at most one of the two groups is nonzero. The
            // step scales column 15 by 4_4 / 4_7: 1_15 = 8000, 4_4 = 1 and 4_7 = 4 hand RoundDown
            // 2000, and a zero 4_7 leaves the ratio at 0.
            if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 1)
            {
                decimal percentage = 0;
                if (D["H02222_T_1_4_7"].C != 0)
                {
                    percentage = D["H02222_T_1_4_4"].C / D["H02222_T_1_4_7"].C;
                }

                D["H02222_T_1_1_20"].C = Fendevio.Lambda.Utility.RoundDown(D["H02222_T_1_1_15"].C * percentage, 0);
            }
            else
            {
                D["H02222_T_1_1_20"].C = 0;
            }

            if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 1)
            {
                decimal percentage = 0;
                if (D["H02222_T_1_4_7"].C != 0)
                {
                    percentage = D["H02222_T_1_4_4"].C / D["H02222_T_1_4_7"].C;
                }
                D["H02222_T_1_2_20"].C = Fendevio.Lambda.Utility.RoundDown(D["H02222_T_1_2_15"].C * percentage, 0);
            }
            else
            {
                D["H02222_T_1_2_20"].C = 0;
            }

            if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 1)
            {
                // Row 3 multiplies before dividing instead of forming the ratio first. It yields 0
                // outright when 4_7 is 0, so the division is never reached.
                D["H02222_T_1_3_20"].C = (D["H02222_T_1_4_7"].C == 0) ? 0 : Fendevio.Lambda.Utility.RoundDown(D["H02222_T_1_3_15"].C * D["H02222_T_1_4_4"].C / D["H02222_T_1_4_7"].C, 0);
            }
            else
            {
                D["H02222_T_1_3_20"].C = 0;
            }

            D["H02222_T_1_4_20"].C = D["H02222_T_1_1_20"].C + D["H02222_T_1_2_20"].C + D["H02222_T_1_3_20"].C;
            
            // Rows 1 to 3 of columns 21 and 22 are not assigned in this method; only their totals
            // are recomputed.
            D["H02222_T_1_4_21"].C = D["H02222_T_1_1_21"].C + D["H02222_T_1_2_21"].C + D["H02222_T_1_3_21"].C;
            
            D["H02222_T_1_4_22"].C = D["H02222_T_1_1_22"].C + D["H02222_T_1_2_22"].C + D["H02222_T_1_3_22"].C;
            
            // Each row sums columns 16, 19, 20, 21 and 22 and passes the result through
            // NegativeToZero. With flag 1 column 16 is 0, and with any other flag columns 19 and
            // 20 are 0. So apart from 21 and 22, only one path contributes.
            D["H02222_T_1_1_23"].C = Fendevio.Lambda.Utility.NegativeToZero(D["H02222_T_1_1_16"].C + D["H02222_T_1_1_19"].C + D["H02222_T_1_1_20"].C + D["H02222_T_1_1_21"].C + D["H02222_T_1_1_22"].C);
            D["H02222_T_1_2_23"].C = Fendevio.Lambda.Utility.NegativeToZero(D["H02222_T_1_2_16"].C + D["H02222_T_1_2_19"].C + D["H02222_T_1_2_20"].C + D["H02222_T_1_2_21"].C + D["H02222_T_1_2_22"].C);
            D["H02222_T_1_3_23"].C = Fendevio.Lambda.Utility.NegativeToZero(D["H02222_T_1_3_16"].C + D["H02222_T_1_3_19"].C + D["H02222_T_1_3_20"].C + D["H02222_T_1_3_21"].C + D["H02222_T_1_3_22"].C);
            D["H02222_T_1_4_23"].C = D["H02222_T_1_1_23"].C + D["H02222_T_1_2_23"].C + D["H02222_T_1_3_23"].C;

            // This is the same five-term sum with its sign reversed before NegativeToZero. For a
            // row sum of -250, this row's argument is 250, while the matching column 23 entry
            // receives -250.
            D["H02222_T_1_1_24"].C = Fendevio.Lambda.Utility.NegativeToZero((D["H02222_T_1_1_16"].C + D["H02222_T_1_1_19"].C + D["H02222_T_1_1_20"].C + D["H02222_T_1_1_21"].C + D["H02222_T_1_1_22"].C) * -1);
            D["H02222_T_1_2_24"].C = Fendevio.Lambda.Utility.NegativeToZero((D["H02222_T_1_2_16"].C + D["H02222_T_1_2_19"].C + D["H02222_T_1_2_20"].C + D["H02222_T_1_2_21"].C + D["H02222_T_1_2_22"].C) * -1);
            D["H02222_T_1_3_24"].C = Fendevio.Lambda.Utility.NegativeToZero((D["H02222_T_1_3_16"].C + D["H02222_T_1_3_19"].C + D["H02222_T_1_3_20"].C + D["H02222_T_1_3_21"].C + D["H02222_T_1_3_22"].C) * -1);
            D["H02222_T_1_4_24"].C = D["H02222_T_1_1_24"].C + D["H02222_T_1_2_24"].C + D["H02222_T_1_3_24"].C;
            
            // Only the column 25 total is computed here, from row entries this method never
            // writes.
            D["H02222_T_1_4_25"].C = D["H02222_T_1_1_25"].C + D["H02222_T_1_2_25"].C + D["H02222_T_1_3_25"].C;
        }
        #endregion

        /// <summary>
        /// Leaves the attribute unchanged when it is Input and Force is requested. Any other
        /// request, including On or Off against an Input item, overwrites it, so callers cannot
        /// rely on Force taking effect.
        /// </summary>
        private void SetFieldAttribute(Fendevio.Lambda.DataItem Item_, Fendevio.Lambda.FieldAttribute Value_)
        {
            if (Item_.A == Fendevio.Lambda.FieldAttribute.Input && Value_ == Fendevio.Lambda.FieldAttribute.Force)
            {
                return;
            }

            Item_.A = Value_;
        }
    }
}
