using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>A document of draw classes: the pages of each, one after the other.</summary>
    public class HandDocument : PrintDocument
    {
        private const float PrintDpi = 300f;
        private int printedPages;

        public List<DrawClass> DrawClassList { get; } = new List<DrawClass>();

        /// <summary>CustomPaperSize prints on paper of the layouts' size (A4) whatever the printer's default.</summary>
        public PrintMode PrintMode { get; set; }

        /// <summary>The copy printed, given to every draw class (DrawClass.提出用, 控用, 白黒, OCR).</summary>
        public int TargetFlags { get; set; }

        /// <summary>The position correction on paper, in millimetres (PrintPosition).</summary>
        public PointF PrintOffset { get; set; }

        public int PageCount
        {
            get { return DrawClassList.Sum(d => Math.Max(0, d.MaxPageNo)); }
        }

        /// <summary>Draws page pageIndex (from 0) of the document; the graphics' origin (in pixels) is the paper's top left.</summary>
        public void DrawPage(Graphics g, int pageIndex)
        {
            foreach (DrawClass drawClass in DrawClassList)
            {
                if (pageIndex < drawClass.MaxPageNo)
                {
                    drawClass.TargetFlags = TargetFlags;
                    drawClass.CurPageNo = pageIndex + 1;
                    drawClass.Draw(g);
                    return;
                }
                pageIndex -= Math.Max(0, drawClass.MaxPageNo);
            }
        }

        /// <summary>Every page as an image of the paper at the resolution given; needs no printer.</summary>
        public Bitmap[] RenderPages(float dpi)
        {
            var pages = new Bitmap[PageCount];
            for (int i = 0; i < pages.Length; i++)
            {
                pages[i] = RenderPage(i, dpi);
            }
            return pages;
        }

        private Bitmap RenderPage(int pageIndex, float dpi)
        {
            var page = new Bitmap((int)(PrintLayout.PaperWidth / 25.4f * dpi), (int)(PrintLayout.PaperHeight / 25.4f * dpi));
            page.SetResolution(dpi, dpi);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                DrawPage(g, pageIndex);
            }
            return page;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            printedPages = 0;
            if (PrintMode == PrintMode.CustomPaperSize)
            {
                DefaultPageSettings.PaperSize = new PaperSize("A4", (int)Math.Round(PrintLayout.PaperWidth / 0.254f), (int)Math.Round(PrintLayout.PaperHeight / 0.254f));
                DefaultPageSettings.Landscape = false;
            }
            base.OnBeginPrint(e);
        }

        /// <summary>
        /// Prints the next page as an image of 300 dpi laid over the paper: Mono's printer graphics lose text that is
        /// scaled or laid out in a box, images they draw in place.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            using (Bitmap page = RenderPage(printedPages++, PrintDpi))
            {
                Graphics g = e.Graphics;
                g.PageUnit = GraphicsUnit.Display;
                g.DrawImage(page, new RectangleF(PrintOffset.X / 0.254f - e.PageSettings.HardMarginX, PrintOffset.Y / 0.254f - e.PageSettings.HardMarginY, PrintLayout.PaperWidth / 0.254f, PrintLayout.PaperHeight / 0.254f));
            }
            e.HasMorePages = printedPages < PageCount;
        }
    }
}
