using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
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
    public class MainForm9Tests
    {


        /// <summary>
        /// The user steps a slider one notch with the arrow key, as the window receives it.
        /// </summary>
        private static void StepRight(Form window, string sliderName)
        {
            Raise(window, sliderName, "OnKeyDown", new KeyEventArgs(Keys.Right));
        }

        /// <summary>
        /// Raises one of the named control's events (its protected On... method), as the user's
        /// click or key raises it.
        /// </summary>
        private static void Raise(Form window, string controlName, string method, EventArgs e) =>
            Reflected.Raise(window.Controls.Find(controlName, true).Single(), method, e);

        [Fact]
        public void TheMainWindowShowsMainForm9OnItsLink()
        {
            ShowFromTheMainWindow((radio, link) =>
            {
                Assert.True(link.RadioWindow9.Visible);
                Assert.False(link.Visible);
            });
        }

        [Fact]
        public void TheWindowPutsTheRadioInItsModeWhenItOpens()
        {
            ShowFromTheMainWindow((radio, link) =>
            {
                Assert.Contains("MD02;", radio.ReceivedThrough(link));
                Assert.Contains("PC006;", radio.Received());
            });
        }

        /// <summary>
        /// The program's start on the stand-in radio: the main window opens MainForm9 once it shows.
        /// </summary>
        private static void ShowFromTheMainWindow(Action<StandInRadio, MainForm3> check)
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
                        check(radio, link);
                    }
                    finally
                    {
                        if (link.RadioWindow9 != null)
                        {
                            link.RadioWindow9.IsActive = false;
                            link.RadioWindow9.Close();
                        }
                        // Any splash window still open is closed.
                        foreach (var splash in Application.OpenForms.OfType<SplashForm>().ToList())
                            splash.Close();
                    }
                }
            }
        }

        /// <summary>
        /// The radio leaves one of the window's menu reads unanswered as the window opens: the
        /// load goes on past it and gives the restart button the caption it had when the window
        /// last closed.
        /// </summary>
        [Fact]
        public void AMenuReadTheRadioDoesNotAnswerLeavesTheRestOfTheLoadToRun()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                // A menu record the window holds. Its key is the whole read here, as the read's
                // prefix and terminator are hidden strings, empty on the fallback; the stand-in
                // does not answer it.
                Reflected.Field<List<string[]>>(window, "responseLog").Add(new[] { "EX010101;", "" });
                Settings.Default.ZinSpot = "SPOT";
                // The promotion the window shows on load has been answered for this version.
                Settings.Default.AddOnPacPromoLastVersion = Application.ProductVersion;
                Settings.Default.AddOnPacPromoDontShow = true;
                try
                {
                    window.Show();

                    Assert.Equal("SPOT", window.Controls.Find("RestartButton", true).Single().Text);
                }
                finally
                {
                    window.IsActive = false;
                    window.Close();
                    MainForm9.ChannelList.Rows.Clear();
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

        /// <summary>
        /// A program on the other end of the aux port 5 line: a socat pair of pseudo-terminals,
        /// the window's side opened by the link as the setup window's AUX 5 button opens it.
        /// </summary>
        private sealed class AuxPort5Program : IDisposable
        {
            private readonly Process socat;
            public readonly SerialPort Port;

            public AuxPort5Program(MainForm3 link)
            {
                string dir = Path.Combine(Path.GetTempPath(), "aux5-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string windowSide = Path.Combine(dir, "window"), programSide = Path.Combine(dir, "program");
                socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={windowSide} pty,raw,echo=0,link={programSide}") { UseShellExecute = false });
                for (int i = 0; i < 50 && !(File.Exists(windowSide) && File.Exists(programSide)); i++)
                    Thread.Sleep(100);
                Port = new SerialPort(programSide, 38400) { ReadTimeout = 3000 };
                Port.Open();
                Settings.Default.AUXComPort5 = windowSide;
                Settings.Default.AUXBaudRate5 = "38400";
                Assert.True(link.TryOpenAuxPort5());
            }

            public void Dispose()
            {
                Port.Dispose();
                if (!socat.HasExited)
                    socat.Kill();
                socat.WaitForExit();
            }
        }

        [Fact]
        public void AProgramOnAuxPort5SetsTheRadiosModeBandAndFrequency()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var program = new AuxPort5Program(link))
            using (var window = new MainForm9(link))
            {
                var loop = new Thread(window.RunAuxLoop) { IsBackground = true };
                loop.Start();
                try
                {
                    program.Port.Write("MD03;BS05;FA007074000;");
                    Assert.Equal("FA007074000;", Ask(program, "FA;"));

                    Assert.Equal(new[] { "MD03;", "BS05;", "FA007074000;" }, radio.ReceivedThrough(link).Where(c => c != "ID;"));
                    // The window shows the frequency and marks the 40 m band's button.
                    Assert.Equal("7074000", window.Controls.Find("frequencyBox", true).Single().Text);
                    Assert.Equal(SystemColors.HotTrack, window.Controls.Find("Key3Button", true).Single().ForeColor);
                    Assert.Equal(SystemColors.GrayText, window.Controls.Find("FitButton", true).Single().ForeColor);
                }
                finally
                {
                    window.IsActive = false;
                    loop.Join(5000);
                }
            }
        }

        [Fact]
        public void WithFrequencyInversionAProgramOnAuxPort5SetsTheFrequencyItSends()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var program = new AuxPort5Program(link))
            using (var window = new MainForm9(link))
            {
                link.KenwoodToYaesu = true;
                link.RTXInvertFrequency = true;
                var loop = new Thread(window.RunAuxLoop) { IsBackground = true };
                loop.Start();
                try
                {
                    program.Port.Write("FA14070000;");
                    Assert.Equal("FA14070000;", Ask(program, "FA;"));

                    Assert.Contains("FA14070000;", radio.ReceivedThrough(link));
                }
                finally
                {
                    window.IsActive = false;
                    loop.Join(5000);
                }
            }
        }

        private static string Ask(AuxPort5Program program, string command)
        {
            program.Port.Write(command);
            return program.Port.ReadTo(";") + ";";
        }

        [Fact]
        public void CtrlEAsksForAFrequencyOnceAndTunesTheRadioToIt()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                int asked = 0;
                timer.Tick += (sender, e) =>
                {
                    foreach (var entry in Application.OpenForms.OfType<FrequencyEntryForm>().ToList())
                    {
                        asked++;
                        entry.Controls.OfType<TextBox>().Single().Text = "14074";
                        entry.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(window, new object[] { new KeyEventArgs(Keys.Control | Keys.E) });

                Assert.Equal(1, asked);
                Assert.Contains("FA014074000;", radio.ReceivedThrough(link));
            }
        }

        [Fact]
        public void CtrlIWithAnEmptyFrequencyBoxLeavesTheWindowUp()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                Settings.Default.SpeechEnable = true;
                try
                {
                    window.Controls.Find("frequencyBox", true).Single().Text = "";
                    Assert.Null(Record.Exception(() => Reflected.Raise(window, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.I))));
                }
                finally
                {
                    Settings.Default.SpeechEnable = false;
                }
            }
        }

        [Fact]
        public void TheHelpMenuShowsTheAboutWindow()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
                Assert.Equal(1, ModalWatcher.ClosedWhile<AboutForm2>(() => window.HelpMenuItem.PerformClick()));
        }

        [Fact]
        public void TheFixedStepButtonsTuneFromTheFrequencyBox()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                window.Controls.Find("frequencyBox", true).Single().Text = "14.074.000";
                Raise(window, "StepUp1000Button", "OnClick", EventArgs.Empty);
                Raise(window, "StepDown10000Button", "OnClick", EventArgs.Empty);

                Assert.Equal(new[] { "FA014075000;", "FA014064000;" }, radio.ReceivedThrough(link).Where(c => c.StartsWith("FA")));
            }
        }

        [Fact]
        public void TheUpAndDownButtonsStepTheDigitSelectedInTheEditBox()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                window.Controls.Find("NameTextBox", true).Single().Text = "14.074.000";
                // A click with the caret at the start selects the ten-megahertz digit.
                Raise(window, "NameTextBox", "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Raise(window, "ColorButton1", "OnClick", EventArgs.Empty);
                Raise(window, "CancelButton2", "OnClick", EventArgs.Empty);

                Assert.Equal(new[] { "FA024074000;", "FA014074000;" }, radio.ReceivedThrough(link).Where(c => c.StartsWith("FA")));
            }
        }

        [Fact]
        public void AClickOnTheFrequencyBoxOpensItsKeypad()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                MainForm9.Flag03 = false;
                Raise(window, "frequencyBox", "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

                var keypad = Application.OpenForms.OfType<KeypadForm>().Single();
                Assert.True(keypad.Visible);
                keypad.Close();
            }
        }

        [Fact]
        public void TheClarifierResetSetsTheOffsetToZero()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                window.Controls.Find("offsetTextBox", true).Single().Text = "120";
                Raise(window, "ServiceButton", "OnClick", EventArgs.Empty);

                Assert.Contains("CF0000;", radio.ReceivedThrough(link));
                Assert.Equal("0", window.Controls.Find("offsetTextBox", true).Single().Text);
            }
        }

        /// <summary>
        /// The receive clarifier is on when the transmit clarifier is turned off: the offset
        /// slider the two share stays in use.
        /// </summary>
        [Fact]
        public void TurningTheTransmitClarifierOffLeavesTheSliderToTheReceiveClarifier()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                // The window is not loaded, so each button's first click takes it to its off look.
                Raise(window, "FilterApplyButton", "OnClick", EventArgs.Empty);
                Raise(window, "FilterClearButton", "OnClick", EventArgs.Empty);
                Raise(window, "FilterClearButton", "OnClick", EventArgs.Empty);
                Assert.Equal(SystemColors.HotTrack, window.Controls.Find("FilterClearButton", true).Single().ForeColor);
                Raise(window, "FilterApplyButton", "OnClick", EventArgs.Empty);
                Raise(window, "FilterApplyButton", "OnClick", EventArgs.Empty);

                Assert.Equal(new[] { "CL0;", "CL1;", "CL0;" }, radio.ReceivedThrough(link).Where(c => c.StartsWith("CL")));
                Assert.True(window.Controls.Find("ColorSlider14", true).Single().Enabled);
            }
        }

        [Fact]
        public void TheTransmitButtonShowsTheTransmitIndicatorAndReleasingSpaceHidesIt()
        {
            ShowFromTheMainWindow((radio, link) =>
            {
                var window = link.RadioWindow9;
                var indicator = window.Controls.Find("LogoPictureBox", true).Single();
                Settings.Default.SpaceBarTransmit = true;
                try
                {
                    Reflected.Raise(window, "OnKeyUp", new KeyEventArgs(Keys.Space));
                    Assert.False(indicator.Visible);

                    // The button shows receive: a click keys the radio and shows the indicator.
                    window.Controls.Find("UpdateButton", true).Single().ForeColor = Reflected.Field<Color>(window, "inactiveColor");
                    Raise(window, "UpdateButton", "OnClick", EventArgs.Empty);
                    Assert.True(indicator.Visible);
                }
                finally
                {
                    Settings.Default.SpaceBarTransmit = false;
                }
            });
        }

        [Fact]
        public void TheTransmitButtonsSecondClickReleasesTheRadio()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                var button = window.Controls.Find("UpdateButton", true).Single();
                button.ForeColor = Reflected.Field<Color>(window, "inactiveColor");
                Raise(window, "UpdateButton", "OnClick", EventArgs.Empty);
                Assert.Equal(Reflected.Field<Color>(window, "activeColor"), button.ForeColor);
                Raise(window, "UpdateButton", "OnClick", EventArgs.Empty);
                Assert.Equal(Reflected.Field<Color>(window, "inactiveColor"), button.ForeColor);
            }
        }

        [Fact]
        public void TheShortcutsWorkWithTheSpaceBarTransmitOn()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                Settings.Default.SpaceBarTransmit = true;
                try
                {
                    Reflected.Raise(window, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.B));
                    Assert.Equal(0, window.Controls.GetChildIndex(window.Controls.Find("ExitPanel", true).Single()));
                }
                finally
                {
                    Settings.Default.SpaceBarTransmit = false;
                }
            }
        }

        [Fact]
        public void AClickOnTheSecondBoxOpensItsOwnKeypad()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                MainForm9.Flag04 = false;
                Raise(window, "NameTextBox", "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

                var keypad = Application.OpenForms.OfType<KeypadForm>().Single();
                Assert.True(keypad.Visible);
                Assert.Equal("keypadLabel", keypad.VfoLabel.Text);
                keypad.Close();
            }
        }

        [Fact]
        public void TheMemoryButtonAndTheNoiseReductionButtonToggleTheirLook()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                // The window is not loaded, so the memory button starts in neither look: the
                // first click takes it to the off look.
                var memory = window.Controls.Find("HelpButton", true).Single();
                Raise(window, "HelpButton", "OnClick", EventArgs.Empty);
                Assert.Equal(SystemColors.GrayText, memory.ForeColor);
                Raise(window, "HelpButton", "OnClick", EventArgs.Empty);
                Assert.Equal(SystemColors.HotTrack, memory.ForeColor);

                var noiseReduction = (CheckBox)window.Controls.Find("ShowAxisCheckBox", true).Single();
                bool before = noiseReduction.Checked;
                Raise(window, "NoiseReductionButton", "OnClick", EventArgs.Empty);
                Assert.Equal(!before, noiseReduction.Checked);
                Raise(window, "NoiseReductionButton", "OnClick", EventArgs.Empty);
                Assert.Equal(before, noiseReduction.Checked);
            }
        }

        [Fact]
        public void ThePanelButtonsAndTheMeterItemsBringTheirPanelsToTheFront()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                Control Find(string name) => window.Controls.Find(name, true).Single();
                foreach (var (button, panel) in new[] { ("LowPanelButton", "GaugePanel5"), ("MidPanelButton", "GaugePanel4"), ("HighPanelButton", "GaugePanel1"),
                    ("WidthPanelButton", "TrendPanel"), ("BandPanelButton", "GaugePanel2"), ("ModePanelButton", "GaugePanel3") })
                {
                    Raise(window, button, "OnClick", EventArgs.Empty);
                    Assert.Equal(0, window.Controls.GetChildIndex(Find(panel)));
                }

                // Each meter item checks itself alone.
                var items = new[] { ("LogExportItem", "GaugePanel5"), ("LogSearchItem", "GaugePanel1"), ("ViewMenuItem", "TrendPanel"),
                    ("LogClearItem", "GaugePanel3"), ("LogFilterItem", "GaugePanel4"), ("FileMenuItem", "GaugePanel2") };
                foreach (var (item, panel) in items)
                {
                    Reflected.Field<ToolStripMenuItem>(window, item).PerformClick();
                    Assert.Equal(0, window.Controls.GetChildIndex(Find(panel)));
                    Assert.Equal(new[] { item }, items.Select(i => i.Item1).Where(i => Reflected.Field<ToolStripMenuItem>(window, i).Checked));
                }

                Raise(window, "ScopeBackButton", "OnClick", EventArgs.Empty);
                Assert.Equal(window.Controls.Count - 1, window.Controls.GetChildIndex(Find("FilterPanel")));
            }
        }

        [Fact]
        public void TheClipboardFrequencyTunesTheRadioInKilohertzOrMegahertz()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                Clipboard.SetText("7074");
                Reflected.Field<ToolStripMenuItem>(window, "PasteKilohertzMenuItem").PerformClick();
                Clipboard.SetText("14m074");
                Reflected.Field<ToolStripMenuItem>(window, "PasteMegahertzMenuItem").PerformClick();

                Assert.Equal(new[] { "SF3007074000;", "SF3014074000;" }, radio.ReceivedThrough(link).Where(c => c.StartsWith("SF")));
            }
        }

        [Fact]
        public void TheFilterPresetKeepsTheWidthSettingsAndSendsThemBack()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                MainForm9.naNarrowStatus = "NA01";
                MainForm9.isIFShift = "IS0+0100";
                MainForm9.shWidth = "SH016";
                Raise(window, "PresetSaveButton", "OnClick", EventArgs.Empty);
                // The terminator between them is a hidden string, empty on the fallback.
                Assert.Equal("NA01IS0+0100SH016", Settings.Default.FilterPreset1);

                Settings.Default.FilterPreset1 = "NA01;IS0+0100;SH016;";
                Raise(window, "PresetLoadButton", "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "NA01;", "IS0+0100;", "SH016;" }, radio.ReceivedThrough(link).Where(c => c != "ID;"));
            }
        }

        [Fact]
        public void TheExitItemAsksBeforeClosingTheWindow()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            using (var boxes = new ModalWatcher())
            {
                Reflected.Field<ToolStripMenuItem>(window, "TrayExitItem").PerformClick();

                Assert.Contains(boxes.Messages, m => m.Contains("Do you wish to exit?"));
                Assert.False(window.IsDisposed);
            }
        }

        /// <summary>
        /// Speech goes to espeak-ng: a script of that name first on PATH keeps what it is given.
        /// </summary>
        [Fact]
        public void TheChannelKeyAnnouncesTheNextFunctionOnEachArrow()
        {
            string dir = Path.Combine(Path.GetTempPath(), "speech-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string said = Path.Combine(dir, "said"), path = Environment.GetEnvironmentVariable("PATH");
            File.WriteAllText(Path.Combine(dir, "espeak-ng"), "#!/bin/sh\ncat >> '" + said + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(dir, "espeak-ng")).WaitForExit();
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
                Settings.Default.SpeechEnable = true;
                try
                {
                    foreach (var key in new[] { Keys.Down, Keys.Down, Keys.Up })
                    {
                        Raise(window, "ChannelKeyButton", "OnPreviewKeyDown", new PreviewKeyDownEventArgs(key));
                        Thread.Sleep(500);
                    }
                    Assert.Equal("memory, memory mode, memory, ", File.ReadAllText(said));
                }
                finally
                {
                    Settings.Default.SpeechEnable = false;
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            }
        }

        [Fact]
        public void TheChannelKeysFirstUpAnnouncesTheLastFunction()
        {
            string dir = Path.Combine(Path.GetTempPath(), "speech-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string said = Path.Combine(dir, "said"), path = Environment.GetEnvironmentVariable("PATH");
            File.WriteAllText(Path.Combine(dir, "espeak-ng"), "#!/bin/sh\ncat >> '" + said + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(dir, "espeak-ng")).WaitForExit();
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm9(link))
            {
                Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
                Settings.Default.SpeechEnable = true;
                try
                {
                    Raise(window, "ChannelKeyButton", "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Up));
                    Thread.Sleep(500);
                    Assert.Equal("clarifier transmit frequency, ", File.ReadAllText(said));
                }
                finally
                {
                    Settings.Default.SpeechEnable = false;
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            }
        }
    }
}
