/*
 * Holds the text a login dialog shows (labels, button captions, result messages, form name and
 * locale) as a data contract, plus an English variant that fills every string in its constructor.
 * The protected setters let only subclasses or a serializer assign the values. Create on the
 * English class returns those values as a plain base-class instance.
 */
namespace ManagerUI.PresentationLayer {
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Windows;
using Common;
using ManagerUI;
using ManagerUI.Common;

/// <summary>
/// DataContract is opt-in, so a property added later without DataMember is left out when the legend
/// is serialized.
/// </summary>
[DataContract]
public class LoginDialogLegend : ILoginDialogLegend
{
    [DataMember]
    public string HeaderLabel { get; protected set; }
    [DataMember]
    public string LoginLabel { get; protected set; }
    [DataMember]
    public string PasswordLabel { get; protected set; }
    [DataMember]
    public string RestorePasswordLabel { get; protected set; }
    [DataMember]
    public string DoneButton { get; protected set; }
    [DataMember]
    public string acceptButton { get; protected set; }
    [DataMember]
    public string cancelButton { get; protected set; }
    [DataMember]
    public string RestorePasswordSuccessMessage { get; protected set; }
    [DataMember]
    public string SuccessMessage { get; protected set; }

    [DataMember]
    public string FailureMessage { get; protected set; }
    [DataMember]
    public string ErrorName { get; protected set; }
    [DataMember]
    public string Form { get; protected set; }
    [DataMember]
    public string Locale { get; protected set; }

}

public class LoginDialogLegend_EN : LoginDialogLegend
{
    public static LoginDialogLegend Create()
    {
        // Clone copies the English values onto a plain LoginDialogLegend, so callers get the base
        // type instead of the derived one.
        return new LoginDialogLegend().Clone<LoginDialogLegend>(new LoginDialogLegend_EN());
    }
    
    /// <summary>
    /// Sets all thirteen base properties; a base property added without a line here stays null in
    /// the English legend.
    /// </summary>
    public LoginDialogLegend_EN()
    {
        Locale                      = "EN";
        Form                        = "Authorization";
        HeaderLabel                 = "Please, authorize";
        LoginLabel                  = "User Name";
        PasswordLabel               = "Password";
        RestorePasswordLabel        = "Restore password";
        ErrorName                   = "Error";
        RestorePasswordSuccessMessage   = "New message was sent to the specified email";
        SuccessMessage              = "Authorization successful";
        FailureMessage              = "Operation failed";
        cancelButton                = "Cancel";
        acceptButton                = "Authorize";
        DoneButton                  = "Finish";
    }
}

}
