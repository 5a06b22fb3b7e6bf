/*
 * Session contract with a Guid id and a Flatten method returning a string.
 */
using System;

namespace DataContracts
{
    public interface IUserSession
    {
        Guid Id { get; }
        string Flatten();
    }
}
