using System;

namespace Hand.Fendevio.Lambda
{
    public static partial class Utility
    {
        private static readonly int[] GengoFirstYear = { 1868, 1912, 1926, 1989, 2019 };

        /// <summary>
        /// The date of an era date (era text, year of the era, month, day): false when it is no date; an empty date
        /// (no era and no year) is MinValue.
        /// </summary>
        public static bool WarekiCloudCheck(string gengo, int yy, int mm, int dd, out DateTime date)
        {
            date = DateTime.MinValue;
            int no = GengoNo(gengo);
            if (no == 0) return string.IsNullOrEmpty(gengo) && yy == 0 && mm == 0 && dd == 0;
            int year = GengoFirstYear[no - 1] + yy - 1;
            if (yy < 1 || mm < 1 || mm > 12 || dd < 1 || dd > DateTime.DaysInMonth(year, mm)) return false;
            date = new DateTime(year, mm, dd);
            return true;
        }
    }
}
