/*
 * Builds the M14000 summary from range totals of M07000, M10001 and M09000 in D, so those sheets
 * should be calculated first. Rows 1 to 6 and the column 2 and 3 cells are sums or copies of those
 * totals. Entered cells then give subtotals for the later sections and column totals. Each column
 * total, plus its own entered cell, is scaled by a fixed fraction and rounded, and the two rounded
 * parts are added.
 */
using System;
using System.Windows.Forms;

using System.Security.Cryptography;

using Hand.Fendevio.Lambda;

using DB = Hand.Fendevio.Lambda.Database.DBA;

namespace Hand.Fendevio.Shohi31
{
	public class CalculateM14000 : ICalculate
	{
		#region プロパティ

		/// <summary>
		/// 計算式シートの名前です。
		/// </summary>
		public string FormName{ get{ return "M14000"; } }

		#endregion
		#region 統計計算メソッド

		public void Calculate(DataManager D,EventArgs eventArgs_)
		{
			D["M14000_T_1_1_11"].S = D["K01000_T_1_1_60"].S;
			D["M14000_T_1_1_1"].C = D["X_KAZEIKIKANFROMyy"].C;
			// Reads T_1_1_11, so it has to follow the copy two lines above.
			D["M14000_T_1_1_7"].C = Utility.GengoNo(D["M14000_T_1_1_11"].S);

			//消費税額(全事業の収益事業分)
			//税率3%
			D["M14000_T_2_1_1"].C =
				D["M07000_T_2_2_3"].C + D["M07000_T_2_2_32"].C + D["M10001_T_2_2_32"].C;
			// Each source row combines two M07000 rows and one M10001 total of the same column,
			// for example column 3 rows 2, 24 and 23.
			D["M14000_T_2_1_2"].C =
				D["M07000_T_2_3_2"].C + D["M07000_T_2_3_24"].C + D["M10001_T_2_3_23"].C;
			D["M14000_T_2_1_3"].C =
				D["M07000_T_2_4_2"].C + D["M07000_T_2_4_23"].C + D["M10001_T_2_4_26"].C;

			// Columns 5 and 6 of the sources feed this sheet's columns 2 and 3 in row 1.
			D["M14000_T_2_2_1"].C =
				D["M07000_T_2_5_2"].C + D["M07000_T_2_5_23"].C + D["M10001_T_2_5_26"].C;
			D["M14000_T_2_3_1"].C =
				D["M07000_T_2_6_2"].C + D["M07000_T_2_6_23"].C + D["M10001_T_2_6_26"].C;

			// These take M09000's loop totals, so that sheet's loops must already have run.
			D["M14000_T_2_1_4"].C =
				D["M09000_T_2_2_14"].C;
			D["M14000_T_2_1_5"].C =
				D["M09000_T_2_3_13"].C;
			D["M14000_T_2_1_6"].C =
				D["M09000_T_2_4_11"].C;

			D["M14000_T_2_2_2"].C =
				D["M09000_T_2_5_11"].C;
			D["M14000_T_2_3_2"].C =
				D["M09000_T_2_6_11"].C;

			//Ⅱ～Ⅳ控除不足還付説明書との関連
			//(Ⅱ)返還等対価に係る控除過大調整税額
			//①売上対価に係る消費税額
			D["M14000_T_2_1_9"].C =
				D["M14000_T_2_2_3"].C + D["M14000_T_2_3_3"].C;
			//②特定課税仕入れに係る返還等対価に係る消費税額
			D["M14000_T_2_1_7"].C =
				D["M14000_T_2_1_9"].C + D["M14000_T_2_1_8"].C;

			//(Ⅲ)貸倒回収に係る消費税法
			//①売上対価に係る消費税額
			D["M14000_T_2_1_12"].C =
				D["M14000_T_2_2_4"].C + D["M14000_T_2_3_4"].C;
			//②消費税額の合計額
			D["M14000_T_2_1_10"].C =
				D["M14000_T_2_1_12"].C + D["M14000_T_2_1_11"].C;

			//(Ⅴ)控除税額小計
			D["M14000_T_2_1_13"].C =
				D["M14000_T_2_1_3"].C +
				D["M14000_T_2_1_6"].C +
				D["M14000_T_2_1_9"].C +
				D["M14000_T_2_1_12"].C;

			D["M14000_T_2_2_5"].C =
				D["M14000_T_2_2_1"].C +
				D["M14000_T_2_2_2"].C +
				D["M14000_T_2_2_3"].C +
				D["M14000_T_2_2_4"].C;
			D["M14000_T_2_3_5"].C =
				D["M14000_T_2_3_1"].C +
				D["M14000_T_2_3_2"].C +
				D["M14000_T_2_3_3"].C +
				D["M14000_T_2_3_4"].C;

			//控除不足額 又は 差引税額(全事業の収益事業分)
			D["M14000_T_1_1_4"].C = D["M14000_T_2_2_5"].C + D["M14000_T_1_1_3"].C;
			// T_1_1_4 above is the column 2 total plus T_1_1_3 from D. Example: 1050 × 4 / 105 =
			// 40.
			D["M14000_T_2_3_6"].C = Utility.RoundDown(D["M14000_T_1_1_4"].C * 4m / 105, 0);

			D["M14000_T_1_1_6"].C = D["M14000_T_2_3_5"].C + D["M14000_T_1_1_5"].C;
			// Example: 1080 × 6.3 / 108 = 63; a base of 1000 yields 58.333…, passed to
			// Utility.RoundDown with 0 as its second argument.
			D["M14000_T_2_3_7"].C = Utility.RoundDown(D["M14000_T_1_1_6"].C * 6.3m / 108, 0);

			// With the examples above, 40 + 63 = 103.
			D["M14000_T_2_3_8"].C = D["M14000_T_2_3_6"].C + D["M14000_T_2_3_7"].C;
		}

		#endregion
	}
}
