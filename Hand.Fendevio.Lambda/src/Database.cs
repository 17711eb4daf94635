namespace Hand.Fendevio.Lambda.Database
{
    /// <summary>The framework's database access; the program names it only in a using alias and calls nothing on it.</summary>
    public class DBA
    {
    }
}
