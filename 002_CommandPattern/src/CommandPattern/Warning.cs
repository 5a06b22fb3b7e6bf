/*
 * Carries a warning message and an exception type across a DataContract boundary and turns them
 * back into an exception. The type travels as its assembly-qualified name and is resolved again on
 * arrival; WarningExt.ToException then creates it with the message.
 */
using System;

namespace CommandPattern
{
    using System.Runtime.Serialization;

    [DataContract(Name = "CommandPattern.Warning")]
    public class Warning
    {
        [DataMember]
        public string Message { get; set; }		
        public Type ExceptionType { get; set; }

        [DataMember(Name = "ExceptionType")]
		private string exceptionTypeName
		{
			get
			{
                return ExceptionType == null ? null : ExceptionType.AssemblyQualifiedName;
			}
			set
			{
                // Type.GetType returns null for a name it can't resolve, which leaves
                // ExceptionType null; a resolved type that isn't an Exception is replaced by
                // ApplicationException.
                var type = value == null ? null : Type.GetType(value);
                ExceptionType = type == null || typeof(Exception).IsAssignableFrom(type) ? type : typeof(ApplicationException);
			}
		}

        public Warning() { } // for serialization needs
        public Warning(string msg)
        {
            ExceptionType = typeof(ApplicationException);
            Message = msg;
        }

        public Warning(Exception ex)
        {
            ExceptionType = ex.GetType();
            Message = ex.Message;
        }
    }

    public static class WarningExt
    {
        public static Exception ToException(this Warning wng)
        {
            if (wng.ExceptionType == null || !typeof(Exception).IsAssignableFrom(wng.ExceptionType))
            {
                return new ApplicationException(wng.Message);
            }
            // Needs a public constructor that takes one string; the message is passed as that
            // argument.
            return (Exception)Activator.CreateInstance(wng.ExceptionType, wng.Message);
        }
    }

    [DataContract(Name="CommandPattern.SendLicenceFileCommand")]
    public class SendLicenceFileCommand : Command
    {
    }

    [DataContract(Name="CommandPattern.RequestPublicKeyCommand")]
    public class RequestPublicKeyCommand : Command
    {
    }
}
