/*
 * Holds the four captions for the alias tab of the station registration wizard as data-contract
 * members; setters are protected, so derived localized classes fill them in their constructors.
 */
namespace ManagerUI.PresentationLayer
{
    using System.Runtime.Serialization;

    [DataContract]
    public class RegisterStationAliasTabLegend : IRegisterStationAliasTabLegend
    {
      [DataMember]
      public string FooterLabel
      {
        get;
        protected set;
      }

      [DataMember]
      public string CommentLabel
      {
        get;
        protected set;
      }

      [DataMember]
      public string AliasLabel
      {
        get;
        protected set;
      }

      [DataMember]
      public string CheckBoxLabel 
      {
        get;
        protected set;
      }
    }
}
