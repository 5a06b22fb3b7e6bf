/*
 * Runs a hardware-key licence activation panel. The user gives a key number, an activation code
 * and a target folder, and the accept button is enabled only while all three hold accepted values.
 * The key box takes digits only and the folder must exist. The code passes through a chain of
 * local checks and a server query, and a status object shows the result beside the box and calls
 * SetActivationCode. On accept the handler activates online, then downloads and saves the licence
 * file, then offers to write it to the key through the GurdantClient. InitializeCustomSetters must
 * run before load, because the accept button and footer are reached only through the registered
 * setters.
 */
using System;
using DatatypeExtensions;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SimpleInjector;
using CommandPattern;
using CommandPattern.Queries;
using DataContracts;
using ManagerUI.Common;
using ManagerUI.Common.Query;

namespace ManagerUI.PresentationLayer
{
    public class HwActivateDialog : UserControl
    {
        /// <summary>
        /// Source of every label, footer, title and button text; SetLegend and the later footer
        /// resets read from it.
        /// </summary>
        readonly IHwActivateDialogLegend _legend;
        /// <summary>
        /// Resolved from the container in the constructor; Handle with a dialog name returns a
        /// function that builds a Form from an argument object, which the key-picker button uses.
        /// </summary>
        private readonly IQueryHandler<GetFormFactoryQuery, Func<object, Form>> _getForm;
        /// <summary>
        /// Runs the code check, the activation query and the download query.
        /// </summary>
        private readonly IQueryProcessor _query;
        private readonly IOwnerCredentials _credentials;
        /// <summary>
        /// Holds the constructor's sink until InitializeCustomSetters replaces it with a composite
        /// that also writes to the footer.
        /// </summary>
        private IOutputSink _output;
        /// <summary>
        /// Null until InitializeCustomSetters runs; SetCanActivate, SetActivationCode and the
        /// footer reset all dereference it.
        /// </summary>
        private ControlSetterRegistrar _setters;
        /// <summary>
        /// The three maps below are keyed by text box, and InitValidation fills them only for
        /// activationCodeInput, so a lookup for any other box throws KeyNotFoundException.
        /// </summary>
        private IDictionary<TextBox, ISpecification<string>> _rules;
        private IDictionary<TextBox, ITextBoxProcessor> _processors;
        private IDictionary<TextBox, IInfoFieldState> _statuses;
        /// <summary>
        /// One client instance is shared by the key-picker dialog, IsLocalKey and BurnKey.
        /// </summary>
        private GurdantClient _grd = new GurdantClient();
        /// <summary>
        /// An empty _activationCode or _folder, or a null _keyNumber, means no accepted value yet,
        /// and SetCanActivate then keeps accept disabled.
        /// </summary>
        private string _activationCode = string.Empty;
        private string _folder = string.Empty;

        /// <summary>
        /// Null while the key box is empty or its text does not parse as a long.
        /// </summary>
        private long? _keyNumber;
        private DateTime? _dateFrom;

        private System.ComponentModel.IContainer components;
        private ImageList imageList;
        private FlowLayoutPanel flowLayoutPanel2;
        private TextBox selectFolderInput;
        private Button selectFolderBrowser;
        private FlowLayoutPanel flowLayoutPanel1;
        private TextBox keyNumberTextBox;
        private Button selectKeyButton;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private TextBox activationCodeInput;
        private Label activationCodeDescription;
        private Label selectKeyDescription;
        private Label activationCodeLabel;
        private Label selectKeyLabel;
        private Label HeaderText;
        private TableLayoutPanel tableLayoutPanel2;
        private Label selectFolderDescription;
        private Label selectFolderLabel;
        private Label FooterText;

        /// <summary>
        /// InitializeComponent must run before SetLegend, the event wiring and InitValidation,
        /// because all three use the controls it creates.
        /// </summary>
        public HwActivateDialog(Container ioc,
            IHwActivateDialogLegend legend,
            IQueryProcessor query,
            IOutputSink sink)
        {
            _getForm = ioc.GetInstance<IQueryHandler<GetFormFactoryQuery, Func<object, Form>>>();
            _legend = legend;
            _query = query;
            _output = sink;
            // Built once here; ActivateLicence and DownloadKey each build a new OwnerCredentials
            // from its Email and PasswordHash.
            var credentials = new OwnerCredentials { Email = "vendor.example" };
            credentials.SetHash(default(Guid));
            _credentials = credentials;

            InitializeComponent();

            SetLegend(legend);
            SetControlEnventsHandlers();
            InitValidation();
        }

