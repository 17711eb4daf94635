namespace Hand.Fendevio.Lambda
{
    /// <summary>PLACEHOLDER mapping, refined below.</summary>
    public enum FieldAttribute : byte
    {
        Normal = 0, NONE = 0, NOMAL = 0, Input = 0, INPUTABLE = 0, InputItem = 0, InputNormal = 0, 入力 = 0, NoBolder = 0, ReadAndWrite = 0, Optional = 0, InputMust = 0, NotNull = 0, On = 0, Off = 0, Dynamic = 0, Adoption = 0, N = 0, O = 0, M = 0, Nyuryoku = 0, Special = 0,
        ReadOnly = 1, Readonly = 1, ReadOnlyEx = 1, Protected = 1, Protect = 1, ForceProtect = 1, Locked = 1, 保護 = 1, 読取 = 1, Disabled = 1, Disable = 1, DISABLED = 1, NoInput = 1, Const = 1, CALC = 1, Fusagari = 1, Shokai = 1, Force = 1, Derived = 1, Leave = 1, G_NOHKIN = 1, P = 1, X2 = 1, C = 1,
        Hidden = 2, HIDDEN = 2,
        UpdatedByUser = 3, 赤 = 3, Overwritten = 3, Modify = 3, 入力修正対象 = 3, Msg = 3, T = 3, X1 = 3, REMARKS = 3, PAYMENT = 3,
        UpdatedByCalc = 4, 黄 = 4, NotEntered = 4, クリア = 4,
        ZeroBlank = 5, ZeroBlankReadOnly = 6,
    }
}
