using System.Windows.Forms;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Asks the user to confirm a renewal the server warned about (RenewSubscriptionDialog.
    /// UserVerify). The caller sets Text, fills messageBox through
    /// RichTextBoxUserMessageHelper.SetHtml(ref dialog.messageBox, html) and proceeds only on
    /// DialogResult.OK. No legend reaches this dialog, so the button captions are fixed.
    /// </summary>
    public partial class RenewSubscriptionVerifyDialog : Form
    {
        /// <summary>
        /// A public field, not a property, because the caller passes it by ref.
        /// </summary>
        public RichTextBox messageBox;

        public RenewSubscriptionVerifyDialog()
        {
            InitializeComponent();
        }
    }
}
