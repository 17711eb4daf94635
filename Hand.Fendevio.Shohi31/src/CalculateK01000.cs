/*
 * Holds form calculators that implement ICalculate; each reports a fixed form name and, in
 * Calculate, reads and writes named entries of the DataManager passed as D. CalculateK01000
 * derives entries from the entered period fields in a fixed order, and later steps read entries
 * that earlier steps wrote: K01000_T_4_1_4 feeds the protection tests, and K01000_T_2_1_2 and
 * _2_1_3 feed the later year, month and day entries. CalculateK01000.CalcEndDay gives a month's
 * last day and is called twice inside that method. CalculateKYOTEI fills the name entries plus a
 * month count and a class code for its form, and CalculateKZKIHO's Calculate does nothing.
 */
namespace Hand.Fendevio.Shohi31
{
    using Hand.Fendevio.Lambda;
    using System;

    /// <summary>
    /// Calculator reported under the name K01000; Calculate runs as one pass with no early return,
    /// and wherever it sets an entry's A to Protected it also clears that entry's C or S in the
    /// same pass.
    /// </summary>
    public class CalculateK01000 : ICalculate
    {
        public string FormName
        {
            get
            {
                return "K01000";
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            int maxMonths;
            // X_SHINKOKUKBNkubunCD is K01000_T_1_1_14 plus one, so a 0 gives 1 and a 2 gives 3,
            // the two codes that later protect the TYUKANKIKAN entries.
            D["X_SHINKOKUKBNkubunCD"].C = D["K01000_T_1_1_14"].C + 1M;
            if (D["K01000_T_1_1_28"].C == 0M)
            {
                D["K01000_T_1_1_29"].A = FieldAttribute.Protected;
                D["K01000_T_1_1_29"].C = 0M;
            }
            else
            {
                D["K01000_T_1_1_29"].A = FieldAttribute.NoBolder;
            }
            if (D["K01000_T_1_1_26"].C == 1M)
            {
                D["K01000_T_1_1_39"].A = FieldAttribute.Protected;
                D["K01000_T_1_1_39"].C = 0M;
            }
            else
            {
                D["K01000_T_1_1_39"].A = FieldAttribute.NoBolder;
            }
            // The four era codes are set before any period test reads them; the X_KAZEIKIKAN yy,
            // mm and dd parts are only read in this method, never written.
            D["X_KAZEIKIKANFROMera"].C = Utility.GengoNo(D["K01000_T_1_1_60"].S);
            D["X_KAZEIKIKANTOera"].C = Utility.GengoNo(D["K01000_T_1_1_61"].S);
            D["X_TYUKANKIKANFROMera"].C = Utility.GengoNo(D["K01000_T_1_1_62"].S);
            D["X_TYUKANKIKANTOera"].C = Utility.GengoNo(D["K01000_T_1_1_63"].S);
            // For a _1_1_14 of 0 or 2 the KAZEIKIKAN end decides, otherwise the TYUKANKIKAN end;
            // either way _4_1_4 is 0 for end code 4, or for code 5 with year 1 and month up to 9,
            // and 1 otherwise, so code 5, year 1, month 10 gives 1.
            if ((D["K01000_T_1_1_14"].C == 0M) || (D["K01000_T_1_1_14"].C == 2M))
            {
                if ((D["X_KAZEIKIKANTOera"].C == 4M) || ((D["X_KAZEIKIKANTOera"].C == 5M) && (D["X_KAZEIKIKANTOyy"].C == 1M) && (D["X_KAZEIKIKANTOmm"].C <= 9M)))
                {
                    D["K01000_T_4_1_4"].C = 0M;
                }
                else
                {
                    D["K01000_T_4_1_4"].C = 1M;
                }
            }
            else if ((D["X_TYUKANKIKANTOera"].C == 4M) || ((D["X_TYUKANKIKANTOera"].C == 5M) && (D["X_TYUKANKIKANTOyy"].C == 1M) && (D["X_TYUKANKIKANTOmm"].C <= 9M)))
            {
                D["K01000_T_4_1_4"].C = 0M;
            }
            else
            {
                D["K01000_T_4_1_4"].C = 1M;
            }
            // _4_1_5 becomes 1 for a KAZEIKIKAN start of code 5 after year 2, or in year 2 from
            // month 10; code 5, year 2, month 9 gives 0, as does any other code. _4_1_6 below is
            // the same test with year 5.
            if (((D["X_KAZEIKIKANFROMera"].C == 5M) && (D["X_KAZEIKIKANFROMyy"].C > 2M))
                || (((D["X_KAZEIKIKANFROMera"].C == 5M) && (D["X_KAZEIKIKANFROMyy"].C == 2M)) && (D["X_KAZEIKIKANFROMmm"].C >= 10M)))
            {
                D["K01000_T_4_1_5"].C = 1M;
            }
            else
            {
                D["K01000_T_4_1_5"].C = 0M;
            }
            if (((D["X_KAZEIKIKANFROMera"].C == 5M) && (D["X_KAZEIKIKANFROMyy"].C > 5M))
                || (((D["X_KAZEIKIKANFROMera"].C == 5M) && (D["X_KAZEIKIKANFROMyy"].C == 5M)) && (D["X_KAZEIKIKANFROMmm"].C >= 10M)))
            {
                D["K01000_T_4_1_6"].C = 1M;
            }
            else
            {
                D["K01000_T_4_1_6"].C = 0M;
            }
            // _4_1_1 and _4_1_2 share this protection test: _4_1_4 is 0, _1_1_25 is above
            // 50,000,000, or _4_1_6 is 1.
            if (((D["K01000_T_4_1_4"].C == 0M) || (D["K01000_T_1_1_25"].C > 50000000M)) || (D["K01000_T_4_1_6"].C == 1M))
            {
                D["K01000_T_4_1_1"].A = FieldAttribute.Protected;
                D["K01000_T_4_1_1"].C = 0M;
            }
            else
            {
                D["K01000_T_4_1_1"].A = FieldAttribute.NoBolder;
            }
            if (((D["K01000_T_4_1_4"].C == 0M) || (D["K01000_T_1_1_25"].C > 50000000M)) || (D["K01000_T_4_1_6"].C == 1M))
            {
                D["K01000_T_4_1_2"].A = FieldAttribute.Protected;
                D["K01000_T_4_1_2"].C = 0M;
            }
            else if ((D["K01000_T_1_1_26"].C == 1M) || (D["K01000_T_4_1_3"].C == 1M))
            {
                // This branch reads _4_1_3 as it stood before this pass, because _4_1_3 is
                // recomputed only after this step.
                D["K01000_T_4_1_2"].A = FieldAttribute.NoBolder;
                D["K01000_T_4_1_2"].SS = "0";
            }
            else
            {
                D["K01000_T_4_1_2"].A = FieldAttribute.NoBolder;
            }
            // _4_1_3 reads _4_1_1 and _4_1_2 after they were set above, so if they were just
            // protected and zeroed the both-equal-1 part cannot hold; a _4_1_5 of 1 also protects
            // it.
            if ((((D["K01000_T_4_1_4"].C == 0M) || (D["K01000_T_1_1_25"].C > 50000000M)) || (D["K01000_T_1_1_26"].C == 1M)) || (((D["K01000_T_4_1_1"].C == 1M) && (D["K01000_T_4_1_2"].C == 1M)) || (D["K01000_T_4_1_5"].C == 1M)))
            {
                D["K01000_T_4_1_3"].A = FieldAttribute.Protected;
                D["K01000_T_4_1_3"].C = 0M;
            }
            else
            {
                D["K01000_T_4_1_3"].A = FieldAttribute.NoBolder;
            }
            // For a _1_1_28 of 0, entries _8/_9 go to the NOZEISHANM pair and _11/_12 to the
            // DAIHYONM pair; otherwise _8/_9 go to the YAGO pair, _11/_12 to the NOZEISHANM pair,
            // and DAIHYONM is emptied.
            if (D["K01000_T_1_1_28"].C == 0M)
            {
                D["X_NOZEISHAYAGOKN"].S = "";
                D["X_NOZEISHAYAGO"].S = "";
                D["X_NOZEISHANMKN"].S = D["K01000_T_1_1_8"].S;
                D["X_NOZEISHANM"].S = D["K01000_T_1_1_9"].S;
                D["X_DAIHYONMKN"].S = D["K01000_T_1_1_11"].S;
                D["X_DAIHYONM"].S = D["K01000_T_1_1_12"].S;
            }
            else
            {
                D["X_NOZEISHAYAGOKN"].S = D["K01000_T_1_1_8"].S;
                D["X_NOZEISHAYAGO"].S = D["K01000_T_1_1_9"].S;
                D["X_NOZEISHANMKN"].S = D["K01000_T_1_1_11"].S;
                D["X_NOZEISHANM"].S = D["K01000_T_1_1_12"].S;
                D["X_DAIHYONMKN"].S = "";
                D["X_DAIHYONM"].S = "";
            }
            D["X_KAZEIKIKANTOKUREI"].C = D["K01000_T_1_1_31"].C;
            if (D["K01000_T_1_1_31"].C == 0M)
            {
                D["K01000_T_1_1_32"].A = FieldAttribute.NoBolder;
            }
            else
            {
                D["K01000_T_1_1_32"].A = FieldAttribute.Protected;
                D["K01000_T_1_1_32"].S = "";
            }
            // Codes 1 and 3 protect the TYUKANKIKAN entries; the checks that follow then clear
            // each one whose A is not NoBolder.
            if ((D["X_SHINKOKUKBNkubunCD"].C == 1M) || (D["X_SHINKOKUKBNkubunCD"].C == 3M))
            {
                D["K01000_T_1_1_62"].A = FieldAttribute.Protected;
                D["K01000_T_1_1_63"].A = FieldAttribute.Protected;
                D["X_TYUKANKIKANFROMyy"].A = FieldAttribute.Protected;
                D["X_TYUKANKIKANFROMmm"].A = FieldAttribute.Protected;
                D["X_TYUKANKIKANFROMdd"].A = FieldAttribute.Protected;
                D["X_TYUKANKIKANTOyy"].A = FieldAttribute.Protected;
                D["X_TYUKANKIKANTOmm"].A = FieldAttribute.Protected;
                D["X_TYUKANKIKANTOdd"].A = FieldAttribute.Protected;
            }
            else
            {
                D["K01000_T_1_1_62"].A = FieldAttribute.NoBolder;
                D["K01000_T_1_1_63"].A = FieldAttribute.NoBolder;
                D["X_TYUKANKIKANFROMyy"].A = FieldAttribute.NoBolder;
                D["X_TYUKANKIKANFROMmm"].A = FieldAttribute.NoBolder;
                D["X_TYUKANKIKANFROMdd"].A = FieldAttribute.NoBolder;
                D["X_TYUKANKIKANTOyy"].A = FieldAttribute.NoBolder;
                D["X_TYUKANKIKANTOmm"].A = FieldAttribute.NoBolder;
                D["X_TYUKANKIKANTOdd"].A = FieldAttribute.NoBolder;
            }
            // Each check tests A rather than the code, so an entry is cleared whenever the branch
            // above left it other than NoBolder.
            if (D["K01000_T_1_1_62"].A != FieldAttribute.NoBolder)
            {
                D["K01000_T_1_1_62"].S = "";
            }
            if (D["X_TYUKANKIKANFROMyy"].A != FieldAttribute.NoBolder)
            {
                D["X_TYUKANKIKANFROMyy"].C = 0M;
            }
            if (D["X_TYUKANKIKANFROMmm"].A != FieldAttribute.NoBolder)
            {
                D["X_TYUKANKIKANFROMmm"].C = 0M;
            }
            if (D["X_TYUKANKIKANFROMdd"].A != FieldAttribute.NoBolder)
            {
                D["X_TYUKANKIKANFROMdd"].C = 0M;
            }
            if (D["K01000_T_1_1_63"].A != FieldAttribute.NoBolder)
            {
                D["K01000_T_1_1_63"].S = "";
            }
            if (D["X_TYUKANKIKANTOyy"].A != FieldAttribute.NoBolder)
            {
                D["X_TYUKANKIKANTOyy"].C = 0M;
            }
            if (D["X_TYUKANKIKANTOmm"].A != FieldAttribute.NoBolder)
            {
                D["X_TYUKANKIKANTOmm"].C = 0M;
            }
            if (D["X_TYUKANKIKANTOdd"].A != FieldAttribute.NoBolder)
            {
                D["X_TYUKANKIKANTOdd"].C = 0M;
            }
            // X_TEISYUTSUDAYera depends only on its yy: 5 when nonzero, 0 otherwise.
            if (D["X_TEISYUTSUDAYyy"].C != 0M)
            {
                D["X_TEISYUTSUDAYera"].C = 5M;
            }
            else
            {
                D["X_TEISYUTSUDAYera"].C = 0M;
            }
            // _2_1_60 gets the short string for code 4 when the KAZEIKIKAN end is code 4, year 31,
            // through month 3 or month 4 up to day 29; any other end gets the one for code 5.
            if ((((D["X_KAZEIKIKANTOera"].C == 4M) && (D["X_KAZEIKIKANTOyy"].C == 31M)) && (D["X_KAZEIKIKANTOmm"].C <= 3M)) || (((D["X_KAZEIKIKANTOera"].C == 4M) && (D["X_KAZEIKIKANTOyy"].C == 31M)) && ((D["X_KAZEIKIKANTOmm"].C == 4M) && (D["X_KAZEIKIKANTOdd"].C <= 29M))))
            {
                D["K01000_T_2_1_60"].S = Utility.GengoShortString(4);
            }
            else
            {
                D["K01000_T_2_1_60"].S = Utility.GengoShortString(5);
            }
            // _2_1_1 is the year after the period end: a code 4, year 31, month 4, day 30 end
            // gives 31 − 30 = 1, a month 12 day 31 end gives the next year, and any other end
            // keeps the year.
            if ((((D["X_KAZEIKIKANTOera"].C == 4M) && (D["X_KAZEIKIKANTOyy"].C == 31M)) && ((D["X_KAZEIKIKANTOmm"].C == 4M) && (D["X_KAZEIKIKANTOdd"].C == 30M))))
            {
                D["K01000_T_2_1_1"].C = D["X_KAZEIKIKANTOyy"].C - 30M;
            }
            else if ((D["X_KAZEIKIKANTOmm"].C == 12M) && (D["X_KAZEIKIKANTOdd"].C == 31M))
            {
                D["K01000_T_2_1_1"].C = D["X_KAZEIKIKANTOyy"].C + 1M;
            }
            else
            {
                D["K01000_T_2_1_1"].C = D["X_KAZEIKIKANTOyy"].C;
            }
            // _2_1_2 and _2_1_3 become the day after the period end: an end on the month's last
            // day moves to the next month (12 wraps to 1) and day 1, else the same month and day +
            // 1, so 11/30 gives 12/1 and 6/15 gives 6/16.
            decimal endDay = CalcEndDay(D["X_KAZEIKIKANTOyy"].C, D["X_KAZEIKIKANTOmm"].C, D["K01000_T_1_1_61"].S);
            if (D["X_KAZEIKIKANTOdd"].C == endDay)
            {
                D["K01000_T_2_1_2"].C = (D["X_KAZEIKIKANTOmm"].C < 12M) ? (D["X_KAZEIKIKANTOmm"].C + 1M) : 1M;
                D["K01000_T_2_1_3"].C = 1M;
            }
            else
            {
                D["K01000_T_2_1_2"].C = D["X_KAZEIKIKANTOmm"].C;
                D["K01000_T_2_1_3"].C = D["X_KAZEIKIKANTOdd"].C + 1M;
            }
            // _2_1_61 uses code 4 only when _1_1_31 is 0, _1_1_32 is the 一月ごと string, and the end
            // is code 4, year 31, up to month 3 day 31; every other case uses code 5.
            if ((D["K01000_T_1_1_31"].C == 0M) && (D["K01000_T_1_1_32"].S == "一月ごと"))
            {
                if ((((D["X_KAZEIKIKANTOera"].C == 4M) && (D["X_KAZEIKIKANTOyy"].C == 31M)) && (D["X_KAZEIKIKANTOmm"].C <= 2M))
                    || (((D["X_KAZEIKIKANTOera"].C == 4M) && (D["X_KAZEIKIKANTOyy"].C == 31M)) && ((D["X_KAZEIKIKANTOmm"].C == 3M) && (D["X_KAZEIKIKANTOdd"].C <= 31M))))
                {
                    D["K01000_T_2_1_61"].S = Utility.GengoShortString(4);
                }
                else
                {
                    D["K01000_T_2_1_61"].S = Utility.GengoShortString(5);
                }
            }
            else
            {
                D["K01000_T_2_1_61"].S = Utility.GengoShortString(5);
            }
            // _2_1_4 is the year of the next end; the rule is chosen by _1_1_31 of 1, then _1_1_32
            // of 一月ごと, then neither, each with its own case for a code 4, year 31 end up to month
            // 4 day 30.
            if (D["K01000_T_1_1_31"].C == 1M)
            {
                if ((((D["X_KAZEIKIKANTOera"].C == 4M) && (D["X_KAZEIKIKANTOyy"].C == 31M)) && (D["X_KAZEIKIKANTOmm"].C <= 3M))
                    || (((D["X_KAZEIKIKANTOera"].C == 4M) && (D["X_KAZEIKIKANTOyy"].C == 31M)) && ((D["X_KAZEIKIKANTOmm"].C == 4M) && (D["X_KAZEIKIKANTOdd"].C <= 30M))))
                {
                    // Year 31 gives 31 − 29 = 2 here.
                    D["K01000_T_2_1_4"].C = D["X_KAZEIKIKANTOyy"].C - 29M;
                }
                else
                {
                    D["K01000_T_2_1_4"].C = D["X_KAZEIKIKANTOyy"].C + 1M;
                }
            }
            else if (D["K01000_T_1_1_32"].S == "一月ごと")
            {
                if ((((D["X_KAZEIKIKANTOera"].C == 4M) && (D["X_KAZEIKIKANTOyy"].C == 31M)) && (D["X_KAZEIKIKANTOmm"].C <= 3M))
                    || (((D["X_KAZEIKIKANTOera"].C == 4M) && (D["X_KAZEIKIKANTOyy"].C == 31M)) && ((D["X_KAZEIKIKANTOmm"].C == 4M) && (D["X_KAZEIKIKANTOdd"].C <= 30M))))
                {
                    // Months 1 to 3 keep year 31; month 4 gives 31 − 30 = 1.
                    D["K01000_T_2_1_4"].C = (D["X_KAZEIKIKANTOmm"].C <= 3M) ? D["X_KAZEIKIKANTOyy"].C : (D["X_KAZEIKIKANTOyy"].C - 30M);
                }
                else
                {
                    // Adds a year only for a start in month 12 after day 1, since the end month
                    // computed below then wraps to 1.
                    D["K01000_T_2_1_4"].C = ((D["K01000_T_2_1_2"].C == 12M) && (D["K01000_T_2_1_3"].C > 1M)) ? (D["K01000_T_2_1_1"].C + 1M) : D["K01000_T_2_1_1"].C;
                }
            }
            else if ((((D["X_KAZEIKIKANTOera"].C == 4M) && (D["X_KAZEIKIKANTOyy"].C == 31M)) && (D["X_KAZEIKIKANTOmm"].C <= 3M))
                  || (((D["X_KAZEIKIKANTOera"].C == 4M) && (D["X_KAZEIKIKANTOyy"].C == 31M)) && ((D["X_KAZEIKIKANTOmm"].C == 4M) && (D["X_KAZEIKIKANTOdd"].C <= 30M))))
            {
                // Year 31 gives 31 − 30 = 1.
                D["K01000_T_2_1_4"].C = D["X_KAZEIKIKANTOyy"].C - 30M;
            }
            else if (D["K01000_T_2_1_3"].C == 1M)
            {
                // A day-1 start ends two months on, so a start month above 10 rolls into the next
                // year; 11/1 gives end month 1 of the next year.
                D["K01000_T_2_1_4"].C = ((D["K01000_T_2_1_2"].C + 2M) > 12M) ? (D["K01000_T_2_1_1"].C + 1M) : D["K01000_T_2_1_1"].C;
            }
            else
            {
                // A start after day 1 ends three months on, so start month 10 or later rolls over;
                // 10/16 gives end month 1.
                D["K01000_T_2_1_4"].C = ((D["K01000_T_2_1_2"].C + 3M) > 12M) ? (D["K01000_T_2_1_1"].C + 1M) : D["K01000_T_2_1_1"].C;
            }
            // _2_1_5 is the end month: with _1_1_31 of 1 it copies the period end month, with 一月ごと
            // it is the start month or the next one for a start past day 1, and otherwise the
            // start month plus 2 or 3, wrapped past 12.
            if (D["K01000_T_1_1_31"].I == 1)
            {
                D["K01000_T_2_1_5"].C = D["X_KAZEIKIKANTOmm"].C;
            }
            else if (D["K01000_T_1_1_32"].S == "一月ごと")
            {
                D["K01000_T_2_1_5"].C = (D["K01000_T_2_1_3"].C > 1M) ? (((D["K01000_T_2_1_2"].C + 1M) > 12M) ? 1 : (D["K01000_T_2_1_2"].C + 1M)) : D["K01000_T_2_1_2"].C;
            }
            else
            {
                D["K01000_T_2_1_5"].C = (D["K01000_T_2_1_3"].C > 1M) ? ((((D["K01000_T_2_1_2"].C + 3M) > 12M) ? ((D["K01000_T_2_1_2"].C + 3M) - 12M) : (D["K01000_T_2_1_2"].C + 3M))) : (((D["K01000_T_2_1_2"].C + 2M) > 12M) ? ((D["K01000_T_2_1_2"].C + 2M) - 12M) : (D["K01000_T_2_1_2"].C + 2M));
            }
            // _2_1_6 is the end day: the month's last day for a day-1 start, else the start day
            // minus 1 capped at that last day, so start day 31 into a 28-day month 2 gives 28; a
            // _2_1_4 of 0 or less makes CalcEndDay 0 and so _2_1_6 0.
            endDay = CalcEndDay(D["K01000_T_2_1_4"].C, D["K01000_T_2_1_5"].C, D["K01000_T_2_1_61"].S);
            D["K01000_T_2_1_6"].C = (D["K01000_T_2_1_3"].C == 1M) ? endDay : (((D["K01000_T_2_1_3"].C - 1M) > endDay) ? endDay : (D["K01000_T_2_1_3"].C - 1M));
            // Above 50,000,000, _1_1_26 gets SS "0", and if its C then reads 0, _1_1_39 goes back
            // to NoBolder even if it was protected earlier in this pass.
            if (D["K01000_T_1_1_25"].C > 50000000M)
            {
                D["K01000_T_1_1_26"].SS = "0";
                if (D["K01000_T_1_1_26"].C == 0M)
                {
                    D["K01000_T_1_1_39"].A = FieldAttribute.NoBolder;
                }
            }
            if (D["K01000_T_1_1_28"].C == 0M)
            {
                D["K01000_T_1_1_41"].S = "法    人    番    号";
            }
            else
            {
                D["K01000_T_1_1_41"].S = "個    人    番    号";
            }
            D["X_HOJINKOJINKUBUN"].C = D["K01000_T_1_1_28"].C;
            decimal months = 0M;
            // _1_1_35 counts months in the period picked by UtilityShohi.GetShinkokuKubun: the
            // KAZEIKIKAN entries for Atsukai and TyuukanAtsukai, capped at 12, and the TYUKANKIKAN
            // entries otherwise, capped at 6.
            ShinkokuKubunCD shinkokuKubun = UtilityShohi.GetShinkokuKubun(D);
            string period = ((shinkokuKubun == ShinkokuKubunCD.Atsukai) || (shinkokuKubun == ShinkokuKubunCD.TyuukanAtsukai)) ? "X_KAZEIKIKAN" : "X_TYUKANKIKAN";
            switch (shinkokuKubun)
            {
                case ShinkokuKubunCD.Atsukai:
                case ShinkokuKubunCD.TyuukanAtsukai:
                    {
                        maxMonths = 12;
                        break;
                    }
                default:
                    {
                        maxMonths = 6;
                        break;
                    }
            }
            decimal fromYear = D[period + "FROMyy"].C;
            decimal toYear = D[period + "TOyy"].C;
            // When the FROMera and TOera S strings differ, 30 is added to the end year first;
            // start 31/1/1 to end 1/12/31 gives (61 − 61... that is 31 − 31) * 12 + 11 = 11 before
            // the day step.
            if (D[period + "FROMera"].S != D[period + "TOera"].S)
            {
                toYear += 30M;
            }
            months = ((toYear - fromYear) * 12M) + (D[period + "TOmm"].C - D[period + "FROMmm"].C);
            // One month is added when the end day is on or after the start day, then negatives
            // become 0 and the cap applies; 4/1 to 9/30 of one year gives 5 + 1 = 6.
            months = Utility.NegativeToZero(months + ((D[period + "TOdd"].C >= D[period + "FROMdd"].C) ? 1 : 0));
            months = (months > maxMonths) ? maxMonths : months;
            // An end day of 0 forces 0 whatever the count.
            D["K01000_T_1_1_35"].C = (D[period + "TOdd"].C == 0M) ? 0M : months;
        }

        /// <summary>
        /// Returns 0 for a year of 0 or less, 31 or 30 by month, and for any other month, including
        /// 2 and values outside 1 to 12, 29 or 28 from DateTime.IsLeapYear after adding 0x7e2
        /// (2018) for the 令 string or 0x7c4 (1988) otherwise; year 2 with 令 gives 2020, a leap
        /// year, so 29.
        /// </summary>
        public static decimal CalcEndDay(decimal Ye_, decimal Mo_, string Er_ = "平")
        {
            if (Ye_ <= 0M)
            {
                return 0M;
            }
            if (((Mo_ == 1M) || (Mo_ == 3M)) || (((Mo_ == 5M) || (Mo_ == 7M)) || (((Mo_ == 8M) || (Mo_ == 10M)) || (Mo_ == 12M))))
            {
                return 31M;
            }
            if (((Mo_ == 4M) || (Mo_ == 6M)) || ((Mo_ == 9M) || (Mo_ == 11M)))
            {
                return 30M;
            }
            int year = (int)Ye_;
            year += (Er_ == "令") ? 0x7e2 : 0x7c4;
            if (DateTime.IsLeapYear(year))
            {
                return 29M;
            }
            return 28M;
        }
    }

  

