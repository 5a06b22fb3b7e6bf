/*
 * Query for the reset-password dialog Form. Although it is marked IParameterless, it receives its
 * email through a QueryHandlerExt overload.
 */
using CommandPattern;
using System.Windows.Forms;

namespace ManagerUI.Common.Query
{
    public class GetResetPasswordDialogQuery : Query<Form>, IParameterless
    {
        public IOutputSink Sink { get; set; }

        public string Email { get; set; }
    }
}
