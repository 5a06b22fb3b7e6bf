using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ManagerUI.PresentationLayer;
using Xunit;

namespace ManagerUI.Tests
{
    public class MainWindowTests
    {
        const string Key10012 = @"{""number"":""10012"",""type"":""LFX"",""created"":""2026-01-15"",""updated"":""2026-11-01"",""expires"":""2027-01-15"",""until"":""2027-01-15"",""status_code"":""0"",""status_message"":"""",
  ""features"":[{""number"":""1"",""activated"":""2026-01-15"",""updated"":""2026-11-01"",""expires"":""2027-01-15"",""max"":""5"",""used"":""1"",
    ""connections"":[{""id"":""1"",""user"":""operator"",""host"":""desk-1"",""ip"":""127.0.0.1""}]}]}";
        const string Key20345 = @"{""number"":""20345"",""type"":""LF3"",""created"":""2025-06-01"",""updated"":""2026-06-01"",""expires"":""2099-12-31"",""until"":""2099-12-31"",""status_code"":""0"",""status_message"":"""",
  ""features"":[{""number"":""1"",""activated"":""2025-06-01"",""updated"":""2026-06-01"",""expires"":""2099-12-31"",""max"":""10"",""used"":""3"",""connections"":[]}]}";

        /// <summary>
        /// Wraps key objects in a manager state that has the single feature "Designer", number 1.
        /// </summary>
        static string State(params string[] keys)
        {
            return @"{""keys"":[" + string.Join(",", keys) + @"],""features"":[{""number"":""1"",""name"":""Designer"",""index"":""1""}]}";
        }

        [Fact]
        public void StartUpReportsTheServicesItCannotReach()
        {
            using (var boxes = new MessageBoxCloser())
            using (var window = Program.CreateMainWindow(Program.Bootstrap()))
            {
                var console = ConsoleText(window);
                Assert.Contains("Unable to determine station fingerprint", console);
                Assert.Equal(2, console.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length);
                Assert.Equal(2, boxes.Texts.Count);
                Assert.True(Ui.Field<ToolStripMenuItem>(window, "Tools_ManageStation").Enabled);
                Assert.False(Ui.Field<ToolStripMenuItem>(window, "Tools_ManageLicences").Enabled);
            }
        }

        [Fact]
        public void RefreshListsTheKeysOfTheLicenceManager()
        {
            var container = Program.Bootstrap();
            using (var manager = new LicenceManagerStandIn(State(Key10012, Key20345)))
            using (new ContextJson(@"{""hostid"":""1-2-3-4""}"))
            using (new MessageBoxCloser())
            using (var window = Program.CreateMainWindow(container))
            {
                window.Show();
                var view = Ui.Field<TreeListView>(Ui.Field<Panel>(window, "view_panel").Controls[0], "dongleView");

                // Key 10012 expires 2027-01-15 and is shown valid until the day before. Key 20345
                // is shown as "lifetime".
                Assert.Equal(new[]
                {
                    "10012|" + new DateTime(2027, 1, 14).ToShortDateString() + "|software",
                    "Designer|",
                    "operator | desk-1 | 127.0.0.1",
                    "20345|lifetime|hardware",
                    "Designer|"
                }, Rows(view));
                // Item 1 is the product row of key 10012.
                Assert.Equal("по " + new DateTime(2027, 1, 14).ToShortDateString(), view.Items[1].SubItems[2].Text);
                // The figures are used/max from "used":"1" and "max":"5".
                Assert.Equal("1/5", view.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Last(s => s.Text.Contains("/")).Text);

                // The key list given back to the application state stays whole.
                var state = container.GetInstance<Common.ApplicationState>();
                // Assigning the list to itself must not drop any key.
                state.Dongles = state.Dongles;
                Assert.Equal(2, state.Dongles.Count);

                // A second click before the first refresh has ended is no error.
                File.WriteAllText(manager.StateFile, State(Key10012));
                Ui.Field<Button>(window, "RefreshButton").PerformClick();
                Ui.Field<Button>(window, "RefreshButton").PerformClick();

                // The rows change only after the refresh completes, so the test polls.
                Assert.True(Ui.WaitFor(() => view.Items.Count == 3));
                Assert.Equal(new[] { "10012|" + new DateTime(2027, 1, 14).ToShortDateString() + "|software", "Designer|", "operator | desk-1 | 127.0.0.1" }, Rows(view));
            }
        }

        [Fact]
        public void TheConsoleShowsAndHidesWithTheLegendsCaption()
        {
            var legend = AppLocaleStringtable_RU.Create().MainForm;
            using (new LicenceManagerStandIn(State(Key10012, Key20345)))
            using (new MessageBoxCloser())
            using (var window = Program.CreateMainWindow(Program.Bootstrap()))
            {
                window.Show();
                var button = Ui.Field<Button>(window, "hideConsoleButton");
                var panel = Ui.Field<Panel>(window, "console_panel");

                // The console starts hidden, so the first click shows it.
                button.PerformClick();
                Assert.True(panel.Visible);
                Assert.Equal(legend.ConsoleButtonHide, button.Text);
                Assert.Contains("key 10012 type LFX features 1", ConsoleText(window));

                button.PerformClick();
                Assert.False(panel.Visible);
                Assert.Equal(legend.ConsoleButtonShow, button.Text);
            }
        }

        static string ConsoleText(Form window)
        {
            return Ui.Field<TextBox>(Ui.Field<Panel>(window, "console_panel").Controls[0], "outputBox").Text;
        }

        /// <summary>
        /// Each row as "first cell|valid until|image key", products as "name|", connections by their text.
        /// </summary>
        static string[] Rows(ListView view)
        {
            return Enumerable.Range(0, view.Items.Count).Select(i => view.Items[i]).Select(item =>
                item.Text.Length == 0 ? item.SubItems.Cast<ListViewItem.ListViewSubItem>().Last(s => s.Text.Length > 0).Text
                : item.SubItems[1].Text.Length == 0 ? item.Text + "|"
                : item.Text + "|" + item.SubItems[1].Text + "|" + item.ImageKey).ToArray();
        }
    }
}
