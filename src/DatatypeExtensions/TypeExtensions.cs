using System.Linq;
using System.Reflection;

namespace DatatypeExtensions
{
    public static class TypeExtensions
    {
        /// <summary>
        /// Gets the public instance properties of the type that have a setter.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static PropertyInfo[] GetSetProperties(this System.Type type)
        {
            // SetProperty does not filter GetProperties. The GetSetMethod filter drops read-only
            // properties and those whose setter is not public.
            return type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty)
                       .Where(prop => prop.GetSetMethod() != null).ToArray();
        }   
    }
}
