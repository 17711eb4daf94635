/*
 * Keeps print position corrections as an XML-serialized list in the configuration folder and lets
 * the user edit them one at a time. Every read goes back to the file. Get picks an id's entry or a
 * zero correction, Save rewrites the whole list with one entry per id, and GetOffset adds the
 * all-forms entry to the id's own. ShowDialog loads, edits and saves a single entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// The correction of the print position on this computer's printer, in millimetres: one for every form (ID "")
    /// and one per print id, kept in PrintPosition.xml in the program's folder.
    /// </summary>
    public class PrintPosition
    {
        /// <summary>
        /// Empty for the correction that applies to every form; otherwise the print id.
        /// </summary>
        public string ID { get; set; } = "";

        /// <summary>
        /// Millimetres to the right, and Y millimetres downward, as the dialog labels them;
        /// negative values move the other way.
        /// </summary>
        public float X { get; set; }

        public float Y { get; set; }

        private static string FilePath
        {
            get { return Path.Combine(ConfigManager.Folder, "PrintPosition.xml"); }
        }

        public static List<PrintPosition> LoadAll()
        {
            // A missing file means no corrections, not an error.
            if (!File.Exists(FilePath)) return new List<PrintPosition>();
            using (FileStream stream = File.OpenRead(FilePath))
            {
                return (List<PrintPosition>)new XmlSerializer(typeof(List<PrintPosition>)).Deserialize(stream);
            }
        }

        public static PrintPosition Get(string id)
        {
            // A null id is treated as "". An id without an entry gets a new zero correction
            // carrying that id, so saving it adds an entry.
            return LoadAll().FirstOrDefault(p => p.ID == (id ?? "")) ?? new PrintPosition { ID = id ?? "" };
        }

        public static void Save(PrintPosition position)
        {
            List<PrintPosition> all = LoadAll();
            // Removing the old entry first keeps each ID at most once, and the saved entry moves
            // to the end of the list.
            all.RemoveAll(p => p.ID == position.ID);
            all.Add(position);
            // The folder may not exist before the first save; File.Create then overwrites any
            // earlier file.
            Directory.CreateDirectory(ConfigManager.Folder);
            using (FileStream stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(List<PrintPosition>)).Serialize(stream, all);
            }
        }

        /// <summary>The correction a print of the id gets: the one for every form plus the id's own.</summary>
        public static PointF GetOffset(string id)
        {
            PrintPosition all = Get("");
            // Without an id only the all-forms entry applies, so it is not added twice. With
            // all-forms X 1.5 and id X −0.5 the offset X is 1.0.
            PrintPosition own = string.IsNullOrEmpty(id) ? new PrintPosition() : Get(id);
            return new PointF(all.X + own.X, all.Y + own.Y);
        }

        /// <summary>Asks for the correction of the id ("" for every form) and saves it.</summary>
        public static bool ShowDialog(IWin32Window owner, string id, string name)
        {
            PrintPosition position = Get(id);
            using (var form = new Form { Text = "印刷位置調整", FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink })
            {
                var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(12) };
                layout.Controls.Add(new Label { Text = string.IsNullOrEmpty(id) ? "全ての帳票" : name + "（" + id + "）", AutoSize = true, Margin = new Padding(3, 3, 3, 9) }, 0, 0);
                // The heading spans both columns above the two input rows.
                layout.SetColumnSpan(layout.GetControlFromPosition(0, 0), 2);
                NumericUpDown x = Number(position.X);
                NumericUpDown y = Number(position.Y);
                layout.Controls.Add(new Label { Text = "右へ（mm）", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
                layout.Controls.Add(x, 1, 1);
                layout.Controls.Add(new Label { Text = "下へ（mm）", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
                layout.Controls.Add(y, 1, 2);
                var ok = new Button { Name = "OK", Text = "OK", DialogResult = DialogResult.OK };
                var cancel = new Button { Name = "Cancel", Text = "キャンセル", DialogResult = DialogResult.Cancel };
                layout.Controls.Add(ok, 0, 3);
                layout.Controls.Add(cancel, 1, 3);
                form.Controls.Add(layout);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // Cancelling returns false and saves nothing.
                if (form.ShowDialog(owner) != DialogResult.OK) return false;
                position.X = (float)x.Value;
                position.Y = (float)y.Value;
                Save(position);
                return true;
            }
        }

        private static NumericUpDown Number(float value)
        {
            // Corrections range from −20 to 20 mm in 0.1 mm steps.
            return new NumericUpDown { Minimum = -20, Maximum = 20, DecimalPlaces = 1, Increment = 0.1M, Value = (decimal)value, Width = 80 };
        }
    }
}
