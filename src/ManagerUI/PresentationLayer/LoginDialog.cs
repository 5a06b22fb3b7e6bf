using System;
using System.Drawing;
using System.Windows.Forms;
using CommandPattern;
using CommandPattern.Queries;
using DataContracts;
using DatatypeExtensions;
using ManagerUI.Common;
using ManagerUI.Common.Query;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Asks for the owner's e-mail and password and logs in with them. The given credentials are
    /// filled in place (e-mail and the password's SHA-256 hash); the dialog closes with OK only
    /// after the service has accepted them. A refusal is shown in the dialog, which stays open.
    /// </summary>
    public partial class LoginDialog : Form
    {
        private readonly ILoginDialogLegend _legend;
        private readonly ControlSetterRegistrar _setters;
        private readonly IOutputSink _output;
        private readonly OwnerCredentials _creds;
        private readonly IQueryHandler<AuthenticateSessionQuery, UserSession> _authenticate;
        private readonly IQueryHandler<GetResetPasswordDialogQuery, Form> _getReset;

        /// <summary>
        /// legend, setters and authenticate are dereferenced without checks. sink and getReset may
        /// be null. A null creds gives fresh credentials with no e-mail.
        /// </summary>
        public LoginDialog(ILoginDialogLegend legend,
                           ControlSetterRegistrar setters,
                           IOutputSink sink,
                           IOwnerCredentials creds,
                           IQueryHandler<AuthenticateSessionQuery, UserSession> authenticate,
                           IQueryHandler<GetResetPasswordDialogQuery, Form> getReset)
        {
            _legend = legend;
            _setters = setters;
            _output = sink;
            _authenticate = authenticate;
            _getReset = getReset;

            // The caller reads the result from the object it passed, so that object is filled
            // when it is an OwnerCredentials (IOwnerCredentials has no PasswordHash setter).
            _creds = creds as OwnerCredentials
                     ?? new OwnerCredentials { Email = creds != null ? creds.Email : null };

            // Must run before the controls are touched below.
            InitializeComponent();

            // A prefilled e-mail makes OnShown put focus on the password box.
            loginInput.Text = _creds.Email;
            messageLabel.Text = "";
        }

        /// <summary>
        /// The credentials the dialog fills: the ones given to it when they are an OwnerCredentials.
        /// </summary>
        public IOwnerCredentials Credentials
        {
            get { return _creds; }
        }

        /// <summary>
        /// The designer wires no Click handler to acceptButton, so accept, and Enter through
        /// AcceptButton, does nothing until this is called.
        /// </summary>
        public void InitializeCustomSetters()
        {
            _setters.GetValue("acceptButton").SetOnClick(on_accept_click);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Focus is set here because a control cannot take focus before the form is visible.
            if (string.IsNullOrEmpty(loginInput.Text))
                loginInput.Focus();
            else
                passwordInput.Focus();
        }

        private void on_accept_click(object sender, EventArgs e)
        {
            var email = loginInput.Text.Trim();
            // Input is accepted only when ExtractEmail returns the whole trimmed text, not part of
            // it.
            if (email.Length == 0 || !StringExtensions.IsEmail(email) || StringExtensions.ExtractEmail(email) != email)
            {
                ShowError(string.Format("{0}: {1}", _legend.ErrorName, _legend.LoginLabel));
                loginInput.Focus();
                return;
            }

            // The password is not trimmed, so leading and trailing spaces are part of it.
            if (passwordInput.Text.Length == 0)
            {
                ShowError(string.Format("{0}: {1}", _legend.ErrorName, _legend.PasswordLabel));
                passwordInput.Focus();
                return;
            }

            // Kept so that a refusal can restore the caller's object.
            var previousEmail = _creds.Email;
            var previousHash = _creds.PasswordHash;

            try
            {
                // Clears an earlier error before the request.
                ShowMessage("");

                _creds.Email = email;
                _creds.SetHash(passwordInput.Text);

                var session = _authenticate.Handle(new AuthenticateSessionQuery { UserCredentials = _creds });
                // A null session is handled like a thrown refusal and shows FailureMessage.
                if (session == null)
                {
                    throw new ApplicationException(_legend.FailureMessage);
                }

                if (_output != null)
                {
                    _output.WriteLine("{0}", _legend.SuccessMessage);
                }

                // Setting DialogResult closes the modal dialog.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Refused credentials are not left in the caller's object.
                _creds.Email = previousEmail;
                // Assigned directly because SetHash takes plain text, not a hash.
                _creds.PasswordHash = previousHash;

                ShowError(ex.Message);
                if (_output != null)
                {
                    _output.WriteLine("{0}: {1}", _legend.ErrorName, ex.Message);
                }

                // Selecting the text means the next attempt overwrites it.
                passwordInput.SelectAll();
                passwordInput.Focus();
            }
        }

        private void RestorePasswordLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With no handler the link does nothing.
            if (_getReset == null)
            {
                return;
            }

            try
            {
                // Forms shown with ShowDialog are not disposed on close, so the using block
                // disposes this one.
                using (var reset = _getReset.Handle(loginInput.Text.Trim()))
                {
                    if (reset.ShowDialog(this) == DialogResult.OK)
                    {
                        ShowMessage(_legend.RestorePasswordSuccessMessage);
                        // The old password is cleared after a successful reset.
                        passwordInput.Clear();
                        passwordInput.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                if (_output != null)
                {
                    _output.WriteLine("{0}: {1}", _legend.ErrorName, ex.Message);
                }
            }
        }

        private void ShowError(string text)
        {
            messageLabel.ForeColor = Color.Firebrick;
            messageLabel.Text = text;
        }

        private void ShowMessage(string text)
        {
            messageLabel.ForeColor = Color.FromArgb(64, 64, 64);
            messageLabel.Text = text;
        }
    }
}
