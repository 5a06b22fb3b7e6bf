using DataContracts;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// This class combines application specific information obtained from implied backend sources such as
    /// registry settings, Web service calls etc. and works as a primary data storage for the "Application Info" view.
    /// One way or another this class has to reuse the same data storage as "MyConfig" view.
    /// </summary>
    public class ApplicationInfoObject : IApplicationInfoObject
    {
        /// <summary>
        /// The object describing all vendor credentials. The same vendor object is shared (referenced)
        /// by "MyConfig" view and hence the same object is shared by these views.
        /// </summary>
        public IOwnerCredentials Dorritec { get; set; }

        /// <summary>
        /// The object which holds the credentials of the application owner. 
        /// This objects is referenced by the vendor object.
        /// </summary>
        public IOwnerCredentials Owner { get; set; }

        /// <summary>
        /// A current status string message representing what is going on during the interaction with 
        /// a "License manager"
        /// </summary>
        public string CurrentStatus { get; set; }

        /// <summary>
        /// A reference to the application owner email.
        /// </summary>
        public string OwnerEmail { get { return Owner.Email; } }

        /// <summary>
        /// A current License manager version information.
        /// </summary>
        public string CurrentVersion { get; set; }
    }
}
