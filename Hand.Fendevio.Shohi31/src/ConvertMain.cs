/*
 * Updates filing data held by a DataManager when it is carried over, moved to a planning return,
 * turned into a correction, or opened, and loads the matching menu. Each public entry point reads
 * and writes fields through the D[...] indexer, and most paths end in MenuSet, which reads an
 * embedded XML menu into the DataManager's T data set in place of any MainMenu table already
 * there. ConvertH27ToR1 and DeleteH27ToR1 move data of version "27" or edition "2015" to the newer
 * layout: the first rewrites era codes and the dates of the taxable period and of the following
 * period, the second drops fields the newer layout lacks. ConvertSyusei turns formula cells into
 * input cells holding their computed values and switches the filing category.
 */
using System;
using System.IO;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31 {
    /// <summary>
    /// Stateless: every method works only on the DataManager passed in, so callers decide the order
    /// in which these steps run.
    /// </summary>
    public static class ConvertMain {
        /// <summary>
        /// Passes null so the other overload creates a fresh MainMenuDataSet to read into.
        /// </summary>
        public static void MenuSet(DataManager dm_,bool isYotei_) {
            MenuSet(dm_,null,isYotei_);
        }

        /// <summary>
        /// Reads the embedded resource MenuData.xml, or MenuData_Yotei.xml when isYotei_ is true,
        /// into mainMenuDataSet_, then puts a copy of its MainMenu table into dm_.T. A caller can
        /// pass its own data set to see what was read; the copy in dm_.T is separate from it.
        /// </summary>
        public static void MenuSet(DataManager dm_,MainMenuDataSet mainMenuDataSet_,bool isYotei_) {
            if (mainMenuDataSet_ == null) {
                mainMenuDataSet_ = new MainMenuDataSet();
            }

            System.Reflection.Assembly assembly_ = System.Reflection.Assembly.GetExecutingAssembly();
            // A manifest resource name is the default namespace plus the file name, so this string
            // must match the embedded file exactly; GetManifestResourceStream returns null when it
            // does not, and the StreamReader constructor then throws ArgumentNullException.
            string path_ = "Hand.Fendevio.Shohi31.MenuData" + (isYotei_ ? "_Yotei" : "") + ".xml";
            Stream stream_ = assembly_.GetManifestResourceStream(path_);
            StreamReader streamReader_ = new StreamReader(stream_,System.Text.Encoding.GetEncoding("UTF-8"));
            mainMenuDataSet_.ReadXml(streamReader_);

            // The XML must define a table named MainMenu; Tables[name] returns null otherwise and
            // the Copy call below would fail.
            System.Data.DataTable t_ = mainMenuDataSet_.Tables["MainMenu"];

            //自分に存在したら、一度消してから置き換え
            if (dm_.T.Tables.Contains("MainMenu")) {
                // A DataSet rejects a second table with the same name, so Add without this Remove
                // would throw DuplicateNameException.
                dm_.T.Tables.Remove("MainMenu");
            }
            // Copy is needed because t_ still belongs to mainMenuDataSet_, and a DataTable that
            // belongs to one DataSet cannot be added to another.
            dm_.T.Tables.Add(t_.Copy());
        }

        public static void Henkan(DataManager D) {
        }

        /// <summary>繰越データ変換Main
        /// </summary>
        /// <param name="D"></param>
        public static void Kurikoshi(DataManager D) {
            try {
                // X_Ban is checked before InitProc because InitProc overwrites it with D.Ban; true
                // selects the carry-over branches inside ConvertH27ToR1.
                if (D["X_Ban"].S == "27") ConvertH27ToR1(D,true);

                InitProc(D);
                // For a Yotei filing the standard menu (isYotei_ false) is loaded at this point.
                if (D["X_SHINKOKUKBNkubunCD"].I == (int)ShinkokuKubunCD.Yotei) {
                    MenuSet(D,false);
                }

                // In debug mode with IsHenkanMode set, the method stops after stamping fields and
                // loading the menu, and ConvertKurikoshi.Kurikoshi is not run.
                if (ConfigManager.GetInstance().Setting.IsDebugMode && D.IsHenkanMode) {
                    return; //debug mode Henkanはここまで
                }

                ConvertKurikoshi.Kurikoshi(D);
            } catch {
                throw;
            }
        }

        public static void OldKurikoshi(DataManager D) {
        }


        /// <summary>
        /// Moves the data toward a planning return: stamps edition fields, runs
        /// ConvertYotei.PartExecute, then decides whether to continue; the full conversion and the
        /// Yotei menu follow only when the flag field holds 要 or the user confirms message
        /// SHOHI004.
        /// </summary>
        public static void Yotei(DataManager D) {
            try {
                string OldBan_ = D["X_Ban"].S; //InitProcで上書きされる前の版を保持
                InitProc(D);

                bool IsDoYotei_ = false;
                // PartExecute runs before the decision, so its changes are already applied to D
                // when the cancel exception below is thrown.
                ConvertYotei.PartExecute(D);

                // K01000_T_4_1_4 picks which flag is read: 0 reads K01000_T_1_1_36, 1 reads
                // K01000_T_1_2_36. Since && binds tighter than ||, each pair is tested as a unit,
                // and any other value of K01000_T_4_1_4 falls through to the dialog.
                if (D["K01000_T_4_1_4"].C == 0 && D["K01000_T_1_1_36"].S == "要" ||
                     D["K01000_T_4_1_4"].C == 1 && D["K01000_T_1_2_36"].S == "要") {

                    IsDoYotei_ = true;

                } else if (D.ProgressDialog2.MessageShow(D.MessageManKobetu,
                    "SHOHI004",
                    new string[] { D["X_Number"].S,D[LambdaMainProperty.NameField].S }) == "SHOHI004OK") {

                    IsDoYotei_ = true;

                } else {
                    // Declining the dialog ends the method here; the catch below rethrows this
                    // exception to the caller, so ConvertH27ToR1, ConvertYotei.Execute and MenuSet
                    // are not reached.
                    throw new FendevioCommon2.LambdaCancelException("SHOHI004 Message Yotei Cancel");
                }

                if (IsDoYotei_) {
                    //計画に移行※InitProcで版が上書きされるので、保持値で判定する
                    if (OldBan_ == "27") ConvertH27ToR1(D,false);

                    // ConvertH27ToR1 runs first with false, so ConvertYotei.Execute sees the
                    // converted era and period fields; MenuSet then loads MenuData_Yotei.xml.
                    ConvertYotei.Execute(D);
                    MenuSet(D,true);
                }
            } catch(Exception e) {
                throw e;
            }
        }

        /// <summary>
        /// 修正
        /// </summary>
        public static void Syusei(DataManager D) {

            try {
                // All the work is in ConvertSyusei.Execute, which wraps any failure in
                // LambdaException.
                ConvertSyusei.Execute(D);
            } catch (Exception e) {
                throw e;
            }
        }

        /// <summary>
        /// Entry point used when a file is opened; all the work is in MatchingVersion.
        /// </summary>
        public static void Open(DataManager D) {
            try {
                MatchingVersion(D);
            } catch {
                throw;
            }
        }

        /// <summary>
        /// Upgrades an opened file in order: old-format data is moved first, then edition- and
        /// version-specific fixes are applied, then the menu is reloaded. The checks add up: an
        /// edition "2015" file passes all three blocks, 2019 versions 1.0, 1.01 and 1.02 pass the
        /// second and third, 2019 version 2.0 only the third, and any other 2019 version none.
        /// </summary>
        private static void MatchingVersion(DataManager D) {
            try {
                //旧型DBベースから開かれた場合D.OldTにデータが入るので新しいDBベースに変換する
                if (D.OldT.Tables.Count > 0) {
                    // MoveToNewDB clears D.T, so it has to run before any of the field writes
                    // below.
                    MoveToNewDB(D);
                }

                //平成27年→令和元年
                if (D.FileEdition == "2015") {
                    // Fields missing from the newer layout are removed before the newer defaults
                    // are written.
                    DeleteH27ToR1(D);
                    //令和対応
                    D["T24000_T_1_1_71"].SS = "1";
                    if (D["KZDAIR_T_2_1_13"].A != FieldAttribute.InputItem) {
                        D["KZDAIR_T_2_1_13"].A = FieldAttribute.InputItem;
                    }
                }

                //平成27年→令和元年、もしくは令和元年
                if (D.FileEdition == "2015" || (D.FileEdition == "2019" && (D.FileVersion == "1.0" || D.FileVersion == "1.01" || D.FileVersion == "1.02"))) {
                    // Fills S31000 and S33000 fields with fixed defaults; 2019 files at versions
                    // other than 1.0, 1.01 and 1.02 keep their stored values.
                    D["S31000_T_3_1_1"].SS = "1";
                    D["S31000_T_3_1_2"].SS = "1";
                    D["S31000_T_3_1_3"].SS = "1";
                    D["S31000_T_3_1_4"].SS = "1";
                    D["S31000_T_3_1_5"].SS = "1";

                    D["S31000_T_4_1_1"].SS = "個別対応";
                    D["S31000_T_4_1_2"].SS = "一括比例配分";
                    D["S31000_T_4_1_3"].SS = "全額控除";

                    D["S31000_T_6_1_1"].SS = "0";

                    D["S33000_T_3_1_1"].SS = "1";
                    D["S33000_T_3_1_2"].SS = "1";
                    D["S33000_T_3_1_3"].SS = "1";
                    D["S33000_T_3_1_4"].SS = "1";
                    D["S33000_T_3_1_5"].SS = "1";

                    D["S33000_T_4_3_1"].SS = "有";
                    D["S33000_T_4_3_2"].SS = "無";

                    D["S33000_T_6_1_1"].SS = "0";
                }

                //平成27年→令和元年、もしくは令和元年1.0～2.0
                if (D.FileEdition == "2015" || (D.FileEdition == "2019" && (D.FileVersion == "1.0" || D.FileVersion == "1.01" || D.FileVersion == "1.02" || D.FileVersion == "2.0"))) {
                    //端数修正対応
                    D["H01100_T_1_3_14"].A = FieldAttribute.InputNormal;
                    // These twelve H01100, H01200, H04100 and H04200 cells become normal input
                    // cells; unlike the block above, this also applies to 2019 version 2.0.
                    D["H01100_T_1_3_15"].A = FieldAttribute.InputNormal;
                    D["H01200_T_1_2_14"].A = FieldAttribute.InputNormal;
                    D["H01200_T_1_3_14"].A = FieldAttribute.InputNormal;
                    D["H01200_T_1_2_15"].A = FieldAttribute.InputNormal;
                    D["H01200_T_1_3_15"].A = FieldAttribute.InputNormal;

                    D["H04100_T_1_3_14"].A = FieldAttribute.InputNormal;
                    D["H04100_T_1_3_15"].A = FieldAttribute.InputNormal;
                    D["H04200_T_1_2_14"].A = FieldAttribute.InputNormal;
                    D["H04200_T_1_3_14"].A = FieldAttribute.InputNormal;
                    D["H04200_T_1_2_15"].A = FieldAttribute.InputNormal;
                    D["H04200_T_1_3_15"].A = FieldAttribute.InputNormal;
                }

                // Runs on every successful open, even when no block above applied, so MainMenu
                // matches the current filing category; the Yotei menu is loaded only when
                // GetShinkokuKubun returns Yotei.
                MenuSet(D,UtilityShohi.GetShinkokuKubun(D) == ShinkokuKubunCD.Yotei);

            } catch {
                throw;
            }
        }

        /// <summary>
        /// 新しいDBにデータ移行
        /// </summary>
        /// <param name="D"></param>
        private static void MoveToNewDB(DataManager D) {
            try {
                // D.T is cleared before Utility.MoveToNewDB is called; a false result becomes
                // LambdaException, so Open fails instead of going on with the cleared data.
                D.T.Clear();

                if (!Utility.MoveToNewDB(D,null,true)) {
                    throw new FendevioCommon2.LambdaException("ConvertMain : DB移行失敗");
                }

            } catch {
                throw;
            }
        }

        /// <summary>
        /// Writes D's Edition, Ban and Version as strings into X_Nendo, X_Ban and X_Version,
        /// overwriting the values read from the file; a caller that needs the stored version must
        /// read X_Ban before calling this.
        /// </summary>
        private static void InitProc(DataManager D) {
            D["X_Nendo"].SS = D.Edition.ToString();
            D["X_Ban"].SS = D.Ban.ToString();
            D["X_Version"].SS = D.Version.ToString();

        }

        /// <summary>
        /// 平成27年決算を令和１年決算に変換する
        /// </summary>
        /// <param name="D"></param>
        /// <param name="IsKurikoshi_"></param>
        private static void ConvertH27ToR1(DataManager D,bool IsKurikoshi_) {

            // Enum.GetName yields the member names of H and R; these strings are what the era
            // fields K01000_T_1_1_60/61 and K01000_T_2_1_60/61 receive, while the X_..era fields
            // are compared as numbers.
            string KazeiKikanFrom_Kyu_ = Enum.GetName(typeof(Hand.Fendevio.FendevioCommon2.CommonUtility.GengoShort),(int)FendevioCommon2.CommonUtility.GengoShort.H);
            string KazeiKikanFrom_Hi_Re_ = Enum.GetName(typeof(Hand.Fendevio.FendevioCommon2.CommonUtility.GengoShort),(int)FendevioCommon2.CommonUtility.GengoShort.R);

            // MAXOFYYY keeps the end year as read, before the rewrite below; later tests use it
            // while X_KAZEIKIKANTOyy already holds the shifted year, e.g. an end of H31/6/30
            // leaves MAXOFYYY at 31 but the field at 1.
            int MAXOFYYY = D["X_KAZEIKIKANTOyy"].I;
            //課税期間開始日の元号
            if (D["X_KAZEIKIKANFROMera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                 31 > D["X_KAZEIKIKANFROMyy"].C && D["X_KAZEIKIKANFROMyy"].C > 15 ||
                 (D["X_KAZEIKIKANFROMera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                 D["X_KAZEIKIKANFROMyy"].C == 31 && D["X_KAZEIKIKANFROMmm"].C <= 3) ||
                 (D["X_KAZEIKIKANFROMera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                 D["X_KAZEIKIKANFROMyy"].C == 31 && D["X_KAZEIKIKANFROMmm"].C == 4 && D["X_KAZEIKIKANFROMdd"].C <= 30)) {

                // The start era stays H when the era is H and the year is 16 to 30, or the year is
                // 31 and the month is 1 to 3, or it is month 4 up to day 30; e.g. H31/4/30 keeps
                // H, H31/5/1 gets R, and any other era value gets R.
                D["K01000_T_1_1_60"].SS = KazeiKikanFrom_Kyu_;
            } else {
                D["K01000_T_1_1_60"].SS = KazeiKikanFrom_Hi_Re_;
            }

            //平成31年5月以降は令和の年に変換する
            decimal convYear_ = D["X_KAZEIKIKANFROMyy"].C;
            // A year of 31 from month 5 on, or any year of 32 or more, loses 30: 31/5 gives 1 and
            // 33 gives 3; other years are written back unchanged.
            if (convYear_ == 31 && D["X_KAZEIKIKANFROMmm"].C >= 5 || convYear_ >= 32) {
                D["X_KAZEIKIKANFROMyy"].SS = (convYear_ - 30).ToString();
            } else {
                D["X_KAZEIKIKANFROMyy"].SS = (convYear_).ToString();
            }

            if (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                 31 > MAXOFYYY && MAXOFYYY > 15 ||
                 (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                 MAXOFYYY == 31 && D["X_KAZEIKIKANTOmm"].C <= 3) ||
                 (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                 MAXOFYYY == 31 && D["X_KAZEIKIKANTOmm"].C == 4 && D["X_KAZEIKIKANTOdd"].C <= 30)) {

                // The end-date era follows the same rule as the start date, read through MAXOFYYY.
                D["K01000_T_1_1_61"].SS = KazeiKikanFrom_Kyu_;
            } else {
                D["K01000_T_1_1_61"].SS = KazeiKikanFrom_Hi_Re_;
            }

            convYear_ = D["X_KAZEIKIKANTOyy"].C;
            // The end year is shifted the same way; from here on only MAXOFYYY holds the unshifted
            // end year.
            if (convYear_ == 31 && D["X_KAZEIKIKANTOmm"].C >= 5 || convYear_ >= 32) {
                D["X_KAZEIKIKANTOyy"].SS = (convYear_ - 30).ToString();
            } else {
                D["X_KAZEIKIKANTOyy"].SS = (convYear_).ToString();
            }

            if (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                 31 > MAXOFYYY && MAXOFYYY > 15 ||
                 (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                 MAXOFYYY == 31 && D["X_KAZEIKIKANTOmm"].C <= 3) ||
                 (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                 MAXOFYYY == 31 && D["X_KAZEIKIKANTOmm"].C == 4 && D["X_KAZEIKIKANTOdd"].C <= 29)) {

                // Era of the next period's start, which is the day after the end: the same test as
                // the end-date era but with the April limit at day 29, so an end of H31/4/29 gives
                // H and H31/4/30, whose next day is month 5, gives R.
                D["K01000_T_2_1_60"].SS = KazeiKikanFrom_Kyu_;
            } else {
                D["K01000_T_2_1_60"].SS = KazeiKikanFrom_Hi_Re_;
            }

            //後の処理が楽になるように、年月日の「年」だけ先に変換しておく
            if(D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                 MAXOFYYY == 31 && D["X_KAZEIKIKANTOmm"].C == 4 && D["X_KAZEIKIKANTOdd"].C == 30) {
                // Year of the next period's start: an end of H31/4/30 is still 31 here and becomes
                // 31 − 30 = 1; an end on 12/31 adds one, e.g. 1 gives 2; otherwise the end year is
                // kept.
                D["K01000_T_2_1_1"].SS = (D["X_KAZEIKIKANTOyy"].I - 30).ToString();
            } else if (D["X_KAZEIKIKANTOmm"].C == 12 && D["X_KAZEIKIKANTOdd"].C == 31) {
                D["K01000_T_2_1_1"].SS = (D["X_KAZEIKIKANTOyy"].I + 1).ToString();
            } else {
                D["K01000_T_2_1_1"].SS = D["X_KAZEIKIKANTOyy"].I.ToString();
            }

            //後の処理が楽になるように、年月日の「月」だけ先に変換しておく
            decimal EndDayOfKazeiKikanTo_ = CalculateK01000.CalcEndDay(D["X_KAZEIKIKANTOyy"].C,D["X_KAZEIKIKANTOmm"].C,D["K01000_T_1_1_61"].S);

            decimal convMonth_;
            // CalcEndDay gets the shifted end year, the end month and the end-era name; a match
            // means the period ends on the month's last day, so the next period starts in the next
            // month, with 12 wrapping to 1 (the year was already bumped above).
            if (D["X_KAZEIKIKANTOdd"].C == EndDayOfKazeiKikanTo_) {
                //末日の場合は翌月にする
                convMonth_ = D["X_KAZEIKIKANTOmm"].C + 1;
                if (convMonth_ > 12) {
                    convMonth_ = 1;
                }
                D["K01000_T_2_1_2"].SS = (convMonth_).ToString();
            } else {
                D["K01000_T_2_1_2"].SS = D["X_KAZEIKIKANTOmm"].S;
            }

            //末日の場合は、1にして翌月にする必要あり
            if (D["X_KAZEIKIKANTOdd"].C == EndDayOfKazeiKikanTo_) {
                // The start day is 1 after a month's last day, otherwise the end day plus one,
                // e.g. an end on 6/15 gives 6/16.
                D["K01000_T_2_1_3"].SS = "1";
            } else {
                D["K01000_T_2_1_3"].SS = (D["X_KAZEIKIKANTOdd"].C + 1).ToString();
            }

            // Era of the next period's end (T_2_1_61). In carry-over mode with K01000_T_1_1_31 at
            // 0, monthly (一月ごと) periods keep H for ends up to H31/3/31 and quarterly (三月ごと) ones
            // up to H31/1/31; otherwise H is kept for ends from H16 to H29, or H30 up to 4/30, and
            // R is used after that.
            if (IsKurikoshi_) {
                if (D["K01000_T_1_1_31"].C == 0 && D["K01000_T_1_1_32"].S == "一月ごと" &&
                      (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                      31 > MAXOFYYY && MAXOFYYY > 15 ||
                      (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                      MAXOFYYY == 31 && D["X_KAZEIKIKANTOmm"].C <= 2) ||
                      (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                      MAXOFYYY == 31 && D["X_KAZEIKIKANTOmm"].C == 3 && D["X_KAZEIKIKANTOdd"].C <= 31)) ||
                    D["K01000_T_1_1_31"].C == 0 && D["K01000_T_1_1_32"].S == "三月ごと" &&
                      (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                      31 > MAXOFYYY && MAXOFYYY > 15 ||
                      (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                      MAXOFYYY == 31 && D["X_KAZEIKIKANTOmm"].C == 1 && D["X_KAZEIKIKANTOdd"].C <= 31))) {

                    D["K01000_T_2_1_61"].SS = KazeiKikanFrom_Kyu_;
                } else if (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                    30 > MAXOFYYY && MAXOFYYY > 15 ||
                    (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                    MAXOFYYY == 30 && D["X_KAZEIKIKANTOmm"].C <= 3) ||
                    (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                    MAXOFYYY == 30 && D["X_KAZEIKIKANTOmm"].C == 4 && D["X_KAZEIKIKANTOdd"].C <= 30)) {

                    D["K01000_T_2_1_61"].SS = KazeiKikanFrom_Kyu_;
                } else {
                    D["K01000_T_2_1_61"].SS = KazeiKikanFrom_Hi_Re_;
                }
            } else {
                if (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                    30 > MAXOFYYY && MAXOFYYY > 15 ||
                    (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                    MAXOFYYY == 30 && D["X_KAZEIKIKANTOmm"].C <= 3) ||
                    (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                    MAXOFYYY == 30 && D["X_KAZEIKIKANTOmm"].C == 4 && D["X_KAZEIKIKANTOdd"].C <= 30)) {

                    D["K01000_T_2_1_61"].SS = KazeiKikanFrom_Kyu_;
                } else {
                    D["K01000_T_2_1_61"].SS = KazeiKikanFrom_Hi_Re_;
                }
            }

            //後の処理が楽になるように、年月日の「年」だけ先に変換しておく
            if (IsKurikoshi_) {
                // Year of the next period's end (T_2_1_4). With K01000_T_1_1_31 at 1 it is the end
                // year plus one, or the end year minus 29 for ends from H30 month 5 to H31/4/30,
                // e.g. H30/12/31 gives 30 − 29 = 1.
                if (D["K01000_T_1_1_31"].C == 1) {
                    if (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                        (MAXOFYYY == 30 && D["X_KAZEIKIKANTOmm"].C >= 5 ||
                        (MAXOFYYY == 31 && D["X_KAZEIKIKANTOmm"].C <= 3) ||
                        (MAXOFYYY == 31 && D["X_KAZEIKIKANTOmm"].C == 4 && D["X_KAZEIKIKANTOdd"].C <= 30))) {
                        D["K01000_T_2_1_4"].SS = (D["X_KAZEIKIKANTOyy"].I - 29).ToString();
                    } else {
                        D["K01000_T_2_1_4"].SS = (D["X_KAZEIKIKANTOyy"].I + 1).ToString();
                    }
                } else if (D["K01000_T_1_1_32"].S == "一月ごと") {
                    // Monthly: an end in H31/4 up to day 30 gives the unshifted year minus 30; a
                    // next start in December after day 1 rolls into the following year; otherwise
                    // the next start year is reused.
                    if (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H && MAXOFYYY == 31 && D["X_KAZEIKIKANTOmm"].C == 4 && D["X_KAZEIKIKANTOdd"].C <= 30) {
                        D["K01000_T_2_1_4"].SS = (D["X_KAZEIKIKANTOyy"].I - 30).ToString();
                    } else if (D["K01000_T_2_1_2"].C == 12 && D["K01000_T_2_1_3"].C > 1) {
                        D["K01000_T_2_1_4"].SS = (D["K01000_T_2_1_1"].C + 1).ToString();
                    } else {
                        D["K01000_T_2_1_4"].SS = D["K01000_T_2_1_1"].S;
                    }
                } else {
                    // Quarterly: an H31 end in months 2 to 4 gives the unshifted year minus 30;
                    // otherwise the end lands 2 months after a start on day 1, or 3 after any
                    // other start day, and passing month 12 adds a year, e.g. a start on 11/1
                    // gives 11 + 2 = 13 > 12, so year + 1.
                    if (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H && MAXOFYYY == 31 && D["X_KAZEIKIKANTOmm"].C >= 2 && D["X_KAZEIKIKANTOmm"].C <= 4) {
                        D["K01000_T_2_1_4"].SS = (D["X_KAZEIKIKANTOyy"].I - 30).ToString();
                    } else if (D["K01000_T_2_1_3"].C == 1) {
                        if ((D["K01000_T_2_1_2"].C + 2) > 12) {
                            D["K01000_T_2_1_4"].SS = (D["K01000_T_2_1_1"].C + 1).ToString();
                        } else {
                            D["K01000_T_2_1_4"].SS = D["K01000_T_2_1_1"].S;
                        }
                    } else {
                        if ((D["K01000_T_2_1_2"].C + 3) > 12) {
                            D["K01000_T_2_1_4"].SS = (D["K01000_T_2_1_1"].C + 1).ToString();
                        } else {
                            D["K01000_T_2_1_4"].SS = D["K01000_T_2_1_1"].S;
                        }
                    }
                }
            } else {
                // Outside carry-over, the year follows the same rule as the K01000_T_1_1_31 = 1
                // case.
                if (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H &&
                    MAXOFYYY == 30 && D["X_KAZEIKIKANTOmm"].C >= 5 ||
                    (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H && MAXOFYYY == 31 && D["X_KAZEIKIKANTOmm"].C <= 3) ||
                    (D["X_KAZEIKIKANTOera"].C == (decimal)FendevioCommon2.CommonUtility.GengoShort.H && MAXOFYYY == 31 && D["X_KAZEIKIKANTOmm"].C == 4 && D["X_KAZEIKIKANTOdd"].C <= 30)) {
                    D["K01000_T_2_1_4"].SS = (D["X_KAZEIKIKANTOyy"].I - 29).ToString();
                } else {
                    D["K01000_T_2_1_4"].SS = (D["X_KAZEIKIKANTOyy"].I + 1).ToString();
                }
            }

            //後の処理が楽になるように、年月日の「月」の変換を行う
            decimal convMonth2_,convMonth3_,createMonth1_,createMonth2_;
            // Month of the next period's end (T_2_1_5): the current end month when K01000_T_1_1_31
            // is 1 or outside carry-over. Monthly adds 1 after a start day above 1, with 13
            // becoming 1. Quarterly adds 3 after a start day above 1, or 2 after day 1, minus 12
            // past December, e.g. a start on 11/15 gives 14 − 12 = 2.
            if (IsKurikoshi_) {
                if (D["K01000_T_1_1_31"].C == 1) {
                    D["K01000_T_2_1_5"].SS = D["X_KAZEIKIKANTOmm"].S;
                } else if (D["K01000_T_1_1_32"].S == "一月ごと") {
                    if (D["K01000_T_2_1_3"].C > 1) {
                        convMonth2_ = D["K01000_T_2_1_2"].C + 1;
                        if (convMonth2_ > 12) {
                            convMonth2_ = 1;
                        }
                        D["K01000_T_2_1_5"].SS = (convMonth2_).ToString();

                    } else {
                        D["K01000_T_2_1_5"].SS = D["K01000_T_2_1_2"].S;
                    }
                } else {
                    if (D["K01000_T_2_1_3"].C > 1) {
                        createMonth1_ = D["K01000_T_2_1_2"].C + 3;
                        if (createMonth1_ > 12) {
                            createMonth1_ = createMonth1_ - 12;
                        }
                        D["K01000_T_2_1_5"].SS = (createMonth1_).ToString();
                    } else {
                        createMonth2_ = D["K01000_T_2_1_2"].C + 2;
                        if (createMonth2_ > 12) {
                            createMonth2_ = createMonth2_ - 12;
                        }
                        D["K01000_T_2_1_5"].SS = (createMonth2_).ToString();
                    }
                }
            } else {
                D["K01000_T_2_1_5"].SS = D["X_KAZEIKIKANTOmm"].S;
            }

            // The last day of the next end month, computed from the year, month and era just
            // written.
            decimal EndDayOfKazeiKikanFrom_ = CalculateK01000.CalcEndDay(
                D["K01000_T_2_1_4"].C,
                D["K01000_T_2_1_5"].C,
                 D["K01000_T_2_1_61"].S);

            //開始日が1日の場合は、該当月の末日にする
            if (D["K01000_T_2_1_3"].C == 1) {
                // A next period starting on day 1 ends on the month's last day; otherwise it ends
                // on the start day minus one, capped at that last day, e.g. a quarterly start on
                // 11/30 ends in month 2 on day 29, or on 28 when CalcEndDay returns 28.
                D["K01000_T_2_1_6"].SS = (EndDayOfKazeiKikanFrom_).ToString();
            } else {
                convMonth3_ = D["K01000_T_2_1_3"].C - 1;
                //該当日が無い際は、該当月の末日にする
                if (convMonth3_ > EndDayOfKazeiKikanFrom_) {
                    convMonth3_ = EndDayOfKazeiKikanFrom_;
                }
                D["K01000_T_2_1_6"].SS = (convMonth3_).ToString();
            }
        }

        /// <summary>
        /// 27年決算から令和１年決算に対応した項目を削除する
        /// </summary>
        /// <param name="D"></param>
        private static void DeleteH27ToR1(DataManager D) {
            // Called from MatchingVersion for edition "2015" files only, before the newer defaults
            // are written.
            D.DeleteField("K01000_T_1_1_40");
            D.DeleteField("X_KEIRISEKININSHA");
            D.DeleteField("K01000_T_1_1_37");
            D.DeleteField("K01000_T_1_1_38");

            D.DeleteField("S01000_T_7_1_2");
            D.DeleteField("S02000_T_4_4_1");
            D.DeleteField("S02000_T_7_1_2");
            D.DeleteField("S02000_T_7_1_8");
            D.DeleteField("T13000_T_5_1_1");
            D.DeleteField("T14000_T_5_1_1");
            D.DeleteField("T22000_T_5_1_1");
            D.DeleteField("T23000_T_5_1_1");
            D.DeleteField("T24000_T_1_1_23");
            D.DeleteField("T24000_T_5_1_1");
            D.DeleteField("T25000_T_5_1_1");
            D.DeleteField("T26002_T_5_1_1");
            D.DeleteField("T26003_T_5_1_1");
            D.DeleteField("T34000_T_5_1_1");
            D.DeleteField("KZKIHO_T_1_1_11");
        }
    }

    /// <summary>
    /// 修正本申告→修正計画への変換を行う
    /// </summary>
    public static class ConvertSyusei {
        /// <summary>
        /// Each formula cell is made an input cell first and then given the value its formula
        /// produced, so the figure stays the same but the user can now edit it.
        /// </summary>
        public static void Execute(DataManager D) {
            try {
                //式の欄を入力欄に変更する
                D["S01000_T_1_1_13"].A = FieldAttribute.InputItem;
                D["S01000_T_2_1_8"].A = FieldAttribute.InputItem;
                D["S02000_T_1_1_13"].A = FieldAttribute.InputItem;
                D["S02000_T_2_1_8"].A = FieldAttribute.InputItem;
                D["S31000_T_1_1_13"].A = FieldAttribute.InputItem;
                D["S31000_T_1_1_24"].A = FieldAttribute.InputItem;
                D["S33000_T_1_1_13"].A = FieldAttribute.InputItem;
                D["S33000_T_1_1_24"].A = FieldAttribute.InputItem;

                //式で入っていた値を再入力させる
                D["S01000_T_1_1_13"].SS = Convert.ToString(D["S01000_T_1_1_11"].C - D["S01000_T_1_1_12"].C - D["S01000_T_1_1_8"].C);
                // Every value here follows one pattern: row 13 is field 11 minus 12 minus 8, row 8
                // is field 6 minus 7 minus 3, and row 24 is field 22 minus 23 minus 19, e.g. 1000
                // − 200 − 300 = 500.
                D["S01000_T_2_1_8"].SS =
                    Convert.ToString(D["S01000_T_2_1_6"].C - D["S01000_T_2_1_7"].C - D["S01000_T_2_1_3"].C);
                D["S31000_T_1_1_13"].SS =
                    Convert.ToString(D["S31000_T_1_1_11"].C - D["S31000_T_1_1_12"].C - D["S31000_T_1_1_8"].C);
                D["S31000_T_1_1_24"].SS =
                    Convert.ToString(D["S31000_T_1_1_22"].C - D["S31000_T_1_1_23"].C - D["S31000_T_1_1_19"].C);
                D["S02000_T_1_1_13"].SS =
                    Convert.ToString(D["S02000_T_1_1_11"].C - D["S02000_T_1_1_12"].C - D["S02000_T_1_1_8"].C);
                D["S02000_T_2_1_8"].SS =
                    Convert.ToString(D["S02000_T_2_1_6"].C - D["S02000_T_2_1_7"].C - D["S02000_T_2_1_3"].C);
                D["S33000_T_1_1_13"].SS =
                    Convert.ToString(D["S33000_T_1_1_11"].C - D["S33000_T_1_1_12"].C - D["S33000_T_1_1_8"].C);
                D["S33000_T_1_1_24"].SS =
                    Convert.ToString(D["S33000_T_1_1_22"].C - D["S33000_T_1_1_23"].C - D["S33000_T_1_1_19"].C);

                // Category code 0 becomes 2 (Shusei) and 1 becomes 3 (Yoteishusei), with
                // X_SHINKOKUKBNkubunCD set to match; any other value leaves both fields unchanged.
                if (D["K01000_T_1_1_14"].S == "0") {
                    D["K01000_T_1_1_14"].SS = "2";
                    D["X_SHINKOKUKBNkubunCD"].SS = Convert.ToString((int)ShinkokuKubunCD.Shusei);
                } else if (D["K01000_T_1_1_14"].S == "1") {
                    D["K01000_T_1_1_14"].SS = "3";
                    D["X_SHINKOKUKBNkubunCD"].SS = Convert.ToString((int)ShinkokuKubunCD.Yoteishusei);
                }

                //不要な欄を削除する
                D.DeleteField("X_TEISYUTSUDAYyy");
                D.DeleteField("X_TEISYUTSUDAYmm");
                D.DeleteField("X_TEISYUTSUDAYdd");
                D.DeleteField("KZDAIR_T_1_1_2");
                D.DeleteField("KZDAIR_T_1_1_3");
                D.DeleteField("KZDAIR_T_1_1_4");
                D.DeleteField("KZTMP1_T_1_1_135");
                D.DeleteField("KZTMP1_T_1_1_36");
                D.DeleteField("KZTMP1_T_1_1_37");
                D.DeleteField("KZTMP1_T_1_1_38");
                D.DeleteField("KZTMP2_T_1_1_135");
                D.DeleteField("KZTMP2_T_1_1_36");
                D.DeleteField("KZTMP2_T_1_1_37");
                D.DeleteField("KZTMP2_T_1_1_38");

            } catch (Exception e) {
                // Any failure in this method reaches the caller as one LambdaException naming
                // ConvertSyusei, with the original exception as its inner exception.
                throw new FendevioCommon2.LambdaException("データ変換エラー <ConvertSyusei>",e);
            }
        }
    }
}
