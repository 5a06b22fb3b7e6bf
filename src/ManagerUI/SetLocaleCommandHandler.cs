/*
 * Saves the requested UI locale to the application's user settings and always reports success by
 * returning true.
 */
using ManagerUI.Common.Command;
using CommandPattern;
using ManagerUI.Properties;

namespace ManagerUI {
  internal class SetLocaleCommandHandler : ICommandHandler<SetLocaleCommand> {
    public bool Handle(SetLocaleCommand command) {
      Settings.Default["UILocale"] = command.Locale;
      Settings.Default.Save();

      return true;
    }
  }
}