        /// <summary>
        /// Label texts go through set_label_formatting and description texts through
        /// set_discription_formatting, while header and footer are set as given.
        /// </summary>
        private void SetLegend(IHwActivateDialogLegend legend)
        {
            HeaderText.Text = legend.HeaderText;
            FooterText.Text = legend.FooterText;
            selectKeyLabel.Text = set_label_formatting(legend.selectKeyLabel);
            selectKeyDescription.Text = set_discription_formatting(legend.selectKeyDescription);
            activationCodeLabel.Text = set_label_formatting(legend.activationCodeLabel);
            activationCodeDescription.Text = set_discription_formatting(legend.activationCodeDescription);
            selectFolderLabel.Text = set_label_formatting(legend.selectFolderLabel);
            selectFolderDescription.Text = set_discription_formatting(legend.selectFolderDescription);

        }

        /// <summary>
        /// The accept button is looked up in the registrar by the name acceptButton and is not a
        /// field of this control. It starts disabled, and its click runs on_accept_click.
        /// </summary>
        public void InitializeCustomSetters(ControlSetterRegistrar registrar)
        {
            _setters = registrar;
            _setters.GetValue(HeaderText)
                .AddDecorator<ToUpperDecorator>();
            _setters.GetValue(FooterText)
                .AddDecorator<ToUpperDecorator>();
            _setters.GetValue("acceptButton")
                .SetEnabled(false);
            _setters.GetValue("acceptButton")
                .SetOnClick(on_accept_click);
            // Validation lambdas read the _output field when they run, so warnings raised after
            // this point reach both the constructor's sink and the footer.
            _output = new CompositeSink
            {
                OutputList = new List<IOutputSink>(2)
                {
                    _output,
                    new ControlTextSink(_setters.GetValue(FooterText).TextSetter)
                }
            };
        }

        /// <summary>
        /// Wires the key box, the key picker and the activation code box; the folder box and its
        /// browse button are wired in InitializeComponent.
        /// </summary>
        private void SetControlEnventsHandlers()
        {
            keyNumberTextBox.TextChanged += (o, e) =>
            {
                // Pasted text can bypass the KeyPress filter, so any non-digit clears the whole
                // box rather than stripping characters. Setting Text raises TextChanged again, and
                // that pass finds no non-digits and ends.
                if (System.Text.RegularExpressions.Regex.IsMatch(keyNumberTextBox.Text, @"[^0-9]"))
                {
                    keyNumberTextBox.Text = null;
                    _keyNumber = null;
                }

                SetKeyNumber();
            };

            // Blocks typed non-digits but lets control characters such as Backspace through.
            keyNumberTextBox.KeyPress += (o, e) =>
                e.Handled = !Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar);

            selectKeyButton.Click += (o, e) =>
            {
                var args = new HwSelectKey(_grd);

                // If Handle returns null or showing the dialog throws, TryShowDialog returns
                // Cancel and the key box keeps its text.
                if (TryShowDialog(_getForm.Handle("HwSelectKeyDialog"), args) == DialogResult.OK)
                {
                    // Setting Text raises TextChanged, which runs the digit check and
                    // SetKeyNumber.
                    keyNumberTextBox.Text = args.SelectedKey.ToString();
                }
            };            

            activationCodeInput.KeyPress += (o, e) =>
            {
                // Enter re-runs the full validation, including the server check.
                if (e.KeyChar == '\r')
                {
                    _processors[activationCodeInput].Process(activationCodeInput);
                }
            };
            activationCodeInput.TextChanged += (o, e) =>
            {
                // Text changed while the box is read-only is not validated.
                if(!activationCodeInput.ReadOnly)
                { 
                    _processors[activationCodeInput].Process(activationCodeInput);
                }
            };
        }

