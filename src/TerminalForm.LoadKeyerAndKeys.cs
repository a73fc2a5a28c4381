/*
 * Restores the terminal window's saved position and size, picks a logging mode from settings,
 * connects an optional keyer, and turns typed keys into a queue of single-character rows in
 * contactTable. Keystrokes arrive through OnKeyPress and OnKeyDown on the UI thread, and
 * ProcessLogKey adds them to or trims them from that queue. A background loop in PollKeyerPort
 * does one of two things: it feeds ticks into ProcessLogKey, which pops the front row and records
 * it, or, in keyer mode, sends queued rows to the keyer port and reads bytes back. Both threads
 * touch contactTable under eventLock, and worker results that change controls go back to the UI
 * thread through Invoke.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class TerminalForm : Form
    {
        #region Load Terminal Form and Certain Form Settings and Background Workers

        /// <summary>
        /// Load handler: it checks the saved position, fixes the width, copies settings into
        /// fields, applies a logging mode from TypeOfLogging, and may reopen the log.
        /// </summary>
        private void OnTerminalLoad(object sender, EventArgs e)
        {
            Int32 qq = (ElmeLix.Properties.Settings.Default.TerminalFormXPosition);
            Int32 rr = (ElmeLix.Properties.Settings.Default.TerminalFormYPosition);

            // If either coordinate is -32000, both reset to 20,20 before the on-screen test; e.g.
            // a saved (-32000, 400) becomes (20, 20).
            if ((qq == -32000) | (rr == -32000))
            {
                qq = 20;
                rr = 20;
            };

            Point loc = new Point(qq, rr);

            // Returns true if the location is within any screen...
            Boolean visibleOnAScreen = IsPointOnScreen(loc);

            // If the point lies on no screen, the window falls back to (100, 100) instead of the
            // saved spot, so it still opens where it can be seen.
            if (visibleOnAScreen)
            {
                // position is acceptable so set it as per the settings
                Location = loc;
            }
            else
            {
                // position is not acceptable so set it as a close approximation
                qq = 100;
                rr = 100;

                loc = new Point(qq, rr);
                Location = loc;
            };


            // Set the width (sometimes required)
            this.Width = (ElmeLix.Properties.Settings.Default.TerminalFormWidth);
            // Height comes from settings, but the next line forces the width to 608 and the
            // min/max sizes pin it there. Only the height can change, within 300 to 1024 pixels.
            this.Height = (ElmeLix.Properties.Settings.Default.TerminalFormHeight);
            this.Width = 608;
            this.MinimumSize = new System.Drawing.Size(608, 300);
            this.MaximumSize = new System.Drawing.Size(608, 1024);

            qrzOpen = false;
            helpOpen = false;

            ApiKey = "";

            LogPath = ElmeLix.Properties.Settings.Default.QRZUserID;
            ContactFilePath = ElmeLix.Properties.Settings.Default.QRZPassword;

            // Each recognized TypeOfLogging value sets one mode flag and titles the window. A
            // value that matches no case leaves every flag and the title untouched. Most cases
            // write the same value back to the setting; the voice-mode case does not, and it also
            // sets IsPendingEdit and clears CallSign2.
            switch (ElmeLix.Properties.Settings.Default.TypeOfLogging)
            {
                case "None":
                    ApplyWindowTitle("None");
                    ElmeLix.Properties.Settings.Default.TypeOfLogging = "None";
                    break;
                case "Skim CW Mode":
                    IsOperatorMode = true;
                    ApplyWindowTitle("Skim CW Mode");
                    ElmeLix.Properties.Settings.Default.TypeOfLogging = "Skim CW Mode";
                    break;
                case "POTA Activation (SSB Voice) Mode":
                    IsContestMode = true;
                    IsPendingEdit = true;
                    CallSign2 = "";
                    ApplyWindowTitle("POTA Activation (SSB Voice) Mode");
                    break;
                case "POTA Shortwave Activator's Log Mode":
                    IsSatelliteMode = true;
                    // This mode holds only if OpenHrdDatabase returns true. On false the flag is
                    // cleared and both the title and the saved setting revert to "None", so the
                    // next load starts with no logging mode.
                    if (OpenHrdDatabase())
                    {
                        ApplyWindowTitle("POTA Shortwave Activator's Log Mode");
                        ElmeLix.Properties.Settings.Default.TypeOfLogging = "POTA Shortwave Activator's Log Mode";
                    }
                    else
                    {
                        ApplyWindowTitle("None");
                        IsSatelliteMode = false;
                        ElmeLix.Properties.Settings.Default.TypeOfLogging = "None";
                    };
                    break;
                case "DX Logging Mode":
                    IsRepeaterMode = true;
                    ApplyWindowTitle("DX Logging Mode");
                    ElmeLix.Properties.Settings.Default.TypeOfLogging = "DX Logging Mode";
                    break;
                case "Contest Logging Mode":
                    IsMuted = true;
                    ApplyWindowTitle("Contest Logging Mode");
                    ElmeLix.Properties.Settings.Default.TypeOfLogging = "Contest Logging Mode";
                    break;
                case "CQ 160m Logging Mode":
                    IsQsoMode = true;
                    ApplyWindowTitle("CQ 160m Logging Mode");
                    ElmeLix.Properties.Settings.Default.TypeOfLogging = "CQ 160m Logging Mode";
                    break;
            }

            // Fields are filled from settings after the mode is applied; BandText and GridSquare
            // take StationCallsign and OperatorCallsign as the code maps them.
            LogPath = ElmeLix.Properties.Settings.Default.QRZUserID;
            ContactFilePath = ElmeLix.Properties.Settings.Default.QRZPassword;
            BandText = ElmeLix.Properties.Settings.Default.StationCallsign;
            GridSquare = ElmeLix.Properties.Settings.Default.OperatorCallsign;


            //  Assure that if the user had the LogFile open when he
            //  had last exited the app, it comes straight back open now
            if (ElmeLix.Properties.Settings.Default.LogOpen)
            {
                // PerformClick runs the OptionsMenuItem click handler; that is how the log comes
                // back open when LogOpen is true.
                OptionsMenuItem.PerformClick();
            };

        }

        /// <summary>
        /// Shown handler: it reads skin colors, focuses the log box, sets default texts and the
        /// keyer speed, then tries the keyer if WKConnected is set.
        /// </summary>
        private void OnTerminalShown(object sender, EventArgs e)
        {
            // col[0] and col[1] assume the returned array has at least two entries.
            Color[] col = SkinPalette.GetSkinColors(logPanel);
            highlightColor = col[0];
            menuBackColor = col[1];

            // Put focus in prime terminal Window so user can type immediately
            logBox.Focus();

            // manual on
            pendingText = "M";

            statusText = EmbeddedStrings.ReadString(118422);
            ApplyButtonTips();
            // callPrefix is set here no matter what TypeOfLogging holds. PollKeyerPort and
            // OnKeyPress compare against this exact string, so the keyer send path is live
            // whenever AutoRecord is checked.
            callPrefix = "POTA Activation (SSB Voice) Mode";

            CityBox.Text = EmbeddedStrings.ReadString(118429);
            NameBox.Text = EmbeddedStrings.ReadString(118436);

            // The saved speed must fall within the trackbar's Minimum..Maximum or the assignment
            // throws. PollInterval mirrors it and later becomes the speed byte.
            speedTrackBar.Value = ElmeLix.Properties.Settings.Default.TerminalKeyerSpeed;
            PollInterval = Convert.ToInt32(speedTrackBar.Value);


            infoLabel.Text = "Keyer " + Convert.ToString(speedTrackBar.Value);

            // Open the cw keyer if user has selected winkeyer

            if (ElmeLix.Properties.Settings.Default.WKConnected)
            {
                Boolean keyerFound = false;
                AutoRecord.Checked = true;
                // DoEvents lets pending UI messages, such as the AutoRecord repaint, be handled
                // before Connect runs.
                System.Windows.Forms.Application.DoEvents();
                keyerFound = InstanceHolder.Instance.Connect();

                if (keyerFound)
                {
                    IsVerbose = true;
                    // Convert.ToByte throws OverflowException if PollInterval is outside 0 to 255.
                    byte keyerSpeedAscii = Convert.ToByte(PollInterval);
                    // IsVerbose was just set true, so the choice rests only on WKSpeedEnable. When
                    // false, the trackbar speed is sent to the keyer; when true, the trackbar is
                    // disabled and the speed pot is read instead.
                    if ((IsVerbose && !ElmeLix.Properties.Settings.Default.WKSpeedEnable))
                    {   // WinKeyer in Hardware mode
                        byte sc = 94;
                        InstanceHolder.Instance.WriteBytes(5, 5, sc, 0, 4);            // Clear Buffer Command
                        InstanceHolder.Instance.WriteBytes(2, keyerSpeedAscii, 0, 0, 2);  // Set to keyerSpeed
                        ClockLabel.Visible = false;
                    }
                    else if (IsVerbose && ElmeLix.Properties.Settings.Default.WKSpeedEnable)
                    {  //  WinKeyer in COM interface mode
                        ClockLabel.Visible = true;
                        //  Get keyer speed pot setting
                        int sr;
                        sr = InstanceHolder.Instance.ReadSpeedPot();
                        // The pot reading is offset by 128 and shifted by WKSpeedMin; e.g. a
                        // reading of 138 with WKSpeedMin 10 shows "Keyer: 20". PollKeyerPort uses
                        // the same formula.
                        string speed = "Keyer: " + Convert.ToString(sr - 128 + ElmeLix.Properties.Settings.Default.WKSpeedMin);

                        infoLabel.Text = "Keyer Speed Pot";
                        speedTrackBar.Enabled = false;
                        SetStatusText(speed);
                    };
                }
                else
                {
                    // On a failed connect, both WK settings are cleared and saved, so the next
                    // launch skips the keyer until it is set up again.
                    IsVerbose = false;
                    AutoRecord.Checked = false;
                    ClockLabel.Visible = false;
                    ElmeLix.Properties.Settings.Default.WKInstallComplete = false;
                    ElmeLix.Properties.Settings.Default.WKConnected = false;
                    ElmeLix.Properties.Settings.Default.Save();

                    System.Windows.Forms.MessageBox.Show("WinKeyer failed to open.  Did you install the WinKeyer V3?");
                }
            }
            else
            {
                IsVerbose = false;
                AutoRecord.Checked = false;
                ClockLabel.Visible = false;
            };

        }

        /// <summary>
        /// Puts e.Key in CallsignBox and on the clipboard. A clipboard failure is swallowed, so the
        /// text box update still stands.
        /// </summary>
        public void OnCopyRequested(object sender, KeyValueEventArgs e)
        {
            CallsignBox.Text = e.Key;
            try
            {
                Clipboard.SetText(e.Key);
            }
            catch
            {
            }
        }


        //  continually check for incoming data stream to process...
        private void PollKeyerPort(object sender, DoWorkEventArgs e)
        {
            // Holds the byte read from the port ANDed with 192, which keeps only its top two bits;
            // a result of 128 marks a speed pot report.
            Byte mask192Result = 0;            // Result of masking pot setting 

            // Runs until initWorker.CancellationPending is seen; both branches check it at the
            // start of each pass, then set e.Cancel and break. The first branch runs when
            // AutoRecord is unchecked or callPrefix is "None"; the second talks to the keyer port.
            while (true)
            {
                if (!AutoRecord.Checked || callPrefix == "None")
                {
                    if (initWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    // While isBusy is set, each pass waits receiveDelay or sendDelay, chosen by
                    // callPrefix, then feeds a tick into ProcessLogKey, which pops and records one
                    // queued character. Otherwise the loop idles for 250 ms.
                    if (isBusy)
                    {
                        if (callPrefix == "POTA Activation (SSB Voice) Mode")
                        {
                            System.Threading.Thread.Sleep(receiveDelay);
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(sendDelay);
                        };

                        // ProcessLogKey re-invokes itself on the UI thread, and Invoke is
                        // synchronous, so the worker waits here until the tick has run.
                        ProcessLogKey("", null);
                    }
                    else
                    {  // Quarter second loop

                        System.Threading.Thread.Sleep(250);
                    };
                }
                else
                {
                    if (initWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }


                    // The keyer send path runs only while busy in the voice-mode prefix; anything
                    // else falls through to the speed pot reader below.
                    if (isBusy && callPrefix == "POTA Activation (SSB Voice) Mode")
                    {
                        try
                        {
                            int inbytes;

                            // eventLock keeps this drain from overlapping a typed key's queue
                            // edit on the UI thread.
                            lock (eventLock)
                            {
                                // Deleting a row that was only added removes it from the
                                // collection, so each pass of the loop takes the current front
                                // character and sends it upper-cased to the keyer.
                                if (contactTable.Rows.Count != 0)
                                {
                                    for (int i = 0; i < contactTable.Rows.Count; i++)
                                    {
                                        string storageString = contactTable.Rows[0]["keyerData"].ToString();
                                        contactTable.Rows[0].Delete();
                                        InstanceHolder.Instance.SendText(storageString.ToUpper());
                                    }
                                }
                            }

                            // Any exception from this read or from the sends above is swallowed by
                            // the empty catch, and the loop simply runs again.
                            inbytes = InstanceHolder.Instance.keyerPort.ReadByte();

                            // Bytes 32 to 93 are drawn as characters; e.g. 65 is shown as "A".
                            if (inbytes > 31 && !(inbytes > 93))
                            {
                                // incoming ascii byte is a printable character so display it
                                StrikeThrough(Convert.ToString(Convert.ToChar(inbytes)));

                                // When RetryAttempts is non-zero, each echoed character counts
                                // toward it. Once ErrorCount reaches it, the send button is reset
                                // if connected and both counters return to 0; e.g. RetryAttempts 3
                                // resets on the third echoed character.
                                if (RetryAttempts != 0)
                                {
                                    ErrorCount++;
                                    if (RetryAttempts == ErrorCount)
                                    {
                                        if (isConnected)
                                        {
                                            ResetSendButton(null);
                                        }
                                        RetryAttempts = 0;
                                        ErrorCount = 0;
                                    }
                                }
                            }
                            else if (inbytes == 198)
                            {
                                // Byte 198 while busy does several things: it resets the send
                                // button, writes a command to the keyer, clears its input and
                                // RetryAttempts, then after 100 ms reads and drops one more byte.
                                if (isBusy)
                                {
                                    ResetSendButton(null);
                                    InstanceHolder.Instance.WriteBytes(10, 0, 0, 0, 1);
                                    InstanceHolder.Instance.ClearInput();
                                    RetryAttempts = 0;
                                    System.Threading.Thread.Sleep(100); // necessary delay before clearing buffer sent as a character
                                    inbytes = InstanceHolder.Instance.keyerPort.ReadByte();
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        // read the keyer's port for speed pot changes
                        try
                        {
                            // e.g. 138 & 192 = 128, so the speed is 138 - 128 + WKSpeedMin; a byte
                            // of 200 gives 192 and is ignored.
                            int inbytes = InstanceHolder.Instance.keyerPort.ReadByte();
                            mask192Result = 192;

                            mask192Result = Convert.ToByte(mask192Result & inbytes);

                            if (mask192Result == 128)
                            {
                                int sr = inbytes - 128 + ElmeLix.Properties.Settings.Default.WKSpeedMin;
                                // Only speeds from 0 to 99 are shown; any other value is dropped
                                // silently.
                                if (sr >= 0 & sr <= 99)
                                {
                                    string speed = "Keyer: " + Convert.ToString(sr);
                                    SetStatusText(speed);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // do nothing...keep at it..
                        }
                        // This sleep runs whether or not a byte was read, so the pot reader paces
                        // itself at about 150 ms per pass.
                        System.Threading.Thread.Sleep(150);
                    }
                }
            }
        }

        /// <summary>
        /// When called from the worker, it re-invokes itself on the UI thread. There it restores
        /// connectButton's text, clicks it, and marks the form disconnected; value is only carried
        /// through Invoke.
        /// </summary>
        private void ResetSendButton(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ResetSendButton), new object[] { value });
            }
            else
            {
                connectButton.Text = EmbeddedStrings.ReadString(116613);
                connectButton.PerformClick();
                isConnected = false;
            }
        }

        /// <summary>
        /// Uses the same Invoke pattern as ResetSendButton, so the worker can update ClockLabel.
        /// </summary>
        private void SetStatusText(string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetStatusText), new object[] { text });
            }
            else
            {
                ClockLabel.Text = text;
            }
        }

        /// <summary>
        /// Shared entry for both keystrokes and ticks. A txtIn equal to
        /// EmbeddedStrings.ReadString(118726) means a keystroke in e: backspace (char 8) drops the
        /// newest queued row, and any other char is added as one row. Any other txtIn is a tick: it
        /// pops the oldest row, strikes it through and records it, or, if the queue is empty, calls
        /// Config.Load and resets a connected send button.
        /// </summary>
        private void ProcessLogKey(string txtIn, KeyPressEventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string, KeyPressEventArgs>(ProcessLogKey), new object[] { txtIn, e });
                return;
            };

            // eventLock keeps these queue edits and the drain in PollKeyerPort from running at
            // once. While isDirty is true, every call does nothing.
            lock (eventLock)
            {
                if (!isDirty)
                {
                    // Both arms of this test carry the same steps; the else arm mirrors this one.
                    if (!AutoRecord.Checked || callPrefix == "None")
                    {
                        try
                        {
                            if (txtIn == EmbeddedStrings.ReadString(118726))
                            {
                                // e is read only on the keystroke path; tick calls pass null.
                                if (e.KeyChar == 8)
                                {   // backspace removes the last queued character
                                    if (contactTable.Rows.Count != 0)
                                    {
                                        contactTable.Rows[contactTable.Rows.Count - 1].Delete();
                                    }
                                }
                                else
                                {
                                    string letter = Convert.ToString(e.KeyChar);
                                    // Each key becomes one row at the end of the table; e.g.
                                    // typing K then 1 queues two rows, and ticks pop K first.
                                    DataRow row = contactTable.Rows.Add(new object[] { letter });
                                }
                            }
                            else
                            {
                                // empty input is a TimerTick so try transferring data from the queue
                                if (contactTable.Rows.Count != 0)
                                {
                                    // Before each pop, Config.Save runs unless IsAutoLogging is
                                    // set. In that case Config.Load runs once and the flag is
                                    // cleared.
                                    if (!IsAutoLogging)
                                    {
                                        Config.Save();
                                    }
                                    else
                                    {
                                        Config.Load();
                                        IsAutoLogging = false;
                                    }

                                    string old = contactTable.Rows[0]["keyerData"].ToString();
                                    // Deleting a row that was only added removes it outright, so
                                    // Rows[0] holds the next character on the following tick.
                                    contactTable.Rows[0].Delete();

                                    StrikeThrough(old);

                                    RecordEntry(old);
                                }
                                else
                                {
                                    // On a tick with an empty queue, Config.Load runs and, if
                                    // still connected, the send button is reset the same way
                                    // ResetSendButton does it.
                                    Config.Load();

                                    if (isConnected)
                                    {
                                        connectButton.Text = EmbeddedStrings.ReadString(116613);
                                        connectButton.PerformClick();
                                        isConnected = false;
                                    }
                                };
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure clears the whole queue and drops pending characters; a
                            // failure while clearing is ignored.
                            try
                            {
                                contactTable.Rows.Clear();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            if (txtIn == EmbeddedStrings.ReadString(118726))
                            {
                                if (e.KeyChar == 8)
                                {   // backspace removes the last queued character
                                    if (contactTable.Rows.Count != 0)
                                    {
                                        contactTable.Rows[contactTable.Rows.Count - 1].Delete();
                                    }
                                }
                                else
                                {
                                    string letter = Convert.ToString(e.KeyChar);
                                    DataRow row = contactTable.Rows.Add(new object[] { letter });
                                }
                            }
                            else
                            {
                                // empty input is a TimerTick so try transferring data from the queue
                                if (contactTable.Rows.Count != 0)
                                {
                                    if (!IsAutoLogging)
                                    {
                                        Config.Save();
                                    }
                                    else
                                    {
                                        Config.Load();
                                        IsAutoLogging = false;
                                    }

                                    string old = contactTable.Rows[0]["keyerData"].ToString();
                                    contactTable.Rows[0].Delete();

                                    StrikeThrough(old);

                                    RecordEntry(old);
                                }
                                else
                                {
                                    Config.Load();

                                    if (isConnected)
                                    {
                                        connectButton.Text = EmbeddedStrings.ReadString(116613);
                                        connectButton.PerformClick();
                                        isConnected = false;
                                    }
                                };
                            }
                        }
                        catch (Exception)
                        {
                            try
                            {
                                contactTable.Rows.Clear();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

        #region KeyPressed

        /// <summary>
        /// Marks every key it forwards as handled, so the text box never inserts it itself; the
        /// visible echo comes from AppendText.
        /// </summary>
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)(Keys.Back))
            {
                e.Handled = true;

                ProcessLogKey(EmbeddedStrings.ReadString(118726), e);
            }
            else if (e.KeyChar == (char)(Keys.Enter))
            {
                e.Handled = true;

                // With IsVerbose set, Enter is swallowed without being queued; otherwise its char
                // 13 is queued as a row like any other key.
                if (!IsVerbose)
                    ProcessLogKey(EmbeddedStrings.ReadString(118726), e);
            }
            else
            {
                string s;
                s = Convert.ToString(e.KeyChar);

                // Ctrl+T arrives here as 0x14 and is only swallowed; its action lives in
                // OnKeyDown.
                if (e.KeyChar == 0x14)
                {   // kill the ctrl-T key action...
                    e.Handled = true;
                }
                else
                {
                    if ((AutoRecord.Checked) && (callPrefix == "POTA Activation (SSB Voice) Mode"))
                    {
                        // Accepts ASCII 32 to 123 except ! # $ % & * ^ _. For example, "a" is
                        // shown as "A" and queued, while "_" is swallowed and never queued.
                        if ((e.KeyChar > 31) && !(e.KeyChar > 123) && (e.KeyChar != 33) &&
                            (e.KeyChar != 42) && (e.KeyChar != 35) && (e.KeyChar != 36) && (e.KeyChar != 37) &&
                            (e.KeyChar != 38) && (e.KeyChar != 94) && (e.KeyChar != 95))
                        {
                            // key must be some combination of a letter, number, or symbol
                            logBox.AppendText(s.ToUpper());
                            ProcessLogKey(EmbeddedStrings.ReadString(118726), e);
                        }

                        // eat the key submitted, it's already been entered above
                        e.Handled = true;
                    }
                    else
                    {
                        // Outside that mode, every other key is echoed as typed and queued with no
                        // filtering.
                        this.logBox.AppendText(s);

                        // eat the key submitted, it's already been entered in the line above
                        e.Handled = true;

                        ProcessLogKey(EmbeddedStrings.ReadString(118726), e);
                    }
                };
            }
        }


        /// <summary>
        /// Backspace is marked handled only when the queue is empty. All four arrow keys are always
        /// marked handled, and Ctrl+T becomes a connectButton click.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                if (contactTable.Rows.Count == 0)
                {  // there's no text to delete so don't show sound effect
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Left)
            {
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Right)
            {
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.T && e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                connectButton.PerformClick();
            }
        }

        #endregion
        #endregion
    }
}
