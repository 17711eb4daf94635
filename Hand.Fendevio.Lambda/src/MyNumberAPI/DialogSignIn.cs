/*
 * Modal sign-in window for the cloud account, working through the LinkDataManager it is given. The
 * user ID box starts with link.UserID, and the sign-in button calls link.SignIn, closing with OK
 * only when that returns true. A false answer or a LambdaException keeps the window open with a
 * red note, and cancel closes it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.MyNumberAPI
{
    /// <summary>Asks for the cloud account and signs in with it; stays open with a note while the service refuses it.</summary>
    public class DialogSignIn : Form
    {
        private readonly LinkDataManager link;
        private readonly TextBox textUserID = new TextBox { Name = "textUserID", Width = 220 };
        private readonly TextBox textPassword = new TextBox { Name = "textPassword", Width = 220, UseSystemPasswordChar = true };
        private readonly Label labelError = new Label { Name = "labelError", ForeColor = Color.Red, AutoSize = true };

        public DialogSignIn(LinkDataManager link)
        {
            this.link = link;
            Text = "マイナンバー クラウドへのサインイン";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            textUserID.Text = link.UserID;
            var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Padding = new Padding(12), Dock = DockStyle.Fill };
            layout.Controls.Add(new Label { Text = "ユーザーID", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            layout.Controls.Add(textUserID, 1, 0);
            layout.Controls.Add(new Label { Text = "パスワード", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            layout.Controls.Add(textPassword, 1, 1);
            layout.Controls.Add(labelError, 1, 2);
            var ok = new Button { Name = "buttonOK", Text = "サインイン", MinimumSize = new Size(90, 28), AutoSize = true };
            // Only cancel carries a DialogResult; the sign-in button closes the window through
            // OkClick, and only on success.
            var cancel = new Button { Name = "buttonCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, MinimumSize = new Size(90, 28), AutoSize = true };
            ok.Click += OkClick;
            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Anchor = AnchorStyles.Right };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            layout.Controls.Add(buttons, 1, 3);
            Controls.Add(layout);
            // Enter triggers the sign-in and Esc cancels.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void OkClick(object sender, EventArgs e)
        {
            try
            {
                if (link.SignIn(textUserID.Text, textPassword.Text))
                {
                    DialogResult = DialogResult.OK;
                    return;
                }
                labelError.Text = "ユーザーIDまたはパスワードが違います。";
            }
            catch (LambdaException ex)
            {
                labelError.Text = ex.Message;
            }
            // The password is selected and focused so the next attempt starts by retyping it,
            // while the user ID stays.
            textPassword.SelectAll();
            textPassword.Focus();
        }
    }
}
