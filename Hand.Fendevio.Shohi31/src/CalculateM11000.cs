/*
 * Builds the M11000 summary by copying three figures each from M06000, M10000 and M08000 cells of
 * D. Those sheets' Calculate should run first so the copies are current. It then forms two
 * differences from entered cells and a subtotal of five figures. It adds T_1_1_3 to that subtotal
 * and derives a final value by dividing by 1.08.
 */
using System;
using System.Windows.Forms;

using System.Security.Cryptography;

using Hand.Fendevio.Lambda;

using DB = Hand.Fendevio.Lambda.Database.DBA;

namespace Hand.Fendevio.Shohi31
{
	public class CalculateM11000 : ICalculate
	{
		#region プロパティ

		/// <summary>
		/// 計算式シートの名前です。
		/// </summary>
		public string FormName{ get{ return "M11000"; } }

		#endregion
		#region 統計計算メソッド

		public void Calculate(DataManager D,EventArgs eventArgs_)
		{
			//M11000_                                     --課税売上割合及び控除対象仕入税額等に係る計算表(一種二種共通)
			//M11000_T_1_1_                               --弥生会計からの取込情報
			//M11000_T_1_1_11                             --yy
			//M11000_T_1_1_1                              --"
			//M11000_T_1_1_5                              --(元号)
			//M11000_T_2_1_                               --
			//M11000_T_2_1_1                              --第一種
			//M11000_T_2_1_2                              --第三種
			//M11000_T_2_1_3                              --平成
			//M11000_T_2_1_9                              --(Ⅰ)税率別合計額に係る消費税額
			//M11000_T_2_1_16                             --(Ⅳ)貸倒回収に係る消費税の合計額(特定税額計算の特例)

			D["M11000_T_1_1_11"].S = D["K01000_T_1_1_60"].S;
			D["M11000_T_1_1_1"].C = D["X_KAZEIKIKANFROMyy"].C;

			D["M11000_T_1_1_5"].C = Utility.GengoNo(D["M11000_T_1_1_11"].S);
			// Rows 1 to 3 take columns 2, 3 and 4 of M06000 row 1; rows 4 to 9 take the column
			// totals M10000 and M08000 computed.
			D["M11000_T_2_1_1"].C = D["M06000_T_2_2_1"].C;
			D["M11000_T_2_1_2"].C = D["M06000_T_2_3_1"].C;
			D["M11000_T_2_1_3"].C = D["M06000_T_2_4_1"].C;
			D["M11000_T_2_1_4"].C = D["M10000_T_2_2_5"].C;
			D["M11000_T_2_1_5"].C = D["M10000_T_2_3_4"].C;
			D["M11000_T_2_1_6"].C = D["M10000_T_2_4_6"].C;
			D["M11000_T_2_1_7"].C = D["M08000_T_2_2_4"].C;
			D["M11000_T_2_1_8"].C = D["M08000_T_2_3_4"].C;
			D["M11000_T_2_1_9"].C = D["M08000_T_2_4_4"].C;
			//(Ⅱ)返還等対価に係る控除過大調整税額
			//①売上げにかかる対価の返還等の金額の合計額に係る消費税額
			D["M11000_T_2_1_12"].C =
				D["M11000_T_2_1_10"].C - D["M11000_T_2_1_11"].C;
			//(Ⅲ)貸倒回収に係る消費税額
			//②貸倒回収に係る消費税の合計額
			D["M11000_T_2_1_15"].C =
				D["M11000_T_2_1_13"].C - D["M11000_T_2_1_14"].C;
			//(Ⅴ)控除税額小計
			//Ⅰ～Ⅳの合計※Ⅱは+でもマイナス
			D["M11000_T_2_1_16"].C =
				D["M11000_T_2_1_3"].C +
				D["M11000_T_2_1_6"].C +
				D["M11000_T_2_1_9"].C +
				D["M11000_T_2_1_12"].C +
				D["M11000_T_2_1_15"].C;
			//控除不足額 又は 差引税額
			D["M11000_T_1_1_4"].C = D["M11000_T_2_1_16"].C + D["M11000_T_1_1_3"].C;
			// T_1_1_4 is the subtotal plus T_1_1_3, which is read from D and never set here.
			// Example: 10800 / 1.08 = 10000 exactly, while 1000 gives 925.9259…, which goes to
			// Utility.RoundDown with 0 as its second argument.
			D["M11000_T_2_1_17"].C = Utility.RoundDown(D["M11000_T_1_1_4"].C / 1.08m, 0);
		}

		#endregion
	}
}
