/*
 * Runs the form calculations end to end. Each test writes chosen fields of a new DataManager
 * through the Calculate helper, runs CalculateMain.AllExecute once over the whole data set, and
 * asserts on fields that other forms derive from those inputs. Fields are reached by string key
 * through the DataManager indexer and read or written as C, I, S or A. Every test builds its own
 * DataManager, so tests share no state. The worksheet-row test adds a row after calculating, so it
 * calls AllExecute a second time itself.
 */
using System;
using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Shohi31;
using Xunit;

namespace Shohi31.Tests
{
    /// <summary>Each form's calculation, run through CalculateMain on a data set holding chosen inputs.</summary>
    public class CalculationTests
    {
        /// <summary>
        /// Writes the inputs before the single AllExecute pass, so assertions see values after one
        /// full calculation; an input the calculation overwrites, like the one checked in
        /// SimplifiedScheduleKeepsAnAmountTheUserTyped, shows the computed value.
        /// </summary>
        private static DataManager Calculate(Action<DataManager> inputs)
        {
            var dm = new DataManager();
            inputs(dm);
            CalculateMain.AllExecute(dm, EventArgs.Empty);
            return dm;
        }

        [Fact]
        public void BasicInformationGivesKindEraAndNames()
        {
            DataManager dm = Calculate(d =>
            {
                d["K01000_T_1_1_14"].C = 1;
                d["K01000_T_1_1_28"].C = 0;
                // The era is written out in full as 令和 here but given as 令 in the next test; both
                // are expected to give era number 5.
                d["K01000_T_1_1_60"].S = "令和";
                d["K01000_T_1_1_9"].S = "山田商事";
                d["K01000_T_1_1_12"].S = "山田太郎";
            });
            Assert.Equal(2, dm["X_SHINKOKUKBNkubunCD"].I);
            Assert.Equal(5, dm["X_KAZEIKIKANFROMera"].I);
            Assert.Equal("法    人    番    号", dm["K01000_T_1_1_41"].S);
            Assert.Equal("山田商事", dm["X_NOZEISHANM"].S);
            Assert.Equal(FieldAttribute.Protected, dm["K01000_T_1_1_29"].A);
        }

        [Fact]
        public void ReiwaPeriodGivesTheNextPeriodAndTheWorksheetEra()
        {
            // 令2/3/1–令3/2/28: the next period 令3/3/1–令4/2/28 (2022 is no leap year); the worksheets take era 5.
            DataManager dm = Calculate(d =>
            {
                d["K01000_T_1_1_31"].C = 1;
                d["K01000_T_1_1_60"].S = "令";
                d["K01000_T_1_1_61"].S = "令";
                d["X_KAZEIKIKANFROMyy"].C = 2;
                d["X_KAZEIKIKANFROMmm"].C = 3;
                d["X_KAZEIKIKANFROMdd"].C = 1;
                d["X_KAZEIKIKANTOyy"].C = 3;
                d["X_KAZEIKIKANTOmm"].C = 2;
                d["X_KAZEIKIKANTOdd"].C = 28;
            });
            // The next period's era is expected to be copied from K01000_T_1_1_61, as the Heisei
            // test below also shows with 平.
            Assert.Equal("令", dm["K01000_T_2_1_61"].S);
            // Fields _4, _5 and _6 of page 2 hold the next period's year, month and day, compared
            // in that order.
            Assert.Equal(new[] { 4, 2, 28 }, new[] { "4", "5", "6" }.Select(n => dm["K01000_T_2_1_" + n].I));
            Assert.Equal(5, dm["M21000_T_3_1_1"].I);
        }

        [Fact]
        public void MonthlyPeriodEndingInMarchOfHeisei31GivesTheNextPeriodInHeisei31()
        {
            // 平31/3/31, monthly: the next period ends in April of 平成31, not in a 平成 year 1.
            DataManager dm = Calculate(d =>
            {
                d["K01000_T_1_1_32"].S = "一月ごと";
                d["K01000_T_1_1_61"].S = "平";
                d["X_KAZEIKIKANTOyy"].C = 31;
                d["X_KAZEIKIKANTOmm"].C = 3;
                d["X_KAZEIKIKANTOdd"].C = 31;
            });
            Assert.Equal("平", dm["K01000_T_2_1_61"].S);
            // April has 30 days, so the end day is expected to be 30 rather than the 31 that was
            // entered.
            Assert.Equal(new[] { 31, 4, 30 }, new[] { "4", "5", "6" }.Select(n => dm["K01000_T_2_1_" + n].I));
        }

