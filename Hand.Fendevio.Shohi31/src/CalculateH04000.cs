/*
 * Fills the computed fields of the H04000 form in the DataManager D from fields of S02000, M03000
 * and H05200 and from its own input fields. Calculate first sets the attribute of three fields by
 * whether S02000_T_3_1_5 is 1. It then runs one straight sequence of assignments in which each
 * line reads values set earlier in the method or already held in D, so the order of the lines
 * matters. Most results come in groups keyed _1_1_, _1_2_ and _1_4_, whose values are added into
 * _1_3_ fields. The last lines turn differences into non-negative or signed amounts.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// 計算式情報クラス
    /// </summary>
    public class CalculateH04000 : ICalculate {
        
        // フォーム名を返します
        public String FormName { get { return "H04000"; } }

        /// <summary>
        /// 計算式のセットアップを行います
        /// </summary>
        /// <param name="D">DataManagerオブジェクト</param>
        public void Calculate(DataManager D, EventArgs eventArgs_) {

            // 中小事業者等の控除特例
            if (D["S02000_T_3_1_5"].C == 1) {
                // SetFieldAttribute leaves a field that is already 赤 alone, so such a field keeps
                // 赤 instead of becoming 保護.
                SetFieldAttribute(D["H04000_T_1_2_3"], FieldAttribute.保護);
                SetFieldAttribute(D["H04000_T_1_1_3"], FieldAttribute.保護);
                SetFieldAttribute(D["H04000_T_1_4_2"], FieldAttribute.保護);
            }
            else {
                // 黄 replaces any attribute, 赤 included, because SetFieldAttribute refuses only the
                // change to 保護.
                SetFieldAttribute(D["H04000_T_1_2_3"], FieldAttribute.黄);
                SetFieldAttribute(D["H04000_T_1_1_3"], FieldAttribute.黄);
                SetFieldAttribute(D["H04000_T_1_4_2"], FieldAttribute.黄);
            }

            // C keeps the full copied value, while SS holds the string of that value after
            // Utility.RoundDown with 3; the later sums use C, not the rounded SS.
            D["H04000_T_1_1_1"].C = D["M03000_T_2_1_11"].C;
            D["H04000_T_1_1_1"].SS = Convert.ToString(Utility.RoundDown(D["H04000_T_1_1_1"].C, 3));
            D["H04000_T_1_2_1"].C = D["M03000_T_2_1_12"].C;
            D["H04000_T_1_2_1"].SS = Convert.ToString(Utility.RoundDown(D["H04000_T_1_2_1"].C, 3));
            D["H04000_T_1_4_1"].C = D["M03000_T_2_1_18"].C;
            D["H04000_T_1_4_1"].SS = Convert.ToString(Utility.RoundDown(D["H04000_T_1_4_1"].C, 3));
            D["H04000_T_1_3_3"].C = D["H04000_T_1_1_1"].C + D["H04000_T_1_2_1"].C + D["H04000_T_1_4_1"].C;
            // These products are written whatever attribute was set above, so the attribute does
            // not stop the calculation. Example: 1,000 in H04000_T_1_1_1 gives 30 here.
            D["H04000_T_1_1_3"].C = D["H04000_T_1_1_1"].C * 0.03m;
            D["H04000_T_1_2_3"].C = D["H04000_T_1_2_1"].C * 0.04m;
            D["H04000_T_1_4_2"].C = D["H04000_T_1_4_1"].C * 0.063m;
            D["H04000_T_1_3_6"].C = D["H04000_T_1_1_3"].C + D["H04000_T_1_2_3"].C + D["H04000_T_1_4_2"].C;
            // H04000_T_1_1_5, H04000_T_1_2_5 and H04000_T_1_4_3 are read but never assigned in
            // this method, so they carry whatever D already holds.
            D["H04000_T_1_3_7"].C = D["H04000_T_1_1_5"].C + D["H04000_T_1_2_5"].C + D["H04000_T_1_4_3"].C;
            D["H04000_T_1_1_8"].C = D["H05200_T_1_3_5"].C + D["H05200_T_4_3_13"].C;
            D["H04000_T_1_2_6"].C = D["H05200_T_1_2_5"].C + D["H05200_T_4_2_13"].C;
            D["H04000_T_1_4_4"].C = D["H05200_T_1_4_5"].C + D["H05200_T_4_4_13"].C;
            D["H04000_T_1_3_8"].C = D["H05200_T_1_1_5"].C + D["H05200_T_4_1_13"].C;
            // Unlike the earlier products, these pass through Utility.RoundDown with 0.
            D["H04000_T_1_1_6"].C = Utility.RoundDown(D["M03000_T_2_2_11"].C * 0.03m, 0);
            D["H04000_T_1_2_7"].C = Utility.RoundDown(D["M03000_T_2_2_12"].C * 0.04m, 0);
            D["H04000_T_1_4_5"].C = Utility.RoundDown(D["M03000_T_2_2_18"].C * 0.063m, 0);
            D["H04000_T_1_3_9"].C = D["H04000_T_1_1_6"].C + D["H04000_T_1_2_7"].C + D["H04000_T_1_4_5"].C;
            // H04000_T_1_1_7, H04000_T_1_2_8 and H04000_T_1_4_6 are also only read here, never
            // assigned.
            D["H04000_T_1_3_10"].C = D["H04000_T_1_1_7"].C + D["H04000_T_1_2_8"].C + D["H04000_T_1_4_6"].C;
            // Needs the _8 and _6 values assigned on the lines above; moving these sums earlier
            // would make them read stale values.
            D["H04000_T_1_1_9"].C = D["H04000_T_1_1_8"].C + D["H04000_T_1_1_6"].C + D["H04000_T_1_1_7"].C;
            D["H04000_T_1_2_9"].C = D["H04000_T_1_2_6"].C + D["H04000_T_1_2_7"].C + D["H04000_T_1_2_8"].C;
            D["H04000_T_1_4_7"].C = D["H04000_T_1_4_4"].C + D["H04000_T_1_4_5"].C + D["H04000_T_1_4_6"].C;
            D["H04000_T_1_3_11"].C = D["H04000_T_1_3_8"].C + D["H04000_T_1_3_9"].C + D["H04000_T_1_3_10"].C;
            // This line and its counterpart a few lines below use the same three fields with the
            // opposite sign. Example: H04000_T_1_1_9 = 100, H04000_T_1_1_3 = 30 and H04000_T_1_1_5
            // = 10 give 60 here and 0 in H04000_T_1_1_11.
            D["H04000_T_1_1_10"].C = Math.Max(D["H04000_T_1_1_9"].C - D["H04000_T_1_1_3"].C - D["H04000_T_1_1_5"].C, 0);
            D["H04000_T_1_2_10"].C = Math.Max(D["H04000_T_1_2_9"].C - D["H04000_T_1_2_3"].C - D["H04000_T_1_2_5"].C, 0);
            D["H04000_T_1_4_8"].C = Math.Max(D["H04000_T_1_4_7"].C - D["H04000_T_1_4_2"].C - D["H04000_T_1_4_3"].C, 0);
            // The total is built from the total fields rather than by adding H04000_T_1_1_10,
            // H04000_T_1_2_10 and H04000_T_1_4_8, and it is clipped with Utility.NegativeToZero
            // instead of Math.Max.
            D["H04000_T_1_3_12"].C = Utility.NegativeToZero(D["H04000_T_1_3_11"].C - D["H04000_T_1_3_6"].C - D["H04000_T_1_3_7"].C);
            D["H04000_T_1_1_11"].C = Math.Max(D["H04000_T_1_1_3"].C + D["H04000_T_1_1_5"].C - D["H04000_T_1_1_9"].C, 0);
            D["H04000_T_1_2_11"].C = Math.Max(D["H04000_T_1_2_3"].C + D["H04000_T_1_2_5"].C - D["H04000_T_1_2_9"].C, 0);
            D["H04000_T_1_4_9"].C = Math.Max(D["H04000_T_1_4_2"].C + D["H04000_T_1_4_3"].C - D["H04000_T_1_4_7"].C, 0);
            D["H04000_T_1_3_13"].C = Utility.NegativeToZero(D["H04000_T_1_3_6"].C + D["H04000_T_1_3_7"].C - D["H04000_T_1_3_11"].C);
            // When X_SHINKOKUKBNkubunCD.I is 1 or 3, the difference may stay negative; for any
            // other value it goes through Utility.NegativeToZero. Example: H04000_T_1_3_13 = 20
            // and H04000_T_1_3_12 = 50 give -30 for 1 or 3. The _3_17 and _3_20 results follow the
            // same rule.
            D["H04000_T_1_3_14"].C = (D["X_SHINKOKUKBNkubunCD"].I == 1 || D["X_SHINKOKUKBNkubunCD"].I == 3) ? D["H04000_T_1_3_13"].C - D["H04000_T_1_3_12"].C : Utility.NegativeToZero(D["H04000_T_1_3_13"].C - D["H04000_T_1_3_12"].C);
            // From here on, only the _1_2_ and _1_4_ groups are carried into the totals.
            D["H04000_T_1_2_12"].C = D["H04000_T_1_2_10"].C;
            D["H04000_T_1_4_10"].C = D["H04000_T_1_4_8"].C;
            D["H04000_T_1_3_15"].C = D["H04000_T_1_2_12"].C + D["H04000_T_1_4_10"].C;
            D["H04000_T_1_2_13"].C = D["H04000_T_1_2_11"].C;
            D["H04000_T_1_4_11"].C = D["H04000_T_1_4_9"].C;
            D["H04000_T_1_3_16"].C = D["H04000_T_1_2_13"].C + D["H04000_T_1_4_11"].C;
            D["H04000_T_1_3_17"].C = (D["X_SHINKOKUKBNkubunCD"].I == 1 || D["X_SHINKOKUKBNkubunCD"].I == 3) ? D["H04000_T_1_3_16"].C - D["H04000_T_1_3_15"].C : Utility.NegativeToZero(D["H04000_T_1_3_16"].C - D["H04000_T_1_3_15"].C);
            // Multiplying before dividing keeps the decimal exact where possible. For example,
            // 1,003 gives 250.75 before Utility.RoundDown with 0.
            D["H04000_T_1_2_14"].C = Utility.RoundDown(D["H04000_T_1_2_12"].C * 25 / 100, 0);
            // Example: 630 * 17 / 63 = 170.
            D["H04000_T_1_4_12"].C = Utility.RoundDown(D["H04000_T_1_4_10"].C * 17 / 63, 0);
            D["H04000_T_1_3_18"].C = D["H04000_T_1_2_14"].C + D["H04000_T_1_4_12"].C;
            D["H04000_T_1_2_15"].C = Utility.RoundDown(D["H04000_T_1_2_13"].C * 25 / 100, 0);
            D["H04000_T_1_4_13"].C = Utility.RoundDown(D["H04000_T_1_4_11"].C * 17 / 63, 0);
            D["H04000_T_1_3_19"].C = D["H04000_T_1_2_15"].C + D["H04000_T_1_4_13"].C;
            D["H04000_T_1_3_20"].C = (D["X_SHINKOKUKBNkubunCD"].I == 1 || D["X_SHINKOKUKBNkubunCD"].I == 3) ? D["H04000_T_1_3_19"].C - D["H04000_T_1_3_18"].C : Utility.NegativeToZero(D["H04000_T_1_3_19"].C - D["H04000_T_1_3_18"].C);
        }

        /// <summary>
        /// フィールド属性を設定する
        /// </summary>
        /// <param name="Item_">DataItemオブジェクト</param>
        /// <param name="Value_">FieldAttributeオブジェクト</param>
        private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_) {
            // Only a change from 赤 to 保護 is refused; every other change, including 赤 to 黄, is
            // applied.
            if (Item_.A == FieldAttribute.赤 && Value_ == FieldAttribute.保護) return;
            Item_.A = Value_;
        }
    }
}
