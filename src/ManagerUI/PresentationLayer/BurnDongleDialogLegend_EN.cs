/*
 * Supplies English strings for the dongle activation dialog by setting all ten inherited
 * properties in the constructor, and offers Create to hand them out through the Clone helper from
 * ManagerUI.Common.
 */
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class BurnDongleDialogLegend_EN : BurnDongleDialogLegend
    {
        /// <summary>
        /// Builds an English instance and passes it to Clone on a new base instance, returning the
        /// result typed as BurnDongleDialogLegend.
        /// </summary>
        public static BurnDongleDialogLegend Create()
        {
            return (new BurnDongleDialogLegend()).Clone(new BurnDongleDialogLegend_EN());
        }
        public BurnDongleDialogLegend_EN()
        {
			Locale = "EN";
			Form = "Licence activation";
            cancelButton = "Cancel";
            acceptButton = "Activate";
			HeaderText = "Licence activation";
            DongleBox = new TextBoxLegend
            {
                Label = "Key",
                Description = "Select key"
            };

            ProductCodeBox = new TextBoxLegend
            {
                Label = "Product Code",
                Description = "Кey activation code"
            };

            // Set to an empty string rather than left null, so there is no English footer.
            FooterText = "";
            MessageSent = "New message was sent to the specified email";
			Done = "Finish";
		}
    }
}
