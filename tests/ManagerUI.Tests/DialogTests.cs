using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommandPattern;
using ManagerUI.Common;
using ManagerUI.Common.Command;
using ManagerUI.Common.DataModel;
using ManagerUI.Common.Query;
using ManagerUI.PresentationLayer;
using SimpleInjector;
using Xunit;

namespace ManagerUI.Tests
{
    public class DialogTests
    {
        public class RecordingSink : IOutputSink
        {
            public readonly List<string> Lines = new List<string>();
            public void Write(string message) { Lines.Add(message); }
            public void Write(string format, params object[] args) { Lines.Add(string.Format(format, args)); }
            public void WriteLine(string format, params object[] args) { Lines.Add(string.Format(format, args)); }
        }

        const string Features = @"{""keys"":[],""features"":[{""number"":""1"",""name"":""Designer"",""index"":""1""}]}";

        static readonly IProductModel HardwareProduct = new ProductModel
        {
            Number = 1, Name = "Designer", Max = 1,
            Timespan = new LicenceTimespan { Created = new DateTime(2026, 1, 1), Expires = new DateTime(2026, 12, 31) },
            Dongle = new DongleModel { Number = 20345, Type = DongleType.GuardantStealthII, Timespan = new LicenceTimespan(), Products = new List<IProductModel>() }
        };

        /// <summary>
        /// A dialog by its factory name, as MainWindow and the views open them.
        /// </summary>
        public static Form Open(Container container, string name, object argument)
        {
            return container.GetInstance<IQueryHandler<GetFormFactoryQuery, Func<object, Form>>>().Handle(name)(argument);
        }

        public static IEnumerable<object[]> Dialogs()
        {
            Func<IAppLocaleStringtable, object> mainView = t => t.MainViewControl.KeyInfo;
            yield return new object[] { "KeyInfoDialog", mainView, new DongleViewModel { DongleUUID = 20345, Timespan = new LicenceTimespan(), Products = new List<ProductViewModel>() } };
            // A lambda has no type of its own inside an object[] initializer, so each one is cast
            // to the delegate type, as the typed variable above does for the first row.
            yield return new object[] { "RegisterUserDialog", (Func<IAppLocaleStringtable, object>)(t => t.RegisterUserControl), new RecordingSink() };
            yield return new object[] { "CreateKeyDialog", (Func<IAppLocaleStringtable, object>)(t => t.ManageLicencesControl.CreateKeyDialogLegend), new RecordingSink() };
            yield return new object[] { "ActivateAndBurnDongle", (Func<IAppLocaleStringtable, object>)(t => t.BurnDongleDialog), new RecordingSink() };
            yield return new object[] { "UpdateDongle", (Func<IAppLocaleStringtable, object>)(t => t.UpdateDongleDialog), new RecordingSink() };
            // A null argument is given to dialogs whose factory needs none.
            yield return new object[] { "HwActivateDialog", (Func<IAppLocaleStringtable, object>)(t => t.HwActivateDialog), null };
            yield return new object[] { "HwBurnFileDialog", (Func<IAppLocaleStringtable, object>)(t => t.HwBurnFileDialog), null };
            yield return new object[] { "HwSaveFileDialog", (Func<IAppLocaleStringtable, object>)(t => t.HwSaveFileDialog), null };
            yield return new object[] { "HwSelectKeyDialog", (Func<IAppLocaleStringtable, object>)(t => t.HwSelectKeyDialog), new HwSelectKey(new GurdantClient()) };
            yield return new object[] { "SendCodewordDialog", (Func<IAppLocaleStringtable, object>)(t => t.SendCodewordDialog), null };
            yield return new object[] { "RenewSubscriptionDialog", (Func<IAppLocaleStringtable, object>)(t => t.RenewSubscriptionDialog), HardwareProduct };
            yield return new object[] { "AppInfoDialog", (Func<IAppLocaleStringtable, object>)(t => t.AppInfo), null };
        }

        [Theory]
        [MemberData(nameof(Dialogs))]
        public void EachDialogOpensWithTheCaptionsOfItsLegendInBothLanguages(string name, Func<IAppLocaleStringtable, object> legendOf, object argument)
        {
            var container = Program.Bootstrap();
            var command = container.GetInstance<ICommandProcessor>();
            using (new LicenceManagerStandIn(Features))
            using (new ContextJson(@"{""hostid"":""1-2-3-4"",""email"":""owner@example.org"",""password"":[1,2,3]}"))
            {
                try
                {
                    foreach (var locale in new[] { "RU", "EN" })
                    {
                        command.Process(new SetLocaleCommand { Locale = locale });
                        var legend = legendOf(container.GetInstance<AppLocaleContainer>()[locale]);
                        using (var form = Open(container, name, argument))
                        {
                            AssertCaptions(form, legend);
                        }
                    }
                }
                finally
                {
                    // Runs even when an assertion fails. The loop ends on EN, and the other tests
                    // read the RU legend.
                    command.Process(new SetLocaleCommand { Locale = "RU" });
                }
            }
        }

        [Fact]
        public void TheAboutDialogShowsTheVersionTheLicenceManagersStatusAndTheOwner()
        {
            var container = Program.Bootstrap();
            var legend = container.GetInstance<AppLocaleContainer>()["RU"].AppInfo;
            using (new ContextJson(@"{""email"":""owner@example.org""}"))
            using (var about = Open(container, "AppInfoDialog", null))
            {
                Assert.Equal(legend.Form, about.Text);
                Assert.Equal("owner@example.org", Ui.Field<Label>(about, "ownerText").Text);
                Assert.Equal(legend.StatusMessages[LicenceManagerStatus.HardwareSoftware], Ui.Field<Label>(about, "statusText").Text);
                Assert.Equal(typeof(Program).Assembly.GetShortVersionInfo(), Ui.Field<Label>(about, "versionText").Text);
            }
            // Once the ContextJson scope is disposed, the same dialog reports HardwareOnly. So the
            // status is read each time the dialog opens.
            using (var about = Open(container, "AppInfoDialog", null))
            {
                Assert.Equal(legend.StatusMessages[LicenceManagerStatus.HardwareOnly], Ui.Field<Label>(about, "statusText").Text);
            }
        }

