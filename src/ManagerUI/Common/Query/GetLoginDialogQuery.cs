/*
 * Query for a login dialog Form. Creds is marked Required for DataAnnotations validation, while
 * Sink carries no such mark.
 */
using CommandPattern;
using DataContracts;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;

namespace ManagerUI.Common.Query
{
    public class GetLoginDialogQuery : Query<Form>
    {
        [Required]
        public IOwnerCredentials Creds { get; set; }
        public IOutputSink Sink { get; set; }
    }
}
