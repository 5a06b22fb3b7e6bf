namespace WizardDialog.Interface
{
    public enum WizardNavigationControlStatus
    {
        Disabled,
        Enabled
    }
}
