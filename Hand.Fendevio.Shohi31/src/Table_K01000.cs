/*
 * Keeps a settings form's controls and dependent MDI child windows in step with values in D, the
 * DataManager passed to the constructor. Load and every CalculatedCell pass set which radio
 * buttons are enabled from the stored values. FormMDIBase_BeforeCalculate sees the old value in D
 * and the incoming one in e.Value, so it can tell a 0→1 change from a 1→0 change. For each such
 * change it closes child windows that no longer apply, asks for confirmation through MessageMan,
 * or refuses the change by setting e.Handled. The flags _IsSHOHI008, _IsSHOHI017 and
 * _HojinNoErrFlg pass a decision from that stage to a later CalculatedCell or EnterCell, where the
 * follow-up runs once and the flag is cleared. The static helpers read single fields of any
 * DataManager, so other code can query these settings without an instance.
 */
#region using

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Hand.Fendevio.Shohi31;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Lambda.MyNumberInput;

#endregion

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Instance methods read and write form data only through D, indexed by field-number string.
    /// Window closing goes through the MDI parent form, and menu reloads go through the FormMain
    /// two levels up the Parent chain.
    /// </summary>
    public class Table_K01000 : FormMDIBase
    {

        #region 定数定義

        /// <summary>
        /// Values follow declaration order, so 法人 is 0 and 個人 is 1. GetHojinKubun casts the .I of
        /// K01000_T_1_1_28 to this type. IsHojin compares .C against (int)個人, which is 1.
        /// </summary>
        public enum HojinKubun
        {
            法人,
            個人,
        }

        #endregion

        #region メンバ

        /// <summary>
        /// Set when the number typed into K01000_T_1_1_42 fails the length or check-digit test.
        /// While it is set, BeforeCalculate skips the test, so the message is not repeated. The
        /// next EnterCell clears it and moves focus back to K01000_T_1_1_42.
        /// </summary>
        private bool _HojinNoErrFlg;

        /// <summary>
        /// Set when the user answers SHOHIYes to SHOHI008 on a 0→1 change of K01000_T_1_1_28. When
        /// that field is next calculated, row1 moves to the field once and the flag is cleared.
        /// </summary>
        private bool _IsSHOHI008;

        /// <summary>
        /// Read and cleared only in CalculatedCell for K01000_T_1_1_27, where it opens child
        /// H02000.
        /// </summary>
        private bool _IsSHOHI016;

        /// <summary>
        /// Set when SHOHI017 is answered SHOHIOK during a 1→0 change of K01000_T_1_1_27. The next
        /// CalculatedCell for that field opens child H02200 once and clears it.
        /// </summary>
        private bool _IsSHOHI017;

        /// <summary>
        /// Last value of K01000_T_4_1_4 this form has seen, refreshed in Load and after each
        /// change. CalculatedCell compares against it so SchemaCheckPaneForceOpenClose runs only on
        /// a real change. For example, a change from 1 to 0 toggles the pane once, and later
        /// recalculations that leave it at 0 do not.
        /// </summary>
        private int _K01000_T_4_1_4 = 1;

        private IContainer components;
        /// <summary>
        /// Grid of cells named by field number. HOJINKUBUN_AfterChange searches its Cells for
        /// K01000_T_1_1_42 to reshape that input cell.
        /// </summary>
        private Row row1;
        private laTextBox laTextBox1;
        private laRadioGroup laRadioGroup1;
        private laRadioButton laRadioButton1;
        private laRadioButton laRadioButton2;
        private laRadioButton laRadioButton3;
        private laRadioButton laRadioButton4;
        private laRadioGroup laRadioGroup2;
        private laRadioButton laRadioButton5;
        private laRadioButton laRadioButton6;
        private laRadioGroup laRadioGroup3;
        private laRadioButton laRadioButton7;
        private laRadioButton laRadioButton8;
        private laRadioGroup laRadioGroup4;
        private laRadioButton laRadioButton9;
        private laRadioButton laRadioButton10;
        private laCheckBox laCheckBox1;
        private laRadioGroup laRadioGroup5;
        private laRadioButton laRadioButton11;
        private laRadioButton laRadioButton12;
        private laComboBox laComboBox1;
        private laCheckBox laCheckBox2;
        private laCheckBox laCheckBox3;
        private laRadioGroup laRadioGroup6;
        private laRadioButton laRadioButton13;
        private laRadioButton laRadioButton14;
        private laCheckBox laCheckBox4;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// Builds the controls without assigning D. Load and every handler index D, so an instance
        /// made this way needs D set before it loads.
        /// </summary>
        public Table_K01000()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent runs before D is assigned, so nothing in it may read D; Load fires
        /// later, once D is set.
        /// </summary>
        public Table_K01000(DataManager dataManager_)
        {
            InitializeComponent();
            base.D = dataManager_;
        }
        private void Table_K01000_Load(object sender, EventArgs e)
        {
            // The BeforeCalculate switch maps 2 and 3 to 確定 and 修正確定. For these, the first two
            // buttons are locked and the last two, which InitializeComponent creates disabled, are
            // opened.
            if (D["K01000_T_1_1_14"].I == 2 ||
                D["K01000_T_1_1_14"].I == 3)
            {
                this.laRadioButton1.Enabled = false;
                this.laRadioButton2.Enabled = false;
                this.laRadioButton3.Enabled = true;
                this.laRadioButton4.Enabled = true;
            }

            // Same rule as in CalculatedCell. laRadioButton13 is checked before laRadioButton14 is
            // disabled, so the disabled option cannot stay selected.
            if (this.D["K01000_T_1_1_26"].C == 1 || this.D["K01000_T_4_1_3"].C == 1)
            {
                ////[小売等軽減仕入割合]を選択不可
                this.laRadioButton13.Checked = true;
                this.laRadioButton14.Enabled = false;
            }
            else
            {
                this.laRadioButton14.Enabled = true;
            }

            // KazeiKikanTokureiAri is true when .C of K01000_T_1_1_31 is 0. This brings the 申告区分
            // buttons in line with the stored value as the form opens.
            ShinkokuKubunRadioEnableSet(KazeiKikanTokureiAri(this.D));
            // Baseline for the change test at the end of CalculatedCell.
            _K01000_T_4_1_4 = this.D["K01000_T_4_1_4"].I;
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// AfterCalculate時に発生するイベント
        /// </summary> 
        public override void FormMDIBase_CalculatedCell(string fno_)
        {
            base.FormMDIBase_CalculatedCell(fno_);

            // A committed change to any of these fields reloads the SINKOKU menu. The cast
            // requires the form to sit two Parent levels below a FormMain.
            if (fno_ == "K01000_T_1_1_25" ||
                fno_ == "K01000_T_1_1_26" ||
                fno_ == "K01000_T_1_1_27" ||
                fno_ == "K01000_T_1_1_28" ||
                fno_ == "K01000_T_1_1_29" ||
                fno_ == "K01000_T_1_1_61" ||
                fno_ == "X_KAZEIKIKANFROMyy" ||
                fno_ == "X_KAZEIKIKANFROMmm" ||
                fno_ == "X_KAZEIKIKANTOyy" ||
                fno_ == "X_KAZEIKIKANTOmm" ||
                fno_ == "K01000_T_1_1_39" ||
                fno_ == "K01000_T_1_1_63" ||
                fno_ == "X_TYUKANKIKANTOyy" ||
                fno_ == "X_TYUKANKIKANTOmm" ||
                fno_ == "K01000_T_4_1_1" ||
                fno_ == "K01000_T_4_1_2" ||
                fno_ == "K01000_T_4_1_3" ||
                fno_ == "K01000_T_1_1_14")
            {
                ////メニュー再読み込み
                ((FormMain)Parent.Parent).LoadMenuEx(FormMain.TypeKubun.SINKOKU, false);
            }
            // Runs only after a confirmed 法人→個人 switch, and moves to the field once. Clearing the
            // flag stops later recalculations from moving focus.
            if (fno_ == "K01000_T_1_1_28")
            {
                if (_IsSHOHI008)
                {
                    row1.MoveFieldNo("K01000_T_1_1_28");
                    _IsSHOHI008 = false;
                }
            }
            // Opens the windows queued during BeforeCalculate. Each flag is cleared after use, so
            // a window opens once per confirmation.
            if (fno_ == "K01000_T_1_1_27")
            {
                if (_IsSHOHI016)
                {
                    ((FormMain)Parent.Parent).MakeMdiChildEx("H02000", "SINKOKU", "付表2\u3000課税売上割合・控除対象仕入税額等の計算表");
                    _IsSHOHI016 = false;
                }
                if (_IsSHOHI017)
                {
                    ((FormMain)Parent.Parent).MakeMdiChildEx("H02200", "SINKOKU", "付表2-(2)\u3000課税売上割合・控除対象仕入税額等の計算表");
                    _IsSHOHI017 = false;
                }
            }

            // Evaluated on every calculation, whatever field changed, so laRadioButton14 follows
            // K01000_T_1_1_26 and K01000_T_4_1_3 at all times.
            if (this.D["K01000_T_1_1_26"].C == 1 || this.D["K01000_T_4_1_3"].C == 1)
            {
                ////[小売等軽減仕入割合]を選択不可
                this.laRadioButton13.Checked = true;
                this.laRadioButton14.Enabled = false;
            }
            else
            {
                this.laRadioButton14.Enabled = true;
            }

            // Without an MDI parent form, only the menu reload, focus moves and radio updates
            // above take effect.
            FormMainBase form = (FormMainBase)this.MdiParentForm;
            if (form == null)
            {
                return;
            }
            // A value of 1 closes one set of SINKOKU windows and 0 closes a second set; the two
            // lists share no window. Any other value closes neither set.
            if (this.D["K01000_T_4_1_4"].I == 1)
            {
                form.ChildFormClose("M01000_SINKOKU");
                form.ChildFormClose("M02000_SINKOKU");
                form.ChildFormClose("M03000_SINKOKU");
                form.ChildFormClose("S01000_SINKOKU");
                form.ChildFormClose("S02000_SINKOKU");
                form.ChildFormClose("S01500_SINKOKU");
                form.ChildFormClose("H01000_SINKOKU");
                form.ChildFormClose("H02000_SINKOKU");
                form.ChildFormClose("H02200_SINKOKU");
                form.ChildFormClose("H04000_SINKOKU");
                form.ChildFormClose("H05001_SINKOKU");
                form.ChildFormClose("H05201_SINKOKU");
                form.ChildFormClose("M06000_SINKOKU");
                form.ChildFormClose("M07000_SINKOKU");
                form.ChildFormClose("M08000_SINKOKU");
                form.ChildFormClose("M09000_SINKOKU");
                form.ChildFormClose("M10000_SINKOKU");
                form.ChildFormClose("M10001_SINKOKU");
                form.ChildFormClose("M11000_SINKOKU");
                form.ChildFormClose("M12000_SINKOKU");
                form.ChildFormClose("M13000_SINKOKU");
                form.ChildFormClose("M14000_SINKOKU");
            }
            else if (this.D["K01000_T_4_1_4"].I == 0)
            {
                form.ChildFormClose("M01001_SINKOKU");
                form.ChildFormClose("M02001_SINKOKU");
                form.ChildFormClose("M03001_SINKOKU");
                form.ChildFormClose("S31000_SINKOKU");
                form.ChildFormClose("S33000_SINKOKU");
                form.ChildFormClose("S32000_SINKOKU");
                form.ChildFormClose("H01100_SINKOKU");
                form.ChildFormClose("H01200_SINKOKU");
                form.ChildFormClose("H02100_SINKOKU");
                form.ChildFormClose("H02222_SINKOKU");
                form.ChildFormClose("H04100_SINKOKU");
                form.ChildFormClose("H04200_SINKOKU");
                form.ChildFormClose("H05100_SINKOKU");
                form.ChildFormClose("H05222_SINKOKU");
                form.ChildFormClose("M00381_SINKOKU");
                form.ChildFormClose("M00382_SINKOKU");
                form.ChildFormClose("M00391_SINKOKU");
                form.ChildFormClose("M21000_SINKOKU");
                form.ChildFormClose("M22000_SINKOKU");
                form.ChildFormClose("M23000_SINKOKU");
                form.ChildFormClose("M24000_SINKOKU");
                form.ChildFormClose("M25000_SINKOKU");
            }
            // These checks use the committed values and run after the block above. For
            // K01000_T_4_1_2, 1 closes M00381 and 0 closes M00382, so at most one of the pair
            // survives.
            if (this.D["K01000_T_4_1_1"].I == 0)
            {
                form.ChildFormClose("M00381_SINKOKU");
                form.ChildFormClose("M00382_SINKOKU");
            }
            if (this.D["K01000_T_4_1_2"].I == 1)
            {
                form.ChildFormClose("M00381_SINKOKU");
            }
            if (this.D["K01000_T_4_1_2"].I == 0)
            {
                form.ChildFormClose("M00382_SINKOKU");
            }
            if (this.D["K01000_T_4_1_3"].I == 0)
            {
                form.ChildFormClose("M00391_SINKOKU");
            }
            // The pane toggles only when the committed value differs from the one last recorded,
            // and the record is updated right away.
            if (this.D["K01000_T_4_1_4"].I != _K01000_T_4_1_4)
            {
                ((FormMain)MdiParent).SchemaCheckPaneForceOpenClose();
                _K01000_T_4_1_4 = this.D["K01000_T_4_1_4"].I;
            }
        }

        /// <summary>
        /// CellEnter時に呼ばれるイベント
        /// </summary>
        public override void FormMDIBase_EnterCell(object sender)
        {
            //OnLoad通過時はActivate後(EnterCell)にフォーカスセットしてないとマスクフォーカスからの入力で[？]表示になるため法人番号のエラーメッセージはフォーカスセット後に出す。
            if (_HojinNoErrFlg)
            {
                // Cleared before MoveFieldNo so the redirect to K01000_T_1_1_42 happens once. It
                // also runs before base.FormMDIBase_EnterCell.
                _HojinNoErrFlg = false;
                MoveFieldNo("K01000_T_1_1_42");
            }

            base.FormMDIBase_EnterCell(sender);
        }

        /// <summary>
        /// Runs before e.Value is committed to field e.FNo, while D still holds the old value. To
        /// refuse a change, a branch sets e.Handled, calls ReDraw, focuses a radio button and
        /// returns. With no MDI parent form it returns before the base call, so none of this runs.
        /// </summary>
        public override void FormMDIBase_BeforeCalculate(CalcEventArgs e)
        {
            FormMainBase form = (FormMainBase)this.MdiParentForm;
            if (form == null)
            {
                return;
            }

            base.FormMDIBase_BeforeCalculate(e);
            // A non-numeric e.Value makes int.Parse or decimal.Parse throw; the empty catch takes
            // it, and the rest of that branch is skipped without a message.
            try
            {
                if (e.FNo == "K01000_T_1_1_14")
                {
                    // Maps 0–3 through ShinkokuKubunNo into X_SHINKOKUKBNkubunCD, and any other
                    // integer is treated like 0. For example, "2" stores ShinkokuKubunNo(確定).
                    switch (int.Parse(e.Value))
                    {
                        case 0:
                            this.D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.中間_端数処理);
                            break;
                        case 1:
                            this.D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.中間_切上げ);
                            break;
                        case 2:
                            this.D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.確定);
                            break;
                        case 3:
                            this.D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.修正確定);
                            break;
                        default:
                            this.D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.中間_端数処理);
                            break;
                    }
                }
                // Compares against "0", matching KazeiKikanTokureiAri's test of .C == 0, so the
                // buttons follow the incoming value before it is committed.
                if (e.FNo == "K01000_T_1_1_31")
                {
                    ////課税期間特例期間適用有無により申告区分のRadioButtonボタンの有効有効無しを切り替える
                    ShinkokuKubunRadioEnableSet(e.Value == "0");
                }

                // The pane toggles on any attempted change of this field. Then 0→1 closes one list
                // of windows and 1→0 closes another, while keeping the same value closes none.
                if (e.FNo == "K01000_T_1_1_26")
                {
                    ((FormMain)MdiParent).SchemaCheckPaneForceOpenClose();

                    if (this.D["K01000_T_1_1_26"].I == 0 && int.Parse(e.Value) == 1)
                    {
                        ////一般課税(0)→簡易課税(1)
                        form.ChildFormClose("S01000_SINKOKU");
                        form.ChildFormClose("M01000_SINKOKU");
                        form.ChildFormClose("M02000_SINKOKU");
                        form.ChildFormClose("H01000_SINKOKU");
                        form.ChildFormClose("H02000_SINKOKU");
                        form.ChildFormClose("H02200_SINKOKU");

                        form.ChildFormClose("S31000_SINKOKU");
                        form.ChildFormClose("M01001_SINKOKU");
                        form.ChildFormClose("M02001_SINKOKU");
                        form.ChildFormClose("H01100_SINKOKU");
                        form.ChildFormClose("H01200_SINKOKU");
                        form.ChildFormClose("H02100_SINKOKU");
                        form.ChildFormClose("H02222_SINKOKU");

                        form.ChildFormClose("S01500_SINKOKU");
                    }
                    else if (this.D["K01000_T_1_1_26"].I == 1 && int.Parse(e.Value) == 0)
                    {
                        ////簡易課税(1)→一般課税(0)
                        form.ChildFormClose("S02000_SINKOKU");
                        form.ChildFormClose("M03000_SINKOKU");
                        form.ChildFormClose("H04000_SINKOKU");
                        form.ChildFormClose("H05001_SINKOKU");
                        form.ChildFormClose("H05201_SINKOKU");

                        form.ChildFormClose("S33000_SINKOKU");
                        form.ChildFormClose("M03001_SINKOKU");
                        form.ChildFormClose("H04100_SINKOKU");
                        form.ChildFormClose("H04200_SINKOKU");
                        form.ChildFormClose("H05100_SINKOKU");
                        form.ChildFormClose("H05222_SINKOKU");
                    }
                }
                else if (e.FNo == "K01000_T_1_1_27")
                {
                    ((FormMain)MdiParent).SchemaCheckPaneForceOpenClose();

                    // For 0→1 the listed windows close and .SC is set to "1". The 1→0 branch
                    // applies only while K01000_T_4_1_4 is 0.
                    if (this.D["K01000_T_1_1_27"].I == 0 && int.Parse(e.Value) == 1)
                    {
                        form.ChildFormClose("H01000_SINKOKU");
                        form.ChildFormClose("H02200_SINKOKU");
                        form.ChildFormClose("H04000_SINKOKU");
                        form.ChildFormClose("H05201_SINKOKU");

                        form.ChildFormClose("H01200_SINKOKU");
                        form.ChildFormClose("H02222_SINKOKU");
                        form.ChildFormClose("H04200_SINKOKU");
                        form.ChildFormClose("H05222_SINKOKU");

                        form.ChildFormClose("M07000_SINKOKU");
                        form.ChildFormClose("M09000_SINKOKU");
                        form.ChildFormClose("M10001_SINKOKU");
                        form.ChildFormClose("M12000_SINKOKU");
                        form.ChildFormClose("M14000_SINKOKU");
                        this.D["K01000_T_1_1_27"].SC = "1";
                    }
                    else if (this.D["K01000_T_4_1_4"].I == 0
                        && this.D["K01000_T_1_1_27"].I == 1 && int.Parse(e.Value) == 0)
                    {
                        // In read-only mode the prompt is skipped, but the field is still set to 0
                        // and the windows below still close.
                        if (!this.D.IsReadOnly)
                        {
                            // Asks only when X_SHINKOKUKBNkubunCD is not 27, K01000_T_1_1_26 is 0,
                            // and IsInputField finds a filled H02000 field.
                            if (D["X_SHINKOKUKBNkubunCD"].I != 27
                                && this.D["K01000_T_1_1_26"].I == 0
                                && IsInputField("H02000"))
                            {
                                this.MessageMan.IsDetailMessageDisp = true;
                                // On SHOHIOK, substituteField writes the listed H02000 and S01000
                                // values into their H02200 and H01000 counterparts. H02200 is then
                                // opened from CalculatedCell through _IsSHOHI017. Any other answer
                                // refuses the change.
                                if (this.MessageMan.MessageShow("SHOHI017") == "SHOHIOK")
                                {
                                    _IsSHOHI017 = true;
                                    substituteField("H02000");
                                }
                                else
                                {
                                    e.Handled = true;
                                    ReDraw();
                                    this.laRadioButton8.Focus();
                                    return;
                                }
                                this.MessageMan.IsDetailMessageDisp = false;
                            }
                        }
                        // Sets the stored value directly to 0 before the normal commit of e.Value.
                        this.D["K01000_T_1_1_27"].I = 0;

                        form.ChildFormClose("H02000_SINKOKU");

                        form.ChildFormClose("M06000_SINKOKU");
                        form.ChildFormClose("M08000_SINKOKU");
                        form.ChildFormClose("M10000_SINKOKU");
                        form.ChildFormClose("M11000_SINKOKU");
                        form.ChildFormClose("M13000_SINKOKU");

                        form.ChildFormClose("H05001_SINKOKU");
                    }
                }
                else if (e.FNo == "K01000_T_1_1_28")
                {
                    ((FormMain)MdiParent).SchemaCheckPaneForceOpenClose();

                    // Read-only mode returns here before any prompt, menu change or e.Handled.
                    if (this.D["K01000_T_1_1_28"].I == 0 && int.Parse(e.Value) == 1)
                    {
                        ////法人(0)→個人(1)
                        if (this.D.IsReadOnly)
                        {
                            return;
                        }

                        // A number is already entered, so confirmation is required. Only the
                        // answer "SHOHIYes" lets the change go ahead, and the flag then refocuses
                        // the field after the calculation.
                        if (this.D["K01000_T_1_1_42"].S.Length > 0)
                        {
                            if (this.MessageMan.MessageShow("SHOHI008") != "SHOHIYes")
                            {
                                e.Handled = true;
                                this.ReDraw();
                                this.laRadioButton9.Focus();
                                return;
                            }
                            _IsSHOHI008 = true;
                        }

                        ////法人/個人区分により番号欄を切替え
                        HOJINKUBUN_AfterChange(e.Value, true);

                        ////メニュー再読み込み
                        ((FormMain)Parent.Parent).LoadMenuEx(FormMain.TypeKubun.MYNUM, true);
                        form.ChildFormClose("M04001_SINKOKU");
                        form.ChildFormClose("DSOUFU_DENSHI");
                    }
                    else if (this.D["K01000_T_1_1_28"].I == 1 && int.Parse(e.Value) == 0)
                    {
                        ////個人(1)→法人(0)
                        if (this.D.IsReadOnly)
                        {
                            return;
                        }

                        // SHOHI012 is asked only when IsMynumberFileExist reports a file;
                        // otherwise the switch goes ahead without a prompt.
                        if (((FormMain)Parent.Parent).IsMynumberFileExist())
                        {
                            if (this.MessageMan.MessageShow("SHOHI012") != "SHOHIOK")
                            {
                                e.Handled = true;
                                this.ReDraw();
                                this.laRadioButton10.Focus();
                                return;
                            }
                        }

                        ////法人/個人区分により番号欄を切替え
                        HOJINKUBUN_AfterChange(e.Value, true);

                        ////メニュー再読み込み
                        ((FormMain)Parent.Parent).LoadMenuEx(FormMain.TypeKubun.MYNUM, false);
                        form.ChildFormClose("M05001_SINKOKU");

                        form.ChildFormClose("M06000_SINKOKU");
                        form.ChildFormClose("M07000_SINKOKU");
                        form.ChildFormClose("M08000_SINKOKU");
                        form.ChildFormClose("M09000_SINKOKU");
                        form.ChildFormClose("M10000_SINKOKU");
                        form.ChildFormClose("M10001_SINKOKU");
                        form.ChildFormClose("M11000_SINKOKU");
                        form.ChildFormClose("M12000_SINKOKU");
                        form.ChildFormClose("M13000_SINKOKU");
                        form.ChildFormClose("M14000_SINKOKU");

                        form.ChildFormClose("M21000_SINKOKU");
                        form.ChildFormClose("M22000_SINKOKU");
                        form.ChildFormClose("M23000_SINKOKU");
                        form.ChildFormClose("M24000_SINKOKU");
                        form.ChildFormClose("M25000_SINKOKU");
                    }
                }

                else if (e.FNo == "K01000_T_1_1_29")
                {
                    ((FormMain)MdiParent).SchemaCheckPaneForceOpenClose();

                    // Only a 1→0 change closes these windows; 0→1 changes nothing but the pane.
                    if (this.D["K01000_T_1_1_29"].I == 1 && int.Parse(e.Value) == 0)
                    {
                        form.ChildFormClose("M06000_SINKOKU");
                        form.ChildFormClose("M07000_SINKOKU");
                        form.ChildFormClose("M08000_SINKOKU");
                        form.ChildFormClose("M09000_SINKOKU");
                        form.ChildFormClose("M10000_SINKOKU");
                        form.ChildFormClose("M10001_SINKOKU");
                        form.ChildFormClose("M11000_SINKOKU");
                        form.ChildFormClose("M12000_SINKOKU");
                        form.ChildFormClose("M13000_SINKOKU");
                        form.ChildFormClose("M14000_SINKOKU");

                        form.ChildFormClose("M21000_SINKOKU");
                        form.ChildFormClose("M22000_SINKOKU");
                        form.ChildFormClose("M23000_SINKOKU");
                        form.ChildFormClose("M24000_SINKOKU");
                        form.ChildFormClose("M25000_SINKOKU");
                    }
                }

                else if (e.FNo == "K01000_T_1_1_25")
                {
                    // Closes these windows whenever the incoming amount exceeds 50000000, whatever
                    // the old value. For example, 50000001 closes them and 50000000 does not.
                    if (decimal.Parse(e.Value) > 50000000)
                    {
                        form.ChildFormClose("S02000_SINKOKU");
                        form.ChildFormClose("M03000_SINKOKU");
                        form.ChildFormClose("H04000_SINKOKU");
                        form.ChildFormClose("H05000_SINKOKU");
                        form.ChildFormClose("H05200_SINKOKU");
                        form.ChildFormClose("H05001_SINKOKU");
                        form.ChildFormClose("H05201_SINKOKU");

                        form.ChildFormClose("S33000_SINKOKU");
                        form.ChildFormClose("M03001_SINKOKU");

                        form.ChildFormClose("H04100_SINKOKU");
                        form.ChildFormClose("H04200_SINKOKU");
                        form.ChildFormClose("H05100_SINKOKU");
                        form.ChildFormClose("H05222_SINKOKU");
                    }
                }
                else if (e.FNo == "K01000_T_1_1_39")
                {
                    // Closes S01500 only when the stored .C is 1 and the incoming value is 0.
                    if (this.D["K01000_T_1_1_39"].C == 1 && int.Parse(e.Value) == 0)
                    {
                        form.ChildFormClose("S01500_SINKOKU");
                    }
                }
                else if (e.FNo == "K01000_T_1_1_42")
                {
                    if (this.D.IsReadOnly)
                    {
                        return;
                    }

                    // Validation is skipped for empty input, for a K01000_T_1_1_28 value
                    // GetHojinKubun does not read as 法人, and while the previous error is still
                    // pending.
                    if (!(string.IsNullOrEmpty(e.Value))
                        && GetHojinKubun(this.D) == HojinKubun.法人 && !_HojinNoErrFlg)
                    {
                        ////チェックデジットチェックを行う
                        int i = 0;
                        // A 13-character value goes to CheckDigit.CheckNumber; any result other
                        // than OK shows SHOHI009, and the value is still committed.
                        if (e.Value.Length == 13)
                        {
                            if (CheckDigit.CheckNumber(e.Value, true, ref i) != CheckDigit.CheckNumResult.OK)
                            {
                                this.MessageMan.MessageShow("SHOHI009");
                                _HojinNoErrFlg = true;
                            }
                        }
                        else
                        {
                            // Any other length shows SHOHI014. The change is refused only when the
                            // stored value already has 13 characters. For example, a stored
                            // 13-digit number is kept, while an empty stored value is replaced by
                            // the wrong-length input.
                            this.MessageMan.MessageShow("SHOHI014");

                            if (D["K01000_T_1_1_42"].S.Length == 13)
                            {
                                e.Handled = true;
                            }
                            _HojinNoErrFlg = true;
                        }
                    }
                }

                else if (e.FNo == "K01000_T_4_1_1")
                {
                    ((FormMain)MdiParent).SchemaCheckPaneForceOpenClose();
                    // The pane toggles on any change attempt. Only 1→0 closes M00381 and M00382.
                    if (this.D["K01000_T_4_1_1"].I == 1 && int.Parse(e.Value) == 0)
                    {
                        form.ChildFormClose("M00381_SINKOKU");
                        form.ChildFormClose("M00382_SINKOKU");
                    }
                }
                else if (e.FNo == "K01000_T_4_1_2")
                {
                    ((FormMain)MdiParent).SchemaCheckPaneForceOpenClose();
                    // 0→1 closes M00381 and 1→0 closes M00382, matching the post-commit checks in
                    // CalculatedCell.
                    if (this.D["K01000_T_4_1_2"].I == 0 && int.Parse(e.Value) == 1)
                    {
                        form.ChildFormClose("M00381_SINKOKU");
                    }
                    else if (this.D["K01000_T_4_1_2"].I == 1 && int.Parse(e.Value) == 0)
                    {
                        form.ChildFormClose("M00382_SINKOKU");
                    }
                }
                else if (e.FNo == "K01000_T_4_1_3")
                {
                    ((FormMain)MdiParent).SchemaCheckPaneForceOpenClose();
                    // Only 1→0 closes M00391.
                    if (this.D["K01000_T_4_1_3"].I == 1 && int.Parse(e.Value) == 0)
                    {
                        form.ChildFormClose("M00391_SINKOKU");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 簡易検査エラー時の入力項目確認用メソッド

        /// <summary>
        /// Returns true as soon as any listed field has non-empty .S, non-zero .C and attribute
        /// NONE. An unknown ID returns false. In this class the only caller passes "H02000".
        /// </summary>
        private bool IsInputField(string ID_)
        {
            string[] FNo;
            switch (ID_)
            {
                case "H02000":
                    FNo = new string[]{"H02000_T_1_3_3",
                                       "H02000_T_1_3_6",
                                       "H02000_T_1_2_2",
                                       "H02000_T_1_2_4",
                                       "H02000_T_1_2_5",
                                       "H02000_T_1_2_12",
                                       "H02000_T_1_2_13",
                                       "H02000_T_1_2_16",
                                       "S01000_T_1_1_2",
                                       "S01000_T_1_1_6"};
                    break;
                case "H02200":
                    FNo = new string[]{"H02200_T_1_3_3",
                                       "H02200_T_1_3_6",
                                       "H02200_T_1_4_2",
                                       "H02200_T_1_4_4",
                                       "H02200_T_1_4_5",
                                       "H02200_T_1_4_12",
                                       "H02200_T_1_4_13",
                                       "H02200_T_1_4_16",
                                       "H01000_T_1_4_2",
                                       "H01000_T_1_4_6"};
                    break;
                default:
                    return false;
            }

            // Stops at the first match, so field order does not change the result, only how many
            // fields are read.
            foreach (string _FNo in FNo)
            {
                if (!string.IsNullOrEmpty(D[_FNo].S) && D[_FNo].C != 0 && D[_FNo].A == FieldAttribute.NONE)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Assigns each source field's .S to the .SS of its counterpart, pairing IsInputField's two
        /// lists position by position. For example, H02000_T_1_2_2 pairs with H02200_T_1_4_2, and
        /// S01000_T_1_1_2 pairs with H01000_T_1_4_2. The pairs ending _2, _4 and _5, and the
        /// S01000/H01000 _2 pair, are written only when the source's .A is NONE; the rest are
        /// always written. An unknown ID does nothing.
        /// </summary>
        private void substituteField(string ID_)
        {
            switch (ID_)
            {
                case "H02200":
                    this.D["H02000_T_1_3_3"].SS = this.D["H02200_T_1_3_3"].S;
                    this.D["H02000_T_1_3_6"].SS = this.D["H02200_T_1_3_6"].S;

                    if (this.D["H02200_T_1_4_2"].A == FieldAttribute.NONE)
                    {
                        this.D["H02000_T_1_2_2"].SS = this.D["H02200_T_1_4_2"].S;
                    }
                    if (this.D["H02200_T_1_4_4"].A == FieldAttribute.NONE)
                    {
                        this.D["H02000_T_1_2_4"].SS = this.D["H02200_T_1_4_4"].S;
                    }
                    if (this.D["H02200_T_1_4_5"].A == FieldAttribute.NONE)
                    {
                        this.D["H02000_T_1_2_5"].SS = this.D["H02200_T_1_4_5"].S;
                    }

                    this.D["H02000_T_1_2_12"].SS = this.D["H02200_T_1_4_12"].S;
                    this.D["H02000_T_1_2_13"].SS = this.D["H02200_T_1_4_13"].S;
                    this.D["H02000_T_1_2_16"].SS = this.D["H02200_T_1_4_16"].S;

                    if (this.D["H01000_T_1_4_2"].A == FieldAttribute.NONE)
                    {
                        this.D["S01000_T_1_1_2"].SS = this.D["H01000_T_1_4_2"].S;
                    }
                    this.D["S01000_T_1_1_6"].SS = this.D["H01000_T_1_4_6"].S;

                    break;

                case "H02000":
                    this.D["H02200_T_1_3_3"].SS = this.D["H02000_T_1_3_3"].S;
                    this.D["H02200_T_1_3_6"].SS = this.D["H02000_T_1_3_6"].S;
                    if (this.D["H02000_T_1_2_2"].A == FieldAttribute.NONE)
                    {
                        this.D["H02200_T_1_4_2"].SS = this.D["H02000_T_1_2_2"].S;
                    }
                    if (this.D["H02000_T_1_2_4"].A == FieldAttribute.NONE)
                    {
                        this.D["H02200_T_1_4_4"].SS = this.D["H02000_T_1_2_4"].S;
                    }
                    if (this.D["H02000_T_1_2_5"].A == FieldAttribute.NONE)
                    {
                        this.D["H02200_T_1_4_5"].SS = this.D["H02000_T_1_2_5"].S;
                    }

                    this.D["H02200_T_1_4_12"].SS = this.D["H02000_T_1_2_12"].S;
                    this.D["H02200_T_1_4_13"].SS = this.D["H02000_T_1_2_13"].S;
                    this.D["H02200_T_1_4_16"].SS = this.D["H02000_T_1_2_16"].S;

                    if (this.D["S01000_T_1_1_2"].A == FieldAttribute.NONE)
                    {
                        this.D["H01000_T_1_4_2"].SS = this.D["S01000_T_1_1_2"].S;
                    }
                    this.D["H01000_T_1_4_6"].SS = this.D["S01000_T_1_1_6"].S;

                    break;

                default:
                    break;
            }
        }

        #endregion

        #region 法人番号/個人番号 入力欄 変更 マスク切替え

        /// <summary>
        /// 法人/個人区分変更後に番号欄を切り替える
        /// </summary>
        private void HOJINKUBUN_AfterChange(string value_, bool Calc_)
        {
            try
            {
                foreach (Cell cell in row1.Cells)
                {
                    if (cell.FieldName == "K01000_T_1_1_42")
                    {
                        EditingCellInfo(cell, value_);
                        break;
                    }
                }

                if (Calc_)
                {
                    if (value_ == "0")
                    {
                        this.D["K01000_T_1_1_42"].A = FieldAttribute.NONE;
                        this.D["K01000_T_1_1_42"].SS = "";
                    }
                    else if (value_ == "1")
                    {
                        this.D["K01000_T_1_1_42"].A = FieldAttribute.CALC;
                        this.D["K01000_T_1_1_42"].SS = "※(7)マイナンバーメニューから入力して下さい";
                    }
                }
            }
            finally
            {
                // In finally, so laTextBox1 is hidden even if reshaping or writing the field
                // throws.
                if (this.laTextBox1.Visible)
                {
                    this.laTextBox1.Visible = false;
                }
            }
        }

        /// <summary>
        /// 法人番号(13桁)/個人の場合の案内表示 で入力欄の設定を切り替える
        /// </summary>
        public static void EditingCellInfo(Cell Cell_, string kubun_)
        {
            if (kubun_ == "0")
            {
                Cell_.Size = new Size(13, 1);
                Cell_.MaxInt = 13;
                Cell_.ImeMode = ImeMode.Off;
                Cell_.ValueType = Lambda.Controls.ValueType.文字列数値_Ｌ;
                Cell_.CommaOff = true;
                Cell_.StringNum = true;
                Cell_.HalfNum = true;
                Cell_.Alignment = ContentAlignment.BottomLeft;
            }
            else
            {
                Cell_.Size = new Size(41, 1);
                Cell_.MaxInt = 45;
                Cell_.ImeMode = ImeMode.Off;
                Cell_.ValueType = Lambda.Controls.ValueType.算用数字_Ｌ;
                Cell_.StringNum = false;
                Cell_.Alignment = ContentAlignment.MiddleLeft;
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 法人/個人 区分 を返す
        /// </summary>
        /// <returns></returns>
        public static HojinKubun GetHojinKubun(DataManager d_)
        {
            try
            {
                // Enum.ToObject does no range check, so a stored 2 yields an undefined HojinKubun,
                // neither 法人 nor 個人. Only an exception while reading falls back to 法人.
                return (HojinKubun)Enum.ToObject(typeof(HojinKubun), d_["K01000_T_1_1_28"].I);
            }
            catch (Exception)
            {
            }
            return HojinKubun.法人;
        }
        #endregion
        #region KeyDown
        private void Table_K01000_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 opens the PDF help at the page ShohiHelp returns for this form.
            if (Keys.F1 == e.KeyCode)
            {
                ShowHelp.ShowPDFHelp(ShohiHelp.GetTableHelpPageNo(this));
            }
        }
        #endregion

        /// <summary>
        /// When the special period applies, a 中間 kind (端数処理 or 切上げ) disables laRadioButton2 and
        /// writes "0" to K01000_T_1_1_14. Any other kind disables laRadioButton4 and writes "2".
        /// These are the values the BeforeCalculate switch maps to 中間_端数処理 and 確定. Otherwise
        /// laRadioButton2 is re-enabled only for 中間_端数処理 and laRadioButton4 only for 確定, and other
        /// kinds leave both as they are.
        /// </summary>
        private void ShinkokuKubunRadioEnableSet(bool kazeiKikanTokureiAri_)
        {
            ShinkokuKubunCD CurrentKubun = UtilityShohi.GetShinkokuKubun(this.D);
            if (kazeiKikanTokureiAri_)
            {
                if (CurrentKubun == ShinkokuKubunCD.中間_端数処理 ||
                    CurrentKubun == ShinkokuKubunCD.中間_切上げ)
                {
                    this.laRadioButton2.Enabled = false;
                    this.D["K01000_T_1_1_14"].SS = "0";
                }
                else
                {
                    this.laRadioButton4.Enabled = false;
                    this.D["K01000_T_1_1_14"].SS = "2";
                }
            }
            else
            {
                if (CurrentKubun == ShinkokuKubunCD.中間_端数処理)
                {
                    this.laRadioButton2.Enabled = true;
                }
                else if (CurrentKubun == ShinkokuKubunCD.確定)
                {
                    this.laRadioButton4.Enabled = true;
                }
            }
        }
        #region static メソッド
        /// <summary>
        /// These helpers each read one field's .C. A test against != 1 counts every value except 1
        /// as true; for example, IsIppanKazei is true for 0 and also for 2.
        /// </summary>
        public static bool IsIppanKazei(DataManager d_)
        {
            return d_["K01000_T_1_1_26"].C != 1;
        }
        public static bool IsOldZeiritu(DataManager d_)
        {
            return d_["K01000_T_1_1_27"].C != 1;
        }
        /// <summary>
        /// True for every .C except (int)個人, which is 1, so an undefined value counts as 法人 here.
        /// </summary>
        public static bool IsHojin(DataManager d_)
        {
            return d_["K01000_T_1_1_28"].C != (int)HojinKubun.個人;
        }
        public static bool IsUseKazeiTorihiki(DataManager d_)
        {
            return d_["K01000_T_1_1_29"].C == 1;
        }
        /// <summary>
        /// True only for .C equal to 0, the same test BeforeCalculate applies to the incoming value
        /// of K01000_T_1_1_31.
        /// </summary>
        public static bool KazeiKikanTokureiAri(DataManager d_)
        {
            return d_["K01000_T_1_1_31"].C == 0;
        }
        public static bool IsReberseCharge(DataManager d_)
        {
            return d_["K01000_T_1_1_39"].C == 1;
        }
        #endregion

        #region デザイナ

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is non-null; the base
            // class always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// row1's Cells and FixedCells are loaded in order from the form's resources. Each
        /// SetChildIndex(…, 0) moves a control to the front, so laCheckBox4, set last, ends
        /// frontmost. laRadioButton3 and laRadioButton4 start disabled and stay so unless Load or
        /// ShinkokuKubunRadioEnableSet enables them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Table_K01000));
            this.row1 = new Row();
            this.laTextBox1 = new laTextBox();
            this.laRadioGroup1 = new laRadioGroup();
            this.laRadioButton1 = new laRadioButton();
            this.laRadioButton2 = new laRadioButton();
            this.laRadioButton3 = new laRadioButton();
            this.laRadioButton4 = new laRadioButton();
            this.laRadioGroup2 = new laRadioGroup();
            this.laRadioButton5 = new laRadioButton();
            this.laRadioButton6 = new laRadioButton();
            this.laRadioGroup3 = new laRadioGroup();
            this.laRadioButton7 = new laRadioButton();
            this.laRadioButton8 = new laRadioButton();
            this.laRadioGroup4 = new laRadioGroup();
            this.laRadioButton9 = new laRadioButton();
            this.laRadioButton10 = new laRadioButton();
            this.laCheckBox1 = new laCheckBox();
            this.laRadioGroup5 = new laRadioGroup();
            this.laRadioButton11 = new laRadioButton();
            this.laRadioButton12 = new laRadioButton();
            this.laComboBox1 = new laComboBox();
            this.laCheckBox2 = new laCheckBox();
            this.laCheckBox3 = new laCheckBox();
            this.laRadioGroup6 = new laRadioGroup();
            this.laRadioButton13 = new laRadioButton();
            this.laRadioButton14 = new laRadioButton();
            this.laCheckBox4 = new laCheckBox();
            this.laRadioGroup1.SuspendLayout();
            this.laRadioGroup2.SuspendLayout();
            this.laRadioGroup3.SuspendLayout();
            this.laRadioGroup4.SuspendLayout();
            this.laRadioGroup5.SuspendLayout();
            this.laRadioGroup6.SuspendLayout();
            this.SuspendLayout();
            // 
            // row1
            // 
            this.row1.BackColor = Color.LightGray;
            this.row1.CalcColor = LaColorIndex.Blue;
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells1"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells2"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells3"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells4"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells5"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells6"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells7"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells8"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells9"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells10"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells11"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells12"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells13"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells14"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells15"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells16"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells17"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells18"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells19"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells20"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells21"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells22"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells23"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells24"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells25"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells26"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells27"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells28"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells29"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells30"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells31"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells32"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells33"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells34"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells35"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells36"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells37"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells38"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells39"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells40"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells41"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells42"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells43"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells44"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells45"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells46"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells47"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells48"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells49"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells50"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells51"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells52"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells53"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells54"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells55"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells56"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells57"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells58"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells59"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells60"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells61"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells62"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells63"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells64"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells65"));
            this.row1.Cells.Add((Cell)resources.GetObject("row1.Cells66"));
            this.row1.DataManager = null;
            this.row1.Editor = null;
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells1"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells2"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells3"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells4"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells5"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells6"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells7"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells8"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells9"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells10"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells11"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells12"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells13"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells14"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells15"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells16"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells17"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells18"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells19"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells20"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells21"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells22"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells23"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells24"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells25"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells26"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells27"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells28"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells29"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells30"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells31"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells32"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells33"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells34"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells35"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells36"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells37"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells38"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells39"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells40"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells41"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells42"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells43"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells44"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells45"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells46"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells47"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells48"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells49"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells50"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells51"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells52"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells53"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells54"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells55"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells56"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells57"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells58"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells59"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells60"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells61"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells62"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells63"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells64"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells65"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells66"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells67"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells68"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells69"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells70"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells71"));
            this.row1.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells72"));
            this.row1.Font = new Font("ＭＳ ゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.row1.IsAtrCalc = false;
            this.row1.IsMoveControl = true;
            this.row1.IsScrollEx = false;
            this.row1.IsStopPaint = false;
            this.row1.Location = new Point(1, 1);
            this.row1.MDI = null;
            this.row1.MinusCancelFNoList = ((ArrayList)(resources.GetObject("row1.MinusCancelFNoList")));
            this.row1.Name = "row1";
            this.row1.Size = new Size(507, 790);
            this.row1.TabIndex = 0;
            this.row1.TabStop = false;
            this.row1.Text = "row1";
            // 
            // laTextBox1
            // 
            this.laTextBox1.Cell = null;
            this.laTextBox1.CurrentRecordNum = 0;
            this.laTextBox1.DataItem = null;
            this.laTextBox1.IsInput = false;
            this.laTextBox1.Location = new Point(148, 557);
            this.laTextBox1.Name = "laTextBox1";
            this.laTextBox1.Size = new Size(100, 20);
            this.laTextBox1.TabIndex = 1;
            // 
            // laRadioGroup1
            // 
            this.laRadioGroup1.BackColor = Color.LightGray;
            this.laRadioGroup1.Cell = null;
            this.laRadioGroup1.Controls.Add(this.laRadioButton1);
            this.laRadioGroup1.Controls.Add(this.laRadioButton2);
            this.laRadioGroup1.Controls.Add(this.laRadioButton3);
            this.laRadioGroup1.Controls.Add(this.laRadioButton4);
            this.laRadioGroup1.CurrentRecordNum = 0;
            this.laRadioGroup1.DataItem = null;
            this.laRadioGroup1.Font = new Font("ＭＳ ゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.laRadioGroup1.ForeColor = Color.Black;
            this.laRadioGroup1.IsDBFirstSetting = true;
            this.laRadioGroup1.Location = new Point(148, 423);
            this.laRadioGroup1.Name = "laRadioGroup1";
            this.laRadioGroup1.RadioButton.Add(this.laRadioButton1);
            this.laRadioGroup1.RadioButton.Add(this.laRadioButton2);
            this.laRadioGroup1.RadioButton.Add(this.laRadioButton3);
            this.laRadioGroup1.RadioButton.Add(this.laRadioButton4);
            this.laRadioGroup1.Size = new Size(318, 18);
            this.laRadioGroup1.TabIndex = 2;
            // 
            // laRadioButton1
            // 
            this.laRadioButton1.Location = new Point(0, 0);
            this.laRadioButton1.Name = "laRadioButton1";
            this.laRadioButton1.Size = new Size(60, 18);
            this.laRadioButton1.TabIndex = 0;
            this.laRadioButton1.TabStop = true;
            this.laRadioButton1.Text = "確定";
            this.laRadioButton1.UseVisualStyleBackColor = true;
            // 
            // laRadioButton2
            // 
            this.laRadioButton2.Location = new Point(60, 0);
            this.laRadioButton2.Name = "laRadioButton2";
            this.laRadioButton2.Size = new Size(60, 18);
            this.laRadioButton2.TabIndex = 1;
            this.laRadioButton2.TabStop = true;
            this.laRadioButton2.Text = "中間";
            this.laRadioButton2.UseVisualStyleBackColor = true;
            // 
            // laRadioButton3
            // 
            this.laRadioButton3.Enabled = false;
            this.laRadioButton3.Location = new Point(120, 0);
            this.laRadioButton3.Name = "laRadioButton3";
            this.laRadioButton3.Size = new Size(90, 18);
            this.laRadioButton3.TabIndex = 2;
            this.laRadioButton3.TabStop = true;
            this.laRadioButton3.Text = "修正確定";
            this.laRadioButton3.UseVisualStyleBackColor = true;
            // 
            // laRadioButton4
            // 
            this.laRadioButton4.Enabled = false;
            this.laRadioButton4.Location = new Point(210, 0);
            this.laRadioButton4.Name = "laRadioButton4";
            this.laRadioButton4.Size = new Size(90, 18);
            this.laRadioButton4.TabIndex = 3;
            this.laRadioButton4.TabStop = true;
            this.laRadioButton4.Text = "修正中間";
            this.laRadioButton4.UseVisualStyleBackColor = true;
            // 
            // laRadioGroup2
            // 
            this.laRadioGroup2.BackColor = Color.LightGray;
            this.laRadioGroup2.Cell = null;
            this.laRadioGroup2.Controls.Add(this.laRadioButton5);
            this.laRadioGroup2.Controls.Add(this.laRadioButton6);
            this.laRadioGroup2.CurrentRecordNum = 0;
            this.laRadioGroup2.DataItem = null;
            this.laRadioGroup2.Font = new Font("ＭＳ ゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.laRadioGroup2.ForeColor = Color.Black;
            this.laRadioGroup2.IsDBFirstSetting = true;
            this.laRadioGroup2.Location = new Point(148, 583);
            this.laRadioGroup2.Name = "laRadioGroup2";
            this.laRadioGroup2.RadioButton.Add(this.laRadioButton5);
            this.laRadioGroup2.RadioButton.Add(this.laRadioButton6);
            this.laRadioGroup2.Size = new Size(318, 18);
            this.laRadioGroup2.TabIndex = 3;
            // 
            // laRadioButton5
            // 
            this.laRadioButton5.Location = new Point(0, 0);
            this.laRadioButton5.Name = "laRadioButton5";
            this.laRadioButton5.Size = new Size(80, 18);
            this.laRadioButton5.TabIndex = 0;
            this.laRadioButton5.TabStop = true;
            this.laRadioButton5.Text = "一般";
            this.laRadioButton5.UseVisualStyleBackColor = true;
            // 
            // laRadioButton6
            // 
            this.laRadioButton6.Location = new Point(80, 0);
            this.laRadioButton6.Name = "laRadioButton6";
            this.laRadioButton6.Size = new Size(80, 18);
            this.laRadioButton6.TabIndex = 1;
            this.laRadioButton6.TabStop = true;
            this.laRadioButton6.Text = "簡易";
            this.laRadioButton6.UseVisualStyleBackColor = true;
            // 
            // laRadioGroup3
            // 
            this.laRadioGroup3.BackColor = Color.LightGray;
            this.laRadioGroup3.Cell = null;
            this.laRadioGroup3.Controls.Add(this.laRadioButton7);
            this.laRadioGroup3.Controls.Add(this.laRadioButton8);
            this.laRadioGroup3.CurrentRecordNum = 0;
            this.laRadioGroup3.DataItem = null;
            this.laRadioGroup3.Font = new Font("ＭＳ ゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.laRadioGroup3.ForeColor = Color.Black;
            this.laRadioGroup3.IsDBFirstSetting = true;
            this.laRadioGroup3.Location = new Point(148, 702);
            this.laRadioGroup3.Name = "laRadioGroup3";
            this.laRadioGroup3.RadioButton.Add(this.laRadioButton7);
            this.laRadioGroup3.RadioButton.Add(this.laRadioButton8);
            this.laRadioGroup3.Size = new Size(318, 18);
            this.laRadioGroup3.TabIndex = 4;
            // 
            // laRadioButton7
            // 
            this.laRadioButton7.Location = new Point(0, 0);
            this.laRadioButton7.Name = "laRadioButton7";
            this.laRadioButton7.Size = new Size(80, 18);
            this.laRadioButton7.TabIndex = 0;
            this.laRadioButton7.TabStop = true;
            this.laRadioButton7.Text = "有";
            this.laRadioButton7.UseVisualStyleBackColor = true;
            // 
            // laRadioButton8
            // 
            this.laRadioButton8.Location = new Point(80, 0);
            this.laRadioButton8.Name = "laRadioButton8";
            this.laRadioButton8.Size = new Size(80, 18);
            this.laRadioButton8.TabIndex = 1;
            this.laRadioButton8.TabStop = true;
            this.laRadioButton8.Text = "無";
            this.laRadioButton8.UseVisualStyleBackColor = true;
            // 
            // laRadioGroup4
            // 
            this.laRadioGroup4.BackColor = Color.LightGray;
            this.laRadioGroup4.Cell = null;
            this.laRadioGroup4.Controls.Add(this.laRadioButton9);
            this.laRadioGroup4.Controls.Add(this.laRadioButton10);
            this.laRadioGroup4.CurrentRecordNum = 0;
            this.laRadioGroup4.DataItem = null;
            this.laRadioGroup4.Font = new Font("ＭＳ ゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.laRadioGroup4.ForeColor = Color.Black;
            this.laRadioGroup4.IsDBFirstSetting = true;
            this.laRadioGroup4.Location = new Point(148, 722);
            this.laRadioGroup4.Name = "laRadioGroup4";
            this.laRadioGroup4.RadioButton.Add(this.laRadioButton9);
            this.laRadioGroup4.RadioButton.Add(this.laRadioButton10);
            this.laRadioGroup4.Size = new Size(318, 18);
            this.laRadioGroup4.TabIndex = 5;
            // 
            // laRadioButton9
            // 
            this.laRadioButton9.Location = new Point(0, 0);
            this.laRadioButton9.Name = "laRadioButton9";
            this.laRadioButton9.Size = new Size(80, 18);
            this.laRadioButton9.TabIndex = 0;
            this.laRadioButton9.TabStop = true;
            this.laRadioButton9.Text = "法人";
            this.laRadioButton9.UseVisualStyleBackColor = true;
            // 
            // laRadioButton10
            // 
            this.laRadioButton10.Location = new Point(80, 0);
            this.laRadioButton10.Name = "laRadioButton10";
            this.laRadioButton10.Size = new Size(80, 18);
            this.laRadioButton10.TabIndex = 1;
            this.laRadioButton10.TabStop = true;
            this.laRadioButton10.Text = "個人";
            this.laRadioButton10.UseVisualStyleBackColor = true;
            // 
            // laCheckBox1
            // 
            this.laCheckBox1.AutoSize = true;
            this.laCheckBox1.Cell = null;
            this.laCheckBox1.CurrentRecordNum = 0;
            this.laCheckBox1.DataItem = null;
            this.laCheckBox1.Location = new Point(228, 743);
            this.laCheckBox1.Name = "laCheckBox1";
            this.laCheckBox1.Size = new Size(236, 17);
            this.laCheckBox1.TabIndex = 6;
            this.laCheckBox1.Text = "課税取引金額計算表等を使用する";
            this.laCheckBox1.UseVisualStyleBackColor = true;
            // 
            // laRadioGroup5
            // 
            this.laRadioGroup5.BackColor = Color.LightGray;
            this.laRadioGroup5.Cell = null;
            this.laRadioGroup5.Controls.Add(this.laRadioButton11);
            this.laRadioGroup5.Controls.Add(this.laRadioButton12);
            this.laRadioGroup5.CurrentRecordNum = 0;
            this.laRadioGroup5.DataItem = null;
            this.laRadioGroup5.Font = new Font("ＭＳ ゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.laRadioGroup5.ForeColor = Color.Black;
            this.laRadioGroup5.IsDBFirstSetting = true;
            this.laRadioGroup5.Location = new Point(148, 403);
            this.laRadioGroup5.Name = "laRadioGroup5";
            this.laRadioGroup5.RadioButton.Add(this.laRadioButton11);
            this.laRadioGroup5.RadioButton.Add(this.laRadioButton12);
            this.laRadioGroup5.Size = new Size(162, 18);
            this.laRadioGroup5.TabIndex = 7;
            // 
            // laRadioButton11
            // 
            this.laRadioButton11.Location = new Point(0, 0);
            this.laRadioButton11.Name = "laRadioButton11";
            this.laRadioButton11.Size = new Size(40, 18);
            this.laRadioButton11.TabIndex = 0;
            this.laRadioButton11.TabStop = true;
            this.laRadioButton11.Text = "有";
            this.laRadioButton11.UseVisualStyleBackColor = true;
            // 
            // laRadioButton12
            // 
            this.laRadioButton12.Location = new Point(80, 0);
            this.laRadioButton12.Name = "laRadioButton12";
            this.laRadioButton12.Size = new Size(40, 18);
            this.laRadioButton12.TabIndex = 1;
            this.laRadioButton12.TabStop = true;
            this.laRadioButton12.Text = "無";
            this.laRadioButton12.UseVisualStyleBackColor = true;
            // 
            // laComboBox1
            // 
            this.laComboBox1.Cell = null;
            this.laComboBox1.CurrentRecordNum = 0;
            this.laComboBox1.DataItem = null;
            this.laComboBox1.FormattingEnabled = true;
            this.laComboBox1.IsInput = false;
            this.laComboBox1.IsNoChangeBeforeCalc = false;
            this.laComboBox1.Location = new Point(331, 496);
            this.laComboBox1.Name = "laComboBox1";
            this.laComboBox1.Size = new Size(87, 21);
            this.laComboBox1.TabIndex = 8;
            // 
            // laCheckBox2
            // 
            this.laCheckBox2.AutoSize = true;
            this.laCheckBox2.Cell = null;
            this.laCheckBox2.CurrentRecordNum = 0;
            this.laCheckBox2.DataItem = null;
            this.laCheckBox2.Location = new Point(148, 602);
            this.laCheckBox2.Name = "laCheckBox2";
            this.laCheckBox2.Size = new Size(306, 17);
            this.laCheckBox2.TabIndex = 9;
            this.laCheckBox2.Text = "リバースチャージ方式による申告納税を行う";
            this.laCheckBox2.UseVisualStyleBackColor = true;
            // 
            // laCheckBox3
            // 
            this.laCheckBox3.AutoSize = true;
            this.laCheckBox3.Cell = null;
            this.laCheckBox3.CurrentRecordNum = 0;
            this.laCheckBox3.DataItem = null;
            this.laCheckBox3.Location = new Point(148, 625);
            this.laCheckBox3.Name = "laCheckBox3";
            this.laCheckBox3.Size = new Size(96, 17);
            this.laCheckBox3.TabIndex = 10;
            this.laCheckBox3.Text = "売上の特例";
            this.laCheckBox3.UseVisualStyleBackColor = true;
            // 
            // laRadioGroup6
            // 
            this.laRadioGroup6.BackColor = Color.LightGray;
            this.laRadioGroup6.Cell = null;
            this.laRadioGroup6.Controls.Add(this.laRadioButton13);
            this.laRadioGroup6.Controls.Add(this.laRadioButton14);
            this.laRadioGroup6.CurrentRecordNum = 0;
            this.laRadioGroup6.DataItem = null;
            this.laRadioGroup6.Font = new Font("ＭＳ ゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.laRadioGroup6.ForeColor = Color.Black;
            this.laRadioGroup6.IsDBFirstSetting = true;
            this.laRadioGroup6.Location = new Point(165, 641);
            this.laRadioGroup6.Name = "laRadioGroup6";
            this.laRadioGroup6.RadioButton.Add(this.laRadioButton13);
            this.laRadioGroup6.RadioButton.Add(this.laRadioButton14);
            this.laRadioGroup6.Size = new Size(301, 40);
            this.laRadioGroup6.TabIndex = 8;
            // 
            // laRadioButton13
            // 
            this.laRadioButton13.AutoSize = true;
            this.laRadioButton13.Location = new Point(2, 1);
            this.laRadioButton13.Name = "laRadioButton13";
            this.laRadioButton13.Size = new Size(179, 17);
            this.laRadioButton13.TabIndex = 0;
            this.laRadioButton13.TabStop = true;
            this.laRadioButton13.Text = "軽減売上割合(10営業日)";
            this.laRadioButton13.UseVisualStyleBackColor = true;
            // 
            // laRadioButton14
            // 
            this.laRadioButton14.AutoSize = true;
            this.laRadioButton14.Location = new Point(2, 20);
            this.laRadioButton14.Name = "laRadioButton14";
            this.laRadioButton14.Size = new Size(151, 17);
            this.laRadioButton14.TabIndex = 1;
            this.laRadioButton14.TabStop = true;
            this.laRadioButton14.Text = "小売等軽減仕入割合";
            this.laRadioButton14.UseVisualStyleBackColor = true;
            // 
            // laCheckBox4
            // 
            this.laCheckBox4.AutoSize = true;
            this.laCheckBox4.Cell = null;
            this.laCheckBox4.CurrentRecordNum = 0;
            this.laCheckBox4.DataItem = null;
            this.laCheckBox4.Location = new Point(148, 683);
            this.laCheckBox4.Name = "laCheckBox4";
            this.laCheckBox4.Size = new Size(278, 17);
            this.laCheckBox4.TabIndex = 11;
            this.laCheckBox4.Text = "仕入の特例(小売等軽減売上割合を使用)";
            this.laCheckBox4.UseVisualStyleBackColor = true;
            // 
            // Table_K01000
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.ClientSize = new Size(514, 796);
            this.Controls.Add(this.laCheckBox4);
            this.Controls.Add(this.laRadioGroup6);
            this.Controls.Add(this.laCheckBox3);
            this.Controls.Add(this.laCheckBox2);
            this.Controls.Add(this.laComboBox1);
            this.Controls.Add(this.laRadioGroup5);
            this.Controls.Add(this.laCheckBox1);
            this.Controls.Add(this.laRadioGroup4);
            this.Controls.Add(this.laRadioGroup3);
            this.Controls.Add(this.laRadioGroup2);
            this.Controls.Add(this.laRadioGroup1);
            this.Controls.Add(this.laTextBox1);
            this.Controls.Add(this.row1);
            this.DefaultFieldNo = "X_Number";
            this.Name = "Table_K01000";
            this.Load += new EventHandler(this.Table_K01000_Load);
            this.KeyDown += new KeyEventHandler(this.Table_K01000_KeyDown);
            this.Controls.SetChildIndex(this.row1, 0);
            this.Controls.SetChildIndex(this.laTextBox1, 0);
            this.Controls.SetChildIndex(this.laRadioGroup1, 0);
            this.Controls.SetChildIndex(this.laRadioGroup2, 0);
            this.Controls.SetChildIndex(this.laRadioGroup3, 0);
            this.Controls.SetChildIndex(this.laRadioGroup4, 0);
            this.Controls.SetChildIndex(this.laCheckBox1, 0);
            this.Controls.SetChildIndex(this.laRadioGroup5, 0);
            this.Controls.SetChildIndex(this.laComboBox1, 0);
            this.Controls.SetChildIndex(this.laCheckBox2, 0);
            this.Controls.SetChildIndex(this.DummyScrollControl, 0);
            this.Controls.SetChildIndex(this.laCheckBox3, 0);
            this.Controls.SetChildIndex(this.laRadioGroup6, 0);
            this.Controls.SetChildIndex(this.laCheckBox4, 0);
            this.laRadioGroup1.ResumeLayout(false);
            this.laRadioGroup2.ResumeLayout(false);
            this.laRadioGroup3.ResumeLayout(false);
            this.laRadioGroup4.ResumeLayout(false);
            this.laRadioGroup5.ResumeLayout(false);
            this.laRadioGroup6.ResumeLayout(false);
            this.laRadioGroup6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
