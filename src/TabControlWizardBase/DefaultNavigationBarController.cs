/*
 * Applies navigation states to three WinForms buttons given at construction. Each state is routed
 * by its Type to the previous, next or finish button. The button takes the state's text when it is
 * not empty and is enabled only for the Enabled status.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WizardDialog.Interface;
using WizardDialog.Interface.Exceptions;

namespace TabControlWizardBase
{


    public class DefaultNavigationBarController : IWizardNavigationBarController
    {
        private readonly Button _previous;
        private readonly Button _next;
        private readonly Button _finish;

        public DefaultNavigationBarController(Button previous, Button next, Button finish)
        {
            _previous = previous;
            _next = next;
            _finish = finish;
        }

        public void UpdateBar(IList<IWizardNavigationControlState> controlStatus)
        {
            foreach (IWizardNavigationControlState control in controlStatus)
            {

                UpdateControl(control);
            }
        }

        public void UpdateControl(IWizardNavigationControlState control)
        {
            switch (control.Type)
            {
                case WizardNavigationControlType.Previous:
                    setStatus(_previous, control);
                    break;
                case WizardNavigationControlType.Next:
                    setStatus(_next, control);
                    break;
                case WizardNavigationControlType.Finish:
                    setStatus(_finish, control);
                    break;
                // States of any other type are ignored without error.
                default:
                    return;
            }
        }
    
        private static void setStatus(Button control, IWizardNavigationControlState state)
        {
            // Null or empty text keeps the current caption, so such a state changes only the
            // enabled flag.
            if (!string.IsNullOrEmpty(state.Text)) control.Text = state.Text;
            // Every status other than Enabled disables the button.
            control.Enabled = state.Status == WizardNavigationControlStatus.Enabled;
        }
    }
}
