/*
 * Handles clarifier on/off and reset, main-window shutdown and memory-channel recall, all by
 * sending text commands through radioLink.SendCommand, with the command set chosen by whether
 * ActiveMode is "K3". The on/off state of FilterApplyButton and HelpButton lives in the buttons'
 * own ForeColor, which is compared against activeColor and inactiveColor rather than held in a
 * separate flag. ColorSlider14 is shared with the other clarifier, whose state is kept in
 * rtClarifierStatus. On closing, HandleMainFormClosing writes which child windows are open into
 * Properties.Settings, closes them, calls CloseLaunchedProcesses, stops polling and the radio
 * link, and saves the window position. Spoken feedback goes through SpeechAnnouncer whenever
 * SpeechEnable is set.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Properties = ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Marker colors for toggle buttons: a button whose ForeColor equals activeColor counts as
        /// on, and one equal to inactiveColor counts as off, so changing either value also changes
        /// how existing button states are read.
        /// </summary>
        private Color activeColor = SystemColors.HotTrack;
        private Color inactiveColor = SystemColors.GrayText;


        /// <summary>
        /// Flips the clarifier by reading FilterApplyButton.ForeColor: inactiveColor means it is
        /// off and the turn-on branch runs, while any other color takes the turn-off branch.
        /// Afterwards the button color, its FlatStyle and the xtClarifierStatus text ("ON"/"OFF")
        /// all agree with the command that was sent.
        /// </summary>
        private void ToggleClarifier(object sender, EventArgs e)
        {
            if (ActiveMode != "K3")
            {
                if (FilterApplyButton.ForeColor == inactiveColor)
                {
                    var t = radioLink.SendCommand("CL1;", true);
                    FilterApplyButton.ForeColor = activeColor;
                    FilterApplyButton.FlatStyle = FlatStyle.Standard;
                    xtClarifierStatus = "ON";
                    ColorSlider14.Enabled = true;

                    if (Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak("Clarifier On");
                    }
                }
                else
                {
                    var s = radioLink.SendCommand("CL0;", true);
                    FilterApplyButton.ForeColor = inactiveColor;
                    FilterApplyButton.FlatStyle = FlatStyle.Popup;
                    xtClarifierStatus = "OFF";
                    if (Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak("Clarifier Off");
                    }

                    // The slider is shared with the other clarifier: it stays enabled while
                    // rtClarifierStatus holds the text OnRtClarifierClick stores when it is on.
                    if (rtClarifierStatus != EmbeddedStrings.ReadString(69889))
                    {
                        ColorSlider14.Enabled = false;
                    }
                }
            }
            else
            {
                // The K3 branch picks its command from the third character of rtClarifierStatus,
                // which therefore needs at least three characters or Substring throws before
                // anything is sent.
                if (FilterApplyButton.ForeColor == inactiveColor)
                {
                    // "A" as the third character sends "RC A;" when turning on and "RC B;" when
                    // turning off; any other character sends the plain "RC;" in both directions.
                    if (rtClarifierStatus.Substring(2, 1) == "A")
                    {
                        radioLink.SendCommand("RC A;", true);
                    }
                    else
                    {
                        var s = radioLink.SendCommand("RC;", true);
                    }
                    FilterApplyButton.ForeColor = activeColor;
                    FilterApplyButton.FlatStyle = FlatStyle.Standard;
                    xtClarifierStatus = "ON";
                    ColorSlider14.Enabled = true;

                    if (Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak("Clarifier On");
                    }
                }
                else
                {
                    if (rtClarifierStatus.Substring(2, 1) == "A")
                    {
                        radioLink.SendCommand("RC B;", true);
                    }
                    else
                    {
                        radioLink.SendCommand("RC;", true);
                    }
                    FilterApplyButton.ForeColor = inactiveColor;
                    FilterApplyButton.FlatStyle = FlatStyle.Popup;
                    xtClarifierStatus = "OFF";
                    // As in the non-K3 branch, the shared slider is disabled only when the other
                    // clarifier is not on.
                    if (rtClarifierStatus != EmbeddedStrings.ReadString(69889))
                    {
                        ColorSlider14.Enabled = false;
                    }

                    if (Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak("Clarifier Off");
                    }
                }

            }

        }

        /// <summary>
        /// Sends the zero-offset command for the active radio type, then puts both offsetTextBox
        /// and ColorSlider14 back to 0 so the display matches; the on/off state of the clarifier is
        /// not changed.
        /// </summary>
        private void ResetClarifierDisplay(object sender, EventArgs e)
        {
            if (ActiveMode != "K3")
            {
                var t = radioLink.SendCommand("CF0000;", true);
                offsetTextBox.Text = "0";
                ColorSlider14.Value = 0;
            }
            else
            {
                var t = radioLink.SendCommand("RF+0000;", true);
                offsetTextBox.Text = "0";
                ColorSlider14.Value = 0;
            }

            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak("Clarifier Position Zero'd");
            }
        }

        /// <summary>
        /// Shutdown order: remember and close child windows, close launched programs, stop the data
        /// source and poll thread, optionally send "PS0;" and drop the link, then save the window
        /// position.
        /// </summary>
        private void HandleMainFormClosing(object sender, FormClosingEventArgs e)
        {
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak("Exiting");
            }

            // Each pass through the block below adds exactly one to closedFormCount, whichever
            // scope branch runs, so once the count equals 2 the window-state saving is skipped
            // entirely.
            isClosing = true;
            if (closedFormCount != 2)
            {
                // Any of these five menu items being checked means the scope window is open; its
                // open flag is stored before the window is closed so it can be reopened later.
                if (SamplingRateMenuItemC.Checked || SamplingRateMenuItemA.Checked || SamplingRateMenuItemB.Checked || ExportMenuItem.Checked || GaugeTextItem.Checked)
                {
                    Properties.Settings.Default.KX3ScopeOpen = true;
                    scopeForm.Close();

                    closedFormCount = closedFormCount + 1;
                }
                else
                {
                    Properties.Settings.Default.KX3ScopeOpen = false;
                    closedFormCount = closedFormCount + 1;
                }

                if (AuxiliaryItem.Checked)
                {
                    Properties.Settings.Default.clFormOpen = true;
                    SettingsForm.Close();
                }
                else
                {
                    Properties.Settings.Default.clFormOpen = false;
                }

                if (ColorItem2.Checked)
                {
                    Properties.Settings.Default.ShortwaveDBOpen = true;
                    AlarmForm.Close();
                }
                else
                {
                    Properties.Settings.Default.ShortwaveDBOpen = false;
                }

                // The calibration window is closed without recording an open flag, unlike the
                // other child windows.
                if (ToolsSubItem6.Checked)
                {
                    CalibrationForm.Close();
                }

                // Both branches store YaesuRadioMenuOpen as true; ActiveMode only decides whether
                // radioMenuForm or TrendForm is the window that gets closed.
                if (radioMenuItem.Checked)
                {
                    if(ActiveMode != "K3")
                    {
                        Properties.Settings.Default.YaesuRadioMenuOpen = true;
                        radioMenuForm.Close();
                    }
                    else
                    {
                        Properties.Settings.Default.YaesuRadioMenuOpen = true;
                        TrendForm.Close();
                    }
                }
                else
                {
                    Properties.Settings.Default.YaesuRadioMenuOpen = false;
                }

                if (SliderItem4.Checked)
                {
                    Properties.Settings.Default.AudioFFT_Open = true;
                    ModalForm.Close();
                }
                else
                {
                    Properties.Settings.Default.AudioFFT_Open = false;
                }

                if (SliderItem3.Checked)
                {
                    Properties.Settings.Default.AudioScope_Open = true;
                    OverlayForm.Close();
                }
                else
                {
                    Properties.Settings.Default.AudioScope_Open = false;
                }

                if (FrequencyMenuItem.Checked)
                {
                    frequencyForm.Close();
                    Properties.Settings.Default.FreqFormOpen = true;
                }
                else
                {
                    Properties.Settings.Default.FreqFormOpen = false;
                }

                if (FilterMenuItem3.Checked)
                {
                    Properties.Settings.Default.terminalFormOpen = true;
                    ImportForm.Close();
                }
                else
                {
                    Properties.Settings.Default.terminalFormOpen = false;
                }

                if (MacroMenuItem.Checked)
                {
                    Properties.Settings.Default.MacroFormOpen = true;
                    PrimaryPanelForm.Close();
                }
                else
                {
                    Properties.Settings.Default.MacroFormOpen = false;
                }

                // A single save persists all the open flags gathered above.
                Properties.Settings.Default.Save();
            }


            CloseLaunchedProcesses();

            // Stores RestartButton.Text into the ZinSpot setting; it is written to disk by the
            // later Save.
            Properties.Settings.Default.ZinSpot = RestartButton.Text;
            IsActive = false;
            DataSourceHandler.Shutdown();
            Thread.Sleep(1000);
            PollThread.Abort();
            // This branch tests the ConnectionType setting rather than ActiveMode, so the two can
            // select different paths.
            if (Properties.Settings.Default.ConnectionType != "K3")
            {
                // For non-K3 connections nothing is sent or closed unless the port is open and
                // AutoShutDown is set; otherwise the port is left as it is.
                if (radioLink.IsPortOpen)
                {
                    if (Properties.Settings.Default.AutoShutDown)
                    {
                        var ta = radioLink.SendCommand("PS0;", true);
                        IsActive = false;
                        Thread.Sleep(2000);
                        radioLink.port.Close();
                        radioLink.IsPortOpen = false;
                    }
               }
            }
            else
            {
                if (Properties.Settings.Default.AutoShutDown)
                {
                    var t = radioLink.SendCommand("PS0;", true);
                    IsActive = false;
                    Thread.Sleep(2000);
                    // The task returned by DisconnectAsync is only stored in a local, so closing
                    // carries on without waiting for it to complete.
                    var br = TransmitState.DisconnectAsync();
                    radioLink.IsPortOpen = false;
                }
                else
                {
                    // Without AutoShutDown the K3 link is still disconnected after the same
                    // two-second wait, just without sending "PS0;".
                    IsActive = false;
                    Thread.Sleep(2000);
                    var st = TransmitState.DisconnectAsync();
                    radioLink.IsPortOpen = false;
                }
            }

            // A minimized window reports an off-screen Location, so RestoreBounds supplies the
            // normal-state position that is saved instead.
            Point savedLocation = WindowState == FormWindowState.Minimized ? RestoreBounds.Location : Location;
            Properties.Settings.Default.K3FormStartPositionX = savedLocation.X;
            Properties.Settings.Default.K3FormStartPositionY = savedLocation.Y;
            Properties.Settings.Default.Save();


            // The window is restored only after the position has been saved, so the restore does
            // not change the stored coordinates.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

        }

        /// <summary>
        /// Ends each helper program that is non-null and whose LaunchNCloseOnExit setting is true,
        /// in a fixed order: first a polite CloseMainWindow, then Kill when that returns false.
        /// Close only releases this Process object; it does not end the program.
        /// </summary>
        public void CloseLaunchedProcesses()
        {
            // One try block covers all six processes, so the first exception, for example from a
            // process that has already exited, is swallowed and every process after it is left
            // running.
            try
            {
                if (SensorProcess != null && Properties.Settings.Default.Launch1CloseOnExit)
                {
                    if (SensorProcess.CloseMainWindow())
                    {
                        SensorProcess.Close();
                    }
                    else
                    {
                        SensorProcess.Kill();
                    }
                }
                if (CalibrationProcess != null && Properties.Settings.Default.Launch2CloseOnExit)
                {
                    if (CalibrationProcess.CloseMainWindow())
                    {
                        CalibrationProcess.Close();
                    }
                    else
                    {
                        CalibrationProcess.Kill();
                    }
                }
                if (ExportProcess != null && Properties.Settings.Default.Launch3CloseOnExit)
                {
                    if (ExportProcess.CloseMainWindow())
                    {
                        ExportProcess.Close();
                    }
                    else
                    {
                        ExportProcess.Kill();
                    }
                }
                if (ImportProcess != null && Properties.Settings.Default.Launch4CloseOnExit)
                {
                    if (ImportProcess.CloseMainWindow())
                    {
                        ImportProcess.Close();
                    }
                    else
                    {
                        ImportProcess.Kill();
                    }
                }
                if (LogProcess != null && Properties.Settings.Default.Launch5CloseOnExit)
                {
                    if (LogProcess.CloseMainWindow())
                    {
                        LogProcess.Close();
                    }
                    else
                    {
                        LogProcess.Kill();
                    }
                }
                if (HelpProcess != null && Properties.Settings.Default.Launch6CloseOnExit)
                {
                    if (HelpProcess.CloseMainWindow())
                    {
                        HelpProcess.Close();
                    }
                    else
                    {
                        HelpProcess.Kill();
                    }
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Flag03 is set here and keeps a second click from opening another keypad.
        /// </summary>
        private void OpenKeypadOnClick(object sender, MouseEventArgs e)
        {
            if (!Flag03)
            {
                Flag03 = true;

                var location = Location;


                Form keypad = new KeypadForm(this);
                keypad.StartPosition = FormStartPosition.Manual;
                keypad.Location = new Point(location.X, location.Y);
                // The static label is set before Show so the new keypad sees "ZinTextBox" from the
                // start; it is shared by every KeypadForm.
                KeypadForm._keypadLabel = "ZinTextBox";
                // Passing this makes the main form the keypad's owner, and the keypad opens at the
                // main form's top-left corner.
                keypad.Show(this);

            }
        }
        /// <summary>
        /// Recalls a channel given as decimal text; a non-numeric value makes Convert.ToInt32 throw
        /// before any command is sent.
        /// </summary>
        public void SetPrefix(string channel)

        {

            // Channel numbers start at 1 and MemoryTable rows at 0, so channel 5 reads row 4.
            var tu = Convert.ToInt32(channel) - 1;
            // Channels from ChannelCount to 117 inclusive are built from MemoryTable data; every
            // other number is sent as a plain "MC" recall. The table needs at least as many rows
            // as the channel number.
            if (Convert.ToInt32(channel) >= ChannelCount && Convert.ToInt32(channel) <= 117)
            {
                // Both branches first send "MX00000;" if HelpButton is not already marked active,
                // then mark it active so the command is not repeated.
                if (HelpButton.ForeColor != activeColor)
                {
                    var tg = radioLink.SendCommand("MX00000;", true);
                    HelpButton.ForeColor = activeColor;
                    HelpButton.FlatStyle = FlatStyle.Standard;
                }


                string s = Convert.ToString(MemoryTable.Rows[tu]["Frequency"]);

                // Example: "7.074MHZ" becomes "7074" and is padded to "000007074", so the command
                // sent is "EX00013;000007074;".
                s = s.Replace(".", "");
                s = s.Replace("MHZ", "");

                var t = radioLink.SendCommand("EX00013;" + s.PadLeft(9, '0') + ";", true);



                string d = Convert.ToString(MemoryTable.Rows[tu]["Mode"]);
                // The Mode column holds text that MapCode turns into the code placed after "MD".
                d = MapCode(d);
                var ts = radioLink.SendCommand("MD" + d + ";", true);

            }
            else
            {
                if (HelpButton.ForeColor != activeColor)
                {
                    var tg = radioLink.SendCommand("MX00000;", true);
                    HelpButton.ForeColor = activeColor;
                    HelpButton.FlatStyle = FlatStyle.Standard;
                }

                // Example: channel "5" becomes "MC005;"; a channel longer than three digits is not
                // padded or cut.
                channel = "MC" + channel.PadLeft(3, '0') + ";";

                var t = radioLink.SendCommand(channel, true);

            }
        }
    }
}
