/*
 * Collects a password for a number file in one of three modes fixed at construction: opening an
 * existing file, setting a password for a file that does not exist yet, or changing the password.
 * The constructor adds only the rows its mode needs to a two-column table. OK runs Accept, which
 * works on the shared CipherDataManager and returns either error text or null. On error the dialog
 * stays open with the text shown; on success it raises onEvent_PasswordLog and closes with OK. F1
 * does nothing until HelpPage has been assigned from outside.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.FendevioCipher
{
    /// <summary>Raised when a password was accepted (for the operation log).</summary>
    public delegate void Event_PasswordLog(object sender, EventArgs e);

    /// <summary>
    /// Asks for the password of a number file: for an existing file it opens the file with it; for a new file it
    /// takes a password entered twice; in change mode it takes the current and a new password and saves the file.
    /// F1 opens the help at the page of the dialog's mode.
    /// </summary>
    public class DialogPasswordInput : Form
    {
        private readonly CipherDataManager cipherD;
        private readonly string file;
        private readonly bool isNew;
        private readonly bool isChange;
        private readonly TextBox textPassword = new TextBox { Name = "textPassword" };
        private readonly TextBox textNewPassword = new TextBox { Name = "textNewPassword" };
        private readonly TextBox textConfirm = new TextBox { Name = "textConfirm" };
        private readonly Label labelError = new Label { Name = "labelError", ForeColor = Color.Red, AutoSize = true };

        public DialogPasswordInput(CipherDataManager cd, string file, bool tooltip)
            : this(cd, file, tooltip, false)
        {
        }

        public DialogPasswordInput(CipherDataManager cd, string file, bool tooltip, bool change)
        {
            cipherD = cd;
            this.file = file;
            isChange = change;
            // The mode is decided once, by whether the file exists now. Change mode never counts
            // as new, so a change dialog over a missing file still asks for the current password.
            // CheckPassword then fails to read the file, and Accept shows that IOException's
            // message.
            isNew = !change && !File.Exists(file);

            Text = isChange ? "パスワードの変更" : "マイナンバーのパスワード";
            // Name is what the F1 handler passes to HelpPage, so each of the three modes can map
            // to its own help page.
            Name = isChange ? "DialogPasswordChange" : isNew ? "DialogPasswordSetting" : "DialogPasswordInput";
            // KeyPreview lets the form see F1 even while one of the text boxes has the focus.
            KeyPreview = true;
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F1 && HelpPage != null) ShowHelp.ShowPDFHelp(HelpPage(Name));
            };
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Padding = new Padding(12), Dock = DockStyle.Fill };
            var tips = new ToolTip { Active = tooltip };
            AddRow(layout, isChange ? "現在のパスワード" : "パスワード", textPassword, tips,
                isNew ? "マイナンバーのファイルを守るパスワードを決めてください。" : "マイナンバーのファイルのパスワードを入力してください。");
            if (isChange)
            {
                AddRow(layout, "新しいパスワード", textNewPassword, tips, "新しいパスワードを入力してください。");
            }
            if (isNew || isChange)
            {
                AddRow(layout, "パスワード（確認）", textConfirm, tips, "確認のため、同じパスワードをもう一度入力してください。");
            }
            // RowCount++ returns the next free row and then grows the count, the same way AddRow
            // claims its rows, so the error label lands in column 1 under the last input row.
            layout.Controls.Add(labelError, 1, layout.RowCount++);

            var ok = new Button { Name = "buttonOK", Text = "OK", MinimumSize = new Size(90, 28), AutoSize = true };
            // Cancel closes the dialog through its DialogResult alone. OK has none, so it closes
            // only when OkClick sets DialogResult after a successful Accept.
            var cancel = new Button { Name = "buttonCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, MinimumSize = new Size(90, 28), AutoSize = true };
            ok.Click += OkClick;
            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Anchor = AnchorStyles.Right };
            buttons.Controls.Add(cancel);
            // With right-to-left flow the first control added sits rightmost, so Cancel ends up on
            // the right and OK to its left.
            buttons.Controls.Add(ok);
            layout.Controls.Add(buttons, 1, layout.RowCount++);
            Controls.Add(layout);
            // Enter runs OkClick through AcceptButton, and Esc closes the dialog through
            // CancelButton.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public event Event_PasswordLog onEvent_PasswordLog;

        /// <summary>The help page of the dialog by its name (set by the main window: its GetPasswordDialogHelpPage).</summary>
        internal static Func<string, int> HelpPage { get; set; }

        private static void AddRow(TableLayoutPanel layout, string caption, TextBox box, ToolTip tips, string tip)
        {
            box.UseSystemPasswordChar = true;
            box.Width = 220;
            tips.SetToolTip(box, tip);
            // Takes the next row index and grows the count, so the caption in column 0 and the box
            // in column 1 share one row.
            int row = layout.RowCount++;
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            layout.Controls.Add(box, 1, row);
        }

        private void OkClick(object sender, EventArgs e)
        {
            string error = Accept();
            if (error != null)
            {
                // The first password box is selected on every error, even when the mismatch is in
                // the new or confirmation box.
                labelError.Text = error;
                textPassword.SelectAll();
                textPassword.Focus();
                return;
            }
            // The log event fires only after Accept succeeded, before DialogResult closes the
            // form.
            if (onEvent_PasswordLog != null) onEvent_PasswordLog(this, EventArgs.Empty);
            DialogResult = DialogResult.OK;
        }

        /// <summary>Does what the mode asks with the entered passwords; the error text, or null when done.</summary>
        private string Accept()
        {
            string password = textPassword.Text;
            // An empty first password is rejected in every mode before any file or manager call.
            if (password == "") return "パスワードを入力してください。";
            try
            {
                if (isNew)
                {
                    if (password != textConfirm.Text) return "確認のパスワードが一致しません。";
                    // Only stores the password in the manager. Nothing is written to disk here;
                    // the manager's Save encrypts with it later.
                    cipherD.SetPassword(password);
                }
                else if (isChange)
                {
                    if (textNewPassword.Text == "") return "新しいパスワードを入力してください。";
                    if (textNewPassword.Text != textConfirm.Text) return "確認のパスワードが一致しません。";
                    // The current password is checked against the file on disk before the
                    // manager's state is touched.
                    if (!CipherDataManager.CheckPassword(file, password)) return "パスワードが違います。";
                    // When nothing has been opened yet, the manager's password is "". Opening the
                    // file first loads the numbers and makes ChangePassword's comparison with the
                    // stored password pass, so its Save writes the real numbers.
                    if (cipherD.GetPassword() == "") cipherD.Open(file, password);
                    cipherD.ChangePassword(password, textNewPassword.Text);
                }
                else
                {
                    // A wrong password comes back as a LambdaException with the PasswordMismatch
                    // message, which the first catch turns into the same text the change mode
                    // shows.
                    cipherD.Open(file, password);
                }
            }
            catch (LambdaException ex) when (ex.Message == CipherDataManager.PasswordMismatch)
            {
                return "パスワードが違います。";
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is LambdaException)
            {
                // I/O, access and other LambdaException errors are shown with their own message;
                // exceptions of any other type are not caught here and leave OkClick.
                return ex.Message;
            }
            return null;
        }
    }
}
