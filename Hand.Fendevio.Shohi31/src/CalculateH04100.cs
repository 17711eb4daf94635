/*
 * Fills the computed fields of the H04100 form in D in one ordered pass. It first sets the
 * attribute of two fields by whether S33000_T_3_1_5 is 1. Each block then sets a _1_1_ field,
 * which is a copy of the matching H04200_T_1_4_ field when K01000_T_1_1_27 is 0 and 0 otherwise.
 * The _1_2_ and _1_3_ fields come from M03001 and H05100 fields or from earlier results, and most
 * _1_4_ fields add up the groups. Later blocks read the results of earlier ones, so the blocks
 * must keep their order. The final blocks produce signed or clipped amounts depending on
 * X_SHINKOKUKBNkubunCD.
 */
using System;
using Hand.Fendevio.Lambda;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDock;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// 計算式情報クラス
    /// </summary>
    class CalculateH04100 : ICalculate
    {

        #region ICalculate メンバ

        /// <summary>
        /// フォーム名を返します
        /// </summary>
        public String FormName { get { return "H04100"; } }

        /// <summary>
        /// 計算式のセットアップを行います
        /// </summary>
        /// <param name="D">DataManagerオブジェクト</param>
        public void Calculate(DataManager D, EventArgs eventArgs_) {

            // 簡易課税方式
            if (D["S33000_T_3_1_5"].C == 1) {
                // A field already marked 赤 is not turned to 保護, because of the rule in
                // SetFieldAttribute.
                SetFieldAttribute(D["H04100_T_1_2_2"], FieldAttribute.保護);
                SetFieldAttribute(D["H04100_T_1_3_2"], FieldAttribute.保護);
            }
            else {
                // 黄 replaces any attribute, 赤 included.
                SetFieldAttribute(D["H04100_T_1_2_2"], FieldAttribute.黄);
                SetFieldAttribute(D["H04100_T_1_3_2"], FieldAttribute.黄);
            }

            // 積上げ計算
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_10"].C = D["H04200_T_1_4_10"].C;
            else
                D["H04100_T_1_1_10"].C = 0;
            // H04100_T_1_4_17 totals the three _10 fields; its _1_1_ part is 0 whenever
            // K01000_T_1_1_27 is not 0.
            D["H04100_T_1_2_10"].C = D["M03001_T_2_1_34"].C;
            D["H04100_T_1_3_10"].C = D["M03001_T_2_1_35"].C;
            D["H04100_T_1_4_17"].C = D["H04100_T_1_1_10"].C + D["H04100_T_1_2_10"].C + D["H04100_T_1_3_10"].C;

            // 課税標準額
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_1"].C = D["H04200_T_1_4_1"].C;
            else
                D["H04100_T_1_1_1"].C = 0;

            // For a field marked 赤, the C value already in D is kept and only its SS string is
            // refreshed through Utility.RoundDown with 3. With any other attribute, C is
            // overwritten from H04100_T_1_2_10 through Utility.RoundDown with 3, so this must run
            // after H04100_T_1_2_10 is set.
            if (D["H04100_T_1_2_1"].A == FieldAttribute.赤)
                D["H04100_T_1_2_1"].SS = Convert.ToString(Utility.RoundDown(D["H04100_T_1_2_1"].C, 3));
            else
                D["H04100_T_1_2_1"].C = Utility.RoundDown(D["H04100_T_1_2_10"].C, 3);

            // Same rule for the _1_3_ group, fed from H04100_T_1_3_10.
            if (D["H04100_T_1_3_1"].A == FieldAttribute.赤)
                D["H04100_T_1_3_1"].SS = Convert.ToString(Utility.RoundDown(D["H04100_T_1_3_1"].C, 3));
            else
                D["H04100_T_1_3_1"].C = Utility.RoundDown(D["H04100_T_1_3_10"].C, 3);

            D["H04100_T_1_4_1"].C = D["H04100_T_1_1_1"].C + D["H04100_T_1_2_1"].C + D["H04100_T_1_3_1"].C;

            // 消費税額
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_2"].C = D["H04200_T_1_4_2"].C;
            else
                D["H04100_T_1_1_2"].C = 0;

            // Only the _1_2_ product goes through Utility.RoundDown with 0; the _1_3_ product is
            // kept as is. Example: 1,000 gives 62.4 before rounding here and 78 on the next line.
            D["H04100_T_1_2_2"].C = Utility.RoundDown(D["H04100_T_1_2_1"].C * 0.0624m, 0);
            D["H04100_T_1_3_2"].C = D["H04100_T_1_3_1"].C * 0.078m;
            D["H04100_T_1_4_2"].C = D["H04100_T_1_1_2"].C + D["H04100_T_1_2_2"].C + D["H04100_T_1_3_2"].C;

            // 譲渡割額
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_3"].C = D["H04200_T_1_4_3"].C;
            else
                D["H04100_T_1_1_3"].C = 0;

            // H04100_T_1_2_3 and H04100_T_1_3_3 are never assigned in this method, so they carry
            // whatever D holds.
            D["H04100_T_1_4_3"].C = D["H04100_T_1_1_3"].C + D["H04100_T_1_2_3"].C + D["H04100_T_1_3_3"].C;

            // 控除税額小計・還付額計算（基準）
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_4"].C = D["H04200_T_1_4_4"].C;
            else
                D["H04100_T_1_1_4"].C = 0;

            // Each group adds the _5 and _37 fields of the same group in H05100.
            D["H04100_T_1_2_4"].C = D["H05100_T_1_2_5"].C + D["H05100_T_1_2_37"].C;
            D["H04100_T_1_3_4"].C = D["H05100_T_1_3_5"].C + D["H05100_T_1_3_37"].C;
            D["H04100_T_1_4_4"].C = D["H05100_T_1_4_5"].C + D["H05100_T_1_4_37"].C;

            // 控除不足額計算
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_5"].C = D["H04200_T_1_4_5"].C;
            else
                D["H04100_T_1_1_5"].C = 0;

            // Both products pass through Utility.RoundDown with 0, unlike the unrounded _1_3_
            // product in the 消費税額 block.
            D["H04100_T_1_2_5"].C = Utility.RoundDown(D["M03001_T_2_2_34"].C * 0.0624m, 0);
            D["H04100_T_1_3_5"].C = Utility.RoundDown(D["M03001_T_2_2_35"].C * 0.078m, 0);
            D["H04100_T_1_4_5"].C = D["H04100_T_1_1_5"].C + D["H04100_T_1_2_5"].C + D["H04100_T_1_3_5"].C;

            // 貸倒れ回収額
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_6"].C = D["H04200_T_1_4_6"].C;
            else
                D["H04100_T_1_1_6"].C = 0;

            // H04100_T_1_2_6 and H04100_T_1_3_6 are read but not assigned here.
            D["H04100_T_1_4_6"].C = D["H04100_T_1_1_6"].C + D["H04100_T_1_2_6"].C + D["H04100_T_1_3_6"].C;

            // 控除対象仕入税額
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_7"].C = D["H04200_T_1_4_7"].C;
            else
                D["H04100_T_1_1_7"].C = 0;

            // Needs the _4, _5 and _6 fields of the same group, all set or read above.
            D["H04100_T_1_2_7"].C = D["H04100_T_1_2_4"].C + D["H04100_T_1_2_5"].C + D["H04100_T_1_2_6"].C;
            D["H04100_T_1_3_7"].C = D["H04100_T_1_3_4"].C + D["H04100_T_1_3_5"].C + D["H04100_T_1_3_6"].C;
            D["H04100_T_1_4_7"].C = D["H04100_T_1_4_4"].C + D["H04100_T_1_4_5"].C + D["H04100_T_1_4_6"].C;

            // 控除不足還付（基準）
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_8"].C = D["H04200_T_1_4_8"].C;
            else
                D["H04100_T_1_1_8"].C = 0;

            // The 控除過大額 block computes the reverse difference of the same three fields.
            D["H04100_T_1_2_8"].C = Utility.NegativeToZero(D["H04100_T_1_2_7"].C - D["H04100_T_1_2_2"].C - D["H04100_T_1_2_3"].C);
            D["H04100_T_1_3_8"].C = Utility.NegativeToZero(D["H04100_T_1_3_7"].C - D["H04100_T_1_3_2"].C - D["H04100_T_1_3_3"].C);
            D["H04100_T_1_4_8"].C = Utility.NegativeToZero(D["H04100_T_1_4_7"].C - D["H04100_T_1_4_2"].C - D["H04100_T_1_4_3"].C);

            // 控除過大額
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_9"].C = D["H04200_T_1_4_9"].C;
            else
                D["H04100_T_1_1_9"].C = 0;

            // Example: H04100_T_1_2_2 = 62, H04100_T_1_2_3 = 0 and H04100_T_1_2_7 = 80 give -18
            // before Utility.NegativeToZero.
            D["H04100_T_1_2_9"] .C = Utility.NegativeToZero(D["H04100_T_1_2_2"].C + D["H04100_T_1_2_3"].C - D["H04100_T_1_2_7"].C);
            D["H04100_T_1_3_9"] .C = Utility.NegativeToZero(D["H04100_T_1_3_2"].C + D["H04100_T_1_3_3"].C - D["H04100_T_1_3_7"].C);
            D["H04100_T_1_4_9"] .C = Utility.NegativeToZero(D["H04100_T_1_4_2"].C + D["H04100_T_1_4_3"].C - D["H04100_T_1_4_7"].C);

            // 控除不足還付
            if (D["X_SHINKOKUKBNkubunCD"].C == 1 || D["X_SHINKOKUKBNkubunCD"].C == 3)
                D["H04100_T_1_4_10"].C = D["H04100_T_1_4_9"].C - D["H04100_T_1_4_8"].C;
            else
                D["H04100_T_1_4_10"].C = Utility.NegativeToZero(D["H04100_T_1_4_9"].C - D["H04100_T_1_4_8"].C);


            // 地方消費税の計算
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_11"].C = D["H04200_T_1_4_11"].C;
            else
                D["H04100_T_1_1_11"].C = 0;

            // The results of groups _1_2_ and _1_3_ both go into the _1_3_ field of this row; no
            // _1_2_ field is set for it, so H04100_T_1_4_11 adds only _1_1_ and _1_3_.
            D["H04100_T_1_3_11"].C = D["H04100_T_1_2_8"].C + D["H04100_T_1_3_8"].C;
            D["H04100_T_1_4_11"].C = D["H04100_T_1_1_11"].C + D["H04100_T_1_3_11"].C;


            // 控除不足還付（基準）
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_12"].C = D["H04200_T_1_4_12"].C;
            else
                D["H04100_T_1_1_12"].C = 0;

            // Same layout as the row above, built from the _9 fields instead of the _8 fields.
            D["H04100_T_1_3_12"].C = D["H04100_T_1_2_9"].C + D["H04100_T_1_3_9"].C;
            D["H04100_T_1_4_12"].C = D["H04100_T_1_1_12"].C + D["H04100_T_1_3_12"].C;

            // 控除過大額
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_13"].C = D["H04200_T_1_4_13"].C;
            else
                D["H04100_T_1_1_13"].C = 0;

            // Both branches compute the same difference. Only when K01000_T_1_1_27 is not 0 does a
            // positive result pass through Utility.RoundDown with 2; zero or negative results are
            // kept as they are.
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_3_13"].C = D["H04100_T_1_3_12"].C - D["H04100_T_1_3_11"].C;
            else
            {
                D["H04100_T_1_3_13"].C = D["H04100_T_1_3_12"].C - D["H04100_T_1_3_11"].C;
                if (D["H04100_T_1_3_13"].C > 0)
                {
                    D["H04100_T_1_3_13"].C = Utility.RoundDown(D["H04100_T_1_3_13"].C, 2);
                }
            }

            // 控除不足還付
            if (D["X_SHINKOKUKBNkubunCD"].C == 1 || D["X_SHINKOKUKBNkubunCD"].C == 3)
                D["H04100_T_1_4_13"].C = D["H04100_T_1_1_13"].C + D["H04100_T_1_3_13"].C;
            else
                D["H04100_T_1_4_13"].C = Utility.NegativeToZero(D["H04100_T_1_1_13"].C + D["H04100_T_1_3_13"].C);

            // 地方消費税の還付額
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_14"].C = D["H04200_T_1_4_14"].C;
            else
                D["H04100_T_1_1_14"].C = 0;

            // With K01000_T_1_1_27 at 0, the value is H04100_T_1_3_11 * 22 / 78 through
            // Utility.RoundDown with 0; for example, 780 gives 220. Otherwise it is 0 when
            // H04100_T_1_3_13 is above 0. In the remaining case it is (H04100_T_1_3_11 -
            // H04100_T_1_3_12) * 22 / 78, rounded the same way and passed through
            // Utility.NegativeToZero.
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_3_14"].C = Utility.RoundDown(D["H04100_T_1_3_11"].C * 22 / 78, 0);
            else
            {
                if (D["H04100_T_1_3_13"].C > 0)
                    D["H04100_T_1_3_14"].C = 0;
                else
                    D["H04100_T_1_3_14"].C = Utility.NegativeToZero(Utility.RoundDown((D["H04100_T_1_3_11"].C - D["H04100_T_1_3_12"].C) * 22 / 78, 0));
            }

            // Adds the copied _1_1_ part to the scaled _1_3_ part.
            D["H04100_T_1_4_14"].C = D["H04100_T_1_1_14"].C + D["H04100_T_1_3_14"].C;

            // 譲渡割額の還付額
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_1_15"].C = D["H04200_T_1_4_15"].C;
            else
                D["H04100_T_1_1_15"].C = 0;

            // With K01000_T_1_1_27 at 0, this scales H04100_T_1_3_12. Otherwise it scales a
            // positive H04100_T_1_3_13 and gives 0 for zero or negative values, so with a non-zero
            // K01000_T_1_1_27 at most one of H04100_T_1_3_14 and H04100_T_1_3_15 is non-zero.
            if (D["K01000_T_1_1_27"].C == 0)
                D["H04100_T_1_3_15"].C = Utility.RoundDown(D["H04100_T_1_3_12"].C * 22 / 78, 0);
            else
            {
                if (D["H04100_T_1_3_13"].C > 0)
                    D["H04100_T_1_3_15"].C = Utility.RoundDown(D["H04100_T_1_3_13"].C * 22 / 78, 0);
                else
                    D["H04100_T_1_3_15"].C = 0;
            }

            // The next step subtracts H04100_T_1_4_14 from this total, signed or clipped by
            // X_SHINKOKUKBNkubunCD.
            D["H04100_T_1_4_15"].C = D["H04100_T_1_1_15"].C + D["H04100_T_1_3_15"].C;

            // 控除不足還付額を計算する
            if (D["X_SHINKOKUKBNkubunCD"].C == 1 || D["X_SHINKOKUKBNkubunCD"].C == 3)
                D["H04100_T_1_4_16"].C = D["H04100_T_1_4_15"].C - D["H04100_T_1_4_14"].C;
            else
                D["H04100_T_1_4_16"].C = Utility.NegativeToZero(D["H04100_T_1_4_15"].C - D["H04100_T_1_4_14"].C);

        }

        /// <summary>
        /// フィールド属性を設定する
        /// </summary>
        /// <param name="Item_">DataItemオブジェクト</param>
        /// <param name="Value_">FieldAttributeオブジェクト</param>
        private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_) {
            // Only a change from 赤 to 保護 is refused; every other change is applied.
            if (Item_.A == FieldAttribute.赤 && Value_ == FieldAttribute.保護) return;
            Item_.A = Value_;
        }

        #endregion

    }
}
