namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// A single e-mail input with a label and description. doneMessage is a separate text from
    /// Done.
    /// </summary>
    public interface ISendCodewordDialogLegend
    {
        string Locale { get; set; }
        string Form { get; set; }
        string HeaderText { get; set; }
        string acceptButton { get; set; }
        string cancelButton { get; set; }
        string Done { get; set; }
        string FooterText { get; set; }
        string emailLabel { get; set; }
        string emailDescription { get; set; }
        string doneMessage { get; set; }
    }
}
