namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Writes a text to one target.
    /// </summary>
    public interface ITextSetter
    {
        void Set(string text);

        void Append(string text);
    }
}
