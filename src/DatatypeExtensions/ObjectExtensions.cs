/*
 * Copies an object's public property values onto a new TResult by matching property names,
 * converting values with Convert.ChangeType where the types differ. Any mismatch or error yields
 * null rather than a partly filled object.
 */
using System;
using System.Linq;
using System.Reflection;

namespace DatatypeExtensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Better-than-nothing attempt at converting one class type to another - works if they have identically named and
        /// typed properties.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="input">Object to convert</param>
        /// <returns>Converted object</returns>
        public static TResult TryParseAs<TResult>(this object input) where TResult : class, new()
        {
            var result = new TResult();
            var resType = typeof(TResult);
            try
            {
                // A null input throws here and is caught, giving null.
                var inputProps = input.GetType().GetProperties().ToList();
                var resultProps = resType.GetProperties().ToList();

                // The counts include every public property, static and read-only ones too; e.g. 3
                // input properties against 4 result properties returns null before anything is
                // copied.
                if (inputProps.Count != resultProps.Count)
                    return default(TResult);

                foreach (var propInfo in inputProps)
                {
                    var value = propInfo.GetValue(input, null);
                    var resProp = resType.GetProperty(propInfo.Name, BindingFlags.Public | BindingFlags.Instance);
                    if (resProp != null && resProp.CanWrite)
                    {
                        // Equal types are assigned as they are; otherwise an int 5 into a string
                        // property becomes "5", while a null value into a value-type property
                        // throws and the catch returns null.
                        resProp.SetValue(result, resProp.PropertyType == propInfo.PropertyType ? value : Convert.ChangeType(value, resProp.PropertyType), null);
                    }
                    else
                    {
                        return default(TResult);
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                Console.WriteLine("Failed to convert object to type {0}: {1}",
                    resType.ToString(),
                    e.Message);
                return default(TResult);
            }
        }
    
    }
}
