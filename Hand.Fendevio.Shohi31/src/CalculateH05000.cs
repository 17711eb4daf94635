/*
 * Computes a set of H05000 fields in the shared DataManager from values already stored under
 * S02000 and M03000 keys, writing each result back through D[...].C. Calculate first sets the
 * attribute of six fields through SetFieldAttribute. It then derives a base amount and decides
 * whether exactly one of six sales categories is positive, and that flag either zeroes or fills
 * the per-category amounts, ratios and scaled differences. From these it computes a weighted
 * amount, an amount for the first category whose ratio reaches 75, and fifteen amounts for
 * qualifying category pairs, then keeps the largest. Order matters: each section reads fields
 * written by the sections above it in the same call.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
	public class CalculateH05000 : ICalculate
	{
        #region ICalculate メンバ

        /// <summary>
        /// Returns the same prefix as every key this class writes.
        /// </summary>
        public string FormName { get { return "H05000"; } }
        /// <summary>
        /// Runs top to bottom with no early exit, so every H05000 field it touches is rewritten on
        /// each call. The eventArgs_ parameter is not read.
        /// </summary>
        public void Calculate(DataManager D, System.EventArgs eventArgs_)
        {
            // Scratch value reused by the weighted section and by each pair section; each use
            // assigns it fresh before reading it, so no value carries from one section to the
            // next.
            decimal Work = 0;

            // A value of exactly 1 in S02000_T_3_1_5 asks for Const on the six H05000_T_3_6_x
            // fields; any other value, including 0, gives them NotNull instead.
            if (D["S02000_T_3_1_5"].C == 1)
            {
                // SetFieldAttribute skips Const for a field that is currently ReadOnly, so such a
                // field keeps ReadOnly in this branch.
                this.SetFieldAttribute(D["H05000_T_3_6_2"], FieldAttribute.Const);
                this.SetFieldAttribute(D["H05000_T_3_6_3"], FieldAttribute.Const);
                this.SetFieldAttribute(D["H05000_T_3_6_4"], FieldAttribute.Const);
                this.SetFieldAttribute(D["H05000_T_3_6_5"], FieldAttribute.Const);
                this.SetFieldAttribute(D["H05000_T_3_6_6"], FieldAttribute.Const);
                this.SetFieldAttribute(D["H05000_T_3_6_7"], FieldAttribute.Const);
            }
            else
            {
                // NotNull is written unconditionally, so a field that was ReadOnly loses that
                // attribute when this branch runs.
                this.SetFieldAttribute(D["H05000_T_3_6_2"], FieldAttribute.NotNull);
                this.SetFieldAttribute(D["H05000_T_3_6_3"], FieldAttribute.NotNull);
                this.SetFieldAttribute(D["H05000_T_3_6_4"], FieldAttribute.NotNull);
                this.SetFieldAttribute(D["H05000_T_3_6_5"], FieldAttribute.NotNull);
                this.SetFieldAttribute(D["H05000_T_3_6_6"], FieldAttribute.NotNull);
                this.SetFieldAttribute(D["H05000_T_3_6_7"], FieldAttribute.NotNull);
            }
            // The three S02000 values are copied first because the base amount below reads the
            // H05000 copies, not the S02000 originals.
            D["H05000_T_1_2_1"].C = D["S02000_T_1_1_2"].C;
            D["H05000_T_1_2_2"].C = D["S02000_T_1_1_3"].C;
            D["H05000_T_1_2_3"].C = D["S02000_T_1_1_5"].C;
            // Base amount used by every result section below: (1_2_1 + 1_2_2) - 1_2_3, passed
            // through Utility.NegativeToZero. Example: 500 + 300 - 200 = 600.
            D["H05000_T_1_2_4"].C = Utility.NegativeToZero((D["H05000_T_1_2_1"].C + D["H05000_T_1_2_2"].C) - D["H05000_T_1_2_3"].C);
            
            decimal sales1 = Utility.NegativeToZero(D["M03000_T_2_3_13"].C);
            decimal sales2 = Utility.NegativeToZero(D["M03000_T_2_3_14"].C);
            decimal sales3 = Utility.NegativeToZero(D["M03000_T_2_3_15"].C);
            decimal sales4 = Utility.NegativeToZero(D["M03000_T_2_3_16"].C);
            decimal sales5 = Utility.NegativeToZero(D["M03000_T_2_3_17"].C);
            decimal sales6 = Utility.NegativeToZero(D["M03000_T_2_3_21"].C);
            // True only when exactly one of the six category amounts is positive. It controls
            // whether nearly every section below writes zeros.
            bool singleCategory = false;
            // Both index fields are reset here because the branches below only write them on
            // success; without the reset, a value from an earlier call would survive.
            D["H05000_T_2_1_1"].C = 0;
            D["H05000_T_2_1_2"].C = 0;
            // The first positive category in the order 1 to 6 picks the branch, and the inner test
            // then requires all the others to be non-positive. If two categories are positive, the
            // earlier branch is entered, its inner test fails, and 1_2_5 becomes 0.
            if (sales1 > 0)
            {
                if ((sales2 <= 0) && (sales3 <= 0) && (sales4 <= 0) && (sales5 <= 0) && (sales6 <= 0))
                {
                    // Category 1 alone uses rate 0.9, and each later category's rate is 0.1 lower,
                    // down to 0.4 for category 6. Example: base 600 gives 540 before
                    // Utility.RoundDown with 0 digits.
                    D["H05000_T_1_2_5"].C = Utility.RoundDown(D["H05000_T_1_2_4"].C * 0.9m, 0);
                    singleCategory = true;
                    // Records which single category was found, numbered 1 to 6. It stays 0 when no
                    // category qualifies.
                    D["H05000_T_2_1_1"].C = 1;
                }
                else
                {
                    D["H05000_T_1_2_5"].C = 0;
                }
            }
            else if (sales2 > 0)
            {
                if ((sales1 <= 0) && (sales3 <= 0) && (sales4 <= 0) && (sales5 <= 0) && (sales6 <= 0))
                {
                    // Example: sales1 = 0, sales2 = 1000, all others 0, base 600; the result is
                    // 600 * 0.8 = 480 and index 2.
                    D["H05000_T_1_2_5"].C = Utility.RoundDown(D["H05000_T_1_2_4"].C * 0.8m, 0);
                    singleCategory = true;
                    D["H05000_T_2_1_1"].C = 2;
                }
                else
                {
                    D["H05000_T_1_2_5"].C = 0;
                }
            }
            else if (sales3 > 0)
            {
                if ((sales1 <= 0) && (sales2 <= 0) && (sales4 <= 0) && (sales5 <= 0) && (sales6 <= 0))
                {
                    D["H05000_T_1_2_5"].C = Utility.RoundDown(D["H05000_T_1_2_4"].C * 0.7m, 0);
                    singleCategory = true;
                    D["H05000_T_2_1_1"].C = 3;
                }
                else
                {
                    D["H05000_T_1_2_5"].C = 0;
                }
            }
            else if (sales4 > 0)
            {
                if ((sales1 <= 0) && (sales2 <= 0) && (sales3 <= 0) && (sales5 <= 0) && (sales6 <= 0))
                {
                    D["H05000_T_1_2_5"].C = Utility.RoundDown(D["H05000_T_1_2_4"].C * 0.6m, 0);
                    singleCategory = true;
                    D["H05000_T_2_1_1"].C = 4;
                }
                else
                {
                    D["H05000_T_1_2_5"].C = 0;
                }
            }
            else if (sales5 > 0)
            {
                if ((sales1 <= 0) && (sales2 <= 0) && (sales3 <= 0) && (sales4 <= 0) && (sales6 <= 0))
                {
                    D["H05000_T_1_2_5"].C = Utility.RoundDown(D["H05000_T_1_2_4"].C * 0.5m, 0);
                    singleCategory = true;
                    D["H05000_T_2_1_1"].C = 5;
                }
                else
                {
                    D["H05000_T_1_2_5"].C = 0;
                }
            }
            else if (sales6 > 0)
            {
                if ((sales1 <= 0) && (sales2 <= 0) && (sales3 <= 0) && (sales4 <= 0) && (sales5 <= 0))
                {
                    D["H05000_T_1_2_5"].C = Utility.RoundDown(D["H05000_T_1_2_4"].C * 0.4m, 0);
                    singleCategory = true;
                    D["H05000_T_2_1_1"].C = 6;
                }
                else
                {
                    D["H05000_T_1_2_5"].C = 0;
                }
            }
            else
            {
                // Reached when none of the six amounts is positive. singleCategory stays false, so
                // the multi-category sections below still run, using zero amounts.
                D["H05000_T_1_2_5"].C = 0;
            }
            // In the single-category case all six per-category amounts and the total are zeroed,
            // which makes every ratio, difference and pair result below come out 0.
            D["H05000_T_3_3_2"].C = singleCategory ? 0 : sales1;
            D["H05000_T_3_3_3"].C = singleCategory ? 0 : sales2;
            D["H05000_T_3_3_4"].C = singleCategory ? 0 : sales3;
            D["H05000_T_3_3_5"].C = singleCategory ? 0 : sales4;
            D["H05000_T_3_3_6"].C = singleCategory ? 0 : sales5;
            D["H05000_T_3_3_7"].C = singleCategory ? 0 : sales6;
            // The total is read from its own field, M03000_T_2_3_18, not summed from the six
            // amounts, so the shares computed below need not add up to 100.
            D["H05000_T_3_3_1"].C = singleCategory ? 0 : Utility.NegativeToZero(D["M03000_T_2_3_18"].C);
            // Share of category 1 in the total, as a percentage, then Utility.RoundDown with -1
            // digits. It is 0 when the total is 0, which also avoids dividing by zero. Example:
            // 800 / 1000 * 100 = 80 before rounding.
            D["H05000_T_3_4_1"].C = (D["H05000_T_3_3_1"].C == 0) ? 0 : Utility.RoundDown(((D["H05000_T_3_3_2"].C / D["H05000_T_3_3_1"].C) * 100), -1);
            D["H05000_T_3_4_2"].C = (D["H05000_T_3_3_1"].C == 0) ? 0 : Utility.RoundDown(((D["H05000_T_3_3_3"].C / D["H05000_T_3_3_1"].C) * 100), -1);
            D["H05000_T_3_4_3"].C = (D["H05000_T_3_3_1"].C == 0) ? 0 : Utility.RoundDown(((D["H05000_T_3_3_4"].C / D["H05000_T_3_3_1"].C) * 100), -1);
            D["H05000_T_3_4_4"].C = (D["H05000_T_3_3_1"].C == 0) ? 0 : Utility.RoundDown(((D["H05000_T_3_3_5"].C / D["H05000_T_3_3_1"].C) * 100), -1);
            D["H05000_T_3_4_5"].C = (D["H05000_T_3_3_1"].C == 0) ? 0 : Utility.RoundDown(((D["H05000_T_3_3_6"].C / D["H05000_T_3_3_1"].C) * 100), -1);
            D["H05000_T_3_4_6"].C = (D["H05000_T_3_3_1"].C == 0) ? 0 : Utility.RoundDown(((D["H05000_T_3_3_7"].C / D["H05000_T_3_3_1"].C) * 100), -1);
            // Difference for category 1: the index-13 value under T_2_1 minus the same index under
            // T_2_2. Each term is scaled and rounded down separately, and the result goes through
            // Utility.NegativeToZero. The five blocks below repeat this for indices 14, 15, 16, 17
            // and 21.
            if (singleCategory)
            {
                D["H05000_T_3_6_2"].C = 0;
            }
            else if (D["M03000_T_1_1_1"].C == 0)
            {
                // When M03000_T_1_1_1 is 0, each term is multiplied by 6.3 and divided by 108.
                // Example: 10800 * 6.3 / 108 = 630.
                D["H05000_T_3_6_2"].C = Utility.NegativeToZero(
                Utility.RoundDown(D["M03000_T_2_1_13"].C * 6.3m / 108, 0) -
                Utility.RoundDown(D["M03000_T_2_2_13"].C * 6.3m / 108, 0));
            }
            else
            {
                // For any nonzero M03000_T_1_1_1, the factor is 0.063 instead. Example: 10800 *
                // 0.063 = 680.4 before rounding, so the two formulas give different results for
                // the same input.
                D["H05000_T_3_6_2"].C = Utility.NegativeToZero(
                Utility.RoundDown(D["M03000_T_2_1_13"].C * 0.063m, 0) -
                Utility.RoundDown(D["M03000_T_2_2_13"].C * 0.063m, 0));
            }
            if (singleCategory)
            {
                D["H05000_T_3_6_3"].C = 0;
            }
            else if (D["M03000_T_1_1_1"].C == 0)
            {
                D["H05000_T_3_6_3"].C = Utility.NegativeToZero(
                Utility.RoundDown(D["M03000_T_2_1_14"].C * 6.3m / 108, 0) -
                Utility.RoundDown(D["M03000_T_2_2_14"].C * 6.3m / 108, 0));
            }
            else
            {
                D["H05000_T_3_6_3"].C = Utility.NegativeToZero(
                Utility.RoundDown(D["M03000_T_2_1_14"].C * 0.063m, 0) -
                Utility.RoundDown(D["M03000_T_2_2_14"].C * 0.063m, 0));
            }
            if (singleCategory)
            {
                D["H05000_T_3_6_4"].C = 0;
            }
            else if (D["M03000_T_1_1_1"].C == 0)
            {
                D["H05000_T_3_6_4"].C = Utility.NegativeToZero(
                Utility.RoundDown(D["M03000_T_2_1_15"].C * 6.3m / 108, 0) -
                Utility.RoundDown(D["M03000_T_2_2_15"].C * 6.3m / 108, 0));
            }
            else
            {
                D["H05000_T_3_6_4"].C = Utility.NegativeToZero(
                Utility.RoundDown(D["M03000_T_2_1_15"].C * 0.063m, 0) -
                Utility.RoundDown(D["M03000_T_2_2_15"].C * 0.063m, 0));
            }
            if (singleCategory)
            {
                D["H05000_T_3_6_5"].C = 0;
            }
            else if (D["M03000_T_1_1_1"].C == 0)
            {
                D["H05000_T_3_6_5"].C = Utility.NegativeToZero(
                Utility.RoundDown(D["M03000_T_2_1_16"].C * 6.3m / 108, 0) -
                Utility.RoundDown(D["M03000_T_2_2_16"].C * 6.3m / 108, 0));
            }
            else
            {
                D["H05000_T_3_6_5"].C = Utility.NegativeToZero(
                Utility.RoundDown(D["M03000_T_2_1_16"].C * 0.063m, 0) -
                Utility.RoundDown(D["M03000_T_2_2_16"].C * 0.063m, 0));
            }
            if (singleCategory)
            {
                D["H05000_T_3_6_6"].C = 0;
            }
            else if (D["M03000_T_1_1_1"].C == 0)
            {
                D["H05000_T_3_6_6"].C = Utility.NegativeToZero(
                Utility.RoundDown(D["M03000_T_2_1_17"].C * 6.3m / 108, 0) -
                Utility.RoundDown(D["M03000_T_2_2_17"].C * 6.3m / 108, 0));
            }
            else
            {
                D["H05000_T_3_6_6"].C = Utility.NegativeToZero(
                Utility.RoundDown(D["M03000_T_2_1_17"].C * 0.063m, 0) -
                Utility.RoundDown(D["M03000_T_2_2_17"].C * 0.063m, 0));
            }
            // The sixth difference reads index 21, matching sales6, so each difference lines up
            // with its category's sales amount.
            if (singleCategory)
            {
                D["H05000_T_3_6_7"].C = 0;
            }
            else if (D["M03000_T_1_1_1"].C == 0)
            {
                D["H05000_T_3_6_7"].C = Utility.NegativeToZero(
                Utility.RoundDown(D["M03000_T_2_1_21"].C * 6.3m / 108, 0) -
                Utility.RoundDown(D["M03000_T_2_2_21"].C * 6.3m / 108, 0));
            }
            else
            {
                D["H05000_T_3_6_7"].C = Utility.NegativeToZero(
                Utility.RoundDown(D["M03000_T_2_1_21"].C * 0.063m, 0) -
                Utility.RoundDown(D["M03000_T_2_2_21"].C * 0.063m, 0));
            }
            // Sum of the six differences; it is the denominator of every proportional result
            // below.
            D["H05000_T_3_6_1"].C = ((((D["H05000_T_3_6_2"].C + D["H05000_T_3_6_3"].C) + D["H05000_T_3_6_4"].C) + D["H05000_T_3_6_5"].C) + D["H05000_T_3_6_6"].C) + D["H05000_T_3_6_7"].C;
            // Each difference is weighted by its category's rate, 0.9 down to 0.4, and rounded
            // down separately before summing. Example: 3_6_2 = 100 and 3_6_3 = 100 give 90 + 80 =
            // 170.
            Work = (((Utility.RoundDown(D["H05000_T_3_6_2"].C * 0.9m, 0) + Utility.RoundDown(D["H05000_T_3_6_3"].C * 0.8m, 0)) + Utility.RoundDown(D["H05000_T_3_6_4"].C * 0.7m, 0)) + Utility.RoundDown(D["H05000_T_3_6_5"].C * 0.6m, 0)) + Utility.RoundDown(D["H05000_T_3_6_6"].C * 0.5m, 0) + Utility.RoundDown(D["H05000_T_3_6_7"].C * 0.4m, 0);
            // This test guards the division below. In the single-category case all differences are
            // 0, so this branch writes 0 as well.
            if (D["H05000_T_3_6_1"].C != 0)
            {
                // Base amount scaled by weighted sum over plain sum. Example: base 600, Work 170,
                // total 200 gives 600 * 170 / 200 = 510.
                D["H05000_T_4_2_1"].C = !singleCategory ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_1"].C = 0;
            }
            // The categories are tested in order 1 to 6, and the first share of at least 75 wins.
            // Because the shares divide by a separate total, more than one can reach 75, and then
            // the earlier category is used.
            if (singleCategory)
            {
                D["H05000_T_4_2_2"].C = 0;
            }
            else if (D["H05000_T_3_4_1"].C >= 75)
            {
                D["H05000_T_4_2_2"].C = Utility.RoundDown(D["H05000_T_1_2_4"].C * 0.9m, 0);
                // Records the winning category's number. It stays at the 0 set near the top when
                // no share reaches 75.
                D["H05000_T_2_1_2"].C = 1;
            }
            else if (D["H05000_T_3_4_2"].C >= 75)
            {
                D["H05000_T_4_2_2"].C = Utility.RoundDown(D["H05000_T_1_2_4"].C * 0.8m, 0);
                D["H05000_T_2_1_2"].C = 2;
            }
            else if (D["H05000_T_3_4_3"].C >= 75)
            {
                D["H05000_T_4_2_2"].C = Utility.RoundDown(D["H05000_T_1_2_4"].C * 0.7m, 0);
                D["H05000_T_2_1_2"].C = 3;
            }
            else if (D["H05000_T_3_4_4"].C >= 75)
            {
                D["H05000_T_4_2_2"].C = Utility.RoundDown(D["H05000_T_1_2_4"].C * 0.6m, 0);
                D["H05000_T_2_1_2"].C = 4;
            }
            else if (D["H05000_T_3_4_5"].C >= 75)
            {
                D["H05000_T_4_2_2"].C = Utility.RoundDown(D["H05000_T_1_2_4"].C * 0.5m, 0);
                D["H05000_T_2_1_2"].C = 5;
            }
            else if (D["H05000_T_3_4_6"].C >= 75)
            {
                D["H05000_T_4_2_2"].C = Utility.RoundDown(D["H05000_T_1_2_4"].C * 0.4m, 0);
                D["H05000_T_2_1_2"].C = 6;
            }
            else
            {
                D["H05000_T_4_2_2"].C = 0;
            }
            // Pair test for categories 1 and 2. Both amounts and the total must be nonzero, their
            // combined share (a + b) / total must be at least 0.75 (a fraction here, not the
            // percentage used above, and not rounded), and at least one of the other four amounts
            // must be nonzero.
            if (singleCategory)
            {
                D["H05000_T_4_2_3"].C = 0;
            }
            else if (((((D["H05000_T_3_3_2"].C != 0) && (D["H05000_T_3_3_3"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_2"].C + D["H05000_T_3_3_3"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_4"].C != 0) || (D["H05000_T_3_3_5"].C != 0) || (D["H05000_T_3_3_6"].C != 0) || (D["H05000_T_3_3_7"].C != 0))))
            {
                // The first category of the pair keeps its own rate on its own difference, and the
                // rest of the total, including the other four categories, gets the second
                // category's rate. Example: 3_6_2 = 100 and total 300 give 90 + 200 * 0.8 = 250.
                Work = Utility.RoundDown(D["H05000_T_3_6_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_2"].C) * 0.8m, 0);
                // Continuing the example: base 600 gives 600 * 250 / 300 = 500. The nonzero check
                // repeats the division guard because the pair test does not look at 3_6_1.
                D["H05000_T_4_2_3"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_3"].C = 0;
            }
            if (singleCategory)
            {
                D["H05000_T_4_2_4"].C = 0;
            }
            else if (((((D["H05000_T_3_3_2"].C != 0) && (D["H05000_T_3_3_4"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_2"].C + D["H05000_T_3_3_4"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_3"].C != 0) || (D["H05000_T_3_3_5"].C != 0) || (D["H05000_T_3_3_6"].C != 0) || (D["H05000_T_3_3_7"].C != 0))))
            {
                Work = Utility.RoundDown(D["H05000_T_3_6_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_2"].C) * 0.7m, 0);
                D["H05000_T_4_2_4"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_4"].C = 0;
            }
            if (singleCategory)
            {
                D["H05000_T_4_2_5"].C = 0;
            }
            else if (((((D["H05000_T_3_3_2"].C != 0) && (D["H05000_T_3_3_5"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_2"].C + D["H05000_T_3_3_5"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_3"].C != 0) || (D["H05000_T_3_3_4"].C != 0) || (D["H05000_T_3_3_6"].C != 0) || (D["H05000_T_3_3_7"].C != 0))))
            {
                Work = Utility.RoundDown(D["H05000_T_3_6_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_2"].C) * 0.6m, 0);
                D["H05000_T_4_2_5"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_5"].C = 0;
            }
            if (singleCategory)
            {
                D["H05000_T_4_2_6"].C = 0;
            }
            else if (((((D["H05000_T_3_3_2"].C != 0) && (D["H05000_T_3_3_6"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_2"].C + D["H05000_T_3_3_6"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_3"].C != 0) || (D["H05000_T_3_3_4"].C != 0) || (D["H05000_T_3_3_5"].C != 0) || (D["H05000_T_3_3_7"].C != 0))))
            {
                Work = Utility.RoundDown(D["H05000_T_3_6_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_2"].C) * 0.5m, 0);
                D["H05000_T_4_2_6"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_6"].C = 0;
            }
            // The pair of categories 1 and 6 writes to field 14. Fields 14 to 18 hold the pairs
            // that include category 6, and field 13 is left for the maximum at the end.
            if (singleCategory)
            {
                D["H05000_T_4_2_14"].C = 0;
            }
            else if (((((D["H05000_T_3_3_2"].C != 0) && (D["H05000_T_3_3_7"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_2"].C + D["H05000_T_3_3_7"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_3"].C != 0) || (D["H05000_T_3_3_4"].C != 0) || (D["H05000_T_3_3_5"].C != 0) || (D["H05000_T_3_3_6"].C != 0))))
            {
                Work = Utility.RoundDown(D["H05000_T_3_6_2"].C * 0.9m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_2"].C) * 0.4m, 0);
                D["H05000_T_4_2_14"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_14"].C = 0;
            }
            // Pairs starting with category 2 use 0.8 for its own difference and the second
            // category's rate for the remainder, with the same three-part test as the pairs above.
            if (singleCategory)
            {
                D["H05000_T_4_2_7"].C = 0;
            }
            else if (((((D["H05000_T_3_3_3"].C != 0) && (D["H05000_T_3_3_4"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_3"].C + D["H05000_T_3_3_4"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_2"].C != 0) || (D["H05000_T_3_3_5"].C != 0) || (D["H05000_T_3_3_6"].C != 0) || (D["H05000_T_3_3_7"].C != 0))))
            {
                Work = Utility.RoundDown(D["H05000_T_3_6_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_3"].C) * 0.7m, 0);
                D["H05000_T_4_2_7"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_7"].C = 0;
            }
            if (singleCategory)
            {
                D["H05000_T_4_2_8"].C = 0;
            }
            else if (((((D["H05000_T_3_3_3"].C != 0) && (D["H05000_T_3_3_5"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_3"].C + D["H05000_T_3_3_5"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_2"].C != 0) || (D["H05000_T_3_3_4"].C != 0) || (D["H05000_T_3_3_6"].C != 0) || (D["H05000_T_3_3_7"].C != 0))))
            {
                Work = Utility.RoundDown(D["H05000_T_3_6_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_3"].C) * 0.6m, 0);
                D["H05000_T_4_2_8"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_8"].C = 0;
            }
            if (singleCategory)
            {
                D["H05000_T_4_2_9"].C = 0;
            }
            else if (((((D["H05000_T_3_3_3"].C != 0) && (D["H05000_T_3_3_6"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_3"].C + D["H05000_T_3_3_6"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_2"].C != 0) || (D["H05000_T_3_3_4"].C != 0) || (D["H05000_T_3_3_5"].C != 0) || (D["H05000_T_3_3_7"].C != 0))))
            {
                Work = Utility.RoundDown(D["H05000_T_3_6_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_3"].C) * 0.5m, 0);
                D["H05000_T_4_2_9"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_9"].C = 0;
            }
            if (singleCategory)
            {
                D["H05000_T_4_2_15"].C = 0;
            }
            else if (((((D["H05000_T_3_3_3"].C != 0) && (D["H05000_T_3_3_7"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_3"].C + D["H05000_T_3_3_7"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_2"].C != 0) || (D["H05000_T_3_3_4"].C != 0) || (D["H05000_T_3_3_5"].C != 0) || (D["H05000_T_3_3_6"].C != 0))))
            {
                Work = Utility.RoundDown(D["H05000_T_3_6_3"].C * 0.8m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_3"].C) * 0.4m, 0);
                D["H05000_T_4_2_15"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_15"].C = 0;
            }
            // Pairs starting with category 3 use its rate 0.7 for its own difference. The pair
            // with category 4 writes field 10 and the pair with category 5 writes field 11.
            if (singleCategory)
            {
                D["H05000_T_4_2_10"].C = 0;
            }
            else if (((((D["H05000_T_3_3_4"].C != 0) && (D["H05000_T_3_3_5"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_4"].C + D["H05000_T_3_3_5"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_2"].C != 0) || (D["H05000_T_3_3_3"].C != 0) || (D["H05000_T_3_3_6"].C != 0) || (D["H05000_T_3_3_7"].C != 0))))
            {
                Work = Utility.RoundDown(D["H05000_T_3_6_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_4"].C) * 0.6m, 0);
                D["H05000_T_4_2_10"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_10"].C = 0;
            }
            if (singleCategory)
            {
                D["H05000_T_4_2_11"].C = 0;
            }
            else if (((((D["H05000_T_3_3_4"].C != 0) && (D["H05000_T_3_3_6"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_4"].C + D["H05000_T_3_3_6"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_2"].C != 0) || (D["H05000_T_3_3_3"].C != 0) || (D["H05000_T_3_3_5"].C != 0) || (D["H05000_T_3_3_7"].C != 0))))
            {
                Work = Utility.RoundDown(D["H05000_T_3_6_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_4"].C) * 0.5m, 0);
                D["H05000_T_4_2_11"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_11"].C = 0;
            }
            if (singleCategory)
            {
                D["H05000_T_4_2_16"].C = 0;
            }
            else if (((((D["H05000_T_3_3_4"].C != 0) && (D["H05000_T_3_3_7"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_4"].C + D["H05000_T_3_3_7"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_2"].C != 0) || (D["H05000_T_3_3_3"].C != 0) || (D["H05000_T_3_3_5"].C != 0) || (D["H05000_T_3_3_6"].C != 0))))
            {
                Work = Utility.RoundDown(D["H05000_T_3_6_4"].C * 0.7m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_4"].C) * 0.4m, 0);
                D["H05000_T_4_2_16"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_16"].C = 0;
            }
            // The pair of categories 4 and 5 writes field 12, the last of the fields numbered
            // below 13.
            if (singleCategory)
            {
                D["H05000_T_4_2_12"].C = 0;
            }
            else if (((((D["H05000_T_3_3_5"].C != 0) && (D["H05000_T_3_3_6"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_5"].C + D["H05000_T_3_3_6"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_2"].C != 0) || (D["H05000_T_3_3_3"].C != 0) || (D["H05000_T_3_3_4"].C != 0) || (D["H05000_T_3_3_7"].C != 0))))
            {
                Work = Utility.RoundDown(D["H05000_T_3_6_5"].C * 0.6m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_5"].C) * 0.5m, 0);
                D["H05000_T_4_2_12"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_12"].C = 0;
            }
            if (singleCategory)
            {
                D["H05000_T_4_2_17"].C = 0;
            }
            else if (((((D["H05000_T_3_3_5"].C != 0) && (D["H05000_T_3_3_7"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_5"].C + D["H05000_T_3_3_7"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_2"].C != 0) || (D["H05000_T_3_3_3"].C != 0) || (D["H05000_T_3_3_4"].C != 0) || (D["H05000_T_3_3_6"].C != 0))))
            {
                Work = Utility.RoundDown(D["H05000_T_3_6_5"].C * 0.6m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_5"].C) * 0.4m, 0);
                D["H05000_T_4_2_17"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_17"].C = 0;
            }
            // Last pair, categories 5 and 6, written to field 18. Every possible pair of the six
            // categories has now been evaluated once.
            if (singleCategory)
            {
                D["H05000_T_4_2_18"].C = 0;
            }
            else if (((((D["H05000_T_3_3_6"].C != 0) && (D["H05000_T_3_3_7"].C != 0) && (D["H05000_T_3_3_1"].C != 0)) && (((D["H05000_T_3_3_6"].C + D["H05000_T_3_3_7"].C) / D["H05000_T_3_3_1"].C) >= 0.75m)) && ((D["H05000_T_3_3_2"].C != 0) || (D["H05000_T_3_3_3"].C != 0) || (D["H05000_T_3_3_4"].C != 0) || (D["H05000_T_3_3_5"].C != 0))))
            {
                Work = Utility.RoundDown(D["H05000_T_3_6_6"].C * 0.5m, 0) + Utility.RoundDown((D["H05000_T_3_6_1"].C - D["H05000_T_3_6_6"].C) * 0.4m, 0);
                D["H05000_T_4_2_18"].C = (D["H05000_T_3_6_1"].C != 0) ? Utility.RoundDown((D["H05000_T_1_2_4"].C * Work) / D["H05000_T_3_6_1"].C, 0) : 0;
            }
            else
            {
                D["H05000_T_4_2_18"].C = 0;
            }
            // Cleared before the loop because the loop also reads field 13 itself at i = 13. The
            // reset keeps a value from an earlier call out of the maximum, and because of it the
            // result is never below 0.
            D["H05000_T_4_2_13"].C = 0;
            // Takes the largest of fields 4_2_1 to 4_2_18, building each key by appending the
            // number. Changing the field numbering or adding a pair requires updating this upper
            // bound.
            for (int i = 1; i <= 18; i++)
            {
                D["H05000_T_4_2_13"].C = Math.Max(D["H05000_T_4_2_13"].C, D["H05000_T_4_2_" + Convert.ToString(i)].C);
            }
        }

        #endregion

        #region ユーティリティ

        /// <summary>
        /// Applies an attribute to one item. The only refusal is Const requested on an item that is
        /// currently ReadOnly; every other combination overwrites the existing attribute.
        /// </summary>
        private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_)
        {
            if ((Item_.A == FieldAttribute.ReadOnly) && (Value_ == FieldAttribute.Const))
            {
                return;
            }
            Item_.A = Value_;
        }

        #endregion
	}
}
