/*
 * Provides English and Russian defaults for the key selection dialog legend. Each subclass
 * constructor fills every text property for its locale. Each static Create passes a fresh subclass
 * instance to Clone on a plain base legend and returns the result typed as the base class.
 */
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class HwSelectKeyDialogLegend_EN : HwSelectKeyDialogLegend
    {
        public static HwSelectKeyDialogLegend Create()
        {
            return new HwSelectKeyDialogLegend().Clone(new HwSelectKeyDialogLegend_EN());
        }

        public HwSelectKeyDialogLegend_EN()
        {
            Locale = "EN";
            Form = "Local hardware keys";
            cancelButton = "Cancel";
            acceptButton = "Select";
            updateButton = "Update";
            
            HeaderText="Select key";
        }
    }
    public class HwSelectKeyDialogLegend_RU : HwSelectKeyDialogLegend
    {
        public static HwSelectKeyDialogLegend Create()
        {
            return new HwSelectKeyDialogLegend().Clone(new HwSelectKeyDialogLegend_RU());
        }

        public HwSelectKeyDialogLegend_RU()
        {
            // The Russian legend sets the same six properties as the English one, so either can
            // stand wherever the base type is expected.
            Locale = "RU";
            Form = "Локальные аппаратные ключи";
            cancelButton = "Отмена";
            acceptButton = "Выбрать";
            updateButton = "Обновить";
            
            HeaderText = "Выберите ключ";
        }
    }
}
