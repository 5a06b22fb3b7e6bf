/*
 * Holds the localized strings for the dongle activation dialog as a data contract, so each
 * property marked DataMember is serialized under its own name. Locale subclasses fill every
 * property in their constructors.
 */
using System.Runtime.Serialization;

namespace ManagerUI.PresentationLayer
{
    [DataContract]
    public class BurnDongleDialogLegend : IBurnDongleDialogLegend
    {
        [DataMember]
        public string Locale { get; set; }

        [DataMember]
        public string Form { get; set; }

        [DataMember]
        public string HeaderText { get; set; }

        [DataMember]
        public TextBoxLegend DongleBox { get; set; }

        [DataMember]
        public TextBoxLegend ProductCodeBox { get; set; }

        [DataMember]
        public string FooterText { get; set; }

        [DataMember]
        public string MessageSent { get; set; }

        /// <summary>
        /// acceptButton and cancelButton keep lowercase names, which are also their serialized
        /// member names, so renaming them changes the contract.
        /// </summary>
        [DataMember]
        public string acceptButton { get; set; }

        [DataMember]
        public string cancelButton { get; set; }

        [DataMember]
        public string Done { get; set; }
    }
}
