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
			set { this.ExceptionType = value == null ? null : Type.GetType(value); }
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
			return (Exception)Activator.CreateInstance(wng.ExceptionType, wng.Message);
		}
	}
}
