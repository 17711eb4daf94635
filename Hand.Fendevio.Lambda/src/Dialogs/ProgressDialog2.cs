using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// The progress of a job run over several data sets: which one is being worked on and how many are done. A
    /// question asked in between (MessageShow) comes up over it.
    /// </summary>
    public class ProgressDialog2 : Form
    {
        private readonly Label label = new Label { Name = "label", AutoSize = false, Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ProgressBar bar = new ProgressBar { Name = "bar", Dock = DockStyle.Top, Height = 22 };
        private int done;

        public ProgressDialog2()
        {
            Name = "ProgressDialog2";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 90);
            Padding = new Padding(12);
            Controls.Add(bar);
            Controls.Add(label);
        }

        /// <summary>Shows the window for a job of count steps.</summary>
        public void Start(IWin32Window owner, string title, int count)
        {
            Text = title;
            done = 0;
            bar.Minimum = 0;
            bar.Maximum = count < 1 ? 1 : count;
            bar.Value = 0;
            label.Text = "";
            if (!Visible)
            {
                if (owner != null) Show(owner);
                else Show();
            }
            Refresh();
        }

        /// <summary>Names the step begun; the bar shows the steps finished before it.</summary>
        public void Step(string text)
        {
            label.Text = text;
            bar.Value = done < bar.Maximum ? done : bar.Maximum;
            done++;
            Refresh();
            Application.DoEvents();
        }

        public void Finish()
        {
            bar.Value = bar.Maximum;
            Refresh();
            Hide();
        }

        /// <summary>Shows the message over the progress and returns the ID of the button pressed.</summary>
        public string MessageShow(MessageManager m, string id, string[] args)
        {
            if (Visible) Activate();
            return m.MessageShow(id, args);
        }
    }
}
