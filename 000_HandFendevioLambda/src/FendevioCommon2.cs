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
        /// <summary>Era numbers under their short names; H and 平成, R and 令和 are one value each.</summary>
        public enum GengoShort
        {
            M = 1,
            T = 2,
            S = 3,
            H = 4,
            R = 5,
            平成 = H,
            令和 = R,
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
