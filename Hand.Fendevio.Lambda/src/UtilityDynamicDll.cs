using System.Reflection;

namespace Hand.Fendevio.Lambda
{
    /// <summary>Properties of an object of a library loaded at run time, by name.</summary>
    public static class UtilityDynamicDll
    {
        private const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static object GetProperty(object instance, string name)
        {
            return instance.GetType().GetProperty(name, Flags).GetValue(instance, null);
        }

        public static void SetProperty(object instance, string name, object value)
        {
            instance.GetType().GetProperty(name, Flags).SetValue(instance, value, null);
        }
    }
}
