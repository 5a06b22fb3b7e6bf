using ManagerUI.Common.Query;
using CommandPattern;
using ManagerUI.Properties;

namespace ManagerUI {
  internal class GetLocaleQueryHandler : IQueryHandler<GetLocaleQuery, string> {
    public string Handle(GetLocaleQuery query) {
      // Returns the stored user setting, or its default "RU" when none was saved.
      return Settings.Default.UILocale;
    }
  }
}
