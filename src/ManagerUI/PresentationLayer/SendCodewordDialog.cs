using System;
using System.Drawing;
using System.Windows.Forms;
using CommandPattern;
using CommandPattern.Commands;
using DataContracts;
using DatatypeExtensions;
using ManagerUI.Common;
using ManagerUI.PresentationLayer;

namespace ManagerUI.Documents.RegisterCredentials
{
    /// <summary>
    /// Asks the service to mail the owner's codeword to the given address, which starts as the
    /// preset owner's e-mail. Messages go to the footer label.
    /// </summary>
    public partial class SendCodewordDialog : UserControl
    {
        private readonly ISendCodewordDialogLegend _legend;
        private readonly ICommandProcessor _command;
        private readonly IOutputSink _output;

        private ControlSetterRegistrar _setters;
        private TextBoxValidator _emailValidator;

        public SendCodewordDialog(ISendCodewordDialogLegend legend,
                                  ICommandProcessor command,
                                  IOwnerCredentials creds,
                                  IOutputSink sink)
        {
            _legend = legend;
            _command = command;
            _output = sink;

            InitializeComponent();

            // creds may be null; the box then starts with no preset address.
            emailInput.Text = creds != null ? creds.Email : null;
            // Runs after InitializeComponent, since the validator takes the emailInput it creates.
            InitValidation();
        }

        public void InitializeCustomSetters(ControlSetterRegistrar registrar)
        {
            _setters = registrar;

            _setters.GetValue(HeaderText).AddDecorator<ToUpperDecorator>();

            // The accept button is no control of this dialog: the registrar finds it by name.
            // Clicks reach on_accept_click only after this method has run, so _setters is set by
            // then.
            var accept = _setters.GetValue("acceptButton");
            accept.SetEnabled(true);
            accept.SetOnClick(on_accept_click);
        }

        private void InitValidation()
        {
            // Blank input fails the first check. The second needs the trimmed text to be a whole
            // address, equal to what ExtractEmail takes out of it, so extra words around the
            // address fail.
            var rule = new Specification<string>(s => !string.IsNullOrWhiteSpace(s))
                .And(new Specification<string>(s =>
                {
                    var trimmed = s.Trim();
                    return StringExtensions.IsEmail(trimmed) && StringExtensions.ExtractEmail(trimmed) == trimmed;
                }));

            _emailValidator = new TextBoxValidator(emailInput, rule);
        }

        private string EmailMessage
        {
            get { return string.Format("{0} {1}", _legend.emailLabel, _legend.emailDescription); }
        }

        private void on_accept_click(object sender, EventArgs e)
        {
            if (!_emailValidator.IsValid)
            {
                ShowError(EmailMessage);
                emailInput.Focus();
                return;
            }

            try
            {
                ShowMessage(_legend.FooterText);

                // A false answer is the service's refusal of the address.
                if (!_command.Process(new SendCodewordCommand { Email = emailInput.Text.Trim() }))
                {
                    ShowError(EmailMessage);
                    return;
                }

                ShowMessage(_legend.doneMessage);
                if (_output != null)
                {
                    _output.WriteLine("{0}", _legend.doneMessage);
                }

                // After success the address is locked and the click handler is removed, so a
                // second click sends nothing. The button text changes only when the legend has a
                // Done text.
                emailInput.ReadOnly = true;

                var accept = _setters.GetValue("acceptButton");
                accept.SetOnClick(null);
                if (!string.IsNullOrEmpty(_legend.Done))
                {
                    accept.SetText(_legend.Done);
                }
            }
            catch (Exception ex)
            {
                // On failure the input and the click handler stay as they were, so the user can
                // try again.
                ShowError(ex.Message);
                if (_output != null)
                {
                    _output.WriteLine("{0}", ex.Message);
                }
            }
        }

        private void ShowError(string text)
        {
            FooterText.ForeColor = Color.Firebrick;
            FooterText.Text = text;
        }

        private void ShowMessage(string text)
        {
            FooterText.ForeColor = Color.FromArgb(64, 64, 64);
            FooterText.Text = text;
        }
    }
}
