using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommandPattern;
using CommandPattern.Commands;
using CommandPattern.Queries;
using DataContracts;
using DatatypeExtensions;
using ManagerUI.Common;
using ManagerUI.PresentationLayer;

namespace ManagerUI.Documents.RegisterCredentials
{
    /// <summary>
    /// Registers a new owner: product code, e-mail and password (typed twice). The code is checked
    /// with the service first; then the owner is sent with the password as a SHA-256 hash.
    /// </summary>
    public partial class RegisterUserControl : UserControl
    {
        private readonly IRegisterUserControlLegend _legend;
        private readonly IQueryProcessor _query;
        private readonly ICommandProcessor _command;
        private readonly IOutputSink _output;

        private ControlSetterRegistrar _setters;
        private IList<FieldCheck> _checks;

        public RegisterUserControl(IRegisterUserControlLegend legend,
                                   IQueryProcessor query,
                                   ICommandProcessor command,
                                   IOutputSink sink)
        {
            _legend = legend;
            _query = query;
            _command = command;
            _output = sink;

            InitializeComponent();

            SetLegend(legend);
            InitValidation();
        }

        /// <summary>
        /// The field legends are TextBoxLegend objects, which the registrar cannot bind (it sets
        /// strings only), so their texts are set here. The other captions come through the registrar.
        /// </summary>
        private void SetLegend(IRegisterUserControlLegend legend)
        {
            productCodeLabel.Text = legend.ProductCodeBox.Label;
            productCodeDescription.Text = legend.ProductCodeBox.Description;
            emailLabel.Text = legend.EmailBox.Label;
            emailDescription.Text = legend.EmailBox.Description;
            passwordLabel.Text = legend.PasswordBox.Label;
            passwordDescription.Text = legend.PasswordBox.Description;
            repeatPasswordLabel.Text = legend.RepeatPasswordBox.Label;
            repeatPasswordDescription.Text = legend.RepeatPasswordBox.Description;
            statusLabel.Text = "";
        }

        public void InitializeCustomSetters(ControlSetterRegistrar registrar)
        {
            _setters = registrar;

            _setters.GetValue(HeaderText).AddDecorator<ToUpperDecorator>();

            // The host's accept button starts disabled; while this handler is attached a click
            // runs only the registration.
            var accept = _setters.GetValue("acceptButton");
            accept.SetEnabled(true);
            accept.SetOnClick(on_accept_click);
        }

        /// <summary>
        /// The checks run in field order and the first failing one is reported with the text of
        /// its field's legend: every field filled, a well-formed e-mail, equal passwords.
        /// </summary>
        private void InitValidation()
        {
            var filled = new Specification<string>(s => !string.IsNullOrWhiteSpace(s));
            var email = filled.And(new Specification<string>(s =>
            {
                var trimmed = s.Trim();
                return StringExtensions.IsEmail(trimmed) && StringExtensions.ExtractEmail(trimmed) == trimmed;
            }));
            var repeated = filled.And(new Specification<string>(s => s == passwordInput.Text));

            _checks = new List<FieldCheck>
            {
                new FieldCheck(productCodeInput, filled, _legend.ProductCodeBox),
                new FieldCheck(emailInput, email, _legend.EmailBox),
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

            var code = productCodeInput.Text.Trim();
            var email = emailInput.Text.Trim();

            try
            {
                ShowMessage("");

                var check = _query.Process(new CheckProductCodeQuery { ProductCode = code });
                if (check == null || check.IsValid != true)
                {
                    ShowError(check != null && !string.IsNullOrEmpty(check.WarningMessage)
                                  ? check.WarningMessage
                                  : _checks[0].Message);
                    productCodeInput.Focus();
                    return;
                }

                var owner = new OwnerCredentials { Email = email };
                owner.SetHash(passwordInput.Text);

                if (!_command.Process(new RegisterOwnerCommand { Owner = owner }))
                {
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
                ShowError(ex.Message);
                if (_output != null)
                {
                    _output.WriteLine("{0}", ex.Message);
                }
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
