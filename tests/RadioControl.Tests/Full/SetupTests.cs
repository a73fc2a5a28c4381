using System.Linq;
using System.Windows.Forms;
using ElmeLix.Properties;
using Xunit;

namespace RadioControl.Tests
{
    public class SetupTests
    {
        private static MainForm7 OpenSetup(MainForm3 main, string port)
        {
            Settings.Default.FirstRun = false;
            Settings.Default.SpeechEnable = false;
            Settings.Default.ComPort = port;
            Settings.Default.AUXComPort = port;
            Settings.Default.AUXBaudRate = "38400";
            var setup = new MainForm7();
            setup.Show(main);
            setup.BaudRateComboBox.SelectedItem = "38400";
            return setup;
        }

        [Fact]
        public void SetupConnectsToTheRadioThenOpensAnAuxPort()
        {
            using (var radio = new StandInRadio("0570"))
            using (var main = new MainForm3())
            using (var watcher = new ModalWatcher())
            {
                MainForm7 setup = OpenSetup(main, radio.PortName);
                setup.ConnectButton.PerformClick();
                Assert.True(main.IsPortOpen);
                Assert.Equal("Serial", setup.ConnectButton.Text);
                Assert.Equal("Serial", Settings.Default.ConnectionType);

                setup.Aux1Button.PerformClick();
                Assert.True(main.IsAuxPortConnected);
                Assert.Equal("Serial", setup.Aux1Button.Text);
                Assert.Empty(watcher.Messages);
            }
        }

        [Fact]
        public void AUdpPortAbove32767IsSaved()
        {
            using (var radio = new StandInRadio("0570"))
            using (var main = new MainForm3())
            using (var watcher = new ModalWatcher())
            {
                MainForm7 setup = OpenSetup(main, radio.PortName);
                setup.ConnectButton.PerformClick();
                Reflected.Field<TextBox>(setup, "udpPortTextBox").Text = "40000";
                // On the options page: clicked as the button raises it.
                Reflected.Raise(Reflected.Field<Button>(setup, "saveButton"), "OnClick", System.EventArgs.Empty);

                Assert.Equal(40000, Settings.Default.UDP_Port);
                Assert.Empty(watcher.Messages);
            }
        }

        [Fact]
        public void APortWhereNothingAnswersIsReportedNotFoundAfterThreeTries()
        {
            using (var radio = new StandInRadio("0570", mute: true))
            using (var main = new MainForm3())
            using (var watcher = new ModalWatcher())
            {
                MainForm7 setup = OpenSetup(main, radio.PortName);
                setup.ConnectButton.PerformClick();
                Assert.False(main.IsPortOpen);
                Assert.Equal("Not Found", setup.ConnectButton.Text);
                Assert.Equal(new[] { "ID;", "ID;", "ID;" }, radio.Received());
                Assert.Contains(watcher.Messages, m => m.Contains("Serial connection not found on the configured port"));
            }
        }

        [Fact]
        public void TheSetupWindowsAboutButtonOpensTheAboutWindow()
        {
            using (var main = new MainForm3())
            {
                MainForm7 setup = OpenSetup(main, "");
                // On its page behind the first: clicked as the button raises it.
                Reflected.Raise(Reflected.Field<Button>(setup, "aboutButton"), "OnClick", System.EventArgs.Empty);
                Application.OpenForms.OfType<AboutForm2>().Single().Close();
            }
        }
    }
}
