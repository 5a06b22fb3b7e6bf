/*
 * Converts values to and from strings through DatatypeSerializer and translates its failures.
 * Flatten turns a serializer failure into an ArgumentException that names the value and its
 * expected type. Extract returns the type's default on a serializer failure and rethrows any other
 * failure as an ApplicationException that carries only the message. The static wrappers build a
 * fresh instance on each call because the class holds no state.
 */
using ManagerUI.Common;
using System;
using DatatypeExtensions;
using System.Xml.Serialization;

namespace ManagerUI.DomainLayer
{
    public class HandlerRequestHelper : IHandlerRequestHelper
    {
        //*** Default deserializer for * encoded query strings
        public static TOutput ExtractStatic<TOutput>(string input, bool use_xml_serializer = false) 
        { 
            return new HandlerRequestHelper().Extract<TOutput>(input, use_xml_serializer);
        }

        //*** Default serializer for DataContractes
        public static String FlattenStatic<TArgument>(TArgument arg) 
        { 
            return new HandlerRequestHelper().Flatten<TArgument>(arg);
        }
            
        public string Flatten<TRequest>(TRequest request)
        {
            try
            {
                return DatatypeSerializer.Serialize<TRequest>(request);
            }
            catch (DatatypeSerializerException e)
            {
                // The serializer exception is not attached; only its message text survives inside
                // the new message.
                throw new ArgumentException(string.Format("Unexpected argument: {0}.\nExpected type: {1}, Inner Message: {2}", request, typeof(TRequest), e.Message));
            }            
        }

        public TResult Extract<TResult>(string input, bool use_xml_serializer = false)
        {
            try
            {
                return DatatypeSerializer.Deserialize<TResult>(input, use_xml_serializer);

            }
            catch (DatatypeSerializerException e)
            {
                string err_msg = e.GetInnermostException().Message;

                // Callers get null for reference types and zero values for value types, so a
                // failed parse cannot be told apart from a genuine default value.
                return default(TResult);
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message);
            }
        }
    }
}
