/*
 * Keeps the main window's menus in step with the loaded data and the active child form, guards
 * closing, fills default values into newly visible forms, and connects the schema-check engine and
 * its error list to this form. MenuEnableSet reads _dataManager values and asks
 * GetProcessSelectToolEnable about the active child; it runs again whenever a child is activated
 * and after a successful UltraSettingReset. Both the window's OnClosing and DataCloseProc go
 * through DataCloseProcSub, which can stop the close and open the K01000 form instead.
 * SchemaMapFileLoad builds the batch check and hands it the callbacks defined here: IsGetForm,
 * GetSeqRows and GetDatas feed it forms and rows, and TyohyoOpen lets the error list jump to a
 * field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

using ClassLib;
using DocSettings;
using Hand.Fendevio.SchemaCheck;
using InsertCalculate;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Shohi31
{
    public partial class FormMain : FormMainBase
    {
        /// <summary>
        /// Sets each toolbar group from whether data is loaded, then narrows single items by field
        /// values and by the active child form, and finally calls the base version. The same enable
        /// variable is reused for each step, so each MenuEnableSetSub call receives the value
        /// computed just before it.
        /// </summary>
        public override void MenuEnableSet()
        {
            // All four groups below share this value, so with no data loaded every group is
            // disabled together.
            bool enable = _dataManager.IsDataAlive;

            // Toolbar and tree redraws are batched only outside startup; the finally block tests
            // the same flag, so BeginUpdate and EndUpdate stay paired.
            if (!isStarting)
            {
                Toolbars.BeginUpdate();
                TreeTyohyo.BeginUpdate();
            }

            try
            {
                MenuEnableSetSub("基本情報", enable);
                MenuEnableSetSub("申告書", enable);
                MenuEnableSetSub("届出書", enable);
                MenuEnableSetSub("電子申告", enable);

                // K01000_T_1_1_28 is read only while data is loaded. With no data, only マイナンバー is
                // disabled and the visibility and state of マイナンバー状態 are left as they were.
                if (enable)
                {
                    // All three calls share one test: the C value of K01000_T_1_1_28 being
                    // non-zero. The status item is therefore shown and enabled together, or hidden
                    // and disabled together.
                    MenuEnableSetSub("マイナンバー", _dataManager["K01000_T_1_1_28"].C != 0);
                    MenuVisibleSet("マイナンバー状態", _dataManager["K01000_T_1_1_28"].C != 0);
                    MenuEnableSetSub("マイナンバー状態", _dataManager["K01000_T_1_1_28"].C != 0);
                }
                else
                {
                    MenuEnableSetSub("マイナンバー", enable);
                }

                MenuEnableSetSub("OCR印刷", enable);

                enable = (_dataManager["X_SHINKOKUKBNkubunCD"].I != (int)ShinkokuKbn.ShinkokuKbn_M014) ? true : false;
                MenuEnableSetSub("OCR印刷", enable);

                // The null check short-circuits before ActiveMdiChild.Name is read, so with no
                // child open both print items are disabled; the per-form decision is made in
                // GetProcessSelectToolEnable.
                enable = (ActiveMdiChild != null && this.GetProcessSelectToolEnable("印字設定", ActiveMdiChild.Name)) ? true : false;
                MenuEnableSetSub("印字設定", enable);

                enable = (ActiveMdiChild != null && this.GetProcessSelectToolEnable("印刷プレビュー", ActiveMdiChild.Name)) ? true : false;
                MenuEnableSetSub("印刷プレビュー", enable);
            }
            finally
            {
                // Runs even if a lookup above throws, so the toolbar and tree are always released
                // from BeginUpdate.
                if (!isStarting)
                {
                    Toolbars.EndUpdate();
                    TreeTyohyo.EndUpdate();
                }
            }
            base.MenuEnableSet();
        }

        /// <summary>
        /// Decides whether a print tool applies to a form. formName_ is only tested for null or
        /// empty; both switches read ActiveMdiChild.Name, which matches what MenuEnableSet passes
        /// in. An empty name, or any process type other than the two handled here, gives false.
        /// </summary>
        protected override bool GetProcessSelectToolEnable(string processType_, string formName_)
        {

            bool retValue = false;
            if (string.IsNullOrEmpty(formName_))
            {
                return retValue;
            }

            // 印字設定 works on a whitelist: only the listed child form names return true, and every
            // other name falls through to false.
            if (processType_ == "印字設定")
            {
                switch (ActiveMdiChild.Name)
                {
                        //個別明細書
                    case "S01000_SINKOKU":
                    case "S02000_SINKOKU":
                    case "S31000_SINKOKU":
                    case "S33000_SINKOKU":
                        retValue = true;
                        break;
                    // S03000_SINKOKU qualifies only when the C value of X_SHINKOKUKBNkubunCD
                    // equals ShinkokuKbn_M014 cast to decimal, the reverse of the OCR印刷 test in
                    // MenuEnableSet.
                    case "S03000_SINKOKU":
                        if (_dataManager["X_SHINKOKUKBNkubunCD"].C == (decimal)ShinkokuKbn.ShinkokuKbn_M014)
                            retValue = true;
                        break;
                        //届出書
                    case "T01000_TODOKE":
                    case "T02000_TODOKE":
                    case "T03000_TODOKE":
                    case "T03002_TODOKE":
                    case "T05000_TODOKE":
                    case "T06000_TODOKE":
                    case "T07000_TODOKE":
                    case "T08000_TODOKE":
                    case "T10200_TODOKE":
                    case "T10300_TODOKE":
                    case "T11000_TODOKE":
                    case "T12000_TODOKE":
                    case "T13000_TODOKE":
                    case "T14000_TODOKE":
                    case "T22000_TODOKE":
                    case "T23000_TODOKE":
                    case "T24000_TODOKE":
                    case "T25000_TODOKE":
                    case "T26002_TODOKE":
                    case "T26003_TODOKE":
                    case "T29000_TODOKE":
                    case "T30000_TODOKE":
                    case "T31000_TODOKE":
                    case "T31002_TODOKE":
                    case "T32000_TODOKE":
                    case "T33000_TODOKE":
                    case "T34000_TODOKE":
                    case "H06000_TODOKE":
                        retValue = true;
                        break;
                    default:
                        break;
                }
            }
            else if (processType_ == "印刷プレビュー")
            {
                // 印刷プレビュー works the other way round: every form is allowed except the two names
                // listed here.
                switch (ActiveMdiChild.Name)
                {
                    //会計データ処理は情報が無いので使用不可とする
                    case "KZKIHO_KIHON":
                    case "DKIHON_DENSHI":
                        retValue = false;
                        break;
                    default:
                        retValue = true;
                        break;
                }
            }
            return retValue;
        }

        /// <summary>
        /// The print items depend on which child is active, so the menus are recomputed before the
        /// tree is synced to the newly activated form.
        /// </summary>
        private void FormMain_MdiChildActivate(object sender, EventArgs e)
        {
            MenuEnableSet();

            TreeActive();
        }

        /// <summary>
        /// Menus are refreshed only when the base reset reports success, but the schema error grid
        /// is reset in every case.
        /// </summary>
        protected override bool UltraSettingReset()
        {
            bool retValue = base.UltraSettingReset();

            if (retValue)
            {
                MenuEnableSet();
            }
            SchemaErrGridReset();

            return retValue;
        }

        /// <summary>
        /// Resets the UCSchemaError settings through the type itself, then reapplies this
        /// instance's tab pages and reloads its grid layout. Any exception is caught, including the
        /// one raised if camelSchemaClass is still null because SchemaMapFileLoad has not yet
        /// succeeded.
        /// </summary>
        private void SchemaErrGridReset()
        {
            try
            {
                UCSchemaError.SettingReset();
                ucSchemaError1.SetTabPageSetting(camelSchemaClass.ErrorTabPages.ToArray());
                ucSchemaError1.GridSettingLoad();
            }
            catch { }
        }
        private List<string> NotDeleteListItems(string fieldName_)
        {
            List<string> notDeleteItems = new List<string>();

            return notDeleteItems;
        }
        /// <summary>
        /// Fills initial values into a new data set. It takes the IDs of rows whose VISIBLE column
        /// is true, clears the period fields, and then writes defaults only for the forms whose IDs
        /// were collected.
        /// </summary>
        private void DefaultValueSetProc(DataTable newTable_)
        {
            // The ID column is cast directly to string, so each selected row is expected to hold a
            // string ID there.
            DataRow[] trueRows = newTable_.Select("VISIBLE = true");
            List<string> IDList = new List<string>();
            foreach (DataRow row in trueRows)
            {
                IDList.Add((string)row["ID"]);
            }

            // The period start and end parts are set to "0" whatever forms are visible.
            _dataManager["X_KAZEIKIKANFROMyy"].SS = "0";
            _dataManager["X_KAZEIKIKANFROMmm"].SS = "0";
            _dataManager["X_KAZEIKIKANFROMdd"].SS = "0";
            _dataManager["X_KAZEIKIKANTOyy"].SS = "0";
            _dataManager["X_KAZEIKIKANTOmm"].SS = "0";
            _dataManager["X_KAZEIKIKANTOdd"].SS = "0";

            // IndexOf >= 0 is used as a membership test. If, for example, K01000 is visible and
            // S01000 is not, only the K01000 block below runs.
            if (IDList.IndexOf("K01000") >= 0)
            {
                // Several of these fields are read elsewhere in this class: K01000_T_1_1_28 drives
                // the マイナンバー items in MenuEnableSet, and K01000_T_4_1_4, _26 and _27 select which
                // of the close checks in DataCloseProcSub applies.
                _dataManager["K01000_T_1_1_14"].SS = "0";
                _dataManager["K01000_T_1_1_31"].SS = "1";
                _dataManager["K01000_T_1_1_26"].SS = "0";
                _dataManager["K01000_T_1_1_27"].SS = "1";
                _dataManager["K01000_T_1_1_28"].SS = "0";
                _dataManager["K01000_T_4_1_2"].SS = "0";
                _dataManager["K01000_T_4_1_4"].SS = "1";
                _dataManager["K01000_T_1_1_41"].SS = "法    人    番    号";
            }
            if (IDList.IndexOf("H06000") >= 0)
            {
                _dataManager["H06000_T_2_3_6"].SS = "0";
                _dataManager["H06000_D_1_C24"].SS = "0";
            }
            // S01000 and S31000 receive identical sets of defaults, including the three method
            // labels written as text.
            if (IDList.IndexOf("S01000") >= 0)
            {
                _dataManager["S01000_T_3_1_1"].SS = "1";
                _dataManager["S01000_T_3_1_2"].SS = "1";
                _dataManager["S01000_T_3_1_3"].SS = "1";
                _dataManager["S01000_T_3_1_4"].SS = "1";
                _dataManager["S01000_T_3_1_5"].SS = "1";
                _dataManager["S01000_T_4_1_1"].SS = "個別対応";
                _dataManager["S01000_T_4_1_2"].SS = "一括比例配分";
                _dataManager["S01000_T_4_1_3"].SS = "全額控除";
                _dataManager["S01000_T_6_1_1"].SS = "0";
            }
            if (IDList.IndexOf("S31000") >= 0)
            {
                _dataManager["S31000_T_3_1_1"].SS = "1";
                _dataManager["S31000_T_3_1_2"].SS = "1";
                _dataManager["S31000_T_3_1_3"].SS = "1";
                _dataManager["S31000_T_3_1_4"].SS = "1";
                _dataManager["S31000_T_3_1_5"].SS = "1";
                _dataManager["S31000_T_4_1_1"].SS = "個別対応";
                _dataManager["S31000_T_4_1_2"].SS = "一括比例配分";
                _dataManager["S31000_T_4_1_3"].SS = "全額控除";
                _dataManager["S31000_T_6_1_1"].SS = "0";
            }
            // S02000 and S33000 share another set, which carries an 有/無 pair in place of the
            // method labels.
            if (IDList.IndexOf("S02000") >= 0)
            {
                _dataManager["S02000_T_3_1_1"].SS = "1";
                _dataManager["S02000_T_3_1_2"].SS = "1";
                _dataManager["S02000_T_3_1_3"].SS = "1";
                _dataManager["S02000_T_3_1_4"].SS = "1";
                _dataManager["S02000_T_3_1_5"].SS = "1";
                _dataManager["S02000_T_4_3_1"].SS = "有";
                _dataManager["S02000_T_4_3_2"].SS = "無";
                _dataManager["S02000_T_6_1_1"].SS = "0";
            }
            if (IDList.IndexOf("S33000") >= 0)
            {
                _dataManager["S33000_T_3_1_1"].SS = "1";
                _dataManager["S33000_T_3_1_2"].SS = "1";
                _dataManager["S33000_T_3_1_3"].SS = "1";
                _dataManager["S33000_T_3_1_4"].SS = "1";
                _dataManager["S33000_T_3_1_5"].SS = "1";
                _dataManager["S33000_T_4_3_1"].SS = "有";
                _dataManager["S33000_T_4_3_2"].SS = "無";
                _dataManager["S33000_T_6_1_1"].SS = "0";
            }
            // M04001 and M05001 are zeroed in the same way, except that M04001 also has T_4_1_2.
            if (IDList.IndexOf("M04001") >= 0)
            {
                _dataManager["M04001_T_1_1_1"].SS = "0";
                _dataManager["M04001_T_1_1_2"].SS = "0";
                _dataManager["M04001_T_1_1_3"].SS = "0";
                _dataManager["M04001_T_2_1_1"].SS = "0";
                _dataManager["M04001_T_4_1_1"].SS = "0";
                _dataManager["M04001_T_4_1_2"].SS = "0";
                _dataManager["M04001_T_5_1_1"].SS = "0";
                _dataManager["M04001_T_6_1_1"].SS = "0";
            }
            if (IDList.IndexOf("M05001") >= 0)
            {
                _dataManager["M05001_T_1_1_1"].SS = "0";
                _dataManager["M05001_T_1_1_2"].SS = "0";
                _dataManager["M05001_T_1_1_3"].SS = "0";
                _dataManager["M05001_T_2_1_1"].SS = "0";
                _dataManager["M05001_T_4_1_1"].SS = "0";
                _dataManager["M05001_T_5_1_1"].SS = "0";
                _dataManager["M05001_T_6_1_1"].SS = "0";
            }
            if (IDList.IndexOf("T24000") >= 0)
            {
                _dataManager["T24000_T_1_1_71"].SS = "1";
            }
            if (IDList.IndexOf("T33000") >= 0)
            {
                _dataManager["T33000_T_1_1_5"].SS = "0";
                _dataManager["T33000_T_1_1_6"].SS = "0";
            }
            if (IDList.IndexOf("T34000") >= 0)
            {
                _dataManager["T34000_T_1_1_5"].SS = "0";
                _dataManager["T34000_T_1_1_6"].SS = "0";
            }
            // KZTMP1 and KZTMP2 receive the same spaced label text in field T_1_1_29.
            if (IDList.IndexOf("KZTMP1") >= 0)
            {
                _dataManager["KZTMP1_T_1_1_29"].SS = "消　費　税";
            }
            if (IDList.IndexOf("KZTMP2") >= 0)
            {
                _dataManager["KZTMP2_T_1_1_29"].SS = "消　費　税";
            }
            if (IDList.IndexOf("DSOUFU") >= 0)
            {
                _dataManager["DSOUFU_T_1_1_8"].SS = "0";
            }


            _dataManager["X_KAZEIKIKANFROMyy"].SS = "0";
        }

        protected override void OldListMove()
        {
        }
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// DataCloseProcSub is consulted only when data is loaded, because &amp;&amp;
        /// short-circuits; with no data the window closes without any prompt. base.OnClosing still
        /// runs after e.Cancel is set, so the base class sees the cancellation.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if ((_dataManager.IsDataAlive) && (DataCloseProcSub() == false))
            {
                e.Cancel = true;
            }
            base.OnClosing(e);
        }
        /// <summary>
        /// The same gate as OnClosing. Returning false here skips the base close logic entirely.
        /// </summary>
        protected override bool DataCloseProc(string SubID_, string ProcessString_)
        {
            if (_dataManager.IsDataAlive && DataCloseProcSub() == false) return false;

            return base.DataCloseProc(SubID_, ProcessString_);
        }
        /// <summary>
        /// Returns false only when the close should stop. That happens when one of three
        /// completeness conditions holds, the declaration type is not ShinkokuKbn_M014,
        /// K01000_T_1_1_39 has a C value of 1, and the user answers SHOHI007 with SHOHIOK. In that
        /// case the K01000 basic-info form is opened first. Any other path returns true.
        /// </summary>
        private bool DataCloseProcSub()
        {
            // Detail display is switched off before SHOHI007 can be shown, and it is not switched
            // back on here.
            messageManagerKobetu.IsDetailMessageDisp = false;
            bool chk_flg = false;

            // K01000_T_4_1_4 and _27 choose which form's field is compared; each limit is
            // inclusive. For example, with C values 0, 0 and 1 for _4_1_4, _26 and _27, and 95 for
            // H02000_T_1_3_8, the first test sets chk_flg.
            if (_dataManager["K01000_T_4_1_4"].C == 0 && _dataManager["K01000_T_1_1_26"].C == 0 && _dataManager["K01000_T_1_1_27"].C == 1 && _dataManager["H02000_T_1_3_8"].C >= 95)
            {
                chk_flg = true;
            }
            if (_dataManager["K01000_T_4_1_4"].C == 0 && _dataManager["K01000_T_1_1_26"].C == 0 && _dataManager["K01000_T_1_1_27"].C == 0 && _dataManager["H02200_T_1_3_8"].C >= 95)
            {
                chk_flg = true;
            }
            // This test ignores _27 and applies whenever _4_1_4 is 1 and _26 is 0. The tests do
            // not exclude one another, but any single match is enough.
            if (_dataManager["K01000_T_4_1_4"].C == 1 && _dataManager["K01000_T_1_1_26"].C == 0 && _dataManager["H02100_T_1_4_8"].C >= 95)
            {
                chk_flg = true;
            }

            // When the declaration type is ShinkokuKbn_M014, no prompt is shown and closing always
            // proceeds.
            if (_dataManager["X_SHINKOKUKBNkubunCD"].C != (decimal)ShinkokuKbn.ShinkokuKbn_M014)
            {
                if (chk_flg == true && _dataManager["K01000_T_1_1_39"].C == 1)
                {
                    // Any answer other than SHOHIOK lets the close continue by falling through to
                    // return true.
                    if (messageManagerKobetu.MessageShow("SHOHI007") == "SHOHIOK")
                    {
                        MakeMdiChild("K01000", "KIHON", "基本情報");
                        return false;
                    }
                }
            }

            return true;
        }

        #region"DataCloseProc"
        /// <summary>
        /// Closes every child form first and gives up if that fails. It then runs the import dialog
        /// and a full recalculation with InvokeEvent off, and the finally block turns events back
        /// on even when something throws.
        /// </summary>
        private void KaikeiDataImport()
        {
            if (!this.CloseMdiChild()) return;

            try
            {
                _dataManager.InvokeEvent = false;

                using (FormKaikeiImport frmImport = new FormKaikeiImport(_dataManager, messageManagerLambda, messageManagerKobetu))
                {
                    frmImport.ShowDialog();
                }
                // The recalculation runs after the dialog whatever the user did in it, and while
                // InvokeEvent is still false.
                CalculateMain.AllExecute(_dataManager, new EventArgs());
            }
            catch
            {
                throw;
            }
            finally
            {
                _dataManager.InvokeEvent = true;
            }
        }
        #endregion
        #region "SCHEMACHECK"
        /// <summary>
        /// Returns true only when a schema class is obtained for the current data. The batch check
        /// is built with the data manager and the form tree, and six callbacks are attached to it.
        /// The error list is then given the message manager and the check object before its tabs
        /// and grid layout are loaded. Any exception makes the method return false.
        /// </summary>
        protected override bool SchemaMapFileLoad()
        {
            try
            {
                camelSchemaClass = SchemaUtility.GetSchemaCheckClass(_dataManager);
                if (camelSchemaClass != null)
                {
                    //1.一括チェックのイベント設定
                    camelSchemaIkkatsuCheck = new Hand.Fendevio.SchemaCheck.SchemaIkkatsuCheck(camelSchemaClass, _dataManager, TreeTyohyo);
                    // IsGetForm, GetSeqRows and GetDatas are defined below; the check calls them
                    // to obtain form instances and rows while it runs.
                    camelSchemaIkkatsuCheck.TyohyoKobetuCheck += new Hand.Fendevio.SchemaCheck.SchemaIkkatsuCheck.InvokeTyohyoKobetu(TyohyoKobetuCheck);
                    camelSchemaIkkatsuCheck.RowKobetuCheck += new Hand.Fendevio.SchemaCheck.SchemaIkkatsuCheck.InvokeRowKobetu(RowKobetuCheck);
                    camelSchemaIkkatsuCheck.AfterExecute += new Hand.Fendevio.SchemaCheck.SchemaIkkatsuCheck.InvokeAfterExecute(AfterExecuteProcess);
                    camelSchemaIkkatsuCheck.GetForm += new Hand.Fendevio.SchemaCheck.SchemaIkkatsuCheck.InvokeGetForm(IsGetForm);
                    camelSchemaIkkatsuCheck.GetSeqRows += new Hand.Fendevio.SchemaCheck.SchemaIkkatsuCheck.InvokeGetSeqRows(GetSeqRows);
                    camelSchemaIkkatsuCheck.GetDatas += new Hand.Fendevio.SchemaCheck.SchemaIkkatsuCheck.InvokeGetDatas(GetDatas);

                    //2.エラー一覧のイベント設定
                    ucSchemaError1.MessageMan = this.messageManagerLambda;
                    // The error list must hold the check object before its grid is loaded and
                    // before its recheck event is subscribed below.
                    ucSchemaError1.IkkatsuCheck = this.camelSchemaIkkatsuCheck;
                    ucSchemaError1.SetTabPageSetting(camelSchemaClass.ErrorTabPages.ToArray());
                    // TyohyoOpen, defined below, lets a double-clicked error open its form and
                    // move to the field it names.
                    ucSchemaError1.TyohyoOpen += new UCSchemaError.InvokeTyohyoOpen(TyohyoOpen);
                    ucSchemaError1.SetCellValue += new UCSchemaError.InvokeSetCellValue(SetCellValue);
                    ucSchemaError1.SchemaErrorDockClose += new UCSchemaError.InvokeSchemaErrorDockClose(SchemaErrorDockClose);
                    ucSchemaError1.GridSettingLoad();
                    ucSchemaError1.onBeforeRecheck += new UCSchemaError.InvokeBeforeRecheck(RowEditorLeaveCell);
                }

                return (camelSchemaClass != null);

            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// IDからフォームを生成する
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        private FormMDIBase IsGetForm(string ID)
        {
            // Builds a new form bound to _dataManager for a bare form ID. Child names such as
            // "S01000_SINKOKU" used in GetProcessSelectToolEnable do not match these cases. Each
            // call creates a fresh instance.
            FormMDIBase fBase = null;
            switch (ID)
            {
                case "K01000":
                    fBase = new Table_K01000(this._dataManager);
                    break;
                case "KYOTEI":
                    fBase = new Table_KYOTEI(this._dataManager);
                    break;
                // KZKIHO is the only form that also needs the message manager, so it is set right
                // after construction through a cast.
                case "KZKIHO":
                    fBase = new Table_KZKIHO(this._dataManager);
                    (fBase as Table_KZKIHO).MessageManagerLambda = this.messageManagerLambda;
                    break;
                case "KZDAIS":
                    fBase = new Table_KZDAIS(this._dataManager);
                    break;
                case "KZTMP1":
                    fBase = new Table_KZTMP1(this._dataManager);
                    break;
                case "KZTMP2":
                    fBase = new Table_KZTMP2(this._dataManager);
                    break;
                case "S01000":
                    fBase = new Table_S01000(_dataManager);
                    break;
                case "S31000":
                    fBase = new Table_S31000(_dataManager);
                    break;
                case "S02000":
                    fBase = new Table_S02000(_dataManager);
                    break;
                case "S33000":
                    fBase = new Table_S33000(_dataManager);
                    break;
                case "S32000":
                    fBase = new Table_S32000(_dataManager);
                    break;
                case "S03000":
                    fBase = new Table_S03000(_dataManager);
                    break;
                case "H01000":
                    fBase = new Table_H01000(this._dataManager);
                    break;
                case "H02000":
                    fBase = new Table_H02000(this._dataManager);
                    break;
                case "H02200":
                    fBase = new Table_H02200(this._dataManager);
                    break;
                case "H01100":
                    fBase = new Table_H01100(this._dataManager);
                    break;
                case "H01200":
                    fBase = new Table_H01200(this._dataManager);
                    break;
                case "H02100":
                    fBase = new Table_H02100(this._dataManager);
                    break;
                case "H02222":
                    fBase = new Table_H02222(this._dataManager);
                    break;
                case "H04000":
                    fBase = new Table_H04000(this._dataManager);
                    break;
                case "H05001":
                    fBase = new Table_H05001(this._dataManager);
                    break;
                case "H05201":
                    fBase = new Table_H05201(this._dataManager);
                    break;
                case "H04100":
                    fBase = new Table_H04100(this._dataManager);
                    break;
                case "H04200":
                    fBase = new Table_H04200(this._dataManager);
                    break;
                case "H05100":
                    fBase = new Table_H05100(this._dataManager);
                    break;
                case "H05222":
                    fBase = new Table_H05222(this._dataManager);
                    break;
                case "H06000":
                    fBase = new Table_H06000(this._dataManager);
                    break;
                case "M01000":
                    fBase = new Table_M01000(this._dataManager);
                    break;
                case "M01001":
                    fBase = new Table_M01001(this._dataManager);
                    break;
                case "M02000":
                    fBase = new Table_M02000(this._dataManager);
                    break;
                case "M02001":
                    fBase = new Table_M02001(this._dataManager);
                    break;
                case "M03000":
                    fBase = new Table_M03000(this._dataManager);
                    break;
                case "M03001":
                    fBase = new Table_M03001(this._dataManager);
                    break;
                case "M00381":
                    fBase = new Table_M00381(this._dataManager);
                    break;
                case "M00382":
                    fBase = new Table_M00382(this._dataManager);
                    break;
                case "M00391":
                    fBase = new Table_M00391(this._dataManager);
                    break;
                case "M04001":
                    fBase = new Table_M04001(this._dataManager);
                    break;
                case "M05001":
                    fBase = new Table_M05001(this._dataManager);
                    break;
                case "M06000":
                    fBase = new Table_M06000(this._dataManager);
                    break;
                case "M07000":
                    fBase = new Table_M07000(this._dataManager);
                    break;
                case "M08000":
                    fBase = new Table_M08000(this._dataManager);
                    break;
                case "M09000":
                    fBase = new Table_M09000(this._dataManager);
                    break;
                case "M10000":
                    fBase = new Table_M10000(this._dataManager);
                    break;
                case "M10001":
                    fBase = new Table_M10001(this._dataManager);
                    break;
                case "M11000":
                    fBase = new Table_M11000(this._dataManager);
                    break;
                case "M12000":
                    fBase = new Table_M12000(this._dataManager);
                    break;
                case "M13000":
                    fBase = new Table_M13000(this._dataManager);
                    break;
                case "M14000":
                    fBase = new Table_M14000(this._dataManager);
                    break;
                case "M16000":
                    fBase = new Table_M16000(this._dataManager);
                    break;
                case "M21000":
                    fBase = new Table_M21000(this._dataManager);
                    break;
                case "M22000":
                    fBase = new Table_M22000(this._dataManager);
                    break;
                case "M23000":
                    fBase = new Table_M23000(this._dataManager);
                    break;

                case "M24000":
                    fBase = new Table_M24000(this._dataManager);
                    break;

                case "M25000":
                    fBase = new Table_M25000(this._dataManager);
                    break;

                // The T forms here include T04000, which is not among the 印字設定 names in
                // GetProcessSelectToolEnable.
                case "T01000":
                    fBase = new Table_T01000(this._dataManager);
                    break;
                case "T02000":
                    fBase = new Table_T02000(this._dataManager);
                    break;
                case "T03000":
                    fBase = new Table_T03000(this._dataManager);
                    break;
                case "T03002":
                    fBase = new Table_T03002(this._dataManager);
                    break;
                case "T04000":
                    fBase = new Table_T04000(this._dataManager);
                    break;
                case "T05000":
                    fBase = new Table_T05000(this._dataManager);
                    break;
                case "T06000":
                    fBase = new Table_T06000(this._dataManager);
                    break;
                case "T07000":
                    fBase = new Table_T07000(this._dataManager);
                    break;
                case "T08000":
                    fBase = new Table_T08000(this._dataManager);
                    break;
                case "T10200":
                    fBase = new Table_T10200(this._dataManager);
                    break;
                case "T10300":
                    fBase = new Table_T10300(this._dataManager);
                    break;
                case "T11000":
                    fBase = new Table_T11000(this._dataManager);
                    break;
                case "T12000":
                    fBase = new Table_T12000(this._dataManager);
                    break;
                case "T13000":
                    fBase = new Table_T13000(this._dataManager);
                    break;
                case "T14000":
                    fBase = new Table_T14000(this._dataManager);
                    break;
                case "T22000":
                    fBase = new Table_T22000(this._dataManager);
                    break;
                case "T23000":
                    fBase = new Table_T23000(this._dataManager);
                    break;
                case "T24000":
                    fBase = new Table_T24000(this._dataManager);
                    break;
                case "T25000":
                    fBase = new Table_T25000(this._dataManager);
                    break;
                case "T26002":
                    fBase = new Table_T26002(this._dataManager);
                    break;
                case "T26003":
                    fBase = new Table_T26003(this._dataManager);
                    break;
                case "T29000":
                    fBase = new Table_T29000(this._dataManager);
                    break;
                case "T30000":
                    fBase = new Table_T30000(this._dataManager);
                    break;
                case "T31000":
                    fBase = new Table_T31000(this._dataManager);
                    break;
                case "T31002":
                    fBase = new Table_T31002(this._dataManager);
                    break;
                case "T32000":
                    fBase = new Table_T32000(this._dataManager);
                    break;
                case "T33000":
                    fBase = new Table_T33000(this._dataManager);
                    break;
                case "T34000":
                    fBase = new Table_T34000(this._dataManager);
                    break;
            }

            // An ID with no case returns null, so the check's caller has to handle a missing form.
            return fBase;
        }
        /// <summary>
        /// SchemaIkkatsuCheckから、IDのDataSetに存在するDataTableのすべてのDataRowを返す
        /// </summary>
        /// <param name="ID_">帳票のID</param>
        /// <returns>キーにテーブル名,値にDataRowの配列としたDictionary</returns>
        private Dictionary<string, DataRow[]> GetSeqRows(string ID_)
        {
            // Table names are matched by substring, so every table whose name contains ID_
            // anywhere is included. Select("", "VIEWIDX") returns all rows of each table in
            // ascending VIEWIDX order.
            Dictionary<string, DataRow[]> rowArray = new Dictionary<string, DataRow[]>();
            foreach (System.Data.DataTable dtbl in _dataManager.T.Tables)
            {
                if (dtbl.TableName.Contains(ID_))
                {
                    rowArray.Add(dtbl.TableName, dtbl.Select("", "VIEWIDX"));
                }
            }

            return rowArray;
        }
        /// <summary>
        /// SchemaIkkatsuCheckから、帳票に該当するDataSetのDataTableのすべてのDataRowを返す
        /// </summary>
        /// <param name="ID_">帳票のID</param>
        /// <param name="row_">各行のエラーチェクのために渡されたDataRow</param>
        /// <returns>キーにテーブル名,値にDataRowの配列としたDictionary</returns>
        private Dictionary<string, DataRow> GetDatas(string ID_, DataRow row_)
        {
            // For a per-row check, only the row being checked is returned, keyed by the name of
            // its own table.
            return new Dictionary<string, DataRow> { { row_.Table.TableName, row_ } };
        }
        #region"TyohyoOpen"
        /// <summary>
        /// 該当する帳票を開き、フィールドNOにカーソルを移動する
        /// </summary>
        /// <param name="ID_"></param>
        /// <param name="kubun_"></param>
        /// <param name="text_"></param>
        /// <param name="fieldNo_"></param>
        /// <param name="viewidx_"></param>
        private void TyohyoOpen(string ID_, string kubun_, string text_, string fieldNo_, int viewidx_)
        {

            // Opens or activates the form, then moves the cursor. A viewidx_ of 0 means a
            // single-field move, with a tab switch first for the forms listed. Otherwise the
            // two-argument MoveFieldNo is used with viewidx_ - 1; for example, 3 is passed as 2.
            // Any exception is caught, which leaves the form open without moving the cursor.
            try
            {
                this.MakeMdiChild(ID_, kubun_, text_);

                // The form opened by MakeMdiChild is taken from ActiveMdiChild, so this relies on
                // MakeMdiChild leaving that form active.
                FormMDIBase fBase = (this.ActiveMdiChild as FormMDIBase);
                if (viewidx_ == 0)
                {
                    // The single-element array holds the tab index chosen below.
                    int[] loop = new int[1];
                    switch (ID_)
                    {
                        case "KZTMP1":
                            // The type check skips the move when the active child is not a KZTMP1
                            // form.
                            if (this.ActiveMdiChild is Table_KZTMP1)
                            {
                                // The tab is chosen from the third segment of fieldNo_ split on
                                // '_': "1" or "2" gives 0, "3" gives 1, "4" or "5" gives 2, "6" or
                                // "7" gives 3, and anything else gives 0. For example,
                                // "KZTMP1_T_4_1_2" splits into KZTMP1, T and 4, so tab 2 is
                                // selected. Fewer than three segments throws, and the outer catch
                                // absorbs it.
                                loop[0] = fieldNo_.Split('_')[2] == "1" || fieldNo_.Split('_')[2] == "2" ? 0 :
                                                (fieldNo_.Split('_')[2] == "3" ? 1 :
                                                (fieldNo_.Split('_')[2] == "4" || fieldNo_.Split('_')[2] == "5" ? 2 :
                                                (fieldNo_.Split('_')[2] == "6" || fieldNo_.Split('_')[2] == "7" ? 3 : 0)));
                                (fBase as Table_KZTMP1).tabControl1.SelectedIndex = loop[0];
                                (fBase as Table_KZTMP1).MoveFieldNo(fieldNo_);
                            }
                            break;
                        case "KZTMP2":
                            if (this.ActiveMdiChild is Table_KZTMP2)
                            {
                                // KZTMP2 uses the same segment-to-tab mapping as KZTMP1.
                                loop[0] = fieldNo_.Split('_')[2] == "1" || fieldNo_.Split('_')[2] == "2" ? 0 :
                                                (fieldNo_.Split('_')[2] == "3" ? 1 :
                                                (fieldNo_.Split('_')[2] == "4" || fieldNo_.Split('_')[2] == "5" ? 2 :
                                                (fieldNo_.Split('_')[2] == "6" || fieldNo_.Split('_')[2] == "7" ? 3 : 0)));
                                (fBase as Table_KZTMP2).tabControl1.SelectedIndex = loop[0];
                                (fBase as Table_KZTMP2).MoveFieldNo(fieldNo_);
                            }
                            break;
                        case "M04001":
                            if (this.ActiveMdiChild is Table_M04001)
                            {
                                // M04001 has two tabs: segments "1" to "3" select tab 0 and
                                // anything else selects tab 1. For example, "M04001_T_5_1_1"
                                // selects tab 1.
                                switch (fieldNo_.Split('_')[2])
                                {
                                    case "1":
                                    case "2":
                                    case "3":
                                        loop[0] = 0;
                                        break;
                                    default:
                                        loop[0] = 1;
                                        break;
                                }
                                (fBase as Table_M04001).tabControl1.SelectedIndex = loop[0];
                                (fBase as Table_M04001).MoveFieldNo(fieldNo_);
                            }
                            break;
                        case "M05001":
                            if (this.ActiveMdiChild is Table_M05001)
                            {
                                // M05001 uses the same two-tab rule as M04001.
                                switch (fieldNo_.Split('_')[2])
                                {
                                    case "1":
                                    case "2":
                                    case "3":
                                        loop[0] = 0;
                                        break;
                                    default:
                                        loop[0] = 1;
                                        break;
                                }
                                (fBase as Table_M05001).tabControl1.SelectedIndex = loop[0];
                                (fBase as Table_M05001).MoveFieldNo(fieldNo_);
                            }
                            break;
                        default:
                            // Every other form is moved to the field without switching tabs. If
                            // the active child is not a FormMDIBase, fBase is null and the
                            // resulting exception is caught.
                            fBase.MoveFieldNo(fieldNo_);
                            break;

                    }
                }
                else
                {
                    // Rows are addressed with viewidx_ - 1, so viewidx_ is treated as starting
                    // from 1.
                    fBase.MoveFieldNo(fieldNo_, viewidx_ - 1);
                }
            }
            catch { }
        }
        #endregion
        #endregion

    }
}
