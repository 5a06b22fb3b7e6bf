using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ManagerUI.Common
{
    public static class ReflectionExt
    {
        /// <summary>
        /// Public instance properties of the type; for an interface, those of the interfaces it
        /// extends too.
        /// </summary>
        public static PropertyInfo[] GetPublicProperties(this System.Type type)
        {
            var flags = BindingFlags.Public | BindingFlags.Instance;
            if (!type.IsInterface)
            {
                return type.GetProperties(flags);
            }

            var properties = new List<PropertyInfo>(type.GetProperties(flags));
            foreach (var parent in type.GetInterfaces())
            {
                properties.AddRange(parent.GetProperties(flags));
            }
            return properties.ToArray();
        }

        /// <summary>
        /// Copies every readable and writable property of T (also those with a protected setter)
        /// from source into target and returns target.
        /// </summary>
        public static T Clone<T>(this T target, T source)
        {
            foreach (var prop in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                prop.SetValue(target, prop.GetValue(source, null), null);
            }
            return target;
        }
    }
}
