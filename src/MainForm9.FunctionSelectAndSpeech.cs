/*
 * Speaks the name of the selected radio function, one of 15, as the user steps through them with
 * the arrow keys. It also speaks stored messages when the form loads, when it is shown, and from
 * one more handler, and it starts a process from a stored string. The key handler keeps the
 * selection in the form's channelIndex field and moves it around a ring of positions 1 to 15. Both
 * directions use the same table from position to spoken name. Every Speak call here runs only when
 * Settings.Default.SpeechEnable is true, and CancelSpeech is always called just before it.
 * Messages other than function names come from EmbeddedStrings by numeric key.
 */
namespace RadioControl
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using ElmeLix.Properties;

    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Handles a key before the focused control processes it. Down moves channelIndex one step
        /// forward and Up moves it one step back, each wrapping within 1 to 15. The new position is
        /// then announced. The index changes even when speech is off, so the selection stays in
        /// step with later key presses whether or not anything is spoken.
        /// </summary>
        private void HandleChannelKey(object sender, PreviewKeyDownEventArgs e)
        {
            // KeyData carries the modifier keys as well, so this equality holds only for a bare
            // Down arrow. Shift+Down or Ctrl+Down leave the index unchanged.
            if (e.KeyData == Keys.Down)
            {
                // Down counts upward through the list, the opposite of what the key name suggests
                // on screen, so position 15 is followed by position 1.
                channelIndex += 1;
                // Wraps forward: from 15 the increment gives 16, which becomes 1, and "memory, "
                // is spoken. From a reset value of 0 the increment gives 1 directly, with no wrap
                // needed.
                if (channelIndex == 16)
                {
                    channelIndex = 1;
                }
                // The integer is turned into text so the switch can match the string labels "1" to
                // "15". The same conversion is repeated in the Up branch below.
                var f1s = System.Convert.ToString(channelIndex);
                // Maps each position to its spoken function name. The table must stay identical to
                // the one in the Up branch, so that a position reads the same whichever way the
                // user arrived at it. Any value outside 1 to 15 matches no case and nothing is
                // spoken.
                switch (f1s)
                {
                    // Position 1 is the point a forward wrap lands on, so this name is heard each
                    // time Down passes the end of the list.
                    case "1":
                        if (Settings.Default.SpeechEnable)
                        {
                            // Cancelling first means a quick run of key presses is heard as the
                            // latest name, not as a queue of earlier names still playing.
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("memory, ");
                        }
                        break;
                    case "2":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("memory mode, ");
                        }
                        break;
                    case "3":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("frequency, ");
                        }
                        break;
                    case "4":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("volume, ");
                        }
                        break;
                    case "5":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("S meter, ");
                        }
                        break;
                    case "6":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("microphone gain, ");
                        }
                        break;
                    case "7":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("transmit power, ");
                        }
                        break;
                    case "8":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("squelch, ");
                        }
                        break;
                    case "9":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise reduction, ");
                        }
                        break;
                    // Positions 10 and 11 name channel stepping functions. Choosing them here only
                    // announces the name; this handler does not step a channel.
                    case "10":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("channel down, ");
                        }
                        break;
                    case "11":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("channel up, ");
                        }
                        break;
                    case "12":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("monitor, ");
                        }
                        break;
                    case "13":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("tune, ");
                        }
                        break;
                    case "14":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("clarifier receive frequency, ");
                        }
                        break;
                    // Position 15 is the last in the ring. Down from here wraps to 1, and Up from
                    // 1 lands here.
                    case "15":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("clarifier transmit frequency, ");
                        }
                        break;
                }
            }
            // This is a separate if, not an else. Since KeyData cannot equal both Keys.Down and
            // Keys.Up, at most one branch runs for a given key event.
            if (e.KeyData == Keys.Up)
            {
                channelIndex -= 1;
                // Up wraps the other way: 1 - 1 = 0 becomes 15. Any value below 1, such as after
                // the index is reset to 0, also becomes 15.
                if (channelIndex <= 0)
                {
                    channelIndex = 15;
                }
                // The conversion and the table below repeat the Down branch. A name added or
                // changed in one switch must be changed in the other as well.
                var f1s = System.Convert.ToString(channelIndex);
                // The same position-to-name table as the Down branch. After the wrap above the
                // value is always between 1 and 15, so one case always matches when this branch
                // runs.
                switch (f1s)
                {
                    case "1":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("memory, ");
                        }
                        break;
                    case "2":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("memory mode, ");
                        }
                        break;
                    case "3":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("frequency, ");
                        }
                        break;
                    case "4":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("volume, ");
                        }
                        break;
                    case "5":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("S meter, ");
                        }
                        break;
                    case "6":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("microphone gain, ");
                        }
                        break;
                    case "7":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("transmit power, ");
                        }
                        break;
                    case "8":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("squelch, ");
                        }
                        break;
                    case "9":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("noise reduction, ");
                        }
                        break;
                    case "10":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("channel down, ");
                        }
                        break;
                    case "11":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("channel up, ");
                        }
                        break;
                    case "12":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("monitor, ");
                        }
                        break;
                    case "13":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("tune, ");
                        }
                        break;
                    case "14":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("clarifier receive frequency, ");
                        }
                        break;
                    case "15":
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak("clarifier transmit frequency, ");
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Runs on the form's load event when speech is enabled. It speaks a message read from
        /// EmbeddedStrings under its own numeric key, after cancelling any speech still playing.
        /// </summary>
        private void SpeakOnLoad(object sender, EventArgs e)
        {
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                // The text is read on every call rather than cached, so this line depends on
                // EmbeddedStrings being able to return the entry for this key.
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(138924));
            }
        }

        /// <summary>
        /// Like SpeakOnLoad but for the shown event, with a different stored message key. If both
        /// events fire close together, the CancelSpeech here cuts off the load message.
        /// </summary>
        private void SpeakOnShown(object sender, EventArgs e)
        {
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(139082));
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one does not check SpeechEnable and speaks nothing. It
        /// runs whenever its event fires.
        /// </summary>
        private void OpenHelpLink(object sender, EventArgs e)
        {
            // The stored string is passed straight to Process.Start, which runs it through the
            // operating system shell. Any exception Process.Start raises is not caught in this
            // method.
            Process.Start(EmbeddedStrings.ReadString(139167));
        }

        /// <summary>
        /// Speaks one more stored message under its own key, gated and cancelled the same way as
        /// the load and shown announcements.
        /// </summary>
        private void SpeakStatus(object sender, EventArgs e)
        {
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                // Because CancelSpeech runs first, calling this handler while a function name is
                // still being spoken replaces that name with this message.
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(139357));
            }
        }
    }
}
