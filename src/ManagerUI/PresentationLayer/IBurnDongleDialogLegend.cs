namespace ManagerUI.PresentationLayer
{
    public interface IBurnDongleDialogLegend
    {
        string Locale { get; set; }
        string Form { get; set; }
        string HeaderText { get; set; }
        /// <summary>
        /// Unlike the other members, these are TextBoxLegend values, not plain strings.
        /// </summary>
        TextBoxLegend DongleBox { get; set; }
        TextBoxLegend ProductCodeBox { get; set; }
        string FooterText { get; set; }
        string MessageSent { get; set; }
        /// <summary>
        /// Lower-case, like the button members in the other legends.
        /// </summary>
        string acceptButton { get; set; }
        string cancelButton { get; set; }
        string Done { get; set; }
    }
}
