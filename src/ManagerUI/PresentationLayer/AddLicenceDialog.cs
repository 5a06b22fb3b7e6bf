using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommandPattern;
using CommandPattern.Commands;
using CommandPattern.Queries;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Adds a licence to one of the owner's keys: the key, the product code and an optional start
    /// date. The code is checked with the service before the key is updated.
    /// </summary>
    public partial class AddLicenceDialog : Form
    {
        private readonly IAddLicenceDialogLegend _legend;
        private readonly ControlSetterRegistrar _setters;
        private readonly IQueryProcessor _query;
        private readonly ICommandProcessor _command;
        private readonly IOutputSink _output;

        public AddLicenceDialog(IAddLicenceDialogLegend legend,
                                ControlSetterRegistrar setters,
                                IQueryProcessor query,
                                ICommandProcessor command,
                                IOutputSink sink)
        {
            _legend = legend;
            _setters = setters;
            _query = query;
            _command = command;
            _output = sink;

            InitializeComponent();
        }

        /// <summary>
        /// Offers the owner's keys; the selected one is preselected when it is among them.
        /// </summary>
        public void InitializeKey(IEnumerable<long> keys, AddLicenceDialogSelectedKey selected)
        {
            foreach (var key in keys)
            {
                dongleBox.Items.Add(key);
            }

            // Items.Contains matches by Equals on the boxed keys, so the selected value is found
            // only when it has the same type as the keys.
            if (dongleBox.Items.Contains(selected.Value))
            {
                dongleBox.SelectedItem = selected.Value;
            }
            else if (dongleBox.Items.Count > 0)
            {
                // When the selected key is not offered, the first key is used. With no keys
                // nothing is selected, and accept reports the key field.
                dongleBox.SelectedIndex = 0;
            }
        }

        public void InitializeCustomSetters()
        {
            _setters.GetValue("acceptButton").SetOnClick(on_accept_click);
        }

        private void on_accept_click(object sender, EventArgs e)
        {
            // The trimmed text is used both for the local parse and for the service check.
            var code = productCodeBox.Text.Trim();
            ProductCode parsed;
            if (dongleBox.SelectedItem == null || !ProductCode.TryParse(code, out parsed))
            {
                // The message names the key when none is selected, and the product code otherwise.
                messageLabel.Text = string.Format("{0}: {1}", _legend.ErrorName, dongleBox.SelectedItem == null ? _legend.DongleLabel : _legend.ProductCodeLabel);
                return;
            }

            try
            {
                var check = _query.Process(new CheckProductCodeQuery { ProductCode = code });
                // Only true accepts the code. The service's warning is shown when it gives one.
                if (check.IsValid != true)
                {
                    messageLabel.Text = string.Format("{0}: {1}", _legend.ErrorName, check.WarningMessage ?? _legend.ProductCodeLabel);
                    return;
                }

                var update = new UpdateLicenceCommand
                {
                    ProductCode = code,
                    DongleId = (long)dongleBox.SelectedItem,
                    dateFrom = dateFromPicker.Checked ? dateFromPicker.Value.Date : (DateTime?)null
                };

                if (_command.Process(update))
                {
                    _output.WriteLine("{0}", _legend.SuccessMessage);
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // The dialog stays open, so the user can try again after a service or command
                // error.
                messageLabel.Text = ex.Message;
                _output.WriteLine("{0}", ex.Message);
            }
        }
    }
}
