using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    public static partial class Utility
    {
        /// <summary>Sets the form's minimum size, no larger than the screen's working area.</summary>
        public static void FormMinimumSizeChange(Form form, Size size)
        {
            form.MinimumSize = FitScreen(form, size);
        }

        /// <summary>Sets the form's size, no larger than the screen's working area.</summary>
        public static void FormSizeChange(Form form, Size size)
        {
            form.Size = FitScreen(form, size);
        }

        private static Size FitScreen(Form form, Size size)
        {
            Rectangle area = Screen.FromControl(form).WorkingArea;
            return new Size(System.Math.Min(size.Width, area.Width), System.Math.Min(size.Height, area.Height));
        }
    }
}
