using System.Collections.Generic;
using WizardDialog.Interface;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Navigation states for the first and last wizard tab only.
    /// </summary>
    public interface IManageServiceWizardLegend
    {
        IList<IWizardNavigationControlState> FirstTabBar { get; }
        IList<IWizardNavigationControlState> LastTabBar { get; }
    }
}
