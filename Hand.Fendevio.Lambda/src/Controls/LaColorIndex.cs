namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>The colour in which a screen shows calculated cells.</summary>
    public enum LaColorIndex
    {
        Blue,
        Green,
        Black,
    }
}
