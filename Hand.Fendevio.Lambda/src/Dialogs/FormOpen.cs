using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// Open (開く): the data sets of the data folder; the chosen one's file is FilePath when the dialog returns OK
    /// ("参照" picks a data file elsewhere; "印刷" previews the list). The caller opens it with DataManager.Open.
    /// </summary>
    public class FormOpen : DataListDialog
    {
        public FormOpen()
        {
            Text = "データを開く";
            Name = "FormOpen";
            AddCloseButton("キャンセル");
            AcceptButton = AddButton("buttonOpen", "開く(&O)", (s, e) => OpenChosen());
            AddButton("buttonBrowse", "参照(&B)...", (s, e) => Browse());
            AddPropertyButton();
            AddButton("buttonPrint", "印刷(&R)...", (s, e) => DataList.PrintPreview());
            AddHelpButton();
        }

        /// <summary>The file of the chosen data set.</summary>
        public string FilePath { get; private set; }

        protected override void OnItemActivated()
        {
            OpenChosen();
        }

        private void OpenChosen()
        {
            DataSetInfo info = DataList.SelectedInfo;
            if (info == null)
            {
                DialogMessages.Warn(Text, "データが選択されていません。");
                return;
            }
            FilePath = info.FilePath;
            DialogResult = DialogResult.OK;
        }

        private void Browse()
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = "データ (*" + DataManager.FileExtension + ")|*" + DataManager.FileExtension;
                dialog.InitialDirectory = Directory;
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                if (DataSetInfo.Read(dialog.FileName) == null)
                {
                    DialogMessages.Warn(Text, "データのファイルではありません。");
                    return;
                }
                FilePath = dialog.FileName;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