        static string TypeAndAccept(Form host, string field, string text)
        {
            // On a form that was never shown, Visible is false for every control, so the Visible
            // check on activationCodeDescription would prove nothing.
            host.Show();
            host.Controls.Find(field, true)[0].Text = text;
            var accept = (Button)host.Controls.Find("acceptButton", true)[0];
            // A disabled accept button is left unclicked. The texts are gathered either way, so
            // messages shown while typing count too.
            if (accept.Enabled) accept.PerformClick();
            // Joining every text in the tree lets one Contains find a message wherever the dialog
            // puts it.
            return string.Join("|", host.Controls.Cast<Control>().SelectMany(All).Select(c => c.Text));
        }

        static IEnumerable<Control> All(Control c)
        {
            // Yields the control, then all of its descendants, depth-first.
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));
        }

        [Fact]
        public void TheAccountDialogsCatchEmptyAndMalformedFieldsWithTheirLegendsMessage()
        {
            var container = Program.Bootstrap();
            var locale = container.GetInstance<AppLocaleContainer>()["RU"];
            var sink = new RecordingSink();

            using (new ContextJson(@"{""hostid"":""1-2-3-4"",""email"":""owner@example.org"",""password"":[1,2,3]}"))
            using (var host = Open(container, "CreateKeyDialog", sink))
            {
                var legend = locale.ManageLicencesControl.CreateKeyDialogLegend;
                Assert.Contains(legend.ErrorName + ": " + legend.ProductCodeLabel, TypeAndAccept(host, "productCodeInput", "12345"));
            }
            using (var host = Open(container, "RegisterUserDialog", sink))
            {
                foreach (var box in new[] { "productCodeInput", "passwordInput", "repeatPasswordInput" })
                    host.Controls.Find(box, true)[0].Text = "6F1C2A9E4B7D4E0C9A3F5B2D8C1E7A01";
                var email = locale.RegisterUserControl.EmailBox;
                Assert.Contains(email.Label + ": " + email.Description, TypeAndAccept(host, "emailInput", "owner@"));
            }
            using (var host = Open(container, "SendCodewordDialog", sink))
            {
                var legend = locale.SendCodewordDialog;
                Assert.Contains(legend.emailLabel + " " + legend.emailDescription, TypeAndAccept(host, "emailInput", ""));
            }
            // Validation errors appear on the dialog and never reach the sink.
            Assert.Empty(sink.Lines);
        }

        [Fact]
        public void TheHardwareDialogsCatchMalformedFieldsWithTheirLegendsMessage()
        {
            var container = Program.Bootstrap();
            var locale = container.GetInstance<AppLocaleContainer>()["RU"];

            using (var host = Open(container, "ActivateAndBurnDongle", new RecordingSink()))
            {
                // Both sides are upper-cased because the dialogs may show the description in
                // capitals.
                Assert.Contains(locale.BurnDongleDialog.ProductCodeBox.Description.ToUpperInvariant(), TypeAndAccept(host, "ProductCodeInput", "12345").ToUpperInvariant());
                Assert.False(host.Controls.Find("acceptButton", true)[0].Enabled);
            }
            using (var host = Open(container, "HwSaveFileDialog", null))
            {
                Assert.Contains(locale.HwSaveFileDialog.selectKeyDescription.ToUpperInvariant(), TypeAndAccept(host, "keyNumberTextBox", "0").ToUpperInvariant());
            }
            using (var host = Open(container, "HwActivateDialog", null))
            {
                TypeAndAccept(host, "activationCodeInput", "NOT-A-CODE");
                Assert.False(host.Controls.Find("activationCodeDescription", true)[0].Visible);
                // The HwActivateDialog may sit inside the host form, so it is looked for among the
                // host and its descendants. A rejected code leaves its private field empty.
                Assert.Equal("", Ui.Field<string>(All(host).First(c => c is HwActivateDialog), "_activationCode"));
                Assert.False(host.Controls.Find("acceptButton", true)[0].Enabled);
            }
        }

        /// <summary>
        /// Every text of the legend that names a control of the dialog stands on that control (the
        /// dialogs may upper-case it or add a colon); the Form text is the window's caption.
        /// </summary>
        static void AssertCaptions(Form form, object legend)
        {
            var checkedCaptions = 0;
            // Locale is a string but no caption, so it is skipped.
            foreach (var p in legend.GetType().GetProperties().Where(p => p.PropertyType == typeof(string) && p.Name != "Locale"))
            {
                var text = (string)p.GetValue(legend, null);
                if (string.IsNullOrEmpty(text)) continue;
                // A property named Form stands for the window caption. Any other property matches
                // a control with the same name, at any depth.
                var control = p.Name == "Form" ? form : form.Controls.Find(p.Name, true).FirstOrDefault();
                // Legend texts with no control of that name, such as messages, are not checked
                // here.
                if (control == null) continue;
                // Trim and Contains allow for the colon or padding a dialog adds around the legend
                // text.
                Assert.Contains(text.Trim().ToUpperInvariant(), control.Text.ToUpperInvariant());
                checkedCaptions++;
            }
            // Without this count, a legend whose property names matched no control would pass with
            // nothing checked.
            Assert.True(checkedCaptions >= 2, "no caption of the legend found on the dialog");
        }
    }
}
