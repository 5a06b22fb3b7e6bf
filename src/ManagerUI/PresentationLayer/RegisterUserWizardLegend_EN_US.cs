/*
 * Provides English labels and navigation button states for a registration wizard with a first,
 * middle and last tab. Each tab bar is a list of three states in the order Next, Previous, Finish.
 * Only the first bar builds Previous without an explicit status; the middle and last bars mark it
 * Enabled. All properties have private setters, so the lists and labels are fixed when the
 * constructor finishes, though the list contents can still be changed through IList.
 */
using System.Collections.Generic;
using WizardDialog.Interface;

namespace ManagerUI.PresentationLayer
{
    public class RegisterUserWizardLegend_EN_US : IRegisterUserWizardLegend
    {
        /// <summary>
        /// One list of button states per tab position; which bar a tab uses is decided outside this
        /// class.
        /// </summary>
        public IList<IWizardNavigationControlState> FirstTabBar { get; private set; }
        public IList<IWizardNavigationControlState> MiddleTabBar { get; private set; }
        public IList<IWizardNavigationControlState> LastTabBar { get; private set; }

        #region First tab labels
        public string ProductCodeLabel { get; private set; }
        #endregion

        #region Second tab labels
        public string FirstNameLabel { get; private set; }
        public string LastNameLabel { get; private set; }
        #endregion

        #region Second tab labels
        public string TaxpayerIdLabel { get; private set; }
        public string KPPLabel { get; private set; }
        #endregion

        public RegisterUserWizardLegend_EN_US()
        {
            // Previous gets no status argument here, so it takes whatever default the state
            // constructor applies.
            FirstTabBar = new List<IWizardNavigationControlState>() {
                new WizardNavigationControlState(WizardNavigationControlType.Next),
                new WizardNavigationControlState(WizardNavigationControlType.Previous),
                new WizardNavigationControlState(WizardNavigationControlType.Finish)
            };

            MiddleTabBar = new List<IWizardNavigationControlState>() {
                new WizardNavigationControlState(WizardNavigationControlType.Next),
                new WizardNavigationControlState(
                        WizardNavigationControlType.Previous, WizardNavigationControlStatus.Enabled),
                new WizardNavigationControlState(WizardNavigationControlType.Finish)
            };

            // Same content as MiddleTabBar but a separate list with separate state objects, so
            // changing one bar's states leaves the other untouched.
            LastTabBar = new List<IWizardNavigationControlState>() {
                new WizardNavigationControlState(WizardNavigationControlType.Next),
                new WizardNavigationControlState(
                        WizardNavigationControlType.Previous, WizardNavigationControlStatus.Enabled),
                new WizardNavigationControlState(WizardNavigationControlType.Finish)
            };

            ProductCodeLabel = "Product Activation Code";
            FirstNameLabel = "First Name";
            LastNameLabel = "Last Name";
            // The tax identifiers are shown as INN and KPP even in this English legend.
            TaxpayerIdLabel = "INN";
            KPPLabel = "KPP";

        }
    }
}
