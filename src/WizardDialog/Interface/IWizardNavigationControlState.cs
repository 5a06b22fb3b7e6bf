namespace WizardDialog.Interface
{
    /// <summary>
    /// The wanted state of one navigation button of a wizard: which button, enabled or not, and
    /// its caption (empty keeps the current one).
    /// </summary>
    public interface IWizardNavigationControlState
    {
        WizardNavigationControlType Type { get; }
        WizardNavigationControlStatus Status { get; }
        string Text { get; }
    }
}
