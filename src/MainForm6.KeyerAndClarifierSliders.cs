/*
 * Turns scrolls of the keyer-speed and clarifier sliders into radio commands, each made of a
 * prefix string, a zero-padded slider number and a shared terminator string. Keyer speed is sent
 * only when mdCached matches one of two strings. The clarifier sends its absolute value in one
 * mode; in any other mode it sends the change from the last value kept in clarifierOffsetValue.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        private void OnKeyerSpeedScroll(object sender, ScrollEventArgs e)
        {
            // In any other mode the scroll sends nothing and stores nothing.
            if (mdCached != EmbeddedStrings.ReadString(69536) && mdCached != EmbeddedStrings.ReadString(69500))
            {
                return;
            }
            // The speed is padded to three digits, so 25 becomes "025".
            _ = radioLink.SendCommand(EmbeddedStrings.ReadString(52035) + Convert.ToString(keyerSpeedSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
            // Keeps the prefix and padded speed, without the terminator.
            ksKeyerSpeed = EmbeddedStrings.ReadString(52035) + Convert.ToString(keyerSpeedSlider.Value).PadLeft(3, '0');
            sliderToolTip.SetToolTip(keyerSpeedSlider, Convert.ToString(keyerSpeedSlider.Value));
        }

        private void OnClarifierOffsetScroll(object sender, ScrollEventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(19780))
            {
                // The sign is carried by the choice of prefix, so only the magnitude is padded to
                // four digits: -120 becomes "0120".
                if (clarifierSlider.Value >= 0)
                {
                    _ = radioLink.SendCommand(EmbeddedStrings.ReadString(75616) + Convert.ToString(Math.Abs(clarifierSlider.Value)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                    ReadingTextBox.Text = Convert.ToString(clarifierSlider.Value);
                }
                else
                {
                    _ = radioLink.SendCommand(EmbeddedStrings.ReadString(75629) + Convert.ToString(Math.Abs(clarifierSlider.Value)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                    ReadingTextBox.Text = Convert.ToString(clarifierSlider.Value);
                }
                // Returning here leaves clarifierOffsetValue unchanged in this mode.
                return;
            }
            // If the stored value is 100 and the slider is now 40, the step is -60, so the
            // negative branch sends "0060".
            int m = clarifierOffsetValue;
            if (clarifierSlider.Value - m >= 0)
            {
                int ac = Math.Abs(clarifierSlider.Value - m);
                _ = radioLink.SendCommand(EmbeddedStrings.ReadString(75606) + Convert.ToString(Math.Abs(ac)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                ReadingTextBox.Text = Convert.ToString(clarifierSlider.Value);
                // Storing the new position makes the next step relative to it.
                clarifierOffsetValue = clarifierSlider.Value;
            }
            else
            {
                int ac = Math.Abs(clarifierSlider.Value - m);
                _ = radioLink.SendCommand(EmbeddedStrings.ReadString(75611) + Convert.ToString(Math.Abs(ac)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                ReadingTextBox.Text = Convert.ToString(clarifierSlider.Value);
                clarifierOffsetValue = clarifierSlider.Value;
            }
        }
    }
}
