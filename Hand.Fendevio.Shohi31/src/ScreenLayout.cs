using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Lays out the screens: each field of a screen's form (Fields.tsv, in its order) on a line of its own, its
    /// name and label on the left and its cell on the right; a screen with detail rows (Screens.tsv) shows its
    /// table's rows below. Input fields take input; calculated ones show results, and take input when their
    /// attribute lets the user overwrite them or when Screens.tsv counts them open.
    /// </summary>
    internal static class ScreenLayout
    {
        private const int LabelColumns = 40;
        private const int CellColumns = 20;
        private const int DetailLabelColumns = 12;
        private const int DetailCellColumns = 18;

        private static readonly Dictionary<string, List<string[]>> formFields = new Dictionary<string, List<string[]>>();
        private static readonly Dictionary<string, string[]> fields = new Dictionary<string, string[]>();
        private static readonly Dictionary<string, string[]> screens = new Dictionary<string, string[]>();
        private static readonly HashSet<string> open = new HashSet<string>();
        private static readonly Dictionary<string, string[]> tables = new Dictionary<string, string[]>();
        private static readonly Dictionary<string, List<string[]>> columns = new Dictionary<string, List<string[]>>();

        static ScreenLayout()
        {
            foreach (string[] line in Read("Fields.tsv"))
            {
                if (!formFields.ContainsKey(line[0])) formFields.Add(line[0], new List<string[]>());
                formFields[line[0]].Add(line);
                fields[line[1]] = line;
            }
            foreach (string[] line in Read("Screens.tsv"))
            {
                switch (line[0])
                {
                    case "screen":
                        screens[line[1]] = line;
                        break;
                    case "open":
                        open.Add(line[1]);
                        break;
                    case "rows":
                        tables[line[1]] = line;
                        break;
                    case "column":
                        if (!columns.ContainsKey(line[1])) columns.Add(line[1], new List<string[]>());
                        columns[line[1]].Add(line);
                        break;
                }
            }
        }

        private static IEnumerable<string[]> Read(string name)
        {
            using (Stream stream = typeof(ScreenLayout).Assembly.GetManifestResourceStream("Hand.Fendevio.Shohi31." + name))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length > 0 && !line.StartsWith("#", StringComparison.Ordinal)) yield return line.Split('\t');
                }
            }
        }

        /// <summary>The fields (Fields.tsv lines: form, field, kind, label) the screen shows.</summary>
        private static List<string[]> FieldsOf(string screenId)
        {
            var result = new List<string[]>();
            string[] screen;
            if (!screens.TryGetValue(screenId, out screen)) screen = new[] { "screen", screenId, screenId };
            for (int i = 2; i < screen.Length; i++)
            {
                if (formFields.ContainsKey(screen[i])) result.AddRange(formFields[screen[i]]);
                else if (fields.ContainsKey(screen[i])) result.Add(fields[screen[i]]);
            }
            return result;
        }

        /// <summary>The Row (a Rows for a screen with detail rows) of the screen's fields.</summary>
        public static Row Create(string screenId)
        {
            return Create(screenId, FieldsOf(screenId));
        }

        /// <summary>
        /// A tab control for a screen whose fields spread over pages: a field goes to the page that pageOf gives
        /// for the third part of its name (the 3 of KZTMP1_T_3_1_29); pages up to the last that holds a field.
        /// </summary>
        public static TabControl CreateTabs(string screenId, Func<string, int> pageOf)
        {
            var pages = new List<List<string[]>>();
            foreach (string[] field in FieldsOf(screenId))
            {
                int page = pageOf(field[1].Split('_')[2]);
                while (pages.Count <= page) pages.Add(new List<string[]>());
                pages[page].Add(field);
            }
            var tabs = new TabControl { Name = "tabControl1", Dock = DockStyle.Fill };
            for (int i = 0; i < pages.Count; i++)
            {
                var page = new TabPage((i + 1).ToString()) { AutoScroll = true, UseVisualStyleBackColor = true };
                page.Controls.Add(Create(screenId, pages[i]));
                tabs.TabPages.Add(page);
            }
            return tabs;
        }

        private static Row Create(string screenId, List<string[]> screenFields)
        {
            string[] table;
            tables.TryGetValue(screenId, out table);
            Row row = table == null ? new Row() : new Rows { TableName = table[2], MaxMeisaiCount = int.Parse(table[3]) };
            row.Location = new Point(4, 4);
            int line = 0;
            foreach (string[] field in screenFields)
            {
                string name = field[1].Substring(field[1].IndexOf('_') + 1);
                row.FixedCells.Add(new FixedCell { Text = (name + " " + field[3].Replace('|', ' ')).Trim(), Location = new Point(0, line), Size = new Size(LabelColumns, 1) });
                bool input = field[2] == "input";
                row.Cells.Add(new Cell
                {
                    FieldName = field[1],
                    Location = new Point(LabelColumns + 1, line),
                    Size = new Size(CellColumns, 1),
                    IsInput = input || open.Contains(field[1]),
                    IsCalc = !input,
                });
                line++;
            }
            if (table != null) AddDetail((Rows)row, screenId, line + 1);
            return row;
        }

        /// <summary>The detail block from line top: the row's number, then two columns a line.</summary>
        private static void AddDetail(Rows rows, string screenId, int top)
        {
            List<string[]> tableColumns;
            if (!columns.TryGetValue(rows.TableName, out tableColumns)) tableColumns = new List<string[]>();
            rows.DetailTop = top;
            rows.DetailLines = 2 + (tableColumns.Count + 1) / 2;
            rows.FixedCells.Add(new FixedCell { Text = "({0})", Location = new Point(0, top), Size = new Size(DetailLabelColumns, 1) });
            string form = screenId + "_D_" + rows.TableName.Substring(screenId.Length) + "_";
            for (int i = 0; i < tableColumns.Count; i++)
            {
                string[] column = tableColumns[i];
                int x = (i % 2) * (DetailLabelColumns + DetailCellColumns + 2);
                int y = top + 1 + i / 2;
                rows.FixedCells.Add(new FixedCell { Text = (column[2] + " " + column[4]).Trim(), Location = new Point(x, y), Size = new Size(DetailLabelColumns, 1) });
                rows.Cells.Add(new Cell
                {
                    FieldName = form + column[2],
                    Location = new Point(x + DetailLabelColumns, y),
                    Size = new Size(DetailCellColumns, 1),
                    IsInput = column[3] != "result",
                    IsCalc = column[3] != "input",
                });
            }
        }
    }
}
