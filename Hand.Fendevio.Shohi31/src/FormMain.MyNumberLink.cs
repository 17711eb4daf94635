/*
 * Builds and reconciles linked records of individual numbers for this consumption-tax form, using
 * the representative's fields K01000_T_1_1_12 (name), _43 (local ID) and _47 (cloud ID) and the
 * H060001 rows, whose columns C3, C37 and C38 play the same three roles. MakeXMLDataSub fills the
 * link table from these sources. In 管理 with X_Cloud 0 it also merges in the local NUMBER1 table
 * and asks getMynumber for stored numbers. SetReturnCloudId, SetCloudIdFromMyNumberDataToLambda,
 * SetMyNumberFromCloudToMyNumberData, SetDataFromLambdaToMyNumberData and
 * DeleteMyNumberIDFromLambda copy, match or clear the ID pairs between _dataManager.myHash, those
 * fields and NUMBER1. Every method shares _dataManager, and those that write to it turn
 * InvokeEvent off for the duration. Per-form switches decide masked display and caution messages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.CloudCommon;
using Hand.Fendevio.Lambda.DataIntegration;
using Hand.Fendevio.Lambda.FormSell;
using Hand.Fendevio.Lambda.MyNumberInput;
using Hand.Fendevio.FendevioCipher;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// メインフォームクラス（消費税用）
    /// </summary>
    public partial class FormMain: FormMainBase
    {
        #region データ連携用マイナンバーID生成関数

        /// <summary>
        /// 連携用検査情報テーブル用コード格納関数
        /// </summary>
        /// <param name="mode_">出力モード</param>
        /// <param name="id_">帳票ID</param>
        /// <param name="tyohyoN_">帳票名</param>
        /// <param name="rangeItems_">出力ページ</param>
        /// <param name="idx_">決算書</param>
        public override bool MakeXMLDataSub(modeType mode_, string id_
            = "", string tyohyoN_ = "", bool[] rangeItems_ = null,
            int idx_ = -1, string[] rangeItemsTeisei_ = null)
        {
            // Filled from getMynumber, which is read as [0] delete date text, [1] number and [2]
            // name. When it returns a value, that name replaces the one typed on the form.
            string[] myN = null;
            // Collects every local ID written into the link table in this call. The NUMBER1 pass
            // then skips IDs that are already present, so one person is not output twice.
            List<string> myNumberIDList = new List<string>();
            // Becomes true as soon as any H060001 birth date fails WarekiCloudCheck, and is the
            // method's return value. It stays false in every path that never reads a birth date.
            bool fakeBirthDay = false;
            DataRow r;
            // The link table is emptied on every call, so it only ever holds rows built by this
            // call. The early returns in マイナンバー確認 leave it empty.
            DataTable dtMyNumber = _dataManager.LinkD.mynumberT.mynumber;
            dtMyNumber.Clear();
            // myHash and the authority and birth error lists are reset for every menu type except
            // 起動, so they keep what they already hold in that case.
            if (MenuType != menuType.起動)
            {
                _dataManager.myHash.Clear();
                _dataManager.ListAuthorityErr.Clear();
                _dataManager.ListBirthErr.Clear();
            }
            // Set back to true at each of the three return points below. A thrown exception
            // outside the per-row catches would leave it false.
            _dataManager.InvokeEvent = false;
            // A data ID is created only when none exists, so one record keeps the same X_DataID
            // across calls. SetMyNumberFromCloudToMyNumberData later stamps NUMBER1 rows with it.
            if (_dataManager["X_DataID"].S == "")
            {
                _dataManager["X_DataID"].S = CipherUtility.UuidCreate();
            }
            // EltaxCloud連携用
            if (mode_ == modeType.連携)
            {
                // This branch is the cloud-link management case: MenuType 管理 and X_Cloud equal to
                // 0. Every other combination under 連携 takes the simpler else branch below.
                if (MenuType == menuType.管理 && _dataManager.CipherD["X_Cloud"].I == 0
                    && _dataManager["X_DataID"].S != "")
                {
                    // The condition reduces to "name or local ID is non-empty". A representative
                    // with only an ID still gets a row if getMynumber knows that ID.
                    if (_dataManager["K01000_T_1_1_12"].S != ""
                        || (_dataManager["K01000_T_1_1_12"].S == ""
                            && _dataManager["K01000_T_1_1_43"].S != ""))
                    {
                        // skip becomes true only when getMynumber finds nothing and the name is
                        // blank. Example: name "", ID "abc", getMynumber null gives no row, but
                        // "abc" still goes into myNumberIDList.
                        bool skip = false;
                        r = dtMyNumber.NewRow();
                        try
                        {
                            r.BeginEdit();
                            r["name"] = _dataManager["K01000_T_1_1_12"].S;
                            r["name_kn"] = _dataManager["K01000_T_1_1_11"].S;
                            r["address"] = _dataManager["X_DAIHYOADR"].S
                                .Replace("\r", "").Replace("\n", "");
                            if (_dataManager["K01000_T_1_1_43"].S == "")
                            {
                                // A missing local ID is generated and stored back into the field.
                                // Later calls and SetReturnCloudId then match on the same value.
                                _dataManager["K01000_T_1_1_43"].SS = CipherUtility.UuidCreate();
                            }
                            r["mynumber_id"] = _dataManager["K01000_T_1_1_43"].S;
                            r["customer_id"] = _dataManager.LinkD.CustomerID;
                            myN = new string[3];
                            myN = getMynumber(_dataManager["K01000_T_1_1_43"].S);

                            if (myN != null)
                            {
                                // DateConvertStringToDateTime returning MinValue is treated as "no
                                // date", and deletedate is then left unset.
                                DateTime deleteDate = DateConvertStringToDateTime(myN[0]);
                                if (deleteDate != DateTime.MinValue)
                                    r["deletedate"] = deleteDate;
                                r["mynumber"] = myN[1];
                                r["name"] = myN[2];
                            }
                            else
                            {
                                if (_dataManager["K01000_T_1_1_12"].S == "")
                                {
                                    skip = true;
                                }
                            }
                            // The ID is recorded before the skip test. A skipped representative
                            // still blocks a NUMBER1 row with the same ID from being added later.
                            myNumberIDList.Add(_dataManager["K01000_T_1_1_43"].S);
                        }
                        catch
                        {

                        }
                        finally
                        {
                            // EndEdit runs even when an assignment fails. Because this catch does
                            // not set skip, such a row is still added with the columns filled
                            // before the failure.
                            r.EndEdit();
                        }
                        if (!skip)
                        {
                            dtMyNumber.Rows.Add(r);
                        }
                    }

                    // Select("") returns every row of H060001. Each row that has a name or an ID
                    // is turned into one link row.
                    foreach (DataRow rl in _dataManager.T.Tables["H060001"].Select(""))
                    {
                        bool skip = false;
                        // This is the same rule as for the representative: a non-empty name C3, or
                        // an empty name with a non-empty local ID C37.
                        if (rl["C3"].ToString() != ""
                            || (rl["C3"].ToString() == ""
                                && rl["C37"].ToString() != ""))
                        {
                            r = dtMyNumber.NewRow();
                            try
                            {
                                r.BeginEdit();
                                r["name"] = rl["C3"];
                                r["name_kn"] = rl["C2"];
                                r["address"] = rl["C1"].ToString()
                                    .Replace("\r", "").Replace("\n", "");
                                DateTime dateTime;
                                // C7 holds the era text and C8 to C10 are cast to int for year,
                                // month and day. A cast failure lands in the catch below. On a
                                // failed check the name and text such as era+"5年4月1日" go to
                                // ListBirthErr, and the row is still added without a birth date.
                                if (Utility.WarekiCloudCheck(rl["C7"].ToString(),
                                        (int)rl["C8"], (int)rl["C9"], (int)rl["C10"], out dateTime))
                                {
                                    if (dateTime != DateTime.MinValue)
                                        r["birth"] = dateTime;
                                }
                                else
                                {
                                    _dataManager.ListBirthErr.Add(new string[]{
                                    rl["C3"].ToString(),
                                    string.Format("{0}{1}年{2}月{3}日",
                                    rl["C7"].ToString(), rl["C8"].ToString(),
                                    rl["C9"].ToString(), rl["C10"].ToString())
                                    });
                                    fakeBirthDay = true;
                                }
                                // The generated ID is written into the H060001 row itself, so the
                                // form data keeps the ID that was sent.
                                if (rl["C37"].ToString() == "")
                                {
                                    rl.BeginEdit();
                                    rl["C37"] = CipherUtility.UuidCreate();
                                    rl.EndEdit();
                                }
                                r["mynumber_id"] = rl["C37"];
                                r["customer_id"] = _dataManager.LinkD.CustomerID;
                                myN = new string[3];
                                // Same override as for the representative: a stored number, name
                                // and delete date from getMynumber replace the form's name.
                                myN = getMynumber(rl["C37"].ToString());

                                if (myN != null)
                                {
                                    DateTime deleteDate = DateConvertStringToDateTime(myN[0]);
                                    if (deleteDate != DateTime.MinValue)
                                        r["deletedate"] = deleteDate;
                                    r["mynumber"] = myN[1];
                                    r["name"] = myN[2];
                                }
                                else
                                {
                                    if (rl["C3"].ToString() == "")
                                    {
                                        skip = true;
                                    }
                                }
                                // Recorded even if this row is skipped, with the same effect on
                                // the NUMBER1 pass as for the representative.
                                myNumberIDList.Add(rl["C37"].ToString());
                            }
                            catch
                            {
                                // A row that could not be filled, for example when an era column is
                                // not an integer, is not added.
                                skip = true;
                            }
                            finally
                            {
                                r.EndEdit();
                            }
                            if (!skip)
                            {
                                dtMyNumber.Rows.Add(r);
                            }

                        }
                    }
                    // NUMBER1 may not exist. In that case only the representative and the H060001
                    // rows are output.
                    if (_dataManager.CipherD.T.Tables["NUMBER1"] != null)
                    {
                        foreach (DataRow rn in _dataManager.CipherD.T.Tables["NUMBER1"].Select(""))
                        {
                            // Only adds NUMBER1 rows whose ID was not already output and that have
                            // a name. Example: a NUMBER1 row with ID X, where X came from H060001,
                            // is not added again.
                            if (!myNumberIDList.Contains(rn["mynumber_id"].ToString())
                                && rn["name"].ToString() != "")
                            {
                                r = dtMyNumber.NewRow();
                                try
                                {
                                    r.BeginEdit();
                                    r["customer_id"] = _dataManager.LinkD.CustomerID;
                                    // An empty local ID in NUMBER1 is filled with a new one and
                                    // written back, so the link row and NUMBER1 share it.
                                    if (rn["mynumber_id"].ToString() == "")
                                    {
                                        rn.BeginEdit();
                                        rn["mynumber_id"] = CipherUtility.UuidCreate();
                                        rn.EndEdit();
                                    }
                                    r["mynumber_id"] = rn["mynumber_id"];
                                    r["name"] = rn["name"];
                                    r["mynumber"] = rn["mynumber"];
                                    // The parse only decides whether a date is present. The raw
                                    // delete_date value is what gets copied into deletedate.
                                    DateTime deleteDate = DateConvertStringToDateTime(rn["delete_date"].ToString());
                                    if (deleteDate != DateTime.MinValue)
                                        r["deletedate"] = rn["delete_date"];
                                }
                                catch
                                {

                                }
                                finally
                                {
                                    r.EndEdit();
                                }
                                dtMyNumber.Rows.Add(r);
                            }
                        }
                    }
                }
                else
                {
                    // Outside cloud-link management the representative needs a name. No
                    // getMynumber lookup is made, and the cloud ID from _47 is passed along as
                    // mynumber_id_cloud.
                    if (_dataManager["K01000_T_1_1_12"].S != "")
                    {
                        r = dtMyNumber.NewRow();
                        try
                        {
                            r.BeginEdit();
                            r["name"] = _dataManager["K01000_T_1_1_12"].S;
                            r["name_kn"] = _dataManager["K01000_T_1_1_11"].S;
                            r["address"] = _dataManager["X_DAIHYOADR"].S
                                .Replace("\r", "").Replace("\n", "");
                            if (_dataManager["K01000_T_1_1_43"].S == "")
                            {
                                _dataManager["K01000_T_1_1_43"].SS = CipherUtility.UuidCreate();
                            }
                            r["mynumber_id"] = _dataManager["K01000_T_1_1_43"].S;
                            r["mynumber_id_cloud"] = _dataManager["K01000_T_1_1_47"].S;
                            r["customer_id"] = _dataManager.LinkD.CustomerID;
                            myNumberIDList.Add(_dataManager["K01000_T_1_1_43"].S);
                        }
                        catch
                        {

                        }
                        finally
                        {
                            r.EndEdit();
                        }
                        // Added even when the try block failed, since this catch does not mark the
                        // row as skipped.
                        dtMyNumber.Rows.Add(r);
                    }
                    foreach (DataRow rl in _dataManager.T.Tables["H060001"].Select(""))
                    {
                        bool skip = false;
                        // Only named rows are output here; a row with an ID but no name is
                        // ignored. The cloud ID C38 goes into mynumber_id_cloud.
                        if (rl["C3"].ToString() != "")
                        {
                            r = dtMyNumber.NewRow();
                            try
                            {
                                r.BeginEdit();
                                r["name"] = rl["C3"];
                                r["name_kn"] = rl["C2"];
                                r["address"] = rl["C1"].ToString()
                                    .Replace("\r", "").Replace("\n", "");
                                DateTime dateTime;
                                if (Utility.WarekiCloudCheck(rl["C7"].ToString(),
                                        (int)rl["C8"], (int)rl["C9"], (int)rl["C10"], out dateTime))
                                {
                                    if (dateTime != DateTime.MinValue)
                                        r["birth"] = dateTime;
                                }
                                else
                                {
                                    _dataManager.ListBirthErr.Add(new string[]{
                                    rl["C3"].ToString(),
                                    string.Format("{0}{1}年{2}月{3}日",
                                    rl["C7"].ToString(), rl["C8"].ToString(),
                                    rl["C9"].ToString(), rl["C10"].ToString())
                                });
                                    fakeBirthDay = true;
                                }
                                if (rl["C37"].ToString() == "")
                                {
                                    rl.BeginEdit();
                                    rl["C37"] = CipherUtility.UuidCreate();
                                    rl.EndEdit();
                                }
                                r["mynumber_id"] = rl["C37"];
                                r["mynumber_id_cloud"] = rl["C38"];
                                r["customer_id"] = _dataManager.LinkD.CustomerID;
                                // The ID list is filled in this branch as well, although no
                                // NUMBER1 pass follows.
                                myNumberIDList.Add(rl["C37"].ToString());
                            }
                            catch
                            {
                                // A row that could not be filled, for example when an era column is
                                // not an integer, is not added.
                                skip = true;
                            }
                            finally
                            {
                                r.EndEdit();
                            }
                            if (!skip)
                            {
                                dtMyNumber.Rows.Add(r);
                            }
                        }
                    }
                }
            }
            // EltaxCloud連携確認用
            else if (mode_ == modeType.マイナンバー確認)
            {
                // In 管理 the check mode returns at once with an empty link table and false.
                if (MenuType == menuType.管理)
                {
                    _dataManager.InvokeEvent = true;
                    return fakeBirthDay;
                }

                // For every form except H06000 and H06001, only the representative is checked.
                if (!(id_ == "H06000" || id_ == "H06001"))
                {
                    // Nothing is listed when both the name and the cloud ID are blank.
                    if (_dataManager["K01000_T_1_1_12"].S == ""
                        && _dataManager["K01000_T_1_1_47"].S == "")
                    {
                        _dataManager.InvokeEvent = true;
                        return fakeBirthDay;
                    }
                    r = dtMyNumber.NewRow();
                    try
                    {
                        r.BeginEdit();
                        // Each entry is (form name, person name, cloud ID). The matching link row
                        // carries only the cloud ID.
                        _dataManager.ListNotExistMynumber.Add(new string[]{
                                tyohyoN_,
                                _dataManager["K01000_T_1_1_12"].S,
                                _dataManager["K01000_T_1_1_47"].S});
                        r["mynumber_id_cloud"] = _dataManager["K01000_T_1_1_47"].S;
                    }
                    catch
                    {

                    }
                    finally
                    {
                        r.EndEdit();
                    }
                    dtMyNumber.Rows.Add(r);
                }
                // H06000 and H06001 list every H060001 row that has a name or a cloud ID.
                if (id_ == "H06000" || id_ == "H06001")
                {
                    foreach (DataRow rl in _dataManager.T.Tables["H060001"].Select(""))
                    {
                        if (rl["C3"].ToString() != "" || rl["C38"].ToString() != "")
                        {
                            r = dtMyNumber.NewRow();
                            try
                            {
                                r.BeginEdit();
                                _dataManager.ListNotExistMynumber.Add(new string[]{
                                        tyohyoN_, rl["C3"].ToString(), rl["C38"].ToString()});
                                r["mynumber_id_cloud"] = rl["C38"];
                            }
                            catch
                            {

                            }
                            finally
                            {
                                r.EndEdit();
                            }
                            dtMyNumber.Rows.Add(r);
                        }
                    }
                }
            }

            _dataManager.InvokeEvent = true;

            // True only when at least one birth date was rejected in the 連携 path.
            return fakeBirthDay;
        }

        /// <summary>
        /// マイナンバーIDをクラウドIDにセットする関数
        /// </summary>
        public override void SetReturnCloudId()
        {
            // Computed once before the loop, so rows added during the loop do not change the
            // choice. Example: NUMBER1 empty at the start with two myHash entries gives two new
            // rows. Outside cloud-link management it stays true but is not used.
            bool IsCloudCSVEmpty = true;
            if (MenuType == menuType.管理 && _dataManager.CipherD["X_Cloud"].I == 0
                && _dataManager.CipherD.T.Tables["NUMBER1"] != null)
            {
                IsCloudCSVEmpty = _dataManager.CipherD.T.Tables["NUMBER1"].Rows.Count <= 0;
            }

            _dataManager.InvokeEvent = false;
            // Here each myHash key is a local ID, and Value[0] is the cloud ID returned for it.
            foreach (KeyValuePair<string, string[]> kv in _dataManager.myHash)
            {
                // The representative receives the cloud ID when its local ID equals the key.
                if (_dataManager["K01000_T_1_1_43"].S == kv.Key)
                {
                    _dataManager["K01000_T_1_1_47"].SS = kv.Value[0];
                }

                DataRow r = null;
                // Only the first H060001 row with that C37 is updated. The filter is evaluated
                // twice, once to test and once to fetch.
                if (_dataManager.T.Tables["H060001"].
                    Select("C37 = '" + kv.Key + "'").Length > 0)
                {
                    r = _dataManager.T.Tables["H060001"].
                        Select("C37 = '" + kv.Key + "'")[0];
                    try
                    {
                        r.BeginEdit();
                        r["C38"] = kv.Value[0];
                    }
                    catch
                    {
                    }
                    finally
                    {
                        r.EndEdit();
                    }
                }

                // クラウド連携状態なら、ローカルのCIPHER／CSVからの取得結果をマージ
                if (MenuType == menuType.管理 && _dataManager.CipherD["X_Cloud"].I == 0
                    && _dataManager.CipherD.T.Tables["NUMBER1"] != null)
                {
                    if (!IsCloudCSVEmpty)
                    {

                        // With NUMBER1 non-empty, only an existing row for this local ID is
                        // updated. Keys without such a row add nothing here.
                        if (_dataManager.CipherD.T.Tables["NUMBER1"].
                            Select("mynumber_id = '" + kv.Key + "'").Length > 0)
                        {
                            r = _dataManager.CipherD.T.Tables["NUMBER1"].
                                Select("mynumber_id = '" + kv.Key + "'")[0];
                            try
                            {
                                r.BeginEdit();
                                // The cloud ID is set and the listed columns are blanked.
                                // mynumber_id and name are left as they are.
                                r["mynumber_id_cloud"] = kv.Value[0];
                                r["data_id"] = "";
                                r["tablename"] = "";
                                r["mynumber"] = "";
                                r["delete_date"] = "";
                                r["memo"] = "";
                                r["bikou"] = "";
                            }
                            catch
                            {

                            }
                            finally
                            {
                                r.EndEdit();
                            }
                        }
                    }
                    else
                    {

                        // With NUMBER1 empty at the start, each entry appends a new row holding
                        // just the local and cloud IDs.
                        r = _dataManager.CipherD.T.Tables["NUMBER1"].NewRow();
                        try
                        {
                            r.BeginEdit();
                            r["mynumber_id"] = kv.Key;
                            r["mynumber_id_cloud"] = kv.Value[0];
                        }
                        catch
                        {

                        }
                        finally
                        {
                            r.EndEdit();
                        }
                        _dataManager.CipherD.T.Tables["NUMBER1"].Rows.Add(r);
                    }
                }
            }
            _dataManager.InvokeEvent = true;
        }

        /// <summary>
        /// クラウドIDと一致するマイナンバーIDとマスク済マイナンバーを
        /// ローカルのマルチ辞書からLambdaのテーブルにセットする関数
        /// </summary>
        public override void SetCloudIdFromMyNumberDataToLambda()
        {
            _dataManager.InvokeEvent = false;
            // Works in the reverse direction of SetReturnCloudId: it reads ID pairs from NUMBER1
            // rows that have a cloud ID and writes the cloud IDs into the form.
            foreach (DataRow r in _dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id_cloud <> ''"))
            {
                if (_dataManager["K01000_T_1_1_43"].S == r["mynumber_id"].ToString())
                {
                    // Assigned through S, whereas the generated IDs elsewhere are written through
                    // SS.
                    _dataManager["K01000_T_1_1_47"].S = r["mynumber_id_cloud"].ToString();
                }
                // Every H060001 row with a matching C37 is updated, not just the first. The inner
                // scan repeats for each NUMBER1 row.
                foreach (DataRow rl in _dataManager.T.Tables["H060001"].Select("C37 <> ''"))
                {
                    if (rl["C37"].ToString() == r["mynumber_id"].ToString())
                    {
                        try
                        {
                            rl.BeginEdit();
                            rl["C38"] = r["mynumber_id_cloud"].ToString();
                        }
                        catch
                        {

                        }
                        finally
                        {
                            rl.EndEdit();
                        }
                    }
                }
            }
            _dataManager.InvokeEvent = true;
        }

        /// <summary>
        /// クラウドから取得したマイナンバー情報をローカルのマルチ辞書にセットする関数
        /// </summary>
        public override void SetMyNumberFromCloudToMyNumberData()
        {
            // Here each myHash key is a cloud ID, and the value holds [0] number, [1] delete date
            // and [2] name.
            foreach (KeyValuePair<string, string[]> kv in _dataManager.myHash)
            {
                // InvokeEvent is turned off and on again around each entry rather than once for
                // the whole loop.
                _dataManager.InvokeEvent = false;
                // Entries with an empty number add nothing.
                if (kv.Value[0].ToString() != "")
                {
                    // One row is appended per entry without looking for an existing row with that
                    // cloud ID. mynumber_id is not set here.
                    DataRow r = _dataManager.CipherD.T.Tables["NUMBER1"].NewRow();
                    try
                    {
                        r.BeginEdit();
                        r["data_id"] = _dataManager["X_DataID"].S;
                        r["mynumber_id_cloud"] = kv.Key;
                        r["mynumber"] = kv.Value[0];
                        r["delete_date"] = kv.Value[1];
                        r["name"] = kv.Value[2];
                    }
                    catch
                    {

                    }
                    finally
                    {
                        r.EndEdit();
                    }
                    _dataManager.CipherD.T.Tables["NUMBER1"].Rows.Add(r);
                }
                _dataManager.InvokeEvent = true;
            }
        }

        /// <summary>
        /// クラウドIDが一致したがマイナンバーIDが
        /// ローカルのマルチ辞書と違う場合に、
        /// ローカルのマルチ辞書からLambdaにセットする関数
        /// </summary>
        public override void SetDataFromLambdaToMyNumberData()
        {
            _dataManager.InvokeEvent = false;
            // Runs only when the representative has a cloud ID and NUMBER1 has no row that already
            // pairs it with its local ID. Otherwise nothing is done for the representative.
            if (_dataManager["K01000_T_1_1_47"].S != ""
                && _dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id_cloud = '"
                + _dataManager["K01000_T_1_1_47"].S + "' AND mynumber_id = '"
                + _dataManager["K01000_T_1_1_43"].S + "'").Length == 0)
            {
                // Case A: a NUMBER1 row with this cloud ID but no local ID is taken over by the
                // representative.
                if (_dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id_cloud = '"
                    + _dataManager["K01000_T_1_1_47"].S + "' AND mynumber_id = ''").Length > 0)
                {
                    DataRow r = _dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id_cloud = '"
                        + _dataManager["K01000_T_1_1_47"].S + "' AND mynumber_id = ''")[0];
                    try
                    {
                        r.BeginEdit();
                        // If another NUMBER1 row already uses the representative's local ID, a
                        // fresh one replaces it in the field. This keeps local IDs unique in
                        // NUMBER1.
                        if (_dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id = '"
                            + _dataManager["K01000_T_1_1_43"].S + "'").Length > 0)
                        {
                            _dataManager["K01000_T_1_1_43"].SS = CipherUtility.UuidCreate();
                        }
                        r["mynumber_id"] = _dataManager["K01000_T_1_1_43"].S;
                        // tablename records that the pair came from the representative's fields.
                        // The name is only overwritten when the form has one.
                        r["tablename"] = "基本情報";
                        if (_dataManager["K01000_T_1_1_12"].S != "")
                        {
                            r["name"] = _dataManager["K01000_T_1_1_12"].S;
                        }
                    }
                    catch
                    {

                    }
                    finally
                    {
                        r.EndEdit();
                    }
                }
                else if (_dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id_cloud = '"
                    + _dataManager["K01000_T_1_1_47"].S + "' AND mynumber_id <> '"
                    + _dataManager["K01000_T_1_1_43"].S + "'").Length > 0)
                {
                    // Case B: the cloud ID exists only with other local IDs. Example: NUMBER1
                    // holds (C1, L9) while the form holds 47 = C1 and 43 = L1. A new row (C1, L1)
                    // is added, copying number, delete date and data_id from the L9 row.
                    DataRow r = _dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id_cloud = '"
                        + _dataManager["K01000_T_1_1_47"].S + "' AND mynumber_id <> '"
                        + _dataManager["K01000_T_1_1_43"].S + "'")[0];
                    DataRow rl = null;
                    try
                    {
                        rl = _dataManager.CipherD.T.Tables["NUMBER1"].NewRow();
                        rl.BeginEdit();
                        rl["data_id"] = r["data_id"];
                        if (_dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id = '"
                            + _dataManager["K01000_T_1_1_43"].S + "'").Length > 0)
                        {
                            _dataManager["K01000_T_1_1_43"].SS = CipherUtility.UuidCreate();
                        }
                        rl["mynumber_id"] = _dataManager["K01000_T_1_1_43"].S;
                        rl["mynumber_id_cloud"] = r["mynumber_id_cloud"];
                        // The form's name wins when present; otherwise the copied row's name is
                        // kept.
                        rl["name"] = _dataManager["K01000_T_1_1_12"].S == "" ? r["name"] : _dataManager["K01000_T_1_1_12"].S;
                        rl["mynumber"] = r["mynumber"];
                        rl["delete_date"] = r["delete_date"];
                        rl["tablename"] = "基本情報";
                    }
                    catch
                    {

                    }
                    finally
                    {
                        rl.EndEdit();
                    }
                    _dataManager.CipherD.T.Tables["NUMBER1"].Rows.Add(rl);
                }
            }

            // Repeats the two cases for every H060001 row that has a cloud ID, tagging them 付表６
            // instead of 基本情報.
            foreach (var D002 in _dataManager.T.Tables["H060001"].Select("C38 <> ''"))
            {
                if (_dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id_cloud = '"
                       + D002["C38"].ToString() + "' AND mynumber_id = '"
                       + D002["C37"].ToString() + "'").Length <= 0)
                {
                    if (_dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id_cloud = '"
                    + D002["C38"].ToString() + "' AND mynumber_id = ''").Length > 0)
                    {
                        DataRow r = _dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id_cloud = '"
                        + D002["C38"].ToString() + "' AND mynumber_id = ''")[0];
                        try
                        {
                            r.BeginEdit();
                            if (_dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id = '"
                                + D002["C37"].ToString() + "'").Length > 0)
                            {
                                // A taken local ID is replaced directly in the H060001 row, so the
                                // form row and NUMBER1 end up sharing the new ID.
                                D002["C37"] = CipherUtility.UuidCreate();
                            }
                            r["mynumber_id"] = D002["C37"];
                            r["tablename"] = "付表６";
                            if (D002["C3"].ToString() != "")
                            {
                                r["name"] = D002["C3"];
                            }
                        }
                        catch
                        {

                        }
                        finally
                        {
                            r.EndEdit();
                        }
                    }
                    else if (_dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id_cloud = '"
                      + D002["C38"].ToString() + "' AND mynumber_id <> '" + D002["C37"].ToString() + "'").Length > 0)
                    {
                        DataRow r = _dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id_cloud = '"
                            + D002["C38"].ToString() + "' AND mynumber_id <> '"
                            + D002["C37"].ToString() + "'")[0];
                        DataRow rl = null;
                        try
                        {
                            rl = _dataManager.CipherD.T.Tables["NUMBER1"].NewRow();
                            rl.BeginEdit();
                            rl["data_id"] = r["data_id"];
                            if (_dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id = '"
                                + D002["C37"].ToString() + "'").Length > 0)
                            {
                                D002["C37"] = CipherUtility.UuidCreate();
                            }
                            rl["mynumber_id"] = D002["C37"];
                            rl["mynumber_id_cloud"] = r["mynumber_id_cloud"];
                            // Same rule as for the representative: the row's own name C3 wins,
                            // otherwise the name from the copied NUMBER1 row is used.
                            rl["name"] = D002["C3"].ToString() == "" ? r["name"] : D002["C3"];
                            rl["mynumber"] = r["mynumber"];
                            rl["delete_date"] = r["delete_date"];
                            rl["tablename"] = "付表６";
                        }
                        catch
                        {

                        }
                        finally
                        {
                            rl.EndEdit();
                        }
                        _dataManager.CipherD.T.Tables["NUMBER1"].Rows.Add(rl);
                    }
                }

            }
            _dataManager.InvokeEvent = true;
        }

        /// <summary>
        /// Lambdaのクラウドマイナンバー、連携されている番号を削除する
        /// またIsLocalDel = trueの場合クラウドIDに該当する番号、連携されている番号を削除する
        /// </summary>
        public override void DeleteMyNumberIDFromLambda(bool IsLocalDel)
        {
            _dataManager.InvokeEvent = false;
            // Runs before the cloud ID is cleared on the next lines, because the test needs it.
            // The local ID is removed only when NUMBER1 has no row for that cloud ID. If _47 is
            // already empty, the filter matches NUMBER1 rows with an empty cloud ID.
            if (IsLocalDel && _dataManager.CipherD.T.Tables["NUMBER1"].Select("mynumber_id_cloud = '"
            + _dataManager["K01000_T_1_1_47"].S + "'").Length <= 0)
            {
                _dataManager.DeleteValue("K01000_T_1_1_43");
            }
            // The representative's cloud ID is always cleared, whatever IsLocalDel is.
            _dataManager.DeleteValue("K01000_T_1_1_47");
            // Only rows that still have a cloud ID are touched.
            foreach (DataRow D002 in _dataManager.T.Tables["H060001"].Select("C38 <> ''"))
            {
                try
                {
                    D002.BeginEdit();
                    // As for the representative, C37 is tested and cleared while C38 still holds
                    // the cloud ID.
                    if (IsLocalDel && _dataManager.CipherD.T.Tables["NUMBER1"].
                        Select("mynumber_id_cloud = '" + D002["C38"].ToString() + "'").Length <= 0)
                    {
                        D002["C37"] = "";
                    }
                    // C38 is always cleared.
                    D002["C38"] = "";
                }
                catch
                {

                }
                finally
                {
                    D002.EndEdit();
                }
            }
            _dataManager.InvokeEvent = true;
        }

        /// <summary>
        /// 帳票ごとのマスク済み画面表示、印刷可否の取得
        /// </summary>
        /// <param name="id_">帳票ID</param>
        /// <returns>true：表示する、印刷する　false：それ以外</returns>
        public override bool GetMynumberMaskIsPrint(string id_)
        {
            // Each form group reads its own flag and returns true only when that flag's integer is
            // 0. Unknown form IDs return false.
            switch (id_)
            {
                case "S01000":
                case "S01001":
                case "S01002":
                    return _dataManager["S01000_T_7_1_7"].I == 0;
                case "S02000":
                case "S02001":
                case "S02002":
                case "S02003":
                    return _dataManager["S02000_T_7_1_7"].I == 0;
                case "S03000":
                case "S03001":
                    // The S03 forms use item _1_1_28 of S03000, unlike the _7_1_7 items of the
                    // other S groups.
                    return _dataManager["S03000_T_1_1_28"].I == 0;
                case "S31000":
                case "S31001":
                    return _dataManager["S31000_T_7_1_7"].I == 0;
                case "S33000":
                case "S33001":
                    return _dataManager["S33000_T_7_1_7"].I == 0;
                // All H06 and T forms share the single flag K01000_T_1_1_44.
                case "H06000":
                case "H06001":
                case "T01000":
                case "T01001":
                case "T02000":
                case "T02001":
                case "T03000":
                case "T03001":
                case "T03002":
                case "T03003":
                case "T05000":
                case "T05001":
                case "T06000":
                case "T06001":
                case "T07000":
                case "T07001":
                case "T11000":
                case "T11001":
                case "T13000":
                case "T13001":
                case "T14000":
                case "T14001":
                case "T14002":
                case "T22000":
                case "T22001":
                case "T23000":
                case "T23001":
                case "T24000":
                case "T24001":
                case "T24002":
                case "T25000":
                case "T25001":
                case "T25002":
                case "T26002":
                case "T26003":
                case "T26004":
                case "T26005":
                case "T26007":
                case "T33000":
                case "T33001":
                case "T34000":
                case "T34001":
                    return _dataManager["K01000_T_1_1_44"].I == 0;
                default:
                    return false;
            }
        }

        /// <summary>
        /// クラウドIDが空白の新規入力が存在するかチェック
        /// </summary>
        public override bool CheckNewMyNumberId()
        {
            // True when the representative has a name but no cloud ID yet.
            if (_dataManager["K01000_T_1_1_12"].S != ""
                && _dataManager["K01000_T_1_1_47"].S == "")
                return true;
            // Otherwise true at the first H060001 row with a name and no cloud ID, and false when
            // none qualify.
            foreach (DataRow dr in _dataManager.T.Tables["H060001"].Select(""))
            {
                if (dr["C3"].ToString() != "" &&
                    dr["C38"].ToString() == "")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// マイナンバー入力ダイアログ起動ローカル
        /// </summary>
        private void MyNumberInputLocal()
        {
            // The dialog only opens when PreProcessOpenMynumberInput returns true.
            if (!PreProcessOpenMynumberInput()) return;
            // Kept off while the modal dialog edits _dataManager, and turned back on after it
            // closes.
            _dataManager.InvokeEvent = false;
            using (var formInput = new MyNumberInputDialogShohi
                (_dataManager, messageManagerKobetu, newMynumberIDList))
            {
                formInput.MessageMan = messageManagerLambda;
                formInput.Owner = this;
                // The dialog's ClearMynumberKey event is wired to SetMyNumberKey. The using block
                // disposes the dialog after ShowDialog returns.
                formInput.ClearMynumberKey +=
                    SetMyNumberKey;
                formInput.ShowDialog();
            }
            _dataManager.InvokeEvent = true;
        }

        /// <summary>
        /// 帳票ごとの条件説明メッセージ表示処理
        /// </summary>
        public override bool MessageShowCautionJyoken(string id_, string TyohyoN_, bool IsPreveiw_)
        {
            // Every case needs K01000_T_1_1_28 equal to 1 to return true. Unmatched IDs fall
            // through to false.
            switch (id_)
            {
                case "S01002":
                case "S31001":
                case "S33001":
                    // For these forms the message also requires a form name that does not contain
                    // "白黒".
                    if (TyohyoN_.IndexOf("白黒") < 0
                        && _dataManager["K01000_T_1_1_28"].I == 1)
                        return true;
                    break;
                case "S03001":
                    if (_dataManager["K01000_T_1_1_28"].I == 1)
                        return true;
                    break;
                case "S02000":
                case "S02001":
                case "S02002":
                case "S02003":
                    string result = "";
                    // PrintShohi.ReID resolves the form ID into result. Of the S02 forms, only a
                    // result of S02003 can show the message.
                    PrintShohi.ReID(id_, ref result, _dataManager);
                    if (result == "S02003")
                    {
                        if (TyohyoN_.IndexOf("白黒") < 0 &&
                           _dataManager["K01000_T_1_1_28"].I == 1)
                            return true;
                    }
                    break;
                case "H06001":
                case "T01001":
                case "T02001":
                case "T03001":
                case "T03003":
                case "T05001":
                case "T06001":
                case "T07001":
                case "T11001":
                case "T13001":
                case "T14001":
                case "T14002":
                case "T22001":
                case "T23001":
                case "T24001":
                case "T24002":
                case "T25001":
                case "T25002":
                case "T26004":
                case "T26005":
                case "T26007":
                case "T33001":
                case "T34001":
                    // For these H06 and T forms the flag alone decides.
                    if (_dataManager["K01000_T_1_1_28"].I == 1)
                        return true;
                    break;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 基本情報チェック
        /// </summary>
        private bool DataCheck01(DataManager dm_)
        {
            bool checkFlag = true;

            // The code in X_SHINKOKUKBNkubunCD is mapped to a ShinkokuKubunCD. Only the two kinds
            // listed below fail the check.
            switch (LambdaMainProperty.ShinkokuKubun(dm_["X_SHINKOKUKBNkubunCD"].I))
            {
                case ShinkokuKubunCD.更正の請求書:
                case ShinkokuKubunCD.二次相続開始届出書:
                    // Message SHOHI021 is shown and the check returns false. Every other kind
                    // returns true without a message.
                    messageManagerKobetu.MessageShow("SHOHI021");
                    checkFlag = false;
                    break;
            }
            return checkFlag;
        }

        /// <summary>
        /// 帳票出力時の出力データチェック
        /// 課税事業者（一般課税、簡易課税）かどうか
        /// </summary>
        private void DataCheck03(DataManager dm_, object dicInstance_)
        {
            // The DataCheck03 object is fetched by property name from dicInstance_ through
            // UtilityDynamicDll, without a compile-time type.
            object DataCheck03 = UtilityDynamicDll.GetProperty(dicInstance_, "DataCheck03");

            // Taxtype becomes 1 when K01000_T_1_1_26 is 0, and 2 for any other value.
            UtilityDynamicDll.SetProperty(
                DataCheck03, "Taxtype", dm_["K01000_T_1_1_26"].I == 0 ? 1 : 2);
        }


        /// <summary>
        /// リソースの後始末をする。
        /// </summary>
        /// <param name="disposing">マネージド リソースは破棄する場合は true。それ以外は false</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            // The base form's cleanup always runs, whatever the value of disposing.
            base.Dispose(disposing);
        }
    }
}
