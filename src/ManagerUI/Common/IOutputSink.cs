namespace ManagerUI.Common
{
    /// <summary>
    /// Destination of the messages shown to the user (the console panel, a message box, a label).
    /// </summary>
    public interface IOutputSink
    {
        void Write(string message);

        void Write(string format, params object[] args);

        void WriteLine(string format, params object[] args);
    }
}
