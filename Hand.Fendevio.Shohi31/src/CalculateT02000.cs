/*
 * Fills coded fields of the T02000 sheet. A check flag in field 2 becomes 5 or 0 in field 1, and
 * six entered date strings (fields 42 to 47) are turned into numbers with GengoNo in fields 5, 9,
 * 13, 17, 22 and 26. No step reads a field that another step writes, so the statements can be
 * reordered.
 */
using System.Windows.Forms;
using System;
using Lambda = Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    // -------------------------------------------------------
    // 付表計算指示部
    // -------------------------------------------------------

    public class CalculateT02000 : Lambda.ICalculate
    {

        #region ICalculate メンバ

        public string FormName
        {
            get { return "T02000"; }
        }

        /// <summary>
        /// Any non-zero value in field 2 gives 5.
        /// </summary>
        public void Calculate(Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            // チェックがONの場合に、5を入れる
            D["T02000_T_1_1_1"].C = (D["T02000_T_1_1_2"].C != 0) ? 5 : 0;

            //和暦
            // 異動年月日
            D["T02000_T_1_1_5"].C = Lambda.Utility.GengoNo(D["T02000_T_1_1_42"].S);
            // 異動日変更年月日（任意）
            D["T02000_T_1_1_9"].C = Lambda.Utility.GengoNo(D["T02000_T_1_1_43"].S);
            // 異動届出年月日
            D["T02000_T_1_1_13"].C = Lambda.Utility.GengoNo(D["T02000_T_1_1_44"].S);
            // 異動届出書の提出年月日（変更年月日（任意の届出年月日が分かっているとき記入））
            D["T02000_T_1_1_17"].C = Lambda.Utility.GengoNo(D["T02000_T_1_1_45"].S);

            //納税地
            // 適用年月日
            D["T02000_T_1_1_22"].C = Lambda.Utility.GengoNo(D["T02000_T_1_1_46"].S);
            // 変更年月日（任意）
            D["T02000_T_1_1_26"].C = Lambda.Utility.GengoNo(D["T02000_T_1_1_47"].S);
        }

        #endregion

    }
}
