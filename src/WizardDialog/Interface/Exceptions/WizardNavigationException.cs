using System;

namespace WizardDialog.Interface.Exceptions
{
    /// <summary>
    /// A wizard cannot move to the page asked for.
    /// </summary>
    public class WizardNavigationException : Exception
    {
        public WizardNavigationException(string message) : base(message)
        {
        }
    }
}
