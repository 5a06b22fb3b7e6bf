/*
 * Base data-contract legend with locale, form title and accept and cancel captions; protected
 * setters leave filling them to subclasses such as DialogLegend_EN.
 */
#undef DEBUG

using System.Runtime.Serialization;

namespace ManagerUI.PresentationLayer
{
  [DataContract]
  public class DialogLegend : IDialogLegend
  {
    [DataMember]
    public string Locale { get; protected set; }
    [DataMember]
    public string Form { get; protected set; }
    [DataMember]
    public string acceptButton { get; protected set; }
    [DataMember]
    public string cancelButton { get; protected set; }
  }
}
