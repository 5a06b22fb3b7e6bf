namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Legend of a window: its caption.
    /// </summary>
    public interface IFormLegend
    {
        string Form { get; }
    }
}