        /// <summary>
        /// Builds the validation stack for the activation code box: the rule, the status object
        /// that shows the result, and the processor that runs the rule and reports to the status.
        /// </summary>
        private void InitValidation()
        {
            // A code passes only if it is alphanumeric, at least 31 characters long, parses as a
            // ProductCode and is accepted by the server. The server check comes last in the chain.
            var activationCodeRule = new Specification<string>(StringExtensions.IsAlphanumeric)
                .And(new Specification<string>(o => o.Length > 30))
                .And(new Specification<string>(c =>
                {
                    ProductCode code;
                    return ProductCode.TryParse(c, out code);
                }))
                .And(new Specification<string>(o =>
                {
                    CheckProductCodeQueryResult res = _query.Process(
                        new CheckProductCodeQuery { ProductCode = o });
                    // Warnings are shown even when the server accepts the code.
                    if(res.Warnings != null && res.Warnings.Count > 0)
                    { 
                        foreach(var w in res.Warnings)
                        {
                            _output.Write(w.Message);
                        }
                    }
                    // Anything other than exactly true rejects the code.
                    return res.IsValid == true;
                }));

            // Built inside out from an icon-and-description state over pictureBox1, the image list
            // and activationCodeDescription; the invokable layer is given SetActivationCode, null
            // and a footer reset, and the outer layer is given the box itself.
            this._statuses = new Dictionary<TextBox, IInfoFieldState>
            {
                {
                    activationCodeInput,
                    new InfoFieldStateReadonly(
                        new InfoFieldStateInvokable(
                            new InfoFieldState(imageList, pictureBox1, activationCodeDescription),
                            SetActivationCode,
                            null,
                            () => _setters.GetValue(FooterText).SetText(_legend.FooterText)
                            ),
                        activationCodeInput
                        )
                }
            };

            this._rules
                = new Dictionary<TextBox, ISpecification<string>>
                {
                    { activationCodeInput, activationCodeRule }
                };

            // Built inside out: TextBoxProcessor runs the validator over the box text and is given
            // SetValid and SetInvalid, the next layer is given SetDefault, and the outer layer
            // wraps them both.
            this._processors = new Dictionary<TextBox, ITextBoxProcessor>
            {
                {
                    activationCodeInput,
                    new TextBoxProcessorIgnoresReadonly(
                        new TextBoxProcessorRestoreDefault(
                            _statuses[activationCodeInput].SetDefault,
                            new TextBoxProcessor(
                                new TextBoxValidator(activationCodeInput, this._rules[activationCodeInput]),
                                _statuses[activationCodeInput].SetValid,
                                _statuses[activationCodeInput].SetInvalid)
                            )
                        )
                }
            };
        }

        /// <summary>
        /// Not called in this class; InitValidation passes it to the status object. It resets the
        /// footer, stores the code, locks the box and then re-checks whether accept can be enabled.
        /// </summary>
        private void SetActivationCode()
        {
            _setters.GetValue(FooterText).SetText(_legend.FooterText);

            // Only a code that passed validation reaches _activationCode; the box is locked so the
            // shown code stays the one that is sent.
            _activationCode = activationCodeInput.Text;

            activationCodeInput.ReadOnly = true;

            SetCanActivate();
        }       

        /// <summary>
        /// Runs on every TextChanged of the key box, including the second pass after a non-digit
        /// clear, so _keyNumber always follows the box text.
        /// </summary>
        private void SetKeyNumber()
        {
            long key;

            // Empty text or a number beyond long.MaxValue, e.g. "9223372036854775808", fails to
            // parse and clears the key, which disables accept.
            if (long.TryParse(keyNumberTextBox.Text, out key))
            {
                _keyNumber = key;
            }
            else
                _keyNumber = null;               
            
            SetCanActivate();
        }
        /// <summary>
        /// Runs on each text change of the folder box, so a half-typed path clears _folder until
        /// the text names an existing directory.
        /// </summary>
        private void SetFolder()
        {
            var s = selectFolderInput.Text;
            // The folder must be non-empty, have no extension and exist. A directory named
            // "lic.v3" is refused even though it exists.
            if (!string.IsNullOrEmpty(s) && !Path.HasExtension(s) && Directory.Exists(s))
            {
                _folder = selectFolderInput.Text; 
            }
            else
                _folder = string.Empty;

            SetCanActivate();
        }

        /// <summary>
        /// Accept is enabled only when a key number, an accepted activation code and a valid folder
        /// are all set.
        /// </summary>
        private void SetCanActivate()
        {
            // Example: key 12345, an accepted code and an empty folder give false, and the button
            // stays disabled.
            var res = _keyNumber != null
                && !string.IsNullOrEmpty(_activationCode) 
                && !string.IsNullOrEmpty(_folder);
            
            _setters.GetValue("acceptButton")
                .SetEnabled(res);
        }

