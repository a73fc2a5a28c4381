/*
 * Updates the form's mode buttons, sliders and labels from command strings and numeric values,
 * always on the UI thread: each method that touches controls re-invokes itself through Invoke when
 * called from another thread. ApplyCommand picks one of three branches from CurrentMode and
 * isAltMode, then lights or dims buttons by swapping ForeColor and FlatStyle. SetModeFromCode does
 * the same from one character of a code. Both set isSecondaryMode together with UpdateLabels,
 * which rewrites the text and horizontal positions of four labels. ShowValue copies a number into
 * a text box and a slider.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO.Ports;
using Newtonsoft.Json.Linq;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        public void ApplyCommand(string command)
        {
            // When the IsActive check fails, the command is dropped without any change; the check
            // comes before the thread hop, so it is read on the calling thread.
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    // Invoke blocks until the UI thread has run this same method with the same
                    // command; the return keeps the calling thread from touching controls itself.
                    Invoke(new Action<string>(ApplyCommand), new object[] { command });
                    return;
                }

                // The CurrentMode match is tested first, so it wins over isAltMode when both hold.
                // Each recognised command here accepts either of two strings.
                if ((CurrentMode == EmbeddedStrings.ReadString(42139)) || (CurrentMode == EmbeddedStrings.ReadString(42068)))
                {
                    if (command == EmbeddedStrings.ReadString(211047) || command == EmbeddedStrings.ReadString(211054))
                    {
                        // Lit buttons use activeColor with Standard style and dimmed ones use
                        // inactiveColor with Popup. This case and the RxButton case below each
                        // leave exactly one of the two buttons lit, and isSecondaryMode records
                        // which one.
                        ResetButton.ForeColor = activeColor;
                        ResetButton.FlatStyle = FlatStyle.Standard;
                        RxButton.ForeColor = inactiveColor;
                        RxButton.FlatStyle = FlatStyle.Popup;
                        UpdateLabels(false);
                        isSecondaryMode = false;
                    }
                    else if (command == EmbeddedStrings.ReadString(227505) || command == EmbeddedStrings.ReadString(227512))
                    {
                        RxButton.ForeColor = activeColor;
                        RxButton.FlatStyle = FlatStyle.Standard;
                        ResetButton.ForeColor = inactiveColor;
                        ResetButton.FlatStyle = FlatStyle.Popup;
                        UpdateLabels(true);
                        isSecondaryMode = true;
                    }
                }
                else if (isAltMode)
                {
                    // The three cases decide which of groupBButton and alertButton are lit, and
                    // the sliders follow them: AudioSlider, fifthSlider and fourthSlider are
                    // enabled exactly when groupBButton is lit, and firstSlider to thirdSlider
                    // exactly when alertButton is lit. An unmatched command changes no control.
                    if (command == EmbeddedStrings.ReadString(227519))
                    {
                        groupBButton.ForeColor = activeColor;
                        groupBButton.FlatStyle = FlatStyle.Standard;
                        alertButton.ForeColor = inactiveColor;
                        alertButton.FlatStyle = FlatStyle.Popup;
                        AudioSlider.Enabled = true;
                        fifthSlider.Enabled = true;
                        fourthSlider.Enabled = true;
                        firstSlider.Enabled = false;
                        secondSlider.Enabled = false;
                        thirdSlider.Enabled = false;
                    }
                    else if (command == EmbeddedStrings.ReadString(227528))
                    {
                        groupBButton.ForeColor = activeColor;
                        groupBButton.FlatStyle = FlatStyle.Standard;
                        alertButton.ForeColor = activeColor;
                        alertButton.FlatStyle = FlatStyle.Standard;
                        AudioSlider.Enabled = true;
                        fifthSlider.Enabled = true;
                        fourthSlider.Enabled = true;
                        firstSlider.Enabled = true;
                        secondSlider.Enabled = true;
                        thirdSlider.Enabled = true;
                    }
                    else if (command == EmbeddedStrings.ReadString(263734))
                    {
                        groupBButton.ForeColor = inactiveColor;
                        groupBButton.FlatStyle = FlatStyle.Popup;
                        alertButton.ForeColor = activeColor;
                        alertButton.FlatStyle = FlatStyle.Standard;
                        AudioSlider.Enabled = false;
                        fifthSlider.Enabled = false;
                        fourthSlider.Enabled = false;
                        firstSlider.Enabled = true;
                        secondSlider.Enabled = true;
                        thirdSlider.Enabled = true;
                    }

                    // These two sends run for every command that reaches this branch, matched or
                    // not. They come after the controls are updated and still run on the UI
                    // thread.
                    string firstReply = radioLink.SendCommand(EmbeddedStrings.ReadString(51889), true);
                    string secondReply = radioLink.SendCommand(EmbeddedStrings.ReadString(68829), true);
                }
                else
                {
                    // Only alertButton, SecondaryStatusButton and the first three sliders are
                    // touched here; the enabling case below leaves SecondaryStatusButton as it is.
                    if (command == EmbeddedStrings.ReadString(211047) || command == EmbeddedStrings.ReadString(211054))
                    {
                        alertButton.ForeColor = inactiveColor;
                        alertButton.FlatStyle = FlatStyle.Popup;
                        firstSlider.Enabled = false;
                        secondSlider.Enabled = false;
                        thirdSlider.Enabled = false;
                        SecondaryStatusButton.FlatStyle = FlatStyle.Popup;
                        SecondaryStatusButton.ForeColor = inactiveColor;
                    }
                    else if (command == EmbeddedStrings.ReadString(227537) || command == EmbeddedStrings.ReadString(227544))
                    {
                        alertButton.ForeColor = activeColor;
                        alertButton.FlatStyle = FlatStyle.Standard;
                        firstSlider.Enabled = true;
                        secondSlider.Enabled = true;
                        thirdSlider.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the third character of the code, so the code must be at least three characters
        /// long or Substring throws ArgumentOutOfRangeException. A match selects the ResetButton
        /// state and anything else selects the RxButton state, with the same control changes as the
        /// matching pair in ApplyCommand. Unlike ApplyCommand, it has no IsActive check.
        /// </summary>
        private void SetModeFromCode(string command)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(SetModeFromCode), new object[] { command });
                return;
            }

            if (command.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
            {
                ResetButton.ForeColor = activeColor;
                ResetButton.FlatStyle = FlatStyle.Standard;
                RxButton.ForeColor = inactiveColor;
                RxButton.FlatStyle = FlatStyle.Popup;
                UpdateLabels(false);
                isSecondaryMode = false;
            }
            else
            {
                RxButton.ForeColor = activeColor;
                RxButton.FlatStyle = FlatStyle.Standard;
                ResetButton.ForeColor = inactiveColor;
                ResetButton.FlatStyle = FlatStyle.Popup;
                UpdateLabels(true);
                isSecondaryMode = true;
            }
        }

        /// <summary>
        /// Sets the text and Left offset of four labels; each offset is a fixed pixel position
        /// paired with its text.
        /// </summary>
        private void UpdateLabels(bool transmitting)
        {
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<bool>(UpdateLabels), new object[] { transmitting });
                    return;
                }

                // The two CurrentMode branches differ only when transmitting, and then only in
                // secondLabel's text and position (162 versus 142). The non-transmitting branches
                // are identical.
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    if (transmitting)
                    {
                        secondLabel.Text = EmbeddedStrings.ReadString(227551);
                        secondLabel.Left = 162;

                        firstLabel.Text = EmbeddedStrings.ReadString(227564);
                        firstLabel.Left = 57;

                        thirdLabel.Text = EmbeddedStrings.ReadString(227581);
                        thirdLabel.Left = 141;

                        fourthLabel.Text = EmbeddedStrings.ReadString(227602);
                        fourthLabel.Left = 352;
                    }
                    else
                    {
                        secondLabel.Text = EmbeddedStrings.ReadString(17520);
                        secondLabel.Left = 166;

                        firstLabel.Text = EmbeddedStrings.ReadString(79015);
                        firstLabel.Left = 74;

                        thirdLabel.Text = EmbeddedStrings.ReadString(7116);
                        thirdLabel.Left = 168;

                        fourthLabel.Text = EmbeddedStrings.ReadString(80145);
                        fourthLabel.Left = 371;
                    }
                }
                else
                {
                    if (transmitting)
                    {
                        secondLabel.Text = EmbeddedStrings.ReadString(227629);
                        secondLabel.Left = 142;

                        firstLabel.Text = EmbeddedStrings.ReadString(227564);
                        firstLabel.Left = 57;

                        thirdLabel.Text = EmbeddedStrings.ReadString(227581);
                        thirdLabel.Left = 141;

                        fourthLabel.Text = EmbeddedStrings.ReadString(227602);
                        fourthLabel.Left = 352;
                    }
                    else
                    {
                        secondLabel.Text = EmbeddedStrings.ReadString(17520);
                        secondLabel.Left = 166;

                        firstLabel.Text = EmbeddedStrings.ReadString(79015);
                        firstLabel.Left = 74;

                        thirdLabel.Text = EmbeddedStrings.ReadString(7116);
                        thirdLabel.Left = 168;

                        fourthLabel.Text = EmbeddedStrings.ReadString(80145);
                        fourthLabel.Left = 371;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike ApplyCommand and UpdateLabels, it has no IsActive check, so it updates controls
        /// whenever it is called.
        /// </summary>
        public void ShowValue(double value)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<double>(ShowValue), new object[] { value });
                return;
            }

            // Convert.ToString uses the current culture, so the decimal separator follows the
            // machine's settings.
            FrequencyTextBox.Text = Convert.ToString(value);
            // Convert.ToInt32 rounds halves to the nearest even number: 7.5 becomes 8, 6.5 becomes
            // 6 and 7.4 becomes 7. Values outside the Int32 range, and NaN, throw
            // OverflowException.
            clarifierSlider.Value = Convert.ToInt32(value);
        }
    }
}
