/*
 * Decides, per form ID and per field, whether required-input rules apply, using values held in the
 * shared _dataManager, and finishes a check run by optionally recalculating, resetting counters
 * and showing or hiding the schema error pane. Row edits on table H060001 are guarded by the
 * encrypted my-number store: PreProcessOpenMynumberInputShohi opens that store before RowEdit
 * looks up NUMBER1. SetMyNumberKey creates IDs for filled rows and clears them again, using
 * newMynumberIDList, which GetUuid also reads, to know which IDs the last creation pass made.
 * X_DAIHYOADR_Cnt and K01000_T_1_1_9_Cnt are raised by RowKobetuCheck during a run and set back to
 * zero by AfterExecuteProcess, so RowKobetuCheck's answers depend on how many times it has been
 * called since that reset.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Hand.Fendevio.Lambda;
using FendevioCommon2 = Hand.Fendevio.FendevioCommon2;//定数群
using Hand.Fendevio.FendevioShared31;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.SchemaCheck;
using FendevioCipher = Hand.Fendevio.FendevioCipher;
using System.Management;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// メインフォームクラスです
    /// </summary>
    public partial class FormMain : FormMainBase
    {
        /// <summary>
        /// メモを自動的に入力します
        /// </summary>
        /// <returns></returns>
        private string SetCellValue(string columnName_, string ID_, DataRow row_)
        {
            // None of the arguments is read, and every call yields an empty string.
            return string.Empty;
        }//SetCellValue

        /// <summary>
        /// 必須条件を判別します
        /// </summary>
        /// <param name="ID_"></param>
        /// <param name="target_"></param>
        /// <returns></returns>
        private bool TyohyoKobetuCheck(string ID_, string kubun_, ref STargets target_)
        {
            // Any exception from a _dataManager lookup or from IsSelectShohi falls to the empty
            // catch below, and the method then returns false for that form.
            try
            {
                // Each ID gets its answer from a fixed value, from one or more _dataManager
                // fields, or from FendevioShared.IsSelectShohi when the ID is not listed; kubun_
                // and target_ are not read.
                switch (ID_)
                {
                    // DKIHON and K01000 are in scope whatever the data holds.
                    case "DKIHON":
                        return true;

                    case "K01000":
                        return true;

                    case "KYOTEI":
                        // Only an integer value of exactly 27 gives true; 26 or 0 gives false.
                        if (_dataManager["X_SHINKOKUKBNkubunCD"].I == 27)
                        {//共同申請の認定こども園区分
                            return true;
                        }
                        else
                        {
                            return false;
                        }


                    // Both IDs ask IsSelectShohi about "KZDAIN", so the selection state of KZDAIN
                    // decides KZDAIS as well.
                    case "KZDAIS":
                    case "KZDAIN":
                        return FendevioShared.IsSelectShohi(_dataManager, "KZDAIN");

                    // Each T-form case from here on tests a flag field named by the form ID plus
                    // an item suffix, and returns true when its integer value is non-zero. For
                    // example, T01000_T_1_1_6 = 1 gives true and 0 gives false. Most forms use
                    // _T_1_1_6, but the suffix varies per form, so check it before copying a case.
                    case "T01000":
                        if (_dataManager["T01000_T_1_1_6"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T02000":
                        if (_dataManager["T02000_T_1_1_6"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T03000":
                        if (_dataManager["T03000_T_1_1_6"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T03002":
                        if (_dataManager["T03002_T_1_1_6"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    // T04000 reads item _T_4_1_2, not the _T_1_1_6 used by its neighbours.
                    case "T04000":
                        if (_dataManager["T04000_T_4_1_2"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T05000":
                        if (_dataManager["T05000_T_1_1_6"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T06000":
                        if (_dataManager["T06000_T_1_1_6"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T07000":
                        if (_dataManager["T07000_T_1_1_6"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T08000":
                        if (_dataManager["T08000_T_1_1_6"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T10200":
                        if (_dataManager["T10200_T_1_1_6"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T10300":
                        if (_dataManager["T10300_T_1_1_6"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T11000":
                        if (_dataManager["T11000_T_1_1_6"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    // T12000 uses suffix _T_1_1_5, while T13000 and T14000 below use _T_1_1_10.
                    case "T12000":
                        if (_dataManager["T12000_T_1_1_5"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T13000":
                        if (_dataManager["T13000_T_1_1_10"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T14000":
                        if (_dataManager["T14000_T_1_1_10"].I != 0)
                        {//確認書を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    // T22000 and T23000 test the string value rather than the integer. Any
                    // non-empty text, including "0", gives true, and only an empty string gives
                    // false.
                    case "T22000":
                        if (_dataManager["T22000_T_1_1_5"].S != string.Empty)
                        {//確認済証交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T23000":
                        if (_dataManager["T23000_T_1_1_5"].S != string.Empty)
                        {//確認済証を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T24000":
                        if (_dataManager["T24000_T_1_1_6"].I != 0)
                        {//確認済証を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T25000":
                        if (_dataManager["T25000_T_1_1_6"].I != 0)
                        {//確認済証を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T26002":
                        if (_dataManager["T26002_T_1_1_6"].I != 0)
                        {//確認済証を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T26003":
                        if (_dataManager["T26003_T_1_1_6"].I != 0)
                        {//確認済証を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    // T29000, T31000 and T31002 use suffix _T_1_1_9, and T30000, T32000, T33000
                    // and T34000 use _T_1_1_12.
                    case "T29000":
                        if (_dataManager["T29000_T_1_1_9"].I != 0)
                        {//確認済証を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T30000":
                        if (_dataManager["T30000_T_1_1_12"].I != 0)
                        {//確認済証を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T31000":
                        if (_dataManager["T31000_T_1_1_9"].I != 0)
                        {//確認済証を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T31002":
                        if (_dataManager["T31002_T_1_1_9"].I != 0)
                        {//確認済証を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T32000":
                        if (_dataManager["T32000_T_1_1_12"].I != 0)
                        {//確認済証を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    case "T33000":
                        if (_dataManager["T33000_T_1_1_12"].I != 0)
                        {//確認済証を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "T34000":
                        if (_dataManager["T34000_T_1_1_12"].I != 0)
                        {//確認済証を交付しない
                            return true;
                        }
                        else
                        {
                            return false;
                        }

                    case "KZKIHO":
                        // The form is in scope as soon as any of these fields holds text other
                        // than null, empty or "0". The loop returns at the first such field, and
                        // false comes back only when every field is blank or "0".
                        string[] list = { "KZKIHO_T_1_1_9","KZKIHO_T_1_1_10",
                            "X_ZEIRISHIKBN","X_ZEIRISHIADR","X_ZEIRISHIJIMUSYONM","X_ZEIRISHIKATAGAKI","X_ZEIRISHINM",
                            "X_ZEIRISHITELtel1","X_ZEIRISHITELtel2","X_ZEIRISHITELtel3","X_ZEIRISHISYOZOKU",
                            "X_ZEIRISHISHIBU","X_ZEIRISHINumber","X_ZEIRISHIHOJINNumber" };
                        foreach (string name in list)
                        {
                            if (!string.IsNullOrEmpty(_dataManager[name].S) && _dataManager[name].S != "0")
                            {
                                return true;
                            }//if
                        }//foreach
                        return false;

                    // S01000, S31000, S02000 and S33000 split on the codes K01000_T_1_1_26 and
                    // K01000_T_4_1_4, each taken as 0 or 1. 26=0 with 4=0 selects S01000, 26=0
                    // with 4=1 selects S31000, 26=1 with 4=0 selects S02000, and 26=1 with 4=1
                    // selects S33000. Any other value in either field makes all four false.
                    case "S01000":
                        if (_dataManager["K01000_T_1_1_26"].C == 0)
                        {
                            return _dataManager["K01000_T_4_1_4"].C == 0;//認定番号区分

                        }
                        else
                        {
                            return false;
                        }

                    case "S31000":
                        if (_dataManager["K01000_T_1_1_26"].C == 0)
                        {
                            return _dataManager["K01000_T_4_1_4"].C == 1;//認定番号区分

                        }
                        else
                        {
                            return false;
                        }
                    case "S02000":
                        if (_dataManager["K01000_T_1_1_26"].C == 1)
                        {
                            return _dataManager["K01000_T_4_1_4"].C == 0;//認定番号区分

                        }
                        else
                        {
                            return false;
                        }

                    case "S33000":
                        if (_dataManager["K01000_T_1_1_26"].C == 1)
                        {
                            return _dataManager["K01000_T_4_1_4"].C == 1;//認定番号区分

                        }
                        else
                        {
                            return false;
                        }
                    case "S03000":
                        return _dataManager["X_SHINKOKUKBNkubunCD"].C == 27;

                    case "DSOUFU":
                        // IsSelectShohi is asked only when K01000_T_1_1_28 is zero, and a non-zero
                        // value forces false.
                        if (_dataManager["K01000_T_1_1_28"].I == 0)
                        {
                            return FendevioShared.IsSelectShohi(_dataManager, ID_);
                        }
                        else
                        {
                            return false;
                        }

                    // These IDs are never checked: they return false without consulting
                    // IsSelectShohi.
                    case "M01000":
                    case "M01001":
                    case "M02000":
                    case "M02001":
                    case "M03000":
                    case "M03001":
                    case "S32000":
                    case "H01000":
                    case "H02000":
                    case "H02200":
                    case "H01100":
                    case "H01200":
                    case "H21000":
                    case "H02222":
                    case "H04000":
                    case "H04100":
                    case "H04200":
                    case "H05100":
                    case "H05222":
                    case "M16000":
                    case "H06000":
                    case "M11000":
                    case "M12000":
                    case "M13000":
                    case "M14000":
                    case "S01500":
                        return false;

                    default:
                        // An unlisted ID is in scope exactly when IsSelectShohi reports it
                        // selected.
                        return FendevioShared.IsSelectShohi(_dataManager, ID_);
                }//swicth
            }//try
            catch { }//catch

            // Reached only when the switch threw and the catch swallowed the exception.
            return false;
        }//TyohyoKobetuCheck

        /// <summary>
        /// 必須条件を判別します
        /// </summary>
        /// <param name="ID_"></param>
        /// <param name="row_"></param>
        /// <param name="fields_"></param>
        /// <param name="target_"></param>
        /// <param name="isIkkatu_"></param>
        /// <returns></returns>
        private bool RowKobetuCheck(string ID_, DataRow row_, string fields_, ref STargets target_, bool isIkkatu_)
        {
            // fields_ is matched as an exact string and may be a single field name or a
            // ";"-separated list. Any pair not handled here falls to the final return true, so
            // only the cases below can exempt a field.
            switch (ID_)
            {
                case "K01000":
                case "KYOTEI":
                    switch (fields_)
                    {
                        case "X_DAIHYOADR":
                            // X_DAIHYOADR_Cnt counts calls for this field since
                            // AfterExecuteProcess last reset it. The first call requires the field
                            // when K01000_T_1_1_28 is non-zero, and the second call when it is
                            // zero, so exactly one of the two is required. For example, with
                            // K01000_T_1_1_28 = 0 the first call gives false and the second gives
                            // true. K01000 and KYOTEI share this counter.
                            this.X_DAIHYOADR_Cnt++;
                            switch (this.X_DAIHYOADR_Cnt)
                            {
                                case 1:
                                    if (_dataManager["K01000_T_1_1_28"].I != 0)
                                    {

                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }

                                case 2:
                                    if (_dataManager["K01000_T_1_1_28"].I == 0)
                                    {

                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }

                                // A third or later call in the same run breaks out and ends at
                                // return true.
                                default:
                                    break;
                            }//switch



                            break;

                        case "K01000_T_1_1_9":

                            // Same two-call pattern as X_DAIHYOADR, with its own counter: the
                            // first call is required when K01000_T_1_1_28 is non-zero, and the
                            // second when it is zero.
                            K01000_T_1_1_9_Cnt++;

                            switch (K01000_T_1_1_9_Cnt)
                            {
                                case 1:
                                    if (_dataManager["K01000_T_1_1_28"].I != 0)
                                    {

                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }

                                case 2:
                                    if (_dataManager["K01000_T_1_1_28"].I == 0)
                                    {

                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }

                                default:
                                    break;
                            }//switch

                            break;

                        // The from-date triple is required only when K01000_T_1_1_14 is 1 or 3; a
                        // value of 2 or 0 gives false.
                        case ";X_TYUKANKIKANFROMyy;X_TYUKANKIKANFROMmm;X_TYUKANKIKANFROMdd":

                            //中間検査の場合、中間省略しない場合
                            if (_dataManager["K01000_T_1_1_14"].I == 1 ||
                                _dataManager["K01000_T_1_1_14"].I == 3)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }

                        // The to-date triple follows the same K01000_T_1_1_14 rule as the
                        // from-date triple.
                        case ";X_TYUKANKIKANTOyy;X_TYUKANKIKANTOmm;X_TYUKANKIKANTOdd":
                            //中間検査の場合、中間省略しない場合
                            if (_dataManager["K01000_T_1_1_14"].I == 1 ||
                                _dataManager["K01000_T_1_1_14"].I == 3)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }

                        // Other K01000 or KYOTEI fields break out and end at return true.
                        default:
                            break;
                    }//swicth

                    break;

                case "S01000":
                    switch (fields_)
                    {
                        // This pair returns true, the same answer the default path would give.
                        case "S01000_T_6_1_2;S01000_T_6_1_3":
                            return true;
                        default:
                            break;
                    }//swicth

                    break;
                default:
                    break;
            }//switch

            // Every combination not decided above counts as required.
            return true;
        }//RowKobetuCheck

        /// <summary>
        /// 基本情報入力のカウンタ初期化
        /// </summary>
        /// <param name="isReCalc_"></param>
        /// <param name="errorList_"></param>
        private void AfterExecuteProcess(bool isReCalc_, SchemaErrorClass[] errorList_)
        {
            // With InvokeEvent off, the values changed by AllExecute do not raise events one by
            // one. The finally restores events even if the calculation throws, and the redraw then
            // shows the recalculated values.
            if (isReCalc_)
            {
                _dataManager.InvokeEvent = false;
                try
                {
                    CalculateMain.AllExecute(_dataManager, new EventArgs());
                }
                finally
                {
                    _dataManager.InvokeEvent = true;
                }
                RedrawMDIChildren();
            }//if

            // The counters must be zeroed so that the next run's first and second calls for these
            // fields see 1 and 2 again. Otherwise every later call would pass 2 and fall to true.
            X_DAIHYOADR_Cnt = 0;
            K01000_T_1_1_9_Cnt = 0;

            // errorList_ is used for its Length just below, so a null list throws.
            ucSchemaError1.SetErrorList(errorList_);

            // A non-empty list forces the schema-check pane open and shows M131. An empty list
            // closes the pane and shows M129.
            if (errorList_.Length > 0)
            {
                UtilityDockMan.SchemaCheckPaneForceOpenClose(ultraDockManager1, true);

                //入力チェック上下位置調整
                Size size = UtilityDockMan.GetSchemaCheckDockAreaPane(ultraDockManager1).Size;
                // The pane is made one unit taller and then set back, so the final size is
                // unchanged but two size assignments reach the dock area.
                size.Height += 1;
                UtilityDockMan.GetSchemaCheckDockAreaPane(ultraDockManager1).Size = size;
                size.Height -= 1;
                UtilityDockMan.GetSchemaCheckDockAreaPane(ultraDockManager1).Size = size;

                messageManagerLambda.MessageShow("M131");
            }//if
            else
            {
                UtilityDockMan.SchemaCheckPaneForceOpenClose(ultraDockManager1, false);
                messageManagerLambda.MessageShow("M129");
            }//else

        }//AfterExecuteProcess

        /// <summary>
        /// 強制的にスキーマチェックペインをオープン、クローズします。
        /// </summary>
        public void SchemaCheckPaneForceOpenClose()
        {
            try
            {
                // The call always passes false, and any exception is swallowed.
                UtilityDockMan.SchemaCheckPaneForceOpenClose(ultraDockManager1, false);
            }//try
            catch { }//catch
        }//SchemaCheckPaneForceOpenClose

        #region 共通メソッド

        /// <summary>
        /// ツールチップを有効/無効にします
        /// </summary>
        protected override void SetTooltipEnabled()
        {
            // The base setting is applied first, then the schema error control takes the same
            // configManager tooltip flag.
            base.SetTooltipEnabled();
            ucSchemaError1.SetTooltipEnable(configManager.Setting.IsTooltipShow);
        }//SetTooltipEnabled

        /// <summary>
        /// ツールバーの表示状態を保存する
        /// </summary>
        protected override void ToolbarSettingSave()
        {
            //スキーマ情報のグリッド表示状態を保存する
            base.ToolbarSettingSave();
            // The schema error grid's layout is saved after the base toolbar state.
            ucSchemaError1.GridSettingSave();
        }//ToolbarSettingSave

        /// <summary>
        /// ヘルプページを取りたい
        /// </summary>
        /// <param name="name_"></param>
        /// <returns></returns>
        protected override int GetPasswordDialogHelpPage(string name_)
        {
            // The help page number is looked up by table name in ShohiHelp.
            return ShohiHelp.GetTableHelpPageNo(name_);
        }//GetPasswordDialogHelpPage

        /// <summary>
        /// パネルの行を編集する
        /// </summary>
        /// <param name="mdi_"></param>
        /// <param name="type_"></param>
        protected override void RowEdit(FormMDIBase mdi_, DBEditType type_)
        {
            // The ID is filled only on the InsertChu and Delete paths, which read it from
            // different places in the active row.
            string mynumberID = "";
            // Tables other than H060001 are handed to the base and return at once, skipping the
            // StateChange and focus move at the end of this method.
            if (mdi_.GetActiveRow().Table.TableName != "H060001")
            {
                base.RowEdit(mdi_, type_);
                return;
            }
            else
            {
                switch (type_)
                {
                    #region 追加
                    case DBEditType.Add:
                        // Add, Insert, Prev and Next only apply the edit and redraw; only
                        // InsertChu and Delete check the encrypted store first.
                        _dataManager.DBRowEdit(mdi_.GetActiveRow(), DBEditType.Add);
                        if (mdi_.Parent.Parent is FormMainBase)
                        {
                            (mdi_.Parent.Parent as FormMainBase).RedrawMDIChildren();
                        }//if
                        break;
                    #endregion

                    #region 挿入
                    case DBEditType.InsertChu:
                        // InsertChu reads the ID from item index 4 of the active row, whereas
                        // Delete reads column "C37".
                        mynumberID = mdi_.GetActiveRow().ItemArray[4].ToString();
                        if (!string.IsNullOrEmpty(mynumberID))
                        {
                            // An ID on the row triggers opening the encrypted file. CANCEL
                            // abandons the whole edit. FALSE, meaning no data ID or no file, skips
                            // the NUMBER1 check and lets the insert go ahead.
                            InputMynumber inputMynumber = PreProcessOpenMynumberInputShohi();
                            if (inputMynumber == InputMynumber.CANCEL)
                            {
                                return;
                            }

                            if (inputMynumber == InputMynumber.TRUE)
                            {
                                // After a successful open, the MYNUM menu entry is added and menu
                                // enablement is recomputed.
                                SetMenuList("MYNUM", "マイナンバー");

                                MenuEnableSet();

                                DataRow mynumberRow = null;

                                // The filter matches NUMBER1 rows whose mynumber_id equals the
                                // row's ID exactly.
                                string s = string.Format("mynumber_id = '{0}'", mynumberID);

                                //暗号化したテーブルに存在している場合は復号化し削除不可
                                if (_dataManager.CipherD.T.Tables.IndexOf("NUMBER1") != -1)
                                {
                                    // The IndexOf guard is needed because a missing table makes
                                    // the name indexer return null, and Select would then throw.
                                    if (_dataManager.CipherD.T.Tables["NUMBER1"].Select(s).Length > 0)
                                    {
                                        // Only the first matching row is examined. Text in its
                                        // item 4 shows SHOHI011 and returns before any insert.
                                        mynumberRow = _dataManager.CipherD.T.Tables["NUMBER1"].Select(s)[0];
                                        if (mynumberRow[4].ToString().Length > 0)
                                        {
                                            messageManagerKobetu.MessageShow("SHOHI011");
                                            return;
                                        }//if
                                    }//if
                                }//if
                            }//if
                        }//if

                        // The index is taken before the insert so focus can be put back near the
                        // same place afterwards.
                        var activeRowIndex = mdi_.GetActiveRowIndex();

                        _dataManager.DBRowEdit(mdi_.GetActiveRow(), DBEditType.InsertChu);

                        if (mdi_.Parent.Parent is FormMainBase)
                        {
                            (mdi_.Parent.Parent as FormMainBase).RedrawMDIChildren();
                        }//if

                        // After the insert, the saved index is clamped to the data rows. With one
                        // row or none it becomes 0. With 3 rows and a saved index of 5 it becomes
                        // 2.
                        if (mdi_.Row is Rows)
                        {
                            if ((mdi_.Row as Rows).DataRows.Length <= 1)
                            {
                                activeRowIndex = 0;
                            }
                            else if ((mdi_.Row as Rows).DataRows.Length <= activeRowIndex)
                            {
                                //発生しないパターンだが安全のために。

                                //一番最後の行にフォーカスを持っていく
                                activeRowIndex = (mdi_.Row as Rows).DataRows.Length - 1;
                            }//if
                        }//if

                        // Focus returns to the same field at the clamped row, and the shared step
                        // at the end of the method moves it again to the current row.
                        mdi_.MoveFieldNo(mdi_.GetActiveFldNo(), activeRowIndex);

                        break;
                    #endregion

                    #region 削除
                    case DBEditType.Delete:
                        // Delete reads the ID from C37, the same column the clearing step and
                        // SetMyNumberKey use.
                        mynumberID = mdi_.GetActiveRow()["C37"].ToString();
                        if (!string.IsNullOrEmpty(mynumberID))
                        {
                            // The open flow matches InsertChu, and CANCEL returns before anything
                            // is cleared or deleted.
                            InputMynumber inputMynumber = PreProcessOpenMynumberInputShohi();
                            if (inputMynumber == InputMynumber.CANCEL)
                            {
                                return;
                            }

                            if (inputMynumber == InputMynumber.TRUE)
                            {
                                SetMenuList("MYNUM", "マイナンバー");

                                MenuEnableSet();

                                DataRow mynumberRow = null;

                                string s = string.Format("mynumber_id = '{0}'", mynumberID);

                                //暗号化したテーブルに存在している場合は復号化し削除不可
                                if (_dataManager.CipherD.T.Tables.IndexOf("NUMBER1") != -1)
                                {
                                    if (_dataManager.CipherD.T.Tables["NUMBER1"].Select(s).Length > 0)
                                    {
                                        mynumberRow = _dataManager.CipherD.T.Tables["NUMBER1"].Select(s)[0];
                                        // A number stored under this ID blocks the delete and
                                        // shows SHOHI010; otherwise the row is deleted and its ID
                                        // cleared.
                                        if (mynumberRow[4].ToString().Length > 0)
                                        {
                                            messageManagerKobetu.MessageShow("SHOHI010");
                                            return;
                                        }//if
                                    }//if
                                }//if
                            }//if
                        }//if

                        // C37 is cleared on the row being deleted, before the delete; afterwards
                        // the active row is the next heir, whose key must stay.
                        if (!string.IsNullOrEmpty(mdi_.GetActiveRow()["C37"].ToString()))
                        {
                            mdi_.GetActiveRow()["C37"] = "";
                        }//if

                        // The delete goes through _dataManager on the active row after C37 has
                        // been blanked, and then the parent form redraws its children.
                        _dataManager.DBRowEdit(mdi_.GetActiveRow(), DBEditType.Delete);

                        if (mdi_.Parent.Parent is FormMainBase)
                        {
                            (mdi_.Parent.Parent as FormMainBase).RedrawMDIChildren();
                        }//if

                        break;
                    #endregion

                    #region 一つ上に追加
                    case DBEditType.Insert:
                        // Insert passes the active row to DBRowEdit and redraws, with no my-number
                        // check.
                        _dataManager.DBRowEdit(mdi_.GetActiveRow(), DBEditType.Insert);

                        if (mdi_.Parent.Parent is FormMainBase)
                        {
                            (mdi_.Parent.Parent as FormMainBase).RedrawMDIChildren();
                        }//if
                        break;
                    #endregion

                    #region 戻る
                    case DBEditType.Prev:
                        // After the row is moved back, focus goes up one row. At the top row with
                        // paging on, the previous page opens at slot MaxMeisaiCount - 1 (slot 9
                        // when the page holds 10). Without paging, focus stays on the top row.
                        _dataManager.DBRowEdit(mdi_.GetActiveRow(), DBEditType.Prev);
                        if (mdi_.Parent.Parent is FormMainBase)
                        {
                            (mdi_.Parent.Parent as FormMainBase).RedrawMDIChildren();
                        }//if

                        if (mdi_.GetIsPageChange())
                        {
                            if (mdi_.GetActiveRowIndex() - 1 >= 0)
                            {
                                mdi_.MoveFieldNo(mdi_.GetActiveFldNo(), mdi_.GetActiveRowIndex() - 1);
                            }
                            else
                            {
                                (mdi_.Row as Rows).PrevPageChange((mdi_.Row as Rows).MaxMeisaiCount - 1);
                            }
                        }
                        else
                        {
                            if (mdi_.GetActiveRowIndex() - 1 >= 0)
                            {
                                mdi_.MoveFieldNo(mdi_.GetActiveFldNo(), mdi_.GetActiveRowIndex() - 1);
                            }
                        }
                        break;
                    #endregion

                    #region 進む
                    case DBEditType.Next:
                        // After the row is moved forward, focus goes down one row while one
                        // exists. At the last row with paging on, the next page opens. Without
                        // paging, focus stays put.
                        _dataManager.DBRowEdit(mdi_.GetActiveRow(), DBEditType.Next);
                        if (mdi_.Parent.Parent is FormMainBase)
                        {
                            (mdi_.Parent.Parent as FormMainBase).RedrawMDIChildren();
                        }//if

                        if (mdi_.GetIsPageChange())
                        {
                            if (mdi_.GetActiveRowIndex() + 1 < (mdi_.Row as Rows).DataRows.Length)
                            {
                                mdi_.MoveFieldNo(mdi_.GetActiveFldNo(), mdi_.GetActiveRowIndex() + 1);
                            }
                            else
                            {
                                mdi_.NextPageChange();
                            }
                        }
                        else
                        {
                            if (mdi_.GetActiveRowIndex() + 1 < (mdi_.Row as Rows).DataRows.Length)
                            {
                                mdi_.MoveFieldNo(mdi_.GetActiveFldNo(), mdi_.GetActiveRowIndex() + 1);
                            }
                        }
                        break;
                    #endregion

                    default:
                        break;
                }//swicth
            }//if
            // Only paths that did not return early get here: the state is refreshed and focus is
            // set again at the current field and row.
            mdi_.StateChange();
            mdi_.MoveFieldNo(mdi_.GetActiveFldNo(), mdi_.GetActiveRowIndex());
        }//RowEdit

        #endregion

        #region マイナンバー操作

        /// <summary>
        /// マイナンバーファイルが存在しているかを調べます。
        /// </summary>
        public bool IsMynumberFileExist()
        {
            try
            {
                // A blank data ID means no file name can be formed, so the answer is false without
                // touching the disk.
                if (_dataManager["X_DataID"].S == "") return false;

                FendevioCipher.MynumberConfigManager mynumberConfigManager = FendevioCipher.MynumberConfigManager.GetInstance();
                // The file name is the data ID followed by the cipher extension for the current
                // product, and it is searched for in the configured my-number data directory.
                string mynumberFileName = string.Format("{0}{1}", _dataManager["X_DataID"].S, _dataManager.CipherD.GetFileExtension(_dataManager.Product));
                string[] ary = Directory.GetFiles(mynumberConfigManager.Setting.DataDirectory, mynumberFileName);
                // Any match counts, and any exception, such as a missing directory, gives false
                // through the catch.
                return (ary.Length > 0);
            }//try
            catch { return false; }
        }//IsMynumberFileExist

        /// <summary>
        /// マイナンバーファイルが存在している場合には復号化します
        /// </summary>
        public InputMynumber PreProcessOpenMynumberInputShohi()
        {
            // The result is FALSE when there is no data ID or no file, CANCEL when the user
            // declines or the open fails, and TRUE once the file has been opened.
            if (_dataManager["X_DataID"].S == "") return InputMynumber.FALSE;

            FendevioCipher.MynumberConfigManager mynumberConfigManager = FendevioCipher.MynumberConfigManager.GetInstance();
            FendevioCommon2.LambdaException emsg = null;

            string mynumberFileName = string.Format("{0}{1}", _dataManager["X_DataID"].S, _dataManager.CipherD.GetFileExtension(_dataManager.Product));
            // The same name-building and search as IsMynumberFileExist is used, and the first
            // match is the file opened below.
            string[] ary = Directory.GetFiles(mynumberConfigManager.Setting.DataDirectory, mynumberFileName);
            if (ary.Length < 1) return InputMynumber.FALSE;

            // With no password held yet, SHOHI012 must come back as "SHOHIOK" before the password
            // dialog is shown. Any other answer, or any dialog result other than OK, gives CANCEL.
            if (_dataManager.CipherD.GetPassword() == "")
            {
                if (messageManagerKobetu.MessageShow("SHOHI012") != "SHOHIOK") return InputMynumber.CANCEL;
                using (FendevioCipher.DialogPasswordInput dialog = new FendevioCipher.DialogPasswordInput(_dataManager.CipherD, ary[0], configManager.Setting.IsTooltipShow))
                {
                    // Complete_PasswordLog receives the dialog's password log events.
                    dialog.onEvent_PasswordLog += new FendevioCipher.Event_PasswordLog(Complete_PasswordLog);

                    dialog.Icon = this.Icon;
                    if (dialog.ShowDialog() != DialogResult.OK) return InputMynumber.CANCEL;
                }//using
            }//if
            else
            {
                // When a password is already held, the file is opened directly, and any exception
                // is wrapped into emsg instead of propagating.
                try { _dataManager.CipherD.Open(ary[0], _dataManager.CipherD.GetPassword()); }//try
                catch (Exception msg) { emsg = new FendevioCommon2.LambdaException("", msg); }//catch
                if (emsg != null)
                {
                    // The wrapped message text is compared with a fixed string. On a match, M143
                    // is shown and the password dialog gives a second chance.
                    if (emsg.Message == "パスワードが一致しません")
                    {
                        messageManagerLambda.MessageShow("M143");
                        using (FendevioCipher.DialogPasswordInput dialog = new FendevioCipher.DialogPasswordInput(_dataManager.CipherD, ary[0], configManager.Setting.IsTooltipShow))
                        {
                            dialog.onEvent_PasswordLog += new FendevioCipher.Event_PasswordLog(Complete_PasswordLog);

                            dialog.Icon = this.Icon;
                            if (dialog.ShowDialog() != DialogResult.OK) return InputMynumber.CANCEL;
                        }//using
                    }//if
                    else
                    {
                        // Any other open failure shows M00 with the message and stack trace and
                        // cancels.
                        messageManagerLambda.MessageShow("M00", new string[] { emsg.Message, emsg.StackTrace });
                        return InputMynumber.CANCEL;
                    }//else
                }//if
            }//else

            // Reached after either the dialog returned OK or the direct open succeeded.
            return InputMynumber.TRUE;
        }//PreProcessOpenMynumberInputShohi

        #region 暗号化処理

        /// <summary>
        /// マイナンバーキーをセットします。
        /// </summary>
        /// <param name="isClear_">初期化するかしないか</param>
        protected override void SetMyNumberKey(bool isClear_, bool isAllClear_)
        {
            // Only a creation pass (both flags false) empties the list, so the list holds exactly
            // the IDs made by the latest creation pass for a later clear pass to consult. A call
            // with isAllClear_ true and isClear_ false keeps the list and runs the creation
            // branch.
            if (!isClear_ && !isAllClear_) newMynumberIDList.Clear();

            //#3473 参照モードの場合は追加・削除は行わない。
            //		復号化自体は参照モードの時も行われるので、暗号化
            //		だけ、作成モードでないと解除する
            if (_dataManager.IsReadOnly) return;

            try
            {
                string id = "";
                // The clear pass removes IDs made in the last creation pass that never got a
                // NUMBER1 entry, or all of them when NUMBER1 is absent. With isAllClear_, each ID
                // and its update date are erased regardless.
                if (isClear_)
                {
                    //補助金・委託料等関係入力
                    if (_dataManager["K01000_T_1_1_43"].S != "")
                    {//マイナンバーIDに文字がある場合、削除処理を開始する
                        if (newMynumberIDList.Contains(_dataManager["K01000_T_1_1_43"].S))
                        {//新規に作成したマイナンバーIDの場合
                            // An ID that already has a stored number in NUMBER1 is kept, so only
                            // IDs left without a stored number are blanked.
                            if (_dataManager.CipherD.T.Tables["NUMBER1"] == null ||
                                _dataManager.CipherD.T.Tables["NUMBER1"].Select(string.Format("mynumber_id = '{0}'", _dataManager["K01000_T_1_1_43"].S)).Length <= 0)
                            {
                                _dataManager["K01000_T_1_1_43"].SS = "";
                            }//else
                        }//if

                        if (isAllClear_)
                        {
                            //マイナンバークリアの場合
                            _dataManager["K01000_T_1_1_43"].SS = "";
                            _dataManager["K01000_T_1_1_47"].SS = "";//マイナンバー更新日
                        }//if
                    }//if

                    //届出者情報関係入力
                    foreach (DataRow row in _dataManager.T.Tables["H060001"].Select("C37 <> ''"))
                    {
                        if (newMynumberIDList.Contains(row["C37"].ToString()))
                        {
                            if (_dataManager.CipherD.T.Tables["NUMBER1"] == null ||
                                _dataManager.CipherD.T.Tables["NUMBER1"].Select(string.Format("mynumber_id = '{0}'", row["C37"].ToString())).Length <= 0)
                            {
                                // BeginEdit and EndEdit wrap each change so it is applied to the
                                // row as one edit.
                                row.BeginEdit();
                                row["C37"] = "";
                                row.EndEdit();
                            }//if
                        }//if

                        if (isAllClear_)
                        {
                            row.BeginEdit();
                            row["C37"] = "";
                            row["C38"] = "";//マイナンバー更新日
                            row.EndEdit();
                        }//if
                    }//foreach
                }//if
                else
                {
                    // The K01000 ID is created only when it is empty and K01000_T_1_1_12 has text;
                    // an existing ID is never replaced.
                    if (_dataManager["K01000_T_1_1_43"].S == "" && _dataManager["K01000_T_1_1_12"].S != "")
                    {
                        //マイナンバーIDに文字が無い場合、作成処理を開始する。
                        //ヘルパー欄に文字がある場合のみ作成する

                        id = GetUuid();
                        _dataManager["K01000_T_1_1_43"].SS = id;
                        newMynumberIDList.Add(id);
                    }//if

                    // Every H060001 row with an empty C37 and non-empty C3 gets its own fresh ID.
                    foreach (DataRow row in _dataManager.T.Tables["H060001"].Select("C37 = '' AND C3 <> ''"))
                    {
                        id = GetUuid();
                        row.BeginEdit();
                        row["C37"] = id;
                        row.EndEdit();
                        newMynumberIDList.Add(id);
                    }//foreach
                }//else
            }//try
            catch { }//catch

            // The base step runs after this form's ID fields have been updated.
            base.SetMyNumberKey(isClear_, isAllClear_);
        }//SetMyNumberKey

        /// <summary>
        /// マイナンバーIDを取得します。
        /// </summary>
        private string GetUuid()
        {
            string uuid;
            // The ID is regenerated until it is not already in newMynumberIDList; it is compared
            // only against that list.
            do { uuid = FendevioCipher.CipherUtility.UuidCreate(); }//do
            while (newMynumberIDList.Contains(uuid));
            return uuid;
        }//GetUuid

        /// <summary>
        /// マイナンバーを取得します
        /// </summary>
        /// <param name="mynumberID_"></param>
        /// <returns></returns>
        private string[] getMynumber(string mynumberID_)
        {
            // Null comes back when CipherD is null, when NUMBER1 is absent, or when no row has
            // this ID.
            if (_dataManager.CipherD != null && _dataManager.CipherD.T.Tables["NUMBER1"] != null &&
                _dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id = '" + mynumberID_ + "'").Length > 0)
            {
                DataRow mynumberRow = _dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id = '" + mynumberID_ + "'")[0];
                // From the first matching row, index 0 holds delete_date, index 1 holds mynumber
                // and index 2 holds name.
                return new string[] { mynumberRow["delete_date"].ToString(), mynumberRow["mynumber"].ToString(), mynumberRow["name"].ToString() };
            }//if

            return null;
        }//getMynumber

        /// <summary>
        /// 西暦8桁文字列を時間型に変換する
        /// 変換できない場合、空白日付を出力
        /// </summary>
        /// <param name="date_"></param>
        /// <returns></returns>
        private DateTime DateConvertStringToDateTime(string date_)
        {
            // A ja-JP culture is set to the Gregorian calendar so that years parse as western
            // years, not era years.
            CultureInfo culture = new CultureInfo("ja-JP", false);
            culture.DateTimeFormat.Calendar = new GregorianCalendar();

            DateTime dateTime = DateTime.MinValue;
            // The exact eight-digit yyyyMMdd form is tried first, then a general parse in the same
            // culture.
            if (DateTime.TryParseExact(date_, "yyyyMMdd", culture, DateTimeStyles.None, out dateTime) ||
                DateTime.TryParse(date_, culture, DateTimeStyles.None, out dateTime))
            {
                // If both parses fail, TryParse leaves DateTime.MinValue in dateTime, which is the
                // blank date returned below.
                return dateTime;
            }
            else
            {
                return dateTime;
            }
        }//DateConvertStringToDateTime

        #endregion

        #endregion
    }//Class

}//Namespace
