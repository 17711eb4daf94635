namespace Hand.Fendevio.Lambda
{
    /// <summary>The check digit of a corporate number (13 digits, the first is the check digit) or of an individual number (12 digits, the last).</summary>
    public class CheckDigit
    {
        public enum CheckNumResult
        {
            OK,
            NotNumber,
            Length,
            Mismatch,
        }

        /// <summary>Checks number as a corporate number (isHojin) or an individual number; pos is the first character that is no digit.</summary>
        public static CheckNumResult CheckNumber(string number, bool isHojin, ref int pos)
        {
            for (pos = 0; pos < number.Length; pos++)
            {
                if (number[pos] < '0' || number[pos] > '9') return CheckNumResult.NotNumber;
            }
            if (number.Length != (isHojin ? 13 : 12)) return CheckNumResult.Length;
            int sum = 0;
            if (isHojin)
            {
                // Digits 2-13 from the lowest: weight 1 for odd places, 2 for even; check = 9 - sum mod 9.
                for (int n = 1; n <= 12; n++)
                {
                    sum += (number[13 - n] - '0') * (n % 2 == 1 ? 1 : 2);
                }
                return number[0] - '0' == 9 - sum % 9 ? CheckNumResult.OK : CheckNumResult.Mismatch;
            }
            // Digits 1-11 from the lowest: weight n + 1 up to 6, n - 5 above; check = 11 - sum mod 11, 0 when that is 10 or 11.
            for (int n = 1; n <= 11; n++)
            {
                sum += (number[11 - n] - '0') * (n <= 6 ? n + 1 : n - 5);
            }
            int check = sum % 11 <= 1 ? 0 : 11 - sum % 11;
            return number[11] - '0' == check ? CheckNumResult.OK : CheckNumResult.Mismatch;
        }
    }
}
