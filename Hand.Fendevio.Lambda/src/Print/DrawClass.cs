using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// Draws the pages of one print layout from a data set. Every record of the layout becomes an OutRecClass whose
    /// text is the field's value; onGetMynumber supplies individual numbers, onJyokenZero decides whether a zero
    /// amount prints, onJudgeJyoken and onMyNumberPrintIsPrintSetting may change or hide the record, and what is left
    /// printing is drawn. Detail tables (DataRows) print a fixed number of rows per page.
    /// </summary>
    public class DrawClass
    {
        /// <summary>TargetFlags: the copy handed in.</summary>
        public const int 提出用 = 1;
        /// <summary>TargetFlags: the taxpayer's own copy, marked 控用.</summary>
        public const int 控用 = 2;
        /// <summary>TargetFlags: the form image in black rather than in the form's colour.</summary>
        public const int 白黒 = 4;
        /// <summary>TargetFlags: values only, onto pre-printed OCR sheets.</summary>
        public const int OCR = 8;

        public const string OCRFontName = "OCRB";

        private static readonly Color FormColor = Color.FromArgb(180, 50, 60);
        private readonly PrintLayout layout;

        public DrawClass(string id_, string printdll_, DataManager dm_)
        {
            ID = id_;
            DataManager = dm_;
            layout = PrintLayout.Get(printdll_, id_).ExpandColumns(dm_.T);
            DataRows = layout.Details.Select(b => Rows(PrintLayout.DetailTable(dm_.T, b.Table))).ToArray();
            MaxPageNo = layout.Pages;
            for (int k = 0; k < layout.Details.Count; k++)
            {
                int rows = layout.Details[k].Rows;
                MaxPageNo = Math.Max(MaxPageNo, (DataRows[k].Length + rows - 1) / rows);
            }
            CurPageNo = 1;
            OutRecs = new List<OutRecClass>();
        }

        public event JyokenZero onJyokenZero;

        public event judgeJyoken onJudgeJyoken;

        public event InvokeGetMynumber onGetMynumber;

        public string ID { get; }

        public DataManager DataManager { get; }

        /// <summary>The layout's title, the name of the document.</summary>
        public string Title
        {
            get { return layout.Name; }
        }

        /// <summary>Shifts the whole page, in millimetres.</summary>
        public PointF Margin { get; set; }

        public int MaxPageNo { get; set; }

        /// <summary>The page being drawn, from 1.</summary>
        public int CurPageNo { get; set; }

        /// <summary>The copy being printed: a sum of 提出用, 控用, 白黒, OCR (0 in the preview).</summary>
        public int TargetFlags { get; set; }

        /// <summary>The rows of each detail table of the layout, in print order.</summary>
        public DataRow[][] DataRows { get; set; }

        /// <summary>The records of the page drawn last, as they were drawn (hidden ones with IsPrint false).</summary>
        public List<OutRecClass> OutRecs { get; private set; }

        /// <summary>Called for a record of an individual number that is to print; may mask or hide it.</summary>
        protected virtual void onMyNumberPrintIsPrintSetting(ref OutRecClass outrec_, string str_, int recno_)
        {
        }

        /// <summary>Draws page CurPageNo; the graphics' origin (in pixels) is the paper's top left.</summary>
        public void Draw(Graphics g)
        {
            GraphicsState state = g.Save();
            try
            {
                // Millimetres as world units, and fonts in world units: text drawn in page units other than
                // pixels is misplaced by Mono's GDI+.
                g.PageUnit = GraphicsUnit.Pixel;
                g.ScaleTransform(g.DpiX / 25.4f, g.DpiY / 25.4f);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.TranslateTransform(Margin.X, Margin.Y);
                OutRecs = MakeOutRecs();
                if ((TargetFlags & OCR) == 0) DrawFormImage(g, (TargetFlags & 白黒) != 0 ? Color.Black : FormColor);
                foreach (OutRecClass outrec in OutRecs)
                {
                    if (outrec.IsPrint) DrawText(g, outrec);
                }
            }
            finally
            {
                g.Restore(state);
            }
        }

        private static DataRow[] Rows(DataTable table)
        {
            if (table == null) return new DataRow[0];
            return table.Select("", table.Columns.Contains("VIEWIDX") ? "VIEWIDX" : "");
        }

        private List<OutRecClass> MakeOutRecs()
        {
            var list = new List<OutRecClass>();
            foreach (LayoutRecord record in layout.Records)
            {
                if (record.Detail == 0)
                {
                    if (record.Page == 0 || record.Page == CurPageNo) list.Add(Evaluate(record, record.Field, record.Range, -1, null));
                    continue;
                }
                DetailBlock block = layout.Details[record.Detail - 1];
                DataRow[] rows = DataRows != null && DataRows.Length >= record.Detail ? DataRows[record.Detail - 1] : new DataRow[0];
                string name = block.Tag + "_D_" + record.Detail + "_" + record.Field;
                for (int slot = 0; slot < block.Rows; slot++)
                {
                    int recno = (CurPageNo - 1) * block.Rows + slot;
                    DataRow row = recno < rows.Length ? rows[recno] : null;
                    RectangleF range = record.Range;
                    range.Offset(0, slot * block.Pitch);
                    list.Add(Evaluate(record, name, range, recno, row));
                }
            }
            return list;
        }

        private OutRecClass Evaluate(LayoutRecord record, string name, RectangleF range, int recno, DataRow row)
        {
            var position = new StringFormat(StringFormatFlags.NoWrap)
            {
                Alignment = record.Kind == 書式区分.数値 || record.Kind == 書式区分.マイナンバー ? StringAlignment.Far : StringAlignment.Near,
                LineAlignment = StringAlignment.Center,
            };
            var outrec = new OutRecClass(new FieldNameClass(name), new JyokenClass(record.Key), new OutFormatClass(record.Kind, record.Decimals, record.Unit),
                range, new Font(PrintLayout.FontName, record.FontSize, GraphicsUnit.Millimeter), position)
            {
                Caption = record.Caption,
                IsOCRFont = record.Kind == 書式区分.数値 || record.Kind == 書式区分.マイナンバー,
            };
            string raw;
            if (record.Detail == 0)
            {
                raw = DataManager[name].S;
            }
            else
            {
                raw = row != null && row.Table.Columns.Contains(record.Field) ? Convert.ToString(row[record.Field], CultureInfo.InvariantCulture) : "";
            }
            switch (record.Kind)
            {
                case 書式区分.マイナンバー:
                    if (onGetMynumber == null)
                    {
                        outrec.IsPrint = false;
                        return outrec;
                    }
                    string number = onGetMynumber(ref outrec, raw, DataManager.CipherD) ?? "";
                    if (!outrec.IsPrint) return outrec;
                    outrec.Text[0] = number;
                    Judge(ref outrec, recno);
                    if (outrec.IsPrint) onMyNumberPrintIsPrintSetting(ref outrec, number, recno);
                    return outrec;
                case 書式区分.数値:
                    decimal value;
                    bool isNumber = decimal.TryParse(raw, NumberStyles.Any, CultureInfo.InvariantCulture, out value) || raw.Trim().Length == 0;
                    if (isNumber && value == 0 && (onJyokenZero == null || !onJyokenZero(outrec.FieldName, DataManager, recno)))
                    {
                        outrec.IsPrint = false;
                        return outrec;
                    }
                    outrec.Text[0] = isNumber ? FormatNumber(value, record.Decimals, record.Unit) : raw;
                    break;
                case 書式区分.選択:
                    outrec.Text[0] = raw;
                    outrec.IsPrint = record.Key == raw;
                    break;
                default:
                    outrec.Text[0] = raw;
                    break;
            }
            Judge(ref outrec, recno);
            return outrec;
        }

        private void Judge(ref OutRecClass outrec, int recno)
        {
            if (onJudgeJyoken != null) onJudgeJyoken(ref outrec, DataManager, recno);
        }

        /// <summary>The amount cut below the unit and to the decimals, with thousands separators.</summary>
        private static string FormatNumber(decimal value, int decimals, int unit)
        {
            if (unit > 1) value = decimal.Truncate(value / unit);
            value = Utility.RoundDown(value, -decimals);
            return value.ToString("#,##0" + (decimals > 0 ? "." + new string('0', decimals) : ""), CultureInfo.InvariantCulture);
        }

        private void DrawText(Graphics g, OutRecClass outrec)
        {
            string text = outrec.OutFormat.書式 == 書式区分.選択 ? "○" : outrec.Text[0];
            if (string.IsNullOrEmpty(text)) return;
            float size = outrec.Font.SizeInPoints * 25.4f / 72f;
            using (Font font = outrec.IsOCRFont ? new Font(OCRFontName, size, outrec.Font.Style, GraphicsUnit.World) : new Font(outrec.Font.FontFamily, size, outrec.Font.Style, GraphicsUnit.World))
            {
                g.DrawString(text, font, Brushes.Black, outrec.Range, outrec.Position);
            }
        }

        /// <summary>What a blank form shows: title, form number, the captions and boxes, the copy's mark and page.</summary>
        private void DrawFormImage(Graphics g, Color ink)
        {
            using (var brush = new SolidBrush(ink))
            using (var pen = new Pen(ink, 0.15f))
            using (var title = new Font(PrintLayout.FontName, 4.2f, FontStyle.Bold, GraphicsUnit.World))
            using (var small = new Font(PrintLayout.FontName, 2.6f, GraphicsUnit.World))
            using (var center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (var caption = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            {
                g.DrawString(layout.Name, title, brush, new RectangleF(32f, 6f, PrintLayout.PaperWidth - 64f, 14f), center);
                g.DrawString(layout.Style, small, brush, new RectangleF(12f, 10f, 60f, 4f));
                using (var far = new StringFormat { Alignment = StringAlignment.Far })
                {
                    g.DrawString(ID, small, brush, new RectangleF(100f, 10f, 98f, 4f), far);
                    if (MaxPageNo > 1) g.DrawString(CurPageNo + " / " + MaxPageNo, small, brush, new RectangleF(100f, 289f, 98f, 4f), far);
                }
                if ((TargetFlags & 控用) != 0)
                {
                    g.DrawRectangle(pen, 180f, 15f, 18f, 7f);
                    g.DrawString("控用", title, brush, new RectangleF(180f, 15f, 18f, 7f), center);
                }
                foreach (LayoutRecord record in layout.Records)
                {
                    int slots = record.Detail == 0 ? (record.Page == 0 || record.Page == CurPageNo ? 1 : 0) : layout.Details[record.Detail - 1].Rows;
                    float pitch = record.Detail == 0 ? 0f : layout.Details[record.Detail - 1].Pitch;
                    for (int slot = 0; slot < slots; slot++)
                    {
                        RectangleF label = record.CaptionRange;
                        RectangleF box = record.Range;
                        label.Offset(0, slot * pitch);
                        box.Offset(0, slot * pitch);
                        using (var font = new Font(PrintLayout.FontName, Math.Min(2.2f, label.Height * 0.5f), GraphicsUnit.World))
                        {
                            g.DrawString(record.Caption, font, brush, label, caption);
                        }
                        g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
                    }
                }
            }
        }
    }
}
