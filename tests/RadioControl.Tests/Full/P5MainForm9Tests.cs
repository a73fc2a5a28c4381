using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Properties;
using Xunit;

namespace RadioControl.Tests
{
    /// <summary>
    /// The radio window MainForm9 on the stand-in radio, through the link MainForm3 opens: its
    /// sliders send their CAT commands as the user moves them.
    /// </summary>
    public class P5MainForm9Tests
    {


        /// <summary>
        /// The user steps a slider one notch with the arrow key, as the window receives it.
        /// </summary>
        private static void StepRight(Form window, string sliderName)
        {
            var slider = (Control)window.Controls.Find(sliderName, true).Single();
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(slider, new object[] { new KeyEventArgs(Keys.Right) });
        }

        [Fact]
        public void TheMainWindowShowsMainForm9OnItsLink()
        {
            using (var radio = new StandInRadio("0570"))
            {
                Settings.Default.ComPort = radio.PortName;
                Settings.Default.BaudRate = "38400";
                Settings.Default.ConnectionType = "Serial";
                Settings.Default.FirstRun = false;
                Settings.Default.MiniInterface = false;
                // The promotion MainForm9 shows on load has been answered for this version.
                Settings.Default.AddOnPacPromoLastVersion = Application.ProductVersion;
                Settings.Default.AddOnPacPromoDontShow = true;
                using (var link = new MainForm3())
                {
                    try
                    {
                        link.Show();
                        Assert.True(link.RadioWindow9.Visible);
                        Assert.False(link.Visible);
                    }
                    finally
                    {
                        if (link.RadioWindow9 != null)
                        {
                            link.RadioWindow9.IsActive = false;
                            link.RadioWindow9.Close();
                        }
                        // The splash of a load that the radio's answers ended early stays open.
                        foreach (var splash in Application.OpenForms.OfType<SplashForm>().ToList())
                            splash.Close();
                    }
                }
            }
        }

        [Fact]
        public void TheTuningSliderSetsTheRadiosFrequencyAndShowsIt()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                MainForm9.faFrequency = "014074000";
                StepRight(window, "ColorSlider12");

                Assert.Contains("FA014074001;", radio.ReceivedThrough(link));
                Assert.Equal("14.074.001", window.Controls.Find("frequencyBox", true).Single().Text);
            }
        }

        [Fact]
        public void TheKeyerPitchSliderSetsTheLevelOnTheRadio()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                StepRight(window, "ColorSlider11");

                Assert.Contains("KP01;", radio.ReceivedThrough(link));
            }
        }

        [Fact]
        public void TheKeyerSpeedGoesOutOnlyInSideband()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                MainForm9.mdCached = "FM";
                StepRight(window, "ColorSlider10");
                Assert.DoesNotContain(radio.ReceivedThrough(link), c => c.StartsWith("KS"));

                MainForm9.mdCached = "USB";
                StepRight(window, "ColorSlider10");
                Assert.Contains("KS002;", radio.ReceivedThrough(link));
            }
        }

        [Fact]
        public void TheTuningSliderComesBackToTheMiddleAtItsEnd()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                MainForm9.faFrequency = "007000000";
                var slider = (ColorSlider.ColorSlider)window.Controls.Find("ColorSlider12", true).Single();
                slider.Value = 99;
                StepRight(window, "ColorSlider12");

                Assert.Equal(0, slider.Value);
                Assert.Contains("FA007000100;", radio.ReceivedThrough(link));
            }
        }
    }
}
