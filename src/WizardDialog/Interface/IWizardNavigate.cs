namespace WizardDialog.Interface
{
    /// <summary>
    /// Moves between the pages of a wizard.
    /// </summary>
    public interface IWizardNavigate
    {
        int PageCount { get; }
        int CurrentPageIndex { get; }
        void ShowFirst();
        void ShowLast();
        void ShowNext();
        void ShowPrevious();
    }
}
