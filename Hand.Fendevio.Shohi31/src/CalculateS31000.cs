/*
 * Fills the S31000 form in the shared DataManager D from values already held under other form keys
 * (S32000, H01100, H02100, K01000, M02001). The single Calculate method runs top to bottom. It
 * first sets the attributes of amount rows 10 and 21 from the code in X_SHINKOKUKBNkubunCD. It
 * then derives the amount rows, where later rows read earlier ones: 9 and 10 give 11 and 12, which
 * feed 14 and 26. Last, it decides which schedule and account fields are shown and turns chosen
 * text into code strings. Attributes set early are tested later in the same call, so the order of
 * steps matters.
 */
using System;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Holds no fields of its own; every input and output of the calculation goes through D.
    /// </summary>
    class CalculateS31000 : Hand.Fendevio.Lambda.ICalculate
    {
    #region ICalculate メンバ

        /// <summary>
        /// The returned name matches the S31000_ prefix of every key this class writes.
        /// </summary>
        public string FormName { get { return "S31000"; } }

        /// <summary>
        /// Codes 2 and 4 give rows 10 and 21 the Normal attribute, and every other code gives
        /// ZeroBlank. That choice is what steps [10] and [21] test later to decide whether the
        /// value is kept as text or reset to 0.
        /// </summary>
        public void Calculate(Fendevio.Lambda.DataManager D, EventArgs eventArgs_)
        {
            // '補正申告をする場合（確定：2）、または、修正申告をする場合（修正：4）
            if (D["X_SHINKOKUKBNkubunCD"].C == 2 || D["X_SHINKOKUKBNkubunCD"].C == 4)
            {
                // '申告納付額が「０」と計算された場合であっても申告書に記入する
                D["S31000_T_1_1_10"].A = Hand.Fendevio.Lambda.FieldAttribute.Normal;
                D["S31000_T_1_1_21"].A = Hand.Fendevio.Lambda.FieldAttribute.Normal;
            }
            else
            {
                // '申告納付額が「０」と計算された場合は申告書に記入しない
                D["S31000_T_1_1_10"].A = Hand.Fendevio.Lambda.FieldAttribute.ZeroBlank;
                D["S31000_T_1_1_21"].A = Hand.Fendevio.Lambda.FieldAttribute.ZeroBlank;
            }

            // '（申告書の作成に関する事項）
            // '[02] 税額控除不足還付額
            D["S31000_T_1_1_1"].C = D["S32000_T_1_1_1"].C;

            // '[03] 差引税額
            D["S31000_T_1_1_2"].C = D["S32000_T_1_1_11"].C;

            // '[04] 中間納付額
            D["S31000_T_1_1_3"].C = D["H01100_T_1_4_3"].C;

            // '[05] 修正申告により納付すべき額（第３表⑱欄）
            D["S31000_T_1_1_4"].C = D["H01100_T_1_4_4"].C;

            // '[06] 差引税額
            D["S31000_T_1_1_5"].C = D["S32000_T_1_1_17"].C;

            // '[07] この申告書で納付すべき中間納付額
            D["S31000_T_1_1_6"].C = D["H01100_T_1_4_6"].C;

            // '[08] この申告書で納付すべき第３表⑲欄の金額
            D["S31000_T_1_1_7"].C = D["H01100_T_1_4_7"].C;

            // '[09] 差引税額
            D["S31000_T_1_1_8"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(
                D["H01100_T_1_4_10"].C * -1);

            // Rows 8 and 9 split H01100_T_1_4_10 by sign, so at most one of them is nonzero. For
            // example, -500 gives row 8 = 500 and row 9 = 0. A value of +500 gives row 8 = 0 and
            // row 9 = RoundDown(500, 2).
            D["S31000_T_1_1_9"].C = Hand.Fendevio.Lambda.Utility.RoundDown(
                Hand.Fendevio.Lambda.Utility.NegativeToZero(D["H01100_T_1_4_10"].C), 2);

            // '[10] 申告納付額
            D["S31000_T_1_1_10"].C = Hand.Fendevio.Lambda.Utility.RoundDown(
                D["S31000_T_1_1_10"].C, 2);
            // Row 10 starts from whatever D already holds for it, passed through RoundDown. Its
            // attribute, fixed at the top of the method, then decides what happens to it.
            if (D["S31000_T_1_1_10"].A == Hand.Fendevio.Lambda.FieldAttribute.ZeroBlank ||
                D["S31000_T_1_1_10"].A == Hand.Fendevio.Lambda.FieldAttribute.ZeroBlankReadOnly)
            {
                // Only the ZeroBlank attributes keep the amount, and they also store its rounded
                // text in SS.
                D["S31000_T_1_1_10"].SS = System.Convert.ToString(
                    Hand.Fendevio.Lambda.Utility.RoundDown(D["S31000_T_1_1_10"].C, 2));
            }
            else
            {
                // Every other attribute lands here, including the Normal set at the top for codes
                // 2 and 4. In that case the amount becomes 0, so row 11 equals row 9 and row 12 is
                // 0.
                D["S31000_T_1_1_10"].C = 0;
            }

            // '[11] 還付額
            D["S31000_T_1_1_11"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(
                D["S31000_T_1_1_9"].C - D["S31000_T_1_1_10"].C);

            // '[12] 課税土地等、特別農地等に係る申告納付額
            D["S31000_T_1_1_12"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(
                D["S31000_T_1_1_10"].C - D["S31000_T_1_1_9"].C);

            // '[13] 延納申請に係る税額
            D["S31000_T_1_1_13"].C = 0;

            // '[14] 今回の納付税額
            if (D["X_SHINKOKUKBNkubunCD"].C == 3 || D["X_SHINKOKUKBNkubunCD"].C == 4)
            {
                // Only codes 3 and 4 produce a row 14. For example, row 11 = 2000, row 8 = 500,
                // row 12 = 0 and row 13 = 0 pass 1500 to RoundDown with argument 2. No
                // NegativeToZero is applied, so the result can be negative.
                D["S31000_T_1_1_14"].C = Hand.Fendevio.Lambda.Utility.RoundDown(
                    D["S31000_T_1_1_11"].C - D["S31000_T_1_1_8"].C -
                    D["S31000_T_1_1_12"].C - D["S31000_T_1_1_13"].C, 2);
            }
            else
            {
                // Any code other than 3 and 4 leaves row 14 at 0, which row 26 relies on below.
                D["S31000_T_1_1_14"].C = 0;
            }

            // '[15] 修正申告により納付すべき額（第３表⑲欄）
            D["S31000_T_1_1_15"].C = D["H02100_T_1_4_4"].C;

            // '[16] この申告書で納付すべき第３表⑲欄の金額
            D["S31000_T_1_1_16"].C = D["H02100_T_1_4_7"].C;

            // '[17] 差引税額
            D["S31000_T_1_1_17"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(
                D["H01100_T_1_4_13"].C * -1);

            // '[18] 差引税額
            D["S31000_T_1_1_18"].C = Hand.Fendevio.Lambda.Utility.RoundDown(
                Hand.Fendevio.Lambda.Utility.NegativeToZero(D["H01100_T_1_4_13"].C), 2);

            // '[19] 差引税額
            D["S31000_T_1_1_19"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(
                D["H01100_T_1_4_16"].C * -1);

            // '[20] 差引税額
            D["S31000_T_1_1_20"].C = Hand.Fendevio.Lambda.Utility.RoundDown(
                Hand.Fendevio.Lambda.Utility.NegativeToZero(D["H01100_T_1_4_16"].C), 2);

            // '[21] 修正申告により納付すべき税額
            if (D["S31000_T_1_1_21"].A == Hand.Fendevio.Lambda.FieldAttribute.ZeroBlank ||
                D["S31000_T_1_1_21"].A == Hand.Fendevio.Lambda.FieldAttribute.ZeroBlankReadOnly)
            {
                // Row 21 gets no computed value in this method. Its amount is whatever D holds,
                // and it is kept as text or cleared by the same attribute rule as row 10.
                D["S31000_T_1_1_21"].SS = System.Convert.ToString(
                    Hand.Fendevio.Lambda.Utility.RoundDown(D["S31000_T_1_1_21"].C, 2));
            }
            else
            {
                // This includes the Normal attribute set for codes 2 and 4, so row 22 then equals
                // row 20 and row 23 is 0.
                D["S31000_T_1_1_21"].C = 0;
            }

            // '[22] 還付額
            D["S31000_T_1_1_22"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(
                D["S31000_T_1_1_20"].C - D["S31000_T_1_1_21"].C);

            // '[23] 課税土地等、特別農地等に係る修正申告により納付すべき税額
            D["S31000_T_1_1_23"].C = Hand.Fendevio.Lambda.Utility.NegativeToZero(
                D["S31000_T_1_1_21"].C - D["S31000_T_1_1_20"].C);

            // '[24] 延納申請に係る修正申告により納付すべき税額
            D["S31000_T_1_1_24"].C = 0;

            // '[25] 今回の納付税額
            if (D["X_SHINKOKUKBNkubunCD"].C == 3 || D["X_SHINKOKUKBNkubunCD"].C == 4)
            {
                // Rows 19 to 25 repeat the pattern of rows 8 to 14. Here H01100_T_1_4_16 is split
                // by sign for rows 19 and 20, and row 13 corresponds to row 24, which is always 0.
                D["S31000_T_1_1_25"].C = Hand.Fendevio.Lambda.Utility.RoundDown(
                    D["S31000_T_1_1_22"].C - D["S31000_T_1_1_19"].C -
                    D["S31000_T_1_1_23"].C - D["S31000_T_1_1_24"].C, 2);
            }
            else
            {
                D["S31000_T_1_1_25"].C = 0;
            }

            // '[26] 差引納付額
            if (D["X_SHINKOKUKBNkubunCD"].C == 1 || D["X_SHINKOKUKBNkubunCD"].C == 2)
            {
                // Codes 1 and 2 combine both amount blocks directly. For example, rows 11 = 2000
                // and 22 = 0, minus rows 8 = 500, 12 = 0, 19 = 0 and 23 = 0, give 1500. A negative
                // result is kept as it is.
                D["S31000_T_1_1_26"].C =
                    D["S31000_T_1_1_11"].C + D["S31000_T_1_1_22"].C -
                    D["S31000_T_1_1_8"].C - D["S31000_T_1_1_12"].C -
                    D["S31000_T_1_1_19"].C - D["S31000_T_1_1_23"].C;
            }
            else
            {
                // Every other code lands here. Rows 14 and 25 are nonzero only for codes 3 and 4,
                // so any other code such as 0 yields 0.
                D["S31000_T_1_1_26"].C =
                    D["S31000_T_1_1_14"].C + D["S31000_T_1_1_25"].C;
            }

            // '（延納・納税猶予を申請する場合の分割納付する税額及び納付期限に関する明細書）
            // '期限分の記載要否判定
            if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 0)
            {
                // Each visibility flag row mirrors its field: 1 when the field is Normal, 2 when
                // it is Hidden. The same 1/2 pairing holds for 4_1_5 and 4_1_6 below.
                D["S31000_T_4_1_1"].A = Hand.Fendevio.Lambda.FieldAttribute.Normal;
                D["S31000_T_4_1_4"].C = 1;
            }
            else
            {
                D["S31000_T_4_1_1"].A = Hand.Fendevio.Lambda.FieldAttribute.Hidden;
                D["S31000_T_4_1_4"].C = 2;
            }

            // '１月以内分の記載要否判定
            if (D["H02100_T_2_1_1"].C == 1 && D["M02001_T_1_1_1"].C == 1)
            {
                // When H02100_T_2_1_1 is 1, an M02001_T_1_1_1 of 0 shows only 4_1_1 and a value of
                // 1 shows only 4_1_2. Any other M02001 value hides both of them.
                D["S31000_T_4_1_2"].A = Hand.Fendevio.Lambda.FieldAttribute.Normal;
                D["S31000_T_4_1_5"].C = 1;
            }
            else
            {
                D["S31000_T_4_1_2"].A = Hand.Fendevio.Lambda.FieldAttribute.Hidden;
                D["S31000_T_4_1_5"].C = 2;
            }

            // '納税猶予分の記載要否判定
            if (D["H02100_T_2_1_1"].C == 0)
            {
                // An H02100_T_2_1_1 of 0 shows 4_1_3, and the two rows above stay hidden because
                // they require 1. A value that is neither 0 nor 1 hides all three rows.
                D["S31000_T_4_1_3"].A = Hand.Fendevio.Lambda.FieldAttribute.Normal;
                D["S31000_T_4_1_6"].C = 1;
            }
            else
            {
                D["S31000_T_4_1_3"].A = Hand.Fendevio.Lambda.FieldAttribute.Hidden;
                D["S31000_T_4_1_6"].C = 2;
            }

            // '[15]年利計算式（ｂ）
            D["S31000_T_5_2_7"].C = Hand.Fendevio.Lambda.Utility.RoundUp(
                D["K01000_T_1_1_25"].C, 3);

            // '[20]現金納付記載要否判定
            if (D["S31000_T_6_1_1"].C == 0)
            {
                // A 6_1_1 of 0 blanks fields 2, 3, 5, 6, 8 and 10 and opens fields 11 to 13. Any
                // nonzero value does the reverse, so exactly one of the two groups is Normal after
                // this step.
                D["S31000_T_6_1_2"].A = Hand.Fendevio.Lambda.FieldAttribute.ZeroBlank;
                D["S31000_T_6_1_3"].A = Hand.Fendevio.Lambda.FieldAttribute.ZeroBlank;
                D["S31000_T_6_1_5"].A = Hand.Fendevio.Lambda.FieldAttribute.ZeroBlank;
                D["S31000_T_6_1_6"].A = Hand.Fendevio.Lambda.FieldAttribute.ZeroBlank;
                D["S31000_T_6_1_8"].A = Hand.Fendevio.Lambda.FieldAttribute.ZeroBlank;
                D["S31000_T_6_1_10"].A = Hand.Fendevio.Lambda.FieldAttribute.ZeroBlank;
                D["S31000_T_6_1_11"].A = Hand.Fendevio.Lambda.FieldAttribute.Normal;
                D["S31000_T_6_1_12"].A = Hand.Fendevio.Lambda.FieldAttribute.Normal;
                D["S31000_T_6_1_13"].A = Hand.Fendevio.Lambda.FieldAttribute.Normal;
            }
            else
            {
                D["S31000_T_6_1_11"].A = Hand.Fendevio.Lambda.FieldAttribute.ZeroBlank;
                D["S31000_T_6_1_12"].A = Hand.Fendevio.Lambda.FieldAttribute.ZeroBlank;
                D["S31000_T_6_1_13"].A = Hand.Fendevio.Lambda.FieldAttribute.ZeroBlank;
                D["S31000_T_6_1_2"].A = Hand.Fendevio.Lambda.FieldAttribute.Normal;
                D["S31000_T_6_1_3"].A = Hand.Fendevio.Lambda.FieldAttribute.Normal;
                D["S31000_T_6_1_5"].A = Hand.Fendevio.Lambda.FieldAttribute.Normal;
                D["S31000_T_6_1_6"].A = Hand.Fendevio.Lambda.FieldAttribute.Normal;
                D["S31000_T_6_1_8"].A = Hand.Fendevio.Lambda.FieldAttribute.Normal;
                D["S31000_T_6_1_10"].A = Hand.Fendevio.Lambda.FieldAttribute.Normal;
            }
            // '金融機関名
            if (D["S31000_T_6_1_2"].A == Hand.Fendevio.Lambda.FieldAttribute.Normal) D["S31000_T_6_1_2"].S = "";

            // '金融機関の種類（選択）
            if (D["S31000_T_6_1_3"].A == Hand.Fendevio.Lambda.FieldAttribute.Normal) D["S31000_T_6_1_3"].S = "";
            // When the field is Normal its text has just been emptied, so the code becomes "0".
            // Otherwise the selected name maps to codes 1 to 5. Text that matches no case leaves
            // 6_1_4 unchanged, since there is no default branch.
            switch (D["S31000_T_6_1_3"].S)
            {
                case "":
                    D["S31000_T_6_1_4"].S = "0";
                    break;
                case "銀行":
                    D["S31000_T_6_1_4"].S = "1";
                    break;
                case "金庫":
                    D["S31000_T_6_1_4"].S = "2";
                    break;
                case "組合":
                    D["S31000_T_6_1_4"].S = "3";
                    break;
                case "農協":
                    D["S31000_T_6_1_4"].S = "4";
                    break;
                case "漁協":
                    D["S31000_T_6_1_4"].S = "5";
                    break;
            }
            // '本支店名
            if (D["S31000_T_6_1_5"].A == Hand.Fendevio.Lambda.FieldAttribute.Normal) D["S31000_T_6_1_5"].S = "";

            // '種別
            if (D["S31000_T_6_1_6"].A == Hand.Fendevio.Lambda.FieldAttribute.Normal) D["S31000_T_6_1_6"].S = "";
            // The same clearing and mapping rule as above applies, giving codes 1 to 5, or 9 for
            // the catch-all label. Unmatched text leaves 6_1_7 as it was.
            switch (D["S31000_T_6_1_6"].S)
            {
                case "":
                    D["S31000_T_6_1_7"].S = "0";
                    break;
                case "本店":
                    D["S31000_T_6_1_7"].S = "1";
                    break;
                case "支店":
                    D["S31000_T_6_1_7"].S = "2";
                    break;
                case "本所":
                    D["S31000_T_6_1_7"].S = "3";
                    break;
                case "支所":
                    D["S31000_T_6_1_7"].S = "4";
                    break;
                case "出張所":
                    D["S31000_T_6_1_7"].S = "5";
                    break;
                case "上記以外":
                    D["S31000_T_6_1_7"].S = "9";
                    break;
            }
            // '預金種類
            if (D["S31000_T_6_1_8"].A == Hand.Fendevio.Lambda.FieldAttribute.Normal) D["S31000_T_6_1_8"].S = "";
            // The same rule applies, giving codes 1 to 6, or 9 for the catch-all label. Unmatched
            // text leaves 6_1_9 as it was.
            switch (D["S31000_T_6_1_8"].S)
            {
                case "":
                    D["S31000_T_6_1_9"].S = "0";
                    break;
                case "普通":
                    D["S31000_T_6_1_9"].S = "1";
                    break;
                case "当座":
                    D["S31000_T_6_1_9"].S = "2";
                    break;
                case "納税準備":
                    D["S31000_T_6_1_9"].S = "3";
                    break;
                case "通知":
                    D["S31000_T_6_1_9"].S = "4";
                    break;
                case "別段":
                    D["S31000_T_6_1_9"].S = "5";
                    break;
                case "貯蓄":
                    D["S31000_T_6_1_9"].S = "6";
                    break;
                case "その他":
                    D["S31000_T_6_1_9"].S = "9";
                    break;
            }
            // '口座番号
            if (D["S31000_T_6_1_10"].A == Hand.Fendevio.Lambda.FieldAttribute.Normal) D["S31000_T_6_1_10"].S = "";

            // '預金口座名義人
            if (D["S31000_T_6_1_11"].A == Hand.Fendevio.Lambda.FieldAttribute.Normal) D["S31000_T_6_1_11"].S = "";

            // '納税地
            if (D["S31000_T_6_1_12"].A == Hand.Fendevio.Lambda.FieldAttribute.Normal) D["S31000_T_6_1_12"].S = "";

            // '預金口座名義人の納税地と異なる場合の
            if (D["S31000_T_6_1_13"].A == Hand.Fendevio.Lambda.FieldAttribute.Normal) D["S31000_T_6_1_13"].S = "";

            // '国税電子申告・納税システム利用届出有無
            if (D["K01000_T_1_1_31"].C == 0)
            {
                // A K01000_T_1_1_31 of 0 sets the mark directly and never reaches the division
                // below.
                D["K01000_T_1_2_36"].S = "非";
            }
            else
            {
                // The != 0 test runs first and && short-circuits, so a zero divisor skips the
                // division and gives "否". For example, row 9 = 120000 with divisor 3 gives 40000,
                // and times 6 that is 240000, which is not above 240000, so "否". With divisor 2 it
                // gives 60000, times 6 is 360000, so "要".
                if (D["K01000_T_1_1_35"].C != 0 &&
                    (Hand.Fendevio.Lambda.Utility.RoundDown(D["S31000_T_1_1_9"].C /
                          D["K01000_T_1_1_35"].C, 0)) * 6 > 240000)
                {
                    D["K01000_T_1_2_36"].S = "要";
                }
                else
                {
                    D["K01000_T_1_2_36"].S = "否";
                }
            }
            return;
        }

    #endregion
    }
}
