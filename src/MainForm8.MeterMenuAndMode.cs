/*
 * Menu and control handlers that pick which status panel sits in front, switch a meter mode on the
 * radio and push slider values to it. The menu handlers share two pieces of form state:
 * channelCode, which records the chosen meter, and bringPanelsForward, which is set by the
 * transmit toggle. The choices are also saved to application settings. The radio handlers branch
 * on CurrentMode and send each command through radioLink.SendCommand. Each branch sends a set or
 * value command first and then a second command.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Speech.Synthesis;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Sockets;
using System.Data.SQLite;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace RadioControl
{
    //======================================================================_
    //----------------------------------------------  Main form code
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Stores the same embedded string key in two places: in channelCode for this session and
        /// in the ActiveMainMeter setting. menuTransmit_Click later compares channelCode against
        /// that key to bring StatusPanel4 back and re-check menuMeter.
        /// </summary>
        private void menuMeter_Click(object sender, EventArgs e)
        {
            // This runs before menuMeter is checked, so whatever it clears cannot undo the new
            // check.
            ClearMeterChecks();
            menuMeter.Checked = true;
            channelCode = EmbeddedStrings.ReadString(69391);
            ElmeLix.Properties.Settings.Default.ActiveMainMeter = EmbeddedStrings.ReadString(69391);
            // Saving here keeps the selection even if the form closes before another Save call.
            ElmeLix.Properties.Settings.Default.Save();
            // When transmit switching is on, StatusPanel0 stays in front as menuTransmit_Click
            // left it. The meter choice is still recorded, and it takes effect when transmit
            // switching is turned off.
            if (bringPanelsForward == false)
            {
                StatusPanel4.BringToFront();
            }
        }
        /// <summary>
        /// Toggles transmit switching from the menu item's own Checked state. Turning it on forces
        /// StatusPanel0 forward. Turning it off restores the panel and menu check that match
        /// channelCode.
        /// </summary>
        private void menuTransmit_Click(object sender, EventArgs e)
        {
            if (menuTransmit.Checked == true)
            {
                menuTransmit.Checked = false;
                bringPanelsForward = false;
                // Turning switching off clears both flags. Turning it on sets only
                // SwitchMeterOnTransmit and leaves IncludeCW unchanged.
                ElmeLix.Properties.Settings.Default.IncludeCW = false;
                ElmeLix.Properties.Settings.Default.SwitchMeterOnTransmit = false;

                // The keys tested here are the values stored by the menu handlers. If channelCode
                // matches none of them, no panel moves and no menu is checked, but the cleared
                // settings are still saved.
                string meter = channelCode;
                if (meter == EmbeddedStrings.ReadString(69339))
                {
                    StatusPanel0.BringToFront();
                    menuHome.Checked = true;
                }
                else if (meter == EmbeddedStrings.ReadString(69379))
                {
                    StatusPanel0Alt.BringToFront();
                    menuScan.Checked = true;
                }
                else if (meter == EmbeddedStrings.ReadString(69372))
                {
                    StatusPanel1.BringToFront();
                    menuFilter.Checked = true;
                }
                else if (meter == EmbeddedStrings.ReadString(69391))
                {
                    StatusPanel4.BringToFront();
                    menuMeter.Checked = true;
                }
                else if (meter == EmbeddedStrings.ReadString(69386))
                {
                    StatusPanel3.BringToFront();
                    menuMode.Checked = true;
                }
                else if (meter == EmbeddedStrings.ReadString(69352))
                {
                    StatusPanel2.BringToFront();
                    menuCalibrate.Checked = true;
                }
                else if (meter == EmbeddedStrings.ReadString(69363))
                {
                    StatusPanelMain.BringToFront();
                    menuTune.Checked = true;
                }
                ElmeLix.Properties.Settings.Default.Save();
            }
            else
            {
                menuTransmit.Checked = true;
                bringPanelsForward = true;
                ElmeLix.Properties.Settings.Default.SwitchMeterOnTransmit = true;
                // StatusPanel0 comes forward whatever channelCode holds, and the meter menu checks
                // are left as they are.
                StatusPanel0.BringToFront();
                ElmeLix.Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Sends a mode-specific pair of commands. The first command differs from the one
        /// meterModeOff_Click sends in the same branch. The second command is shared with
        /// meterModeOff_Click. If CurrentMode matches no branch, nothing is sent, but the spoken
        /// announcement still runs when speech is enabled.
        /// </summary>
        private void meterModeOn_Click(object sender, EventArgs e)
        {
            // Two different mode values share one command pair.
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233456), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(209194), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42041))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233471), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(67766), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42112))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233486), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(209170), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233501), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(233522), true);
                // Only the last two branches update ModeCheckBox.Text. The other modes leave its
                // text unchanged.
                ModeCheckBox.Text = EmbeddedStrings.ReadString(69665);
            }
            else if (CurrentMode.Contains(EmbeddedStrings.ReadString(54178)))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233541), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(233562), true);
                ModeCheckBox.Text = EmbeddedStrings.ReadString(69665);
            }
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266639));
            }
        }
        /// <summary>
        /// Mirrors meterModeOn_Click with the same mode branches and the same second commands. Only
        /// the first command, the ModeCheckBox text and the spoken text differ.
        /// </summary>
        private void meterModeOff_Click(object sender, EventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233581), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(209194), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42041))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233596), true);
                string fal = radioLink.SendCommand(EmbeddedStrings.ReadString(67766), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42112))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233611), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(209170), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233626), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(233522), true);
                ModeCheckBox.Text = EmbeddedStrings.ReadString(69676);
            }
            else if (CurrentMode.Contains(EmbeddedStrings.ReadString(54178)))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233647), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(233562), true);
                ModeCheckBox.Text = EmbeddedStrings.ReadString(69676);
            }
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(266692));
            }
        }
        /// <summary>
        /// Runs on every scroll event, so each slider movement sends two commands. The value
        /// command is built from a mode-specific prefix, the slider value left-padded with '0' to
        /// two characters, and a common suffix. For example, a value of 7 becomes "07" and 12 stays
        /// "12". PadLeft never truncates, so 123 would stay "123".
        /// </summary>
        private void greenSlider_Scroll(object sender, ScrollEventArgs e)
        {
            // This mode key is not one of those tested in the meter handlers, so the slider covers
            // a different set of modes.
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                string cmd = EmbeddedStrings.ReadString(75330) + Convert.ToString(greenSlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);
                string g = radioLink.SendCommand(cmd, true);
                string g1 = radioLink.SendCommand(EmbeddedStrings.ReadString(233668), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
            {
                string cmd = EmbeddedStrings.ReadString(227146) + Convert.ToString(greenSlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);
                string g2 = radioLink.SendCommand(cmd, true);
                string g3 = radioLink.SendCommand(EmbeddedStrings.ReadString(226819), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42041))
            {
                string cmd = EmbeddedStrings.ReadString(76395) + Convert.ToString(greenSlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);
                string g = radioLink.SendCommand(cmd, true);
                string g1 = radioLink.SendCommand(EmbeddedStrings.ReadString(67729), true);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(42112))
            {
                // Within this mode, isSecondaryMode chooses between two prefix and follow-up
                // pairs.
                if (isSecondaryMode == false)
                {
                    string cmd = EmbeddedStrings.ReadString(227135) + Convert.ToString(greenSlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);
                    string g = radioLink.SendCommand(cmd, true);
                    string g1 = radioLink.SendCommand(EmbeddedStrings.ReadString(233687), true);
                }
                else
                {
                    string cmd = EmbeddedStrings.ReadString(227157) + Convert.ToString(greenSlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);
                    string g = radioLink.SendCommand(cmd, true);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(233700), true);
                }
            }
            else if (isAltMode == true)
            {
                string cmd = EmbeddedStrings.ReadString(227107) + Convert.ToString(greenSlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);
                string g = radioLink.SendCommand(cmd, true);
                var csg = radioLink.SendCommand(EmbeddedStrings.ReadString(233713), true);
            }
        }
    }
}
