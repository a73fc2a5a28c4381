using System;
using System.Configuration;
using System.Linq;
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
        public void EverySettingIsKeptAfterASaveAndReload()
        {
            string before = Settings.Default.ComPort;
            Settings.Default.ComPort = "/tmp/kept-port";
            var values = Settings.Default.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => Convert.ToString(Settings.Default[p.Name]));
            Settings.Default.Save();
            Settings.Default.ComPort = "changed";
            Settings.Default.Reload();
            foreach (var value in values)
                Assert.Equal(value.Value, Convert.ToString(Settings.Default[value.Key]));
            Settings.Default.ComPort = before;
            Settings.Default.Save();
        }
    }
}
