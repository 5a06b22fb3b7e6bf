/*
 * Data-contract legend adding dongle and start-date captions to CreateKeyDialogLegend; the
 * protected setters mean only subclasses, such as the localized ones, can fill them.
 */
#undef DEBUG

using System;
using System.Runtime.Serialization;

namespace ManagerUI.PresentationLayer
{
  [DataContract]
  public class AddLicenceDialogLegend : CreateKeyDialogLegend, IAddLicenceDialogLegend
  {
    [DataMember]
    public String DongleLabel { get; protected set; }
    [DataMember]
    public String DateFromLabel { get; protected set; }
  } // AddLicenceDialogLegend
}
