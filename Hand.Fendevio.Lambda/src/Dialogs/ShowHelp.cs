using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>Opens the program's manual (the PDF named by Program.HELP_FILENAME, next to the program) in the system's PDF viewer.</summary>
    public static class ShowHelp
    {
        // Viewers that can open a file at a page, and their arguments ({0} file, {1} page).
        private static readonly string[][] Viewers =
        {
            new[] { "evince", "--page-index={1} \"{0}\"" },
            new[] { "atril", "--page-index={1} \"{0}\"" },
            new[] { "okular", "-p {1} \"{0}\"" },
            new[] { "zathura", "-P {1} \"{0}\"" },
            new[] { "qpdfview", "\"{0}#{1}\"" },
            new[] { "mupdf", "\"{0}\" {1}" },
            new[] { "xpdf", "\"{0}\" {1}" },
        };

        /// <summary>The manual's file.</summary>
        public static string FilePath
        {
            get
            {
                string name = ProgramInfo.Get("HELP_FILENAME");
                if (name == null)
                {
                    System.Reflection.Assembly program = ProgramInfo.ProgramAssembly();
                    name = (program == null ? "Help" : program.GetName().Name) + ".pdf";
                }
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            }
        }

        /// <summary>Opens the manual at the page (1 is the first page; 0 opens it at its start).</summary>
        public static void ShowPDFHelp(int page)
        {
            string path = FilePath;
            try
            {
                if (!File.Exists(path)) throw new FileNotFoundException(path);
                Process.Start(Command(path, page));
            }
            catch (Exception e) when (e is FileNotFoundException || e is Win32Exception || e is InvalidOperationException)
            {
                MessageManager.SimpleMessageShow("ヘルプ", "ヘルプを開けませんでした。", e.Message);
            }
        }

        /// <summary>How the manual is opened at the page: a viewer found on PATH with its page argument, else the system's opener.</summary>
        public static ProcessStartInfo Command(string path, int page)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix && Environment.OSVersion.Platform != PlatformID.MacOSX)
            {
                return new ProcessStartInfo(path) { UseShellExecute = true };
            }
            foreach (string[] viewer in Viewers)
            {
                string program = FindOnPath(viewer[0]);
                if (program == null) continue;
                string arguments = page > 0 ? string.Format(CultureInfo.InvariantCulture, viewer[1], path, page) : "\"" + path + "\"";
                return new ProcessStartInfo(program, arguments) { UseShellExecute = false };
            }
            return new ProcessStartInfo(FindOnPath("xdg-open") ?? "xdg-open", "\"" + path + "\"") { UseShellExecute = false };
        }

        private static string FindOnPath(string program)
        {
            IEnumerable<string> folders = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator).Where(f => f.Length > 0);
            return folders.Select(f => Path.Combine(f, program)).FirstOrDefault(File.Exists);
        }
    }
}
