using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Properties;
using Xunit;

namespace RadioControl.Tests
{
    /// <summary>
    /// The radio window MainForm4 on the link MainForm3 opens to the stand-in radio.
    /// </summary>
    public class P2MainForm4Tests
    {

        // Controls.Find ignores case, and the window holds both auxSlider and AuxSlider.
        private static T Find<T>(Form window, string name) where T : Control =>
            (T)window.Controls.Find(name, true).Single(c => c.Name == name);

        private static void Raise(Control control, string method, EventArgs e) =>
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        [Fact]
        public void TheMainWindowShowsTheRadioWindowOnce()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                MainForm4 window = link.ShowRadioWindow4();
                Assert.True(window.Visible);
                Assert.Same(window, link.ShowRadioWindow4());
                window.Close();
                MainForm4 reopened = link.ShowRadioWindow4();
                Assert.NotSame(window, reopened);
                reopened.Close();
            }
        }

        [Fact]
        public void AFrequencySetThroughTheWindowIsWhatTheRadioReportsBack()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                window.SetWeight(7074000.5);
                Assert.Equal("FA07074000", link.SendCommand("FA;", true));
            }
        }

        [Fact]
        public void AnArrowKeyInTheFrequencyBoxSendsTheStepAndRejectsOneAbove450MHz()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                var box = Find<TextBox>(window, "FrequencyBox");
                box.Text = "400'000'000";
                box.SelectionStart = 0;
                Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Up));
                Assert.Equal("400'000'000", box.Text);
                Assert.Empty(radio.ReceivedThrough(link).Where(c => c.StartsWith("FA")));

                box.SelectionStart = 0;
                Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Assert.Equal("300'000'000", box.Text);
                Assert.Equal("FA300000000", link.SendCommand("FA;", true));
            }
        }

        [Fact]
        public void TheReceiveButtonSetsTheModeForTheRadioTheWindowDetected()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                MainForm4 window = link.ShowRadioWindow4();
                try
                {
                    Assert.DoesNotContain(radio.ReceivedThrough(link), c => c.StartsWith("MD"));
                    Raise(Find<Button>(window, "tabOneButton"), "OnClick", EventArgs.Empty);
                    Assert.Equal("MD00", link.SendCommand("MD;", true));
                }
                finally
                {
                    window.Close();
                }
            }
        }

        [Fact]
        public void TheReceiveButtonPutsTheRadioInReceiveAndSetsModeAndGain()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                MainForm4.CurrentMode = "FT857";
                Raise(Find<Button>(window, "tabOneButton"), "OnClick", EventArgs.Empty);

                Assert.Equal("MD00", link.SendCommand("MD;", true));
                Assert.Equal("AG0255", link.SendCommand("AG;", true));
                Assert.Equal("PC001", link.SendCommand("PC;", true));
                Assert.Contains("TX0;", radio.Received());
            }
        }

        [Fact]
        public void TurningTheLevelSliderSendsItsValueWithTheModelsCommand()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                MainForm4.CurrentMode = "MAIN-SEND9";
                var slider = Find<ColorSlider.ColorSlider>(window, "auxSlider");
                Raise(slider, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));

                Assert.Contains("SG" + slider.Value.ToString("00") + ";", radio.Received());
                Assert.Contains("SGD;", radio.Received());
            }
        }

        [Fact]
        public void AMemoryChannelThatIsNotANumberIsRejectedBeforeAnythingIsSent()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                int before = radio.Received().Length;
                Assert.Throws<FormatException>(() => window.SetPrefix("4a"));
                Thread.Sleep(100);
                Assert.Equal(before, radio.Received().Length);
            }
        }

        [Fact]
        public void AMemoryChannelIsSelectedWithThreeDigitsAndSixForTheFt991()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                MainForm4.CurrentMode = "FT-891";
                window.SetPrefix("42");
                MainForm4.CurrentMode = "FT-991";
                window.SetPrefix("42");

                string[] received = radio.Received();
                Assert.Contains("MC0042;", received);
                Assert.Contains("MC0000042;", received);
            }
        }
    }
}
