/*
 * Lets the user renew a subscription for one product on a dongle by entering an activation code.
 * The constructor loads credentials, the machine id and a feature list, builds the controls, then
 * wires a validation chain on the code box. Each edit runs that chain, which ends in a server
 * check that fills the footer with the products found. A valid code locks the box and enables the
 * accept button. Clicking accept confirms warnings with the user, activates the licence and, for
 * hardware dongles, writes the downloaded licence file to the key. InitializeCustomSetters must
 * run before Load fires, because _setters and _output are only assigned there.
 */
using System;
using DatatypeExtensions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ManagerUI.Common;
using ManagerUI.Common.Query;
using CommandPattern;
using CommandPattern.Queries;
using ManagerUI.DomainLayer;
using DataContracts;
using SimpleInjector;
using Container = SimpleInjector.Container;

namespace ManagerUI.PresentationLayer
{
	public partial class RenewSubscriptionDialog : UserControl
	{
		/// <summary>
		/// Supplies every caption, the default footer text, the success message and the text of the
		/// finished button.
		/// </summary>
		readonly IRenewSubscriptionDialogLegend _legend;
		readonly IQueryHandler<GetFormFactoryQuery, Func<object, Form>> _getForm;
		ControlSetterRegistrar _setters;
		/// <summary>
		/// Each of these maps has a single entry, keyed by activationCodeInput, and is filled once
		/// in InitValidation.
		/// </summary>
		IDictionary<TextBox, ISpecification<string>> _rules;
		IDictionary<TextBox, ITextBoxProcessor> _processors;
		IDictionary<TextBox, IInfoFieldState> _statuses;
		IOutputSink _output;
		readonly IQueryProcessor _query;
		readonly IOwnerCredentials _credentials;
		readonly IMachineId _fprint;
		IProductModel _product;
		/// <summary>
		/// Feature list used only to turn a product id into a display name; ids with no match are
		/// shown as the bare number.
		/// </summary>
		List<Feature> _features;
		string _activateProductsDescription;
		/// <summary>
		/// Set by the server check on every validation; when it is null or empty, UserVerify skips
		/// the confirmation dialog.
		/// </summary>
		string _checkWarningMessage;
		/// <summary>
		/// Products returned by the last successful check, or null after a failed one; the product
		/// list builders iterate it.
		/// </summary>
		List<ProductItemDTO> _appendedProducts;
		/// <summary>
		/// Stays empty until SetActivationCode copies in a validated code, so the accept button
		/// starts disabled.
		/// </summary>
		string _activationCode = string.Empty;

		public RenewSubscriptionDialog(Container ioc, IRenewSubscriptionDialogLegend legend, IQueryProcessor query, IProductModel product)
		{
			_getForm = ioc.GetInstance<IQueryHandler<GetFormFactoryQuery, Func<object, Form>>>();
			_legend = legend;
			_query = query;
			_product = product;

			// Only the DongleType named here reads the owner's stored credentials; every other
			// type gets the same fixed credentials that Activate and BurnKey build.
			if (_product.Dongle.Type != DongleType.DorritecSoftware)
			{
			    var creds = new OwnerCredentials { Email = "dorritec.ru" };
			    creds.SetHash(new Guid());
			    _credentials = creds;
			}
            else
			{
			    _credentials = _query.Process<IOwnerCredentials>(new GetOwnerCredentialsQuery());
			    if (_credentials == null)
			    {
			        // A missing credential record aborts construction, so the dialog is never
			        // shown half-initialised.
			        throw new Exception("Invalid credentials");
			    }
			}

		    _fprint = _query.Process<IMachineId>(new GetMachineIdQuery());
			_features = new Mgr3RestClient().Features();

			// Must come before SetLegend and SetValues, which write to controls that only exist
			// after this call.
			InitializeComponent();

			SetLegend(legend);
			SetControlEnventsHandlers();
			InitValidation();
			SetValues();
		}

		void SetLegend(IRenewSubscriptionDialogLegend legend)
		{
			HeaderText.Text = legend.HeaderText;
			FooterText.Text = legend.FooterText;

			selectKeyLabel.Text = set_label_formatting(legend.selectKeyLabel);
			selectKeyDescription.Text = set_discription_formatting(legend.selectKeyDescription);

			selectProductLabel.Text = set_label_formatting(legend.selectProductLabel);
			selectProductDescription.Text = set_discription_formatting(legend.selectProductDescription);

			activateFromLabel.Text = set_label_formatting(legend.activateFromLabel);
			activateFromDescription.Text = set_discription_formatting(legend.activateFromDescription);

			activationCodeLabel.Text = set_label_formatting(legend.activationCodeLabel);
			activationCodeDescription.Text = set_discription_formatting(legend.activationCodeDescription);
		}

