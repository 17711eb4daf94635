using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Hand.Fendevio.Lambda
{
    /// <summary>The constants of the program's Program class (PRODUCTNAME, VERSION, HELP_FILENAME, ...).</summary>
    public static class ProgramInfo
    {
        private static Type program;

        /// <summary>The value of the constant or static field, or null when the program has none.</summary>
        public static string Get(string name)
        {
            Type type = ProgramType();
            FieldInfo field = type == null ? null : type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            return field == null ? null : Convert.ToString(field.GetValue(null));
        }

        /// <summary>The assembly of the program: the entry assembly, or, when it is not one, the loaded one using this framework.</summary>
        public static Assembly ProgramAssembly()
        {
            Type type = ProgramType();
            return type != null ? type.Assembly : Assembly.GetEntryAssembly();
        }

        /// <summary>The loaded assemblies that use this framework (the program's), the entry assembly first.</summary>
        public static IEnumerable<Assembly> ProgramAssemblies()
        {
            string framework = typeof(ProgramInfo).Assembly.GetName().Name;
            Assembly entry = Assembly.GetEntryAssembly();
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(r => r.Name == framework))
                .OrderBy(a => a == entry ? 0 : 1)
                .ToList();
        }

        /// <summary>The public static method of the program's class typeName with that many parameters, or null.</summary>
        public static MethodInfo Method(string typeName, string name, int parameters)
        {
            foreach (Assembly assembly in ProgramAssemblies())
            {
                foreach (Type type in Types(assembly).Where(t => t.Name == typeName))
                {
                    MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
                    if (method != null) return method;
                }
            }
            return null;
        }

        /// <summary>The types of the assembly that could be loaded.</summary>
        public static Type[] Types(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }

        private static Type ProgramType()
        {
            if (program != null) return program;
            foreach (Assembly assembly in ProgramAssemblies())
            {
                Type found = Types(assembly).FirstOrDefault(t => t.Name == "Program" && t.GetField("VERSION", BindingFlags.Public | BindingFlags.Static) != null);
                if (found != null) return program = found;
            }
            return null;
        }
    }
}
