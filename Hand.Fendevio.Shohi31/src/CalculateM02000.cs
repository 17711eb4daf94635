/*
 * Recomputes form M02000 from the shared DataManager in three stages. First it sets each cell's
 * edit state from the flags K01000_T_1_1_27, K01000_T_1_1_39 and M02000_T_1_1_1, with
 * M02000_T_4_1_1 as a follow-on switch. Next it zeroes the inputs those flags lock. Last it fills
 * row-4 totals, fixed fractions of entered amounts (3/103, 4/105, 6.3/108 and 0.063) and results
 * scaled by ratios. Every edit-state change goes through SetFieldAttribute, which lets a cell
 * already in Modify keep that state when Leave is requested. The order matters because later lines
 * read cells written earlier in the same call.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31 {
	public class CalculateM02000 : ICalculate {

		/// <summary>
		/// Form code for this calculator; it matches the prefix of every M02000 key that Calculate
		/// writes.
		/// </summary>
		public string FormName {
			get {
				return "M02000";
			}
		}

		/// <summary>
		/// Reads and writes cells of D by string key, through C for values and, via
		/// SetFieldAttribute, A for edit states; each run recomputes every derived cell from the
		/// current inputs.
		/// </summary>
		public void Calculate(DataManager D, EventArgs eventArgs_) {

            // 従前額の標準報酬月額の合計の欄
            if (D["K01000_T_1_1_27"].C == 1) {
                // With K01000_T_1_1_27 equal to 1, every cell of columns 1 to 8 in all four rows
                // is locked, including the row-4 totals and the computed columns 3 and 4; the
                // zeroing step further down uses the same test.
                SetFieldAttribute(D["M02000_T_2_1_1"], FieldAttribute.Protect);  // 協会けんぽ・従前額
                SetFieldAttribute(D["M02000_T_2_2_1"], FieldAttribute.Protect);  // 船保・従前額
                SetFieldAttribute(D["M02000_T_2_3_1"], FieldAttribute.Protect);  // 組合・従前額
                SetFieldAttribute(D["M02000_T_2_4_1"], FieldAttribute.Protect);  // 計・従前額
                SetFieldAttribute(D["M02000_T_2_1_3"], FieldAttribute.Protect);  // 協会けんぽ・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_2_3"], FieldAttribute.Protect);  // 船保・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_3_3"], FieldAttribute.Protect);  // 組合・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_4_3"], FieldAttribute.Protect);  // 計・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_1_5"], FieldAttribute.Protect);  // 協会けんぽ・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_2_5"], FieldAttribute.Protect);  // 船保・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_3_5"], FieldAttribute.Protect);  // 組合・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_4_5"], FieldAttribute.Protect);  // 計・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_1_7"], FieldAttribute.Protect);  // 協会けんぽ・差引
                SetFieldAttribute(D["M02000_T_2_2_7"], FieldAttribute.Protect);  // 船保・差引
                SetFieldAttribute(D["M02000_T_2_3_7"], FieldAttribute.Protect);  // 組合・差引
                SetFieldAttribute(D["M02000_T_2_4_7"], FieldAttribute.Protect);  // 計・差引

                SetFieldAttribute(D["M02000_T_2_1_2"], FieldAttribute.Protect);  // 協会けんぽ・従前額
                SetFieldAttribute(D["M02000_T_2_2_2"], FieldAttribute.Protect);  // 船保・従前額
                SetFieldAttribute(D["M02000_T_2_3_2"], FieldAttribute.Protect);  // 組合・従前額
                SetFieldAttribute(D["M02000_T_2_4_2"], FieldAttribute.Protect);  // 計・従前額
                SetFieldAttribute(D["M02000_T_2_1_4"], FieldAttribute.Protect);  // 協会けんぽ・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_2_4"], FieldAttribute.Protect);  // 船保・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_3_4"], FieldAttribute.Protect);  // 組合・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_4_4"], FieldAttribute.Protect);  // 計・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_1_6"], FieldAttribute.Protect);  // 協会けんぽ・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_2_6"], FieldAttribute.Protect);  // 船保・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_3_6"], FieldAttribute.Protect);  // 組合・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_4_6"], FieldAttribute.Protect);  // 計・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_1_8"], FieldAttribute.Protect);  // 協会けんぽ・差引
                SetFieldAttribute(D["M02000_T_2_2_8"], FieldAttribute.Protect);  // 船保・差引
                SetFieldAttribute(D["M02000_T_2_3_8"], FieldAttribute.Protect);  // 組合・差引
                SetFieldAttribute(D["M02000_T_2_4_8"], FieldAttribute.Protect);  // 計・差引
            }
            else {
                // Otherwise rows 1 to 3 of the entered columns 1, 5 and 7 open for input, while
                // the row-4 totals and the computed column 3 get Leave, which SetFieldAttribute
                // ignores for a cell already in Modify.
                SetFieldAttribute(D["M02000_T_2_1_1"], FieldAttribute.Input);    // 協会けんぽ・従前額
                SetFieldAttribute(D["M02000_T_2_2_1"], FieldAttribute.Input);    // 船保・従前額
                SetFieldAttribute(D["M02000_T_2_3_1"], FieldAttribute.Input);    // 組合・従前額
                SetFieldAttribute(D["M02000_T_2_1_5"], FieldAttribute.Input);    // 協会けんぽ・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_2_5"], FieldAttribute.Input);    // 船保・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_3_5"], FieldAttribute.Input);    // 組合・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_1_7"], FieldAttribute.Input);    // 協会けんぽ・差引
                SetFieldAttribute(D["M02000_T_2_2_7"], FieldAttribute.Input);    // 船保・差引
                SetFieldAttribute(D["M02000_T_2_3_7"], FieldAttribute.Input);    // 組合・差引
                SetFieldAttribute(D["M02000_T_2_4_1"], FieldAttribute.Leave);    // 計・従前額
                SetFieldAttribute(D["M02000_T_2_1_3"], FieldAttribute.Leave);    // 協会けんぽ・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_2_3"], FieldAttribute.Leave);    // 船保・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_3_3"], FieldAttribute.Leave);    // 組合・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_4_3"], FieldAttribute.Leave);    // 計・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_4_5"], FieldAttribute.Leave);    // 計・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_4_7"], FieldAttribute.Leave);    // 計・差引

                // The even columns 2, 6 and 8 and the computed column 4 get the same split as the
                // odd columns above.
                SetFieldAttribute(D["M02000_T_2_1_2"], FieldAttribute.Input);    // 協会けんぽ・従前額
                SetFieldAttribute(D["M02000_T_2_2_2"], FieldAttribute.Input);    // 船保・従前額
                SetFieldAttribute(D["M02000_T_2_3_2"], FieldAttribute.Input);    // 組合・従前額
                SetFieldAttribute(D["M02000_T_2_1_6"], FieldAttribute.Input);    // 協会けんぽ・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_2_6"], FieldAttribute.Input);    // 船保・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_3_6"], FieldAttribute.Input);    // 組合・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_1_8"], FieldAttribute.Input);    // 協会けんぽ・差引
                SetFieldAttribute(D["M02000_T_2_2_8"], FieldAttribute.Input);    // 船保・差引
                SetFieldAttribute(D["M02000_T_2_3_8"], FieldAttribute.Input);    // 組合・差引
                SetFieldAttribute(D["M02000_T_2_4_2"], FieldAttribute.Leave);    // 計・従前額
                SetFieldAttribute(D["M02000_T_2_1_4"], FieldAttribute.Leave);    // 協会けんぽ・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_2_4"], FieldAttribute.Leave);    // 船保・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_3_4"], FieldAttribute.Leave);    // 組合・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_4_4"], FieldAttribute.Leave);    // 計・従前額・調整前
                SetFieldAttribute(D["M02000_T_2_4_6"], FieldAttribute.Leave);    // 計・標準報酬月額・調整後
                SetFieldAttribute(D["M02000_T_2_4_8"], FieldAttribute.Leave);    // 計・差引
            }

            // 標準報酬月額・調整後
            if (D["K01000_T_1_1_39"].C == 0) {
                //  一般標準報酬月額
                SetFieldAttribute(D["M02000_T_5_1_1"], FieldAttribute.Protect);   // 協会けんぽ
                // When K01000_T_1_1_39 is 0, both lines of section 5 are locked, totals included,
                // and the entered line-1 amounts are zeroed further down.
                SetFieldAttribute(D["M02000_T_5_2_1"], FieldAttribute.Protect);   // 船保
                SetFieldAttribute(D["M02000_T_5_3_1"], FieldAttribute.Protect);   // 組合
                SetFieldAttribute(D["M02000_T_5_4_1"], FieldAttribute.Protect);   // 計

                //  入院時食事療養（I）標準負担額
                SetFieldAttribute(D["M02000_T_5_1_2"], FieldAttribute.Protect);   // 協会けんぽ
                SetFieldAttribute(D["M02000_T_5_2_2"], FieldAttribute.Protect);   // 船保
                SetFieldAttribute(D["M02000_T_5_3_2"], FieldAttribute.Protect);   // 組合
                SetFieldAttribute(D["M02000_T_5_4_2"], FieldAttribute.Protect);   // 計

            }
            else {
                //  一般標準報酬月額
                SetFieldAttribute(D["M02000_T_5_1_1"], FieldAttribute.Input);   // 協会けんぽ
                SetFieldAttribute(D["M02000_T_5_2_1"], FieldAttribute.Input);   // 船保
                SetFieldAttribute(D["M02000_T_5_3_1"], FieldAttribute.Input);   // 組合
                SetFieldAttribute(D["M02000_T_5_4_1"], FieldAttribute.Leave);   // 計

                //  入院時食事療養（I）標準負担額
                SetFieldAttribute(D["M02000_T_5_1_2"], FieldAttribute.Leave); // 協会けんぽ
                SetFieldAttribute(D["M02000_T_5_2_2"], FieldAttribute.Leave); // 船保
                SetFieldAttribute(D["M02000_T_5_3_2"], FieldAttribute.Leave); // 組合
                SetFieldAttribute(D["M02000_T_5_4_2"], FieldAttribute.Leave); // 計
            }

            // 自動計算(Yes/No)
            if (D["M02000_T_1_1_1"].C == 1) {
                // With M02000_T_1_1_1 at 1, the T_4_1_1 switch is given the string value "0" and
                // locked; the test just below then reads the C value of that same cell.
                D["M02000_T_4_1_1"].SS = "0";
                SetFieldAttribute(D["M02000_T_4_1_1"], FieldAttribute.Protect);
            }
            else {
                SetFieldAttribute(D["M02000_T_4_1_1"], FieldAttribute.Input);
            }

            // 一標報比率・一標報日数
            if (D["M02000_T_4_1_1"].C == 1) {
                // The ratio numerator T_4_1_2 and divisor T_4_1_3 open only when T_4_1_1 is 1; any
                // other value locks them, and they are zeroed below.
                SetFieldAttribute(D["M02000_T_4_1_2"], FieldAttribute.Input);
                SetFieldAttribute(D["M02000_T_4_1_3"], FieldAttribute.Input);
            }
            else {
                SetFieldAttribute(D["M02000_T_4_1_2"], FieldAttribute.Protect);
                SetFieldAttribute(D["M02000_T_4_1_3"], FieldAttribute.Protect);
            }

            // These inputs are cleared to zero only while the edit states above protect them,
            // so a figure below that depends on a protected input starts from zero;
            // the _9, _11 and _12 columns are not cleared and still carry their entered values.
            if (D["K01000_T_1_1_27"].C == 1) {
            // Row 4 and columns 3 and 4 are not cleared here, because the sums and fractions below
            // overwrite them on every call.
            D["M02000_T_2_1_1"].C = 0;
            D["M02000_T_2_2_1"].C = 0;
            D["M02000_T_2_3_1"].C = 0;

            D["M02000_T_2_1_5"].C = 0;
            D["M02000_T_2_2_5"].C = 0;
            D["M02000_T_2_3_5"].C = 0;

            D["M02000_T_2_1_7"].C = 0;
            D["M02000_T_2_2_7"].C = 0;
            D["M02000_T_2_3_7"].C = 0;

            D["M02000_T_2_1_2"].C = 0;
            D["M02000_T_2_2_2"].C = 0;
            D["M02000_T_2_3_2"].C = 0;

            D["M02000_T_2_1_6"].C = 0;
            D["M02000_T_2_2_6"].C = 0;
            D["M02000_T_2_3_6"].C = 0;

            D["M02000_T_2_1_8"].C = 0;
            D["M02000_T_2_2_8"].C = 0;
            D["M02000_T_2_3_8"].C = 0;
            }

            if (D["K01000_T_1_1_39"].C == 0) {
                D["M02000_T_5_1_1"].C = 0;
                D["M02000_T_5_2_1"].C = 0;
                D["M02000_T_5_3_1"].C = 0;
            }

            // Zeroing both T_4_1_2 and T_4_1_3 here forces T_4_1_4 to 0 at the end, because its
            // guard tests their product.
            if (D["M02000_T_4_1_1"].C != 1) {
                D["M02000_T_4_1_2"].C = 0;
                D["M02000_T_4_1_3"].C = 0;
            }

            // Row 4 of each column is the sum of rows 1 to 3; these sums must be written before
            // the fraction lines that read T_2_4_1 and T_2_4_2.
            D["M02000_T_2_4_1"].C = D["M02000_T_2_1_1"].C + D["M02000_T_2_2_1"].C + D["M02000_T_2_3_1"].C;
            D["M02000_T_2_4_2"].C = D["M02000_T_2_1_2"].C + D["M02000_T_2_2_2"].C + D["M02000_T_2_3_2"].C;

            // Column 9 gets its sum the same way, and column 10 is then derived from it.
            D["M02000_T_2_4_9"].C = D["M02000_T_2_1_9"].C + D["M02000_T_2_2_9"].C + D["M02000_T_2_3_9"].C;

            // Column 3 is 3/103 of column 1 in each row, but the row-4 value comes from the row-4
            // total rather than from the rows above. For 50, 50 and 3 the exact quotients are
            // about 1.456, 1.456 and 0.087, while the total of 103 gives exactly 3, so the rounded
            // rows need not add up to the total.
            D["M02000_T_2_1_3"].C = Utility.RoundDown(D["M02000_T_2_1_1"].C * 3M / 103M, 0);
            D["M02000_T_2_2_3"].C = Utility.RoundDown(D["M02000_T_2_2_1"].C * 3M / 103M, 0);
            D["M02000_T_2_3_3"].C = Utility.RoundDown(D["M02000_T_2_3_1"].C * 3M / 103M, 0);
            D["M02000_T_2_4_3"].C = Utility.RoundDown(D["M02000_T_2_4_1"].C * 3M / 103M, 0);

            // Column 4 follows the same pattern with 4/105 of column 2; an amount of 105 gives
            // exactly 4.
            D["M02000_T_2_1_4"].C = Utility.RoundDown(D["M02000_T_2_1_2"].C * 4M / 105M, 0);
            D["M02000_T_2_2_4"].C = Utility.RoundDown(D["M02000_T_2_2_2"].C * 4M / 105M, 0);
            D["M02000_T_2_3_4"].C = Utility.RoundDown(D["M02000_T_2_3_2"].C * 4M / 105M, 0);
            D["M02000_T_2_4_4"].C = Utility.RoundDown(D["M02000_T_2_4_2"].C * 4M / 105M, 0);

            // Column 10 is 6.3/108 of column 9; an amount of 1080 gives exactly 63.
            D["M02000_T_2_1_10"].C = Utility.RoundDown(D["M02000_T_2_1_9"].C * 6.3M / 108M, 0);
            D["M02000_T_2_2_10"].C = Utility.RoundDown(D["M02000_T_2_2_9"].C * 6.3M / 108M, 0);
            D["M02000_T_2_3_10"].C = Utility.RoundDown(D["M02000_T_2_3_9"].C * 6.3M / 108M, 0);
            D["M02000_T_2_4_10"].C = Utility.RoundDown(D["M02000_T_2_4_9"].C * 6.3M / 108M, 0);

            // The totals for columns 5, 6, 7, 8, 11 and 12 are plain sums with no fraction
            // applied.
            D["M02000_T_2_4_5"].C = D["M02000_T_2_1_5"].C + D["M02000_T_2_2_5"].C + D["M02000_T_2_3_5"].C;
            D["M02000_T_2_4_6"].C = D["M02000_T_2_1_6"].C + D["M02000_T_2_2_6"].C + D["M02000_T_2_3_6"].C;

            D["M02000_T_2_4_11"].C = D["M02000_T_2_1_11"].C + D["M02000_T_2_2_11"].C + D["M02000_T_2_3_11"].C;

            D["M02000_T_2_4_7"].C = D["M02000_T_2_1_7"].C + D["M02000_T_2_2_7"].C + D["M02000_T_2_3_7"].C;
            D["M02000_T_2_4_8"].C = D["M02000_T_2_1_8"].C + D["M02000_T_2_2_8"].C + D["M02000_T_2_3_8"].C;

            D["M02000_T_2_4_12"].C = D["M02000_T_2_1_12"].C + D["M02000_T_2_2_12"].C + D["M02000_T_2_3_12"].C;

            // The section-5 line-1 total must be written first, because the last line-2 value
            // below is taken from it.
            D["M02000_T_5_4_1"].C = D["M02000_T_5_1_1"].C + D["M02000_T_5_2_1"].C + D["M02000_T_5_3_1"].C;

            D["M02000_T_5_1_2"].C = Utility.RoundDown(D["M02000_T_5_1_1"].C * 0.063M, 0);
            D["M02000_T_5_2_2"].C = Utility.RoundDown(D["M02000_T_5_2_1"].C * 0.063M, 0);
            D["M02000_T_5_3_2"].C = Utility.RoundDown(D["M02000_T_5_3_1"].C * 0.063M, 0);
            D["M02000_T_5_4_2"].C = Utility.RoundDown(D["M02000_T_5_4_1"].C * 0.063M, 0);

            decimal ratio_ = 0;
            if (D["K01000_T_1_1_27"].C == 1) {
                // ratio_ divides the two H02000 cells when K01000_T_1_1_27 is 1 and the two H02200
                // cells otherwise; a zero divisor sets ratio_ to 0 without dividing.
                ratio_ = (D["H02000_T_1_3_7"].C == 0 ? 0 : D["H02000_T_1_3_4"].C / D["H02000_T_1_3_7"].C);
            }
            else {
                ratio_ = (D["H02200_T_1_3_7"].C == 0 ? 0 : D["H02200_T_1_3_4"].C / D["H02200_T_1_3_7"].C);
            }

            // T_3_1_1 stores ratio_ passed through Utility.RoundDown with -11 as the second
            // argument, while the products below use ratio_ itself, not this stored value.
            D["M02000_T_3_1_1"].C = Utility.RoundDown(ratio_, -11);

            D["M02000_T_3_1_2"].C = D["M02000_T_2_1_3"].C + D["M02000_T_2_1_5"].C + D["M02000_T_2_1_7"].C +
                                    D["M02000_T_2_1_4"].C + D["M02000_T_2_1_6"].C + D["M02000_T_2_1_8"].C +
                                    D["M02000_T_2_1_10"].C + D["M02000_T_2_1_11"].C + D["M02000_T_2_1_12"].C +
                                    D["M02000_T_5_1_2"].C +
                                    Utility.RoundDown((D["M02000_T_2_2_3"].C + D["M02000_T_2_2_5"].C + D["M02000_T_2_2_7"].C) * ratio_, 0) +
                                    Utility.RoundDown((D["M02000_T_2_2_4"].C + D["M02000_T_2_2_6"].C + D["M02000_T_2_2_8"].C) * ratio_, 0) +
                                    Utility.RoundDown((D["M02000_T_2_2_10"].C + D["M02000_T_2_2_11"].C + D["M02000_T_2_2_12"].C + D["M02000_T_5_2_2"].C) * ratio_, 0);

            // T_3_1_3 applies the same three groups and the same ratio_ to the row-4 totals, with
            // no unscaled part added.
            D["M02000_T_3_1_3"].C = Utility.RoundDown((D["M02000_T_2_4_3"].C + D["M02000_T_2_4_5"].C + D["M02000_T_2_4_7"].C) * ratio_, 0) +
                                    Utility.RoundDown((D["M02000_T_2_4_4"].C + D["M02000_T_2_4_6"].C + D["M02000_T_2_4_8"].C) * ratio_, 0) +
                                    Utility.RoundDown((D["M02000_T_2_4_10"].C + D["M02000_T_2_4_11"].C + D["M02000_T_2_4_12"].C + D["M02000_T_5_4_2"].C) * ratio_, 0);

            // A_s_i_ is the same unscaled row-1 sum that opens T_3_1_2.
            decimal A_s_i_ = (
                D["M02000_T_2_1_3"].C + D["M02000_T_2_1_5"].C + D["M02000_T_2_1_7"].C +
                D["M02000_T_2_1_4"].C + D["M02000_T_2_1_6"].C + D["M02000_T_2_1_8"].C +
                D["M02000_T_2_1_10"].C + D["M02000_T_2_1_11"].C + D["M02000_T_2_1_12"].C +
                D["M02000_T_5_1_2"].C
                );

            // The three row-2 groups are scaled here by T_4_1_2 / T_4_1_3 instead of by ratio_.
            // Multiplication runs before division, so a group of 1000 with 30 and 365 gives 30000
            // / 365, about 82.19, before rounding. A zero T_4_1_3 gives 0 without dividing.
            decimal A_b_i_ = D["M02000_T_4_1_3"].C == 0 ? 0 : Utility.RoundDown((D["M02000_T_2_2_3"].C + D["M02000_T_2_2_5"].C + D["M02000_T_2_2_7"].C) * D["M02000_T_4_1_2"].C / D["M02000_T_4_1_3"].C, 0);
            decimal A_b_i_k_ = D["M02000_T_4_1_3"].C == 0 ? 0 : Utility.RoundDown((D["M02000_T_2_2_4"].C + D["M02000_T_2_2_6"].C + D["M02000_T_2_2_8"].C) * D["M02000_T_4_1_2"].C / D["M02000_T_4_1_3"].C, 0);
            decimal A_b_i_k_8_6_ = D["M02000_T_4_1_3"].C == 0 ? 0 : Utility.RoundDown((D["M02000_T_2_2_10"].C + D["M02000_T_2_2_11"].C + D["M02000_T_2_2_12"].C + D["M02000_T_5_2_2"].C) * D["M02000_T_4_1_2"].C / D["M02000_T_4_1_3"].C, 0);

            // T_4_1_4 is 0 whenever T_4_1_2 or T_4_1_3 is 0, which includes every call where
            // T_4_1_1 is not 1; otherwise it is row 1 plus row 2 scaled by T_4_1_2 / T_4_1_3.
            D["M02000_T_4_1_4"].C = D["M02000_T_4_1_2"].C * D["M02000_T_4_1_3"].C == 0 ? 0 : (
                A_s_i_ + A_b_i_ + A_b_i_k_ + A_b_i_k_8_6_
                );

        }

        /// <summary>
        /// フィールド属性の変更
        /// </summary>
        /// <param name="Item_">項目Ｉｔｅｍ</param>
        /// <param name="Value_">フィールド属性</param>
        private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_) {
            // A cell already in Modify keeps that state only when Leave is requested; any other
            // requested state, Protect or Input included, replaces Modify, and a cell in any other
            // state is always overwritten.
            if (Item_.A == FieldAttribute.Modify && Value_ == FieldAttribute.Leave) {
                return;
            }
            Item_.A = Value_;
        }
    }
}
