/*
 * Fills coded fields of the T01000 sheet from its entry fields. A check flag becomes 5 or 0, five
 * entered date strings are turned into numbers with GengoNo, and the chosen reason label is mapped
 * to a number. Each step reads only entry fields that no other step writes, so the statements can
 * be reordered without changing results.
 */
using System.Windows.Forms;
using System;
using Lambda = Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    // -------------------------------------------------------
    // 付表計算指示部
    // -------------------------------------------------------

    public class CalculateT01000 : Lambda.ICalculate
    {

        #region ICalculate メンバ

        public string FormName
        {
            // Returns the prefix carried by the keys of this sheet.
            get { return "T01000"; }
        }

        /// <summary>
        /// Any non-zero value in field 2 sets field 1 to 5, so the flag does not have to be exactly
        /// 1.
        /// </summary>
        public void Calculate(Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            // チェックがONの場合に、5を入れる
            D["T01000_T_1_1_1"].C = (D["T01000_T_1_1_2"].C != 0) ? 5 : 0;

            //和暦
            // 異動年月日
            D["T01000_T_1_1_5"].C = Lambda.Utility.GengoNo(D["T01000_T_1_1_42"].S);
            // 異動日変更年月日（任意）
            D["T01000_T_1_1_9"].C = Lambda.Utility.GengoNo(D["T01000_T_1_1_43"].S);
            // 異動届出年月日
            D["T01000_T_1_1_13"].C = Lambda.Utility.GengoNo(D["T01000_T_1_1_44"].S);
            // 異動届出書の提出年月日（変更年月日（任意の届出年月日が分かっているとき記入））
            D["T01000_T_1_1_17"].C = Lambda.Utility.GengoNo(D["T01000_T_1_1_45"].S);

            // 新設法人の場合
            // 最初に事業年度开始した年月日
            D["T01000_T_1_1_23"].C = Lambda.Utility.GengoNo(D["T01000_T_1_1_24"].S);

            // 該当する異動理由
            switch (D["T01000_T_1_1_34"].S)
            {
                // Labels must match exactly, and the codes 1 to 7 follow the order of the cases.
                case "事業開始":
                    D["T01000_T_1_1_35"].C = 1; break;
                case "設立":
                    D["T01000_T_1_1_35"].C = 2; break;
                case "相続":
                    D["T01000_T_1_1_35"].C = 3; break;
                case "合併":
                    D["T01000_T_1_1_35"].C = 4; break;
                case "分割":
                    D["T01000_T_1_1_35"].C = 5; break;
                case "特別会計":
                    D["T01000_T_1_1_35"].C = 6; break;
                case "その他":
                    D["T01000_T_1_1_35"].C = 7; break;
                // Blank or unmatched text resets field 35 to 0 rather than keeping an earlier
                // code.
                default:
                    D["T01000_T_1_1_35"].C = 0; break;
            }
        }

        #endregion

    }
}
