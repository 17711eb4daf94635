/*
 * Builds a fixed, auto-sized dialog that lists the program's name, version, edition, library
 * versions and runtime in a two-column table. Most values come from the Program constants through
 * ProgramInfo.Get. When a constant is absent, a version property falls back to an assembly
 * version, and the other rows fall back to an empty text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>The version information (バージョン情報): the program, its edition and the libraries' versions.</summary>
    public class FormVersionInfo : Form
    {
        public FormVersionInfo(DataManager dm)
        {
            Text = "バージョン情報";
            Name = "FormVersionInfo";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(16) };
            // The title spans both columns at 1.5 times the form's font size in bold. Without a
            // PRODUCTNAME constant it shows Application.ProductName.
            var title = new Label { Text = ProgramInfo.Get("PRODUCTNAME") ?? Application.ProductName, AutoSize = true, Font = new Font(Font.FontFamily, Font.Size * 1.5f, FontStyle.Bold), Margin = new Padding(3, 3, 3, 12) };
            table.Controls.Add(title, 0, 0);
            table.SetColumnSpan(title, 2);
            AddRow(table, "バージョン", ProgramVersion);
            // For example, Ban "31" with Edition 2 gives "31（2）", and Edition 0 gives just "31".
            // Without a data set the row stays empty.
            AddRow(table, "版", dm == null ? "" : dm.Ban + (dm.Edition > 0 ? "（" + dm.Edition + "）" : ""));
            AddRow(table, "Lambda", LambdaDLLVersion);
            AddRow(table, "Print", PrintDLLVersion);
            AddRow(table, "FendevioCommon", FendevioCommonDLLVersion);
            AddRow(table, "FendevioShared", ProgramInfo.Get("SHAREDDLLVERSION") ?? "");
            AddRow(table, "電子申告", ProgramInfo.Get("DENSHI_VER") ?? "");
            // Joins the operating system's version string and the runtime version with " / ".
            AddRow(table, "実行環境", Environment.OSVersion.VersionString + " / " + Environment.Version);
            string year = ProgramInfo.Get("COPYRIGHTYEAR");
            if (year != null) AddRow(table, "", "Copyright (C) " + year);
            Controls.Add(table);

            // Docked at the bottom; right-to-left flow puts the OK button at the right edge.
            var row = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            var ok = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, AutoSize = true, MinimumSize = new Size(96, 28) };
            row.Controls.Add(ok);
            Controls.Add(row);
            AcceptButton = ok;
            // The OK button is also the cancel button, so Esc closes the dialog, with
            // DialogResult.OK.
            CancelButton = ok;
        }

        /// <summary>Passed by the main window; the program holds no licence, so nothing of it is shown.</summary>
        public object LicenseDataManager { get; set; }

        public static string ProgramVersion
        {
            // Without a VERSION constant it falls back to the program assembly's version. If there
            // is no assembly, Convert.ToString of null gives "".
            get { return ProgramInfo.Get("VERSION") ?? Convert.ToString(ProgramInfo.ProgramAssembly()?.GetName().Version); }
        }

        public static string LambdaDLLVersion
        {
            // The fallback is the version of the assembly that holds DataManager.
            get { return ProgramInfo.Get("LAMBDADLLVERSION") ?? typeof(DataManager).Assembly.GetName().Version.ToString(); }
        }

        /// <summary>The print code is part of the Lambda library here, so it has Lambda's version.</summary>
        public static string PrintDLLVersion
        {
            get { return LambdaDLLVersion; }
        }

        public static string FendevioCommonDLLVersion
        {
            // Without COMMONDLLVERSION it shows the Lambda version.
            get { return ProgramInfo.Get("COMMONDLLVERSION") ?? LambdaDLLVersion; }
        }

        /// <summary>
        /// Adds two labels per call; the two-column table flows them into the caption and value
        /// cells of a new row.
        /// </summary>
        private static void AddRow(TableLayoutPanel table, string caption, string text)
        {
            // The right margin of 16 keeps the captions apart from the values.
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Margin = new Padding(3, 4, 16, 4) });
            table.Controls.Add(new Label { Text = text, AutoSize = true, Margin = new Padding(3, 4, 3, 4) });
        }
    }
}
