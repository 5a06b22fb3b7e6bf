namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// The state shown beside an input field: valid, invalid or the default hint.
    /// </summary>
    public interface IInfoFieldState
    {
        void SetValid();

        void SetInvalid();

        void SetDefault();
    }
}
