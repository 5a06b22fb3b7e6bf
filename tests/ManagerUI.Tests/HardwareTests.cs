using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ManagerUI.Common.DataModel;
using ManagerUI.PresentationLayer;
using SharpCompress.Compressors.LZMA;
using Xunit;

namespace ManagerUI.Tests
{
    /// <summary>
    /// Each test gets its own pair of temporary folders and two key images of different sizes, so
    /// tests never share key memory or licence files.
    /// </summary>
    public class HardwareTests : IDisposable
    {
        readonly string _dongles = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly string _files = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public HardwareTests()
        {
            Directory.CreateDirectory(_dongles);
            Directory.CreateDirectory(_files);
            // Key 42 holds 4 * 1024 * 1024 = 4194304 bytes, which is ample for a 5000-byte
            // licence. Key 7 holds only 4096 bytes, and random content barely compresses, so 10000
            // bytes cannot fit.
            File.WriteAllBytes(Path.Combine(_dongles, "42.dongle"), new byte[4 * 1024 * 1024]);
            File.WriteAllBytes(Path.Combine(_dongles, "7.dongle"), new byte[4096]);
            // This variable is process-wide, so Dispose clears it before the folders go.
            Environment.SetEnvironmentVariable("GUARDANT_DONGLES", _dongles);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("GUARDANT_DONGLES", null);
            Directory.Delete(_dongles, true);
            Directory.Delete(_files, true);
        }

        static string Footer(Form host)
        {
            return host.Controls.Find("FooterText", true)[0].Text;
        }

        static void Accept(Form host)
        {
            var accept = (Button)host.Controls.Find("acceptButton", true)[0];
            Assert.True(accept.Enabled);
            accept.PerformClick();
        }

        /// <summary>
        /// The generator is seeded by the length, so a given length always produces the same
        /// content. The file is named "&lt;key&gt;.v3.bin" in the licence folder.
        /// </summary>
        byte[] Licence(uint key, int length)
        {
            var content = new byte[length];
            new Random(length).NextBytes(content);
            File.WriteAllBytes(Path.Combine(_files, key + ".v3.bin"), content);
            return content;
        }

        /// <summary>
        /// What the key holds: a length, "LF4", then the LZMA data (properties, size, stream).
        /// </summary>
        byte[] ReadBack(uint key)
        {
            var memory = File.ReadAllBytes(Path.Combine(_dongles, key + ".dongle"));
            Assert.Equal("LF4", System.Text.Encoding.ASCII.GetString(memory, 2, 3));
            // The stored count covers everything after its own two bytes. Removing the 3 bytes of
            // "LF4" leaves properties, size and stream.
            var length = BitConverter.ToUInt16(memory, 0) - 3;
            var size = BitConverter.ToInt64(memory, 10);
            // The 5 property bytes start at offset 5. The stream starts at 18 = 2 + 3 + 5 + 8 and
            // is length - 13 bytes long. For example, a stored count of 1016 gives length 1013 and
            // a 1000-byte stream.
            using (var lzma = new LzmaStream(memory.Skip(5).Take(5).ToArray(), new MemoryStream(memory, 18, length - 13), length - 13, size))
            using (var output = new MemoryStream())
            {
                lzma.CopyTo(output);
                return output.ToArray();
            }
        }

        [Fact]
        public void AKeySelectedAmongTheDonglesGetsTheLicenceFileBurnt()
        {
            var container = Program.Bootstrap();
            var legend = container.GetInstance<AppLocaleContainer>()["RU"].HwBurnFileDialog;
            var content = Licence(42, 5000);
            using (var host = DialogTests.Open(container, "HwBurnFileDialog", null))
            {
                host.Show();
                object[] keys = null;
                // Clicking selectKeyButton opens the key picker modally. It is recognised by its
                // keyListBox, and it is answered from inside the modal loop.
                using (new ModalAnswerer(f => f.Controls.Find("keyListBox", true).Length > 0, f =>
                {
                    var list = (ListBox)f.Controls.Find("keyListBox", true)[0];
                    keys = list.Items.Cast<object>().ToArray();
                    // The list holds uint values. A boxed int 42 does not equal a boxed 42u, so it
                    // would select nothing.
                    list.SelectedItem = 42u;
                    Accept(f);
                }))
                {
                    ((Button)host.Controls.Find("selectKeyButton", true)[0]).PerformClick();
                }
                // The keys are listed in numeric order, so 7 comes before 42.
                Assert.Equal(new object[] { 7u, 42u }, keys);
                Assert.Equal("42", host.Controls.Find("keyNumberTextBox", true)[0].Text);

                host.Controls.Find("selectFolderInput", true)[0].Text = _files;
                Accept(host);
                // Case is ignored on both sides of the comparison.
                Assert.Equal(legend.doneMessage.ToUpperInvariant(), Footer(host).ToUpperInvariant());
            }
            // The key image must decompress to exactly the licence bytes.
            Assert.Equal(content, ReadBack(42));
        }

