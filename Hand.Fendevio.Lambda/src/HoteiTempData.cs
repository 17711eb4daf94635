using System.Collections.Generic;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// Checks of the legal-records product (法定調書): whether the data set holds data of a total, wage or dividend
    /// form of the given kubun (1, 2, 3). Reached only from FendevioShared's branch of that product.
    /// </summary>
    public static class HoteiTempData
    {
        public static bool Gokei_Check(string kubun, DataManager dm)
        {
            return dm.IsExistHashData("DGHOTEI" + kubun, new Dictionary<string, string>());
        }

        public static bool Hikju_Check(string kubun, DataManager dm)
        {
            return dm.IsExistHashData("DGHKYJU" + kubun, new Dictionary<string, string>());
        }

        public static bool Haito_Check(string kubun, DataManager dm)
        {
            return dm.IsExistHashData("DGHAITO" + kubun, new Dictionary<string, string>());
        }
    }
}
