/*
 * Checks the rules the calculations rest on: Utility's rounding and era helpers,
 * CalculateK01000.CalcEndDay, the field attributes and cross-form figures that
 * CalculateMain.AllExecute sets, recalculation on a change, and the selection of a form by its
 * data. Each test builds its own DataManager, so no state carries from one test to the next.
 */
using System;
using System.Collections.Generic;
using Hand.Fendevio.FendevioShared31;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Shohi31;
using Xunit;

namespace Shohi31.Tests
{
    /// <summary>The rules the calculations rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void RoundingModes()
        {
            // The second argument of RoundDown counts the digits cut off left of the point, and a
            // negative count keeps that many decimals: 1299 at 2 gives 1200, and 12.3456 at -2
            // gives 12.34.
            Assert.Equal(1234M, Utility.RoundDown(1234.99M, 0));
            Assert.Equal(1200M, Utility.RoundDown(1299M, 2));
            Assert.Equal(1000M, Utility.RoundDown(1999M, 3));
            Assert.Equal(12.34M, Utility.RoundDown(12.3456M, -2));
            // Cutting goes toward zero, so -1299 becomes -1200 and not -1300.
            Assert.Equal(-1200M, Utility.RoundDown(-1299M, 2));
            // RoundUp raises on any remainder: 1001 at 3 becomes 2000, and 4.01 at 0 becomes 5.
            Assert.Equal(2000M, Utility.RoundUp(1001M, 3));
            Assert.Equal(5M, Utility.RoundUp(4.01M, 0));
            // Round takes a half upward, so 1500 reaches 2000 while 1499 falls to 1000.
            Assert.Equal(2000M, Utility.Round(1500M, 3));
            Assert.Equal(1000M, Utility.Round(1499M, 3));
        }

        [Fact]
        public void EraNamesAndNumbers()
        {
            // GengoNo accepts a full era name or a one-letter code, and the empty string gives 0.
            Assert.Equal(5, Utility.GengoNo("令和"));
            Assert.Equal(4, Utility.GengoNo("H"));
            Assert.Equal(0, Utility.GengoNo(""));
            // The short form converts back to the same number and to the full name.
            Assert.Equal(5, Utility.GengoNo(Utility.GengoShortString(5)));
            Assert.Equal("平成", Utility.GengoFromShort(Utility.GengoShortString(4)));
            // The expected days, 29 and 28, show that the end of month 2 depends on the era and
            // year passed.
            Assert.Equal(29M, CalculateK01000.CalcEndDay(2, 2, "令"));
            Assert.Equal(28M, CalculateK01000.CalcEndDay(31, 2, "平"));
        }

        [Fact]
        public void AttributeFollowsTheKindOfReturn()
        {
            var dm = new DataManager();
            dm["X_SHINKOKUKBNkubunCD"].C = 1;
            // With X_SHINKOKUKBNkubunCD at 1, a full pass leaves S31000_T_1_1_10 as ZeroBlank.
            CalculateMain.AllExecute(dm, EventArgs.Empty);
            Assert.Equal(FieldAttribute.ZeroBlank, dm["S31000_T_1_1_10"].A);

            dm["K01000_T_1_1_14"].C = 1;
            // A second full pass recomputes the attribute from the new K01000_T_1_1_14, so it
            // turns Normal rather than keeping the earlier result.
            CalculateMain.AllExecute(dm, EventArgs.Empty);
            Assert.Equal(FieldAttribute.Normal, dm["S31000_T_1_1_10"].A);
        }

        [Fact]
        public void FormsThatReadEachOtherSettleInRepeatedPasses()
        {
            // H02200 reads M02000's results and M02000 reads H02200's: one pass in list order leaves
            // M02000 behind; the repeated pass brings both to the same figure.
            var dm = new DataManager();
            // These two H02200 entries give M02000 a figure to take over.
            dm["H02200_T_1_3_3"].C = 900;
            dm["H02200_T_1_3_6"].C = 100;
            CalculateMain.AllExecute(dm, EventArgs.Empty);
            string settled = dm["M02000_T_3_1_1"].S;
            // A second full pass must not change the text, which shows the repeated pass inside
            // AllExecute had already settled it. The nonzero check stops the test from passing on
            // an empty result.
            CalculateMain.AllExecute(dm, EventArgs.Empty);
            Assert.Equal(settled, dm["M02000_T_3_1_1"].S);
            Assert.NotEqual(0M, dm["M02000_T_3_1_1"].C);
        }

        [Fact]
        public void ChangedFieldRecalculatesWhenAllCalculateIsSet()
        {
            var dm = new DataManager { AllCalculate = true };
            // Attach hooks the change events, and with AllCalculate set, writing 3 into
            // K01000_T_1_1_14 recalculates X_SHINKOKUKBNkubunCD to 4.
            CalculateMain.Attach(dm);
            dm["K01000_T_1_1_14"].C = 3;
            Assert.Equal(4, dm["X_SHINKOKUKBNkubunCD"].I);

            // With InvokeEvent off, a change raises no recalculation, so the derived value stays
            // 4.
            dm.InvokeEvent = false;
            dm["K01000_T_1_1_14"].C = 0;
            Assert.Equal(4, dm["X_SHINKOKUKBNkubunCD"].I);
        }

        [Fact]
        public void FormIsSelectedByItsData()
        {
            var dm = new DataManager { Product = Hand.Fendevio.FendevioCommon2.ProductType.Shohi };
            // KZTMP1 counts as selected only once KZTMP1_T_1_1_29 holds the expected text.
            Assert.False(FendevioShared.IsSelectShohi(dm, "KZTMP1"));
            dm["KZTMP1_T_1_1_29"].S = "消　費　税";
            Assert.True(FendevioShared.IsSelectShohi(dm, "KZTMP1"));
            // A fresh data set has no KZKIHO data, and KZKIHO is selected once its first field
            // holds "1".
            Assert.False(dm.IsExistHashData("KZKIHO", new Dictionary<string, string>()));
            dm["KZKIHO_T_1_1_1"].S = "1";
            Assert.True(FendevioShared.IsSelect(dm, "KZKIHO"));
        }
    }
}
