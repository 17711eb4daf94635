/*
 * Shows the result of a SchemaIkkatsuCheck: a grid of errors, a box of error counts per form and a
 * bold summary line. The check runs when the dialog is first shown and again from the 再チェック
 * button. Both paths go through RunCheck, which calls Execute(false) and rebuilds the whole
 * display from the returned array. Callers can hide the counts box, set the note text and allow
 * resizing through the properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>The e-filing check dialog: runs the input check when shown and lists its result.</summary>
    public class FormSchemaCheck : Form
    {
        /// <summary>
        /// Only the check is kept. The map and data set passed to the constructor are not stored as
        /// fields; the check already holds them.
        /// </summary>
        private readonly SchemaIkkatsuCheck check;
        private readonly Label resultLabel = new Label();
        private readonly DataGridView list = new DataGridView();
        private readonly GroupBox groupBox = new GroupBox();
        private readonly Label countsLabel = new Label();
        private readonly Label noteLabel = new Label();

        /// <summary>The check c already holds the map s and the data set dm; the dialog runs c.</summary>
        public FormSchemaCheck(SchemaClass s, DataManager dm, SchemaIkkatsuCheck c)
        {
            check = c;

            Text = "e-Tax確認";
            Name = "FormSchemaCheck";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ClientSize = new Size(640, 440);
            Padding = new Padding(8);

            resultLabel.Name = "resultLabel";
            resultLabel.Dock = DockStyle.Top;
            resultLabel.Height = 28;
            resultLabel.TextAlign = ContentAlignment.MiddleLeft;
            // Derived from the form's font as it is at this point in the constructor.
            resultLabel.Font = new Font(Font, FontStyle.Bold);

            list.Name = "list";
            list.Dock = DockStyle.Fill;
            list.ReadOnly = true;
            list.AllowUserToAddRows = false;
            list.AllowUserToDeleteRows = false;
            list.RowHeadersVisible = false;
            list.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            list.BackgroundColor = SystemColors.Window;
            // The four columns match, in order, the four values ShowResult adds to each row.
            list.Columns.Add("TYOHYO", "帳票");
            list.Columns.Add("CAPTION", "項目");
            list.Columns.Add("ROW", "行");
            list.Columns.Add("MESSAGE", "エラー内容");
            list.Columns[0].Width = 150;
            list.Columns[1].Width = 190;
            list.Columns[2].Width = 40;
            // The error text column takes whatever width the three fixed columns leave.
            list.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            groupBox.Name = "groupBox1";
            groupBox.Text = "帳票別の件数";
            groupBox.Dock = DockStyle.Right;
            groupBox.Width = 180;
            countsLabel.Dock = DockStyle.Fill;
            groupBox.Controls.Add(countsLabel);

            noteLabel.Name = "noteLabel";
            noteLabel.Dock = DockStyle.Bottom;
            noteLabel.Height = 44;
            noteLabel.TextAlign = ContentAlignment.MiddleLeft;

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            // DialogResult.Cancel closes the dialog when it is shown modally, and CancelButton
            // below makes Escape do the same.
            Button close = new Button { Name = "buttonClose", Text = "閉じる", AutoSize = true, DialogResult = DialogResult.Cancel };
            Button recheck = new Button { Name = "buttonRecheck", Text = "再チェック", AutoSize = true };
            recheck.Click += (sender, e) => RunCheck();
            // With RightToLeft flow, the close button added first sits at the right edge and the
            // re-check button sits to its left.
            buttons.Controls.Add(close);
            buttons.Controls.Add(recheck);
            CancelButton = close;

            // Docking works from the last control added to the first, so the buttons, note, result
            // label and group box take their edges first, and the list fills the space that
            // remains.
            Controls.Add(list);
            Controls.Add(groupBox);
            Controls.Add(resultLabel);
            Controls.Add(noteLabel);
            Controls.Add(buttons);

            // Starts as a fixed dialog without a maximize box. The setter changes both settings
            // together.
            IsSizeChange = false;
            // The check runs when the dialog appears, not at construction, so it reads the data as
            // they are at that moment.
            Shown += (sender, e) => RunCheck();
        }

        public bool IsgroupBoxVisible
        {
            get { return groupBox.Visible; }
            set { groupBox.Visible = value; }
        }

        /// <summary>The note shown under the result.</summary>
        public string IsReMessageNote
        {
            get { return noteLabel.Text; }
            set { noteLabel.Text = value; }
        }

        /// <summary>Whether the user may resize the dialog.</summary>
        public bool IsSizeChange
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set
            {
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
                MaximizeBox = value;
            }
        }

        /// <summary>Runs the check and shows its errors.</summary>
        public void RunCheck()
        {
            // Passes false as isReCalc, which AfterExecute handlers receive unchanged.
            ShowResult(check.Execute(false));
        }

        private void ShowResult(SchemaErrorClass[] errors)
        {
            // Clearing first means a re-check replaces the earlier result instead of appending to
            // it.
            list.Rows.Clear();
            Dictionary<string, int> counts = new Dictionary<string, int>();
            foreach (SchemaErrorClass error in errors)
            {
                // ViewIdx 0 marks an item that is not on a detail row, so the row cell is left
                // blank.
                list.Rows.Add(error.TyohyoName, error.Caption, error.ViewIdx > 0 ? error.ViewIdx.ToString() : "", error.Message);
                int count;
                counts.TryGetValue(error.TyohyoName, out count);
                counts[error.TyohyoName] = count + 1;
            }
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> count in counts)
            {
                lines.Add(count.Key + "　" + count.Value + "件");
            }
            countsLabel.Text = string.Join(Environment.NewLine, lines.ToArray());
            // The summary turns Firebrick only when there is at least one error.
            resultLabel.Text = errors.Length == 0 ? "エラーはありません。" : "エラーが " + errors.Length + " 件あります。";
            resultLabel.ForeColor = errors.Length == 0 ? SystemColors.ControlText : Color.Firebrick;
        }
    }
}
