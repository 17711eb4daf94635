/*
 * Drives the main window of a consumption-tax filing program: it turns toolbar clicks into dialogs
 * and print runs, and opens per-form table windows as MDI children. Clicks enter
 * ultraToolbarsManager1_ToolClick after the base handler has run. TyouhyouShow and
 * ShowKihonJohoTable funnel into MakeMdiChild, which reuses an open window or builds one and
 * passes it to SettingMdi for wiring and display. Every dialog and table shares the same
 * _dataManager. Commands that change data or sign-in state end by rebuilding the MYNUM menu
 * through SetMenuList and MenuEnableSet. The two schema fields are read only by the DCHECK case;
 * when the bulk-check object is null, an error message is shown instead of the check dialog.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using Hand.Fendevio.Shohi31.Properties;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.MyNumberAPIBase;
using Hand.Fendevio.MyNumberAPIController;
using Hand.Fendevio.Lambda.Controls;

using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.DenshiMaster2;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// 消費22メインフォーム
    /// </summary>
    public partial class FormMain : Hand.Fendevio.Lambda.FormMainBase
    {
        // SchemaCheck関連
        /// <summary>スキーマ</summary>
        private SchemaClass camelSchemaClass;
        /// <summary>スキーマチェック</summary>
        private SchemaIkkatsuCheck camelSchemaIkkatsuCheck;

        /// <summary>
        /// メニユー編集（継承先から呼出し用）
        /// </summary>
        /// <param name="Kubun_">区分</param>
        /// <param name="Enabled_">活性化</param>
        public void LoadMenuEx(TypeKubun Kubun_, bool Enabled_ = false)
        {
            // BeginUpdate on both the toolbar and the tree holds back redraw while several menu
            // entries change. The finally block runs EndUpdate even if a menu helper throws, so
            // neither control is left frozen.
            Toolbars.BeginUpdate();
            TreeTyohyo.BeginUpdate();
            try
            {
                // Only SINKOKU and MYNUM do anything here; any other Kubun_ passes straight
                // through to EndUpdate. Enabled_ is ignored for SINKOKU.
                switch (Kubun_)
                {
                    // The SINKOKU entries are cleared with the same key and caption that
                    // SetMenuList then uses to rebuild them, so the rebuilt list replaces the old
                    // entries rather than adding to them.
                    case TypeKubun.SINKOKU:
                        // 追加メニューだけクリア
                        MenuClear("SINKOKU", "申告書");
                        SetMenuList("SINKOKU", "申告書");
                        break;

                    // One flag drives the enablement of the マイナンバー group and both the visibility
                    // and enablement of its status entry. MenuEnableSet then recomputes overall
                    // enablement. With the default Enabled_ of false, the status entry is hidden
                    // and the group is disabled.
                    case TypeKubun.MYNUM:
                        MenuEnableSetSub("マイナンバー", Enabled_);
                        MenuVisibleSet("マイナンバー状態", Enabled_);
                        MenuEnableSetSub("マイナンバー状態", Enabled_);
                        MenuEnableSet();
                        break;

                }
            }
            finally
            {
                Toolbars.EndUpdate();
                TreeTyohyo.EndUpdate();
            }
        }

        
        /// <summary>
        /// MDI子画面作成（継承先から呼出し用）
        /// </summary>
        public void MakeMdiChildEx(string ID_, string kubun_, string text_)
        {
            // Public pass-through to the protected MakeMdiChild. An already-open window with the
            // same id and kubun is activated rather than duplicated, exactly as in a direct call.
            MakeMdiChild(ID_, kubun_, text_);
        }

        /// <summary>
        /// 各メニュークリック
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The wait cursor is set before any dispatch. The outer finally restores the default
            // cursor even when a case returns early (the print guard, a refused close, a failed
            // first My Number input) or throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                // 継承元の処理
                base.ultraToolbarsManager1_ToolClick(sender, e);

                // The base handler has already run for every key, and this switch adds only the
                // program-specific behaviour. Keys with no case here do nothing more. Matching is
                // exact on the tool key, including full-width characters such as ＤＢ.
                switch (e.Tool.Key)
                {
                    #region  新規作成

                    // 新規作成
                    case "新規作成":
                        // The basic-information window opened depends on the filing code checked
                        // in ShowKihonJohoTable. The MYNUM menu is then rebuilt for the new data.
                        ShowKihonJohoTable();
                        SetMenuList("MYNUM", "マイナンバー");
                        break;
                    #endregion

                    #region  開く

                    // 開く
                    case "開く":
                       // When data is already loaded, DataCloseProcSub must return true before
                       // anything else is opened. If it returns false, the command ends without
                       // creating the dialogs.
                       if (_dataManager.IsDataAlive && !DataCloseProcSub()) return;
                        using (FormOpen f = new FormOpen())
                        using (DialogPropertyEdit d = new DialogPropertyEdit())
                        {
                            // Both dialogs are disposed by the using blocks whatever the outcome.
                            // The basic-information table is shown only when FormOpenShowProc
                            // reports success.
                            if (FormOpenShowProc(f, "データを開く", "02", d))
                            {
                                ShowKihonJohoTable();
                            }
                        }
                        break;

                    #endregion

                    #region バックアップ
                    // バックアップ
                    case "バックアップ":
                        // Backup
                        using (FormBackup formBackup = new FormBackup(_dataManager, messageManagerLambda, true))
                        using (FormSearch formSearch = new FormSearch())
                        using (FormBackupLog backupLog = new FormBackupLog())
                        {
                            // The backup form gets its search and log forms assigned before it is
                            // shown, and all three are disposed together. The constructor flag
                            // true selects backup; the リストア case passes false and is otherwise
                            // wired the same way.
                            formBackup.SearchForm = formSearch;
                            formBackup.BackupLogForm = backupLog;
                            FormBackUpShowProc(formBackup, "バックアップ");
                        }
                        break;
                    #endregion

                    #region リストア
                    // リストア
                    case "リストア":
                        // レストア
                        using (FormBackup formBackup = new FormBackup(_dataManager, messageManagerLambda, false))
                        using (FormSearch formSearch = new FormSearch())
                        using (FormBackupLog backupLog = new FormBackupLog())
                        {
                            // Same wiring as the backup case. Only the constructor flag (false)
                            // and the title passed to FormBackUpShowProc differ.
                            formBackup.SearchForm = formSearch;
                            formBackup.BackupLogForm = backupLog;
                            FormBackUpShowProc(formBackup, "リストア");
                        }
                        break;
                    #endregion

                    #region  削除

                    // 削除
                    case "削除":
                        using (FormDelete f = new FormDelete())
                        using (DialogPropertyEdit d = new DialogPropertyEdit())
                        {
                            // Delete and status change share DeleteStatusFormShowProc and differ
                            // only in the form instance they pass in.
                            DeleteStatusFormShowProc(f, d);
                        }
                        break;

                    #endregion

                    #region ステータス変更

                    // ステータス変更
                    case "ステータス変更":
                        using (FormStatusEdit f = new FormStatusEdit())
                        using (DialogPropertyEdit d = new DialogPropertyEdit())
                        {
                            DeleteStatusFormShowProc(f, d);
                        }
                        break;
                    #endregion

                    #region 税理士基本情報一括変更

                    // 税理士基本情報一括変更
                    case "税理士基本情報一括変更":
                        using (FormSearch fs = new FormSearch())
                        {
                            // The search form is disposed after ZeirishiIkkatuProc returns.
                            // UtilityShohi.DataListSetting is handed through to the shared
                            // bulk-change routine.
                            ZeirishiIkkatuProc(fs, UtilityShohi.DataListSetting);
                        }
                        break;

                    #endregion

                    #region  繰越

                    // 繰越
                    case "データ繰越B":
                        using (FormKurikoshi fk = new FormKurikoshi())
                        using (DialogPropertyEdit d = new DialogPropertyEdit())
                        {
                            // Carry-forward, amended-return and scheduled-return creation all go
                            // through FormKurikoshiShowProc. Each varies only the form, the
                            // ConvertMain member, the title and the code string ("04-1", "04-3",
                            // "04-4").
                            FormKurikoshiShowProc(fk, ConvertMain.Kurikoshi, "データ繰越", "04-1", d);
                        }
                        break;
                    #endregion

                    #region   修正申告データ作成

                    // 修正申告データ作成
                    case "修正申告データ作成":
                        using (FormSyusei fs = new FormSyusei())
                        using (DialogPropertyEdit d = new DialogPropertyEdit())
                        {
                            // Same routine as carry-forward, with ConvertMain.Syusei and code
                            // "04-3".
                            FormKurikoshiShowProc(fs, ConvertMain.Syusei, "修正申告データ作成", "04-3", d);
                        }
                        break;
                    #endregion

                    #region  予定納税データ作成

                    // 予定納税データ作成
                    case "予定申告データ作成B":
                        using (FormYotei fy = new FormYotei())
                        using (DialogPropertyEdit d = new DialogPropertyEdit())
                        {
                            // Same routine again, with ConvertMain.Yotei and code "04-4".
                            FormKurikoshiShowProc(fy, ConvertMain.Yotei, "予定申告データ作成", "04-4", d);
                        }
                        break;

                    #endregion

                    #region  印刷

                    // 白紙印刷
                    // OCR印刷
                    // 印刷プレビュー
                    case "白紙印刷":
                    case "OCR印刷":
                    case "印刷プレビュー":
                        // PrintShohi.IsActived is a static re-entry guard: a second print click
                        // while one is running returns at once and leaves the flag alone. The flag
                        // is set before the try, so the finally clears it only for the run that
                        // set it.
                        if (PrintShohi.IsActived) return;
                        PrintShohi.IsActived = true;

                        try
                        {
                            // 印刷
                            PrintShohi ps = new PrintShohi(_dataManager);
                            // MenuType is reset to none before printing. The finally rebuilds the
                            // menu afterwards.
                            MenuType = menuType.none;
                            switch (e.Tool.Key)
                            {
                                case "白紙印刷":
                                    ps.Hakushi(this);
                                    break;
                                case "OCR印刷":
                                    ps.OCR(this);
                                    break;
                                case "印刷プレビュー":
                                    // The form id is recovered from the active child's Name, which
                                    // SettingMdi builds as id_kubun. For example, "KZKIHO_SINKOKU"
                                    // splits to "KZKIHO", which is passed to Preview together with
                                    // -1.
                                    string[] strD = ActiveMdiChild.Name.Split('_');
                                    ps.Preview(strD[0], -1, this);
                                    break;
                            }

                        }
                        finally
                        {
                            // Clearing the flag in finally keeps a failed print from blocking
                            // every later print. The MYNUM menu list and enablement are then
                            // rebuilt.
                            PrintShohi.IsActived = false;
                            SetMenuList("MYNUM", "マイナンバー");
                            MenuEnableSet();
                        }

                        break;
                    #endregion

                    #region　設定

                    // 設定
                    case "設定":
                        using (FormOptionSetting f = new FormOptionSetting())
                        {
                            // The options form is disposed when OptionFormShowProc returns.
                            OptionFormShowProc(f);
                        }
                        break;
                    #endregion

                    #region  印字設定

                    // 印字設定
                    case "印字設定":
                        {
                            string strFR = string.Empty;
                            // The id comes from the active child's name, as in preview. ReID may
                            // write a replacement id into strFR. When strFR stays empty the
                            // original prefix is kept, otherwise it is overwritten; for example
                            // "T01000_SINKOKU" yields "T01000" unless ReID supplies another id.
                            string[] strD = ActiveMdiChild.Name.Split('_');
                            PrintShohi.ReID(strD[0], ref strFR, _dataManager);
                            if (strFR == string.Empty)
                            {
                            }
                            else
                            {
                                strD[0] = strFR;
                            }
                            FormPrintSettingKobetu formPrintSettingKobetu = new FormPrintSettingKobetu(strD[0], _dataManager);
                            // The settings dialog is shown modally and disposed explicitly once it
                            // closes.
                            formPrintSettingKobetu.ShowDialog();
                            formPrintSettingKobetu.Dispose();
                        }
                        break;
                    #endregion

                    #region システム情報

                    // RowData表示
                    case "RowDataMonitor":
                        // The type test also fails for null, so the debug viewer opens only over a
                        // FormMDIBase child.
                        if (ActiveMdiChild != null && ActiveMdiChild is FormMDIBase)
                        {
                            using (var frd = new RowDebugForm((Lambda.FormMDIBase)ActiveMdiChild)) frd.ShowDialog();
                        }
                        break;

                    // ＤＢデータ作成
                    case "ＤＢデータ作成":
                        // After the debug data form closes, RedrawMDIChildren refreshes the open
                        // windows so they show the newly written data.
                        using (var fd = new DebugDataCreateForm(_dataManager)) fd.ShowDialog();
                        RedrawMDIChildren();
                        break;

                    // バージョン情報
                    case "バージョン情報":
                        using (var fv = new FormVersionInfo(_dataManager))
                        {
                            // The license manager is assigned before ShowDialog so the version
                            // form can display license details.
                            fv.LicenseDataManager = licenseDataManager;
                            fv.ShowDialog();
                        }
                        break;

                    case "SystemInfo":
                        // Builds comma-separated name,value lines: program and library versions,
                        // the OS and runtime versions, processors, primary screen size and this
                        // window's DPI. Blank lines separate the groups.
                        string sSystemInfo = "Shohi31.exe," + FormVersionInfo.ProgramVersion + Environment.NewLine;
                        sSystemInfo = sSystemInfo + "Lambda.dll," + FormVersionInfo.LambdaDLLVersion + Environment.NewLine;
                        sSystemInfo += "Print.dll," + FormVersionInfo.PrintDLLVersion + Environment.NewLine;
                        sSystemInfo += "FendevioCommon.dll," + FormVersionInfo.FendevioCommonDLLVersion + Environment.NewLine;
                        sSystemInfo += Environment.NewLine;
                        sSystemInfo += "Windows," + Environment.OSVersion.VersionString + Environment.NewLine;
                        sSystemInfo += ".Net Framework," + Environment.Version.ToString() + Environment.NewLine;
                        sSystemInfo += Environment.NewLine;
                        ManagementClass mc = new ManagementClass("Win32_Processor");
                        // WMI is queried for Win32_Processor instances.
                        ManagementObjectCollection moc = mc.GetInstances();
                        // Each processor instance adds a Name line and a MaxClockSpeed line, so a
                        // machine reporting two processors adds four lines.
                        foreach (ManagementObject mo in moc)
                        {
                            sSystemInfo += "Processor Name," + mo["Name"].ToString() + Environment.NewLine;
                            sSystemInfo += "Processor ClockSpeed," + mo["MaxClockSpeed"].ToString() + Environment.NewLine;
                        }
                        sSystemInfo += Environment.NewLine;
                        sSystemInfo += "Resolution," + Screen.PrimaryScreen.Bounds.Width.ToString() + "×" + Screen.PrimaryScreen.Bounds.Height.ToString() + Environment.NewLine;
                        // The DPI line is last and has no trailing newline. DpiX is taken from a
                        // Graphics object created on this form's handle.
                        sSystemInfo += "DPI," + Graphics.FromHwnd(this.Handle).DpiX.ToString();
                        // The clipboard copy replaces each newline with "&br;" so the whole report
                        // fits on one line; for example "A,1\r\nB,2" becomes "A,1&br;B,2". The
                        // message box shows the original multi-line text.
                        string sSystemInfoT = sSystemInfo.Replace(Environment.NewLine, "&br;");
                        Clipboard.SetText(sSystemInfoT);
                        MessageManager.SimpleMessageShow("システム情報", "システム情報", sSystemInfo);
                        break;

                    #endregion

                    #region ヘルプ

                    // ヘルプ
                    case "目次":
                        {
                            // The PDF help opens at page 0.
                            int iPage = 0;
                            ShowHelp.ShowPDFHelp(iPage);
                        }
                        break;
                    #endregion
                }
            }
            finally
            {
                // Runs after every branch, including the early returns above.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 帳票ショー
        /// </summary>
        public override void TyouhyouShow(string Key_, string Text_)
        {
            // Only keys containing one of the five category markers open a window; others are
            // ignored. For example, "K01000_KIHON" splits into id "K01000" and kubun "KIHON".
            // Segments after the second are not used.
            if (Key_.IndexOf("_KIHON") >= 0 || Key_.IndexOf("_SINKOKU") >= 0 || Key_.IndexOf("_TODOKE") >= 0 || Key_.IndexOf("_DENSHI") >= 0 || Key_.IndexOf("_MYNUM") >= 0)
            {
                string[] strD = Key_.Split('_');
                MakeMdiChild(strD[0], strD[1], Text_);
            }
        }

        /// <summary>
        /// 基本情報テーブルを表示します。
        /// </summary>
        protected override void ShowKihonJohoTable()
        {
            // A filing code of 27 selects the KYOTEI basic-information table, and any other value
            // selects K01000. Both use kubun KIHON, so SettingMdi gives them the same icon and the
            // same editing-cell handling.
            if (_dataManager["X_SHINKOKUKBNkubunCD"].I != 27)
            {
                MakeMdiChild("K01000", "KIHON", "基本情報");

            }
            else
            {
                MakeMdiChild("KYOTEI", "KIHON", "基本情報");

            }
        }

        /// <summary>
        /// MDI子画面作成
        /// </summary>
        protected override void MakeMdiChild(string id_, string kubun_, string text_)
        {
            // mdi stays null for ids with no case, for the command-style ids (e-Tax check, My
            // Number) and when DSOUFU is refused. In those cases SettingMdi is never called.
            FormMDIBase mdi = null;

            // A window's identity is its name id_kubun. If one with that name already exists it is
            // activated instead, so at most one window per id and kubun pair exists.
            if (IsMdiChildExistence(id_ + "_" + kubun_) == false)
            {
                // Each table case constructs its form bound to the shared _dataManager, so edits
                // in any window act on the same loaded data.
                switch (id_)
                {
                    #region  基本

                    case "K01000":

                        mdi = new Hand.Fendevio.Shohi31.Table_K01000(_dataManager);

                        break;

                    case "KYOTEI":

                        mdi = new Hand.Fendevio.Shohi31.Table_KYOTEI(_dataManager);

                        break;

                    #endregion

                    #region  課税申告

                    case "KZKIHO":    // 課税計算書

                        // KZKIHO is the only table here that also gets messageManagerLambda
                        // assigned after construction.
                        mdi = new Hand.Fendevio.Shohi31.Table_KZKIHO(_dataManager);
                        ((Table_KZKIHO)mdi).MessageManagerLambda = messageManagerLambda;

                        break;

                    case "KZDAIS":    // 課税計算書（代数）

                        mdi = new Hand.Fendevio.Shohi31.Table_KZDAIS(_dataManager);

                        break;

                    case "KZTMP1":    // 課税計算書(付表)

                        mdi = new Hand.Fendevio.Shohi31.Table_KZTMP1(_dataManager);

                        break;

                    case "KZTMP2":    // 課税計算書（代数付表）

                        mdi = new Hand.Fendevio.Shohi31.Table_KZTMP2(_dataManager);

                        break;
                    #endregion

                    #region  届出書特例

                    case "S01000":    // 届出書特例

                        mdi = new Hand.Fendevio.Shohi31.Table_S01000(_dataManager);

                        break;

                    case "S31000":    // 届出特例参付10-1

                        mdi = new Hand.Fendevio.Shohi31.Table_S31000(_dataManager);

                        break;

                    case "S01500":    // 届出書事前確認

                        mdi = new Hand.Fendevio.Shohi31.Table_S01500(_dataManager);

                        break;

                    case "S02000":    // 届出書事前確認取扱届出

                        mdi = new Hand.Fendevio.Shohi31.Table_S02000(_dataManager);

                        break;

                    case "S33000":    // 届出特例参付11-1

                        mdi = new Hand.Fendevio.Shohi31.Table_S33000(_dataManager);

                        break;

                    case "S32000":    // 届出特例参付11-2

                        mdi = new Hand.Fendevio.Shohi31.Table_S32000(_dataManager);

                        break;
                    case "S03000":    // 資産の貸付け

                        mdi = new Hand.Fendevio.Shohi31.Table_S03000(_dataManager);

                        break;
                    #endregion

                    #region  一般課税

                    
                    // 一般課税（昭和63）
                    case "H01000":
                        // The general-taxation tables follow the same pattern: construct with the
                        // data manager and break so SettingMdi shows them.
                        mdi = new Table_H01000(_dataManager);
                        break;
                    // 一般課税付表３－１（昭和63）
                    case "H02000":
                        mdi = new Table_H02000(_dataManager);
                        break;
                    // 明細書（昭和63）
                    case "H02200":
                        mdi = new Table_H02200(_dataManager);
                        break;
                    // 一般課税付表４－１（平成元年１２月以前）
                    case "H01100":
                        mdi = new Table_H01100(_dataManager);
                        break;
                    // 一般課税付表４－２（平成元年１２月以前）
                    case "H01200":
                        mdi = new Table_H01200(_dataManager);
                        break;
                    // 一般課税固定資産の仕入の明細書（平成元年以前）
                    case "H02100":
                        mdi = new Table_H02100(_dataManager);
                        break;
                    // 一般課税の課税標準額に対する消費税額の計算の特例　特例明細書１４
                    case "H02222":
                        mdi = new Table_H02222(_dataManager);
                        break;

                    // 一般課税（平成元年分）
                    case "H04000":
                        mdi = new Table_H04000(_dataManager);
                        break;

                    case "H05001":
                        mdi = new Table_H05001(_dataManager);
                        break;

                    case "H05201":
                        mdi = new Table_H05201(_dataManager);
                        break;

                    case "H04100":
                        mdi = new Table_H04100(_dataManager);
                        break;

                    case "H04200":
                        mdi = new Table_H04200(_dataManager);
                        break;

                    case "H05100":
                        mdi = new Table_H05100(_dataManager);
                        break;

                    case "H05222":
                        mdi = new Table_H05222(_dataManager);
                        break;

                    case "H06000":
                        mdi = new Table_H06000(_dataManager);
                        break;

#endregion

                    #region  みなし課税

                    #region 平成元年３月まで
                    // 第１種・第２種事業用
                    case "M01000":
                        // The deemed-taxation cases are grouped by period only through the
                        // regions. Each id still maps to exactly one table class.
                        mdi = new Table_M01000(_dataManager);
                        break;
                    // 第１種・第２種事業用明細書
                    case "M01001":
                        mdi = new Table_M01001(_dataManager);
                        break;
                    // 第３種事業用
                    case "M02000":
                        mdi = new Table_M02000(_dataManager);
                        break;
                    // 第３種事業用明細書
                    case "M02001":
                        mdi = new Table_M02001(_dataManager);
                        break;
                    // 第４種事業用
                    case "M03000":
                        mdi = new Table_M03000(_dataManager);
                        break;
                    // 第４種事業用明細書
                    case "M03001":
                        mdi = new Table_M03001(_dataManager);
                        break;
                    // みなし仕入れの明細書
                    case "M00381":
                        mdi = new Table_M00381(_dataManager);
                        break;
                    // みなし仕入れの明細書
                    case "M00382":
                        mdi = new Table_M00382(_dataManager);
                        break;
                    // みなし課税固定資産
                    case "M00391":
                        mdi = new Table_M00391(_dataManager);
                        break;

                    #endregion

                    #region 平成元年０４月

                    // 平成元年４月　第１種・第２種事業用
                    case "M04001":
                        mdi = new Table_M04001(_dataManager);
                        break;

                    #endregion

                    #region 平成元年１２月まで

                    // 平成元年12月　第１種・第２種事業用
                    case "M05001":
                        mdi = new Table_M05001(_dataManager);
                        break;


                    #endregion

                    #region 昭和６３年

                    // 昭和63年　第１種事業用
                    case "M06000":
                        mdi = new Table_M06000(_dataManager);
                        break;

                    // 昭和63年　第２種事業用
                    case "M07000":
                        mdi = new Table_M07000(_dataManager);
                        break;

                    // 昭和63年　第３種事業用
                    case "M08000":
                        mdi = new Table_M08000(_dataManager);
                        break;

                    // 昭和63年　第４種事業用
                    case "M09000":
                        mdi = new Table_M09000(_dataManager);
                        break;

                    #endregion

                    #region  平成2年
                    // 平成２年　第１種事業用（１回目）
                    case "M10000":
                        mdi = new Table_M10000(_dataManager);
                        break;

                    // 平成２年　第１種事業用（２回目）
                    case "M10001":
                        mdi = new Table_M10001(_dataManager);
                        break;

                    // 平成２年　第２種事業用
                    case "M11000":
                        mdi = new Table_M11000(_dataManager);
                        break;

                    // 平成２年　第３種事業用
                    case "M12000":
                        mdi = new Table_M12000(_dataManager);
                        break;

                    // 平成２年　第３種事業用（課セLあり）
                    case "M13000":
                        mdi = new Table_M13000(_dataManager);
                        break;

                    // 平成２年　第４種事業用
                    case "M14000":
                        mdi = new Table_M14000(_dataManager);
                        break;

                    // 平成２年　第４種事業用（課セLあり）
                    case "M16000":
                        mdi = new Table_M16000(_dataManager);
                        break;

                    #endregion

                    #region  平成3年
                    // 平成３年　第１種事業用
                    case "M21000":
                        mdi = new Table_M21000(_dataManager);
                        break;

                    // 平成３年　第２種事業用
                    case "M22000":
                        mdi = new Table_M22000(_dataManager);
                        break;

                    // 平成３年　第３種事業用
                    case "M23000":
                        mdi = new Table_M23000(_dataManager);
                        break;

                    // 平成３年　第４種事業用
                    case "M24000":
                        mdi = new Table_M24000(_dataManager);
                        break;

                    // 平成３年　第４種事業用（課セLあり）
                    case "M25000":
                        mdi = new Table_M25000(_dataManager);
                        break;

                    #endregion

                    #endregion

                    #region 輸出売上割合

                        
                    // 輸出売上割合編集
                    case "T01000":
                        // Export and taxable-sales ratio tables, plus special-case schedules, all
                        // follow the same construct-and-break pattern.
                        mdi = new Table_T01000(_dataManager);
                        break;

                    // 輸出売上割合明細書_昭和
                    case "T02000":
                        mdi = new Table_T02000(_dataManager);
                        break;

                    // 輸出売上割合明細書_平成
                    case "T03000":
                        mdi = new Table_T03000(_dataManager);
                        break;

                    // 輸出売上割合明細書_平成（小売用）
                    case "T03002":
                        mdi = new Table_T03002(_dataManager);
                        break;

                    // 輸出売上割合計算書_平成
                    case "T04000":
                        mdi = new Table_T04000(_dataManager);
                        break;

                    // 輸出売上割合計算書_平成（小売用）
                    case "T05000":
                        mdi = new Table_T05000(_dataManager);
                        break;

                    // 輸出売上割合明細書_平成2年
                    case "T06000":
                        mdi = new Table_T06000(_dataManager);
                        break;

                    // 輸出売上割合明細書_平成2年
                    case "T07000":
                        mdi = new Table_T07000(_dataManager);
                        break;

                    // 課税売上割合明細書_平成2年
                    case "T08000":
                        mdi = new Table_T08000(_dataManager);
                        break;
                    // 課税売上割合明細書_平成3年12月以前_経過取引期間が1年以下
                    case "T10200":
                        mdi = new Table_T10200(_dataManager);
                        break;
                    // 課税売上割合明細書_平成3年12月以前_経過取引期間が1年を超えて2年以下
                    case "T10300":
                        mdi = new Table_T10300(_dataManager);
                        break;
                    // 輸出売上割合計算書_平成3年12月以前_経過取引期間が1年を超えて2年以下
                    case "T11000":
                        mdi = new Table_T11000(_dataManager);
                        break;

                    // 輸出売上割合計算書_昭和（別表）
                    case "T12000":
                        mdi = new Table_T12000(_dataManager);
                        break;

                    // 輸出売上割合計算書_昭和（別表）用小売
                    case "T13000":
                        mdi = new Table_T13000(_dataManager);
                        break;

                    // 別表１（300億超の輸出売上割合）
                    case "T14000":
                        mdi = new Table_T14000(_dataManager);
                        break;
                    // 少額特例　用
                    case "T22000":
                        mdi = new Table_T22000(_dataManager);
                        break;

                    // 福祉特例　用
                    case "T23000":
                        mdi = new Table_T23000(_dataManager);
                        break;

                    // 海外取引特例　用
                    case "T24000":
                        mdi = new Table_T24000(_dataManager);
                        break;

                    // 課税期間短縮　用
                    case "T25000":
                        mdi = new Table_T25000(_dataManager);
                        break;

                    // 課税売上割合明細書 用（平成元年４月以降）
                    case "T26002":
                        mdi = new Table_T26002(_dataManager);
                        break;

                    // 課税売上割合計算書 用（平成元年４月以降）
                    case "T26003":
                        mdi = new Table_T26003(_dataManager);
                        break;

                    // 適格請求特例
                    case "T29000":
                        mdi = new Table_T29000(_dataManager);
                        break;
                    // 適格輸出特例
                    case "T30000":
                        mdi = new Table_T30000(_dataManager);
                        break;
                    // 用途区分不要の３０％特例（平成元年４月～）
                    case "T31000":
                        mdi = new Table_T31000(_dataManager);
                        break;
                    // 用途区分不要の３０％特例（昭和元年４月～）
                    case "T31002":
                        mdi = new Table_T31002(_dataManager);
                        break;
                    // 極めて短い課税期間
                    case "T32000":
                        mdi = new Table_T32000(_dataManager);
                        break;
                    // 簡易課税（２事業以上）
                    case "T33000":
                        mdi = new Table_T33000(_dataManager);
                        break;
                    // 輸入品に対する課税標準額に係る消費税額の課税標準（別表3-5）
                    case "T34000":
                        mdi = new Table_T34000(_dataManager);
                        break;


                    #endregion

                    #region  印刷

                    case "DKIHON":    // 印刷（基本情報）

                        // Constructed like the other tables; its kubun comes from the caller.
                        mdi = new Hand.Fendevio.Shohi31.Table_DKIHON(_dataManager);
                        break;

                    case "DSOUFU":    // 送付書印刷
                        // When K01000_T_1_1_28 holds 1, the cover letter window is refused.
                        // Message SHOHI003 is shown and the method returns before any window is
                        // created. SettingMdi reads the same field (as a decimal) to decide
                        // basic-information cell handling.
                        if (_dataManager["K01000_T_1_1_28"].I == 1)
                        {
                            messageManagerKobetu.MessageShow("SHOHI003");
                            return;
                        }

                        mdi = new Hand.Fendevio.Shohi31.Table_DSOUFU(_dataManager);

                        break;

                    #endregion

                    #region　e-Tax

                    case "DCHECK":    // e-Tax確認

                        // A null bulk-check object means the schema check cannot run, so message
                        // M126 is shown with schemaCheckLoadErrorMessage inserted. Otherwise a
                        // modal check dialog is built from both schema fields and the data
                        // manager. No MDI window is created either way.
                        if (camelSchemaIkkatsuCheck == null)
                        {
                            messageManagerLambda.MessageShow("M126", new string[] { schemaCheckLoadErrorMessage });
                        }
                        else
                        {
                            using (FormSchemaCheck fsc = new FormSchemaCheck(camelSchemaClass, _dataManager, camelSchemaIkkatsuCheck))
                            {
                                // The dialog is configured before ShowDialog: the group box is
                                // hidden, a note about allowed characters pointing to the e-Tax
                                // site is added, and resizing is enabled.
                                fsc.IsgroupBoxVisible = false;
                                fsc.IsReMessageNote = "利用可能文字は下記ホームページをご参照ください。" + System.Environment.NewLine
                                    + "　e-Tax(国税)ホームページ・・・・http://www.e-tax.nta.go.jp/";
                                fsc.IsSizeChange = true;
                                fsc.ShowDialog();
                            }
                        }
                        break;


                    #endregion

                    #region マイナンバー

                    // マイナンバー
                    case "MPASSI":  // mynumberpasswordin
                        // The My Number cases create no window. Each sets MenuType where needed,
                        // performs its action and rebuilds the menu. Sign-in uses the share menu
                        // type.
                        MenuType = menuType.share;
                        SignInCloud();
                        // メニューリストセット
                        SetMenuList("MYNUM", "マイナンバー");
                        MenuEnableSet();
                        break;

                    case "MNUMIN":  // mynumberin
                        MenuType = menuType.local;
                        // When X_DataID is empty and X_Cloud is 9, MyNumberInputFirst must succeed
                        // first; if it returns false, the method returns without rebuilding the
                        // menu.
                        if (_dataManager["X_DataID"].S == "" && _dataManager["X_Cloud"].I == 9)
                        {
                            if (!MyNumberInputFirst())
                            {
                                return;
                            }
                        }
                        // X_Cloud is read again after the first-input step, so a value it changed
                        // is honoured here. 0 runs local input, 1 runs cloud input, and any other
                        // value only refreshes the menu.
                        if (_dataManager["X_Cloud"].I == 0)
                        {
                            MyNumberInputLocal();
                        }
                        else if (_dataManager["X_Cloud"].I == 1)
                        {
                            // クラウド版を最後に選択しているときの入力
                            MyNumberInputCloud();
                        }
                        // メニューリストセット
                        SetMenuList("MYNUM", "マイナンバー");
                        MenuEnableSet();
                        break;

                    case "MPASSC":  // mynumberpasswordchange
                        // Password change rebuilds the menu list but, unlike the neighbouring
                        // cases, does not call MenuEnableSet.
                        ChangePassword();
                        SetMenuList("MYNUM", "マイナンバー");
                        break;

                    case "MNUMSE":  // mynumberst
                        // Changing the storage destination sets the cloud menu type before the
                        // change dialog runs.
                        MenuType = menuType.cloud;
                        MyNumberDestinationChange();
                        // メニューリストセット
                        SetMenuList("MYNUM", "マイナンバー");
                        MenuEnableSet();
                        break;

                    case "MPASSO":  // mynumberpasswordout
                        // Sign-out leaves MenuType as it was and only refreshes the menu
                        // afterwards.
                        SignOut();
                        // メニューリストセット
                        SetMenuList("MYNUM", "マイナンバー");
                        MenuEnableSet();
                        break;

                    #endregion

                    #region 親展メモ

                    case "MEMO00":  // BOX00

                        // The memo table comes from the shared Lambda library rather than this
                        // program's table classes.
                        mdi = new Hand.Fendevio.Lambda.Table_MEMO(_dataManager);
                        break;

                    #endregion

                }

                // Only a newly constructed form reaches SettingMdi. Refused or unknown ids end
                // here silently.
                if (mdi != null)
                {
                    SettingMdi(mdi, id_, kubun_, text_);
                }
            }
            else
            {
                // Brings the existing window with the same id_kubun name to the front instead of
                // creating another.
                ActivateMdi(id_ + "_" + kubun_);
            }
        }

        /// <summary>
        /// メイン画面子項目設定
        /// </summary>
        private void SettingMdi(FormMDIBase mdi, string id_, string kubun_, string text_)
        {
            // Layout stays suspended for the whole setup and is resumed just before Activate, so
            // property and dock changes do not trigger repeated layout passes.
            mdi.SuspendLayout();
            // 画面のscroll負荷緩和
            try
            {
                // At DPIs other than 96, the tab controls of KZTMP1 and KZTMP2 are undocked during
                // setup and docked to Fill again at the end, to ease the scroll load. Any
                // exception from the DPI lookup or the cast is ignored so setup continues.
                if (ControlsManager.GetInstance().DPI != 96f)
                {
                    switch (id_)
                    {
                        case "KZTMP1":

                            ((Table_KZTMP1)mdi).tabControl1.Dock = DockStyle.None;

                            break;
                        case "KZTMP2":

                            ((Table_KZTMP2)mdi).tabControl1.Dock = DockStyle.None;

                            break;
                    }

                }
            }
            catch
            {
            }
            // 画面のscroll負荷緩和
            mdi.ControlScroll();

            // The name id_kubun is the key used by IsMdiChildExistence and ActivateMdi. Print
            // preview and print settings split it back on '_', so an id containing '_' would break
            // those lookups.
            mdi.Name = id_ + "_" + kubun_;
            mdi.Text = text_;
            // Setting MdiParent before Show opens the window inside the main form. The individual
            // message manager is attached for the child's own messages.
            mdi.MdiParent = this;
            mdi.MessageMan = messageManagerKobetu;

            // デリゲート追加
            mdi.ChangeOverWriteState += new FormMDIBase.InvokeChangeState(ChangeOverWeiteState);

            // Together with the other subscriptions, this relays the child's overwrite, combo
            // selection, row and cell editing, save and page state changes to handlers on this
            // form, which can then update menus and status.
            mdi.ChangeSelectComboBox += new FormMDIBase.InvokeChangeState(ChangeSelectComboBox);

            mdi.ChangeRowEditState += new FormMDIBase.InvokeChangeRowsEditState(ChangeRowEditState);

            mdi.ChangeCellEditState += new FormMDIBase.InvokeChangeCellEditState(ChangeCellEditState);

            mdi.ChangeSaveState += new FormMDIBase.InvokeChangeSaveState(ChangeSaveState);

            mdi.ChangePageState += new FormMDIBase.InvokeChangePageState(ChangePageState);

            // Icons are chosen by kubun. Other kubun values, such as MYNUM or an empty string,
            // keep the form's default icon.
            if (kubun_ == "KIHON")
            {
                mdi.Icon = Resources.Kihon;
            }
            else if (kubun_ == "SINKOKU")
            {
                mdi.Icon = Resources.Shinkoku;
            }
            else if (kubun_ == "TODOKE")
            {
                mdi.Icon = Resources.Todokede;
            }
            else if (kubun_ == "DENSHI")
            {
                mdi.Icon = Resources.Denshi;
            }

            mdi.Show();

            // The color index from configuration and the shared context menu are applied after
            // Show, once the window is on screen.
            mdi.CalcColor = configManager.Setting.ColorIndex;
            mdi.SetContextMenuStrip(contextMenuStrip1);

            // For basic-information windows whose K01000_T_1_1_28 equals 1, the cell bound to
            // K01000_T_1_1_42 is found in the row and passed to the matching table's static
            // EditingCellInfo with "1". The loop stops at the first match. If no cell has that
            // field, nothing changes.
            if (kubun_ == "KIHON" && mdi.D["K01000_T_1_1_28"].C == 1m)
            {
                switch (id_)
                {
                    case "K01000":              // 基本情報

                        foreach (Lambda.Controls.Cell cell in mdi.Row.Cells)
                        {
                            if (cell.FieldName == "K01000_T_1_1_42")
                            {
                                Table_K01000.EditingCellInfo(cell, "1");
                                break;
                            }
                        }
                        break;
                    case "KYOTEI":              // 基本情報

                        foreach (Lambda.Controls.Cell cell in mdi.Row.Cells)
                        {
                            if (cell.FieldName == "K01000_T_1_1_42")
                            {
                                Table_KYOTEI.EditingCellInfo(cell, "1");
                                break;
                            }
                        }
                        break;
                }
            }
            // 画面のscroll負荷緩和
            try
            {
                // Mirrors the undocking above: at non-96 DPI, both tab controls are docked back to
                // Fill, and exceptions are ignored here too.
                if (ControlsManager.GetInstance().DPI != 96f)
                {
                    switch (id_)
                    {
                        case "KZTMP1":

                            ((Table_KZTMP1)mdi).tabControl1.Dock = DockStyle.Fill;

                            break;
                        case "KZTMP2":

                            ((Table_KZTMP2)mdi).tabControl1.Dock = DockStyle.Fill;

                            break;
                    }

                }
            }
            catch
            {
            }
            // 画面のscroll負荷緩和
            mdi.ResumeLayout();
            // Activate runs after ResumeLayout, so the window gets focus only once its layout is
            // complete.
            mdi.Activate();
        }
    }
}
