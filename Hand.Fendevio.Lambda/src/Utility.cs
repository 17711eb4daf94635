using System;
using System.Linq;

namespace Hand.Fendevio.Lambda
{
    public static partial class Utility
    {
        private static readonly string[][] Gengo =
        {
            new[] { "明治", "明", "M" },
            new[] { "大正", "大", "T" },
            new[] { "昭和", "昭", "S" },
            new[] { "平成", "平", "H" },
            new[] { "令和", "令", "R" },
        };

        private static decimal Unit(int digits)
        {
            // digits 0 = whole units, 3 = thousands, -2 = two decimal places.
            decimal unit = 1M;
            for (int i = 0; i < Math.Abs(digits); i++) unit *= 10M;
            return digits >= 0 ? unit : 1M / unit;
        }

        /// <summary>Cuts off below 10^digits, toward zero (digits 3: below 1,000 yen; -2: after 2 decimals).</summary>
        public static decimal RoundDown(decimal value, int digits)
        {
            decimal unit = Unit(digits);
            return decimal.Truncate(value / unit) * unit;
        }

        /// <summary>Raises to the next multiple of 10^digits, away from zero.</summary>
        public static decimal RoundUp(decimal value, int digits)
        {
            decimal unit = Unit(digits);
            decimal cut = decimal.Truncate(value / unit) * unit;
            return cut == value ? value : cut + Math.Sign(value) * unit;
        }

        /// <summary>Rounds half away from zero at 10^digits.</summary>
        public static decimal Round(decimal value, int digits)
        {
            decimal unit = Unit(digits);
            return Math.Round(value / unit, MidpointRounding.AwayFromZero) * unit;
        }

        public static decimal NegativeToZero(decimal value)
        {
            return value < 0M ? 0M : value;
        }

        /// <summary>a / b, or 0 when b is 0.</summary>
        public static decimal CalcDivision(decimal a, decimal b)
        {
            return b == 0M ? 0M : a / b;
        }

        public static decimal Biggest(decimal[] values)
        {
            return values.Length == 0 ? 0M : values.Max();
        }

        /// <summary>Era number of an era text (明治 1 … 平成 4, 令和 5; full, one-kanji or letter form), else 0.</summary>
        public static int GengoNo(string gengo)
        {
            string text = (gengo ?? "").Trim();
            for (int i = 0; i < Gengo.Length; i++)
            {
                if (Gengo[i].Contains(text)) return i + 1;
            }
            return 0;
        }

        /// <summary>The short era text that the data holds for an era number.</summary>
        public static string GengoShortString(int gengoNo)
        {
            return Enum.GetName(typeof(Hand.Fendevio.FendevioCommon2.CommonUtility.GengoShort), gengoNo) ?? "";
        }

        /// <summary>The full era name of a short era text (H → 平成).</summary>
        public static string GengoFromShort(string shortGengo)
        {
            int no = GengoNo(shortGengo);
            return no == 0 ? shortGengo : Gengo[no - 1][0];
        }

        /// <summary>Whether a calculation may write a detail-row cell: not when the user typed its value.</summary>
        public static bool DataFieldInputCheck(byte attribute)
        {
            return attribute != (byte)FieldAttribute.UpdatedByUser;
        }
    }
}
