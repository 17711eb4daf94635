using System;
using System.IO;
using System.Reflection;
using System.Text;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck
{
    public static class SchemaUtility
    {
        /// <summary>The program ships its map as an embedded resource whose name ends so.</summary>
        public const string MapResourceSuffix = ".SchemaMap.tsv";

        /// <summary>
        /// The schema map of the running program, or null when it has none or the data set is of another
        /// edition (X_Ban set and not the map's edition).
        /// </summary>
        public static SchemaClass GetSchemaCheckClass(DataManager dm)
        {
            Stream stream = OpenMap();
            if (stream == null)
            {
                return null;
            }
            SchemaClass schema;
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                schema = SchemaClass.Load(reader);
            }
            string edition = dm["X_Ban"].S;
            return edition.Length == 0 || edition == schema.Edition ? schema : null;
        }

        private static Stream OpenMap()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            if (entry != null)
            {
                Stream stream = OpenMap(entry);
                if (stream != null)
                {
                    return stream;
                }
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic)
                {
                    continue;
                }
                Stream stream = OpenMap(assembly);
                if (stream != null)
                {
                    return stream;
                }
            }
            return null;
        }

        private static Stream OpenMap(Assembly assembly)
        {
            foreach (string name in assembly.GetManifestResourceNames())
            {
                if (name.EndsWith(MapResourceSuffix, StringComparison.Ordinal))
                {
                    return assembly.GetManifestResourceStream(name);
                }
            }
            return null;
        }
    }
}
