/*
 * Controls a radio through a command link and a USB tuning device. Button handlers switch a status
 * button between two states, sending a command and optionally speaking an announcement for each
 * change. While that button shows its active text, holding up or down sends one command at once,
 * then repeats commands from a timer until release. TryOpenPort finds the device and starts a
 * background worker that polls it every 50 ms. Each received frame goes to UpdateFrequency, then
 * to RunMacroFrame, both on the UI thread. The worker, the receive callback and the open routine
 * share the isFirstRun and isCatSession flags, and clearing isFirstRun ends polling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace RadioControl
{

    public partial class MainForm8 : Form, IRecordStore
    {
        #region Enhancements

        /// <summary>
        /// Acts only when CurrentMode equals one of two stored strings; in any other mode a click
        /// does nothing. The button's text is its state. If the text matches string 11053, the
        /// button turns active, a command is sent and the text becomes string 30172. Any other
        /// text, including an unexpected starting value, takes the else branch and resets it to
        /// 11053.
        /// </summary>
        private void ToggleButtonState(object sender, EventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(148301) ||
                CurrentMode == EmbeddedStrings.ReadString(148328))
            {
                if (statusButton.Text == EmbeddedStrings.ReadString(11053))
                {
                    statusButton.ForeColor = activeColor;
                    statusButton.FlatStyle = FlatStyle.Standard;
                    var aaa = radioLink.SendCommand(EmbeddedStrings.ReadString(233898), true);
                    // This text is what SpeakButtonStatus, OnUpButtonDown and OnDownButtonDown
                    // compare against, so changing it here enables or disables the tuning buttons.
                    statusButton.Text = EmbeddedStrings.ReadString(30172);
                    // Enhance-45 -  Added Speech
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        // CancelSpeech is called before Speak, the same order every announcement
                        // in this file uses.
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266749));
                    }
                }
                else
                {
                    // The inactive look pairs inactiveColor with Popup style, while the active
                    // branch pairs activeColor with Standard. Other code tests ForeColor against
                    // activeColor, so the two colours must stay distinct.
                    statusButton.ForeColor = inactiveColor;
                    statusButton.FlatStyle = FlatStyle.Popup;

                    var aad = radioLink.SendCommand(EmbeddedStrings.ReadString(233913), true);
                    statusButton.Text = EmbeddedStrings.ReadString(11053);
                    // Enhance-45 -  Added Speech
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266770));
                    }
                }
            }
        }

        /// <summary>
        /// Has an effect only while the status button shows its active text. It sends one command
        /// and may announce it, but changes no state.
        /// </summary>
        private void SpeakButtonStatus(object sender, EventArgs e)
        {
            if (statusButton.Text == EmbeddedStrings.ReadString(30172))
            {
                var aaa = radioLink.SendCommand(EmbeddedStrings.ReadString(233928), true);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266793));
                }
            }
        }

        /// <summary>
        /// Runs on every upTimer Elapsed while the up button is held. sendRetries is the number of
        /// ticks since the press, so the command depends on how long the button has been held. The
        /// 6 to 10 range is tested before the ChannelCount comparison, so it wins even if
        /// ChannelCount is smaller. For example, with ChannelCount 20, ticks 0 to 5 send 233973,
        /// ticks 6 to 10 send 233943, ticks 11 to 20 send 233973 again, and tick 21 onward sends
        /// 233958.
        /// </summary>
        private void OnUpTick(object sender, EventArgs e)
        {
            if (sendRetries > 5 && sendRetries < 11)      // more than 5 but less than 11
            {
                var aaa = radioLink.SendCommand(EmbeddedStrings.ReadString(233943), true);
            }
            else if (sendRetries > ChannelCount)
            {
                var aaa = radioLink.SendCommand(EmbeddedStrings.ReadString(233958), true);
            }
            else
            {
                var aaa = radioLink.SendCommand(EmbeddedStrings.ReadString(233973), true);
            }

            // The count rises on every tick until OnUpButtonUp resets it.
            sendRetries++;
        }

        /// <summary>
        /// Mirrors OnUpTick for the down direction, using downTickCount and the down commands over
        /// the same tick ranges.
        /// </summary>
        private void OnDownTick(object sender, EventArgs e)
        {
            if (downTickCount > 5 && downTickCount < 11)      // between 5 and 11
            {
                var aaa = radioLink.SendCommand(EmbeddedStrings.ReadString(233988), true);
            }
            else if (downTickCount > ChannelCount)
            {
                var aaa = radioLink.SendCommand(EmbeddedStrings.ReadString(234003), true);
            }
            else
            {
                var aaa = radioLink.SendCommand(EmbeddedStrings.ReadString(234018), true);
            }

            downTickCount++;
        }
        /// <summary>
        /// Sends the same command OnUpTick uses in its default range right away, so a short click
        /// moves once even if the timer never fires. The tick handler is attached here and removed
        /// in OnUpButtonUp. If the status button is inactive, nothing is attached or started.
        /// </summary>
        private void OnUpButtonDown(object sender, MouseEventArgs e)
        {
            if (statusButton.Text == EmbeddedStrings.ReadString(30172))
            {
                var aaa = radioLink.SendCommand(EmbeddedStrings.ReadString(233973), true);
                // A new delegate for the same instance method compares equal to this one, which is
                // what lets the -= in OnUpButtonUp remove it.
                upTimer.Elapsed += new ElapsedEventHandler(OnUpTick);
                upTimer.Start();
                // Enhance-45 -  Added Speech
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266822));
                }
            }
        }

        /// <summary>
        /// Runs even when the press started nothing. Stopping an idle timer and removing a handler
        /// that is not attached both have no effect. Resetting the counter makes the next hold
        /// start again in the first tick range.
        /// </summary>
        private void OnUpButtonUp(object sender, MouseEventArgs e)
        {
            upTimer.Stop();
            upTimer.Elapsed -= new ElapsedEventHandler(OnUpTick);
            sendRetries = 0;
        }

        /// <summary>
        /// Down counterpart of OnUpButtonDown: it sends the down default command at once, then
        /// relies on downTimer ticks.
        /// </summary>
        private void OnDownButtonDown(object sender, MouseEventArgs e)
        {
            if (statusButton.Text == EmbeddedStrings.ReadString(30172))
            {
                var aaa = radioLink.SendCommand(EmbeddedStrings.ReadString(234018), true);
                downTimer.Elapsed += new ElapsedEventHandler(OnDownTick);
                downTimer.Start();
                // Enhance-45 -  Added Speech
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266865));
                }
            }
        }

        /// <summary>
        /// Stops the timer before removing the handler, then zeroes downTickCount for the next
        /// hold.
        /// </summary>
        private void OnDownButtonUp(object sender, MouseEventArgs e)
        {
            downTimer.Stop();
            downTimer.Elapsed -= new ElapsedEventHandler(OnDownTick);
            downTickCount = 0;
        }
        #endregion

        /// <summary>
        /// Picks the first device whose ProductId is 61741 and VendorId is 1240, opens a RadioPort
        /// on its path and subscribes OnDataReceived. Both flags are set before the worker starts,
        /// because PollPort loops only while isFirstRun is true and would otherwise exit at once.
        /// Any exception clears both flags, blocks the calling thread for 200 ms and returns false.
        /// </summary>
        private bool TryOpenPort() // Start data receive
        {
            try
            {
                devices = RadioPort.GetDevices();
                int deviceIndex = -1;

                for (var i = 0; i < devices.Count(); i++) // Find device based on PID and VID
                {
                    if ((devices[i].ProductId == 61741) &&
                        (devices[i].VendorId == 1240))
                    {
                        deviceIndex = i;
                        break;
                    }
                }

                // The index stays -1 only when no device matched, and in that case no port is
                // opened and no flag changes.
                if (deviceIndex == -1)
                {
                    return false;
                }

                var path02 = devices[deviceIndex].DevicePath;
                selectedDevice = new RadioPort(path02, true);
                selectedDevice.DataReceived += OnDataReceived;
                isCatSession = true;
                isFirstRun = true;

                // PollPort is subscribed to DoWork here, immediately before RunWorkerAsync starts
                // it.
                backgroundWorker.DoWork += PollPort;
                backgroundWorker.WorkerSupportsCancellation = true;
                backgroundWorker.RunWorkerAsync();

                abortRequested = false;
                return true;
            }
            catch (Exception)
            {
                isFirstRun = false;
                Thread.Sleep(200);
                isCatSession = false;
                return false;
            }
        }

        /// <summary>
        /// Runs on the worker thread. Every 50 ms it sends a fixed eight-byte request while
        /// isCatSession is true. If isCatSession is false but isFirstRun is still true, it keeps
        /// sleeping without sending. The loop does not read CancellationPending. It ends only when
        /// isFirstRun is cleared, either by its own catch, by OnDataReceived on null data, or by
        /// TryOpenPort's catch.
        /// </summary>
        private void PollPort(object sender, DoWorkEventArgs e)
        {
            while (isFirstRun)
            {
                Thread.Sleep(50);

                try
                {
                    if (isCatSession)
                    {
                        var data1 = new byte[] { 0x75, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

                        selectedDevice.Send(data1);
                    }
                }
                catch (Exception)
                {
                    // A failed send ends the device read loop, and clearing isFirstRun makes this
                    // while loop exit after the catch. CancelAsync only marks the worker as
                    // cancelled; the flag is what actually stops it.
                    selectedDevice.endReadLoop();
                    isFirstRun = false;
                    Thread.Sleep(200);
                    backgroundWorker.CancelAsync();
                    isCatSession = false;
                }
            }
        }

        /// <summary>
        /// Null data is treated as a read error and gets the same teardown as PollPort's catch,
        /// except that isCatSession is left set. For a valid frame, UpdateFrequency runs before
        /// RunMacroFrame. So if a frame changes selectedVfo, its delta is still applied to the
        /// previously selected target, and the new selection takes effect from the next frame.
        /// </summary>
        private void OnDataReceived(byte[] data)
        {
            if (data == null) // ERROR reading data frm USB
            {
                selectedDevice.endReadLoop();
                isFirstRun = false;
                Thread.Sleep(200);
                backgroundWorker.CancelAsync();
            }
            else
            {
                UpdateFrequency(data);
                RunMacroFrame(data);
            }
        }

        /// <summary>
        /// Invoke re-runs the method on the UI thread and blocks the receiving thread until it
        /// returns. Only frames whose second byte is 0x75 are handled. A low nibble of 1 to 8 in
        /// data[4] picks setting F1Macro to F8Macro. Only when the low nibble is 0 or 9 to 15 does
        /// the high nibble choose selectedVfo. For example, 0x42 runs F2Macro and ignores the 0x40;
        /// 0x20 sets selectedVfo to string 76533; 0x30 changes nothing.
        /// </summary>
        private void RunMacroFrame(byte[] data)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<byte[]>(RunMacroFrame), new object[] { data });
            }
            else if (data[1] == 0x75) // Check for Options Packet
            {
                if ((data[4] & 0x0F) == 0x01)
                {
                    try
                    {
                        string macro = ElmeLix.Properties.Settings.Default.F1Macro;

                        // Substring reads the macro's last character, and SetFormat runs only if
                        // it equals string 18086. An empty macro makes the start index -1 and
                        // throws, and a null macro throws too. The empty catch swallows both, so
                        // the frame is silently ignored.
                        if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                        {
                            SetFormat(macro);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    if ((data[4] & 0x0F) == 0x02)
                    {
                        try
                        {
                            string macro = ElmeLix.Properties.Settings.Default.F2Macro;

                            if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ((data[4] & 0x0F) == 0x03)
                    {
                        try
                        {
                            string macro = ElmeLix.Properties.Settings.Default.F3Macro;

                            if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ((data[4] & 0x0F) == 0x04)
                    {
                        try
                        {
                            string macro = ElmeLix.Properties.Settings.Default.F4Macro;

                            if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ((data[4] & 0x0F) == 0x05)
                    {
                        try
                        {
                            string macro = ElmeLix.Properties.Settings.Default.F5Macro;

                            if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ((data[4] & 0x0F) == 0x06)
                    {
                        try
                        {
                            string macro = ElmeLix.Properties.Settings.Default.F6Macro;

                            if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ((data[4] & 0x0F) == 0x07)
                    {
                        try
                        {
                            string macro = ElmeLix.Properties.Settings.Default.F7Macro;

                            if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ((data[4] & 0x0F) == 0x08)
                    {
                        try
                        {
                            string macro = ElmeLix.Properties.Settings.Default.F8Macro;

                            if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ((data[4] & 0xF0) == 0x40)
                    {
                        // Reached only when the low nibble matched none of 1 to 8. High nibbles
                        // other than 0x40, 0x00 and 0x20 leave selectedVfo unchanged.
                        selectedVfo = EmbeddedStrings.ReadString(76515);
                    }
                    else if ((data[4] & 0xF0) == 0x00)
                    {
                        selectedVfo = EmbeddedStrings.ReadString(76524);
                    }
                    else if ((data[4] & 0xF0) == 0x20)
                    {
                        selectedVfo = EmbeddedStrings.ReadString(76533);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a signed step from data[2] (low byte) and data[3] (high byte). It then sets the
        /// digit index for the selected box from keyValue and applies the step to that box, or
        /// sends it as a command for the third selection.
        /// </summary>
        private void UpdateFrequency(byte[] data)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<byte[]>(UpdateFrequency), new object[] { data });
            }
            else if (data[1] == 0x75) // Check for Options Packet
            {
                int delta;
                // A high byte of 0x10 or more is read as negative. For example, data[2]=0xFE and
                // data[3]=0xFF give 65534, so delta is -(65536-65534) = -2, while data[2]=5 and
                // data[3]=0 give 5.
                if (data[3] >= 0x10)
                {
                    delta = (65536 - (data[2] + data[3] * 256)) * -1;
                }
                else
                {
                    delta = data[2] + data[3] * 256;
                }

                // With nine characters in the box, each key maps to an index one lower than in the
                // longer case: string 17677 gives 8 here and 9 below. A keyValue that matches none
                // of the five strings leaves cursorPosition as it was.
                if ((selectedVfo == EmbeddedStrings.ReadString(76515)) &&
                    (FrequencyBox.TextLength == 9))
                {
                    string keyText = Convert.ToString(keyValue);

                    if (keyText == EmbeddedStrings.ReadString(17677))
                    {
                        cursorPosition = 8;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(17646))
                    {
                        cursorPosition = 7;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(24200))
                    {
                        cursorPosition = 6;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(24985))
                    {
                        cursorPosition = 4;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(60272))
                    {
                        cursorPosition = 3;
                    }
                }
                else if (selectedVfo == EmbeddedStrings.ReadString(76515))
                {
                    string keyText = Convert.ToString(keyValue);

                    if (keyText == EmbeddedStrings.ReadString(17677))
                    {
                        cursorPosition = 9;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(17646))
                    {
                        cursorPosition = 8;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(24200))
                    {
                        cursorPosition = 7;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(24985))
                    {
                        cursorPosition = 5;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(60272))
                    {
                        cursorPosition = 4;
                    }
                }
                else if ((selectedVfo == EmbeddedStrings.ReadString(76524)) &&
                         (KeyEntryBox.TextLength == 9))
                {
                    string keyText = Convert.ToString(keyValue);

                    if (keyText == EmbeddedStrings.ReadString(17677))
                    {
                        digitIndexB = 8;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(17646))
                    {
                        digitIndexB = 7;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(24200))
                    {
                        digitIndexB = 6;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(24985))
                    {
                        digitIndexB = 4;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(60272))
                    {
                        digitIndexB = 3;
                    }
                }
                else if (selectedVfo == EmbeddedStrings.ReadString(76524))
                {
                    string keyText = Convert.ToString(keyValue);

                    if (keyText == EmbeddedStrings.ReadString(17677))
                    {
                        digitIndexB = 9;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(17646))
                    {
                        digitIndexB = 8;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(24200))
                    {
                        digitIndexB = 7;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(24985))
                    {
                        digitIndexB = 5;
                    }
                    else if (keyText == EmbeddedStrings.ReadString(60272))
                    {
                        digitIndexB = 4;
                    }
                }

                // Stepping happens after the index is set, so the step uses the digit position
                // chosen just above.
                if (selectedVfo == EmbeddedStrings.ReadString(76515))
                {
                    StepFirstBoxFrequency(delta);
                }
                else if (selectedVfo == EmbeddedStrings.ReadString(76524))
                {
                    StepSecondBoxFrequency(delta);
                }
                else if (selectedVfo == EmbeddedStrings.ReadString(76533))
                {
                    // For the third selection, the step is sent only while CutButton or MuteButton
                    // shows activeColor; otherwise it is dropped.
                    if (CutButton.ForeColor == activeColor || MuteButton.ForeColor == activeColor)
                    {
                        if (delta >= 0)
                        {
                            // Zero counts as non-negative, so the sign only picks between prefixes
                            // 75606 and 75611. The magnitude is zero-padded to at least four
                            // digits: 7 becomes "0007", while 12345 stays "12345" with nothing cut
                            // off.
                            var eef = radioLink.SendCommand(EmbeddedStrings.ReadString(75606) +
                                                                  Convert.ToString(Math.Abs(delta))
                                                                      .PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                        }
                        else
                        {
                            var result = radioLink.SendCommand(EmbeddedStrings.ReadString(75611)
                                                                   + Convert.ToString(Math.Abs(delta))
                                                                       .PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                        }
                    }
                }
            }
        }

        private void DispatchFrame(byte[] data)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<byte[]>(DispatchFrame), new object[] { data });
            }
        }
    }
}
