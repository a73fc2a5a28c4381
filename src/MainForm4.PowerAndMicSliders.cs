/*
 * Turns scroll events from three sliders into radio commands, sends each one through radioLink,
 * and keeps a copy of the command text in a form field. Each command is built as a prefix, the
 * slider value and a suffix; the stored copy leaves off the suffix. OnPowerSliderScroll branches
 * on CurrentMode. For most modes it sends a zero-padded three-digit value and then refreshes the
 * tooltip and, when speech is enabled in settings, an announcement chosen by mode or by fixed
 * value bands. For one mode it sends either a value divided by ten or a padded raw value,
 * depending on IsMuted.
 */
namespace RadioControl
{
    public partial class MainForm4 : System.Windows.Forms.Form, IRecordStore
    {
        #region Methods (3)
        // Private Methods (3)

        private void OnPowerSliderScroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // One mode string splits the handler in two. Every other mode shares the padded
            // three-digit command below, and only the feedback differs. The matching mode goes to
            // the else branch, which builds its command differently.
            if (CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                // PadLeft(3, '0') keeps the field three characters wide for values up to 999. A
                // value of 7 is sent as 007 and a value of 150 as 150. A value above 999 would
                // produce four digits, because nothing here truncates it.
                radioLink.SendCommand(EmbeddedStrings.ReadString(52227) + System.Convert.ToString(levelSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                // Keeps the same prefix and padded value without the trailing suffix, so the field
                // holds the last level requested from this handler.
                pcRequestPowerOut = EmbeddedStrings.ReadString(52227) + System.Convert.ToString(levelSlider.Value).PadLeft(3, '0');

                // These two modes report the raw slider value. The next branch reports a
                // percentage instead, and the connected branch also reports the raw value. Only
                // when none of these apply does the code fall back to fixed text bands.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                {
                    toolTip.SetToolTip(levelSlider, System.Convert.ToString(levelSlider.Value));
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        // CancelSpeech runs before Speak, so each scroll step starts its own
                        // announcement instead of adding to one still in progress.
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232507) + System.Convert.ToString(levelSlider.Value) + EmbeddedStrings.ReadString(136593));
                    }
                }

