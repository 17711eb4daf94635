//**********************************************
//　計算モジュール（確定申告書（第二表 ３～５行目入力））
//**********************************************

using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31 {
    /// <summary>
    /// 計算モジュールクラス（S01500）
    /// </summary>
    public class CalculateS01500 : ICalculate {

        /// <summary>
        /// フォーム名
        /// </summary>
        /// <remarks>処理メニュー識別用</remarks>
        public string FormName {
            // Fills the S01500 fields from M01000 items and sums them into S01500_T_1_1_1 and
            // S01500_T_1_1_4, which CalculateS01000 copies when K01000_T_1_1_39 is nonzero. Each
            // step reads only M01000 items or S01500 fields assigned earlier in the same call, so
            // the statement order must be kept. S01500_T_1_1_5 passes three products (×0.03,
            // ×0.04, ×0.063) through Utility.RoundDown separately before adding them. For example,
            // M01000_T_2_2_6 of 1,000,000 gives the product 63,000.
            get { return "S01500"; }
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        /// <param name="D">全データを格納したデータ管理クラス</param>
        /// <param name="eventArgs_">イベント引数</param>
        public void Calculate(DataManager D, EventArgs eventArgs_) {


            //　課税標準額に対する消費税額　消
            D["S01500_T_2_1_1"].C = D["M01000_T_2_1_3"].C;

            //　課税標準額に対する消費税額　地
            D["S01500_T_2_2_1"].C = D["M01000_T_2_1_4"].C;

            //　課税標準額に対する合計額　消費税額
            D["S01500_T_2_3_1"].C = D["M01000_T_2_1_6"].C;

            //　課税標準額に対する合計額　加算税額等
            D["S01500_T_2_3_2"].C = D["M01000_T_4_1_1"].C;


            //　課税標準額に対する消費税額　消
            D["S01500_T_2_1_3"].C = Utility.RoundDown(D["S01500_T_2_1_1"].C, 3);


            //　課税標準額に対する消費税額　地
            D["S01500_T_2_2_3"].C = Utility.RoundDown(D["S01500_T_2_2_1"].C, 3);


            //　課税標準額に対する消費税額　合計
            D["S01500_T_2_3_3"].C = Utility.RoundDown(D["S01500_T_2_3_1"].C + D["S01500_T_2_3_2"].C, 3);


            //　課される消費税額の計算の基礎となる消費税額　７％充
            D["S01500_T_1_1_2"].C = D["S01500_T_2_1_1"].C + D["S01500_T_2_2_1"].C + D["S01500_T_2_3_1"].C;

            //　課される消費税額の計算の基礎となる消費税額　加算税
            D["S01500_T_1_1_3"].C = D["S01500_T_2_3_2"].C;

            //　課される消費税額の計算の基礎となる消費税額　計
            D["S01500_T_1_1_1"].C = D["S01500_T_2_1_3"].C + D["S01500_T_2_2_3"].C + D["S01500_T_2_3_3"].C;

            //　課税標準額に対する　７％　充
            D["S01500_T_1_1_5"].C = Utility.RoundDown(D["M01000_T_2_2_3"].C * 0.03M, 0) + Utility.RoundDown(D["M01000_T_2_2_4"].C * 0.04M, 0) + Utility.RoundDown(D["M01000_T_2_2_6"].C * 0.063M, 0);
            //　課税標準額に対する　７％　加

            D["S01500_T_1_1_6"].C = Utility.RoundDown(D["M01000_T_4_2_1"].C * 0.063M, 0);


            //加算税相当額の計算
            D["S01500_T_1_1_4"].C = D["S01500_T_1_1_5"].C + D["S01500_T_1_1_6"].C;


        }
    }
}
