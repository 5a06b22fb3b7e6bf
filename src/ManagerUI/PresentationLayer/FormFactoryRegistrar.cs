/*
 * Maps dialog names to factory delegates that build a localized WinForms form from one untyped
 * argument. The constructor stores its dependencies and registers every factory at once through
 * InitializeDefault. When a factory is invoked, it reads the current locale string, takes that
 * language's legend from the AppLocaleContainer and builds the control, in most cases wrapped in a
 * DialogHost. A fresh ControlSetterRegistrar is registered against the host and the control, and
 * their custom setters are attached. PopulateWith(legend) is called last.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommandPattern;
using DataContracts;
using ManagerUI.Common;
using ManagerUI.Documents.CreateFeature;
using ManagerUI.Documents.ViewDongle;
using ManagerUI.Common.Query;
using ManagerUI.PresentationLayer.Hardware;
using SimpleInjector;
using ManagerUI.Documents.RegisterCredentials;
using ManagerUI.Documents;

namespace ManagerUI.PresentationLayer
{
	/// <summary>
	/// Keys are dialog names. The type the object argument must have depends on the key:
	/// IOutputSink, DongleViewModel, IProductModel, HwSelectKey or byte array. AppInfoDialog
	/// ignores its argument.
	/// </summary>
	public class FormFactoryRegistrar : Dictionary<string, Func<object, Form>>
	{
		private readonly IQueryProcessor _queryProcessor;
        private readonly ICommandProcessor _commandProcessor;
		private readonly AppLocaleContainer _locales;
		private readonly IQueryHandler<GetLocaleQuery, string> _getLocale;
	    /// <summary>
	    /// The container is passed into the hardware and renewal dialogs, and the codeword factory
	    /// also queries it directly.
	    /// </summary>
	    private Container _ioc;

	    public FormFactoryRegistrar(Container ioc, IQueryProcessor queryProcessor	, ICommandProcessor commandProcessor, AppLocaleContainer locales, IQueryHandler<GetLocaleQuery, string> getLocale)
		{
		    _ioc = ioc;
		    _queryProcessor = queryProcessor;
            _commandProcessor = commandProcessor;
            _locales = locales;
			_getLocale = getLocale;
			
			// Registration happens in the constructor, so every key exists as soon as the instance
			// is built.
			InitializeDefault();
		}

		/// <summary>
		/// Uses Dictionary.Add, so a second call throws ArgumentException on the first duplicate
		/// key. Because the class is a Dictionary, callers can still add further keys.
		/// </summary>
		public void InitializeDefault()
		{
			this.Add("KeyInfoDialog",
				o =>
				{
					// The locale is read when the factory runs, not when it is registered, so a
					// locale change applies to the next form built.
					var loc = _getLocale.Handle();
					var ikil = _locales[loc].MainViewControl.KeyInfo;
					var csr = new ControlSetterRegistrar();
					// KeyInfoDialog is returned as the form itself, with no DialogHost. Its custom
					// setters receive the legend as well as the registrar.
					var frm = new KeyInfoDialog((DongleViewModel)o);

					csr.InitializeWith<IKeyInfoLegend>(frm);
					frm.InitializeCustomSetters(ikil, csr);
					// In every factory here, PopulateWith comes after InitializeWith and
					// InitializeCustomSetters, so the legend is handed over only after both steps
					// have run for this registrar.
					csr.PopulateWith(ikil);
					return frm;
				});
			this.Add("RegisterUserDialog",
				o =>
				{
					// A direct cast: a null argument becomes a null sink, while any object that is
					// not an IOutputSink throws InvalidCastException.
					var sink = (IOutputSink) o;

					var loc = _getLocale.Handle();
					var ruc = _locales[loc].RegisterUserControl;
					var csr = new ControlSetterRegistrar();
					var ctrl = new RegisterUserControl(ruc, this._queryProcessor, this._commandProcessor, sink);
					var frm = new DialogHost(ctrl);

					// One registrar is registered against both the host and the hosted control
					// before the single PopulateWith call.
					csr.InitializeWith<IRegisterUserControlLegend>(frm);
					csr.InitializeWith<IRegisterUserControlLegend>(ctrl);
					frm.InitializeCustomSetters(csr);
					ctrl.InitializeCustomSetters(csr);
					csr.PopulateWith(ruc);

					return frm;
				});
			this.Add("CreateKeyDialog",
				o =>
				{
					var sink = (IOutputSink) o;

					var loc = _getLocale.Handle();
					// The legend comes from ManageLicencesControl.CreateKeyDialogLegend, not from
					// the table's CreateKeyDialog slot.
					var legend = _locales[loc].ManageLicencesControl.CreateKeyDialogLegend;
					var csr = new ControlSetterRegistrar();
					// Unlike the other dialogs, this control receives the registrar in its
					// constructor, and its InitializeCustomSetters takes no argument.
					var ctrl = new CreateKeyControl(legend, csr, this._queryProcessor, this._commandProcessor, sink);
					var frm = new DialogHost(ctrl);

					csr.InitializeWith<ICreateKeyDialogLegend>(frm);
					csr.InitializeWith<ICreateKeyDialogLegend>(ctrl);
					frm.InitializeCustomSetters(csr);
					ctrl.InitializeCustomSetters();
					csr.PopulateWith(legend);

					return frm;
				});
			this.Add("ActivateAndBurnDongle",
				o =>
				{
					var sink = (IOutputSink)o;

					var loc = _getLocale.Handle();
					var legend = _locales[loc].BurnDongleDialog;
					var csr = new ControlSetterRegistrar();
					var ctrl = new BurnDongleDialog(legend, this._queryProcessor, this._commandProcessor, sink);
					var frm = new DialogHost(ctrl);

					csr.InitializeWith<IBurnDongleDialogLegend>(frm);
					csr.InitializeWith<IBurnDongleDialogLegend>(ctrl);
					frm.InitializeCustomSetters(csr);
					ctrl.InitializeCustomSetters(csr);
					csr.PopulateWith(legend);

					return frm;
				});
			this.Add("UpdateDongle",
				o =>
				{
					var sink = (IOutputSink)o;

					var loc = _getLocale.Handle();
					var legend = _locales[loc].UpdateDongleDialog;
					var csr = new ControlSetterRegistrar();
					var ctrl = new UpdateDongleDialog(legend, this._queryProcessor, this._commandProcessor, sink);
					var frm = new DialogHost(ctrl);

					csr.InitializeWith<IUpdateDongleDialogLegend>(frm);
					csr.InitializeWith<IUpdateDongleDialogLegend>(ctrl);
					frm.InitializeCustomSetters(csr);
					ctrl.InitializeCustomSetters(csr);
					csr.PopulateWith(legend);

					return frm;
				});
		    this.Add("HwActivateDialog",
		        o =>
		        {
		            var sink = (IOutputSink) o;

		            var loc = _getLocale.Handle();
		            var legend = _locales[loc].HwActivateDialog;
		            var csr = new ControlSetterRegistrar();
		            // These Hw dialogs receive the container and the query processor but no
		            // command processor.
		            var ctrl = new HwActivateDialog(_ioc, legend, _queryProcessor, sink);
		            var frm = new DialogHost(ctrl);

		            csr.InitializeWith<IHwActivateDialogLegend>(frm);
		            csr.InitializeWith<IHwActivateDialogLegend>(ctrl);
		            frm.InitializeCustomSetters(csr);
		            ctrl.InitializeCustomSetters(csr);
		            csr.PopulateWith(legend);

		            return frm;
		        });
		    this.Add("HwBurnFileDialog",
		        o =>
		        {
		            var sink = (IOutputSink) o;

		            var loc = _getLocale.Handle();
		            var legend = _locales[loc].HwBurnFileDialog;
		            var csr = new ControlSetterRegistrar();
		            var ctrl = new HwBurnFileDialog(_ioc, legend, _queryProcessor, sink);
		            var frm = new DialogHost(ctrl);

		            csr.InitializeWith<IHwBurnFileDialogLegend>(frm);
		            csr.InitializeWith<IHwBurnFileDialogLegend>(ctrl);
		            frm.InitializeCustomSetters(csr);
		            ctrl.InitializeCustomSetters(csr);
		            csr.PopulateWith(legend);

		            return frm;
		        });
		    this.Add("HwSaveFileDialog",
		        o =>
		        {
		            var sink = (IOutputSink) o;

		            var loc = _getLocale.Handle();
		            var legend = _locales[loc].HwSaveFileDialog;
		            var csr = new ControlSetterRegistrar();
		            var ctrl = new HwSaveFileDialog(_ioc, legend, _queryProcessor, sink);
		            var frm = new DialogHost(ctrl);

		            csr.InitializeWith<IHwSaveFileDialogLegend>(frm);
		            csr.InitializeWith<IHwSaveFileDialogLegend>(ctrl);
		            frm.InitializeCustomSetters(csr);
		            ctrl.InitializeCustomSetters(csr);
		            csr.PopulateWith(legend);

		            return frm;
		        });
		    this.Add("HwSelectKeyDialog",
		        o =>
		        {
		            // Uses as instead of a cast, so an argument of another type yields a null
		            // selectKey rather than an exception.
		            var selectKey = o as HwSelectKey;
		            var loc = _getLocale.Handle();
		            var legend = _locales[loc].HwSelectKeyDialog;
		            var csr = new ControlSetterRegistrar();
		            var ctrl = new HwSelectKeyDialog(legend, selectKey);
		            var frm = new DialogHost(ctrl);

		            csr.InitializeWith<IHwSelectKeyDialogLegend>(frm);
		            csr.InitializeWith<IHwSelectKeyDialogLegend>(ctrl);
		            frm.InitializeCustomSetters(csr);
		            ctrl.InitializeCustomSetters(csr);
		            csr.PopulateWith(legend);

		            return frm;
		        });
				this.Add("SendCodewordDialog",
				o =>
				{
					var sink = (IOutputSink)o;

					var loc = _getLocale.Handle();
					var legend = _locales[loc].SendCodewordDialog;
					var csr = new ControlSetterRegistrar();
					// The credentials handler is resolved from the container on each call. If it
					// returns null, an empty OwnerCredentials is used, so the dialog never
					// receives null credentials.
					var creds = _ioc.GetInstance<IQueryHandler<ReadPreSetCredentialsQuery, IOwnerCredentials>>().Handle() 
						?? new OwnerCredentials();
					var ctrl = new SendCodewordDialog(legend, this._commandProcessor, creds, sink);
					var frm = new DialogHost(ctrl);

					csr.InitializeWith<ISendCodewordDialogLegend>(frm);
					csr.InitializeWith<ISendCodewordDialogLegend>(ctrl);
					frm.InitializeCustomSetters(csr);
					ctrl.InitializeCustomSetters(csr);
					csr.PopulateWith(legend);

					return frm;
				});
        this.Add("RenewSubscriptionDialog"
          , o =>
              {
                  // This factory's argument is an IProductModel rather than an output sink.
                  var productModel = (IProductModel)o;

                  var loc = _getLocale.Handle();
                  var legend = _locales[loc].RenewSubscriptionDialog;
                  var csr = new ControlSetterRegistrar();
                  var ctrl = new RenewSubscriptionDialog(_ioc, legend, _queryProcessor, productModel);
                  var frm = new DialogHost(ctrl);

                  csr.InitializeWith<IRenewSubscriptionDialogLegend>(frm);
                  csr.InitializeWith<IRenewSubscriptionDialogLegend>(ctrl);
                  frm.InitializeCustomSetters(csr);
                  ctrl.InitializeCustomSetters(csr);
                  csr.PopulateWith(legend);

                  return frm;
              });
			this.Add("ElevatedRightsControl",
				o =>
				{
					// The argument is the 32-byte buffer the control fills with the codeword hash.
					var hash = (byte[])o;

					var loc = _getLocale.Handle();
					var legend = _locales[loc].ElevatedRightsDialog;
					var csr = new ControlSetterRegistrar();
					// Arrays are reference types, so the control works on the caller's own buffer,
					// not on a copy.
					var ctrl = new ElevatedRightsControl(legend, hash);
					var frm = new DialogHost(ctrl);

					csr.InitializeWith<IElevatedRightsControlLegend>(frm);
					csr.InitializeWith<IElevatedRightsControlLegend>(ctrl);
					frm.InitializeCustomSetters(csr);
					ctrl.InitializeCustomSetters(csr);
					csr.PopulateWith(legend);

					return frm;
				});
			this.Add("AppInfoDialog",
				o =>
				{
					// Every value here comes from the current legend and query results.
					var legend = _locales[_getLocale.Handle()].AppInfo;
					// The returned status selects the displayed status text from the legend's
					// StatusMessages.
					var status = _queryProcessor.Process(new GetLicenceManagerStatusQuery()).LicenceManagerStatus;
					// Owner falls back to an empty OwnerCredentials when the query returns null.
					// The version is read from the assembly that contains AppInfoDialog.
					var info = new ApplicationInfoObject
					{
						Owner = _queryProcessor.Process(new ReadPreSetCredentialsQuery()) ?? new OwnerCredentials(),
						CurrentStatus = legend.StatusMessages[status],
						CurrentVersion = typeof(AppInfoDialog).Assembly.GetShortVersionInfo()
					};
					var csr = new ControlSetterRegistrar();
					// No DialogHost and no custom setters: only the dialog itself is registered
					// before PopulateWith.
					var frm = new AppInfoDialog(info);

					csr.InitializeWith<IApplicationInfoLegend>(frm);
					csr.PopulateWith(legend);

					return frm;
				});
	}
	}
}
