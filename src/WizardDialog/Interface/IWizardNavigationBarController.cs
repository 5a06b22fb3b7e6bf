using System.Collections.Generic;

namespace WizardDialog.Interface
{
    /// <summary>
    /// Applies navigation button states to the buttons of a wizard.
    /// </summary>
    public interface IWizardNavigationBarController
    {
        void UpdateBar(IList<IWizardNavigationControlState> controlStatus);
        void UpdateControl(IWizardNavigationControlState control);
    }
}
