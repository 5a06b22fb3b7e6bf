/*
 * Holds one navigation button's type, status and caption. The shorter constructors chain to the
 * full one, defaulting status to Disabled and text to "". Only the status can change afterwards,
 * through UpdateStatus.
 */
using System;
using System.ComponentModel.DataAnnotations;
using WizardDialog.Interface.Exceptions;

namespace WizardDialog.Interface
{
    public class WizardNavigationControlState : IWizardNavigationControlState
    {
        public WizardNavigationControlType Type { get; private set; }
        public WizardNavigationControlStatus Status { get; private set; }
        public string Text { get; private set; }

        public WizardNavigationControlState(WizardNavigationControlType type)
            : this(type, WizardNavigationControlStatus.Disabled, "")
        {
        }

        public WizardNavigationControlState(WizardNavigationControlType type, WizardNavigationControlStatus status)
            : this(type, status, "")
        {
        }

        /// <summary>
        /// The status stays Disabled here, so DefaultNavigationBarController sets the caption while
        /// disabling the button.
        /// </summary>
        public WizardNavigationControlState(WizardNavigationControlType type, string text)
            : this(type, WizardNavigationControlStatus.Disabled, text)
        {
        }

        public WizardNavigationControlState(WizardNavigationControlType type, WizardNavigationControlStatus status, string text)
        {
            Type = type;
            Status = status;
            Text = text;
            
        }

        public void UpdateStatus(WizardNavigationControlStatus status)
        {
            // An unchanged status returns early without assigning.
            if(Status == status) return;
            Status = status;
        }
    }
}
