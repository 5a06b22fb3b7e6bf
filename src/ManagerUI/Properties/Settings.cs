using System.Configuration;

namespace ManagerUI.Properties {
    internal sealed partial class Settings {
        public Settings() {
            // Mono saves a user setting that still holds its default as empty; assigning each
            // value again makes it save the value itself.
            SettingsSaving += (sender, e) => {
                foreach (SettingsPropertyValue value in PropertyValues) {
                    value.PropertyValue = value.PropertyValue;
                }
            };
        }
    }
}
