/*
 * Fills form H02100 in one top-to-bottom pass over the shared DataManager, copying items from
 * forms H02222, M01001, M02001 and M25000 into its rows. It sums column 4 of each row from columns
 * 1 to 3, and sets each field's attribute (clear, read-only or input) from flags in K01000. Later
 * steps read values written by earlier ones, chiefly the percentage in H02100_T_1_4_8 and the flag
 * in H02100_T_2_1_1, so the statements must stay in this order. Attribute changes go through
 * SetFieldAttribute, which keeps fields marked 入力修正対象 from being made read-only; row 15 is the
 * exception and writes its attribute directly.
 */
using System;

namespace Hand.Fendevio.Shohi31 {
    /// <summary>
    /// Holds no fields, so all state between calls lives in the DataManager passed to Calculate.
    /// </summary>
    internal class CalculateH02100 : Hand.Fendevio.Lambda.ICalculate {
        /// <summary>出力対象フォーム名</summary>
        public string FormName {
            get { return "H02100"; }
        }

        /// <summary>Dataプロパティに与えられている既存データの計算を行います。</summary>
        /// <param name="D">計算対象となるData型のデータセット</param>
        /// <param name="eventArgs_">イベントが発生した項目番号</param>
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, EventArgs eventArgs_) {
			// When K01000_T_1_1_27 is 0, column 1 is carried over from column 4 of the same row in
			// H02222; otherwise it is zeroed. Every row from 9 to 25 repeats this pattern.
			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_1"].C = D["H02222_T_1_4_1"].C;
			} else {
				D["H02100_T_1_1_1"].C = 0;
			}
			D["H02100_T_1_2_1"].C = D["M01001_T_2_3_4"].C;	//M01001_T_2_3_4->H02100_T_1_2_1[1/1]
			D["H02100_T_1_3_1"].C = D["M01001_T_2_3_5"].C;	//M01001_T_2_3_5->H02100_T_1_3_1[1/1]
			// Column 4 of row 1 is the sum of columns 1 to 3. Rows 9 to 25 use the same pattern,
			// except row 11, which has no column 2 term.
			D["H02100_T_1_4_1"].C = D["H02100_T_1_1_1"].C + D["H02100_T_1_2_1"].C + D["H02100_T_1_3_1"].C;
			D["H02100_T_1_4_2"].C = D["M01001_T_3_1_1"].C;	//M01001_T_3_1_1->H02100_T_1_4_2[1/1]
			//D["H02100_T_1_4_3"] 画面入力項目
			D["H02100_T_1_4_4"].C = D["H02100_T_1_4_1"].C + D["H02100_T_1_4_2"].C + D["H02100_T_1_4_3"].C;
			D["H02100_T_1_4_5"].C = D["H02100_T_1_4_4"].C;
			//D["H02100_T_1_4_6"] 画面入力項目
			D["H02100_T_1_4_7"].C = D["H02100_T_1_4_5"].C + D["H02100_T_1_4_6"].C;
			// Gives the share of H02100_T_1_4_4 in H02100_T_1_4_7 as a percentage, passed through
			// RoundDown with -2. For example, 950 over 1000 gives 95 before rounding. The zero
			// guard avoids a decimal DivideByZeroException. The result is compared with 95 below.
			D["H02100_T_1_4_8"].C = (D["H02100_T_1_4_7"].C == 0) ? 0 : Hand.Fendevio.Lambda.Utility.RoundDown(D["H02100_T_1_4_4"].C / D["H02100_T_1_4_7"].C * 100, -2);
			// Must run after the percentage above is computed. When K01000_T_1_1_39 is 0, rows 11
			// and 12 of column 3 are cleared. Otherwise row 12 becomes read-only, and row 11
			// becomes read-only below 95 and input at 95 or above.
			if (D["K01000_T_1_1_39"].C == 0) {
				SetFieldAttribute(D["H02100_T_1_3_11"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
				SetFieldAttribute(D["H02100_T_1_3_12"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
			} else {
				SetFieldAttribute(D["H02100_T_1_3_12"], Hand.Fendevio.Lambda.FieldAttribute.読取);
				if (D["H02100_T_1_4_8"].C < 95) {
					SetFieldAttribute(D["H02100_T_1_3_11"], Hand.Fendevio.Lambda.FieldAttribute.読取);
				} else {
					SetFieldAttribute(D["H02100_T_1_3_11"], Hand.Fendevio.Lambda.FieldAttribute.入力);
				}
			}

			// Turns the sum of H02100_T_1_4_1 and H02100_T_1_4_2 into a yearly figure using the
			// count in K01000_T_1_1_35. A count of 12 uses the sum as is. Any other nonzero count
			// divides by the count, rounds down and multiplies by 12, so 600,000 over 6 gives
			// 1,200,000. A count of 0 yields 0.
			decimal 医療費10割換算世帯負担基礎額 = 0;
			if (D["K01000_T_1_1_35"].C == 12) {
				医療費10割換算世帯負担基礎額 = D["H02100_T_1_4_1"].C + D["H02100_T_1_4_2"].C;
			} else {
				decimal _10割世帯基準額 = 0;
				if (D["K01000_T_1_1_35"].C != 0) {
					_10割世帯基準額 = (D["H02100_T_1_4_1"].C + D["H02100_T_1_4_2"].C) / D["K01000_T_1_1_35"].C;
				}
				医療費10割換算世帯負担基礎額 = (D["K01000_T_1_1_35"].C == 0) ? 0 : Hand.Fendevio.Lambda.Utility.RoundDown(_10割世帯基準額, 0) * 12;
			}
			// H02100_T_2_1_1 becomes 0 only when the yearly figure is at most 500,000,000 and the
			// percentage is at least 95. Any other case gives 1. Rows 9, 10, 16 and 17 to 20
			// branch on this flag.
			if (医療費10割換算世帯負担基礎額 <= 500000000 && D["H02100_T_1_4_8"].C >= 95) {
				D["H02100_T_2_1_1"].C = 0;	//通常E=500,000,000 & 自己負担割合H>=95
			} else {
				D["H02100_T_2_1_1"].C = 1;
			}
			// With the flag at 1, rows 9, 13 and 14 become read-only in columns 2 and 3.
			// M02001_T_1_1_1 then chooses between rows 17 to 19 and row 20: 0 makes rows 17 to 19
			// read-only and clears row 20, and 1 does the reverse. Any other value leaves those
			// rows' attributes as they were.
			if (D["H02100_T_2_1_1"].C == 1) {
				SetFieldAttribute(D["H02100_T_1_2_9"], Hand.Fendevio.Lambda.FieldAttribute.読取);
				SetFieldAttribute(D["H02100_T_1_3_9"], Hand.Fendevio.Lambda.FieldAttribute.読取);
				SetFieldAttribute(D["H02100_T_1_2_13"], Hand.Fendevio.Lambda.FieldAttribute.読取);
				SetFieldAttribute(D["H02100_T_1_3_13"], Hand.Fendevio.Lambda.FieldAttribute.読取);
				SetFieldAttribute(D["H02100_T_1_2_14"], Hand.Fendevio.Lambda.FieldAttribute.読取);
				SetFieldAttribute(D["H02100_T_1_3_14"], Hand.Fendevio.Lambda.FieldAttribute.読取);
				if (D["M02001_T_1_1_1"].C == 0) {
					SetFieldAttribute(D["H02100_T_1_2_17"], Hand.Fendevio.Lambda.FieldAttribute.読取);
					SetFieldAttribute(D["H02100_T_1_3_17"], Hand.Fendevio.Lambda.FieldAttribute.読取);
					SetFieldAttribute(D["H02100_T_1_2_18"], Hand.Fendevio.Lambda.FieldAttribute.読取);
					SetFieldAttribute(D["H02100_T_1_3_18"], Hand.Fendevio.Lambda.FieldAttribute.読取);
					SetFieldAttribute(D["H02100_T_1_2_19"], Hand.Fendevio.Lambda.FieldAttribute.読取);
					SetFieldAttribute(D["H02100_T_1_3_19"], Hand.Fendevio.Lambda.FieldAttribute.読取);
					SetFieldAttribute(D["H02100_T_1_2_20"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
					SetFieldAttribute(D["H02100_T_1_3_20"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
				} else if (D["M02001_T_1_1_1"].C == 1) {
					SetFieldAttribute(D["H02100_T_1_2_17"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
					SetFieldAttribute(D["H02100_T_1_3_17"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
					SetFieldAttribute(D["H02100_T_1_2_18"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
					SetFieldAttribute(D["H02100_T_1_3_18"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
					SetFieldAttribute(D["H02100_T_1_2_19"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
					SetFieldAttribute(D["H02100_T_1_3_19"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
					SetFieldAttribute(D["H02100_T_1_2_20"], Hand.Fendevio.Lambda.FieldAttribute.読取);
					SetFieldAttribute(D["H02100_T_1_3_20"], Hand.Fendevio.Lambda.FieldAttribute.読取);
				}
			} else {
				// With the flag at 0, row 9 is read-only only when K01000_T_1_1_28 and
				// K01000_T_1_1_29 are both 1. This is the same test that makes row 9 take its
				// value from M25000 below.
				if (D["K01000_T_1_1_28"].C == 1 && D["K01000_T_1_1_29"].C == 1) {
					SetFieldAttribute(D["H02100_T_1_2_9"], Hand.Fendevio.Lambda.FieldAttribute.読取);
					SetFieldAttribute(D["H02100_T_1_3_9"], Hand.Fendevio.Lambda.FieldAttribute.読取);
				} else {
					SetFieldAttribute(D["H02100_T_1_2_9"], Hand.Fendevio.Lambda.FieldAttribute.入力);
					SetFieldAttribute(D["H02100_T_1_3_9"], Hand.Fendevio.Lambda.FieldAttribute.入力);
				}
				SetFieldAttribute(D["H02100_T_1_2_13"], Hand.Fendevio.Lambda.FieldAttribute.入力);
				SetFieldAttribute(D["H02100_T_1_3_13"], Hand.Fendevio.Lambda.FieldAttribute.入力);
				SetFieldAttribute(D["H02100_T_1_2_14"], Hand.Fendevio.Lambda.FieldAttribute.入力);
				SetFieldAttribute(D["H02100_T_1_3_14"], Hand.Fendevio.Lambda.FieldAttribute.入力);
				SetFieldAttribute(D["H02100_T_1_2_17"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
				SetFieldAttribute(D["H02100_T_1_3_17"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
				SetFieldAttribute(D["H02100_T_1_2_18"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
				SetFieldAttribute(D["H02100_T_1_3_18"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
				SetFieldAttribute(D["H02100_T_1_2_19"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
				SetFieldAttribute(D["H02100_T_1_3_19"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
				SetFieldAttribute(D["H02100_T_1_2_20"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
				SetFieldAttribute(D["H02100_T_1_3_20"], Hand.Fendevio.Lambda.FieldAttribute.クリア);
			}

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_9"].C = D["H02222_T_1_4_9"].C;
			} else {
				D["H02100_T_1_1_9"].C = 0;
			}
			// Row 9 takes its values from M25000 under the same condition that made it read-only
			// in the flag-0 branch. Otherwise it takes them from M02001.
			if (D["K01000_T_1_1_28"].C == 1 && D["K01000_T_1_1_29"].C == 1 && D["H02100_T_2_1_1"].C == 0) {
				D["H02100_T_1_2_9"].C = D["M25000_T_1_2_12"].C;
			} else {
				D["H02100_T_1_2_9"].C = D["M02001_T_2_4_4"].C;
			}
			if (D["K01000_T_1_1_28"].C == 1 && D["K01000_T_1_1_29"].C == 1 && D["H02100_T_2_1_1"].C == 0) {
				D["H02100_T_1_3_9"].C = D["M25000_T_1_2_13"].C;
			} else {
				D["H02100_T_1_3_9"].C = D["M02001_T_2_4_5"].C;
			}
			D["H02100_T_1_4_9"].C = D["H02100_T_1_1_9"].C + D["H02100_T_1_2_9"].C + D["H02100_T_1_3_9"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_10"].C = D["H02222_T_1_4_10"].C;
			} else {
				D["H02100_T_1_1_10"].C = 0;
			}
			if (D["H02100_T_2_1_1"].C == 0) {
				// With the flag at 0, row 10 is derived from row 9 instead of copied. Column 2
				// uses ×6.24/108 and column 3 uses ×7.8/110, each rounded down. For example, 1100
				// in column 3 gives 78.
				D["H02100_T_1_2_10"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["H02100_T_1_2_9"].C * 6.24m / 108, 0);
			} else {
				D["H02100_T_1_2_10"].C = D["M02001_T_2_4_9"].C;
			}
			if (D["H02100_T_2_1_1"].C == 0) {
				D["H02100_T_1_3_10"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["H02100_T_1_3_9"].C * 7.8m / 110, 0);
			} else {
				D["H02100_T_1_3_10"].C = D["M02001_T_2_4_10"].C;
			}
			D["H02100_T_1_4_10"].C = D["H02100_T_1_1_10"].C + D["H02100_T_1_2_10"].C + D["H02100_T_1_3_10"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_11"].C = D["H02222_T_1_4_11"].C;
			} else {
				D["H02100_T_1_1_11"].C = 0;
			}
			// Row 11 has no column 2 term, so its column 4 sums only columns 1 and 3.
			D["H02100_T_1_3_11"].C = D["M02001_T_5_4_2"].C;
			D["H02100_T_1_4_11"].C = D["H02100_T_1_1_11"].C + D["H02100_T_1_3_11"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_12"].C = D["H02222_T_1_4_12"].C;
			} else {
				D["H02100_T_1_1_12"].C = 0;
			}
			// Below 95 percent, column 3 of row 12 is copied from M02001_T_5_4_4. At 95 or above
			// it is 7.8% of column 3 of row 11, rounded down, so 1000 gives 78. This value must be
			// computed after row 11.
			if (D["H02100_T_1_4_8"].C < 95) {
				D["H02100_T_1_3_12"].C = D["M02001_T_5_4_4"].C;
			} else {
				D["H02100_T_1_3_12"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["H02100_T_1_3_11"].C * 0.078m, 0);
			}
			D["H02100_T_1_4_12"].C = D["H02100_T_1_1_12"].C + D["H02100_T_1_3_12"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_13"].C = D["H02222_T_1_4_13"].C;
			} else {
				D["H02100_T_1_1_13"].C = 0;
			}
			D["H02100_T_1_2_13"].C = D["M02001_T_2_4_12"].C;	//M02001_T_2_4_12->H02100_T_1_2_13[1/1]
			D["H02100_T_1_3_13"].C = D["M02001_T_2_4_13"].C;	//M02001_T_2_4_13->H02100_T_1_3_13[1/1]
			D["H02100_T_1_4_13"].C = D["H02100_T_1_1_13"].C + D["H02100_T_1_2_13"].C + D["H02100_T_1_3_13"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_14"].C = D["H02222_T_1_4_14"].C;
			} else {
				D["H02100_T_1_1_14"].C = 0;
			}
			D["H02100_T_1_2_14"].C = D["M02001_T_2_4_17"].C;	//M02001_T_2_4_17->H02100_T_1_2_14[1/1]
			D["H02100_T_1_3_14"].C = D["M02001_T_2_4_18"].C;	//M02001_T_2_4_18->H02100_T_1_3_14[1/1]
			D["H02100_T_1_4_14"].C = D["H02100_T_1_1_14"].C + D["H02100_T_1_2_14"].C + D["H02100_T_1_3_14"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_15"].C = D["H02222_T_1_4_15"].C;
			} else {
				D["H02100_T_1_1_15"].C = 0;
			}
			// When K01000_T_4_1_3 is 0, row 15 is cleared and computed as a sum of earlier rows:
			// rows 10, 13 and 14 in column 2, and rows 10, 12, 13 and 14 in column 3. Otherwise it
			// becomes an input field, and its entered value is kept and used in the total. The
			// attribute is written directly rather than through SetFieldAttribute.
			if (D["K01000_T_4_1_3"].C == 0) {
				D["H02100_T_1_2_15"].A = Hand.Fendevio.Lambda.FieldAttribute.クリア;
				D["H02100_T_1_2_15"].C = D["H02100_T_1_2_10"].C + D["H02100_T_1_2_13"].C + D["H02100_T_1_2_14"].C;	//[D,D,F,+,D,F,+,]
			} else {
				D["H02100_T_1_2_15"].A = Hand.Fendevio.Lambda.FieldAttribute.入力;
			}
			if (D["K01000_T_4_1_3"].C == 0) {
				D["H02100_T_1_3_15"].A = Hand.Fendevio.Lambda.FieldAttribute.クリア;
				D["H02100_T_1_3_15"].C = D["H02100_T_1_3_10"].C + D["H02100_T_1_3_12"].C + D["H02100_T_1_3_13"].C + D["H02100_T_1_3_14"].C;	//[D,D,F,+,D,F,+,D,F,+,°]
			} else {
				D["H02100_T_1_3_15"].A = Hand.Fendevio.Lambda.FieldAttribute.入力;
			}

			D["H02100_T_1_4_15"].C = D["H02100_T_1_1_15"].C + D["H02100_T_1_2_15"].C + D["H02100_T_1_3_15"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_16"].C = D["H02222_T_1_4_16"].C;
			} else {
				D["H02100_T_1_1_16"].C = 0;
			}
			// Row 16 copies row 15 only when the flag is 0. With the flag at 1 it is forced to 0,
			// and rows 17 to 20 carry the amounts instead.
			if (D["H02100_T_2_1_1"].C == 1) {	//未取得者係数チェック
				D["H02100_T_1_2_16"].C = 0;
			} else {
				D["H02100_T_1_2_16"].C = D["H02100_T_1_2_15"].C;
			}
			if (D["H02100_T_2_1_1"].C == 1) {	//未取得者係数チェック
				D["H02100_T_1_3_16"].C = 0;
			} else {
				D["H02100_T_1_3_16"].C = D["H02100_T_1_3_15"].C;
			}
			D["H02100_T_1_4_16"].C = D["H02100_T_1_1_16"].C + D["H02100_T_1_2_16"].C + D["H02100_T_1_3_16"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_17"].C = D["H02222_T_1_4_17"].C;
			} else {
				D["H02100_T_1_1_17"].C = 0;
			}
			// Rows 17 and 18 hold sums of M02001 items only when the flag is 1 and M02001_T_1_1_1
			// is 0, and are 0 otherwise. Column 3 adds one extra item from the T_5 block.
			D["H02100_T_1_2_17"].C = ((D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0)) ? D["M02001_T_2_1_9"].C + D["M02001_T_2_1_12"].C + D["M02001_T_2_1_17"].C : 0;	//M02001_T_2_1_17->H02100_T_1_2_17[1/1], M02001_T_2_1_12->H02100_T_1_2_17[1/1], M02001_T_2_1_9->H02100_T_1_2_17[1/1]
			D["H02100_T_1_3_17"].C = ((D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0)) ? D["M02001_T_2_1_10"].C + D["M02001_T_2_1_13"].C + D["M02001_T_2_1_18"].C + D["M02001_T_5_1_4"].C : 0;	//M02001_T_5_1_4->H02100_T_1_3_17[1/1], M02001_T_2_1_18->H02100_T_1_3_17[1/1], M02001_T_2_1_13->H02100_T_1_3_17[1/1], M02001_T_2_1_10->H02100_T_1_3_17[1/1]
			D["H02100_T_1_4_17"].C = D["H02100_T_1_1_17"].C + D["H02100_T_1_2_17"].C + D["H02100_T_1_3_17"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_18"].C = D["H02222_T_1_4_18"].C;
			} else {
				D["H02100_T_1_1_18"].C = 0;
			}
			D["H02100_T_1_2_18"].C = ((D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0)) ? D["M02001_T_2_2_9"].C + D["M02001_T_2_2_12"].C + D["M02001_T_2_2_17"].C : 0;	//M02001_T_2_2_17->H02100_T_1_2_18[1/1], M02001_T_2_2_12->H02100_T_1_2_18[1/1], M02001_T_2_2_9->H02100_T_1_2_18[1/1]
			D["H02100_T_1_3_18"].C = ((D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0)) ? D["M02001_T_2_2_10"].C + D["M02001_T_2_2_13"].C + D["M02001_T_2_2_18"].C + D["M02001_T_5_2_4"].C : 0;	//M02001_T_5_2_4->H02100_T_1_3_18[1/1], M02001_T_2_2_18->H02100_T_1_3_18[1/1], M02001_T_2_2_13->H02100_T_1_3_18[1/1], M02001_T_2_2_10->H02100_T_1_3_18[1/1]
			D["H02100_T_1_4_18"].C = D["H02100_T_1_1_18"].C + D["H02100_T_1_2_18"].C + D["H02100_T_1_3_18"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_19"].C = D["H02222_T_1_4_19"].C;
			} else {
				D["H02100_T_1_1_19"].C = 0;
			}
			// Row 19 is row 17 plus row 18 times a factor, rounded down; only row 18 is scaled,
			// since multiplication binds first. When M02001_T_4_1_2 × M02001_T_4_1_3 is 0, the
			// factor is H02100_T_1_4_4 / H02100_T_1_4_7, or 0 if the divisor is 0. Otherwise the
			// factor is the ratio of the two M02001 items. For example, 100 + 200 × 0.5 gives 200.
			if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0) {
				if (D["M02001_T_4_1_2"].C * D["M02001_T_4_1_3"].C == 0) {
					decimal fが掛かり増し医療費の算定点数 = 0;
					if (D["H02100_T_1_4_7"].C != 0) {
						fが掛かり増し医療費の算定点数 = D["H02100_T_1_4_4"].C / D["H02100_T_1_4_7"].C;
					}
					D["H02100_T_1_2_19"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["H02100_T_1_2_17"].C + D["H02100_T_1_2_18"].C * fが掛かり増し医療費の算定点数, 0);	//[D,D,F,+,D,F,×,D,,,0,ROUNDDOWN]
				} else {
					decimal f公費優先率 = 0;
					if (D["M02001_T_4_1_3"].C != 0) {
						f公費優先率 = D["M02001_T_4_1_2"].C / D["M02001_T_4_1_3"].C;
					}
					D["H02100_T_1_2_19"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["H02100_T_1_2_17"].C + D["H02100_T_1_2_18"].C * f公費優先率, 0);	//[D,D,F,+,D,,F,×,,,,0,ROUNDDOWN]
				}
			} else {
				D["H02100_T_1_2_19"].C = 0;
			}

			// Column 3 of row 19 repeats the column 2 logic using rows 17 and 18 of column 3.
			if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0) {
				if (D["M02001_T_4_1_2"].C * D["M02001_T_4_1_3"].C == 0) {
					decimal fが掛かり増し医療費の算定点数 = 0;
					if (D["H02100_T_1_4_7"].C != 0) {
						fが掛かり増し医療費の算定点数 = D["H02100_T_1_4_4"].C / D["H02100_T_1_4_7"].C;
					}
					D["H02100_T_1_3_19"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["H02100_T_1_3_17"].C + D["H02100_T_1_3_18"].C * fが掛かり増し医療費の算定点数, 0);	//[D,D,F,+,D,F,×,D,,,0,ROUNDDOWN]
				} else {
					decimal f公費優先率 = 0;
					if (D["M02001_T_4_1_3"].C != 0) {
						f公費優先率 = D["M02001_T_4_1_2"].C / D["M02001_T_4_1_3"].C;
					}
					D["H02100_T_1_3_19"].C = Hand.Fendevio.Lambda.Utility.RoundDown(D["H02100_T_1_3_17"].C + D["H02100_T_1_3_18"].C * f公費優先率, 0);	//[D,D,F,+,D,,F,×,,,,0,ROUNDDOWN]
				}
			} else {
				D["H02100_T_1_3_19"].C = 0;
			}

			D["H02100_T_1_4_19"].C = D["H02100_T_1_1_19"].C + D["H02100_T_1_2_19"].C + D["H02100_T_1_3_19"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_20"].C = D["H02222_T_1_4_20"].C;
			} else {
				D["H02100_T_1_1_20"].C = 0;
			}
			// Row 20 is filled only when the flag is 1 and M02001_T_1_1_1 is 1, so it never holds
			// a value at the same time as rows 17 to 19. It scales row 15 by H02100_T_1_4_4 /
			// H02100_T_1_4_7; for example, 1000 × 900 / 1000 gives 900.
			if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 1) {
				D["H02100_T_1_2_20"].C = (D["H02100_T_1_4_7"].C == 0) ? 0 : Hand.Fendevio.Lambda.Utility.RoundDown(D["H02100_T_1_2_15"].C * D["H02100_T_1_4_4"].C / D["H02100_T_1_4_7"].C, 0);
			} else {
				D["H02100_T_1_2_20"].C = 0;
			}

			if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 1) {
				D["H02100_T_1_3_20"].C = (D["H02100_T_1_4_7"].C == 0) ? 0 : Hand.Fendevio.Lambda.Utility.RoundDown(D["H02100_T_1_3_15"].C * D["H02100_T_1_4_4"].C / D["H02100_T_1_4_7"].C, 0);
			} else {
				D["H02100_T_1_3_20"].C = 0;
			}

			D["H02100_T_1_4_20"].C = D["H02100_T_1_1_20"].C + D["H02100_T_1_2_20"].C + D["H02100_T_1_3_20"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_21"].C = D["H02222_T_1_4_21"].C;
			} else {
				D["H02100_T_1_1_21"].C = 0;
			}

			// Rows 21 and 22 are not written in columns 2 and 3 here, so their totals use whatever
			// values those fields already hold. This is also true for row 25.
			D["H02100_T_1_4_21"].C = D["H02100_T_1_1_21"].C + D["H02100_T_1_2_21"].C + D["H02100_T_1_3_21"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_22"].C = D["H02222_T_1_4_22"].C;
			} else {
				D["H02100_T_1_1_22"].C = 0;
			}

			D["H02100_T_1_4_22"].C = D["H02100_T_1_1_22"].C + D["H02100_T_1_2_22"].C + D["H02100_T_1_3_22"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_23"].C = D["H02222_T_1_4_23"].C;
			} else {
				D["H02100_T_1_1_23"].C = 0;
			}

			// Row 23 keeps the positive part of the net of rows 16, 19, 20, 21 and 22. Row 24
			// below keeps the negated negative part, so in each column at most one of the two is
			// nonzero. A net of -300 gives 0 in row 23 and 300 in row 24.
			D["H02100_T_1_2_23"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(D["H02100_T_1_2_16"].C + D["H02100_T_1_2_19"].C + D["H02100_T_1_2_20"].C + D["H02100_T_1_2_21"].C + D["H02100_T_1_2_22"].C);
			D["H02100_T_1_3_23"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(D["H02100_T_1_3_16"].C + D["H02100_T_1_3_19"].C + D["H02100_T_1_3_20"].C + D["H02100_T_1_3_21"].C + D["H02100_T_1_3_22"].C);
			D["H02100_T_1_4_23"].C = D["H02100_T_1_1_23"].C + D["H02100_T_1_2_23"].C + D["H02100_T_1_3_23"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_24"].C = D["H02222_T_1_4_24"].C;
			} else {
				D["H02100_T_1_1_24"].C = 0;
			}

			D["H02100_T_1_2_24"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero((D["H02100_T_1_2_16"].C + D["H02100_T_1_2_19"].C + D["H02100_T_1_2_20"].C + D["H02100_T_1_2_21"].C + D["H02100_T_1_2_22"].C) * (-1));
			D["H02100_T_1_3_24"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero((D["H02100_T_1_3_16"].C + D["H02100_T_1_3_19"].C + D["H02100_T_1_3_20"].C + D["H02100_T_1_3_21"].C + D["H02100_T_1_3_22"].C) * (-1));
			D["H02100_T_1_4_24"].C = D["H02100_T_1_1_24"].C + D["H02100_T_1_2_24"].C + D["H02100_T_1_3_24"].C;

			if (D["K01000_T_1_1_27"].C == 0) {
				D["H02100_T_1_1_25"].C = D["H02222_T_1_4_25"].C;
			} else {
				D["H02100_T_1_1_25"].C = 0;
			}

			D["H02100_T_1_4_25"].C = D["H02100_T_1_1_25"].C + D["H02100_T_1_2_25"].C + D["H02100_T_1_3_25"].C;
}

        /// <summary>フィールドの属性を更新する</summary>
        /// <param name="Item_">対象項目</param>
        /// <param name="Value_">変更する属性</param>
        private void SetFieldAttribute(Hand.Fendevio.Lambda.DataItem Item_, Hand.Fendevio.Lambda.FieldAttribute Value_) {
            // A field already marked 入力修正対象 keeps that mark when a request would make it
            // read-only. Any other request, including clear or input, overwrites the current
            // attribute.
            if (Item_.A == Hand.Fendevio.Lambda.FieldAttribute.入力修正対象 && Value_ == Hand.Fendevio.Lambda.FieldAttribute.読取) {
                return;
            }
            Item_.A = Value_;
        }

    }
}
