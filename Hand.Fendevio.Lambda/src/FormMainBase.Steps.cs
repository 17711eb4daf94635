using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda.MyNumberInput;
using Hand.Fendevio.MyNumberAPI;
using Hand.Fendevio.SchemaCheck;

namespace Hand.Fendevio.Lambda
{
    /// <summary>The steps of the main window around the data set and its dialogs.</summary>
    public partial class FormMainBase
    {
        #region data set

        /// <summary>Calls a static method of the program's own classes (ConvertMain, CalculateMain), found in its assembly.</summary>
        private static void InvokeProgram(string typeName, string method, params object[] args)
        {
            MethodInfo info = ProgramInfo.Method(typeName, method, args.Length);
            if (info == null) return;
            try
            {
                info.Invoke(null, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>A new data set: its menus, the defaults of its forms, its calculation.</summary>
        private void NewData()
        {
            if (!DataCloseProc("", "新規作成")) return;
            _dataManager.InvokeEvent = false;
            try
            {
                _dataManager.New();
                mainMenuDataSet.Clear();
                InvokeProgram("ConvertMain", "MenuSet", _dataManager, mainMenuDataSet, false);
                _dataManager["X_Nendo"].SS = _dataManager.Edition.ToString();
                _dataManager["X_Ban"].SS = _dataManager.Ban;
                _dataManager["X_Version"].SS = _dataManager.Version;
                _dataManager["X_Cloud"].SS = "9";
                if (DefaultValueSet != null) DefaultValueSet(_dataManager.T.Tables["MainMenu"]);
            }
            finally
            {
                _dataManager.InvokeEvent = true;
            }
            DataLoaded();
            _dataManager.Modified = true;
        }

        /// <summary>After a data set was created or opened: calculation, menus, the input check's map.</summary>
        private void DataLoaded()
        {
            _dataManager.InvokeEvent = false;
            InvokeProgram("CalculateMain", "AllExecute", _dataManager, EventArgs.Empty);
            _dataManager.InvokeEvent = true;
            _dataManager.Modified = false;
            if (!SchemaMapFileLoad() && string.IsNullOrEmpty(schemaCheckLoadErrorMessage)) schemaCheckLoadErrorMessage = "入力チェックの定義がありません。";
            MenuLoad();
            MenuEnableSet();
        }

        /// <summary>Opens the data set of the file (brought to this edition) and shows its basic information.</summary>
        private bool OpenData(string path)
        {
            // The program's 開く key has made its own checks before the dialog.
            if (!CloseData("開く")) return false;
            _dataManager.Open(path);
            UCDataList.AddRecent(path);
            DataLoaded();
            return true;
        }

        private void OpenRecent()
        {
            DataSetInfo info = UCDataListRecentOpen.SelectedInfo;
            if (info != null && OpenData(info.FilePath)) ShowKihonJohoTable();
        }

        private void SaveData()
        {
            if (!_dataManager.IsDataAlive) return;
            RowEditorLeaveCell();
            SetMyNumberKey(false, false);
            _dataManager.Save();
            UCDataList.AddRecent(_dataManager.FilePath);
            MenuEnableSet();
        }

        /// <summary>Closes the data set before another job (the program adds its own checks).</summary>
        protected virtual bool DataCloseProc(string SubID_, string ProcessString_)
        {
            return CloseData(ProcessString_);
        }

        /// <summary>Closes the data set: asks to save changes, closes the screens; false when a screen stays open.</summary>
        private bool CloseData(string ProcessString_)
        {
            if (!_dataManager.IsDataAlive) return true;
            RowEditorLeaveCell();
            if (_dataManager.Modified && DialogMessages.Confirm(ProcessString_, "データが変更されています。\r\n保存しますか？")) SaveData();
            if (!CloseMdiChild()) return false;
            SetMyNumberKey(false, false);
            if (_dataManager.CipherD != null) _dataManager.CipherD.Close();
            _dataManager.Close();
            UtilityDockMan.SchemaCheckPaneForceOpenClose(ultraDockManager1, false);
            MenuLoad();
            MenuEnableSet();
            return true;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The program's window has made its own checks before this.
            if (!e.Cancel && !CloseData("終了")) e.Cancel = true;
            if (!e.Cancel) ToolbarSettingSave();
            base.OnClosing(e);
        }

        /// <summary>The data sets of an older edition are moved into this edition's list (none kept here).</summary>
        protected virtual void OldListMove()
        {
        }

        #endregion

        #region dialogs

        protected bool FormOpenShowProc(FormOpen f, string title, string helpId, DialogPropertyEdit d)
        {
            f.Text = title;
            f.PropertyDialog = d;
            f.DataManager = _dataManager;
            if (f.ShowDialog(this) != DialogResult.OK) return false;
            return OpenData(f.FilePath);
        }

        protected void FormBackUpShowProc(FormBackup f, string title)
        {
            f.Text = title;
            f.ShowDialog(this);
        }

        protected void DeleteStatusFormShowProc(Form f, DialogPropertyEdit d)
        {
            var list = (DataListDialog)f;
            list.PropertyDialog = d;
            list.DataManager = _dataManager;
            list.ShowDialog(this);
        }

        protected void FormKurikoshiShowProc(Form f, Action<DataManager> convert, string title, string helpId, DialogPropertyEdit d)
        {
            var dialog = (FormKurikoshiBase)f;
            dialog.Convert = convert;
            dialog.Text = title;
            dialog.PropertyDialog = d;
            dialog.DataManager = _dataManager;
            dialog.MessageManager = messageManagerKobetu;
            dialog.ShowDialog(this);
        }

        protected void OptionFormShowProc(FormOptionSetting f)
        {
            if (f.ShowDialog(this) != DialogResult.OK) return;
            SetTooltipEnabled();
            RedrawMDIChildren();
            MenuEnableSet();
        }

        protected void ZeirishiIkkatuProc(FormSearch fs, object dataListSetting)
        {
            fs.Columns = (IList<DataListColumn>)dataListSetting;
            fs.Source = _dataManager;
            fs.DataManager = _dataManager;
            fs.ShowDialog(this);
        }

        /// <summary>Shows or hides the tool tips of the main window's parts (the program adds its own).</summary>
        protected virtual void SetTooltipEnabled()
        {
        }

        /// <summary>Keeps the layout of the window's parts (the program adds its own).</summary>
        protected virtual void ToolbarSettingSave()
        {
            configManager.Save();
        }

        /// <summary>Puts the window's panes back: the forms tree shown, the input-check list closed.</summary>
        protected virtual bool UltraSettingReset()
        {
            ultraDockManager1.PaneFromControl(ultraGroupBox1).Show();
            UtilityDockMan.SchemaCheckPaneForceOpenClose(ultraDockManager1, false);
            return true;
        }

        /// <summary>The help page of a form's password dialog.</summary>
        protected virtual int GetPasswordDialogHelpPage(string name_)
        {
            return 0;
        }

        protected virtual bool GetProcessSelectToolEnable(string processType_, string formName_)
        {
            return false;
        }

        #endregion

        #region input check

        /// <summary>Sets up the input check for the data set (the program's map); false when it has none.</summary>
        protected virtual bool SchemaMapFileLoad()
        {
            return false;
        }

        /// <summary>Runs the input check through the error list in the check pane.</summary>
        private void SchemaCheckExecute()
        {
            UCSchemaError list = panel2.Controls.OfType<UCSchemaError>().FirstOrDefault();
            if (list == null || list.IkkatsuCheck == null)
            {
                messageManagerLambda.MessageShow("M126", new[] { schemaCheckLoadErrorMessage });
                return;
            }
            RowEditorLeaveCell();
            list.Recheck();
        }

        protected void SchemaErrorDockClose()
        {
            UtilityDockMan.SchemaCheckPaneForceOpenClose(ultraDockManager1, false);
        }

        #endregion

        #region My Number

        /// <summary>Sets or clears the keys that link the data set's persons to their numbers (the program's rules).</summary>
        protected virtual void SetMyNumberKey(bool isClear_, bool isAllClear_)
        {
        }

        public virtual bool MakeXMLDataSub(modeType mode_, string id_ = "", string tyohyoN_ = "", bool[] rangeItems_ = null, int idx_ = -1, string[] rangeItemsTeisei_ = null)
        {
            return false;
        }

        public virtual void SetReturnCloudId()
        {
        }

        public virtual void SetCloudIdFromMyNumberDataToLambda()
        {
        }

        public virtual void SetMyNumberFromCloudToMyNumberData()
        {
        }

        public virtual void SetDataFromLambdaToMyNumberData()
        {
        }

        public virtual void DeleteMyNumberIDFromLambda(bool IsLocalDel)
        {
        }

        public virtual bool GetMynumberMaskIsPrint(string id_)
        {
            return false;
        }

        public virtual bool CheckNewMyNumberId()
        {
            return false;
        }

        public virtual bool MessageShowCautionJyoken(string id_, string TyohyoN_, bool IsPreveiw_)
        {
            return false;
        }

        /// <summary>Before a preview or print: a form that prints individual numbers (not masked or left out) asks the user to go on.</summary>
        public bool MessageShowCautionPrintPreview(string id, string documentName, int index, bool isPreview, bool isCaution)
        {
            if (!isCaution || !MessageShowCautionJyoken(id, documentName, isPreview) || !GetMynumberMaskIsPrint(id)) return true;
            return DialogMessages.Confirm(isPreview ? "印刷プレビュー" : "印刷", "この帳票には個人番号が印刷されます。\r\n取扱いに注意してください。続行しますか？");
        }

        /// <summary>Signs in to the My Number cloud service; the numbers of the data set are then kept there.</summary>
        protected void SignInCloud()
        {
            using (var dialog = new DialogSignIn(_dataManager.LinkD))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
            }
            _dataManager.LinkD.CustomerIDLambda = _dataManager.LinkD.CustomerID;
        }

        protected void SignOut()
        {
            _dataManager.LinkD.SignOut();
        }

        /// <summary>Changes the password of the data set's number file.</summary>
        protected void ChangePassword()
        {
            string path = _dataManager.CipherD.GetFilePath(_dataManager["X_DataID"].S);
            if (!System.IO.File.Exists(path))
            {
                messageManagerLambda.MessageShow("M147");
                return;
            }
            using (var dialog = new DialogPasswordInput(_dataManager.CipherD, path, configManager.Setting.IsTooltipShow, true))
            {
                dialog.onEvent_PasswordLog += Complete_PasswordLog;
                dialog.ShowDialog(this);
            }
        }

        /// <summary>The first entry of numbers: where they are kept (this computer or the cloud); false when cancelled.</summary>
        protected bool MyNumberInputFirst()
        {
            return ChooseDestination();
        }

        /// <summary>Changes where the numbers are kept; leaving the cloud takes its IDs out of the data set.</summary>
        protected void MyNumberDestinationChange()
        {
            bool wasCloud = _dataManager["X_Cloud"].I == 1;
            if (ChooseDestination() && wasCloud && _dataManager["X_Cloud"].I == 0) DeleteMyNumberIDFromLambda(false);
        }

        private bool ChooseDestination()
        {
            using (var dialog = new DialogMynumberDestination(_dataManager["X_Cloud"].I))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return false;
                _dataManager["X_Cloud"].I = dialog.Cloud;
            }
            if (_dataManager["X_DataID"].S == "") _dataManager["X_DataID"].SS = CipherUtility.UuidCreate();
            return true;
        }

        /// <summary>
        /// Entry of numbers kept in the cloud (no number file, no password): signed in, the numbers the cloud holds for
        /// the representative and the heirs are fetched into NUMBER1 and shown, and what was saved is sent back with the
        /// persons' records; birth dates that could not be sent are named.
        /// </summary>
        protected void MyNumberInputCloud()
        {
            if (!_dataManager.LinkD.IsLogin) SignInCloud();
            if (!_dataManager.LinkD.IsLogin) return;
            SetMyNumberKey(false, false);
            DataTable numbers = _dataManager.CipherD.T.Tables["NUMBER1"];
            numbers.Clear();
            foreach (string id in new[] { "K01000", "H06000" })
            {
                MakeXMLDataSub(modeType.マイナンバー確認, id);
                _dataManager.LinkD.Download(_dataManager.myHash);
                SetMyNumberFromCloudToMyNumberData();
            }
            SetDataFromLambdaToMyNumberData();
            _dataManager.CipherD.Modified = false;
            using (Form input = CreateMyNumberInput())
            {
                if (input != null) input.ShowDialog(this);
            }
            if (CheckNewMyNumberId() || _dataManager.CipherD.Modified)
            {
                bool birthErr = MakeXMLDataSub(modeType.連携);
                foreach (DataRow row in _dataManager.LinkD.mynumberT.mynumber.Rows)
                {
                    DataRow number = numbers.Select().FirstOrDefault(n => n["mynumber_id"].ToString() == row["mynumber_id"].ToString());
                    if (number == null) continue;
                    row["mynumber"] = number["mynumber"];
                    DateTime deleteDate;
                    if (DateTime.TryParseExact(number["delete_date"].ToString(), "yyyy年MM月dd日", CultureInfo.InvariantCulture, DateTimeStyles.None, out deleteDate)) row["deletedate"] = deleteDate;
                }
                _dataManager.LinkD.Upload(_dataManager.myHash);
                SetReturnCloudId();
                if (birthErr) DialogMessages.Warn("マイナンバー", "次の人の生年月日は正しい日付でないため送信していません。\r\n"
                    + string.Join("\r\n", _dataManager.ListBirthErr.Select(e => e[0] + "　" + e[1])));
            }
            SetCloudIdFromMyNumberDataToLambda();
        }

        /// <summary>The program's number entry dialog (a FormMyNumberBase of its assembly) for the data set.</summary>
        private Form CreateMyNumberInput()
        {
            foreach (Assembly assembly in ProgramInfo.ProgramAssemblies())
            {
                Type type = ProgramInfo.Types(assembly).FirstOrDefault(t => typeof(FormMyNumberBase).IsAssignableFrom(t) && !t.IsAbstract);
                if (type == null) continue;
                var form = (FormMyNumberBase)Activator.CreateInstance(type, _dataManager, messageManagerKobetu, new List<string>());
                form.MessageMan = messageManagerLambda;
                form.ClearMynumberKey += SetMyNumberKey;
                return form;
            }
            return null;
        }

        /// <summary>Before the numbers open: the keys are set, and the number file is opened with its password.</summary>
        protected bool PreProcessOpenMynumberInput()
        {
            SetMyNumberKey(false, false);
            if (_dataManager["X_DataID"].S == "") _dataManager["X_DataID"].SS = CipherUtility.UuidCreate();
            string path = _dataManager.CipherD.GetFilePath(_dataManager["X_DataID"].S);
            if (!System.IO.File.Exists(path) || !string.IsNullOrEmpty(_dataManager.CipherD.GetPassword())) return true;
            using (var dialog = new DialogPasswordInput(_dataManager.CipherD, path, configManager.Setting.IsTooltipShow))
            {
                dialog.onEvent_PasswordLog += Complete_PasswordLog;
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>A password was accepted: the My Number menu follows.</summary>
        protected void Complete_PasswordLog(object sender, EventArgs e)
        {
            MenuEnableSet();
        }

        #endregion
    }
}
