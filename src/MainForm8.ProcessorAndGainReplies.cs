/*
 * Applies status replies from the radio to the form's processor, equalizer, gain and clarifier
 * controls. Each handler takes one reply string and reads fixed character positions from index 2
 * onward. It then either switches a control's look on or off, or parses a three-digit number into
 * a slider. Handlers marshal themselves onto the form's thread through Invoke, passing the same
 * reply, before they touch any control. The two clarifier handlers share rtClarifierStatus and
 * xtClarifierStatus, so either side keeps the clarifier slider enabled while the other is still
 * shown active.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Decodes a processor or equalizer reply whose layout depends on the mode. In the two
        /// modes tested first, characters 2-3 form one code that selects one of four actions. In
        /// alt mode, character 2 picks the feature and character 3 gives its state. Otherwise only
        /// character 2 is read. Replies shorter than the positions read make Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void UpdateProcessorStatus(string response)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the call, so the reply is fully
                // applied before this call returns.
                this.Invoke(new Action<string>(UpdateProcessorStatus), new object[] { response });
            }
            else
            {
                // Each processor code sets the checkbox and the slider's Enabled state together,
                // so the slider only accepts input while the checkbox is checked.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                {
                    if (response.Substring(2, 2) == EmbeddedStrings.ReadString(53300))
                    {
                        processorCheck.Checked = false;
                        processorSlider.Enabled = false;
                    }
                    else if (response.Substring(2, 2) == EmbeddedStrings.ReadString(23438))
                    {
                        processorCheck.Checked = true;
                        processorSlider.Enabled = true;
                    }
                    else if (response.Substring(2, 2) == EmbeddedStrings.ReadString(17646))
                    {
                        // Equalizer state is shown three ways (text colour, flat style and
                        // indicator visibility), and all three are switched together.
                        equalizerButton.ForeColor = inactiveColor;
                        equalizerButton.FlatStyle = FlatStyle.Popup;
                        equalizerIndicator.Visible = false;
                    }
                    else if (response.Substring(2, 2) == EmbeddedStrings.ReadString(23483))
                    {
                        equalizerButton.ForeColor = activeColor;
                        equalizerButton.FlatStyle = FlatStyle.Standard;
                        equalizerIndicator.Visible = true;
                    }
                }
                else if (isAltMode == true)
                {
                    // A character 2 that matches neither tested value leaves every control
                    // unchanged.
                    if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        if (response.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
                        {
                            processorCheck.Checked = false;
                            processorSlider.Enabled = false;
                        }
                        else
                        {
                            processorCheck.Checked = true;
                            processorSlider.Enabled = true;
                        }
                    }
                    else if (response.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                    {
                        if (response.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
                        {
                            equalizerButton.ForeColor = inactiveColor;
                            equalizerButton.FlatStyle = FlatStyle.Popup;
                            equalizerIndicator.Visible = false;
                        }
                        else
                        {
                            equalizerButton.ForeColor = activeColor;
                            equalizerButton.FlatStyle = FlatStyle.Standard;
                            equalizerIndicator.Visible = true;
                        }
                    }
                }
                else if (isAltMode == false)
                {
                    // A character 2 matching neither tested code falls to the last branch. That
                    // branch marks the equalizer button active but still hides the indicator.
                    if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        processorCheck.Checked = false;
                        processorSlider.Enabled = false;
                        equalizerIndicator.Visible = false;
                    }
                    else if (response.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                    {
                        processorCheck.Checked = true;
                        processorSlider.Enabled = true;
                        equalizerIndicator.Visible = false;
                    }
                    else
                    {
                        equalizerButton.ForeColor = activeColor;
                        equalizerButton.FlatStyle = FlatStyle.Standard;
                        equalizerIndicator.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Reflects the equalizer state from character 3, but only in the two modes tested; in
        /// other modes the reply is ignored. Unlike UpdateProcessorStatus, this leaves the
        /// equalizer indicator untouched.
        /// </summary>
        private void UpdateEqualizerStatus(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateEqualizerStatus), new object[] { response });
            }
            else
            {
                if (CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112))
                {
                    if (response.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        equalizerButton.ForeColor = inactiveColor;
                        equalizerButton.FlatStyle = FlatStyle.Popup;
                    }
                    else
                    {
                        equalizerButton.ForeColor = activeColor;
                        equalizerButton.FlatStyle = FlatStyle.Standard;
                    }
                }
            }
        }
        /// <summary>
        /// Parses characters 2-4 as the processor level; for example, a reply whose characters 2-4
        /// are 050 sets the slider to 50. Non-digit characters make Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        private void UpdateProcessorLevel(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateProcessorLevel), new object[] { response });
            }
            else
            { processorSlider.Value = Convert.ToInt32(response.Substring(2, 3)); }
        }
        private void UpdateGainLevel(string response)
        {
            // Nothing happens unless IsActive is true, and that check runs on the calling thread
            // before marshaling.
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateGainLevel), new object[] { response });
                }
                else
                {
                    // Replies are ignored when the connection type equals ReadString(51021). Any
                    // reply not exactly six characters long is also dropped, which protects the
                    // Substring(3, 3) calls below.
                    if (ElmeLix.Properties.Settings.Default.ConnectionType != EmbeddedStrings.ReadString(51021))
                    {
                        if (response.Length == 6)
                        {
                            // Character 2 routes the value: a match sends characters 3-5 to
                            // AudioSlider, and anything else goes to firstSlider. For example, a
                            // reply ending in 120 sets the chosen slider to 120.
                            if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                            {
                                response = response.Substring(3, 3);
                                AudioSlider.Value = Convert.ToInt32(response);
                            }
                            else
                            {
                                response = response.Substring(3, 3);
                                firstSlider.Value = Convert.ToInt32(response);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same length and connection-type guards as UpdateGainLevel but always targets
        /// firstSlider. Here the connection type is checked before IsActive, and both checks run
        /// again on the UI thread after marshaling.
        /// </summary>
        private void UpdateMainGainLevel(string response)
        {
            if (ElmeLix.Properties.Settings.Default.ConnectionType != EmbeddedStrings.ReadString(51021))
            {
                if (IsActive)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action<string>(UpdateMainGainLevel), new object[] { response });
                        // Without this return, the calling thread would also write to the controls
                        // after the UI thread had already done so.
                        return;
                    }

                    if (response.Length == 6)
                    {
                        response = response.Substring(3, 3);
                        firstSlider.Value = Convert.ToInt32(response);
                    }
                }
            }
        }
        /// <summary>
        /// Routes characters 3-5 to fifthSlider or secondSlider according to character 2. Unlike
        /// UpdateGainLevel there is no length or connection-type check, so a reply shorter than six
        /// characters throws from Substring.
        /// </summary>
        private void UpdateSecondLevel(string response)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateSecondLevel), new object[] { response });
                }
                else
                {
                    if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        response = response.Substring(3, 3);
                        fifthSlider.Value = Convert.ToInt32(response);
                    }
                    else
                    {
                        response = response.Substring(3, 3);
                        secondSlider.Value = Convert.ToInt32(response);
                    }
                }
            }
        }
        /// <summary>
        /// Always writes characters 3-5 to secondSlider, whatever character 2 holds.
        /// </summary>
        private void UpdateSecondMainLevel(string response)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateSecondMainLevel), new object[] { response });
                }
                else
                {
                    response = response.Substring(3, 3);
                    secondSlider.Value = Convert.ToInt32(response);
                }
            }
        }
        /// <summary>
        /// Outside the mode matching ReadString(148357), character 2 gives the receive clarifier
        /// state. In that mode, character 4 must match ReadString(23807) or the reply is ignored.
        /// Character 5 then gives the receive state and character 6 the transmit state, and each is
        /// recorded in rtClarifierStatus or xtClarifierStatus.
        /// </summary>
        private void UpdateRxClarifierStatus(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateRxClarifierStatus), new object[] { response });
            }
            else
            {
                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        CutButton.ForeColor = inactiveColor;
                        CutButton.FlatStyle = FlatStyle.Popup;
                        LockLabel.Visible = false;
                        // The slider is disabled only if xtClarifierStatus differs from the value
                        // stored when MuteButton was last shown active, so an active transmit side
                        // keeps it usable.
                        if (xtClarifierStatus != EmbeddedStrings.ReadString(69882))
                        { clarifierSlider.Enabled = false; }
                    }
                    else
                    {
                        CutButton.ForeColor = activeColor;
                        CutButton.FlatStyle = FlatStyle.Standard;
                        LockLabel.Visible = true;
                        clarifierSlider.Enabled = true;
                    }
                }
                else
                {
                    if (response.Substring(4, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        if (response.Substring(5, 1) == EmbeddedStrings.ReadString(23807))
                        {
                            CutButton.ForeColor = inactiveColor;
                            CutButton.FlatStyle = FlatStyle.Popup;
                            LockLabel.Visible = false;
                            // UpdateTxClarifierStatus reads rtClarifierStatus to decide whether it
                            // may disable the slider.
                            rtClarifierStatus = EmbeddedStrings.ReadString(72086);
                        }
                        else
                        {
                            CutButton.ForeColor = activeColor;
                            CutButton.FlatStyle = FlatStyle.Standard;
                            LockLabel.Visible = true;
                            rtClarifierStatus = EmbeddedStrings.ReadString(69889);
                        }
                        if (response.Substring(6, 1) == EmbeddedStrings.ReadString(23807))
                        {
                            MuteButton.ForeColor = inactiveColor;
                            MuteButton.FlatStyle = FlatStyle.Popup;
                            MuteLabel.Visible = false;
                            // UpdateRxClarifierStatus reads xtClarifierStatus in its other branch
                            // for the same slider decision.
                            xtClarifierStatus = EmbeddedStrings.ReadString(72203);
                        }
                        else
                        {
                            MuteButton.ForeColor = activeColor;
                            MuteButton.FlatStyle = FlatStyle.Standard;
                            MuteLabel.Visible = true;
                            xtClarifierStatus = EmbeddedStrings.ReadString(69882);
                        }
                        // The slider follows the two buttons' colours and is enabled if either is
                        // active; for example, receive off with transmit on still leaves it
                        // enabled.
                        if (CutButton.ForeColor == activeColor || MuteButton.ForeColor == activeColor)
                        { clarifierSlider.Enabled = true; }
                        else { clarifierSlider.Enabled = false; }
                    }
                }
            }
        }
        /// <summary>
        /// Handles the transmit side from character 2 alone. It relies on rtClarifierStatus, which
        /// only the mode branch of UpdateRxClarifierStatus sets, to decide whether the receive side
        /// still needs the slider.
        /// </summary>
        private void UpdateTxClarifierStatus(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateTxClarifierStatus), new object[] { response });
            }
            else
            {
                if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                {
                    MuteButton.ForeColor = inactiveColor;
                    MuteButton.FlatStyle = FlatStyle.Popup;
                    MuteLabel.Visible = false;
                    // Disables the slider only while rtClarifierStatus differs from the value
                    // stored when CutButton was shown active.
                    if (rtClarifierStatus != EmbeddedStrings.ReadString(69889))
                    { clarifierSlider.Enabled = false; }
                }
                else
                {
                    MuteButton.ForeColor = activeColor;
                    MuteButton.FlatStyle = FlatStyle.Standard;
                    MuteLabel.Visible = true;
                    clarifierSlider.Enabled = true;
                }
            }
        }
    }
}