		void SetControlEnventsHandlers()
		{
			// Enter re-runs the same processor as a text change, so the user can retry the server
			// check without editing the code.
			activationCodeInput.KeyPress += (o, e) => { 
				if (e.KeyChar == '\r') 
					_processors[ activationCodeInput ].Process ( activationCodeInput ); 
			};

			activationCodeInput.TextChanged += (o, e) => {
                // Clears any earlier error or product list before the new validation writes its
                // own result into the footer.
                RichTextBoxUserMessageHelper.SetNote(ref FooterText, "");
                _processors[activationCodeInput].Process(activationCodeInput); 
			};
		}
		
		void InitValidation()
		{
			// The code must pass four rules combined with And: alphanumeric only, longer than 30
			// characters, parsable as a ProductCode, and accepted by the server.
			Specification<string> specActivationCode =
				new Specification<string>(o => o.IsAlphanumeric())
				.And(new Specification<string>(o => o.Length > 30))
				.And(new Specification<string>(c =>
                {
                    _activateProductsDescription = null;
                    ProductCode x;
                    return ProductCode.TryParse(c, out x);

				}))
				.And(new Specification<string>(o =>
	               {
                      // Sends the code with the dongle number, product number and the start date
                      // read back from activateFromTextBox, flagged as a renewal.
                      var parms  = new CheckProductCodeQuery
                                        {
                                            ProductCode = o,
                                            KeyNumber = _product.Dongle.Number,
                                            ProductNumber = _product.Number,
                                            ActivationDate = DateTime.Parse(activateFromTextBox.Text),
                                            Renewal = true
                                        };

                       var result = _query.Process<CheckProductCodeQueryResult>(parms);

                       string output;
                       // Warning messages are joined with no separator, so "A" and "B" show as
                       // "AB", written both to the output sink and as an error in the footer.
                       if (result.Warnings != null && result.Warnings.Count > 0)
                       {
                           output = string.Empty;
                           foreach (var warning in result.Warnings)
                           {
                               output += warning.Message;
                           }

                           _output.Write(output);
                           Common.RichTextBoxUserMessageHelper.SetError(ref FooterText, output);
                       }

                       _checkWarningMessage = result.WarningMessage;

                       // A valid result also records the products and shows them as an HTML list
                       // in the footer.
                       if (result.IsValid == true)
                       {
                           _appendedProducts = result.Products;
                           string productListMessage = "<font size=\"2\" face=\"arial\">";
                           productListMessage += "<p align=\"center\">ПРОДУКТЫ</p>";
                           productListMessage += MakeProductListHtmlMessage();
                           productListMessage += "</font>";
                           RichTextBoxUserMessageHelper.SetHtml(ref FooterText, productListMessage);
                       }
                       else
                       {
                           _appendedProducts = null;
                       }

                       return result.IsValid == true;
	               }));
	               
		    // The state object wraps the icon and description for the code field;
		    // SetActivationCode and a lambda that restores the default footer text are passed to
		    // the invokable layer, and activationCodeInput is passed to the outer read-only layer.
		    _statuses = new Dictionary<TextBox, IInfoFieldState>
		    {
		    	{
		    		activationCodeInput,
		    		new InfoFieldStateReadonly(
		                new InfoFieldStateInvokable
                        (
                            new InfoFieldState(imageList, pictureBox1, activationCodeDescription), 
                            SetActivationCode, 
                            null, 
                            () => _setters.GetValue(FooterText).SetText(_legend.FooterText)
                        ),
                        activationCodeInput
                      )
                },
            };
			_rules = new Dictionary<TextBox, ISpecification<string>>
			{
				{ activationCodeInput, specActivationCode }
			};

			// The processor validates the box against its rule and reports to the state's SetValid
			// or SetInvalid; the outer layers are given the state's SetDefault and, by name, skip
			// the read-only box.
			_processors = new Dictionary<TextBox, ITextBoxProcessor>
			{
		    	{
                    activationCodeInput,
                    new TextBoxProcessorIgnoresReadonly(
		                new TextBoxProcessorRestoreDefault(
                            _statuses[activationCodeInput].SetDefault, 
							new TextBoxProcessor(
				            	new TextBoxValidator(activationCodeInput, _rules[ activationCodeInput ]),
                                _statuses[activationCodeInput].SetValid,
                                _statuses[activationCodeInput].SetInvalid
				            )
		                )
                    )
		    	}
			};
		}

