/*
 * Decides, for a form ID, whether that form counts as selected, by reading field values and table
 * rows held in a DataManager. IsSelect reads dm_.Product and passes the request to one of seven
 * product methods. Each is a switch on ID_ whose cases test fields fetched by key through dm_,
 * rows of tables in dm_.T.Tables, dm_.IsExistHashData or dm_.IsExistTableData,
 * MenuUtility.IsFormSelected, or visible rows of the MainMenu table through IsSelectMenu; unlisted
 * IDs give false. The last four methods work on any DataTable whose data columns are named with a
 * leading 'C' and which has a VIEWIDX column: they count rows up to the last non-blank one, build
 * a totals row, build a blank row, and test a row for blankness. Every member is static or const
 * and nothing is kept between calls, so calls need no order.
 */
using System;
using System.Collections.Generic;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;
using System.Data;

namespace Hand.Fendevio.FendevioShared31
{
    /// <summary>
    /// Holds only constants and static methods, so callers use it without creating an instance and
    /// no state carries from one call to the next.
    /// </summary>
    public class FendevioShared
    {
        /// <summary>
        /// Besides its own meaning, IsSelectHotei uses this value as the column-number step between
        /// the twelve repeated line groups of table NHOSYU1.
        /// </summary>
        public const int IKKATSU = 10;
        /// <summary>
        /// IsSelectHojin also uses this value as the first index (1) of its loops over numbered
        /// field keys.
        /// </summary>
        public const int MEISAI = 1;
        public const int EMPTY = 0;
        public const int SYOKEI1 = -1;
        public const int SYOKEI2 = -2;
        public const int SYOKEI3 = -3;
        public const int PAGEKEI = -10;
        public const int SOKEI = -20;
        public const int EMPTYKEI = -99;
        /// <summary>
        /// The FIX_, EVERYDAY and DATE_NONE values form a second set whose values meet the first
        /// set only at zero: DATE_NONE and EMPTY are both 0.
        /// </summary>
        public const int FIX_20DAY = 20;
        public const int FIX_MONTHLY = 30;
        public const int FIX_MONTHLY2 = 32;
        public const int FIX_YEARLY = 40;
        public const int EVERYDAY = 99;
        public const int DATE_NONE = 0;

		#region IsSelect
		/// <summary>
		/// 選択されているか
		/// </summary>
		/// <param name="dm_"></param>
		/// <param name="ID_"></param>
		/// <returns></returns>	
        public static bool IsSelect(DataManager dm_, string ID_)
		{
            // The product methods do not check dm_ for null themselves, so this guard applies only
            // when they are reached through IsSelect.
            if (dm_ == null)
                return false;

            // Each known product value maps to exactly one method; any other value of dm_.Product
            // gives false without looking at ID_.
            switch (dm_.Product)
            {
                case ProductType.CORP:
                    return IsSelectHojin(dm_, ID_);
                case ProductType.TRUST:
                    return IsSelectUchiwake(dm_, ID_);
                case ProductType.INCOME:
                    return IsSelectShotoku(dm_, ID_);
                case ProductType.TAXES:
                    return IsSelectShohi(dm_, ID_);
                case ProductType.REEMPLOY:
                    return IsSelectHotei(dm_, ID_);
                // CONSTRUCTION and TAXATION are routed to IsSelectGenka and IsSelectSozoku, which
                // return false for every ID.
                case ProductType.CONSTRUCTION:
                    return IsSelectGenka(dm_, ID_);
                case ProductType.TAXATION:
                    return IsSelectSozoku(dm_, ID_);
                default:
                    return false;
            }

        }

