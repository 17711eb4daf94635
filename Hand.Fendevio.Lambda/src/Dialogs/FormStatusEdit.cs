/*
 * Lets the user pick a status from DataSetInfo.Statuses or type one, then on 変更 writes it into the
 * properties of every data set that Chosen returns. Afterwards it reloads the list and reports how
 * many were changed.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>Change status (ステータス変更): gives the checked data sets the chosen status, written into their files.</summary>
    public class FormStatusEdit : DataListDialog
    {
        private readonly ComboBox status = new ComboBox { Name = "status", Width = 140 };

        public FormStatusEdit()
        {
            Text = "ステータス変更";
            Name = "FormStatusEdit";
            DataList.CheckBoxes = true;
            status.Items.AddRange(DataSetInfo.Statuses);
            TopPanel.Controls.Add(new Label { Text = "　新しいステータス:", AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
            TopPanel.Controls.Add(status);
            AddCloseButton("閉じる");
            AddButton("buttonChange", "変更(&C)", (s, e) => ChangeChosen());
            AddPropertyButton();
            AddButton("buttonNone", "全解除", (s, e) => DataList.CheckAll(false));
            AddButton("buttonAll", "全選択", (s, e) => DataList.CheckAll(true));
            AddHelpButton();
        }

        /// <summary>The status the checked data sets are given.</summary>
        public string Status
        {
            // The combo box is editable, so text outside Statuses is accepted; surrounding spaces
            // are trimmed, so " 済 " is written as "済".
            get { return status.Text.Trim(); }
            set { status.Text = value; }
        }

        private void ChangeChosen()
        {
            IList<DataSetInfo> chosen = Chosen();
            // With nothing chosen, the method returns without writing, reloading or showing a
            // message.
            if (chosen.Count == 0) return;
            foreach (DataSetInfo info in chosen)
            {
                info.Status = Status;
                info.SaveProperties();
                // The path comparison ignores case. When the data set is the open one,
                // DataManager.Info also gets the new status, so it matches what SaveProperties
                // just wrote.
                if (OpenFile != null && string.Equals(OpenFile, info.FilePath, System.StringComparison.OrdinalIgnoreCase)) DataManager.Info.Status = Status;
            }
            // Rereads the data sets so the status column shows the values just saved.
            DataList.Reload();
            DialogMessages.Info(Text, chosen.Count + "件のデータのステータスを「" + Status + "」に変更しました。");
        }
    }
}
