/*
 * Adds two serializer errors derived from DatatypeSerializerException: one names a type that could
 * not be resolved, the other signals an empty input buffer.
 */
using System;

namespace DatatypeExtensions
{
	public class UnableToResolveTypeSerializerException : DatatypeSerializerException
	{
		public UnableToResolveTypeSerializerException(String typename) : base ( string.Format("Unable to resolve type {0} for current application context.",typename)) { 
		}
	}

	public class EmptyInputSerializerException : DatatypeSerializerException
	{
		public EmptyInputSerializerException() : base ( "Input buffer is empty") { 
		}
	}
	
}
