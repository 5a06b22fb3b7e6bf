using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ManagerUI.Common;
using ManagerUI.PresentationLayer;

namespace ManagerUI.Documents.ViewDongle
{
    /// <summary>
    /// Properties of one key (factory entry "KeyInfoDialog"): general data, products and
    /// timespan on three tabs. Tabs and captions are named like the IKeyInfoLegend properties, so
    /// the registrar binds them and PopulateWith sets their text; the "Form" property sets the
    /// window caption. Value controls have names that are part of no legend property name, and
    /// their legend-dependent texts (status, state, open-ended dates) are set in
    /// InitializeCustomSetters.
    /// </summary>
    public partial class KeyInfoDialog : Form
    {
        private readonly DongleViewModel _model;
        private IKeyInfoLegend _legend;
        private ControlSetterRegistrar _setters;

        public KeyInfoDialog(DongleViewModel model)
        {
            if (model == null)
                throw new ArgumentNullException("model");
            _model = model;

            InitializeComponent();
            SetValues();
        }

        /// <summary>
        /// Runs after the registrar has collected the controls and before PopulateWith.
        /// </summary>
        public void InitializeCustomSetters(IKeyInfoLegend legend, ControlSetterRegistrar registrar)
        {
            _legend = legend;
            _setters = registrar;

            keyStatusValue.Text = _model.IsInactive ? legend.GeneralTab_StatusInactive : legend.GeneralTab_StatusActive;
            keyStateValue.Text = Message(_model.LastError);

            var span = _model.Timespan;
            expiresValue.Text = span == null || !span.Expires.HasValue
                ? Message(LicenceMessage.UnlimitedTimespan) : FormatDate(span.Expires);
            untilValue.Text = span == null || !span.Until.HasValue
                ? Message(LicenceMessage.UnlimitedTimespan) : FormatDate(span.Until);
            timeLeftValue.Text = TimeLeft(span == null ? null : span.Expires);

            // Neither locale sets the product column captions; without them the header row is
            // hidden rather than shown empty.
            productNameColumn.Text = legend.ProductsTab_Name ?? string.Empty;
            productUsersColumn.Text = legend.ProductsTab_UserNumber ?? string.Empty;
            if (string.IsNullOrEmpty(legend.ProductsTab_Name) && string.IsNullOrEmpty(legend.ProductsTab_UserNumber))
                productList.HeaderStyle = ColumnHeaderStyle.None;
        }

        /// <summary>
        /// Values that need no legend text.
        /// </summary>
        private void SetValues()
        {
            keyTypeValue.Text = _model.Type.ToString();
            keyIdValue.Text = _model.DongleUUID.ToString();

            var span = _model.Timespan;
            createdValue.Text = span == null ? string.Empty : FormatDate(span.Created);
            updatedValue.Text = span == null ? string.Empty : FormatDate(span.Updated);

            productList.Items.Clear();
            foreach (var p in _model.Products ?? Enumerable.Empty<ProductViewModel>())
            {
                var name = string.IsNullOrEmpty(p.ProductName) ? p.ProductUUID.ToString() : p.ProductName;
                productList.Items.Add(new ListViewItem(new[]
                {
                    name,
                    string.Format("{0}/{1}", p.LicencesUsed, p.LicencesMax)
                }));
            }
        }

        /// <summary>
        /// The legend's text for a licence message; the enum name when the legend has none.
        /// </summary>
        private string Message(LicenceMessage message)
        {
            string text;
            if (_legend != null && _legend.LicenceMessages != null
                && _legend.LicenceMessages.TryGetValue(message, out text) && text != null)
                return text;
            return message.ToString();
        }

        private string TimeLeft(DateTime? expires)
        {
            if (!expires.HasValue)
                return Message(LicenceMessage.UnlimitedTimespan);
            var left = expires.Value - DateTime.Now;
            if (left <= TimeSpan.Zero)
                return Message(LicenceMessage.LicenceExpired);
            // Days, hours and minutes, e.g. "12.05:30".
            return left.ToString(@"d\.hh\:mm");
        }

        private static string FormatDate(DateTime? date)
        {
            return date.HasValue ? date.Value.ToString("g") : string.Empty;
        }
    }
}
