/*
 * Fills coded fields of the T03002 sheet. A non-zero check flag in field 2 puts 5 into field 1,
 * otherwise 0. The five date strings in fields 42 to 45 and 24 are turned into numbers with
 * GengoNo in fields 5, 9, 13, 17 and 23. No reason switch is applied here.
 */
using System.Windows.Forms;
using System;
using Lambda = Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    // -------------------------------------------------------
    // 付表計算指示部
    // -------------------------------------------------------

    public class CalculateT03002 : Lambda.ICalculate
    {

        #region ICalculate メンバ

        public string FormName
        {
            // Returns the prefix carried by the keys of this sheet.
            get { return "T03002"; }
        }

        public void Calculate(Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            // チェックがONの場合に、5を入れる
            D["T03002_T_1_1_1"].C = (D["T03002_T_1_1_2"].C != 0) ? 5 : 0;

            //和暦
            // 異動年月日
            D["T03002_T_1_1_5"].C = Lambda.Utility.GengoNo(D["T03002_T_1_1_42"].S);
            // 異動日変更年月日（任意）
            D["T03002_T_1_1_9"].C = Lambda.Utility.GengoNo(D["T03002_T_1_1_43"].S);
            // 異動届出年月日
            D["T03002_T_1_1_13"].C = Lambda.Utility.GengoNo(D["T03002_T_1_1_44"].S);
            // 異動届出書の提出年月日（変更年月日（任意の届出年月日が分かっているとき記入））
            D["T03002_T_1_1_17"].C = Lambda.Utility.GengoNo(D["T03002_T_1_1_45"].S);

            // 最初に事業年度开始した年月日
            D["T03002_T_1_1_23"].C = Lambda.Utility.GengoNo(D["T03002_T_1_1_24"].S);
        }

        #endregion
    }
}
