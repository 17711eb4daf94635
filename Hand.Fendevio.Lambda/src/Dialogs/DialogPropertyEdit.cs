/*
 * Edits a data set's title, status and memo, and shows its other properties as read-only labels in
 * a two-column table. Setting Info rebuilds the table through Fill, which throws away the old rows
 * and adds caption and value pairs again, reusing the three editable controls. OK runs Apply,
 * which writes the trimmed edits into Info and saves them with SaveProperties. When DataManager
 * holds the same file, compared case-insensitively, Apply also copies the edits into DataManager's
 * own Info so that the open data set stays in step.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// The properties of a data set (Info): its name in the data lists, status and memo, which OK writes into its
    /// file; number, kind, period, edition and date are shown.
    /// </summary>
    public class DialogPropertyEdit : Form
    {
        /// <summary>
        /// The three editable controls are created once and reused: Fill detaches them on each
        /// rebuild but does not dispose them, unlike the read-only labels.
        /// </summary>
        private readonly TextBox title = new TextBox { Name = "title", Width = 320 };
        /// <summary>
        /// The default drop-down style lets the user type a status that is not in
        /// DataSetInfo.Statuses, and Apply reads Text rather than SelectedItem.
        /// </summary>
        private readonly ComboBox status = new ComboBox { Name = "status", Width = 160 };
        private readonly TextBox memo = new TextBox { Name = "memo", Width = 320, Height = 90, Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true };
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
        private DataSetInfo info;

        public DialogPropertyEdit()
        {
            Text = "データのプロパティ";
            Name = "DialogPropertyEdit";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            status.Items.AddRange(DataSetInfo.Statuses);
            Controls.Add(table);

            var row = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            var cancel = new Button { Name = "buttonCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, MinimumSize = new Size(96, 28), AutoSize = true };
            // OK has no DialogResult of its own; Apply sets it only after the properties are
            // written, so the form closes only when that succeeds.
            var ok = new Button { Name = "buttonOK", Text = "OK", MinimumSize = new Size(96, 28), AutoSize = true };
            ok.Click += (s, e) => Apply();
            row.Controls.Add(cancel);
            row.Controls.Add(ok);
            Controls.Add(row);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The data set shown.</summary>
        public DataSetInfo Info
        {
            get { return info; }
            set
            {
                info = value;
                // Each assignment rebuilds the table, so giving a reused dialog a new Info
                // replaces the rows instead of adding to them.
                Fill();
            }
        }

        /// <summary>The program's data set: when it is the one shown, its own properties change too.</summary>
        public DataManager DataManager { get; set; }

        private void Fill()
        {
            // The controls are copied with ToList before removal because removing them while
            // enumerating the live collection would change it.
            foreach (Control control in table.Controls.Cast<Control>().ToList())
            {
                table.Controls.Remove(control);
                // Labels made here are disposed, while title, status and memo are kept for the
                // next Fill.
                if (control != title && control != status && control != memo) control.Dispose();
            }
            // With a null Info the table stays empty and the editable boxes keep their previous
            // text.
            if (info == null) return;
            AddRow("No.", Fixed(info.Number));
            AddRow("名称", title);
            AddRow("ステータス", status);
            AddRow("メモ", memo);
            AddRow("納税者名", Fixed(info.Name));
            AddRow("課税期間", Fixed(info.Period));
            AddRow("申告区分", Fixed(info.KubunText));
            // Version is added only when it is not empty: Edition "A" with Version "2" shows "A
            // Ver.2", and an empty Version shows just "A".
            AddRow("版", Fixed(info.Edition + (info.Version.Length > 0 ? " Ver." + info.Version : "")));
            // DateTime.MinValue stands for a data set that was never saved and is shown blank; the
            // invariant culture keeps the slash and colon separators on any locale.
            AddRow("更新日時", Fixed(info.Saved == DateTime.MinValue ? "" : info.Saved.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)));
            AddRow("ファイル", Fixed(Path.GetFileName(info.FilePath)));
            title.Text = info.Title;
            status.Text = info.Status;
            memo.Text = info.Memo;
        }

        private void AddRow(string caption, Control control)
        {
            // Each call adds a caption and then a value, and the two-column table places them side
            // by side, so the rows follow the order of the calls.
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Margin = new Padding(3, 6, 12, 3) });
            table.Controls.Add(control);
        }

        private static Label Fixed(string text)
        {
            return new Label { Text = text, AutoSize = true, Margin = new Padding(3, 6, 3, 3) };
        }

        private void Apply()
        {
            // Title and status are trimmed, while the memo is kept exactly as typed, including its
            // line breaks.
            info.Title = title.Text.Trim();
            info.Status = status.Text.Trim();
            info.Memo = memo.Text;
            // The file is saved before DataManager is touched, so if SaveProperties throws, the
            // open data set's copy is left unchanged and DialogResult is not set.
            info.SaveProperties();
            DataManager dm = DataManager;
            if (dm != null && string.Equals(dm.FilePath, info.FilePath, StringComparison.OrdinalIgnoreCase))
            {
                dm.Info.Title = info.Title;
                dm.Info.Status = info.Status;
                dm.Info.Memo = info.Memo;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
