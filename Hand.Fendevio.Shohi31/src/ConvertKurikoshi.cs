using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Carry-over (データ繰越): the data set becomes the final return of the next period. The basic information,
    /// names, tax accountant, notifications and settings stay; the period moves on to the next one that the basic
    /// information computes (K01000_T_2_1_*); the figures of the return, its schedules and worksheets are cleared;
    /// an amended return becomes an ordinary one again (the reverse of ConvertSyusei).
    /// </summary>
    public static class ConvertKurikoshi
    {
        // A form of the return proper: 申告書 (S), 付表 (H) and 計算表 (M); H06000 lists persons and stays.
        private static readonly Regex ReturnForm = new Regex(@"^[HMS]\d{5}$");

        public static void Kurikoshi(DataManager D)
        {
            // An interim return by the prior period's actual already belongs to the next period; its final
            // return keeps the period.
            if (D["X_SHINKOKUKBNkubunCD"].I != (int)ShinkokuKubunCD.Yotei)
            {
                NextPeriod(D);
            }
            ClearReturn(D);

            if (D["K01000_T_1_1_14"].S == "2")
            {
                D["K01000_T_1_1_14"].SS = "0";
            }
            else if (D["K01000_T_1_1_14"].S == "3")
            {
                D["K01000_T_1_1_14"].SS = "1";
            }
            D["X_SHINKOKUKBNkubunCD"].SS = Convert.ToString(D["K01000_T_1_1_14"].I + 1);

            CalculateMain.AllExecute(D, EventArgs.Empty);
        }

        /// <summary>The taxable period becomes the next one (K01000_T_2_1_1..6, eras K01000_T_2_1_60/61).</summary>
        internal static void NextPeriod(DataManager D)
        {
            D["K01000_T_1_1_60"].SS = D["K01000_T_2_1_60"].S;
            D["X_KAZEIKIKANFROMyy"].SS = D["K01000_T_2_1_1"].S;
            D["X_KAZEIKIKANFROMmm"].SS = D["K01000_T_2_1_2"].S;
            D["X_KAZEIKIKANFROMdd"].SS = D["K01000_T_2_1_3"].S;
            D["K01000_T_1_1_61"].SS = D["K01000_T_2_1_61"].S;
            D["X_KAZEIKIKANTOyy"].SS = D["K01000_T_2_1_4"].S;
            D["X_KAZEIKIKANTOmm"].SS = D["K01000_T_2_1_5"].S;
            D["X_KAZEIKIKANTOdd"].SS = D["K01000_T_2_1_6"].S;
            D["X_KAZEIKIKANFROMera"].I = Utility.GengoNo(D["K01000_T_1_1_60"].S);
            D["X_KAZEIKIKANTOera"].I = Utility.GengoNo(D["K01000_T_1_1_61"].S);
        }

        /// <summary>
        /// Clears the figures of the period: the fields of the return's forms (on the 申告書 its tax lines, sections
        /// 1 and 2; its options, bank and print settings stay), their detail-row tables, the submission date and
        /// the interim period.
        /// </summary>
        internal static void ClearReturn(DataManager D)
        {
            foreach (string name in D.FieldNames.ToList())
            {
                string form = name.Split('_')[0];
                if (name.StartsWith("X_TEISYUTSUDAY", StringComparison.Ordinal) || name.StartsWith("X_TYUKANKIKAN", StringComparison.Ordinal) ||
                    name == "K01000_T_1_1_62" || name == "K01000_T_1_1_63" ||
                    (ReturnForm.IsMatch(form) && form != "H06000" && (form[0] != 'S' || name.StartsWith(form + "_T_1_", StringComparison.Ordinal) || name.StartsWith(form + "_T_2_", StringComparison.Ordinal))))
                {
                    D.DeleteValue(name);
                }
            }
            foreach (DataTable table in D.T.Tables)
            {
                if (table.TableName.Length >= 6 && ReturnForm.IsMatch(table.TableName.Substring(0, 6)) && !table.TableName.StartsWith("H06000", StringComparison.Ordinal))
                {
                    table.Clear();
                }
            }
        }
    }
}
