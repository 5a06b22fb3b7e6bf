using System;

namespace ManagerUI.Common
{
    /// <summary>
    /// Event data with no payload of its own.
    /// </summary>
    public class ApplicationStateEventArgs : EventArgs
    {
        
    }
}