        /// <summary>
        /// 選択されているか
        /// </summary>
		/// <param name="dm_"></param>
		/// <param name="ID_"></param>
		/// <returns></returns>	
        public static bool IsSelectHojin(DataManager dm_, string ID_)
		{
			// Any exception from a field lookup, table access or select expression below is
			// rethrown unchanged to the caller; nothing here turns an error into false.
			try
			{
                // Filter stays empty: no case in this method adds to it, so every call that passes
                // it asks IsExistHashData with no filter entries.
                Dictionary<string, string> Filter = new Dictionary<string, string>();
                // Computed once before the switch for ID_ under the "HOJIN" group, so
                // MenuUtility.IsFormSelected runs on every call even for cases that never read
                // bSelected; some cases make further calls for other form IDs.
                bool bSelected = MenuUtility.IsFormSelected(dm_, ID_, "HOJIN");

				switch(ID_)
				{
                    // KZDAIN looks in the KZDAIR data, not in data under its own ID, filtered on
                    // KZDAIR_T_5_2_1 = "1"; the income, consumption and statutory methods use
                    // KZDAIR_T_5_1_x, _5_3_1 and _5_4_1 instead, so each product has its own
                    // marker column.
                    case "KZDAIN":
                        Dictionary<string, String> KZDAIN1_Filter = new Dictionary<string, string>();
						KZDAIN1_Filter.Add("KZDAIR_T_5_2_1", "1");

                        List<string> KZDAIN1_Checks = new List<string>();

                        return dm_.IsExistHashData("KZDAIR", KZDAIN1_Filter, KZDAIN1_Checks);

                    // KZTMP1 and KZTMP2 pass their T_1_1_29 field as a check key with an empty
                    // filter; IsSelectShohi uses the same field as a filter value instead.
                    case "KZTMP1":
                        List<String> KZTMP1_CKeys = new List<string>();
                        KZTMP1_CKeys.Add("KZTMP1_T_1_1_29");
                        return dm_.IsExistHashData(ID_, Filter, KZTMP1_CKeys);

                    case "KZTMP2":
                        List<String> KZTMP2_CKeys = new List<string>();
                        KZTMP2_CKeys.Add("KZTMP2_T_1_1_29");
                        return dm_.IsExistHashData(ID_, Filter, KZTMP2_CKeys);


                    // These IDs give true without reading any data.
                    case "H01011":
                    case "H01012":
                        return true;    
					
					#region 法人税
					// True only when all three K01000 fields are zero; a non-zero value in any one
					// of them turns H02000 off.
					case "H02000":
                        return (dm_["K01000_T_1_1_19"].C == 0 && dm_["K01000_T_1_1_20"].C == 0 && dm_["K01000_T_1_1_41"].C == 0);
                   

					// Three conditions must all hold: H03010_T_3_1_1 is zero, X_SHINKOKUKBNkubunCD
					// is not 2, and the trimmed text of H02000_T_1_2_8 equals "特定同族会社"; the Trim
					// lets leading or trailing spaces in that text still match.
					case "H03013":
                    case "H03011":
                        return dm_["H03010_T_3_1_1"].C == 0 && dm_["X_SHINKOKUKBNkubunCD"].C != 2 && dm_["H02000_T_1_2_8"].S.Trim().Equals("特定同族会社");
					
					// These IDs give true without reading any data.
					case "H04000":
                    case "H05010":
                    case "H05020":
						return true;
					
					case "H06012":
						// H06012 reads a field of H06010, not one of its own.
						return dm_["H06010_T_1_3_13"].C != 0;
					
					case "H06020":
                        return (dm_["H06020_T_1_1_3"].C != 0 || dm_["H06020_T_1_1_19"].C != 0
                                 || dm_["H06020_T_1_1_23"].C != 0);

					// Written as "not both zero", which is the same as "either one non-zero"; the
					// other !(…==0 && …) cases below follow the same pattern over more fields.
					case "H06023":
                        return !(dm_["H06023_T_2_1_1"].C == 0 && dm_["H06023_T_2_1_2"].C == 0);
					
					case "H06024":
					case "H06025":
						// H06024 and H06025 depend only on whether any row of table H060231 has
						// C44 equal to 1; no field values are read.
						return dm_.T.Tables["H060231"].Select("C44 = 1").Length > 0;
					
					case "H06022":
                        return !(dm_["H06022_T_2_2_13"].C == 0 && dm_["H06022_T_2_2_14"].C == 0);
					
					case "H06032":
                        // H06032 is judged from four H06030 fields spread over several sections,
                        // none of its own.
                        return !(dm_["H06030_T_1_2_4"].C == 0 && dm_["H06030_T_1_2_5"].C == 0 && dm_["H06030_T_2_2_22"].C == 0 && dm_["H06030_T_2_5_7"].C == 0);
                    
					case "H06031":
                        return !(dm_["H06031_T_1_2_2"].C == 0 && dm_["H06031_T_1_2_3"].C == 0);

					case "H06040":
                        return !(dm_["H06040_T_1_1_1"].C == 0 && dm_["H06040_T_1_1_2"].C == 0 && dm_["H06040_T_1_1_3"].C == 0 && dm_["H06040_T_1_1_4"].C == 0);

					case "H06043":
                        return !(dm_["H06043_T_1_1_1"].C == 0 && dm_["H06043_T_1_1_2"].C == 0);
					
					case "H06042":
                        return !(dm_["H06042_T_1_1_1"].C == 0 && dm_["H06042_T_1_1_2"].C == 0);
					
					case "H06052":
						return (dm_["H06052_T_1_3_5"].C != 0);

					case "H06580":
				        // The "bSelected ? test : false" pattern means the form must first be
				        // selected under "HOJIN"; when it is not, the field is not read and the
				        // result is false.
				        return (bSelected ? (dm_["H06580_T_1_1_1"].C != 0) : false);
					
					case "H06581":
				        // The six fields are added before comparing, so values that cancel give
				        // false: with T_2_1_3 = 5 and T_2_1_6 = -5 and the rest zero, the sum is 0
				        // and the result is false even though two fields are non-zero.
				        return (bSelected ? (dm_["H06581_T_2_1_3"].C 
						     + dm_["H06581_T_2_1_6"].C 
						     + dm_["H06581_T_2_1_11"].C 
						     + dm_["H06581_T_2_1_14"].C 
						     + dm_["H06581_T_2_1_17"].C 
						     + dm_["H06581_T_2_1_99"].C) != 0 : false);
						 
                    case "H06290":
                        // Passes a fresh empty dictionary, which asks the same thing as passing
                        // the empty Filter.
                        return dm_.IsExistHashData(ID_, new Dictionary<string, string>());
			
					case "H06350":
                        // H06350 and H06370 mirror each other. When both are selected, H06350 also
                        // needs its marker H06310_T_5_1_1 to equal "選択", else false; otherwise it
                        // needs its own selection and a non-zero H06310 amount. Trace: H06350
                        // selected and H06370 not, so the outer test is false and the else branch
                        // gives the amount test.
                        if ((bSelected && MenuUtility.IsFormSelected(dm_, "H06370", "HOJIN")))
                            if (dm_["H06310_T_5_1_1"].S == "選択")
                                return dm_["H06310_T_1_1_1"].C != 0 || dm_["H06310_T_1_1_17"].C != 0;
                            else
                                return false;
                        else
                            return bSelected && (dm_["H06310_T_1_1_1"].C != 0 || dm_["H06310_T_1_1_17"].C != 0);
					
					case "H06370":		
                        // Same rule as H06350 with the roles swapped: the marker read when both
                        // forms are selected is H06320_T_4_1_1, and the amounts come from H06320.
                        if ((bSelected && MenuUtility.IsFormSelected(dm_, "H06350", "HOJIN")))
                            if (dm_["H06320_T_4_1_1"].S == "選択")
                                return dm_["H06320_T_1_1_1"].C != 0 || dm_["H06320_T_1_1_9"].C != 0;
                            else
                                return false;
                        else
                            return bSelected && (dm_["H06320_T_1_1_1"].C != 0 || dm_["H06320_T_1_1_9"].C != 0);
					
					case "H06510":
                        return (bSelected ? (dm_["H06510_T_1_1_1"].C != 0 || dm_["H06510_T_1_2_5"].C != 0) : false);
					
					case "H06380":
                        // && binds tighter than ?:, so the condition is (bSelected &&
                        // K01000_T_2_1_7 equals 0); only then are the two H06330 amounts tested,
                        // otherwise false.
                        return (bSelected && dm_["K01000_T_2_1_7"].I == 0 ? (dm_["H06330_T_2_1_1"].C != 0 || dm_["H06330_T_2_2_9"].C != 0) : false);
					
					case "H06340":
                        // Unlike its neighbours, H06340 does not depend on bSelected; any non-zero
                        // value in either field selects it.
                        return (dm_["H06340_T_1_4_8"].C != 0 || dm_["H06340_T_2_4_7"].C != 0);

                    case "H06540":
                        return (bSelected ? (dm_["H06540_T_1_1_1"].C != 0 || dm_["H06540_T_1_1_9"].C != 0) : false);
					
					case "H06120":
                       return (bSelected ? (dm_["H06120_T_1_1_1"].C != 0) : false);

					case "H06390":
                        // H06390 is judged from H06090 fields rather than its own.
                        return (bSelected ? (dm_["H06090_T_1_1_1"].C != 0 || dm_["H06090_T_1_1_13"].C != 0) : false);
					
					case "H06261":
					case "H06262":
                        // If the form is selected and H06200 or H06530 is also selected under
                        // "HOJIN", the result depends only on H06260_T_3_1_1 equalling "選択";
                        // otherwise it needs selection plus a non-zero H06260_T_1_2_1 or
                        // H06260_T_7_1_1.
                        if (bSelected && (MenuUtility.IsFormSelected(dm_, ("H06200"), "HOJIN") || MenuUtility.IsFormSelected(dm_, ("H06530"), "HOJIN")))
                            return (dm_["H06260_T_3_1_1"].S == "選択");
                        else
                        return (bSelected ? (dm_["H06260_T_1_2_1"].C != 0) || (dm_["H06260_T_7_1_1"].C != 0) : false);
					
					case "H06170":
                        return (bSelected ? (dm_["H06170_T_1_2_1"].C != 0 || dm_["H06170_T_1_2_10"].C != 0) : false);

					case "H06490":
                        return (bSelected ? (dm_["H06490_T_1_1_1"].C != 0 || dm_["H06490_T_1_1_9"].C != 0) : false);
					
					case "H06520":
                        return (bSelected ? (dm_["H06520_T_1_1_1"].C != 0 || dm_["H06520_T_1_1_10"].C != 0) : false);

					case "H06200":
                        // H06530_T_6_1_3 splits H06200 from H06530: a value of 1 turns H06200 off
                        // and allows H06530, any other value the reverse. Trace with H06261
                        // selected: marker "選択" gives true; otherwise flag 1 gives false;
                        // otherwise H06200_T_1_6_1 must be non-zero.
                        if (!bSelected)
                            return false;
                        if (MenuUtility.IsFormSelected(dm_, ("H06261"), "HOJIN"))
						{
                            if (dm_["H06200_T_5_1_1"].S == "選択")
                                return true;
                            else if (dm_["H06530_T_6_1_3"].I == 1)
							    return false;
							else
                                return (dm_["H06200_T_1_6_1"].C != 0);
						}
						else
                            return (dm_["H06530_T_6_1_3"].I != 1) && (dm_["H06200_T_1_2_1"].C != 0 || dm_["H06200_T_1_4_6"].C != 0);
					
					case "H06201":
                        // H06201 follows H06200 in being off whenever H06530_T_6_1_3 is 1.
                        return (bSelected ? (dm_["H06530_T_6_1_3"].I == 1 ? false : (dm_["H06201_T_1_3_10"].C != 0)) : false);
					
					case "H06530":
                        // Mirror of H06200: with H06261 selected, the marker H06530_T_6_1_3 text
                        // or the flag equal to 1 is needed; without it, the flag must be 1 and one
                        // of two H06530 amounts non-zero.
                        if (!bSelected)
                            return false;
                        if (MenuUtility.IsFormSelected(dm_, ("H06261"), "HOJIN"))
						{
                            if (dm_["H06530_T_6_1_1"].S == "選択")
                                return true;
                            else if (dm_["H06530_T_6_1_3"].I == 1)
                                return (dm_["H06530_T_1_2_1"].C != 0);
							else
                                return false;
						}
						else
                            return (dm_["H06530_T_6_1_3"].I == 1) && (dm_["H06530_T_1_1_1"].C != 0 || dm_["H06530_T_1_2_10"].C != 0);
					
					case "H06531":
                        // H06531 is allowed only when selected and H06530_T_6_1_3 is 1, the
                        // opposite of H06201.
                        return (bSelected ? (dm_["H06530_T_6_1_3"].I == 1 ? (dm_["H06531_T_1_2_8"].C != 0) : false) : false);

					case "H06250":
                        return (bSelected ? (dm_["H06250_T_1_1_1"].C != 0 || dm_["H06250_T_1_1_13"].C != 0) : false);
					
					case "H07010":
                        // !(x == 0) is the same test as x != 0, so either field being non-zero
                        // selects H07010.
                        return ((dm_["H07010_T_1_2_99"].C != 0) || !(dm_["H07010_T_2_1_1"].C == 0));
					
					case "H07020":
                        return (bSelected ? (dm_["H07020_T_1_2_6"].C != 0 || dm_["H07020_T_2_2_5"].C != 0) : false);
					
					case "H07030":
                        return (bSelected ? (dm_["H07030_T_1_3_2"].C != 0) : false);

					case "H08000":
                        return (dm_["H08000_T_1_1_12"].C != 0 || dm_["H08000_T_1_2_12"].C != 0);
					
					case "H08020":
                        // The row count is checked first because Sum over an empty table gives
                        // DBNull, which the decimal cast cannot take; with rows present, true when
                        // the C13 values of all rows do not add to zero.
                        return (dm_.T.Tables["H080201"].Rows.Count > 0 ? (decimal)dm_.T.Tables["H080201"].Compute("Sum(C13)","") != 0 : false);
					
					case "H10070":
                        // True when selected and any one of the eight listed fields is non-zero.
                        return (bSelected ? !(dm_["H10070_T_1_1_2"].C == 0 && dm_["H10070_T_2_2_3"].C == 0 &&
						    dm_["H10070_T_4_1_8"].C == 0 && dm_["H10070_T_4_2_8"].C == 0 &&
						    dm_["H10070_T_4_3_8"].C == 0 && dm_["H10070_T_4_4_8"].C == 0 && dm_["H10070_T_4_5_8"].C == 0 &&
						    dm_["H10070_T_6_1_1"].C == 0) : false);
					
					case "H11010":
                        // Tries keys H11010_T_1_1_1 through H11010_T_1_1_21 in order and stops at
                        // the first non-zero value; for i2 = 7 the key is H11010_T_1_1_7.
                        for (int i2 = FendevioShared.MEISAI; i2 <= 21; i2++)
						{
                            if (dm_["H11010_T_1_1_" + System.Convert.ToString(i2)].C != 0)
                                return true;
						}
                        return false;
					
					case "H11012":
                        return (dm_["H11012_T_1_1_1"].C != 0);
					
					case "H11020":
                        return (dm_["H11020_T_1_2_1"].C != 0);
					
					case "H14010":
                        return (dm_["H14010_T_1_1_11"].C != 0);
					
					case "H14011":
                        // H14011 is read from H14010 fields: T_1_1_14 must be exactly 1, and then
                        // the result is true only when T_4_1_1 is zero.
                        return (dm_["H14010_T_1_1_14"].C == 1 ? (dm_["H14010_T_4_1_1"].C == 0) : false);
					
					case "H14020":
                        return (dm_["H14020_T_1_1_7"].C != 0 || dm_["H14020_T_1_1_22"].C != 0 || dm_["H14020_T_1_2_5"].C != 0 || dm_["H14020_T_1_2_17"].C != 0);
					
					case "H14040":
						// Same scan as H11010 over keys H14040_T_1_1_1 to _8.
						for (int i2 = FendevioShared.MEISAI; i2 <= 8; i2++)
						{
                            if (dm_["H14040_T_1_1_" + System.Convert.ToString(i2)].C != 0)
                                return true;
						}
                        return false;
					
					case "H15000":
                        return (dm_["H15000_T_2_1_1"].C != 0);
					
					case "H16010":
					case "H16020":
					case "H16040":
                        // The table checked is named by appending "1" to the form ID, so "H16010"
                        // looks at table "H160101".
                        return dm_.IsExistTableData(ID_ + "1");
					
					case "H16060":
                        // H16060 has two tables, "H160601" and "H160602"; data in either one is
                        // enough.
                        return (dm_.IsExistTableData((ID_ + "1")) || dm_.IsExistTableData((ID_ + "2")));
					
					case "H16070":
                        return (dm_["H16070_T_1_1_1"].C != 0);
					
					case "H16080":
                        return dm_.IsExistHashData(ID_, Filter);
					
					case "H16090":
                        // Either hash data under the ID or data in table ID_ + "1" is enough.
                        return (dm_.IsExistHashData(ID_, Filter) || dm_.IsExistTableData((ID_ + "1")));
					
					case "H16100":
						return dm_.IsExistHashData(ID_, Filter);
					
					case "H17040":
                        return (dm_.IsExistHashData(ID_, Filter) || dm_.IsExistTableData((ID_ + "1")));
                    #endregion

                    #region データ認証機能追加
                    case "HKANPU":
                        return (dm_["HKANPU_T_2_1_15"].C != 0);
					
					case "HSINS1":
                    case "HSINS2":
                        // Both IDs read the same field position under their own prefix, e.g.
                        // "HSINS1_T_2_1_15".
                        return (dm_[ID_ + "_T_2_1_15"].C != 0);
					
					case "HKURIM":
                        // HKURIM has no test of its own; it follows the two HSINS forms and is on
                        // when either of their T_2_1_15 fields is non-zero.
                        return (dm_["HSINS1_T_2_1_15"].C != 0 || dm_["HSINS2_T_2_1_15"].C != 0);
					
					case "HSONSI":
                        return (dm_["HSONSI_T_1_1_8"].C != 0);
					
					case "HSAIGA":
                        return dm_["HSAIGA_T_1_2_1"].C != 0;
					
					case "HSAIEK":
                        return (dm_["HSAIEK_T_1_2_1"].C != 0 || dm_["HSAIEK_T_1_2_2"].C != 0);
					
					case "HTEKIY":
                        // Compares the text of H01010_T_5_2_2 with "有" exactly, without trimming.
                        return (dm_["H01010_T_5_2_2"].S == "有");

                    case "HT0007":
                    case "HT0010":
                    case "HT0049":
                    case "HT0015":
                    case "HT0016":
                    case "HT0018":
                    case "HT0019":
                    case "HT0031":
                    case "HT0032":
                    case "HT0033":
                    case "HT0037":
                    case "HT0038":
                    case "HT0041":
                    case "HT0002":
                    case "HT0006":
                    case "HT0024":
                    case "HT0034":
                    case "HT0040":
                    case "HT0043":
                    case "HT0045":
                    case "HT0046":
                    case "HT0048":
                    case "HT0050":
                    case "HT0051":
                    case "HT0052":
                    case "HT0053":
                    case "HT0054":
                    case "HT0055":
                    case "HT0056":
                    case "HT0057":
                    case "HT0058":
                    case "HT0059":
                        // Every ID in this list uses the same test: hash data under the ID or rows
                        // in table ID_ + "1".
                        return (dm_.IsExistHashData(ID_, Filter) || dm_.IsExistTableData(ID_ + "1"));

                    #endregion

                    #region 人件費表
                    case "H05011":
                    case "H06560":
                    case "H06570":
                    case "H07011":
                    case "H09020":
                    case "H10050":
                    case "H10110":
                    case "H10080":
                    case "H12010":
                    case "H12100":
                    case "H12130":
                    case "H13010":
                    case "H13020":
                    case "H13030":
                    case "H13040":
                    case "H13050":
                    case "H14050":
                    case "H16110":
                    case "HSOSIK":
                        // These forms are checked under the "HIREN" group, so the "HOJIN" result
                        // in bSelected plays no part.
                        return (MenuUtility.IsFormSelected(dm_, ID_, "HIREN"));
					
					case "H10081":
                        // Four H10080 fields are summed, so values that cancel give false, as in
                        // H06581.
                        return (MenuUtility.IsFormSelected(dm_, ID_, "HIREN") ? (dm_["H10080_T_2_1_2"].C + dm_["H10080_T_4_1_3"].C + dm_["H10080_T_7_1_4"].C + dm_["H10080_T_8_1_7"].C) != 0 : false);
					#endregion
					
					#region 国外関連
					case "C06007":
                        // C06007 depends only on table C060001 having any row.
                        return (dm_.T.Tables["C060001"].Rows.Count > 0);
					
					case "C06230":
                        return (dm_["C06230_T_1_5_12"].C != 0);
					
					case "C06430":
                        // The flag is the trimmed text of CKKISO_T_5_1_1 equalling "有"; when
                        // X_SHINKOKUKBNkubunCD is 27, CKYOTU_T_6_1_3 must also equal "要",
                        // otherwise the flag alone decides.
                        bool C06430_Flag = (dm_["CKKISO_T_5_1_1"].S.Trim().Equals("有"));

                        if (dm_["X_SHINKOKUKBNkubunCD"].I == 27)
                            return (dm_["CKYOTU_T_6_1_3"].S == "要") ? (C06430_Flag) : false;
						else
                            return (C06430_Flag);

                    case "C06500":
                        // Needs CKYOTU_T_10_1_1 to be 0 or 2 and selection under "TIHOU"; C06600
                        // and C06601 need 1 or 2, so a value of 2 admits both groups.
                        return (dm_["CKYOTU_T_10_1_1"].I == 0 || dm_["CKYOTU_T_10_1_1"].I == 2) && (MenuUtility.IsFormSelected(dm_, ID_, "TIHOU"));

                    case "C06520":
                        // Needs C06520_T_3_1_1 other than 2 and CKYOTU_T_6_1_1 exactly "外形標準課税法人";
                        // C06530 to C06550 use the same pair of conditions.
                        return (dm_["C06520_T_3_1_1"].C != 2 ? dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人" : false);
					
					case "C06522":
                        // && binds tighter than ?:, so the two conditions are joined before the
                        // choice; the non-short-circuit | then evaluates all three C06522 fields,
                        // and any non-zero one gives true.
                        return (dm_["C06520_T_3_1_1"].C != 2) && (dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人") ? 
                           (dm_["C06522_T_4_1_1"].C != 0 || dm_["C06522_T_4_1_2"].C != 0) | (dm_["C06522_T_4_2_1"].C != 0) : false;
					
					case "C06523":
                        // Here the gate is C06520_T_3_1_1 equal to 0 rather than not 2, so values
                        // 1 and 3 that pass C06522 fail C06523 and C06524; all six fields joined
                        // by | are read and any non-zero one is enough.
                        return (dm_["C06520_T_3_1_1"].C == 0) && (dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人") ? 
                            (dm_["C06523_T_4_1_2"].C != 0) |
                                (dm_["C06523_T_1_1_8"].C != 0) | (dm_["C06523_T_2_1_2"].C != 0) | (dm_["C06523_T_2_1_10"].C != 0) | (dm_["C06523_T_2_2_6"].C != 0) | 
                                (dm_["C06523_T_3_1_5"].C != 0) : false;
					
					case "C06524":
                        return 
                        (dm_["C06520_T_3_1_1"].C == 0) && (dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人") ? 
                            (dm_["C06524_T_1_2_14"].C != 0) : false;

                    case "C06530":
                        return (dm_["C06520_T_3_1_1"].C != 2) && (dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人");

                    case "C06532":
                        return (dm_["C06520_T_3_1_1"].C != 2) && (dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人") ? 
                            (dm_["C06532_T_1_1_1"].C != 0 || dm_["C06532_T_2_1_1"].C != 0) | (dm_["C06532_T_2_1_2"].C != 0) : false;

                    case "C06540":
                    case "C06550":
                        return (dm_["C06520_T_3_1_1"].C != 2) && (dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人");

					case "C06561":
                        // Braceless nested ifs: both the date test on the X_JIGYONENDOFROM era,
                        // year and month fields and the C06520/CKYOTU test must pass to reach the
                        // amount check, else control falls to false. Trace: era 5, year 3, month 3
                        // passes; era 5, year 3, month 4 fails.
                        if ((dm_["X_JIGYONENDOFROMera"].I == 4) || (dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I < 3) || (dm_["X_JIGYONENDOFROMera"].I == 5 && dm_["X_JIGYONENDOFROMyy"].I == 3 && dm_["X_JIGYONENDOFROMmm"].I <= 3))
                            if ((dm_["C06520_T_3_1_1"].I == 0) && (dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人"))
                                return (dm_["C06560_T_1_1_1"].C != 0 || dm_["C06560_T_8_1_2"].C != 0);

                        return false;

                    case "C06570":
                        // Three groups must all hold: era 4 with year below 31, or year 31 and
                        // month below 4 (year 31 month 3 passes, month 4 fails);
                        // X_SHINKOKUKBNkubunCD and C06520_T_3_1_1 other than 2 with the CKYOTU
                        // text match; and some C060001 row with any of C722 to C727 non-zero.
                        return ((dm_["X_JIGYONENDOFROMera"].I == 4 && dm_["X_JIGYONENDOFROMyy"].I < 31) || (dm_["X_JIGYONENDOFROMera"].I == 4 && dm_["X_JIGYONENDOFROMyy"].I == 31 && dm_["X_JIGYONENDOFROMmm"].I < 4))
                        && (dm_["X_SHINKOKUKBNkubunCD"].I != 2 && (dm_["C06520_T_3_1_1"].I != 2) && (dm_["CKYOTU_T_6_1_1"].S == "外形標準課税法人"))
                        && (dm_.T.Tables["C060001"].Select("(C722 <> 0) OR (C723 <> 0) OR (C724 <> 0) OR (C725 <> 0) OR (C726 <> 0) OR (C727 <> 0)", "VIEWIDX").Length > 0);

                    case "C06600":
                        // Three nested choices: CKYOTU_T_10_1_1 must be 1 or 2, then the form must
                        // be selected under "TIHOU", then ID_ + "_T_1_2_8" or "_T_1_2_21" must be
                        // non-zero; failing any step gives false.
                        return (dm_["CKYOTU_T_10_1_1"].I == 1 || dm_["CKYOTU_T_10_1_1"].I == 2) ? 
                            (MenuUtility.IsFormSelected(dm_, ID_, "TIHOU")) ? 
                                (dm_[ID_ + "_T_1_2_8"].C != 0 || dm_[ID_ + "_T_1_2_21"].C != 0) : 
                                false : 
                            false;

                    case "C06601":
                        // Same three-step test as C06600, applied to C06601's own fields.
                        return (dm_["CKYOTU_T_10_1_1"].I == 1 || dm_["CKYOTU_T_10_1_1"].I == 2) ?
                            (MenuUtility.IsFormSelected(dm_, ID_, "TIHOU")) ?
                                (dm_[ID_ + "_T_1_2_8"].C != 0 || dm_[ID_ + "_T_1_2_21"].C != 0) :
                                false :
                            false;

                    case "C06900":
                        return (dm_["C06900_T_1_2_12"].C != 0 || dm_["C06900_T_1_2_13"].C != 0 || dm_["C06900_T_1_4_13"].C != 0 || dm_["C06900_T_2_2_6"].C != 0);

                    case "C06100":
                        // C06100 needs its own selection under "TIHOU" but takes its amounts from
                        // C06110.
                        return MenuUtility.IsFormSelected(dm_, "C06100", "TIHOU") ? 
                            (dm_["C06110_T_1_2_4"].C != 0 || dm_["C06110_T_2_2_5"].C != 0) : 
                            false;

                    case "C06110":
                        return MenuUtility.IsFormSelected(dm_, "C06110", "TIHOU") ? 
                            dm_["C06110_T_3_3_7"].C != 0 || dm_["C06110_T_3_3_8"].C != 0 : 
                            false;
					
					case "C06120":
                        return dm_.IsExistHashData(ID_, Filter);

                    case "C06140":
                        // C150 and C808 are compared against the text '1', so the match is on
                        // their text form.
                        return (dm_.T.Tables["C060001"].Select("(C150 = '1') OR (C808 = '1')", "VIEWIDX").Length > 0);

                    case "C07300":
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") ? dm_[ID_ + "_T_1_1_1"].C != 0 : false;

                    case "C10000":
                        // When CKYOTU_T_3_1_2 is 0, any of CKKISO_T_1_1_4, _5 or _6 with trimmed
                        // text "該当" selects the form; otherwise only _4 and _5 count. C10001
                        // repeats this rule exactly.
                        return (dm_["CKYOTU_T_3_1_2"].I == 0 ? (dm_["CKKISO_T_1_1_4"].S.Trim().Equals("該当")) || (dm_["CKKISO_T_1_1_5"].S.Trim().Equals("該当")) || (dm_["CKKISO_T_1_1_6"].S.Trim().Equals("該当")) : (dm_["CKKISO_T_1_1_4"].S.Trim().Equals("該当")) || (dm_["CKKISO_T_1_1_5"].S.Trim().Equals("該当")));

                    case "C10001":
                        return (dm_["CKYOTU_T_3_1_2"].I == 0 ? (dm_["CKKISO_T_1_1_4"].S.Trim().Equals("該当")) || (dm_["CKKISO_T_1_1_5"].S.Trim().Equals("該当")) || (dm_["CKKISO_T_1_1_6"].S.Trim().Equals("該当")) : (dm_["CKKISO_T_1_1_4"].S.Trim().Equals("該当")) || (dm_["CKKISO_T_1_1_5"].S.Trim().Equals("該当")));

                    case "C20003":
                        return (dm_.T.Tables["C200001"].Rows.Count > 0);

                    case "C20230":
                        // C20230 reuses the C06230 amount, but only when table C200001 has rows.
                        return (dm_.T.Tables["C200001"].Rows.Count > 0 ? (dm_["C06230_T_1_5_12"].C != 0) : false);
					
					case "C20500":
                        // Needs selection under "TIHOU" and a non-zero C07300_T_1_1_1, then any
                        // CJIGYO1 row where C3 is not '48' and C5 is not empty.
                        return (MenuUtility.IsFormSelected(dm_, ID_, "TIHOU") && dm_["C07300_T_1_1_1"].C != 0) ? (dm_.T.Tables["CJIGYO1"].Select("(C3 <> '48') AND (C5 <> '')").Length > 0) : false;

                    case "C22020":
                        return (dm_["CKKISO_T_1_1_7"].S.Trim().Equals("該当"));
					#endregion
					
					#region 医療用資料
					case "CIRYOU":
                        return MenuUtility.IsFormSelected(dm_, ID_, "TIHOU");
					#endregion

					#region 管轄税務署
					case "NHOJI1":
                        return (dm_["NHOJIN_T_1_1_8"].C != 0);
					
					case "NHOJI2":
                        return (dm_["NHOJIN_T_1_1_15"].C != 0);
					
					case "NFUKE1":
                        // With X_SHINKOKUKBNkubunCD 27 the result is true; otherwise it depends on
                        // table C060001 having rows. LFUKEN repeats this, and NSICHO/LSICHO pair
                        // up the same way with C200001.
                        return dm_["X_SHINKOKUKBNkubunCD"].C == 27 ? true : (dm_.T.Tables["C060001"].Rows.Count > 0);
					
					case "NSICHO":
                        return (dm_["X_SHINKOKUKBNkubunCD"].C == 27) ? (dm_["CKYOTU_T_6_1_3"].S.Trim().Equals("要")) : (dm_.T.Tables["C200001"].Rows.Count > 0);
					
					case "LITRAN":
                        return true;
					
					case "LFUKEN":
                        return (dm_["X_SHINKOKUKBNkubunCD"].C == 27) ? true : (dm_.T.Tables["C060001"].Rows.Count > 0);
					
					case "LSICHO":			
                        return (dm_["X_SHINKOKUKBNkubunCD"].C == 27) ? (dm_["CKYOTU_T_6_1_3"].S.Trim().Equals("要")) : (dm_.T.Tables["C200001"].Rows.Count > 0);
					#endregion

					#region 所属税務署及び提出先税務署
					case "LKURIC":
                        // Tests field pairs LKURIC_T_1_1_j and LKURIC_T_1_2_j for j from 1 to 7,
                        // e.g. _T_1_1_3 and _T_1_2_3, and returns true at the first non-zero one.
                        for (int j = 1; j <= 7; j++)
                            if ((dm_["LKURIC_T_1_1_" + System.Convert.ToString(j)].C != 0) || (dm_["LKURIC_T_1_2_" + System.Convert.ToString(j)].C != 0)) 
                                return true;

                        return false;
					#endregion

					#region 法定添付書類等
					case "DSOUFU":
                        Dictionary<string, String> DSOUFU_Filter = new Dictionary<string, string>();
                        // One filter entry here; IsSelectShohi adds a second entry DSOUFU_T_1_1_8
                        // = "1" for the same form.
                        DSOUFU_Filter.Add("DSOUFU_T_1_1_5", "税務署長");

                        return dm_.IsExistHashData(ID_, DSOUFU_Filter);
					
					case "DBSHYO":
                        // These five IDs each check their own table and are true when any row's
                        // Value column is not the empty string.
                        return (dm_.T.Tables["XBRLBS"].Select("(Value <> '')", "VIEWIDX").Length > 0);
					
					case "DPLSYO":
                        return (dm_.T.Tables["XBRLPL"].Select("(Value <> '')", "VIEWIDX").Length > 0);
					
					case "DCRSYO":
                        return (dm_.T.Tables["XBRLSC"].Select("(Value <> '')", "VIEWIDX").Length > 0);
					
					case "DSIHON":
                        return (dm_.T.Tables["XBRLSE"].Select("(Value <> '')", "VIEWIDX").Length > 0);
					
					case "DCHUKI":
                        return (dm_.T.Tables["XBRLNT"].Select("(Value <> '')", "VIEWIDX").Length > 0);

					case "H18001":
                        // H18001 is judged from an H18000 field.
                        return (dm_["H18000_T_1_1_5"].C != 0);
					#endregion
					
					#region 欠損金の繰戻し控除に関する事項
					case "C07003":
                        return (dm_.T.Tables["C060001"].Rows.Count > 0);
					
					case "C20301":
                        // Needs CKYOTU_T_6_1_3 trimmed equal to "要" and at least one row in
                        // C200001.
                        return dm_["CKYOTU_T_6_1_3"].S.Trim().Equals("要") ? 0 < dm_.T.Tables["C200001"].Rows.Count : false;
					#endregion

					default:
                        // Any ID not listed in this switch gives false.
                        return false;
                }
            }
            catch
            {
                throw;
            }
        }
		
        /// <summary>
        /// 選択されているか
		/// </summary>
		/// <param name="dm_"></param>
		/// <param name="ID_"></param>
		/// <returns></returns>	
        public static bool IsSelectUchiwake(DataManager dm_, string ID_)
        {
            // No try block here, so exceptions go straight to the caller.
            switch (ID_)
            {
                case "UHYOUS":
                    // UHYOUS is always true and KKIHON always false, and neither reads dm_.
                    return true;

                case "KKIHON":
                    return false;

                case "UYOKIN":
                case "UUKETE":
                case "UURIKA":
                case "UTANAO":
                case "UYUUKA":
                case "UKOTEI":
                case "USITEG":
                case "UKAIKA":
                case "UKARII":
                case "UTOTIU":
                case "UURIAG":
                case "UHOKA1":
                case "UHOKA2":
                case "UHOKA3":
                case "UHOKA4":
                case "UHOKA5":
                    // Each of these forms depends on its own table, named ID_ + "1", e.g.
                    // "UYOKIN1".
                    return dm_.IsExistTableData(ID_ + "1");

                case "UKARIB":
                case "UKASIT":
                    // The two forms share one answer: data in either UKARIB1 or UKASIT1 selects
                    // both UKARIB and UKASIT. The groups that follow pair their tables the same
                    // way.
                    if (dm_.IsExistTableData("UKARIB1"))
                        return true;
                    else if (dm_.IsExistTableData("UKASIT1"))
                        return true;
                    else
                        return false;

                case "UKARIU":
                case "UGENSE":
                    if (dm_.IsExistTableData("UKARIU1"))
                        return true;
                    else if (dm_.IsExistTableData("UGENSE1"))
                        return true;
                    else
                        return false;

                case "UYATIN":
                case "UKENRI":
                case "USIYOU":
                    // Three forms share one answer here; data in any one of their three tables
                    // selects all three.
                    if (dm_.IsExistTableData("UYATIN1"))
                        return true;
                    else if (dm_.IsExistTableData("UKENRI1"))
                        return true;
                    else if (dm_.IsExistTableData("USIYOU1"))
                        return true;
                    else
                        return false;

                case "UZAEKI":
                case "UZASON":
                    if (dm_.IsExistTableData("UZAEKI1"))
                        return true;
                    else if (dm_.IsExistTableData("UZASON1"))
                        return true;
                    else
                        return false;

                case "UHOUSY":
                    Dictionary<string, String> UHOUSY_Filter = new Dictionary<string, string>();
                    // Hash data under UHOUSY is checked first with an empty filter; only if that
                    // finds nothing is table UHOUSY1 looked at.
                    if (dm_.IsExistHashData(ID_, UHOUSY_Filter))
                        return true;
                    else
                        return dm_.IsExistTableData(ID_ + "1");

                case "GGAIKY":
                case "GGKYUR":
                    // KKIHON_T_1_1_13 chooses the family: 0 selects these two, 1 selects the "3"
                    // forms below, and any other value selects neither.
                    return (dm_["KKIHON_T_1_1_13"].I == 0);

                case "GSOKA3":
                case "GSOKA3_1":
                case "GKOGA3":
                case "GCOMP3":
                case "GKAIG3":
                    return (dm_["KKIHON_T_1_1_13"].I == 1);

                case "GGAIK3":
                    // GGAIK3 also needs KKIHON_T_1_1_14 equal to 1, and GRENK2 below needs
                    // KKIHON_T_1_1_16 equal to 1, both only when T_1_1_13 is 1.
                    return (dm_["KKIHON_T_1_1_13"].I == 1 ? (dm_["KKIHON_T_1_1_14"].I == 1) : false);

                case "GRENK2":
                    return (dm_["KKIHON_T_1_1_13"].I == 1 ? (dm_["KKIHON_T_1_1_16"].I == 1) : false);

                default:
                    return (false);
            }
        }

		/// <summary>
        /// 選択されているか
		/// </summary>
		/// <param name="dm_"></param>
		/// <param name="ID_"></param>
		/// <returns></returns>	
        public static bool IsSelectShotoku(DataManager dm_, string ID_)
        {
            // Filter and Checks are new on each call; cases add entries to them, so nothing
            // carries into the next call.
            Dictionary<string, string> Filter = new Dictionary<string, string>();
            List<string> Checks = new List<string>();

            switch (ID_)
            {

                #region 個人
                case "KZDAIN":
                    // Unlike the corporate version, KZDAIN here needs two filter entries on
                    // KZDAIR, T_5_1_1 = "1" and T_5_1_3 = "30", and passes no check list.
                    Filter.Add("KZDAIR_T_5_1_1", "1");
                    Filter.Add("KZDAIR_T_5_1_3", "30");
                    return dm_.IsExistHashData( "KZDAIR", Filter);

                case "KZTMP1":

                    Checks.Add("KZTMP1_T_1_1_29");

                    return dm_.IsExistHashData(ID_, Filter, Checks);

                case "KZTMP2":

                    Checks.Add("KZTMP2_T_1_1_29");

                    return dm_.IsExistHashData(ID_, Filter, Checks);

                case "KOP001":
                case "KOP002":
                    // Needs the text KKIHON_T_1_21_1 to be "確定" and X_KKIHON_T_1_22_1 to be zero.
                    return dm_["KKIHON_T_1_21_1"].S == "確定" ? dm_["X_KKIHON_T_1_22_1"].C == 0 : false;

                case "KOP011":
                case "KOP012":
                    // X_KKIHON_T_1_22_1 chooses among these cases. With 4: KOP011/KOP012,
                    // KOA027/KOA028 and KOA027F/KOA028F are all true and KOA026 is false. With 2
                    // only KOP011/KOP012 and KOA026. With 0 these are all false and KOP001/KOP002
                    // may apply.
                    return (dm_["X_KKIHON_T_1_22_1"].C == 1 || dm_["X_KKIHON_T_1_22_1"].C == 2 || dm_["X_KKIHON_T_1_22_1"].C == 3) ||
                            dm_["X_KKIHON_T_1_22_1"].C == 4;

                case "KOA026":
                    return dm_["X_KKIHON_T_1_22_1"].C == 2;

                case "KOA027":
                case "KOA028":
                    return dm_["X_KKIHON_T_1_22_1"].C == 3 || dm_["X_KKIHON_T_1_22_1"].C == 4;

                case "KOA027F":
                case "KOA028F":
                    return dm_["X_KKIHON_T_1_22_1"].C == 4;

                case "KOA029":
                    // KOA029 depends only on KKIHON_T_1_21_1 being exactly "修正".
                    return (dm_["KKIHON_T_1_21_1"].S == "修正");

                case "KOA080":
                    // Counts negative values among five fields: KOA080_T_1_1_1, T_2_1_1 to T_2_1_3
                    // and T_3_2_6. Each negative adds 1, and two or more select the form. Trace:
                    // T_1_1_1 = -5 and T_2_1_2 = -1 give a count of 2, so true; a single negative
                    // gives false.
                    int DATA_OUTPUT_MANY = (dm_["KOA080_T_1_1_1"].C < 0 ? 1 : 0);
                    for (int I = 1; I <= 3; I++)
                    {
                        DATA_OUTPUT_MANY += (dm_["KOA080_T_2_1_" + I].C < 0 ? 1 : 0);
                    }
                    DATA_OUTPUT_MANY += (dm_["KOA080_T_3_2_6"].C < 0 ? 1 : 0);
                    return (DATA_OUTPUT_MANY >= 2);

                case "KOA211":
                case "KOA212":
                case "KOA213":
                case "KOA214":
                    // X_KKIHON_T_1_23_1 chooses the family: 0 lets the KOA21x, KOA24x and KOA22x
                    // forms through, 1 the KOA11x, KOA12x and KOA13x forms; each also needs the
                    // parent's row, e.g. 'KOA210' for KOA213, to be visible in MainMenu.
                    return (dm_["X_KKIHON_T_1_23_1"].C == 0 ? (IsSelectMenu("ID = 'KOA210' AND VISIBLE = true", dm_)) : false);

                case "KOA250":
                case "KOA250_1":
                    // KOA250 also needs KOA211_T_2_6_1 equal to 1; KOA140 below reads the same
                    // KOA211 field while requiring X_KKIHON_T_1_23_1 to be 1.
                    return (dm_["X_KKIHON_T_1_23_1"].C == 0 && dm_["KOA211_T_2_6_1"].I == 1 ? (IsSelectMenu("ID = 'KOA210' AND VISIBLE = true", dm_)) : false);

                case "KOA241":
                case "KOA242":
                case "KOA243":
                case "KOA244":
                    return (dm_["X_KKIHON_T_1_23_1"].C == 0 ? (IsSelectMenu("ID = 'KOA240' AND VISIBLE = true", dm_)) : false);

                case "KOA221":
                case "KOA222":
                case "KOA223":
                case "KOA224":
                    return (dm_["X_KKIHON_T_1_23_1"].C == 0 ? (IsSelectMenu("ID = 'KOA220' AND VISIBLE = true", dm_)) : false);

                case "KOA111":
                case "KOA112":
                    return (dm_["X_KKIHON_T_1_23_1"].C == 1 ? (IsSelectMenu("ID = 'KOA110' AND VISIBLE = true", dm_)) : false);

                case "KOA140":
                case "KOA140_1":
                    return (dm_["X_KKIHON_T_1_23_1"].C == 1 && dm_["KOA211_T_2_6_1"].I == 1 ? (IsSelectMenu("ID = 'KOA110' AND VISIBLE = true", dm_)) : false);

                case "KOA121":
                case "KOA122":
                    return (dm_["X_KKIHON_T_1_23_1"].C == 1 ? (IsSelectMenu("ID = 'KOA120' AND VISIBLE = true", dm_)) : false);

                case "KOA131":
                case "KOA132":
                    return (dm_["X_KKIHON_T_1_23_1"].C == 1 ? (IsSelectMenu("ID = 'KOA130' AND VISIBLE = true", dm_)) : false);

                case "KOB060":
                    // The query is a DataTable.Select expression run against MainMenu, so the form
                    // counts only when a row with this ID has VISIBLE true.
                    return IsSelectMenu("ID = 'KOB060' AND VISIBLE = true", dm_);

                case "KOB560":
                    // KOB560 and KOB570 both need a visible menu row and are split by
                    // KOA024_T_2_13_0: 0 selects KOB560, 1 selects KOB570.
                    return (IsSelectMenu("ID = 'KOB560' AND VISIBLE = true", dm_) ? (dm_["KOA024_T_2_13_0"].I == 0) : false);

                case "KOB570":
                    return (IsSelectMenu("ID = 'KOB570' AND VISIBLE = true", dm_) ? (dm_["KOA024_T_2_13_0"].I == 1) : false);

                case "KOB010":
                    return IsSelectMenu("ID = 'KOB010' AND VISIBLE = true", dm_);

                case "KOB131":
                case "KOB133":
                    return IsSelectMenu("ID = 'KOB130' AND VISIBLE = true", dm_);

                case "KOB134":
                    // Two groups of four KOB133 fields are each summed, and either sum being
                    // non-zero counts; values that cancel inside a group, such as 3 and -3, count
                    // as zero. KOB130 must also be visible in MainMenu.
                    return ((dm_["KOB133_T_1_6_1"].C + dm_["KOB133_T_1_6_2"].C +dm_["KOB133_T_1_6_3"].C 
                           + dm_["KOB133_T_1_6_4"].C) != 0 || (dm_["KOB133_T_5_1_6"].C+dm_["KOB133_T_5_2_6"].C 
                           + dm_["KOB133_T_5_3_6"].C + dm_["KOB133_T_5_4_6"].C) != 0) ? IsSelectMenu("ID = 'KOB130' AND VISIBLE = true", dm_) : false;

                case "KOB132":
                    // True only when KOB132_T_2_1_4 is non-zero and KOB130 is visible in MainMenu.
                    return ((dm_["KOB132_T_2_1_4"].C != 0) ? (IsSelectMenu("ID = 'KOB130' AND VISIBLE = true", dm_) ? true : false) : false);

                case "KOB240":
                case "KOB241":
                    return IsSelectMenu("ID = 'KOB240' AND VISIBLE = true", dm_);

                case "KOB200":
                    return (IsSelectMenu("ID = 'KOB200' AND VISIBLE = true", dm_) ? (dm_["KOB200_T_3_1_7"].C != 0) : false);

                case "KOB920":
                    return (IsSelectMenu("ID = 'KOB920' AND VISIBLE = true", dm_) ? (dm_["KOB920_T_3_1_8"].C != 0) : false);

                case "KOB930":
                    return (IsSelectMenu("ID = 'KOB930' AND VISIBLE = true", dm_) ? (dm_["KOB930_T_3_1_7"].C != 0) : false);

                case "KOC081":
                case "KOC082":
                    return IsSelectMenu("ID = 'KOC080' AND VISIBLE = true", dm_);

                case "KOA090":
                case "KOA091":
                    return IsSelectMenu("ID = 'KOA090' AND VISIBLE = true", dm_);

                case "KOC111":
                case "KOC112":
                    return IsSelectMenu("ID = 'KOC110' AND VISIBLE = true", dm_);

                case "KOA070":
                case "KOA071":
                    return IsSelectMenu("ID = 'KOA070' AND VISIBLE = true", dm_);

                case "KOB550":
                    return IsSelectMenu("ID = 'KOB550' AND VISIBLE = true", dm_);

                case "KOA050":
                    return IsSelectMenu("ID = 'KOA050' AND VISIBLE = true", dm_);

                case "KOA055":
                    return IsSelectMenu("ID = 'KOA055' AND VISIBLE = true", dm_);

                case "KOC050":
                case "KOC050_1":
                case "KOC050_2":
                    return IsSelectMenu("ID = 'KOC050' AND VISIBLE = true", dm_);

                case "KOC050_3":
                    // The "_3" variants of KOC050, KOC051 and KOC052 also need their T_12_7_7
                    // field to be non-zero, on top of the visible menu row.
                    return dm_["KOC050_T_12_7_7"].C != 0 ? (IsSelectMenu("ID = 'KOC050' AND VISIBLE = true", dm_)) : false;

                case "KOC051":
                case "KOC051_1":
                case "KOC051_2":
                    return IsSelectMenu("ID = 'KOC051' AND VISIBLE = true", dm_);

                case "KOC051_3":
                    return (dm_["KOC051_T_12_7_7"].C != 0 ? (IsSelectMenu("ID = 'KOC051' AND VISIBLE = true", dm_)) : false);

                case "KOC052":
                case "KOC052_1":
                case "KOC052_2":
                    return IsSelectMenu("ID = 'KOC052' AND VISIBLE = true", dm_);

                case "KOC052_3":
                    return dm_["KOC052_T_12_7_7"].C != 0 ? (IsSelectMenu("ID = 'KOC052' AND VISIBLE = true", dm_)) : false;

                case "KOC210":
                    // Needs KOC210 visible in MainMenu, then any of the three KOC05x_T_1_5_1
                    // values equal to 1 or non-empty text in KOC210_T_1_1_2.
                    return (IsSelectMenu("ID = 'KOC210' AND VISIBLE = true", dm_) ? (dm_["KOC050_T_1_5_1"].I == 1 || dm_["KOC051_T_1_5_1"].I == 1 || dm_["KOC052_T_1_5_1"].I == 1 || (dm_["KOC210_T_1_1_2"].S != "")) : false);

                case "KOC211":
                    // KOC211 is gated by the KOC210 menu row, not its own.
                    return (IsSelectMenu("ID = 'KOC210' AND VISIBLE = true", dm_) ? (dm_["KOC211_T_1_1_4"].C != 0) : false);

                case "KOS011":
                    return IsSelectMenu("ID = 'KOS011' AND VISIBLE = true", dm_);

                case "KOS012":
                    // KOS012 is gated by the KOS011 menu row plus a non-zero KOS012_T_1_9_31.
                    return IsSelectMenu("ID = 'KOS011' AND VISIBLE = true", dm_) ? (dm_["KOS012_T_1_9_31"].C != 0) : false;

                case "KOS021":
                case "KOS022":
                    return (IsSelectMenu("ID = 'KOS021' AND VISIBLE = true", dm_) ? (dm_["KOS022_T_1_6_2"].C != 0 || dm_["KOS022_T_1_6_8"].C != 0) : false);

                case "KOS031":
                case "KOS032":
                    return (IsSelectMenu("ID = 'KOS031' AND VISIBLE = true", dm_) ? (dm_["KOS032_T_1_6_2"].C != 0 || dm_["KOS032_T_1_6_8"].C != 0) : false);

                case "KOB100":
                    return (IsSelectMenu("ID = 'KOB100' AND VISIBLE = true", dm_));

                case "KOB071":
                case "KOB072":
                case "KOB073":
                    return IsSelectMenu("ID = 'KOB070' AND VISIBLE = true", dm_);

                case "KOB074":
                    bool bKOB074_T_Flag = false;
                    // Scans KOB072_T_2_9_40 to _78, 39 keys, and stops at the first non-zero
                    // value; the scan runs before the menu check, so these fields are read even
                    // when KOB070 is not visible.
                    for (int I = 40; I <= 78; I++)
                    {
                        if (dm_["KOB072_T_2_9_" + (I)].C != 0)
                        {
                            bKOB074_T_Flag = true;
                            break;
                        }
                    }
                    return (IsSelectMenu("ID = 'KOB070' AND VISIBLE = true", dm_) ? (bKOB074_T_Flag) : false);

                case "KOC020":
                    return IsSelectMenu("ID = 'KOC020' AND VISIBLE = true", dm_);

                case "KOC020_1":
                    return (IsSelectMenu("ID = 'KOC020' AND VISIBLE = true", dm_) ? (dm_["KOC020_T_5_8_7"].C != 0) : false);

                case "KOC021":
                    return IsSelectMenu("ID = 'KOC021' AND VISIBLE = true", dm_);

                case "KOC021_1":
                    return (IsSelectMenu("ID = 'KOC021' AND VISIBLE = true", dm_) ? (dm_["KOC021_T_5_8_7"].C != 0) : false);

                case "KOC022":
                    return IsSelectMenu("ID = 'KOC022' AND VISIBLE = true", dm_);

                case "KOC022_1":
                    return (IsSelectMenu("ID = 'KOC022' AND VISIBLE = true", dm_) ? (dm_["KOC022_T_5_8_7"].C != 0) : false);

                case "TEA060":
                    // TEA060 is always true.
                    return true;

                case "TEA061":

                    for (int I = 8; I <= 52; I++)
                    {
                        for (int j = 1; j <= 6; j++)
                        {
                            if (dm_["TEA060_T_3_" + j + "_" + I].S != "")
                                return true;
                        }
                    }
                    return false;

                case "KOE010":
                    return IsSelectMenu("ID = 'KOE010' AND VISIBLE = true", dm_);

                case "KOE020":
                    return IsSelectMenu("ID = 'KOE020' AND VISIBLE = true", dm_);

                case "KOE030":
                    return IsSelectMenu("ID = 'KOE030' AND VISIBLE = true", dm_);

                case "KOE040":
                    return IsSelectMenu("ID = 'KOE040' AND VISIBLE = true", dm_);

                case "KOE050":
                    return IsSelectMenu("ID = 'KOE050' AND VISIBLE = true", dm_);

                case "KOE060":
                    return IsSelectMenu("ID = 'KOE060' AND VISIBLE = true", dm_);

                case "KOE070":
                    return IsSelectMenu("ID = 'KOE070' AND VISIBLE = true", dm_);

                case "KOE080":
                    return IsSelectMenu("ID = 'KOE080' AND VISIBLE = true", dm_);

                case "KOE090":
                    return IsSelectMenu("ID = 'KOE090' AND VISIBLE = true", dm_);

                case "KOE100":
                    return IsSelectMenu("ID = 'KOE100' AND VISIBLE = true", dm_);

                case "KOF020":
                case "KOF010":
                    // KOF020 and KOF010 share one test on KOF020_T_4_2_16.
                    return dm_["KOF020_T_4_2_16"].C != 0;

                case "KOF031":
                case "KOF032":

                    #region form1.frm FUNC Function_KOF Public Sub PCheck_KOF32
                    // Starts true and scans KOF030_T_1_i_j for rows i 1 to 4 and columns j 9 to
                    // 16. In rows 1 to 3 a non-empty value other than "0" clears it; in row 4 any
                    // non-empty value does. The inner break and the outer check end both loops.
                    // Trace: "0" in _T_1_2_9 keeps true, "0" in _T_1_4_9 clears it.
                    bool PCheck_KOF32 = true;
                    for (int i = 1; i <= 4; i++)
                    {
                        for (int j = 9; j <= 16; j++)
                        {

                            if ((dm_["KOF030_T_1_" + i + "_" + j].S != ""))
                            {
                                if ((i == 4) || (dm_["KOF030_T_1_" + i + "_" + j].S != "0"))
                                {
                                    PCheck_KOF32 = false;
                                    break;
                                }
                            }
                        }
                        if (PCheck_KOF32 == false) break;
                    }

                    #endregion
                    // KOF031 gets the flag and KOF032 its negation, so for the same data exactly
                    // one of the two is selected.
                    if (ID_ == "KOF031")
                        return PCheck_KOF32;
                    else
                        return !PCheck_KOF32;
                #region HSZ 個人税用の国外
                case "HSZ900":
                case "HSZ901":
                    // Uses > 0 rather than != 0, so a negative total is not selected: 3 plus -5
                    // gives -2 and false.
                    return dm_["HSZ900_T_1_3_11"].C + dm_["HSZ901_T_1_0_1"].C > 0;

                case "HSZ910":
                case "HSZ911":
                    return dm_["HSZ910_T_1_3_11"].C > 0;

                #endregion
                default:
                 return false;
                #endregion
            }
        }

		/// <summary>
        /// 選択されているか
		/// </summary>
		/// <param name="dm_"></param>
		/// <param name="ID_"></param>
		/// <returns></returns>	
        public static bool IsSelectShohi(DataManager dm_, string ID_)
        {
            // Exceptions from lookups are rethrown unchanged, as in IsSelectHojin.
            try
            {
                Dictionary<string, string> Filter = new Dictionary<string, string>();
                List<string> Checks = new List<string>();

                switch (ID_)
                {
                    #region 個人　消費税
                    case "KZKIHO":
                        // KZKIHO counts with no filter entries at all.
                        return dm_.IsExistHashData(ID_, Filter);

                    case "KZDAIN":
                        Filter.Add("KZDAIR_T_5_3_1", "1");
                        return dm_.IsExistHashData("KZDAIR", Filter, Checks);

                    case "KZTMP1":
                        Filter.Add("KZTMP1_T_1_1_29", "消　費　税");
                        return dm_.IsExistHashData(ID_, Filter);

                    case "KZTMP2":
                        Filter.Add("KZTMP2_T_1_1_29", "消　費　税");
                        return dm_.IsExistHashData(ID_, Filter);

                    case "S01001":
                        // K01000_T_4_1_4 picks the family, 0 for S0xxxx and 1 for S3xxxx, and
                        // fields _26 and _28 pick the form. (0,0) gives S01001 or S31000, (0,1)
                        // S01002 or S31001, (1,0) S02002 or S33000, (1,1) S02003 or S33001.
                        return (dm_["K01000_T_1_1_26"].C == 0 && dm_["K01000_T_1_1_28"].C == 0) ? (dm_["K01000_T_4_1_4"].C == 0) : false;

                    case "S01002":
                        return ((dm_["K01000_T_1_1_26"].C == 0 && dm_["K01000_T_1_1_28"].C == 1 ? (dm_["K01000_T_4_1_4"].C == 0) : false));

                    case "S01500":
                        // S01500 takes the place of S01002 using field _39 in place of _28.
                        return ((dm_["K01000_T_1_1_26"].C == 0 && dm_["K01000_T_1_1_39"].C == 1) ? (dm_["K01000_T_4_1_4"].C == 0) : false);

                    case "S02002":
                        return ((dm_["K01000_T_1_1_26"].C == 1 && dm_["K01000_T_1_1_28"].C == 0) ? (dm_["K01000_T_4_1_4"].C == 0) : false);

                    case "S02003":
                        return ((dm_["K01000_T_1_1_26"].C == 1 && dm_["K01000_T_1_1_28"].C == 1) ? (dm_["K01000_T_4_1_4"].C == 0) : false);

                    case "S31000":
                        return ((dm_["K01000_T_1_1_26"].C == 0 && dm_["K01000_T_1_1_28"].C == 0) ? (dm_["K01000_T_4_1_4"].C == 1) : false);

                    case "S31001":
                        return ((dm_["K01000_T_1_1_26"].C == 0 && dm_["K01000_T_1_1_28"].C == 1) ? (dm_["K01000_T_4_1_4"].C == 1) : false);

                    case "S33000":
                        return ((dm_["K01000_T_1_1_26"].C == 1 && dm_["K01000_T_1_1_28"].C == 0) ? (dm_["K01000_T_4_1_4"].C == 1) : false);

                    case "S33001":
                        return ((dm_["K01000_T_1_1_26"].C == 1 && dm_["K01000_T_1_1_28"].C == 1) ? (dm_["K01000_T_4_1_4"].C == 1) : false);

                    case "S32000":
                        // S32000 and S32001 ignore _26 and split on _28 alone, with T_4_1_4 equal
                        // to 1.
                        return (dm_["K01000_T_1_1_28"].C == 0 ? (dm_["K01000_T_4_1_4"].C == 1) : false);

                    case "S32001":
                        return (dm_["K01000_T_1_1_28"].C == 1 ? (dm_["K01000_T_4_1_4"].C == 1) : false);

                    case "H01001":
                        // The H-series tests _26 and _27 with T_4_1_4. H01001 and H02201 have
                        // identical conditions, as do H01200 and H02222, and H04200 with H05222.
                        return ((dm_["K01000_T_1_1_26"].C == 0 && dm_["K01000_T_1_1_27"].C == 0) ? (dm_["K01000_T_4_1_4"].C == 0) : false);

                    case "H02001":
                        return ((dm_["K01000_T_1_1_26"].C == 0 && dm_["K01000_T_1_1_27"].C == 1) ? (dm_["K01000_T_4_1_4"].C == 0) : false);

                    case "H02201":
                        return ((dm_["K01000_T_1_1_26"].C == 0 && dm_["K01000_T_1_1_27"].C == 0) ? (dm_["K01000_T_4_1_4"].C == 0) : false);

                    case "H04000":
                        return ((dm_["K01000_T_1_1_26"].C == 1 && dm_["K01000_T_1_1_27"].C == 0) ? (dm_["K01000_T_4_1_4"].C == 0) : false);

                    case "H05001":
                        return ((dm_["K01000_T_1_1_26"].I == 1 && dm_["K01000_T_1_1_27"].I == 1) ? (dm_["K01000_T_4_1_4"].C == 0) : false);

                    case "H05201":
                        return ((dm_["K01000_T_1_1_26"].I == 1 && dm_["K01000_T_1_1_27"].I == 0) ? (dm_["K01000_T_4_1_4"].C == 0) : false);

                    case "H01100":
                        // H01100 and H02100 need only _26 equal to 0, and H04100 and H05100 only
                        // _26 equal to 1, each with T_4_1_4 equal to 1.
                        return (dm_["K01000_T_1_1_26"].I == 0 ? (dm_["K01000_T_4_1_4"].C == 1) : false);

                    case "H01200":
                        return ((dm_["K01000_T_1_1_26"].I == 0 && dm_["K01000_T_1_1_27"].I == 0) ? (dm_["K01000_T_4_1_4"].C == 1) : false);

                    case "H02100":
                        return (dm_["K01000_T_1_1_26"].I == 0 ? (dm_["K01000_T_4_1_4"].C == 1) : false);

                    case "H02222":
                        return ((dm_["K01000_T_1_1_26"].I == 0 && dm_["K01000_T_1_1_27"].I == 0) ? (dm_["K01000_T_4_1_4"].C == 1) : false);

                    case "H04100":
                        return (dm_["K01000_T_1_1_26"].I == 1 ? (dm_["K01000_T_4_1_4"].C == 1) : false);

                    case "H04200":
                        return ((dm_["K01000_T_1_1_26"].I == 1 && dm_["K01000_T_1_1_27"].I == 0) ? (dm_["K01000_T_4_1_4"].C == 1) : false);

                    case "H05100":
                        return (dm_["K01000_T_1_1_26"].I == 1 ? (dm_["K01000_T_4_1_4"].C == 1) : false);

                    case "H05222":
                        return ((dm_["K01000_T_1_1_26"].I == 1 && dm_["K01000_T_1_1_27"].I == 0) ? (dm_["K01000_T_4_1_4"].C == 1) : false);

                    case "M00381":
                        // Both M0038x forms need K01000_T_4_1_1 equal to 1; T_4_1_2 then picks
                        // M00381 for 0 and M00382 for 1.
                        return ((dm_["K01000_T_4_1_1"].C == 1) ? (dm_["K01000_T_4_1_2"].C == 0) : false);

                    case "M00382":
                        return ((dm_["K01000_T_4_1_1"].C == 1) ? (dm_["K01000_T_4_1_2"].C == 1) : false);

                    case "M00391":
                        return (dm_["K01000_T_4_1_3"].C == 1);

                    case "M04001":
                        // M04001 and M05001 split on _28 equal to 0 or 1, and each also needs any
                        // one of its own three flags to equal 1.
                        return (dm_["K01000_T_1_1_28"].I == 0 && (dm_["M04001_T_1_1_1"].I == 1 || dm_["M04001_T_1_1_2"].I == 1 || dm_["M04001_T_1_1_3"].I == 1));

                    case "M05001":
                        return (dm_["K01000_T_1_1_28"].I == 1 && (dm_["M05001_T_1_1_1"].I == 1 || dm_["M05001_T_1_1_2"].I == 1 || dm_["M05001_T_1_1_3"].I == 1));

                    case "M06000":
                        // These six forms need _29 equal to 1; _27 equal to 1 picks M06000, M08000
                        // and M10000, and 0 picks M07000, M09000 and M10001. Then the first amount
                        // must be non-zero, or the second amount non-zero while T_4_1_4 is 0.
                        return (dm_["K01000_T_1_1_29"].C == 1 && dm_["K01000_T_1_1_27"].C == 1 && (dm_["M06000_T_2_2_1"].C != 0 || (dm_["M06000_T_2_2_33"].C != 0 && dm_["K01000_T_4_1_4"].C == 0)));

                    case "M07000":
                        return (dm_["K01000_T_1_1_29"].C == 1 && dm_["K01000_T_1_1_27"].C == 0 && (dm_["M07000_T_2_2_1"].C != 0 || (dm_["M07000_T_2_2_33"].C != 0 && dm_["K01000_T_4_1_4"].C == 0)));

                    case "M08000":
                        return (dm_["K01000_T_1_1_29"].C == 1 && dm_["K01000_T_1_1_27"].C == 1 && (dm_["M08000_T_2_2_4"].C != 0 || (dm_["M08000_T_2_2_15"].C != 0 && dm_["K01000_T_4_1_4"].C == 0)));

                    case "M09000":
                        return (dm_["K01000_T_1_1_29"].C == 1 && dm_["K01000_T_1_1_27"].C == 0 && (dm_["M09000_T_2_2_4"].C != 0 || (dm_["M09000_T_2_2_15"].C != 0 && dm_["K01000_T_4_1_4"].C == 0)));

                    case "M10000":
                        return (dm_["K01000_T_1_1_29"].C == 1 && dm_["K01000_T_1_1_27"].C == 1 && (dm_["M10000_T_2_2_8"].C != 0 || (dm_["M10000_T_2_2_37"].C != 0 && dm_["K01000_T_4_1_4"].C == 0)));

                    case "M10001":
                        return (dm_["K01000_T_1_1_29"].C == 1 && dm_["K01000_T_1_1_27"].C == 0 && (dm_["M10001_T_2_2_8"].C != 0 || (dm_["M10001_T_2_2_37"].C != 0 && dm_["K01000_T_4_1_4"].C == 0)));

                    case "M21000":
                        // M21000 to M23000 need _29 and T_4_1_4 both equal to 1 and one of their
                        // two amounts non-zero; M24000 and M25000 need only the two flags.
                        return (dm_["K01000_T_1_1_29"].C == 1 && (dm_["M21000_T_1_1_1"].C != 0 || dm_["M21000_T_1_1_33"].C != 0) && dm_["K01000_T_4_1_4"].C == 1);

                    case "M22000":
                        return (dm_["K01000_T_1_1_29"].C == 1 && (dm_["M22000_T_1_1_4"].C != 0 || dm_["M22000_T_1_1_15"].C != 0) && dm_["K01000_T_4_1_4"].C == 1);

                    case "M23000":
                        return (dm_["K01000_T_1_1_29"].C == 1 && (dm_["M23000_T_1_1_7"].C != 0 || dm_["M23000_T_1_1_36"].C != 0) && dm_["K01000_T_4_1_4"].C == 1);

                    case "M24000":
                        return (dm_["K01000_T_1_1_29"].C == 1 && dm_["K01000_T_4_1_4"].C == 1 ? true : false);

                    case "M25000":
                        return (dm_["K01000_T_1_1_29"].C == 1 && dm_["K01000_T_4_1_4"].C == 1 ? true : false);

                    case "M11000":
                    case "M13000":
                        // _27 splits these pairs: 1 selects M11000 and M13000, 0 selects M12000
                        // and M14000, each with _29 equal to 1 and T_4_1_4 equal to 0.
                        return (dm_["K01000_T_1_1_27"].C == 1 && dm_["K01000_T_1_1_29"].C == 1 ? dm_["K01000_T_4_1_4"].C == 0 : false);

                    case "M12000":
                    case "M14000":
                        return (dm_["K01000_T_1_1_27"].C == 0 && dm_["K01000_T_1_1_29"].C == 1 ? dm_["K01000_T_4_1_4"].C == 0 : false);

                    case "S03001":
                        // S03001 depends only on X_SHINKOKUKBNkubunCD being 27.
                        return (dm_["X_SHINKOKUKBNkubunCD"].I == 27);

                    case "DSOUFU":
                        Dictionary<string, String> DSOUFU_Filter = new Dictionary<string, string>();

                        DSOUFU_Filter.Add("DSOUFU_T_1_1_5", "税務署長");
                        // Both entries must match, so this is narrower than the single-entry
                        // DSOUFU test in IsSelectHojin.
                        DSOUFU_Filter.Add("DSOUFU_T_1_1_8", "1");

                        return dm_.IsExistHashData(ID_, DSOUFU_Filter);
                        #endregion
                    default:
                        return false;
                }
            }
            catch
            {
                throw;
            }
        }
		

        /// <summary>
        /// 選択されているか
        /// </summary>
        /// <param name="dm_"></param>
        /// <param name="ID_"></param>
        /// <returns></returns>	
        public static bool IsSelectHotei(DataManager dm_, string ID_)
        {

            // Only the KZDAIS case adds to Filter and CKeys; dt and dr are reused by each
            // table-scanning case.
            Dictionary<string, string> Filter = new Dictionary<string, string>();
            List<string> CKeys = new List<string>();
            DataTable dt;
            DataRow[] dr;

            #region 算定　求人情報
            switch (ID_)
            {
                case "KZDAIS":
                    // Builds KZDAIR_T_3_y_k keys for years y 1 to 3 and items k 1 to 12, skipping
                    // items 2, 4 and 8, so 9 keys per year and 27 in all; with KZDAIR_T_4_1_1 the
                    // list holds 28 keys. The continue inside the inner switch moves to the next
                    // KouMokuId.
                    for (int JIGYONEN = 1; JIGYONEN <= 3; JIGYONEN++)
                    {
                        for (int KouMokuId = 1; KouMokuId <= 12; KouMokuId++)
                        {
                            switch (KouMokuId)
                            {
                                case 2:
                                case 4:
                                case 8:
                                    continue;
                            }
                            CKeys.Add(string.Format("KZDAIR_T_3_{0}_{1}", JIGYONEN, KouMokuId));
                        }
                    }
                    CKeys.Add("KZDAIR_T_4_1_1");
                    Filter.Add("KZDAIR_T_5_4_1", "1");
                    return dm_.IsExistHashData("KZDAIR", Filter, CKeys);

                case "KGENBO":
                case "SHUYOU_1":
                case "SHOKEN":
                case "SHAIGU":
                case "GENHYO_5_C":
                case "GENHYO_5":
                    // SHOKEN is off when KKIHON_T_1_1_4 is 1 and SHAIGU when KKIHON_T_1_1_19 is 1;
                    // the other IDs in this group skip both checks.
                    if (ID_ == "SHOKEN")
                        if (dm_["KKIHON_T_1_1_4"].I == 1)
                            return false;

                    if (ID_ == "SHAIGU")
                        if (dm_["KKIHON_T_1_1_19"].I == 1)
                            return false;

                    #region form1.FRM SUB Sf_SOKAT_SHOKEN(byval iKAISOE as integer)
                    bool SOKAT_SHOKEN_Flag = false;
                    dt = dm_.T.Tables["KSYAIN1"];
                    // Only the first row in VIEWIDX order is examined, and an empty KSYAIN1 gives
                    // false.
                    dr = dt.Select("", "VIEWIDX");

                    if (dr.Length > 0)
                    {
                        // A detached new row serves as the reference: NewRow fills it with the
                        // table's column defaults and does not add it to the table.
                        DataRow dr2 = dt.NewRow();

                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            string colname = dt.Columns[i].ColumnName;

                            // Any 'C' column other than C1 whose text differs from the reference
                            // row marks the data as entered. For example, if a column's default
                            // text is "0" and the first row holds 1200, "1200" differs and the
                            // result is true.
                            if (colname[0] == 'C' && colname != "C1" && dr2[colname].ToString() != dr[0][colname].ToString())
                            {
                                SOKAT_SHOKEN_Flag = true;
                                break;
                            }
                        }
                    }
                    #endregion

                    return SOKAT_SHOKEN_Flag;

                case "SOKATU_2":
                case "SOKATU_C":
                case "SOKATU_4_C":
                case "SOKATU_4_M":
                    // SOKATU_C is off whenever PRINT_T_0_UTIWAKE is non-zero; the other three IDs
                    // go straight to the scan.
                    if (ID_ == "SOKATU_C")
                        if (dm_["PRINT_T_0_UTIWAKE"].I != 0)
                            return false;
                    #region form1.FRM SUB SOKAT_CROSS
                    bool SOKAT_CROSS_Flag = false;
                    dt = dm_.T.Tables["KSITYO1"];
                    // Scans every KSITYO1 row in table order and returns true at the first row
                    // with a non-zero C47 and empty C18 text; the (int) cast needs C47 to hold an
                    // int. If no row matches, the result is false.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if ((int)dt.Rows[i]["C47"] != 0 && dt.Rows[i]["C18"].ToString() == "")
                        {
                            return true;
                        }
                    }
                    #endregion

                    return SOKAT_CROSS_Flag;

                case "HOUSYU":
                    dt = dm_.T.Tables["KJUKYU1"];
                    // Same first-row-against-defaults test as the KSYAIN1 case, on KJUKYU1 and
                    // ignoring C1.
                    dr = dt.Select("", "VIEWIDX");

                    if (dr.Length > 0)
                    {
                        DataRow dr2 = dt.NewRow();

                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            string colname = dt.Columns[i].ColumnName;

                            if (colname[0] == 'C' && colname != "C1" && dr2[colname].ToString() != dr[0][colname].ToString())
                            {
                                return true;
                            }
                        }
                    }
                    return false;

                case "TAISYK_2":
                    #region 退職所得の源泉徴収票
                    dt = dm_.T.Tables["TAISYK1"];
                    dr = dt.Select("", "VIEWIDX");

                    if (dr.Length > 0)
                    {
                        DataRow dr2 = dt.NewRow();
                        for (int I = 0; I < dt.Columns.Count; I++)
                        {
                            String Name = dt.Columns[I].ColumnName;

                            // Here C20 and C104 are left out of the comparison instead of C1.
                            if (Name[0] == 'C' && Name != "C20" && Name != "C104" && dr2[Name].ToString() != dr[0][Name].ToString())
                            {
                                return true;
                            }
                        }
                    }
                    #endregion
                    return false;

                case "SIYORY":
                case "YZRIUK":
                case "ASSENN":
                case "HIKYJU":
                case "GHKYJU":
                    bool Flag1 = false;
                    // GHKYJU shares table HIKYJU1; the other IDs use their own ID plus "1".
                    String Id = ((ID_ == "GHKYJU") ? "HIKYJU" : ID_) + "1";

                    dt = (dm_.T.Tables[Id]);

                    dr = dt.Select("", "VIEWIDX");

                    #region 支払調書
                    if (dr.Length > 0)  /*ＤＢに値を保存しているか*/
                    {
                        DataRow dr2 = dt.NewRow();

                        for (int I = 0; I < dt.Columns.Count; I++)
                        {
                            String Name = dt.Columns[I].ColumnName;

                            // C16 is skipped for every ID; the nested ifs then skip one more
                            // column per ID: C93 for SIYORY, C103 for YZRIUK, C64 for ASSENN and
                            // C87 for HIKYJU/GHKYJU.
                            if (Name[0] == 'C' && Name != "C16")
                            {
                                if (ID_ != "SIYORY" || Name != "C93")
                                {
                                    if (ID_ != "YZRIUK" || Name != "C103")
                                    {
                                        if (ID_ != "ASSENN" || Name != "C64")
                                        {
                                            // && binds tighter than ||, so this reads (ID is
                                            // neither HIKYJU nor GHKYJU) or (the column is not
                                            // C87), which skips C87 only for those two IDs.
                                            if (ID_ != "HIKYJU" && ID_ != "GHKYJU" || Name != "C87")
                                            {
                                                if (ID_ == "YZRIUK")
                                                {
                                                    // For YZRIUK, C25, C45 and C65 are compared as
                                                    // decimals, not text, so 0 and 0.00 count as equal
                                                    // even though their text is "0" and "0.00"; equal
                                                    // values continue to the next column and unequal
                                                    // ones set the flag.
                                                    if (Name == "C25" || Name == "C45" || Name == "C65")
                                                    {
                                                        if (!((Decimal)dr2[Name] != (Decimal)dr[0][Name])) continue;
                                                        Flag1 = true;
                                                        break;
                                                    }
                                                }
                                                if (ID_ == "ASSENN")
                                                {
                                                    // ASSENN gives C44 and C54 the same decimal
                                                    // comparison.
                                                    if (Name == "C44" || Name == "C54")
                                                    {
                                                        if (!((Decimal)dr2[Name] != (Decimal)dr[0][Name])) continue;
                                                        Flag1 = true;
                                                        break;
                                                    }
                                                }
                                                if (dr2[Name].ToString() != dr[0][Name].ToString())
                                                {
                                                    Flag1 = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    return Flag1;

                case "GHOTEI":
                case "GHOTEI_C":
                    // GHOTEI and GHOTEI_C give true without reading data.
                    return true;
                case "DGHOTEI_TU":
                    // Each trio passes "1", "2" or "3" to the same HoteiTempData check, in the
                    // suffix order _TU, _TE, _MU.
                    return HoteiTempData.Gokei_Check("1", dm_);
                case "DGHOTEI_TE":
                    return HoteiTempData.Gokei_Check("2", dm_);
                case "DGHOTEI_MU":
                    return HoteiTempData.Gokei_Check("3", dm_);
                case "DGHKYJU_TU":
                    return HoteiTempData.Hikju_Check("1", dm_);
                case "DGHKYJU_TE":
                    return HoteiTempData.Hikju_Check("2", dm_);
                case "DGHKYJU_MU":
                    return HoteiTempData.Hikju_Check("3", dm_);
                case "DGHAITO_TU":
                    return HoteiTempData.Haito_Check("1", dm_);
                case "DGHAITO_TE":
                    return HoteiTempData.Haito_Check("2", dm_);
                case "DGHAITO_MU":
                    return HoteiTempData.Haito_Check("3", dm_);
                #region 報酬料金等の支払調書
                // Region markers are not code, so the NIPPAN cases fall through to the NNOTOK
                // group and also return true.
                case "NIPPAN":
                case "NIPPAN_1":
                case "NIPPAN_2":
                #endregion
                #region 源泉徴収簿
                case "NNOTOK":
                case "NNOTOK_1":
                case "NNOTOK_2":
                    return true;
                #endregion
                #region 報酬料金等の源泉徴収
                case "NHOSYU":
                case "NHOSYU_1":
                case "NHOSYU_2":
                    #region form1.frm 報酬料金等の源泉徴収票
                    dt = dm_.T.Tables["NHOSYU1"];
                    for (int I = 0; I < dt.Rows.Count; I++)
                    {
                        for (int Line = 0; Line < 12; Line++)
                        {
                            if (dt.Rows[I]["C" + (11 + Line * IKKATSU)].ToString() != "" && (Decimal)dt.Rows[I]["C" + (13 + Line * IKKATSU)] != 0)
                            {
                                return true;
                            }
                        }

                        if ((Decimal)dt.Rows[I]["C153"] != 0)
                        {
                            return true;
                        }
                    }
                    #endregion
                    return false;
                #endregion
                default: return false;
            }
            #endregion
        }
		
		/// <summary>
        /// 選択されているか
		/// </summary>
		/// <param name="dm_"></param>
		/// <param name="ID_"></param>
		/// <returns></returns>	
        public static bool IsSelectGenka(DataManager dm_, string ID_)
        {
            // Returns false for every ID without reading dm_.
            return (false);
        }

		/// <summary>
        /// 選択されているか
		/// </summary>
		/// <param name="dm_"></param>
		/// <param name="ID_"></param>
		/// <returns></returns>	
        public static bool IsSelectSozoku(DataManager dm_, string ID_)
        {
            // Returns false for every ID without reading dm_.
            return (false);
        }

        /// <summary>
        /// Runs query_ as a DataTable.Select expression on dm_.T.Tables["MainMenu"] and is true
        /// when any row matches. Any exception, such as a missing table or a malformed expression,
        /// is caught and gives false.
        /// </summary>
        public static bool IsSelectMenu(string query_, DataManager D_)
        {
            bool bRet = false;
            try
            {
                DataRow[] rows = D_.T.Tables["MainMenu"].Select(query_);
                bRet = rows.Length > 0;

            }
            catch
            { }
            return bRet;
        }
		#endregion

		#region 共通関数
		/// <summary>
		/// 件数取得
		/// </summary>
		/// <param name="dataTable_"></param>
		/// <param name="filter_"></param>
		/// <returns></returns>
        public static int RecordCount(DataTable dataTable_, string filter_)
        {
            // Returns the 1-based position, in VIEWIDX order among the rows matching filter_, of
            // the last row holding any value; blank rows after it are not counted. Five matching
            // rows whose last two are blank give 3. If the first two rows are blank and the third
            // is not, the result is still 3. No non-blank row gives 0.
            DataRow[] rows = dataTable_.Select(filter_, "VIEWIDX");
            int i2;
            for (i2 = rows.Length; i2 > 0; i2--)
            {
                Boolean isExists = false;
                foreach ( DataColumn column in dataTable_.Columns )
                {
                    if (column.ColumnName[0] == 'C')
                    {
                        // Integer values are compared with a zero of the column's own type,
                        // because a boxed Int16 zero is not Equal to a boxed int zero. Decimal,
                        // string and Byte columns have their own tests, and columns of any other
                        // type never mark a row as holding a value.
                        if (column.DataType.Equals(typeof(Int16)) || column.DataType.Equals(typeof(int)) || column.DataType.Equals(typeof(long)))
                            isExists = !rows[i2 - 1][column.ColumnName].Equals(Convert.ChangeType(0, column.DataType));
                        else if(column.DataType.Equals(typeof(decimal)))
                            isExists = !rows[i2 - 1][column.ColumnName].Equals( new decimal( 0 ));
                        else if (column.DataType.Equals(typeof(string)))
                            isExists = !string.IsNullOrEmpty(rows[i2 - 1][column.ColumnName].ToString());
                        else if(column.DataType.Equals(typeof(Byte)))
                            isExists = !rows[i2 - 1][column.ColumnName].Equals((Byte)0);
                        
                        if (isExists)
                        {
                            return i2;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 合計
        /// </summary>
        /// <param name="Table_"></param>
        /// <param name="Filter_"></param>
        /// <param name="ViewIdx_"></param>
        /// <returns></returns>
        public static DataRow GetKei(DataTable Table_, string Filter_, int ViewIdx_)
        {
            // The totals row is created detached and is not added to Table_; the caller adds it if
            // wanted. Table_ must have a VIEWIDX column for the next assignment.
            DataRow r = Table_.NewRow();
            r["VIEWIDX"] = ViewIdx_;

            foreach (DataColumn col in Table_.Columns)
            {
                if (col.ColumnName[0] == 'C')
                {
                    if (col.DataType.Equals(typeof(Int16)))
                    {
                        // Each numeric 'C' column gets the Sum of its values over rows matching
                        // Filter_. If no rows match, Compute returns DBNull and the column gets 0.
                        // For example, matching values 100, 250 and 50 give 400.
                        object ret = Table_.Compute(string.Format("Sum({0})", col.ColumnName), Filter_);
                        r[col.ColumnName] = ret != DBNull.Value ? Convert.ToInt16(ret) : Convert.ToInt16(0);
                    }
                    else if (col.DataType.Equals(typeof(Int32)))
                    {
                        object ret = Table_.Compute(string.Format("Sum({0})", col.ColumnName), Filter_);
                        r[col.ColumnName] = ret != DBNull.Value ? Convert.ToInt32(ret) : 0;
                    }
                    else if (col.DataType.Equals(typeof(Int64)))
                    {
                        object ret = Table_.Compute(string.Format("Sum({0})", col.ColumnName), Filter_);
                        r[col.ColumnName] = ret != DBNull.Value ? Convert.ToInt64(ret) : 0;
                    }
                    else if (col.DataType.Equals(typeof(Decimal)))
                    {
                        object ret = Table_.Compute(string.Format("Sum({0})", col.ColumnName), Filter_);
                        r[col.ColumnName] = ret != DBNull.Value ? Convert.ToDecimal(ret) : 0;
                    }
                    else if (col.DataType.Equals(typeof(String)))
                    {
                        // Text columns are blanked in the totals row; 'C' columns of other types
                        // keep the defaults NewRow gave them.
                        r[col.ColumnName] = "";
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// 空行を作成する
        /// </summary>
        /// <param name="Table_"></param>
        /// <returns></returns>
        public static DataRow GetRowEmpty(DataTable Table_)
        {
            // The row is created detached, and every numeric 'C' column is set to 0 and every text
            // 'C' column to "".
            DataRow r = Table_.NewRow();

            foreach (DataColumn col in Table_.Columns)
            {
                if (col.ColumnName[0] == 'C')
                {
                    if (col.DataType.Equals(typeof(Int16)) ||
                          col.DataType.Equals(typeof(Int32)) ||
                          col.DataType.Equals(typeof(Int64)))
                    {
                        r[col.ColumnName] = 0;
                    }
                    else if (col.DataType.Equals(typeof(Decimal)))
                    {
                        r[col.ColumnName] = 0;
                    }
                    else if (col.DataType.Equals(typeof(String)))
                    {
                        r[col.ColumnName] = "";
                    }
                }
            }
            // VIEWIDX is set one past the current row count, so a table with 4 rows gives 5. The
            // row is not added to Table_.
            r["VIEWIDX"] = Table_.Rows.Count + 1;
            return r;
        }

        /// <summary>
        /// Tests Data_ against the columns of Table_. It returns false at the first non-zero number
        /// or non-empty text in a 'C' column and true when none is found; other column types are
        /// ignored.
        /// </summary>
        public static Boolean IsEmptyRow(DataRow Data_, DataTable Table_)
        {
            foreach (DataColumn col in Table_.Columns)
            {
                if (col.ColumnName[0] == 'C')
                {
                    if (col.DataType.Equals(typeof(Int16)) ||
                          col.DataType.Equals(typeof(Int32)) ||
                          col.DataType.Equals(typeof(Int64)))
                    {
                        // Convert.ToInt64 widens Int16, Int32 and Int64 values to one type, so a
                        // single zero test covers all three. These casts need a value in the
                        // column, not DBNull.
                        if (Convert.ToInt64(Data_[col.ColumnName]) != 0)
                            return false;
                    }
                    else if (col.DataType.Equals(typeof(Decimal)))
                    {
                        if ((decimal)Data_[col.ColumnName] != 0)
                            return false;
                    }
                    else if (col.DataType.Equals(typeof(String)))
                    {
                        if ((String)Data_[col.ColumnName] != "")
                            return false;
                    }
                }
            }
            return true;
        }
        #endregion
    }
}
