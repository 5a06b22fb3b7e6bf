/*
 * Adds one IDbCommand parameter per public property of the object, named after it, with a null
 * value stored as DBNull.Value.
 */
using System.Reflection;
using System.Data;

namespace DatatypeExtensions
{
    public static class DbCommandExtensions
    {
        public static void AddInputParameters<T>(this IDbCommand cmd, T parameters)
            where T : class
        {

            // Reads the runtime type, so a subclass passed as T adds its own properties too.
            foreach (PropertyInfo property in parameters.GetType().GetProperties())
            {
                var value = property.GetValue(parameters, null);

                var parameter = cmd.CreateParameter();

                parameter.ParameterName = property.Name;

                parameter.Value = value != null ? value : System.DBNull.Value;

                cmd.Parameters.Add(parameter);
            }
        }
      
    }
}
