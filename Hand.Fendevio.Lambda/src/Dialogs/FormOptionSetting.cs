/*
 * Edits the program settings: data folder, tooltip display, debug mode and the text colour of
 * calculated cells. The constructor loads the current values from the ConfigManager singleton. OK
 * runs Apply, which first creates the data folder and stops with a warning if that fails, then
 * writes all four values back and saves the configuration once. Cancel closes without writing
 * anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
    /// <summary>The program's settings (設定): data folder, tooltips, debug mode and the colour of calculated cells; OK saves them.</summary>
    public class FormOptionSetting : Form
    {
        /// <summary>
        /// Each name's position is the colour index stored in the settings, so the order of the
        /// names is tied to LaColorIndex.
        /// </summary>
        private static readonly string[] ColorNames = { "青", "緑", "黒" };

        private readonly TextBox dataDirectory = new TextBox { Name = "dataDirectory", Width = 340 };
        private readonly CheckBox tooltip = new CheckBox { Name = "tooltip", Text = "ツールチップを表示する", AutoSize = true };
        private readonly CheckBox debug = new CheckBox { Name = "debug", Text = "デバッグモード（開発用の機能を表示する）", AutoSize = true };
        /// <summary>
        /// DropDownList allows no free text, so the choice is read by its index alone.
        /// </summary>
        private readonly ComboBox color = new ComboBox { Name = "color", DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };

        public FormOptionSetting()
        {
            Text = "設定";
            Name = "FormOptionSetting";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            color.Items.AddRange(ColorNames);

            // Three columns hold caption, field and browse button, and the check boxes sit in the
            // middle column so that they line up with the fields.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoSize = true, Padding = new Padding(10) };
            table.Controls.Add(new Label { Text = "データの保存先", AutoSize = true, Margin = new Padding(3, 7, 12, 3) }, 0, 0);
            table.Controls.Add(dataDirectory, 1, 0);
            var browse = new Button { Name = "buttonFolder", Text = "参照...", AutoSize = true };
            browse.Click += (s, e) => BrowseFolder();
            table.Controls.Add(browse, 2, 0);
            table.Controls.Add(new Label { Text = "計算欄の文字色", AutoSize = true, Margin = new Padding(3, 7, 12, 3) }, 0, 1);
            table.Controls.Add(color, 1, 1);
            table.Controls.Add(tooltip, 1, 2);
            table.Controls.Add(debug, 1, 3);
            Controls.Add(table);

            var row = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            var cancel = new Button { Name = "buttonCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, AutoSize = true, MinimumSize = new Size(96, 28) };
            var ok = new Button { Name = "buttonOK", Text = "OK", AutoSize = true, MinimumSize = new Size(96, 28) };
            ok.Click += (s, e) => Apply();
            row.Controls.Add(cancel);
            row.Controls.Add(ok);
            Controls.Add(row);
            AcceptButton = ok;
            CancelButton = cancel;

            ConfigSetting setting = ConfigManager.GetInstance().Setting;
            dataDirectory.Text = setting.DataDirectory;
            tooltip.Checked = setting.IsTooltipShow;
            debug.Checked = setting.IsDebugMode;
            // The stored index selects the item directly: 0, 1 and 2 select 青, 緑 and 黒.
            color.SelectedIndex = (int)setting.ColorIndex;
        }

        private void BrowseFolder()
        {
            // The browser starts at the path currently typed.
            using (var dialog = new FolderBrowserDialog { SelectedPath = dataDirectory.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) dataDirectory.Text = dialog.SelectedPath;
            }
        }

        private void Apply()
        {
            // The typed path is trimmed before it is created and stored.
            string folder = dataDirectory.Text.Trim();
            try
            {
                // Creating the folder checks it: an empty, malformed or inaccessible path stops
                // here with a warning and nothing is saved, while an existing folder passes
                // unchanged.
                System.IO.Directory.CreateDirectory(folder);
            }
            catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                DialogMessages.Warn(Text, "データの保存先を作成できません。\r\n" + e.Message);
                return;
            }
            ConfigManager config = ConfigManager.GetInstance();
            config.Setting.DataDirectory = folder;
            config.Setting.IsTooltipShow = tooltip.Checked;
            config.Setting.IsDebugMode = debug.Checked;
            // The index is cast back to LaColorIndex, the reverse of the cast made when loading.
            config.Setting.ColorIndex = (LaColorIndex)color.SelectedIndex;
            config.Save();
            // DialogResult is set only after saving, so the dialog stays open when the folder
            // could not be created.
            DialogResult = DialogResult.OK;
        }
    }
}
