using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    public static class ShowHelp
    {
        /// <summary>Opens the manual (the program's name with .pdf, beside it) at the page with the system's viewer.</summary>
        public static void ShowPDFHelp(int page)
        {
            string file = Path.ChangeExtension(Application.ExecutablePath, ".pdf");
            if (!File.Exists(file)) return;
            Process.Start(new ProcessStartInfo(new System.Uri(file).AbsoluteUri + "#page=" + page) { UseShellExecute = true });
        }
    }
}
