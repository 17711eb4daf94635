/*
 * Lists data sets with check boxes and copies the checked ones between the data folder and a
 * backup folder, with the direction chosen by isBackup. In restore mode the listed folder follows
 * the folder box when it loses focus, when a folder is browsed and when BackupFolder is set, so
 * the list shows what the backup holds. Execute asks for confirmation, creates the target folder
 * and copies each file under its own name, overwriting any file of that name. Each copy is
 * recorded in CopiedFiles and the backup log, and after a run without errors the folder is
 * remembered in the settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// Backup (バックアップ) copies the checked data sets of the data folder into the backup folder; restore
    /// (リストア) copies the checked data sets of the backup folder back into the data folder, over those of the
    /// same file name. Each copy is written to the backup log; the open data set is not restored over.
    /// </summary>
    public class FormBackup : DataListDialog
    {
        /// <summary>
        /// Used only to show the M00 message with the exception's text when copying fails.
        /// </summary>
        private readonly MessageManager messages;
        private readonly bool isBackup;
        private readonly TextBox folder = new TextBox { Name = "folder", Width = 360 };

        public FormBackup(DataManager dm, MessageManager m, bool isBackup)
        {
            messages = m;
            this.isBackup = isBackup;
            Name = "FormBackup";
            Text = isBackup ? "バックアップ" : "リストア";
            DataList.CheckBoxes = true;
            TopPanel.Controls.Add(new Label { Text = isBackup ? "　バックアップ先:" : "　リストア元:", AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
            TopPanel.Controls.Add(folder);
            var browse = new Button { Name = "buttonFolder", Text = "参照...", AutoSize = true };
            browse.Click += (s, e) => BrowseFolder();
            TopPanel.Controls.Add(browse);
            // In restore mode, leaving the box reloads the list's folder from the typed text;
            // typing alone does not change it.
            folder.Leave += (s, e) =>
            {
                if (!isBackup) Directory = BackupFolder;
            };

            AddCloseButton("閉じる");
            AddButton("buttonExecute", isBackup ? "バックアップ(&E)" : "リストア(&E)", (s, e) => Execute());
            AddButton("buttonLog", "履歴(&L)...", (s, e) => ShowLog());
            AddButton("buttonSearch", "検索(&S)...", (s, e) => Search());
            AddButton("buttonNone", "全解除", (s, e) => DataList.CheckAll(false));
            AddButton("buttonAll", "全選択", (s, e) => DataList.CheckAll(true));
            AddHelpButton();

            ConfigSetting setting = ConfigManager.GetInstance().Setting;
            // An empty saved setting falls back to a Backup folder under the settings folder.
            BackupFolder = string.IsNullOrEmpty(setting.BackupDirectory) ? Path.Combine(ConfigManager.Folder, "Backup") : setting.BackupDirectory;
            DataManager = dm;
        }

        /// <summary>Finds the data sets to check (検索).</summary>
        public FormSearch SearchForm { get; set; }

        /// <summary>Shows the log (履歴).</summary>
        public FormBackupLog BackupLogForm { get; set; }

        /// <summary>The folder backed up to, or restored from.</summary>
        public string BackupFolder
        {
            // The text is trimmed on every read, so surrounding spaces are ignored and a blank box
            // reads as empty.
            get { return folder.Text.Trim(); }
            set
            {
                folder.Text = value;
                // Directory here is the base dialog's property, not System.IO.Directory; in
                // restore mode the list's folder becomes the new value.
                if (!isBackup) Directory = value;
            }
        }

        /// <summary>The files written (in the backup folder, or in the data folder on restore).</summary>
        public List<string> CopiedFiles { get; } = new List<string>();

        private string DataFolder
        {
            get { return ConfigManager.GetInstance().Setting.DataDirectory; }
        }

        private void BrowseFolder()
        {
            // The new-folder button is offered only for backup, since a restore reads from an
            // existing folder.
            using (var dialog = new FolderBrowserDialog { SelectedPath = BackupFolder, ShowNewFolderButton = isBackup })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) BackupFolder = dialog.SelectedPath;
            }
        }

        private void Search()
        {
            // Without a SearchForm the button does nothing.
            if (SearchForm == null) return;
            SearchForm.Directory = Directory;
            // The search form starts with the current checks, and on OK its result replaces them:
            // all checks are cleared, then its checked files are set.
            SearchForm.SetChecked(DataList.CheckedInfos.Select(i => i.FilePath));
            if (SearchForm.ShowDialog(this) != DialogResult.OK) return;
            DataList.CheckAll(false);
            DataList.SetChecked(SearchForm.CheckedFiles, true);
        }

        private void ShowLog()
        {
            if (BackupLogForm != null) BackupLogForm.ShowDialog(this);
        }

        private void Execute()
        {
            if (BackupFolder.Length == 0)
            {
                DialogMessages.Warn(Text, "フォルダを指定してください。");
                return;
            }
            IList<DataSetInfo> chosen = Chosen();
            // Nothing happens when Chosen returns no data sets.
            if (chosen.Count == 0) return;
            string question = isBackup
                ? chosen.Count + "件のデータを\r\n" + BackupFolder + "\r\nにバックアップします。よろしいですか？"
                : chosen.Count + "件のデータをリストアします。同じファイルのデータは上書きされます。よろしいですか？";
            if (!DialogMessages.Confirm(Text, question)) return;
            // The target is the backup folder on backup and the configured data folder on restore;
            // file names are kept, so a file of the same name there is overwritten.
            string target = isBackup ? BackupFolder : DataFolder;
            var skipped = new List<string>();
            try
            {
                System.IO.Directory.CreateDirectory(target);
                foreach (DataSetInfo info in chosen)
                {
                    string destination = Path.Combine(target, Path.GetFileName(info.FilePath));
                    // Only a restore checks for the open file, comparing full paths
                    // case-insensitively; a backup copies the open file like any other.
                    if (!isBackup && OpenFile != null && string.Equals(Path.GetFullPath(destination), Path.GetFullPath(OpenFile), StringComparison.OrdinalIgnoreCase))
                    {
                        skipped.Add(info.Number + " " + info.DisplayName);
                        continue;
                    }
                    // Each file is copied and then logged: if one copy throws, the earlier ones
                    // are already in CopiedFiles and the log, and the rest are not attempted.
                    File.Copy(info.FilePath, destination, true);
                    CopiedFiles.Add(destination);
                    BackupLog.Add(Text, info, target);
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                // Only IO and access errors are caught; they return before the folder is saved to
                // the settings and before the checks are cleared.
                messages.MessageShow("M00", new[] { e.Message, e.ToString() });
                return;
            }
            ConfigManager config = ConfigManager.GetInstance();
            // The folder is stored only after a run without errors, for the next time the dialog
            // is built.
            config.Setting.BackupDirectory = BackupFolder;
            config.Save();
            DataList.CheckAll(false);
            // The count leaves out skipped files: 5 chosen with the open one skipped reports 4.
            string text = (chosen.Count - skipped.Count) + "件のデータを" + Text + "しました。";
            if (skipped.Count > 0) text += "\r\n開いているデータはリストアしませんでした:\r\n" + string.Join("\r\n", skipped);
            DialogMessages.Info(Text, text);
        }
    }
}