        [Fact]
        public void ALicenceFileTooLargeForTheKeyIsRefused()
        {
            Licence(7, 10000);
            using (var host = DialogTests.Open(Program.Bootstrap(), "HwBurnFileDialog", null))
            {
                host.Show();
                // Typing the number skips the picker.
                host.Controls.Find("keyNumberTextBox", true)[0].Text = "7";
                host.Controls.Find("selectFolderInput", true)[0].Text = _files;
                Accept(host);
                Assert.Equal("Данные не помещаются в память ключа".ToUpperInvariant(), Footer(host).ToUpperInvariant());
            }
        }

        [Fact]
        public void ActivatingSavingUpdatingAndRenewingShowTheServicesRefusal()
        {
            using (var service = new LicensingServiceStandIn())
            using (new LicenceManagerStandIn(@"{""keys"":[],""features"":[{""number"":""1"",""name"":""Designer"",""index"":""1""}]}"))
            using (new ContextJson(WebServiceTests.Station))
            {
                var container = service.Bootstrap();
                const string code = "6F1C2A9E4B7D4E0C9A3F5B2D8C1E7A01";

                using (var host = DialogTests.Open(container, "HwActivateDialog", null))
                {
                    host.Show();
                    var box = (TextBox)host.Controls.Find("activationCodeInput", true)[0];
                    host.Controls.Find("keyNumberTextBox", true)[0].Text = "42";
                    box.Text = code;
                    // The code field is read-only before sending. Setting Text from code still
                    // works.
                    Assert.True(box.ReadOnly);
                    host.Controls.Find("selectFolderInput", true)[0].Text = _files;
                    Accept(host);
                    Assert.Contains("ACTIVATEDONGLELICENCE REFUSED", Footer(host).ToUpperInvariant());
                    // The refused code can be corrected and sent again.
                    Assert.False(box.ReadOnly);
                    // The button has not switched to its Done caption, so a second Accept sends
                    // again.
                    Assert.NotEqual(container.GetInstance<AppLocaleContainer>()["RU"].HwActivateDialog.Done, host.Controls.Find("acceptButton", true)[0].Text);
                    Accept(host);
                }
                using (var host = DialogTests.Open(container, "HwSaveFileDialog", null))
                {
                    host.Show();
                    host.Controls.Find("keyNumberTextBox", true)[0].Text = "42";
                    host.Controls.Find("selectFolderInput", true)[0].Text = _files;
                    Accept(host);
                    Assert.Contains("DOWNLOADDONGLEFILE REFUSED", Footer(host).ToUpperInvariant());
                }
                using (var host = DialogTests.Open(container, "UpdateDongle", new DialogTests.RecordingSink()))
                {
                    host.Show();
                    ((ComboBox)host.Controls.Find("DongleBoxInput", true)[0]).SelectedItem = 42u;
                    Accept(host);
                    Assert.Contains("DOWNLOADDONGLEFILE REFUSED", Footer(host).ToUpperInvariant());
                }
                // Renewal takes the product together with its key 42 as the dialog argument.
                var product = new ProductModel
                {
                    Number = 1, Name = "Designer", Max = 1,
                    Timespan = new LicenceTimespan { Created = new DateTime(2026, 1, 1), Expires = new DateTime(2026, 12, 31) },
                    Dongle = new DongleModel { Number = 42, Type = Common.DongleType.GuardantStealthII, Timespan = new LicenceTimespan(), Products = new System.Collections.Generic.List<Common.IProductModel>() }
                };
                using (var host = DialogTests.Open(container, "RenewSubscriptionDialog", product))
                {
                    host.Show();
                    host.Controls.Find("activationCodeInput", true)[0].Text = code;
                    Accept(host);
                    Assert.Contains("REFUSED", Footer(host).ToUpperInvariant());
                }
            }
        }
    }
}
