/*
 * Turns a bandwidth slider scroll into a command for the radio. It can also update the status
 * label and speak the new width. When CurrentMode matches one mode string, or when isConnected is
 * set, the slider value is clamped to a mode-dependent maximum, zero-padded to two digits and sent
 * between a prefix and a suffix. Otherwise the value is a zero-or-negative step into a lookup
 * table. The table sends a fixed command, records the width in bandwidthValue or subBandWidth, and
 * writes statusLabel. The handler then reads the text before the first 'H' back out of statusLabel
 * to store and announce it. IsCompact and the cached mode and narrow-status fields pick which
 * command variant and which table are used.
 */
using System;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// The scroll arguments are ignored; every branch reads bandwidthSlider.Value directly.
        /// Three exclusive paths follow. The first is for one specific CurrentMode. The second
        /// applies when connected in any other mode. The third is a table-driven path used only
        /// when neither holds.
        /// </summary>
        private void UpdateBandwidthOnScroll(object sender, ScrollEventArgs e)
        {
            // Direct path for one mode: the slider value itself is the width index sent to the
            // radio, after clamping.
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                // This default is only a starting value; both variants below replace it with 23 or
                // 21 before it is used.
                int modeMaxValue = 23;
                string speechCenterValue;

                if (!IsCompact)
                {
                    // Two mdMode values allow the higher limit of 23; every other value caps the
                    // index at 21.
                    if (mdMode == EmbeddedStrings.ReadString(23438) || mdMode == EmbeddedStrings.ReadString(23443))
                    {
                        modeMaxValue = 23;
                    }
                    else
                    {
                        modeMaxValue = 21;
                    }

                    int centerValue = bandwidthSlider.Value;

                    // Clamp example: with the limit at 21, a slider value of 25 is sent as 21. A
                    // value of 12 passes unchanged.
                    if (centerValue > modeMaxValue)
                    {
                        centerValue = modeMaxValue;
                    }
                    if (centerValue == 0)
                    {
                        centerValue = 1; // skip 0 value;
                    }

                    // When the narrow status matches this value, an extra command is sent first,
                    // so the width command that follows it is the last one the radio receives.
                    if (naNarrowStatus == EmbeddedStrings.ReadString(71943))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71952), true);
                    }

                    // Only this variant takes the absolute value, so a slider value of -5 becomes
                    // 5 and is sent as "05". Positive values are unaffected.
                    centerValue = Math.Abs(centerValue);

                    // The frame is prefix + two-digit index + suffix. For example, 7 becomes "07"
                    // and 21 stays "21". PadLeft never shortens, so a three-digit value would be
                    // sent with three digits.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(231951) + Convert.ToString(centerValue).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    // The compact variant tests mdSubCached against two values of its own to
                    // choose between limits of 23 and 21.
                    if (mdSubCached == EmbeddedStrings.ReadString(230468) || mdSubCached == EmbeddedStrings.ReadString(230459))
                    {
                        modeMaxValue = 23;
                    }
                    else
                    {
                        modeMaxValue = 21;
                    }

                    // The same clamp as the first variant: values above the limit drop to it, and
                    // zero is raised to 1 below.
                    int centerValue = bandwidthSlider.Value;

                    if (centerValue > modeMaxValue)
                    {
                        centerValue = modeMaxValue;
                    }
                    if (centerValue == 0)
                    {
                        centerValue = 1; // skip 0 value;
                    }

                    if (naSubNarrowStatus == EmbeddedStrings.ReadString(211141))
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(231000), true);
                    }

                    // There is no absolute-value step here, so a negative slider value keeps its
                    // sign. PadLeft(2) leaves "-5" as it is, because it already has two
                    // characters.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(231960) + Convert.ToString(centerValue).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086), true);
                }

                // The spoken text is looked up from the raw slider value, not the clamped one, and
                // always with mdMode. For example, a slider at 0 sends "01" but looks up "00"; a
                // slider at 25 sends 21 but looks up "25".
                speechCenterValue = LookupBandwidthText(Convert.ToString(bandwidthSlider.Value).PadLeft(2, '0'), mdMode);

                // Speech happens only when the SpeechEnable setting is true. Cancelling first
                // stops each scroll event from queuing behind the previous announcement.
                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechAnnouncer.CancelSpeech();
                    // The announcement is a fixed prefix string followed by the looked-up
                    // bandwidth text.
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137291) + speechCenterValue);
                }
            }
            else if (isConnected)
            {
                // Connected path for all other modes. It has the same clamp-and-send shape as
                // above, with a lower fallback limit of 18 and no extra narrow-status command.
                int modeMaxValue = 23;
                string speechCenterValue;

                // A second CurrentMode value forces this first variant even when IsCompact is
                // true.
                if (!IsCompact || CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (mdMode == EmbeddedStrings.ReadString(23438) || mdMode == EmbeddedStrings.ReadString(23443))
                    {
                        modeMaxValue = 23;
                    }
                    else
                    {
                        modeMaxValue = 18;
                    }

                    // Clamp example: with the limit at 18, a slider value of 20 is sent as "18". A
                    // value of 0 is sent as "01".
                    int centerValue = bandwidthSlider.Value;

                    if (centerValue > modeMaxValue)
                    {
                        centerValue = modeMaxValue;
                    }
                    if (centerValue == 0)
                    {
                        centerValue = 1; // skip 0 value;
                    }

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231951) + Convert.ToString(centerValue).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else
                {
                    // This variant keys its limit on mdSubMode, a different field from the
                    // mdSubCached used in the first path, and compares it against two other
                    // strings.
                    if (mdSubMode == EmbeddedStrings.ReadString(23483) || mdSubMode == EmbeddedStrings.ReadString(17641))
                    {
                        modeMaxValue = 23;
                    }
                    else
                    {
                        modeMaxValue = 18;
                    }

                    int centerValue = bandwidthSlider.Value;

                    if (centerValue > modeMaxValue)
                    {
                        centerValue = modeMaxValue;
                    }
                    if (centerValue == 0)
                    {
                        centerValue = 1; // skip 0 value;
                    }

                    radioLink.SendCommand(EmbeddedStrings.ReadString(231960) + Convert.ToString(centerValue).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086), true);
                }

                // As in the first path, the announcement uses the unclamped slider value and
                // mdMode, whichever variant actually sent the command.
                speechCenterValue = LookupBandwidthText(Convert.ToString(bandwidthSlider.Value).PadLeft(2, '0'), mdMode);

                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137291) + speechCenterValue);
                }
            }
            else
            {
                // Disconnected path: the slider value acts as a step offset. The tables below only
                // have cases from a negative minimum up to 0. Any other value matches no case, so
                // no command is sent and statusLabel keeps its previous text.
                int step = bandwidthSlider.Value;

                if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                {
                    if (!IsCompact)
                    {
                        if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                        {
                            // A single exact naNarrowStatus value selects the wide table; any
                            // other status, including null, goes to the narrow table.
                            if (naNarrowStatus == EmbeddedStrings.ReadString(69716))
                            {
                                // Example: a slider at -5 here sends that step's command and
                                // records 3000 in bandwidthValue.
                                ApplyWideSteps(step);
                            }
                            else
                            {
                                ApplyNarrowSteps(step);
                            }
                        }
                        else if (mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536) ||
                            mdCached == EmbeddedStrings.ReadString(69527) || mdCached == EmbeddedStrings.ReadString(69545) ||
                            mdCached == EmbeddedStrings.ReadString(69554) || mdCached == EmbeddedStrings.ReadString(69581))
                        {
                            if (naNarrowStatus == EmbeddedStrings.ReadString(69716))
                            {
                                // The same step means a different width in this family. For
                                // example, -5 gives 800 here, against 3000 in ApplyWideSteps.
                                ApplyOtherModeWideSteps(step);
                            }
                            else
                            {
                                ApplyOtherModeNarrowSteps(step);
                            }
                        }

                        // Reads back the label that the chosen table just wrote, which ties this
                        // step to SetFilterStep running first. If no 'H' is present, IndexOf
                        // returns -1 and Substring throws ArgumentOutOfRangeException. If no table
                        // matched, the previous label is parsed again.
                        int spacePosition = statusLabel.Text.IndexOf('H');
                        // The width is stored as text, everything before the first 'H'. This is
                        // separate from the numeric bandwidthValue that the table set.
                        bandwidth = statusLabel.Text.Substring(0, spacePosition);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            // Spoken as the fixed prefix, the extracted width text, then a fixed
                            // suffix string.
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137291) + bandwidth + EmbeddedStrings.ReadString(137142));
                        }
                    }
                    else
                    {
                        if (mdSubCached == EmbeddedStrings.ReadString(69482) || mdSubCached == EmbeddedStrings.ReadString(69491))
                        {
                            if (naSubNarrowStatus == EmbeddedStrings.ReadString(69716))
                            {
                                ApplyWideStepsWithSubWidth(step);
                            }
                            else
                            {
                                ApplyNarrowSteps(step);
                            }
                        }
                        else if (mdSubCached == EmbeddedStrings.ReadString(69500) || mdSubCached == EmbeddedStrings.ReadString(69536) ||
                            mdSubCached == EmbeddedStrings.ReadString(69527) || mdSubCached == EmbeddedStrings.ReadString(69545) ||
                            mdSubCached == EmbeddedStrings.ReadString(69554) || mdSubCached == EmbeddedStrings.ReadString(69581))
                        {
                            // Only the fourth character (index 3) of naSubNarrowStatus is compared
                            // here. The field must therefore be at least four characters long, or
                            // Substring throws ArgumentOutOfRangeException.
                            if (naSubNarrowStatus.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
                            {
                                ApplyOtherModeWideSteps(step);
                            }
                            else
                            {
                                ApplyOtherModeNarrowSteps(step);
                            }
                        }

                        int spacePosition = statusLabel.Text.IndexOf('H');
                        subBandWidth = statusLabel.Text.Substring(0, spacePosition);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137291) + subBandWidth + EmbeddedStrings.ReadString(137142));
                        }
                    }
                }
                else if (CurrentMode == EmbeddedStrings.ReadString(42041))
                {
                    if (!IsCompact)
                    {
                        if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                        {
                            if (naNarrowStatus == EmbeddedStrings.ReadString(69716))
                            {
                                // Example: step -18 records 1500. Step -17 records 1650, which is
                                // also the value narrow step -1 records.
                                ApplyExtendedWideSteps(step);
                            }
                            else
                            {
                                ApplyNarrowSteps(step);
                            }
                        }
                        else if (mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536) ||
                            mdCached == EmbeddedStrings.ReadString(69527) || mdCached == EmbeddedStrings.ReadString(69545) ||
                            mdCached == EmbeddedStrings.ReadString(69554) || mdCached == EmbeddedStrings.ReadString(69581))
                        {
                            // The other-mode family is shared unchanged with the standard modes;
                            // only the voice tables for the two main modes differ.
                            if (naNarrowStatus == EmbeddedStrings.ReadString(69716))
                            {
                                ApplyOtherModeWideSteps(step);
                            }
                            else
                            {
                                ApplyOtherModeNarrowSteps(step);
                            }
                        }

                        int spacePosition = statusLabel.Text.IndexOf('H');
                        bandwidth = statusLabel.Text.Substring(0, spacePosition);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137291) + bandwidth + EmbeddedStrings.ReadString(137142));
                        }
                    }
                    else
                    {
                        if (mdSubCached == EmbeddedStrings.ReadString(230468) || mdSubCached == EmbeddedStrings.ReadString(230459))
                        {
                            // Two explicit status values are checked. If naSubNarrowStatus equals
                            // neither, no table runs, and the read-back parses the previous label.
                            if (naSubNarrowStatus == EmbeddedStrings.ReadString(228117))
                            {
                                ApplySubReceiverExtendedWideSteps(step);
                            }
                            else if (naSubNarrowStatus == EmbeddedStrings.ReadString(211141))
                            {
                                ApplySubReceiverNarrowSteps(step);
                            }
                        }
                        else if (mdSubCached == EmbeddedStrings.ReadString(228002) || mdSubCached == EmbeddedStrings.ReadString(228011) ||
                            mdSubCached == EmbeddedStrings.ReadString(230630) || mdSubCached == EmbeddedStrings.ReadString(230550) ||
                            mdSubCached == EmbeddedStrings.ReadString(230621) || mdSubCached == EmbeddedStrings.ReadString(230612))
                        {
                            if (naSubNarrowStatus.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
                            {
                                ApplySubReceiverOtherModeWideSteps(step);
                            }
                            else
                            {
                                ApplySubReceiverOtherModeNarrowSteps(step);
                            }
                        }

                        // The value is stored into subBandWidth. The sub-receiver tables
                        // themselves call SetFilterStep, so they have already overwritten
                        // bandwidthValue too.
                        int spacePosition = statusLabel.Text.IndexOf('H');
                        subBandWidth = statusLabel.Text.Substring(0, spacePosition);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137291) + subBandWidth + EmbeddedStrings.ReadString(137142));
                        }
                    }
                }
                else
                {
                    // For modes with no table, the step is sent raw. For example, 0 becomes "00"
                    // and -12 becomes "-12". A negative single digit such as -5 stays "-5",
                    // because PadLeft never adds to a string that is already two characters long.
                    string stepText = Convert.ToString(step);
                    // IsCompact picks between two prefixes here as well. Nothing is announced and
                    // statusLabel is not touched on this path.
                    if (!IsCompact)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(232346) + stepText.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086), true);
                    }
                    else
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(232353) + stepText.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086), true);
                    }
                }
            }
        }

        /// <summary>
        /// The shared tail of most table cases. It sends the command, then records the numeric
        /// width, then writes the label. The handler relies on that label being set before it
        /// parses the text up to 'H'.
        /// </summary>
        private void SetFilterStep(string command, double value, string labelText)
        {
            radioLink.SendCommand(command, true);
            // This numeric width is kept apart from the text field bandwidth, which the handler
            // fills from the label afterwards.
            bandwidthValue = value;
            statusLabel.Text = labelText;
        }

        /// <summary>
        /// The same as SetFilterStep, except that the width is a string stored in subBandWidth and
        /// bandwidthValue is left untouched. Only ApplyWideStepsWithSubWidth calls it.
        /// </summary>
        private void SetSubFilterStep(string command, string subWidth, string labelText)
        {
            radioLink.SendCommand(command, true);
            subBandWidth = subWidth;
            statusLabel.Text = labelText;
        }

        // 1800 Hz .. 4000 Hz
        private void ApplyWideSteps(int step)
        {
            // There are seventeen steps, -16 to 0. The width rises by 150 up to 2100, by 100 from
            // 2200 to 3000, then by 200 up to 4000. A step outside that range does nothing.
            switch (step)
            {
                case -16:
                    // This command and label pair is also the top step (0) of ApplyNarrowSteps, so
                    // the wide and narrow tables meet at 1800.
                    SetFilterStep(EmbeddedStrings.ReadString(75642), 1800, EmbeddedStrings.ReadString(69909));
                    break;
                case -15:
                    SetFilterStep(EmbeddedStrings.ReadString(75655), 1950, EmbeddedStrings.ReadString(69922));
                    break;
                case -14:
                    SetFilterStep(EmbeddedStrings.ReadString(75668), 2100, EmbeddedStrings.ReadString(69935));
                    break;
                case -13:
                    SetFilterStep(EmbeddedStrings.ReadString(75681), 2200, EmbeddedStrings.ReadString(69948));
                    break;
                case -12:
                    SetFilterStep(EmbeddedStrings.ReadString(75694), 2300, EmbeddedStrings.ReadString(69961));
                    break;
                case -11:
                    SetFilterStep(EmbeddedStrings.ReadString(75707), 2400, EmbeddedStrings.ReadString(69896));
                    break;
                case -10:
                    SetFilterStep(EmbeddedStrings.ReadString(75720), 2500, EmbeddedStrings.ReadString(69974));
                    break;
                case -9:
                    SetFilterStep(EmbeddedStrings.ReadString(75733), 2600, EmbeddedStrings.ReadString(69987));
                    break;
                case -8:
                    SetFilterStep(EmbeddedStrings.ReadString(75746), 2700, EmbeddedStrings.ReadString(70000));
                    break;
                case -7:
                    SetFilterStep(EmbeddedStrings.ReadString(75759), 2800, EmbeddedStrings.ReadString(70013));
                    break;
                case -6:
                    SetFilterStep(EmbeddedStrings.ReadString(75772), 2900, EmbeddedStrings.ReadString(70026));
                    break;
                case -5:
                    SetFilterStep(EmbeddedStrings.ReadString(75785), 3000, EmbeddedStrings.ReadString(70039));
                    break;
                case -4:
                    SetFilterStep(EmbeddedStrings.ReadString(75798), 3200, EmbeddedStrings.ReadString(70052));
                    break;
                case -3:
                    // From -3 upward the commands come from a second run of strings. The steps
                    // below use the run shared with the narrow and other-mode tables.
                    SetFilterStep(EmbeddedStrings.ReadString(231969), 3400, EmbeddedStrings.ReadString(70432));
                    break;
                case -2:
                    SetFilterStep(EmbeddedStrings.ReadString(231982), 3600, EmbeddedStrings.ReadString(70445));
                    break;
                case -1:
                    SetFilterStep(EmbeddedStrings.ReadString(231995), 3800, EmbeddedStrings.ReadString(70458));
                    break;
                case 0:
                    SetFilterStep(EmbeddedStrings.ReadString(232008), 4000, EmbeddedStrings.ReadString(70349));
                    break;
            }
        }

        /// <summary>
        /// This mirrors ApplyWideSteps case for case, using the same commands and labels. The only
        /// difference is that each width is passed as a string and stored in subBandWidth.
        /// </summary>
        private void ApplyWideStepsWithSubWidth(int step)
        {
            switch (step)
            {
                case -16:
                    // The command and label match ApplyWideSteps at -16, the 1800 step; only the
                    // storage target differs.
                    SetSubFilterStep(EmbeddedStrings.ReadString(75642), EmbeddedStrings.ReadString(7132), EmbeddedStrings.ReadString(69909));
                    break;
                case -15:
                    SetSubFilterStep(EmbeddedStrings.ReadString(75655), EmbeddedStrings.ReadString(26538), EmbeddedStrings.ReadString(69922));
                    break;
                case -14:
                    SetSubFilterStep(EmbeddedStrings.ReadString(75668), EmbeddedStrings.ReadString(25462), EmbeddedStrings.ReadString(69935));
                    break;
                case -13:
                    SetSubFilterStep(EmbeddedStrings.ReadString(75681), EmbeddedStrings.ReadString(25507), EmbeddedStrings.ReadString(69948));
                    break;
                case -12:
                    SetSubFilterStep(EmbeddedStrings.ReadString(75694), EmbeddedStrings.ReadString(25552), EmbeddedStrings.ReadString(69961));
                    break;
                case -11:
                    SetSubFilterStep(EmbeddedStrings.ReadString(75707), EmbeddedStrings.ReadString(25597), EmbeddedStrings.ReadString(69896));
                    break;
                case -10:
                    SetSubFilterStep(EmbeddedStrings.ReadString(75720), EmbeddedStrings.ReadString(25642), EmbeddedStrings.ReadString(69974));
                    break;
                case -9:
                    SetSubFilterStep(EmbeddedStrings.ReadString(75733), EmbeddedStrings.ReadString(25687), EmbeddedStrings.ReadString(69987));
                    break;
                case -8:
                    SetSubFilterStep(EmbeddedStrings.ReadString(75746), EmbeddedStrings.ReadString(25732), EmbeddedStrings.ReadString(70000));
                    break;
                case -7:
                    SetSubFilterStep(EmbeddedStrings.ReadString(75759), EmbeddedStrings.ReadString(25777), EmbeddedStrings.ReadString(70013));
                    break;
                case -6:
                    SetSubFilterStep(EmbeddedStrings.ReadString(75772), EmbeddedStrings.ReadString(26628), EmbeddedStrings.ReadString(70026));
                    break;
                case -5:
                    SetSubFilterStep(EmbeddedStrings.ReadString(75785), EmbeddedStrings.ReadString(25822), EmbeddedStrings.ReadString(70039));
                    break;
                case -4:
                    SetSubFilterStep(EmbeddedStrings.ReadString(75798), EmbeddedStrings.ReadString(25912), EmbeddedStrings.ReadString(70052));
                    break;
                case -3:
                    SetSubFilterStep(EmbeddedStrings.ReadString(231969), EmbeddedStrings.ReadString(26002), EmbeddedStrings.ReadString(70432));
                    break;
                case -2:
                    SetSubFilterStep(EmbeddedStrings.ReadString(231982), EmbeddedStrings.ReadString(7240), EmbeddedStrings.ReadString(70445));
                    break;
                case -1:
                    SetSubFilterStep(EmbeddedStrings.ReadString(231995), EmbeddedStrings.ReadString(26155), EmbeddedStrings.ReadString(70458));
                    break;
                case 0:
                    // Step 0 sends the same command as ApplyWideSteps at 0, so the radio receives
                    // the same frame whichever table is used.
                    SetSubFilterStep(EmbeddedStrings.ReadString(232008), EmbeddedStrings.ReadString(7204), EmbeddedStrings.ReadString(70349));
                    break;
            }
        }

        // 1500 Hz .. 4000 Hz
        private void ApplyExtendedWideSteps(int step)
        {
            // This has nineteen steps, -18 to 0. From -10 to 0, and at -16 to -14, it sends
            // exactly what ApplyWideSteps sends. The two extra bottom steps reuse the 1500 and
            // 1650 commands of ApplyNarrowSteps.
            switch (step)
            {
                case -18:
                    SetFilterStep(EmbeddedStrings.ReadString(75889), 1500, EmbeddedStrings.ReadString(70065));
                    break;
                case -17:
                    SetFilterStep(EmbeddedStrings.ReadString(75902), 1650, EmbeddedStrings.ReadString(70148));
                    break;
                case -16:
                    SetFilterStep(EmbeddedStrings.ReadString(75642), 1800, EmbeddedStrings.ReadString(69909));
                    break;
                case -15:
                    SetFilterStep(EmbeddedStrings.ReadString(75655), 1950, EmbeddedStrings.ReadString(69922));
                    break;
                case -14:
                    SetFilterStep(EmbeddedStrings.ReadString(75668), 2100, EmbeddedStrings.ReadString(69935));
                    break;
                case -13:
                    // At -13 this table records 2250 with its own label, where ApplyWideSteps
                    // records 2200 for the same command.
                    SetFilterStep(EmbeddedStrings.ReadString(75681), 2250, EmbeddedStrings.ReadString(70310));
                    break;
                case -12:
                    SetFilterStep(EmbeddedStrings.ReadString(75694), 2400, EmbeddedStrings.ReadString(69896));
                    break;
                case -11:
                    SetFilterStep(EmbeddedStrings.ReadString(75707), 2400, EmbeddedStrings.ReadString(69896));
                    break;
                case -10:
                    SetFilterStep(EmbeddedStrings.ReadString(75720), 2500, EmbeddedStrings.ReadString(69974));
                    break;
                case -9:
                    SetFilterStep(EmbeddedStrings.ReadString(75733), 2600, EmbeddedStrings.ReadString(69987));
                    break;
                case -8:
                    SetFilterStep(EmbeddedStrings.ReadString(75746), 2700, EmbeddedStrings.ReadString(70000));
                    break;
                case -7:
                    SetFilterStep(EmbeddedStrings.ReadString(75759), 2800, EmbeddedStrings.ReadString(70013));
                    break;
                case -6:
                    SetFilterStep(EmbeddedStrings.ReadString(75772), 2900, EmbeddedStrings.ReadString(70026));
                    break;
                case -5:
                    SetFilterStep(EmbeddedStrings.ReadString(75785), 3000, EmbeddedStrings.ReadString(70039));
                    break;
                case -4:
                    SetFilterStep(EmbeddedStrings.ReadString(75798), 3200, EmbeddedStrings.ReadString(70052));
                    break;
                case -3:
                    SetFilterStep(EmbeddedStrings.ReadString(231969), 3400, EmbeddedStrings.ReadString(70432));
                    break;
                case -2:
                    SetFilterStep(EmbeddedStrings.ReadString(231982), 3600, EmbeddedStrings.ReadString(70445));
                    break;
                case -1:
                    SetFilterStep(EmbeddedStrings.ReadString(231995), 3800, EmbeddedStrings.ReadString(70458));
                    break;
                case 0:
                    SetFilterStep(EmbeddedStrings.ReadString(232008), 4000, EmbeddedStrings.ReadString(70349));
                    break;
            }
        }

        // 200 Hz .. 1800 Hz
        private void ApplyNarrowSteps(int step)
        {
            // There are nine steps, -8 to 0, covering 200 to 1800. The increments are 200, then
            // 250, then 150 for the top three steps, which share commands with the extended wide
            // table.
            switch (step)
            {
                case -8:
                    SetFilterStep(EmbeddedStrings.ReadString(75811), 200, EmbeddedStrings.ReadString(70078));
                    break;
                case -7:
                    SetFilterStep(EmbeddedStrings.ReadString(75824), 400, EmbeddedStrings.ReadString(70089));
                    break;
                case -6:
                    SetFilterStep(EmbeddedStrings.ReadString(75837), 600, EmbeddedStrings.ReadString(70100));
                    break;
                case -5:
                    SetFilterStep(EmbeddedStrings.ReadString(75850), 850, EmbeddedStrings.ReadString(70111));
                    break;
                case -4:
                    SetFilterStep(EmbeddedStrings.ReadString(75863), 1100, EmbeddedStrings.ReadString(70122));
                    break;
                case -3:
                    SetFilterStep(EmbeddedStrings.ReadString(75876), 1350, EmbeddedStrings.ReadString(70135));
                    break;
                case -2:
                    SetFilterStep(EmbeddedStrings.ReadString(75889), 1500, EmbeddedStrings.ReadString(70065));
                    break;
                case -1:
                    SetFilterStep(EmbeddedStrings.ReadString(75902), 1650, EmbeddedStrings.ReadString(70148));
                    break;
                case 0:
                    // Step 0 is the same command, value and label as ApplyWideSteps at -16, so
                    // switching the narrow status at the top step keeps 1800.
                    SetFilterStep(EmbeddedStrings.ReadString(75642), 1800, EmbeddedStrings.ReadString(69909));
                    break;
            }
        }

        // 500 Hz .. 2400 Hz
        private void ApplyOtherModeWideSteps(int step)
        {
            // There are seven steps, -6 to 0. The commands reuse, in order, those ApplyWideSteps
            // sends for -15 to -9. For example, the command recorded as 1950 there is recorded as
            // 500 here.
            switch (step)
            {
                case -6:
                    SetFilterStep(EmbeddedStrings.ReadString(75655), 500, EmbeddedStrings.ReadString(70161));
                    break;
                case -5:
                    SetFilterStep(EmbeddedStrings.ReadString(75668), 800, EmbeddedStrings.ReadString(70172));
                    break;
                case -4:
                    SetFilterStep(EmbeddedStrings.ReadString(75681), 1200, EmbeddedStrings.ReadString(70183));
                    break;
                case -3:
                    SetFilterStep(EmbeddedStrings.ReadString(75694), 1400, EmbeddedStrings.ReadString(70196));
                    break;
                case -2:
                    SetFilterStep(EmbeddedStrings.ReadString(75707), 1700, EmbeddedStrings.ReadString(70209));
                    break;
                case -1:
                    SetFilterStep(EmbeddedStrings.ReadString(75720), 2000, EmbeddedStrings.ReadString(70222));
                    break;
                case 0:
                    // Step 0 records 2400 with the same label that ApplyWideSteps uses for 2400,
                    // although the command differs.
                    SetFilterStep(EmbeddedStrings.ReadString(75733), 2400, EmbeddedStrings.ReadString(69896));
                    break;
            }
        }

        // 50 Hz .. 500 Hz
        private void ApplyOtherModeNarrowSteps(int step)
        {
            // There are ten steps, -9 to 0, in even 50 Hz increments from 50 to 500. Step 0 shares
            // both command and label with step -6 of ApplyOtherModeWideSteps, so the two tables
            // meet at 500.
            switch (step)
            {
                case -9:
                    // This command is also narrow step -8 (200) in ApplyNarrowSteps, which again
                    // shows that the recorded width depends on the table, not only the command.
                    SetFilterStep(EmbeddedStrings.ReadString(75811), 50, EmbeddedStrings.ReadString(70235));
                    break;
                case -8:
                    SetFilterStep(EmbeddedStrings.ReadString(75824), 100, EmbeddedStrings.ReadString(70244));
                    break;
                case -7:
                    SetFilterStep(EmbeddedStrings.ReadString(75837), 150, EmbeddedStrings.ReadString(70255));
                    break;
                case -6:
                    SetFilterStep(EmbeddedStrings.ReadString(75850), 200, EmbeddedStrings.ReadString(70078));
                    break;
                case -5:
                    SetFilterStep(EmbeddedStrings.ReadString(75863), 250, EmbeddedStrings.ReadString(70266));
                    break;
                case -4:
                    SetFilterStep(EmbeddedStrings.ReadString(75876), 300, EmbeddedStrings.ReadString(70277));
                    break;
                case -3:
                    SetFilterStep(EmbeddedStrings.ReadString(75889), 350, EmbeddedStrings.ReadString(70288));
                    break;
                case -2:
                    SetFilterStep(EmbeddedStrings.ReadString(75902), 400, EmbeddedStrings.ReadString(70089));
                    break;
                case -1:
                    SetFilterStep(EmbeddedStrings.ReadString(75642), 450, EmbeddedStrings.ReadString(70299));
                    break;
                case 0:
                    SetFilterStep(EmbeddedStrings.ReadString(75655), 500, EmbeddedStrings.ReadString(70161));
                    break;
            }
        }

        /// <summary>
        /// This has the same widths and labels as ApplyExtendedWideSteps, step for step, but sends
        /// a separate run of command strings. It records through SetFilterStep, so it updates
        /// bandwidthValue.
        /// </summary>
        private void ApplySubReceiverExtendedWideSteps(int step)
        {
            switch (step)
            {
                case -18:
                    // This is the first of the sub-receiver command strings. The narrow and
                    // other-mode sub tables reuse it for their upper steps.
                    SetFilterStep(EmbeddedStrings.ReadString(232021), 1500, EmbeddedStrings.ReadString(70065));
                    break;
                case -17:
                    SetFilterStep(EmbeddedStrings.ReadString(232034), 1650, EmbeddedStrings.ReadString(70148));
                    break;
                case -16:
                    SetFilterStep(EmbeddedStrings.ReadString(232047), 1800, EmbeddedStrings.ReadString(69909));
                    break;
                case -15:
                    SetFilterStep(EmbeddedStrings.ReadString(232060), 1950, EmbeddedStrings.ReadString(69922));
                    break;
                case -14:
                    SetFilterStep(EmbeddedStrings.ReadString(232073), 2100, EmbeddedStrings.ReadString(69935));
                    break;
                case -13:
                    SetFilterStep(EmbeddedStrings.ReadString(232086), 2250, EmbeddedStrings.ReadString(70310));
                    break;
                case -12:
                    SetFilterStep(EmbeddedStrings.ReadString(232099), 2400, EmbeddedStrings.ReadString(69896));
                    break;
                case -11:
                    SetFilterStep(EmbeddedStrings.ReadString(232112), 2400, EmbeddedStrings.ReadString(69896));
                    break;
                case -10:
                    SetFilterStep(EmbeddedStrings.ReadString(232125), 2500, EmbeddedStrings.ReadString(69974));
                    break;
                case -9:
                    SetFilterStep(EmbeddedStrings.ReadString(232138), 2600, EmbeddedStrings.ReadString(69987));
                    break;
                case -8:
                    SetFilterStep(EmbeddedStrings.ReadString(232151), 2700, EmbeddedStrings.ReadString(70000));
                    break;
                case -7:
                    SetFilterStep(EmbeddedStrings.ReadString(232164), 2800, EmbeddedStrings.ReadString(70013));
                    break;
                case -6:
                    SetFilterStep(EmbeddedStrings.ReadString(232177), 2900, EmbeddedStrings.ReadString(70026));
                    break;
                case -5:
                    SetFilterStep(EmbeddedStrings.ReadString(232190), 3000, EmbeddedStrings.ReadString(70039));
                    break;
                case -4:
                    SetFilterStep(EmbeddedStrings.ReadString(232203), 3200, EmbeddedStrings.ReadString(70052));
                    break;
                case -3:
                    SetFilterStep(EmbeddedStrings.ReadString(232216), 3400, EmbeddedStrings.ReadString(70432));
                    break;
                case -2:
                    SetFilterStep(EmbeddedStrings.ReadString(232229), 3600, EmbeddedStrings.ReadString(70445));
                    break;
                case -1:
                    SetFilterStep(EmbeddedStrings.ReadString(232242), 3800, EmbeddedStrings.ReadString(70458));
                    break;
                case 0:
                    SetFilterStep(EmbeddedStrings.ReadString(232255), 4000, EmbeddedStrings.ReadString(70349));
                    break;
            }
        }

        /// <summary>
        /// This matches ApplyNarrowSteps in width and label. Its top three steps reuse the first
        /// three sub-receiver extended commands, just as the main narrow table shares commands with
        /// the main wide tables.
        /// </summary>
        private void ApplySubReceiverNarrowSteps(int step)
        {
            switch (step)
            {
                case -8:
                    SetFilterStep(EmbeddedStrings.ReadString(232268), 200, EmbeddedStrings.ReadString(70078));
                    break;
                case -7:
                    SetFilterStep(EmbeddedStrings.ReadString(232281), 400, EmbeddedStrings.ReadString(70089));
                    break;
                case -6:
                    SetFilterStep(EmbeddedStrings.ReadString(232294), 600, EmbeddedStrings.ReadString(70100));
                    break;
                case -5:
                    SetFilterStep(EmbeddedStrings.ReadString(232307), 850, EmbeddedStrings.ReadString(70111));
                    break;
                case -4:
                    SetFilterStep(EmbeddedStrings.ReadString(232320), 1100, EmbeddedStrings.ReadString(70122));
                    break;
                case -3:
                    SetFilterStep(EmbeddedStrings.ReadString(232333), 1350, EmbeddedStrings.ReadString(70135));
                    break;
                case -2:
                    SetFilterStep(EmbeddedStrings.ReadString(232021), 1500, EmbeddedStrings.ReadString(70065));
                    break;
                case -1:
                    SetFilterStep(EmbeddedStrings.ReadString(232034), 1650, EmbeddedStrings.ReadString(70148));
                    break;
                case 0:
                    // Step 0 matches ApplySubReceiverExtendedWideSteps at -16, so the narrow and
                    // wide sub tables meet at 1800.
                    SetFilterStep(EmbeddedStrings.ReadString(232047), 1800, EmbeddedStrings.ReadString(69909));
                    break;
            }
        }

        /// <summary>
        /// This matches ApplyOtherModeWideSteps in width and label. Its commands are the
        /// sub-receiver extended commands for -15 to -9, shifted the same way as in the main table.
        /// </summary>
        private void ApplySubReceiverOtherModeWideSteps(int step)
        {
            switch (step)
            {
                case -6:
                    SetFilterStep(EmbeddedStrings.ReadString(232060), 500, EmbeddedStrings.ReadString(70161));
                    break;
                case -5:
                    SetFilterStep(EmbeddedStrings.ReadString(232073), 800, EmbeddedStrings.ReadString(70172));
                    break;
                case -4:
                    SetFilterStep(EmbeddedStrings.ReadString(232086), 1200, EmbeddedStrings.ReadString(70183));
                    break;
                case -3:
                    SetFilterStep(EmbeddedStrings.ReadString(232099), 1400, EmbeddedStrings.ReadString(70196));
                    break;
                case -2:
                    SetFilterStep(EmbeddedStrings.ReadString(232112), 1700, EmbeddedStrings.ReadString(70209));
                    break;
                case -1:
                    SetFilterStep(EmbeddedStrings.ReadString(232125), 2000, EmbeddedStrings.ReadString(70222));
                    break;
                case 0:
                    SetFilterStep(EmbeddedStrings.ReadString(232138), 2400, EmbeddedStrings.ReadString(69896));
                    break;
            }
        }

        /// <summary>
        /// This matches ApplyOtherModeNarrowSteps: 50 to 500 in 50 Hz steps. Its lower six steps
        /// share commands with ApplySubReceiverNarrowSteps, and its upper four share them with the
        /// sub-receiver wide tables.
        /// </summary>
        private void ApplySubReceiverOtherModeNarrowSteps(int step)
        {
            switch (step)
            {
                case -9:
                    SetFilterStep(EmbeddedStrings.ReadString(232268), 50, EmbeddedStrings.ReadString(70235));
                    break;
                case -8:
                    SetFilterStep(EmbeddedStrings.ReadString(232281), 100, EmbeddedStrings.ReadString(70244));
                    break;
                case -7:
                    SetFilterStep(EmbeddedStrings.ReadString(232294), 150, EmbeddedStrings.ReadString(70255));
                    break;
                case -6:
                    SetFilterStep(EmbeddedStrings.ReadString(232307), 200, EmbeddedStrings.ReadString(70078));
                    break;
                case -5:
                    SetFilterStep(EmbeddedStrings.ReadString(232320), 250, EmbeddedStrings.ReadString(70266));
                    break;
                case -4:
                    SetFilterStep(EmbeddedStrings.ReadString(232333), 300, EmbeddedStrings.ReadString(70277));
                    break;
                case -3:
                    SetFilterStep(EmbeddedStrings.ReadString(232021), 350, EmbeddedStrings.ReadString(70288));
                    break;
                case -2:
                    SetFilterStep(EmbeddedStrings.ReadString(232034), 400, EmbeddedStrings.ReadString(70089));
                    break;
                case -1:
                    SetFilterStep(EmbeddedStrings.ReadString(232047), 450, EmbeddedStrings.ReadString(70299));
                    break;
                case 0:
                    // Step 0 is the same command and 500 label as step -6 of
                    // ApplySubReceiverOtherModeWideSteps, which is where the two sub-receiver
                    // other-mode tables join.
                    SetFilterStep(EmbeddedStrings.ReadString(232060), 500, EmbeddedStrings.ReadString(70161));
                    break;
            }
        }
    }
}
