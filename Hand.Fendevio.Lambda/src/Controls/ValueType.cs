namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>What a cell holds, which decides how it shows its value and takes what is typed.</summary>
    public enum ValueType
    {
        /// <summary>The value as typed; a number shows with grouping commas (typed commas are taken out).</summary>
        標準,

        /// <summary>Digits kept as text, leading zeros included.</summary>
        文字列数値_Ｌ,

        /// <summary>Text, digits included, shown as it is.</summary>
        算用数字_Ｌ,
    }
}
