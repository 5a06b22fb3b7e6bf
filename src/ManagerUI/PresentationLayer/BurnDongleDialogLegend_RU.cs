/*
 * Supplies Russian strings for the dongle activation dialog, mirroring the English legend property
 * for property, and offers Create to hand them out through the Clone helper from ManagerUI.Common.
 */
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class BurnDongleDialogLegend_RU : BurnDongleDialogLegend
    {
        /// <summary>
        /// Same pattern as the English legend: a Russian instance is passed to Clone on a new base
        /// instance and the result is returned.
        /// </summary>
        public static BurnDongleDialogLegend Create()
        {
            return (new BurnDongleDialogLegend()).Clone(new BurnDongleDialogLegend_RU());
        }
        public BurnDongleDialogLegend_RU()
        {
            Locale = "RU";
			Form = "Активация лицензии";
			cancelButton = "Отмена";
			acceptButton = "Активировать";
			HeaderText = "Активация лицензии";

            DongleBox = new TextBoxLegend
            {
                Label = "Ключ:",
                Description = "Выберите ключ"
            };

            ProductCodeBox = new TextBoxLegend
            {
                Label = "Код активации",
                Description = "Код активации программного продукта"
            };

            // Left empty like the English footer, so neither locale shows footer text here.
            FooterText = "";
            MessageSent = "Подтверждение регистрации отправлено на указанный адрес";
			Done = "Завершить";
        }
    }
}
