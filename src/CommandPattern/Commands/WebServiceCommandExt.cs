/*
 * Checks a web-service command by serializing it into memory with DataContractSerializer: true
 * means serialization finished, false means it threw. For example, an UnbindLicenceCommand with
 * DongleId 0 fails, because that required member has EmitDefaultValue false.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Commands
{
  public static class WebServiceCommandExt
  {
    public static bool Validate<T>(this T val)
      where T: WebServiceRequest<bool>, ICommand
    {
      try
      {
        using (var stream = new MemoryStream())
        {
          using (var reader = new StreamReader(stream))
          {
            var serializer = new DataContractSerializer(typeof(T));
            serializer.WriteObject(stream, val);
            stream.Position = 0;
            reader.ReadToEnd();

            return true;
          }
        }
      }
      catch (Exception ex)
      {
        var message = ex.Message;
        return false;
      }
    } // Validate
  } // WebServiceCommandExt
} // CommandPattern.Commands
