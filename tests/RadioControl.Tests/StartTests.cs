using ElmeLix.Properties;
using Xunit;

namespace RadioControl.Tests
{
    public class StartTests
    {
        [Fact]
        public void HiddenStringsReadAsEmptyOnTheFallback()
        {
            Assert.Equal("", EmbeddedStrings.ReadString(0));
            Assert.Equal("", EmbeddedStrings.ReadString(314797));
        }

        [Fact]
        public void SettingsAreKeptAfterASaveAndReload()
        {
            string before = Settings.Default.ComPort;
            Settings.Default.ComPort = "/tmp/kept-port";
            Settings.Default.Save();
            Settings.Default.ComPort = "changed";
            Settings.Default.Reload();
            Assert.Equal("/tmp/kept-port", Settings.Default.ComPort);
            Settings.Default.ComPort = before;
            Settings.Default.Save();
        }
    }
}
