/*
 * A plain exception type offering the three standard constructors and no members of its own.
 */
using System;

namespace DatatypeExtensions
{ 
	public class DatatypeSerializerException : Exception
	{
		public DatatypeSerializerException()
		{}
		
		public DatatypeSerializerException(string message) : base(message)
		{}
		
		public DatatypeSerializerException(string message, Exception innerException) : base(message, innerException)
		{}
	}
}
