/*
 * Fills the S33000 fields of the shared DataManager in one pass, reading figures from the S32000,
 * H04100, M03001, K01000 and H05100 keys and from entries on this sheet. The filing code in
 * X_SHINKOKUKBNkubunCD decides which entry fields are locked and which totals are worked out.
 * After that, six group shares are set as percentages of one common total, one of two options is
 * marked from H05100 values, and the account section is locked, blanked and coded. The method ends
 * by writing a mark into K01000_T_1_2_36 along paths that all return. Each field must be written
 * above every line that reads it.
 */
using System.Windows.Forms;
using System;
using Lambda = Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    // -------------------------------------------------------
    // 一覧表計算指示部
    // -------------------------------------------------------

    class CalculateS33000 : Lambda.ICalculate
    {

        #region ICalculate メンバ

        /// <summary>
        /// Returns the prefix carried by the keys of this sheet.
        /// </summary>
        public string FormName
        {
            get { return "S33000"; }
        }

        public void Calculate(Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            // Codes 2 and 4 lock the entry fields 10 and 21 with N, and every other code opens
            // them with P, including 0 and values outside 1 to 4. The later checks on those
            // attributes rely on this running first.
            if (D["X_SHINKOKUKBNkubunCD"].C == 2 || D["X_SHINKOKUKBNkubunCD"].C == 4)
            {
                // 協会／修正申告書
                D["S33000_T_1_1_10"].A = Lambda.FieldAttribute.N;
                D["S33000_T_1_1_21"].A = Lambda.FieldAttribute.N;
            }
            else
            {
                D["S33000_T_1_1_10"].A = Lambda.FieldAttribute.P;
                D["S33000_T_1_1_21"].A = Lambda.FieldAttribute.P;
            }

            // These are straight copies from other sheets, and the source numbering differs from
            // the target: field 2 takes S32000_T_1_1_11 and field 5 takes S32000_T_1_1_17.
            D["S33000_T_1_1_1"].C = D["S32000_T_1_1_1"].C;
            D["S33000_T_1_1_2"].C = D["S32000_T_1_1_11"].C;
            D["S33000_T_1_1_3"].C = D["H04100_T_1_4_3"].C;
            D["S33000_T_1_1_4"].C = D["H04100_T_1_4_4"].C;
            D["S33000_T_1_1_5"].C = D["S32000_T_1_1_17"].C;
            D["S33000_T_1_1_6"].C = D["H04100_T_1_4_6"].C;
            D["S33000_T_1_1_7"].C = D["H04100_T_1_4_7"].C;
            // One signed H04100 value feeds two fields, each through NegativeToZero. Field 8 gets
            // it negated and field 9 gets it as is, and field 9 is also passed to RoundDown with
            // 2.
            D["S33000_T_1_1_8"].C = Lambda.Utility.NegativeToZero(D["H04100_T_1_4_10"].C * -1);
            D["S33000_T_1_1_9"].C = Lambda.Utility.RoundDown(Lambda.Utility.NegativeToZero(D["H04100_T_1_4_10"].C), 2);
            // The attribute was just set to N or P, so this branch runs exactly when the filing
            // code is not 2 or 4. The entered amount is then passed to RoundDown with 2 and
            // written back through SS, while a locked field is zeroed so the differences below do
            // not see a stale entry.
            if (D["S33000_T_1_1_10"].A == Lambda.FieldAttribute.P || D["S33000_T_1_1_10"].A == Lambda.FieldAttribute.T)
            {
                D["S33000_T_1_1_10"].SS = Convert.ToString(Lambda.Utility.RoundDown(D["S33000_T_1_1_10"].C, 2));
            }
            else
            {
                D["S33000_T_1_1_10"].C = 0;
            }
            // Fields 11 and 12 take the gap between fields 9 and 10 in both directions, each
            // through NegativeToZero. With 9 = 5000 and 10 = 3000, field 11 is built from 2000 and
            // field 12 from -1000.
            D["S33000_T_1_1_11"].C = Lambda.Utility.NegativeToZero(D["S33000_T_1_1_9"].C - D["S33000_T_1_1_10"].C);
            D["S33000_T_1_1_12"].C = Lambda.Utility.NegativeToZero(D["S33000_T_1_1_10"].C - D["S33000_T_1_1_9"].C);
            // Field 13 is always 0, so it drops out of the subtraction for field 14.
            D["S33000_T_1_1_13"].C = 0;
            // Codes 3 and 4 compute field 14. For code 4, field 10 has already been zeroed, so
            // field 11 is NegativeToZero of field 9 alone.
            if (D["X_SHINKOKUKBNkubunCD"].C == 3 || D["X_SHINKOKUKBNkubunCD"].C == 4)
            {
                //予定申告の場合
                D["S33000_T_1_1_14"].C = Lambda.Utility.RoundDown(D["S33000_T_1_1_11"].C - D["S33000_T_1_1_8"].C - D["S33000_T_1_1_12"].C - D["S33000_T_1_1_13"].C, 2);
            }
            else
            {
                // Any other code leaves field 14 at 0.
                D["S33000_T_1_1_14"].C = 0;
            }
            // Field 15 sums M03001 fields 31 to 35 plus M03001_T_3_1_1. The same range without
            // T_3_1_1 becomes the divisor k further down.
            D["S33000_T_1_1_15"].C = Lambda.Utility.NegativeToZero(D["M03001_T_2_3_31"].C + D["M03001_T_2_3_32"].C + D["M03001_T_2_3_33"].C + D["M03001_T_2_3_34"].C + D["M03001_T_2_3_35"].C + D["M03001_T_3_1_1"].C);
            D["S33000_T_1_1_16"].C = D["K01000_T_1_1_25"].C;
            // This repeats the split used for fields 8 and 9, applied to H04100_T_1_4_13 for
            // fields 17 and 18 and to H04100_T_1_4_16 for fields 19 and 20.
            D["S33000_T_1_1_17"].C = Lambda.Utility.NegativeToZero(D["H04100_T_1_4_13"].C * -1);
            D["S33000_T_1_1_18"].C = Lambda.Utility.RoundDown(Lambda.Utility.NegativeToZero(D["H04100_T_1_4_13"].C), 2);
            D["S33000_T_1_1_19"].C = Lambda.Utility.NegativeToZero(D["H04100_T_1_4_16"].C * -1);
            D["S33000_T_1_1_20"].C = Lambda.Utility.RoundDown(Lambda.Utility.NegativeToZero(D["H04100_T_1_4_16"].C), 2);
            // This mirrors the handling of field 10 for field 21, and fields 22 to 25 repeat the
            // steps for 11 to 14; field 24 is always 0.
            if (D["S33000_T_1_1_21"].A == Lambda.FieldAttribute.P || D["S33000_T_1_1_21"].A == Lambda.FieldAttribute.T)
            {
                D["S33000_T_1_1_21"].SS = Convert.ToString(Lambda.Utility.RoundDown(D["S33000_T_1_1_21"].C, 2));
            }
            else
            {
                D["S33000_T_1_1_21"].C = 0;
            }
            D["S33000_T_1_1_22"].C = Lambda.Utility.NegativeToZero(D["S33000_T_1_1_20"].C - D["S33000_T_1_1_21"].C);
            D["S33000_T_1_1_23"].C = Lambda.Utility.NegativeToZero(D["S33000_T_1_1_21"].C - D["S33000_T_1_1_20"].C);
            D["S33000_T_1_1_24"].C = 0;
            if (D["X_SHINKOKUKBNkubunCD"].C == 3 || D["X_SHINKOKUKBNkubunCD"].C == 4)
            {
                //予定申告の場合
                D["S33000_T_1_1_25"].C = Lambda.Utility.RoundDown(D["S33000_T_1_1_22"].C - D["S33000_T_1_1_19"].C - D["S33000_T_1_1_23"].C - D["S33000_T_1_1_24"].C, 2);
            }
            else
            {
                D["S33000_T_1_1_25"].C = 0;
            }
            // Codes 1 and 2 combine both halves directly: they add 11 and 22 and subtract 8, 12,
            // 19 and 23. Any other code takes 14 plus 25, and both of those are 0 unless the code
            // is 3 or 4.
            if (D["X_SHINKOKUKBNkubunCD"].C == 1 || D["X_SHINKOKUKBNkubunCD"].C == 2)
            {
                //確定申告の場合
                D["S33000_T_1_1_26"].C = D["S33000_T_1_1_11"].C + D["S33000_T_1_1_22"].C - D["S33000_T_1_1_8"].C - D["S33000_T_1_1_12"].C - D["S33000_T_1_1_19"].C - D["S33000_T_1_1_23"].C;
            }
            else
            {
                D["S33000_T_1_1_26"].C = D["S33000_T_1_1_14"].C + D["S33000_T_1_1_25"].C;
            }
            // Each of the six share amounts keeps a user-entered value when its attribute is T,
            // passing it to RoundDown with 3 and writing it back through SS. Otherwise it is
            // recomputed from its own block of five M03001 fields (1 to 5, 6 to 10, and so on up
            // to 26 to 30) through NegativeToZero and Round with 3.
            if (D["S33000_T_4_1_1"].A == Lambda.FieldAttribute.T)
            {
                D["S33000_T_4_1_1"].SS = Convert.ToString( Lambda.Utility.RoundDown( D["S33000_T_4_1_1"].C , 3 ) );
            }
            else
            {
                D["S33000_T_4_1_1"].C = Lambda.Utility.Round(Lambda.Utility.NegativeToZero(D["M03001_T_2_3_1"].C + D["M03001_T_2_3_2"].C + D["M03001_T_2_3_3"].C + D["M03001_T_2_3_4"].C + D["M03001_T_2_3_5"].C), 3);
            }
            if (D["S33000_T_4_1_2"].A == Lambda.FieldAttribute.T)
            {
                D["S33000_T_4_1_2"].SS = Convert.ToString( Lambda.Utility.RoundDown( D["S33000_T_4_1_2"].C , 3 ) );
            }
            else
            {
                D["S33000_T_4_1_2"].C = Lambda.Utility.Round(Lambda.Utility.NegativeToZero(D["M03001_T_2_3_6"].C + D["M03001_T_2_3_7"].C + D["M03001_T_2_3_8"].C + D["M03001_T_2_3_9"].C + D["M03001_T_2_3_10"].C), 3);
            }
            if (D["S33000_T_4_1_3"].A == Lambda.FieldAttribute.T)
            {
                D["S33000_T_4_1_3"].SS = Convert.ToString( Lambda.Utility.RoundDown( D["S33000_T_4_1_3"].C , 3 ) );
            }
            else
            {
                D["S33000_T_4_1_3"].C = Lambda.Utility.Round(Lambda.Utility.NegativeToZero(D["M03001_T_2_3_11"].C + D["M03001_T_2_3_12"].C + D["M03001_T_2_3_13"].C + D["M03001_T_2_3_14"].C + D["M03001_T_2_3_15"].C), 3);
            }
            if (D["S33000_T_4_1_4"].A == Lambda.FieldAttribute.T)
            {
                D["S33000_T_4_1_4"].SS = Convert.ToString( Lambda.Utility.RoundDown( D["S33000_T_4_1_4"].C , 3 ) );
            }
            else
            {
                D["S33000_T_4_1_4"].C = Lambda.Utility.Round(Lambda.Utility.NegativeToZero(D["M03001_T_2_3_16"].C + D["M03001_T_2_3_17"].C + D["M03001_T_2_3_18"].C + D["M03001_T_2_3_19"].C + D["M03001_T_2_3_20"].C), 3);
            }
            if (D["S33000_T_4_1_5"].A == Lambda.FieldAttribute.T)
            {
                D["S33000_T_4_1_5"].SS = Convert.ToString( Lambda.Utility.RoundDown( D["S33000_T_4_1_5"].C , 3 ) );
            }
            else
            {
                D["S33000_T_4_1_5"].C = Lambda.Utility.Round(Lambda.Utility.NegativeToZero(D["M03001_T_2_3_21"].C + D["M03001_T_2_3_22"].C + D["M03001_T_2_3_23"].C + D["M03001_T_2_3_24"].C + D["M03001_T_2_3_25"].C), 3);
            }
            if (D["S33000_T_4_1_6"].A == Lambda.FieldAttribute.T)
            {
                D["S33000_T_4_1_6"].SS = Convert.ToString( Lambda.Utility.RoundDown( D["S33000_T_4_1_6"].C , 3 ) );
            }
            else
            {
                D["S33000_T_4_1_6"].C = Lambda.Utility.Round(Lambda.Utility.NegativeToZero(D["M03001_T_2_3_26"].C + D["M03001_T_2_3_27"].C + D["M03001_T_2_3_28"].C + D["M03001_T_2_3_29"].C + D["M03001_T_2_3_30"].C), 3);
            }
            // k is the common divisor for the six percentages: the NegativeToZero total of M03001
            // fields 31 to 35.
            decimal k = Lambda.Utility.NegativeToZero(D["M03001_T_2_3_31"].C + D["M03001_T_2_3_32"].C + D["M03001_T_2_3_33"].C + D["M03001_T_2_3_34"].C + D["M03001_T_2_3_35"].C);
            // k == 0 is tested first because decimal division by zero throws. The share is its
            // block total divided by k, times 100, and then passed to RoundDown with -1. With a
            // block total of 300 and k = 1000, the value passed to RoundDown is 30.
            D["S33000_T_4_2_1"].C = k == 0 ? 0 : Lambda.Utility.RoundDown(Lambda.Utility.NegativeToZero(D["M03001_T_2_3_1"].C + D["M03001_T_2_3_2"].C + D["M03001_T_2_3_3"].C + D["M03001_T_2_3_4"].C + D["M03001_T_2_3_5"].C) / k * 100, -1);
            // Nothing here bounds a block total by k, so a share can pass 100. For example, 1200
            // against k = 1000 gives 120, which is then capped at 100.
            if (D["S33000_T_4_2_1"].C > 100)
            {
                D["S33000_T_4_2_1"].C = 100;
            }
            // The remaining five blocks use the same computation and cap.
            D["S33000_T_4_2_2"].C = k == 0 ? 0 : Lambda.Utility.RoundDown(Lambda.Utility.NegativeToZero(D["M03001_T_2_3_6"].C + D["M03001_T_2_3_7"].C + D["M03001_T_2_3_8"].C + D["M03001_T_2_3_9"].C + D["M03001_T_2_3_10"].C) / k * 100, -1);
            if (D["S33000_T_4_2_2"].C > 100)
            {
                D["S33000_T_4_2_2"].C = 100;
            }
            D["S33000_T_4_2_3"].C = k == 0 ? 0 : Lambda.Utility.RoundDown(Lambda.Utility.NegativeToZero(D["M03001_T_2_3_11"].C + D["M03001_T_2_3_12"].C + D["M03001_T_2_3_13"].C + D["M03001_T_2_3_14"].C + D["M03001_T_2_3_15"].C) / k * 100, -1);
            if (D["S33000_T_4_2_3"].C > 100)
            {
                D["S33000_T_4_2_3"].C = 100;
            }
            D["S33000_T_4_2_4"].C = k == 0 ? 0 : Lambda.Utility.RoundDown(Lambda.Utility.NegativeToZero(D["M03001_T_2_3_16"].C + D["M03001_T_2_3_17"].C + D["M03001_T_2_3_18"].C + D["M03001_T_2_3_19"].C + D["M03001_T_2_3_20"].C) / k * 100, -1);
            if (D["S33000_T_4_2_4"].C > 100)
            {
                D["S33000_T_4_2_4"].C = 100;
            }
            D["S33000_T_4_2_5"].C = k == 0 ? 0 : Lambda.Utility.RoundDown(Lambda.Utility.NegativeToZero(D["M03001_T_2_3_21"].C + D["M03001_T_2_3_22"].C + D["M03001_T_2_3_23"].C + D["M03001_T_2_3_24"].C + D["M03001_T_2_3_25"].C) / k * 100, -1);
            if (D["S33000_T_4_2_5"].C > 100)
            {
                D["S33000_T_4_2_5"].C = 100;
            }
            D["S33000_T_4_2_6"].C = k == 0 ? 0 : Lambda.Utility.RoundDown(Lambda.Utility.NegativeToZero(D["M03001_T_2_3_26"].C + D["M03001_T_2_3_27"].C + D["M03001_T_2_3_28"].C + D["M03001_T_2_3_29"].C + D["M03001_T_2_3_30"].C) / k * 100, -1);
            if (D["S33000_T_4_2_6"].C > 100)
            {
                D["S33000_T_4_2_6"].C = 100;
            }
            // The same H05100 test appears in three blocks. When H05100_T_1_4_5 is 0 and fields 20
            // and 37 differ, 4_3_1 gets N, 4_3_2 gets O and 4_3_3 becomes 1. In every other case
            // the attributes swap and 4_3_3 becomes 2, so the two attributes are always opposite
            // and 4_3_3 records which way they are set.
            if (D["H05100_T_1_4_5"].C == 0)
            {
                if (D["H05100_T_1_4_20"].C != D["H05100_T_1_4_37"].C)
                {
                    D["S33000_T_4_3_1"].A = Lambda.FieldAttribute.N;
                }
                else
                {
                    D["S33000_T_4_3_1"].A = Lambda.FieldAttribute.O;
                }
            }
            else
            {
                D["S33000_T_4_3_1"].A = Lambda.FieldAttribute.O;
            }
            if (D["H05100_T_1_4_5"].C == 0)
            {
                if (D["H05100_T_1_4_20"].C != D["H05100_T_1_4_37"].C)
                {
                    D["S33000_T_4_3_2"].A = Lambda.FieldAttribute.O;
                }
                else
                {
                    D["S33000_T_4_3_2"].A = Lambda.FieldAttribute.N;
                }
            }
            else
            {
                D["S33000_T_4_3_2"].A = Lambda.FieldAttribute.N;
            }
            if (D["H05100_T_1_4_5"].C == 0)
            {
                if (D["H05100_T_1_4_20"].C != D["H05100_T_1_4_37"].C)
                {
                    D["S33000_T_4_3_3"].C = 1;
                }
                else
                {
                    D["S33000_T_4_3_3"].C = 2;
                }
            }
            else
            {
                D["S33000_T_4_3_3"].C = 2;
            }
            // Selector 6_1_1 picks one of two field groups. 0 opens fields 2, 3, 5, 6, 8 and 10
            // and locks 11 to 13, and 1 does the reverse. Any other value leaves all these
            // attributes as they were.
            if (D["S33000_T_6_1_1"].C == 0)
            {
                D["S33000_T_6_1_2"].A = Lambda.FieldAttribute.P;
                D["S33000_T_6_1_3"].A = Lambda.FieldAttribute.P;
                D["S33000_T_6_1_5"].A = Lambda.FieldAttribute.P;
                D["S33000_T_6_1_6"].A = Lambda.FieldAttribute.P;
                D["S33000_T_6_1_8"].A = Lambda.FieldAttribute.P;
                D["S33000_T_6_1_10"].A = Lambda.FieldAttribute.P;
                D["S33000_T_6_1_11"].A = Lambda.FieldAttribute.N;
                D["S33000_T_6_1_12"].A = Lambda.FieldAttribute.N;
                D["S33000_T_6_1_13"].A = Lambda.FieldAttribute.N;
            }
            else if (D["S33000_T_6_1_1"].C == 1)
            {
                D["S33000_T_6_1_11"].A = Lambda.FieldAttribute.P;
                D["S33000_T_6_1_12"].A = Lambda.FieldAttribute.P;
                D["S33000_T_6_1_13"].A = Lambda.FieldAttribute.P;
                D["S33000_T_6_1_2"].A = Lambda.FieldAttribute.N;
                D["S33000_T_6_1_3"].A = Lambda.FieldAttribute.N;
                D["S33000_T_6_1_5"].A = Lambda.FieldAttribute.N;
                D["S33000_T_6_1_6"].A = Lambda.FieldAttribute.N;
                D["S33000_T_6_1_8"].A = Lambda.FieldAttribute.N;
                D["S33000_T_6_1_10"].A = Lambda.FieldAttribute.N;
            }

            // Name fields of locked entries are blanked just before each switch, so their code
            // fields are set to "0".
            if (D["S33000_T_6_1_2"].A == Lambda.FieldAttribute.N) D["S33000_T_6_1_2"].S = "";
            if (D["S33000_T_6_1_3"].A == Lambda.FieldAttribute.N) D["S33000_T_6_1_3"].S = "";
            // This maps the name in field 3 to a code string in field 4. There is no default, so a
            // name that is not listed leaves field 4 unchanged.
            switch (D["S33000_T_6_1_3"].S)
            {
                case "": D["S33000_T_6_1_4"].S = "0"; break;
                case "銀行": D["S33000_T_6_1_4"].S = "1"; break;
                case "金庫": D["S33000_T_6_1_4"].S = "2"; break;
                case "組合": D["S33000_T_6_1_4"].S = "3"; break;
                case "農協": D["S33000_T_6_1_4"].S = "4"; break;
                case "漁協": D["S33000_T_6_1_4"].S = "5"; break;
            }

            if (D["S33000_T_6_1_5"].A == Lambda.FieldAttribute.N) D["S33000_T_6_1_5"].S = "";
            if (D["S33000_T_6_1_6"].A == Lambda.FieldAttribute.N) D["S33000_T_6_1_6"].S = "";
            // Field 6 is mapped into field 7 the same way, with "9" for the catch-all label;
            // unlisted text leaves field 7 as it was.
            switch (D["S33000_T_6_1_6"].S)
            {
                case "": D["S33000_T_6_1_7"].S = "0"; break;
                case "本店": D["S33000_T_6_1_7"].S = "1"; break;
                case "支店": D["S33000_T_6_1_7"].S = "2"; break;
                case "本所": D["S33000_T_6_1_7"].S = "3"; break;
                case "支所": D["S33000_T_6_1_7"].S = "4"; break;
                case "出張所": D["S33000_T_6_1_7"].S = "5"; break;
                case "上記以外": D["S33000_T_6_1_7"].S = "9"; break;
            }

            if (D["S33000_T_6_1_8"].A == Lambda.FieldAttribute.N) D["S33000_T_6_1_8"].S = "";
            // Field 8 is coded into field 9 the same way, again with no default.
            switch (D["S33000_T_6_1_8"].S)
            {
                case "": D["S33000_T_6_1_9"].S = "0"; break;
                case "普通": D["S33000_T_6_1_9"].S = "1"; break;
                case "当座": D["S33000_T_6_1_9"].S = "2"; break;
                case "納税準備": D["S33000_T_6_1_9"].S = "3"; break;
                case "通知": D["S33000_T_6_1_9"].S = "4"; break;
                case "別段": D["S33000_T_6_1_9"].S = "5"; break;
                case "貯蓄": D["S33000_T_6_1_9"].S = "6"; break;
                case "その他": D["S33000_T_6_1_9"].S = "9"; break;
            }

            // Fields 10 to 13 have no code field, so locked ones are only blanked.
            if (D["S33000_T_6_1_10"].A == Lambda.FieldAttribute.N) D["S33000_T_6_1_10"].S = "";
            if (D["S33000_T_6_1_11"].A == Lambda.FieldAttribute.N) D["S33000_T_6_1_11"].S = "";
            if (D["S33000_T_6_1_12"].A == Lambda.FieldAttribute.N) D["S33000_T_6_1_12"].S = "";
            if (D["S33000_T_6_1_13"].A == Lambda.FieldAttribute.N) D["S33000_T_6_1_13"].S = "";

            // Every path from here on returns. A K01000_T_1_1_31 value of 0 writes "非" and stops
            // before the other checks.
            if (D["K01000_T_1_1_31"].C == 0)
            {
                // 免除特例者に該当の場合
                D["K01000_T_1_2_36"].S = "非";
                return;
            }

            // This return writes nothing, so K01000_T_1_2_36 keeps whatever value it already held.
            if (D["K01000_T_1_1_26"].C == 0)
            {
                // 簡易課税者でない（選択の特例無し）
                return;
            }

            // The > 0 test on K01000_T_1_1_35 comes first, so the division never uses zero; a
            // value of 0 or less falls to "否". With field 9 = 600000 and K01000_T_1_1_35 = 12, the
            // result is 50000 × 6 = 300000, which exceeds 240000 and takes the "要" branch.
            if (D["K01000_T_1_1_35"].C > 0 && Lambda.Utility.RoundDown(D["S33000_T_1_1_9"].C / D["K01000_T_1_1_35"].C,0) * 6 > 240000)
            {
                // 課税売上高が２４０，０００／月を超える（簡易課税者である場合）
                D["K01000_T_1_2_36"].S = "要";
                return;
            }
            else
            {
                // 課税売上高が２４０，０００／月を超えない（簡易課税者である場合）
                D["K01000_T_1_2_36"].S = "否";
                return;
            }
        }

        #endregion

    }
}