        [Fact]
        public void InterimReturnByPriorActualRunsKyoteiAndS03000()
        {
            DataManager dm = Calculate(d =>
            {
                // The kind code is set directly and is expected to be unchanged afterwards, so the
                // calculation must keep a kind that was chosen this way.
                d["X_SHINKOKUKBNkubunCD"].C = 27;
                d["K01000_T_1_1_65"].S = "令和";
                d["K01000_T_1_1_66"].S = "令和";
                d["K01000_T_3_1_2"].C = 1;
                d["K01000_T_3_1_3"].C = 4;
                d["K01000_T_3_1_4"].C = 1;
                d["K01000_T_3_1_6"].C = 2;
                d["K01000_T_3_1_7"].C = 3;
                d["K01000_T_3_1_8"].C = 31;
                // 1/4/1 to 2/3/31 spans twelve months, matching the 12 expected in _9. The
                // 1,500,000 expected on S03000 equals 6,000,000 × 3 / 12, using the asserted 3 and
                // 12.
                d["K01000_T_3_1_10"].C = 6000000;
            });
            Assert.Equal(27, dm["X_SHINKOKUKBNkubunCD"].I);
            Assert.Equal(12, dm["K01000_T_3_1_9"].I);
            Assert.Equal(3, dm["K01000_T_3_1_11"].I);
            Assert.Equal(3, dm["K01000_T_3_1_12"].I);
            Assert.Equal(1500000M, dm["S03000_T_1_1_20"].C);
        }

        [Fact]
        public void WorksheetsTakeTaxOfficeAndClientName()
        {
            DataManager dm = Calculate(d =>
            {
                d["K01000_T_1_1_9"].S = "山田商事";
                d["K01000_T_1_1_12"].S = "山田太郎";
                d["X_ZEIMUSHOzeimushoNM"].S = "麹町";
                d["KZTMP1_T_1_1_29"].S = "消　費　税";
            });
            // The office name is expected with 税務署長 appended, and the two names are joined by a
            // full-width space.
            Assert.Equal("麹町税務署長", dm["KZTMP1_T_1_1_39"].S);
            Assert.Equal("山田商事　山田太郎", dm["KZTMP1_T_1_1_30"].S);
        }

        [Fact]
        public void ReturnTakesItsTaxThroughTheWorksheets()
        {
            // M11000 1,080,000 / 1.08 = 1,000,000 → M01000 (tax-exclusive by default) → S01500 → S01000 × 6.3%.
            DataManager dm = Calculate(d =>
            {
                d["K01000_T_1_1_27"].C = 1;
                d["K01000_T_1_1_39"].C = 1;
                d["M11000_T_1_1_3"].C = 1080000;
            });
            // M01000 and S01500 are both expected to hold exactly 1,000,000, so nothing is rounded
            // between those two steps.
            Assert.Equal(1000000M, dm["M01000_T_2_1_6"].C);
            Assert.Equal(1000000M, dm["S01500_T_1_1_1"].C);
            Assert.Equal(63000M, dm["S01000_T_1_1_2"].C);
        }

        [Fact]
        public void OldRateAmountsTypedOnTheWorksheetsAreKeptUnlessTheFlagLocksThem()
        {
            // With K01000_T_1_1_27 0 the old-rate cells take input; S02000/S33000 hold no ratio, so the totals are plain sums.
            DataManager dm = Calculate(d =>
            {
                d["M02000_T_2_1_1"].C = 10300;
                d["M03000_T_2_1_1"].C = 1030;
                d["M03001_T_2_1_1"].C = 1030;
            });
            Assert.Equal(300M, dm["M02000_T_2_1_3"].C);
            Assert.Equal(1030M, dm["M03000_T_2_1_11"].C);
            Assert.Equal(1030M, dm["M03001_T_2_1_31"].C);

            // This is a separate run with K01000_T_1_1_27 set to 1; the same typed 1,030 is
            // expected to be discarded, giving 0.
            DataManager locked = Calculate(d =>
            {
                d["K01000_T_1_1_27"].C = 1;
                d["M03000_T_2_1_1"].C = 1030;
            });
            Assert.Equal(0M, locked["M03000_T_2_1_11"].C);
        }

