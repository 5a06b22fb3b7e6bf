/*
 * Localized texts for the reset-password dialog. They cover the form title, locale code, legends
 * for the codeword, password, repeat and e-mail boxes, header and footer, the sent message and the
 * button captions.
 */
using System.Runtime.Serialization;

namespace ManagerUI.PresentationLayer
{
    [DataContract]
    public class ResetPasswordDialogLegend : IResetPasswordDialogLegend
    {
        [DataMember]
        public string Form { get; set; }
        [DataMember]
        public string Locale { get; set; }
        [DataMember]
        public TextBoxLegend CodewordBox { get; set; }
        [DataMember]
        public TextBoxLegend PasswordBox { get; set; }
        [DataMember]
        public TextBoxLegend RepeatPasswordBox { get; set; }
        [DataMember]
        public TextBoxLegend EmailBox { get; set; }
        [DataMember]
        public string HeaderText { get; set; }
        [DataMember]
        public string FooterText { get; set; }
        [DataMember]
        public string MessageSent { get; set; }
        /// <summary>
        /// Serialized under the property names, so renaming acceptButton or cancelButton changes
        /// the contract.
        /// </summary>
        [DataMember]
        public string acceptButton { get; set; }
        [DataMember]
        public string cancelButton { get; set; }
        [DataMember]
        public string Done { get; set; }
    }
}
