/*
 * Tests whether a web service command can be serialized by writing it to memory with
 * DataContractSerializer; any exception counts as invalid.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace CommandPattern.Commands
{
    public static class WebServiceCommandExt
    {
        /// <summary>
        /// T must be a bool web service request and an ICommand, so queries cannot be passed.
        /// </summary>
        public static bool Validate<T> (this T val) where T : WebServiceRequest<bool>, ICommand
        {
            try
            {
                using (var ms = new MemoryStream())
                using (var sr = new StreamReader(ms))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                    
                    // A required member left null makes WriteObject throw, and the catch block
                    // then returns false.
                    serializer.WriteObject(ms, val);
                    ms.Position = 0;
                    
                    sr.ReadToEnd();
                    return true;
                }
            }
            catch(Exception ex)
            {
                string message = ex.Message;
                return false;
            }
        }
    }
}
