namespace WizardDialog.Interface
{
    public enum WizardNavigationControlType
    {
        Previous,
        Next,
        Finish
    }
}
