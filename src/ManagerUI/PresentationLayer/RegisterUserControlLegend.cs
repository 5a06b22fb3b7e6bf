/*
 * Holds the localized strings for the user registration control as a data contract, covering four
 * input boxes plus header, footer, message and button texts. Locale subclasses set every property
 * in their constructors.
 */
using System.Runtime.Serialization;

namespace ManagerUI.PresentationLayer
{
    [DataContract]
    public class RegisterUserControlLegend : IRegisterUserControlLegend
    {
		[DataMember]
		public string Form { get; set; }

		[DataMember]
        public string Locale { get; set; }

        [DataMember]
		public TextBoxLegend ProductCodeBox { get; set; }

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
		/// These lowercase names are the serialized member names, matching the dongle dialog
		/// legend's button properties.
		/// </summary>
		[DataMember]
		public string acceptButton { get; set; }

		[DataMember]
		public string cancelButton { get; set; }

        [DataMember]
        public string Done { get; set; }
	}
}
