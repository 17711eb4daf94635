using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Interim-return data (予定申告データ作成): from a final return, the interim return of the next period by the
    /// prior period's actual (X_SHINKOKUKBNkubunCD 27: the basic information KYOTEI and S03000).
    /// </summary>
    public static class ConvertYotei
    {
        /// <summary>
        /// Keeps the return's own period and its consumption tax as the prior period of the interim return (the
        /// fields KYOTEI and S03000 read): eras K01000_T_1_1_65/66, from K01000_T_3_1_2..4, to K01000_T_3_1_6..8,
        /// the tax K01000_T_3_1_10 (差引税額 of the return in use: S01000 before the tax-rate change, else
        /// S31000, or S33000 for simplified taxation).
        /// </summary>
        public static void PartExecute(DataManager D)
        {
            D["K01000_T_1_1_65"].SS = D["K01000_T_1_1_60"].S;
            D["K01000_T_3_1_2"].SS = D["X_KAZEIKIKANFROMyy"].S;
            D["K01000_T_3_1_3"].SS = D["X_KAZEIKIKANFROMmm"].S;
            D["K01000_T_3_1_4"].SS = D["X_KAZEIKIKANFROMdd"].S;
            D["K01000_T_1_1_66"].SS = D["K01000_T_1_1_61"].S;
            D["K01000_T_3_1_6"].SS = D["X_KAZEIKIKANTOyy"].S;
            D["K01000_T_3_1_7"].SS = D["X_KAZEIKIKANTOmm"].S;
            D["K01000_T_3_1_8"].SS = D["X_KAZEIKIKANTOdd"].S;

            string form;
            if (D["K01000_T_4_1_4"].C == 0)
            {
                form = "S01000";
            }
            else
            {
                form = D["K01000_T_1_1_26"].C == 1 ? "S33000" : "S31000";
            }
            D["K01000_T_3_1_10"].SS = D[form + "_T_1_1_9"].S;
        }

        /// <summary>
        /// Makes the data set the interim return: the next period, the figures of the final return cleared, kind
        /// 27, the first interim period (M15000_T_1_1_1), the month count and class computed by KYOTEI.
        /// </summary>
        public static void Execute(DataManager D)
        {
            ConvertKurikoshi.NextPeriod(D);
            ConvertKurikoshi.ClearReturn(D);
            D["X_SHINKOKUKBNkubunCD"].SS = Convert.ToString((int)ShinkokuKubunCD.Yotei);
            D["M15000_T_1_1_1"].SS = "0";
            D["K01000_T_3_1_9"].A = FieldAttribute.Dynamic;
            D["K01000_T_3_1_11"].A = FieldAttribute.Dynamic;

            CalculateMain.AllExecute(D, EventArgs.Empty);
        }
    }
}
