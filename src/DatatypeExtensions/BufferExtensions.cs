using System.Collections.Generic;
using System.Linq;

namespace DatatypeExtensions
{
    /// <summary>
    /// Extensions for byte strings. Elements equal to the type's default value count as empty.
    /// </summary>
    public static class BufferExtensions
    {
        /// <summary>
        /// Checks for empty buffer, i.e all elements are zeroed.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static bool IsEmpty<T>(this T[] buffer)
        {
            // An empty array gives true, because All holds for an empty sequence. A null array
            // throws rather than counting as empty.
            return buffer.All(x => EqualityComparer<T>.Default.Equals(x, default(T)));
        }
        /// <summary>
        /// Checks, if single buffer element is empty with default null value.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static bool IsEmpty<T>(this T buffer)
        {
            // For reference types only null is empty. For numeric types zero is empty, so a real 0
            // value also counts as empty.
            return EqualityComparer<T>.Default.Equals(buffer, default(T));
        }
       
    }
}
