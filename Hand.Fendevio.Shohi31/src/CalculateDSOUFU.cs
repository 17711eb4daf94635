/*
 * Fills the DSOUFU form's submission date and its addressee line. It first picks the era name,
 * then derives the era number from that name, so the era name must be written before the era
 * number is computed. The tax office name gets 税務署長 appended.
 */
using System;

namespace Hand.Fendevio.Shohi31 {
	public class CalculateDSOUFU : Lambda.ICalculate {

		public string FormName { get { return "DSOUFU"; } }

		/// <summary>
		/// X_SHINKOKUKBNkubunCD equal to 27 takes era, year, month and day from S03000 fields; any
		/// other code uses GengoShort member 5 and the X_TEISYUTSUDAY fields.
		/// </summary>
		public void Calculate(Lambda.DataManager D, EventArgs eventArgs_) {

			// 提出日|年号
			D["DSOUFU_T_1_1_10"].S = D["X_SHINKOKUKBNkubunCD"].C != 27 ? Enum.GetName(typeof(FendevioCommon2.CommonUtility.GengoShort), 5) : D["S03000_T_1_1_34"].S;

			// 提出日|年号番号
			D["DSOUFU_T_1_1_1"].C = (decimal)Lambda.Utility.GengoNo(D["DSOUFU_T_1_1_10"].S);

			// 提出日|年
			D["DSOUFU_T_1_1_2"].C = D["X_SHINKOKUKBNkubunCD"].C != 27 ? D["X_TEISYUTSUDAYyy"].C  : D["S03000_T_1_1_2"].C;

			// 提出日|月
			D["DSOUFU_T_1_1_3"].C = D["X_SHINKOKUKBNkubunCD"].C != 27 ? D["X_TEISYUTSUDAYmm"].C : D["S03000_T_1_1_3"].C;

			// 提出日|日
			D["DSOUFU_T_1_1_4"].C = D["X_SHINKOKUKBNkubunCD"].C != 27 ? D["X_TEISYUTSUDAYdd"].C : D["S03000_T_1_1_4"].C;

			// 行き先
			// 税務署
			D["DSOUFU_T_1_1_5"].S = D["X_ZEIMUSHOzeimushoNM"].S + "税務署長";
		}
	}
}
