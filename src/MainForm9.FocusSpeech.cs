/*
 * Speaks a description of the control that raised the event through SpeechAnnouncer, but only
 * while the SpeechEnable setting is on. SpeakFocusedControl first branches on the sender's type
 * (button, check box, ColorSlider, text box). It then compares the control's Text or Name against
 * strings fetched from EmbeddedStrings by numeric id and picks a phrase from the control's state:
 * ForeColor against activeColor or inactiveColor for buttons, Checked for check boxes, a parsed
 * number for text boxes. Controls that match no known string fall back to their AccessibleName.
 * Focusing either of two named sliders also changes shared form state: ViewLabel text, the z-order
 * of keyerPitchSlider and keyerSpeedSlider, and the AutoRefresh flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Handler with the standard EventHandler signature. e is never read, so everything spoken
        /// comes from the sender's type, Text or Name, ForeColor or Checked state, plus the
        /// settings and form fields. Sender has to be a Control: the cast just below throws
        /// InvalidCastException for anything else. Each per-type branch uses "as" only after the
        /// matching "is" test has passed, so those conversions never yield null.
        /// </summary>
        private void SpeakFocusedControl(object sender, EventArgs e)
        {
            {
                // Master switch: when SpeechEnable is false nothing below runs. No speech is
                // started or cancelled, and the slider branch's ViewLabel, BringToFront and
                // AutoRefresh changes are skipped as well.
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    // AccessibleName is read once here. It is the fallback announcement for
                    // unmatched buttons and check boxes and the spoken prefix for text boxes. The
                    // slider branch later overwrites m with the control's Name.
                    string m = ((Control)sender).AccessibleName;

                    // Button and CheckBox both derive from ButtonBase, but neither derives from
                    // the other, so the order of these type tests does not decide which branch a
                    // control takes. A control of any type not tested here falls through every
                    // branch: nothing is spoken and any running announcement is left alone.
                    if (sender is System.Windows.Forms.Button)
                    {
                        // The button's visible Text selects the phrase. Each else-if fetches a
                        // fresh string from EmbeddedStrings and compares it with ==, which is
                        // ordinal and case-sensitive. The first exact match wins, and a button
                        // whose Text differs in case or spacing drops to the AccessibleName
                        // fallback at the end of the chain.
                        if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(128074))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                // Two-state button: a ForeColor equal to activeColor selects the
                                // first phrase, and any other color selects the second.
                                // System.Drawing Color equality compares the known-color and name
                                // state along with the ARGB value. The button's ForeColor
                                // therefore counts as active only if it was assigned an identical
                                // Color value, not merely one with the same ARGB.
                                if (((Control)sender).ForeColor == activeColor)
                                {
                                    // CancelSpeech comes before Speak in every branch of this
                                    // method, so each new phrase is issued only after the previous
                                    // announcement has been cancelled.
                                    SpeechAnnouncer.CancelSpeech();
                                    // The phrase is fetched from EmbeddedStrings at the moment it
                                    // is spoken; this method keeps no copy of any string between
                                    // calls.
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128087));
                                }
                                else
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128134));
                                }
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(8296))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                if (((Control)sender).ForeColor == activeColor)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128163));
                                }
                                else
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    // In the inactive state this button speaks the very string its
                                    // Text was matched against, its own label. Only the active
                                    // state has a separate phrase.
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(8296));
                                }
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(39881))
                        {
                            // A case lower in the chain is reached only after every earlier
                            // comparison has run its own ReadString call, so position affects only
                            // the lookup cost. If two cases ever read equal strings, only the
                            // first one can match and the second is never reached.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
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
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(69630))
                        {
                            // Same active/inactive pair pattern as the cases above; only the
                            // phrase ids differ.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                if (((Control)sender).ForeColor == activeColor)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128242));
                                }
                                else
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128275));
                                }
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(69652))
                        {
                            // Another two-state pair. The announcement reflects ForeColor at the
                            // moment the handler runs, so the button's color has to be updated
                            // before focus lands on it for the right phrase to be heard.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                if (((Control)sender).ForeColor == activeColor)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128290));
                                }
                                else
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128337));
                                }
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(39901))
                        {
                            // Same two-state pattern: activeColor gives the first phrase, and
                            // every other color, inactiveColor included, gives the second.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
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
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(14729))
                        {
                            // Like the earlier label-matching case, the inactive state here
                            // repeats the matched label string and only the active state has its
                            // own phrase.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                if (((Control)sender).ForeColor == activeColor)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128422));
                                }
                                else
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(14729));
                                }
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(128447))
                        {
                            // Two-state pair whose matched label id lies in the same range as the
                            // phrase ids. It still behaves exactly like the pairs above.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                if (((Control)sender).ForeColor == activeColor)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128458));
                                }
                                else
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128503));
                                }
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(128530))
                        {
                            // The last two-state pair before the fixed-phrase group.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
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
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(111005))
                        {
                            // From here on comes a run of single-phrase buttons. The phrase does
                            // not depend on ForeColor, so the same announcement is heard whatever
                            // state the button shows.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128617));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(128654))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                // Fixed phrase, independent of the button's color.
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128663));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(128700))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128709));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(128746))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128755));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(128792))
                        {
                            // Fixed phrase; as in every branch, speech is cancelled first.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128801));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(128830))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128839));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(79080))
                        {
                            // Fixed-phrase button, matched by its Text like the rest of the chain.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128872));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(128905))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128916));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(128951))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128962));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(69857))
                        {
                            // A further run of fixed-phrase buttons with the same
                            // cancel-then-speak pattern.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(128997));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(69864))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129022));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(69873))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129057));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(129092))
                        {
                            // Fixed phrase, no state test.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129101));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(69810))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129136));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(69821))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129171));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(129204))
                        {
                            // This group tests ForeColor without another SpeechEnable test. The
                            // check at the top of the method already gates it, so the behaviour
                            // matches the earlier two-state buttons: activeColor gives the first
                            // phrase, any other color the second.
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
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(129307))
                        {
                            // Two-state pair: active phrase or inactive phrase, chosen by
                            // ForeColor.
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
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(129404))
                        {
                            // Two-state pair following the same ForeColor rule.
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
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(24845))
                        {
                            // Two-state pair; again only an exact activeColor match counts as
                            // active.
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
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(24810))
                        {
                            // Two-state pair.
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
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(11177))
                        {
                            // Last two-state pair of this group.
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
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(79147))
                        {
                            // Another run of fixed-phrase buttons whose announcement ignores
                            // ForeColor.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129813));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(70536))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129840));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(70503))
                        {
                            // Fixed phrase, no color test.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129875));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(70514))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129910));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(70525))
                        {
                            // Fixed phrase, no color test.
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129949));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(70492))
                        {
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129984));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(53608))
                        {
                            // This button speaks one fixed phrase with no state test of any kind.
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129999));
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(69197))
                        {
                            // Active-only buttons: a phrase is spoken only when ForeColor equals
                            // activeColor. In any other state nothing is said and CancelSpeech is
                            // not called, so whatever announcement was already playing carries on.
                            if (((Control)sender).ForeColor == activeColor)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130032));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(69223))
                        {
                            // Active-only: silent and non-cancelling unless the button shows
                            // activeColor.
                            if (((Control)sender).ForeColor == activeColor)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130073));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(78316))
                        {
                            // Active-only, same rule as above.
                            if (((Control)sender).ForeColor == activeColor)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130116));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(130151))
                        {
                            // Active-only, same rule as above.
                            if (((Control)sender).ForeColor == activeColor)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130158));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(69324))
                        {
                            // Active-only, same rule as above.
                            if (((Control)sender).ForeColor == activeColor)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130193));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(53505))
                        {
                            // The reverse of the cases around it: this button speaks its own
                            // matched label only when ForeColor equals inactiveColor. With
                            // activeColor, or any third color, it stays silent without cancelling
                            // speech.
                            if (((Control)sender).ForeColor == inactiveColor)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(53505));
                            }
                        }
                        else if ((sender as System.Windows.Forms.Button).Text == EmbeddedStrings.ReadString(53551))
                        {
                            // Active-only again: silent unless the button shows activeColor.
                            if (((Control)sender).ForeColor == activeColor)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130244));
                            }
                        } else if(ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            // Fallback for any button whose Text matched none of the strings
                            // above. Speech is cancelled even when there is nothing to say, so a
                            // button without an AccessibleName simply silences the previous
                            // announcement.
                            SpeechAnnouncer.CancelSpeech();
                            if (!string.IsNullOrEmpty(m))
                            {
                                // An active button gets its name plus a suffix string, and any
                                // other color gets the bare name. For example, AccessibleName "X"
                                // with activeColor is spoken as "X" followed by that suffix. The
                                // same suffix string is appended for checked check boxes in their
                                // fallback, so the active state and the checked state are
                                // announced alike.
                                if (((Control)sender).ForeColor == activeColor)
                                    SpeechAnnouncer.Speak(m + EmbeddedStrings.ReadString(130287));
                                else
                                    SpeechAnnouncer.Speak(m);
                            }
                        }
                    }
                    else if (sender is System.Windows.Forms.CheckBox)
                    {
                        // Check boxes are matched by Text with the same first-match-wins
                        // comparison. The phrase depends on Checked at the moment the handler
                        // runs, so it describes the box's current state.
                        if ((sender as System.Windows.Forms.CheckBox).Text == EmbeddedStrings.ReadString(130306))
                        {
                            SpeechAnnouncer.CancelSpeech();
                            CheckBox ea = (CheckBox)sender;
                            if ((bool)ea.Checked)
                            {
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130313));
                            }
                            else
                            {
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130354));
                            }
                        }
                        else if ((sender as System.Windows.Forms.CheckBox).Text == EmbeddedStrings.ReadString(130399))
                        {
                            // Checked/unchecked pair: one phrase for each state.
                            SpeechAnnouncer.CancelSpeech();
                            CheckBox ed = (CheckBox)sender;
                            if ((bool)ed.Checked)
                            {
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130414));
                            }
                            else
                            {
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130447));
                            }
                        }
                        else if ((sender as System.Windows.Forms.CheckBox).Text == EmbeddedStrings.ReadString(79803))
                        {
                            // Checked/unchecked pair, same pattern.
                            SpeechAnnouncer.CancelSpeech();
                            CheckBox eg = (CheckBox)sender;
                            if ((bool)eg.Checked)
                            {
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130484));
                            }
                            else
                            {
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130509));
                            }
                        }
                        else if ((sender as System.Windows.Forms.CheckBox).Text == EmbeddedStrings.ReadString(130538))
                        {
                            // This check box has a phrase only for the checked state. When it is
                            // unchecked, speech is cancelled and nothing replaces it, so the user
                            // hears silence.
                            SpeechAnnouncer.CancelSpeech();
                            CheckBox ej = (CheckBox)sender;
                            if ((bool)ej.Checked)
                            {
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130545));
                            }
                        }
                        else if ((sender as System.Windows.Forms.CheckBox).Text == EmbeddedStrings.ReadString(69665))
                        {
                            // The remaining named check boxes follow the checked/unchecked pair
                            // pattern again.
                            SpeechAnnouncer.CancelSpeech();
                            CheckBox em = (CheckBox)sender;
                            if ((bool)em.Checked)
                            {
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130618));
                            }
                            else
                            {
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130780));
                            }
                        }
                        else if ((sender as System.Windows.Forms.CheckBox).Text == EmbeddedStrings.ReadString(69676))
                        {
                            // Checked/unchecked pair.
                            SpeechAnnouncer.CancelSpeech();
                            CheckBox ep = (CheckBox)sender;
                            if ((bool)ep.Checked)
                            {
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130827));
                            }
                            else
                            {
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(130995));
                            }
                        }
                        else if ((sender as System.Windows.Forms.CheckBox).Text == EmbeddedStrings.ReadString(80027))
                        {
                            // Last named check box; checked and unchecked each have a phrase.
                            SpeechAnnouncer.CancelSpeech();
                            CheckBox es = (CheckBox)sender;
                            if ((bool)es.Checked)
                            {
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131042));
                            }
                            else
                            {
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131105));
                            }
                        }
                        else if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            // Fallback for unmatched check boxes: AccessibleName plus one of two
                            // suffix strings chosen by Checked. A null or empty AccessibleName
                            // leaves only the cancellation, so the box is silent.
                            SpeechAnnouncer.CancelSpeech();
                            if (!string.IsNullOrEmpty(m))
                            {
                                CheckBox ew = (CheckBox)sender;
                                if (ew.Checked)
                                    SpeechAnnouncer.Speak(m + EmbeddedStrings.ReadString(130287));
                                else
                                    SpeechAnnouncer.Speak(m + EmbeddedStrings.ReadString(131170));
                            }
                        }
                    }
                    else if (sender is ColorSlider.ColorSlider)
                    {
                        // Sliders are told apart by Name, the designer identifier, not by
                        // AccessibleName or Text. Renaming either of the two special sliders would
                        // send it to the generic branch, and its ViewLabel, z-order and
                        // AutoRefresh effects would stop.
                        SpeechAnnouncer.CancelSpeech();
                        // m is overwritten with Name here, which is why the generic branch below
                        // has to read AccessibleName again.
                        m = ((Control)(sender as ColorSlider.ColorSlider)).Name;
                        // Focusing this slider changes state as well as speaking: it sets the view
                        // label, raises keyerPitchSlider above overlapping controls and turns
                        // AutoRefresh off, pausing live display refresh. Simply tabbing onto the
                        // slider is enough to do this.
                        if (m == EmbeddedStrings.ReadString(81169))
                        {
                            // ViewLabel and the z-order are updated synchronously in this handler,
                            // before Speak is called, so the screen already reflects the newly
                            // focused slider when the announcement starts.
                            ViewLabel.Text = EmbeddedStrings.ReadString(70604);
                            keyerPitchSlider.BringToFront();
                            AutoRefresh = false;
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131193));
                        }
                        else if (m == EmbeddedStrings.ReadString(81021))
                        {
                            // The counterpart slider raises keyerSpeedSlider and turns AutoRefresh
                            // back on, resuming live refresh. The two sliders together act as a
                            // pause/resume switch driven by focus.
                            ViewLabel.Text = EmbeddedStrings.ReadString(70593);
                            // BringToFront lifts keyerSpeedSlider above keyerPitchSlider. Each of
                            // the two sliders raises a different control, so the last one focused
                            // decides which is on top.
                            keyerSpeedSlider.BringToFront();
                            AutoRefresh = true;
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(131274));
                        } else
                        {
                            SpeechAnnouncer.CancelSpeech();
                            // Any other ColorSlider speaks only its AccessibleName, restored here
                            // because m was replaced by Name above, and it changes no form state.
                            m = ((Control)sender).AccessibleName;
                            if (!string.IsNullOrEmpty(m))
                                SpeechAnnouncer.Speak(m);
                        }
                    } else if(sender is System.Windows.Forms.TextBox)
                    {
                        // Text boxes are announced as a number: AccessibleName, a prefix string,
                        // the parsed value divided by 1000, then a suffix string. Nothing is
                        // spoken if AccessibleName or Text is empty, but the previous announcement
                        // has already been cancelled by then.
                        SpeechAnnouncer.CancelSpeech();
                        if (!string.IsNullOrEmpty(m))
                        {
                            string fe = (sender as System.Windows.Forms.TextBox).Text;
                            if (fe != "")
                            {
                                // Every occurrence of one fixed embedded string is removed from
                                // the text before parsing, so text containing it can still parse
                                // as a number.
                                fe = fe.Replace(EmbeddedStrings.ReadString(17596), "");
                                double fv;
                                // double.TryParse without a format provider uses the current
                                // culture, so decimal and group separators follow the user's
                                // regional settings. Text that does not parse ends the handler
                                // silently.
                                if (!double.TryParse(fe, out fv))
                                    return;
                                // Example: text "7074500" parses to 7074500, and dividing by 1000
                                // gives 7074.5. Convert.ToString formats that with the current
                                // culture, as "7074.5" or "7074,5". Text "3500000" gives 3500,
                                // spoken as "3500" with no decimal part.
                                string fg = Convert.ToString(fv / 1000);
                                // Cancelling once more just before the only Speak in this branch;
                                // the phrase is plain concatenation, with no separators except
                                // those inside the two embedded strings.
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(m + EmbeddedStrings.ReadString(131353) + fg + EmbeddedStrings.ReadString(131362));
                            }
                        }
                    }
                }
            }
        }
    }
}