		void SetValues()
		{
			selectKeyTextBox.Text = _product.Dongle.Number.ToString();
			selectProductTextBox.Text = _product.Name;

            // The start date follows the current expiry: an expired subscription starts today
            // (UTC), otherwise the day after expiry, e.g. an expiry of 10 March 2030 gives "10
            // March" + 1 = "11 March 2030". Other methods parse this text back with
            // DateTime.Parse.
            var date = _product.Timespan.Expires.Value;
		    if (date < DateTime.UtcNow)
                date = DateTime.UtcNow;
		    else
		        date = date.AddDays(1);
		    activateFromTextBox.Text = date.ToString("dd MMMM yyyy");
		}

		public void InitializeCustomSetters(ControlSetterRegistrar registrar)
		{
			_setters = registrar;

			_setters.GetValue(HeaderText).AddDecorator<ToUpperDecorator>();
			_setters.GetValue(FooterText).AddDecorator<ToNoneDecorator>();
			
			// The host's accept button is reached by name and stays disabled until a code has been
			// validated.
			_setters.GetValue("acceptButton").SetEnabled(false);
			_setters.GetValue("acceptButton").SetOnClick(on_accept_click);

			// Routes text from _output to the footer through its registered setter.
			_output = new CompositeSink { OutputList = new List<IOutputSink> { new ControlTextSink(_setters.GetValue(FooterText).TextSetter) } };
		}

		/// <summary>
		/// Runs once the code is valid: it restores the footer, keeps the code and locks the input
		/// so a later edit cannot change what gets activated.
		/// </summary>
		void SetActivationCode()
		{
			_setters.GetValue(FooterText).SetText(_legend.FooterText);
			_activationCode = activationCodeInput.Text;
			activationCodeInput.ReadOnly = true;

			SetCanActivate();
		}

		void SetCanActivate()
		{
			// Any non-empty stored code enables the button; on Load the code is still empty, so it
			// is disabled.
			bool enabled = false == string.IsNullOrEmpty(_activationCode);

			var button = _setters.GetValue("acceptButton");
			button.SetEnabled(enabled);
		}
		
		void on_accept_click(object sender, EventArgs e)
		{
			try
			{
			    // When RenewLicence returns false the user cancelled a confirmation and nothing
			    // changes; on success the button shows the done text and its click handler is
			    // removed.
			    if (RenewLicence())
			    {
			        var button = _setters.GetValue("acceptButton");
			        button.SetEnabled(true);
			        button.SetOnClick(null);
			        button.SetText(_legend.Done);
			    }
			}
			catch (Exception x)
			{
				// Any failure from the server or the key write lands here: the message goes to the
				// footer, the button is disabled and the input is unlocked so the code can be
				// edited.
				RichTextBoxUserMessageHelper.SetError(ref FooterText, x.Message);

				_setters.GetValue("acceptButton").SetEnabled(false);
                activationCodeInput.ReadOnly = false;
			}
		}

		string set_label_formatting(string input)
		{
			// For example "key" becomes "KEY:".
			return string.Format("{0}:", input).ToUpperInvariant();
		}
		string set_discription_formatting(string input)
		{
			return input.ToUpperInvariant();
		}

        /// <summary>
        /// Builds one HTML line per appended product; a product with an expiry shows the start date
        /// and the day before its expiry date, e.g. expiry 1 Jan 2031 shows an end of 31 Dec 2030,
        /// while one without an expiry is shown as lifetime from the start date.
        /// </summary>
        String MakeProductListHtmlMessage()
        {
            string productList = string.Empty;
            
            foreach (var p in _appendedProducts)
            {
                var name = p.ProductId.ToString();
                var prod = _features.Find(x => x.number == p.ProductId.ToString());
                if (prod != null)
                {
                    name = prod.name;
                }

                if (p.Expires.HasValue)
                {
                    var dateFrom = DateTime.Parse(activateFromTextBox.Text);
                    var date = dateFrom.Add(p.Expires.Value - dateFrom);
                    date = date.AddDays(-1.0);
                    productList += string.Format("- \"{0}\". с {1} по {2}", name, dateFrom.ToShortDateString(), date.ToShortDateString());
                }
                else
                {
                    productList += string.Format("- \"{0}\". Lifetime с {1}", name, DateTime.Parse(activateFromTextBox.Text).ToShortDateString());
                }

                productList += "<br>";
            }

            return productList;
        }

