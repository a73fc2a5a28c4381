/*
 * Restores the form's skin colors and saved panel choice, and turns scroll events from six sliders
 * into radio commands. Each slider handler pads the slider value to three digits and sends it
 * through radioLink as a prefix, the level and a shared trailing string. It then stores the prefix
 * and level in its own field and shows the raw value in the slider's tooltip. AudioScrolled is the
 * exception: for one connection type it only writes the value to TransmitState.PrimaryGain.
 */
using Microsoft.Win32;
using System;
using NAudio.Wave;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Applies the colors read from colorPanel to the frequency boxes and the step button.
        /// Then, only while connected, it brings forward the panel named in the RightMeterVisible
        /// setting.
        /// </summary>
        private void RestoreLayout(object sender, EventArgs e)
        {
            AddOnPacPromo.ShowPromoIfNeeded(this, radioLink.isLicenseValid);
            Color[] skinColors = new Color[4];
            skinColors = SkinPalette.GetSkinColors(colorPanel);
            // Indexes 0 to 3 are read, so the array returned for colorPanel needs at least four
            // entries or this throws IndexOutOfRangeException.
            activeColor = skinColors[0];
            inactiveColor = skinColors[1];
            FrequencyBox.ForeColor = skinColors[2];
            frequencyBox.ForeColor = skinColors[3];
            StepSmallButton.ForeColor = activeColor;
            StepSmallButton.FlatStyle = FlatStyle.Standard;
            skinColors = SkinPalette.GetSkinColors(colorPanel1);
            skinColors = SkinPalette.GetSkinColors(colorPanel2);
            skinColors = SkinPalette.GetSkinColors(colorPanel3);
            skinColors = SkinPalette.GetSkinColors(colorPanel4);
            if (isConnected)
            { 
                String visiblePanel = ElmeLix.Properties.Settings.Default.RightMeterVisible;
                // Each branch brings one panel to the front, checks its own menu item and clears
                // the other five, so the check marks match the visible panel. A setting that
                // matches none of the six strings leaves panels and menu items as they were.
                if (visiblePanel == EmbeddedStrings.ReadString(69352))
                {
                    alarmPanel.BringToFront();
                    alarmMenuItem.Checked = true;
                    homeMenuItem.Checked = false;
                    mediaMenuItem.Checked = false;
                    aboutMenuItem.Checked = false;
                    displayMenuItem.Checked = false;
                    menuItemPanel5.Checked = false;
                }
                else if (visiblePanel == EmbeddedStrings.ReadString(69379))
                {
                    mediaPanel.BringToFront();
                    alarmMenuItem.Checked = false;
                    homeMenuItem.Checked = false;
                    mediaMenuItem.Checked = true;
                    aboutMenuItem.Checked = false;
                    displayMenuItem.Checked = false;
                    menuItemPanel5.Checked = false;
                }
                else if (visiblePanel == EmbeddedStrings.ReadString(69372))
                {
                    homePanel.BringToFront();
                    alarmMenuItem.Checked = false;
                    homeMenuItem.Checked = true;
                    mediaMenuItem.Checked = false;
                    aboutMenuItem.Checked = false;
                    displayMenuItem.Checked = false;
                    menuItemPanel5.Checked = false;
                }
                else if (visiblePanel == EmbeddedStrings.ReadString(69363))
                {
                    aboutPanel.BringToFront();
                    alarmMenuItem.Checked = false;
                    homeMenuItem.Checked = false;
                    mediaMenuItem.Checked = false;
                    aboutMenuItem.Checked = true;
                    displayMenuItem.Checked = false;
                    menuItemPanel5.Checked = false;
                }
                else if (visiblePanel == EmbeddedStrings.ReadString(69391))
                {
                    networkPanel.BringToFront();
                    alarmMenuItem.Checked = false;
                    homeMenuItem.Checked = false;
                    mediaMenuItem.Checked = false;
                    aboutMenuItem.Checked = false;
                    displayMenuItem.Checked = false;
                    menuItemPanel5.Checked = true;
                }
                else if (visiblePanel == EmbeddedStrings.ReadString(69386))
                {
                    displayPanel.BringToFront();
                    alarmMenuItem.Checked = false;
                    homeMenuItem.Checked = false;
                    mediaMenuItem.Checked = false;
                    aboutMenuItem.Checked = false;
                    displayMenuItem.Checked = true;
                    menuItemPanel5.Checked = false;
                }
            }
        }

        private void AudioScrolled(object sender, ScrollEventArgs e)
        {
            // For the connection type matched here the level goes to TransmitState.PrimaryGain and
            // nothing is sent. The tooltip is also left unchanged in this case.
            if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
            {
                TransmitState.PrimaryGain = audioSlider.Value;
            }
            else
            {
                string level = audioSlider.Value.ToString();
                // PadLeft only adds zeros: 7 becomes "007", 45 becomes "045", 120 stays "120", and
                // a value of 1000 or more keeps all its digits.
                level = level.PadLeft(3, '0');
                // The command is the prefix, the padded level and the trailing string from
                // ReadString(18086), which every slider handler appends.
                radioLink.SendCommand(EmbeddedStrings.ReadString(75475) + level + EmbeddedStrings.ReadString(18086), true);
                // Keeps the last level sent in prefix-plus-digits form, without the trailing
                // string.
                agAudio = EmbeddedStrings.ReadString(75475) + level;
                toolTip.SetToolTip(audioSlider, Convert.ToString(audioSlider.Value));
            }
        }

        /// <summary>
        /// Same steps as the send branch of AudioScrolled, using bandSlider and storing the prefix
        /// and level in rgRFGain.
        /// </summary>
        private void RfGainScrolled(object sender, ScrollEventArgs e)
        {
            String level = bandSlider.Value.ToString();
            level = level.PadLeft(3, '0');
            String reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75507) + level + EmbeddedStrings.ReadString(18086), true);
            rgRFGain = EmbeddedStrings.ReadString(75507) + level;
            toolTip.SetToolTip(bandSlider, Convert.ToString(bandSlider.Value));
        }

        private void SquelchScrolled(object sender, ScrollEventArgs e)
        {
            // Pads contrastSlider's value inline; the same padded text is built again on the next
            // line, so the stored sqSquelch matches what was sent.
            String reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75514) + Convert.ToString(contrastSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
            sqSquelch = EmbeddedStrings.ReadString(75514) + Convert.ToString(contrastSlider.Value).PadLeft(3, '0');
            toolTip.SetToolTip(contrastSlider, Convert.ToString(contrastSlider.Value));
        }

        /// <summary>
        /// Follows AudioScrolled's send path for VolumeSlider with its own prefix, but with no
        /// connection type check, and caches the result in agSubAudio.
        /// </summary>
        private void SubAudioScrolled(object sender, ScrollEventArgs e)
        {
            String level = VolumeSlider.Value.ToString();
            level = level.PadLeft(3, '0');
            radioLink.SendCommand(EmbeddedStrings.ReadString(231930) + level + EmbeddedStrings.ReadString(18086), true);
            agSubAudio = EmbeddedStrings.ReadString(231930) + level;
            toolTip.SetToolTip(VolumeSlider, Convert.ToString(VolumeSlider.Value));
        }

        /// <summary>
        /// Sends ToneSlider's padded level after the prefix from ReadString(231937) and caches the
        /// pair in rgSubRFGain.
        /// </summary>
        private void SubRfGainScrolled(object sender, ScrollEventArgs e)
        {
            String level = ToneSlider.Value.ToString();
            level = level.PadLeft(3, '0');
            String reply = radioLink.SendCommand(EmbeddedStrings.ReadString(231937) + level + EmbeddedStrings.ReadString(18086), true);
            rgSubRFGain = EmbeddedStrings.ReadString(231937) + level;
            toolTip.SetToolTip(ToneSlider, Convert.ToString(ToneSlider.Value));
        }

        private void SubSquelchScrolled(object sender, ScrollEventArgs e)
        {
            // Uses the same inline padding as SquelchScrolled, for SquelchSlider, and caches the
            // result in sqSubSquelch.
            radioLink.SendCommand(EmbeddedStrings.ReadString(231944) + Convert.ToString(SquelchSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
            sqSubSquelch = EmbeddedStrings.ReadString(231944) + Convert.ToString(SquelchSlider.Value).PadLeft(3, '0');
            toolTip.SetToolTip(SquelchSlider, Convert.ToString(SquelchSlider.Value));
        }
    }
}
