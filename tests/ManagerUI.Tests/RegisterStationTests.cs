using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ManagerUI.PresentationLayer;
using Xunit;

namespace ManagerUI.Tests
{
    public class RegisterStationTests
    {
        [Fact]
        public void TheWizardRegistersTheStationAndShowsTheRefusedPlugInBuild()
        {
            using (var service = new LicensingServiceStandIn())
            using (new LicenceManagerStandIn(@"{""keys"":[],""features"":[]}"))
            using (new ContextJson(WebServiceTests.Station))
            {
                var container = service.Bootstrap();
                WebServiceTests.Register(container, "secret-1");
                Assert.StartsWith("OK|", WebServiceTests.LogIn(container, "secret-1"));
                var legend = container.GetInstance<AppLocaleContainer>()["RU"].RegisterStationWizard;
                var stations = Path.Combine(service.StateFolder, "stations.json");

                using (new MessageBoxCloser())
                using (var window = Program.CreateMainWindow(service.Bootstrap()))
                {
                    window.Show();
                    string[] results = null;
                    Color emptyAlias = Color.Empty;
                    using (new ModalAnswerer(f => f is RegisterStationDlg, f =>
                    {
                        Assert.Equal(legend.Form, f.Text);
                        var accept = (Button)f.Controls.Find("acceptButton", true)[0];
                        accept.PerformClick();
                        emptyAlias = f.Controls.Find("AliasCommentLabel", true)[0].ForeColor;
                        Assert.False(File.Exists(stations) && File.ReadAllText(stations).Contains("1-2-3-4"));

                        f.Controls.Find("aliasBox", true)[0].Text = "desk-1";
                        accept.PerformClick();
                        var done = (Button)f.Controls.Find("doneButton", true)[0];
                        Assert.True(Ui.WaitFor(() => done.Enabled));
                        results = ((ListBox)f.Controls.Find("resultBox", true)[0]).Items.Cast<object>().Select(o => o.ToString()).ToArray();
                        done.PerformClick();
                    }))
                    {
                        Ui.Field<ToolStripMenuItem>(window, "Tools_ManageStation").PerformClick();
                    }

                    Assert.Equal(Color.Red, emptyAlias);
                    Assert.Contains("desk-1", File.ReadAllText(stations));
                    Assert.Contains(legend.ResultTabLegend.StationRegistered + ": " + legend.ResultTabLegend.Done, results);
                    Assert.Contains(results, r => r.Contains("refused"));
                }

                using (new MessageBoxCloser())
                using (var window = Program.CreateMainWindow(service.Bootstrap()))
                {
                    Assert.True(Ui.Field<ToolStripMenuItem>(window, "Tools_ManageLicences").Enabled);
                    Assert.False(Ui.Field<ToolStripMenuItem>(window, "Tools_ManageStation").Enabled);
                }
            }
        }
    }
}
