// Stand-in for the Infragistics control suite: Infragistics.Win (Appearance, FontData and the shared enums),
// written on plain WinForms with only the members the program calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    public enum GradientStyle
    {
        Default,
        None,
        ForwardDiagonal,
        ReflectiveSharp,
        VerticalBump
    }

    public enum ToolTipImage
    {
        Default
    }

    public enum UIElementBorderStyle
    {
        Default,
        None,
        Solid
    }

    public enum UIElementButtonStyle
    {
        Default,
        FlatBorderless
    }

    public enum AutoCompleteMode
    {
        Default,
        None
    }

    /// <summary>Font settings of an appearance: bold and size, applied over the control's own font.</summary>
    public class FontData
    {
        private string boldAsString = "Default";
        private float sizeInPoints;

        internal event EventHandler Changed;

        public string BoldAsString
        {
            get { return boldAsString; }
            set { boldAsString = value ?? "Default"; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public float SizeInPoints
        {
            get { return sizeInPoints; }
            set { sizeInPoints = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        internal bool IsSet
        {
            get { return sizeInPoints > 0 || IsBold(boldAsString) || IsNotBold(boldAsString); }
        }

        /// <summary>Returns a new font when this data changes the given one, otherwise null.</summary>
        internal Font CreateFont(Font font)
        {
            if (font == null || !IsSet)
            {
                return null;
            }
            FontStyle style = font.Style;
            if (IsBold(boldAsString))
            {
                style |= FontStyle.Bold;
            }
            else if (IsNotBold(boldAsString))
            {
                style &= ~FontStyle.Bold;
            }
            float size = sizeInPoints > 0 ? sizeInPoints : font.SizeInPoints;
            return new Font(font.FontFamily, size, style, GraphicsUnit.Point, font.GdiCharSet);
        }

        private static bool IsBold(string s)
        {
            return string.Equals(s, "True", StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsNotBold(string s)
        {
            return string.Equals(s, "False", StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>Colours, gradient, font and text alignment of a part of a control.</summary>
    public class Appearance
    {
        private Color backColor = Color.Empty;
        private Color backColor2 = Color.Empty;
        private Color foreColor = Color.Empty;
        private GradientStyle backGradientStyle = GradientStyle.Default;
        private string textHAlign = "Default";
        private string textVAlign = "Default";
        private readonly FontData fontData = new FontData();

        public Appearance()
        {
            fontData.Changed += (s, e) => OnChanged();
        }

        /// <summary>Raised when any setting changes, so the control showing it can repaint.</summary>
        internal event EventHandler Changed;

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        public Color BackColor2
        {
            get { return backColor2; }
            set { backColor2 = value; OnChanged(); }
        }

        public GradientStyle BackGradientStyle
        {
            get { return backGradientStyle; }
            set { backGradientStyle = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        public FontData FontData
        {
            get { return fontData; }
        }

        public string TextHAlignAsString
        {
            get { return textHAlign; }
            set { textHAlign = value ?? "Default"; OnChanged(); }
        }

        public string TextVAlignAsString
        {
            get { return textVAlign; }
            set { textVAlign = value ?? "Default"; OnChanged(); }
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Fills the rectangle with the appearance's back colour or gradient; fallback when it has none.</summary>
        internal static void Fill(Appearance a, Graphics g, Rectangle r, Color fallback)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            Color c1 = a != null && !a.backColor.IsEmpty ? a.backColor : fallback;
            if (c1.IsEmpty)
            {
                return;
            }
            Color c2 = a != null ? a.backColor2 : Color.Empty;
            if (c2.IsEmpty || a.backGradientStyle == GradientStyle.None || a.backGradientStyle == GradientStyle.Default)
            {
                using (SolidBrush brush = new SolidBrush(c1))
                {
                    g.FillRectangle(brush, r);
                }
                return;
            }
            LinearGradientMode mode = a.backGradientStyle == GradientStyle.ForwardDiagonal
                ? LinearGradientMode.ForwardDiagonal : LinearGradientMode.Vertical;
            using (LinearGradientBrush brush = new LinearGradientBrush(r, c1, c2, mode))
            {
                if (a.backGradientStyle == GradientStyle.VerticalBump)
                {
                    brush.SetBlendTriangularShape(0.5f);
                }
                else if (a.backGradientStyle == GradientStyle.ReflectiveSharp)
                {
                    Blend blend = new Blend(4);
                    blend.Positions = new float[] { 0f, 0.5f, 0.5f, 1f };
                    blend.Factors = new float[] { 0f, 0.4f, 1f, 0.7f };
                    brush.Blend = blend;
                }
                g.FillRectangle(brush, r);
            }
        }

        /// <summary>Draws text with the appearance's fore colour, font and alignment.</summary>
        internal static void DrawText(Appearance a, Graphics g, string text, Font font, Rectangle r, Color fore, TextFormatFlags flags)
        {
            if (string.IsNullOrEmpty(text) || font == null)
            {
                return;
            }
            if (a != null)
            {
                if (!a.foreColor.IsEmpty)
                {
                    fore = a.foreColor;
                }
                flags = a.GetTextFlags(flags);
            }
            Font own = a != null ? a.fontData.CreateFont(font) : null;
            TextRenderer.DrawText(g, text, own ?? font, r, fore, flags);
            own?.Dispose();
        }

        /// <summary>Returns a new font for this appearance, or null when it keeps the given font.</summary>
        internal Font CreateFont(Font font)
        {
            return fontData.CreateFont(font);
        }

        internal TextFormatFlags GetTextFlags(TextFormatFlags flags)
        {
            switch ((textHAlign ?? "").ToLowerInvariant())
            {
                case "left":
                    flags &= ~(TextFormatFlags.HorizontalCenter | TextFormatFlags.Right);
                    break;
                case "center":
                    flags = (flags & ~TextFormatFlags.Right) | TextFormatFlags.HorizontalCenter;
                    break;
                case "right":
                    flags = (flags & ~TextFormatFlags.HorizontalCenter) | TextFormatFlags.Right;
                    break;
            }
            switch ((textVAlign ?? "").ToLowerInvariant())
            {
                case "top":
                    flags &= ~(TextFormatFlags.VerticalCenter | TextFormatFlags.Bottom);
                    break;
                case "middle":
                    flags = (flags & ~TextFormatFlags.Bottom) | TextFormatFlags.VerticalCenter;
                    break;
                case "bottom":
                    flags = (flags & ~TextFormatFlags.VerticalCenter) | TextFormatFlags.Bottom;
                    break;
            }
            return flags;
        }

        /// <summary>The alignment for a grid cell or header; current when the appearance sets none.</summary>
        internal DataGridViewContentAlignment GetAlignment(DataGridViewContentAlignment current)
        {
            string h = (textHAlign ?? "").ToLowerInvariant();
            string v = (textVAlign ?? "").ToLowerInvariant();
            if (h != "left" && h != "center" && h != "right" && v != "top" && v != "middle" && v != "bottom")
            {
                return current;
            }
            int row = v == "top" ? 0 : v == "bottom" ? 2 : 1;
            int col = h == "center" ? 1 : h == "right" ? 2 : 0;
            DataGridViewContentAlignment[] all =
            {
                DataGridViewContentAlignment.TopLeft, DataGridViewContentAlignment.TopCenter, DataGridViewContentAlignment.TopRight,
                DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleRight,
                DataGridViewContentAlignment.BottomLeft, DataGridViewContentAlignment.BottomCenter, DataGridViewContentAlignment.BottomRight
            };
            return all[row * 3 + col];
        }
    }
}
