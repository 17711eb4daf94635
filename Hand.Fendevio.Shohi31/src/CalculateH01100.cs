/*
 * Fills the computed items of form H01100 inside a shared DataManager, reading and writing items
 * by string key through their C value, A attribute and SS string. Calculate first sets the
 * attributes of four items from two flags. It then works through numbered groups, and each group
 * fills items ending _1_n, _2_n and _3_n and a total in _4_n. The _1_n items copy the matching
 * H01200 _4_n value when K01000_T_1_1_27 is 0, and are 0 otherwise. Later groups read earlier
 * results, so the order of the blocks matters. SetFieldAttribute is the only helper and keeps a
 * user-edited item from being relabelled as calc-updated.
 */
namespace Hand.Fendevio.Shohi31
{
    #region << Using >>

    using System;
    using System.Windows.Forms;
    using Hand.Fendevio;
    using Hand.Fendevio.Lambda;

    #endregion << Using >>

    /// <summary>
    /// Holds no state of its own, so every input and result lives in the DataManager passed to
    /// Calculate.
    /// </summary>
    internal class CalculateH01100: ICalculate
    {
        #region << Constructor >>

		/// <summary>
		/// 様式Ｈ０１１００用計算クラスです。
		/// </summary>
        public CalculateH01100()
        {
        }

        #endregion << Constructor >>

        #region << Public >>

		/// <summary>
		/// Fixed key "H01100" that names the form this calculator serves.
		/// </summary>
		public string FormName
		{
			get
			{
				return "H01100";
			}
		}

        /// <summary>
        /// 様式Ｈ０１１００用計算メソッドです。
        /// </summary>
        /// <param name="D">
        /// データマネージャー。
        /// </param>
        /// <param name="eventArgs_">
        /// イベント引数。
        /// </param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // S31000_T_3_1_5 equal to 1 marks both items as calc-updated unless the user already
            // edited them. Any other value forces ReadOnly, which SetFieldAttribute applies even
            // over a user edit.
            if (D["S31000_T_3_1_5"].C == 1)
            {
                SetFieldAttribute(D["H01100_T_1_2_2"], FieldAttribute.UpdatedByCalc);
                SetFieldAttribute(D["H01100_T_1_3_2"], FieldAttribute.UpdatedByCalc);
            }
            else
            {
                SetFieldAttribute(D["H01100_T_1_2_2"], FieldAttribute.ReadOnly);
                SetFieldAttribute(D["H01100_T_1_3_2"], FieldAttribute.ReadOnly);
            }

            // Same switch on K01000_T_1_1_27, but the fallback is Normal rather than ReadOnly.
            if (D["K01000_T_1_1_39"].C == 1)
            {
                SetFieldAttribute(D["H01100_T_1_3_16"], FieldAttribute.UpdatedByCalc);
                SetFieldAttribute(D["H01100_T_1_3_18"], FieldAttribute.UpdatedByCalc);
            }
            else
            {
                SetFieldAttribute(D["H01100_T_1_3_16"], FieldAttribute.Normal);
                SetFieldAttribute(D["H01100_T_1_3_18"], FieldAttribute.Normal);
            }

            // K01000_T_1_1_27 equal to 0 copies the H01200 total; any other value zeroes _1_10.
            // Every later group repeats this test for its own _1_n item.
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_10"].C = D["H01200_T_1_4_10"].C;
            }
            else
            {
                D["H01100_T_1_1_10"].C = 0;
            }
            D["H01100_T_1_2_10"].C = D["M01001_T_2_1_9"].C;
            D["H01100_T_1_3_10"].C = D["M01001_T_2_1_10"].C;
            // Total of the three parts, so the _1_10 choice above must be settled first.
            D["H01100_T_1_4_17"].C = D["H01100_T_1_1_10"].C + D["H01100_T_1_2_10"].C + D["H01100_T_1_3_10"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_16"].C = D["H01200_T_1_4_16"].C;
            }
            else
            {
                D["H01100_T_1_1_16"].C = 0;
            }
            // Assigned whatever attribute the item received earlier, so the attribute does not
            // shield this value from recalculation.
            D["H01100_T_1_3_16"].C = D["M01001_T_4_1_2"].C;

