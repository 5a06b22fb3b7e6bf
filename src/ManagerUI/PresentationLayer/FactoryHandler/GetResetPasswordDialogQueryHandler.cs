/*
 * Builds the reset-password dialog for the current locale. It looks up the localized legend, wraps
 * a reset control carrying the reset command, e-mail and sink in a dialog host, and fills both
 * with the legend's texts. The form is returned unshown.
 */
using System;
using ManagerUI.PresentationLayer;
using ManagerUI.Common;
using System.Windows.Forms;
using ManagerUI.Common.Query;
using CommandPattern.Commands;
using ManagerUI.Common.Command;

namespace ManagerUI.PresentationLayer.FactoryHandler
{
	public class GetResetPasswordDialogQueryHandler
		: CommandPattern.IQueryHandler<GetResetPasswordDialogQuery, Form>
	{
		private readonly AppLocaleContainer _locales;
		private readonly CommandPattern.IQueryHandler<GetLocaleQuery, string> _getLocale;
		private readonly CommandPattern.ICommandHandler<ResetPasswordCommand> _resetPassword;

		public GetResetPasswordDialogQueryHandler(
		  AppLocaleContainer locales,
		  CommandPattern.IQueryHandler<GetLocaleQuery, string> getLocale,
		  CommandPattern.ICommandHandler<ResetPasswordCommand> resetPassword)
		{
			// All three dependencies are checked here so that Handle can use them without null
			// tests.
			if (locales == null)
				throw new ArgumentNullException("locales");
			if (getLocale == null)
				throw new ArgumentNullException("getLocale");
			if (resetPassword == null)
				throw new ArgumentNullException("resetPassword");

			_locales = locales;
			_getLocale = getLocale;
			_resetPassword = resetPassword;
		}

		public Form Handle(GetResetPasswordDialogQuery req)
		{
			var currentLocale = _getLocale.Handle();
			// The locale container must hold an entry for the locale the query returns.
			var legend = _locales[currentLocale].ResetPasswordDialog;

			var registrar = new ControlSetterRegistrar();
			var content = new ResetPasswordControl(_resetPassword, req.Email, req.Sink);
			var resetDialog = new DialogHost(content);
			// Both host and content are registered before PopulateWith. The host sets up its
			// custom setters before the legend is applied, while the content does so after
			// SetLegend.
			registrar.InitializeWith<IResetPasswordDialogLegend>(resetDialog);
			registrar.InitializeWith<IResetPasswordDialogLegend>(content);

			resetDialog.InitializeCustomSetters(registrar);
			registrar.PopulateWith<IResetPasswordDialogLegend>(legend);
			content.SetLegend(legend);
			content.InitializeCustomSetters(registrar);

			return resetDialog;
		}
	}
}
