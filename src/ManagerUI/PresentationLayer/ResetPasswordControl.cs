using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommandPattern;
using CommandPattern.Commands;
using DatatypeExtensions;
using ManagerUI.Common;
using ManagerUI.Common.Command;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Sets a new password with the codeword the licensing service mailed to the owner: e-mail,
    /// codeword (a Guid), new password typed twice. Hosted in a DialogHost; after the service has
    /// accepted the change the accept button shows Done and the next click closes with OK.
    /// </summary>
    public partial class ResetPasswordControl : UserControl
    {
        private readonly ICommandHandler<ResetPasswordCommand> _resetPassword;
        private readonly IOutputSink _output;

        private IResetPasswordDialogLegend _legend;
        private ControlSetterRegistrar _setters;
        private IList<FieldCheck> _checks;

        public ResetPasswordControl(ICommandHandler<ResetPasswordCommand> resetPassword,
                                    string email,
                                    IOutputSink sink)
        {
            _resetPassword = resetPassword;
            _output = sink;

            InitializeComponent();

            emailInput.Text = email;
            statusLabel.Text = "";
        }

        /// <summary>
        /// The field legends are TextBoxLegend objects, which the registrar cannot bind (it sets
        /// strings only), so their texts are set here, and the checks take their messages from them.
        /// </summary>
        public void SetLegend(IResetPasswordDialogLegend legend)
        {
            _legend = legend;

            emailLabel.Text = legend.EmailBox.Label;
            emailDescription.Text = legend.EmailBox.Description;
            codewordLabel.Text = legend.CodewordBox.Label;
            codewordDescription.Text = legend.CodewordBox.Description;
            passwordLabel.Text = legend.PasswordBox.Label;
            passwordDescription.Text = legend.PasswordBox.Description;
            repeatPasswordLabel.Text = legend.RepeatPasswordBox.Label;
            repeatPasswordDescription.Text = legend.RepeatPasswordBox.Description;

            InitValidation();
        }

        public void InitializeCustomSetters(ControlSetterRegistrar registrar)
        {
            _setters = registrar;

            // The host's accept button starts disabled; while this handler is attached a click
            // runs only the reset.
            var accept = _setters.GetValue("acceptButton");
            accept.SetEnabled(true);
            accept.SetOnClick(on_accept_click);
        }

        /// <summary>
        /// Checked in field order, the first failure reported with its field's legend text: every
        /// field filled, a well-formed e-mail, a codeword that is a Guid, equal passwords.
        /// </summary>
        private void InitValidation()
        {
            var filled = new Specification<string>(s => !string.IsNullOrWhiteSpace(s));
            var email = filled.And(new Specification<string>(s =>
            {
                var trimmed = s.Trim();
                return StringExtensions.IsEmail(trimmed) && StringExtensions.ExtractEmail(trimmed) == trimmed;
            }));
            var codeword = filled.And(new Specification<string>(s => Guid.TryParse(s.Trim(), out _)));
            var repeated = filled.And(new Specification<string>(s => s == passwordInput.Text));

            _checks = new List<FieldCheck>
            {
                new FieldCheck(emailInput, email, _legend.EmailBox),
                new FieldCheck(codewordInput, codeword, _legend.CodewordBox),
                new FieldCheck(passwordInput, filled, _legend.PasswordBox),
                new FieldCheck(repeatPasswordInput, repeated, _legend.RepeatPasswordBox)
            };
        }

        private void on_accept_click(object sender, EventArgs e)
        {
            var failed = _checks.FirstOrDefault(c => !c.Validator.IsValid);
            if (failed != null)
            {
                ShowError(failed.Message);
                failed.Box.Focus();
                return;
            }

            try
            {
                ShowMessage("");

                // The extension hashes the password and the codeword and builds the command.
                if (!_resetPassword.Handle(emailInput.Text.Trim(), passwordInput.Text, codewordInput.Text.Trim()))
                {
                    Report(_checks[1].Message);
                    codewordInput.Focus();
                    return;
                }

                ShowMessage(_legend.MessageSent);
                if (_output != null)
                {
                    _output.WriteLine("{0}", _legend.MessageSent);
                }

                foreach (var c in _checks)
                {
                    c.Box.ReadOnly = true;
                }

                var accept = _setters.GetValue("acceptButton");
                accept.SetOnClick(null);
                accept.SetText(_legend.Done);
            }
            catch (Exception ex)
            {
                Report(ex.Message);
            }
        }

        private void Report(string text)
        {
            ShowError(text);
            if (_output != null)
            {
                _output.WriteLine("{0}", text);
            }
        }

        private void ShowError(string text)
        {
            statusLabel.ForeColor = Color.Firebrick;
            statusLabel.Text = text;
        }

        private void ShowMessage(string text)
        {
            statusLabel.ForeColor = Color.FromArgb(64, 64, 64);
            statusLabel.Text = text;
        }
    }
}
