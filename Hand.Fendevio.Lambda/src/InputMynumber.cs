namespace Hand.Fendevio.Lambda
{
    /// <summary>The outcome of opening the number file before numbers are read: opened, no file, or stopped.</summary>
    public enum InputMynumber
    {
        TRUE,
        FALSE,
        CANCEL,
    }
}
