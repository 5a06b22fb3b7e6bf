using System;

namespace ManagerUI.PresentationLayer
{
    public interface IElevatedRightsControlLegend
    {
        String Form { get; set; }
        String Locale { get; set; }
        /// <summary>
        /// These four match the label names in ElevatedRightsControl that the registrar binds to.
        /// </summary>
        String HeaderLabel { get; set; }
        String FooterLabel { get; set; }
        String CodeLabel { get; set; }
        String CodeDescrLabel { get; set; }
        /// <summary>
        /// FormatError, ValueError and AcceptedMessage have no control of the same name.
        /// </summary>
        String FormatError { get; set; }
        String ValueError { get; set; }
        String cancelButton { get; set; }
        String acceptButton { get; set; }
        String AcceptedMessage { get; set; }
    }
}
