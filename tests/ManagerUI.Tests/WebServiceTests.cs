using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommandPattern;
using CommandPattern.Commands;
using CommandPattern.Queries;
using DataContracts;
using ManagerUI.Common.Query;
using SimpleInjector;
using Xunit;

namespace ManagerUI.Tests
{
    public class WebServiceTests
    {
        internal const string Email = "owner@example.org";
        const string ProductCode = "6F1C2A9E4B7D4E0C9A3F5B2D8C1E7A01";
        internal const string Station = @"{""hostid"":""1-2-3-4""}";

        internal static Control Find(Control form, string name)
        {
            // The search recurses into child controls and throws when no control has the name.
            return form.Controls.Find(name, true)[0];
        }

        internal static string Accept(Form form, params string[] fieldsAndValues)
        {
            // PerformClick does nothing on a button that cannot be selected, so the form must be
            // visible first.
            form.Show();
            // Arguments come as name and value pairs; an odd count throws on the missing value.
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
                Find(form, fieldsAndValues[i]).Text = fieldsAndValues[i + 1];
            ((Button)Find(form, "acceptButton")).PerformClick();
            // Labels absent from a dialog add nothing, so callers match by prefix or substring.
            return string.Join("|", form.Controls.Find("statusLabel", true).Concat(form.Controls.Find("messageLabel", true))
                .Concat(form.Controls.Find("FooterText", true)).Select(c => c.Text));
        }

        internal static void Register(Container container, string password)
        {
            using (var dialog = DialogTests.Open(container, "RegisterUserDialog", new DialogTests.RecordingSink()))
            {
                Accept(dialog, "productCodeInput", ProductCode, "emailInput", Email, "passwordInput", password, "repeatPasswordInput", password);
            }
        }

        /// <summary>
        /// The login dialog as AskForCredentialsQuery opens it; the answer is its DialogResult and text.
        /// </summary>
        internal static string LogIn(Container container, string password)
        {
            var creds = new OwnerCredentials { Email = Email, PasswordHash = new byte[32] };
            using (var dialog = container.GetInstance<IQueryProcessor>().Process(new GetLoginDialogQuery { Creds = creds }))
            {
                var text = Accept(dialog, "loginInput", Email, "passwordInput", password);
                // Callers check for an "OK|" or "None|" prefix.
                return dialog.DialogResult + "|" + text;
            }
        }

        [Fact]
        public void ANewOwnerRegistersLogsInAndIsShownAfterARestart()
        {
            using (var service = new LicensingServiceStandIn())
            using (new ContextJson(Station))
            {
                var container = service.Bootstrap();
                Register(container, "secret-1");
                // The codeword is taken later as the password reset proof.
                Assert.True(Guid.TryParse(service.Codeword(Email), out var codeword));

                Assert.StartsWith("OK|", LogIn(container, "secret-1"));

                // A second bootstrap stands for a restart, so the owner must come from stored
                // state.
                using (new LicenceManagerStandIn(@"{""keys"":[],""features"":[]}"))
                using (var boxes = new MessageBoxCloser())
                using (var window = Program.CreateMainWindow(service.Bootstrap()))
                {
                    Assert.StartsWith(Email + " ", window.Text);
                    Assert.Empty(boxes.Texts);
                    Assert.True(Ui.Field<ToolStripMenuItem>(window, "Tools_ManageStation").Enabled);
                    Assert.False(Ui.Field<ToolStripMenuItem>(window, "Tools_ManageLicences").Enabled);
                }
            }
        }

