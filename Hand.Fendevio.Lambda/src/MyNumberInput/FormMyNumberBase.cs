using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.FendevioCommon2;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;

namespace Hand.Fendevio.Lambda.MyNumberInput
{
    /// <summary>
    /// The frame of a My Number input dialog: Help/Save/Close at the bottom, the number grids of the derived
    /// dialog above. Save writes the grids into NUMBER1 (MynumberTableSave), encrypts the numbers into the data
    /// set's number file and logs what changed; closing raises ClearMynumberKey so that keys made for persons
    /// who got no number are dropped.
    /// </summary>
    public class FormMyNumberBase : Form
    {
        protected Button buttonHelp;
        protected Button buttonClose;
        protected Button buttonSave;
        protected DateTimePicker dateTimePicker1;
        protected UltraGroupBox ultraGroupBox1;

        /// <summary>The grid that has the focus (the derived dialog keeps it in step with its tabs).</summary>
        protected MynumberGrid activeGrid;

        private readonly List<MynumberGrid> grids = new List<MynumberGrid>();
        private string title;

        public FormMyNumberBase()
        {
            InitializeComponent();
        }

        public FormMyNumberBase(DataManager dataManager_) : this()
        {
            D = dataManager_;
        }

        /// <summary>Raised when the dialog closes with (isClear true, isAllClear false): keys made for it but left without a number are cleared.</summary>
        public event Action<bool, bool> ClearMynumberKey;

        protected DataManager D { get; private set; }

        public MessageManager MessageMan { get; set; }

        /// <summary>Whether the data set's numbers hold the table NUMBER1.</summary>
        protected bool IsNUMBER1Table
        {
            get { return D != null && D.CipherD != null && D.CipherD.T.Tables.Contains("NUMBER1"); }
        }

        private void InitializeComponent()
        {
            buttonHelp = new Button();
            buttonClose = new Button();
            buttonSave = new Button();
            dateTimePicker1 = new DateTimePicker();
            ultraGroupBox1 = new UltraGroupBox();
            ultraGroupBox1.SuspendLayout();
            SuspendLayout();

            buttonHelp.Location = new Point(12, 11);
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Size = new Size(105, 30);
            buttonHelp.Text = "ヘルプ";

            buttonSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonSave.Enabled = false;
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(105, 30);
            buttonSave.Text = "保存";

            buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(105, 30);
            buttonClose.Text = "閉じる";
            buttonClose.Click += (s, e) => Close();

            ultraGroupBox1.Controls.Add(buttonHelp);
            ultraGroupBox1.Controls.Add(buttonSave);
            ultraGroupBox1.Controls.Add(buttonClose);
            ultraGroupBox1.Dock = DockStyle.Bottom;
            ultraGroupBox1.Name = "ultraGroupBox1";
            ultraGroupBox1.Size = new Size(729, 50);

            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Visible = false;

            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = buttonClose;
            Controls.Add(dateTimePicker1);
            Controls.Add(ultraGroupBox1);
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormMyNumberBase";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "マイナンバーの入力";
            ultraGroupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>Called before the dialog's Load handlers run.</summary>
        protected virtual void BeforeLoadFormSetting()
        {
            title = Text;
        }

        protected override void OnLoad(EventArgs e)
        {
            BeforeLoadFormSetting();
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (ClearMynumberKey != null) ClearMynumberKey(true, false);
        }

        /// <summary>Whether any number is entered; the dialog saves only then.</summary>
        protected virtual bool CheckMynumberInput()
        {
            return true;
        }

        /// <summary>Writes the grids into NUMBER1.</summary>
        protected virtual void MynumberTableSave()
        {
        }

        /// <summary>Called after MynumberTableSave with a copy of NUMBER1 as it was before.</summary>
        protected virtual void After_MynumberTableSave(DataTable BeforeSave_)
        {
        }

        /// <summary>
        /// Saves the numbers: the grids into NUMBER1, NUMBER1 encrypted into the data set's number file (asking
        /// for the password when none is in use; kept in the cloud, X_Cloud 1, NUMBER1 goes there when the dialog
        /// has closed), then the log. False when a number is flagged, the user stopped or saving failed.
        /// </summary>
        protected virtual bool Save()
        {
            foreach (MynumberGrid grid in grids)
            {
                grid.EndEdit();
            }
            string error = grids.SelectMany(g => g.GridView.Rows.Cast<DataGridViewRow>()).SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                .Select(c => c.ErrorText).FirstOrDefault(t => !string.IsNullOrEmpty(t));
            if (error != null)
            {
                DialogMessages.Warn("マイナンバー", error);
                return false;
            }
            CipherDataManager cipherD = D.CipherD;
            bool cloud = D["X_Cloud"].I == 1;
            if (D["X_DataID"].S == "") D["X_DataID"].S = CipherUtility.UuidCreate();
            string path = cipherD.GetFilePath(D["X_DataID"].S);
            if (!cloud && cipherD.GetPassword() == "")
            {
                using (var dialog = new DialogPasswordInput(cipherD, path, ConfigManager.GetInstance().Setting.IsTooltipShow))
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK) return false;
                }
            }
            try
            {
                DataTable before = cipherD.T.Tables["NUMBER1"].Copy();
                MynumberTableSave();
                if (!cloud) cipherD.Save(path);
                After_MynumberTableSave(before);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is LambdaException)
            {
                if (MessageMan != null) MessageMan.MessageShow("M00", new[] { ex.Message, ex.StackTrace });
                return false;
            }
            buttonSave.Enabled = false;
            if (title != null) Text = title;
            return true;
        }

        /// <summary>Puts the dialog into its changed state: Save is enabled and the title marked.</summary>
        protected internal void ChangeSaveState()
        {
            if (D != null && D.IsReadOnly) return;
            buttonSave.Enabled = true;
            if (title == null) title = Text;
            Text = title + " *";
        }

        internal void AddGrid(MynumberGrid grid)
        {
            if (!grids.Contains(grid)) grids.Add(grid);
        }

        /// <summary>
        /// Writes one line per person of the grid whose stored number this save added or changed to the operation
        /// log (the number itself is not written).
        /// </summary>
        protected void WriteLogCall(DataTable before, UltraDataSource uds, string title)
        {
            var lines = new StringBuilder();
            foreach (UltraDataRow row in uds.Rows)
            {
                string key = Convert.ToString(row.GetCellValue("Key"));
                if (key == "") continue;
                string oldNumber = StoredNumber(before, key);
                string newNumber = StoredNumber(D.CipherD.T.Tables["NUMBER1"], key);
                if (oldNumber == newNumber) continue;
                lines.AppendFormat("{0:yyyy/MM/dd HH:mm:ss}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\r\n", DateTime.Now, Environment.UserName,
                    D["X_DataID"].S, title, row.GetCellValue("shimei"), key, oldNumber == "" ? "登録" : newNumber == "" ? "削除" : "変更");
            }
            if (lines.Length == 0) return;
            Directory.CreateDirectory(MynumberConfigManager.Folder);
            File.AppendAllText(LogFilePath, lines.ToString(), Encoding.UTF8);
        }

        private static string StoredNumber(DataTable table, string key)
        {
            DataRow row = table.Select().FirstOrDefault(r => r["mynumber_id"].ToString() == key);
            return row == null ? "" : row["mynumber"].ToString();
        }

        /// <summary>The operation log of the number entries.</summary>
        public static string LogFilePath
        {
            get { return Path.Combine(MynumberConfigManager.Folder, "MynumberOperation.log"); }
        }
    }
}
