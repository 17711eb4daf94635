/*
 * Derives the period rows of the M15000 form from a start date and a month count, then copies one
 * selected row and the computed amounts onto the S03000 form. Row 1 starts on the entered start
 * date, and each later row starts the day after the previous row ends. The number of later rows
 * comes from the months between the start and end dates and the code in K01000_T_3_1_11. Years
 * stay on one continuous count until a later loop splits each row's dates into an era name and an
 * era-relative year. The S03000 fields are written last because they read the finished rows.
 */
using System;
using System.Windows.Forms;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class CalculateS03000 : ICalculate
    {
        public CalculateS03000()
        {
        }

        public string FormName
        {
            get { return "S03000"; }
        }

        /// <summary>
        /// 計算式を実行します。
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // Reused: it first holds the start month plus the month count, and later the end year
            // on the start's year count.
            decimal kazeiKikanYMD = 0;


            bool isEndZero;
            // K01000_T_3_1_12 is added to start months below as a month count n; when it is 0, the
            // row-1 month, day and end fields are cleared to 0.
            if (D["K01000_T_3_1_12"].I == 0)
            {
                isEndZero = true;
            }
            else
            {
                isEndZero = false;
            }

            D["M15000_T_2_1_2"].C = isEndZero ? 0 : D["X_KAZEIKIKANFROMyy"].C;
            if (D["X_KAZEIKIKANFROMera"].C == 5)
            {//H31.5/1が期首の場合
                // Years under era code 5 are raised by 30 so they continue the other era's count,
                // which keeps the year arithmetic below continuous.
                D["M15000_T_2_1_2"].I = D["M15000_T_2_1_2"].I + 30;
            }
            D["M15000_T_2_1_3"].C = isEndZero ? 0 : D["X_KAZEIKIKANFROMmm"].C;
            D["M15000_T_2_1_4"].C = isEndZero ? 0 : D["X_KAZEIKIKANFROMdd"].C;
            // End year: a start on the 1st ends in month start+n-1, any other start day ends in
            // month start+n, and passing 12 rolls the year over. Example: a start of 4/1 with n=12
            // gives 15, so the year goes up by one.
            D["M15000_T_2_1_6"].C = isEndZero ? 0 : (D["M15000_T_2_1_4"].C == 1) ?
                (((D["M15000_T_2_1_3"].C - 1) + D["K01000_T_3_1_12"].C) > 12) ? D["M15000_T_2_1_2"].C + 1 : D["M15000_T_2_1_2"].C
                : ((D["M15000_T_2_1_3"].C + D["K01000_T_3_1_12"].C) > 12) ? D["M15000_T_2_1_2"].C + 1 : D["M15000_T_2_1_2"].C;
            kazeiKikanYMD = (D["M15000_T_2_1_3"].C + D["K01000_T_3_1_12"].C);
            // End month uses the same rule: a start of 4/1 with n=12 gives 16-13=3, and a start of
            // 4/15 gives 16-12=4.
            D["M15000_T_2_1_7"].C = isEndZero ? 0 : (D["M15000_T_2_1_4"].C == 1) ?
                ((kazeiKikanYMD - 1) > 12) ? kazeiKikanYMD - 13 : (kazeiKikanYMD - 1)
                : (kazeiKikanYMD > 12) ? kazeiKikanYMD - 12 : kazeiKikanYMD;
            // M15000_T_3_1_1 holds the day CalcEndDay returns for the end year and month. It is
            // passed '平' because the years are still on the continuous count.
            D["M15000_T_3_1_1"].C = CalculateK01000.CalcEndDay(D["M15000_T_2_1_6"].C, D["M15000_T_2_1_7"].C, "平");
            // End day: a start on the 1st takes the CalcEndDay day; otherwise it is the day before
            // the start day, capped at the CalcEndDay day. Example: a start of 1/31 with n=1 ends
            // on Feb 28 when CalcEndDay gives 28.
            D["M15000_T_2_1_8"].C = isEndZero ? 0 : (D["M15000_T_2_1_4"].C == 1) ?
                D["M15000_T_3_1_1"].C : ((D["M15000_T_2_1_4"].C - 1) > D["M15000_T_3_1_1"].C) ?
                D["M15000_T_3_1_1"].C : (D["M15000_T_2_1_4"].C - 1);
            // A zero end day counts as no end date, so the month count is 0.
            if (D["X_KAZEIKIKANTOdd"].C != 0)
            {
                kazeiKikanYMD = D["X_KAZEIKIKANTOyy"].C;
                if (D["X_KAZEIKIKANFROMera"].C != D["X_KAZEIKIKANTOera"].C)
                {//和暦が違う場合は元号の年数を加算
                    kazeiKikanYMD = kazeiKikanYMD + 30;//平成31年を一緒にするために+30にしている
                }
                // Whole months from start to end, with the end month counted once its day reaches
                // the start day. Example: 31/4/1 to 2/3/31 with differing eras uses 32, giving
                // (32-31)*12 + (3-4) = 11, plus 1 since 31 >= 1, so 12.
                D["M15000_T_3_1_2"].C = ((kazeiKikanYMD - D["X_KAZEIKIKANFROMyy"].C) * 12) + (D["X_KAZEIKIKANTOmm"].C - D["X_KAZEIKIKANFROMmm"].C);
                if (D["X_KAZEIKIKANTOdd"].C >= D["X_KAZEIKIKANFROMdd"].C)
                {
                    D["M15000_T_3_1_2"].C = D["M15000_T_3_1_2"].C + 1;
                }
                D["M15000_T_3_1_2"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(D["M15000_T_3_1_2"].C);
            }
            else
            {
                D["M15000_T_3_1_2"].C = 0;
            }
            // Rows to derive after row 1: code 11 gives months-2, code 3 gives months/3 rounded up
            // then minus 2, and other codes give 0, never below 0. Example: 12 months gives 10
            // with code 11 and 4-2=2 with code 3.
            D["M15000_T_3_1_3"].C = (D["K01000_T_3_1_11"].C == 11) ?
                Hand.Fendevio.Lambda.Utility.NegativeToZero(D["M15000_T_3_1_2"].C - 2)
                : (D["K01000_T_3_1_11"].C == 3) ?
                Hand.Fendevio.Lambda.Utility.NegativeToZero(Hand.Fendevio.Lambda.Utility.RoundUp((D["M15000_T_3_1_2"].C / 3), 0) - 2)
                : 0;


            decimal calendarSetteiDay = 0;
            decimal calendarKikanTo = 0;
            string CalendarCode1 = "";
            string CalendarCode2 = "";
            // Counts down by one per derived row; once it reaches 0, the remaining rows up to row
            // 11 are cleared.
            decimal multipleCount = D["M15000_T_3_1_3"].C;
            for (int i = 0; i <= 9; i++)
            {
                // 課税期間(自)～(至)が設定されているか？(敷引き計算の期間が設定されているか？)
                CalendarCode1 = Convert.ToString(i + 1);
                // Row i+2 is built only from row i+1, so the rows must be filled strictly in
                // ascending order.
                CalendarCode2 = Convert.ToString(i + 2);
                if (multipleCount != 0)
                {
                    calendarSetteiDay = CalculateK01000.CalcEndDay(D["M15000_T_2_" + CalendarCode1 + "_6"].C, D["M15000_T_2_" + CalendarCode1 + "_7"].C, "平");

                    // 年月日(至)が、設定の末日と等しいか
                    if (D["M15000_T_2_" + CalendarCode1 + "_8"].C == calendarSetteiDay)
                    {
                        // 月(開始)が12月である場合は年(次月)を加算
                        if (D["M15000_T_2_" + CalendarCode1 + "_7"].C == 12)
                        {
                            // The previous row ended on the CalcEndDay day, so this row starts on
                            // the 1st of the next month, moving to January of the next year after
                            // December.
                            D["M15000_T_2_" + CalendarCode2 + "_2"].C = D["M15000_T_2_" + CalendarCode1 + "_6"].C + 1;
                            D["M15000_T_2_" + CalendarCode2 + "_3"].C = 1;
                        }
                        else
                        {
                            D["M15000_T_2_" + CalendarCode2 + "_2"].C = D["M15000_T_2_" + CalendarCode1 + "_6"].C;
                            D["M15000_T_2_" + CalendarCode2 + "_3"].C = D["M15000_T_2_" + CalendarCode1 + "_7"].C + 1;
                        }
                        // 自動設定期間(単位:月数・年月日)の開始日をセット
                        D["M15000_T_2_" + CalendarCode2 + "_4"].C = 1;
                    }
                    else
                    {
                        // The previous row ended before that day, so this row starts the next day
                        // in the same month; an end on the 14th gives a start on the 15th.
                        D["M15000_T_2_" + CalendarCode2 + "_2"].C = D["M15000_T_2_" + CalendarCode1 + "_6"].C;
                        D["M15000_T_2_" + CalendarCode2 + "_3"].C = D["M15000_T_2_" + CalendarCode1 + "_7"].C;
                        // 自動設定期間(単位:月数・年月日)の開始日をセット
                        D["M15000_T_2_" + CalendarCode2 + "_4"].C = D["M15000_T_2_" + CalendarCode1 + "_8"].C + 1;
                    }
                    // 年月日(至) 年・月をセットする
                    if (D["M15000_T_2_" + CalendarCode2 + "_4"].C == 1)
                    {
                        // End year and month follow the same rule as row 1: n-1 months on from a
                        // start on the 1st, n months on from any other day, rolling the year past
                        // 12.
                        if ((D["M15000_T_2_" + CalendarCode2 + "_3"].C + D["K01000_T_3_1_12"].C - 1) > 12)
                        {
                            D["M15000_T_2_" + CalendarCode2 + "_6"].C = D["M15000_T_2_" + CalendarCode2 + "_2"].C + 1;
                            D["M15000_T_2_" + CalendarCode2 + "_7"].C = D["M15000_T_2_" + CalendarCode2 + "_3"].C + D["K01000_T_3_1_12"].C - 13;
                        }
                        else
                        {
                            D["M15000_T_2_" + CalendarCode2 + "_6"].C = D["M15000_T_2_" + CalendarCode2 + "_2"].C;
                            D["M15000_T_2_" + CalendarCode2 + "_7"].C = D["M15000_T_2_" + CalendarCode2 + "_3"].C + D["K01000_T_3_1_12"].C - 1;
                        }
                    }
                    else
                    {
                        if ((D["M15000_T_2_" + CalendarCode2 + "_3"].C + D["K01000_T_3_1_12"].C) > 12)
                        {
                            D["M15000_T_2_" + CalendarCode2 + "_6"].C = D["M15000_T_2_" + CalendarCode2 + "_2"].C + 1;
                            D["M15000_T_2_" + CalendarCode2 + "_7"].C = D["M15000_T_2_" + CalendarCode2 + "_3"].C + D["K01000_T_3_1_12"].C - 12;
                        }
                        else
                        {
                            D["M15000_T_2_" + CalendarCode2 + "_6"].C = D["M15000_T_2_" + CalendarCode2 + "_2"].C;
                            D["M15000_T_2_" + CalendarCode2 + "_7"].C = D["M15000_T_2_" + CalendarCode2 + "_3"].C + D["K01000_T_3_1_12"].C;
                        }
                    }
                    // 自動設定期間(単位:年月日)の末日取得
                    calendarKikanTo = CalculateK01000.CalcEndDay(D["M15000_T_2_" + CalendarCode2 + "_6"].C, D["M15000_T_2_" + CalendarCode2 + "_7"].C, "平");

                    // 年月日(開始)の日が1日か(翌月)
                    if (D["M15000_T_2_" + CalendarCode2 + "_4"].C == 1)
                    {
                        // A start on the 1st ends on the CalcEndDay day; any other start ends the
                        // day before the start day, capped at that day.
                        D["M15000_T_2_" + CalendarCode2 + "_8"].C = calendarKikanTo;
                    }
                    else
                    {
                        if ((D["M15000_T_2_" + CalendarCode2 + "_4"].C - 1) > calendarKikanTo)
                        {
                            D["M15000_T_2_" + CalendarCode2 + "_8"].C = calendarKikanTo;
                        }
                        else
                        {
                            D["M15000_T_2_" + CalendarCode2 + "_8"].C = D["M15000_T_2_" + CalendarCode2 + "_4"].C - 1;
                        }
                    }

                    multipleCount--;
                }
                else
                {
                    // Rows beyond the derived count are zeroed so dates from an earlier
                    // calculation do not remain.
                    D["M15000_T_2_" + CalendarCode2 + "_2"].C = 0;
                    D["M15000_T_2_" + CalendarCode2 + "_3"].C = 0;
                    D["M15000_T_2_" + CalendarCode2 + "_4"].C = 0;
                    D["M15000_T_2_" + CalendarCode2 + "_6"].C = 0;
                    D["M15000_T_2_" + CalendarCode2 + "_7"].C = 0;
                    D["M15000_T_2_" + CalendarCode2 + "_8"].C = 0;
                }
            }

            //M15000_T_2.
            for (int i = 0; i <= 10; i++)
            {
                // 行データの開始和暦年を設定
                CalendarCode1 = Convert.ToString(1 + i);
                // Era name for the start date: it is empty with no month count or a zero year.
                // Year 30 or below, or year 31 up to month 4, gives '平', and anything later gives
                // '令'; for example, 31/5 gives '令'.
                if (D["K01000_T_3_1_12"].C == 0)
                {
                    D["M15000_T_2_" + CalendarCode1 + "_13"].S = "";
                }
                else if (D["M15000_T_2_" + CalendarCode1 + "_2"].C == 0)
                {
                    D["M15000_T_2_" + CalendarCode1 + "_13"].S = "";
                }
                else if (D["M15000_T_2_" + CalendarCode1 + "_2"].C <= 30 ||
                    (D["M15000_T_2_" + CalendarCode1 + "_2"].C == 31 &&
                     D["M15000_T_2_" + CalendarCode1 + "_3"].C <= 4))
                {
                    D["M15000_T_2_" + CalendarCode1 + "_13"].S = "平";
                }
                else
                {
                    D["M15000_T_2_" + CalendarCode1 + "_13"].S = "令";
                }
                // The era number in _1 is read by the year conversion just below, so it must be
                // set before _2 is rewritten, while the era name above needs the unconverted year.
                D["M15000_T_2_" + CalendarCode1 + "_1"].C = Utility.GengoNo(D["M15000_T_2_" + CalendarCode1 + "_13"].S);

                // 行データの開始年を設定
                if (D["K01000_T_3_1_12"].C == 0 || D["M15000_T_2_" + CalendarCode1 + "_1"].C == 0)
                {
                    D["M15000_T_2_" + CalendarCode1 + "_2"].C = 0;
                }
                else if (D["M15000_T_2_" + CalendarCode1 + "_1"].C == 4 && D["M15000_T_2_" + CalendarCode1 + "_2"].C <= 30 ||
                         D["M15000_T_2_" + CalendarCode1 + "_2"].C == 31 && D["M15000_T_2_" + CalendarCode1 + "_3"].C <= 4)
                {
                    D["M15000_T_2_" + CalendarCode1 + "_2"].C = D["M15000_T_2_" + CalendarCode1 + "_2"].C;
                }
                else
                {
                    D["M15000_T_2_" + CalendarCode1 + "_2"].C = D["M15000_T_2_" + CalendarCode1 + "_2"].C - 30;
                }
                // The end date in _6 and _7 goes through the same conversion into _14, _5 and the
                // rewritten _6.
                if (D["K01000_T_3_1_12"].C == 0)
                {
                    D["M15000_T_2_" + CalendarCode1 + "_14"].S = "";
                }
                else if (D["M15000_T_2_" + CalendarCode1 + "_6"].C == 0)
                {
                    D["M15000_T_2_" + CalendarCode1 + "_14"].S = "";
                }
                else if (D["M15000_T_2_" + CalendarCode1 + "_6"].C <= 30 ||
                    (D["M15000_T_2_" + CalendarCode1 + "_6"].C == 31 &&
                     D["M15000_T_2_" + CalendarCode1 + "_7"].C <= 4))
                {
                    D["M15000_T_2_" + CalendarCode1 + "_14"].S = "平";
                }
                else
                {
                    D["M15000_T_2_" + CalendarCode1 + "_14"].S = "令";
                }
                D["M15000_T_2_" + CalendarCode1 + "_5"].C = Utility.GengoNo(D["M15000_T_2_" + CalendarCode1 + "_14"].S);

                // 行データの(至)年を設定
                if (D["K01000_T_3_1_12"].C == 0 || D["M15000_T_2_" + CalendarCode1 + "_5"].C == 0)
                {
                    D["M15000_T_2_" + CalendarCode1 + "_6"].C = 0;
                }
                else if (D["M15000_T_2_" + CalendarCode1 + "_5"].C == 4 && D["M15000_T_2_" + CalendarCode1 + "_6"].C <= 30 ||
                         D["M15000_T_2_" + CalendarCode1 + "_6"].C == 31 && D["M15000_T_2_" + CalendarCode1 + "_7"].C <= 4)
                {
                    D["M15000_T_2_" + CalendarCode1 + "_6"].C = D["M15000_T_2_" + CalendarCode1 + "_6"].C;
                }
                else
                {
                    D["M15000_T_2_" + CalendarCode1 + "_6"].C = D["M15000_T_2_" + CalendarCode1 + "_6"].C - 30;
                }
                D["M15000_T_2_" + CalendarCode1 + "_9"].C = Utility.GengoNo(D["M15000_T_2_" + CalendarCode1 + "_15"].S);
            }

            //課税期間の行の開始元号年
            decimal currentRowConst = D["M15000_T_1_1_1"].C;
            D["S03000_T_1_1_34"].S = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_15"].S;
            D["S03000_T_1_1_1"].C = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_9"].C;
            D["S03000_T_1_1_2"].C = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_10"].C;
            D["S03000_T_1_1_3"].C = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_11"].C;
            D["S03000_T_1_1_4"].C = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_12"].C;
            D["S03000_T_1_1_5"].C = Utility.GengoNo(D["S03000_T_1_1_31"].S);

            //課税期間の行の(至)元号年
            D["S03000_T_1_1_9"].C = D["K01000_T_3_1_10"].C;
            D["S03000_T_1_1_10"].C = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_1"].C;
            D["S03000_T_1_1_32"].S = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_13"].S;
            D["S03000_T_1_1_11"].C = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_2"].C;
            D["S03000_T_1_1_12"].C = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_3"].C;
            D["S03000_T_1_1_13"].C = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_4"].C;
            D["S03000_T_1_1_14"].C = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_5"].C;
            D["S03000_T_1_1_33"].S = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_14"].S;
            D["S03000_T_1_1_15"].C = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_6"].C;
            D["S03000_T_1_1_16"].C = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_7"].C;
            D["S03000_T_1_1_17"].C = D["M15000_T_2_" + Convert.ToString(currentRowConst + 1) + "_8"].C;
            D["S03000_T_1_1_18"].C = D["K01000_T_3_1_12"].C;
            D["S03000_T_1_1_19"].C = D["K01000_T_3_1_9"].C;
            // Divides _9 by _19, drops the fraction, multiplies by the month count and rounds down
            // to 2 places; a zero _19 gives 0 instead of dividing. Example: 1,200,000 / 12 =
            // 100,000, times 6 months = 600,000.
            D["S03000_T_1_1_20"].C = D["S03000_T_1_1_19"].C == 0 ? 0 : Hand.Fendevio.Lambda.Utility.RoundDown(Math.Floor(D["S03000_T_1_1_9"].C / D["S03000_T_1_1_19"].C) * D["S03000_T_1_1_18"].C, 2);

            // Starts under era code 5 from year 1 month 10 onward use 22/78, and earlier starts
            // use 17/63, each rounded down to 2 places. For example, 780,000 gives 220,000 and
            // 630,000 gives 170,000.
            if ((D["X_KAZEIKIKANFROMera"].C == 5 && D["X_KAZEIKIKANFROMyy"].C > 1) ||
                (D["X_KAZEIKIKANFROMera"].C == 5 && D["X_KAZEIKIKANFROMyy"].C == 1 && D["X_KAZEIKIKANFROMmm"].C >= 10))
            {
                //H1010文書の賃貸借の部分
                D["S03000_T_1_1_21"].C = Hand.Fendevio.Lambda.Utility.RoundDown((D["S03000_T_1_1_20"].C * 22 / 78), 2);
            }
            else
            {
                //H1010文書の賃貸借の部分
                D["S03000_T_1_1_21"].C = Hand.Fendevio.Lambda.Utility.RoundDown((D["S03000_T_1_1_20"].C * 17 / 63), 2);
            }
            D["S03000_T_1_1_22"].C = D["S03000_T_1_1_20"].C + D["S03000_T_1_1_21"].C;
            // The display text of _23 is set from its own value rounded down to 2 places; _25 is
            // handled the same way below.
            D["S03000_T_1_1_23"].SS = Convert.ToString(Hand.Fendevio.Lambda.Utility.RoundDown(D["S03000_T_1_1_23"].C, 2));
            // Whatever remains of _20 after _23, floored at 0, and 0 when _23 is 0. Example:
            // 600,000 - 250,000 = 350,000. _26 does the same for _21 and _25, and _27 adds the
            // two.
            D["S03000_T_1_1_24"].C = D["S03000_T_1_1_23"].C != 0 ? Hand.Fendevio.Lambda.Utility.NegativeToZero(D["S03000_T_1_1_20"].C - D["S03000_T_1_1_23"].C) : 0;
            D["S03000_T_1_1_25"].SS = Convert.ToString(Hand.Fendevio.Lambda.Utility.RoundDown(D["S03000_T_1_1_25"].C, 2));
            D["S03000_T_1_1_26"].C = D["S03000_T_1_1_25"].C != 0 ? Hand.Fendevio.Lambda.Utility.NegativeToZero(D["S03000_T_1_1_21"].C - D["S03000_T_1_1_25"].C) : 0;
            D["S03000_T_1_1_27"].C = D["S03000_T_1_1_24"].C + D["S03000_T_1_1_26"].C;
        }
    }
}
