using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommandPattern;
using CommandPattern.Queries;
using DataContracts;
using ManagerUI.Common;
using ManagerUI.Common.Query;
using Container = SimpleInjector.Container;

namespace ManagerUI.PresentationLayer.Hardware
{
    /// <summary>
    /// Downloads the licence file of a hardware key and saves it as "&lt;folder&gt;/&lt;key&gt;.v3.bin"
    /// (factory entry "HwSaveFileDialog", hosted in DialogHost). The key number is typed or picked
    /// through the "HwSelectKeyDialog" entry. Controls named like legend properties get their text
    /// from the legend; the other controls have names that are part of no legend property name.
    /// </summary>
    public partial class HwSaveFileDialog : UserControl
    {
        private readonly IHwSaveFileDialogLegend _legend;
        private readonly IQueryHandler<GetFormFactoryQuery, Func<object, Form>> _getForm;
        private readonly IQueryProcessor _query;
        private readonly IOwnerCredentials _credentials;
        private IOutputSink _output;
        private ControlSetterRegistrar _setters;
        private IDictionary<TextBox, ISpecification<string>> _rules;
        private IDictionary<TextBox, ITextBoxProcessor> _processors;
        private IDictionary<TextBox, IInfoFieldState> _statuses;
        // Field errors in the order they are shown in the footer; null means no error.
        private readonly IDictionary<Control, string> _errors = new Dictionary<Control, string>();
        private GurdantClient _grd;

        private long? _keyNumber;
        private string _folder = string.Empty;

        public HwSaveFileDialog(Container ioc, IHwSaveFileDialogLegend legend, IQueryProcessor query, IOutputSink sink)
        {
            _getForm = ioc.GetInstance<IQueryHandler<GetFormFactoryQuery, Func<object, Form>>>();
            _legend = legend;
            _query = query;
            _output = sink;
            var credentials = new OwnerCredentials { Email = "vendor.example" };
            credentials.SetHash(default(Guid));
            _credentials = credentials;

            InitializeComponent();
            imageList.Images.Add("ok", MakeMark(true));
            imageList.Images.Add("not_ok", MakeMark(false));
            _errors[keyNumberTextBox] = null;
            _errors[selectFolderInput] = null;

            SetLegend(legend);
            SetControlEnventsHandlers();
            InitValidation();
        }

        /// <summary>
        /// Same texts PopulateWith sets later; they are set here too so the control reads right
        /// even before the registrar runs.
        /// </summary>
        private void SetLegend(IHwSaveFileDialogLegend legend)
        {
            HeaderText.Text = legend.HeaderText;
            FooterText.Text = legend.FooterText;
            selectKeyLabel.Text = legend.selectKeyLabel;
            selectKeyDescription.Text = legend.selectKeyDescription;
            selectFolderLabel.Text = legend.selectFolderLabel;
            selectFolderDescription.Text = legend.selectFolderDescription;
        }

        public void InitializeCustomSetters(ControlSetterRegistrar registrar)
        {
            _setters = registrar;
            _setters.GetValue(HeaderText).AddDecorator<ToUpperDecorator>();
            _setters.GetValue(FooterText).AddDecorator<ToUpperDecorator>();
            _setters.GetValue("acceptButton").SetEnabled(false);
            _setters.GetValue("acceptButton").SetOnClick(on_accept_click);
            // From here on, output goes to the constructor's sink and to the footer.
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
            // Typed non-digits are blocked; pasted text is checked by the rule.
            keyNumberTextBox.KeyPress += (o, e) =>
                e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            keyNumberTextBox.TextChanged += (o, e) =>
            {
                if (!keyNumberTextBox.ReadOnly)
                    _processors[keyNumberTextBox].Process(keyNumberTextBox);
            };
            selectFolderInput.TextChanged += (o, e) =>
            {
                if (!selectFolderInput.ReadOnly)
                    _processors[selectFolderInput].Process(selectFolderInput);
            };
            selectKeyButton.Click += (o, e) =>
            {
                try
                {
                    if (_grd == null)
                        _grd = new GurdantClient();
                    var args = new HwSelectKey(_grd);
                    if (TryShowDialog(_getForm.Handle("HwSelectKeyDialog"), args) == DialogResult.OK
                        && args.SelectedKey.HasValue)
                    {
                        // Setting Text runs the same check as typing.
                        keyNumberTextBox.Text = args.SelectedKey.Value.ToString();
                    }
                }
                catch (Exception ex)
                {
                    _output.Write(ex.Message);
                }
            };
            selectFolderBrowser.Click += (o, e) =>
            {
                using (var folderBrowser = new FolderBrowserDialog())
                {
                    folderBrowser.Description = _legend.selectFolderTitle;
                    if (Directory.Exists(selectFolderInput.Text))
                        folderBrowser.SelectedPath = selectFolderInput.Text;
                    if (folderBrowser.ShowDialog(FindForm()) == DialogResult.OK)
                        selectFolderInput.Text = folderBrowser.SelectedPath;
                }
            };
        }