    /// <summary>
    /// Calculator reported under the name KYOTEI; it reuses the K01000_ and X_ entry names, and its
    /// name and _1_1_41 steps match those of CalculateK01000.
    /// </summary>
    public class CalculateKYOTEI : ICalculate
    {
        public string FormName
        {
            get
            {
                return "KYOTEI";
            }
        }
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            decimal num;
            // The kubun code is set to the fixed 27 on every run.
            D["X_SHINKOKUKBNkubunCD"].C = 27M;
            if (D["K01000_T_1_1_28"].C == 0M)
            {
                D["X_NOZEISHAYAGOKN"].S = "";
                D["X_NOZEISHAYAGO"].S = "";
                D["X_NOZEISHANMKN"].S = D["K01000_T_1_1_8"].S;
                D["X_NOZEISHANM"].S = D["K01000_T_1_1_9"].S;
                D["X_DAIHYONMKN"].S = D["K01000_T_1_1_11"].S;
                D["X_DAIHYONM"].S = D["K01000_T_1_1_12"].S;
            }
            else
            {
                D["X_NOZEISHAYAGOKN"].S = D["K01000_T_1_1_8"].S;
                D["X_NOZEISHAYAGO"].S = D["K01000_T_1_1_9"].S;
                D["X_NOZEISHANMKN"].S = D["K01000_T_1_1_11"].S;
                D["X_NOZEISHANM"].S = D["K01000_T_1_1_12"].S;
                D["X_DAIHYONMKN"].S = "";
                D["X_DAIHYONM"].S = "";
            }
            D["X_KAZEIKIKANFROMera"].C = Utility.GengoNo(D["K01000_T_1_1_60"].S);
            D["X_KAZEIKIKANTOera"].C = Utility.GengoNo(D["K01000_T_1_1_61"].S);
            // _3_1_1 and _3_1_5 hold the codes for _1_1_65 and _1_1_66; when they differ, 30 is
            // added to _3_1_6 below.
            D["K01000_T_3_1_1"].C = Utility.GengoNo(D["K01000_T_1_1_65"].S);
            D["K01000_T_3_1_5"].C = Utility.GengoNo(D["K01000_T_1_1_66"].S);
            // _3_1_9 is recomputed only while its A is Dynamic, otherwise its stored C stays:
            // (_3_1_6 − _3_1_2) * 12 + (_3_1_7 − _3_1_3), one more when _3_1_8 is at least _3_1_4,
            // negatives as 0, and 0 when _3_1_8 is 0; years 31 and 1 across codes, months 1 and
            // 12, days 1 and 31 give 0 * 12 + 11 + 1 = 12.
            if (D["K01000_T_3_1_9"].A == FieldAttribute.Dynamic)
            {
                num = D["K01000_T_3_1_6"].C;
                if (D["K01000_T_3_1_1"].C != D["K01000_T_3_1_5"].C)
                {
                    num += 30M;
                }
                num = ((num - D["K01000_T_3_1_2"].C) * 12M) + (D["K01000_T_3_1_7"].C - D["K01000_T_3_1_3"].C);
                if (D["K01000_T_3_1_8"].C != 0M)
                {
                    D["K01000_T_3_1_9"].C = Utility.NegativeToZero((D["K01000_T_3_1_8"].C >= D["K01000_T_3_1_4"].C) ? (1M + num) : num);
                }
                else
                {
                    D["K01000_T_3_1_9"].C = 0M;
                }
            }
            // A zero _3_1_9 yields 0 before the division can run; otherwise the rounded-down
            // average of _3_1_10 per _3_1_9 picks 11 above 4,000,000, 3 when three times it
            // exceeds 1,000,000, 1 when six times it exceeds 240,000, else 0, so 10,000,000 over
            // 12 gives 833,333 and code 3.
            if (D["K01000_T_3_1_11"].A == FieldAttribute.Dynamic)
            {
                if (D["K01000_T_3_1_9"].C == 0M)
                {
                    D["K01000_T_3_1_11"].C = 0M;
                }
                else
                {
                    num = Utility.RoundDown(D["K01000_T_3_1_10"].C / D["K01000_T_3_1_9"].C, 0);
                    D["K01000_T_3_1_11"].C = (num > 4000000M) ? 11M : (((num * 3M) > 1000000M) ? 3M : (((num * 6M) > 240000M) ? 1M : 0M));
                }
            }
            // Maps 11 to 1, 3 to 3, 1 to 6 and anything else to 0, and runs whether or not _3_1_11
            // was just recomputed.
            D["K01000_T_3_1_12"].C = (D["K01000_T_3_1_11"].C == 11M) ? 1M : ((D["K01000_T_3_1_11"].C == 3M) ? 3M : ((D["K01000_T_3_1_11"].C == 1M) ? 6M : 0M));
            if (D["K01000_T_1_1_28"].C == 0M)
            {
                D["K01000_T_1_1_41"].S = "法    人    番    号";
            }
            else
            {
                D["K01000_T_1_1_41"].S = "個    人    番    号";
            }
            D["X_HOJINKOJINKUBUN"].C = D["K01000_T_1_1_28"].C;
        }
    }

    /// <summary>
    /// Calculator reported under the name KZKIHO whose Calculate leaves D unchanged.
    /// </summary>
    public class CalculateKZKIHO : ICalculate
    {
        public string FormName
        {
            get
            {
                return "KZKIHO";
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {

        }
    }
}
