/*
 * Scroll handlers for three sliders on the main form turn each slider position into a command
 * string, send it through radioLink.SendCommand, and keep a copy of what was sent in a form field.
 * Each command is built from a prefix read from EmbeddedStrings, the slider value zero-padded to a
 * fixed width, and the trailing entry 18086. Form state read at scroll time picks the prefix, the
 * width and the destination field: isConnected, IsCompact and CurrentMode, plus
 * contourCheckBox.Text, nbStatus, nbSubStatus, lockCheckBox, mdCached and mdSubCached in
 * individual handlers. Several compact branches store into Sub-named fields (coSubContourLevel,
 * nlSubLevel, isIFSubShift) instead of the main ones.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Sends the level slider's value as either a contour level or an APF level. The choice
        /// rests on whether contourCheckBox.Text equals entry 80057, so one slider serves both
        /// settings, and the checkbox text must be set before scrolling for the right command to go
        /// out. Connection state, IsCompact and CurrentMode then select the command prefix, the
        /// digit width and which cached field receives the result.
        /// </summary>
        private void OnLevelScroll(object sender, ScrollEventArgs e)
        {
            if (isConnected == true)
            {
                // On the connected path, a non-compact form, or a compact one whose CurrentMode
                // equals entry 54332, uses the 76282 and 76347 prefixes. Every other compact mode
                // uses the prefixes in the else branch below.
                if (IsCompact == false || CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                    {
                        // Four-digit zero padding turns a slider value of 7 into "0007". PadLeft
                        // only adds characters and never trims a longer number.
                        string level = Convert.ToString(levelSlider2.Value).PadLeft(4, '0');
                        string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(76282) + level + EmbeddedStrings.ReadString(18086)), true);
                        // The cached copy holds the prefix and padded value but not the trailing
                        // entry 18086 that SendCommand received.
                        coContourLevel = EmbeddedStrings.ReadString(76282) + level;
                        toolTip.SetToolTip(levelSlider2, Convert.ToString(levelSlider2.Value));
                    }
                    else
                    {
                        // The APF branch reapplies its own 0–50 range and wheel partitions on each
                        // scroll, before Value is read, rather than relying on whatever the slider
                        // was last configured with.
                        levelSlider2.Minimum = 0;
                        levelSlider2.Maximum = 50;
                        levelSlider2.MouseWheelBarPartitions = 50;
                        string level = Convert.ToString(levelSlider2.Value).PadLeft(4, '0');
                        string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(76347) + level + EmbeddedStrings.ReadString(18086)), true);
                        coAPFLevel = EmbeddedStrings.ReadString(76347) + level;
                        // The tooltip shows Value * ScaleFactor - 250 instead of the raw number,
                        // so it reads negative until Value * ScaleFactor reaches 250. The command
                        // itself still carries the unscaled, padded Value.
                        toolTip.SetToolTip(levelSlider2, Convert.ToString(levelSlider2.Value * ScaleFactor - 250));
                    }
                }
                else
                {
                    // Compact forms in any mode other than entry 54332 use prefixes 228099 for
                    // contour and 228108 for APF, but still cache into the main coContourLevel and
                    // coAPFLevel fields.
                    if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                    {
                        string level = Convert.ToString(levelSlider2.Value).PadLeft(4, '0');
                        string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(228099) + level + EmbeddedStrings.ReadString(18086)), true);
                        coContourLevel = EmbeddedStrings.ReadString(228099) + level;
                        toolTip.SetToolTip(levelSlider2, Convert.ToString(levelSlider2.Value));
                    }
                    else
                    {
                        levelSlider2.Minimum = 0;
                        levelSlider2.Maximum = 50;
                        levelSlider2.MouseWheelBarPartitions = 50;
                        string level = Convert.ToString(levelSlider2.Value).PadLeft(4, '0');
                        string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(228108) + level + EmbeddedStrings.ReadString(18086)), true);
                        coAPFLevel = EmbeddedStrings.ReadString(232360) + level;
                        toolTip.SetToolTip(levelSlider2, Convert.ToString(levelSlider2.Value * ScaleFactor - 250));
                    }
                }

            }

            else
            {
                // With isConnected false, levels are padded to two digits instead of four. Compact
                // forms then branch on whether CurrentMode matches entry 42139 or 42068.
                if (IsCompact == false)
                {
                    if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                    {
                        // Two-digit padding turns a value of 5 into "05".
                        string level = Convert.ToString(levelSlider2.Value).PadLeft(2, '0');
                        radioLink.SendCommand((EmbeddedStrings.ReadString(76282) + level + EmbeddedStrings.ReadString(18086)), true);
                        coContourLevel = EmbeddedStrings.ReadString(76282) + level;
                        toolTip.SetToolTip(levelSlider2, Convert.ToString(levelSlider2.Value));
                    }
                    else
                    {
                        // The APF value is offset by 25 before padding: a slider value of 0 sends
                        // "25", 10 sends "35", and -20 gives 5, padded to "05". Because PadLeft
                        // only pads, a sum above 99 goes out with three digits.
                        string level = Convert.ToString(levelSlider2.Value + 25).PadLeft(2, '0');
                        radioLink.SendCommand((EmbeddedStrings.ReadString(232367) + level + EmbeddedStrings.ReadString(18086)), true);
                        coAPFLevel = EmbeddedStrings.ReadString(232367) + level;
                        // Unlike the connected APF branch, this tooltip shows the raw slider
                        // value, with neither the +25 offset nor ScaleFactor applied.
                        toolTip.SetToolTip(levelSlider2, Convert.ToString(levelSlider2.Value));
                    }
                }
                else
                {
                    // Compact forms in mode 42139 or 42068 use the same prefixes and cache fields
                    // as the non-compact branch above.
                    if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                    {
                        if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                        {
                            string level = Convert.ToString(levelSlider2.Value).PadLeft(2, '0');
                            radioLink.SendCommand((EmbeddedStrings.ReadString(76282) + level + EmbeddedStrings.ReadString(18086)), true);
                            coContourLevel = EmbeddedStrings.ReadString(76282) + level;
                            toolTip.SetToolTip(levelSlider2, Convert.ToString(levelSlider2.Value));
                        }
                        else
                        {
                            string level = Convert.ToString(levelSlider2.Value + 25).PadLeft(2, '0');
                            radioLink.SendCommand((EmbeddedStrings.ReadString(232367) + level + EmbeddedStrings.ReadString(18086)), true);
                            coAPFLevel = EmbeddedStrings.ReadString(232367) + level;
                            toolTip.SetToolTip(levelSlider2, Convert.ToString(levelSlider2.Value));
                        }
                    }
                    else
                    {
                        // Any other compact mode sends with prefixes 228099 and 232376 and writes
                        // the Sub-named cache fields instead of the main-level ones.
                        if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                        {
                            string level = Convert.ToString(levelSlider2.Value).PadLeft(2, '0');
                            radioLink.SendCommand((EmbeddedStrings.ReadString(228099) + level + EmbeddedStrings.ReadString(18086)), true);
                            coSubContourLevel = EmbeddedStrings.ReadString(228099) + level;
                            toolTip.SetToolTip(levelSlider2, Convert.ToString(levelSlider2.Value));
                        }
                        else
                        {
                            string level = Convert.ToString(levelSlider2.Value + 25).PadLeft(2, '0');
                            radioLink.SendCommand((EmbeddedStrings.ReadString(232376) + level + EmbeddedStrings.ReadString(18086)), true);
                            coSubAPFLevel = EmbeddedStrings.ReadString(232376) + level;
                            toolTip.SetToolTip(levelSlider2, Convert.ToString(levelSlider2.Value));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends MainSlider's value as a noise level, always padded to three digits (a value of 5
        /// sends "005"), and caches the prefix plus padded value in nlLevel or nlSubLevel. When
        /// CurrentMode equals entry 148357, the command goes out without checking isConnected or
        /// nbStatus. Otherwise, sending is skipped while nbStatus equals entry 232392, or while
        /// nbSubStatus equals entry 232401 on the Sub path.
        /// </summary>
        private void OnNoiseScroll(object sender, ScrollEventArgs e)
        {
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                // In this mode branch, IsCompact changes only the prefix (76275 versus 232385);
                // both cases write nlLevel.
                if (IsCompact == false)
                {
                    radioLink.SendCommand((EmbeddedStrings.ReadString(76275) + Convert.ToString(MainSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086)), true);
                    nlLevel = EmbeddedStrings.ReadString(76275) + Convert.ToString(MainSlider.Value).PadLeft(3, '0');
                    toolTip.SetToolTip(MainSlider, Convert.ToString(MainSlider.Value));
                }
                else
                {
                    radioLink.SendCommand((EmbeddedStrings.ReadString(232385) + Convert.ToString(MainSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086)), true);
                    nlLevel = EmbeddedStrings.ReadString(232385) + Convert.ToString(MainSlider.Value).PadLeft(3, '0');
                    toolTip.SetToolTip(MainSlider, Convert.ToString(MainSlider.Value));
                }
            }
            else if (isConnected == true)
            {
                // On the connected path IsCompact is not consulted: prefix 76275 and nlLevel are
                // used whenever nbStatus differs from entry 232392.
                if (nbStatus != EmbeddedStrings.ReadString(232392))
                {
                    string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(76275) + Convert.ToString(MainSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086)), true);
                    nlLevel = EmbeddedStrings.ReadString(76275) + Convert.ToString(MainSlider.Value).PadLeft(3, '0');
                    toolTip.SetToolTip(MainSlider, Convert.ToString(MainSlider.Value));
                }
            }
            else
            {
                if (IsCompact == false)
                {
                    if (nbStatus != EmbeddedStrings.ReadString(232392))
                    {
                        string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(76275) + Convert.ToString(MainSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086)), true);
                        nlLevel = EmbeddedStrings.ReadString(76275) + Convert.ToString(MainSlider.Value).PadLeft(3, '0');
                        toolTip.SetToolTip(MainSlider, Convert.ToString(MainSlider.Value));
                    }
                }
                else
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                    {
                        if (nbStatus != EmbeddedStrings.ReadString(232392))
                        {
                            string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(76275) + Convert.ToString(MainSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086)), true);
                            nlLevel = EmbeddedStrings.ReadString(76275) + Convert.ToString(MainSlider.Value).PadLeft(3, '0');
                            toolTip.SetToolTip(MainSlider, Convert.ToString(MainSlider.Value));
                        }
                    }
                    else
                    {
                        // The Sub path tests nbSubStatus against a different entry than the main
                        // path, sends with prefix 232385, and writes nlSubLevel rather than
                        // nlLevel.
                        if (nbSubStatus != EmbeddedStrings.ReadString(232401))
                        {
                            string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(232385) + Convert.ToString(MainSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086)), true);
                            nlSubLevel = EmbeddedStrings.ReadString(232385) + Convert.ToString(MainSlider.Value).PadLeft(3, '0');
                            toolTip.SetToolTip(MainSlider, Convert.ToString(MainSlider.Value));
                        }
                    }
                }
            }

            // The spoken announcement runs after every branch, including those where a status
            // check skipped the command, so the value is spoken even when nothing was sent.
            if (ElmeLix.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechAnnouncer.CancelSpeech(); //Stop Previous speech
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(232410) + Convert.ToString(MainSlider.Value)); //Speak audio narration
            }
        }

        /// <summary>
        /// Turns the shift slider into a signed shift command: the sign picks one of two prefixes,
        /// and the magnitude is sent zero-padded to four digits. With isConnected true, the value
        /// is first multiplied by 20. Otherwise the raw value is sent, and only while lockCheckBox
        /// is checked and the cached mode is not one of five excluded entries.
        /// </summary>
        private void OnShiftScroll(object sender, ScrollEventArgs e)
        {
            if (isConnected == true)
            {
                if (IsCompact == false)
                {
                    int shift = shiftSlider.Value * 20; //Multiply by 20 for actual step increment
                    // Zero counts as non-negative. A slider value of -3 gives -60, selects prefix
                    // 76318 and sends "0060", while +3 sends "0060" with prefix 76329. Slider
                    // magnitudes of 500 or more produce five digits, since PadLeft does not trim.
                    if (shift >= 0)
                    {
                        string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(76329) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086)), true);
                        isIFShift = EmbeddedStrings.ReadString(76329) + Convert.ToString(shift).PadLeft(4, '0');
                    }
                    else
                    {
                        // Taking the magnitude keeps Convert.ToString from emitting a minus sign,
                        // so the prefix alone carries the direction.
                        shift = Math.Abs(shift);
                        string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(76318) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086)), true);
                        isIFShift = EmbeddedStrings.ReadString(76318) + Convert.ToString(shift).PadLeft(4, '0');
                    }
                }
                else
                {
                    // On compact forms both sub-branches cache into isIFSubShift. CurrentMode
                    // equal to entry 54332 reuses the non-compact prefixes, while any other mode
                    // uses prefixes 232451 and 232462.
                    int shift = shiftSlider.Value * 20; //Multiply by 20 for actual step increment
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        if (shift >= 0)
                        {
                            string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(76329) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086)), true);
                            isIFSubShift = EmbeddedStrings.ReadString(76329) + Convert.ToString(shift).PadLeft(4, '0');
                        }
                        else
                        {
                            shift = Math.Abs(shift);
                            string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(76318) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086)), true);
                            isIFSubShift = EmbeddedStrings.ReadString(76318) + Convert.ToString(shift).PadLeft(4, '0');
                        }
                    }
                    else
                    {
                        if (shift >= 0)
                        {
                            string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(232451) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086)), true);
                            isIFSubShift = EmbeddedStrings.ReadString(232451) + Convert.ToString(shift).PadLeft(4, '0');
                        }
                        else
                        {
                            shift = Math.Abs(shift);
                            string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(232462) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086)), true);
                            isIFSubShift = EmbeddedStrings.ReadString(232462) + Convert.ToString(shift).PadLeft(4, '0');
                        }
                    }
                }
            }
            else
            {
                // With isConnected false, nothing is sent unless lockCheckBox is checked, and the
                // slider value is not multiplied by 20.
                if (lockCheckBox.Checked)
                {
                    if (IsCompact == false)
                    {
                        // The whole send is skipped when mdCached equals any of the five listed
                        // entries, so scrolling in those cached modes leaves isIFShift unchanged.
                        if (mdCached != EmbeddedStrings.ReadString(69509) && mdCached != EmbeddedStrings.ReadString(69518) && mdCached != EmbeddedStrings.ReadString(69563) && mdCached != EmbeddedStrings.ReadString(69572) && mdCached != EmbeddedStrings.ReadString(69590))
                        {
                            // The value passes through double before formatting, and an integral
                            // double such as 7.0 formats as "7". A slider value of -7 therefore
                            // sends "0007" with prefix 76300. These prefixes, 76300 and 76309,
                            // differ from the ones used on the connected path.
                            double shift = Convert.ToDouble(shiftSlider.Value);
                            if (shift < 0)
                            {
                                shift = Math.Abs(shift);
                                string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(76300) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086)), true);
                                isIFShift = EmbeddedStrings.ReadString(76300) + Convert.ToString(shift).PadLeft(4, '0');
                            }
                            else
                            {
                                string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(76309) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086)), true);
                                isIFShift = EmbeddedStrings.ReadString(76309) + Convert.ToString(shift).PadLeft(4, '0');
                            }
                        }
                    }
                    else
                    {
                        // Compact forms in mode 42139 or 42068 test mdCached and reuse the
                        // non-compact prefixes, but store into isIFSubShift.
                        if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                        {
                            if (mdCached != EmbeddedStrings.ReadString(69509) && mdCached != EmbeddedStrings.ReadString(69518) && mdCached != EmbeddedStrings.ReadString(69563) && mdCached != EmbeddedStrings.ReadString(69572) && mdCached != EmbeddedStrings.ReadString(69590))
                            {
                                double shift = Convert.ToDouble(shiftSlider.Value);
                                if (shift < 0)
                                {
                                    shift = Math.Abs(shift);
                                    string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(76300) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086)), true);
                                    isIFSubShift = EmbeddedStrings.ReadString(76300) + Convert.ToString(shift).PadLeft(4, '0');
                                }
                                else
                                {
                                    string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(76309) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086)), true);
                                    isIFSubShift = EmbeddedStrings.ReadString(76309) + Convert.ToString(shift).PadLeft(4, '0');
                                }
                            }
                        }
                        else
                        {
                            // Other compact modes test mdSubCached against its own five entries
                            // and send with prefixes 232473 and 232482.
                            if (mdSubCached != EmbeddedStrings.ReadString(211313) && mdSubCached != EmbeddedStrings.ReadString(228549) && mdSubCached != EmbeddedStrings.ReadString(230510) && mdSubCached != EmbeddedStrings.ReadString(228567) && mdSubCached != EmbeddedStrings.ReadString(228558))
                            {
                                double shift = Convert.ToDouble(shiftSlider.Value);
                                if (shift < 0)
                                {
                                    shift = Math.Abs(shift);
                                    string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(232473) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086)), true);
                                    isIFSubShift = EmbeddedStrings.ReadString(232473) + Convert.ToString(shift).PadLeft(4, '0');
                                }
                                else
                                {
                                    string reply = radioLink.SendCommand((EmbeddedStrings.ReadString(232482) + Convert.ToString(shift).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086)), true);
                                    isIFSubShift = EmbeddedStrings.ReadString(232482) + Convert.ToString(shift).PadLeft(4, '0');
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
