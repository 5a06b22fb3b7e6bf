/*
 * Holds the localised captions of the licence management window, together with the legends of its
 * two dialogs, all marked for data-contract serialization. Captions have protected setters, so
 * only subclasses fill them, each in its own constructor: one set is English and one is Russian.
 * Each subclass has a static Create that builds a filled instance and passes it to Clone on a
 * fresh base instance, returning the result typed as the base class. The nested dialog legends are
 * stored in protected members of concrete types and exposed through interface-typed properties.
 */
using System.Runtime.Serialization;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    [DataContract]
    public class ManageLicencesFrameLegend : IManageLicencesFrameLegend
    {
        [DataMember]
        public string Form { get; protected set; }

        [DataMember]
        public string Locale { get; protected set; }

        [DataMember]
        public string DongleProductColumn { get; protected set; }

        [DataMember]
        public string UserNumberColumn { get; protected set; }

        [DataMember]
        public string StationColumn { get; protected set; }

        [DataMember]
        public string BindCounterColumn { get; protected set; }

        [DataMember]
        public string ExpiresColumn { get; protected set; }

        [DataMember]
        public string AddDongleButton { get; protected set; }

        [DataMember]
        public string AddLicenceButton { get; protected set; }

        [DataMember]
        public string BindButton { get; protected set; }

        [DataMember]
        public string UnbindButton { get; protected set; }

        [DataMember]
        public string RefreshButton { get; protected set; }

        [DataMember]
        public string ErrorLabel { get; protected set; }

        /// <summary>
        /// The data member is named after the public interface property rather than this protected
        /// one, and the stored value has the concrete class type.
        /// </summary>
        [DataMember(Name = "AddLicenceDialogLegend")]
        protected AddLicenceDialogLegend addLicenceDialogLegend { get; set; }
        /// <summary>
        /// The setter casts to the concrete class, so assigning any other IAddLicenceDialogLegend
        /// implementation throws InvalidCastException; null passes the cast and clears the stored
        /// legend.
        /// </summary>
        public IAddLicenceDialogLegend AddLicenceDialogLegend { get { return addLicenceDialogLegend; } set { addLicenceDialogLegend = (AddLicenceDialogLegend)value; } }

        [DataMember(Name = "CreateKeyDialogLegend")]
        protected CreateKeyDialogLegend createKeyDialogLegend { get; set; }
        /// <summary>
        /// Same pattern as above: a value that is not a CreateKeyDialogLegend fails the cast and
        /// throws.
        /// </summary>
        public ICreateKeyDialogLegend CreateKeyDialogLegend { get { return createKeyDialogLegend; } set { createKeyDialogLegend = (CreateKeyDialogLegend)value; } }
    }

    public class ManageLicencesFrameLegend_EN : ManageLicencesFrameLegend
    {
        public static ManageLicencesFrameLegend Create()
        {
            // The _EN constructor sets every caption and both dialog legends; Create hands that
            // instance to Clone on a new base object and returns the result as the base type.
            return new ManageLicencesFrameLegend().Clone<ManageLicencesFrameLegend>(new ManageLicencesFrameLegend_EN());
        }

        public ManageLicencesFrameLegend_EN()
        {
            Form = @"Software licences management tool";
            Locale = "EN";

            DongleProductColumn = @"Dongle / Product";
            UserNumberColumn = @"Capacity";
            StationColumn = @"Target station name";
            BindCounterColumn = @"Bindings left";
            ExpiresColumn = @"Expires At";

            AddDongleButton = @"Create new key";
            AddLicenceButton = @"Activate licence";
            BindButton = @"Bind licence";
            UnbindButton = @"Unbind licence";
            RefreshButton = @"Refresh";

            ErrorLabel = @"Error";

            // Each locale pairs its own captions with dialog legends in the same language, each
            // built by its own Create factory.
            createKeyDialogLegend = CreateKeyDialogLegendEn.Create();
            addLicenceDialogLegend = AddLicenceDialogLegendEn.Create();
        }
    }

    public class ManageLicencesFrameLegend_RU : ManageLicencesFrameLegend
    {
        public static ManageLicencesFrameLegend Create()
        {
            // Mirrors the English factory, with the Russian-filled instance passed to Clone.
            return new ManageLicencesFrameLegend().Clone<ManageLicencesFrameLegend>(new ManageLicencesFrameLegend_RU());
        }

        public ManageLicencesFrameLegend_RU()
        {
            Form = @"Управление программными ключами";
            Locale = "RU";

            DongleProductColumn = @"Ключ / Продукт";
            UserNumberColumn = @"Раб. места";
            StationColumn = @"Привязка к станции";
            BindCounterColumn = @"Использовано привязок";
            ExpiresColumn = @"Срок действия";

            AddDongleButton = @"Добавить ключ";
            AddLicenceButton = @"Актив. лицензию";
            BindButton = @"Привязать ключ";
            UnbindButton = @"Отвязать ключ";
            RefreshButton = @"Обновить";

            ErrorLabel = @"Ошибка";

            createKeyDialogLegend = CreateKeyDialogLegendRu.Create();
            addLicenceDialogLegend = AddLicenceDialogLegendRu.Create();
        }
    }
}
