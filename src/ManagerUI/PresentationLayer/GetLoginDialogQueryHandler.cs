/*
 * Builds the login dialog for the current locale. The handler reads the locale string and takes
 * that table's LoginDialog legend. It constructs a LoginDialog with a new ControlSetterRegistrar,
 * the query's sink and credentials, the authentication handler and the reset-password dialog
 * handler. The registrar is registered against the dialog and its custom setters are attached.
 * PopulateWith(legend) runs last.
 */
using System;
using System.Windows.Forms;
using CommandPattern;
using DataContracts;
using ManagerUI.Common;
using ManagerUI.Common.Query;
using CommandPattern.Queries;

namespace ManagerUI.PresentationLayer
{
	public class GetLoginDialogQueryHandler : IQueryHandler<GetLoginDialogQuery, Form>
	{
		private readonly AppLocaleContainer _locales;
		private readonly IQueryHandler<GetLocaleQuery, string> _getLocale;
		private readonly IQueryHandler<AuthenticateSessionQuery, UserSession> _authenticate;
		private readonly IQueryHandler<ManagerUI.Common.Query.GetResetPasswordDialogQuery, System.Windows.Forms.Form> getReset;

		public GetLoginDialogQueryHandler(
			AppLocaleContainer locales,
			IQueryHandler<GetLocaleQuery, string> getLocale,
			IQueryHandler<AuthenticateSessionQuery, UserSession> authenticate,
			IQueryHandler<ManagerUI.Common.Query.GetResetPasswordDialogQuery, System.Windows.Forms.Form> getReset
			)
		{
			_locales = locales;
			_getLocale = getLocale;
			_authenticate = authenticate;
			this.getReset = getReset;
		}

		public Form Handle(GetLoginDialogQuery req)
		{
			// A null query throws before the locale is read or any control is created.
			if (req == null)
			{
				throw new ArgumentNullException("req");
			}

			var loc = _getLocale.Handle();
			var legend = _locales[loc].LoginDialog;
			var csr = new ControlSetterRegistrar();
			// The dialog is returned directly, without a DialogHost.
			var dlg = new LoginDialog(legend, csr, req.Sink, req.Creds, _authenticate, this.getReset);

			csr.InitializeWith<ILoginDialogLegend>(dlg);
			dlg.InitializeCustomSetters();
			csr.PopulateWith(legend);

			return dlg;
		}
	}
}
