/*
 * A user control that collects a key number and an existing folder, then reads the file named
 * after that key from the folder and writes its bytes to the key through _grd. Typing, the key
 * picker and the folder picker all change a text box, and each change recomputes _keyNumber or
 * _folder and ends in SetCanBurn. SetCanBurn enables the host's "acceptButton" only when both
 * values are set. InitializeCustomSetters has to run before any of these handlers or the Load
 * event fires, because SetCanBurn reads _setters.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.WindowsAPICodePack.Dialogs;
using System.IO;
using System.Text.RegularExpressions;
using SimpleInjector;
using ManagerUI.Common;
using CommandPattern;
using ManagerUI.Common.Query;

namespace ManagerUI.PresentationLayer
{
    public partial class HwBurnFileDialog : UserControl
    {
        private readonly IHwBurnFileDialogLegend _legend;
        private readonly IQueryHandler<GetFormFactoryQuery, Func<object, Form>> _getForm;
        private IOutputSink _output;
        private ControlSetterRegistrar _setters;
        /// <summary>
        /// One client instance is shared by the key-selection dialog and by BurnKey.
        /// </summary>
        GurdantClient _grd = new GurdantClient();
        private readonly IQueryProcessor _query;
        /// <summary>
        /// Null whenever the key text is not a parseable long.
        /// </summary>
        private long? _keyNumber;
        /// <summary>
        /// Empty string means no usable folder is selected.
        /// </summary>
        private string _folder = string.Empty;


        public HwBurnFileDialog(Container ioc, IHwBurnFileDialogLegend legend, IQueryProcessor query, IOutputSink sink)
        {
            _getForm = ioc.GetInstance<IQueryHandler<GetFormFactoryQuery, Func<object, Form>>>();
            _legend = legend;
            _query = query;
            _output = sink;
            // InitializeComponent must come first, because it creates the labels that SetLegend
            // fills in.
            InitializeComponent();
            SetLegend(legend);
            SetControlEnventsHandlers();
        }
        private void SetLegend(IHwBurnFileDialogLegend legend)
        {

            HeaderText.Text = legend.HeaderText;
            FooterText.Text = legend.FooterText;
            selectKeyLabel.Text = set_label_formatting(legend.selectKeyLabel);
            selectKeyDescription.Text = set_discription_formatting(legend.selectKeyDescription);
            selectFolderLabel.Text = set_label_formatting(legend.selectFolderLabel);
            selectFolderDescription.Text = set_discription_formatting(legend.selectFolderDescription);
        }
        private void SetControlEnventsHandlers()
        {
            keyNumberTextBox.TextChanged += (o, e) =>
            {
                // KeyPress cannot stop pasted text. For example, pasting "12a" clears the box,
                // which raises TextChanged again with empty text.
                if (Regex.IsMatch(keyNumberTextBox.Text, "[^0-9]"))
                {
                    keyNumberTextBox.Text = null;
                    _keyNumber = null;
                }
                SetKeyNumber();
            };
            keyNumberTextBox.KeyPress += (o, e) =>
            {
                // Backspace and other control characters stay allowed so the user can still edit.
                e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            };
            selectKeyButton.Click += (o, e) =>
            {
                var args = new HwSelectKey(_grd);
                // TryShowDialog returns Cancel on a null factory or on any exception, so in those
                // cases the key text stays unchanged.
                if (TryShowDialog(_getForm.Handle("HwSelectKeyDialog"), args) == DialogResult.OK)
                {
                    keyNumberTextBox.Text = args.SelectedKey.ToString();
                }
            };
        }
        public void InitializeCustomSetters(ControlSetterRegistrar registrar)
        {
            _setters = registrar;
            _setters.GetValue(HeaderText).AddDecorator<ToUpperDecorator>();
            _setters.GetValue(FooterText).AddDecorator<ToUpperDecorator>();
            // The button starts disabled until SetCanBurn finds both inputs valid.
            _setters.GetValue("acceptButton").SetEnabled(false);
            _setters.GetValue("acceptButton").SetOnClick(on_accept_click);
            // From here on, output goes both to the original sink and to the footer label.
            _output = new CompositeSink
            {
                OutputList = new List<IOutputSink>
                {
                    _output,
                    new ControlTextSink(_setters.GetValue(FooterText).TextSetter)
                }
            };
        }
        void SetKeyNumber()
        {
            // Empty text fails to parse. So do digit strings beyond long's range, such as twenty
            // nines.
            if (long.TryParse(keyNumberTextBox.Text, out var key))
            {
                _keyNumber = key;
            }
            else
            {
                _keyNumber = null;
            }
            SetCanBurn();


        }
        void SetFolder()
        {
            var str = selectFolderInput.Text;
            // The path must be non-empty, have no extension and exist as a directory. For example,
            // an existing directory named "keys.old" is rejected.
            if (!string.IsNullOrEmpty(str)
                && !Path.HasExtension(str)
                && Directory.Exists(str))
            {
                _folder = selectFolderInput.Text;
            }
            else
            {
                _folder = string.Empty;
            }
            SetCanBurn();
        }
        void SetCanBurn()
        {
            // For example, key 123 with an empty _folder gives false, so the button stays
            // disabled.
            var enabled = _keyNumber.HasValue && !string.IsNullOrEmpty(_folder);
            _setters.GetValue("acceptButton").SetEnabled(enabled);
        }
        void on_accept_click(object sender, EventArgs e)
        {
            try
            {
                // BurnKey either returns true or throws. A thrown error only replaces the footer
                // text and leaves the button as it was.
                if (BurnKey())
                {
                    FooterText.Text = _legend.doneMessage;
                    var buttonSetter = _setters.GetValue("acceptButton");
                    buttonSetter.SetEnabled(true);
                    // After a successful burn the button stays enabled, receives null as its click
                    // handler and shows the Done text.
                    buttonSetter.SetOnClick(null);
                    buttonSetter.SetText(_legend.Done);
                }
            }
            catch (Exception exc)
            {
                FooterText.Text = exc.Message;
            }
        }

        bool BurnKey()
        {            
            // A missing file throws here, and the message reaches the footer through
            // on_accept_click.
            var fileContent = ReadFrom(_keyNumber.Value, _folder);
            // The cast is unchecked, so a key above uint.MaxValue wraps. For example, 4294967297
            // becomes 1, while the file name still uses the full number.
            _grd.WriteKeys((uint)_keyNumber.Value, fileContent);
            return true;
        }
        bool KeyFileExists(long keyNumber, string folder)
        {
            // This builds the same path as ReadFrom.
            var keyFileName = keyNumber.ToString() + ".v3.bin";
            var fullPath = Path.GetFullPath(folder) + Path.DirectorySeparatorChar;
            return File.Exists(fullPath + keyFileName);
        }

        public byte[] ReadFrom(long keyNumber, string folder)
        {
            // For example, key 42 with folder "D:\lic" gives "D:\lic\42.v3.bin".
            var keyFileName = keyNumber.ToString() + ".v3.bin";
            var fullPath = Path.GetFullPath(folder) + Path.DirectorySeparatorChar;
            var filePath = fullPath + keyFileName;
            if(!File.Exists(filePath))
            {
                throw new FileNotFoundException("Не нейден файл лицензии для ключа " + keyNumber.ToString());
            }

            return File.ReadAllBytes(filePath);
        }
        /// <summary>
        /// For example, "key" becomes "KEY:".
        /// </summary>
        string set_label_formatting(string input) =>
            $"{input}:".ToUpperInvariant();
        string set_discription_formatting(string input) =>
            input.ToUpperInvariant();
        DialogResult TryShowDialog(Func<object, Form> factory, object args)
        {
            try
            {
                if (factory != null)
                {
                    // The dialog is disposed once ShowDialog returns.
                    using (var dialog = factory(args))
                    {
                        return dialog.ShowDialog();
                    }
                }

            }
            catch (Exception exc)
            {
                FooterText.Text = exc.Message;
            }
            return DialogResult.Cancel;
        }

        private void selectFolderBrowser_Click(object sender, EventArgs e)
        {
            // The common folder picker is used where the platform supports it, and
            // FolderBrowserDialog otherwise. Either way, setting the text runs SetFolder through
            // TextChanged.
            if (CommonFileDialog.IsPlatformSupported)
            {
                var dialog = new CommonOpenFileDialog();
                dialog.EnsureReadOnly = true;
                dialog.IsFolderPicker = true;
                dialog.AllowNonFileSystemItems = false;
                dialog.Multiselect = false;
                dialog.Title = _legend.selectFolderTitle;
                if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    selectFolderInput.Text = dialog.FileName;
                }
            }
            else
            {
                using (var folderBrowser = new FolderBrowserDialog())
                {
                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        selectFolderInput.Text = folderBrowser.SelectedPath;
                    }
                }
            }
        }

        private void selectFolderInput_TextChanged(object sender, EventArgs e)
        {
            SetFolder();
        }

        private void HwBurnFileDialog_Load(object sender, EventArgs e)
        {
            // This syncs the button state once the control loads.
            SetCanBurn();
        }
    }
}
