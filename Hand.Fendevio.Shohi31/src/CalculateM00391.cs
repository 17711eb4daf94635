/*
 * Recomputes each detail row of table M003911 in VIEWIDX order, deriving C3, C6, C7 and C8
 * wherever Utility.DataFieldInputCheck allows. C7 and C8 are summed over all rows. Period fields
 * are then copied, and table 2's converted amounts and totals are built, with fields 12 and 14
 * computed before the sums in 17 and the grand totals in 19 and 20.
 */
using System;
using System.Data;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
	/// <summary>
	/// フォーム計算クラス(M00391)
	/// </summary>
	internal class CalculateM00391 : ICalculate
	{

		/// <summary>
		/// 計算対象とする印刷テンプレートにおけるフォームID
		/// </summary>
		public string FormName
		{ 
			get { return "M00391"; }
		}


		/// <summary>
		/// フォーム計算処理
		/// </summary>
		public void Calculate( DataManager D, EventArgs eventArgs_ )
        {

            try
			{

				DataRow[] Rows = D.T.Tables["M003911"].Select( "" , "VIEWIDX");

				DataRow Row;

				Decimal Total = 0;
				Decimal TotalMaeYen = 0;

				for( int I = 0 ; I < Rows.Length; I ++ )
				{

					Row = Rows[I];

					Row.BeginEdit();

	
					if( Utility.DataFieldInputCheck((Byte)Row["A_C3"]))
					{
						// The ratio is rounded down to whole percent, and C1 = 0 gives 0.
						Row["C3"] = ((Decimal)Row["C1"] == 0) ? 0 : Utility.RoundDown((Decimal)Row["C2"] / (Decimal)Row["C1"] * 100, 0);
					}

					if( Utility.DataFieldInputCheck((Byte)Row["A_C6"]))
					{
						Row["C6"] = (Decimal)Row["C4"] + (Decimal)Row["C5"]; 
					}
					if( Utility.DataFieldInputCheck((Byte)Row["A_C7"]))
					{
						// This uses the unrounded ratio C2/C1, not C3. With C2 = C1 and C6 =
						// 10800, the result is 624.
						Decimal WariTmp = ((Decimal)Row["C1"] == 0) ? 0 : Utility.RoundDown((Decimal)Row["C6"] * (Decimal)Row["C2"] / (Decimal)Row["C1"] * 6.24M / 108, 0);

						Row["C7"] = WariTmp;
						Total += WariTmp;
					}
					else
					{
						// Rows whose value is not computed still add their existing C7 or C8, so
						// the totals cover every row.
						Total += (Decimal)Row["C7"];
					}

					if( Utility.DataFieldInputCheck((Byte)Row["A_C8"]))
					{
						// The share outside C2/C1 is scaled by 7.8/110, so C2 = 0 and C6 = 11000
						// give 780.
						Decimal SummaeYen = ((Decimal)Row["C1"] == 0) ? 0 :  Utility.RoundDown(((Decimal)Row["C6"] - ((Decimal)Row["C6"] * (Decimal)Row["C2"] / (Decimal)Row["C1"])) * 7.8M / 110, 0);
						Row["C8"] = SummaeYen;

						TotalMaeYen += SummaeYen;
					}
					else
					{
						TotalMaeYen += (Decimal)Row["C8"];
					}

					Row.EndEdit();
				}





				D["M00391_T_1_1_1"].I = D["X_KAZEIKIKANFROMera"].I;
				D["M00391_T_1_1_2"].S = D["K01000_T_1_1_60"].S;
				D["M00391_T_1_1_3"].I = D["X_KAZEIKIKANFROMyy"].I;
				D["M00391_T_1_1_4"].I = D["X_KAZEIKIKANFROMmm"].I;
				D["M00391_T_1_1_5"].I = D["X_KAZEIKIKANFROMdd"].I;
				D["M00391_T_1_1_6"].I = D["X_KAZEIKIKANTOera"].I;
				D["M00391_T_1_1_7"].S = D["K01000_T_1_1_61"].S;
				D["M00391_T_1_1_8"].I = D["X_KAZEIKIKANTOyy"].I;
				D["M00391_T_1_1_9"].I = D["X_KAZEIKIKANTOmm"].I;
				D["M00391_T_1_1_10"].I = D["X_KAZEIKIKANTOdd"].I;
				D["M00391_T_1_1_11"].I = Utility.GengoNo(D["M00391_T_1_1_12"].S);
				D["M00391_T_1_1_16"].I = Utility.GengoNo(D["M00391_T_1_1_17"].S);

				D["M00391_T_2_1_7"].C = Total;
				D["M00391_T_2_1_8"].C = TotalMaeYen;
				D["M00391_T_2_1_12"].C = Utility.RoundDown(D["M00391_T_2_1_11"].C * 6.24M / 108, 0);
				D["M00391_T_2_2_12"].C = Utility.RoundDown(D["M00391_T_2_2_11"].C * 7.8M / 110, 0);
				// Field 14 uses 7.8/100, while the two rows of field 12 use 6.24/108 and 7.8/110.
				D["M00391_T_2_2_14"].C = Utility.RoundDown(D["M00391_T_2_2_13"].C * 7.8M / 100, 0);

				D["M00391_T_2_1_17"].C	= D["M00391_T_2_1_12"].C + D["M00391_T_2_1_15"].C + D["M00391_T_2_1_16"].C;
				D["M00391_T_2_2_17"].C	= D["M00391_T_2_2_12"].C + D["M00391_T_2_2_14"].C + D["M00391_T_2_2_15"].C + D["M00391_T_2_2_16"].C;
				// Field 19 adds row 1's field 17, and field 20 adds row 2's field 17.
				D["M00391_T_2_1_19"].C	= D["M00391_T_2_1_7"].C + D["M00391_T_2_1_9"].C + D["M00391_T_2_1_17"].C;
				D["M00391_T_2_1_20"].C	= D["M00391_T_2_1_8"].C + D["M00391_T_2_1_10"].C + D["M00391_T_2_2_17"].C;

			}
			catch(Exception Ex)
			{

				throw Ex;
			}
		}



		/// <summary>
		/// フィールド属性を設定する際は必ずこのプロシージャを使用して下さい。
		/// </summary>
		/// <param name="ItemID_"></param>
		/// <param name="Value_"></param>
		private void SetFieldAttribute(DataRow Row_, string ItemID_ ,FieldAttribute Value_)
		{
			if ((FieldAttribute)Row_["A_" + ItemID_] == FieldAttribute.ReadOnly && Value_ == FieldAttribute.Hidden)
				return;

			Row_["A_" + ItemID_] = Value_;

		}
	}
}
