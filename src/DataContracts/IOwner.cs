/*
 * Owner contract extending credentials with an id, a codeword hash and editable first and last
 * names.
 */
using System;

namespace DataContracts
{
    public interface IOwner : IOwnerCredentials
    {
        Guid OwnerId { get; }
        byte[] CodewordHash { get; }
        string FirstName { get; set; }
        string LastName { get; set; }
    }
}
