/*
 * Reads the program's four icons from .ico files embedded in the assembly under the Properties
 * resource prefix.
 */
using System.Drawing;

namespace Hand.Fendevio.Shohi31.Properties
{
    /// <summary>The program's icons: plain placeholders for the screens of each kind of form.</summary>
    internal static class Resources
    {
        internal static Icon Kihon
        {
            get { return Load("Kihon"); }
        }

        internal static Icon Shinkoku
        {
            get { return Load("Shinkoku"); }
        }

        internal static Icon Todokede
        {
            get { return Load("Todokede"); }
        }

        internal static Icon Denshi
        {
            get { return Load("Denshi"); }
        }

        /// <summary>
        /// Nothing is cached: every property get builds a new Icon from its own resource stream, so
        /// each caller gets a separate Icon object.
        /// </summary>
        private static Icon Load(string name)
        {
            return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("Hand.Fendevio.Shohi31.Properties." + name + ".ico"));
        }
    }
}
