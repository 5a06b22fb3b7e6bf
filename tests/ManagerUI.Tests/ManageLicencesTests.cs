using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using CommandPattern;
using CommandPattern.Commands;
using ManagerUI.Common.Query;
using ManagerUI.PresentationLayer;
using SimpleInjector;
using Xunit;

namespace ManagerUI.Tests
{
    public class ManageLicencesTests
    {
        /// <summary>
        /// These two codes differ in a single character. KeyCode creates key 30001, and LicenceCode
        /// adds the "Report server" licence to it.
        /// </summary>
        const string KeyCode = "6F1C2A9E4B7D4E0C9A3F5B2D8C1E7A01";
        const string LicenceCode = "6F1C2A9E4B7D4E0C9A3F5B2D8C1E7B01";

        /// <summary>
        /// The window as MainWindow opens it: the frame in a HostForm, once its list is loaded.
        /// </summary>
        static ManageLicencesFrame Open(Container container)
        {
            var legend = container.GetInstance<AppLocaleContainer>()["RU"].ManageLicencesControl;
            var query = container.GetInstance<IQueryProcessor>();
            var frame = new ManageLicencesFrame(legend, query.Process(new GetOwnerCredentialsQuery()), query, container.GetInstance<ICommandProcessor>(), new DialogTests.RecordingSink());
            new HostForm(frame, legend) { Width = frame.Width }.Show();
            // The frame stays disabled while its list loads.
            Assert.True(Ui.WaitFor(() => frame.Enabled));
            return frame;
        }

