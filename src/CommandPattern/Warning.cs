/*
 * Serializable warning that holds a message and an exception type and can be turned back into an
 * exception. The type travels as its assembly-qualified name through a private data member,
 * because the Type property is not itself a data member.
 */
using System;
using System.Runtime.Serialization;

namespace CommandPattern
{
	[DataContract(Name = "CommandPattern.Warning")]
	public class Warning
	{
		[DataMember]
		public string Message { get; set; }

		public Type ExceptionType { get; set; }

		[DataMember(Name = "ExceptionType")]
		private string exceptionTypeName
		{
			get { return this.ExceptionType == null ? null : this.ExceptionType.AssemblyQualifiedName; }
			set
			{
				var type = value == null ? null : Type.GetType(value);
				// A name that does not resolve stays null, and a resolved type that is not an
				// Exception becomes ApplicationException.
				this.ExceptionType = type == null || typeof(Exception).IsAssignableFrom(type) ? type : typeof(ApplicationException);
			}
		}

		public Warning()
		{
			
		}

		public Warning(string msg)
		{
			this.ExceptionType = typeof(ApplicationException);
			this.Message = msg;
		}

		public Warning(Exception ex)
		{
			this.ExceptionType = ex.GetType();
			this.Message = ex.Message;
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
			// The type needs a constructor that takes one string, or Activator throws.
			return (Exception)Activator.CreateInstance(wng.ExceptionType, wng.Message);
		}
	}
}
