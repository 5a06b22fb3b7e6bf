/*
 * Defines the serializable label set for the filters dialog and two localized variants, Russian
 * and English, whose constructors fill every label. Each variant's Create passes a new base
 * instance and a variant instance to Clone and returns the result typed as the base class.
 */
using System;
using System.Runtime.Serialization;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
	/// <summary>
	/// Every label is a [DataMember], so a serialized legend carries all nine strings. The
	/// KnownType list on the string table names this base type, not the _RU or _EN subclasses.
	/// </summary>
	[DataContract]
    public class FiltersDialogLegend : IFiltersDialogLegend
    {
		[DataMember]
		public string ByDongleTab { get; set; }
		[DataMember]
		public string ByProductTab { get; set; }
		[DataMember]
		public string Form { get; set; }
		[DataMember]
		public string Locale { get; set; }
		[DataMember]
		public string ApplyButton { get; set; }
		[DataMember]
		public string FilterTab_Deny { get; set; }
        [DataMember]
        public string FilterTab_Allow { get; set; }
        [DataMember]
        public string FilterTab_Address { get; set; }
        [DataMember]
        public string FilterTab_FilterType { get; set; }
    }

	public class FiltersDialogLegend_RU : FiltersDialogLegend
	{
		public static FiltersDialogLegend Create()
		{
			return new FiltersDialogLegend().Clone(new FiltersDialogLegend_RU());
		}

		public FiltersDialogLegend_RU()
		{
			ByDongleTab = "Фильтры";
			ByProductTab = "Для продуктов";
			ApplyButton = "Применить";
			Locale = "RU";
			Form = "Настроить фильтры";
            FilterTab_Deny = "Разрешить только";
            FilterTab_Allow = "Запретить только";
            FilterTab_Address = "Адрес";
            FilterTab_FilterType = "";
		}
	}

	public class FiltersDialogLegend_EN : FiltersDialogLegend
	{
		public static FiltersDialogLegend Create()
		{
			return new FiltersDialogLegend().Clone(new FiltersDialogLegend_EN());
		}

		public FiltersDialogLegend_EN()
		{
			Locale = "EN";
			ApplyButton = "Apply";
			ByDongleTab = "Filters";
			ByProductTab = "By product";
			Form = "Filter settings";
            FilterTab_Deny = "As whitelist";
            FilterTab_Allow = "As blacklist";
            FilterTab_Address = "Address";
            FilterTab_FilterType = "Type";
		}
	}
}
