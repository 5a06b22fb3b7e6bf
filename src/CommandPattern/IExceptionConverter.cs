/*
 * Contract for mapping an exception of type TException to another Exception.
 */
using System;

namespace CommandPattern
{
    public interface IExceptionConverter<TException> where TException : Exception
    {
        Exception Convert(TException other);
    }
}