        [Fact]
        public void RefundAccountTypedOnTheReturnsIsKeptAndCoded()
        {
            DataManager dm = Calculate(d =>
            {
                // The bank name and type are written on each of the three returns. The name is
                // expected to survive the calculation on all three.
                foreach (string form in new[] { "S01000", "S31000", "S33000" })
                {
                    d[form + "_T_6_1_2"].S = "みずほ";
                    d[form + "_T_6_1_3"].S = "銀行";
                }
            });
            Assert.Equal(new[] { "みずほ", "みずほ", "みずほ" }, new[] { "S01000", "S31000", "S33000" }.Select(f => dm[f + "_T_6_1_2"].S));
            // The code is read as a number on S01000 and as the string "1" on S33000; both forms
            // are expected to hold the same code.
            Assert.Equal(1, dm["S01000_T_6_1_4"].I);
            Assert.Equal("1", dm["S33000_T_6_1_4"].S);
        }

        [Fact]
        public void GeneralScheduleRatioAndZeroDenominator()
        {
            // With nothing entered, the ratio is expected to be 0, so a zero denominator must not
            // throw.
            DataManager empty = Calculate(d => { });
            Assert.Equal(0M, empty["H02200_T_1_3_8"].C);

            DataManager dm = Calculate(d =>
            {
                d["H02200_T_1_3_3"].C = 900;
                d["H02200_T_1_3_6"].C = 100;
            });
            // 900 + 100 gives 1,000 in _7, and _8 is expected to be 90, that is, 900 of 1,000 as a
            // percentage.
            Assert.Equal(1000M, dm["H02200_T_1_3_7"].C);
            Assert.Equal(90M, dm["H02200_T_1_3_8"].C);
        }

        [Fact]
        public void SimplifiedScheduleKeepsAnAmountTheUserTyped()
        {
            DataManager dm = Calculate(d =>
            {
                d["H04100_T_1_2_1"].C = 1234567;
                // The 赤 attribute keeps the typed amount from being recalculated. The amount is
                // expected to keep only its thousands: 1,234,567 gives 1,234,000.
                d["H04100_T_1_2_1"].A = FieldAttribute.赤;
            });
            Assert.Equal(1234000M, dm["H04100_T_1_2_1"].C);
            Assert.Equal(77001M, dm["H04100_T_1_2_2"].C);

            // Without the attribute, the same entry is expected to be recomputed to 0.
            DataManager computed = Calculate(d => d["H04100_T_1_2_1"].C = 1234567);
            Assert.Equal(0M, computed["H04100_T_1_2_1"].C);
        }

        [Fact]
        public void ReferenceWorksheetRowsAreCalculated()
        {
            DataManager dm = Calculate(d => { });
            // The row goes into the table M003811 of dm.T after the first pass has run. That is
            // why AllExecute is called again: its columns and the page totals must be filled.
            DataTable rows = dm.T.Tables["M003811"];
            DataRow row = rows.NewRow();
            row["VIEWIDX"] = 1;
            row["C1"] = 10800M;
            row["C3"] = 120M;
            row["C4"] = 30M;
            // 令和 in C12 is expected to give 5 in C11, the same era number as on the other forms.
            row["C12"] = "令和";
            rows.Rows.Add(row);
            CalculateMain.AllExecute(dm, EventArgs.Empty);
            Assert.Equal(25M, Convert.ToDecimal(row["C5"]));
            Assert.Equal(2500M, Convert.ToDecimal(row["C6"]));
            Assert.Equal(5, Convert.ToInt32(row["C11"]));
            Assert.Equal(2500M, dm["M00381_T_2_1_6"].C);
            Assert.Equal(7363M, dm["M00381_T_2_1_7"].C);
        }

        [Fact]
        public void NotificationTakesEraNumberAndSubmitterCode()
        {
            DataManager dm = Calculate(d =>
            {
                d["T06000_T_1_1_2"].C = 1;
                // 平成 in _22 is expected to give 4 in _5, one below the 5 that 令和 gives in the
                // tests above.
                d["T06000_T_1_1_22"].S = "平成";
            });
            Assert.Equal(5, dm["T06000_T_1_1_1"].I);
            Assert.Equal(4, dm["T06000_T_1_1_5"].I);
        }

        [Fact]
        public void EFilingFormsTakeNameAndTaxOffice()
        {
            DataManager dm = Calculate(d =>
            {
                d["K01000_T_1_1_9"].S = "山田商事";
                d["X_ZEIMUSHOzeimushoNM"].S = "麹町";
            });
            // The e-filing forms are expected to take the same name and office text as the
            // worksheets, with 税務署長 appended to the office.
            Assert.Equal("山田商事", dm["DKIHON_T_1_1_1"].S);
            Assert.Equal("麹町税務署長", dm["DSOUFU_T_1_1_5"].S);
        }
    }
}