        /// <summary>
        /// Order matters: activate online, then download and save the licence file, then offer to
        /// write it to the key. Each step returns true or throws, and a throw skips the rest.
        /// </summary>
        private void on_accept_click(object sender, EventArgs e)
        {
            try
            {
                if (ActivateLicence())
                {
                    FooterText.Text = _legend.licenceActivatedMessage;
                    if (DownloadKey() == true)
                    { 
                        // Writing is offered only when the key number is in the client's key list;
                        // otherwise the flow stops after the file is saved.
                        if (IsLocalKey() == true)
                        {                         
                            string message = "Записать файл лицензий?";
                            // A No answer skips the write but still reaches the Done state below.
                            if (MessageBox.Show("Записать файл лицензий в ключ: " +
                                _keyNumber.Value.ToString() + "?", message, 
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            { 
                                BurnKey();
                                FooterText.Text = "Лицензия успешно записана в ключ.";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.FooterText.Text = ex.Message;
                // Unlocks the activation code so the user can correct it and retry.
                activationCodeInput.ReadOnly = false;
                return;
            }
            // Runs after every outcome but a caught exception, which keeps accept for the retry.
            var set = _setters.GetValue("acceptButton");
            set.SetEnabled(true);
            // With the handler cleared and the text set to the Done legend, later clicks no longer
            // run the activation flow.
            set.SetOnClick(null);
            set.SetText(_legend.Done);
        }

        private string set_label_formatting(string input)
        {            
            // "Key" becomes "KEY:".
            return string.Format("{0}:", input).ToUpperInvariant();
        }

        /// <summary>
        /// A null input throws NullReferenceException, because the method is called on the string.
        /// </summary>
        private string set_discription_formatting(string input)
        {
            return input.ToUpperInvariant();
        }

        /// <summary>
        /// Returns true or throws. It reads _keyNumber.Value, which is safe only because accept
        /// stays disabled while the key is null.
        /// </summary>
        private bool ActivateLicence()
        {
            var query = new ActivateDongleLicenceQuery
            {
                Version = 3,
                Creds = new OwnerCredentials(this._credentials.Email, this._credentials.PasswordHash),
                MachineId = new MachineId("00000000-00000000-00000000-00000000"),
                ProductCode = this._activationCode,
                DongleId = this._keyNumber.Value
            };

            var result = this._query.Process(query);
            if (!result.Value.Success)
            {
                // A server-side failure is raised so on_accept_click shows its message in the
                // footer.
                throw new Exception(result.Value.Message);
            }

            return true;
        }

        private bool DownloadKey()
        {
            var query = new DownloadDongleFileQuery
            {
                Version = 3,
                Creds = new OwnerCredentials(this._credentials.Email, this._credentials.PasswordHash),
                DongleId = this._keyNumber.Value,
                MachineId = new MachineId("00000000-00000000-00000000-00000000")
            };

            var result = this._query.Process(query);
            // The file is named "<key>.v3.bin", e.g. key 12345 gives "12345.v3.bin". ReadFrom
            // rebuilds the same name, so the two must stay in step.
            result.Value.Name = _keyNumber.ToString() + ".v3.bin";
            result.Value.SaveTo(_folder, false);
            
            return true;
        }

        private bool IsLocalKey()
        {
            // The key list holds uint, so the number is narrowed with an unchecked cast that keeps
            // only the low 32 bits.
            return _grd.GetKeyList().Contains((uint)_keyNumber.Value);
        }

        private bool BurnKey()
        {            
            // Reads back the file DownloadKey just saved into the same folder.
            var bytes = ReadFrom(_keyNumber.Value, _folder);
            _grd.WriteKeys((uint)_keyNumber.Value, bytes);

            return true;
        }

        /// <summary>
        /// Builds the path from its arguments alone, not from the dialog state. Example: key 12345
        /// and folder C:\lic give C:\lic\12345.v3.bin.
        /// </summary>
        public byte[] ReadFrom(long keyNumber, string folder)
        {
            var name = keyNumber.ToString() + ".v3.bin";
            // GetFullPath resolves a relative folder against the current directory.
            var filePath = Path.GetFullPath(folder) + Path.DirectorySeparatorChar + name;

            // The FileNotFoundException passes through BurnKey to on_accept_click, which shows its
            // message in the footer.
            if (!File.Exists(filePath))
                throw new FileNotFoundException("Не нейден файл лицензии для ключа " + keyNumber.ToString());
            return File.ReadAllBytes(filePath); 
        }

        /// <summary>
        /// A null factory or an exception while showing the dialog yields Cancel, and the exception
        /// message goes to the footer.
        /// </summary>
        private DialogResult TryShowDialog(Func<object, Form> factory, object args)
        {
            try
            {
                if (factory != null)
                {
                    // The using block disposes the form after it closes, because ShowDialog does
                    // not dispose a modal form.
                    using (var dialog = factory(args))
                    {
                        return dialog.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                this.FooterText.Text = ex.Message;
            }

            return DialogResult.Cancel;
        }
        /// <summary>
        /// SetCanActivate uses _setters, so InitializeCustomSetters must be called before the
        /// control loads or any input changes.
        /// </summary>
        private void HwActivateDialog_Load(object sender, EventArgs e)
        {
            SetCanActivate();
        }

        private void selectFolderBrowser_Click(object sender, EventArgs e)
        {
            // The Code Pack dialog needs a supported platform, and FolderBrowserDialog is used
            // otherwise.
            if (Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialog.IsPlatformSupported)
            {
                // Set up to pick a single folder, with non-file-system items excluded.
                var browser = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();

                browser.EnsureReadOnly = true;
                browser.IsFolderPicker = true;
                browser.AllowNonFileSystemItems = false;
                browser.Multiselect = false;
                browser.Title = _legend.selectFolderTitle;

                if (browser.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
                {
                    // Setting Text raises TextChanged, which validates the folder through
                    // SetFolder.
                    selectFolderInput.Text = browser.FileName;
                }
            }
            else
            {
                // Unlike the Code Pack dialog, this fallback is given no title from the legend.
                using (var fallback = new FolderBrowserDialog())
                {
                    if (fallback.ShowDialog() == DialogResult.OK)
                    {
                        selectFolderInput.Text = fallback.SelectedPath;
                    }
                }
            }
        }

        /// <summary>
        /// Wired in InitializeComponent; it also fires when either browse path sets the text.
        /// </summary>
        private void selectFolderInput_TextChanged(object sender, EventArgs e)
        {
            SetFolder();
        }

        /// <summary>
        /// components owns the image list; the child controls are disposed by the base Control
        /// through its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a four-column table 550 wide, with columns of 150, 250, 20 and 130. The header
        /// sits on row 0 and the footer on row 4, and both span all four columns. Rows 1, 2 and 3
        /// hold the key, code and folder, each with its label in column 0, its input in column 1
        /// and its description in column 3. Icons in column 2 appear only on the key and code rows.
        /// The image list keys index 0 as not_ok and index 1 as ok.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(HwActivateDialog));
            this.imageList = new ImageList(this.components);
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.selectFolderInput = new TextBox();
            this.selectFolderBrowser = new Button();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.keyNumberTextBox = new TextBox();
            this.selectKeyButton = new Button();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.activationCodeInput = new TextBox();
            this.activationCodeDescription = new Label();
            this.selectKeyDescription = new Label();
            this.activationCodeLabel = new Label();
            this.selectKeyLabel = new Label();
            this.HeaderText = new Label();
            this.FooterText = new Label();
            this.selectFolderLabel = new Label();
            this.selectFolderDescription = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "not_ok");
            this.imageList.Images.SetKeyName(1, "ok");
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.selectFolderInput);
            this.flowLayoutPanel2.Controls.Add(this.selectFolderBrowser);
            this.flowLayoutPanel2.Location = new Point(150, 186);
            this.flowLayoutPanel2.Margin = new Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(250, 26);
            this.flowLayoutPanel2.TabIndex = 95;
            // 
            // selectFolderInput
            // 
            this.selectFolderInput.Dock = DockStyle.Fill;
            this.selectFolderInput.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.selectFolderInput.Location = new Point(3, 3);
            this.selectFolderInput.Name = "selectFolderInput";
            this.selectFolderInput.Size = new Size(212, 21);
            this.selectFolderInput.TabIndex = 0;
            this.selectFolderInput.TextChanged += new EventHandler(this.selectFolderInput_TextChanged);
            // 
            // selectFolderBrowser
            // 
            this.selectFolderBrowser.Dock = DockStyle.Right;
            this.selectFolderBrowser.Location = new Point(221, 3);
            this.selectFolderBrowser.MaximumSize = new Size(0, 20);
            this.selectFolderBrowser.MinimumSize = new Size(26, 20);
            this.selectFolderBrowser.Name = "selectFolderBrowser";
            this.selectFolderBrowser.Size = new Size(26, 20);
            this.selectFolderBrowser.TabIndex = 1;
            this.selectFolderBrowser.Text = "...";
            this.selectFolderBrowser.UseVisualStyleBackColor = true;
            this.selectFolderBrowser.Click += new EventHandler(this.selectFolderBrowser_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.keyNumberTextBox);
            this.flowLayoutPanel1.Controls.Add(this.selectKeyButton);
            this.flowLayoutPanel1.Location = new Point(150, 66);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(250, 26);
            this.flowLayoutPanel1.TabIndex = 94;
            // 
            // keyNumberTextBox
            // 
            this.keyNumberTextBox.Dock = DockStyle.Fill;
            this.keyNumberTextBox.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.keyNumberTextBox.Location = new Point(3, 3);
            this.keyNumberTextBox.Name = "keyNumberTextBox";
            this.keyNumberTextBox.Size = new Size(212, 21);
            this.keyNumberTextBox.TabIndex = 0;
            // 
            // selectKeyButton
            // 
            this.selectKeyButton.Dock = DockStyle.Right;
            this.selectKeyButton.Location = new Point(221, 3);
            this.selectKeyButton.MaximumSize = new Size(0, 20);
            this.selectKeyButton.MinimumSize = new Size(26, 20);
            this.selectKeyButton.Name = "selectKeyButton";
            this.selectKeyButton.Size = new Size(26, 20);
            this.selectKeyButton.TabIndex = 1;
            this.selectKeyButton.Text = "...";
            this.selectKeyButton.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new Point(403, 69);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(14, 16);
            this.pictureBox2.TabIndex = 86;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(403, 129);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(14, 16);
            this.pictureBox1.TabIndex = 85;
            this.pictureBox1.TabStop = false;
            // 
            // activationCodeInput
            // 
            this.activationCodeInput.BackColor = SystemColors.Window;
            this.activationCodeInput.Dock = DockStyle.Fill;
            this.activationCodeInput.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.activationCodeInput.Location = new Point(153, 129);
            this.activationCodeInput.Name = "activationCodeInput";
            this.activationCodeInput.Size = new Size(244, 21);
            this.activationCodeInput.TabIndex = 93;
            // 
            // activationCodeDescription
            // 
            this.activationCodeDescription.AutoSize = true;
            this.activationCodeDescription.Dock = DockStyle.Fill;
            this.activationCodeDescription.Font = new Font("Arial", 8F);
            this.activationCodeDescription.ForeColor = Color.FromArgb(108, 106, 107);
            this.activationCodeDescription.Location = new Point(422, 126);
            this.activationCodeDescription.Margin = new Padding(2, 0, 2, 0);
            this.activationCodeDescription.Name = "activationCodeDescription";
            this.activationCodeDescription.Size = new Size(126, 60);
            this.activationCodeDescription.TabIndex = 81;
            this.activationCodeDescription.Text = "ProductCodeDescription";
            // 
            // selectKeyDescription
            // 
            this.selectKeyDescription.AutoSize = true;
            this.selectKeyDescription.Dock = DockStyle.Fill;
            this.selectKeyDescription.Font = new Font("Arial", 8F);
            this.selectKeyDescription.ForeColor = Color.FromArgb(108, 106, 107);
            this.selectKeyDescription.ImageAlign = ContentAlignment.MiddleLeft;
            this.selectKeyDescription.Location = new Point(423, 69);
            this.selectKeyDescription.Margin = new Padding(3);
            this.selectKeyDescription.Name = "selectKeyDescription";
            this.selectKeyDescription.Size = new Size(124, 54);
            this.selectKeyDescription.TabIndex = 80;
            this.selectKeyDescription.Text = "selectKeyDescription";
            // 
            // activationCodeLabel
            // 
            this.activationCodeLabel.AutoSize = true;
            this.activationCodeLabel.Dock = DockStyle.Fill;
            this.activationCodeLabel.Font = new Font("Arial", 10F);
            this.activationCodeLabel.ForeColor = Color.FromArgb(114, 112, 113);
            this.activationCodeLabel.Location = new Point(3, 129);
            this.activationCodeLabel.Margin = new Padding(3);
            this.activationCodeLabel.Name = "activationCodeLabel";
            this.activationCodeLabel.Size = new Size(144, 54);
            this.activationCodeLabel.TabIndex = 77;
            this.activationCodeLabel.Text = "activationCodeLabel";
            this.activationCodeLabel.TextAlign = ContentAlignment.TopRight;
            // 
            // selectKeyLabel
            // 
            this.selectKeyLabel.AutoSize = true;
            this.selectKeyLabel.Dock = DockStyle.Fill;
            this.selectKeyLabel.Font = new Font("Arial", 10F);
            this.selectKeyLabel.ForeColor = Color.FromArgb(114, 112, 113);
            this.selectKeyLabel.ImageAlign = ContentAlignment.MiddleRight;
            this.selectKeyLabel.Location = new Point(3, 69);
            this.selectKeyLabel.Margin = new Padding(3);
            this.selectKeyLabel.Name = "selectKeyLabel";
            this.selectKeyLabel.Size = new Size(144, 54);
            this.selectKeyLabel.TabIndex = 75;
            this.selectKeyLabel.Text = "selectKeyLabel";
            this.selectKeyLabel.TextAlign = ContentAlignment.TopRight;
            // 
            // HeaderText
            // 
            this.HeaderText.Anchor = AnchorStyles.None;
            this.HeaderText.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.HeaderText, 4);
            this.HeaderText.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.HeaderText.ForeColor = Color.FromArgb(64, 64, 64);
            this.HeaderText.Location = new Point(226, 24);
            this.HeaderText.Margin = new Padding(0);
            this.HeaderText.Name = "HeaderText";
            this.HeaderText.Size = new Size(97, 18);
            this.HeaderText.TabIndex = 90;
            this.HeaderText.Text = "headerLabel";
            // 
            // FooterText
            // 
            this.FooterText.Anchor = AnchorStyles.None;
            this.FooterText.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.FooterText, 4);
            this.FooterText.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.FooterText.Location = new Point(244, 289);
            this.FooterText.Margin = new Padding(0);
            this.FooterText.Name = "FooterText";
            this.FooterText.Size = new Size(62, 14);
            this.FooterText.TabIndex = 91;
            this.FooterText.Text = "footerLabel";
            this.FooterText.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // selectFolderLabel
            // 
            this.selectFolderLabel.AutoSize = true;
            this.selectFolderLabel.Dock = DockStyle.Fill;
            this.selectFolderLabel.Font = new Font("Arial", 10F);
            this.selectFolderLabel.ForeColor = Color.FromArgb(114, 112, 113);
            this.selectFolderLabel.Location = new Point(3, 189);
            this.selectFolderLabel.Margin = new Padding(3);
            this.selectFolderLabel.Name = "selectFolderLabel";
            this.selectFolderLabel.Size = new Size(144, 54);
            this.selectFolderLabel.TabIndex = 96;
            this.selectFolderLabel.Text = "selectFolderLabel";
            this.selectFolderLabel.TextAlign = ContentAlignment.TopRight;
            // 
            // selectFolderDescription
            // 
            this.selectFolderDescription.AutoSize = true;
            this.selectFolderDescription.Dock = DockStyle.Fill;
            this.selectFolderDescription.Font = new Font("Arial", 8F);
            this.selectFolderDescription.ForeColor = Color.FromArgb(108, 106, 107);
            this.selectFolderDescription.Location = new Point(422, 186);
            this.selectFolderDescription.Margin = new Padding(2, 0, 2, 0);
            this.selectFolderDescription.Name = "selectFolderDescription";
            this.selectFolderDescription.Size = new Size(126, 60);
            this.selectFolderDescription.TabIndex = 97;
            this.selectFolderDescription.Text = "selectFolderDescription";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.BackColor = Color.FromArgb(250, 250, 250);
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel2.Controls.Add(this.selectFolderDescription, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.selectFolderLabel, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.FooterText, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.HeaderText, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.selectKeyLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.activationCodeLabel, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.selectKeyDescription, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.activationCodeDescription, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.activationCodeInput, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox1, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox2, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 1, 3);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.tableLayoutPanel2.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new Size(550, 346);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // HwActivateDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "HwActivateDialog";
            this.Size = new Size(550, 346);
            this.Load += new EventHandler(this.HwActivateDialog_Load);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
