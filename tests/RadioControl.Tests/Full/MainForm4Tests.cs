using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Properties;
using Xunit;
using static RadioControl.Tests.Reflected;

namespace RadioControl.Tests
{
    /// <summary>
    /// The radio window MainForm4 on the link MainForm3 opens to the stand-in radio.
    /// </summary>
    public class MainForm4Tests
    {
        public MainForm4Tests()
        {
            // The promotion the window shows on load has been answered for this version.
            Settings.Default.AddOnPacPromoLastVersion = Application.ProductVersion;
            Settings.Default.AddOnPacPromoDontShow = true;
            // A keypad or CW memory window the program closed is stored as open, and the next
            // window's load would open it again.
            Settings.Default.vfoaOpen = false;
            Settings.Default.vfobOpen = false;
            Settings.Default.YaesuCWMemoryFormOpen = false;
        }

        // Controls.Find ignores case, and the window holds both auxSlider and AuxSlider.
        private static T Find<T>(Form window, string name) where T : Control =>
            (T)window.Controls.Find(name, true).Single(c => c.Name == name);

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
        public void AStepDownBelow100KHzShowsTheFrequencySent()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                var box = Find<TextBox>(window, "FrequencyBox");
                box.Text = "1'050'000";
                box.SelectionStart = 0;
                Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Assert.Equal("FA00050000", link.SendCommand("FA;", true));
                Assert.Equal("0050'000", box.Text);
            }
        }

        [Fact]
        public void TheVfoATuningSliderShowsItsFrequencyInTheVfoABox()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                string frequency = MainForm4.faFrequency;
                try
                {
                    MainForm4.faFrequency = "7074000";
                    Raise(Find<ColorSlider.ColorSlider>(window, "faTuneSlider"), "OnKeyDown", new KeyEventArgs(Keys.Right));
                    // The separator is a hidden text.
                    Assert.Equal("7074001", Find<TextBox>(window, "FrequencyBox").Text);
                }
                finally
                {
                    MainForm4.faFrequency = frequency;
                }
            }
        }

        [Fact]
        public void ABandReplyIn28MHzLightsThe10MetreButton()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                MainForm4.IsCompact = false;
                window.UpdateFrequencyDisplay("28074000");
                // Unloaded, the window has no skin colours: the lit button shows by its style.
                Assert.Equal(FlatStyle.Standard, Find<Button>(window, "antennaButton10").FlatStyle);
                Assert.Equal(FlatStyle.Popup, Find<Button>(window, "antennaButton12").FlatStyle);
            }
        }

        [Fact]
        public void AMutedLevelReadingInSplitOffsetModeIsTakenOnTheModesOwnRange()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                string mode = MainForm4.CurrentMode;
                try
                {
                    var slider = Find<ColorSlider.ColorSlider>(window, "levelSlider");
                    // The range an earlier mode's load left on the slider.
                    slider.Minimum = 0;
                    slider.Maximum = 6;
                    MainForm4.CurrentMode = "Split Offset Frequency";
                    typeof(MainForm4).GetField("IsMuted", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, true);
                    typeof(MainForm4).GetMethod("UpdateSliderValue", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(window, new object[] { "PC0050" });
                    Assert.Equal(5, slider.Minimum);
                    Assert.Equal(50, slider.Value);
                }
                finally
                {
                    MainForm4.CurrentMode = mode;
                }
            }
        }

        [Fact]
        public void AClickOnTheNoiseBlankerBoxSettlesOnItsNextState()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                MainForm4.CurrentMode = "FT-891";
                MainForm4.IsCompact = false;
                var box = Find<CheckBox>(window, "EnableCheckBox");
                Raise(box, "OnClick", EventArgs.Empty);
                Assert.True(box.Checked);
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

        private static void Click(ToolStripItem item) =>
            typeof(ToolStripItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { EventArgs.Empty });

        private static ToolStripMenuItem Item(Form window, string name) =>
            (ToolStripMenuItem)window.MainMenuStrip.Items.Find(name, false).Single();

        [Fact]
        public void TheStepButtonsStepTheDigitUnderTheCaretOfTheBoxLastClicked()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                var main = Find<TextBox>(window, "FrequencyBox");
                main.Text = "7'074'000";
                Raise(main, "OnMouseDown", new MouseEventArgs(MouseButtons.None, 1, 0, 0, 0));
                Raise(Find<Button>(window, "upMenuButton"), "OnClick", EventArgs.Empty);
                Assert.Equal("8'074'000", main.Text);
                Assert.Equal(8074000, long.Parse(link.SendCommand("FA;", true).Substring(2)));

                var sub = Find<TextBox>(window, "frequencyBox");
                sub.Text = "7'074'000";
                Raise(sub, "OnMouseDown", new MouseEventArgs(MouseButtons.None, 1, 0, 0, 0));
                Raise(Find<Button>(window, "cancelButton"), "OnClick", EventArgs.Empty);
                Assert.Equal("6'074'000", sub.Text);
                Assert.Equal(6074000, long.Parse(link.SendCommand("IF;", true).Substring(2)));
            }
        }

        [Fact]
        public void TheStepUpButtonSendsTheMainFrequencyOneKilohertzHigher()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                MainForm4.CurrentMode = "FT-891";
                Find<TextBox>(window, "FrequencyBox").Text = "7'074'000";
                Raise(Find<Button>(window, "stepUpButton"), "OnClick", EventArgs.Empty);
                Assert.Equal(7075000, long.Parse(link.SendCommand("IF;", true).Substring(2)));
            }
        }

        [Fact]
        public void AViewItemChecksOnlyItselfAndSendsItsDisplayCommand()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                MainForm4.CurrentMode = "FT-891";
                Click(Item(window, "menuItemPanel5"));
                Click(Item(window, "homeMenuItem"));

                Assert.True(Item(window, "homeMenuItem").Checked);
                Assert.False(Item(window, "menuItemPanel5").Checked);
                string[] received = radio.ReceivedThrough(link);
                Assert.Equal(new[] { "#DDM0;", "DD1;" }, received.Where(c => c.Contains("DD")));
            }
        }

        [Fact]
        public void TheCommandItemsAndTheRoofingFilterButtonSendTheirCommands()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                MainForm4.IsCompact = false;
                Click(Item(window, "commandMenuItem4"));
                Raise(Find<Button>(window, "roofingFilterButton"), "OnClick", EventArgs.Empty);

                string[] received = radio.ReceivedThrough(link);
                Assert.Contains("#DBC2;", received);
                Assert.Contains("RF;", received);
            }
        }

        [Fact]
        public void OpeningTheMenuBarEnablesOnlyTheScopeAndLoggingItemsTheSettingsAllow()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                string scope = Settings.Default.K3Scope;
                try
                {
                    Settings.Default.K3Scope = "Dual Pan";
                    link.isCwSkimmerEnabled = false;
                    window.MainMenuStrip.GetType().GetMethod("OnMenuActivate", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(window.MainMenuStrip, new object[] { EventArgs.Empty });

                    Assert.False(Item(window, "Rate1MenuItem").Enabled);
                    Assert.True(Item(window, "kx3ScopeMenuItem").Enabled);
                    Assert.False(Item(window, "loggingMenuItem").Enabled);
                }
                finally
                {
                    Settings.Default.K3Scope = scope;
                }
            }
        }

        [Fact]
        public void TheCwMemoryItemOpensTheMemoryWindowAndClosesItAgain()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                window.Show();
                Click(Item(window, "cwMemoryMenuItem"));
                Assert.Single(Application.OpenForms.OfType<CwMemoryForm>());
                Click(Item(window, "cwMemoryMenuItem"));
                Assert.Empty(Application.OpenForms.OfType<CwMemoryForm>());
                // Closed, the window also stops its polling thread.
                window.Close();
            }
        }

        [Fact]
        public void TheAboutItemShowsTheAboutWindow()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
                Assert.Equal(1, ModalWatcher.ClosedWhile<AboutForm2>(() => Click(Item(window, "aboutDialogMenuItem"))));
        }

        [Fact]
        public void TheBackButtonsSendTheirControlBehindTheOthersAndSetTheStatus()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                var small = Find<Button>(window, "SmallWindowButton");
                Raise(small, "OnClick", EventArgs.Empty);
                Assert.Equal(small.Parent.Controls.Count - 1, small.Parent.Controls.GetChildIndex(small));

                var slider = Find<ColorSlider.ColorSlider>(window, "FirstSlider");
                Raise(Find<Button>(window, "overlayOneButton"), "OnClick", EventArgs.Empty);
                Assert.Equal(slider.Parent.Controls.Count - 1, slider.Parent.Controls.GetChildIndex(slider));
                Assert.Equal("Enable Logging", Find<Label>(window, "StatusLabel").Text);
            }
        }

        [Fact]
        public void TheFirstThreeCommandItemsSendTheirOwnCommands()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                MainForm4 window = link.ShowRadioWindow4();
                try
                {
                    // The load's reads with hidden names leave digits the radio has taken no
                    // terminator for yet; a read ends them first.
                    int before = radio.ReceivedThrough(link).Length;
                    Click(Item(window, "commandMenuItem1"));
                    Click(Item(window, "commandMenuItem2"));
                    Click(Item(window, "commandMenuItem3"));

                    Assert.Equal(new[] { "#DDP1;", "#DBC8;", "#DBC1;", "ID;" }, radio.ReceivedThrough(link).Skip(before));
                }
                finally
                {
                    window.Close();
                }
            }
        }

        [Fact]
        public void TheFunctionKeysStepTheMainFrequencyAndTheSpaceBarKeysTheTransmitter()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                MainForm4 window = link.ShowRadioWindow4();
                bool spaceBar = Settings.Default.SpaceBarTransmit;
                try
                {
                    // A read first ends the digits the load's hidden reads leave unterminated.
                    radio.ReceivedThrough(link);
                    Find<TextBox>(window, "FrequencyBox").Text = "7074000";
                    Raise(window, "OnKeyDown", new KeyEventArgs(Keys.F10));
                    Assert.Equal("FA07074001", link.SendCommand("FA;", true));
                    Raise(window, "OnKeyDown", new KeyEventArgs(Keys.Add));
                    Raise(window, "OnKeyDown", new KeyEventArgs(Keys.F9));
                    Assert.Equal("FA07073990", link.SendCommand("FA;", true));

                    Settings.Default.SpaceBarTransmit = true;
                    var indicator = Find<PictureBox>(window, "transmitIndicator");
                    Raise(window, "OnKeyDown", new KeyEventArgs(Keys.Space));
                    Assert.True(indicator.Visible);
                    Assert.Contains("TX;", radio.ReceivedThrough(link));
                    Raise(window, "OnKeyUp", new KeyEventArgs(Keys.Space));
                    Assert.False(indicator.Visible);
                }
                finally
                {
                    Settings.Default.SpaceBarTransmit = spaceBar;
                    window.Close();
                }
            }
        }

        [Fact]
        public void TheFixedStepButtonsSendTheMainFrequencyMovedByTheirStep()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                MainForm4.CurrentMode = "";
                Find<TextBox>(window, "FrequencyBox").Text = "7074000";
                // The command's prefix and terminator are hidden texts: the digits go out alone,
                // and the radio reads them with the next command's terminator.
                Raise(Find<Button>(window, "stepUp3000Button"), "OnClick", EventArgs.Empty);
                Assert.StartsWith("07077000", radio.ReceivedThrough(link).Last());
                Raise(Find<Button>(window, "stepDown10000Button"), "OnClick", EventArgs.Empty);
                Assert.StartsWith("07064000", radio.ReceivedThrough(link).Last());
            }
        }

        [Fact]
        public void AFixedStepButtonStepsTheGroupedFrequencyOnDisplay()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                MainForm4.CurrentMode = "";
                Find<TextBox>(window, "FrequencyBox").Text = "7'074'000";
                Raise(Find<Button>(window, "stepUp3000Button"), "OnClick", EventArgs.Empty);
                Assert.StartsWith("07077000", radio.ReceivedThrough(link).Last());
            }
        }

        [Fact]
        public void TheModeChangeButtonsSendTheModesCommandsAndLabelTheVoxDelay()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                MainForm4.CurrentMode = "C1-SPECTRUM";
                var box = Find<CheckBox>(window, "statusCheckBox");
                Raise(Find<Button>(window, "modeChangedButton"), "OnClick", EventArgs.Empty);
                Assert.Equal("VOX OFF DELAY", box.Text);
                Raise(Find<Button>(window, "modeChangedAltButton"), "OnClick", EventArgs.Empty);
                Assert.Equal("VOX ON DELAY", box.Text);

                string[] received = radio.ReceivedThrough(link);
                Assert.Equal(2, received.Count(c => c == "IDR0030;"));
                Assert.Equal(2, received.Count(c => c == "AG1;"));
            }
        }

        [Fact]
        public void EachStepSizeButtonShowsItselfSelected()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                MainForm4 window = link.ShowRadioWindow4();
                try
                {
                    var active = Field<System.Drawing.Color>(window, "activeColor");
                    string[] names = { "StepOneButton", "StepSmallButton", "StepLargeButton" };
                    foreach (string name in new[] { "StepLargeButton", "StepOneButton", "StepSmallButton" })
                    {
                        Raise(Find<Button>(window, name), "OnClick", EventArgs.Empty);
                        Assert.Equal(new[] { name }, names.Where(n => Find<Button>(window, n).ForeColor == active));
                    }
                }
                finally
                {
                    window.Close();
                }
            }
        }

        [Fact]
        public void AClickInEitherFrequencyBoxOpensItsKeypadOnce()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                MainForm4 window = link.ShowRadioWindow4();
                try
                {
                    var click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                    Raise(Find<TextBox>(window, "FrequencyBox"), "OnMouseClick", click);
                    Raise(Find<TextBox>(window, "FrequencyBox"), "OnMouseClick", click);
                    Raise(Find<TextBox>(window, "frequencyBox"), "OnMouseClick", click);
                    KeypadForm[] keypads = Application.OpenForms.OfType<KeypadForm>().ToArray();
                    Assert.Equal(2, keypads.Length);
                    Assert.All(keypads, keypad => Assert.Same(window, keypad.Owner));
                    foreach (KeypadForm keypad in keypads)
                        keypad.Close();
                }
                finally
                {
                    window.Close();
                }
            }
        }

        [Fact]
        public void ThePresetButtonsStoreTheFilterStateAndSendItBack()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            using (var window = new MainForm4(link))
            {
                string narrow = MainForm4.naNarrowStatus, shift = MainForm4.isIFShift, width = MainForm4.shWidth;
                try
                {
                    // The three replies as the radio's status read leaves them.
                    MainForm4.naNarrowStatus = "NA01";
                    MainForm4.isIFShift = "IS0+0100";
                    MainForm4.shWidth = "SH0012";
                    Raise(Find<Button>(window, "savePresetButton"), "OnClick", EventArgs.Empty);
                    // Their separator is a hidden text.
                    Assert.Equal("NA01IS0+0100SH0012", Settings.Default.FilterPreset1);
                    Raise(Find<Button>(window, "loadPresetButton"), "OnClick", EventArgs.Empty);
                    Assert.StartsWith("NA01IS0+0100SH0012", radio.ReceivedThrough(link).Last());
                }
                finally
                {
                    MainForm4.naNarrowStatus = narrow;
                    MainForm4.isIFShift = shift;
                    MainForm4.shWidth = width;
                }
            }
        }

        [Fact]
        public void TheExitItemAsksFirstAndAClosedQuestionLeavesTheWindowOpen()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                MainForm4 window = link.ShowRadioWindow4();
                try
                {
                    using (var watcher = new ModalWatcher())
                    {
                        Click(Item(window, "exitMenuItem"));
                        Assert.Single(watcher.Messages);
                    }
                    Assert.True(window.Visible);
                }
                finally
                {
                    window.Close();
                }
            }
        }

        [Fact]
        public void OutsideItsFiveModelsTheWindowRefusesToClose()
        {
            using (var radio = new StandInRadio("0570"))
            using (var link = radio.OpenLink())
            {
                MainForm4 window = link.ShowRadioWindow4();
                try
                {
                    MainForm4.CurrentMode = "FT-891";
                    window.Close();
                    Assert.True(window.Visible);
                }
                finally
                {
                    MainForm4.CurrentMode = "";
                    window.Close();
                }
                Assert.True(window.IsDisposed);
            }
        }
    }
}
