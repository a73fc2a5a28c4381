/*
 * Saves the main form's state when it closes and handles the keypad channel entry. On closing, the
 * form records which companion windows are open and closes them, ends child programs that are
 * marked to close on exit, and stops the controller and worker thread. It then optionally sends a
 * shutdown command and releases the serial or network link, and finally stores the window
 * position. The keypad is opened from a mouse event with this form as its owner, and SetPrefix is
 * called with the entered channel number to tune the radio over radioLink with a sequence of
 * commands.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO.Compression;
using ElmeLix.Properties;
using WaveFormats = NAudio.Wave.WaveFormat;
using NAudio.Wave;
using System.Drawing;
using System.Threading.Tasks;
using System.Net.Sockets;
using static RadioControl.MainForm8;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        private void SaveStateOnClose(object sender, FormClosingEventArgs e)
        {
            // isClosing is set first, so it is already true while the companion windows below are
            // being closed.
            isClosing = true;
            #region Radio Settings
            if (Settings.Default.SpeechEnable)
            {
                // Any pending announcement is cancelled so the closing announcement is spoken at
                // once instead of waiting behind queued speech.
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(265791));
            }
            // This block adds 1 to closeStepCount in the scope branch and 1 more in the
            // channel-list branch, so each pass adds exactly 2. If the counter starts at 0, the
            // first pass raises it to 2 and any later call skips the whole settings block.
            if (closeStepCount != 2)
            {
                // The scope window counts as open if any one of the five scope menu items is
                // checked, and a single shared scopeForm is closed for all of them.
                if ((KX3ScopeMenuItem.Checked == false) && (KX3SamplingMenuItem.Checked == false) && (K3ScopeMenuItem.Checked == false) && (K3ScopeAltMenuItem.Checked == false) && (Kx3ScopeFifthMenuItem.Checked == false))
                {
                    Settings.Default.KX3ScopeOpen = false;
                    closeStepCount++;
                }
                else
                {
                    Settings.Default.KX3ScopeOpen = true;
                    scopeForm.Close();
                    closeStepCount++;
                }

                if (MenuChannelList.Checked)
                {
                    Settings.Default.SpectrumVFOBOpen = true;
                    SpectrumVfoBForm.Close();
                    closeStepCount++;
                }
                else
                {
                    Settings.Default.SpectrumVFOBOpen = false;
                    closeStepCount++;
                }
                // Each pair below works the same way: a checked menu item means the window is
                // open, so its open flag is saved as true and the window is closed. Otherwise the
                // flag is saved as false so it is not reopened later.
                if (ClFormMenuItem.Checked)
                {
                    Settings.Default.clFormOpen = true;
                    ClForm.Close();
                }
                else
                {
                    Settings.Default.clFormOpen = false;
                }
                if (MenuNoiseBlanker.Checked)
                {
                    Settings.Default.ShortwaveDBOpen = true;
                    ShortwaveDbForm.Close();
                }
                else
                {
                    Settings.Default.ShortwaveDBOpen = false;
                }

                if (AudioFftMenuItem.Checked)
                {
                    Settings.Default.AudioFFT_Open = true;
                    AudioFftForm.Close();
                }
                else
                {
                    Settings.Default.AudioFFT_Open = false;
                }
                if (AudioScopeMenuItem.Checked)
                {
                    Settings.Default.AudioScope_Open = true;
                    AudioScopeForm.Close();
                }
                else
                {
                    Settings.Default.AudioScope_Open = false;
                }
                // Unlike the other windows, PanelForm is only closed here and no open flag is
                // written for it.
                if (ClarifierResetMenuItem.Checked)
                {
                    PanelForm.Close();
                }
                // Which radio menu form is closed depends on isAltMode and CurrentMode, but every
                // path stores the same YaesuRadioMenuOpen flag as true.
                if (ClarifierMenuItem.Checked)
                {
                    if (isAltMode)
                    {
                        if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
                        {
                            Settings.Default.YaesuRadioMenuOpen = true;
                            RadioMenuForm.Close();
                        }
                        else if (CurrentMode == EmbeddedStrings.ReadString(148357))
                        {
                            Settings.Default.YaesuRadioMenuOpen = true;
                            RadioMenuAltForm.Close();
                        }
                        else
                        {
                            Settings.Default.YaesuRadioMenuOpen = true;
                            RadioMenuDefaultForm.Close();
                        }
                    }
                    else
                    {
                        Settings.Default.YaesuRadioMenuOpen = true;
                        RadioMenuFallbackForm.Close();
                    }
                }
                else
                {
                    Settings.Default.YaesuRadioMenuOpen = false;
                }

                if (FreqFormMenuItem.Checked)
                {
                    FreqForm.Close();
                    Settings.Default.FreqFormOpen = true;
                }
                else
                {
                    Settings.Default.FreqFormOpen = false;
                }
                if (TerminalFormMenuItem.Checked)
                {
                    Settings.Default.terminalFormOpen = true;
                    TerminalForm.Close();
                }
                else
                {
                    Settings.Default.terminalFormOpen = false;
                }
                if (MacroFormMenuItem.Checked)
                {
                    Settings.Default.MacroFormOpen = true;
                    MacroForm.Close();
                }
                else
                {
                    Settings.Default.MacroFormOpen = false;
                }

                // The first checked item in this chain decides the stored value. If none of the
                // six items is checked, RightMeterVisible keeps its previous value.
                if (ReportsMenuItem.Checked)
                {
                    Settings.Default.RightMeterVisible = EmbeddedStrings.ReadString(69352);
                }
                else if (HomeMenuItem.Checked)
                {
                    Settings.Default.RightMeterVisible = EmbeddedStrings.ReadString(69372);
                }
                else if (ArchiveMenuItem.Checked)
                {
                    Settings.Default.RightMeterVisible = EmbeddedStrings.ReadString(69379);
                }
                else if (ProfileMenuItem.Checked)
                {
                    Settings.Default.RightMeterVisible = EmbeddedStrings.ReadString(69363);
                }
                else if (RightMeterOption5MenuItem.Checked)
                {
                    Settings.Default.RightMeterVisible = EmbeddedStrings.ReadString(69386);
                }
                else if (HelpMenuItem.Checked)
                {
                    Settings.Default.RightMeterVisible = EmbeddedStrings.ReadString(69391);
                }

                // This save covers only the flags above, and it is skipped whenever the counter
                // check skips the block.
                Settings.Default.Save();
            }
            #endregion
            #region Close other programs
            // All six children share one try block, so an exception from any child skips the
            // children after it, and shutdown carries on with the code below.
            try
            {
                if (ChildProcess1 != null)
                {
                    if (Settings.Default.Launch1CloseOnExit)
                    {
                        // CloseMainWindow returns false when no close request can be sent to the
                        // process's main window, and in that case the process is killed instead.
                        // Close only releases this Process object and does not end the program.
                        if (ChildProcess1.CloseMainWindow())
                        {
                            ChildProcess1.Close();
                        }
                        else
                        {
                            ChildProcess1.Kill();
                        }
                    }
                }
                if (ChildProcess2 != null)
                {
                    if (Settings.Default.Launch2CloseOnExit)
                    {
                        if (ChildProcess2.CloseMainWindow())
                        {
                            ChildProcess2.Close();
                        }
                        else
                        {
                            ChildProcess2.Kill();
                        }
                    }
                }
                if (ChildProcess3 != null)
                {
                    if (Settings.Default.Launch3CloseOnExit)
                    {
                        if (ChildProcess3.CloseMainWindow())
                        {
                            ChildProcess3.Close();
                        }
                        else
                        {
                            ChildProcess3.Kill();
                        }
                    }
                }
                if (ChildProcess4 != null)
                {
                    if (Settings.Default.Launch4CloseOnExit)
                    {
                        if (ChildProcess4.CloseMainWindow())
                        {
                            ChildProcess4.Close();
                        }
                        else
                        {
                            ChildProcess4.Kill();
                        }
                    }
                }
                if (ChildProcess5 != null)
                {
                    if (Settings.Default.Launch5CloseOnExit)
                    {
                        if (ChildProcess5.CloseMainWindow())
                        {
                            ChildProcess5.Close();
                        }
                        else
                        {
                            ChildProcess5.Kill();
                        }
                    }
                }
                if (ChildProcess6 != null)
                {
                    if (Settings.Default.Launch6CloseOnExit)
                    {
                        if (ChildProcess6.CloseMainWindow())
                        {
                            ChildProcess6.Close();
                        }
                        else
                        {
                            ChildProcess6.Kill();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            #endregion

            // The channel button text is stored as ZinSpot only for these five modes; in any other
            // mode the earlier value stays.
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332) || CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
            {
                Settings.Default.ZinSpot = ChannelButton.Text;
            }
            // The controller is stopped before the worker thread is aborted, with a one-second
            // pause after each step, and both happen before the radio link is touched below.
            IsActive = false;
            controller.Shutdown();
            Thread.Sleep(1000);
            WorkerThread1.Abort();
            Thread.Sleep(1000);
            // When ConnectionType differs from the compared value, the serial port is used: the
            // shutdown command is sent only if the port is open and AutoShutDown is set, and
            // errors from closing the port are ignored. If the port is not open, or AutoShutDown
            // is off, nothing is sent and IsPortOpen is left as it is.
            if (Settings.Default.ConnectionType != EmbeddedStrings.ReadString(51021))
            {
                if (radioLink.IsPortOpen)
                {
                    if (Settings.Default.AutoShutDown)
                    {
                        String co = radioLink.SendCommand(EmbeddedStrings.ReadString(72240), true);
                        IsActive = false;
                        Thread.Sleep(2000);
                        try
                        {
                            radioLink.port.Close();
                        }
                        catch (Exception)
                        {
                        }
                        radioLink.IsPortOpen = false;
                    }
                }
            }
            else
            {
                // In the other connection type, DisconnectAsync is always started after a
                // two-second pause, with the shutdown command sent first only when AutoShutDown is
                // set. The returned task is not awaited, so IsPortOpen is cleared right after the
                // call returns.
                if (Settings.Default.AutoShutDown)
                {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(72240), true);
                    IsActive = false;
                    Thread.Sleep(2000);
                    Task cn = TransmitState.DisconnectAsync();
                    radioLink.IsPortOpen = false;
                }
                else
                {
                    IsActive = false;
                    Thread.Sleep(2000);
                    TransmitState.DisconnectAsync();
                    radioLink.IsPortOpen = false;
                }
            }
            // A minimized form's Location does not give its normal on-screen placement, so
            // RestoreBounds is used in that case.
            Point savedLocation = WindowState == FormWindowState.Minimized ? RestoreBounds.Location : Location;
            Settings.Default.K3FormStartPositionX = savedLocation.X;
            Settings.Default.K3FormStartPositionY = savedLocation.Y;
            // A second save is needed because ZinSpot and the position are written after the first
            // save, which may also have been skipped.
            Settings.Default.Save();
            if (WindowState == FormWindowState.Minimized)
            {
                // The form is set back to Normal only after its position has been stored.
                WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// IsCalibrated is set before the keypad is shown, so further mouse events open no second
        /// keypad while the flag stays true. The keypad's top-left corner is placed at this form's
        /// top-left corner, with this form as its owner.
        /// </summary>
        private void OpenKeypad(object sender, MouseEventArgs e)
        {
            if (IsCalibrated == false)
            {
                IsCalibrated = true;
                Point formLocation = Location;
                Form keypad = new KeypadForm(this);
                keypad.StartPosition = FormStartPosition.Manual;
                keypad.Location = new Point(formLocation.X, formLocation.Y);
                // The label is a static member of KeypadForm and is assigned before Show, so it is
                // already in place when the keypad is displayed.
                KeypadForm._keypadLabel = EmbeddedStrings.ReadString(51043);
                keypad.Show(this);
            }
        }

        /// <summary>
        /// Convert.ToInt32 throws a FormatException for text that is not a number, before any
        /// command is sent. The number is 1-based, so i is the zero-based row in ChannelTable2; for
        /// example, channel "12" reads row 11.
        /// </summary>
        public void SetPrefix(String channelNumber)
        {
            int i = Convert.ToInt32(channelNumber) - 1;
            // Numbers from DelayMilliseconds up to 117 are tuned from the table row by sending
            // frequency and mode directly. Other numbers are sent as a channel-select command
            // instead.
            if (Convert.ToInt32(channelNumber) >= DelayMilliseconds && Convert.ToInt32(channelNumber) <= 117)
            {
                String frequency = Convert.ToString(ChannelTable2.Rows[i][EmbeddedStrings.ReadString(53180)]);
                // Two substrings are removed from the stored frequency before it is zero-padded to
                // eight characters; for example, "12345" is sent as "00012345".
                frequency = frequency.Replace(EmbeddedStrings.ReadString(17593), "");
                frequency = frequency.Replace(EmbeddedStrings.ReadString(17596), "");
                radioLink.SendCommand(EmbeddedStrings.ReadString(40905) + frequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
                String mode = Convert.ToString(ChannelTable2.Rows[i][EmbeddedStrings.ReadString(7116)]);
                // The mode text from the table is passed through CompactCode before being placed
                // between the command prefix and terminator.
                mode = CompactCode(mode);
                radioLink.SendCommand(EmbeddedStrings.ReadString(72249) + mode + EmbeddedStrings.ReadString(18086), true);
                // The same three trailing commands are sent in both branches after tuning.
                String firstReply = radioLink.SendCommand(EmbeddedStrings.ReadString(67792), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(211090), true);
                String lastReply = radioLink.SendCommand(EmbeddedStrings.ReadString(52178), true);
            }
            else
            {
                // The channel number is padded to six digits in this mode and to three digits
                // otherwise; for example, "5" becomes "000005" or "005". A number already longer
                // than the width is sent unchanged.
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    channelNumber = EmbeddedStrings.ReadString(51924) + channelNumber.PadLeft(6, '0') + EmbeddedStrings.ReadString(18086);
                }
                else
                {
                    channelNumber = EmbeddedStrings.ReadString(51924) + channelNumber.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086);
                }
                radioLink.SendCommand(channelNumber, true);
                // DelayMilliseconds is also the lower bound of the table range above, and here it
                // sets the pause before the follow-up commands.
                Thread.Sleep(DelayMilliseconds);
                radioLink.SendCommand(EmbeddedStrings.ReadString(67792), true);
                String secondReply = radioLink.SendCommand(EmbeddedStrings.ReadString(211090), true);
                String lastReply = radioLink.SendCommand(EmbeddedStrings.ReadString(52178), true);
            }

        }
    }
}
