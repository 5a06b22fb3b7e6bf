/*
 * Base request types: every request gets a fresh GUID Id when constructed, and commands fix the
 * result type to bool. The three dongle commands are marked IParameterless, so the generic
 * Handle<T> extension can create them with new T().
 */
using CommandPattern;
using System;

namespace ManagerUI.Common.Command
{
    public abstract class LicenceManagerRequest<TResult> : IRequest<TResult>
    {
        public Guid Id { get; private set; }

        protected LicenceManagerRequest()
        {
            // Set once here; the private setter keeps the Id fixed for the object's lifetime.
            Id = Guid.NewGuid();
        }
    }

    public abstract class LicenceManagerCommand : LicenceManagerRequest<bool>, ICommand, ICommandRequest
    {
        public string CommandLine { get; set; }
    }

    public class RefreshDonglesCommand : LicenceManagerCommand, IParameterless
    {
        public bool ForceUpdate { get; set; }
        public bool ElmUpdate { get; set; }
    }

    public class RecheckDonglesCommand : LicenceManagerCommand, IParameterless
    {
    }

    public class RescanDonglesCommand : LicenceManagerCommand, IParameterless
    {
    }
}
