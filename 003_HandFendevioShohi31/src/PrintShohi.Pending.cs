namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// Stands in for PrintShohi.cs while it is out of the build (it needs FormMain): the name of the print data that
    /// the print classes read. Delete this file in the change that lets PrintShohi.cs join the build.
    /// </summary>
    class PrintShohi
    {
        public static string PRINTDATADLL = "ShohiPrn31.dll";
    }
}
