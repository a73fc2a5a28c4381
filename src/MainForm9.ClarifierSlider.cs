/*
 * Turns slider scrolls into commands sent over radioLink, then shows the new value in
 * offsetTextBox and optionally speaks it. In every mode but one, the command carries the change
 * since the last stored position, and clarifierOffsetValue keeps that reference. In the remaining
 * mode, the command carries the slider's own value, split by sign.
 */
using System;
using System.Windows.Forms;
namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        private void OnClarifierSliderScroll(object sender, ScrollEventArgs e)
        {
            // Outside the mode read here, the command uses the slider's movement since the last
            // scroll, not its position.
            if (ActiveMode != EmbeddedStrings.ReadString(19780))
            {
                int previousOffset = clarifierOffsetValue;
                // The sign of the movement picks the command prefix and spoken phrase, while the
                // magnitude is sent separately.
                if (ColorSlider14.Value - previousOffset >= 0)
                {
                    // For example, a previous value of 120 and a slider value of 185 give a step
                    // of 65, sent as "0065"; PadLeft does not truncate, so five or more digits
                    // pass through unchanged.
                    int step = Math.Abs(ColorSlider14.Value - previousOffset);
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75606) + Convert.ToString(Math.Abs(step)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                    offsetTextBox.Text = Convert.ToString(ColorSlider14.Value);
                    // Storing the position after sending means the next scroll measures its step
                    // from here.
                    clarifierOffsetValue = ColorSlider14.Value;
                    if (global::ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137209) + Convert.ToString(ColorSlider14.Value) + EmbeddedStrings.ReadString(136172));
                    }
                }
                else
                {
                    int step = Math.Abs(ColorSlider14.Value - previousOffset);
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75611) + Convert.ToString(Math.Abs(step)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                    offsetTextBox.Text = Convert.ToString(ColorSlider14.Value);
                    clarifierOffsetValue = ColorSlider14.Value;
                    if (global::ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137244) + Convert.ToString(ColorSlider14.Value) + EmbeddedStrings.ReadString(136172));
                    }
                }
            }
            else
            {
                // In this mode the slider's sign selects one of two prefixes, and the stored
                // offset is left unchanged.
                if (ColorSlider14.Value >= 0)
                {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75616) + Convert.ToString(Math.Abs(ColorSlider14.Value)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                    offsetTextBox.Text = Convert.ToString(ColorSlider14.Value);
                    if (global::ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137209) + Convert.ToString(ColorSlider14.Value) + EmbeddedStrings.ReadString(136172));
                    }
                }
                else
                {
                    // For example, a slider value of -250 sends "0250" after this prefix, so the
                    // sign reaches the command only through the prefix.
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75629) + Convert.ToString(Math.Abs(ColorSlider14.Value)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                    offsetTextBox.Text = Convert.ToString(ColorSlider14.Value);
                    if (global::ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137209) + Convert.ToString(ColorSlider14.Value) + EmbeddedStrings.ReadString(136172));
                    }
                }
            }
        }
    }
}
