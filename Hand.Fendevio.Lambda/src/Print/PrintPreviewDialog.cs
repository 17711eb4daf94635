/*
 * Renders the pages of a HandDocument once into bitmaps when the dialog loads, then shows one
 * bitmap at a time in a scrolling panel, scaled to the chosen zoom mode. The toolbar buttons,
 * PageUp, PageDown and Escape all go through ShowPage or Close. ShowPage clamps the index and
 * calls Zoom, which sizes and centres the picture. Printing goes back to the document itself, not
 * to the bitmaps: PrintOut sets the target flags and the print offset for ID, prints, and then
 * clears the flags. OnLoad reads Document and Option1 to Option3, so they take effect only if set
 * before the dialog loads.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// Shows the pages of a document and prints them. Option1 offers a black-and-white print, Option2 the print
    /// position correction of the form, Option3 the taxpayer's copy (控用).
    /// </summary>
    public class PrintPreviewDialog : Form
    {
        /// <summary>
        /// The resolution passed to Document.RenderPages for the preview bitmaps. The 100% zoom
        /// mode shows those bitmaps at their own pixel size.
        /// </summary>
        private const float PreviewDpi = 100f;
        private readonly ToolStrip toolStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        private readonly ToolStripButton buttonPrint = new ToolStripButton("印刷") { Name = "buttonPrint" };
        private readonly ToolStripButton buttonSetting = new ToolStripButton("印刷設定") { Name = "buttonSetting" };
        /// <summary>
        /// CheckOnClick turns this and the next button into toggles. Their Checked state is read
        /// only in PrintOut.
        /// </summary>
        private readonly ToolStripButton buttonMonochrome = new ToolStripButton("白黒") { Name = "buttonMonochrome", CheckOnClick = true };
        private readonly ToolStripButton buttonHikae = new ToolStripButton("控用") { Name = "buttonHikae", CheckOnClick = true };
        private readonly ToolStripButton buttonPrevious = new ToolStripButton("◀ 前頁") { Name = "buttonPrevious" };
        private readonly ToolStripLabel labelPage = new ToolStripLabel { Name = "labelPage" };
        private readonly ToolStripButton buttonNext = new ToolStripButton("次頁 ▶") { Name = "buttonNext" };
        private readonly ToolStripComboBox comboZoom = new ToolStripComboBox { Name = "comboZoom", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ToolStripButton buttonClose = new ToolStripButton("閉じる") { Name = "buttonClose" };
        private readonly Panel panelPage = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.AppWorkspace };
        private readonly PictureBox picturePage = new PictureBox { Name = "picturePage", BackColor = Color.White };
        /// <summary>
        /// Starts empty rather than null, so PageCount, ShowPage and Dispose still work when no
        /// Document is set. OnLoad replaces it with the rendered pages, which this dialog disposes.
        /// </summary>
        private Bitmap[] pages = new Bitmap[0];
        /// <summary>
        /// ShowPage keeps this between 0 and pages.Length - 1. It stays 0 when there are no pages.
        /// </summary>
        private int pageIndex;

        public PrintPreviewDialog()
        {
            Text = "印刷プレビュー";
            Size = new Size(900, 1000);
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;
            ShowInTaskbar = false;
            // Zoom switches on the selected index (0 whole page, 1 fit to width, anything else
            // 100%), so the order of these items matters.
            comboZoom.Items.AddRange(new object[] { "ページ全体", "幅に合わせる", "100%" });
            // Set before SelectedIndexChanged is hooked below, so Zoom does not run during
            // construction.
            comboZoom.SelectedIndex = 0;
            toolStrip.Items.AddRange(new ToolStripItem[] { buttonPrint, buttonSetting, buttonMonochrome, buttonHikae, new ToolStripSeparator(), buttonPrevious, labelPage, buttonNext, new ToolStripSeparator(), comboZoom, new ToolStripSeparator(), buttonClose });
            panelPage.Controls.Add(picturePage);
            Controls.Add(panelPage);
            // The toolstrip is added last so it is docked first and takes the top edge; the Fill
            // panel then gets the area left below it.
            Controls.Add(toolStrip);
            buttonPrint.Click += (s, e) => PrintOut();
            // Document may still be null here, so an empty name is passed in that case. The
            // position setting is keyed by ID.
            buttonSetting.Click += (s, e) => PrintPosition.ShowDialog(this, ID, Document != null ? Document.DocumentName : "");
            buttonPrevious.Click += (s, e) => ShowPage(pageIndex - 1);
            buttonNext.Click += (s, e) => ShowPage(pageIndex + 1);
            buttonClose.Click += (s, e) => Close();
            comboZoom.SelectedIndexChanged += (s, e) => Zoom();
            // Reapplying the zoom on resize keeps the whole-page and fit-to-width modes matched to
            // the panel's current size.
            panelPage.Resize += (s, e) => Zoom();
        }

        public string ID { get; set; }

        public HandDocument Document { get; set; }

        public DataManager DataManager { get; set; }

        public MessageManager MessageMan { get; set; }

        public FormMainBase FormMainBase { get; set; }

        public bool Option1 { get; set; }

        public bool Option2 { get; set; }

        public bool Option3 { get; set; }

        /// <summary>The page shown, from 0.</summary>
        public int PageIndex
        {
            get { return pageIndex; }
        }

        public int PageCount
        {
            get { return pages.Length; }
        }

        protected override void OnLoad(EventArgs e)
        {
            buttonMonochrome.Visible = Option1;
            buttonSetting.Visible = Option2;
            buttonHikae.Visible = Option3;
            if (Document != null)
            {
                Text = "印刷プレビュー - " + Document.DocumentName;
                // Pages are rendered only here. Without a Document, pages stays empty and
                // ShowPage(0) shows "0 / 0".
                pages = Document.RenderPages(PreviewDpi);
            }
            // Runs before base.OnLoad raises Load, so Load handlers already see PageIndex and
            // PageCount.
            ShowPage(0);
            base.OnLoad(e);
        }

        /// <summary>
        /// KeyPreview, set in the constructor, lets these keys reach the form even while a toolbar
        /// item has focus.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    ShowPage(pageIndex - 1);
                    break;
                case Keys.PageDown:
                    ShowPage(pageIndex + 1);
                    break;
                case Keys.Escape:
                    Close();
                    break;
            }
            base.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The bitmaps belong to this dialog. picturePage.Image only points at one of them.
                foreach (Bitmap page in pages) page.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ShowPage(int index)
        {
            // With no pages, the picture is cleared and Zoom is not reached.
            if (pages.Length == 0)
            {
                labelPage.Text = "0 / 0";
                picturePage.Image = null;
                return;
            }
            // Clamps out-of-range requests from the buttons and keys. With 3 pages, index 5 gives
            // 2 and index -1 gives 0.
            pageIndex = Math.Max(0, Math.Min(pages.Length - 1, index));
            picturePage.Image = pages[pageIndex];
            labelPage.Text = (pageIndex + 1) + " / " + pages.Length;
            buttonPrevious.Enabled = pageIndex > 0;
            buttonNext.Enabled = pageIndex < pages.Length - 1;
            Zoom();
        }

        private void Zoom()
        {
            // Zoom can also run from a panel resize before any page is shown.
            if (picturePage.Image == null) return;
            Size image = picturePage.Image.Size;
            Size area = panelPage.ClientSize;
            float scale;
            switch (comboZoom.SelectedIndex)
            {
                case 0:
                    // Takes the smaller of the width and height ratios, leaving a 20 px margin.
                    // For a panel of 880x940 and an image of 850x1100, min(860/850, 920/1100) =
                    // 0.836, so the picture becomes 710x920.
                    scale = Math.Min((area.Width - 20f) / image.Width, (area.Height - 20f) / image.Height);
                    break;
                case 1:
                    // The vertical scroll bar's width is subtracted because a page scaled to full
                    // width is usually taller than the panel and then shows one.
                    scale = (area.Width - 20f - SystemInformation.VerticalScrollBarWidth) / image.Width;
                    break;
                default:
                    scale = 1f;
                    break;
            }
            // The lower limit keeps the size positive when the panel is smaller than the 20 px
            // margin.
            scale = Math.Max(0.1f, scale);
            picturePage.SizeMode = PictureBoxSizeMode.Zoom;
            picturePage.Size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
            // Centres the page horizontally with at least 10 px on the left. AutoScrollPosition is
            // added because child locations in an auto-scrolling panel are relative to the visible
            // area.
            picturePage.Location = new Point(Math.Max(10, (area.Width - picturePage.Width) / 2) + panelPage.AutoScrollPosition.X, 10 + panelPage.AutoScrollPosition.Y);
        }

        /// <summary>Asks for the printer and prints the document there.</summary>
        private void PrintOut()
        {
            try
            {
                // Cancelling returns early, but the finally block still runs.
                using (var dialog = new PrintDialog { Document = Document, UseEXDialog = true })
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;
                }
                // 提出用 is always set; 白黒 and 控用 are added according to the toggle buttons.
                Document.TargetFlags = DrawClass.提出用 | (buttonMonochrome.Checked ? DrawClass.白黒 : 0) | (buttonHikae.Checked ? DrawClass.控用 : 0);
                Document.PrintOffset = PrintPosition.GetOffset(ID);
                // StandardPrintController prints without the status dialog that the default
                // PrintDocument controller shows.
                Document.PrintController = new StandardPrintController();
                Document.Print();
            }
            catch (Exception ex)
            {
                // With no MessageMan, the exception goes on to the caller. Otherwise its details
                // are shown with message M64.
                if (MessageMan == null) throw;
                MessageMan.MessageShow("M64", new[] { new LambdaException("", ex).GetExceptionDetailString() });
            }
            finally
            {
                // Clears the flags after printing, cancelling or failing alike, so the document
                // does not keep them after this call.
                Document.TargetFlags = 0;
            }
        }
    }
}
