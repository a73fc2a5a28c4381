/*
 * Three button handlers pass embedded-string IDs to SelectMode, which acts only in one particular
 * mode. It may speak an announcement, then sends radio commands chosen by the dial button's color
 * and the secondary-mode flag. ApplyButtonStyles resets fifteen band buttons to the inactive color
 * and popup style.
 */
namespace RadioControl {
    using System;
    using System.Windows.Forms;

    public partial class MainForm8 : Form, IRecordStore {
        private void AnnounceModeOne(object sender, EventArgs e) {
            SelectMode(132228, 229043, 229056, 68892);
        }

        private void AnnounceModeTwo(object sender, EventArgs e) {
            SelectMode(132263, 229069, 229082, 229095);
        }

        private void AnnounceModeThree(object sender, EventArgs e) {
            // This uses the same final command ID, 229095, as AnnounceModeTwo.
            SelectMode(229104, 229139, 229152, 229095);
        }

        /// <summary>
        /// Commands go out in a fixed order: the optional dial command, then the primary command or
        /// the secondary pair, then the final command.
        /// </summary>
        private void SelectMode(int speechId, int primaryCommandId, int secondaryCommandId, int finalCommandId) {
            // Nothing is spoken or sent unless CurrentMode equals the string stored at 148357.
            if (CurrentMode != EmbeddedStrings.ReadString(148357)) {
                return;
            }
            if (ElmeLix.Properties.Settings.Default.SpeechEnable) {
                // Any speech in progress is cancelled before the new announcement is spoken.
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(speechId));
            }
            // The extra leading command is sent only while the dial button shows the active color.
            if (DialButton.ForeColor == activeColor) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(70638), true);
            }
            if (!isSecondaryMode) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(primaryCommandId), true);
            } else {
                // In secondary mode, two commands replace the single primary one.
                radioLink.SendCommand(EmbeddedStrings.ReadString(secondaryCommandId), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(51858), true);
            }
            // The final command is sent on both branches.
            radioLink.SendCommand(EmbeddedStrings.ReadString(finalCommandId), true);
        }

        private void ApplyButtonStyles() {
            Button[] bandButtons = {
                BandButtonMid0, BandButtonMid1, BandButtonMid2, BandButtonMid3,
                BandButtonLow0, BandButtonLow1, BandButtonLow2, BandButtonLow3,
                BandButtonLow4, BandButtonLow5, BandButtonLow6, BandButtonLow7,
                BandButtonHigh1, BandButtonHigh2, BandButtonHigh3
            };
            foreach (Button button in bandButtons) {
                button.ForeColor = inactiveColor;
            }
            foreach (Button button in bandButtons) {
                button.FlatStyle = FlatStyle.Popup;
            }
        }
    }
}
