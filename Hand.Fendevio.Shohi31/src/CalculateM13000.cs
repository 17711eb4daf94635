/*
 * Builds the M13000 summary from range totals in D that M06000, M10000 and M08000 produce. Those
 * sheets' Calculate should run before this one. It computes two differences from entered cells and
 * a subtotal of five figures. The subtotal plus T_1_1_3 is scaled by 6.3 / 108 and rounded.
 */
using System;
using System.Windows.Forms;

using System.Security.Cryptography;

using Hand.Fendevio.Lambda;

using DB = Hand.Fendevio.Lambda.Database.DBA;

namespace Hand.Fendevio.Shohi31
{
	public class CalculateM13000 : ICalculate
	{
		#region プロパティ

		/// <summary>
		/// 計算式シートの名前です。
		/// </summary>
		public string FormName{ get{ return "M13000"; } }

		#endregion
		#region 統計計算メソッド

		public void Calculate(DataManager D,EventArgs eventArgs_)
		{
			//M13000_                                     --課税売上割合及び控除対象仕入税額等に係る計算表(第二種事業)
			//M13000_T_1_1_                               --弥生会計からの取込情報
			//M13000_T_1_1_11                             --yy
			//M13000_T_1_1_1                              --"
			//M13000_T_1_1_5                              --(元号)
			//M13000_T_2_1_                               --
			//M13000_T_2_1_1                              --売上
			//M13000_T_2_1_2                              --第一種
			//M13000_T_2_1_3                              --平成

			D["M13000_T_1_1_11"].S = D["K01000_T_1_1_60"].S;
			D["M13000_T_1_1_1"].C = D["X_KAZEIKIKANFROMyy"].C;

			D["M13000_T_1_1_5"].C = Utility.GengoNo(D["M13000_T_1_1_11"].S);
			// Each of rows 1 to 3 adds two M06000 rows of one column, for example column 2 rows 3
			// and 32.
			D["M13000_T_2_1_1"].C = D["M06000_T_2_2_3"].C + D["M06000_T_2_2_32"].C;
			D["M13000_T_2_1_2"].C = D["M06000_T_2_3_2"].C + D["M06000_T_2_3_24"].C;
			D["M13000_T_2_1_3"].C = D["M06000_T_2_4_2"].C + D["M06000_T_2_4_23"].C;

			// Rows 4 to 9 read the loop totals of M10000 and M08000, so those loops must have run.
			D["M13000_T_2_1_4"].C = D["M10000_T_2_2_32"].C;
			D["M13000_T_2_1_5"].C = D["M10000_T_2_3_23"].C;
			D["M13000_T_2_1_6"].C = D["M10000_T_2_4_26"].C;
			D["M13000_T_2_1_7"].C = D["M08000_T_2_2_14"].C;
			D["M13000_T_2_1_8"].C = D["M08000_T_2_3_13"].C;
			D["M13000_T_2_1_9"].C = D["M08000_T_2_4_11"].C;

			//(Ⅱ)返還等対価に係る控除過大調整税額
			//①売上げにかかる対価の返還等の金額の合計額に係る消費税額
			D["M13000_T_2_1_12"].C =
				D["M13000_T_2_1_10"].C - D["M13000_T_2_1_11"].C;
			//(Ⅲ)貸倒回収に係る消費税額
			//②貸倒回収に係る消費税の合計額
			D["M13000_T_2_1_15"].C =
				D["M13000_T_2_1_13"].C - D["M13000_T_2_1_14"].C;
			//(Ⅴ)控除税額小計
			//Ⅰ～Ⅳの合計※Ⅱは+でもマイナス
			D["M13000_T_2_1_16"].C =
				D["M13000_T_2_1_3"].C +
				D["M13000_T_2_1_6"].C +
				D["M13000_T_2_1_9"].C +
				D["M13000_T_2_1_12"].C +
				D["M13000_T_2_1_15"].C;
			//控除不足額 又は 差引税額
			D["M13000_T_1_1_4"].C = D["M13000_T_2_1_16"].C + D["M13000_T_1_1_3"].C;
			// Multiplying before dividing keeps the decimal exact where possible. Example: 1080 ×
			// 6.3 / 108 = 63, while 1000 gives 58.333…, which goes to Utility.RoundDown with 0 as
			// its second argument.
			D["M13000_T_2_1_17"].C = Utility.RoundDown(D["M13000_T_1_1_4"].C * 6.3m / 108, 0);
		}

		#endregion
	}
}
