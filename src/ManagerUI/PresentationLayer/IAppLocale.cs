namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// A language the program can show its texts in.
    /// </summary>
    public interface IAppLocale
    {
        string Code { get; }
        string Name { get; }
    }
}