            D["H01100_T_1_4_18"].C = D["H01100_T_1_1_16"].C + D["H01100_T_1_3_16"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_1"].C = D["H01200_T_1_4_1"].C;
            }
            else
            {
                D["H01100_T_1_1_1"].C = 0;
            }
            // A user-edited item keeps its C value, and only its SS text is rewritten from that
            // value after RoundDown with argument 3. Otherwise C is derived from _2_10.
            if (D["H01100_T_1_2_1"].A == FieldAttribute.UpdatedByUser)
            {
                D["H01100_T_1_2_1"].SS = Convert.ToString(Hand.Fendevio.Lambda.Utility.RoundDown(D["H01100_T_1_2_1"].C, 3));
            }
            else
            {
                D["H01100_T_1_2_1"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["H01100_T_1_2_10"].C, 3);  // ⑩
            }
            if (D["H01100_T_1_3_1"].A == FieldAttribute.UpdatedByUser)
            {
                D["H01100_T_1_3_1"].SS = Convert.ToString(Hand.Fendevio.Lambda.Utility.RoundDown(D["H01100_T_1_3_1"].C, 3));
            }
            else
            {
                // Reads _3_16, so the assignment from M01001_T_4_1_2 earlier must run before this
                // line.
                D["H01100_T_1_3_1"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["H01100_T_1_3_10"].C + D["H01100_T_1_3_16"].C, 3);  // ⑩ + ⑯
            }
            D["H01100_T_1_4_1"].C = D["H01100_T_1_1_1"].C + D["H01100_T_1_2_1"].C + D["H01100_T_1_3_1"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_2"].C = D["H01200_T_1_4_2"].C;
            }
            else
            {
                D["H01100_T_1_1_2"].C = 0;
            }
            // Multiplies before dividing, then applies RoundDown with argument 0. For example,
            // 100000 gives 100000*624/10000 = 6240.
            D["H01100_T_1_2_2"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["H01100_T_1_2_1"].C * 624/10000, 0);  // 624/10000
            // Same shape with 78/1000 and no RoundDown call; 100000 gives 7800.
            D["H01100_T_1_3_2"].C = D["H01100_T_1_3_1"].C * 78/1000;                                               // 78/1000
            D["H01100_T_1_4_2"].C = D["H01100_T_1_1_2"].C + D["H01100_T_1_2_2"].C + D["H01100_T_1_3_2"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_3"].C = D["H01200_T_1_4_3"].C;
            }
            else
            {
                D["H01100_T_1_1_3"].C = 0;
            }
            // Each column sums the two H02100 items, 24 and 25, of that same column.
            D["H01100_T_1_2_3"].C = D["H02100_T_1_2_24"].C + D["H02100_T_1_2_25"].C;
            D["H01100_T_1_3_3"].C = D["H02100_T_1_3_24"].C + D["H02100_T_1_3_25"].C;
            D["H01100_T_1_4_3"].C = D["H01100_T_1_1_3"].C + D["H01100_T_1_2_3"].C + D["H01100_T_1_3_3"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_4"].C = D["H01200_T_1_4_4"].C;
            }
            else
            {
                D["H01100_T_1_1_4"].C = 0;
            }
            D["H01100_T_1_2_4"].C = D["H02100_T_1_2_23"].C;
            D["H01100_T_1_3_4"].C = D["H02100_T_1_3_23"].C;
            D["H01100_T_1_4_4"].C = D["H01100_T_1_1_4"].C + D["H01100_T_1_2_4"].C + D["H01100_T_1_3_4"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_17"].C = D["H01200_T_1_4_17"].C;
            }
            else
            {
                D["H01100_T_1_1_17"].C = 0;
            }
            // Applies the same rates as the _2_2 and _3_2 step, but to the M01001 second-row
            // values, each with RoundDown argument 0.
            D["H01100_T_1_2_11"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["M01001_T_2_2_9"].C * 624/10000, 0);  // 624/10000
            D["H01100_T_1_3_17"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["M01001_T_2_2_10"].C * 78/1000, 0);   // 78/1000
            D["H01100_T_1_4_19"].C = D["H01100_T_1_1_17"].C + D["H01100_T_1_2_11"].C + D["H01100_T_1_3_17"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_18"].C = D["H01200_T_1_4_18"].C;
            }
            else
            {
                D["H01100_T_1_1_18"].C = 0;
            }
            // Again assigned regardless of the attribute set earlier from K01000_T_1_1_39.
            D["H01100_T_1_3_18"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["M01001_T_4_2_2"].C * 78/1000, 0);  // 78/1000
            D["H01100_T_1_4_20"].C = D["H01100_T_1_1_18"].C + D["H01100_T_1_3_18"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_5"].C = D["H01200_T_1_4_5"].C;
            }
            else
            {
                D["H01100_T_1_1_5"].C = 0;
            }
            // Reuses results of the previous two groups, so _2_11, _3_17 and _3_18 must already be
            // computed.
            D["H01100_T_1_2_5"].C = D["H01100_T_1_2_11"].C;
            D["H01100_T_1_3_5"].C = D["H01100_T_1_3_17"].C + D["H01100_T_1_3_18"].C;
            D["H01100_T_1_4_5"].C = D["H01100_T_1_1_5"].C + D["H01100_T_1_2_5"].C + D["H01100_T_1_3_5"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_6"].C = D["H01200_T_1_4_6"].C;
            }
            else
            {
                D["H01100_T_1_1_6"].C = 0;
            }
            // _2_6 and _3_6 are never assigned in this method; their current stored values are
            // read as they stand.
            D["H01100_T_1_4_6"].C = D["H01100_T_1_1_6"].C + D["H01100_T_1_2_6"].C + D["H01100_T_1_3_6"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_7"].C = D["H01200_T_1_4_7"].C;
            }
            else
            {
                D["H01100_T_1_1_7"].C = 0;
            }
            // Each column sums its parts 4, 5 and 6.
            D["H01100_T_1_2_7"].C = D["H01100_T_1_2_4"].C + D["H01100_T_1_2_5"].C + D["H01100_T_1_2_6"].C;
            D["H01100_T_1_3_7"].C = D["H01100_T_1_3_4"].C + D["H01100_T_1_3_5"].C + D["H01100_T_1_3_6"].C;
            D["H01100_T_1_4_7"].C = D["H01100_T_1_1_7"].C + D["H01100_T_1_2_7"].C + D["H01100_T_1_3_7"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_8"].C = D["H01200_T_1_4_8"].C;
            }
            else
            {
                D["H01100_T_1_1_8"].C = 0;
            }
            // Part 8 is part 7 minus parts 2 and 3, floored at 0. Part 9 below is the reverse
            // difference, so at most one of the two is nonzero in a column. For example, part 7 of
            // 500 against 800 gives part 8 = 0 and part 9 = 300.
            D["H01100_T_1_2_8"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(D["H01100_T_1_2_7"].C - D["H01100_T_1_2_2"].C - D["H01100_T_1_2_3"].C);  // マイナスの場合は０として表示
            D["H01100_T_1_3_8"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(D["H01100_T_1_3_7"].C - D["H01100_T_1_3_2"].C - D["H01100_T_1_3_3"].C);  // マイナスの場合は０として表示
            D["H01100_T_1_4_8"].C = D["H01100_T_1_1_8"].C + D["H01100_T_1_2_8"].C + D["H01100_T_1_3_8"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_9"].C = D["H01200_T_1_4_9"].C;
            }
            else
            {
                D["H01100_T_1_1_9"].C = 0;
            }
            D["H01100_T_1_2_9"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(D["H01100_T_1_2_2"].C + D["H01100_T_1_2_3"].C - D["H01100_T_1_2_7"].C);  // マイナスの場合は０として表示
            D["H01100_T_1_3_9"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(D["H01100_T_1_3_2"].C + D["H01100_T_1_3_3"].C - D["H01100_T_1_3_7"].C);  // マイナスの場合は０として表示
            D["H01100_T_1_4_9"].C = D["H01100_T_1_1_9"].C + D["H01100_T_1_2_9"].C + D["H01100_T_1_3_9"].C;

            // X_SHINKOKUKBNkubunCD of 1 or 3 lets the result go negative; other codes clamp it at
            // 0. For example, 100 - 300 gives -200 for code 1 and 0 for code 2.
            if (D["X_SHINKOKUKBNkubunCD"].C == 1 || D["X_SHINKOKUKBNkubunCD"].C == 3)
            {   // ⑩
                D["H01100_T_1_4_10"].C = D["H01100_T_1_4_9"].C - D["H01100_T_1_4_8"].C;
            }
            else
            {
                D["H01100_T_1_4_10"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(D["H01100_T_1_4_9"].C - D["H01100_T_1_4_8"].C);    // マイナスの場合は０として表示
            }
            
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_11"].C = D["H01200_T_1_4_11"].C;
            }
            else
            {
                D["H01100_T_1_1_11"].C = 0;
            }

            // Only column 3 receives a value; it combines the part-8 amounts of both columns. The
            // part-12 group does the same for part 9.
            D["H01100_T_1_3_11"].C = D["H01100_T_1_2_8"].C + D["H01100_T_1_3_8"].C;

            D["H01100_T_1_4_11"].C = D["H01100_T_1_1_11"].C + D["H01100_T_1_3_11"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_12"].C = D["H01200_T_1_4_12"].C;
            }
            else
            {
                D["H01100_T_1_1_12"].C = 0;
            }

            D["H01100_T_1_3_12"].C = D["H01100_T_1_2_9"].C + D["H01100_T_1_3_9"].C;

            D["H01100_T_1_4_12"].C = D["H01100_T_1_1_12"].C + D["H01100_T_1_3_12"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_13"].C = D["H01200_T_1_4_13"].C;
            }
            else
            {
                D["H01100_T_1_1_13"].C = 0;
            }

            // Both branches subtract part 11 from part 12. When K01000_T_1_1_27 is nonzero, a
            // positive result is also passed through RoundDown with argument 2, while a zero or
            // negative result stays unrounded.
            if(D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_3_13"].C = D["H01100_T_1_3_12"].C - D["H01100_T_1_3_11"].C;
            }
            else
            {
                D["H01100_T_1_3_13"].C = D["H01100_T_1_3_12"].C - D["H01100_T_1_3_11"].C;
                if(D["H01100_T_1_3_13"].C > 0)
                {
                    D["H01100_T_1_3_13"].C = Lambda.Utility.RoundDown(D["H01100_T_1_3_13"].C, 2);
                }
            }

            // Same code 1 or 3 rule as above: the total may stay negative only for those codes.
            if (D["X_SHINKOKUKBNkubunCD"].C == 1 || D["X_SHINKOKUKBNkubunCD"].C == 3)
            {   // ⑬
                D["H01100_T_1_4_13"].C = D["H01100_T_1_1_13"].C + D["H01100_T_1_3_13"].C;
            }
            else
            {
                D["H01100_T_1_4_13"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(D["H01100_T_1_1_13"].C + D["H01100_T_1_3_13"].C);
            }
            
            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_14"].C = D["H01200_T_1_4_14"].C;
            }
            else
            {
                D["H01100_T_1_1_14"].C = 0;
            }

            // With the flag at 0, part 14 scales part 11 by 22/78, and part 15 below scales part
            // 12 the same way; 7800 gives 7800*22/78 = 2200.
            if(D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_3_14"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["H01100_T_1_3_11"].C * 22/78, 0);
            }
            else 
            {
                // With the flag nonzero, a positive part 13 zeroes part 14 and feeds part 15
                // instead; otherwise part 15 is 0. So in this mode at most one of the two is
                // nonzero. For example, part 11 = 7800 and part 12 = 0 give part 13 = -7800, part
                // 14 = 2200 and part 15 = 0.
                if(D["H01100_T_1_3_13"].C > 0)  
                {
                    D["H01100_T_1_3_14"].C = 0;
                }
                else
                {
                    // Clamped because part 12 can exceed part 11 while the rounded part 13 is
                    // still not positive.
                    D["H01100_T_1_3_14"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(Lambda.Utility.RoundDown((D["H01100_T_1_3_11"].C-D["H01100_T_1_3_12"].C) * 22/78, 0));
                }
            }

            D["H01100_T_1_4_14"].C = D["H01100_T_1_1_14"].C + D["H01100_T_1_3_14"].C;

            if (D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_1_15"].C = D["H01200_T_1_4_15"].C;
            }
            else
            {
                D["H01100_T_1_1_15"].C = 0;
            }

            if(D["K01000_T_1_1_27"].C == 0)
            {
                D["H01100_T_1_3_15"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["H01100_T_1_3_12"].C * 22/78, 0);
            }
            else 
            {
                if(D["H01100_T_1_3_13"].C > 0)  
                {
                    D["H01100_T_1_3_15"].C = Lambda.Utility.RoundDown(D["H01100_T_1_3_13"].C * 22/78, 0);
                }
                else
                {
                    D["H01100_T_1_3_15"].C = 0; // マイナスの場合はゼロを記載
                }
            }

            D["H01100_T_1_4_15"].C = D["H01100_T_1_1_15"].C + D["H01100_T_1_3_15"].C;

            // Final difference of parts 15 and 14, clamped at 0 except for codes 1 and 3, as in
            // the earlier groups.
            if (D["X_SHINKOKUKBNkubunCD"].C == 1 || D["X_SHINKOKUKBNkubunCD"].C == 3)
            {   // ⑯
                D["H01100_T_1_4_16"].C = D["H01100_T_1_4_15"].C - D["H01100_T_1_4_14"].C;
            }
            else
            {
                D["H01100_T_1_4_16"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(D["H01100_T_1_4_15"].C - D["H01100_T_1_4_14"].C);
            }
        }

        /// <summary>
        /// Refuses only one change, from UpdatedByUser to UpdatedByCalc, so a user entry survives a
        /// flag that asks for calculation. ReadOnly and Normal are always written.
        /// </summary>
        private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_)
        {
            if (Item_.A == FieldAttribute.UpdatedByUser && Value_ == FieldAttribute.UpdatedByCalc)
            {
                return;
            }
            Item_.A = Value_;
        }
        
        #endregion << Public >>
    }
}
