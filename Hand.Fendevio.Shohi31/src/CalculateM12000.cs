/*
 * Builds the M12000 summary from M07000, M10001 and M09000 cells in D. It adds the sources column
 * by column into rows 1 to 3 and the column 2 and 3 rows, then forms sums for the later sections
 * and column totals. Finally it divides two totals by 1.05 and 1.08 and adds the rounded results.
 * The source sheets should be calculated first.
 */
using System;
using System.Windows.Forms;

using System.Security.Cryptography;

using Hand.Fendevio.Lambda;

using DB = Hand.Fendevio.Lambda.Database.DBA;

namespace Hand.Fendevio.Shohi31
{
	public class CalculateM12000 : ICalculate
	{
		#region プロパティ

		/// <summary>
		/// 計算式シートの名前です。
		/// </summary>
		public string FormName{ get{ return "M12000"; } }

		#endregion
		#region 統計計算メソッド

		public void Calculate(DataManager D,EventArgs eventArgs_)
		{
			D["M12000_T_1_1_11"].S = D["K01000_T_1_1_60"].S;
			D["M12000_T_1_1_1"].C = D["X_KAZEIKIKANFROMyy"].C;


			// Reads T_1_1_11, so it has to follow the copy two statements earlier.
			D["M12000_T_1_1_7"].C = Utility.GengoNo(D["M12000_T_1_1_11"].S);

			//消費税額(全事業の収益事業分)
			//税率3%
			D["M12000_T_2_1_1"].C =
				D["M07000_T_2_2_1"].C + D["M10001_T_2_2_5"].C;
			D["M12000_T_2_1_2"].C =
				D["M07000_T_2_3_1"].C + D["M10001_T_2_3_4"].C;
			D["M12000_T_2_1_3"].C =
				D["M07000_T_2_4_1"].C + D["M10001_T_2_4_6"].C;

			// Columns 5 and 6 of the sources feed this sheet's columns 2 and 3 in row 1; M10001
			// contributes from row 6, M07000 from row 1.
			D["M12000_T_2_2_1"].C =
				D["M07000_T_2_5_1"].C + D["M10001_T_2_5_6"].C;
			D["M12000_T_2_3_1"].C =
				D["M07000_T_2_6_1"].C + D["M10001_T_2_6_6"].C;

			// Rows 4 to 6 and row 2 of columns 2 and 3 take M09000's row 4 totals.
			D["M12000_T_2_1_4"].C =
				D["M09000_T_2_2_4"].C;
			D["M12000_T_2_1_5"].C =
				D["M09000_T_2_3_4"].C;
			D["M12000_T_2_1_6"].C =
				D["M09000_T_2_4_4"].C;

			D["M12000_T_2_2_2"].C =
				D["M09000_T_2_5_4"].C;
			D["M12000_T_2_3_2"].C =
				D["M09000_T_2_6_4"].C;

			//Ⅱ～Ⅳ控除不足還付説明書との関連
			//(Ⅱ)返還等対価に係る控除過大調整税額
			//①売上対価に係る消費税額
			D["M12000_T_2_1_9"].C =
				D["M12000_T_2_2_3"].C + D["M12000_T_2_3_3"].C;
			//②特定課税仕入れに係る返還等対価に係る消費税額
			D["M12000_T_2_1_7"].C =
				D["M12000_T_2_1_9"].C + D["M12000_T_2_1_8"].C;

			//(Ⅲ)貸倒回収に係る消費税法
			//①売上対価に係る消費税額
			D["M12000_T_2_1_12"].C =
				D["M12000_T_2_2_4"].C + D["M12000_T_2_3_4"].C;
			//②消費税額の合計額
			D["M12000_T_2_1_10"].C =
				D["M12000_T_2_1_12"].C + D["M12000_T_2_1_11"].C;

			//(Ⅴ)控除税額小計
			D["M12000_T_2_1_13"].C =
				D["M12000_T_2_1_3"].C +
				D["M12000_T_2_1_6"].C +
				D["M12000_T_2_1_9"].C +
				D["M12000_T_2_1_12"].C;

			// Column 2 and column 3 each sum rows 1 to 4, and these totals are the bases of the
			// two divisions below.
			D["M12000_T_2_2_5"].C =
				D["M12000_T_2_2_1"].C +
				D["M12000_T_2_2_2"].C +
				D["M12000_T_2_2_3"].C +
				D["M12000_T_2_2_4"].C;
			D["M12000_T_2_3_5"].C =
				D["M12000_T_2_3_1"].C +
				D["M12000_T_2_3_2"].C +
				D["M12000_T_2_3_3"].C +
				D["M12000_T_2_3_4"].C;

			//控除不足額 又は 差引税額(全事業の収益事業分)
			D["M12000_T_1_1_4"].C = D["M12000_T_2_2_5"].C + D["M12000_T_1_1_3"].C;
			// T_1_1_4 above is the column 2 total plus T_1_1_3 from D. Example: 1050 / 1.05 =
			// 1000, passed to Utility.RoundDown with 0 as its second argument.
			D["M12000_T_2_3_6"].C = Utility.RoundDown(D["M12000_T_1_1_4"].C / 1.05m, 0);
			D["M12000_T_1_1_6"].C = D["M12000_T_2_3_5"].C + D["M12000_T_1_1_5"].C;
			D["M12000_T_2_3_7"].C = Utility.RoundDown(D["M12000_T_1_1_6"].C / 1.08m, 0);

			// Example: with T_1_1_4 = 1050 and T_1_1_6 = 1080, rows 6 and 7 are 1000 each and this
			// sum is 2000.
			D["M12000_T_2_3_8"].C = D["M12000_T_2_3_6"].C + D["M12000_T_2_3_7"].C;
		}

		#endregion
	}
}
