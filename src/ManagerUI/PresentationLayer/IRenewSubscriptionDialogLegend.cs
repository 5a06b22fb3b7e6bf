namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Every input has a label and description pair: key, product, activation start and activation
    /// code. licenceActivatedMessage is separate from Done.
    /// </summary>
    public interface IRenewSubscriptionDialogLegend
    {
        string Locale { get; set; }
        string Form { get; set; }
        string HeaderText { get; set; }
        string acceptButton { get; set; }
        string cancelButton { get; set; }
        string Done { get; set; }
        string FooterText { get; set; }
        string selectKeyLabel { get; set; }
        string selectKeyDescription { get; set; }
        string selectProductLabel { get; set; }
        string selectProductDescription { get; set; }
        string activateFromLabel { get; set; }
        string activateFromDescription { get; set; }
        string activationCodeLabel { get; set; }
        string activationCodeDescription { get; set; }
        string licenceActivatedMessage { get; set; }
    }
}
