namespace ManagerUI.Common
{
    /// <summary>
    /// Hands the handlers the licensing web service's proxy (WebServiceClient.WebReference.Service1).
    /// Typed dynamic because the handlers call its web methods by name (late-bound), and take it
    /// afresh on every call.
    /// </summary>
    public interface IWebReferenceProvider
    {
        dynamic GetService();
    }
}
