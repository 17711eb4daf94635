namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// The state of a field, which decides how a screen shows it and how it prints. Each calculation file names
    /// the states in its own words; the names of one state share its value:
    /// 0 an ordinary field (an input cell is editable); 1 shown, locked; 2 not shown, not printed;
    /// 3 a value the user typed over a calculated one, or a formula cell made an entry cell (InputItem), which
    /// the calculations keep (only SS writes it while the data set recalculates); 4 a calculated value the
    /// user may overwrite (typing into it turns it into 3); 5 as 0, a zero shows blank; 6 as 1, a zero shows blank.
    /// </summary>
    public enum FieldAttribute : byte
    {
        Normal = 0, NONE = 0, Input = 0, 入力 = 0, On = 0, ReadAndWrite = 0, NoBolder = 0, INPUTABLE = 0, N = 0,
        NotNull = 0, Dynamic = 0,

        ReadOnly = 1, ReadOnlyEx = 1, 黄 = 1, Shokai = 1, NOMAL = 1, C = 1, クリア = 1, NotEntered = 1, Off = 1,
        Protected = 1, NoInput = 1, Disable = 1, ForceProtect = 1, Adoption = 1, G_NOHKIN = 1, M = 1, CALC = 1,

        Hidden = 2, HIDDEN = 2, X2 = 2, O = 2, Optional = 2,

        UpdatedByUser = 3, 入力修正対象 = 3, Overwritten = 3, 赤 = 3, Nyuryoku = 3, PAYMENT = 3, Msg = 3,
        InputMust = 3, Modify = 3, Locked = 3, REMARKS = 3, X1 = 3, T = 3, InputItem = 3,

        UpdatedByCalc = 4, Readonly = 4, 読取 = 4, Derived = 4, Force = 4, 保護 = 4, Const = 4, Fusagari = 4,
        DISABLED = 4, Disabled = 4, Special = 4, Leave = 4, Protect = 4, InputNormal = 4,

        ZeroBlank = 5, P = 5,

        ZeroBlankReadOnly = 6,
    }
}
