/*
 * Builds a debug dialog that reads the field inventory once, in its constructor, and lists each
 * form named in it. The create button passes the checked forms to Fill. Fill picks their field
 * names and writes a value into each field with the data set's change events turned off. It then
 * restores the previous event setting and recalculates the data set once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// Fills a data set with test values (ＤＢデータ作成, debug mode): the input fields (or all fields) of the chosen
    /// forms, from the program's field inventory (its Fields.tsv: form, field, input|calc, label), get a fixed
    /// value or numbers counting up; then the data set is recalculated once.
    /// </summary>
    public class DebugDataCreateForm : Form
    {
        private readonly DataManager dm;
        /// <summary>
        /// Each entry is one tab-split line with at least three parts: form, field and kind. The
        /// label may be missing.
        /// </summary>
        private readonly List<string[]> inventory;
        private readonly CheckedListBox forms = new CheckedListBox { Name = "forms", Dock = DockStyle.Fill, CheckOnClick = true, MultiColumn = true, ColumnWidth = 90 };
        private readonly CheckBox inputOnly = new CheckBox { Name = "inputOnly", Text = "入力欄のみ", Checked = true, AutoSize = true };
        private readonly RadioButton counting = new RadioButton { Name = "counting", Text = "連番", Checked = true, AutoSize = true };
        private readonly RadioButton fixedValue = new RadioButton { Name = "fixedValue", Text = "固定値", AutoSize = true };
        /// <summary>
        /// The first value written: 1000 unless changed, and never more than 999999999.
        /// </summary>
        private readonly NumericUpDown start = new NumericUpDown { Name = "start", Maximum = 999999999, Value = 1000, Width = 110 };

        public DebugDataCreateForm(DataManager dm)
        {
            this.dm = dm;
            inventory = ReadInventory();
            Text = "ＤＢデータ作成";
            Name = "DebugDataCreateForm";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Size = new Size(640, 420);

            // Distinct keeps the order in which forms first appear in the inventory.
            foreach (string form in inventory.Select(f => f[0]).Distinct())
            {
                forms.Items.Add(form);
            }
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(6) };
            top.Controls.Add(inputOnly);
            top.Controls.Add(counting);
            top.Controls.Add(fixedValue);
            top.Controls.Add(new Label { Text = "値:", AutoSize = true, Margin = new Padding(12, 6, 3, 3) });
            top.Controls.Add(start);
            var row = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            var close = new Button { Name = "buttonClose", Text = "閉じる", DialogResult = DialogResult.Cancel, AutoSize = true, MinimumSize = new Size(96, 28) };
            var create = new Button { Name = "buttonCreate", Text = "作成", AutoSize = true, MinimumSize = new Size(96, 28) };
            create.Click += (s, e) =>
            {
                int count = Fill(forms.CheckedItems.Cast<string>());
                DialogMessages.Info(Text, count + "項目に値を設定しました。");
            };
            var all = new Button { Name = "buttonAll", Text = "全選択", AutoSize = true, MinimumSize = new Size(96, 28) };
            all.Click += (s, e) =>
            {
                for (int i = 0; i < forms.Items.Count; i++) forms.SetItemChecked(i, true);
            };
            // The panel flows right to left, so the close button ends up rightmost.
            row.Controls.Add(close);
            row.Controls.Add(create);
            row.Controls.Add(all);
            var panel = new Panel { Dock = DockStyle.Fill, Padding = new Padding(6) };
            panel.Controls.Add(forms);
            Controls.Add(panel);
            Controls.Add(top);
            Controls.Add(row);
            CancelButton = close;
        }

        /// <summary>Writes the test values into the fields of the forms; returns how many fields were written.</summary>
        public int Fill(IEnumerable<string> formIds)
        {
            var chosen = new HashSet<string>(formIds);
            // With inputOnly checked, only fields whose third column is exactly "input" are kept.
            // A field listed twice is written twice and counted twice.
            List<string> fields = inventory.Where(f => chosen.Contains(f[0]) && (!inputOnly.Checked || f[2] == "input")).Select(f => f[1]).ToList();
            bool invoke = dm.InvokeEvent;
            // With InvokeEvent off, each write only marks the data set modified instead of
            // starting a recalculation for every field.
            dm.InvokeEvent = false;
            try
            {
                decimal value = start.Value;
                foreach (string field in fields)
                {
                    dm[field].S = value.ToString(CultureInfo.InvariantCulture);
                    // Example: with a start of 1000 and three fields, counting writes 1000, 1001
                    // and 1002, while the fixed value writes 1000 three times.
                    if (counting.Checked) value++;
                }
            }
            finally
            {
                // The finally block restores the caller's setting even if a write throws.
                dm.InvokeEvent = invoke;
            }
            // A single pass over the whole set runs after all the writes, whatever AllCalculate
            // is. It does nothing if Calculations is null.
            dm.Recalculate(EventArgs.Empty);
            // The count includes fields whose value was already the same.
            return fields.Count;
        }

        /// <summary>The lines of the program's field inventory (a resource named *.Fields.tsv).</summary>
        private static List<string[]> ReadInventory()
        {
            var lines = new List<string[]>();
            // Only the first assembly that has such a resource is read; the break stops the
            // search. If no assembly has one, the inventory and the form list stay empty.
            foreach (Assembly assembly in ProgramInfo.ProgramAssemblies())
            {
                string name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(".Fields.tsv", StringComparison.Ordinal));
                if (name == null) continue;
                using (var reader = new StreamReader(assembly.GetManifestResourceStream(name), Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Lines starting with "#" are skipped, and lines with fewer than three
                        // columns, such as blank lines, are dropped.
                        if (line.StartsWith("#", StringComparison.Ordinal)) continue;
                        string[] parts = line.Split('\t');
                        if (parts.Length >= 3) lines.Add(parts);
                    }
                }
                break;
            }
            return lines;
        }
    }
}
