/*
 * Turns an event raised by a control into a spoken message, but only when the SpeechEnable
 * application setting is on. SpeakControlText checks the runtime type of the sender: Button,
 * CheckBox, the ColorSlider control, or TextBox. Within each type it picks a message by comparing
 * the control's Text or Name with strings read from EmbeddedStrings, and unmatched controls fall
 * back to their AccessibleName. For two-state buttons the state comes from comparing ForeColor
 * with the form's activeColor field; for check boxes it comes from Checked. Every Speak call is
 * preceded by a SpeechAnnouncer.CancelSpeech call in the same branch.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// The (object, EventArgs) signature fits the standard EventHandler delegate, so the
        /// handler can be attached to events of any control. The sender is cast to Control before
        /// dispatch, so a sender that is not a Control throws InvalidCastException, and a null
        /// sender throws NullReferenceException when AccessibleName is read. Controls of any type
        /// not tested below pass through every branch, and for them nothing is cancelled or spoken.
        /// </summary>
        private void SpeakControlText(object sender, EventArgs e)
        {
            // This is the single gate for the whole handler. When the setting is false the method
            // does nothing at all: no CancelSpeech call, no status label change and no z-order
            // change.
            if (Settings.Default.SpeechEnable)
            {
                // AccessibleName is read once, before the type dispatch. It is the spoken label in
                // the generic Button and CheckBox fallbacks and the required label in the TextBox
                // branch. The ColorSlider branch overwrites it with Name for matching.
                var queueSpeech = ((Control)sender).AccessibleName;

                // Buttons are matched by Text in an else-if chain, so the first equal string wins.
                // C# string equality is ordinal and case-sensitive, so any change to a button's
                // Text, even only in case, sends it to the generic fallback at the end. Each
                // comparison calls EmbeddedStrings.ReadString again, so a button near the end of
                // the chain causes every earlier string to be read first.
                if (sender is Button)
                {
                    // The comparison string is fetched at call time rather than stored in a field.
                    // The button's Text must equal it exactly for this branch to run.
                    if ((sender as Button).Text == EmbeddedStrings.ReadString(128074))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            // The first buttons in the chain use a two-state pattern. When
                            // ForeColor equals activeColor the first message is spoken; any other
                            // colour gives the second message. System.Drawing.Color equality
                            // compares the ARGB value and also whether the colour is a known or
                            // named colour. ForeColor therefore has to be assigned from
                            // activeColor itself, or built the same way, for the active message to
                            // be chosen.
                            if (((Control)sender).ForeColor == activeColor)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128087));
                            }
                            else
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128134));
                            }
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(8296))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            if (((Control)sender).ForeColor == activeColor)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128163));
                            }
                            else
                            {
                                SpeechAnnouncer.CancelSpeech();
                                // In the inactive state this button speaks the same embedded
                                // string that its Text was matched against. The spoken words are
                                // therefore the button's caption.
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(8296));
                            }
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(39881))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            if (((Control)sender).ForeColor == activeColor)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128186));
                            }
                            else
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128223));
                            }
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(39901))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            if (((Control)sender).ForeColor == activeColor)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128366));
                            }
                            else
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128403));
                            }
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(128447))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            if (((Control)sender).ForeColor == activeColor)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                // The same active/inactive choice applies here. Only the pair of
                                // embedded strings changes from one button to the next.
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128458));
                            }
                            else
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128503));
                            }
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(128530))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            if (((Control)sender).ForeColor == activeColor)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128541));
                            }
                            else
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128588));
                            }
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(111005))
                    {
                        // This button ignores ForeColor and speaks one fixed string each time the
                        // handler runs for it. The buttons that follow have the same shape until
                        // the chain returns to ForeColor checks.
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128617));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(128654))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128663));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(128700))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128709));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(128746))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128755));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(128792))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128801));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(128830))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128839));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(79080))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128872));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(128905))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128916));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(128951))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128962));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(69857))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(69864))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(69873))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(129092))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129101));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(69810))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129136));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(69821))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129171));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(129204))
                    {
                        // These two-state buttons have no inner SpeechEnable test. The outer gate
                        // already requires the setting, so their behaviour matches the two-state
                        // buttons at the top of the chain.
                        if (((Control)sender).ForeColor == activeColor)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129211));
                        }
                        else
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129268));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(129307))
                    {
                        if (((Control)sender).ForeColor == activeColor)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129312));
                        }
                        else
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129367));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(129404))
                    {
                        if (((Control)sender).ForeColor == activeColor)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129413));
                        }
                        else
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129472));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(24845))
                    {
                        if (((Control)sender).ForeColor == activeColor)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129513));
                        }
                        else
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129572));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(24810))
                    {
                        if (((Control)sender).ForeColor == activeColor)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129613));
                        }
                        else
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129672));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(11177))
                    {
                        if (((Control)sender).ForeColor == activeColor)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129713));
                        }
                        else
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129772));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(79147))
                    {
                        // This button and the next five speak a fixed message whatever their
                        // ForeColor, like the earlier single-message run.
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129813));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(70536))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129840));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(70503))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129875));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(70514))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129910));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(70525))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129949));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(70492))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129984));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(78316))
                    {
                        // For this button and the next one, only the active state has a message.
                        // When ForeColor differs from activeColor, neither CancelSpeech nor Speak
                        // is called, so this handler leaves any earlier announcement untouched.
                        if (((Control)sender).ForeColor == activeColor)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130116));
                        }
                    }
                    else if ((sender as Button).Text == EmbeddedStrings.ReadString(130151))
                    {
                        if (((Control)sender).ForeColor == activeColor)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130158));
                        }
                    }
                    else
                    {
                        // This is the generic path for any button not matched above. Its
                        // accessible name is spoken, and a suffix string is appended when the
                        // button is in the active colour. For example, AccessibleName "X" gives
                        // "X" plus the suffix when ForeColor equals activeColor, and just "X"
                        // otherwise.
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            // With a null or empty AccessibleName, CancelSpeech still runs but
                            // nothing new is spoken, so the cancel is the only effect for an
                            // unlabelled button.
                            if (!string.IsNullOrEmpty(queueSpeech))
                            {
                                if (((Control)sender).ForeColor == activeColor)
                                {
                                    // Plain string concatenation is used with no separator, so any
                                    // spacing between the name and the suffix must come from the
                                    // embedded suffix string.
                                    SpeechAnnouncer.Speak(queueSpeech + EmbeddedStrings.ReadString(130287));
                                }
                                else
                                {
                                    SpeechAnnouncer.Speak(queueSpeech);
                                }
                            }
                        }
                    }
                }
                else if (sender is CheckBox)
                {
                    // Check boxes are matched by exact Text in the same way as buttons, but their
                    // state comes from Checked rather than ForeColor. These branches have no inner
                    // SpeechEnable test because the outer gate covers them.
                    if ((sender as CheckBox).Text == EmbeddedStrings.ReadString(130306))
                    {
                        // CancelSpeech is called before Checked is read, so it runs whichever
                        // message is then chosen. The cast repeats the type test already done and
                        // cannot fail on this path.
                        SpeechAnnouncer.CancelSpeech();
                        var rx = (CheckBox)sender;
                        if (rx.Checked)
                        {
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130313));
                        }
                        else
                        {
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130354));
                        }
                    }
                    else if ((sender as CheckBox).Text == EmbeddedStrings.ReadString(130399))
                    {
                        SpeechAnnouncer.CancelSpeech();
                        var rx = (CheckBox)sender;
                        if (rx.Checked)
                        {
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130414));
                        }
                        else
                        {
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130447));
                        }
                    }
                    else if ((sender as CheckBox).Text == EmbeddedStrings.ReadString(79803))
                    {
                        SpeechAnnouncer.CancelSpeech();
                        var rx = (CheckBox)sender;
                        if (rx.Checked)
                        {
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130484));
                        }
                        else
                        {
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130509));
                        }
                    }
                    else if ((sender as CheckBox).Text == EmbeddedStrings.ReadString(130538))
                    {
                        // This box has a message only for the checked state. Unchecking it still
                        // calls CancelSpeech but speaks nothing, unlike the other named boxes,
                        // which have both messages.
                        SpeechAnnouncer.CancelSpeech();
                        var rx = (CheckBox)sender;
                        if (rx.Checked)
                        {
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130545));
                        }
                    }
                    else if ((sender as CheckBox).Text == EmbeddedStrings.ReadString(69665))
                    {
                        SpeechAnnouncer.CancelSpeech();
                        var rx = (CheckBox)sender;
                        if (rx.Checked)
                        {
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130618));
                        }
                        else
                        {
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130780));
                        }
                    }
                    else if ((sender as CheckBox).Text == EmbeddedStrings.ReadString(69676))
                    {
                        SpeechAnnouncer.CancelSpeech();
                        var rx = (CheckBox)sender;
                        if (rx.Checked)
                        {
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130827));
                        }
                        else
                        {
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130995));
                        }
                    }
                    else
                    {
                        // Unmatched check boxes announce AccessibleName plus a state suffix. The
                        // checked suffix is the same embedded string that the generic Button path
                        // appends for the active colour, so a checked box and an active button get
                        // identical wording after their names. The unchecked state uses a separate
                        // suffix.
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            // As with buttons, a null or empty AccessibleName leaves CancelSpeech
                            // as the only effect.
                            if (!string.IsNullOrEmpty(queueSpeech))
                            {
                                var rx = (CheckBox)sender;
                                if (rx.Checked)
                                {
                                    SpeechAnnouncer.Speak(queueSpeech + EmbeddedStrings.ReadString(130287));
                                }
                                else
                                {
                                    SpeechAnnouncer.Speak(queueSpeech + EmbeddedStrings.ReadString(131170));
                                }
                            }
                        }
                    }
                }
                else if (sender is ColorSlider.ColorSlider)
                {
                    // Sliders are identified by Name, not by Text or AccessibleName. The local
                    // variable is reused to hold the Name for the two comparisons, so renaming
                    // either slider control makes it fall to the generic slider path.
                    SpeechAnnouncer.CancelSpeech();
                    queueSpeech = ((Control)sender).Name;

                    // Focusing the squelch slider also updates the status bar text and raises
                    // keyerPitchSlider above overlapping controls, so the slider that has focus is
                    // the one shown. keyerSpeedSlider is handled the same way below.
                    if (queueSpeech == EmbeddedStrings.ReadString(81169))
                    {
                        // This branch sits inside the setting check, so the status text and
                        // z-order changes described above happen only when speech is enabled. With
                        // speech off, this handler updates neither.
                        StatusLabel.Text = EmbeddedStrings.ReadString(70604);
                        keyerPitchSlider.BringToFront();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131193));
                    }
                    else if (queueSpeech == EmbeddedStrings.ReadString(81021))
                    {
                        // This is the second named slider. It follows the same steps: set the
                        // status text, bring its slider to the front, then speak a fixed message.
                        StatusLabel.Text = EmbeddedStrings.ReadString(70593);
                        keyerSpeedSlider.BringToFront();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131274));
                    }
                    else
                    {
                        // Any other slider falls back to its AccessibleName. The local variable is
                        // reloaded here because it was overwritten with Name above, and nothing is
                        // spoken when the accessible name is null or empty.
                        SpeechAnnouncer.CancelSpeech();
                        queueSpeech = ((Control)sender).AccessibleName;
                        if (!string.IsNullOrEmpty(queueSpeech))
                        {
                            SpeechAnnouncer.Speak(queueSpeech);
                        }
                    }
                }
                else if (sender is TextBox)
                {
                    // A text box needs a non-empty AccessibleName as its spoken label. Without
                    // one, or with empty Text, this branch only calls CancelSpeech.
                    SpeechAnnouncer.CancelSpeech();
                    if (!string.IsNullOrEmpty(queueSpeech))
                    {
                        string speakFrequency = (sender as TextBox).Text;
                        if (speakFrequency != "")
                        {
                            // Every occurrence of one embedded string is removed from the text
                            // before parsing. Only the local copy is changed; the text box keeps
                            // its contents.
                            speakFrequency = speakFrequency.Replace(EmbeddedStrings.ReadString(17596), "");
                            double parsedFreq;
                            // double.TryParse without a culture argument uses the current culture
                            // and the Float and AllowThousands number styles, so the decimal and
                            // group separators it accepts depend on the machine's settings.
                            if (!double.TryParse(speakFrequency, out parsedFreq))
                            {
                                // The return comes after the CancelSpeech call at the top of this
                                // branch. Text that fails to parse therefore still has speech
                                // cancelled but gets no announcement.
                                return;
                            }
                            // The parsed value is divided by 1000 before speaking. For example,
                            // "14074000" becomes "14074" and "7050" becomes "7.05".
                            // Convert.ToString(double) formats with the current culture, so the
                            // decimal separator in the spoken number follows the machine's
                            // settings.
                            var adjFreq = Convert.ToString(parsedFreq / 1000);
                            SpeechAnnouncer.CancelSpeech();
                            // One utterance is built from the accessible name, an embedded string,
                            // the scaled number and a closing embedded string. No spaces are
                            // added, so any spacing must come from the embedded strings.
                            SpeechAnnouncer.Speak(queueSpeech + EmbeddedStrings.ReadString(131353) + adjFreq + EmbeddedStrings.ReadString(131362));
                        }
                    }
                }
            }
        }
    }
}
