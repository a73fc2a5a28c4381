/*
 * Keeps the form's buttons, panels, gauges and text boxes in step with strings and numbers passed
 * in from callers, and writes a fixed query to radioLink.auxPort6 each time a timer fires. Each
 * display method re-invokes itself on the UI thread when called from another thread, then marks a
 * button as lit with activeColor and FlatStyle.Standard or as unlit with inactiveColor and
 * FlatStyle.Popup. ShowMeasurementValue and ShowFormattedValue share one chain of numeric
 * thresholds and one digit-grouping scheme, but fill different text boxes. State shared with the
 * rest of the form includes isInitialized, bnBand, radioLink.isBandChanging and the saved caret
 * positions cursorIndex and caretIndex.
 */
using System;
using System.Timers;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        public void OnPollTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // The write happens directly on the thread that raised the timer event, with no
            // Invoke, because it touches only the port and no controls. The text sent is
            // ifGeneralInfo followed by a fixed embedded suffix.
            radioLink.auxPort6.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
        }

        void ToggleDisplayPanels(string reply)
        {
            // The same pattern is used throughout this class: when called from a worker thread,
            // the method queues itself on the UI thread with the same argument and returns. The
            // control code below then runs only on the thread that owns the controls.
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ToggleDisplayPanels), new object[] { reply });
                return;
            }

            // Reads the third character of reply, so reply must be at least three characters long
            // or Substring throws. Exactly one of the two icons is visible afterwards:
            // IconPictureBox2 on a match, IconPictureBox1 otherwise.
            if (reply.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
            {
                IconPictureBox2.Visible = true;
                IconPictureBox1.Visible = false;
            }
            else
            {
                IconPictureBox2.Visible = false;
                IconPictureBox1.Visible = true;
            }
        }

        public void UpdateStatusIndicator(string state)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateStatusIndicator), new object[] { state });
                return;
            }

            // Either of two embedded values counts as the active state. Any other value, including
            // an empty string, takes the else branch and resets the display.
            if (state == EmbeddedStrings.ReadString(17677) || state == EmbeddedStrings.ReadString(17654))
            {
                UpdateButton.ForeColor = activeColor;
                UpdateButton.FlatStyle = FlatStyle.Standard;

                LogoPictureBox.Visible = true;
                // isInitialized records the outcome for other code in the form; it is set true
                // here and false in the reset branch below.
                isInitialized = true;

                // Panels are swapped only while isKeying is set. If VersionText matches none of
                // the six values, no panel is brought forward and the one already in front stays
                // there.
                if (isKeying)
                {
                    string version = VersionText;

                    if (version == EmbeddedStrings.ReadString(69363))
                    {
                        ReadingPanel4.BringToFront();
                    }
                    else if (version == EmbeddedStrings.ReadString(69379))
                    {
                        ReadingPanel7.BringToFront();
                    }
                    else if (version == EmbeddedStrings.ReadString(69372))
                    {
                        ReadingPanel6.BringToFront();
                    }
                    else if (version == EmbeddedStrings.ReadString(69352))
                    {
                        ReadingPanel2.BringToFront();
                    }
                    else if (version == EmbeddedStrings.ReadString(69386))
                    {
                        ReadingPanel5.BringToFront();
                    }
                    else if (version == EmbeddedStrings.ReadString(69391))
                    {
                        ReadingPanel3.BringToFront();
                    }
                }
            }
            else
            {
                UpdateButton.ForeColor = inactiveColor;
                UpdateButton.FlatStyle = FlatStyle.Popup;

                LogoPictureBox.Visible = false;
                isInitialized = false;
                if (isKeying)
                {

                    // In the inactive state ReadingPanel1 replaces whichever version-specific
                    // panel was in front.
                    ReadingPanel1.BringToFront();
                }


                // Zeroing every gauge keeps the last readings from staying on screen while the
                // state is inactive.
                Gauge1.Value = 0;
                Gauge5.Value = 0;
                Gauge3.Value = 0;
                Gauge4.Value = 0;
                TrendGauge.Value = 0;
                Gauge2.Value = 0;
                ReadingGauge4.Value = 0;
                ReadingGauge6.Value = 0;
                ReadingGauge2.Value = 0;
                ReadingGauge7.Value = 0;
                ReadingGauge5.Value = 0;
                ReadingGauge3.Value = 0;
            }
        }

        public void ResetLabelColors()
        {
            // IsActive is checked before the thread test, so it is read on the calling thread, and
            // the call does nothing at all when it is false.
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(ResetLabelColors));
                    return;
                }

                // Any button whose colour is not inactiveColor is forced to the lit style, and a
                // button already marked inactive keeps its unlit style. The second button below
                // follows the same rule.
                if (Mode1Button.ForeColor != inactiveColor)
                {
                    Mode1Button.ForeColor = activeColor;
                    Mode1Button.FlatStyle = FlatStyle.Standard;

                }

                if (Mode100Button.ForeColor != inactiveColor)
                {
                    Mode100Button.ForeColor = activeColor;
                    Mode100Button.FlatStyle = FlatStyle.Standard;

                }
                // The flag is cleared only when IsActive was true.
                radioLink.isBandChanging = false;
            }
        }

        public void ShowMeasurementValue(string frequency)
        {
            if (IsActive)
            {


                if (InvokeRequired)
                {
                    Invoke(new Action<string>(ShowMeasurementValue), new object[] { frequency });
                    return;
                }

                // ApplyButtonStyles runs before one button is lit, which presumably lets the
                // chosen button stand out from a common base style. The chain below then lights
                // one button and records its band string in bnBand.
                ApplyButtonStyles();

                double dd = Convert.ToDouble(frequency);

                // The thresholds are exclusive upper bounds tested in ascending order, so the
                // first bound the value falls below wins. For example, 7074000 passes the 7000000
                // test and stops at 9999999, which lights Key3Button. A value of exactly 7000000
                // lands in the same branch.
                if (dd < 3500000)
                {
                    ConnectButton.ForeColor = activeColor;
                    ConnectButton.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42339);
                }
                else if (dd < 5330500)
                {
                    ExpandButton.ForeColor = activeColor;
                    ExpandButton.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42348);
                }
                else if (dd < 7000000)
                {
                    ContinueButton.ForeColor = activeColor;
                    ContinueButton.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42357);
                }
                else if (dd < 9999999)
                {
                    Key3Button.ForeColor = activeColor;
                    Key3Button.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42366);
                }
                else if (dd < 14000000)
                {
                    FitButton.ForeColor = activeColor;
                    FitButton.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42375);
                }
                else if (dd < 18068000)
                {
                    Key5Button.ForeColor = activeColor;
                    Key5Button.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42384);
                }
                else if (dd < 21000000)
                {
                    Key6Button.ForeColor = activeColor;
                    Key6Button.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42393);
                }
                else if (dd < 24890000)
                {
                    Key7Button.ForeColor = activeColor;
                    Key7Button.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42402);
                }
                else if (dd < 28000000)
                {
                    Key8Button.ForeColor = activeColor;
                    Key8Button.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42411);
                }
                else if (dd < 50000000)
                {
                    Key9Button.ForeColor = activeColor;
                    Key9Button.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42420);
                }
                else if (dd < 54000000)
                {
                    Key10Button.ForeColor = activeColor;
                    Key10Button.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(42429);
                }
                else if (dd < 75000000)
                {
                    // Values from 54000000 up to 144000000 fall into two branches that light
                    // IconButton and store the same string in bnBand.
                    IconButton.ForeColor = activeColor;
                    IconButton.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(69140);
                }
                else if (dd < 144000000)
                {
                    IconButton.ForeColor = activeColor;
                    IconButton.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(69140);
                }
                else if (dd < 430000000)
                {
                    Key15Button.ForeColor = activeColor;
                    Key15Button.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(69149);
                }
                else
                {
                    // Every value from 430000000 upward, with no upper limit, lights Key16Button.
                    Key16Button.ForeColor = activeColor;
                    Key16Button.FlatStyle = FlatStyle.Standard;
                    bnBand = EmbeddedStrings.ReadString(69158);
                }




                // Splits the digits into groups of three from the right, with an embedded
                // separator between groups. For example, "7074000" has length 7 and becomes "7",
                // separator, "074", separator, "000". Lengths 5 and 6 also get an embedded prefix
                // before the groups. Any other length is shown exactly as passed in.
                switch (frequency.Length)
                {
                    case 5:
                        frequency = EmbeddedStrings.ReadString(69167) + frequency.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + frequency.Substring(2, 3);
                        break;
                    case 6:
                        frequency = EmbeddedStrings.ReadString(69174) + frequency.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(3, 3);
                        break;
                    case 7:
                        frequency = frequency.Substring(0, 1) + EmbeddedStrings.ReadString(17596) + frequency.Substring(1, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(4, 3);
                        break;
                    case 8:
                        frequency = frequency.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + frequency.Substring(2, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(5, 3);
                        break;
                    case 9:
                        frequency = frequency.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(3, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(6, 3);
                        break;

                }


                frequencyBox.Text = frequency;

                // Assigning Text moves the caret, so while the box has focus the caret is put back
                // at cursorIndex. One character is selected there, presumably so that typing
                // replaces a single digit.
                if (frequencyBox.Focused == true)
                {
                    frequencyBox.SelectionStart = cursorIndex;
                    frequencyBox.SelectionLength = 1;
                }
            }
        }

        public void ShowFormattedValue(string frequency)
        {
            if (IsActive)
            {


                if (InvokeRequired)
                {
                    Invoke(new Action<string>(ShowFormattedValue), new object[] { frequency });
                    return;
                }

                // Buttons are restyled here only in split mode, and only their ForeColor changes;
                // FlatStyle and bnBand are left alone. Outside split mode the value is just
                // formatted and shown.
                if (IsSplitMode == true)
                {

                    ApplyButtonStyles();

                    double dd = Convert.ToDouble(frequency);

                    // Uses the same ascending bounds as ShowMeasurementValue up to 54000000.
                    // Everything at or above that bound, for example 144000000, lights IconButton.
                    if (dd < 3500000)
                    {
                        ConnectButton.ForeColor = activeColor;
                    }
                    else if (dd < 5330500)
                    {
                        ExpandButton.ForeColor = activeColor;
                    }
                    else if (dd < 7000000)
                    {
                        ContinueButton.ForeColor = activeColor;
                    }
                    else if (dd < 9999999)
                    {
                        Key3Button.ForeColor = activeColor;
                    }
                    else if (dd < 14000000)
                    {
                        FitButton.ForeColor = activeColor;
                    }
                    else if (dd < 18068000)
                    {
                        Key5Button.ForeColor = activeColor;
                    }
                    else if (dd < 21000000)
                    {
                        Key6Button.ForeColor = activeColor;
                    }
                    else if (dd < 24890000)
                    {
                        Key7Button.ForeColor = activeColor;
                    }
                    else if (dd < 28000000)
                    {
                        Key8Button.ForeColor = activeColor;
                    }
                    else if (dd < 50000000)
                    {
                        Key9Button.ForeColor = activeColor;
                    }
                    else if (dd < 54000000)
                    {
                        Key10Button.ForeColor = activeColor;
                    }
                    else
                    {
                        IconButton.ForeColor = activeColor;

                    }
                }


                // This grouping has no case for length 5, so a five-digit value is shown without
                // separators, unlike in ShowMeasurementValue. Lengths 6 to 9 are formatted the
                // same way as there.
                switch (frequency.Length)
                {

                    case 6:
                        frequency = EmbeddedStrings.ReadString(69174) + frequency.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(3, 3);
                        break;
                    case 7:
                        frequency = frequency.Substring(0, 1) + EmbeddedStrings.ReadString(17596) + frequency.Substring(1, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(4, 3);
                        break;
                    case 8:
                        frequency = frequency.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + frequency.Substring(2, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(5, 3);
                        break;
                    case 9:
                        frequency = frequency.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(3, 3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(6, 3);
                        break;



                }


                NameTextBox.Text = frequency;

                // Restores the caret from caretIndex rather than cursorIndex, so each of the two
                // text boxes keeps its own editing position.
                if (NameTextBox.Focused == true)
                {
                    NameTextBox.SelectionStart = caretIndex;
                    NameTextBox.SelectionLength = 1;
                }
            }
        }

        public void UpdateReadingDisplay(double value)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<double>(UpdateReadingDisplay), new object[] { value });
                return;
            }

            // The text box shows the full double, but the slider gets a whole number.
            // Convert.ToInt32 rounds to the nearest integer and sends halves to the even
            // neighbour, so 2.5 becomes 2 and 3.5 becomes 4. It throws OverflowException outside
            // the Int32 range.
            offsetTextBox.Text = Convert.ToString(value);
            ColorSlider14.Value = Convert.ToInt32(value);
        }




        public void UpdateStatusLabel(string reply)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateStatusLabel), new object[] { reply });
                return;
            }

            // Both branches below do the same work and differ only in the fourth mdMode value they
            // accept: 69116 when ActiveMode differs from the embedded value, 69240 when it
            // matches.
            if (ActiveMode != EmbeddedStrings.ReadString(19780))
            {


                if (mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116))
                {
                    // The substring tests run in order and the first match wins. If reply contains
                    // none of the three strings, ViewButton9 keeps its current colour, style and
                    // text.
                    if (reply.Contains(EmbeddedStrings.ReadString(69179)))
                    {
                        ViewButton9.ForeColor = inactiveColor;
                        ViewButton9.FlatStyle = FlatStyle.Popup;
                        ViewButton9.Text = EmbeddedStrings.ReadString(53608);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(69188)))
                    {
                        ViewButton9.ForeColor = activeColor;
                        ViewButton9.FlatStyle = FlatStyle.Standard;
                        ViewButton9.Text = EmbeddedStrings.ReadString(69197);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(69214)))
                    {
                        ViewButton9.ForeColor = activeColor;
                        ViewButton9.FlatStyle = FlatStyle.Standard;
                        ViewButton9.Text = EmbeddedStrings.ReadString(69223);
                    }
                }
                else
                {
                    // When mdMode is not one of the accepted values, the button is shown unlit but
                    // its text is left as it was.
                    ViewButton9.ForeColor = inactiveColor;
                    ViewButton9.FlatStyle = FlatStyle.Popup;
                }

            }
            else
            {
                // Same as the branch above, except that the fourth accepted mdMode value is 69240.
                if (mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69240))
                {
                    if (reply.Contains(EmbeddedStrings.ReadString(69179)))
                    {
                        ViewButton9.ForeColor = inactiveColor;
                        ViewButton9.FlatStyle = FlatStyle.Popup;
                        ViewButton9.Text = EmbeddedStrings.ReadString(53608);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(69188)))
                    {
                        ViewButton9.ForeColor = activeColor;
                        ViewButton9.FlatStyle = FlatStyle.Standard;
                        ViewButton9.Text = EmbeddedStrings.ReadString(69197);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(69214)))
                    {
                        ViewButton9.ForeColor = activeColor;
                        ViewButton9.FlatStyle = FlatStyle.Standard;
                        ViewButton9.Text = EmbeddedStrings.ReadString(69223);
                    }
                }
                else
                {
                    // As in the first branch, an mdMode outside the accepted set unlights
                    // ViewButton9 without changing its text.
                    ViewButton9.ForeColor = inactiveColor;
                    ViewButton9.FlatStyle = FlatStyle.Popup;
                }
            }
        }
    }
}
