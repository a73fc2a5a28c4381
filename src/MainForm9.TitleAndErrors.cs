/*
 * Pushes radio state into this form's controls: it toggles the alert icon, shows an error then
 * clicks a menu item, rebuilds the window title and shows or hides the memory-channel display.
 * GetPowerBand also turns the requested power into a band string. Keyer speed and power come from
 * the ksKeyerSpeed and pcRequestPowerOut fields, which are read as three characters starting at
 * index 2. Each UI method first moves itself onto the UI thread with Invoke, so radio callbacks on
 * other threads can call them.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// IconLabel is shown only when state equals one specific embedded string; any other value,
        /// null included, hides it.
        /// </summary>
        private void UpdateAlertVisibility(string state)
        {
            // Controls must be changed on the thread that made them, so the call is re-posted
            // there; Invoke blocks the caller until it has run.
            if (InvokeRequired)
            {
                Invoke(new System.Action<string>(UpdateAlertVisibility), new object[] { state });
                return;
            }
            if (state == EmbeddedStrings.ReadString(52309)) IconLabel.Visible = true;
            else IconLabel.Visible = false;
        }

        /// <summary>
        /// MessageBox.Show is modal, so the click on ToolsSubItem5 only happens after the user
        /// closes the box.
        /// </summary>
        private void ShowErrorAndRetry(string message)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action<string>(ShowErrorAndRetry), new object[] { message });
                return;
            }
            MessageBox.Show(EmbeddedStrings.ReadString(67864));
            ToolsSubItem5.PerformClick();
        }

        private void UpdateTitle(string message)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action<string>(UpdateTitle), new object[] { message });
                return;
            }

            // Text is set only after every part is built, so any parse failure, such as a field
            // shorter than five characters or non-numeric digits, leaves the old title in place.
            try
            {
                string dynamicTitle;
                if (ActiveMode != EmbeddedStrings.ReadString(19780)) dynamicTitle = EmbeddedStrings.ReadString(68324);
                else dynamicTitle = EmbeddedStrings.ReadString(68351);

                // Substring(2, 3) keeps characters 2 to 4; for example "KS025;" gives "025", which
                // becomes 25.
                int lcKeyerSpeed = Convert.ToInt32(ksKeyerSpeed.Substring(2, 3));
                dynamicTitle = dynamicTitle + EmbeddedStrings.ReadString(68376) + Convert.ToString(lcKeyerSpeed);

                int greataaaa = Convert.ToInt32(pcRequestPowerOut.Substring(2, 3));
                dynamicTitle = dynamicTitle + EmbeddedStrings.ReadString(68387) + Convert.ToString(greataaaa) + EmbeddedStrings.ReadString(68398);

                // The invariant culture keeps the time format the same whatever the user's locale
                // is.
                dynamicTitle = dynamicTitle + EmbeddedStrings.ReadString(17588) + DateTime.UtcNow.ToString(EmbeddedStrings.ReadString(68401), CultureInfo.InvariantCulture) + EmbeddedStrings.ReadString(68416);

                this.Text = dynamicTitle;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Unlike UpdateTitle there is no try here, so a malformed pcRequestPowerOut throws to the
        /// caller. The value is checked against ranges in order: below 30, then mostly 10-wide
        /// steps up to 230, with 5-wide steps at 170 to 180 and 100 to 110. The 90 range ends at
        /// ChannelCount, and the next one starts there. For example, 145 matches the 140 to 150
        /// branch.
        /// </summary>
        private string GetPowerBand()
        {
            int greataaaa = Convert.ToInt32(pcRequestPowerOut.Substring(2, 3));

            if (greataaaa < 30) return EmbeddedStrings.ReadString(17646);

            if (greataaaa >= 30 && greataaaa < 120)
            {
                if (greataaaa >= 30 && greataaaa < 40) return EmbeddedStrings.ReadString(17641);
                else if (greataaaa >= 40 && greataaaa < 50) return EmbeddedStrings.ReadString(17636);
                else if (greataaaa >= 50 && greataaaa < 60) return EmbeddedStrings.ReadString(17626);
                else if (greataaaa >= 60 && greataaaa < 70) return EmbeddedStrings.ReadString(23845);
                else if (greataaaa >= 70 && greataaaa < 80) return EmbeddedStrings.ReadString(17621);
                else if (greataaaa >= 80 && greataaaa < 90) return EmbeddedStrings.ReadString(17621);
                else if (greataaaa >= 90 && greataaaa < ChannelCount) return EmbeddedStrings.ReadString(17616);
                else if (greataaaa >= ChannelCount && greataaaa < 105) return EmbeddedStrings.ReadString(23960);
                else if (greataaaa >= 105 && greataaaa < 110) return EmbeddedStrings.ReadString(17611);
                else if (greataaaa >= 110 && greataaaa < 120) return EmbeddedStrings.ReadString(24055);
                else return EmbeddedStrings.ReadString(24631);

            }
            else if (greataaaa >=120 && greataaaa < 130) return EmbeddedStrings.ReadString(17606);
            else if (greataaaa >=130 && greataaaa < 140) return EmbeddedStrings.ReadString(24150);
            else if (greataaaa >=140 && greataaaa < 150) return EmbeddedStrings.ReadString(24200);
            else if (greataaaa >=150 && greataaaa < 160) return EmbeddedStrings.ReadString(61811);
            else if (greataaaa >=160 && greataaaa < 170) return EmbeddedStrings.ReadString(24698);
            else if (greataaaa >=170 && greataaaa < 175) return EmbeddedStrings.ReadString(63495);
            else if (greataaaa >=175 && greataaaa < 180) return EmbeddedStrings.ReadString(26291);
            else if (greataaaa >=180 && greataaaa < 190) return EmbeddedStrings.ReadString(17599);
            else if (greataaaa >=190 && greataaaa < 200) return EmbeddedStrings.ReadString(24624);
            else if (greataaaa >=200 && greataaaa < 210) return EmbeddedStrings.ReadString(24712);
            else if (greataaaa >=210 && greataaaa < 220) return EmbeddedStrings.ReadString(68425);
            else if (greataaaa >=220 && greataaaa < 230) return EmbeddedStrings.ReadString(68425);
            else return EmbeddedStrings.ReadString(24631);


        }


        private void UpdateChannelState(string response)
        { 
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Action<string>(UpdateChannelState), new object[] { response });
                return;
            }
            // Character 22 of the response picks the branch, so a response shorter than 23
            // characters throws ArgumentOutOfRangeException.
            if (response.Substring(22, 1) == EmbeddedStrings.ReadString(23807))
            {
                SettingsLabel4.Visible = false;
                SettingsLabel1.Visible = false;
				HelpButton.ForeColor = inactiveColor; 
				HelpButton.FlatStyle = FlatStyle.Popup;
            }
            else
            {
                SettingsLabel4.Visible = true;
                SettingsLabel1.Visible = true;
				HelpButton.ForeColor = activeColor;
				HelpButton.FlatStyle = FlatStyle.Standard; 

                // Reading mcMemoryChannel again at index 2 shows the same three response
                // characters only when the embedded prefix is two characters long.
                mcMemoryChannel = EmbeddedStrings.ReadString(51924) + response.Substring(2, 3);
                SettingsLabel1.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 3);
            }
        }

    }
}