        static string[] Rows(ManageLicencesFrame frame)
        {
            var view = Ui.Field<ListView>(frame, "dongleView");
            return Enumerable.Range(0, view.Items.Count)
                .Select(i => string.Join("|", view.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        static void Click(ManageLicencesFrame frame, string button)
        {
            Ui.Field<Button>(frame, button).PerformClick();
            // The frame is disabled while a command runs. Waiting for it to re-enable means the
            // command and the reload have finished.
            Assert.True(Ui.WaitFor(() => frame.Enabled));
        }

        static Container LoggedIn(LicensingServiceStandIn service)
        {
            var container = service.Bootstrap();
            WebServiceTests.Register(container, "secret-1");
            // The login reply starts with "OK|" only when the secret registered just before is
            // accepted.
            Assert.StartsWith("OK|", WebServiceTests.LogIn(container, "secret-1"));
            return container;
        }

        [Fact]
        public void ANewKeyAndALicenceAddedToItAreListedWithTheirProducts()
        {
            using (var service = new LicensingServiceStandIn())
            using (new LicenceManagerStandIn(@"{""keys"":[],""features"":[]}"))
            using (new ContextJson(WebServiceTests.Station))
            {
                var container = LoggedIn(service);
                var legend = container.GetInstance<AppLocaleContainer>()["RU"].ManageLicencesControl.AddLicenceDialogLegend;
                var frame = Open(container);
                Assert.Empty(Rows(frame));

                using (new ModalAnswerer(f => f is DialogHost, f =>
                {
                    WebServiceTests.Accept(f, "productCodeInput", KeyCode);
                    ((Button)WebServiceTests.Find(f, "acceptButton")).PerformClick();
                }))
                {
                    // The dialog is answered inside the modal loop that the button click starts.
                    Click(frame, "addDongleButton");
                }
                Assert.True(Ui.WaitFor(() => Rows(frame).Any(r => r.StartsWith("30001"))));
                Assert.Contains(Rows(frame), r => r.Contains("Designer"));

                var messages = new List<string>();
                using (new ModalAnswerer(f => f is AddLicenceDialog, f =>
                {
                    // Two wrong codes come first, then the accepted one. The message is read after
                    // each attempt.
                    foreach (var code in new[] { "12345", "00000000000000000000000000000000", LicenceCode })
                    {
                        WebServiceTests.Accept(f, "productCodeBox", code);
                        messages.Add(WebServiceTests.Find(f, "messageLabel").Text);
                    }
                }))
                {
                    var view = Ui.Field<ObjectListView>(frame, "dongleView");
                    view.SelectedObject = view.Objects.Cast<object>().First();
                    Click(frame, "addLicenceButton");
                }
                // The first wrong code names the product code field. The second must give a
                // different error. The third message is not checked, since its effect shows in the
                // list.
                Assert.Equal(legend.ErrorName + ": " + legend.ProductCodeLabel, messages[0]);
                Assert.StartsWith(legend.ErrorName + ": ", messages[1]);
                Assert.NotEqual(messages[0], messages[1]);
                Assert.True(Ui.WaitFor(() => Rows(frame).Any(r => r.Contains("Report server"))));
            }
        }

        [Fact]
        public void TheRefreshButtonIsInsideTheWindowAndReloadsTheList()
        {
            using (var service = new LicensingServiceStandIn())
            using (new LicenceManagerStandIn(@"{""keys"":[],""features"":[]}"))
            using (new ContextJson(WebServiceTests.Station))
            {
                var container = LoggedIn(service);
                var frame = Open(container);
                var button = Ui.Field<Button>(frame, "refreshButton");
                // The button's screen rectangle must fall inside both the frame's parent and the
                // form, so it is not clipped off.
                var onScreen = button.RectangleToScreen(button.ClientRectangle);
                foreach (var area in new Control[] { frame.Parent, frame.FindForm() })
                    Assert.True(area.ClientRectangle.Contains(area.RectangleToClient(onScreen)), area.RectangleToClient(onScreen) + " outside " + area.ClientRectangle);

                Assert.Empty(Rows(frame));
                // The licence is created outside the frame, so only the refresh can make it
                // appear.
                Assert.True(container.GetInstance<ICommandProcessor>().Process(new CreateLicenceCommand { ProductCode = KeyCode }));
                Click(frame, "refreshButton");
                Assert.True(Ui.WaitFor(() => Rows(frame).Any(r => r.StartsWith("30001"))));
            }
        }

        [Fact]
        public void ARefusedBindOrUnbindIsShownAndTheFrameStaysUsable()
        {
            using (var service = new LicensingServiceStandIn())
            using (new LicenceManagerStandIn(@"{""keys"":[],""features"":[]}"))
            using (new ContextJson(WebServiceTests.Station))
            using (new MessageBoxCloser())
            {
                var container = LoggedIn(service);
                Assert.True(container.GetInstance<ICommandProcessor>().Process(new CreateLicenceCommand { ProductCode = KeyCode }));
                var licences = Path.Combine(service.StateFolder, "licences.json");
                // Binds the new licence to a station other than this one, whether the field holds
                // null or "" and whatever spacing follows the colon.
                File.WriteAllText(licences, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(licences), "\"stationFprint\": *(null|\"\")", "\"stationFprint\": \"9-9-9-9\""));
                var frame = Open(container);
                // Refusals go to the sink that Open handed to the frame.
                var sink = Ui.Field<DialogTests.RecordingSink>(frame, "_defaultOutput");
                var view = Ui.Field<ObjectListView>(frame, "dongleView");

                view.SelectedObject = view.Objects.Cast<object>().First();
                Click(frame, "bindButton");
                Assert.Contains(sink.Lines, l => l.Contains("refused"));

                // A random codeword must be rejected. Null then stands for the service's real
                // codeword, which unbinds.
                foreach (var codeword in new[] { Guid.NewGuid().ToString(), null })
                {
                    using (new ModalAnswerer(f => f is DialogHost, f =>
                    {
                        WebServiceTests.Accept(f, "codeInput", codeword ?? service.Codeword(WebServiceTests.Email));
                        ((Button)WebServiceTests.Find(f, "acceptButton")).PerformClick();
                    }))
                    {
                        view.SelectedObject = view.Objects.Cast<object>().First();
                        Click(frame, "unbindButton");
                    }
                }
                Assert.Contains(sink.Lines, l => l.Contains("Codeword not accepted"));
                // After unbinding, the licence shows 0 of 1 in use, and the foreign fingerprint is
                // gone from the file.
                Assert.True(Ui.WaitFor(() => Rows(frame).Any(r => r.StartsWith("30001") && r.EndsWith("0/1"))));
                Assert.DoesNotContain("9-9-9-9", File.ReadAllText(licences));
            }
        }
    
        const string SoftwareKey = @"{""keys"":[{""number"":""30001"",""type"":""LFX"",""created"":""2026-01-15"",""updated"":""2026-11-01"",""expires"":""2027-01-15"",""until"":""2027-01-15"",""status_code"":""0"",""status_message"":"""",
  ""features"":[{""number"":""1"",""activated"":""2026-01-15"",""updated"":""2026-11-01"",""expires"":""2027-01-15"",""max"":""1"",""used"":""0"",""connections"":[]}]}],
  ""features"":[{""number"":""1"",""name"":""Designer"",""index"":""1""}]}";

        [Fact]
        public void ExtendingTheLeaseOfASoftwareKeyShowsTheServicesRefusal()
        {
            // The licence file goes into the manager's program folder. It is deleted in finally so
            // that it does not remain for other tests when an assertion fails.
            var keys = Path.Combine(LicenceManagerStandIn.ProgramFolder, "keys");
            using (var service = new LicensingServiceStandIn())
            using (new LicenceManagerStandIn(SoftwareKey))
            using (new ContextJson(WebServiceTests.Station))
            {
                var container = LoggedIn(service);
                Assert.True(container.GetInstance<ICommandProcessor>().Process(new CreateLicenceCommand { ProductCode = KeyCode }));
                Directory.CreateDirectory(keys);
                File.WriteAllText(Path.Combine(keys, "30001.v3.lsn"), "licence");
                try
                {
                    using (var boxes = new MessageBoxCloser())
                    using (var window = Program.CreateMainWindow(service.Bootstrap()))
                    {
                        window.Show();
                        var view = Ui.Field<ObjectListView>(Ui.Field<Panel>(window, "view_panel").Controls[0], "dongleView");
                        view.SelectedObject = view.Objects.Cast<object>().First();
                        Ui.Field<ToolStripMenuItem>(Ui.Field<Panel>(window, "view_panel").Controls[0], "Menu_Extend").PerformClick();

                        // Extending runs in the background, so the test waits for its message box.
                        Assert.True(Ui.WaitFor(() => boxes.Texts.Any(t => t.Contains("Unable to extend licence: 30001"))));
                        Assert.Contains(boxes.Texts, t => t.Contains("refused"));
                    }
                }
                finally
                {
                    Directory.Delete(keys, true);
                }
            }
        }

        [Fact]
        public void TheMainViewIsRefreshedWhenTheManageLicencesWindowCloses()
        {
            using (var service = new LicensingServiceStandIn())
            using (var manager = new LicenceManagerStandIn(@"{""keys"":[],""features"":[]}"))
            using (new ContextJson(WebServiceTests.Station))
            {
                var container = LoggedIn(service);
                // A registered workstation enables the Manage Licences item.
                Assert.True(container.GetInstance<ICommandProcessor>().Process(new RegisterWorkstationCommand
                {
                    Station = new DataImpl.Workstation { Fingerprint = "1-2-3-4", Alias = "desk-1" }
                }));

                using (new MessageBoxCloser())
                using (var window = Program.CreateMainWindow(service.Bootstrap()))
                {
                    window.Show();
                    var manage = Ui.Field<ToolStripMenuItem>(window, "Tools_ManageLicences");
                    Assert.True(manage.Enabled);
                    var view = Ui.Field<ObjectListView>(Ui.Field<Panel>(window, "view_panel").Controls[0], "dongleView");
                    Assert.Empty(view.Objects.Cast<object>());

                    // The key is written while the window is open. It can only reach the main view
                    // through the refresh that runs on closing.
                    using (new ModalAnswerer(f => f is HostForm, f =>
                    {
                        File.WriteAllText(manager.StateFile, SoftwareKey);
                        f.Close();
                    }))
                    {
                        manage.PerformClick();
                    }
                    Assert.True(Ui.WaitFor(() => view.Objects.Cast<object>().Count() == 1));
                }
            }
        }
    }
}
