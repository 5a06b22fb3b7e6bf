/*
 * Lets the user pick a key ID read from the GurdantClient, download a file for it through the
 * query processor, and write that file back through the same client. The constructor only fills
 * the legend texts. InitializeCustomSetters must be called next: it stores the setter registrar
 * that validation and UpdateKey rely on, routes output to the footer as well, and loads the key
 * list. Clicking accept runs UpdateKey, which calls DownloadKey and then WriteKeys, and shows
 * either a success text or the exception message in the footer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ManagerUI.Common;
using DataContracts;

namespace ManagerUI.PresentationLayer
{
    public partial class UpdateDongleDialog : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The same client both lists the available keys and writes downloaded buffers back to
        /// them.
        /// </summary>
        GurdantClient _grd = new GurdantClient();

        private readonly IUpdateDongleDialogLegend _legend;
        private readonly CommandPattern.IQueryProcessor _query;
        private readonly CommandPattern.ICommandProcessor _command;
        private readonly IOwnerCredentials _credentials;

        private IOutputSink _output;
        private ControlSetterRegistrar _setters;
        private IDictionary<TextBox, ISpecification<string>> _rules;
        private IDictionary<TextBox, ITextBoxProcessor> _processors;
        private IDictionary<TextBox, IInfoFieldState> _statuses;

        private UInt32 _selectedKey;

        
        public UpdateDongleDialog(IUpdateDongleDialogLegend legend,
                                CommandPattern.IQueryProcessor query,
                                CommandPattern.ICommandProcessor command,
                                IOutputSink sink)
        {
            _legend = legend;
            _query = query;
            _command = command;

            _output = sink;
            // These credentials are copied into every download query built by DownloadKey.
            var credentials = new OwnerCredentials() { Email = "vendor.example" };
            credentials.SetHash(new Guid());
            _credentials = credentials;

            // InitializeComponent has to run before SetLegend, because the labels it assigns are
            // created there.
            InitializeComponent();

            SetLegend(legend);


            InitValidation();
        }

        private void SetLegend(IUpdateDongleDialogLegend legend)
        {
            this.HeaderText.Text = legend.HeaderText;
            this.DongleLabel.Text = set_label_formatting(legend.DongleBox.Label);
            this.DongleDescription.Text = set_discription_formatting(legend.DongleBox.Description);
        }

        /// <summary>
        /// Until this runs, _setters is null, so UpdateKeyList or an accept click would throw. The
        /// accept button starts disabled and is enabled only by onValidated.
        /// </summary>
        public void InitializeCustomSetters(ControlSetterRegistrar registrar)
        {
            _setters = registrar;

            _setters.GetValue("acceptButton").SetEnabled(false);
            _setters.GetValue("acceptButton").SetOnClick(on_accept_click);

            _setters.GetValue(this.HeaderText).AddDecorator<ToUpperDecorator>();
            _setters.GetValue(this.FooterText).AddDecorator<ToUpperDecorator>();


            // The previous sink is kept and the footer is added, so output goes to both.
            _output = new CompositeSink()
                          {
                              OutputList = new List<IOutputSink>()
                                               {
                                                   _output,
                                                   new ControlTextSink(_setters.GetValue(FooterText).TextSetter)
                                               }
                          };

            UpdateKeyList();

            this.FooterText.Text = "";
        }

        void InitValidation()
        {
        }

        /// <summary>
        /// Accept is enabled only when a non-zero key is selected. A null selection or a key of 0
        /// keeps it disabled.
        /// </summary>
        private void onValidated()
        {
            if (this.DongleBoxInput.SelectedItem != null)
            {
                if ((uint)DongleBoxInput.SelectedItem != 0)
                    _setters.GetValue("acceptButton").SetEnabled(true);
                else
                    _setters.GetValue("acceptButton").SetEnabled(false);
            }
            else
                _setters.GetValue("acceptButton").SetEnabled(false);
        }
        
        /// <summary>
        /// Reloads the combo box from the client and selects the first key. With an empty list,
        /// FirstOrDefault gives 0, which is not among the items, so nothing stays selected and
        /// accept is disabled.
        /// </summary>
        public void UpdateKeyList()
        {
            DongleBoxInput.SelectedItem = 0;


            DongleBoxInput.Items.Clear();

            var list = _grd.GetKeyList();

            foreach (var number in list) 
                DongleBoxInput.Items.Add(number);


            DongleBoxInput.SelectedItem = DongleBoxInput.Items.Cast<uint>().FirstOrDefault();

            UpdateData();
        }

        void UpdateData()
        {
            onValidated();
        }


        void on_accept_click(object sender, EventArgs e)
        {
            UpdateKey();
        }

        /// <summary>
        /// For example, "dongle" becomes "DONGLE:".
        /// </summary>
        String set_label_formatting(String input)
        {
            return string.Format("{0}:", input).ToUpperInvariant();
        }

        String set_discription_formatting(String input)
        {
            return input.ToUpperInvariant();
        }

        /// <summary>
        /// An exception from the cast, the download or the write is caught, and its message is
        /// shown in the footer. After a successful write, the button shows the legend's Done text
        /// and its click handler is cleared, so further clicks do nothing.
        /// </summary>
        void UpdateKey()
        {
            try
            {
                var dongle_id = (uint)DongleBoxInput.SelectedItem;

                var buffer = DownloadKey(dongle_id);

                // An empty download writes nothing to the key and reports nothing.
                if(buffer.Length != 0)
                {
                    _grd.WriteKeys(dongle_id, buffer);

                    this.FooterText.Text = "Ключ успешно обновлен";

                    var setter = _setters.GetValue("acceptButton");
                    setter.SetText(_legend.Done);
                    setter.SetOnClick(null);
                }
            }
            catch (Exception ex)
            {
                this.FooterText.Text = ex.Message;
            }
        }

        /// <summary>
        /// Builds a download query from a fresh copy of the stored credentials and the given dongle
        /// ID, then returns the buffer from the result's Value.
        /// </summary>
        private byte[] DownloadKey(uint number)
        {
            var query = new CommandPattern.Queries.DownloadDongleFileQuery();

            query.Version = 3;

            query.Creds = new OwnerCredentials(_credentials.Email, _credentials.PasswordHash);
            query.DongleId = number;
            query.MachineId = new MachineId("00000000-00000000-00000000-00000000");

            var response = _query.Process<CommandPattern.Queries.DownloadDongleFileQueryResult>(query);

            return response.Value.Buffer;
        }
    }
}
