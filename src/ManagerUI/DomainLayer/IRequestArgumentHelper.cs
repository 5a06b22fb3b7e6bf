using CommandPattern;

namespace ManagerUI.DomainLayer
{
    /// <summary>
    /// Fills in what a request needs before it is sent (machine id, credentials, session).
    /// </summary>
    public interface IRequestArgumentHelper
    {
        void SetNecessaryProperties<TResult>(IRequest<TResult> request);
    }
}
