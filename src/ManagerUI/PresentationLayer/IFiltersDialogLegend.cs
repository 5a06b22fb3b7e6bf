namespace ManagerUI.PresentationLayer
{
    public interface IFiltersDialogLegend
    {
        string ByDongleTab { get; set; }
        string ByProductTab { get; set; }
        string Form { get; set; }
        string Locale { get; set; }
        /// <summary>
        /// Has ApplyButton instead of the acceptButton and cancelButton found in the other dialog
        /// legends.
        /// </summary>
        string ApplyButton { get; set; }
        string FilterTab_Deny { get; set; }
        string FilterTab_Allow { get; set; }
        string FilterTab_Address { get; set; }
        string FilterTab_FilterType { get; set; }
    }
}
