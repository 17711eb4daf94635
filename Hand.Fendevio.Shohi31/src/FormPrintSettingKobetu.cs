/*
 * Builds a print-setting dialog for one print id. SettingsId maps the id's first four characters
 * to a return, and the constructor shows that return's settings panel, or the individual-number
 * and tax-accountant panels when there is no return. Each panel is loaded from the data manager
 * before display, and the window height is summed from the panels. Only OK writes every panel
 * back, so Cancel leaves the data set unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// The print settings of one form (印字設定), for its print id: the return's settings for S0100x, S0200x, S3100x,
    /// S3300x and S03001, else those of the notifications and schedule 6. OK writes them into the data set.
    /// </summary>
    public class FormPrintSettingKobetu : Form
    {
        private readonly DataManager dataManager;
        private readonly InjiSetteiPanel[] panels;

        public FormPrintSettingKobetu(string id, DataManager dm)
        {
            dataManager = dm;
            Text = "印字設定 - " + id;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            string settingsId = SettingsId(id);
            if (settingsId != null)
            {
                InjiSetteiPanel panel = InjiSettei.CreateShinkokuPanel();
                // The third argument selects the S03000_T_1_1_28–30 fields; it is true only for
                // print ids that start with S030.
                InjiSettei.BindShinkoku(panel, settingsId, settingsId == "S03000");
                panels = new[] { panel };
            }
            else
            {
                InjiSetteiPanel myNumber = InjiSettei.CreateMyNumberPanel();
                InjiSetteiPanel zeirishi = InjiSettei.CreateZeirishiPanel();
                myNumber.Bind("K01000_T_1_1_44");
                zeirishi.Bind("K01000_T_1_1_46", "K01000_T_1_1_45");
                panels = new[] { myNumber, zeirishi };
            }
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(8) };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            var cancel = new Button { Name = "buttonCancel", Text = "キャンセル", Size = new Size(100, 28), DialogResult = DialogResult.Cancel };
            var ok = new Button { Name = "buttonOK", Text = "OK", Size = new Size(100, 28), DialogResult = DialogResult.OK };
            // The right-to-left flow puts Cancel, added first, at the right edge and OK to its
            // left.
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            // Each panel's Height comes from SetRows as 8 + (rows + 1) × 28, and 6 is added per
            // panel. The six-row return panel gives 204 + 6, so the client height is 210 + 16 + 44
            // = 270. The two notification panels give (64 + 6) + (92 + 6) = 168, so 228. Rows
            // hidden by Bind still count.
            int height = 0;
            foreach (InjiSetteiPanel panel in panels)
            {
                panel.LoadSettings(dm);
                flow.Controls.Add(panel);
                height += panel.Height + 6;
            }
            // The Fill panel is added before the bottom bar, so the bar docks first and the Fill
            // panel takes the space that remains.
            Controls.Add(flow);
            Controls.Add(buttons);
            ClientSize = new Size(600, height + 16 + buttons.Height);
            AcceptButton = ok;
            CancelButton = cancel;
            // Settings are saved only on OK, into the same data manager they were loaded from; the
            // button's DialogResult then closes the dialog.
            ok.Click += (s, e) => Array.ForEach(panels, p => p.SaveSettings(dataManager));
        }

        /// <summary>The return whose fields hold the settings of a print id, or null for a notification or schedule.</summary>
        private static string SettingsId(string id)
        {
            // An id shorter than four characters is compared whole and gives null unless it equals
            // a case. For example, S31001 gives S310 and so S31000, while K01000 gives null.
            switch (id.Length >= 4 ? id.Substring(0, 4) : id)
            {
                case "S010":
                    return "S01000";
                case "S020":
                    return "S02000";
                case "S310":
                    return "S31000";
                case "S330":
                    return "S33000";
                case "S030":
                    return "S03000";
                default:
                    return null;
            }
        }
    }
}
