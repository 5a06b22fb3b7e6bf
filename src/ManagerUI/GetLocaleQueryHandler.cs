using ManagerUI.Common.Query;
using CommandPattern;
using ManagerUI.Properties;

namespace ManagerUI {
  internal class GetLocaleQueryHandler : IQueryHandler<GetLocaleQuery, string> {
    public string Handle(GetLocaleQuery query) {
      // Returns whatever is stored in user settings, which may be empty if nothing was ever saved.
      return Settings.Default.UILocale;
    }
  }
}
