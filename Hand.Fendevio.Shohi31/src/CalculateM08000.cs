/*
 * Fills the derived cells of the M08000 sheet inside the shared DataManager D, reading and writing
 * every value through string keys and their S or C members. It copies header values from K01000
 * and X_ cells, then takes per-row differences of column 2 minus column 3 into column 4. It also
 * totals rows 1 to 3 into row 4 and sums longer row ranges with loops. Other sheets read the
 * results from D: M11000 reads the row 4 totals and M13000 reads the loop sums.
 */
using System;
using System.Windows.Forms;

using System.Security.Cryptography;

using Hand.Fendevio.Lambda;

using DB = Hand.Fendevio.Lambda.Database.DBA;

namespace Hand.Fendevio.Shohi31
{
	public class CalculateM08000 : ICalculate
	{
		#region プロパティ

		/// <summary>
		/// 計算式シートの名前です。
		/// </summary>
		public string FormName{ get{ return "M08000"; } }

		#endregion
		#region 統計計算メソッド

		public void Calculate(DataManager D,EventArgs eventArgs_)
		{
			//M08000_                                     --第二種事業用(Ⅴ)に係る控除対象仕入税額の計算表
			//M08000_T_1_1_                               --弥生会計からの取込情報
			//M08000_T_1_1_11                             --yy
			//M08000_T_1_1_1                              --"
			//M08000_T_1_1_2                              --(元号)
			//M08000_T_2_                                 --
			//M08000_T_2_4_                               --平成
			//M08000_T_2_3_                               --合計額
			//M08000_T_2_2_                               --総額

			D["M08000_T_1_1_11"].S = D["K01000_T_1_1_60"].S;
			D["M08000_T_1_1_1"].C = D["X_KAZEIKIKANFROMyy"].C;


			// Reads T_1_1_11, so it must stay after the copy from K01000_T_1_1_60 above; moved
			// earlier, Utility.GengoNo would receive the value left by the previous run.
			D["M08000_T_1_1_2"].C = Utility.GengoNo(D["M08000_T_1_1_11"].S);

			//消費税額
			//①課税標準額に対する消費税額
			D["M08000_T_2_4_1"].C =
				D["M08000_T_2_2_1"].C - D["M08000_T_2_3_1"].C;
			D["M08000_T_2_4_2"].C =
				D["M08000_T_2_2_2"].C - D["M08000_T_2_3_2"].C;
			D["M08000_T_2_4_3"].C =
				D["M08000_T_2_2_3"].C - D["M08000_T_2_3_3"].C;
			// Row 4 totals rows 1 to 3 in each column, for example column 2 = 300, 200, 100 and
			// column 3 = 30, 20, 10 give 600 and 60; column 4's total then sums the three
			// differences above, 540, so those must be computed first.
			D["M08000_T_2_2_4"].C =
				D["M08000_T_2_2_1"].C + D["M08000_T_2_2_2"].C + D["M08000_T_2_2_3"].C;
			D["M08000_T_2_3_4"].C =
				D["M08000_T_2_3_1"].C + D["M08000_T_2_3_2"].C + D["M08000_T_2_3_3"].C;
			D["M08000_T_2_4_4"].C =
				D["M08000_T_2_4_1"].C + D["M08000_T_2_4_2"].C + D["M08000_T_2_4_3"].C;
			//②売上げに係る対価の返還等の金額の合計額に係る消費税額
			D["M08000_T_2_4_5"].C =
				D["M08000_T_2_2_5"].C - D["M08000_T_2_3_5"].C;

			// These four are plain copies with shifted indexes: column 2 rows 6 to 9 land in
			// column 3 row 6, column 4 row 6 and column 3 rows 7 and 8.
			D["M08000_T_2_3_6"].C =
				D["M08000_T_2_2_6"].C;
			D["M08000_T_2_4_6"].C =
				D["M08000_T_2_2_7"].C;
			D["M08000_T_2_3_7"].C =
				D["M08000_T_2_2_8"].C;
			D["M08000_T_2_3_8"].C =
				D["M08000_T_2_2_9"].C;

			//③貸倒回収に係る消費税額
			D["M08000_T_2_4_7"].C =
				D["M08000_T_2_2_10"].C - D["M08000_T_2_3_9"].C;
			// Column 2 rows 11 to 13 minus column 3 rows 10 to 12 fill column 4 rows 8 to 10, so
			// the three columns run on different row numbers here.
			D["M08000_T_2_4_8"].C =
				D["M08000_T_2_2_11"].C - D["M08000_T_2_3_10"].C;
			D["M08000_T_2_4_9"].C =
				D["M08000_T_2_2_12"].C - D["M08000_T_2_3_11"].C;
			D["M08000_T_2_4_10"].C =
				D["M08000_T_2_2_13"].C - D["M08000_T_2_3_12"].C;

			//消費税額控除前の消費税額
			//マネーフォワーダー２で使用
			D["M08000_T_2_2_14"].C = 0;
			// Each total is reset to zero first because the loop adds onto the stored value;
			// without the reset a second Calculate call would double it. Column 2 sums rows 5 to
			// 13.
			for(int i = 5;i <= 13;i++)
			{
				D["M08000_T_2_2_14"].C += D["M08000_T_2_2_" + Convert.ToString(i)].C;
			}

			D["M08000_T_2_3_13"].C = 0;
			// Column 3 sums rows 5 to 12 and column 4 rows 5 to 10, the ranges each column fills
			// above.
			for(int i = 5;i <= 12;i++)
			{
				D["M08000_T_2_3_13"].C += D["M08000_T_2_3_" + Convert.ToString(i)].C;
			}

			// After the loops T_2_2_15 becomes row 4 minus this row 14 sum of column 2, for
			// example 600 − 250 = 350.
			D["M08000_T_2_4_11"].C = 0;
			for(int i = 5;i <= 10;i++)
			{
				D["M08000_T_2_4_11"].C += D["M08000_T_2_4_" + Convert.ToString(i)].C;
			}

			//④貸倒回収に係る消費税額控除前の消費税額
			D["M08000_T_2_2_15"].C = D["M08000_T_2_2_4"].C - D["M08000_T_2_2_14"].C;
		}

		#endregion
	}
}
