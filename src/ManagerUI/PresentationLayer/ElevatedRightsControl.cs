using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Asks for the owner's codeword (the Guid the licensing service mails) and writes its SHA-256
    /// hash, taken over the Guid's bytes as for ResetPasswordCommand.CodewordHash, into the 32-byte
    /// buffer it was given. Hosted in a DialogHost; after an accepted codeword the next click on
    /// the accept button closes with OK. Whether the service takes the codeword is not known here.
    /// </summary>
    public partial class ElevatedRightsControl : UserControl
    {
        private readonly IElevatedRightsControlLegend _legend;
        private readonly byte[] _hash;

        private ControlSetterRegistrar _setters;

        public ElevatedRightsControl(IElevatedRightsControlLegend legend, byte[] hash)
        {
            if (hash == null || hash.Length < 32)
                throw new ArgumentException("A buffer of 32 bytes is needed for the codeword hash", "hash");

            _legend = legend;
            _hash = hash;

            InitializeComponent();

            statusLabel.Text = "";
        }

        public void InitializeCustomSetters(ControlSetterRegistrar registrar)
        {
            _setters = registrar;

            _setters.GetValue(HeaderLabel).AddDecorator<ToUpperDecorator>();

            // The host's accept button starts disabled; while this handler is attached a click
            // runs only the codeword check.
            var accept = _setters.GetValue("acceptButton");
            accept.SetEnabled(true);
            accept.SetOnClick(on_accept_click);
        }

        private void on_accept_click(object sender, EventArgs e)
        {
            Guid codeword;
            if (!Guid.TryParse(codeInput.Text.Trim(), out codeword))
            {
                ShowError(_legend.FormatError);
                codeInput.Focus();
                return;
            }

            using (var sha256 = new SHA256CryptoServiceProvider())
            {
                Array.Copy(sha256.ComputeHash(codeword.ToByteArray()), _hash, 32);
            }

            ShowMessage(_legend.AcceptedMessage);
            codeInput.ReadOnly = true;

            // The legend has no Done caption, so the button keeps its text; the next click closes
            // the host with OK.
            _setters.GetValue("acceptButton").SetOnClick(null);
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
