using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31 {

	//非課税仕入等の課税仕入れに係る支払対価の額の計算表 全計算式
	internal class CalculateM03001 : ICalculate {

		//フォーム名
		public string FormName { get { return "M03001"; } }

		//計算処理全体
		public void Calculate(DataManager D, EventArgs eventArgs_) {

			// Forces the special all-inclusive method on this sheet whenever the S33000 cell is
			// zero. A nonzero value leaves M03001_T_1_1_1 as the user set it, so the branches
			// below can go either way.
			if (D["S33000_T_3_1_5"].C == 0) {
				D["M03001_T_1_1_1"].SS = "1";
			}

			// When the flag is 1, every input cell, total cell and difference cell for rows 1 to 3
			// gets M, including the column 9 totals and the difference cells. Otherwise input
			// cells get P and totals and differences get X2. Rows 4 and 5 are never touched here,
			// so they keep whatever attribute they already had.
			if (D["K01000_T_1_1_27"].C == 1) { //地方税の提出
				SetFieldAttribute(D["M03001_T_2_1_1"], FieldAttribute.M); //非課税仕入れ、行1、1列目　企業
				SetFieldAttribute(D["M03001_T_2_1_6"], FieldAttribute.M); //非課税仕入れ、行1、2列目　企業
				SetFieldAttribute(D["M03001_T_2_1_11"], FieldAttribute.M); //非課税仕入れ、行1、3列目　企業
				SetFieldAttribute(D["M03001_T_2_1_16"], FieldAttribute.M); //非課税仕入れ、行1、4列目　企業
				SetFieldAttribute(D["M03001_T_2_1_21"], FieldAttribute.M); //非課税仕入れ、行1、5列目　企業
				SetFieldAttribute(D["M03001_T_2_1_26"], FieldAttribute.M); //非課税仕入れ、行1、6列目　企業
				SetFieldAttribute(D["M03001_T_2_1_31"], FieldAttribute.M); //非課税仕入れ、行1、9列目　企業
				SetFieldAttribute(D["M03001_T_2_2_1"], FieldAttribute.M); //課税仕入れ、行1、1列目　企業
				SetFieldAttribute(D["M03001_T_2_2_6"], FieldAttribute.M); //課税仕入れ、行1、2列目　企業
				SetFieldAttribute(D["M03001_T_2_2_11"], FieldAttribute.M); //課税仕入れ、行1、3列目　企業
				SetFieldAttribute(D["M03001_T_2_2_16"], FieldAttribute.M); //課税仕入れ、行1、4列目　企業
				SetFieldAttribute(D["M03001_T_2_2_21"], FieldAttribute.M); //課税仕入れ、行1、5列目　企業
				SetFieldAttribute(D["M03001_T_2_2_26"], FieldAttribute.M); //課税仕入れ、行1、6列目　企業
				SetFieldAttribute(D["M03001_T_2_2_31"], FieldAttribute.M); //課税仕入れ、行1、9列目　企業
				SetFieldAttribute(D["M03001_T_2_3_1"], FieldAttribute.M); //非課税課税差引、行1、1列目　企業
				SetFieldAttribute(D["M03001_T_2_3_6"], FieldAttribute.M); //非課税課税差引、行1、2列目　企業
				SetFieldAttribute(D["M03001_T_2_3_11"], FieldAttribute.M); //非課税課税差引、行1、3列目　企業
				SetFieldAttribute(D["M03001_T_2_3_16"], FieldAttribute.M); //非課税課税差引、行1、4列目　企業
				SetFieldAttribute(D["M03001_T_2_3_21"], FieldAttribute.M); //非課税課税差引、行1、5列目　企業
				SetFieldAttribute(D["M03001_T_2_3_26"], FieldAttribute.M); //非課税課税差引、行1、6列目　企業
				SetFieldAttribute(D["M03001_T_2_3_31"], FieldAttribute.M); //非課税課税差引、行1、9列目　企業

				SetFieldAttribute(D["M03001_T_2_1_2"], FieldAttribute.M); //非課税仕入れ、行2、1列目　企業
				SetFieldAttribute(D["M03001_T_2_1_7"], FieldAttribute.M); //非課税仕入れ、行2、2列目　企業
				SetFieldAttribute(D["M03001_T_2_1_12"], FieldAttribute.M); //非課税仕入れ、行2、3列目　企業
				SetFieldAttribute(D["M03001_T_2_1_17"], FieldAttribute.M); //非課税仕入れ、行2、4列目　企業
				SetFieldAttribute(D["M03001_T_2_1_22"], FieldAttribute.M); //非課税仕入れ、行2、5列目　企業
				SetFieldAttribute(D["M03001_T_2_1_27"], FieldAttribute.M); //非課税仕入れ、行2、6列目　企業
				SetFieldAttribute(D["M03001_T_2_1_32"], FieldAttribute.M); //非課税仕入れ、行2、9列目　企業
				SetFieldAttribute(D["M03001_T_2_2_2"], FieldAttribute.M); //課税仕入れ、行2、1列目　企業
				SetFieldAttribute(D["M03001_T_2_2_7"], FieldAttribute.M); //課税仕入れ、行2、2列目　企業
				SetFieldAttribute(D["M03001_T_2_2_12"], FieldAttribute.M); //課税仕入れ、行2、3列目　企業
				SetFieldAttribute(D["M03001_T_2_2_17"], FieldAttribute.M); //課税仕入れ、行2、4列目　企業
				SetFieldAttribute(D["M03001_T_2_2_22"], FieldAttribute.M); //課税仕入れ、行2、5列目　企業
				SetFieldAttribute(D["M03001_T_2_2_27"], FieldAttribute.M); //課税仕入れ、行2、6列目　企業
				SetFieldAttribute(D["M03001_T_2_2_32"], FieldAttribute.M); //課税仕入れ、行2、9列目　企業
				SetFieldAttribute(D["M03001_T_2_3_2"], FieldAttribute.M); //非課税課税差引、行2、1列目　企業
				SetFieldAttribute(D["M03001_T_2_3_7"], FieldAttribute.M); //非課税課税差引、行2、2列目　企業
				SetFieldAttribute(D["M03001_T_2_3_12"], FieldAttribute.M); //非課税課税差引、行2、3列目　企業
				SetFieldAttribute(D["M03001_T_2_3_17"], FieldAttribute.M); //非課税課税差引、行2、4列目　企業
				SetFieldAttribute(D["M03001_T_2_3_22"], FieldAttribute.M); //非課税課税差引、行2、5列目　企業
				SetFieldAttribute(D["M03001_T_2_3_27"], FieldAttribute.M); //非課税課税差引、行2、6列目　企業
				SetFieldAttribute(D["M03001_T_2_3_32"], FieldAttribute.M); //非課税課税差引、行2、9列目　企業

				SetFieldAttribute(D["M03001_T_2_1_3"], FieldAttribute.M); //非課税仕入れ、行3、1列目　企業
				SetFieldAttribute(D["M03001_T_2_1_8"], FieldAttribute.M); //非課税仕入れ、行3、2列目　企業
				SetFieldAttribute(D["M03001_T_2_1_13"], FieldAttribute.M); //非課税仕入れ、行3、3列目　企業
				SetFieldAttribute(D["M03001_T_2_1_18"], FieldAttribute.M); //非課税仕入れ、行3、4列目　企業
				SetFieldAttribute(D["M03001_T_2_1_23"], FieldAttribute.M); //非課税仕入れ、行3、5列目　企業
				SetFieldAttribute(D["M03001_T_2_1_28"], FieldAttribute.M); //非課税仕入れ、行3、6列目　企業
				SetFieldAttribute(D["M03001_T_2_1_33"], FieldAttribute.M); //非課税仕入れ、行3、9列目　企業
				SetFieldAttribute(D["M03001_T_2_2_3"], FieldAttribute.M); //課税仕入れ、行3、1列目　企業
				SetFieldAttribute(D["M03001_T_2_2_8"], FieldAttribute.M); //課税仕入れ、行3、2列目　企業
				SetFieldAttribute(D["M03001_T_2_2_13"], FieldAttribute.M); //課税仕入れ、行3、3列目　企業
				SetFieldAttribute(D["M03001_T_2_2_18"], FieldAttribute.M); //課税仕入れ、行3、4列目　企業
				SetFieldAttribute(D["M03001_T_2_2_23"], FieldAttribute.M); //課税仕入れ、行3、5列目　企業
				SetFieldAttribute(D["M03001_T_2_2_28"], FieldAttribute.M); //課税仕入れ、行3、6列目　企業
				SetFieldAttribute(D["M03001_T_2_2_33"], FieldAttribute.M); //課税仕入れ、行3、9列目　企業
				SetFieldAttribute(D["M03001_T_2_3_3"], FieldAttribute.M); //非課税課税差引、行3、1列目　企業
				SetFieldAttribute(D["M03001_T_2_3_8"], FieldAttribute.M); //非課税課税差引、行3、2列目　企業
				SetFieldAttribute(D["M03001_T_2_3_13"], FieldAttribute.M); //非課税課税差引、行3、3列目　企業
				SetFieldAttribute(D["M03001_T_2_3_18"], FieldAttribute.M); //非課税課税差引、行3、4列目　企業
				SetFieldAttribute(D["M03001_T_2_3_23"], FieldAttribute.M); //非課税課税差引、行3、5列目　企業
				SetFieldAttribute(D["M03001_T_2_3_28"], FieldAttribute.M); //非課税課税差引、行3、6列目　企業
				SetFieldAttribute(D["M03001_T_2_3_33"], FieldAttribute.M); //非課税課税差引、行3、9列目　企業
			} else {
				SetFieldAttribute(D["M03001_T_2_1_1"], FieldAttribute.P); //非課税仕入れ、行1、1列目　企業
				SetFieldAttribute(D["M03001_T_2_1_6"], FieldAttribute.P); //非課税仕入れ、行1、2列目　企業
				SetFieldAttribute(D["M03001_T_2_1_11"], FieldAttribute.P); //非課税仕入れ、行1、3列目　企業
				SetFieldAttribute(D["M03001_T_2_1_16"], FieldAttribute.P); //非課税仕入れ、行1、4列目　企業
				SetFieldAttribute(D["M03001_T_2_1_21"], FieldAttribute.P); //非課税仕入れ、行1、5列目　企業
				SetFieldAttribute(D["M03001_T_2_1_26"], FieldAttribute.P); //非課税仕入れ、行1、6列目　企業
				SetFieldAttribute(D["M03001_T_2_2_1"], FieldAttribute.P); //課税仕入れ、行1、1列目　企業
				SetFieldAttribute(D["M03001_T_2_2_6"], FieldAttribute.P); //課税仕入れ、行1、2列目　企業
				SetFieldAttribute(D["M03001_T_2_2_11"], FieldAttribute.P); //課税仕入れ、行1、3列目　企業
				SetFieldAttribute(D["M03001_T_2_2_16"], FieldAttribute.P); //課税仕入れ、行1、4列目　企業
				SetFieldAttribute(D["M03001_T_2_2_21"], FieldAttribute.P); //課税仕入れ、行1、5列目　企業
				SetFieldAttribute(D["M03001_T_2_2_26"], FieldAttribute.P); //課税仕入れ、行1、6列目　企業

				SetFieldAttribute(D["M03001_T_2_1_2"], FieldAttribute.P); //非課税仕入れ、行2、1列目　企業
				SetFieldAttribute(D["M03001_T_2_1_7"], FieldAttribute.P); //非課税仕入れ、行2、2列目　企業
				SetFieldAttribute(D["M03001_T_2_1_12"], FieldAttribute.P); //非課税仕入れ、行2、3列目　企業
				SetFieldAttribute(D["M03001_T_2_1_17"], FieldAttribute.P); //非課税仕入れ、行2、4列目　企業
				SetFieldAttribute(D["M03001_T_2_1_22"], FieldAttribute.P); //非課税仕入れ、行2、5列目　企業
				SetFieldAttribute(D["M03001_T_2_1_27"], FieldAttribute.P); //非課税仕入れ、行2、6列目　企業
				SetFieldAttribute(D["M03001_T_2_2_2"], FieldAttribute.P); //課税仕入れ、行2、1列目　企業
				SetFieldAttribute(D["M03001_T_2_2_7"], FieldAttribute.P); //課税仕入れ、行2、2列目　企業
				SetFieldAttribute(D["M03001_T_2_2_12"], FieldAttribute.P); //課税仕入れ、行2、3列目　企業
				SetFieldAttribute(D["M03001_T_2_2_17"], FieldAttribute.P); //課税仕入れ、行2、4列目　企業
				SetFieldAttribute(D["M03001_T_2_2_22"], FieldAttribute.P); //課税仕入れ、行2、5列目　企業
				SetFieldAttribute(D["M03001_T_2_2_27"], FieldAttribute.P); //課税仕入れ、行2、6列目　企業

				SetFieldAttribute(D["M03001_T_2_1_3"], FieldAttribute.P); //非課税仕入れ、行3、1列目　企業
				SetFieldAttribute(D["M03001_T_2_1_8"], FieldAttribute.P); //非課税仕入れ、行3、2列目　企業
				SetFieldAttribute(D["M03001_T_2_1_13"], FieldAttribute.P); //非課税仕入れ、行3、3列目　企業
				SetFieldAttribute(D["M03001_T_2_1_18"], FieldAttribute.P); //非課税仕入れ、行3、4列目　企業
				SetFieldAttribute(D["M03001_T_2_1_23"], FieldAttribute.P); //非課税仕入れ、行3、5列目　企業
				SetFieldAttribute(D["M03001_T_2_1_28"], FieldAttribute.P); //非課税仕入れ、行3、6列目　企業
				SetFieldAttribute(D["M03001_T_2_2_3"], FieldAttribute.P); //課税仕入れ、行3、1列目　企業
				SetFieldAttribute(D["M03001_T_2_2_8"], FieldAttribute.P); //課税仕入れ、行3、2列目　企業
				SetFieldAttribute(D["M03001_T_2_2_13"], FieldAttribute.P); //課税仕入れ、行3、3列目　企業
				SetFieldAttribute(D["M03001_T_2_2_18"], FieldAttribute.P); //課税仕入れ、行3、4列目　企業
				SetFieldAttribute(D["M03001_T_2_2_23"], FieldAttribute.P); //課税仕入れ、行3、5列目　企業
				SetFieldAttribute(D["M03001_T_2_2_28"], FieldAttribute.P); //課税仕入れ、行3、6列目　企業

				SetFieldAttribute(D["M03001_T_2_1_31"], FieldAttribute.X2); //非課税仕入れ、行1、9列目　企業
				SetFieldAttribute(D["M03001_T_2_2_31"], FieldAttribute.X2); //課税仕入れ、行1、9列目　企業
				SetFieldAttribute(D["M03001_T_2_3_1"], FieldAttribute.X2); //非課税課税差引、行1、1列目　企業
				SetFieldAttribute(D["M03001_T_2_3_6"], FieldAttribute.X2); //非課税課税差引、行1、2列目　企業
				SetFieldAttribute(D["M03001_T_2_3_11"], FieldAttribute.X2); //非課税課税差引、行1、3列目　企業
				SetFieldAttribute(D["M03001_T_2_3_16"], FieldAttribute.X2); //非課税課税差引、行1、4列目　企業
				SetFieldAttribute(D["M03001_T_2_3_21"], FieldAttribute.X2); //非課税課税差引、行1、5列目　企業
				SetFieldAttribute(D["M03001_T_2_3_26"], FieldAttribute.X2); //非課税課税差引、行1、6列目　企業
				SetFieldAttribute(D["M03001_T_2_3_31"], FieldAttribute.X2); //非課税課税差引、行1、9列目　企業

				SetFieldAttribute(D["M03001_T_2_1_32"], FieldAttribute.X2); //非課税仕入れ、行2、9列目　企業
				SetFieldAttribute(D["M03001_T_2_2_32"], FieldAttribute.X2); //課税仕入れ、行2、9列目　企業
				SetFieldAttribute(D["M03001_T_2_3_2"], FieldAttribute.X2); //非課税課税差引、行2、1列目　企業
				SetFieldAttribute(D["M03001_T_2_3_7"], FieldAttribute.X2); //非課税課税差引、行2、2列目　企業
				SetFieldAttribute(D["M03001_T_2_3_12"], FieldAttribute.X2); //非課税課税差引、行2、3列目　企業
				SetFieldAttribute(D["M03001_T_2_3_17"], FieldAttribute.X2); //非課税課税差引、行2、4列目　企業
				SetFieldAttribute(D["M03001_T_2_3_22"], FieldAttribute.X2); //非課税課税差引、行2、5列目　企業
				SetFieldAttribute(D["M03001_T_2_3_27"], FieldAttribute.X2); //非課税課税差引、行2、6列目　企業
				SetFieldAttribute(D["M03001_T_2_3_32"], FieldAttribute.X2); //非課税課税差引、行2、9列目　企業

				SetFieldAttribute(D["M03001_T_2_1_33"], FieldAttribute.X2); //非課税仕入れ、行3、9列目　企業
				SetFieldAttribute(D["M03001_T_2_2_33"], FieldAttribute.X2); //課税仕入れ、行3、9列目　企業
				SetFieldAttribute(D["M03001_T_2_3_3"], FieldAttribute.X2); //非課税課税差引、行3、1列目　企業
				SetFieldAttribute(D["M03001_T_2_3_8"], FieldAttribute.X2); //非課税課税差引、行3、2列目　企業
				SetFieldAttribute(D["M03001_T_2_3_13"], FieldAttribute.X2); //非課税課税差引、行3、3列目　企業
				SetFieldAttribute(D["M03001_T_2_3_18"], FieldAttribute.X2); //非課税課税差引、行3、4列目　企業
				SetFieldAttribute(D["M03001_T_2_3_23"], FieldAttribute.X2); //非課税課税差引、行3、5列目　企業
				SetFieldAttribute(D["M03001_T_2_3_28"], FieldAttribute.X2); //非課税課税差引、行3、6列目　企業
				SetFieldAttribute(D["M03001_T_2_3_33"], FieldAttribute.X2); //非課税課税差引、行3、9列目　企業
			}


			// Rows 1 to 3, columns 1 to 6, are zeroed on every run when the K01000 flag is 1, where
			// they are not inputable. Otherwise they keep the entered values. Rows 4 and 5 (cells 4,
			// 5, 9, 10, 14, 15 and so on) are not cleared and keep their values.
			if (D["K01000_T_1_1_27"].C == 1) {
			D["M03001_T_2_1_1"].C = 0; //非課税仕入れ、行1、1列目　企業
			D["M03001_T_2_1_6"].C = 0; //非課税仕入れ、行1、2列目　企業
			D["M03001_T_2_1_11"].C = 0; //非課税仕入れ、行1、3列目　企業
			D["M03001_T_2_1_16"].C = 0; //非課税仕入れ、行1、4列目　企業
			D["M03001_T_2_1_21"].C = 0; //非課税仕入れ、行1、5列目　企業
			D["M03001_T_2_1_26"].C = 0; //非課税仕入れ、行1、6列目　企業
			D["M03001_T_2_2_1"].C = 0; //課税仕入れ、行1、1列目　企業
			D["M03001_T_2_2_6"].C = 0; //課税仕入れ、行1、2列目　企業
			D["M03001_T_2_2_11"].C = 0; //課税仕入れ、行1、3列目　企業
			D["M03001_T_2_2_16"].C = 0; //課税仕入れ、行1、4列目　企業
			D["M03001_T_2_2_21"].C = 0; //課税仕入れ、行1、5列目　企業
			D["M03001_T_2_2_26"].C = 0; //課税仕入れ、行1、6列目　企業

			D["M03001_T_2_1_2"].C = 0; //非課税仕入れ、行2、1列目　企業
			D["M03001_T_2_1_7"].C = 0; //非課税仕入れ、行2、2列目　企業
			D["M03001_T_2_1_12"].C = 0; //非課税仕入れ、行2、3列目　企業
			D["M03001_T_2_1_17"].C = 0; //非課税仕入れ、行2、4列目　企業
			D["M03001_T_2_1_22"].C = 0; //非課税仕入れ、行2、5列目　企業
			D["M03001_T_2_1_27"].C = 0; //非課税仕入れ、行2、6列目　企業
			D["M03001_T_2_2_2"].C = 0; //課税仕入れ、行2、1列目　企業
			D["M03001_T_2_2_7"].C = 0; //課税仕入れ、行2、2列目　企業
			D["M03001_T_2_2_12"].C = 0; //課税仕入れ、行2、3列目　企業
			D["M03001_T_2_2_17"].C = 0; //課税仕入れ、行2、4列目　企業
			D["M03001_T_2_2_22"].C = 0; //課税仕入れ、行2、5列目　企業
			D["M03001_T_2_2_27"].C = 0; //課税仕入れ、行2、6列目　企業

			D["M03001_T_2_1_3"].C = 0; //非課税仕入れ、行3、1列目　企業
			D["M03001_T_2_1_8"].C = 0; //非課税仕入れ、行3、2列目　企業
			D["M03001_T_2_1_13"].C = 0; //非課税仕入れ、行3、3列目　企業
			D["M03001_T_2_1_18"].C = 0; //非課税仕入れ、行3、4列目　企業
			D["M03001_T_2_1_23"].C = 0; //非課税仕入れ、行3、5列目　企業
			D["M03001_T_2_1_28"].C = 0; //非課税仕入れ、行3、6列目　企業
			D["M03001_T_2_2_3"].C = 0; //課税仕入れ、行3、1列目　企業
			D["M03001_T_2_2_8"].C = 0; //課税仕入れ、行3、2列目　企業
			D["M03001_T_2_2_13"].C = 0; //課税仕入れ、行3、3列目　企業
			D["M03001_T_2_2_18"].C = 0; //課税仕入れ、行3、4列目　企業
			D["M03001_T_2_2_23"].C = 0; //課税仕入れ、行3、5列目　企業
			D["M03001_T_2_2_28"].C = 0; //課税仕入れ、行3、6列目　企業
			}

			// Each total cell sums columns 1 to 6 of one row. When the flag is 0 the tax-inclusive
			// sum is divided by 1 plus the row's rate and rounded down to whole yen. Row 1 uses
			// 1.03, row 2 uses 1.05, rows 3 and 4 use 1.08 and row 5 uses 1.1. For example, a row
			// 5 sum of 1,000 gives 1000 / 1.1 = 909.09, which becomes 909. Any nonzero flag keeps
			// the raw sum.
			if (D["M03001_T_1_1_1"].C == 0) {
				// Cell numbers follow row + 5 × (column − 1). Row 1 uses 1, 6, 11, 16, 21 and 26,
				// and its total sits at 31. Row r's total is 30 + r.
				D["M03001_T_2_1_31"].C = Utility.RoundDown((D["M03001_T_2_1_1"].C + D["M03001_T_2_1_6"].C + D["M03001_T_2_1_11"].C + D["M03001_T_2_1_16"].C + D["M03001_T_2_1_21"].C + D["M03001_T_2_1_26"].C) / 1.03M, 0); //非課税仕入れ、行1、9列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_1_31"].C = D["M03001_T_2_1_1"].C + D["M03001_T_2_1_6"].C + D["M03001_T_2_1_11"].C + D["M03001_T_2_1_16"].C + D["M03001_T_2_1_21"].C + D["M03001_T_2_1_26"].C; //非課税仕入れ、行1、9列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_1_32"].C = Utility.RoundDown((D["M03001_T_2_1_2"].C + D["M03001_T_2_1_7"].C + D["M03001_T_2_1_12"].C + D["M03001_T_2_1_17"].C + D["M03001_T_2_1_22"].C + D["M03001_T_2_1_27"].C) / 1.05M, 0); //非課税仕入れ、行2、9列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_1_32"].C = D["M03001_T_2_1_2"].C + D["M03001_T_2_1_7"].C + D["M03001_T_2_1_12"].C + D["M03001_T_2_1_17"].C + D["M03001_T_2_1_22"].C + D["M03001_T_2_1_27"].C; //非課税仕入れ、行2、9列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_1_33"].C = Utility.RoundDown((D["M03001_T_2_1_3"].C + D["M03001_T_2_1_8"].C + D["M03001_T_2_1_13"].C + D["M03001_T_2_1_18"].C + D["M03001_T_2_1_23"].C + D["M03001_T_2_1_28"].C) / 1.08M, 0); //非課税仕入れ、行3、9列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_1_33"].C = D["M03001_T_2_1_3"].C + D["M03001_T_2_1_8"].C + D["M03001_T_2_1_13"].C + D["M03001_T_2_1_18"].C + D["M03001_T_2_1_23"].C + D["M03001_T_2_1_28"].C; //非課税仕入れ、行3、9列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				// Row 4 uses the same 1.08 divisor as row 3 but reads the uncleared cells 4, 9,
				// 14, 19, 24 and 29.
				D["M03001_T_2_1_34"].C = Utility.RoundDown((D["M03001_T_2_1_4"].C + D["M03001_T_2_1_9"].C + D["M03001_T_2_1_14"].C + D["M03001_T_2_1_19"].C + D["M03001_T_2_1_24"].C + D["M03001_T_2_1_29"].C) / 1.08M, 0); //非課税仕入れ、行4、9列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_1_34"].C = D["M03001_T_2_1_4"].C + D["M03001_T_2_1_9"].C + D["M03001_T_2_1_14"].C + D["M03001_T_2_1_19"].C + D["M03001_T_2_1_24"].C + D["M03001_T_2_1_29"].C; //非課税仕入れ、行4、9列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_1_35"].C = Utility.RoundDown((D["M03001_T_2_1_5"].C + D["M03001_T_2_1_10"].C + D["M03001_T_2_1_15"].C + D["M03001_T_2_1_20"].C + D["M03001_T_2_1_25"].C + D["M03001_T_2_1_30"].C) / 1.1M, 0); //非課税仕入れ、行5、9列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_1_35"].C = D["M03001_T_2_1_5"].C + D["M03001_T_2_1_10"].C + D["M03001_T_2_1_15"].C + D["M03001_T_2_1_20"].C + D["M03001_T_2_1_25"].C + D["M03001_T_2_1_30"].C; //非課税仕入れ、行5、9列目　企業
			}

			// The taxable-purchase totals in group 2 mirror the group 1 rules row for row, with
			// the same divisors. That keeps the column 9 differences below comparing amounts
			// converted the same way.
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_2_31"].C = Utility.RoundDown((D["M03001_T_2_2_1"].C + D["M03001_T_2_2_6"].C + D["M03001_T_2_2_11"].C + D["M03001_T_2_2_16"].C + D["M03001_T_2_2_21"].C + D["M03001_T_2_2_26"].C) / 1.03M, 0); //課税仕入れ、行1、9列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_2_31"].C = D["M03001_T_2_2_1"].C + D["M03001_T_2_2_6"].C + D["M03001_T_2_2_11"].C + D["M03001_T_2_2_16"].C + D["M03001_T_2_2_21"].C + D["M03001_T_2_2_26"].C; //課税仕入れ、行1、9列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_2_32"].C = Utility.RoundDown((D["M03001_T_2_2_2"].C + D["M03001_T_2_2_7"].C + D["M03001_T_2_2_12"].C + D["M03001_T_2_2_17"].C + D["M03001_T_2_2_22"].C + D["M03001_T_2_2_27"].C) / 1.05M, 0); //課税仕入れ、行2、9列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_2_32"].C = D["M03001_T_2_2_2"].C + D["M03001_T_2_2_7"].C + D["M03001_T_2_2_12"].C + D["M03001_T_2_2_17"].C + D["M03001_T_2_2_22"].C + D["M03001_T_2_2_27"].C; //課税仕入れ、行2、9列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_2_33"].C = Utility.RoundDown((D["M03001_T_2_2_3"].C + D["M03001_T_2_2_8"].C + D["M03001_T_2_2_13"].C + D["M03001_T_2_2_18"].C + D["M03001_T_2_2_23"].C + D["M03001_T_2_2_28"].C) / 1.08M, 0); //課税仕入れ、行3、9列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_2_33"].C = D["M03001_T_2_2_3"].C + D["M03001_T_2_2_8"].C + D["M03001_T_2_2_13"].C + D["M03001_T_2_2_18"].C + D["M03001_T_2_2_23"].C + D["M03001_T_2_2_28"].C; //課税仕入れ、行3、9列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_2_34"].C = Utility.RoundDown((D["M03001_T_2_2_4"].C + D["M03001_T_2_2_9"].C + D["M03001_T_2_2_14"].C + D["M03001_T_2_2_19"].C + D["M03001_T_2_2_24"].C + D["M03001_T_2_2_29"].C) / 1.08M, 0); //課税仕入れ、行4、9列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_2_34"].C = D["M03001_T_2_2_4"].C + D["M03001_T_2_2_9"].C + D["M03001_T_2_2_14"].C + D["M03001_T_2_2_19"].C + D["M03001_T_2_2_24"].C + D["M03001_T_2_2_29"].C; //課税仕入れ、行4、9列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_2_35"].C = Utility.RoundDown((D["M03001_T_2_2_5"].C + D["M03001_T_2_2_10"].C + D["M03001_T_2_2_15"].C + D["M03001_T_2_2_20"].C + D["M03001_T_2_2_25"].C + D["M03001_T_2_2_30"].C) / 1.1M, 0); //課税仕入れ、行5、9列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_2_35"].C = D["M03001_T_2_2_5"].C + D["M03001_T_2_2_10"].C + D["M03001_T_2_2_15"].C + D["M03001_T_2_2_20"].C + D["M03001_T_2_2_25"].C + D["M03001_T_2_2_30"].C; //課税仕入れ、行5、9列目　企業
			}

			// For each cell, the difference converts both sides separately and rounds each down
			// before subtracting; it does not convert the raw difference. For example, 1,000 and
			// 500 in row 1 give 970 − 485 = 485, where 500 / 1.03 rounded down would be 485 as
			// well, though the two results can differ by 1 for other inputs. The result can be
			// negative when the taxable amount is larger.
			if (D["M03001_T_1_1_1"].C == 0) {
				// The flag is read again for every cell rather than once. Nothing in this method
				// changes M03001_T_1_1_1 after the first statement, so every cell takes the same
				// branch within one run.
				D["M03001_T_2_3_1"].C = Utility.RoundDown(D["M03001_T_2_1_1"].C / 1.03M, 0) - Utility.RoundDown(D["M03001_T_2_2_1"].C / 1.03M, 0); //非課税課税差引、行1、1列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				// With the special method the difference is the plain tax-inclusive subtraction,
				// with no rounding.
				D["M03001_T_2_3_1"].C = D["M03001_T_2_1_1"].C - D["M03001_T_2_2_1"].C; //非課税課税差引、行1、1列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_2"].C = Utility.RoundDown(D["M03001_T_2_1_2"].C / 1.05M, 0) - Utility.RoundDown(D["M03001_T_2_2_2"].C / 1.05M, 0); //非課税課税差引、行2、1列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_2"].C = D["M03001_T_2_1_2"].C - D["M03001_T_2_2_2"].C; //非課税課税差引、行2、1列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_3"].C = Utility.RoundDown(D["M03001_T_2_1_3"].C / 1.08M, 0) - Utility.RoundDown(D["M03001_T_2_2_3"].C / 1.08M, 0); //非課税課税差引、行3、1列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_3"].C = D["M03001_T_2_1_3"].C - D["M03001_T_2_2_3"].C; //非課税課税差引、行3、1列目　企業
			}

			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_4"].C = Utility.RoundDown(D["M03001_T_2_1_4"].C / 1.08M, 0) - Utility.RoundDown(D["M03001_T_2_2_4"].C / 1.08M, 0); //非課税課税差引、行4、1列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_4"].C = D["M03001_T_2_1_4"].C - D["M03001_T_2_2_4"].C; //非課税課税差引、行4、1列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_5"].C = Utility.RoundDown(D["M03001_T_2_1_5"].C / 1.1M, 0) - Utility.RoundDown(D["M03001_T_2_2_5"].C / 1.1M, 0); //非課税課税差引、行5、1列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_5"].C = D["M03001_T_2_1_5"].C - D["M03001_T_2_2_5"].C; //非課税課税差引、行5、1列目　企業
			}

			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_6"].C = Utility.RoundDown(D["M03001_T_2_1_6"].C / 1.03M, 0) - Utility.RoundDown(D["M03001_T_2_2_6"].C / 1.03M, 0); //非課税課税差引、行1、2列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_6"].C = D["M03001_T_2_1_6"].C - D["M03001_T_2_2_6"].C; //非課税課税差引、行1、2列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_7"].C = Utility.RoundDown(D["M03001_T_2_1_7"].C / 1.05M, 0) - Utility.RoundDown(D["M03001_T_2_2_7"].C / 1.05M, 0); //非課税課税差引、行2、2列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_7"].C = D["M03001_T_2_1_7"].C - D["M03001_T_2_2_7"].C; //非課税課税差引、行2、2列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_8"].C = Utility.RoundDown(D["M03001_T_2_1_8"].C / 1.08M, 0) - Utility.RoundDown(D["M03001_T_2_2_8"].C / 1.08M, 0); //非課税課税差引、行3、2列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_8"].C = D["M03001_T_2_1_8"].C - D["M03001_T_2_2_8"].C; //非課税課税差引、行3、2列目　企業
			}

			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_9"].C = Utility.RoundDown(D["M03001_T_2_1_9"].C / 1.08M, 0) - Utility.RoundDown(D["M03001_T_2_2_9"].C / 1.08M, 0); //非課税課税差引、行4、2列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_9"].C = D["M03001_T_2_1_9"].C - D["M03001_T_2_2_9"].C; //非課税課税差引、行4、2列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_10"].C = Utility.RoundDown(D["M03001_T_2_1_10"].C / 1.1M, 0) - Utility.RoundDown(D["M03001_T_2_2_10"].C / 1.1M, 0); //非課税課税差引、行5、2列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_10"].C = D["M03001_T_2_1_10"].C - D["M03001_T_2_2_10"].C; //非課税課税差引、行5、2列目　企業
			}

			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_11"].C = Utility.RoundDown(D["M03001_T_2_1_11"].C / 1.03M, 0) - Utility.RoundDown(D["M03001_T_2_2_11"].C / 1.03M, 0); //非課税課税差引、行1、3列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_11"].C = D["M03001_T_2_1_11"].C - D["M03001_T_2_2_11"].C; //非課税課税差引、行1、3列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_12"].C = Utility.RoundDown(D["M03001_T_2_1_12"].C / 1.05M, 0) - Utility.RoundDown(D["M03001_T_2_2_12"].C / 1.05M, 0); //非課税課税差引、行2、3列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_12"].C = D["M03001_T_2_1_12"].C - D["M03001_T_2_2_12"].C; //非課税課税差引、行2、3列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_13"].C = Utility.RoundDown(D["M03001_T_2_1_13"].C / 1.08M, 0) - Utility.RoundDown(D["M03001_T_2_2_13"].C / 1.08M, 0); //非課税課税差引、行3、3列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_13"].C = D["M03001_T_2_1_13"].C - D["M03001_T_2_2_13"].C; //非課税課税差引、行3、3列目　企業
			}

			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_14"].C = Utility.RoundDown(D["M03001_T_2_1_14"].C / 1.08M, 0) - Utility.RoundDown(D["M03001_T_2_2_14"].C / 1.08M, 0); //非課税課税差引、行4、3列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_14"].C = D["M03001_T_2_1_14"].C - D["M03001_T_2_2_14"].C; //非課税課税差引、行4、3列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_15"].C = Utility.RoundDown(D["M03001_T_2_1_15"].C / 1.1M, 0) - Utility.RoundDown(D["M03001_T_2_2_15"].C / 1.1M, 0); //非課税課税差引、行5、3列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_15"].C = D["M03001_T_2_1_15"].C - D["M03001_T_2_2_15"].C; //非課税課税差引、行5、3列目　企業
			}

			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_16"].C = Utility.RoundDown(D["M03001_T_2_1_16"].C / 1.03M, 0) - Utility.RoundDown(D["M03001_T_2_2_16"].C / 1.03M, 0); //非課税課税差引、行1、4列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_16"].C = D["M03001_T_2_1_16"].C - D["M03001_T_2_2_16"].C; //非課税課税差引、行1、4列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_17"].C = Utility.RoundDown(D["M03001_T_2_1_17"].C / 1.05M, 0) - Utility.RoundDown(D["M03001_T_2_2_17"].C / 1.05M, 0); //非課税課税差引、行2、4列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_17"].C = D["M03001_T_2_1_17"].C - D["M03001_T_2_2_17"].C; //非課税課税差引、行2、4列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_18"].C = Utility.RoundDown(D["M03001_T_2_1_18"].C / 1.08M, 0) - Utility.RoundDown(D["M03001_T_2_2_18"].C / 1.08M, 0); //非課税課税差引、行3、4列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_18"].C = D["M03001_T_2_1_18"].C - D["M03001_T_2_2_18"].C; //非課税課税差引、行3、4列目　企業
			}

			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_19"].C = Utility.RoundDown(D["M03001_T_2_1_19"].C / 1.08M, 0) - Utility.RoundDown(D["M03001_T_2_2_19"].C / 1.08M, 0); //非課税課税差引、行4、4列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_19"].C = D["M03001_T_2_1_19"].C - D["M03001_T_2_2_19"].C; //非課税課税差引、行4、4列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_20"].C = Utility.RoundDown(D["M03001_T_2_1_20"].C / 1.1M, 0) - Utility.RoundDown(D["M03001_T_2_2_20"].C / 1.1M, 0); //非課税課税差引、行5、4列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_20"].C = D["M03001_T_2_1_20"].C - D["M03001_T_2_2_20"].C; //非課税課税差引、行5、4列目　企業
			}

			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_21"].C = Utility.RoundDown(D["M03001_T_2_1_21"].C / 1.03M, 0) - Utility.RoundDown(D["M03001_T_2_2_21"].C / 1.03M, 0); //非課税課税差引、行1、5列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_21"].C = D["M03001_T_2_1_21"].C - D["M03001_T_2_2_21"].C; //非課税課税差引、行1、5列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_22"].C = Utility.RoundDown(D["M03001_T_2_1_22"].C / 1.05M, 0) - Utility.RoundDown(D["M03001_T_2_2_22"].C / 1.05M, 0); //非課税課税差引、行2、5列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_22"].C = D["M03001_T_2_1_22"].C - D["M03001_T_2_2_22"].C; //非課税課税差引、行2、5列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_23"].C = Utility.RoundDown(D["M03001_T_2_1_23"].C / 1.08M, 0) - Utility.RoundDown(D["M03001_T_2_2_23"].C / 1.08M, 0); //非課税課税差引、行3、5列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_23"].C = D["M03001_T_2_1_23"].C - D["M03001_T_2_2_23"].C; //非課税課税差引、行3、5列目　企業
			}

			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_24"].C = Utility.RoundDown(D["M03001_T_2_1_24"].C / 1.08M, 0) - Utility.RoundDown(D["M03001_T_2_2_24"].C / 1.08M, 0); //非課税課税差引、行4、5列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_24"].C = D["M03001_T_2_1_24"].C - D["M03001_T_2_2_24"].C; //非課税課税差引、行4、5列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_25"].C = Utility.RoundDown(D["M03001_T_2_1_25"].C / 1.1M, 0) - Utility.RoundDown(D["M03001_T_2_2_25"].C / 1.1M, 0); //非課税課税差引、行5、5列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_25"].C = D["M03001_T_2_1_25"].C - D["M03001_T_2_2_25"].C; //非課税課税差引、行5、5列目　企業
			}

			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_26"].C = Utility.RoundDown(D["M03001_T_2_1_26"].C / 1.03M, 0) - Utility.RoundDown(D["M03001_T_2_2_26"].C / 1.03M, 0); //非課税課税差引、行1、6列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_26"].C = D["M03001_T_2_1_26"].C - D["M03001_T_2_2_26"].C; //非課税課税差引、行1、6列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_27"].C = Utility.RoundDown(D["M03001_T_2_1_27"].C / 1.05M, 0) - Utility.RoundDown(D["M03001_T_2_2_27"].C / 1.05M, 0); //非課税課税差引、行2、6列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_27"].C = D["M03001_T_2_1_27"].C - D["M03001_T_2_2_27"].C; //非課税課税差引、行2、6列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_28"].C = Utility.RoundDown(D["M03001_T_2_1_28"].C / 1.08M, 0) - Utility.RoundDown(D["M03001_T_2_2_28"].C / 1.08M, 0); //非課税課税差引、行3、6列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_28"].C = D["M03001_T_2_1_28"].C - D["M03001_T_2_2_28"].C; //非課税課税差引、行3、6列目　企業
			}

			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_29"].C = Utility.RoundDown(D["M03001_T_2_1_29"].C / 1.08M, 0) - Utility.RoundDown(D["M03001_T_2_2_29"].C / 1.08M, 0); //非課税課税差引、行4、6列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_29"].C = D["M03001_T_2_1_29"].C - D["M03001_T_2_2_29"].C; //非課税課税差引、行4、6列目　企業
			}
			if (D["M03001_T_1_1_1"].C == 0) {
				D["M03001_T_2_3_30"].C = Utility.RoundDown(D["M03001_T_2_1_30"].C / 1.1M, 0) - Utility.RoundDown(D["M03001_T_2_2_30"].C / 1.1M, 0); //非課税課税差引、行5、6列目　企業
			} else { //消費税額を全て消費として計算する特例シート４表を提出する場合
				D["M03001_T_2_3_30"].C = D["M03001_T_2_1_30"].C - D["M03001_T_2_2_30"].C; //非課税課税差引、行5、6列目　企業
			}

			// The column 9 differences subtract the already converted and rounded totals rather
			// than summing the per-column differences. Both groups are rounded over their row sum,
			// so this can differ by a few yen from adding up the six difference cells of the row.
			// These lines must stay after all ten total assignments above, or they would read
			// stale totals.
			D["M03001_T_2_3_31"].C = D["M03001_T_2_1_31"].C - D["M03001_T_2_2_31"].C; //非課税課税差引、行1、9列目　企業
			D["M03001_T_2_3_32"].C = D["M03001_T_2_1_32"].C - D["M03001_T_2_2_32"].C; //非課税課税差引、行2、9列目　企業
			D["M03001_T_2_3_33"].C = D["M03001_T_2_1_33"].C - D["M03001_T_2_2_33"].C; //非課税課税差引、行3、9列目　企業
			// Rows 4 and 5 also get their column 9 difference computed, even though their
			// attributes were never set in this method.
			D["M03001_T_2_3_34"].C = D["M03001_T_2_1_34"].C - D["M03001_T_2_2_34"].C; //非課税課税差引、行4、9列目　企業
			D["M03001_T_2_3_35"].C = D["M03001_T_2_1_35"].C - D["M03001_T_2_2_35"].C; //非課税課税差引、行5、9列目　企業

		} //Calculate

		//フィールド属性設定　切替禁止属性は変更しない。
		private void SetFieldAttribute(DataItem Item_, FieldAttribute Value_) {

			// Never overwrite an X1 attribute with X2; any other combination, including X1 to P or
			// M, is applied as given.
			if (Item_.A == FieldAttribute.X1 && Value_ == FieldAttribute.X2) {
				return;
			}

			Item_.A = Value_; //属性設定
		} //SetFieldAttribute

	} //class
} //namespace
