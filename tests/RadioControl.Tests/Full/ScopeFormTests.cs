using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mitov.PlotLab;
using Xunit;
using static RadioControl.Tests.Reflected;

namespace RadioControl.Tests
{
    /// <summary>
    /// The panadapter ScopeForm as the radio window MainForm4 opens it from its menu, on the link
    /// to the stand-in radio: its plot, buttons and UDP stream settings window as the layout joins
    /// them. The radio window is not shown, so the form's monitor loop waits and the centre stays
    /// at 0 kHz on the axis the layout gives (-1536 to 1536 kHz).
    /// </summary>
    public class ScopeFormTests
    {
        /// <summary>Runs the test on the scope window MainForm4's menu opens, then closes it.</summary>
        private static void WithScope(Action<StandInRadio, MainForm3, ScopeForm> test)
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                Field<ToolStripMenuItem>(window, "spectrumVfoMenuItem").PerformClick();
                using (var form = Field<ScopeForm>(window, "spectrumVfoForm"))
                {
                    Application.DoEvents();
                    test(radio, link, form);
                    form.Close();
                }
            }
        }

        [Fact]
        public void AClickOnThePlotTunesTheRadioToTheFrequencyUnderThePointer()
        {
            WithScope((radio, link, form) =>
            {
                // Three quarters across the plot (56 pixels in from the left, 24 from the right)
                // is three quarters across the span: 768 kHz. MainForm4 sends it under IF.
                Scope scope = form.SpectrumScope;
                Cursor.Position = scope.PointToScreen(new Point(56 + (scope.Width - 80) * 3 / 4, scope.Height / 2));
                Raise(scope, "OnClick", EventArgs.Empty);

                Assert.Contains("IF00768000;", radio.ReceivedThrough(link));
            });
        }

        [Fact]
        public void RestingThePointerOnThePlotTunesTheRadioThere()
        {
            WithScope((radio, link, form) =>
            {
                // The hover reads the plot area from 55 pixels in, one pixel left of the click's.
                Scope scope = form.SpectrumScope;
                Cursor.Position = scope.PointToScreen(new Point(55 + (scope.Width - 80) * 3 / 4, scope.Height / 2));
                Raise(scope, "OnMouseHover", EventArgs.Empty);

                Assert.Contains("IF00768000;", radio.ReceivedThrough(link));
            });
        }

        [Fact]
        public void OpeningThePlotMenuChecksTheItemOfTheSavedTuneStep()
        {
            WithScope((radio, link, form) =>
            {
                // The steps of 1, 10, 50, 100, 500, 1000 and 10000 Hz, in the order their items
                // are checked; voice and digital modes both keep 50 Hz.
                var steps = new[] { "exitMenuItem", "aboutMenuItem", "gainMenuItem", "frequencyMenuItem", "helpMenuItem", "sampleRateMenuItem", "bandwidthMenuItem" }
                    .Select(name => Field<ToolStripMenuItem>(form, name)).ToArray();
                ElmeLix.Properties.Settings.Default.TuneIncrementVoice = 50;
                ElmeLix.Properties.Settings.Default.TuneIncrementDigital = 50;
                var menu = Field<ContextMenuStrip>(form, "trayContextMenu");
                menu.Show(form.SpectrumScope, Point.Empty);
                menu.Close();

                Assert.Equal(new[] { steps[2] }, steps.Where(item => item.Checked));
            });
        }

        [Fact]
        public void WithTheCrosshairOnItsMarkerFollowsThePointerOverThePlot()
        {
            WithScope((radio, link, form) =>
            {
                // The right end of the plot (55 pixels in, 78 less wide) is the span's top, 1536 kHz.
                Field<ToolStripMenuItem>(form, "crosshairMenuItem").PerformClick();
                Scope scope = form.SpectrumScope;
                Cursor.Position = scope.PointToScreen(new Point(55 + scope.Width - 78, scope.Height / 2));
                Raise(scope, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));

                Assert.Equal(1536, scope.MarkerGroups[1].Markers[0].Position.X, 6);
            });
        }

        [Fact]
        public void TheRoundButtonsMoveTheCentreToTheNextHalfKilohertzOnTheRadio()
        {
            WithScope((radio, link, form) =>
            {
                Field<Button>(form, "roundUpButton").PerformClick();
                Assert.Equal("FA00000500", link.SendCommand("FA;", true));
                Field<Button>(form, "roundDownButton").PerformClick();
                Assert.Equal("FA00000000", link.SendCommand("FA;", true));
            });
        }

        [Fact]
        public void ZoomingThePlotSetsTheSpanTheWindowShows()
        {
            WithScope((radio, link, form) =>
            {
                form.SpectrumScope.ZoomTo(-10, 10, 0, 512);

                Assert.Equal(20, Field<double>(form, "ViewSpan"));
            });
        }

        [Fact]
        public void TheModeButtonsSwitchThePlotBetweenPanAndZoom()
        {
            WithScope((radio, link, form) =>
            {
                Field<Button>(form, "accentButton").PerformClick();
                Assert.Equal(DisplayNavigateMode.Pan, form.SpectrumScope.NavigateMode);
                Field<Button>(form, "saveButton").PerformClick();
                Assert.Equal(DisplayNavigateMode.Zoom, form.SpectrumScope.NavigateMode);
            });
        }

        /// <summary>
        /// The window takes the networked radio's spectrum from TransmitState's shared event while
        /// it is open; closed without the auto sweep (the usual case), it is no longer among the
        /// event's handlers, so later spectra do not redraw a disposed window.
        /// </summary>
        [Fact]
        public void ClosingTheWindowStopsItTakingTheSpectrumEvent()
        {
            ScopeForm closed = null;
            WithScope((radio, link, form) => closed = form);

            var handlers = (Delegate)typeof(TransmitState).GetField("SpectrumReceived", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Assert.DoesNotContain(closed, handlers?.GetInvocationList().Select(handler => handler.Target) ?? Enumerable.Empty<object>());
        }

        /// <summary>
        /// The report itself stops on the hidden strings (GetBinSpacing), so this checks the
        /// switch and the reference level reach the scope window, through one settings window.
        /// </summary>
        [Fact]
        public void TheUdpSettingsWindowSwitchesTheScopesReportOn()
        {
            WithScope((radio, link, form) =>
            {
                var opener = Field<Button>(form, "udpSettingsButton");
                opener.PerformClick();
                opener.PerformClick();
                var settings = Application.OpenForms.OfType<UdpStreamSettingsForm>().Single();
                try
                {
                    Raise(settings.EnableCheckBox, "OnClick", EventArgs.Empty);
                    Field<NumericUpDown>(settings, "referenceLevelUpDown").Value = -40;

                    Assert.True(form.UdpStreamEnabled);
                    Assert.True(form.AutoScaleCheck.Checked);
                    Assert.Equal(40, form.UdpReferenceLevel);
                }
                finally
                {
                    settings.Close();
                }
                Assert.False(form.UdpSettingsOpen);
            });
        }
    }
}
