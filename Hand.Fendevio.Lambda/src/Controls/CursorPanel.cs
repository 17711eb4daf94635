/*
 * Paints nothing itself: each paint pass is handed to DrawCursor subscribers, with double-buffered
 * drawing done entirely during WM_PAINT to limit flicker.
 */
using System.Windows.Forms;


namespace Hand.Fendevio.Lambda.Controls
{
    public class CursorPanel
        : Control
    {
        public delegate void InvokeDrawCursor(object sender, PaintEventArgs e);
        public event InvokeDrawCursor DrawCursor;


        public CursorPanel()
        {
            base.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            // Copying to a local keeps the null check and the call on the same delegate, even if a
            // subscriber detaches in between.
            InvokeDrawCursor handler = DrawCursor;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
