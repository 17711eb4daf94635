/*
 * Configures a print dialog derived from HandPrintHakushiDialog. On Load it titles and sets up the
 * tab grids, and for returns that are not yotei it splits each return row into a 【カラー】 row and a
 * 【白黒】 row. On Shown it sets whether the 電子申告 tab is visible, selects the 申告書 tab, and loads the
 * injiSettei1 panel under a settings ID chosen from the correction and taxation flags in
 * DataManager. IsID decides from DataManager flags whether a form ID applies, and LoadPrintClass
 * builds print classes through PrintShohi. IsYotei is set in Load and read later by Shown,
 * SaveInjiSettei and the close handler, so Load must run before them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Print dialog that adds form filtering, the 印字設定 tab and settings persistence on top of
    /// HandPrintHakushiDialog.
    /// </summary>
    public class PrintHakushiDialog : HandPrintHakushiDialog
    {
        /// <summary>
        /// Settings ID picked in PrintHakushiDialog_Shown ("S01000", "S02000", "S31000" or
        /// "S33000") and passed to injiSettei1.LoadSettings; it stays null until Shown runs.
        /// </summary>
        private String ID;
        /// <summary>
        /// Set in PrintHakushiDialog_Load from the X_SHINKOKUKBNkubunCD code; it decides whether
        /// the return grid is split and is passed on whenever settings are loaded or saved.
        /// </summary>
        private bool IsYotei = false;  // 申告書のタイプが予定か
        /// <summary>
        /// Designer component container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// Panel on the 印字設定 tab that loads and saves print-layout settings against DataManager.
        /// </summary>
        private InjiSettei injiSettei1;

        /// <summary>
        /// Builds the designer controls first, then copies the PRINTDATADLL value from PrintShohi.
        /// </summary>
        public PrintHakushiDialog()
            : base()
        {
            this.InitializeComponent();
            // Assigned after InitializeComponent so the base dialog has this value once the form
            // starts loading.
            PRINTDATADLL = PrintShohi.PRINTDATADLL;
        }

        /// <summary>
        /// Load handler that sets up the list-tab grids in place and flags yotei returns; it runs
        /// before PrintHakushiDialog_Shown, which relies on IsYotei.
        /// </summary>
        private void PrintHakushiDialog_Load(object sender, EventArgs e)
        {
            // 印刷タブページの初期化
            this.tabPage1.Tab.Text = "税理士情報";
            // SetHandGridView fills the grid for the named section; the grid code below assumes at
            // least four columns, with index 3 used as an untitled column.
            SetHandGridView(handDataGridView1, "基本情報");
            this.handDataGridView1.Columns[3].HeaderText = string.Empty;

            this.tabPage2.Tab.Text = "申告書";
            SetHandGridView(handDataGridView2, "申告書");
            this.handDataGridView2.Columns[3].HeaderText = string.Empty;
            // Halves column 1 before it is hidden, because its text is merged into column 2 just
            // below.
            this.handDataGridView2.Columns[1].Width = this.handDataGridView2.Columns[1].Width / 2;
            // 帳票名表示
            foreach (System.Windows.Forms.DataGridViewRow row in this.handDataGridView2.Rows)
            {
                // Rows with an empty column 1 keep their column 2 text as it is. Otherwise, for
                // example, "A" and "B" become "A  B".
                if (row.Cells[1].Value != null)
                {
                    // Both parts are trimmed and joined with two spaces, so the hidden column's
                    // text still shows in the name column.
                    row.Cells[2].Value = row.Cells[1].Value.ToString().Trim() + "  " + row.Cells[2].Value.ToString().Trim();
                }
            }
            this.handDataGridView2.Columns[1].Visible = false;

            this.tabPage3.Tab.Text = "届出書";
            SetHandGridView(handDataGridView3, "届出書");
            this.handDataGridView3.Columns[3].HeaderText = string.Empty;
            // Fixed width for column 1 of the 届出書 grid, unlike the halved width on the 申告書 grid.
            this.handDataGridView3.Columns[1].Width = 100;

            this.tabPage6.Tab.Text = "電子申告";
            SetHandGridView(handDataGridView6, "電子申告");
            // The color/monochrome checkbox column is hidden on the 電子申告 grid only.
            this.handDataGridView6.Columns[1].Visible = false; // カラー・白黒チェックボックスを非表示
            this.handDataGridView6.Columns[3].HeaderText = string.Empty;

            // 様式名は未表示
            this.handDataGridView2.Columns[0].Visible = false;
            // Code 27 is the same value IsID tests in its yotei branch, so the grid split and the
            // form filtering depend on one value.
            IsYotei = DataManager["X_SHINKOKUKBNkubunCD"].C == 27;
            if (!IsYotei)
            {
                // 通常申告書の場合1行追加
                SetHandGridViewSub(handDataGridView2);
            }
            
            // Tooltips follow the user setting from ConfigManager, read once at load.
            this.ultraToolTipManagerBase.Enabled = ConfigManager.GetInstance().Setting.IsTooltipShow;
        }

        /// <summary>
        /// Splits the first return row of grid_ into a color row and a monochrome row, and does the
        /// same for the next row when T_1_1_39 or T_4_1_4 is 1. InsertCopies places a copy of row 0
        /// at index 1, so the original second row moves to index 2. That is why the second pair
        /// uses rows 2 and 3. Rows[2] is read on every pass, so the grid needs at least two rows
        /// before the call.
        /// </summary>
        private void SetHandGridViewSub(HandDataGridView grid_)
        {
            // Column 5 is hidden, and row 0's cell in it is disabled and hidden before the copy is
            // made.
            grid_.Columns[5].Visible = false;
            ((DataGridViewDisableCheckBoxCell)grid_.Rows[0].Cells[5]).EnabledCell = false;
            ((DataGridViewDisableCheckBoxCell)grid_.Rows[0].Cells[5]).VisibleCell = false;
            // Row 0 becomes the color row and the new row 1 the monochrome row; the row after them
            // is now at index 2.
            grid_.Rows.InsertCopies(0, 1, 1);
            // With either flag at 1, the row now at index 2 gets the same treatment, and its copy
            // lands at index 3.
            if (DataManager["K01000_T_1_1_39"].I == 1 || DataManager["K01000_T_4_1_4"].I == 1) // 令和2年改正 or 修正
            {
                ((DataGridViewDisableCheckBoxCell)grid_.Rows[2].Cells[5]).EnabledCell = false;
                ((DataGridViewDisableCheckBoxCell)grid_.Rows[2].Cells[5]).VisibleCell = false;
                grid_.Rows.InsertCopies(2, 3, 1);
            }
            // Walks every column and copies only plain text cells into the new rows. Checkbox and
            // other cell types keep whatever the inserted row starts with.
            for (int iIndex = 0; iIndex < grid_.Rows[0].Cells.Count; iIndex++)
            {
                if (grid_.Rows[0].Cells[iIndex].GetType() == typeof(DataGridViewTextBoxCell)) // 文字情報のみ
                {
                    grid_.Rows[1].Cells[iIndex].Value = grid_.Rows[0].Cells[iIndex].Value;
                    // Only the column whose trimmed header is 帳票名 gets a suffix. For example, a
                    // name N becomes "N  【カラー】" on row 0 and "N  【白黒】" on row 1.
                    if (grid_.Columns[iIndex].HeaderText.Trim().Equals("帳票名"))
                    {
                        grid_.Rows[0].Cells[iIndex].Value += "  【カラー】";
                        grid_.Rows[1].Cells[iIndex].Value += "  【白黒】";
                    }
                }
                // Row 2 is type-checked on every pass, but its values are copied into row 3 only
                // when row 3 was inserted under the same flag test.
                if (grid_.Rows[2].Cells[iIndex].GetType() == typeof(DataGridViewTextBoxCell)) // 文字情報のみ
                {
                    if (DataManager["K01000_T_1_1_39"].I == 1 || DataManager["K01000_T_4_1_4"].I == 1) // 令和2年改正 or 修正
                    {
                        grid_.Rows[3].Cells[iIndex].Value = grid_.Rows[2].Cells[iIndex].Value;
                        if (grid_.Columns[iIndex].HeaderText.Trim().Equals("帳票名"))
                        {
                            grid_.Rows[2].Cells[iIndex].Value += "  【カラー】";
                            grid_.Rows[3].Cells[iIndex].Value += "  【白黒】";
                        }
                    }
                }
                // Column 0 is hidden, and each inserted monochrome row has its column 0 value set
                // to false.
                if (iIndex == 0)
                {
                    grid_.Rows[1].Cells[iIndex].Value = false;
                    grid_.Columns[iIndex].Visible = false;
                    if (DataManager["K01000_T_1_1_39"].I == 1 || DataManager["K01000_T_4_1_4"].I == 1) // 令和2年改正 or 修正
                    {
                        grid_.Rows[3].Cells[iIndex].Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after Load, so IsYotei is already set when the settings are loaded here.
        /// </summary>
        private void PrintHakushiDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                // Layout of the tab list is suspended while tab visibility and selection change;
                // the finally block resumes layout on the form.
                this.tabPrintList.SuspendLayout();
                foreach (Infragistics.Win.UltraWinTabControl.UltraTab tab in this.tabPrintList.Tabs)
                {
                    // Only tabPage6 is changed; the loop stops once it is found.
                    if (tab == tabPage6.Tab)
                    {
                        // The 電子申告 tab is visible only when Table_K01000.IsHojin returns true for
                        // the current data.
                        tab.Visible = Table_K01000.IsHojin(DataManager);
                        break;
                    }
                }

                // The dialog opens on the 申告書 tab.
                this.tabPrintList.SelectedTab = tabPage2.Tab;

                // The ID is picked from two flags. For example, T_4_1_4 = 1 with IsIppanKazei true
                // gives "S31000", while T_4_1_4 = 0 with IsIppanKazei false gives "S02000".
                if (DataManager["K01000_T_4_1_4"].I == 1)  // 修正
                {
                    ID = Table_K01000.IsIppanKazei(DataManager) ? "S31000" : "S33000";
                }
                else
                {
                    ID = Table_K01000.IsIppanKazei(DataManager) ? "S01000" : "S02000";
                }

                // Loads the panel's settings for the chosen ID; any exception from this block is
                // caught and ignored, so the dialog still opens.
                this.injiSettei1.LoadSettings(DataManager, ID, IsYotei);
            }
            catch { }
            finally
            {
                this.ResumeLayout();
            }
        }

        // 帳票設定ファイル制御
        protected override bool IsID(String ID_, String form_)
        {
            // IDs that contain an underscore skip both switches and return false at the end. Other
            // IDs are judged by the yotei code: the first switch applies when the code is not 27,
            // the else switch when it is 27.
            if (ID_.IndexOf('_') == -1)
            {
                // 中間申告か
                if (DataManager["X_SHINKOKUKBNkubunCD"].C != 27)
                {
                    // Each listed ID returns a test on the DataManager flags, and any ID not
                    // listed returns true. For example, "S01001" is true only when T_1_1_26,
                    // T_1_1_28 and T_4_1_4 are all 0. With T_4_1_4 = 1 it turns false, and
                    // "S31000" turns true instead.
                    switch (ID_)
                    {
                        // K01000 and KYOTEI are always excluded when the return is not yotei.
                        case "K01000":
                        case "KYOTEI":
                            return false;
                        case "S01001":
                            return DataManager["K01000_T_1_1_26"].I == 0
                                && DataManager["K01000_T_1_1_28"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 0; //個別通常予定申告書（青色）
                        case "S01002":
                            return DataManager["K01000_T_1_1_26"].I == 0
                                && DataManager["K01000_T_1_1_28"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;  //個別通常予定申告書（白色）
                        // S01500 needs T_1_1_39 = 1, the same flag SetHandGridViewSub uses to
                        // split the second return row.
                        case "S01500":
                            return DataManager["K01000_T_1_1_26"].I == 0
                                && DataManager["K01000_T_1_1_39"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;  // 転換用コード追加 20180402
                        case "S31000":
                            return DataManager["K01000_T_1_1_26"].I == 0
                                && DataManager["K01000_T_1_1_28"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 1; //個別通常予定申告書（青色）
                        case "S31001":
                            return DataManager["K01000_T_1_1_26"].I == 0
                                && DataManager["K01000_T_1_1_28"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 1;  //個別通常予定申告書（白色）
                        case "S02002":
                            return DataManager["K01000_T_1_1_26"].I == 1
                                && DataManager["K01000_T_1_1_28"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 0;  //個別通常予定申告書（白色）
                        case "S02003":
                            return DataManager["K01000_T_1_1_26"].I == 1
                                && DataManager["K01000_T_1_1_28"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;  //個別通常予定申告書（白色）
                        case "S33000":
                            return DataManager["K01000_T_1_1_26"].I == 1
                                && DataManager["K01000_T_1_1_28"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 1; //個別通常予定申告書（青色）
                        case "S33001":
                            return DataManager["K01000_T_1_1_26"].I == 1
                                && DataManager["K01000_T_1_1_28"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 1;  //個別通常予定申告書（白色）
                        // Unlike the S31/S33 cases, S32000 and S32001 do not test T_1_1_26, so
                        // they apply to both of its values.
                        case "S32000":
                            return DataManager["K01000_T_1_1_28"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 1; //修正通常予定申告書（青色）
                        case "S32001":
                            return DataManager["K01000_T_1_1_28"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 1; //修正通常予定申告書（白色）
                        case "H01001":
                            return DataManager["K01000_T_1_1_26"].I == 0
                                && DataManager["K01000_T_1_1_27"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "H02001":
                            return DataManager["K01000_T_1_1_26"].I == 0
                                && DataManager["K01000_T_1_1_27"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "H02201":
                            return DataManager["K01000_T_1_1_26"].I == 0
                                && DataManager["K01000_T_1_1_27"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "H01100":
                            return DataManager["K01000_T_1_1_26"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 1;
                        case "H01200":
                            return DataManager["K01000_T_1_1_26"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 1
                                && DataManager["K01000_T_1_1_27"].I == 0;
                        case "H02100":
                            return DataManager["K01000_T_1_1_26"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 1;
                        case "H02222":
                            return DataManager["K01000_T_1_1_26"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 1
                                && DataManager["K01000_T_1_1_27"].I == 0;
                        case "H04000":
                            return DataManager["K01000_T_1_1_26"].I == 1
                                && DataManager["K01000_T_1_1_27"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "H05001":
                            return DataManager["K01000_T_1_1_26"].I == 1
                                && DataManager["K01000_T_1_1_27"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "H05201":
                            return DataManager["K01000_T_1_1_26"].I == 1
                                && DataManager["K01000_T_1_1_27"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "H04100":
                            return DataManager["K01000_T_1_1_26"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 1;
                        case "H04200":
                            return DataManager["K01000_T_1_1_26"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 1
                                && DataManager["K01000_T_1_1_27"].I == 0;
                        case "H05100":
                            return DataManager["K01000_T_1_1_26"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 1;
                        case "H05222":
                            return DataManager["K01000_T_1_1_26"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 1
                                && DataManager["K01000_T_1_1_27"].I == 0;
                        // This group is decided by the T_4_1_1 to T_4_1_3 flags instead of
                        // T_1_1_26 and T_4_1_4.
                        case "M00381":
                            return DataManager["K01000_T_4_1_1"].I == 1
                                && DataManager["K01000_T_4_1_2"].I == 0;  // 修正コード変更 201702度
                        case "M00382":
                            return DataManager["K01000_T_4_1_1"].I == 1
                                && DataManager["K01000_T_4_1_2"].I == 1; // 修正コード変更 201702度
                        case "M00391":
                            return DataManager["K01000_T_4_1_3"].I == 1;  // 修正コード追加 201702度
                        case "M01000":
                        case "M02000":
                            return DataManager["K01000_T_1_1_26"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "M03000":
                            return DataManager["K01000_T_1_1_26"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "M01001":
                        case "M02001":
                            return DataManager["K01000_T_1_1_26"].I == 0
                                && DataManager["K01000_T_4_1_4"].I == 1;
                        case "M03001":
                            return DataManager["K01000_T_1_1_26"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 1;
                        case "M04001":
                            return DataManager["K01000_T_1_1_28"].I == 0;
                        case "M05001":
                            return DataManager["K01000_T_1_1_28"].I == 1;
                        // Pairs such as M06000 and M07000 differ only in T_1_1_27 (1 versus 0),
                        // and both also require T_1_1_29 = 1 and T_4_1_4 = 0.
                        case "M06000":
                            return DataManager["K01000_T_1_1_27"].I == 1
                                && DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "M07000":
                            return DataManager["K01000_T_1_1_27"].I == 0
                                && DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "M08000":
                            return DataManager["K01000_T_1_1_27"].I == 1
                                && DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "M09000":
                            return DataManager["K01000_T_1_1_27"].I == 0
                                && DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "M10000":
                            return DataManager["K01000_T_1_1_27"].I == 1
                                && DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "M10001":
                            return DataManager["K01000_T_1_1_27"].I == 0
                                && DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "M11000":
                            return DataManager["K01000_T_1_1_27"].I == 1
                                && DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "M12000":
                            return DataManager["K01000_T_1_1_27"].I == 0
                                && DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "M13000":
                            return DataManager["K01000_T_1_1_27"].I == 1
                                && DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "M14000":
                            return DataManager["K01000_T_1_1_27"].I == 0
                                && DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 0;
                        case "M21000":
                            return DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 1;
                        case "M22000":
                            return DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 1;
                        case "M23000":
                            return DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 1;
                        case "M24000":
                            return DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 1;
                        case "M25000":
                            return DataManager["K01000_T_1_1_29"].I == 1
                                && DataManager["K01000_T_4_1_4"].I == 1;
                        // These two IDs read T24000_T_1_1_71 instead of a K01000 flag, so exactly
                        // one of them is true when the value is 0 or 1.
                        case "T24003":  // 所得拡大税制の適用
                            return DataManager["T24000_T_1_1_71"].I == 1;
                        case "T24004":  // 所得拡大税制の不適用
                            return DataManager["T24000_T_1_1_71"].I == 0;
                        // These IDs are always excluded when the return is not yotei.
                        case "S03001":
                            return false;
                        case "M16000":
                            return false;
                        case "H05200_1": //誤存在ｺｰﾄﾞの削除。
                            return false;
                        case "H05200_2": //誤存在ｺｰﾄﾞの削除。
                            return false;
                        case "H05201_1": //誤存在ｺｰﾄﾞの削除。
                            return false;
                        case "H05201_2": //誤存在ｺｰﾄﾞの削除。
                            return false;
                    }
                    return true;
                }
                else
                {
                    // In the yotei case, every listed return, attachment and M-series form is
                    // excluded. M16000 is included, the T24 pair follows its flag, and any
                    // unlisted ID returns true.
                    switch (ID_)
                    {
                        case "K01000":
                        case "KYOTEI":
                        case "S01001":
                        case "S01002":
                        case "S01500":  // 転換用コード追加 20180402
                        case "S31000":
                        case "S31001":
                            return false;

                        case "S02000":
                        case "S02001":
                        case "S02002":
                        case "S02003":
                        case "S33000":
                        case "S33001":
                        case "S32000":
                        case "S32001":
                            return false;

                        case "H01000":
                        case "H01001":
                        case "H02000":
                        case "H02001":
                        case "H02200":
                        case "H02201":
                        case "H01100":
                        case "H01200":
                        case "H02100":
                        case "H02222":
                        case "H04000":
                        case "H05000":
                        case "H05200":
                        case "H05200_1":
                        case "H05200_2":
                        case "H05001":
                        case "H05201":
                        case "H05201_1":
                        case "H05201_2":
                        case "H04100":
                        case "H04200":
                        case "H05100":
                        case "H05222":
                            return false;

                        case "M00381":
                        case "M00382":
                        case "M00391":
                            return false;

                        case "M01000":
                        case "M02000":
                        case "M03000":
                        case "M01001":
                        case "M02001":
                        case "M03001":
                        case "M04001":
                        case "M05001":
                        case "M06000":
                        case "M07000":
                        case "M08000":
                        case "M09000":
                        case "M10000":
                        case "M10001":
                        case "M11000":
                        case "M12000":
                        case "M13000":
                        case "M14000":
                        case "M21000":
                        case "M22000":
                        case "M23000":
                        case "M24000":
                        case "M25000":
                            return false;

                        // M16000 is included only in the yotei case; the other branch returns
                        // false for it.
                        case "M16000":
                            return true;

                        case "T24003":  // 所得拡大税制の適用
                            return DataManager["T24000_T_1_1_71"].I == 1;
                        case "T24004":  // 所得拡大税制の不適用
                            return DataManager["T24000_T_1_1_71"].I == 0;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Saves the panel settings with the current IsYotei, the same call the close button makes.
        /// </summary>
        protected override void SaveInjiSettei()
        {
            this.injiSettei1.SaveSettings(DataManager, IsYotei);
        }

        // 印刷時の動作
        protected override int OnPrintOut()
        {
            // Printing is left entirely to the base dialog.
            return base.OnPrintOut();
        }

        // 印刷クラスのロード
        protected override PrintClass LoadPrintClass(String ID_)
        {
            // PrintShohi.Load builds the print class for the requested ID from the current
            // DataManager.
            return PrintShohi.Load(ID_, DataManager);
        }

        private void PrintHakushiDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 opens the same PDF help page as the help button.
            if (Keys.F1 == e.KeyCode)
            {
                ShowHelp.ShowPDFHelp(74);
            }
        }

        private void buttonHelp_Click_1(object sender, EventArgs e)
        {
            ShowHelp.ShowPDFHelp(74);
        }

        private void tabPrintList_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // The all-select button ends up enabled on every tab except the DENSHI tab, because
            // the last two statements decide its state.
            this.buttonAllSelect.Enabled = !(this.tabPrintList.SelectedTab.Index == (int)TAB.TODOKE);
            this.buttonAllSelect.Enabled = true;
            if (this.tabPrintList.SelectedTab == this.tabPrintList.Tabs[(int)TAB.DENSHI])
            {
                this.buttonAllSelect.Enabled = false;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing saves the panel settings with the current IsYotei, matching SaveInjiSettei.
            this.injiSettei1.SaveSettings(DataManager, IsYotei);
        }

        protected override void BeforeLoadFormSetting()
        {
            // The base setup runs first, then the size limits below are applied.
            base.BeforeLoadFormSetting();
            // まず最小サイズを直してもらってから通常サイズを追加する
            Utility.FormMinimumSizeChange(this, new Size(760, 660));
            // The normal size of 780×660 is set only after the minimum of 760×660, following the
            // existing note on order.
            Utility.FormSizeChange(this, new Size(780, 660));
            // At 96 DPI the labels stay where the designer put them; at other DPIs each moves
            // right by 3 scaled by DPI/96.
            if (ControlsManager.GetInstance().DPI != 96)
            {
                // At 192 DPI rate is 2, so each of the three labels moves 6 pixels right and keeps
                // its Y position.
                float rate = ControlsManager.GetInstance().DPI / 96;
                injiSettei1.injiSetteiShinkoku1.label6.Location = new Point(injiSettei1.injiSetteiShinkoku1.label6.Location.X + (int)(3 * rate), injiSettei1.injiSetteiShinkoku1.label6.Location.Y);
                injiSettei1.injiSetteiTodoke1.label2.Location = new Point(injiSettei1.injiSetteiTodoke1.label2.Location.X + (int)(3 * rate), injiSettei1.injiSetteiTodoke1.label2.Location.Y);
                injiSettei1.injiSetteiTodoke2.label2.Location = new Point(injiSettei1.injiSetteiTodoke2.label2.Location.X + (int)(3 * rate), injiSettei1.injiSetteiTodoke2.label2.Location.Y);
            }

        }

        /// <summary>
        /// Disposes the designer container only during explicit disposal, then lets the base dialog
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup that resizes inherited controls and sets tooltips, adds the 印字設定 tab that
        /// holds injiSettei1 under a title label, and wires the Load, Shown, KeyDown, tab-change
        /// and button handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある全ての帳票を選択します", Infragistics.Win.ToolTipImage.Default, "全選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("ヘルプを表示します", Infragistics.Win.ToolTipImage.Default, "ヘルプ", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある控用の帳票を選択します", Infragistics.Win.ToolTipImage.Default, "控用選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("入力のある提出用の帳票を選択します", Infragistics.Win.ToolTipImage.Default, "提出用選択", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("使用するプリンタを選択してください", Infragistics.Win.ToolTipImage.Default, "使用するプリンタ", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("印字位置調整を行います\r\n印刷した時に印字位置がずれてしまう場合にご使用ください", Infragistics.Win.ToolTipImage.Default, "印字位置調整", Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.injiSettei1 = new Hand.Fendevio.Shohi31.InjiSettei();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPrintList)).BeginInit();
            this.tabPrintList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPrint)).BeginInit();
            this.tabPrint.SuspendLayout();
            this.tabPagePrint.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).BeginInit();
            this.panelPrinter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPrintList
            // 
            this.tabPrintList.Size = new System.Drawing.Size(618, 342);
            this.tabPrintList.TabPageMargins.ForceSerialization = true;
            this.tabPrintList.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabPrintList_SelectedTabChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(616, 303);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(616, 303);
            // 
            // tabPage3
            // 
            this.tabPage3.Size = new System.Drawing.Size(616, 303);
            // 
            // tabPage4
            // 
            this.tabPage4.Size = new System.Drawing.Size(616, 303);
            // 
            // tabPage5
            // 
            this.tabPage5.Size = new System.Drawing.Size(616, 303);
            // 
            // tabPage6
            // 
            this.tabPage6.Size = new System.Drawing.Size(616, 303);
            // 
            // tabPage7
            // 
            this.tabPage7.Size = new System.Drawing.Size(616, 303);
            // 
            // tabPrint
            // 
            this.tabPrint.Controls.Add(this.ultraTabPageControl1);
            this.tabPrint.Size = new System.Drawing.Size(764, 571);
            this.tabPrint.TabPageMargins.ForceSerialization = true;
            appearance26.BackColor = System.Drawing.Color.Navy;
            appearance26.FontData.BoldAsString = "True";
            appearance26.ForeColor = System.Drawing.Color.White;
            ultraTab1.ActiveAppearance = appearance26;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "印字設定";
            this.tabPrint.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.tabPrint.Controls.SetChildIndex(this.ultraTabPageControl1, 0);
            this.tabPrint.Controls.SetChildIndex(this.tabPagePrint, 0);
            // 
            // tabPagePrint
            // 
            this.tabPagePrint.Size = new System.Drawing.Size(622, 569);
            // 
            // buttonPrintOut
            // 
            this.buttonPrintOut.Location = new System.Drawing.Point(530, 10);
            // 
            // panel3
            // 
            this.panel3.Size = new System.Drawing.Size(618, 370);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(645, 10);
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonAllSelect
            // 
            this.buttonAllSelect.Location = new System.Drawing.Point(415, 10);
            ultraToolTipInfo1.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo1.ToolTipText = "入力のある全ての帳票を選択します";
            ultraToolTipInfo1.ToolTipTitle = "全選択";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonAllSelect, ultraToolTipInfo1);
            // 
            // buttonHelp
            // 
            ultraToolTipInfo2.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo2.ToolTipText = "ヘルプを表示します";
            ultraToolTipInfo2.ToolTipTitle = "ヘルプ";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHelp, ultraToolTipInfo2);
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click_1);
            // 
            // HeaderFooter
            // 
            this.HeaderFooter.Size = new System.Drawing.Size(622, 569);
            // 
            // buttonHikaeSelect
            // 
            ultraToolTipInfo3.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo3.ToolTipText = "入力のある控用の帳票を選択します";
            ultraToolTipInfo3.ToolTipTitle = "控用選択";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonHikaeSelect, ultraToolTipInfo3);
            // 
            // buttonTeishutsuSelect
            // 
            ultraToolTipInfo4.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo4.ToolTipText = "入力のある提出用の帳票を選択します";
            ultraToolTipInfo4.ToolTipTitle = "提出用選択";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonTeishutsuSelect, ultraToolTipInfo4);
            // 
            // comboBoxPrinters
            // 
            ultraToolTipInfo5.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo5.ToolTipText = "使用するプリンタを選択してください";
            ultraToolTipInfo5.ToolTipTitle = "使用するプリンタ";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.comboBoxPrinters, ultraToolTipInfo5);
            // 
            // buttonAdjust
            // 
            ultraToolTipInfo6.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo6.ToolTipText = "印字位置調整を行います\r\n印刷した時に印字位置がずれてしまう場合にご使用ください";
            ultraToolTipInfo6.ToolTipTitle = "印字位置調整";
            this.ultraToolTipManagerBase.SetUltraToolTip(this.buttonAdjust, ultraToolTipInfo6);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.AutoScroll = true;
            this.ultraTabPageControl1.Controls.Add(this.injiSettei1);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(622, 569);
            // 
            // injiSettei1
            // 
            this.injiSettei1.BackColor = System.Drawing.SystemColors.Control;
            this.injiSettei1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.injiSettei1.Location = new System.Drawing.Point(0, 40);
            this.injiSettei1.Name = "injiSettei1";
            this.injiSettei1.Size = new System.Drawing.Size(622, 529);
            this.injiSettei1.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            appearance27.BackColor = System.Drawing.Color.Navy;
            appearance27.BackColor2 = System.Drawing.Color.White;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance27.FontData.BoldAsString = "True";
            appearance27.ForeColor = System.Drawing.Color.White;
            appearance27.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance27;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new System.Drawing.Size(4, 0);
            this.ultraLabel1.Size = new System.Drawing.Size(622, 40);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "印字設定を選択します";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // PrintHakushiDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(764, 621);
            this.MinimumSize = new System.Drawing.Size(760, 660);
            this.Name = "PrintHakushiDialog";
            this.Load += new System.EventHandler(this.PrintHakushiDialog_Load);
            this.Shown += new System.EventHandler(this.PrintHakushiDialog_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintHakushiDialog_KeyDown);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabPrintList)).EndInit();
            this.tabPrintList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabPrint)).EndInit();
            this.tabPrint.ResumeLayout(false);
            this.tabPagePrint.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCopies)).EndInit();
            this.panelPrinter.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
