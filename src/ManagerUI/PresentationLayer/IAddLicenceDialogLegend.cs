using System;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Extends the create-key legend, so an add-licence legend also supplies every create-key
    /// string.
    /// </summary>
    public interface IAddLicenceDialogLegend : ICreateKeyDialogLegend
    {
        String DongleLabel { get; }
        String DateFromLabel { get; }
    }
}
