using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>The dialogs' own questions and notices (title &lt;0&gt;, text &lt;1&gt;; buttons LYes, LNo, LOK).</summary>
    public static class DialogMessages
    {
        private static MessageManager manager;

        public static MessageManager Manager
        {
            get
            {
                if (manager == null)
                {
                    manager = new MessageManager();
                    manager.MessageButtons.Add(new MessageButton { ID = "LYes", Text = "はい(&Y)" });
                    manager.MessageButtons.Add(new MessageButton { ID = "LNo", Text = "いいえ(&N)" });
                    manager.MessageButtons.Add(new MessageButton { ID = "LOK", Text = "&OK" });
                    manager.MessageSettings.Add(Setting("LQ01", MessageIconType.Question, "LYes", "LNo"));
                    manager.MessageSettings.Add(Setting("LI01", MessageIconType.Information, "LOK"));
                    manager.MessageSettings.Add(Setting("LW01", MessageIconType.Warning, "LOK"));
                }
                return manager;
            }
        }

        public static bool Confirm(string title, string text)
        {
            return Manager.MessageShow("LQ01", new[] { title, text }) == "LYes";
        }

        public static void Info(string title, string text)
        {
            Manager.MessageShow("LI01", new[] { title, text });
        }

        public static void Warn(string title, string text)
        {
            Manager.MessageShow("LW01", new[] { title, text });
        }

        private static MessageSetting Setting(string id, MessageIconType icon, params string[] buttons)
        {
            return new MessageSetting
            {
                ID = id,
                Title = "<0>",
                MessageMain = "<1>",
                IconType = icon,
                Button = buttons.ToList(),
                AcceptButton = buttons[0],
                CancelButton = buttons[buttons.Length - 1],
            };
        }
    }

    /// <summary>
    /// The frame of the data-set dialogs: a search box and a list of the data sets of a folder (the data folder of
    /// the settings unless Directory is set), a row of buttons, and the property dialog (PropertyDialog) for the
    /// chosen data set.
    /// </summary>
    public class DataListDialog : Form
    {
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();
        private readonly TextBox search = new TextBox();
        private DataManager dataManager;

        public DataListDialog()
        {
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Size = new Size(860, 480);
            MinimumSize = new Size(520, 320);
            KeyPreview = true;

            DataList = new UCDataList { Dock = DockStyle.Fill, MultiSelect = false, Name = "dataList" };
            DataList.ItemActivated += (s, e) => OnItemActivated();

            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(6, 6, 6, 0) };
            top.Controls.Add(new Label { Text = "検索:", AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
            search.Name = "search";
            search.Width = 220;
            search.TextChanged += (s, e) => DataList.SearchText = search.Text;
            top.Controls.Add(search);
            TopPanel = top;

            var listPanel = new Panel { Dock = DockStyle.Fill, Padding = new Padding(6) };
            listPanel.Controls.Add(DataList);

            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Padding = new Padding(6);

            Controls.Add(listPanel);
            Controls.Add(top);
            Controls.Add(buttons);
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F1) ShowHelp.ShowPDFHelp(HelpPage);
            };
        }

        public UCDataList DataList { get; }

        /// <summary>The panel above the list (search box); dialogs add their own inputs to it.</summary>
        protected FlowLayoutPanel TopPanel { get; }

        /// <summary>Shows and edits the properties of the chosen data set (the "プロパティ" button).</summary>
        public DialogPropertyEdit PropertyDialog { get; set; }

        /// <summary>The manual page of this dialog (F1 and the help button).</summary>
        public int HelpPage { get; set; }

        /// <summary>The program's data set: its file is the open one, left out where a dialog must not touch it.</summary>
        public DataManager DataManager
        {
            get { return dataManager; }
            set
            {
                dataManager = value;
                OnDataManagerChanged();
            }
        }

        /// <summary>The folder listed; the data folder of the settings by default.</summary>
        public string Directory
        {
            get { return DataList.Directory; }
            set { DataList.Directory = value; }
        }

        /// <summary>The file of the open data set, or null.</summary>
        protected string OpenFile
        {
            get { return dataManager != null && dataManager.IsDataAlive && !string.IsNullOrEmpty(dataManager.FilePath) ? dataManager.FilePath : null; }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (DataList.Directory == null) DataList.Directory = ConfigManager.GetInstance().Setting.DataDirectory;
            base.OnLoad(e);
        }

        protected virtual void OnDataManagerChanged()
        {
        }

        protected virtual void OnItemActivated()
        {
        }

        /// <summary>Adds a button to the bottom row (right to left: add the rightmost first).</summary>
        protected Button AddButton(string name, string text, EventHandler click)
        {
            var button = new Button { Name = name, Text = text, AutoSize = true, MinimumSize = new Size(96, 28) };
            button.Click += click;
            buttons.Controls.Add(button);
            return button;
        }

        protected void AddCloseButton(string text)
        {
            CancelButton = AddButton("buttonClose", text, (s, e) => Close());
        }

        protected void AddHelpButton()
        {
            AddButton("buttonHelp", "ヘルプ(&H)", (s, e) => ShowHelp.ShowPDFHelp(HelpPage));
        }

        protected void AddPropertyButton()
        {
            AddButton("buttonProperty", "プロパティ(&P)...", (s, e) => ShowProperty());
        }

        /// <summary>Shows the property dialog for the chosen data set and updates the list.</summary>
        protected void ShowProperty()
        {
            DataSetInfo info = DataList.SelectedInfo;
            if (info == null || PropertyDialog == null) return;
            PropertyDialog.Info = info;
            PropertyDialog.DataManager = dataManager;
            if (PropertyDialog.ShowDialog(this) == DialogResult.OK)
            {
                DataList.Reload();
                DataList.Select(info.FilePath);
            }
        }

        /// <summary>The checked data sets, or the chosen one when none is checked; a notice when there is none.</summary>
        protected IList<DataSetInfo> Chosen()
        {
            IList<DataSetInfo> chosen = DataList.CheckBoxes ? DataList.CheckedInfos : new List<DataSetInfo>();
            if (chosen.Count == 0 && DataList.SelectedInfo != null) chosen = new List<DataSetInfo> { DataList.SelectedInfo };
            if (chosen.Count == 0) DialogMessages.Warn(Text, "データが選択されていません。");
            return chosen;
        }
    }
}
