namespace ManagerUI.PresentationLayer
{
    public interface IHwSaveFileDialogLegend
    {
        string Locale { get; set; }
        string Form { get; set; }
        string HeaderText { get; set; }
        string acceptButton { get; set; }
        string cancelButton { get; set; }
        string Done { get; set; }
        string FooterText { get; set; }
        /// <summary>
        /// The selectKey and selectFolder members, HeaderText and FooterText match label names in
        /// HwSaveFileDialog.
        /// </summary>
        string selectKeyLabel { get; set; }
        string selectKeyDescription { get; set; }
        string selectFolderLabel { get; set; }
        string selectFolderDescription { get; set; }
        /// <summary>
        /// selectFolderTitle and doneMessage match no control in HwSaveFileDialog.
        /// </summary>
        string selectFolderTitle { get; set; }
        string doneMessage { get; set; }
    }
}