        /// <summary>
        /// Same product text as the HTML version but as plain lines ending in CRLF; the lifetime
        /// lines start with a tab and dash and the dated lines have no prefix.
        /// </summary>
        String MakeProductListMessage()
        {
            string productList = string.Empty;

            foreach (var p in _appendedProducts)
            {
                var name = p.ProductId.ToString();
                var prod = _features.Find(x => x.number == p.ProductId.ToString());
                if (prod != null)
                {
                    name = prod.name;
                }

                if (p.Expires.HasValue)
                {
                    var dateFrom = DateTime.Parse(activateFromTextBox.Text);
                    var date = dateFrom.Add(p.Expires.Value - dateFrom);
                    date = date.AddDays(-1.0);
                    productList += string.Format("\"{0}\". с {1} по {2}\r\n", name, dateFrom.ToShortDateString(), date.ToShortDateString());
                }
                else
                {
                    productList += string.Format("\t-\"{0}\". Lifetime с {1}\r\n", name, DateTime.Parse(activateFromTextBox.Text).ToShortDateString());
                }
            }

            return productList;
        }

        bool SimpleUserVerify()
        {
            var result = MessageBox.Show(MakeProductListMessage(), "Проверьте состав и параметры лицензии", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
            return DialogResult.OK == result;
        }

        bool UserVerify()
        {
            // With no warning from the server check, renewal proceeds without asking.
            if (string.IsNullOrEmpty(_checkWarningMessage))
                return true;

            var dialog = new RenewSubscriptionVerifyDialog
                {
                    Text = DateTime.Parse(activateFromTextBox.Text) > DateTime.UtcNow
                            ? "Активация лицензии будущей датой"
                            : "Активация лицензии",
                };

            RichTextBoxUserMessageHelper.SetHtml(ref dialog.messageBox, _checkWarningMessage);

            return DialogResult.OK == dialog.ShowDialog(this);
        }

		void Activate()
		{
			// The stored code, not the current box text, is sent with the dongle id and the start
			// date.
			var parms = new ActivateDongleLicenceQuery
			{
                Version = 3,
				DongleId = (long)_product.Dongle.Number,
				ProductCode = _activationCode,
                DateFrom = DateTime.Parse(activateFromTextBox.Text)
			};

            if (_product.Dongle.Type == DongleType.DorritecSoftware)
            {
                parms.Creds = new OwnerCredentials(_credentials.Email, _credentials.PasswordHash);
                parms.MachineId = new MachineId(_fprint.Value);
            }
            else
            {
                var creds = new OwnerCredentials { Email = "dorritec.ru" };
                creds.SetHash(new Guid());
                parms.Creds = new OwnerCredentials(creds.Email, creds.PasswordHash);
                parms.MachineId = new MachineId("00000000-00000000-00000000-00000000");
            }
                

			var result = _query.Process<ActivateDongleLicenceQueryResult>(parms);

			// A failed activation throws so that on_accept_click shows the server's message and
			// unlocks the input.
			if ( false == result.Value.Success )
				throw new Exception(result.Value.Message);
			
            RichTextBoxUserMessageHelper.SetNote(ref FooterText, _legend.licenceActivatedMessage);
		}

        void BurnKey()
        {
            const string messageBoxCaption = "Записать файл лицензий?";
            // Answering No skips the download and write, yet RenewLicence still reports success
            // because activation has already happened.
            var state = MessageBox.Show("Записать файл лицензий в ключ: " + _product.Dongle.Number + "?", messageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (state == DialogResult.Yes)
            {
                var creds = new OwnerCredentials { Email = "dorritec.ru" };
                creds.SetHash(new Guid());

                var parms = new DownloadDongleFileQuery
                {
                    Version = 3,
                    Creds = new OwnerCredentials(creds.Email, creds.PasswordHash),
                    MachineId = new MachineId("00000000-00000000-00000000-00000000"),
                    DongleId = (long)_product.Dongle.Number
                };

                var response = _query.Process<DownloadDongleFileQueryResult>(parms);
                var gurdant = new GurdantClient();
                // Writes the downloaded licence buffer to the key identified by the dongle number.
                gurdant.WriteKeys((uint)_product.Dongle.Number, response.Value.Buffer);
                RichTextBoxUserMessageHelper.SetNote(ref FooterText, "Лицензия успешно записана в ключ.");
                return;
            }
        }

        bool RenewLicence()
        {
            if (!UserVerify())
                return false;

            Activate();

            // Only dongles of a type other than the one checked in the constructor get the licence
            // file written to the key after activation.
            if (_product.Dongle.Type != DongleType.DorritecSoftware)
                BurnKey();

            return true;
        }

		void RenewSubscriptionDialog_Load(object sender, EventArgs e)
		{
			SetCanActivate();
		}
	}
}
