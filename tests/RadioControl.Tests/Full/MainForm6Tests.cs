using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Properties;
using Xunit;

namespace RadioControl.Tests
{
    /// <summary>
    /// The compact radio window MainForm6 on the link MainForm3 opens to the stand-in radio.
    /// </summary>
    public class MainForm6Tests
    {


        private static T Field<T>(MainForm6 window, string name) =>
            (T)typeof(MainForm6).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(window);

        /// <summary>
        /// The user steps a slider one notch with the arrow key, as the window receives it.
        /// </summary>
        private static void StepRight(MainForm6 window, string slider) =>
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Field<Control>(window, slider), new object[] { new KeyEventArgs(Keys.Right) });

        private static void Click(MainForm6 window, string button) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Field<Control>(window, button), new object[] { EventArgs.Empty });

        private static void Close(MainForm6 window)
        {
            window.IsActive = false;
            window.Dispose();
        }

        [Fact]
        public void WithTheMiniInterfaceTheMainWindowShowsMainForm6AndStepsBack()
        {
            using (var radio = new StandInRadio("0570"))
            {
                Settings.Default.ComPort = radio.PortName;
                Settings.Default.BaudRate = "38400";
                Settings.Default.ConnectionType = "Serial";
                Settings.Default.FirstRun = false;
                Settings.Default.MiniInterface = true;
                using (var link = new MainForm3())
                {
                    try
                    {
                        link.Show();
                        Assert.True(link.RadioWindow6.Visible);
                        Assert.False(link.Visible);
                    }
                    finally
                    {
                        Settings.Default.MiniInterface = false;
                        if (link.RadioWindow6 != null)
                        {
                            link.RadioWindow6.IsActive = false;
                            link.RadioWindow6.Close();
                        }
                    }
                }
            }
        }

        [Fact]
        public void TheTuningSliderSetsVfoAAndTheRadioKeepsIt()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    MainForm6.faFrequency = "014074000";
                    StepRight(window, "smoothingSlider");

                    Assert.Contains("FA014074001;", radio.ReceivedThrough(link));
                    Assert.Equal("14.074.001", Field<TextBox>(window, "FrequencyBox").Text);
                    Assert.StartsWith("FA014074001", link.SendCommand("FA;", false));
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Fact]
        public void TheApfSliderSetsItsLevelOnTheRadio()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    StepRight(window, "apfSlider");

                    Assert.Contains("CO30026;", radio.ReceivedThrough(link));
                    Assert.Equal("CO30026", MainForm6.coAPFLevel);
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Fact]
        public void TheIfShiftGoesOutInSidebandButNotInCw()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    MainForm6.mdCached = "CR";
                    StepRight(window, "offsetSlider");
                    Assert.DoesNotContain(radio.ReceivedThrough(link), c => c.StartsWith("IS"));

                    MainForm6.mdCached = "USB";
                    StepRight(window, "offsetSlider");
                    Assert.Contains("IS+0002;", radio.ReceivedThrough(link));
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Fact]
        public void TheNotchLevelGoesOutOnlyWhileAutoApplyIsTicked()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    StepRight(window, "notchSlider");
                    Assert.DoesNotContain(radio.ReceivedThrough(link), c => c.StartsWith("NA"));

                    Field<CheckBox>(window, "autoApplyCheckBox").Checked = true;
                    StepRight(window, "notchSlider");
                    Assert.Contains("NA002;", radio.ReceivedThrough(link));
                    Assert.Equal("NA002", MainForm6.bpManualNotchLevel);
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Theory]
        [InlineData("3499999", "BandButton1")]
        [InlineData("3500000", "BandButton2")]
        [InlineData("6999999", "BandButton3")]
        [InlineData("7074000", "BandButton4")]
        [InlineData("14074000", "BandButton6")]
        public void TheBandButtonOfTheShownFrequencyIsTheOneLit(string hertz, string band)
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    window.ShowPrimaryValue(hertz);

                    var lit = Enumerable.Range(1, 14).Select(i => "BandButton" + i)
                        .Where(b => Field<Button>(window, b).FlatStyle == FlatStyle.Standard).ToArray();
                    Assert.Equal(new[] { band }, lit);
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Fact]
        public void TheHintAndKeyButtonsSendTheirCommands()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    Click(window, "hintButton3");
                    Assert.Contains("MD2C04;", radio.ReceivedThrough(link));
                    Assert.Contains("MD2C02;", radio.ReceivedThrough(link));

                    // "T 1" and "F" carry no semicolon, so the stand-in reads them with the next command.
                    Click(window, "keyButton");
                    Assert.Contains("T 1FID;", radio.ReceivedThrough(link));
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Fact]
        public void TheModeStepButtonsFollowTheRadiosMode()
        {
            var mode = typeof(MainForm6).GetProperty("mdMode");
            object before = mode.GetValue(null);
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    mode.SetValue(null, "0C");
                    Click(window, "modeStepButtonB");
                    Assert.Contains("IS0400;", radio.ReceivedThrough(link));

                    Click(window, "modeSelectionButton");
                    Assert.Contains("SH03009;", radio.ReceivedThrough(link));
                    Click(window, "narrowModeButton");
                    Assert.Equal("LSB", Field<Label>(window, "sessionTimeLabel").Text);
                }
                finally
                {
                    mode.SetValue(null, before);
                    Close(window);
                }
            }
        }

        [Fact]
        public void TheNoticesGoOutOnlyWhileTheMemoryButtonIsLit()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    typeof(MainForm6).GetField("activeColor", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, System.Drawing.Color.Red);
                    Click(window, "altNoticeButton");
                    Click(window, "idleNoticeButton");
                    Assert.DoesNotContain(radio.ReceivedThrough(link), c => c.StartsWith("OI"));

                    Field<Button>(window, "ActionButton").ForeColor = System.Drawing.Color.Red;
                    Click(window, "altNoticeButton");
                    Assert.Contains("OI01;", radio.ReceivedThrough(link));
                    Click(window, "idleNoticeButton");
                    Assert.Contains("OI00;", radio.ReceivedThrough(link));
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Fact]
        public void APanelSwitchBringsItsPanelFirstAndTheSessionPanelGoesLast()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    var panels = Field<FlowLayoutPanel>(window, "controlsPanel").Controls;
                    Click(window, "panelButton3");
                    Assert.Equal(0, panels.GetChildIndex(Field<Panel>(window, "gaugePanel")));
                    Assert.Contains("RM301;", radio.ReceivedThrough(link));

                    Click(window, "sessionPanel");
                    Assert.Equal(panels.Count - 1, panels.GetChildIndex(Field<Panel>(window, "sessionPanel")));
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Fact]
        public void TurningTheEqualizerOnStoresItAsOn()
        {
            string mode = MainForm6.mdCached;
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    // The modes the equalizer takes are hidden texts, empty here.
                    MainForm6.mdCached = "";
                    typeof(MainForm6).GetField("inactiveColor", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, System.Drawing.Color.Gray);
                    Field<Button>(window, "diagnosticsClearButton").ForeColor = System.Drawing.Color.Gray;
                    Click(window, "diagnosticsClearButton");

                    Assert.Contains("EX020000001;", radio.ReceivedThrough(link));
                    Assert.Equal("ON", MainForm6.prEqualizerStatus);
                }
                finally
                {
                    MainForm6.mdCached = mode;
                    Close(window);
                }
            }
        }

        [Fact]
        public void TheMacroLabelsAreReloadedAndTheStatusLabelHides()
        {
            string label = Settings.Default.Macro1Label;
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    Settings.Default.Macro1Label = "CQ";
                    Click(window, "reloadMacrosButton");
                    Assert.Equal("CQ", Field<Button>(window, "ConnectButton").Text);

                    int changes = 0;
                    Field<Label>(window, "StatusLabel").VisibleChanged += (s, e) => changes++;
                    Click(window, "StatusLabel");
                    Assert.Equal(1, changes);
                }
                finally
                {
                    Settings.Default.Macro1Label = label;
                    Close(window);
                }
            }
        }

        [Fact]
        public void TheClarifierResetPutsTheOffsetSliderBackToZero()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    var slider = Field<ColorSlider.ColorSlider>(window, "clarifierSlider");
                    slider.Value = 5;
                    Click(window, "clarifierResetButton");
                    Assert.Equal(0, slider.Value);
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Fact]
        public void TheAboutItemsShowTheAddOnOfferAndTheAboutWindow()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    AddOnPacPromo.ResetPromoSettings();
                    Assert.Equal(1, ModalWatcher.ClosedWhile<ChoiceDialog>(() => Click(window, "aboutOfferButton")));
                    Assert.Equal(1, ModalWatcher.ClosedWhile<AboutForm2>(() => window.QuickHelpMenuItem.PerformClick()));
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Fact]
        public void TheUpdateCheckAndTheExitItemAskFirst()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var boxes = new ModalWatcher())
            {
                var window = new MainForm6(link);
                try
                {
                    // Without its address (a hidden string) the check ends in its error message.
                    Field<ToolStripMenuItem>(window, "historyMenuItem").PerformClick();
                    Assert.Single(boxes.Messages);

                    // The exit asks; a box closed without Yes leaves the window as it was.
                    Click(window, "exitAskButton");
                    Assert.Equal(2, boxes.Messages.Count);
                    Assert.False(window.IsDisposed);
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Fact]
        public void TheFilterPresetButtonSendsTheStoredPreset()
        {
            string preset = Settings.Default.FilterPreset1;
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    Settings.Default.FilterPreset1 = "NA01;IS0400;SH03005;";
                    Click(window, "loadPresetButton");
                    Assert.Equal(new[] { "NA01;", "IS0400;", "SH03005;" }, radio.ReceivedThrough(link).Where(c => c != "ID;"));
                }
                finally
                {
                    Settings.Default.FilterPreset1 = preset;
                    Close(window);
                }
            }
        }

        [Fact]
        public void ReleasingTheSpaceBarEndsTheSpaceBarTransmit()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                try
                {
                    Reflected.Raise(window, "OnKeyUp", new KeyEventArgs(Keys.Space));
                    Assert.DoesNotContain("TX;", radio.ReceivedThrough(link));

                    Settings.Default.SpaceBarTransmit = true;
                    Reflected.Raise(window, "OnKeyUp", new KeyEventArgs(Keys.Space));
                    Assert.Contains("TX;", radio.ReceivedThrough(link));
                }
                finally
                {
                    Settings.Default.SpaceBarTransmit = false;
                    Close(window);
                }
            }
        }

        [Fact]
        public void TheMinusAndPlusKeysStepTheTuningStepOneRung()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                var step = typeof(MainForm6).GetField("tuningStep", BindingFlags.Instance | BindingFlags.NonPublic);
                Action<Keys> press = key => typeof(MainForm6).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(window, new object[] { new Message(), key });
                try
                {
                    step.SetValue(window, 100);
                    press(Keys.Subtract);
                    Assert.Equal(10, step.GetValue(window));

                    step.SetValue(window, 100);
                    press(Keys.Add);
                    Assert.Equal(1000, step.GetValue(window));
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Fact]
        public void ALoadedMemoryChannelShowsEachValueUnderItsHeader()
        {
            // A radio on a pseudo-terminal pair that tells its model, answers the read of memory
            // channel 1 and reports every other channel empty.
            string dir = Path.Combine(Path.GetTempPath(), "memory-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string windowSide = Path.Combine(dir, "window"), radioSide = Path.Combine(dir, "radio");
            Process socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={windowSide} pty,raw,echo=0,link={radioSide}") { UseShellExecute = false });
            var radio = new SerialPort(radioSide, 38400) { ReadTimeout = 5000 };
            MainForm6 window = null;
            try
            {
                for (int i = 0; i < 50 && !(File.Exists(windowSide) && File.Exists(radioSide)); i++)
                    Thread.Sleep(100);
                radio.Open();
                // Channel 1: 14.074 MHz, clarifier offset +0150, clarifier code 10, mode code 2,
                // then the other fields and the tag.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            string command = radio.ReadTo(";");
                            radio.Write(command == "ID" ? "ID0570;" : command == "^MR001" ? "MR001014074000+0150102010000MYTAG       ;" : "?;");
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                Settings.Default.ComPort = windowSide;
                Settings.Default.BaudRate = "38400";
                Settings.Default.ConnectionType = "Serial";
                Settings.Default.SpeechEnable = false;
                Settings.Default.YaesuRadioMenuOpen = false;
                using (var link = new MainForm3())
                {
                    Assert.True(link.TryOpenMainPort());
                    window = new MainForm6(link);
                    MainForm6.ChannelTable.Reset();
                    typeof(MainForm6).GetMethod("LoadChannels", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(window, new object[] { "" });

                    System.Data.DataRow channel = MainForm6.ChannelTable.Rows[0];
                    Assert.Equal("001", channel["Memory"]);
                    Assert.Equal("2", channel["Mode"]);
                    Assert.Equal("10", channel["Clarifier"]);
                    Assert.Equal("+0150", channel["Offset"]);
                    Assert.Equal("MYTAG       ", channel["Tag"]);
                }
            }
            finally
            {
                MainForm6.ChannelTable.Reset();
                if (window != null)
                    Close(window);
                radio.Dispose();
                if (!socat.HasExited)
                    socat.Kill();
                socat.WaitForExit();
            }
        }

        [Fact]
        public void EachKeypadButtonOpensItsKeypadOnce()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                var window = new MainForm6(link);
                var click = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                try
                {
                    Reflected.Raise(Field<Button>(window, "keypadButtonA"), "OnMouseClick", click);
                    Reflected.Raise(Field<Button>(window, "keypadButtonA"), "OnMouseClick", click);
                    Assert.Single(Application.OpenForms.OfType<KeypadForm>());

                    Reflected.Raise(Field<Button>(window, "keypadButtonB"), "OnMouseClick", click);
                    Assert.Equal(2, Application.OpenForms.OfType<KeypadForm>().Count());
                }
                finally
                {
                    foreach (var keypad in Application.OpenForms.OfType<KeypadForm>().ToList())
                        keypad.Close();
                    MainForm6.IsRecording = MainForm6.IsDemoMode = false;
                    Close(window);
                }
            }
        }

        /// <summary>
        /// A program on the other end of the aux port 6 line, through a socat pair of
        /// pseudo-terminals.
        /// </summary>
        private sealed class AuxProgram : IDisposable
        {
            private readonly Process socat;
            public readonly string WindowSide;
            public readonly SerialPort Port;

            public AuxProgram()
            {
                string dir = Path.Combine(Path.GetTempPath(), "aux-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                WindowSide = Path.Combine(dir, "window");
                string programSide = Path.Combine(dir, "program");
                socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={WindowSide} pty,raw,echo=0,link={programSide}") { UseShellExecute = false });
                for (int i = 0; i < 50 && !(File.Exists(WindowSide) && File.Exists(programSide)); i++)
                    Thread.Sleep(100);
                Port = new SerialPort(programSide, 38400) { ReadTimeout = 3000 };
                Port.Open();
            }

            public string Ask(string command)
            {
                Port.Write(command);
                return Port.ReadTo(";") + ";";
            }

            public void Dispose()
            {
                Port.Dispose();
                if (!socat.HasExited)
                    socat.Kill();
                socat.WaitForExit();
            }
        }

        private static MainForm6 StartAuxPort6(MainForm3 link, AuxProgram program)
        {
            Settings.Default.AUXComPort6 = program.WindowSide;
            Settings.Default.AUXBaudRate6 = "38400";
            Assert.True(link.TryOpenAuxPort6());
            var window = new MainForm6(link);
            new Thread(window.AuxPort6Worker) { IsBackground = true }.Start();
            return window;
        }

        [Fact]
        public void AProgramOnAuxPort6ReadsTheWindowsFrequencyAndSetsTheRadios()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var program = new AuxProgram())
            {
                MainForm6 window = StartAuxPort6(link, program);
                try
                {
                    MainForm6.faFrequency = "007074000";
                    Assert.Equal("FA007074000;", program.Ask("FA;"));

                    program.Port.Write("FA014250000;");
                    Assert.Equal("CA001;", program.Ask("CA;"));
                    Assert.Contains("FA014250000;", radio.ReceivedThrough(link));
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Fact]
        public void AMeterReadOnAuxPort6IsAnsweredByTheRadio()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var program = new AuxProgram())
            {
                MainForm6 window = StartAuxPort6(link, program);
                try
                {
                    link.SendCommand("RM5100000;", true);
                    Assert.Equal("RM5100000;", program.Ask("RM;"));
                    Assert.Equal("CA001;", program.Ask("CA;"));
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Fact]
        public void AProgramOnAuxPort6ReadsTheModesTheWindowKeepsWithoutAskingTheRadio()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var program = new AuxProgram())
            {
                MainForm6 window = StartAuxPort6(link, program);
                try
                {
                    MainForm6.mdCached = "MD03";
                    MainForm6.mdSubCached = "MD12";
                    Assert.Equal("MD03;", program.Ask("MD0;"));
                    Assert.Equal("MD12;", program.Ask("MD1;"));

                    Assert.DoesNotContain(radio.ReceivedThrough(link), c => c.StartsWith("MD"));
                }
                finally
                {
                    Close(window);
                }
            }
        }

        [Fact]
        public void OnlyKeyOneAndZeroFromAuxPort6KeyTheRadio()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var program = new AuxProgram())
            {
                Settings.Default.ConnectionType = "Aux_Port";
                MainForm6 window = StartAuxPort6(link, program);
                try
                {
                    program.Port.Write("KY2;");
                    program.Port.Write("KY1;");
                    Assert.Equal("CA001;", program.Ask("CA;"));

                    Assert.Equal(new[] { "ID;", "TX1;", "ID;" }, radio.ReceivedThrough(link));
                }
                finally
                {
                    Close(window);
                    Settings.Default.ConnectionType = "Serial";
                }
            }
        }
    }
}
