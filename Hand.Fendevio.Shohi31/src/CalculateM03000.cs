/*
 * Recalculates the M03000 form from values held in the DataManager passed to Calculate. A call
 * runs in a fixed order: it sets field attributes from the K01000_T_1_1_27 flag, clears the entry
 * amounts when that flag is 1, then builds the row totals and the column 3 differences. Entry rows
 * fall into three groups: rows 1, 3, 5, 7, 9 and 19 are divided by 1.03, rows 2, 4, 6, 8, 10 and
 * 20 by 1.05, and rows 13-17 and 21 by 1.08, but only when M03000_T_1_1_1 is 0; otherwise amounts
 * are used as entered. Rows 11, 12 and 18 hold the group totals, and column 3 holds column 1 minus
 * column 2 for each of rows 1-21. The order matters because later steps read fields written
 * earlier in the same call.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
	/// <summary>
	/// Implements ICalculate: FormName gives the form key and Calculate does all the work, with
	/// SetFieldAttribute as its only helper.
	/// </summary>
	public class CalculateM03000 : ICalculate
	{
		/// <summary>
		/// Returns the constant key "M03000", the same prefix as every field this class writes.
		/// </summary>
		public string FormName
		{
			get
			{
				return "M03000";
			}
		}
		/// <summary>
		/// All reads and writes go through D; eventArgs_ is not read. Every derived field is
		/// overwritten on each call, so a second call with unchanged inputs yields the same totals
		/// and differences.
		/// </summary>
		public void Calculate(DataManager D, System.EventArgs eventArgs_)
		{
			// Runs before the calculations below that read M03000_T_1_1_1. When S02000_T_3_1_5 is
			// not 0, the SS value is left as it is.
			if (D["S02000_T_3_1_5"].C == 0)
			{
				D["M03000_T_1_1_1"].SS = "1";
			}

			// With the flag at 1, all 42 fields of columns 1-3 for rows 1-12, 19 and 20 get
			// G_NOHKIN. Neither branch touches the attributes of rows 13-18 and 21.
			if (D["K01000_T_1_1_27"].C == 1)
			{
				// Each attribute change goes through SetFieldAttribute rather than assigning A
				// directly, so that method's REMARKS rule applies to every field set here.
				SetFieldAttribute(D["M03000_T_2_1_1"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_1_3"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_1_5"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_1_7"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_1_9"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_1_19"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_1_11"], FieldAttribute.G_NOHKIN);

				SetFieldAttribute(D["M03000_T_2_2_1"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_2_3"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_2_5"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_2_7"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_2_9"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_2_19"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_2_11"], FieldAttribute.G_NOHKIN);

				SetFieldAttribute(D["M03000_T_2_3_1"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_3_3"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_3_5"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_3_7"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_3_9"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_3_19"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_3_11"], FieldAttribute.G_NOHKIN);

				SetFieldAttribute(D["M03000_T_2_1_2"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_1_4"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_1_6"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_1_8"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_1_10"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_1_20"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_1_12"], FieldAttribute.G_NOHKIN);

				SetFieldAttribute(D["M03000_T_2_2_2"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_2_4"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_2_6"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_2_8"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_2_10"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_2_20"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_2_12"], FieldAttribute.G_NOHKIN);

				SetFieldAttribute(D["M03000_T_2_3_2"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_3_4"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_3_6"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_3_8"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_3_10"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_3_20"], FieldAttribute.G_NOHKIN);
				SetFieldAttribute(D["M03000_T_2_3_12"], FieldAttribute.G_NOHKIN);
			}
			else
			{
				// With the flag not 1, the 24 entry fields of columns 1 and 2 become INPUTABLE.
				// The totals rows 11 and 12 of those columns and all of column 3 for the same rows
				// are hidden instead.
				SetFieldAttribute(D["M03000_T_2_1_1"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_1_3"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_1_5"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_1_7"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_1_9"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_1_19"], FieldAttribute.INPUTABLE);

				SetFieldAttribute(D["M03000_T_2_2_1"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_2_3"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_2_5"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_2_7"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_2_9"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_2_19"], FieldAttribute.INPUTABLE);

				SetFieldAttribute(D["M03000_T_2_1_2"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_1_4"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_1_6"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_1_8"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_1_10"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_1_20"], FieldAttribute.INPUTABLE);

				SetFieldAttribute(D["M03000_T_2_2_2"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_2_4"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_2_6"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_2_8"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_2_10"], FieldAttribute.INPUTABLE);
				SetFieldAttribute(D["M03000_T_2_2_20"], FieldAttribute.INPUTABLE);

				// These 18 HIDDEN requests skip any field whose attribute is currently REMARKS,
				// because SetFieldAttribute ignores a hide on such a field.
				SetFieldAttribute(D["M03000_T_2_1_11"], FieldAttribute.HIDDEN);
				SetFieldAttribute(D["M03000_T_2_2_11"], FieldAttribute.HIDDEN);

				SetFieldAttribute(D["M03000_T_2_3_1"], FieldAttribute.HIDDEN);
				SetFieldAttribute(D["M03000_T_2_3_3"], FieldAttribute.HIDDEN);
				SetFieldAttribute(D["M03000_T_2_3_5"], FieldAttribute.HIDDEN);
				SetFieldAttribute(D["M03000_T_2_3_7"], FieldAttribute.HIDDEN);
				SetFieldAttribute(D["M03000_T_2_3_9"], FieldAttribute.HIDDEN);
				SetFieldAttribute(D["M03000_T_2_3_19"], FieldAttribute.HIDDEN);
				SetFieldAttribute(D["M03000_T_2_3_11"], FieldAttribute.HIDDEN);

				SetFieldAttribute(D["M03000_T_2_1_12"], FieldAttribute.HIDDEN);
				SetFieldAttribute(D["M03000_T_2_2_12"], FieldAttribute.HIDDEN);

				SetFieldAttribute(D["M03000_T_2_3_2"], FieldAttribute.HIDDEN);
				SetFieldAttribute(D["M03000_T_2_3_4"], FieldAttribute.HIDDEN);
				SetFieldAttribute(D["M03000_T_2_3_6"], FieldAttribute.HIDDEN);
				SetFieldAttribute(D["M03000_T_2_3_8"], FieldAttribute.HIDDEN);
				SetFieldAttribute(D["M03000_T_2_3_10"], FieldAttribute.HIDDEN);
				SetFieldAttribute(D["M03000_T_2_3_20"], FieldAttribute.HIDDEN);
				SetFieldAttribute(D["M03000_T_2_3_12"], FieldAttribute.HIDDEN);
			}

			// Entry amounts in columns 1 and 2, rows 1-10 and 19-20, are reset to zero on every
			// pass when the K01000 flag is 1, where they are not inputable. Otherwise they keep
			// the entered values. Rows 13-17 and 21 are not cleared here and keep whatever value
			// they already hold.
			if (D["K01000_T_1_1_27"].C == 1)
			{
			// The 24 fields cleared here are the same ones made INPUTABLE in the other branch.
			// Their totals in rows 11 and 12 below are therefore 0 whenever the flag is 1.
			D["M03000_T_2_1_1"].C									= 0;
			D["M03000_T_2_1_3"].C									= 0;
			D["M03000_T_2_1_5"].C									= 0;
			D["M03000_T_2_1_7"].C									= 0;
			D["M03000_T_2_1_9"].C									= 0;
			D["M03000_T_2_1_19"].C									= 0;

			D["M03000_T_2_2_1"].C									= 0;
			D["M03000_T_2_2_3"].C									= 0;
			D["M03000_T_2_2_5"].C									= 0;
			D["M03000_T_2_2_7"].C									= 0;
			D["M03000_T_2_2_9"].C									= 0;
			D["M03000_T_2_2_19"].C									= 0;

			D["M03000_T_2_1_2"].C									= 0;
			D["M03000_T_2_1_4"].C									= 0;
			D["M03000_T_2_1_6"].C									= 0;
			D["M03000_T_2_1_8"].C									= 0;
			D["M03000_T_2_1_10"].C									= 0;
			D["M03000_T_2_1_20"].C									= 0;

			D["M03000_T_2_2_2"].C									= 0;
			D["M03000_T_2_2_4"].C									= 0;
			D["M03000_T_2_2_6"].C									= 0;
			D["M03000_T_2_2_8"].C									= 0;
			D["M03000_T_2_2_10"].C									= 0;
			D["M03000_T_2_2_20"].C									= 0;
			}

			// Column 1, row 11: the six odd-group entries are summed first, then divided and
			// rounded once. Example: row 1 = 1030 and the others 0; with M03000_T_1_1_1 at 0 the
			// result is RoundDown(1030 / 1.03, 0) = 1000, otherwise 1030.
			D["M03000_T_2_1_11"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown((D["M03000_T_2_1_1"].C + D["M03000_T_2_1_3"].C + D["M03000_T_2_1_5"].C + D["M03000_T_2_1_7"].C + D["M03000_T_2_1_9"].C + D["M03000_T_2_1_19"].C) / 1.03M, 0) :
																	  D["M03000_T_2_1_1"].C + D["M03000_T_2_1_3"].C + D["M03000_T_2_1_5"].C + D["M03000_T_2_1_7"].C + D["M03000_T_2_1_9"].C + D["M03000_T_2_1_19"].C;

			// Same pattern for the even-group rows with divisor 1.05. Example: a sum of 2100 gives
			// 2000 when M03000_T_1_1_1 is 0, or 2100 otherwise.
			D["M03000_T_2_1_12"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown((D["M03000_T_2_1_2"].C + D["M03000_T_2_1_4"].C + D["M03000_T_2_1_6"].C + D["M03000_T_2_1_8"].C + D["M03000_T_2_1_10"].C + D["M03000_T_2_1_20"].C) / 1.05M, 0) :
																	  D["M03000_T_2_1_2"].C + D["M03000_T_2_1_4"].C + D["M03000_T_2_1_6"].C + D["M03000_T_2_1_8"].C + D["M03000_T_2_1_10"].C + D["M03000_T_2_1_20"].C;

			// Row 18 totals rows 13-17 and 21 with divisor 1.08. Example: a sum of 1080 gives 1000
			// when M03000_T_1_1_1 is 0.
			D["M03000_T_2_1_18"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown((D["M03000_T_2_1_13"].C + D["M03000_T_2_1_14"].C + D["M03000_T_2_1_15"].C + D["M03000_T_2_1_16"].C + D["M03000_T_2_1_17"].C + D["M03000_T_2_1_21"].C) / 1.08M, 0) :
																	  D["M03000_T_2_1_13"].C + D["M03000_T_2_1_14"].C + D["M03000_T_2_1_15"].C + D["M03000_T_2_1_16"].C + D["M03000_T_2_1_17"].C + D["M03000_T_2_1_21"].C;

			// Column 2 totals mirror column 1: same rows, same divisors and the same
			// M03000_T_1_1_1 test.
			D["M03000_T_2_2_11"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown((D["M03000_T_2_2_1"].C + D["M03000_T_2_2_3"].C + D["M03000_T_2_2_5"].C + D["M03000_T_2_2_7"].C + D["M03000_T_2_2_9"].C + D["M03000_T_2_2_19"].C) / 1.03M, 0) :
																	  D["M03000_T_2_2_1"].C + D["M03000_T_2_2_3"].C + D["M03000_T_2_2_5"].C + D["M03000_T_2_2_7"].C + D["M03000_T_2_2_9"].C + D["M03000_T_2_2_19"].C;

			D["M03000_T_2_2_12"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown((D["M03000_T_2_2_2"].C + D["M03000_T_2_2_4"].C + D["M03000_T_2_2_6"].C + D["M03000_T_2_2_8"].C + D["M03000_T_2_2_10"].C + D["M03000_T_2_2_20"].C) / 1.05M, 0) :
																	  D["M03000_T_2_2_2"].C + D["M03000_T_2_2_4"].C + D["M03000_T_2_2_6"].C + D["M03000_T_2_2_8"].C + D["M03000_T_2_2_10"].C + D["M03000_T_2_2_20"].C;

			D["M03000_T_2_2_18"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown((D["M03000_T_2_2_13"].C + D["M03000_T_2_2_14"].C + D["M03000_T_2_2_15"].C + D["M03000_T_2_2_16"].C + D["M03000_T_2_2_17"].C + D["M03000_T_2_2_21"].C) / 1.08M, 0) :
																	  D["M03000_T_2_2_13"].C + D["M03000_T_2_2_14"].C + D["M03000_T_2_2_15"].C + D["M03000_T_2_2_16"].C + D["M03000_T_2_2_17"].C + D["M03000_T_2_2_21"].C;

			// Column 3 per row: each side is divided and rounded down separately before
			// subtracting, so the result is the difference of two rounded values. Example: column
			// 1 = 2060 and column 2 = 1030 give 2000 - 1000 = 1000 when M03000_T_1_1_1 is 0, or
			// 1030 otherwise.
			D["M03000_T_2_3_1"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_1"].C / 1.03M, 0) - Utility.RoundDown(D["M03000_T_2_2_1"].C / 1.03M, 0) :
																	  D["M03000_T_2_1_1"].C - D["M03000_T_2_2_1"].C;

			// Even rows use 1.05, matching the divisor of their row 12 total.
			D["M03000_T_2_3_2"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_2"].C / 1.05M, 0) - Utility.RoundDown(D["M03000_T_2_2_2"].C / 1.05M, 0) :
																	  D["M03000_T_2_1_2"].C - D["M03000_T_2_2_2"].C;

			// Rows 13-17 and 21 use 1.08, matching the divisor of their row 18 total. Their lines
			// sit between the 1.03 and 1.05 rows, but each line reads only columns 1 and 2, so
			// this order has no effect.
			D["M03000_T_2_3_13"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_13"].C / 1.08M, 0) - Utility.RoundDown(D["M03000_T_2_2_13"].C / 1.08M, 0) :
																	  D["M03000_T_2_1_13"].C - D["M03000_T_2_2_13"].C;

			D["M03000_T_2_3_3"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_3"].C / 1.03M, 0) - Utility.RoundDown(D["M03000_T_2_2_3"].C / 1.03M, 0) :
																	  D["M03000_T_2_1_3"].C - D["M03000_T_2_2_3"].C;

			D["M03000_T_2_3_4"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_4"].C / 1.05M, 0) - Utility.RoundDown(D["M03000_T_2_2_4"].C / 1.05M, 0) :
																	  D["M03000_T_2_1_4"].C - D["M03000_T_2_2_4"].C;

			D["M03000_T_2_3_14"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_14"].C / 1.08M, 0) - Utility.RoundDown(D["M03000_T_2_2_14"].C / 1.08M, 0) :
																	  D["M03000_T_2_1_14"].C - D["M03000_T_2_2_14"].C;

			D["M03000_T_2_3_5"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_5"].C / 1.03M, 0) - Utility.RoundDown(D["M03000_T_2_2_5"].C / 1.03M, 0) :
																	  D["M03000_T_2_1_5"].C - D["M03000_T_2_2_5"].C;

			D["M03000_T_2_3_6"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_6"].C / 1.05M, 0) - Utility.RoundDown(D["M03000_T_2_2_6"].C / 1.05M, 0) :
																	  D["M03000_T_2_1_6"].C - D["M03000_T_2_2_6"].C;

			D["M03000_T_2_3_15"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_15"].C / 1.08M, 0) - Utility.RoundDown(D["M03000_T_2_2_15"].C / 1.08M, 0) :
																	  D["M03000_T_2_1_15"].C - D["M03000_T_2_2_15"].C;

			D["M03000_T_2_3_7"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_7"].C / 1.03M, 0) - Utility.RoundDown(D["M03000_T_2_2_7"].C / 1.03M, 0) :
																	  D["M03000_T_2_1_7"].C - D["M03000_T_2_2_7"].C;

			D["M03000_T_2_3_8"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_8"].C / 1.05M, 0) - Utility.RoundDown(D["M03000_T_2_2_8"].C / 1.05M, 0) :
																	  D["M03000_T_2_1_8"].C - D["M03000_T_2_2_8"].C;

			D["M03000_T_2_3_16"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_16"].C / 1.08M, 0) - Utility.RoundDown(D["M03000_T_2_2_16"].C / 1.08M, 0) :
																	  D["M03000_T_2_1_16"].C - D["M03000_T_2_2_16"].C;

			D["M03000_T_2_3_9"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_9"].C / 1.03M, 0) - Utility.RoundDown(D["M03000_T_2_2_9"].C / 1.03M, 0) :
																	  D["M03000_T_2_1_9"].C - D["M03000_T_2_2_9"].C;

			D["M03000_T_2_3_10"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_10"].C / 1.05M, 0) - Utility.RoundDown(D["M03000_T_2_2_10"].C / 1.05M, 0) :
																	  D["M03000_T_2_1_10"].C - D["M03000_T_2_2_10"].C;

			D["M03000_T_2_3_17"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_17"].C / 1.08M, 0) - Utility.RoundDown(D["M03000_T_2_2_17"].C / 1.08M, 0) :
																	  D["M03000_T_2_1_17"].C - D["M03000_T_2_2_17"].C;

			// Rows 19 and 20 belong to the 1.03 and 1.05 groups respectively, like the odd and
			// even rows above, not to the 1.08 group.
			D["M03000_T_2_3_19"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_19"].C / 1.03M, 0) - Utility.RoundDown(D["M03000_T_2_2_19"].C / 1.03M, 0) :
																	  D["M03000_T_2_1_19"].C - D["M03000_T_2_2_19"].C;

			D["M03000_T_2_3_20"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_20"].C / 1.05M, 0) - Utility.RoundDown(D["M03000_T_2_2_20"].C / 1.05M, 0) :
																	  D["M03000_T_2_1_20"].C - D["M03000_T_2_2_20"].C;

			// Row 21 is the sixth member of the 1.08 group, alongside rows 13-17.
			D["M03000_T_2_3_21"].C									= D["M03000_T_1_1_1"].C == 0 ?
																	  Utility.RoundDown(D["M03000_T_2_1_21"].C / 1.08M, 0) - Utility.RoundDown(D["M03000_T_2_2_21"].C / 1.08M, 0) :
																	  D["M03000_T_2_1_21"].C - D["M03000_T_2_2_21"].C;

			// The column 3 totals come from the column 1 and column 2 totals, not from summing the
			// column 3 rows, so rounding is applied to each column's six-row sum. They need no
			// divisor because those totals were already divided when M03000_T_1_1_1 is 0. These
			// lines must stay after the column 1 and column 2 totals are computed.
			D["M03000_T_2_3_11"].C									= D["M03000_T_2_1_11"].C - D["M03000_T_2_2_11"].C;

			D["M03000_T_2_3_12"].C									= D["M03000_T_2_1_12"].C - D["M03000_T_2_2_12"].C;

			// Row 18 follows the same rule for the 1.08 group.
			D["M03000_T_2_3_18"].C									= D["M03000_T_2_1_18"].C - D["M03000_T_2_2_18"].C;
		}

		/// <summary>
		/// Assigns the attribute, except that a request to hide a field already marked REMARKS
		/// returns without a change, so the field stays REMARKS. Any other request, including
		/// G_NOHKIN or INPUTABLE on a REMARKS field, overwrites the attribute.
		/// </summary>
		private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_)
		{
			if (Item_.A == FieldAttribute.REMARKS && Value_ == FieldAttribute.HIDDEN)
			{
				return;
			}
			Item_.A													= Value_;
			return;
		}
	}
}
