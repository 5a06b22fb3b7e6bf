using System;

namespace ManagerUI.Common
{
    /// <summary>
    /// Thrown when controlling the system service was refused to a user who is not an administrator.
    /// </summary>
    public class RequiresElevatedException : ApplicationException
    {
        public RequiresElevatedException()
            : base("Administrative privileges are required to control the system service.")
        {
        }
    }
}
