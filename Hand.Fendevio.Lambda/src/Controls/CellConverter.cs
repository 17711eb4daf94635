/*
 * Turns the text of a cell in a screen's resources into a Cell or FixedCell. Both converters split
 * the text on ';' with the shared Split and read the leading parts by position: text or field
 * name, location, size, and for a Cell its kind. The remaining parts are options applied in order,
 * so a repeated option's last value wins. Too few parts, a bad pair, or an unknown kind or option
 * throws FormatException, and int.Parse and Enum.Parse errors pass through as their own
 * exceptions. A non-string value goes to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>
    /// Reads a Cell from its text in a screen's .resx: "FieldName; x,y; w,h; kind[; option]...", the place and size in
    /// grid units, kind input (typed by the user), calc (a result only) or calc-input (a result the user may type
    /// over); options type=ValueType, max=MaxInt, ime=ImeMode, align=ContentAlignment, commaoff, stringnum, halfnum,
    /// control=the name of the screen's control that shows the field, items=value|value|... (Cell.Items).
    /// </summary>
    public class CellConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            // Anything that is not a string falls to the base converter, which cannot convert it.
            if (text == null) return base.ConvertFrom(context, culture, value);
            // For example, "M00381_D_1_C5; 3,0; 4,1; calc-input; max=8; halfnum" gives Location
            // (3,0) and Size (4,1), sets IsCalc with IsInput left true, then sets MaxInt 8 and
            // HalfNum.
            string[] parts = Split(text, 4);
            var cell = new Cell { FieldName = parts[0], Location = ToPoint(parts[1]), Size = ToSize(parts[2]) };
            switch (parts[3])
            {
                case "input":
                    // Input keeps the Cell defaults: IsInput true, IsCalc false.
                    break;
                case "calc":
                    cell.IsInput = false;
                    cell.IsCalc = true;
                    break;
                case "calc-input":
                    cell.IsCalc = true;
                    break;
                default:
                    throw new FormatException("Cell kind: " + parts[3]);
            }
            for (int i = 4; i < parts.Length; i++)
            {
                string option = parts[i];
                int at = option.IndexOf('=');
                string name = at < 0 ? option : option.Substring(0, at);
                // Only the first '=' splits, so "items=a=b|c" keeps "a=b" as a value. An option
                // written without '=' gets a null setting, so "max" alone makes int.Parse throw
                // ArgumentNullException.
                string setting = at < 0 ? null : option.Substring(at + 1);
                switch (name)
                {
                    case "type":
                        // Enum.Parse matches member names case-sensitively.
                        cell.ValueType = (ValueType)Enum.Parse(typeof(ValueType), setting);
                        break;
                    case "max":
                        cell.MaxInt = int.Parse(setting, CultureInfo.InvariantCulture);
                        break;
                    case "ime":
                        cell.ImeMode = (ImeMode)Enum.Parse(typeof(ImeMode), setting);
                        break;
                    case "align":
                        cell.Alignment = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), setting);
                        break;
                    case "commaoff":
                        cell.CommaOff = true;
                        break;
                    case "stringnum":
                        cell.StringNum = true;
                        break;
                    case "halfnum":
                        cell.HalfNum = true;
                        break;
                    case "control":
                        cell.ControlName = setting;
                        break;
                    case "items":
                        // Items are not trimmed one by one, and empty entries stay, so "items=|1"
                        // gives "" and "1".
                        cell.Items = setting.Split('|');
                        break;
                    default:
                        throw new FormatException("Cell option: " + option);
                }
            }
            return cell;
        }

        /// <summary>The ';'-separated parts, trimmed; at least count of them.</summary>
        internal static string[] Split(string text, int count)
        {
            // Empty parts are kept. A trailing ';' adds an empty option, which both converters
            // reject with FormatException.
            string[] parts = text.Split(';');
            // The count is checked on the raw split, so "a;b;c" fails for a Cell (4 needed) but
            // passes for a FixedCell (3 needed).
            if (parts.Length < count) throw new FormatException("Too few parts: " + text);
            for (int i = 0; i < parts.Length; i++) parts[i] = parts[i].Trim();
            return parts;
        }

        internal static Point ToPoint(string text)
        {
            int[] pair = ToPair(text);
            return new Point(pair[0], pair[1]);
        }

        internal static Size ToSize(string text)
        {
            int[] pair = ToPair(text);
            return new Size(pair[0], pair[1]);
        }

        private static int[] ToPair(string text)
        {
            string[] pair = text.Split(',');
            // "3,0" gives 3 and 0; "3" or "3,0,1" throws. Each half is trimmed and read with the
            // invariant culture.
            if (pair.Length != 2) throw new FormatException("Not a pair: " + text);
            return new[] { int.Parse(pair[0].Trim(), CultureInfo.InvariantCulture), int.Parse(pair[1].Trim(), CultureInfo.InvariantCulture) };
        }
    }

    /// <summary>Reads a FixedCell from its text in a screen's .resx: "Text; x,y; w,h[; align=ContentAlignment]", in grid units.</summary>
    public class FixedCellConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text == null) return base.ConvertFrom(context, culture, value);
            string[] parts = CellConverter.Split(text, 3);
            var cell = new FixedCell { Text = parts[0], Location = CellConverter.ToPoint(parts[1]), Size = CellConverter.ToSize(parts[2]) };
            for (int i = 3; i < parts.Length; i++)
            {
                // Align is the only option a FixedCell takes; its value starts after the six
                // characters of "align=".
                if (!parts[i].StartsWith("align=", StringComparison.Ordinal)) throw new FormatException("FixedCell option: " + parts[i]);
                cell.Alignment = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), parts[i].Substring(6));
            }
            return cell;
        }
    }
}
