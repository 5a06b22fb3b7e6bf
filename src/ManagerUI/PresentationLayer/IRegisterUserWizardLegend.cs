using System.Collections.Generic;
using WizardDialog.Interface;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Navigation states for the first, middle and last tabs, plus labels for the user detail
    /// fields.
    /// </summary>
    public interface IRegisterUserWizardLegend
    {
        IList<IWizardNavigationControlState> FirstTabBar { get; }
        IList<IWizardNavigationControlState> MiddleTabBar { get; }
        IList<IWizardNavigationControlState> LastTabBar { get; }
        string ProductCodeLabel { get; }
        string FirstNameLabel { get; }
        string LastNameLabel { get; }
        string TaxpayerIdLabel { get; }
        string KPPLabel { get; }
    }
}
