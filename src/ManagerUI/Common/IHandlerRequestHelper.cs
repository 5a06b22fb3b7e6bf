namespace ManagerUI.Common
{
    /// <summary>
    /// Turns requests into the strings the web service takes and its answers back into objects.
    /// </summary>
    public interface IHandlerRequestHelper
    {
        string Flatten<TRequest>(TRequest request);

        TResult Extract<TResult>(string input, bool use_xml_serializer = false);
    }
}
