/*
 * Handles scroll events from two sliders by sending a radio command and then updating the slider's
 * tooltip and, when the SpeechEnable setting is on, a spoken announcement. Each command is built
 * as a prefix string, then a value, then the suffix read with key 18086, and it goes out through
 * radioLink.SendCommand. A copy of the command without that suffix is written to pcRequestPowerOut
 * for StepSlider or to mgMicGain for volumeSlider. The handlers read CurrentMode, isAltMode,
 * hasPendingUpdate and mdCached, which are set outside this file. Every announcement calls
 * SpeechAnnouncer.CancelSpeech before Speak.
 */
using System;
using System.Globalization;
using System.Media;
using System.Resources;
using System.Windows.Forms;
using ElmeLix;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// The first test splits on whether CurrentMode equals the string at key 148357. For any
        /// other mode the slider value is sent as a three-digit integer, and the tooltip and
        /// announcement are then chosen by mode and by value band. For that one mode the value is
        /// sent as a decimal or as a prefixed three-digit integer, depending on hasPendingUpdate,
        /// and no announcement is made.
        /// </summary>
        private void OnPowerSliderScroll(object sender, ScrollEventArgs e)
        {
            if (CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                // The value is zero-padded to three digits, so 5 becomes "005" and 150 stays
                // "150". PadLeft only widens a string, so a value of four or more digits would be
                // sent at full length. The command is sent before any tooltip or speech work, so
                // the radio is told of the change even when the later branches match no band.
                string cu =
                    radioLink.SendCommand(EmbeddedStrings.ReadString(52227) + Convert.ToString(StepSlider.Value).PadLeft(3, '0') +
                                          EmbeddedStrings.ReadString(18086), true);
                // Holds the same text as the command just sent, minus the suffix, so the last
                // requested power setting stays on the form.
                pcRequestPowerOut = EmbeddedStrings.ReadString(52227) + Convert.ToString(StepSlider.Value).PadLeft(3, '0');
                // In the two modes read with keys 42139 and 42068, the tooltip and the
                // announcement use the raw slider value.
                if (CurrentMode ==
                    EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                {
                    toolTip
                        .SetToolTip(StepSlider,
                            Convert.ToString(StepSlider.Value));

                    if (ElmeLix
                        .Properties.Settings.Default.SpeechEnable == true)
                    {
                        // Drops any announcement that is still pending before the new one is
                        // queued, so that a run of quick scroll ticks should end with only the
                        // latest value spoken.
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer
                            .Speak(EmbeddedStrings.ReadString(232507) +
                                   Convert.ToString(
                                       StepSlider.Value) +
                                   EmbeddedStrings.ReadString(136593));
                    }
                }
                else if (CurrentMode == EmbeddedStrings.ReadString(42041))
                {
                    // Scales the slider value to a percentage of 255, and Convert.ToInt32 rounds
                    // to the nearest whole number. For example, 128 gives 50.196, which becomes
                    // 50, and 255 gives exactly 100. Only the tooltip and the speech use this
                    // percentage; the command above still carried the raw value.
                    int ae = Convert.ToInt32(StepSlider.Value / 255D * 100);
                    toolTip
                        .SetToolTip(StepSlider, Convert.ToString(ae));

                    // The announcement here uses the closing phrase at key 137938, not the phrase
                    // at key 136593 used by the raw-value branches.
                    if (ElmeLix
                        .Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer
                            .Speak(EmbeddedStrings.ReadString(232507) +
                                   Convert.ToString(ae) + EmbeddedStrings.ReadString(137938));
                    }
                }
                else
                {
                    // When isAltMode is set, no band lookup is done: the raw value is shown and
                    // spoken as in the first branch, after one extra command is sent.
                    if (isAltMode)
                    {
                        if (CurrentMode != EmbeddedStrings.ReadString(148357))
                        {
                            // Sends a second command that is a fixed string with no slider value,
                            // straight after the value command at the top of the handler.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(52220), true);
                            toolTip
                                .SetToolTip(StepSlider,
                                    Convert.ToString(StepSlider.Value));

                            if (ElmeLix
                                .Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer
                                    .Speak(EmbeddedStrings.ReadString(232507) +
                                           StepSlider.Value +
                                           EmbeddedStrings.ReadString(136593));
                            }
                        }
                    }
                    else
                    {
                        string ak = Convert.ToString(StepSlider.Value);

                        // Outside the named modes and isAltMode, the value picks a fixed tooltip
                        // text and spoken phrase from a table of bands. Any value below 30 shares
                        // one entry.
                        if (StepSlider.Value < 30)
                        {
                            toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(17646));

                            if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer
                                    .Speak(EmbeddedStrings.ReadString(232526));
                            }
                        } // Power mark

                        // Values from 30 to 119 are handled in this block and values of 120 or
                        // more in the else block. Inside each block the bands are checked in
                        // rising order, and each band's lower bound is the previous band's upper
                        // bound. Worked example: for a value of 57, the test for below 30 fails,
                        // this test passes, the 30 and 40 bands fail, and the 50 to 59 band sets
                        // the tooltip from key 17626 and speaks key 232596.
                        if (StepSlider.Value >= 30 && StepSlider.Value < 120
                        ) // Power mark
                        {
                            // The 30 to 39 band sets only the tooltip and makes no announcement,
                            // even when speech is enabled.
                            if (StepSlider.Value >= 30 && StepSlider.Value < 40
                            ) // Power mark
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(17641));
                            else if ( // Power marks
                                StepSlider.Value >= 40 &&
                                StepSlider.Value < 50)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(17636));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(232561));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 50 &&
                                StepSlider.Value < 60)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(17626));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(232596));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 60 &&
                                StepSlider.Value < 70)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(23845));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(232631));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 70 &&
                                StepSlider.Value < 80)
                            {
                                // The 70 to 79 band and the 80 to 89 band below both use tooltip
                                // key 17621 and phrase key 232666.
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(17621));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(232666));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 80 &&
                                StepSlider.Value < 90)
                                // Power marks
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(17621));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(232666));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 90 &&
                                StepSlider.Value < DelayMilliseconds)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(17616));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(232701));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= DelayMilliseconds &&
                                StepSlider.Value < 105)
                            {
                                toolTip.SetToolTip(StepSlider,
                                    EmbeddedStrings.ReadString(23960));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(232736));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 105 &&
                                StepSlider.Value < 110)
                            {
                                toolTip.SetToolTip(StepSlider,
                                    EmbeddedStrings.ReadString(17611));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(232771));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 110 &&
                                StepSlider.Value < 120)
                            {
                                toolTip.SetToolTip(StepSlider,
                                    EmbeddedStrings.ReadString(24055));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(232806));
                                }
                            }
                        }
                        else // Power mark
                        {
                            // This else block catches every value of 120 or more. A value of 256
                            // or more matches no band, so neither the tooltip nor the speech is
                            // updated, and the tooltip keeps its earlier text. The command has
                            // still been sent at the top of the handler.
                            if (StepSlider.Value >= 120 &&
                                StepSlider.Value < 130) // Power mark
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(17606));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(232841));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 130 &&
                                StepSlider.Value < 140)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(24150));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(232876));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 140 &&
                                StepSlider.Value < 150)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(24200));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(232911));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 150 &&
                                StepSlider.Value < 160)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(61811));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(232948));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 160 &&
                                StepSlider.Value < 170)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(24698));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(232985));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 170 &&
                                StepSlider.Value < 175)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(63495));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(233022));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 175 &&
                                StepSlider.Value < 180)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(24705));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(233059));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 180 &&
                                StepSlider.Value < 190)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(26291));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(233096));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 190 &&
                                StepSlider.Value < 200)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(17599));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(233133));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 200 &&
                                StepSlider.Value < 210)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(24624));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(233170));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 210 &&
                                StepSlider.Value < 220)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(24712));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(233207));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 220 &&
                                StepSlider.Value < 230)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(68425));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(233244));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 230 &&
                                StepSlider.Value < 240)
                            {
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(24631));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(233281));
                                }
                            }
                            else if ( // Power marks
                                StepSlider.Value >= 240 &&
                                StepSlider.Value < 256)
                            {
                                // The last band, 240 to 255, uses the same tooltip key 24631 and
                                // phrase key 233281 as the 230 to 239 band.
                                toolTip.SetToolTip(StepSlider, EmbeddedStrings.ReadString(24631));

                                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer
                                        .Speak(EmbeddedStrings.ReadString(233281));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // This path runs only in the mode read with key 148357. When hasPendingUpdate is
                // false, the power is sent as a decimal in tenths of the slider value. When it is
                // true, the power is sent as a prefixed three-digit integer.
                if (!hasPendingUpdate)
                {
                    string lc = EmbeddedStrings.ReadString(17677);
                    string ck;
                    // Divides by ten to get tenths, so a slider value of 57 gives 5.7 and a value
                    // of 100 gives 10.
                    double cl = StepSlider.Value / 10D;
                    // The format string at key 50119 is applied with the invariant culture, so the
                    // decimal separator in the command is always a dot, whatever the user's
                    // locale. The string at key 17677 is put in front of the formatted number.
                    ck = lc + cl.ToString(EmbeddedStrings.ReadString(50119), CultureInfo.InvariantCulture);
                    // The command wraps the text with the same prefix and suffix as the other
                    // power commands. Only the middle part differs from the integer form.
                    string lm = radioLink.SendCommand(EmbeddedStrings.ReadString(52227) + ck + EmbeddedStrings.ReadString(18086), true);
                    pcRequestPowerOut = EmbeddedStrings.ReadString(52227) + ck;
                    // The tooltip uses the same format string but no culture argument, so the
                    // number shown follows the current culture and may show a comma where the
                    // command has a dot.
                    toolTip
                        .SetToolTip(StepSlider, (StepSlider.Value / 10D).ToString(EmbeddedStrings.ReadString(50119)));
                }
                else
                {
                    // When hasPendingUpdate is set, the value is padded to three digits and put
                    // after the string at key 17654. For example, 57 gives that string followed by
                    // "057". The tooltip then shows the raw integer.
                    string cm = EmbeddedStrings.ReadString(17654) + Convert.ToString(StepSlider.Value).PadLeft(3, '0');
                    string mb = radioLink.SendCommand(EmbeddedStrings.ReadString(52227) + cm + EmbeddedStrings.ReadString(18086), true);
                    // As in the other branches, pcRequestPowerOut receives the command without its
                    // suffix, so the stored value matches whichever format was just sent.
                    pcRequestPowerOut = EmbeddedStrings.ReadString(52227) + cm;
                    toolTip
                        .SetToolTip(StepSlider, Convert.ToString(StepSlider.Value));
                }
            }
        }

        /// <summary>
        /// Sends the mic gain from volumeSlider, but only when the mdCached check lets it through.
        /// It then stores the command and updates the tooltip and the optional announcement.
        /// </summary>
        private void OnMicGainSliderScroll(object sender, ScrollEventArgs e)
        {
            // When mdCached equals either the string at key 69500 or the one at key 69536, the
            // handler does nothing. No command is sent, mgMicGain keeps its earlier value, and the
            // tooltip is not refreshed, so the slider can move without the radio being told.
            if (mdCached != EmbeddedStrings.ReadString(69500) && mdCached != EmbeddedStrings.ReadString(69536))
            {
                // Uses the same layout as the power command, with prefix key 52059 and a
                // three-digit padded value. For example, 7 is sent as "007" between that prefix
                // and the suffix.
                string aq =
                    radioLink.SendCommand(EmbeddedStrings.ReadString(52059) + Convert.ToString(volumeSlider.Value).PadLeft(3, '0') +
                                          EmbeddedStrings.ReadString(18086), true);
                // Stores the command without its suffix in mgMicGain, the counterpart of
                // pcRequestPowerOut for the power slider.
                mgMicGain = EmbeddedStrings.ReadString(52059) + Convert.ToString(volumeSlider.Value).PadLeft(3, '0');
                toolTip
                    .SetToolTip(volumeSlider,
                        Convert.ToString(volumeSlider.Value));

                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechAnnouncer.CancelSpeech();
                    int ac = volumeSlider.Value * DelayMilliseconds / 255;
                    // The announcement is the phrase at key 136606 followed by the raw slider
                    // value, the same number the tooltip shows.
                    SpeechAnnouncer
                        .Speak(EmbeddedStrings.ReadString(136606) + Convert.ToString(volumeSlider.Value));
                }
            }
        }
    }
}
