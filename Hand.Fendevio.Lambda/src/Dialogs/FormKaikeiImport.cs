/*
 * Reads a UTF-8 text file chosen by the user and writes each "field,value" line into the data
 * manager's item of that field name. Lines are split at the first comma, so a value may itself
 * contain commas. The dialog returns OK only when every line was handled. IO, access, argument and
 * unsupported-path errors show the M00 message and leave the dialog open, and any lines written
 * before the error stay written.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// Accounting-data import (会計データ取込): a text file of lines "field,value" (UTF-8) written into the data set;
    /// the caller recalculates afterwards.
    /// </summary>
    public class FormKaikeiImport : Form
    {
        private readonly DataManager dm;
        /// <summary>
        /// Used only to show the M00 message when an import fails.
        /// </summary>
        private readonly MessageManager lambda;
        private readonly TextBox file = new TextBox { Name = "file", Width = 360 };

        public FormKaikeiImport(DataManager dm, MessageManager lambda, MessageManager kobetu)
        {
            this.dm = dm;
            this.lambda = lambda;
            Text = "会計データ取込";
            Name = "FormKaikeiImport";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var top = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, Padding = new Padding(10) };
            top.Controls.Add(new Label { Text = "取込ファイル", AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
            top.Controls.Add(file);
            var browse = new Button { Name = "buttonBrowse", Text = "参照...", AutoSize = true };
            browse.Click += (s, e) =>
            {
                using (var dialog = new OpenFileDialog { Filter = "CSV (*.csv;*.txt)|*.csv;*.txt" })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK) file.Text = dialog.FileName;
                }
            };
            top.Controls.Add(browse);
            Controls.Add(top);

            var row = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            var cancel = new Button { Name = "buttonCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, AutoSize = true, MinimumSize = new Size(96, 28) };
            var import = new Button { Name = "buttonImport", Text = "取込", AutoSize = true, MinimumSize = new Size(96, 28) };
            import.Click += (s, e) => Import();
            row.Controls.Add(cancel);
            row.Controls.Add(import);
            Controls.Add(row);
            AcceptButton = import;
            CancelButton = cancel;
        }

        private void Import()
        {
            try
            {
                // ReadAllLines reads the whole file before any field is written, so a read error,
                // or an empty path (an ArgumentException), changes nothing.
                foreach (string line in File.ReadAllLines(file.Text, Encoding.UTF8))
                {
                    // The split is at the first comma: "A,1,2" sets field A to "1,2".
                    int comma = line.IndexOf(',');
                    // Lines with no comma, or with the comma first and so no field name, are
                    // skipped.
                    if (comma <= 0) continue;
                    // Both the name and the value are trimmed; when a field name repeats, the last
                    // line's value is the one kept.
                    dm[line.Substring(0, comma).Trim()].S = line.Substring(comma + 1).Trim();
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                // DialogResult stays unset, so the dialog remains open and another file can be
                // tried.
                lambda.MessageShow("M00", new[] { e.Message, e.ToString() });
            }
        }
    }
}
