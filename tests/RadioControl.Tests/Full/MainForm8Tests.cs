using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Properties;
using Xunit;
using static RadioControl.Tests.Reflected;

namespace RadioControl.Tests
{
    /// <summary>
    /// The radio window MainForm8 on the main window's link to the stand-in radio: its controls
    /// send their commands through MainForm3, the radio keeps what they set (read back through
    /// the link, whose answers come without the terminator).
    /// </summary>
    public class MainForm8Tests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;


        private static T Field<T>(MainForm8 window, string name) => (T)typeof(MainForm8).GetField(name, Private).GetValue(window);

        private static void PressKey(Control control, Keys key) =>
            typeof(Control).GetMethod("OnKeyDown", Private).Invoke(control, new object[] { new KeyEventArgs(key) });

        private static void Press(Control control) =>
            typeof(Control).GetMethod("OnClick", Private).Invoke(control, new object[] { EventArgs.Empty });

        private static void Choose(ToolStripItem item) =>
            typeof(ToolStripItem).GetMethod("OnClick", Private).Invoke(item, new object[] { EventArgs.Empty });

        [Theory]
        [InlineData("14.074.000", 5, Keys.Up, "FA14075000", "14.075.000")]
        [InlineData("14.074.000", 1, Keys.Down, "FA13074000", "13.074.000")]
        [InlineData("7.074.000", 8, Keys.Up, "FA07074001", "7.074.001")]
        public void TheArrowKeysStepTheFrequencyDigitUnderTheCaret(string shown, int caret, Keys key, string kept, string shownAfter)
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                window.FrequencyBox.Text = shown;
                window.FrequencyBox.SelectionStart = caret;

                PressKey(window.FrequencyBox, key);

