using System;
using System.Drawing;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>Facts about the screen the controls are laid out for.</summary>
    public class ControlsManager
    {
        private static ControlsManager instance;

        private ControlsManager()
        {
            DPI = 96f;
            try
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    DPI = g.DpiX;
                }
            }
            catch (Exception)
            {
                // Without a display the controls are laid out at 96 dpi.
            }
        }

        /// <summary>The screen's resolution in dots per inch (96 at 100 %).</summary>
        public float DPI { get; }

        public static ControlsManager GetInstance()
        {
            return instance ?? (instance = new ControlsManager());
        }
    }
}
