/*
 * Copies the string in X_NOZEISHANM into DKIHON_T_1_1_1 when the DKIHON form is calculated.
 */
using System;

namespace Hand.Fendevio.Shohi31 {
	public class CalculateDKIHON : Lambda.ICalculate {
	
		public string FormName { get { return "DKIHON"; } }
	
		public void Calculate(Lambda.DataManager D, EventArgs eventArgs_) {
			// ⑲
			D["DKIHON_T_1_1_1"].S = D["X_NOZEISHANM"].S;
		}

	}
}
