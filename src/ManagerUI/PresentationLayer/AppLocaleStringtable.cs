/*
 * Builds a per-language table of UI legends. AppLocaleStringtable holds a locale descriptor and
 * one interface-typed legend per form or dialog. The _RU and _EN subclasses fill every slot in
 * their constructors by calling each legend class's static Create. Their own Create passes a new
 * empty table and the filled subclass to Clone and returns the base type. AppLocaleContainer maps
 * a string key to such a table. The form factories and the login handler index it with the string
 * returned by the GetLocaleQuery handler.
 */
using System.Collections.Generic;
using DataContracts;
using System.Runtime.Serialization;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
	/// <summary>
	/// Locale descriptor with a short code and a display name. It has no [DataContract], so
	/// DataContractSerializer serializes it by its public read/write properties, Code and Name.
	/// </summary>
	public class AppLocale : IAppLocale
	{
		public string Code { get; set; }

		public string Name { get; set; }
	}

	/// <summary>
	/// Every legend is declared as an interface, so DataContractSerializer needs each concrete type
	/// listed in KnownType to serialize or read it. A new legend class needs an entry here.
	/// </summary>
	[DataContract]
	[KnownType(typeof(MainFormLegend))]
	[KnownType(typeof(MainViewControlLegend))]
	[KnownType(typeof(RegisterUserControlLegend))]
	[KnownType(typeof(ManageLicencesFrameLegend))]
	[KnownType(typeof(RegisterStationWizardLegend))]
	[KnownType(typeof(LoginDialogLegend))]
	[KnownType(typeof(MenuDialogLegend))]
	[KnownType(typeof(CreateKeyDialogLegend))]
	[KnownType(typeof(AddLicenceDialogLegend))]
	[KnownType(typeof(AddLicenceDialogLegend))]
	[KnownType(typeof(ApplicationInfoLegend))]
	[KnownType(typeof(ElevatedRightsControlLegend))]
	[KnownType(typeof(FiltersDialogLegend))]
	[KnownType(typeof(ResetPasswordDialogLegend))]
	[KnownType(typeof(BurnDongleDialogLegend))]
	[KnownType(typeof(UpdateDongleDialogLegend))]
	[KnownType(typeof(HwActivateDialogLegend))]
	[KnownType(typeof(HwBurnFileDialogLegend))]
	[KnownType(typeof(HwSaveFileDialogLegend))]
	[KnownType(typeof(HwSelectKeyDialogLegend))]
	[KnownType(typeof(SendCodewordDialogLegend))]
	[KnownType(typeof(RenewSubscriptionDialogLegend))]
	public class AppLocaleStringtable : IAppLocaleStringtable
	{
		/// <summary>
		/// Setters are protected, so only the language subclasses assign slots.
		/// DataContractSerializer can still set [DataMember] properties while reading, whatever the
		/// setter's visibility.
		/// </summary>
		[DataMember]
		public AppLocale Locale { get; protected set; }

		[DataMember]
		public IMainFormLegend MainForm { get; protected set; }

		[DataMember]
		public IMainViewControlLegend MainViewControl { get; protected set; }

		[DataMember]
		public IRegisterUserControlLegend RegisterUserControl { get; protected set; }

		/// <summary>
		/// The CreateKeyDialog factory reads its legend through this slot's CreateKeyDialogLegend
		/// member, not through the separate CreateKeyDialog slot below.
		/// </summary>
		[DataMember]
		public IManageLicencesFrameLegend ManageLicencesControl { get; protected set; }

		[DataMember]
		public IRegisterStationWizardLegend RegisterStationWizard { get; protected set; }

		[DataMember]
		public ILoginDialogLegend LoginDialog { get; protected set; }

		[DataMember]
		public IMenuDialogLegend MenuDialog { get; protected set; }

		[DataMember]
		public ICreateKeyDialogLegend CreateKeyDialog { get; protected set; }

		[DataMember]
		public IAddLicenceDialogLegend AddLicenceDialog { get; protected set; }

		[DataMember]
		public IApplicationInfoLegend AppInfo { get; protected set; }

		[DataMember]
		public IElevatedRightsControlLegend ElevatedRightsDialog { get; protected set; }

		[DataMember]
		public IFiltersDialogLegend FiltersDialog { get; protected set; }

		[DataMember]
		public IResetPasswordDialogLegend ResetPasswordDialog { get; protected set; }

		[DataMember]
		public IBurnDongleDialogLegend BurnDongleDialog { get; protected set; }

		[DataMember]
		public IUpdateDongleDialogLegend UpdateDongleDialog { get; protected set; }
		
		[DataMember]
		public IHwActivateDialogLegend HwActivateDialog { get; protected set; }
		
		[DataMember]
		public IHwBurnFileDialogLegend HwBurnFileDialog { get; protected set; }
		
		[DataMember]
		public IHwSaveFileDialogLegend HwSaveFileDialog { get; protected set; }
		
		[DataMember]
		public IHwSelectKeyDialogLegend HwSelectKeyDialog { get; protected set; }
		
		[DataMember]
		public ISendCodewordDialogLegend SendCodewordDialog { get; protected set; }
		
		[DataMember]
		public IRenewSubscriptionDialogLegend RenewSubscriptionDialog { get; protected set; }
	}

	/// <summary>
	/// Russian table: the constructor assigns the locale descriptor and all 21 legend slots
	/// declared on the base class.
	/// </summary>
	public class AppLocaleStringtable_RU : AppLocaleStringtable
	{
		public static AppLocaleStringtable Create()
		{
			return new AppLocaleStringtable().Clone(new AppLocaleStringtable_RU());
		}

		/// <summary>
		/// A new slot needs an assignment here and in AppLocaleStringtable_EN, plus a KnownType
		/// entry for its concrete legend type on the base class; otherwise the serializer cannot
		/// handle the interface-typed member.
		/// </summary>
		public AppLocaleStringtable_RU()
		{
			Locale = new AppLocale
			{
				Code = "RU",
				Name = "Русский"
			};

			MainForm = MainFormLegend_RU.Create();
			MainViewControl = MainViewControlLegend_RU.Create();
			RegisterUserControl = RegisterUserControlLegend_RU.Create();
			ManageLicencesControl = ManageLicencesFrameLegend_RU.Create();
			RegisterStationWizard = RegisterStationWizardLegend_RU.Create();
			LoginDialog = LoginDialogLegend_RU.Create();
			MenuDialog = MenuDialogLegend_RU.Create();
			// Some legend classes use a Ru/En suffix instead of _RU/_EN; they are created the same
			// way through a static Create.
			CreateKeyDialog = CreateKeyDialogLegendRu.Create();
			AddLicenceDialog = AddLicenceDialogLegendRu.Create();
			AppInfo = ApplicationInfoLegend_RU.Create();
			ElevatedRightsDialog = ElevatedRightsControlLegendRu.Create();
			FiltersDialog = FiltersDialogLegend_RU.Create();
			ResetPasswordDialog = ResetPasswordDialogLegend_RU.Create();
			BurnDongleDialog = BurnDongleDialogLegend_RU.Create();
			UpdateDongleDialog = UpdateDongleDialogLegend_RU.Create();
			
			HwActivateDialog = HwActivateDialogLegend_RU.Create();
			HwBurnFileDialog = HwBurnFileDialogLegend_RU.Create();
		    HwSaveFileDialog = HwSaveFileDialogLegend_RU.Create();
		   HwSelectKeyDialog = HwSelectKeyDialogLegend_RU.Create();
			SendCodewordDialog = SendCodewordDialogLegend_RU.Create();
			RenewSubscriptionDialog = RenewSubscriptionDialogLegend_RU.Create();
		}
	}

	/// <summary>
	/// English counterpart: it fills the same 21 slots in the same order, so the two constructors
	/// can be compared side by side when a legend is added.
	/// </summary>
	public class AppLocaleStringtable_EN : AppLocaleStringtable
	{
		public static AppLocaleStringtable Create()
		{
			return new AppLocaleStringtable().Clone(new AppLocaleStringtable_EN());
		}

		/// <summary>
		/// Code "EN" and Name "English" describe this table; the form code picks a table by the
		/// string returned from the locale query, not by reading this descriptor.
		/// </summary>
		public AppLocaleStringtable_EN()
		{
			Locale = new AppLocale()
			{
				Code = "EN",
				Name = "English"
			};

			MainForm = MainFormLegend_EN.Create();
			MainViewControl = MainViewControlLegend_EN.Create();
			RegisterUserControl = RegisterUserControlLegend_EN.Create();
			ManageLicencesControl = ManageLicencesFrameLegend_EN.Create();
			RegisterStationWizard = RegisterStationWizardLegend_EN.Create();
			LoginDialog = LoginDialogLegend_EN.Create();
			MenuDialog = MenuDialogLegend_EN.Create();
			CreateKeyDialog = CreateKeyDialogLegendEn.Create();
			AddLicenceDialog = AddLicenceDialogLegendEn.Create();
			AppInfo = ApplicationInfoLegend_EN.Create();
			ElevatedRightsDialog = ElevatedRightsControlLegendEn.Create();
			FiltersDialog = FiltersDialogLegend_EN.Create();
			ResetPasswordDialog = ResetPasswordDialogLegend_EN.Create();
			BurnDongleDialog = BurnDongleDialogLegend_EN.Create();
			UpdateDongleDialog = UpdateDongleDialogLegend_EN.Create();
			
			HwActivateDialog = HwActivateDialogLegend_EN.Create();
			HwBurnFileDialog = HwBurnFileDialogLegend_EN.Create();
		    HwSaveFileDialog = HwSaveFileDialogLegend_EN.Create();
		   HwSelectKeyDialog = HwSelectKeyDialogLegend_EN.Create();
			SendCodewordDialog = SendCodewordDialogLegend_EN.Create();
			RenewSubscriptionDialog = RenewSubscriptionDialogLegend_EN.Create();
		}
	}

	/// <summary>
	/// Callers look tables up with the Dictionary indexer, which throws KeyNotFoundException when
	/// the current locale string has no entry. Nothing in this file adds entries, so the container
	/// must be filled before any form is built.
	/// </summary>
	public class AppLocaleContainer : Dictionary<string, IAppLocaleStringtable>
	{
	}
}
