using System;
using System.Drawing;
using System.Windows.Forms;
using CommandPattern;
using CommandPattern.Commands;
using CommandPattern.Queries;
using DataContracts;
using ManagerUI.Common;
using ManagerUI.Common.Query;
using ManagerUI.PresentationLayer;

namespace ManagerUI.Documents.CreateFeature
{
    /// <summary>
    /// Creates a new software key for the logged-in owner from a product code. The code must be 32
    /// hex digits and pass the service's check before the key is created.
    /// </summary>
    public partial class CreateKeyControl : UserControl
    {
        private readonly ICreateKeyDialogLegend _legend;
        private readonly ControlSetterRegistrar _setters;
        private readonly IQueryProcessor _query;
        private readonly ICommandProcessor _command;
        private readonly IOutputSink _output;

        private TextBoxValidator _codeValidator;

        public CreateKeyControl(ICreateKeyDialogLegend legend,
                                ControlSetterRegistrar registrar,
                                IQueryProcessor query,
                                ICommandProcessor command,
                                IOutputSink sink)
        {
            _legend = legend;
            _setters = registrar;
            _query = query;
            _command = command;
            _output = sink;

            InitializeComponent();

            // This must come after InitializeComponent, because the validator needs
            // productCodeInput to exist.
            InitValidation();
        }

        /// <summary>
        /// Uses the registrar given to the constructor, after the host and this control were
        /// registered with it.
        /// </summary>
        public void InitializeCustomSetters()
        {
            var accept = _setters.GetValue("acceptButton");
            accept.SetEnabled(true);
            accept.SetOnClick(on_accept_click);

            ShowOwnerAndStation();
        }

        /// <summary>
        /// The key is created for this owner and station (the request decorators add the same
        /// credentials and machine id); a failed look-up leaves the value empty.
        /// </summary>
        private void ShowOwnerAndStation()
        {
            try
            {
                var creds = _query.Process<IOwnerCredentials>(new GetOwnerCredentialsQuery());
                userIdValue.Text = creds != null ? creds.Email : "";

                var machine = _query.Process<IMachineId>(new GetMachineIdQuery());
                stationIdValue.Text = machine != null ? machine.Value : "";
            }
            catch (Exception)
            {
            }
        }

        private void InitValidation()
        {
            // The parse rule trims the text the same way the accept handler does, so the text that
            // is checked is the text that is sent.
            var rule = new Specification<string>(s => !string.IsNullOrWhiteSpace(s))
                .And(new Specification<string>(s =>
                {
                    ProductCode code;
                    return ProductCode.TryParse(s.Trim(), out code);
                }));

            _codeValidator = new TextBoxValidator(productCodeInput, rule);
        }

        private string Error(string text)
        {
            return string.Format("{0}: {1}", _legend.ErrorName, text);
        }

        private void on_accept_click(object sender, EventArgs e)
        {
            // Text that fails the local rule never reaches the service.
            if (!_codeValidator.IsValid)
            {
                ShowError(Error(_legend.ProductCodeLabel));
                productCodeInput.Focus();
                return;
            }

            var code = productCodeInput.Text.Trim();

            try
            {
                // This clears the message from any earlier attempt before the service calls.
                ShowMessage("");

                var check = _query.Process(new CheckProductCodeQuery { ProductCode = code });
                // A null result, or anything but true, rejects the code. The service's warning
                // replaces the field name only when it is non-empty.
                if (check == null || check.IsValid != true)
                {
                    ShowError(Error(check != null && !string.IsNullOrEmpty(check.WarningMessage)
                                        ? check.WarningMessage
                                        : _legend.ProductCodeLabel));
                    productCodeInput.Focus();
                    return;
                }

                // A false result shows only the error name, with no detail.
                if (!_command.Process(new CreateLicenceCommand { ProductCode = code }))
                {
                    ShowError(_legend.ErrorName);
                    return;
                }

                HeaderLabel.Text = _legend.HeaderSuccess;
                ShowMessage(_legend.SuccessMessage);
                // _output is checked for null here and in the catch.
                if (_output != null)
                {
                    _output.WriteLine("{0}", _legend.HeaderSuccess);
                }

                // After a key is created, the code is frozen and the accept button gets a null
                // handler and the done text. Nothing here resets the control for another key.
                productCodeInput.ReadOnly = true;

                var accept = _setters.GetValue("acceptButton");
                accept.SetOnClick(null);
                accept.SetText(_legend.Done);
            }
            catch (Exception ex)
            {
                // The input stays editable after an exception, so the user can correct the code
                // and accept again.
                ShowError(Error(ex.Message));
                if (_output != null)
                {
                    _output.WriteLine("{0}", ex.Message);
                }
            }
        }

        private void ShowError(string text)
        {
            // Errors and messages share statusLabel, so the latest call replaces the previous text
            // and colour.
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
