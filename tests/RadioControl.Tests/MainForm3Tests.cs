using ElmeLix.Properties;
using Xunit;

namespace RadioControl.Tests
{
    public class MainForm3Tests
    {
        [Fact]
        public void OpensTheRadioPortAndKeepsWhatACommandSets()
        {
            using (var radio = new StandInRadio("0570"))
            using (var form = new MainForm3())
            {
                Settings.Default.ComPort = radio.PortName;
                Settings.Default.BaudRate = "38400";

                Assert.True(form.TryOpenMainPort());
                Assert.True(form.IsPortOpen);
                Assert.Equal("0570", form.RadioId);

                form.SendCommand("FA014074000;", true);
                Assert.Equal("FA014074000", form.SendCommand("FA;", true));
            }
        }

        [Fact]
        public void APortWhereNothingAnswersIsNotOpen()
        {
            using (var radio = new StandInRadio("0570", mute: true))
            using (var form = new MainForm3())
            {
                Settings.Default.ComPort = radio.PortName;
                Settings.Default.BaudRate = "38400";
                Assert.False(form.TryOpenMainPort());
                Assert.False(form.IsPortOpen);
                Assert.Equal(1, form.PortErrorCode);

                Settings.Default.ComPort = radio.PortName + ".missing";
                Assert.False(form.TryOpenMainPort());
                Assert.Equal(2, form.PortErrorCode);
            }
        }
    }
}