                Assert.Equal(kept, link.SendCommand("FA;", true));
                Assert.Equal(shownAfter, window.FrequencyBox.Text);
            }
        }

        [Fact]
        public void AFrequencyAboveTheRadiosRangeIsNotSent()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                link.SendCommand("FA14074000;", false);
                window.FrequencyBox.Text = "450.000.000";
                window.FrequencyBox.SelectionStart = 0;

                PressKey(window.FrequencyBox, Keys.Up);

                Assert.Equal("FA14074000", link.SendCommand("FA;", true));
                Assert.Equal(new[] { "ID;", "FA14074000;", "FA;" }, radio.Received());
                Assert.Equal("450.000.000", window.FrequencyBox.Text);
            }
        }

        [Theory]
        [InlineData(6, Keys.Right, "IS 101400")]
        [InlineData(-2, Keys.Left, "IS 000600")]
        public void TheIfShiftSliderSendsItsLevelWithTheDirectionFirst(int start, Keys key, string kept)
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                typeof(MainForm8).GetField("isAltMode", Private).SetValue(window, true);
                MainForm8.isSecondaryMode = false;
                var slider = Field<ColorSlider.ColorSlider>(window, "FineSlider");
                slider.Minimum = -50;
                slider.Maximum = 50;
                slider.Value = start;

                PressKey(slider, key);

                Assert.Equal(kept, link.SendCommand("IS;", true));
            }
        }

        [Fact]
        public void TheNotchLevelGoesToTheReceiverThatTheReceiveButtonsChose()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                // The frames the window rebuilds on a receiver change, as the radio's replies fill them.
                MainForm8.faFrequency = MainForm8.fbFrequency = "14074000";
                MainForm8.rtClarifierStatus = MainForm8.xtClarifierStatus = "RT0";
                MainForm8.mdCached = MainForm8.mdSubCached = "MD02";
                MainForm8.ifGeneralInfo = MainForm8.oiOppositeBandInfo = "IF" + new string('0', 25);
                var notch = Field<CheckBox>(window, "ModeCheckBox");
                var slider = Field<ColorSlider.ColorSlider>(window, "levelSlider");
                slider.Maximum = 320;
                notch.Checked = true;

                Press(window.ResetButton);
                slider.Value = 44;
                PressKey(slider, Keys.Right);
                Press(window.RxButton);
                slider.Value = 11;
                PressKey(slider, Keys.Right);

                Assert.Equal("BC02045", link.SendCommand("BC;", true));
                Assert.Equal("BD02012", link.SendCommand("BD;", true));
            }
        }

        [Theory]
        [InlineData("14074000", "BandButtonLow1")]
        [InlineData("7074000", "BandButtonMid3")]
        [InlineData("145500000", "BandButtonHigh2")]
        public void TheFrequencyTheRadioReportsLightsTheButtonOfItsBand(string hertz, string lit)
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                MainForm8.isSecondaryMode = false;
                var litButton = Field<Button>(window, lit);

                window.ApplyPrimaryFrequency(hertz);

                foreach (Control button in Field<Panel>(window, "BrowsePanel").Controls)
                    if (button is Button)
                        Assert.Equal(button == litButton ? FlatStyle.Standard : FlatStyle.Popup, ((Button)button).FlatStyle);
            }
        }

        [Fact]
        public void AFrequencyFromTheLogbookIsPassedOnToTheWindowsItOpened()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                var told = new List<KeyValueEventArgs>();
                window.StatusChanged += (sender, e) => told.Add(e);

                window.ImportRecord("14074", "call", "DL1ABC");
                window.ImportRecord("not a frequency", "call", "DL2XYZ");

                var only = Assert.Single(told);
                Assert.Equal("call", only.Key);
                Assert.Equal("DL1ABC", only.Value);
            }
        }

        [Fact]
        public void TheStepButtonsStepTheDigitClickedInTheSecondBox()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                var box = Field<TextBox>(window, "KeyEntryBox");
                box.Text = "7.074.000";
                window.FrequencyBox.Text = "14.074.000";
                // The steps went to the first box, as a click in it leaves them; a click at the
                // second box's left edge, on its first digit, turns them to the second box.
                typeof(MainForm8).GetField("editingFrequency", Private).SetValue(window, true);
                Raise(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

                Press(Field<Button>(window, "EditButton"));
                Assert.Equal("8.074.000", box.Text);
                Press(Field<Button>(window, "ApplyButton"));
                Press(Field<Button>(window, "ApplyButton"));

                Assert.Equal("6.074.000", box.Text);
                Assert.Equal(new[] { "FA008074000;", "FA007074000;", "FA006074000;" }, radio.ReceivedThrough(link).Skip(1).Take(3));
            }
        }

        [Theory]
        [InlineData("SlotButton4", "RF_ROOFING_FILTER")]
        [InlineData("SlotButton3", "RF_ROOFING_FILTER_6kHz")]
        [InlineData("SlotButton2", "RF_ROOFING_FILTER_15kHz")]
        [InlineData("SlotButton1", "RF_ROOFING_FILTER_50kHz")]
        public void ARoofingFilterButtonSendsItsFilter(string button, string sent)
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                MainForm8.isSecondaryMode = false;
                MainForm8.mdCached = "USB";

                Press(Field<Button>(window, button));

                // The window sends the filter without a terminator, so it reaches the radio ahead of the next command.
                Assert.Equal(sent + "ID;", radio.ReceivedThrough(link).Last());
            }
        }

        [Fact]
        public void TheFormsShortcutKeysBringTheirPanelForwardOnKeyDownAndKeyUp()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                var panels = Field<Panel>(window, "SkinPanel").Controls;

                Raise(window, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.B));
                Assert.Equal(0, panels.GetChildIndex(Field<Panel>(window, "BrowsePanel")));
                Raise(window, "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.C));
                Assert.Equal(0, panels.GetChildIndex(Field<Panel>(window, "ChannelPanel")));
            }
        }

        [Fact]
        public void TheArrowKeysAnnounceTheNoiseBlankerMode()
        {
            // A voice on the PATH that keeps what it is given to speak.
            string dir = Path.Combine(Path.GetTempPath(), "voice-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string spoken = Path.Combine(dir, "spoken");
            File.WriteAllText(Path.Combine(dir, "espeak-ng"), "#!/bin/sh\n{ cat; echo; } >> " + spoken + "\n");
            Process.Start("chmod", "+x " + Path.Combine(dir, "espeak-ng")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            try
            {
                Settings.Default.SpeechEnable = true;

                Raise(window, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Down));
                System.Threading.Thread.Sleep(500);
                Raise(window, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Down));
                System.Threading.Thread.Sleep(500);

                Assert.Equal(new[] { "noise blanker mode two", "noise blanker mode three" }, File.ReadAllLines(spoken));
            }
            finally
            {
                Settings.Default.SpeechEnable = false;
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void TheButtonBesideTheKeyerOpensAndClosesTheCwMemories()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                var button = Field<Button>(window, "button14");

                Press(button);
                var memories = Application.OpenForms.OfType<CwMemoryForm>().Single();
                Press(button);

                Assert.True(memories.IsDisposed);
            }
        }

        [Fact]
        public void TheMenuOpensTheFilterAdjustmentWindowOnTheRadiosFilterValue()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                MainForm8.vfFilter = "VF00127";

                Choose(Field<ToolStripMenuItem>(window, "detailMenuItem"));
                Application.DoEvents();

                var adjustment = Application.OpenForms.OfType<AdjustmentForm>().Single();
                Assert.Equal("127", ((TextBox)typeof(AdjustmentForm).GetField("textBoxFilter", Private).GetValue(adjustment)).Text);
                adjustment.Close();
            }
        }

        [Fact]
        public void TheRightMeterItemsBringTheirPanelForwardAndTickOnlyThemselves()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                var panels = Field<Panel>(window, "SkinPanel").Controls;
                var home = Field<ToolStripMenuItem>(window, "HomeMenuItem");
                var help = Field<ToolStripMenuItem>(window, "HelpMenuItem");

                Choose(home);
                Assert.Equal(0, panels.GetChildIndex(Field<Panel>(window, "HomePanel")));
                Choose(help);

                Assert.Equal(0, panels.GetChildIndex(Field<Panel>(window, "HelpPanel")));
                Assert.True(help.Checked);
                Assert.False(home.Checked);
            }
        }

        [Fact]
        public void TheLoadSaveAndExitButtonsSetTheTuningSlidersStep()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                MainForm8.faFrequency = "14074000";
                var slider = Field<ColorSlider.ColorSlider>(window, "ColorSliderSecondary");
                var sent = new List<string>();

                foreach (var button in new[] { window.SaveButton, window.LoadButton, window.ExitButton })
                {
                    Press(button);
                    Assert.Equal(FlatStyle.Standard, button.FlatStyle);
                    PressKey(slider, Keys.Right);
                    sent.Add(radio.ReceivedThrough(link).Last());
                }

                // The slider's frequency goes out as digits between a hidden prefix and terminator.
                Assert.Equal(new[] { "14074010ID;", "14074001ID;", "14074100ID;" }, sent);
                Assert.Equal(FlatStyle.Popup, window.SaveButton.FlatStyle);
                Assert.Equal(FlatStyle.Popup, window.LoadButton.FlatStyle);
            }
        }

        [Fact]
        public void AClickInTheFirstBoxTurnsTheStepButtonsToItsDigit()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                window.FrequencyBox.Text = "7.074.000";

                Raise(window.FrequencyBox, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Press(Field<Button>(window, "EditButton"));

                Assert.Equal("8.074.000", window.FrequencyBox.Text);
                Assert.Equal("FA08074000", link.SendCommand("FA;", true));
            }
        }

        [Fact]
        public void ADoubleClickInEitherFrequencyBoxOpensItsKeypad()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                MainForm8.IsCalibrated = MainForm8.IsLogging = false;
                var doubleClick = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0);

                Raise(window.FrequencyBox, "OnMouseDoubleClick", doubleClick);
                Raise(Field<TextBox>(window, "KeyEntryBox"), "OnMouseDoubleClick", doubleClick);
                Raise(window.FrequencyBox, "OnMouseDoubleClick", doubleClick);

                var keypads = Application.OpenForms.OfType<KeypadForm>().ToList();
                Assert.Equal(2, keypads.Count);
                keypads.ForEach(keypad => keypad.Close());
            }
        }

        [Fact]
        public void TheFilterPresetIsStoredAndThenSentAsOneCommand()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                MainForm8.naNarrowStatus = "NA01";
                MainForm8.isIFShift = "IS0+0100";
                MainForm8.shWidth = "SH0012";

                Press(Field<Button>(window, "savePresetButton"));
                Assert.Equal("NA01IS0+0100SH0012", Settings.Default.FilterPreset1);
                Press(Field<Button>(window, "loadPresetButton"));

                // The terminators between the fields are hidden, so the preset reaches the radio as one run.
                Assert.Equal("NA01IS0+0100SH0012ID;", radio.ReceivedThrough(link).Last());
            }
        }

        [Fact]
        public void TheLookButtonTogglesTheTransmitButtonsLookAndMainPanelGoesBackOnAClick()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                var transmit = Field<Button>(window, "TransmitButton");
                var look = Field<Button>(window, "transmitLookButton");
                var panels = Field<Panel>(window, "SkinPanel").Controls;
                var main = Field<Panel>(window, "mainPanel");

                Press(look);
                Assert.Equal(FlatStyle.Popup, transmit.FlatStyle);
                Press(look);
                Assert.Equal(FlatStyle.Standard, transmit.FlatStyle);

                Press(main);
                Assert.Equal(panels.Count - 1, panels.GetChildIndex(main));
            }
        }

        [Fact]
        public void TheExitItemAsksBeforeItEndsTheProgram()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            using (var watcher = new ModalWatcher())
            {
                Choose(Field<ToolStripMenuItem>(window, "exitMenuItem"));

                Assert.Single(watcher.Messages);
                Assert.False(window.IsDisposed);
            }
        }

        [Fact]
        public void TheTransmitItemSwitchesTheMeterOnTransmitAndKeepsTheChoice()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                var item = Field<ToolStripMenuItem>(window, "menuTransmit");

                Choose(item);
                Assert.True(item.Checked);
                Assert.True(Settings.Default.SwitchMeterOnTransmit);
                Assert.Equal(0, Field<Panel>(window, "SkinPanel").Controls.GetChildIndex(Field<Panel>(window, "StatusPanel0")));
                Choose(item);

                Assert.False(item.Checked);
                Assert.False(Settings.Default.SwitchMeterOnTransmit);
            }
        }

        [Fact]
        public void AMemoryChannelReplyShowsTheChannelAndTheMemoryButtonShowsItAgain()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                typeof(MainForm8).GetField("isAltMode", Private).SetValue(window, true);
                var show = typeof(MainForm8).GetMethod("UpdateChannelDisplay", Private);
                var channel = Field<Label>(window, "channelValue");

                // The reply's flag at 22: 1 memory channel (here 012), 0 VFO.
                show.Invoke(window, new object[] { "IF012" + new string('0', 17) + "1" + "0000" });
                Assert.Equal("Memory Channel: 012", channel.Text);
                show.Invoke(window, new object[] { "IF012" + new string('0', 17) + "0" + "0000" });
                Press(Field<Button>(window, "DialButton"));

                Assert.Equal("012", channel.Text);
            }
        }

        [Fact]
        public void AMemoryWriteCarriesANegativeClarifierOffsetAsFourDigits()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            try
            {
                MainForm8.CurrentMode = "FT-450";
                MainForm8.faFrequency = "14074000";
                MainForm8.rtClarifierStatus = MainForm8.xtClarifierStatus = "RT0";
                MainForm8.mdCached = "MD02";
                MainForm8.ctRepeaterTone = "CT00";
                MainForm8.ctcssTone = "CN012";
                MainForm8.osRepeaterOffset = "OS00";
                MainForm8.clarifierOffsetValue = -25;

                window.LogMessage("5");

                // Channel, frequency, then the offset's digits (its sign and the terminators are hidden).
                Assert.StartsWith("5140740000025", radio.ReceivedThrough(link).Last());
            }
            finally
            {
                MainForm8.CurrentMode = "";
                MainForm8.clarifierOffsetValue = 0;
            }
        }

        [Fact]
        public void CtrlIWithSpeechOnDoesNotFailOnTheShownFrequencies()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            try
            {
                Settings.Default.SpeechEnable = true;
                window.FrequencyBox.Text = "14.074.000";
                Field<TextBox>(window, "KeyEntryBox").Text = "7.074.000";

                Assert.Null(Record.Exception(() => Raise(window, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.I))));
            }
            finally
            {
                Settings.Default.SpeechEnable = false;
            }
        }

        [Fact]
        public void TheWheelWithTheCaretAfterTheLastDigitStepsTheLastDigit()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm8(link))
            {
                window.FrequencyBox.Text = "7.074.000";
                window.FrequencyBox.SelectionStart = window.FrequencyBox.TextLength;
                typeof(MainForm8).GetField("isFirstBoxWheelEnabled", Private).SetValue(window, true);

                typeof(MainForm8).GetMethod("OnFirstBoxMouseWheel", Private)
                    .Invoke(window, new object[] { window.FrequencyBox, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 1) });

                Assert.Equal("7.074.001", window.FrequencyBox.Text);
                Assert.Equal("FA07074001", link.SendCommand("FA;", true));
            }
        }
    }
}
