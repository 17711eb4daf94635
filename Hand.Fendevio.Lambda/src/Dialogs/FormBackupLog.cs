/*
 * Keeps a tab-separated text log of backup and restore copies in the settings folder and shows it
 * in a list view. BackupLog.Add appends one line for each copy, Read returns the lines split into
 * fields with the newest first, and Clear deletes the file. FormBackupLog fills its six columns
 * from Read when it loads and again after clearing, and its print button passes the list view to a
 * print preview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>The log of backups and restores: one line per data set copied, in the program's settings folder.</summary>
    public static class BackupLog
    {
        public static string FilePath
        {
            // The path is worked out from ConfigManager.Folder on each access, so it follows any
            // change to that folder.
            get { return Path.Combine(ConfigManager.Folder, "BackupLog.txt"); }
        }

        /// <summary>Adds a line: date, job (バックアップ/リストア), number, name, file and the folder copied to.</summary>
        public static void Add(string job, DataSetInfo info, string folder)
        {
            // The settings folder is created first because AppendAllText creates the file but not
            // its folder.
            Directory.CreateDirectory(ConfigManager.Folder);
            string[] line = { DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), job, info.Number, info.DisplayName, Path.GetFileName(info.FilePath), folder };
            // Tabs and line breaks inside fields become spaces, so each entry stays one line of
            // six tab-separated fields, which Read splits apart again.
            File.AppendAllText(FilePath, string.Join("\t", line.Select(t => t.Replace('\t', ' ').Replace("\r", " ").Replace("\n", " "))) + Environment.NewLine, Encoding.UTF8);
        }

        /// <summary>The lines of the log, newest first.</summary>
        public static List<string[]> Read()
        {
            // A missing file gives an empty list rather than an error.
            if (!File.Exists(FilePath)) return new List<string[]>();
            // Blank lines are dropped, and the file order, oldest first because Add appends, is
            // reversed.
            return File.ReadAllLines(FilePath, Encoding.UTF8).Where(l => l.Length > 0).Select(l => l.Split('\t')).Reverse().ToList();
        }

        public static void Clear()
        {
            // Clearing a log that does not exist does nothing.
            if (File.Exists(FilePath)) File.Delete(FilePath);
        }
    }

    /// <summary>Shows the backup log; "印刷" previews it.</summary>
    public class FormBackupLog : Form
    {
        private readonly ListView list = new ListView { Name = "list", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };

        public FormBackupLog()
        {
            Text = "バックアップ・リストアの履歴";
            Name = "FormBackupLog";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Size = new Size(820, 400);
            foreach (string column in new[] { "日時", "処理", "No.", "名称", "ファイル", "フォルダ" })
            {
                // The folder column is 240 wide and every other column is 110.
                list.Columns.Add(column, column == "フォルダ" ? 240 : 110);
            }
            var row = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            var close = new Button { Name = "buttonClose", Text = "閉じる", DialogResult = DialogResult.Cancel, AutoSize = true, MinimumSize = new Size(96, 28) };
            var clear = new Button { Name = "buttonClear", Text = "履歴の消去", AutoSize = true, MinimumSize = new Size(96, 28) };
            clear.Click += (s, e) =>
            {
                if (!DialogMessages.Confirm(Text, "履歴をすべて消去します。よろしいですか？")) return;
                BackupLog.Clear();
                Fill();
            };
            var print = new Button { Name = "buttonPrint", Text = "印刷...", AutoSize = true, MinimumSize = new Size(96, 28) };
            // Prints what the list view holds, which is the result of the last Fill.
            print.Click += (s, e) => Print.PrintUtility.PreviewList("LOGLST", list);
            row.Controls.Add(close);
            row.Controls.Add(clear);
            row.Controls.Add(print);
            var panel = new Panel { Dock = DockStyle.Fill, Padding = new Padding(6) };
            panel.Controls.Add(list);
            Controls.Add(panel);
            Controls.Add(row);
            // Close returns Cancel and is the CancelButton, so Esc closes the form too.
            CancelButton = close;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The list is filled on load rather than in the constructor, so it reflects the file
            // as it is when the form is shown.
            Fill();
            base.OnLoad(e);
        }

        private void Fill()
        {
            // The list is cleared first so that refilling after Clear leaves no old rows.
            list.Items.Clear();
            foreach (string[] line in BackupLog.Read())
            {
                // The fields become the column texts in order: date, job, number, name, file,
                // folder.
                list.Items.Add(new ListViewItem(line));
            }
        }
    }
}
