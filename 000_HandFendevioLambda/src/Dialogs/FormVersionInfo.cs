using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>The constants of the program's Program class (PRODUCTNAME, VERSION, HELP_FILENAME, ...).</summary>
    public static class ProgramInfo
    {
        private static Type program;

        /// <summary>The value of the constant or static field, or null when the program has none.</summary>
        public static string Get(string name)
        {
            Type type = ProgramType();
            FieldInfo field = type == null ? null : type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            return field == null ? null : Convert.ToString(field.GetValue(null));
        }

        /// <summary>The assembly of the program: the entry assembly, or, when it is not one, the loaded one using this framework.</summary>
        public static Assembly ProgramAssembly()
        {
            Type type = ProgramType();
            return type != null ? type.Assembly : Assembly.GetEntryAssembly();
        }

        private static Type ProgramType()
        {
            if (program != null) return program;
            string framework = typeof(ProgramInfo).Assembly.GetName().Name;
            Assembly entry = Assembly.GetEntryAssembly();
            var candidates = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(r => r.Name == framework))
                .OrderBy(a => a == entry ? 0 : 1);
            foreach (Assembly assembly in candidates)
            {
                Type found = assembly.GetTypes().FirstOrDefault(t => t.Name == "Program" && t.GetField("VERSION", BindingFlags.Public | BindingFlags.Static) != null);
                if (found != null) return program = found;
            }
            return null;
        }
    }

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
            var title = new Label { Text = ProgramInfo.Get("PRODUCTNAME") ?? Application.ProductName, AutoSize = true, Font = new Font(Font.FontFamily, Font.Size * 1.5f, FontStyle.Bold), Margin = new Padding(3, 3, 3, 12) };
            table.Controls.Add(title, 0, 0);
            table.SetColumnSpan(title, 2);
            AddRow(table, "バージョン", ProgramVersion);
            AddRow(table, "版", dm == null ? "" : dm.Ban + (dm.Edition > 0 ? "（" + dm.Edition + "）" : ""));
            AddRow(table, "Lambda", LambdaDLLVersion);
            AddRow(table, "Print", PrintDLLVersion);
            AddRow(table, "FendevioCommon", FendevioCommonDLLVersion);
            AddRow(table, "FendevioShared", ProgramInfo.Get("SHAREDDLLVERSION") ?? "");
            AddRow(table, "電子申告", ProgramInfo.Get("DENSHI_VER") ?? "");
            AddRow(table, "実行環境", Environment.OSVersion.VersionString + " / " + Environment.Version);
            string year = ProgramInfo.Get("COPYRIGHTYEAR");
            if (year != null) AddRow(table, "", "Copyright (C) " + year);
            Controls.Add(table);

            var row = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            var ok = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, AutoSize = true, MinimumSize = new Size(96, 28) };
            row.Controls.Add(ok);
            Controls.Add(row);
            AcceptButton = ok;
            CancelButton = ok;
        }

        /// <summary>Passed by the main window; the program holds no licence, so nothing of it is shown.</summary>
        public object LicenseDataManager { get; set; }

        public static string ProgramVersion
        {
            get { return ProgramInfo.Get("VERSION") ?? Convert.ToString(ProgramInfo.ProgramAssembly()?.GetName().Version); }
        }

        public static string LambdaDLLVersion
        {
            get { return ProgramInfo.Get("LAMBDADLLVERSION") ?? typeof(DataManager).Assembly.GetName().Version.ToString(); }
        }

        /// <summary>The print code is part of the Lambda library here, so it has Lambda's version.</summary>
        public static string PrintDLLVersion
        {
            get { return LambdaDLLVersion; }
        }

        public static string FendevioCommonDLLVersion
        {
            get { return ProgramInfo.Get("COMMONDLLVERSION") ?? LambdaDLLVersion; }
        }

        private static void AddRow(TableLayoutPanel table, string caption, string text)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Margin = new Padding(3, 4, 16, 4) });
            table.Controls.Add(new Label { Text = text, AutoSize = true, Margin = new Padding(3, 4, 3, 4) });
        }
    }
}
