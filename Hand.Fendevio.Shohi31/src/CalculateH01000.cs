/*
 * Computes the H01000 sheet per rate column: the _1 fields use 3%, _2 fields 4%, _4 fields 6.3%,
 * and the _3 fields hold totals. It first sets which fields are editable, then writes values top
 * to bottom, with most lines reading fields written earlier in the same pass. The inputs come from
 * M01000 and H02200. K01000_T_1_1_39 switches between taking amounts straight from M01000 (value
 * 0) and using split amounts kept on this sheet (any other value). X_SHINKOKUKBNkubunCD decides
 * whether the final differences may stay negative.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Shohi31 {
	public class CalculateH01000 : Lambda.ICalculate {

		public string FormName { get { return "H01000"; } }

		public void Calculate(Lambda.DataManager D, EventArgs eventArgs_) {

			// 控除対象仕入税額等の計算の基礎となる消費税額
			if (D["S01000_T_3_1_5"].C == 1) {
				// When S01000_T_3_1_5 is 1, the tax-on-base fields become Readonly, which
				// SetFieldAttribute skips for fields already Disabled; otherwise they are set to
				// ReadOnlyEx unconditionally.
				this.SetFieldAttribute(D["H01000_T_1_1_3"], FieldAttribute.Readonly);
				this.SetFieldAttribute(D["H01000_T_1_2_3"], FieldAttribute.Readonly); 
				this.SetFieldAttribute(D["H01000_T_1_4_2"], FieldAttribute.Readonly);  
			} else {
				this.SetFieldAttribute(D["H01000_T_1_1_3"], FieldAttribute.ReadOnlyEx);
				this.SetFieldAttribute(D["H01000_T_1_2_3"], FieldAttribute.ReadOnlyEx);
				this.SetFieldAttribute(D["H01000_T_1_4_2"], FieldAttribute.ReadOnlyEx);
			}
			
			// K01000_T_1_1_39 equal to 0 makes the eight split fields editable; any other value
			// locks them Readonly. The same flag drives the value formulas below.
			if (D["K01000_T_1_1_39"].C == 0) {
				this.SetFieldAttribute(D["H01000_T_1_1_2"], FieldAttribute.ReadAndWrite);
				this.SetFieldAttribute(D["H01000_T_1_2_2"], FieldAttribute.ReadAndWrite);
				this.SetFieldAttribute(D["H01000_T_1_4_14"], FieldAttribute.ReadAndWrite);
				this.SetFieldAttribute(D["H01000_T_1_4_15"], FieldAttribute.ReadAndWrite);
				this.SetFieldAttribute(D["H01000_T_1_1_4"], FieldAttribute.ReadAndWrite);
				this.SetFieldAttribute(D["H01000_T_1_2_4"], FieldAttribute.ReadAndWrite);
				this.SetFieldAttribute(D["H01000_T_1_4_16"], FieldAttribute.ReadAndWrite);
				this.SetFieldAttribute(D["H01000_T_1_4_17"], FieldAttribute.ReadAndWrite);
			}
			else {
				this.SetFieldAttribute(D["H01000_T_1_1_2"], FieldAttribute.Readonly);
				this.SetFieldAttribute(D["H01000_T_1_2_2"], FieldAttribute.Readonly);
				this.SetFieldAttribute(D["H01000_T_1_4_14"], FieldAttribute.Readonly);
				this.SetFieldAttribute(D["H01000_T_1_4_15"], FieldAttribute.Readonly);
				this.SetFieldAttribute(D["H01000_T_1_1_4"], FieldAttribute.Readonly);
				this.SetFieldAttribute(D["H01000_T_1_2_4"], FieldAttribute.Readonly);
				this.SetFieldAttribute(D["H01000_T_1_4_16"], FieldAttribute.Readonly);
				this.SetFieldAttribute(D["H01000_T_1_4_17"], FieldAttribute.Readonly);
			}
			// 課税標準額
			D["H01000_T_1_1_2"].C = D["K01000_T_1_1_39"].C == 0 ? 0 : D["M01000_T_2_1_3"].C;
			D["H01000_T_1_2_2"].C = D["K01000_T_1_1_39"].C == 0 ? 0 : D["M01000_T_2_1_4"].C;
			D["H01000_T_1_4_14"].C = D["K01000_T_1_1_39"].C == 0 ? 0 : D["M01000_T_2_1_6"].C;
			// Total of the split bases; it is 0 whenever the flag is 0, since each addend is
			// forced to 0 just above.
			D["H01000_T_1_3_1"].C = D["H01000_T_1_1_2"].C + D["H01000_T_1_2_2"].C + D["H01000_T_1_4_14"].C;

			// Copied from M01000_T_4_1_1 whatever the flag, so only the 6.3% column has this
			// second base part.
			D["H01000_T_1_4_15"].C = D["M01000_T_4_1_1"].C;
			D["H01000_T_1_3_2"].C = D["H01000_T_1_4_15"].C;

			// With flag 0 the base comes straight from M01000; otherwise it is the split amount
			// written above, so this line must follow those assignments.
			D["H01000_T_1_1_1"].C = D["K01000_T_1_1_39"].C == 0 ? D["M01000_T_2_1_3"].C : D["H01000_T_1_1_2"].C;
			// SS receives Utility.RoundDown(base, 3) as text, while C keeps the unrounded base
			// that the sums and tax lines below use.
			D["H01000_T_1_1_1"].SS = Convert.ToString(Utility.RoundDown(D["H01000_T_1_1_1"].C, 3));

			D["H01000_T_1_2_1"].C = D["K01000_T_1_1_39"].C == 0 ? D["M01000_T_2_1_4"].C : D["H01000_T_1_2_2"].C;
			D["H01000_T_1_2_1"].SS = Convert.ToString(Utility.RoundDown(D["H01000_T_1_2_1"].C, 3));

			// With a nonzero flag, the 6.3% base adds both split parts; for example, 1,000,000
			// plus 200,000 gives 1,200,000.
			D["H01000_T_1_4_1"].C = D["K01000_T_1_1_39"].C == 0 ? D["M01000_T_2_1_6"].C : D["H01000_T_1_4_14"].C + D["H01000_T_1_4_15"].C;
			D["H01000_T_1_4_1"].SS = Convert.ToString(Utility.RoundDown(D["H01000_T_1_4_1"].C, 3));

			//  課税標準額（合計）
			D["H01000_T_1_3_3"].C = D["H01000_T_1_1_1"].C + D["H01000_T_1_2_1"].C + D["H01000_T_1_4_1"].C;
			//  課税標準額に対する消費税額
			D["H01000_T_1_1_3"].C = D["H01000_T_1_1_1"].C * 0.03m;
			D["H01000_T_1_2_3"].C = D["H01000_T_1_2_1"].C * 0.04m;
			// Tax on base is the rate times the unrounded C value, with no rounding here; for
			// example, 1,200,000 × 0.063 = 75,600.
			D["H01000_T_1_4_2"].C = D["H01000_T_1_4_1"].C * 0.063m;
			D["H01000_T_1_3_6"].C = D["H01000_T_1_1_3"].C + D["H01000_T_1_2_3"].C + D["H01000_T_1_4_2"].C;

			// The _5 lines add H02200 rows 15 and 16 per column, and the _6 lines copy row 14;
			// both feed the balance formulas further down.
			D["H01000_T_1_1_5"].C = D["H02200_T_1_1_15"].C + D["H02200_T_1_1_16"].C;  
			D["H01000_T_1_2_5"].C = D["H02200_T_1_2_15"].C + D["H02200_T_1_2_16"].C; 
			D["H01000_T_1_4_3"].C = D["H02200_T_1_4_15"].C + D["H02200_T_1_4_16"].C; 
			D["H01000_T_1_3_7"].C = D["H01000_T_1_1_5"].C + D["H01000_T_1_2_5"].C + D["H01000_T_1_4_3"].C;

			D["H01000_T_1_1_6"].C = D["H02200_T_1_1_14"].C; 
			D["H01000_T_1_2_6"].C = D["H02200_T_1_2_14"].C; 
			D["H01000_T_1_4_4"].C = D["H02200_T_1_4_14"].C; 
			D["H01000_T_1_3_8"].C = D["H01000_T_1_1_6"].C + D["H01000_T_1_2_6"].C + D["H01000_T_1_4_4"].C;

			// These taxes on the M01000 row 2_2 amounts are rounded down to 0 digits, and are 0
			// whenever the flag is 0.
			D["H01000_T_1_1_4"].C = D["K01000_T_1_1_39"].C == 0 ? 0 : Utility.RoundDown(D["M01000_T_2_2_3"].C * 0.03m, 0);
			D["H01000_T_1_2_4"].C = D["K01000_T_1_1_39"].C == 0 ? 0 : Utility.RoundDown(D["M01000_T_2_2_4"].C * 0.04m, 0);
			D["H01000_T_1_4_16"].C = D["K01000_T_1_1_39"].C == 0 ? 0 : Utility.RoundDown(D["M01000_T_2_2_6"].C * 0.063m, 0);
			D["H01000_T_1_3_4"].C = D["H01000_T_1_1_4"].C + D["H01000_T_1_2_4"].C + D["H01000_T_1_4_16"].C;

			// Computed regardless of the flag, like H01000_T_1_4_15 above.
			D["H01000_T_1_4_17"].C = Utility.RoundDown(D["M01000_T_4_2_1"].C * 0.063m, 0);
			D["H01000_T_1_3_5"].C = D["H01000_T_1_4_17"].C;

			// With flag 0, the same products are recomputed from M01000 instead of reading the
			// zeroed split fields. The 6.3% column adds 4_16 and 4_17 only under a nonzero flag.
			D["H01000_T_1_1_7"].C = D["K01000_T_1_1_39"].C == 0 ? Utility.RoundDown(D["M01000_T_2_2_3"].C * 0.03m, 0) : D["H01000_T_1_1_4"].C;
			D["H01000_T_1_2_7"].C = D["K01000_T_1_1_39"].C == 0 ? Utility.RoundDown(D["M01000_T_2_2_4"].C * 0.04m, 0) : D["H01000_T_1_2_4"].C;
			D["H01000_T_1_4_5"].C = D["K01000_T_1_1_39"].C == 0 ? Utility.RoundDown(D["M01000_T_2_2_6"].C * 0.063m, 0) : D["H01000_T_1_4_16"].C + D["H01000_T_1_4_17"].C;
			D["H01000_T_1_3_9"].C = D["H01000_T_1_1_7"].C + D["H01000_T_1_2_7"].C + D["H01000_T_1_4_5"].C;

			// H01000_T_1_1_8, _2_8 and _4_6 are only read in this method, so their values are set
			// outside it.
			D["H01000_T_1_3_10"].C = D["H01000_T_1_1_8"].C + D["H01000_T_1_2_8"].C + D["H01000_T_1_4_6"].C;

			D["H01000_T_1_1_9"].C = D["H01000_T_1_1_6"].C + D["H01000_T_1_1_7"].C + D["H01000_T_1_1_8"].C;
			D["H01000_T_1_2_9"].C = D["H01000_T_1_2_6"].C + D["H01000_T_1_2_7"].C + D["H01000_T_1_2_8"].C;
			D["H01000_T_1_4_7"].C = D["H01000_T_1_4_4"].C + D["H01000_T_1_4_5"].C + D["H01000_T_1_4_6"].C;
			D["H01000_T_1_3_11"].C = D["H01000_T_1_1_9"].C + D["H01000_T_1_2_9"].C + D["H01000_T_1_4_7"].C;

			// Excess of _9 over tax on base plus _5, floored at 0; the next block is the opposite
			// excess. For example, 80,000 against 75,600 plus 0 gives 4,400 here and 0 there.
			D["H01000_T_1_1_10"].C = Math.Max(D["H01000_T_1_1_9"].C - D["H01000_T_1_1_3"].C - D["H01000_T_1_1_5"].C, 0);
			D["H01000_T_1_2_10"].C = Math.Max(D["H01000_T_1_2_9"].C - D["H01000_T_1_2_3"].C - D["H01000_T_1_2_5"].C, 0);
			D["H01000_T_1_4_8"].C = Math.Max(D["H01000_T_1_4_7"].C - D["H01000_T_1_4_2"].C - D["H01000_T_1_4_3"].C, 0);
			D["H01000_T_1_3_12"].C = D["H01000_T_1_1_10"].C + D["H01000_T_1_2_10"].C + D["H01000_T_1_4_8"].C;

			D["H01000_T_1_1_11"].C = Math.Max(D["H01000_T_1_1_3"].C + D["H01000_T_1_1_5"].C - D["H01000_T_1_1_9"].C, 0);
			D["H01000_T_1_2_11"].C = Math.Max(D["H01000_T_1_2_3"].C + D["H01000_T_1_2_5"].C - D["H01000_T_1_2_9"].C, 0);
			D["H01000_T_1_4_9"].C = Math.Max(D["H01000_T_1_4_2"].C + D["H01000_T_1_4_3"].C - D["H01000_T_1_4_7"].C, 0);
			D["H01000_T_1_3_13"].C = D["H01000_T_1_1_11"].C + D["H01000_T_1_2_11"].C + D["H01000_T_1_4_9"].C;

			// For codes 1 and 3 the difference 13 − 12 is kept as it is, even if negative; any
			// other code passes it through Utility.NegativeToZero.
			D["H01000_T_1_3_14"].C = D["X_SHINKOKUKBNkubunCD"].I == 1 || D["X_SHINKOKUKBNkubunCD"].I == 3 ? D["H01000_T_1_3_13"].C - D["H01000_T_1_3_12"].C : Utility.NegativeToZero(D["H01000_T_1_3_13"].C - D["H01000_T_1_3_12"].C );

			// Only the 4% and 6.3% columns are copied into these rows; the 3% column is left out
			// of the totals 15 and 16.
			D["H01000_T_1_2_12"].C = D["H01000_T_1_2_10"].C;
			D["H01000_T_1_4_10"].C = D["H01000_T_1_4_8"].C;
			D["H01000_T_1_3_15"].C = D["H01000_T_1_2_12"].C + D["H01000_T_1_4_10"].C;
			D["H01000_T_1_2_13"].C = D["H01000_T_1_2_11"].C;
			D["H01000_T_1_4_11"].C = D["H01000_T_1_4_9"].C;
			D["H01000_T_1_3_16"].C = D["H01000_T_1_2_13"].C + D["H01000_T_1_4_11"].C;
			D["H01000_T_1_3_17"].C = D["X_SHINKOKUKBNkubunCD"].I == 1 || D["X_SHINKOKUKBNkubunCD"].I == 3 ? D["H01000_T_1_3_16"].C - D["H01000_T_1_3_15"].C : Utility.NegativeToZero(D["H01000_T_1_3_16"].C - D["H01000_T_1_3_15"].C);

			//  ×２５％
			D["H01000_T_1_2_14"].C = Utility.RoundDown(D["H01000_T_1_2_12"].C * 25 / 100,0);
			//  ×１７／６３
			D["H01000_T_1_4_12"].C = Utility.RoundDown(D["H01000_T_1_4_10"].C * 17 / 63, 0);
			// Each part multiplies before dividing in decimal and is rounded down to 0 digits
			// before the two are summed.
			D["H01000_T_1_3_18"].C = D["H01000_T_1_2_14"].C + D["H01000_T_1_4_12"].C;
			//  ×２５％
			D["H01000_T_1_2_15"].C = Utility.RoundDown(D["H01000_T_1_2_13"].C * 25 / 100, 0);
			//  ×１７／６３
			D["H01000_T_1_4_13"].C = Utility.RoundDown(D["H01000_T_1_4_11"].C * 17 / 63, 0);
			D["H01000_T_1_3_19"].C = D["H01000_T_1_2_15"].C + D["H01000_T_1_4_13"].C;
			// Same sign rule as the earlier differences: signed for codes 1 and 3, otherwise
			// NegativeToZero.
			D["H01000_T_1_3_20"].C = D["X_SHINKOKUKBNkubunCD"].I == 1 || D["X_SHINKOKUKBNkubunCD"].I == 3 ? D["H01000_T_1_3_19"].C - D["H01000_T_1_3_18"].C : Utility.NegativeToZero(D["H01000_T_1_3_19"].C - D["H01000_T_1_3_18"].C);
		}

		/// <summary>
		/// Assigns the attribute, except that a Disabled field is never moved to Readonly;
		/// ReadOnlyEx and ReadAndWrite still overwrite Disabled.
		/// </summary>
		private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_) {
			if ((Item_.A == FieldAttribute.Disabled && Value_ == FieldAttribute.Readonly)) {
				return;
			}
			Item_.A = Value_;
		}
	}
}
