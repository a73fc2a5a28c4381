namespace RadioControl;

using System;
using System.Windows.Forms;

/// <summary>
/// Part of the Data Receive Base GUI
/// This Code-behind file contains code to update GUI Displays based on data received from the radio
/// </summary>

public partial class MainForm8 : 
    Form, IRecordStore
{
    #region Data Update Functions - external form control

    /// <summary>
    /// update the colour and style of the keyer button
    /// </summary>
    /// <param name="data">
    /// the status reply from the radio
    /// </param>
    private void updateKeyerButton(string data)
    {
        if (InvokeRequired)
        {
            // Invoke blocks the calling thread until the UI thread has run this method again with
            // the same reply. The return then stops the background thread from touching the
            // controls itself.
            Invoke(new System.Action<string>
            (updateKeyerButton), data);
            return;
        }

        // Character index 2 of the reply selects the style. A reply shorter than three characters
        // throws here, because no length check is made before Substring.
        if (data.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
        {
            keyerButton.ForeColor = activeColor;
            keyerButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        }
        else
        {
            keyerButton.ForeColor = inactiveColor;
            keyerButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }
    }    
    
    // keyer and mic gain slider updates
    /// <summary>
    /// update the keyer speed slider
    /// </summary>
    /// <param name="data">
    /// the keyer speed reply
    /// </param>
    private void updateKeyerSpeed(string data)
    {
        if (InvokeRequired)
        {
            Invoke(new System.Action<string>
            (updateKeyerSpeed), data);
            return;
        }
        // The slider is brought to the front before its value is set, so it is visible over the
        // pitch slider drawn in the same place.
        keyerSpeedSlider.BringToFront();
        // Characters 2 to 4 hold a three-digit reading, so "xx123" sets the value to 123. A
        // non-numeric field makes Convert.ToInt32 throw, and the throw is not caught here.
        keyerSpeedSlider.Value = Convert.ToInt32(data.Substring(2, 3));
        StatusLabel.Text = EmbeddedStrings.ReadString(70593);
    }

    /// <summary>
    /// update the keyer pitch slider
    /// </summary>
    /// <param name="data">
    /// the keyer pitch reply
    /// </param>
    private void updateKeyerPitch(string data)
    {
        if (InvokeRequired)
        {
            Invoke(new System.Action<string>
            (updateKeyerPitch), data);
            return;
        }
        keyerPitchSlider.BringToFront();
        // The pitch reading takes only two digits (characters 2 and 3), whereas the speed
        // takes three.
        keyerPitchSlider.Value = Convert.ToInt32(data.Substring(2, 2));
        StatusLabel.Text = EmbeddedStrings.ReadString(70604);
    }

    /// <summary>
    /// show or hide the two lock labels according to the reported state
    /// </summary>
    /// <param name="data">
    /// the status reply from the radio
    /// </param>
    private void updateLockLabels(string data)
    {
        if (InvokeRequired)
        {
            Invoke(new System.Action<string>
            (updateLockLabels), data);
            return;
        }

        // Only one character of the state is compared. Each value shows or hides the pair of
        // labels in one of four combinations, and an unmatched value leaves both labels unchanged.
        string state = data.Substring(2, 1);
        if (state == EmbeddedStrings.ReadString(23807)
            || state == EmbeddedStrings.ReadString(17654)
            || state == EmbeddedStrings.ReadString(23810))
        {
            firstLockLabel.Visible = false;
            secondLockLabel.Visible = false;
        }
        else if (state == EmbeddedStrings.ReadString(17677)
            || state == EmbeddedStrings.ReadString(17680)
            || state == EmbeddedStrings.ReadString(23813))
        {
            firstLockLabel.Visible = true;
            secondLockLabel.Visible = false;
        }
        else if (state == EmbeddedStrings.ReadString(17651))
        {
            firstLockLabel.Visible = false;
            secondLockLabel.Visible = true;
        }
        else if (state == EmbeddedStrings.ReadString(23816))
        {
            firstLockLabel.Visible = true;
            secondLockLabel.Visible = true;
        }
    }

    /// <summary>
    /// update the mic gain slider
    /// </summary>
    /// <param name="data">
    /// the mic gain reply
    /// </param>
    private void updateMicGain(string data)
    {
        if (InvokeRequired)
        {
            Invoke(new System.Action<string>
            (updateMicGain), data);
            return;
        }
        micGainSlider.Value = Convert.ToInt32(data.Substring(2, 3));
    }

    private void updateMonitor(string data)
    {
        if (InvokeRequired)
        {
            Invoke(new System.Action<string>
            (updateMonitor), data);
            return;
        }
        // Any exception from a short reply or a non-numeric level is swallowed, so a bad reply
        // leaves the controls exactly as they were.
        try
        {
            // Character 2 decides how the reply is read: either as an on/off flag at character 5
            // or as a three-digit level at characters 3 to 5.
            if (data.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
            {
                if (data.Substring(5, 1) == EmbeddedStrings.ReadString(23807))
                {
                    monitorCheckBox.Checked = false;
                    monitorLevelSlider.Enabled = false;
                    monitorButton.ForeColor = inactiveColor;
                    monitorButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }
                else
                {
                    monitorCheckBox.Checked = true;
                    monitorLevelSlider.Enabled = true;
                }
            }
            else
            {
                // An example: with "xxA042", the slider value is set to 42.
                monitorLevelSlider.Value = Convert.ToInt32(data.Substring(3, 3));
            }
        }
        catch (Exception)
        {

        }
    }
    private void updateMox(string data)
    {
        if (InvokeRequired)
        {
            Invoke(new System.Action<string>
            (updateMox), data);
            return;
        }
    }

    /// <summary>
    /// noise blanker state
    /// </summary>
    /// <param name="data"></param>
    private void updateNoiseBlanker(string data)
    {
        if (InvokeRequired)
        {
            Invoke(new System.Action<string>
            (updateNoiseBlanker), data);
            return;
        }

        // The listed modes change which channel digit is accepted. CurrentMode is compared against
        // each entry on every reply.
        bool isListedModel = CurrentMode == EmbeddedStrings.ReadString(42139)
            || CurrentMode == EmbeddedStrings.ReadString(42068)
            || CurrentMode == EmbeddedStrings.ReadString(54332);

        // listed models in secondary mode report the state regardless of the channel digit
        if (!(isListedModel && isSecondaryMode))
        {
            // When the channel check applies, the reply is dropped unless character 2 matches the
            // channel that the current mode selects.
            string channel = (!isListedModel && isSecondaryMode)
                ? EmbeddedStrings.ReadString(17677)
                : EmbeddedStrings.ReadString(23807);
            if (data.Substring(2, 1) != channel)
            {
                return;
            }
        }

        // Character 3 holds the state. Two known values give fixed texts, and every other value is
        // treated as on, with the alternate label text.
        string state = data.Substring(3, 1);
        if (state == EmbeddedStrings.ReadString(23807))
        {
            noiseBlankerCheckBox.Checked = false;
            noiseBlankerCheckBox.Text = EmbeddedStrings.ReadString(52145);
            noiseBlankerLevelSlider.Enabled = false;
        }
        else if (state == EmbeddedStrings.ReadString(17677))
        {
            noiseBlankerCheckBox.Checked = true;
            noiseBlankerCheckBox.Text = EmbeddedStrings.ReadString(52145);
            noiseBlankerLevelSlider.Enabled = true;
        }
        else
        {
            noiseBlankerCheckBox.Checked = true;
            noiseBlankerCheckBox.Text = EmbeddedStrings.ReadString(130538);
            noiseBlankerLevelSlider.Enabled = true;
        }
    }

    private void updateNoiseBlankerLevel (string data)
    {
        if (InvokeRequired)
        {
            Invoke(new System.Action<string>
            (updateNoiseBlankerLevel), data);
            return;
        }

        // In this mode the toggle follows the level, so a level of 0 turns the toggle off and any
        // other level turns it on.
        bool followsLevel = CurrentMode == EmbeddedStrings.ReadString(148357);
        // The channel check is skipped only for the two listed modes while in secondary mode. In
        // every other case, character 2 must match the channel for the active mode.
        bool anyChannel = !followsLevel && isSecondaryMode
            && (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068));

        if (!anyChannel)
        {
            string channel = isSecondaryMode
                ? EmbeddedStrings.ReadString(17677)
                : EmbeddedStrings.ReadString(23807);
            if (data.Substring(2, 1) != channel)
            {
                return;
            }
        }

        // This is a three-digit level, so "xx1015" gives 15 when the channel digit is "1".
        int level = Convert.ToInt32(data.Substring(3, 3));
        noiseBlankerLevelSlider.Value = level;
        if (followsLevel)
        {
            noiseBlankerCheckBox.Checked = level != 0;
        }
    }

    private void updateNoiseReduction(string data)
    {
        if (InvokeRequired)
        {
            Invoke(new System.Action<string>
            (updateNoiseReduction), data);
            return;
        }

        bool isListedModel = CurrentMode == EmbeddedStrings.ReadString(42139)
            || CurrentMode == EmbeddedStrings.ReadString(42068)
            || CurrentMode == EmbeddedStrings.ReadString(54332);

        // For the listed modes, replies from either channel are accepted.
        if (!isListedModel)
        {
            string channel = isSecondaryMode
                ? EmbeddedStrings.ReadString(17677)
                : EmbeddedStrings.ReadString(23807);
            if (data.Substring(2, 1) != channel)
            {
                return;
            }
        }

        // Any state other than the off value counts as on, so unknown values also enable the
        // slider.
        bool isOn = data.Substring(3, 1) != EmbeddedStrings.ReadString(23807);
        noiseReductionCheckBox.Checked = isOn;
        noiseReductionLevelSlider.Enabled = isOn;
    }

    private void updateNoiseReductionLevel(string data)
    {
        if (InvokeRequired)
        {
            Invoke(new System.Action<string>
            (updateNoiseReductionLevel), data);
            return;
        }

        bool followsLevel = CurrentMode == EmbeddedStrings.ReadString(148357);
        bool anyChannel = !followsLevel && isSecondaryMode
            && (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068));

        if (!anyChannel)
        {
            string channel = isSecondaryMode
                ? EmbeddedStrings.ReadString(17677)
                : EmbeddedStrings.ReadString(23807);
            if (data.Substring(2, 1) != channel)
            {
                return;
            }
        }

        // The noise reduction level is two digits (characters 3 and 4), whereas the noise
        // blanker level is three.
        int level = Convert.ToInt32(data.Substring(3, 2));
        noiseReductionLevelSlider.Value = level;
        if (followsLevel)
        {
            noiseReductionCheckBox.Checked = level != 0;
        }
    }

    private void updateIPPlus(string data)
    {
        // The check is made before marshalling, so replies are ignored entirely while the form is
        // not active.
        if (!IsActive)
        {
            return;
        }

        if (InvokeRequired)
        {
            Invoke(new System.Action<string>
            (updateIPPlus), data);
            return;
        }

        // The toggle is cleared first and set again only on an exact whole-reply match, so any
        // other reply leaves it off.
        noiseReductionCheckBox.Checked = false;
        if (data == EmbeddedStrings.ReadString(70615))
        {
            noiseReductionCheckBox.Checked = true;
        }
    }

    /// <summary>
    /// show the two parts of the reply, joined by a separator, in the text field
    /// </summary>
    /// <param name="data">
    /// the status reply from the radio
    /// </param>
    public void DisplayCombinedText(string data)
    {
        if (InvokeRequired)
        {
            Invoke(new System.Action<string>
            (DisplayCombinedText), data);
            return;
        }
        // The field is laid out as characters 2–3, then the separator, then characters 4–6. For
        // example, "xx1234567" shows "12", the separator, then "345". The reply needs at least
        // seven characters.
        string combined = data.Substring(2, 2) + EmbeddedStrings.ReadString(17596) + data.Substring(4, 3);
        offsetTextBox.Text = combined;
    }

    #endregion Data Update Functions
}
