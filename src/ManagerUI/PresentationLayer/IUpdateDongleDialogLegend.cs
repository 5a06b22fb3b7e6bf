using System;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Texts for a single-field dialog whose one input is described by DongleBox.
    /// </summary>
    public interface IUpdateDongleDialogLegend
    {
        String Locale { get; set; }
        String Form { get; set; }
        String HeaderText { get; set; }
        TextBoxLegend DongleBox { get; set; }
        String FooterText { get; set; }
        String acceptButton { get; set; }
        String cancelButton { get; set; }
        String Done { get; set; }
    }
}
