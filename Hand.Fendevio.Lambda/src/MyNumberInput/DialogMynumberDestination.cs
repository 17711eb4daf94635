/*
 * Modal choice between keeping the data set's numbers on this computer and keeping them in the
 * cloud. The constructor takes the current setting as an int and checks the matching radio button;
 * after an OK close the caller reads the choice back from Cloud.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.MyNumberInput
{
    /// <summary>Asks where the data set's numbers are kept: on this computer (X_Cloud 0) or in the cloud (1).</summary>
    public class DialogMynumberDestination : Form
    {
        private readonly RadioButton radioLocal = new RadioButton { Name = "radioLocal", Text = "このコンピューターに暗号化して保存する", AutoSize = true };
        private readonly RadioButton radioCloud = new RadioButton { Name = "radioCloud", Text = "マイナンバー クラウドに保存する", AutoSize = true };

        public DialogMynumberDestination(int cloud)
        {
            Text = "マイナンバーの保存先";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Only 1 selects the cloud; 0 and any other value select this computer.
            radioLocal.Checked = cloud != 1;
            radioCloud.Checked = cloud == 1;

            var layout = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, Padding = new Padding(12), Dock = DockStyle.Fill };
            // Both radio buttons share this panel, so checking one clears the other.
            layout.Controls.Add(radioLocal);
            layout.Controls.Add(radioCloud);
            // Both buttons set DialogResult, so either one closes the window without a handler.
            var ok = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, MinimumSize = new Size(90, 28), AutoSize = true };
            var cancel = new Button { Name = "buttonCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, MinimumSize = new Size(90, 28), AutoSize = true };
            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Anchor = AnchorStyles.Right };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            layout.Controls.Add(buttons);
            Controls.Add(layout);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The chosen place: 0 this computer, 1 the cloud.</summary>
        public int Cloud
        {
            // Returns only 0 or 1: a dialog made with 2 and left unchanged returns 0.
            get { return radioCloud.Checked ? 1 : 0; }
        }
    }
}
