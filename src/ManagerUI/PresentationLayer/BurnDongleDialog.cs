using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommandPattern;
using CommandPattern.Queries;
using DataContracts;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer.Hardware
{
    /// <summary>
    /// Activates a licence for a product code on a connected Guardant key, downloads the licence
    /// file and writes it into the key (factory entry "ActivateAndBurnDongle", hosted in
    /// DialogHost). Controls named like legend properties get their text from the legend; the
    /// other controls have names that are part of no legend property name.
    /// </summary>
    public partial class BurnDongleDialog : UserControl
    {
        private readonly IBurnDongleDialogLegend _legend;
        private readonly IQueryProcessor _query;
        private readonly ICommandProcessor _command;
        private readonly IOwnerCredentials _credentials;
        private IOutputSink _output;
        private ControlSetterRegistrar _setters;
        private IDictionary<TextBox, ISpecification<string>> _rules;
        private IDictionary<TextBox, ITextBoxProcessor> _processors;
        private IDictionary<TextBox, IInfoFieldState> _statuses;
        private IInfoFieldState _keyState;
        // Field errors in the order they are shown in the footer; null means no error.
        private readonly IDictionary<Control, string> _errors = new Dictionary<Control, string>();
        private GurdantClient _grd;

        private uint? _selectedKey;
        private string _productCode = string.Empty;
        // "key|code" of the last successful activation, so a retry after a failed download or
        // write does not activate the same code again.
        private string _activated;

        public BurnDongleDialog(IBurnDongleDialogLegend legend,
            IQueryProcessor query,
            ICommandProcessor command,
            IOutputSink sink)
        {
            _legend = legend;
            _query = query;
            _command = command;
            _output = sink;
            var credentials = new OwnerCredentials { Email = "vendor.example" };
            credentials.SetHash(default(Guid));
            _credentials = credentials;

            InitializeComponent();
            imageList.Images.Add("ok", MakeMark(true));
            imageList.Images.Add("not_ok", MakeMark(false));
            _errors[DongleBoxInput] = null;
            _errors[ProductCodeInput] = null;

            SetLegend(legend);
            SetControlEnventsHandlers();
            InitValidation();
        }

        /// <summary>
        /// The TextBoxLegend captions are not strings, so PopulateWith cannot bind them; they are
        /// set here. HeaderText and FooterText are set again by PopulateWith.
        /// </summary>
        private void SetLegend(IBurnDongleDialogLegend legend)
        {
            HeaderText.Text = legend.HeaderText;
            FooterText.Text = legend.FooterText;
            DongleLabel.Text = set_label_formatting(legend.DongleBox.Label);
            DongleDescription.Text = set_discription_formatting(legend.DongleBox.Description);
            ProductCodeLabel.Text = set_label_formatting(legend.ProductCodeBox.Label);
            ProductCodeDescription.Text = set_discription_formatting(legend.ProductCodeBox.Description);
        }

        public void InitializeCustomSetters(ControlSetterRegistrar registrar)
        {
            _setters = registrar;
            _setters.GetValue(HeaderText).AddDecorator<ToUpperDecorator>();
            _setters.GetValue(FooterText).AddDecorator<ToUpperDecorator>();
            _setters.GetValue("acceptButton").SetEnabled(false);
            _setters.GetValue("acceptButton").SetOnClick(on_accept_click);
            // From here on, errors go to the constructor's sink and to the footer.
            _output = new CompositeSink
            {
                OutputList = new List<IOutputSink>
                {
                    _output,
                    new ControlTextSink(_setters.GetValue(FooterText).TextSetter)
                }
            };
        }

        private void SetControlEnventsHandlers()
        {
            DongleBoxInput.SelectedIndexChanged += (o, e) => SetSelectedKey();
            // Keys plugged in after the dialog opened show up the next time the list drops down.
            DongleBoxInput.DropDown += (o, e) => UpdateKeyList();
            ProductCodeInput.TextChanged += (o, e) =>
            {
                if (!ProductCodeInput.ReadOnly)
                    _processors[ProductCodeInput].Process(ProductCodeInput);
            };
            ProductCodeInput.KeyPress += (o, e) =>
            {
                if (e.KeyChar == '\r' && !ProductCodeInput.ReadOnly)
                    _processors[ProductCodeInput].Process(ProductCodeInput);
            };
            Load += (o, e) => UpdateKeyList();
        }

        private void InitValidation()
        {
            // Non-empty, letters and digits only, and 32 hex digits (ProductCode.TryParse).
            var productCodeRule = new Specification<string>(c => !string.IsNullOrWhiteSpace(c))
                .And(new Specification<string>(c => Regex.IsMatch(c.Trim(), "^[0-9A-Za-z]+$")))
                .And(new Specification<string>(c =>
                {
                    ProductCode code;
                    return ProductCode.TryParse(c.Trim(), out code);
                }));

            _keyState = new InfoFieldStateInvokable(
                new InfoFieldState(imageList, DonglePicture, DongleDescription),
                () => SetError(DongleBoxInput, null),
                () => SetError(DongleBoxInput, _legend.DongleBox.Description));

            _statuses = new Dictionary<TextBox, IInfoFieldState>
            {
                {
                    ProductCodeInput,
                    new InfoFieldStateInvokable(
                        new InfoFieldState(imageList, ProductCodePicture, ProductCodeDescription),
                        SetProductCode,
                        ResetProductCode)
                }
            };

            _rules = new Dictionary<TextBox, ISpecification<string>>
            {
                { ProductCodeInput, productCodeRule }
            };

            _processors = new Dictionary<TextBox, ITextBoxProcessor>
            {
                {
                    ProductCodeInput,
                    new TextBoxProcessor(
                        new TextBoxValidator(ProductCodeInput, _rules[ProductCodeInput]),
                        _statuses[ProductCodeInput].SetValid,
                        _statuses[ProductCodeInput].SetInvalid)
                }
            };
        }

        /// <summary>
        /// Refills the key list from the connected Guardant keys and keeps the current choice if
        /// that key is still there. A Guardant failure is shown in the footer.
        /// </summary>
        public void UpdateKeyList()
        {
            var previous = _selectedKey;
            IList<uint> keys;
            try
            {
                if (_grd == null)
                    _grd = new GurdantClient();
                keys = _grd.GetKeyList();
            }
            catch (Exception ex)
            {
                keys = new List<uint>();
                _output.Write(ex.Message);
            }

            DongleBoxInput.Items.Clear();
            foreach (var key in keys.Where(k => k != 0))
                DongleBoxInput.Items.Add(key);

            if (previous.HasValue && DongleBoxInput.Items.Contains(previous.Value))
                DongleBoxInput.SelectedItem = previous.Value;
            else if (DongleBoxInput.Items.Count > 0)
                DongleBoxInput.SelectedIndex = 0;

            SetSelectedKey();
        }

        private void SetSelectedKey()
        {
            _selectedKey = DongleBoxInput.SelectedItem as uint?;
            if (_selectedKey.HasValue && _selectedKey.Value != 0)
                _keyState.SetValid();
            else
            {
                _selectedKey = null;
                _keyState.SetInvalid();
            }
            SetCanAccept();
        }

        private void SetProductCode()
        {
            _productCode = ProductCodeInput.Text.Trim();
            SetError(ProductCodeInput, null);
            SetCanAccept();
        }

        private void ResetProductCode()
        {
            _productCode = string.Empty;
            SetError(ProductCodeInput, _legend.ProductCodeBox.Description);
            SetCanAccept();
        }

        /// <summary>
        /// The footer shows the first field error, or the legend's footer text when there is none.
        /// </summary>
        private void SetError(Control field, string message)
        {
            _errors[field] = message;
            var first = _errors.Values.FirstOrDefault(m => !string.IsNullOrEmpty(m));
            if (string.IsNullOrEmpty(first))
                // The ToUpperDecorator drops empty text, so an empty footer is set directly.
                FooterText.Text = _legend.FooterText ?? string.Empty;
            else if (_setters != null)
                _setters.GetValue(FooterText).SetText(first);
            else
                FooterText.Text = first;
        }

        private void SetCanAccept()
        {
            if (_setters == null)
                return;
            _setters.GetValue("acceptButton")
                .SetEnabled(_selectedKey.HasValue && !string.IsNullOrEmpty(_productCode));
        }

        /// <summary>
        /// Activate online, download the licence file, write it into the key. A failure leaves
        /// the handler attached so the user can retry; success turns the button into Done.
        /// </summary>
        private void on_accept_click(object sender, EventArgs e)
        {
            // Fields are checked again, so a click never goes out with an unchecked value.
            SetSelectedKey();
            _processors[ProductCodeInput].Process(ProductCodeInput);
            if (!_selectedKey.HasValue || string.IsNullOrEmpty(_productCode))
                return;

            var key = _selectedKey.Value;
            var code = _productCode;
            try
            {
                Cursor = Cursors.WaitCursor;
                var message = string.Empty;
                if (_activated != key + "|" + code)
                {
                    message = ActivateLicence(key, code);
                    _activated = key + "|" + code;
                }

                var buffer = DownloadKey(key);
                if (buffer == null || buffer.Length == 0)
                    throw new InvalidOperationException("DownloadDongleFile: empty licence file for key " + key);
                _grd.WriteKeys(key, buffer);

                FooterText.Text = message ?? string.Empty;
                DongleBoxInput.Enabled = false;
                ProductCodeInput.ReadOnly = true;

                var accept = _setters.GetValue("acceptButton");
                accept.SetEnabled(true);
                accept.SetOnClick(null);
                if (!string.IsNullOrEmpty(_legend.Done))
                    accept.SetText(_legend.Done);
            }
            catch (Exception ex)
            {
                _output.Write(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private string ActivateLicence(uint key, string code)
        {
            var query = new ActivateDongleLicenceQuery
            {
                Version = 3,
                Creds = new OwnerCredentials(_credentials.Email, _credentials.PasswordHash),
                MachineId = new MachineId("00000000-00000000-00000000-00000000"),
                ProductCode = code,
                DongleId = key
            };

            var result = _query.Process(query);
            if (!result.Value.Success)
                throw new Exception(result.Value.Message);

            return result.Value.Message;
        }

        private byte[] DownloadKey(uint key)
        {
            var query = new DownloadDongleFileQuery
            {
                Version = 3,
                Creds = new OwnerCredentials(_credentials.Email, _credentials.PasswordHash),
                DongleId = key,
                MachineId = new MachineId("00000000-00000000-00000000-00000000")
            };

            var result = _query.Process(query);
            return result.Value.Buffer;
        }

        /// <summary>
        /// Example: "Key" becomes "KEY:"; a label that already ends with ':' keeps one.
        /// </summary>
        private static string set_label_formatting(string input)
        {
            input = (input ?? string.Empty).TrimEnd(':');
            return string.Format("{0}:", input).ToUpperInvariant();
        }

        private static string set_discription_formatting(string input)
        {
            return (input ?? string.Empty).ToUpperInvariant();
        }

        /// <summary>
        /// The "ok" / "not_ok" marks InfoFieldState shows beside a field (no resource file).
        /// </summary>
        private static Image MakeMark(bool ok)
        {
            var bmp = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bmp))
            using (var pen = new Pen(ok ? Color.ForestGreen : Color.Firebrick, 2.5f))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                if (ok)
                    g.DrawLines(pen, new[] { new Point(2, 8), new Point(6, 12), new Point(14, 3) });
                else
                {
                    g.DrawLine(pen, 3, 3, 13, 13);
                    g.DrawLine(pen, 13, 3, 3, 13);
                }
            }
            return bmp;
        }
    }
}
