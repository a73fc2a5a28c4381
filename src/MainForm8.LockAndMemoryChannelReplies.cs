/*
 * Turns text replies into control updates on the form: transmit or receive status and a gauge
 * reading, three slider positions, the lock mode, and the VFO or memory-channel display. Every
 * handler follows the same order. It first returns early on some handlers when IsActive is false.
 * It then moves itself onto the UI thread with Control.Invoke. Only then does it read fixed
 * character positions from the reply. The handlers share the activeColor and inactiveColor pair.
 * UpdateChannelDisplay also stores the last memory channel it parsed in mcMemoryChannel and looks
 * up its description in ChannelTable2.
 */
using ColorSlider;
using Mitov.InstrumentLab;
using System;
using System.Data;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        private void UpdateGaugeStatus(string msg)
        {
            // The IsActive check comes before the thread test, so a call from a worker thread
            // while IsActive is false returns without queuing anything onto the UI thread.
            if (!IsActive) { return; }

            if (InvokeRequired)
            {
                // Invoke runs this same method again on the UI thread and waits for it to finish.
                // The return that follows stops the worker-thread call from also touching
                // controls.
                this.Invoke(new Action<string>(UpdateGaugeStatus), new object[] { msg });
                return;
            }

            // A transmit reply only restyles the button and leaves the gauge untouched. The gauge
            // is only written from a receive reply.
            if (msg.Contains("STATUS, TX"))
            {
                statusButton.ForeColor = inactiveColor;
                statusButton.FlatStyle = FlatStyle.Popup;
                statusButton.Text = "Transmitting";
            }
            else if (msg.Contains("STATUS, RX"))
            {
                statusButton.ForeColor = activeColor;
                statusButton.FlatStyle = FlatStyle.Standard;
                statusButton.Text = "Receiving" ;

                try
                {
                    // Parses the three characters starting at index 4 as the gauge value. If the
                    // reply is shorter than 7 characters or those characters are not an integer,
                    // the exception is swallowed and the gauge keeps its previous value.
                    LinearGauge1.Value = Convert.ToInt32(msg.Substring(4, 3));
                }

                catch (Exception Ex1)
                {
                    // do nothing
                }
            }
        }

        private void UpdateLevel(string msg)
        {
            if (!IsActive) { return; }

            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateLevel), new object[] { msg });
                return;
            }

            // Only the last three characters are used as the level, so a reply ending in "045"
            // sets the slider to 45. A reply shorter than three characters makes Substring throw
            // ArgumentOutOfRangeException, and non-digits make Convert.ToInt32 throw
            // FormatException.
            msg = msg.Substring(msg.Length - 3);
            firstSlider.Value = Convert.ToInt32(msg);
        }

        private void UpdateVolume(string msg)
        {
            if (!IsActive) { return; }

            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVolume), new object[] { msg });
                return;
            }

            // Same last-three-characters rule as UpdateLevel. The tooltip is then rebuilt from the
            // slider's Value rather than from the parsed text, so it shows whatever the slider
            // actually holds after the assignment.
            msg = msg.Substring(msg.Length - 3);
            volumeSlider.Value = Convert.ToInt32(msg);
            toolTip.SetToolTip(volumeSlider,Convert.ToString(volumeSlider.Value));
        }

        private void UpdateThreshold(string msg)
        {
            if (!IsActive) { return; }

            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateThreshold), new object[] { msg });
                return;
            }

            // Takes the last three characters of the reply as the threshold. The tooltip is
            // refreshed afterwards in the same way as for the volume slider.
            msg = msg.Substring(msg.Length - 3);
            delaySlider.Value = Convert.ToInt32(msg);
            toolTip.SetToolTip(delaySlider, Convert.ToString(delaySlider.Value));
        }

        private void RefreshDisplay(string msg)
        {
            if (!IsActive) { return; }

            if (InvokeRequired)
            {
                // After moving to the UI thread, the method returns without changing any control.
                this.Invoke(new Action<string>(RefreshDisplay), new object[] { msg });
                return;
            }
        }
        private void UpdateDetailButton(string msg)
        {
            if (!IsActive) { return; }

            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateDetailButton), new object[] { msg });
                return;
            }

            // The target panel is chosen by either the static isSecondaryMode flag or the
            // character at index 2 being "1". Either one sends the update to SecondaryStatusButton
            // and detailLabel, and otherwise it goes to PrimaryStatusButton and secondaryLabel2.
            // For example, characters "0" and "2" at indexes 2 and 3 with the flag off show "Dial
            // and PTT Lock" on the primary button.
            if (MainForm8.isSecondaryMode || (msg.Substring(2, 1) == "1"))
            {
                // The character at index 3 selects the lock state. Only "0" to "6" are handled,
                // and any other character leaves both controls exactly as they were.
                switch (msg.Substring(3, 1))
                {
                    // State 0 is the only one drawn with inactiveColor and the Popup style. Every
                    // other state uses activeColor and the Standard style.
                    case "0":
                        SecondaryStatusButton.Text = "Lock Disable";
                        SecondaryStatusButton.ForeColor = inactiveColor;
                        SecondaryStatusButton.FlatStyle = FlatStyle.Popup;
                        detailLabel.Visible = false;
                        break;

                    case "1":
                        SecondaryStatusButton.Text = "Dial Lock";
                        SecondaryStatusButton.ForeColor = activeColor;
                        SecondaryStatusButton.FlatStyle = FlatStyle.Standard;
                        detailLabel.Visible = false;
                        break;

                    case "2":
                        SecondaryStatusButton.Text = "Dial and PTT Lock";
                        SecondaryStatusButton.ForeColor = activeColor;
                        SecondaryStatusButton.FlatStyle = FlatStyle.Standard;
                        detailLabel.Visible = false;
                        break;

                    case "3":
                        SecondaryStatusButton.Text = "Lock Mode 3";
                        SecondaryStatusButton.ForeColor = activeColor;
                        SecondaryStatusButton.FlatStyle = FlatStyle.Standard;
                        detailLabel.Visible = false;
                        break;

                    // States 4, 5 and 6 share the button text "Both Lock" and differ only in the
                    // extra label. States 0 to 3 hide that label, so an earlier label text does
                    // not linger.
                    case "4":
                        SecondaryStatusButton.Text = "Both Lock";
                        SecondaryStatusButton.ForeColor = activeColor;
                        SecondaryStatusButton.FlatStyle = FlatStyle.Standard;
                        detailLabel.Visible = true;
                        detailLabel.Text = "Key Lock";
                        break;

                    case "5":
                        SecondaryStatusButton.Text = "Both Lock";
                        SecondaryStatusButton.ForeColor = activeColor;
                        SecondaryStatusButton.FlatStyle = FlatStyle.Standard;
                        detailLabel.Visible = true;
                        detailLabel.Text = "Free Tune: ON";
                        break;

                    case "6":
                        SecondaryStatusButton.Text = "Both Lock";
                        SecondaryStatusButton.ForeColor = activeColor;
                        SecondaryStatusButton.FlatStyle = FlatStyle.Standard;
                        detailLabel.Visible = true;
                        detailLabel.Text = "Option 6";
                        break;
                }
            }
            else
            {
                // Same table as the secondary branch, applied to the primary button and
                // secondaryLabel2. A change to one state's text has to be made here, in the branch
                // above and in UpdateDetailStatus to keep the three in step.
                switch (msg.Substring(3, 1))
                {
                    case "0":
                        PrimaryStatusButton.Text = "Lock Disable";
                        PrimaryStatusButton.ForeColor = inactiveColor;
                        PrimaryStatusButton.FlatStyle = FlatStyle.Popup;
                        secondaryLabel2.Visible = false;
                        break;

                    case "1":
                        PrimaryStatusButton.Text = "Dial Lock";
                        PrimaryStatusButton.ForeColor = activeColor;
                        PrimaryStatusButton.FlatStyle = FlatStyle.Standard;
                        secondaryLabel2.Visible = false;
                        break;

                    case "2":
                        PrimaryStatusButton.Text = "Dial and PTT Lock";
                        PrimaryStatusButton.ForeColor = activeColor;
                        PrimaryStatusButton.FlatStyle = FlatStyle.Standard;
                        secondaryLabel2.Visible = false;
                        break;

                    case "3":
                        PrimaryStatusButton.Text = "Lock Mode 3";
                        PrimaryStatusButton.ForeColor = activeColor;
                        PrimaryStatusButton.FlatStyle = FlatStyle.Standard;
                        secondaryLabel2.Visible = false;
                        break;

                    case "4":
                        PrimaryStatusButton.Text = "Both Lock";
                        PrimaryStatusButton.ForeColor = activeColor;
                        PrimaryStatusButton.FlatStyle = FlatStyle.Standard;
                        secondaryLabel2.Visible = true;
                        secondaryLabel2.Text = "Key Lock";
                        break;

                    case "5":
                        PrimaryStatusButton.Text = "Both Lock";
                        PrimaryStatusButton.ForeColor = activeColor;
                        PrimaryStatusButton.FlatStyle = FlatStyle.Standard;
                        secondaryLabel2.Visible = true;
                        secondaryLabel2.Text = "Free Tune: ON";
                        break;

                    case "6":
                        PrimaryStatusButton.Text = "Both Lock";
                        PrimaryStatusButton.ForeColor = activeColor;
                        PrimaryStatusButton.FlatStyle = FlatStyle.Standard;
                        secondaryLabel2.Visible = true;
                        secondaryLabel2.Text = "Option 6";
                        break;
                }
            }
        }

        private void UpdateDetailStatus(string msg)
        {
            if (!IsActive) { return; }

            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateDetailStatus), new object[] { msg });
                return;
            }

            // Always writes to the secondary controls, whatever isSecondaryMode or the index 2
            // character say. Apart from that it uses the same index 3 table as UpdateDetailButton.
            switch (msg.Substring(3, 1))
            {
                case "0":
                    SecondaryStatusButton.Text = "Lock Disable";
                    SecondaryStatusButton.ForeColor = inactiveColor;
                    SecondaryStatusButton.FlatStyle = FlatStyle.Popup;
                    detailLabel.Visible = false;
                    break;

                case "1":
                    SecondaryStatusButton.Text = "Dial Lock";
                    SecondaryStatusButton.ForeColor = activeColor;
                    SecondaryStatusButton.FlatStyle = FlatStyle.Standard;
                    detailLabel.Visible = false;
                    break;

                case "2":
                    SecondaryStatusButton.Text = "Dial and PTT Lock";
                    SecondaryStatusButton.ForeColor = activeColor;
                    SecondaryStatusButton.FlatStyle = FlatStyle.Standard;
                    detailLabel.Visible = false;
                    break;

                case "3":
                    SecondaryStatusButton.Text = "Lock Mode 3";
                    SecondaryStatusButton.ForeColor = activeColor;
                    SecondaryStatusButton.FlatStyle = FlatStyle.Standard;
                    detailLabel.Visible = false;
                    break;

                case "4":
                    SecondaryStatusButton.Text = "Both Lock";
                    SecondaryStatusButton.ForeColor = activeColor;
                    SecondaryStatusButton.FlatStyle = FlatStyle.Standard;
                    detailLabel.Visible = true;
                    detailLabel.Text = "Key Lock";
                    break;

                case "5":
                    SecondaryStatusButton.Text = "Both Lock";
                    SecondaryStatusButton.ForeColor = activeColor;
                    SecondaryStatusButton.FlatStyle = FlatStyle.Standard;
                    detailLabel.Visible = true;
                    detailLabel.Text = "Free Tune: ON";
                    break;

                case "6":
                    SecondaryStatusButton.Text = "Both Lock";
                    SecondaryStatusButton.ForeColor = activeColor;
                    SecondaryStatusButton.FlatStyle = FlatStyle.Standard;
                    detailLabel.Visible = true;
                    detailLabel.Text = "Option 6";
                    break;
            }
        }

        /// <summary>
        /// This handler has no IsActive check, so it updates the controls whenever it is called,
        /// unlike the other handlers here.
        /// </summary>
        private void UpdateChannelDisplay(string msg)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateChannelDisplay), new object[] { msg });
                return;
            }

            // The reply layout depends on CurrentMode. For "FT-818" the mode flag is at index 24
            // and the channel is four characters from index 3. For the other modes the flag is at
            // index 22 (isAltMode) or 21, and the channel is three characters from index 2.
            if (CurrentMode == "FT-818")
            {
                // Flag "0" means VFO only, so the channel caption and value are hidden. This
                // branch never changes recordLabel, which keeps whatever an earlier reply left in
                // it.
                if (msg.Substring(24, 1) == "0") // ONLY VFO MODE
                {
                    DialButton.ForeColor = inactiveColor;
                    channelCaption.Visible = false;
                    channelValue.Visible = false;
                }
                else
                {
                    // Flag "2" hides the channel text but does not set DialButton's colour, which
                    // stays as the last reply left it.
                    if (msg.Substring(24, 1) == "2")
                    {
                        channelCaption.Visible = false;
                        channelValue.Visible = false;
                    }
                    else
                    {
                        DialButton.ForeColor = activeColor;
                        channelCaption.Visible = true;

                        if (msg.Substring(24, 1) == "1")
                        {
                            // mcMemoryChannel keeps the "MC" prefix, and the displayed number
                            // strips it back off. Characters "0012" from index 3 store "MC0012"
                            // and show "Memory Channel: 0012".
                            mcMemoryChannel = "MC" + msg.Substring(3, 4);
                            channelValue.Text = "Memory Channel: " + mcMemoryChannel.Substring(2, 4);
                            channelValue.Visible = true;

                        }
                        else
                        {
                            // Flag "3" is shown as a WX channel. A flag other than 0 to 3 only
                            // marks the dial active and shows the caption, leaving channelValue
                            // unchanged.
                            if (msg.Substring(24, 1) == "3")

                            {
                                channelValue.Text = "WX Channel";
                                channelValue.Visible = true;

                            }
                        }
                    }
                }
            }

            else
            {
                if (isAltMode)
                {
                    // A VFO-only reply also hides recordLabel here, because these modes show a
                    // memory description that the FT-818 branch does not.
                    if (msg.Substring(22, 1) == "0") // ONLY VFO MODE
                    {
                        DialButton.ForeColor = inactiveColor;
                        channelCaption.Visible = false;
                        channelValue.Visible = false;
                        recordLabel.Visible = false;
                    }
                    else
                    {
                        DialButton.ForeColor = activeColor;
                        channelCaption.Visible = true;

                        if (msg.Substring(22, 1) == "1")
                        {
                            // The three digits from index 2 are stored with the "MC" prefix.
                            // Characters "005" give "MC005" and the label "Memory Channel: 005".
                            mcMemoryChannel = "MC" + msg.Substring(2, 3);
                            channelValue.Text = "Memory Channel: " + mcMemoryChannel.Substring(2, 3);
                            channelValue.Visible = true;
                            try
                            {
                                // Channel numbers start at 1 and table rows at 0, so channel 005
                                // reads row 4's "Desc" column. A non-numeric channel or a missing
                                // row lands in the catch, which just hides the description.
                                string ytmcdesc = ChannelTable2.Rows[Convert.ToInt32(mcMemoryChannel.Substring(2, 3)) - 1].Field<string>("Desc");

                                recordLabel.Text = ytmcdesc;
                                recordLabel.Visible = true;


                            }
                            catch (Exception Ex15)
                            {
                                 recordLabel.Visible = false;
                            }

                        }
                        else
                        {
                            // In this branch flag "2" takes the same path as any other unhandled
                            // flag: the dial is marked active, the caption is shown and
                            // channelValue keeps its previous text.
                            if (msg.Substring(22, 1) == "3")
                            {
                                channelValue.Text = "WX Channel";
                                channelValue.Visible = true;
                            }
                        }
                    }
                }

                else
                {
                    // Same handling as the alternate mode, except that the flag is read one
                    // position earlier, at index 21.
                    if (msg.Substring(21, 1) == "0") // ONLY VFO MODE
                    {
                        DialButton.ForeColor = inactiveColor;
                        channelCaption.Visible = false;
                        channelValue.Visible = false;
                        recordLabel.Visible = false;
                    }
                    else
                    {
                        DialButton.ForeColor = activeColor;
                        channelCaption.Visible = true;

                        if (msg.Substring(21, 1) == "1")
                        {
                            // The channel number is taken exactly as in the alternate branch:
                            // three digits from index 2 behind an "MC" prefix.
                            mcMemoryChannel = "MC" + msg.Substring(2, 3);
                            channelValue.Text = "Memory Channel: " + mcMemoryChannel.Substring(2, 3);
                            channelValue.Visible = true;
                            // This lookup has no try block, unlike the alternate branch. A channel
                            // of "000", a non-numeric value or a number past the last row throws
                            // out of the method, and through Invoke to the caller, before
                            // recordLabel is updated.
                            string ytmcdesc = ChannelTable2.Rows[Convert.ToInt32(mcMemoryChannel.Substring(2, 3)) - 1].Field<string>("Desc");

                            recordLabel.Text = ytmcdesc;
                            recordLabel.Visible = true;

                        }
                        else
                        {
                            // Flag "3" shows the WX channel text. Other flags leave channelValue
                            // as it was.
                            if (msg.Substring(21, 1) == "3")
                            {
                                channelValue.Text = "WX Channel";
                                channelValue.Visible = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