                else if (CurrentMode == EmbeddedStrings.ReadString(42041))
                {
                    // The value is treated as part of a 0–255 range and rescaled to 0–100. For
                    // example, 128 / 255 * 100 is about 50.196, which Convert.ToInt32 rounds to
                    // 50. A value of 255 gives 100. Only the tooltip and the speech use this
                    // percentage; the command sent above still carries the raw padded value.
                    int percent = System.Convert.ToInt32((levelSlider.Value / 255d) * 100d);
                    toolTip.SetToolTip(levelSlider, System.Convert.ToString(percent));
                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232507) + System.Convert.ToString(percent) + EmbeddedStrings.ReadString(137938));
                    }
                }

                else if (isConnected)
                {
                    if (CurrentMode != EmbeddedStrings.ReadString(148357))
                    {
                        // In the connected case a second, fixed command follows the level command
                        // sent above. Both go out in that order on every scroll event that reaches
                        // this branch.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(52220), true);
                        toolTip.SetToolTip(levelSlider, System.Convert.ToString(levelSlider.Value));
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232507) + levelSlider.Value.ToString() + EmbeddedStrings.ReadString(136593));
                        }
                    }
                }

                else
                {
                    // This branch is reached only when no mode test above matched and isConnected
                    // is false. Below 30, a single fixed text is used for both the tooltip and the
                    // speech.
                    if (levelSlider.Value < 30)
                    {
                        toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(17646));
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232526));
                        }
                    }

                    // From 30 up to 120 the value is matched against bands that are mostly ten
                    // wide. The two bands nearest 100 split at LargeStep, so their bounds depend
                    // on that member's value. Each band has its own tooltip text and spoken text.
                    if (levelSlider.Value >= 30 && levelSlider.Value < 120)
                    {
                        // The 30–40 band only changes the tooltip and says nothing, even when
                        // speech is enabled.
                        if (levelSlider.Value >= 30 && levelSlider.Value < 40)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(17641));
                        }

                        else if (levelSlider.Value >= 40 && levelSlider.Value < 50)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(17636));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232561));
                            }
                        }

                        else if (levelSlider.Value >= 50 && levelSlider.Value < 60)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(17626));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232596));
                            }
                        }

                        else if (levelSlider.Value >= 60 && levelSlider.Value < 70)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(23845));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232631));
                            }
                        }

                        else if (levelSlider.Value >= 70 && levelSlider.Value < 80)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(17621));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232666));
                            }
                        }

                        else if (levelSlider.Value >= 80 && levelSlider.Value < 90)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(17621));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232666));
                            }
                        }

                        else if (levelSlider.Value >= 90 && levelSlider.Value < LargeStep)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(17616));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232701));
                            }
                        }

                        else if (levelSlider.Value >= LargeStep && levelSlider.Value < 105)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(23960));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232736));
                            }
                        }

                        else if (levelSlider.Value >= 105 && levelSlider.Value < 110)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(17611));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232771));
                            }
                        }

                        else if (levelSlider.Value >= 110 && levelSlider.Value < 120)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(24055));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232806));
                            }
                        }
                    }

                    else
                    {
                        if (levelSlider.Value >= 120 && levelSlider.Value < 130)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(17606));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232841));
                            }
                        }

                        else if (levelSlider.Value >= 130 && levelSlider.Value < 140)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(24150));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232876));
                            }
                        }

                        else if (levelSlider.Value >= 140 && levelSlider.Value < 150)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(24200));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232911));
                            }
                        }

                        else if (levelSlider.Value >= 150 && levelSlider.Value < 160)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(61811));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232948));
                            }
                        }

                        else if (levelSlider.Value >= 160 && levelSlider.Value < 170)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(24698));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232985));
                            }
                        }

                        else if (levelSlider.Value >= 170 && levelSlider.Value < 175)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(63495));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(233022));
                            }
                        }

                        else if (levelSlider.Value >= 175 && levelSlider.Value < 180)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(24705));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(233059));
                            }
                        }

                        else if (levelSlider.Value >= 180 && levelSlider.Value < 190)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(26291));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(233096));
                            }
                        }

                        else if (levelSlider.Value >= 190 && levelSlider.Value < 200)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(17599));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(233133));
                            }
                        }

                        else if (levelSlider.Value >= 200 && levelSlider.Value < 210)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(24624));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(233170));
                            }
                        }

                        else if (levelSlider.Value >= 210 && levelSlider.Value < 220)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(24712));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(233207));
                            }
                        }

                        else if (levelSlider.Value >= 220 && levelSlider.Value < 230)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(68425));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(233244));
                            }
                        }

                        else if (levelSlider.Value >= 230 && levelSlider.Value < 240)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(24631));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(233281));
                            }
                        }

                        else if (levelSlider.Value >= 240 && levelSlider.Value < 256)
                        {
                            toolTip.SetToolTip(levelSlider, EmbeddedStrings.ReadString(24631));
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(233281));
                            }
                        }
                    }
                }
            }

            else
            {
                // The else of the outer mode test. In the selected mode, IsMuted decides the
                // format: when it is false the command carries a decimal level, and when it is
                // true it carries a differently prefixed padded integer.
                if (!IsMuted)
                {
                    string prefix = EmbeddedStrings.ReadString(17677);
                    string command;
                    // The slider value is divided by ten to give one decimal step per slider step.
                    // For example, a value of 57 becomes 5.7, which is then formatted with the
                    // string read from the embedded table.
                    System.Double level = levelSlider.Value / 10d;
                    // Formatting with InvariantCulture keeps the decimal separator of the sent
                    // command independent of the machine's regional settings.
                    command = (prefix + level.ToString(EmbeddedStrings.ReadString(50119), System.Globalization.CultureInfo.InvariantCulture));
                    radioLink.SendCommand(EmbeddedStrings.ReadString(52227) + command + EmbeddedStrings.ReadString(18086), true);
                    // The stored copy joins the outer prefix with the already prefixed level,
                    // again without the suffix.
                    pcRequestPowerOut = EmbeddedStrings.ReadString(52227) + command;
                    System.Windows.Forms.ToolTip tip = toolTip;
                    ColorSlider.ColorSlider slider = levelSlider;
                    // The same division is repeated for the tooltip. This ToString call is given
                    // no culture, so the displayed separator follows the current culture while the
                    // sent command does not.
                    level = levelSlider.Value / 10d;
                    tip.SetToolTip(slider, level.ToString(EmbeddedStrings.ReadString(50119)));
                }

                else
                {
                    // When IsMuted is true the value is not scaled; it is zero-padded to three
                    // digits like the other commands, but it uses its own inner prefix.
                    string command = EmbeddedStrings.ReadString(17654) + System.Convert.ToString(levelSlider.Value).PadLeft(3, '0');
                    radioLink.SendCommand(EmbeddedStrings.ReadString(52227) + command + EmbeddedStrings.ReadString(18086), true);
                    pcRequestPowerOut = EmbeddedStrings.ReadString(52227) + command;
                    // The tooltip shows the unpadded raw value, for example 7 rather than 007.
                    toolTip.SetToolTip(levelSlider, System.Convert.ToString(levelSlider.Value));
                }
            }
        }

        /// <summary>
        /// Sends FourthSlider's value as a padded three-digit command and stores the command
        /// without its suffix in mgMicGain. When mdCached equals either of two mode strings,
        /// nothing is sent, stored or shown.
        /// </summary>
        private void OnMicGainSliderScroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // This check reads the cached mdCached field rather than CurrentMode, so which modes
            // are blocked depends on whatever last wrote mdCached.
            if (mdCached != EmbeddedStrings.ReadString(69500) && mdCached != EmbeddedStrings.ReadString(69536))
            {
                // A FourthSlider value of 45 is sent as the prefix, then 045, then the suffix, the
                // same framing the power commands use.
                radioLink.SendCommand(EmbeddedStrings.ReadString(52059) + System.Convert.ToString(FourthSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                mgMicGain = EmbeddedStrings.ReadString(52059) + System.Convert.ToString(FourthSlider.Value).PadLeft(3, '0');
                // The tooltip changes only after the send call has returned, so an exception from
                // SendCommand leaves the previous tooltip and the previous mgMicGain value in
                // place.
                toolTip.SetToolTip(FourthSlider, System.Convert.ToString(FourthSlider.Value));
            }
        }

        /// <summary>
        /// Sends ThirdSlider's value as a padded three-digit command, stores it without the suffix
        /// in mlMonitorLevel, and updates the tooltip. There is no mode check, so this runs for
        /// every mode.
        /// </summary>
        private void OnMonitorSliderScroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Any exception from sending, storing or updating the tooltip is caught and discarded.
            // If SendCommand throws, mlMonitorLevel and the tooltip keep their previous values,
            // and the scroll event ends without any error being shown.
            try
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(75521) + System.Convert.ToString(ThirdSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                mlMonitorLevel = EmbeddedStrings.ReadString(75521) + System.Convert.ToString(ThirdSlider.Value).PadLeft(3, '0');
                toolTip.SetToolTip(ThirdSlider, System.Convert.ToString(ThirdSlider.Value));
            }

            catch (System.Exception)
            {
            }
        }
        #endregion Methods
    }
}
