/*
 * Lists data sets with check boxes and deletes the files of the checked ones after a confirmation
 * that names up to five of them. Whenever the data manager changes, the currently open file is put
 * in the list's excluded set so that it cannot be chosen. Each deleted path goes into
 * DeletedFiles, and the list is reloaded after the loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>Delete (削除): removes the checked data sets' files after a question; the open data set is not listed.</summary>
    public class FormDelete : DataListDialog
    {
        public FormDelete()
        {
            Text = "データの削除";
            Name = "FormDelete";
            DataList.CheckBoxes = true;
            AddCloseButton("閉じる");
            AddButton("buttonDelete", "削除(&D)", (s, e) => DeleteChosen());
            AddPropertyButton();
            AddButton("buttonNone", "全解除", (s, e) => DataList.CheckAll(false));
            AddButton("buttonAll", "全選択", (s, e) => DataList.CheckAll(true));
            AddHelpButton();
        }

        /// <summary>The files deleted so far.</summary>
        public List<string> DeletedFiles { get; } = new List<string>();

        protected override void OnDataManagerChanged()
        {
            // The set is cleared on every change so that a file that was open before can be listed
            // again.
            DataList.Excluded.Clear();
            if (OpenFile != null) DataList.Excluded.Add(OpenFile);
        }

        private void DeleteChosen()
        {
            IList<DataSetInfo> chosen = Chosen();
            if (chosen.Count == 0) return;
            // At most five names are shown, and more adds an ellipsis line: 8 chosen shows five
            // names and "…".
            string names = string.Join("\r\n", chosen.Take(5).Select(i => i.Number + " " + i.DisplayName)) + (chosen.Count > 5 ? "\r\n…" : "");
            if (!DialogMessages.Confirm(Text, chosen.Count + "件のデータを削除します。よろしいですか？\r\n\r\n" + names)) return;
            foreach (DataSetInfo info in chosen)
            {
                File.Delete(info.FilePath);
                DeletedFiles.Add(info.FilePath);
            }
            DataList.Reload();
        }
    }
}
