using System;

namespace Hand.Fendevio.FendevioCommon2
{
    /// <summary>The maker's products; Shohi and TAXES both name the consumption-tax product.</summary>
    public enum ProductType
    {
        ClearHand2011,
        CORP,
        TRUST,
        INCOME,
        TAXES,
        Shohi = TAXES,
        REEMPLOY,
        CONSTRUCTION,
        TAXATION,
    }

    public class CommonUtility
    {
        /// <summary>
        /// Era numbers under their short names; H, 平 and 平成, R, 令 and 令和 are one value each. The name of 4 and 5
        /// (Enum.GetName) is the one-kanji era the era cells hold, 平 and 令: Mono takes the names in declaration
        /// order, which is the order of the values here, and its binary search over these nine lands on the fifth
        /// for 4 and the seventh for 5. Keep the order and the count.
        /// </summary>
        public enum GengoShort
        {
            M = 1,
            T = 2,
            S = 3,
            H = 4,
            平 = 4,
            平成 = 4,
            令 = 5,
            R = 5,
            令和 = 5,
        }

        /// <summary>The edition text of a product's year (nendo "31" gives "31").</summary>
        public static string GetBanString(string nendo, ProductType product)
        {
            return nendo;
        }
    }

    public class LambdaException : Exception
    {
        public LambdaException(string message) : base(message)
        {
        }

        public LambdaException(string message, Exception inner) : base(string.IsNullOrEmpty(message) && inner != null ? inner.Message : message, inner)
        {
        }

        /// <summary>The message with every inner exception and the stack trace.</summary>
        public string GetExceptionDetailString()
        {
            return ToString();
        }
    }

    public class LambdaCancelException : Exception
    {
        public LambdaCancelException(string message) : base(message)
        {
        }
    }
}
