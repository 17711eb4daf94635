/*
 * Reads the layout descriptions carried as manifest resources, turns each print id's lines into
 * records and detail blocks, and works out where every caption and value box sits on A4 pages.
 * Load finds the resource in the loaded assemblies and Parse walks its lines while keeping either
 * a group or a layout open. Arrange then places every layout's records, and the result is cached
 * per resource name for later Get and GetAll calls. ExpandColumns makes a re-arranged copy once a
 * data set shows which columns a "*" detail prints. Shared records are always cloned, because
 * Arrange writes positions into them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>One record of a layout: a field (or a detail column), how it is written and where.</summary>
    internal class LayoutRecord
    {
        /// <summary>
        /// The field name, or a detail table's column name; "*" is replaced by every column of the
        /// block's table in ExpandColumns.
        /// </summary>
        public string Field;
        /// <summary>
        /// Set from the record's format word; records added by a "form" line are 数値, and columns
        /// added by ExpandColumns are 文字.
        /// </summary>
        public 書式区分 Kind;
        /// <summary>
        /// Digits after the decimal point, taken from the format word's last digit ("n2" gives 2);
        /// 0 when the word ends in no digit.
        /// </summary>
        public int Decimals;
        /// <summary>
        /// Cutting unit of the amount: 1 unless the format is "k", which makes it 1000.
        /// </summary>
        public int Unit = 1;
        /// <summary>
        /// The record's condition key; "-" in the description leaves it empty.
        /// </summary>
        public string Key = "";
        /// <summary>
        /// Text drawn in CaptionRange; a record that replaces a form field without a caption of its
        /// own keeps the field's label.
        /// </summary>
        public string Caption = "";
        /// <summary>The page it is drawn on; 0 on every page.</summary>
        public int Page;
        /// <summary>The detail block it belongs to (1-based); 0 for a field of the form.</summary>
        public int Detail;
        /// <summary>
        /// Value box in millimetres, set by Place from the record's slot.
        /// </summary>
        public RectangleF Range;
        /// <summary>
        /// Caption box to the left of Range, one millimetre narrower than the caption width, so a
        /// gap separates it from the value.
        /// </summary>
        public RectangleF CaptionRange;
        /// <summary>
        /// Size Place derives from the row height, capped at 3.
        /// </summary>
        public float FontSize;
        /// <summary>
        /// Marks records added by a "form" line; a later explicit record for the same field
        /// replaces such a record in place instead of being appended.
        /// </summary>
        public bool FromForm;

        /// <summary>
        /// Every field is a string, number, enum or struct, so the copy can be placed by Arrange
        /// without moving the original.
        /// </summary>
        public LayoutRecord Clone()
        {
            return (LayoutRecord)MemberwiseClone();
        }
    }

    /// <summary>A detail table printed a number of rows per page; each row repeats the block's records.</summary>
    internal class DetailBlock
    {
        public string Tag;
        /// <summary>
        /// Name of the table whose rows the block prints; "*" takes the data set's first table.
        /// </summary>
        public string Table;
        /// <summary>
        /// Rows per page; Arrange also divides the block's share of the page height by it.
        /// </summary>
        public int Rows;
        /// <summary>
        /// Vertical step from one row to the next, set by Arrange: the slot rows' height plus a 2
        /// mm gap.
        /// </summary>
        public float Pitch;
    }

    /// <summary>
    /// The print layout of one print id, read from the layout description that ships with the program (the resource
    /// named after its print data, "ShohiPrn31.dll" → "ShohiPrn31.layout"). The description names, per id, its tab
    /// (kind), form number, title, and the fields it prints: whole forms of the field inventory in order ("form"),
    /// shared groups ("use"), single records ("FIELD format key caption") and detail tables ("detail"); the records
    /// are then placed on A4 pages in two columns, caption and box, in that order ("skip" leaves fields out).
    /// </summary>
    internal class PrintLayout
    {
        /// <summary>
        /// A4 in millimetres; with Left 12, two 91 mm columns and a 4 mm gap end at 198, leaving 12
        /// mm on the right as well.
        /// </summary>
        public const float PaperWidth = 210f;
        public const float PaperHeight = 297f;
        public const string FontName = "ＭＳ 明朝";
        private const float Left = 12f;
        private const float Top = 26f;
        private const float Bottom = 287f;
        private const float ColumnWidth = 91f;
        private const float ColumnGap = 4f;
        private const float RowHeight = 5.2f;

        /// <summary>
        /// Parsed layouts per resource name, each keyed by print id; read and filled only under a
        /// lock on itself.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, PrintLayout>> cache = new Dictionary<string, Dictionary<string, PrintLayout>>();

        public string ID;
        /// <summary>
        /// The second word of the "print" line; Style is the third with any '-' trimmed, and Name
        /// joins the rest.
        /// </summary>
        public string Kind = "";
        public string Style = "";
        public string Name = "";
        /// <summary>
        /// Type name from a "class" line; null makes CreatePrintClass draw the layout as it is.
        /// </summary>
        public string ClassName;
        /// <summary>
        /// Forms and named detail tables checked by HasData; a "form" line adds its form only when
        /// it is not yet listed.
        /// </summary>
        public List<string> Sources = new List<string>();
        /// <summary>
        /// key=value pairs of an "ocr" line; null for a layout without one.
        /// </summary>
        public List<KeyValuePair<string, string>> OcrConditions;
        public List<LayoutRecord> Records = new List<LayoutRecord>();
        public List<DetailBlock> Details = new List<DetailBlock>();
        /// <summary>
        /// Page count set by Arrange; 1 whenever the layout has detail blocks.
        /// </summary>
        public int Pages = 1;

        /// <summary>Whether the layout is printed onto pre-printed OCR sheets.</summary>
        public bool IsOcr
        {
            get { return OcrConditions != null; }
        }

        /// <summary>Every layout of the print data, in the order of its description.</summary>
        public static IList<PrintLayout> GetAll(string printdll)
        {
            // The first call for a print data loads and parses its description.
            return Load(printdll).Values.ToList();
        }

        /// <summary>The print data ("xxx.dll") whose layouts the loaded assemblies carry.</summary>
        public static IList<string> FindPrintData()
        {
            // Dynamic assemblies are skipped because they cannot list manifest resources. A name
            // ending in ".layout" is turned into the same name ending in ".dll", and Distinct
            // drops a name carried by two assemblies.
            return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => a.GetManifestResourceNames())
                .Where(n => n.EndsWith(".layout", StringComparison.Ordinal)).Select(n => Path.ChangeExtension(n, ".dll")).Distinct().ToList();
        }

        public static PrintLayout Get(string printdll, string id)
        {
            PrintLayout layout;
            // A null id is looked up as ""; an id absent from the description throws instead of
            // returning null.
            if (!Load(printdll).TryGetValue(id ?? "", out layout))
            {
                throw new ArgumentException("No print layout " + id + " in " + printdll, nameof(id));
            }
            return layout;
        }

        /// <summary>Whether the forms and tables the layout prints hold any data.</summary>
        public bool HasData(DataManager dm)
        {
            foreach (string source in Sources)
            {
                // A source that is a table of the data set counts when that table has data; any
                // other source is asked as a form with an empty condition set. The first source
                // with data ends the search, and a layout without sources has no data.
                if (dm.T.Tables.Contains(source) ? dm.IsExistTableData(source) : dm.IsExistHashData(source, new Dictionary<string, string>())) return true;
            }
            return false;
        }

        /// <summary>Whether every field of the OCR conditions holds its value.</summary>
        public bool IsOcrTarget(DataManager dm)
        {
            // A blank field also matches a condition of "0": with "ocr K=0", K holding "" or "0"
            // qualifies. A layout without an "ocr" line is never a target.
            return IsOcr && OcrConditions.All(c => dm[c.Key].S == c.Value || (c.Value == "0" && dm[c.Key].S == ""));
        }

        /// <summary>A copy whose "*" detail columns are replaced by the columns of the table they print.</summary>
        public PrintLayout ExpandColumns(DataSet data)
        {
            // Without a "*" record the layout itself is returned, not a copy.
            if (!Records.Any(r => r.Field == "*")) return this;
            // Shallow copy: only the record list is replaced below, and the other members stay
            // shared with the original.
            var copy = (PrintLayout)MemberwiseClone();
            copy.Records = new List<LayoutRecord>();
            foreach (LayoutRecord record in Records)
            {
                if (record.Field != "*")
                {
                    copy.Records.Add(record.Clone());
                    continue;
                }
                // Detail is 1-based, so block k is Details[k − 1]. When the block's table is
                // absent from the data set, its "*" record is dropped.
                DataTable table = DetailTable(data, Details[record.Detail - 1].Table);
                if (table == null) continue;
                foreach (DataColumn column in table.Columns)
                {
                    // One text record per column, in the same block and at the place the "*" held,
                    // captioned with the column's caption.
                    copy.Records.Add(new LayoutRecord { Field = column.ColumnName, Kind = 書式区分.文字, Caption = column.Caption, Detail = record.Detail });
                }
            }
            // The new records have no boxes yet, so the whole copy is placed again.
            copy.Arrange();
            return copy;
        }

        /// <summary>The table a detail block prints: the named one, or for "*" the first table.</summary>
        public static DataTable DetailTable(DataSet data, string name)
        {
            if (data == null) return null;
            // A named table comes from the collection's name lookup, which gives null when the
            // name is absent.
            if (name == "*") return data.Tables.Count > 0 ? data.Tables[0] : null;
            return data.Tables[name];
        }

        private static Dictionary<string, PrintLayout> Load(string printdll)
        {
            // Only the file name counts, so a full path and a bare name of the same print data
            // share one cache entry.
            string resource = Path.ChangeExtension(Path.GetFileName(printdll ?? ""), ".layout");
            lock (cache)
            {
                Dictionary<string, PrintLayout> layouts;
                // An entry is added only after a successful parse, so a description that fails is
                // read again on the next call.
                if (cache.TryGetValue(resource, out layouts)) return layouts;
                Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && a.GetManifestResourceNames().Contains(resource));
                if (assembly == null) throw new FileNotFoundException("The print data " + printdll + " is missing.", resource);
                // Files named by "fields" lines are read from the same assembly as the
                // description.
                layouts = Parse(ReadLines(assembly, resource), name => ReadLines(assembly, name));
                cache.Add(resource, layouts);
                return layouts;
            }
        }

        private static List<string> ReadLines(Assembly assembly, string resource)
        {
            var lines = new List<string>();
            using (Stream stream = assembly.GetManifestResourceStream(resource))
            using (var reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null) lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// Lines are read in order with one open context. A "group" line sends the following
        /// records into that group until a "print" line starts a layout, and a "print" line closes
        /// the group. Keywords act only on what has been read so far, so "skip" removes only
        /// records already added, and "like" needs the other id defined above it. Blank lines and
        /// lines starting with '#' are ignored.
        /// </summary>
        private static Dictionary<string, PrintLayout> Parse(List<string> lines, Func<string, List<string>> open)
        {
            var layouts = new Dictionary<string, PrintLayout>();
            var groups = new Dictionary<string, List<LayoutRecord>>();
            var inventory = new List<string[]>();
            List<LayoutRecord> group = null;
            PrintLayout layout = null;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal)) continue;
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                switch (words[0])
                {
                    case "fields":
                        // Each inventory line is split at tabs into form, field name and further
                        // parts, the fourth being the label; lines with fewer than two parts are
                        // dropped.
                        inventory = open(words[1]).Where(l => !l.StartsWith("#", StringComparison.Ordinal)).Select(l => l.Split('\t')).Where(p => p.Length >= 2).ToList();
                        break;
                    case "group":
                        group = new List<LayoutRecord>();
                        groups.Add(words[1], group);
                        // Clearing the layout makes the records that follow belong to the group
                        // only.
                        layout = null;
                        break;
                    case "print":
                        layout = new PrintLayout { ID = words[1], Kind = Word(words, 2), Style = Word(words, 3).Trim('-'), Name = string.Join(" ", words.Skip(4)) };
                        layouts.Add(layout.ID, layout);
                        group = null;
                        break;
                    case "use":
                        // Group records are cloned so that each layout's Arrange places its own
                        // copies.
                        layout.Records.AddRange(groups[words[1]].Select(r => r.Clone()));
                        break;
                    case "like":
                        PrintLayout other = layouts[words[1]];
                        // Only the other layout's form fields are copied, without its detail
                        // records or detail blocks, while all of its sources come along.
                        layout.Records.AddRange(other.Records.Where(r => r.Detail == 0).Select(r => r.Clone()));
                        layout.Sources.AddRange(other.Sources);
                        break;
                    case "form":
                        string form = words[1];
                        string[] parts = words.Skip(2).ToArray();
                        foreach (string[] field in inventory.Where(f => f[0] == form))
                        {
                            // rest drops the form name and one separator from the field name: form
                            // F1 with field F1_A10 gives A10. A field no longer than that stays
                            // whole.
                            string rest = field[1].Length > form.Length + 1 ? field[1].Substring(form.Length + 1) : field[1];
                            // Further words of the form line are prefixes of rest that select
                            // fields: "form F1 A B" keeps A10 and B2 and skips C1.
                            if (parts.Length > 0 && !parts.Any(p => rest.StartsWith(p, StringComparison.Ordinal))) continue;
                            // A non-blank fourth inventory part becomes the caption; otherwise
                            // rest does.
                            string label = field.Length > 3 && field[3].Trim().Length > 0 ? field[3].Trim() : rest;
                            layout.Records.Add(new LayoutRecord { Field = field[1], Kind = 書式区分.数値, Caption = label, FromForm = true });
                        }
                        if (!layout.Sources.Contains(form)) layout.Sources.Add(form);
                        break;
                    case "detail":
                        // Rows must be an integer; anything else makes int.Parse throw.
                        layout.Details.Add(new DetailBlock { Tag = words[1], Table = words[2], Rows = int.Parse(words[3], CultureInfo.InvariantCulture) });
                        // A "*" table is known only once a data set is given, so it stays out of
                        // Sources.
                        if (words[2] != "*") layout.Sources.Add(words[2]);
                        break;
                    case "ocr":
                        layout.OcrConditions = words.Skip(1).Select(w => w.Split('=')).Select(p => new KeyValuePair<string, string>(p[0], p[1])).ToList();
                        break;
                    case "skip":
                        // Removes every record already in the layout whose field is named on the
                        // line.
                        layout.Records.RemoveAll(r => words.Contains(r.Field));
                        break;
                    case "class":
                        layout.ClassName = words[1];
                        break;
                    default:
                        LayoutRecord record = ParseRecord(words);
                        if (group != null)
                        {
                            group.Add(record);
                        }
                        else
                        {
                            // Detail is the count of blocks declared so far: records before any
                            // "detail" line get 0, and those after the second get 2.
                            record.Detail = layout.Details.Count;
                            // A record naming a field added by a "form" line takes that field's
                            // place in the order instead of being appended.
                            int index = layout.Records.FindIndex(r => r.FromForm && r.Field == record.Field);
                            if (index >= 0)
                            {
                                if (record.Caption.Length == 0) record.Caption = layout.Records[index].Caption;
                                layout.Records[index] = record;
                            }
                            else
                            {
                                layout.Records.Add(record);
                            }
                        }
                        break;
                }
            }
            // Placement waits until every line is read, because later lines can still add, replace
            // or skip records.
            foreach (PrintLayout each in layouts.Values) each.Arrange();
            return layouts;
        }

        private static string Word(string[] words, int index)
        {
            // A missing word reads as empty.
            return words.Length > index ? words[index] : "";
        }

        /// <summary>"FIELD format key caption": format n, n1, n2 (decimals), k (thousands), t, m, ○; key "-" for none.</summary>
        private static LayoutRecord ParseRecord(string[] words)
        {
            var record = new LayoutRecord { Field = words[0] };
            string format = Word(words, 1);
            // Trailing digits 0 to 3 are cut to find the kind: "n2" and "n" fall to the default
            // 数値, and "k1" counts as k.
            switch (format.TrimEnd('0', '1', '2', '3'))
            {
                case "t":
                    record.Kind = 書式区分.文字;
                    break;
                case "m":
                    record.Kind = 書式区分.マイナンバー;
                    break;
                case "○":
                    record.Kind = 書式区分.選択;
                    break;
                case "k":
                    record.Kind = 書式区分.数値;
                    record.Unit = 1000;
                    break;
                default:
                    record.Kind = 書式区分.数値;
                    break;
            }
            // A digit after the kind letter sets the decimals: "n2" gives 2 and "k1" gives 1. A
            // single-character format keeps 0.
            if (format.Length > 1 && char.IsDigit(format[format.Length - 1])) record.Decimals = format[format.Length - 1] - '0';
            string key = Word(words, 2);
            record.Key = key == "-" ? "" : key;
            // The caption is all remaining words, joined by single spaces.
            record.Caption = string.Join(" ", words.Skip(3));
            return record;
        }

        /// <summary>
        /// Places the records: the fields of the form flow down two columns, page after page; a layout with detail
        /// tables keeps its fields on every page and puts each table below them, its rows one under the other.
        /// </summary>
        private void Arrange()
        {
            // Fixed records are the form's fields (Detail 0); the records of detail blocks are
            // placed separately below them.
            List<LayoutRecord> fixedRecords = Records.Where(r => r.Detail == 0).ToList();
            // (287 − 26) / 5.2 = 50.19, so a column holds 50 rows and a page 100 fields.
            int perColumn = (int)((Bottom - Top) / RowHeight);
            float y = Top;
            for (int i = 0; i < fixedRecords.Count; i++)
            {
                // Record i goes to page i / 100, column (i / 50) % 2 and row i % 50: i = 73 lands
                // on page 0, column 1, row 23.
                int page = i / (perColumn * 2);
                int column = i / perColumn % 2;
                int row = i % perColumn;
                // y ends as the bottom of the lowest row used; with 10 fields it is 26 + 10 × 5.2
                // = 78.
                y = Math.Max(y, Top + (row + 1) * RowHeight);
                Place(fixedRecords[i], Left + column * (ColumnWidth + ColumnGap), Top + row * RowHeight, RowHeight);
                // Page 0 means every page: with detail blocks the fields repeat on each page,
                // otherwise page numbers start at 1.
                fixedRecords[i].Page = Details.Count > 0 ? 0 : page + 1;
            }
            // Rounded-up page count: 150 fields take (150 + 99) / 100 = 2 pages, and no fields
            // still gives 1.
            Pages = Details.Count > 0 ? 1 : Math.Max(1, (fixedRecords.Count + perColumn * 2 - 1) / (perColumn * 2));
            for (int k = 1; k <= Details.Count; k++)
            {
                DetailBlock block = Details[k - 1];
                List<LayoutRecord> columns = Records.Where(r => r.Detail == k).ToList();
                // Columns are laid two per slot row, so 3 columns need 2 slot rows.
                int slotRows = Math.Max(1, (columns.Count + 1) / 2);
                // The height below the fields, less a 2 mm gap, is shared equally by the blocks.
                float space = (Bottom - (y + 2f)) / Details.Count;
                // Row height shrinks so that Rows rows, each with a 2 mm gap, fit the block's
                // space, and it never exceeds RowHeight. With y 78 and one block of 10 rows and 3
                // columns, space is 207 and (20.7 − 2) / 2 = 9.35. Height therefore stays 5.2 and
                // Pitch becomes 12.4.
                float height = Math.Min(RowHeight, (space / Math.Max(1, block.Rows) - 2f) / slotRows);
                block.Pitch = slotRows * height + 2f;
                float top = y + 2f + (k - 1) * space;
                for (int i = 0; i < columns.Count; i++)
                {
                    // Columns alternate left and right and move down a slot row every two: the
                    // third column lands at the left, one height below top.
                    Place(columns[i], Left + i % 2 * (ColumnWidth + ColumnGap), top + i / 2 * height, height);
                }
            }
        }

        private static void Place(LayoutRecord record, float x, float y, float height)
        {
            // Text values get a 36 mm caption and a 55 mm box; other kinds get a 53 mm caption and
            // a 38 mm box.
            float captionWidth = record.Kind == 書式区分.文字 ? 36f : 53f;
            record.CaptionRange = new RectangleF(x, y, captionWidth - 1f, height);
            // The box is inset 0.3 mm at the top and bottom, so it is 0.6 mm shorter than the row.
            record.Range = new RectangleF(x + captionWidth, y + 0.3f, ColumnWidth - captionWidth, height - 0.6f);
            // The size is 60% of the row height, at most 3: a 5.2 mm row gives 3, and a 4 mm row
            // gives 2.4.
            record.FontSize = Math.Min(3f, height * 0.6f);
        }
    }
}
