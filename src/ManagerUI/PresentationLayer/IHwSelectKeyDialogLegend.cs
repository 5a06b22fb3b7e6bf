namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Only header and button strings; it has no label or description members.
    /// </summary>
    public interface IHwSelectKeyDialogLegend
    {
        string Locale { get; set; }
        string Form { get; set; }
        string HeaderText { get; set; }
        string acceptButton { get; set; }
        string cancelButton { get; set; }
        string updateButton { get; set; }
    }
}
