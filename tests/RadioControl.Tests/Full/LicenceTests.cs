using System;
using System.IO;
using Xunit;

namespace RadioControl.Tests
{
    /// <summary>
    /// The licence check and its trial count, each test with its own store folder.
    /// </summary>
    public class LicenceTests : IDisposable
    {
        private readonly string savedInfoStorePath = EnvironmentValidator.InfoStorePath;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "LicenceTests-" + Guid.NewGuid().ToString("N"));

        public LicenceTests()
        {
            EnvironmentValidator.InfoStorePath = Path.Combine(folder, "client.info");
        }

        public void Dispose()
        {
            EnvironmentValidator.InfoStorePath = savedInfoStorePath;
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void TheProgramIsUnlicensed()
        {
            using (var form = new MainForm3())
            {
                Assert.False(form.isLicenseValid);
                Assert.Equal(ChannelFlags.Bit2, EmbeddedLicenseProvider.GetLicenseStore(typeof(MainForm3)).CurrentState);
            }
        }

        [Fact]
        public void ASavedLicenceThatDoesNotVerifyIsRefused()
        {
            new EnvironmentValidator(Convert.ToBase64String(new byte[40]), null).Persist();

            using (var form = new MainForm3())
                Assert.False(form.isLicenseValid);

            var licence = new EnvironmentValidator();
            licence.LoadSettings();
            Assert.False(licence.IsValid());
            // Only the missing licence is reported: no other check runs without one.
            Assert.Equal(ChannelFlags.Bit2, licence.CurrentState);
            Assert.NotNull(licence.GetError(ChannelFlags.Bit2));
            Assert.False(licence.Enabled);
            // Nothing of the trial was counted.
            Assert.False(File.Exists(Path.Combine(folder, "usage")));
        }

        [Fact]
        public void TheTermsOfALicenceThatDidNotVerifyCannotBeSet()
        {
            var licence = new EnvironmentValidator(Convert.ToBase64String(new byte[40]), null);

            Assert.Throws<InvalidOperationException>(() => licence.Limit = 100);
            Assert.Throws<InvalidOperationException>(() => licence.Expiration = DateTime.MaxValue);
            Assert.Throws<InvalidOperationException>(() => licence.Enabled = true);
            Assert.Throws<InvalidOperationException>(() => licence.Data = new byte[] { 1 });
            Assert.False(licence.IsLimitReached);
            Assert.Equal(0, licence.Headroom);
        }

        [Fact]
        public void TheSetupWindowRefusesTheRemoteConnectionWhileUnlicensed()
        {
            ElmeLix.Properties.Settings.Default.FirstRun = false;
            ElmeLix.Properties.Settings.Default.SpeechEnable = false;
            using (var main = new MainForm3())
            using (var watcher = new ModalWatcher())
            {
                var setup = new MainForm7();
                setup.Show(main);
                var address = (System.Windows.Forms.TextBox)typeof(MainForm7).GetField("ipAddressTextBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(setup);
                address.Text = "not an address";
                setup.DetectButton.PerformClick();

                // Refused at the licence check, before the address is even looked at.
                Assert.Single(watcher.Messages);
                Assert.Equal("not an address", address.Text);
                Assert.False(main.IsRemoteConnected);
            }
        }

        [Fact]
        public void EachStartCountsALaunchAndADayOnlyOnceADayAndTheCountIsKept()
        {
            var counter = new UsageTracker(new EnvironmentValidator());
            counter.Update();
            counter.Update();

            var reread = new UsageTracker(new EnvironmentValidator());
            Assert.Equal(2, reread.LaunchCount);
            Assert.Equal(1, reread.DayCount);
            Assert.Equal(1, reread.DaysSinceFirstUse);
            Assert.False(reread.LimitReached);

            reread.LaunchCount = 32767;
            Assert.True(new UsageTracker(new EnvironmentValidator()).LimitReached);
        }

        [Fact]
        public void TheOneInstanceSemaphoreAdmitsOnlyItsCount()
        {
            string name = "LicenceTests-" + Guid.NewGuid().ToString("N");
            using (var first = new NamedSemaphore(1, 1, name))
            using (var second = new NamedSemaphore(1, 1, name))
            {
                Assert.True(first.WaitOne(0, true));
                Assert.False(second.WaitOne(0, true));
                Assert.Equal(0, first.Release());
                Assert.True(second.WaitOne(0, true));
            }
        }
    }
}
