/*
 * Supplies the navigation button states for the first and last pages of the service wizard. Each
 * list is built on first access and kept in its backing field, so later reads return that same
 * list object, and any changes made to it remain.
 */
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;

namespace ManagerUI.PresentationLayer
{
    using WizardDialog.Interface;

    public class ManageServiceWizardLegend : IManageServiceWizardLegend
    {
        private IList<IWizardNavigationControlState> _first;
        public IList<IWizardNavigationControlState> FirstTabBar
        {
            get
            {
                if (_first == null)
                {
                    // On the first page the Next button is captioned Install and Previous reads <
                    // Back, while Finish is given only its type.
                    _first = new List<IWizardNavigationControlState>
                    {
                        new WizardNavigationControlState(WizardNavigationControlType.Next, "Install"),
                        new WizardNavigationControlState(WizardNavigationControlType.Previous, "< Back"),
                        new WizardNavigationControlState(WizardNavigationControlType.Finish),
                    };
                }
                return _first;
            }
        }

        private IList<IWizardNavigationControlState> _last;
        public IList<IWizardNavigationControlState> LastTabBar 
        { 
            get 
            {
                if (_last == null)
                {
                    // On the last page Previous and Finish are explicitly enabled, while Next is
                    // given only its type.
                    _last = new List<IWizardNavigationControlState>
                    {
                        new WizardNavigationControlState(WizardNavigationControlType.Next),
                        new WizardNavigationControlState(WizardNavigationControlType.Previous, WizardNavigationControlStatus.Enabled),
                        new WizardNavigationControlState(WizardNavigationControlType.Finish, WizardNavigationControlStatus.Enabled),
                    };
                }

                return _last;
            } 
        }
    }
}
