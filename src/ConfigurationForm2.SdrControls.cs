/*
 * Keeps a receiver control panel in step with the connected device and with the persisted user
 * settings. RefreshSdrControls reads the device model and open state from the shared controller.
 * It then shapes the gain slider range, the notch checkbox and the antenna radio buttons for that
 * model, and restores the saved gain. The change handlers work the other way, pushing the user's
 * choice to the controller when the device is open and writing it into Settings.Default. Gain is
 * stored as a positive number but shown on the slider negated, so every read and write multiplies
 * by -1, and it is kept either as one value or per band depending on K3Scope.
 */
namespace RadioControl
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ElmeLix.Properties;

    public partial class ConfigurationForm2 : Form
    {
        /// <summary>
        /// The skin colors come from audioPanel's palette and are kept in activeColor and
        /// secondaryColor. When the device is closed, only the front panel may change and no
        /// control is touched.
        /// </summary>
        private void RefreshSdrControls(object sender, EventArgs e)
        {
            Color[] colorArray = new Color[4];
            colorArray = SkinPalette.GetSkinColors(this.audioPanel);
            this.activeColor = colorArray[0];
            this.secondaryColor = colorArray[1];
            // radioMode is read from the controller on each call, so a model change shows up on
            // the next refresh.
            this.radioMode = this.controller.deviceModel;
            if (this.controller.deviceOpen)
            {
                this.connectedPanel.BringToFront();
                string text1 = this.radioMode;
                // Each model branch sets the slider Minimum before any Value is restored below,
                // because a TrackBar rejects a Value outside its range. For example, with Minimum
                // -6 a stored gain of 8 would mean Value -8 and throw. A model matching none of
                // the six strings leaves Minimum, the notch checkbox and the antennas as they
                // were.
                if (text1 == EmbeddedStrings.ReadString(0x19BA8))
                {
                    this.gainTrackBar.Minimum = -3;
                    this.PassbandTrackCheck.Enabled = false;
                    this.PassbandTrackCheck.Visible = false;
                    // This model has no notch control, so the stored notch setting is reset to 0
                    // and the hidden checkbox cannot leave it on.
                    Settings.Default.SDRPlayRfNotch = 0;
                }
                else if (text1 == EmbeddedStrings.ReadString(0x19BBA))
                {
                    this.gainTrackBar.Minimum = -6;
                    this.PassbandTrackCheck.Enabled = true;
                    this.PassbandTrackCheck.Visible = true;
                    if (Settings.Default.SDRPlayRfNotch == 1)
                    {
                        this.PassbandTrackCheck.Checked = true;
                    }
                    else
                    {
                        this.PassbandTrackCheck.Checked = false;
                    }
                }
                else if (text1 == EmbeddedStrings.ReadString(0x19BB1))
                {
                    this.gainTrackBar.Minimum = -8;
                    this.PassbandTrackCheck.Enabled = true;
                    this.PassbandTrackCheck.Visible = true;
                    if (Settings.Default.SDRPlayRfNotch == 1)
                    {
                        this.PassbandTrackCheck.Checked = true;
                    }
                    else
                    {
                        this.PassbandTrackCheck.Checked = false;
                    }
                    // Three antenna choices: the two known port strings pick the first two radio
                    // buttons, and any other stored value falls through to the third.
                    if (Settings.Default.SDRPlayRSPIIAntenna == EmbeddedStrings.ReadString(0xD5F7))
                    {
                        this.antennaOneRadio.Checked = true;
                    }
                    else if (Settings.Default.SDRPlayRSPIIAntenna == EmbeddedStrings.ReadString(0xD5FA))
                    {
                        this.antennaTwoRadio.Checked = true;
                    }
                    else
                    {
                        this.antennaThreeRadio.Checked = true;
                    }
                }
                else if (text1 == EmbeddedStrings.ReadString(0x26784))
                {
                    this.gainTrackBar.Minimum = -6;
                    this.PassbandTrackCheck.Enabled = true;
                    this.PassbandTrackCheck.Visible = true;
                    if (Settings.Default.SDRPlayRfNotch == 1)
                    {
                        this.PassbandTrackCheck.Checked = true;
                    }
                    else
                    {
                        this.PassbandTrackCheck.Checked = false;
                    }
                    // This model offers only two choices. Any stored port other than the first,
                    // even the second port string, selects the third radio button.
                    if (Settings.Default.SDRPlayRSPIIAntenna == EmbeddedStrings.ReadString(0xD5F7))
                    {
                        this.antennaOneRadio.Checked = true;
                    }
                    else
                    {
                        this.antennaThreeRadio.Checked = true;
                    }
                }
                else if (text1 == EmbeddedStrings.ReadString(0x2676A) || text1 == EmbeddedStrings.ReadString(0x26775))
                {
                    // Two model strings share this branch and its widest range, Minimum -13.
                    this.gainTrackBar.Minimum = -13;
                    this.PassbandTrackCheck.Enabled = true;
                    this.PassbandTrackCheck.Visible = true;
                    if (Settings.Default.SDRPlayRfNotch == 1)
                    {
                        this.PassbandTrackCheck.Checked = true;
                    }
                    else
                    {
                        this.PassbandTrackCheck.Checked = false;
                    }
                    if (Settings.Default.SDRPlayRSPIIAntenna == EmbeddedStrings.ReadString(0xD5F7))
                    {
                        this.antennaOneRadio.Checked = true;
                    }
                    else if (Settings.Default.SDRPlayRSPIIAntenna == EmbeddedStrings.ReadString(0xD5FA))
                    {
                        this.antennaTwoRadio.Checked = true;
                    }
                    else
                    {
                        this.antennaThreeRadio.Checked = true;
                    }
                }
                // When this setting equals the key string, one gain value serves all bands;
                // otherwise the gain is looked up per band.
                if (Settings.Default.K3Scope == EmbeddedStrings.ReadString(0xC78D))
                {
                    try
                    {
                        this.gainTrackBar.Value = Settings.Default.SDRPlayGain * -1;
                    }
                    catch
                    {
                        // A stored gain outside the slider range makes the Value setter throw, and
                        // the slider falls back to -3, which is not below any Minimum set above.
                        // The fallback is shown only; it is not written back to the settings.
                        this.gainTrackBar.Value = -3;
                    }
                }
                else
                {
                    try
                    {
                        // CurrentBand holds the key for the lookup, and only the eleven keys below
                        // are recognized; any other key leaves the slider where it was. For
                        // example, a stored per-band gain of 10 sets Value to -10. An out-of-range
                        // stored gain throws inside this try and is swallowed, again leaving the
                        // slider unchanged.
                        this.CurrentBand = this.GetPaddedCode();
                        string text2 = this.CurrentBand;
                        if (text2 == EmbeddedStrings.ReadString(0xA563))
                        {
                            this.gainTrackBar.Value = Settings.Default.SdrPlayGain160 * -1;
                        }
                        else if (text2 == EmbeddedStrings.ReadString(0xA56C))
                        {
                            this.gainTrackBar.Value = Settings.Default.SdrPlayGain80 * -1;
                        }
                        else if (text2 == EmbeddedStrings.ReadString(0xA575))
                        {
                            this.gainTrackBar.Value = Settings.Default.SdrPlayGain60 * -1;
                        }
                        else if (text2 == EmbeddedStrings.ReadString(0xA57E))
                        {
                            this.gainTrackBar.Value = Settings.Default.SdrPlayGain40 * -1;
                        }
                        else if (text2 == EmbeddedStrings.ReadString(0xA587))
                        {
                            this.gainTrackBar.Value = Settings.Default.SdrPlayGain30 * -1;
                        }
                        else if (text2 == EmbeddedStrings.ReadString(0xA590))
                        {
                            this.gainTrackBar.Value = Settings.Default.SdrPlayGain20 * -1;
                        }
                        else if (text2 == EmbeddedStrings.ReadString(0xA599))
                        {
                            this.gainTrackBar.Value = Settings.Default.SdrPlayGain17 * -1;
                        }
                        else if (text2 == EmbeddedStrings.ReadString(0xA5A2))
                        {
                            this.gainTrackBar.Value = Settings.Default.SdrPlayGain15 * -1;
                        }
                        else if (text2 == EmbeddedStrings.ReadString(0xA5AB))
                        {
                            this.gainTrackBar.Value = Settings.Default.SdrPlayGain12 * -1;
                        }
                        else if (text2 == EmbeddedStrings.ReadString(0xA5B4))
                        {
                            this.gainTrackBar.Value = Settings.Default.SdrPlayGain10 * -1;
                        }
                        else if (text2 == EmbeddedStrings.ReadString(0xA5BD))
                        {
                            this.gainTrackBar.Value = Settings.Default.SdrPlayGain6 * -1;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                // With the device closed, bandEdgePanel is raised unless the connection type
                // equals the key string, in which case whichever panel is in front stays there.
                if (Settings.Default.ConnectionType != EmbeddedStrings.ReadString(0xC74D))
                {
                    this.bandEdgePanel.BringToFront();
                }
            }
        }

        /// <summary>
        /// Empties the saved device index and persists it immediately.
        /// </summary>
        private void ClearDeviceIndex(object sender, EventArgs e)
        {
            Settings.Default.SDRPlayDeviceIndex = "";
            Settings.Default.Save();
        }

        /// <summary>
        /// Negates the slider position to get the gain, so Value -8 sends 8 to SetRfGain and stores
        /// 8. The hardware call happens only when the device is open, but the setting is saved
        /// either way, so a value chosen while disconnected is restored on the next refresh.
        /// </summary>
        private void GainTrackBarScrolled(object sender, EventArgs e)
        {
            if (this.controller.deviceOpen)
            {
                this.controller.SetRfGain(this.gainTrackBar.Value * -1);
            }
            // The band key here comes from controller.BandKey, while RefreshSdrControls uses
            // GetPaddedCode. A per-band gain round-trips only when both give the same key string.
            this.CurrentBand = this.controller.BandKey;
            if (Settings.Default.K3Scope == EmbeddedStrings.ReadString(0xC78D))
            {
                Settings.Default.SDRPlayGain = this.gainTrackBar.Value * -1;
                Settings.Default.Save();
            }
            else
            {
                // An unrecognized band key matches no branch, so nothing is stored, though the
                // Save below still runs.
                string text1 = this.CurrentBand;
                if (text1 == EmbeddedStrings.ReadString(0xA563))
                {
                    Settings.Default.SdrPlayGain160 = this.gainTrackBar.Value * -1;
                    Settings.Default.Save();
                }
                else if (text1 == EmbeddedStrings.ReadString(0xA56C))
                {
                    Settings.Default.SdrPlayGain80 = this.gainTrackBar.Value * -1;
                }
                else if (text1 == EmbeddedStrings.ReadString(0xA575))
                {
                    Settings.Default.SdrPlayGain60 = this.gainTrackBar.Value * -1;
                }
                else if (text1 == EmbeddedStrings.ReadString(0xA57E))
                {
                    Settings.Default.SdrPlayGain40 = this.gainTrackBar.Value * -1;
                }
                else if (text1 == EmbeddedStrings.ReadString(0xA587))
                {
                    Settings.Default.SdrPlayGain30 = this.gainTrackBar.Value * -1;
                }
                else if (text1 == EmbeddedStrings.ReadString(0xA590))
                {
                    Settings.Default.SdrPlayGain20 = this.gainTrackBar.Value * -1;
                }
                else if (text1 == EmbeddedStrings.ReadString(0xA599))
                {
                    Settings.Default.SdrPlayGain17 = this.gainTrackBar.Value * -1;
                }
                else if (text1 == EmbeddedStrings.ReadString(0xA5A2))
                {
                    Settings.Default.SdrPlayGain15 = this.gainTrackBar.Value * -1;
                }
                else if (text1 == EmbeddedStrings.ReadString(0xA5AB))
                {
                    Settings.Default.SdrPlayGain12 = this.gainTrackBar.Value * -1;
                }
                else if (text1 == EmbeddedStrings.ReadString(0xA5B4))
                {
                    Settings.Default.SdrPlayGain10 = this.gainTrackBar.Value * -1;
                }
                else if (text1 == EmbeddedStrings.ReadString(0xA5BD))
                {
                    Settings.Default.SdrPlayGain6 = this.gainTrackBar.Value * -1;
                }
            }
            Settings.Default.Save();
        }

        /// <summary>
        /// Maps the checkbox to 1 or 0 for both SetGainReduction and the notch setting, the same
        /// encoding RefreshSdrControls tests with == 1. This handler does not call Save itself, so
        /// the value reaches disk with the next Settings.Default.Save(), such as the one in
        /// GainTrackBarScrolled.
        /// </summary>
        private void RfNotchCheckedChanged(object sender, EventArgs e)
        {
            if (this.PassbandTrackCheck.Checked)
            {
                this.controller.SetGainReduction(1);
                Settings.Default.SDRPlayRfNotch = 1;
            }
            else
            {
                this.controller.SetGainReduction(0);
                Settings.Default.SDRPlayRfNotch = 0;
            }
        }

        /// <summary>
        /// The antenna handlers do nothing while the device is closed, so neither the port nor the
        /// setting changes then. Each one passes the same string to SetAntennaPort and stores it,
        /// so RefreshSdrControls can match it back to a radio button.
        /// </summary>
        private void AntennaOneSelected(object sender, EventArgs e)
        {
            if (this.controller.deviceOpen)
            {
                this.controller.SetAntennaPort(EmbeddedStrings.ReadString(0xD5F7));
                Settings.Default.SDRPlayRSPIIAntenna = EmbeddedStrings.ReadString(0xD5F7);
                Settings.Default.Save();
            }
        }

        private void AntennaTwoSelected(object sender, EventArgs e)
        {
            if (this.controller.deviceOpen)
            {
                this.controller.SetAntennaPort(EmbeddedStrings.ReadString(0xD5FA));
                Settings.Default.SDRPlayRSPIIAntenna = EmbeddedStrings.ReadString(0xD5FA);
                Settings.Default.Save();
            }
        }

        private void AntennaThreeSelected(object sender, EventArgs e)
        {
            if (this.controller.deviceOpen)
            {
                // RefreshSdrControls never compares against this third port string. It recognizes
                // the third choice only because the value matches neither of the first two.
                this.controller.SetAntennaPort(EmbeddedStrings.ReadString(0x26791));
                Settings.Default.SDRPlayRSPIIAntenna = EmbeddedStrings.ReadString(0x26791);
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Copies the checkbox state into IqOutEnable and saves it at once.
        /// </summary>
        private void IqOutCheckedChanged(object sender, EventArgs e)
        {
            if (this.IqOutCheckBox.Checked)
            {
                Settings.Default.IqOutEnable = true;
            }
            else
            {
                Settings.Default.IqOutEnable = false;
            }
            Settings.Default.Save();
        }

        /// <summary>
        /// Ticks the IQ checkbox first, then asks the controller to select an audio device.
        /// </summary>
        private void EnableIqOutput(object sender, EventArgs e)
        {
            this.IqOutCheckBox.Checked = true;
            this.controller.SelectAudioDevice();
        }

        /// <summary>
        /// The designer components container is released only on an explicit Dispose, when
        /// disposing is true, and never from a finalizer; the base form then does its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
