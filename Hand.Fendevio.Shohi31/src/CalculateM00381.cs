/*
 * Recomputes each detail row of table M003811 in VIEWIDX order and sums the C6 and C7 amounts
 * across all rows. Each row converts era names, then derives the C5 percentage and the C6 and C7
 * amounts wherever Utility.DataFieldInputCheck allows on the row's A_ attribute. Taxable-period
 * fields are then copied, and the totals go into table 2.
 */
using System;
using System.Data;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
	/// <summary>
	/// フォーム計算クラス(M00381)
	/// </summary>
	internal class CalculateM00381 : ICalculate
	{

		/// <summary>
		/// 計算対象とする印刷テンプレートにおけるフォームID
		/// </summary>
		public string FormName
		{ 
			get { return "M00381"; }
		}


		/// <summary>
		/// フォーム計算処理
		/// </summary>
		public void Calculate( DataManager D, EventArgs eventArgs_ )
		{

			try
			{

				DataRow[] Rows = D.T.Tables["M003811"].Select( "" , "VIEWIDX");

				DataRow Row;

				Decimal Total = 0;
				Decimal TotalMaeYen = 0;

				for( int I = 0 ; I < Rows.Length; I ++ )
				{

					Row = Rows[I];

					Row.BeginEdit();

	

					Row["C11"] = 	Utility.GengoNo((string)Row["C12"]);
					Row["C16"] = 	Utility.GengoNo((string)Row["C17"]);




	
						if( Utility.DataFieldInputCheck( (Byte) Row["A_C5"]))
						{
							// The ratio is rounded down to whole percent, so C4 = 150 and C3 = 300
							// give 50. C3 = 0 gives 0.
							Row["C5"] = ((Decimal)Row["C3"] == 0) ? 0 : (int)Utility.RoundDown(((Decimal)Row["C4"]) / ((Decimal)Row["C3"]) * 100, 0);
						}

						if( Utility.DataFieldInputCheck( (Byte) Row["A_C6"]))
						{

							Decimal WariTmp;

							// When C3 × C4 is 0, A_C5 is 3 and C5 is 50, a fixed 5% is used, so C1
							// = 10800 gives 500. Otherwise C1 = 10800, C4 = 150 and C3 = 300 give
							// 5000.
							if((Decimal)Row["C3"] *(Decimal)Row["C4"] == 0 && (Byte)Row["A_C5"] == 3 && (Decimal)Row["C5"] == 50)
							{
								WariTmp = Utility.RoundDown((Decimal)Row["C1"] * 0.05M * 100 / 108, 0);
							}
							else
							{
								WariTmp = ((Decimal)Row["C3"] == 0) ? 0 : Utility.RoundDown((Decimal)Row["C1"] * (Decimal)Row["C4"] / (Decimal)Row["C3"] * 100 / 108, 0);

							}
							Row["C6"] = WariTmp;
							Total += WariTmp;
						}
						else
						{
							// Rows whose value is not computed still add their existing C6, so the
							// total covers every row.
							Total += (Decimal)Row["C6"];
						}
						if( Utility.DataFieldInputCheck( (Byte) Row["A_C7"]))
						{
							Decimal TmpMaeYen;

							if((Decimal)Row["C3"] *(Decimal)Row["C4"] == 0 && (Byte)Row["A_C5"] == 3 && (Decimal)Row["C5"] == 50)
							{
								// This uses the same fixed-5% case, so C1 = 11000 gives 9500.
								// Otherwise, with C3 = 0 the share is 0 and all of C1 is scaled by
								// 100/110.
								TmpMaeYen = Utility.RoundDown(((Decimal)Row["C1"] - ((Decimal)Row["C1"] * 0.05M)) * 100 / 110, 0);
							}
							else
							{
								Decimal Tbunbo =  ((Decimal)Row["C3"] == 0) ? 0 : (Decimal)Row["C1"] * (Decimal)Row["C4"] / (Decimal)Row["C3"];

								TmpMaeYen = Utility.RoundDown(((Decimal)Row["C1"] - (Tbunbo)) * 100 / 110, 0);
							}
							Row["C7"] = TmpMaeYen ;

							TotalMaeYen += TmpMaeYen;
						}
						else
						{
							TotalMaeYen += ((Decimal)Row["C7"]);
						}

					Row.EndEdit();
				}





				D["M00381_T_1_1_1"].I = D["X_KAZEIKIKANFROMera"].I;
				D["M00381_T_1_1_2"].S = D["K01000_T_1_1_60"].S;
				D["M00381_T_1_1_3"].I = D["X_KAZEIKIKANFROMyy"].I;
				D["M00381_T_1_1_4"].I = D["X_KAZEIKIKANFROMmm"].I;
				D["M00381_T_1_1_5"].I = D["X_KAZEIKIKANFROMdd"].I;
				D["M00381_T_1_1_6"].I = D["X_KAZEIKIKANTOera"].I;
				D["M00381_T_1_1_7"].S = D["K01000_T_1_1_61"].S;
				D["M00381_T_1_1_8"].I = D["X_KAZEIKIKANTOyy"].I;
				D["M00381_T_1_1_9"].I = D["X_KAZEIKIKANTOmm"].I;
				D["M00381_T_1_1_10"].I = D["X_KAZEIKIKANTOdd"].I;
				D["M00381_T_1_1_11"].I = Utility.GengoNo(D["M00381_T_1_1_12"].S);
				D["M00381_T_1_1_16"].I = Utility.GengoNo(D["M00381_T_1_1_17"].S);

				// Fields 10 and 11 add fields 8 and 9, which are read as they stand.
				D["M00381_T_2_1_6"].C = Total;
				D["M00381_T_2_1_7"].C = TotalMaeYen;
				D["M00381_T_2_1_10"].C = D["M00381_T_2_1_6"].C + D["M00381_T_2_1_8"].C;
				D["M00381_T_2_1_11"].C	= D["M00381_T_2_1_7"].C + D["M00381_T_2_1_9"].C;
	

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
			// A ReadOnly attribute is never turned into Hidden, while any other change is written.
			if ((FieldAttribute)Row_["A_" + ItemID_] == FieldAttribute.ReadOnly && Value_ == FieldAttribute.Hidden)
				return;

			Row_["A_" + ItemID_] = Value_;

		}
	}
}
