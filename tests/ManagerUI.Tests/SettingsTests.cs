using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommandPattern;
using ManagerUI.Common.Command;
using ManagerUI.PresentationLayer;
using ManagerUI.PresentationLayer.Options;
using Xunit;

namespace ManagerUI.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void TheSettingsDialogSwitchesTheLanguageAndEveryCaptionFollows()
        {
            var container = Program.Bootstrap();
            var en = container.GetInstance<AppLocaleContainer>()["EN"].MainForm;
            var settingsJson = System.IO.Path.Combine(LicenceManagerStandIn.ProgramFolder, "settings.json");
            try
            {
                System.IO.File.WriteAllText(settingsJson, "{\"mgrurl\":\"http://127.0.0.1:5999\"}");
                using (new MessageBoxCloser())
                using (var window = Program.CreateMainWindow(container))
                {
                    window.Show();
                    using (new ModalAnswerer(f => f is MenuDialog, f =>
                    {
                        var locales = (ComboBox)f.Controls.Find("localeBox", true)[0];
                        locales.SelectedItem = locales.Items.Cast<AppLocale>().Single(l => l.Code == "EN");
                        ((Button)f.Controls.Find("acceptButton", true)[0]).PerformClick();
                    }))
                    {
                        Ui.Field<ToolStripMenuItem>(window, "Tools_Settings").PerformClick();
                    }

                    Assert.Equal(en.Tools_Settings, Ui.Field<ToolStripMenuItem>(window, "Tools_Settings").Text);
                    Assert.Equal(en.RefreshButton, Ui.Field<Button>(window, "RefreshButton").Text);
                    Assert.Equal(en.ConsoleButtonShow, Ui.Field<Button>(window, "hideConsoleButton").Text);
                    Assert.Equal(container.GetInstance<AppLocaleContainer>()["EN"].MainViewControl.DongleProductColumn,
                        Ui.Field<ColumnHeader>(Ui.Field<Panel>(window, "view_panel").Controls[0], "DongleProductColumn").Text);
                }
                // The dialog saves the port it shows; the licence manager's host stays.
                Assert.Equal("http://127.0.0.1:5999", new Common.SettingsFile().load().mgrurl);
            }
            finally
            {
                container.GetInstance<ICommandProcessor>().Process(new SetLocaleCommand { Locale = "RU" });
                System.IO.File.Delete(settingsJson);
            }
        }

        /// <summary>
        /// In a domain where ManagerUI.exe is the entry assembly and its config the configuration
        /// file, as when the program runs: what the program saves is read back from disk.
        /// </summary>
        [Fact]
        public void TheLanguageAndTheLicenceManagersPathAreReadBackFromDisk()
        {
            var folder = LicenceManagerStandIn.ProgramFolder;
            var domain = AppDomain.CreateDomain("ManagerUI", null, new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = Path.Combine(folder, "ManagerUI.exe.config") });
            try
            {
                domain.ExecuteAssembly(Path.Combine(folder, "ManagerUI.exe"), new[] { "/none" });
                domain.DoCallBack(SaveAndReadBack);
                Assert.Equal("RU|/opt/manager/LicenceManager.exe EN|/opt/manager/LicenceManager.exe", domain.GetData("read"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static void SaveAndReadBack()
        {
            var commands = Program.Bootstrap().GetInstance<ICommandProcessor>();
            var settings = (ApplicationSettingsBase)typeof(Program).Assembly.GetType("ManagerUI.Properties.Settings").GetProperty("Default").GetValue(null);
            ServiceExecutable.Instance.Path = "/opt/manager/LicenceManager.exe";
            settings.Reload();
            var read = settings["UILocale"] + "|" + settings["LicenceManagerPath"];
            commands.Process(new SetLocaleCommand { Locale = "EN" });
            settings.Reload();
            AppDomain.CurrentDomain.SetData("read", read + " " + settings["UILocale"] + "|" + settings["LicenceManagerPath"]);
            commands.Process(new SetLocaleCommand { Locale = "RU" });
            ServiceExecutable.Instance.Path = "";
        }
    }
}
