namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// The kind of return, the value of X_SHINKOKUKBNkubunCD: K01000_T_1_1_14 + 1 for the four kinds of the basic
    /// information (1 確定申告, 2 中間申告, 3 修正確定申告, 4 修正中間申告) and 27 for the interim return by the prior
    /// period's actual. The names are the framework's, shared by its products.
    /// </summary>
    public enum ShinkokuKubunCD
    {
        中間_端数処理 = 1,
        Atsukai = 1,
        中間_切上げ = 2,
        確定 = 3,
        Shusei = 3,
        TyuukanAtsukai = 3,
        修正確定 = 4,
        Yoteishusei = 4,
        更正の請求書 = 5,
        二次相続開始届出書 = 6,
        Yotei = 27,
    }

    /// <summary>The same kinds under the framework's form codes: M014 is the interim return by the prior period's actual.</summary>
    public enum ShinkokuKbn
    {
        ShinkokuKbn_M014 = ShinkokuKubunCD.Yotei,
    }

    public static class LambdaMainProperty
    {
        public const string NameField = "X_NOZEISHANM";

        public static ShinkokuKubunCD ShinkokuKubun(int no)
        {
            return (ShinkokuKubunCD)no;
        }

        public static int ShinkokuKubunNo(ShinkokuKubunCD cd)
        {
            return (int)cd;
        }
    }
}
