/*
 * Fills the derived cells of the M09000 sheet in the shared DataManager D. For each row it adds
 * columns 5 and 6 into column 4, then adds column 3 and column 4 into column 2, so column 2 is the
 * grand figure. It then totals rows 1 to 3 into row 4 for all five columns, copies a few cells,
 * and sums row ranges with loops. M12000 reads the row 4 totals and M14000 reads the loop totals,
 * so this sheet should be calculated before them.
 */
using System;
using System.Windows.Forms;

using System.Security.Cryptography;

using Hand.Fendevio.Lambda;

using DB = Hand.Fendevio.Lambda.Database.DBA;

namespace Hand.Fendevio.Shohi31
{
	public class CalculateM09000 : ICalculate
	{
		#region プロパティ

		/// <summary>
		/// 計算式シートの名前です。
		/// </summary>
		public string FormName{ get{ return "M09000"; } }

		#endregion
		#region 統計計算メソッド

		public void Calculate(DataManager D,EventArgs eventArgs_)
		{
			//M09000_                                     --第二種事業用(Ⅴ)に係る控除対象仕入税額の計算表
			//M09000_T_1_1_                               --弥生会計からの取込情報
			//M09000_T_1_1_11                             --yy
			//M09000_T_1_1_1                              --"
			//M09000_T_1_1_2                              --(元号)
			//YYYY = (元号+年号)
			//M09000_T_2_                                 --
			//M09000_T_2_4_, 5_, 6_(YYYY)                 --合計額、5%、3%、平成(またはrefYear)
			//M09000_T_2_2_, 3_(YYYY)

			D["M09000_T_1_1_11"].S = D["K01000_T_1_1_60"].S;
			D["M09000_T_1_1_1"].C = D["X_KAZEIKIKANFROMyy"].C;

			// Depends on the K01000_T_1_1_60 copy just above having run first.
			D["M09000_T_1_1_2"].C = Utility.GengoNo(D["M09000_T_1_1_11"].S);

			//消費税額
			//①課税標準額に対する消費税額
			D["M09000_T_2_4_1"].C =
				D["M09000_T_2_5_1"].C + D["M09000_T_2_6_1"].C;
			// Column 2 uses the column 4 value written one statement earlier, so each pair must
			// keep this order. Example: column 3 = 100, column 5 = 40, column 6 = 10 give column 4
			// = 50 and column 2 = 150.
			D["M09000_T_2_2_1"].C =
				D["M09000_T_2_3_1"].C + D["M09000_T_2_4_1"].C;
			D["M09000_T_2_4_2"].C =
				D["M09000_T_2_5_2"].C + D["M09000_T_2_6_2"].C;
			D["M09000_T_2_2_2"].C =
				D["M09000_T_2_3_2"].C + D["M09000_T_2_4_2"].C;
			D["M09000_T_2_4_3"].C =
				D["M09000_T_2_5_3"].C + D["M09000_T_2_6_3"].C;
			D["M09000_T_2_2_3"].C =
				D["M09000_T_2_3_3"].C + D["M09000_T_2_4_3"].C;
			// Row 4 of every column sums rows 1 to 3; the column 2 and column 4 totals rely on the
			// row values computed just above.
			D["M09000_T_2_2_4"].C =
				D["M09000_T_2_2_1"].C + D["M09000_T_2_2_2"].C + D["M09000_T_2_2_3"].C;
			D["M09000_T_2_3_4"].C =
				D["M09000_T_2_3_1"].C + D["M09000_T_2_3_2"].C + D["M09000_T_2_3_3"].C;
			D["M09000_T_2_4_4"].C =
				D["M09000_T_2_4_1"].C + D["M09000_T_2_4_2"].C + D["M09000_T_2_4_3"].C;
			D["M09000_T_2_5_4"].C =
				D["M09000_T_2_5_1"].C + D["M09000_T_2_5_2"].C + D["M09000_T_2_5_3"].C;
			D["M09000_T_2_6_4"].C =
				D["M09000_T_2_6_1"].C + D["M09000_T_2_6_2"].C + D["M09000_T_2_6_3"].C;

			//②売上げに係る対価の返還等の金額の合計額に係る消費税額
			D["M09000_T_2_4_5"].C =
				D["M09000_T_2_5_5"].C + D["M09000_T_2_6_5"].C;
			D["M09000_T_2_2_5"].C =
				D["M09000_T_2_3_5"].C + D["M09000_T_2_4_5"].C;

			// Column 2 row 6 copies column 3 row 6 unchanged. Column 2 row 7 copies column 4 row
			// 6, so that sum must be formed before it.
			D["M09000_T_2_2_6"].C =
				D["M09000_T_2_3_6"].C;
			D["M09000_T_2_4_6"].C =
				D["M09000_T_2_5_6"].C + D["M09000_T_2_6_6"].C;
			D["M09000_T_2_2_7"].C =
				D["M09000_T_2_4_6"].C;
			// Column 2 rows 8 and 9 take column 3 rows 7 and 8, one index lower.
			D["M09000_T_2_2_8"].C =
				D["M09000_T_2_3_7"].C;
			D["M09000_T_2_2_9"].C =
				D["M09000_T_2_3_8"].C;

			//③貸倒回収に係る消費税額
			D["M09000_T_2_4_7"].C =
				D["M09000_T_2_5_7"].C + D["M09000_T_2_6_7"].C;
			// Each column 4 row from 7 to 10 is columns 5 plus 6, then feeds column 2 three rows
			// higher together with column 3 one row lower, for example column 2 row 10 = column 3
			// row 9 + column 4 row 7.
			D["M09000_T_2_2_10"].C =
				D["M09000_T_2_3_9"].C + D["M09000_T_2_4_7"].C;
			D["M09000_T_2_4_8"].C =
				D["M09000_T_2_5_8"].C + D["M09000_T_2_6_8"].C;
			D["M09000_T_2_2_11"].C =
				D["M09000_T_2_3_10"].C + D["M09000_T_2_4_8"].C;
			D["M09000_T_2_4_9"].C =
				D["M09000_T_2_5_9"].C + D["M09000_T_2_6_9"].C;
			D["M09000_T_2_2_12"].C =
				D["M09000_T_2_3_11"].C + D["M09000_T_2_4_9"].C;
			D["M09000_T_2_4_10"].C =
				D["M09000_T_2_5_10"].C + D["M09000_T_2_6_10"].C;
			D["M09000_T_2_2_13"].C =
				D["M09000_T_2_3_12"].C + D["M09000_T_2_4_10"].C;

			//消費税額控除前の消費税額
			//マネーフォワーダー２で使用
			D["M09000_T_2_2_14"].C = 0;
			// Reset before summing because the loop adds onto the stored value; column 2 sums rows
			// 5 to 13 and column 3 rows 5 to 12.
			for(int i = 5;i <= 13;i++)
			{
				D["M09000_T_2_2_14"].C += D["M09000_T_2_2_" + Convert.ToString(i)].C;
			}

			D["M09000_T_2_3_13"].C = 0;
			for(int i = 5;i <= 12;i++)
			{
				D["M09000_T_2_3_13"].C += D["M09000_T_2_3_" + Convert.ToString(i)].C;
			}

			D["M09000_T_2_4_11"].C = 0;
			for(int i = 5;i <= 10;i++)
			{
				D["M09000_T_2_4_11"].C += D["M09000_T_2_4_" + Convert.ToString(i)].C;
			}

			// Columns 5 and 6 get the same rows 5 to 10 total as column 4; M14000 reads all three
			// as its column sources.
			D["M09000_T_2_5_11"].C = 0;
			for(int i = 5;i <= 10;i++)
			{
				D["M09000_T_2_5_11"].C += D["M09000_T_2_5_" + Convert.ToString(i)].C;
			}

			D["M09000_T_2_6_11"].C = 0;
			for(int i = 5;i <= 10;i++)
			{
				D["M09000_T_2_6_11"].C += D["M09000_T_2_6_" + Convert.ToString(i)].C;
			}

			//④貸倒回収に係る消費税額控除前の消費税額
			D["M09000_T_2_2_15"].C = D["M09000_T_2_2_4"].C - D["M09000_T_2_2_14"].C;
		}

		#endregion
	}
}