        [Fact]
        public void AWrongPasswordIsRefusedAndAResetPasswordLetsTheOwnerIn()
        {
            using (var service = new LicensingServiceStandIn())
            using (new ContextJson(Station))
            {
                var container = service.Bootstrap();
                Register(container, "secret-1");

                var refused = LogIn(container, "wrong");
                Assert.StartsWith("None|", refused);
                Assert.Contains("Wrong password for " + Email, refused);

                using (var dialog = DialogTests.Open(container, "SendCodewordDialog", null))
                {
                    Accept(dialog, "emailInput", Email);
                }
                // The reset dialog is reached through the login dialog's link, clicked where its text is.
                var reset = new System.Collections.Generic.List<string>();
                using (var login = container.GetInstance<IQueryProcessor>().Process(new GetLoginDialogQuery { Creds = new OwnerCredentials { Email = Email, PasswordHash = new byte[32] } }))
                using (new ModalAnswerer(f => f.Controls.Find("codewordInput", true).Any(), f =>
                {
                    reset.Add(Find(f, "emailInput").Text);
                    reset.Add(Accept(f, "codewordInput", service.Codeword(Email), "passwordInput", "secret-2", "repeatPasswordInput", "secret-2"));
                    f.Close();
                }))
                {
                    login.Show();
                    Find(login, "loginInput").Text = Email;
                    var link = (LinkLabel)Find(login, "RestorePasswordLabel");
                    // The X offset is half the measured text width, not half the label width, so
                    // the point stays on the link text even when the label is wider than its text.
                    var at = new MouseEventArgs(MouseButtons.Left, 1, TextRenderer.MeasureText(link.Text, link.Font).Width / 2, link.Height / 2, 0);
                    // These handlers are protected, so they are reached by reflection; LinkClicked
                    // is raised only after a down and an up on the same link.
                    foreach (var handler in new[] { "OnMouseDown", "OnMouseUp" })
                        link.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null).Invoke(link, new object[] { at });
                }
                // The expected text is read from the locale so the check follows the resource.
                var legend = container.GetInstance<ManagerUI.PresentationLayer.AppLocaleContainer>()["RU"].ResetPasswordDialog;
                Assert.Equal(2, reset.Count);
                Assert.Equal(Email, reset[0]);
                Assert.Contains(legend.MessageSent, reset[1]);

                // After the reset the old password must no longer work.
                Assert.StartsWith("None|", LogIn(container, "secret-1"));
                Assert.StartsWith("OK|", LogIn(container, "secret-2"));
            }
        }

        [Fact]
        public void TheLeaseExtensionClientReachesTheService()
        {
            using (var service = new LicensingServiceStandIn())
            using (new ContextJson(Station))
            {
                var container = service.Bootstrap();
                Register(container, "secret-1");
                Assert.StartsWith("OK|", LogIn(container, "secret-1"));
                Assert.True(container.GetInstance<ICommandProcessor>().Process(new CreateLicenceCommand { ProductCode = ProductCode }));
                var key = container.GetInstance<IQueryProcessor>().Process(new SelectAllLicencesByUserQueryV2()).Value.Single().DongleId;

                // The client reads the service address from this file, which is deleted in the
                // finally block.
                var config = Path.Combine(Path.GetDirectoryName(LicenceManagerStandIn.ProgramFolder), "quavanix.exe.config");
                File.WriteAllText(config, "<configuration><applicationSettings><ManagerUI.Properties.Settings><setting name=\"Manager_Dorritec_WebService\" serializeAs=\"String\"><value>"
                    + service.Url + "</value></setting></ManagerUI.Properties.Settings></applicationSettings></configuration>");
                // GetTempFileName creates the file, so the later Exists check shows that the
                // client removed it.
                var licence = Path.GetTempFileName();
                try
                {
                    // The owner is sent as the Base64 of the password hash.
                    var owner = Convert.ToBase64String(OwnerCredentialsExt.ComputeHash(System.Text.Encoding.UTF8.GetBytes("secret-1")));
                    var client = new LeaseExtensionClient(Path.GetTempPath(), "1-2-3-4", Email, owner);

                    var refusal = Assert.Throws<ApplicationException>(() => client.ExtendLeaseV2((int)key, licence, null));
                    Assert.Contains("refused", refusal.Message);
                    Assert.True(client.DeleteLicence((int)key, licence, null));
                    Assert.False(File.Exists(licence));
                }
                finally
                {
                    File.Delete(config);
                    File.Delete(licence);
                }
            }
        }
    }
}
