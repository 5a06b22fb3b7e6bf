/*
 * Data-contract set of captions and messages for the elevated-rights codeword prompt. Unlike
 * DialogLegend its setters are public, so any code can change them, and it shares no base type
 * with the dialog legends.
 */
using System;
using System.Runtime.Serialization;

namespace ManagerUI.PresentationLayer
{
  [DataContract]
  public class ElevatedRightsControlLegend : IElevatedRightsControlLegend
  {
    [DataMember]
    public String Form { get; set; }
    [DataMember]
    public String Locale { get; set; }
    [DataMember]
    public String HeaderLabel { get; set; }
    [DataMember]
    public String FooterLabel { get; set; }
    [DataMember]
    public String CodeLabel { get; set; }
    [DataMember]
    public String CodeDescrLabel { get; set; }
    /// <summary>
    /// FormatError and ValueError are separate texts: one for input in an unexpected format, the
    /// other for a codeword that is not accepted.
    /// </summary>
    [DataMember]
    public String FormatError { get; set; }
    [DataMember]
    public String ValueError { get; set; }
    [DataMember]
    public String cancelButton { get; set; }
    [DataMember]
    public String acceptButton { get; set; }
    [DataMember]
    public String AcceptedMessage { get; set; }
  } // ElevatedRightsControlLegend
}
