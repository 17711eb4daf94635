/*
 * Fills the derived cells of the M10000 sheet in the shared DataManager D. Column 4 mostly holds
 * column 2 minus column 3, and column 3 runs on lower row numbers than column 2, so each
 * subtraction pairs cells with different indexes. Some rows are copied without subtraction. Loops
 * then total row ranges of each column. A final pair of statements combines those totals with
 * cells this method does not write. M11000 and M13000 read the row totals and range totals from D.
 */
using System;
using System.Windows.Forms;

using System.Security.Cryptography;

using Hand.Fendevio.Lambda;

using DB = Hand.Fendevio.Lambda.Database.DBA;

namespace Hand.Fendevio.Shohi31
{
	public class CalculateM10000 : ICalculate
	{
		#region プロパティ

		/// <summary>
		/// 計算式シートの名前です。
		/// </summary>
		public string FormName{ get{ return "M10000"; } }

		#endregion
		#region 統計計算メソッド

		public void Calculate(DataManager D,EventArgs eventArgs_)
		{
			//M10000_                                     --第三種事業用(Ⅵ)に係る控除対象仕入税額の計算表
			//M10000_T_1_1_                               --弥生会計からの取込情報
			//M10000_T_1_1_11                             --yy
			//M10000_T_1_1_1                              --"
			//M10000_T_1_1_2                              --(元号)
			//M10000_T_2_                                 --
			//M10000_T_2_4_                               --平成
			//M10000_T_2_3_                               --合計額
			//M10000_T_2_2_                               --総額

			D["M10000_T_1_1_11"].S = D["K01000_T_1_1_60"].S;
			D["M10000_T_1_1_1"].C = D["X_KAZEIKIKANFROMyy"].C;

			D["M10000_T_1_1_2"].C = Utility.GengoNo(D["M10000_T_1_1_11"].S);

			//消費税額
			//①課税標準額に対する消費税額
			D["M10000_T_2_4_1"].C =
				D["M10000_T_2_2_1"].C - D["M10000_T_2_3_1"].C;
			// Row 2 of column 4 is a straight copy with nothing subtracted, and from row 3 on
			// column 3's index is one lower than column 2's.
			D["M10000_T_2_4_2"].C =
				D["M10000_T_2_2_2"].C;
			D["M10000_T_2_4_3"].C =
				D["M10000_T_2_2_3"].C - D["M10000_T_2_3_2"].C;
			D["M10000_T_2_4_4"].C =
				D["M10000_T_2_2_4"].C - D["M10000_T_2_3_3"].C;
			// Column 2 sums four rows and column 3 three rows. Column 4 sums five, including
			// T_2_4_5, which is never written here and is read from D as it stands.
			D["M10000_T_2_2_5"].C =
				D["M10000_T_2_2_1"].C + D["M10000_T_2_2_2"].C + D["M10000_T_2_2_3"].C + D["M10000_T_2_2_4"].C;
			D["M10000_T_2_3_4"].C =
				D["M10000_T_2_3_1"].C + D["M10000_T_2_3_2"].C + D["M10000_T_2_3_3"].C;
			D["M10000_T_2_4_6"].C =
				D["M10000_T_2_4_1"].C + D["M10000_T_2_4_2"].C + D["M10000_T_2_4_3"].C + D["M10000_T_2_4_4"].C + D["M10000_T_2_4_5"].C;
			//②売上げに係る対価の返還等の金額の合計額に係る消費税額
			D["M10000_T_2_2_8"].C =
				D["M10000_T_2_2_5"].C - D["M10000_T_2_2_6"].C + D["M10000_T_2_2_7"].C;
			// Just above, T_2_2_8 nets row 5 minus row 6 plus row 7 and is used again at the very
			// end. Column 4 rows 7 to 11 are column 2 rows 9 to 13 minus column 3 rows 5 to 9.
			D["M10000_T_2_4_7"].C =
				D["M10000_T_2_2_9"].C - D["M10000_T_2_3_5"].C;
			D["M10000_T_2_4_8"].C =
				D["M10000_T_2_2_10"].C - D["M10000_T_2_3_6"].C;
			D["M10000_T_2_4_9"].C =
				D["M10000_T_2_2_11"].C - D["M10000_T_2_3_7"].C;
			D["M10000_T_2_4_10"].C =
				D["M10000_T_2_2_12"].C - D["M10000_T_2_3_8"].C;
			D["M10000_T_2_4_11"].C =
				D["M10000_T_2_2_13"].C - D["M10000_T_2_3_9"].C;
			// Column 4 rows 12 to 15 copy column 2 rows 14 to 17 with no subtraction.
			D["M10000_T_2_4_12"].C =
				D["M10000_T_2_2_14"].C;
			D["M10000_T_2_4_13"].C =
				D["M10000_T_2_2_15"].C;
			D["M10000_T_2_4_14"].C =
				D["M10000_T_2_2_16"].C;
			D["M10000_T_2_4_15"].C =
				D["M10000_T_2_2_17"].C;
			//③貸倒回収に係る消費税額
			D["M10000_T_2_4_16"].C =
				D["M10000_T_2_2_18"].C - D["M10000_T_2_3_10"].C;
			D["M10000_T_2_4_17"].C =
				D["M10000_T_2_2_19"].C;
			// Column 3 rows 11, 12, 15 and 18 are filled by copying column 2 cells, so they count
			// in the column 3 loop total below like entered values.
			D["M10000_T_2_3_11"].C =
				D["M10000_T_2_2_20"].C;
			D["M10000_T_2_3_12"].C =
				D["M10000_T_2_2_21"].C;
			//④特殊仕入れに係る消費税額
			D["M10000_T_2_4_18"].C =
				D["M10000_T_2_2_22"].C - D["M10000_T_2_3_13"].C;
			D["M10000_T_2_4_19"].C =
				D["M10000_T_2_2_23"].C - D["M10000_T_2_3_14"].C;
			D["M10000_T_2_3_15"].C =
				D["M10000_T_2_2_24"].C;
			D["M10000_T_2_4_20"].C =
				D["M10000_T_2_2_25"].C - D["M10000_T_2_3_16"].C;
			D["M10000_T_2_4_21"].C =
				D["M10000_T_2_2_26"].C - D["M10000_T_2_3_17"].C;
			D["M10000_T_2_3_18"].C =
				D["M10000_T_2_2_27"].C;
			D["M10000_T_2_4_22"].C =
				D["M10000_T_2_2_28"].C - D["M10000_T_2_3_19"].C;
			D["M10000_T_2_4_23"].C =
				D["M10000_T_2_2_29"].C - D["M10000_T_2_3_20"].C;
			D["M10000_T_2_4_24"].C =
				D["M10000_T_2_2_30"].C - D["M10000_T_2_3_21"].C;
			D["M10000_T_2_4_25"].C =
				D["M10000_T_2_2_31"].C - D["M10000_T_2_3_22"].C;
			//消費税額控除前の消費税額
			//マネーフォワーダー２で使用
			D["M10000_T_2_2_32"].C = 0;
			// Each total is zeroed before its loop because += adds onto the stored value. The
			// ranges are column 2 rows 9 to 31, column 3 rows 5 to 22 and column 4 rows 7 to 25,
			// all starting after the rows already totaled above.
			for(int i = 9;i <= 31;i++)
			{
				D["M10000_T_2_2_32"].C += D["M10000_T_2_2_" + Convert.ToString(i)].C;
			}
			D["M10000_T_2_3_23"].C = 0;
			for(int i = 5;i <= 22;i++)
			{
				D["M10000_T_2_3_23"].C += D["M10000_T_2_3_" + Convert.ToString(i)].C;
			}
			D["M10000_T_2_4_26"].C = 0;
			for(int i = 7;i <= 25;i++)
			{
				D["M10000_T_2_4_26"].C += D["M10000_T_2_4_" + Convert.ToString(i)].C;
			}
			//⑤貸倒回収に係る消費税額控除前の消費税額
			D["M10000_T_2_2_36"].C = D["M10000_T_2_2_32"].C + D["M10000_T_2_2_33"].C
				- D["M10000_T_2_2_34"].C - D["M10000_T_2_2_35"].C;
			// T_2_2_36 above is row 32 plus row 33 minus rows 34 and 35, with rows 33 to 35 read
			// from D. Example: 600 + 50 − 20 − 30 = 600, and with T_2_2_8 = 1000 this gives 400.
			D["M10000_T_2_2_37"].C =
				D["M10000_T_2_2_8"].C - D["M10000_T_2_2_36"].C;
		}

		#endregion
	}
}