        private void InitValidation()
        {
            // A key number is digits only and a positive number that fits a long.
            var keyNumberRule = new Specification<string>(s => !string.IsNullOrWhiteSpace(s))
                .And(new Specification<string>(s => Regex.IsMatch(s.Trim(), "^[0-9]+$")))
                .And(new Specification<string>(s =>
                {
                    long key;
                    return long.TryParse(s.Trim(), out key) && key > 0;
                }));
            var folderRule = new Specification<string>(s => !string.IsNullOrWhiteSpace(s))
                .And(new Specification<string>(s => Directory.Exists(s.Trim())));

            _statuses = new Dictionary<TextBox, IInfoFieldState>
            {
                {
                    keyNumberTextBox,
                    new InfoFieldStateInvokable(
                        new InfoFieldState(imageList, keyPicture, selectKeyDescription),
                        () => SetKeyNumber(long.Parse(keyNumberTextBox.Text.Trim())),
                        () => SetKeyNumber(null))
                },
                {
                    selectFolderInput,
                    new InfoFieldStateInvokable(
                        new InfoFieldState(imageList, folderPicture, selectFolderDescription),
                        () => SetFolder(selectFolderInput.Text.Trim()),
                        () => SetFolder(string.Empty))
                }
            };

            _rules = new Dictionary<TextBox, ISpecification<string>>
            {
                { keyNumberTextBox, keyNumberRule },
                { selectFolderInput, folderRule }
            };

            _processors = _rules.ToDictionary(
                r => r.Key,
                r => (ITextBoxProcessor)new TextBoxProcessor(
                    new TextBoxValidator(r.Key, r.Value),
                    _statuses[r.Key].SetValid,
                    _statuses[r.Key].SetInvalid));
        }

        private void SetKeyNumber(long? key)
        {
            _keyNumber = key;
            SetError(keyNumberTextBox, key.HasValue ? null : _legend.selectKeyDescription);
            SetCanSave();
        }

        private void SetFolder(string folder)
        {
            _folder = folder;
            SetError(selectFolderInput, string.IsNullOrEmpty(folder) ? _legend.selectFolderDescription : null);
            SetCanSave();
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

        private void SetCanSave()
        {
            if (_setters == null)
                return;
            _setters.GetValue("acceptButton")
                .SetEnabled(_keyNumber.HasValue && !string.IsNullOrEmpty(_folder));
        }

        /// <summary>
        /// Downloads and saves the file. A failure leaves the handler attached so the user can
        /// retry; success turns the button into Done.
        /// </summary>
        private void on_accept_click(object sender, EventArgs e)
        {
            // Fields are checked again, so a click never goes out with an unchecked value.
            foreach (var box in _processors.Keys.ToList())
                _processors[box].Process(box);
            if (!_keyNumber.HasValue || string.IsNullOrEmpty(_folder))
                return;

            try
            {
                Cursor = Cursors.WaitCursor;
                SaveKeyFile(_keyNumber.Value, _folder);

                keyNumberTextBox.ReadOnly = true;
                selectFolderInput.ReadOnly = true;
                selectKeyButton.Enabled = false;
                selectFolderBrowser.Enabled = false;
                _output.Write(_legend.doneMessage);

                var accept = _setters.GetValue("acceptButton");
                accept.SetEnabled(true);
                accept.SetOnClick(null);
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

        /// <summary>
        /// Example: key 12345 and folder /tmp give /tmp/12345.v3.bin, the name HwBurnFileDialog
        /// reads back.
        /// </summary>
        private string SaveKeyFile(long keyNumber, string folder)
        {
            var query = new DownloadDongleFileQuery
            {
                Version = 3,
                Creds = new OwnerCredentials(_credentials.Email, _credentials.PasswordHash),
                DongleId = keyNumber,
                MachineId = new MachineId("00000000-00000000-00000000-00000000")
            };

            var result = _query.Process(query);
            var buffer = result.Value.Buffer;
            if (buffer == null || buffer.Length == 0)
                throw new InvalidOperationException("DownloadDongleFile: empty licence file for key " + keyNumber);

            var path = Path.Combine(Path.GetFullPath(folder), keyNumber + ".v3.bin");
            File.WriteAllBytes(path, buffer);
            return path;
        }

        /// <summary>
        /// A null factory or an exception gives Cancel, with the exception message shown in the
        /// footer. The dialog is disposed after it closes.
        /// </summary>
        private DialogResult TryShowDialog(Func<object, Form> factory, object args)
        {
            try
            {
                if (factory != null)
                {
                    using (var dialog = factory(args))
                    {
                        return dialog.ShowDialog(FindForm());
                    }
                }
            }
            catch (Exception ex)
            {
                _output.Write(ex.Message);
            }
            return DialogResult.Cancel;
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
