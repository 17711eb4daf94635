using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Hand.Fendevio.Lambda
{
    public static partial class Utility
    {
        private static FileStream executionLock;

        [DllImport("libc", SetLastError = true)]
        private static extern int flock(int fd, int operation);

        /// <summary>
        /// Whether the program already runs: the first instance holds a lock on a file named after the product
        /// until it exits (flock where libc has it, an unshared open file elsewhere).
        /// </summary>
        public static bool IsDuplexExecution(string productName)
        {
            if (executionLock != null) return false;
            string path = Path.Combine(Path.GetTempPath(), productName.Replace(' ', '_') + ".lock");
            try
            {
                var stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                try
                {
                    const int LOCK_EX = 2, LOCK_NB = 4;
                    if (flock(stream.SafeFileHandle.DangerousGetHandle().ToInt32(), LOCK_EX | LOCK_NB) != 0)
                    {
                        stream.Dispose();
                        return true;
                    }
                }
                catch (DllNotFoundException)
                {
                    stream.Dispose();
                    stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                }
                executionLock = stream;
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }
    }
}
