/*
 * Base for queries that change dongle state and return a reference-type result; the full
 * constructor checks its inputs and then fills the inherited request fields.
 */
using System;
using System.Runtime.Serialization;
using DataContracts;

namespace CommandPattern.Queries
{
    [DataContract(Namespace = "CommandPattern")]
    public abstract class DongleStateChangingQuery<TResult> : DongleStateChangingRequest<TResult>, IQuery<TResult> where TResult : class
    {
        public DongleStateChangingQuery()
        { }
        /// <summary>
        /// Throws ArgumentNullException if creds, creds.PasswordHash or machineId is null;
        /// sessionId may be null and id is not checked.
        /// </summary>
        public DongleStateChangingQuery(long id, OwnerCredentials creds, IMachineId machineId, string sessionId)
        {
            if (creds == null)
            { throw new ArgumentNullException("Creds"); }
            if (creds.PasswordHash == null)
            { throw new ArgumentNullException("Creds.PasswordHash"); }
            if (machineId == null)
            { throw new ArgumentNullException("MachineId"); }

            // All checks run before any field is set, so a failed check leaves no half-filled
            // query.
            DongleId = id;
            Creds = creds;
            MachineId = machineId;
            WebSessionToken = sessionId;
        }
    }
}
