using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// Finds and checks data sets (search text, check all): CheckedFiles when the dialog returns OK. With Source
    /// set (税理士基本情報一括変更), OK writes Source's values of the Columns' fields into each checked data set.
    /// </summary>
    public class FormSearch : DataListDialog
    {
        public FormSearch()
        {
            Text = "データの検索";
            Name = "FormSearch";
            DataList.CheckBoxes = true;
            AddCloseButton("キャンセル");
            AcceptButton = AddButton("buttonOK", "OK", (s, e) => Accept());
            AddButton("buttonNone", "全解除", (s, e) => DataList.CheckAll(false));
            AddButton("buttonAll", "全選択", (s, e) => DataList.CheckAll(true));
            AddHelpButton();
        }

        /// <summary>The checked data sets' files.</summary>
        public List<string> CheckedFiles { get; } = new List<string>();

        /// <summary>The fields shown as columns (and written, with Source).</summary>
        public IList<DataListColumn> Columns
        {
            get { return DataList.Columns; }
            set
            {
                DataList.Columns.Clear();
                if (value != null) DataList.Columns.AddRange(value);
                if (IsHandleCreated) DataList.Reload();
            }
        }

        /// <summary>The data set whose values of the Columns' fields OK writes into the checked ones.</summary>
        public DataManager Source { get; set; }

        /// <summary>The number of data sets written.</summary>
        public int Written { get; private set; }

        /// <summary>Checks these files when the dialog opens.</summary>
        public void SetChecked(IEnumerable<string> files)
        {
            CheckedFiles.Clear();
            CheckedFiles.AddRange(files);
            DataList.SetChecked(DataList.CheckedInfos.Select(i => i.FilePath).ToList(), false);
            DataList.SetChecked(CheckedFiles, true);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Source != null)
            {
                Text = "税理士基本情報一括変更";
                if (!string.IsNullOrEmpty(Source.FilePath)) DataList.Excluded.Add(Source.FilePath);
                DataList.Reload();
            }
            DataList.SetChecked(CheckedFiles, true);
        }

        private void Accept()
        {
            List<string> files = DataList.CheckedInfos.Select(i => i.FilePath).ToList();
            if (Source != null)
            {
                if (files.Count == 0)
                {
                    DialogMessages.Warn(Text, "データが選択されていません。");
                    return;
                }
                if (!DialogMessages.Confirm(Text, files.Count + "件のデータの" + string.Join("・", Columns.Select(c => c.Caption).Take(3)) + "などを、開いているデータの内容に変更します。よろしいですか？")) return;
                foreach (string file in files)
                {
                    var dm = new DataManager();
                    dm.Load(file);
                    foreach (DataListColumn column in Columns)
                    {
                        dm[column.Field].S = Source[column.Field].S;
                    }
                    dm.Rewrite();
                    Written++;
                }
                DialogMessages.Info(Text, Written + "件のデータを変更しました。");
            }
            CheckedFiles.Clear();
            CheckedFiles.AddRange(files);
            DialogResult = DialogResult.OK;
        }
    }
}
