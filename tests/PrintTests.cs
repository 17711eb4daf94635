/*
 * Checks printed forms by drawing them. PrintShinkoku, PrintM00381 and PrintShohi turn a
 * DataManager into DrawClass lists, and HandDocument draws or renders their pages. The tests read
 * the OutRecClass records each field produced: its IsPrint flag, Text and Range. One test also
 * counts dark pixels in a rendered page to confirm what was actually drawn. The last four tests
 * show the preview, open, OCR and print-setting dialogs modally and act on them from a Shown
 * handler or a timer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Shohi31;
using Xunit;

namespace Shohi31.Tests
{
    /// <summary>The forms drawn through the program's print classes, the preview and the print dialogs.</summary>
    public class PrintTests
    {
        /// <summary>
        /// Render resolution for RenderPages. DarkPixels uses the same value to turn millimetres
        /// into pixels.
        /// </summary>
        private const float Dpi = 100f;

        /// <summary>The records of every page of the document, as each page was drawn.</summary>
        private static List<List<OutRecClass>> DrawPages(PrintClass printClass)
        {
            var document = new HandDocument();
            document.DrawClassList.AddRange(printClass.DrawClasses);
            var pages = new List<List<OutRecClass>>();
            // The bitmap only supplies a Graphics to draw on; its size does not limit the pages.
            using (var bitmap = new Bitmap(100, 100))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                for (int i = 0; i < document.PageCount; i++)
                {
                    document.DrawPage(g, i);
                    int page = i;
                    // Finds the DrawClass that owns page i by subtracting each class's page count
                    // until the remainder goes negative. With classes of 2 and 3 pages, page 3
                    // gives 3 − 2 = 1 and then 1 − 3 = −2, so the second class owns it.
                    DrawClass drawn = document.DrawClassList.First(d => (page -= d.MaxPageNo) < 0);
                    pages.Add(drawn.OutRecs);
                }
            }
            return pages;
        }

        private static OutRecClass Record(IEnumerable<OutRecClass> page, string field)
        {
            // Single throws unless the page has exactly one record for the field.
            return page.Single(r => r.FieldName.ToString() == field);
        }

        /// <summary>The dark pixels inside a record's box (its border left out).</summary>
        private static int DarkPixels(Bitmap page, RectangleF box, PointF margin)
        {
            int dark = 0;
            // Pixels per millimetre: 100 / 25.4 ≈ 3.94, so the record's box and the margin are
            // read as millimetres.
            float scale = Dpi / 25.4f;
            // Each side is pulled in by 0.6 mm to leave out the border. A box starting at 10 mm
            // with a 5 mm margin starts at (10 + 5 + 0.6) × 3.94 ≈ 61.4, so pixel 61.
            for (int x = (int)((box.Left + margin.X + 0.6f) * scale); x < (int)((box.Right + margin.X - 0.6f) * scale); x++)
            {
                for (int y = (int)((box.Top + margin.Y + 0.6f) * scale); y < (int)((box.Bottom + margin.Y - 0.6f) * scale); y++)
                {
                    Color c = page.GetPixel(x, y);
                    // A pixel counts as dark only when all three channels are below 128.
                    if (c.R < 128 && c.G < 128 && c.B < 128) dark++;
                }
            }
            return dark;
        }

        private static DataManager Individual(int maskSetting)
        {
            var dm = new DataManager();
            dm["K01000_T_1_1_28"].C = 1;
            // The key K1 matches the mynumber_id that NumberStore writes, so the form can find the
            // number.
            dm["K01000_T_1_1_43"].S = "K1";
            // maskSetting is the value the theory test varies: 0, 1 or 2.
            dm["S01000_T_7_1_7"].C = maskSetting;
            return dm;
        }

        private static CipherDataManager NumberStore()
        {
            var cipher = new CipherDataManager();
            DataRow number = cipher.T.Tables["NUMBER1"].NewRow();
            number["mynumber_id"] = "K1";
            number["mynumber"] = "123456789012";
            cipher.T.Tables["NUMBER1"].Rows.Add(number);
            return cipher;
        }

        [Fact]
        public void ReturnRendersItsAmountsAndLeavesZeroBlank()
        {
            var dm = new DataManager();
            dm["S01000_T_1_1_2"].C = 630000;
            var shinkoku = new PrintShinkoku("S01001", dm);
            var document = new HandDocument();
            document.DrawClassList.AddRange(shinkoku.DrawClasses);

            Bitmap[] pages = document.RenderPages(Dpi);

            Assert.Single(pages);
            DrawClass drawn = shinkoku.DrawClasses[0];
            OutRecClass amount = Record(drawn.OutRecs, "S01000_T_1_1_2");
            OutRecClass zero = Record(drawn.OutRecs, "S01000_T_1_1_3");
            Assert.True(amount.IsPrint);
            // Amounts are printed with thousands separators.
            Assert.Equal("630,000", amount.Text[0]);
            Assert.True(DarkPixels(pages[0], amount.Range, drawn.Margin) > 0);
            Assert.False(zero.IsPrint);
            // A zero amount is not drawn at all, so its box stays free of dark pixels.
            Assert.Equal(0, DarkPixels(pages[0], zero.Range, drawn.Margin));
        }

        [Fact]
        public void IndividualMovesTheTaxpayerNameRight()
        {
            Func<int, RectangleF> name = kojin =>
            {
                var dm = new DataManager();
                dm["K01000_T_1_1_28"].C = kojin;
                dm["X_NOZEISHANM"].S = "山田太郎";
                return Record(DrawPages(new PrintShinkoku("S01002", dm))[0], "X_NOZEISHANM").Range;
            };

            // 3.5 times the name's 3 mm font.
            Assert.Equal(10.5f, name(1).X - name(0).X, 3);
        }

        [Fact]
        public void ZeroTaxPrintsOnlyWhenItsBaseIsNotZero()
        {
            var dm = new DataManager();
            // The same form is drawn twice from one data manager, before and after the base
            // H01000_T_1_3_12 gets a value.
            OutRecClass withoutBase = Record(DrawPages(new PrintShinkoku("H01001", dm))[0], "H01000_T_1_3_14");
            dm["H01000_T_1_3_12"].C = 5;
            OutRecClass withBase = Record(DrawPages(new PrintShinkoku("H01001", dm))[0], "H01000_T_1_3_14");

            Assert.False(withoutBase.IsPrint);
            Assert.True(withBase.IsPrint);
            Assert.Equal("0", withBase.Text[0]);
        }

        [Fact]
        public void DetailFormPrintsThreeRowsAPage()
        {
            var dm = new DataManager();
            CalculateMain.Attach(dm);
            DataTable rows = dm.T.Tables["M003811"];
            // Rows are added in reverse display order, so the pages show they are printed sorted
            // by VIEWIDX, not by insertion.
            for (int i = 7; i >= 1; i--)
            {
                DataRow row = rows.NewRow();
                row["VIEWIDX"] = i;
                row["C1"] = i * 100M;
                rows.Rows.Add(row);
            }

            List<List<OutRecClass>> pages = DrawPages(new PrintM00381("M00381", dm));

            // Seven rows at three a page make 3 pages: three, three and one.
            Assert.Equal(3, pages.Count);
            // Only printed records count, so the empty slots on the last page are skipped.
            Func<int, string[]> amounts = p => pages[p].Where(r => r.FieldName.ToString() == "M00381_D_1_C1" && r.IsPrint).Select(r => r.Text[0]).ToArray();
            Assert.Equal(new[] { "100", "200", "300" }, amounts(0));
            Assert.Equal(new[] { "400", "500", "600" }, amounts(1));
            Assert.Equal(new[] { "700" }, amounts(2));
        }

        [Theory]
        [InlineData(0, true, "123456789012")]
        [InlineData(1, true, "＊＊＊＊＊＊＊＊＊＊＊＊")]
        [InlineData(2, false, null)]
        public void IndividualNumberPrintsMaskedOrNotPerSetting(int setting, bool printed, string text)
        {
            DataManager dm = Individual(setting);
            dm.CipherD = NumberStore();

            OutRecClass number = Record(DrawPages(new PrintShinkoku("S01002", dm))[0], "K01000_T_1_1_43");

            Assert.Equal(printed, number.IsPrint);
            // Text is only checked when the record prints. Setting 1 masks all 12 digits with
            // full-width asterisks.
            if (printed) Assert.Equal(text, number.Text[0]);
        }

        [Fact]
        public void IndividualNumberIsBlankWithoutItsStore()
        {
            // One manager has no cipher store at all; the other has one whose NUMBER1 table is
            // removed.
            DataManager noStore = Individual(0);
            DataManager noTable = Individual(0);
            noTable.CipherD = new CipherDataManager();
            noTable.CipherD.T.Tables.Remove("NUMBER1");

            foreach (DataManager dm in new[] { noStore, noTable })
            {
                List<OutRecClass> page = DrawPages(new PrintShinkoku("S01002", dm))[0];
                // Either way, the number field prints empty and the corporate number field
                // K01000_T_1_1_42 is not printed.
                Assert.Equal("", Record(page, "K01000_T_1_1_43").Text[0]);
                Assert.False(Record(page, "K01000_T_1_1_42").IsPrint);
            }
        }

        [Fact]
        public void BasicInformationPrintsTheCorporateNumber()
        {
            var dm = new DataManager();
            dm["K01000_T_1_1_42"].S = "7123456789012";

            // Load is given the form ID and the data, and the first page it draws carries the
            // corporate number as entered.
            OutRecClass number = Record(DrawPages(PrintShohi.Load("K01000", dm))[0], "K01000_T_1_1_42");

            Assert.True(number.IsPrint);
            Assert.Equal("7123456789012", number.Text[0]);
        }

        [Fact]
        public void PreviewShowsEveryPageOfTheForm()
        {
            var shinkoku = new PrintShinkoku("H05201", new DataManager());
            var document = new HandDocument();
            document.DrawClassList.AddRange(shinkoku.DrawClasses);
            int pageCount = -1, afterNext = -1;
            using (var preview = new Hand.Fendevio.Lambda.Print.PrintPreviewDialog { ID = shinkoku.ID, Document = document })
            {
                // Shown fires once the modal dialog is up. The handler can then read it, press
                // Next and close it, which returns ShowDialog.
                preview.Shown += (s, e) =>
                {
                    pageCount = preview.PageCount;
                    ToolStrip bar = preview.Controls.OfType<ToolStrip>().Single();
                    bar.Items["buttonNext"].PerformClick();
                    afterNext = preview.PageIndex;
                    preview.Close();
                };
                preview.ShowDialog();
            }

            Assert.Equal(2, pageCount);
            // PageIndex is zero-based, so 1 after one Next is the second of the two pages.
            Assert.Equal(1, afterNext);
        }

        [Fact]
        public void OpenDialogPrintsTheRowsOfItsDataSets()
        {
            // A fresh folder holds only the two data sets saved here, so the printed list has just
            // their rows.
            string folder = Path.Combine(Path.GetTempPath(), "Shohi31Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string name in new[] { "山田商事", "佐藤商店" })
            {
                var dm = new DataManager { Edition = 2019, Ban = "31", Version = "2.1" };
                dm["X_NOZEISHANM"].S = name;
                dm.Save(Path.Combine(folder, name + DataManager.FileExtension));
            }
            string[] printed = null;
            using (var open = new FormOpen { Directory = folder })
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The print button shows the preview modally. This timer catches it while
                    // PerformClick waits, reads the records and closes it.
                    var preview = Application.OpenForms.OfType<Hand.Fendevio.Lambda.Print.PrintPreviewDialog>().FirstOrDefault(f => f.Visible);
                    if (preview == null) return;
                    timer.Stop();
                    // Empty texts are skipped so only filled list rows count.
                    printed = preview.Document.DrawClassList.Single().OutRecs.Where(r => r.FieldName.ToString() == "DATLST_D_1_C1" && r.Text[0].Length > 0).Select(r => r.Text[0]).ToArray();
                    preview.Close();
                };
                open.Show();
                timer.Start();
                ((Button)open.Controls.Find("buttonPrint", true).Single()).PerformClick();
            }

            // The names come back in a different order from the one they were saved in.
            Assert.Equal(new[] { "佐藤商店", "山田商事" }, printed);
        }

        [Fact]
        public void OcrPrintListsTheSheetsThatApply()
        {
            var dm = new DataManager();
            // Set to 1 as in the Individual helper; the list then offers only the individual
            // return sheet.
            dm["K01000_T_1_1_28"].C = 1;
            string[] listed = null;
            using (var ocr = new PrintOCRDialog { DataManager = dm })
            {
                ocr.Shown += (s, e) =>
                {
                    listed = ((CheckedListBox)ocr.Controls.Find("listForms", true)[0]).Items.Cast<string>().ToArray();
                    ocr.Close();
                };
                ocr.ShowDialog();
            }

            Assert.Equal(new[] { "消費税及び地方消費税の申告書（一般用・個人）" }, listed);
        }

        [Fact]
        public void PrintSettingOfAReturnIsSavedIntoItsFields()
        {
            var dm = new DataManager();
            using (var setting = new FormPrintSettingKobetu("S02003", dm))
            {
                // The radio buttons are set inside Shown because ShowDialog blocks until the
                // dialog closes; OK closes it.
                setting.Shown += (s, e) =>
                {
                    ((RadioButton)setting.Controls.Find("radio6_1", true)[0]).Checked = true;
                    ((RadioButton)setting.Controls.Find("radio3_1", true)[0]).Checked = true;
                    ((Button)setting.Controls.Find("buttonOK", true)[0]).PerformClick();
                };
                setting.ShowDialog();
            }

            // The two chosen options store 1 in their fields, while S02000_T_7_1_1 stays 0.
            Assert.Equal(1, dm["S02000_T_7_1_7"].I);
            Assert.Equal(1, dm["S02000_T_7_1_3"].I);
            Assert.Equal(0, dm["S02000_T_7_1_1"].I);
        }
    }
}
