using System.Windows.Forms;
using ManagerUI.PresentationLayer;

namespace ManagerUI.Documents
{
    /// <summary>
    /// About: the program's version, the licence manager's status and the registered owner; the
    /// captions come from the ApplicationInfo legend.
    /// </summary>
    public partial class AppInfoDialog : Form
    {
        public AppInfoDialog(IApplicationInfoObject info)
        {
            InitializeComponent();

            versionText.Text = info.CurrentVersion;
            statusText.Text = info.CurrentStatus;
            ownerText.Text = info.OwnerEmail;
        }
    }
}
