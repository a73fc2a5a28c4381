/*
 * Turns a radio's bandwidth reply into the form's bandwidth slider position, a stored bandwidth
 * value and a status text, using a table chosen by a separate mode reply. SetBandwidth tests one
 * character of the mode reply to pick a wide table (slider -18 to 0) or a narrow table (slider -8
 * to 0). It resets the slider range for that table, then reads a two-character width code from the
 * bandwidth reply. A code that passes both the hash switch and the string check in its case sets
 * the slider value, then bandwidthValue or subBandWidth, then statusLabel. A code that matches
 * nothing leaves those untouched, but the range change has already happened.
 */
namespace RadioControl {
    using System.Windows.Forms;

    public partial class MainForm4 : Form, IRecordStore {
        /// <summary>
        /// Both replies are read from index 3, so modeReply needs at least 4 characters and
        /// bandwidthReply at least 5, or Substring throws ArgumentOutOfRangeException. For a short
        /// bandwidthReply the throw comes after the slider range has already been changed.
        /// </summary>
        private void SetBandwidth(string bandwidthReply, string modeReply) {
            // Only the single character at index 3 of the mode reply is compared, with ordinal
            // string equality. Any other character falls through to the narrow table in the else
            // branch.
            if (modeReply.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
            {
                // The range -18..0 holds 19 positions, and the 18 partitions make each mouse-wheel
                // partition one slider step. The range is set before any case assigns Value, so
                // values down to -18 are already in range when written.
                bandwidthSlider.Minimum = -18;
                bandwidthSlider.Maximum = 0;
                bandwidthSlider.MouseWheelBarPartitions = 18;
                // The width code is the two characters at indexes 3 and 4 of the bandwidth reply.
                string widthCode = bandwidthReply.Substring(3, 2);
                // The hash only picks a case. Each case then compares the full string, so a
                // different code with the same hash falls out through break and changes nothing.
                switch (Fnv1aHash.ComputeHash(widthCode)) {
                    case 569209421:
                        if (widthCode == EmbeddedStrings.ReadString(53300))
                        {
                            bandwidthSlider.Value = -12;
                            // In compact layout bandwidthValue keeps whatever it held before. Only
                            // the subBandWidth text changes, so code reading bandwidthValue does
                            // not see this reply.
                            if (!IsCompact) {
                                bandwidthValue = 2400;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(25597);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(69896);
                        }
                        break;

                    // -18 is the bottom of the wide table at 1500. Each step up adds 150 through
                    // -12: -17 is 1650, -16 is 1800, -15 is 1950, -14 is 2100, -13 is 2250 and -12
                    // is 2400.
                    case 451766088:
                        if (widthCode == EmbeddedStrings.ReadString(23468))
                        {
                            bandwidthSlider.Value = -18;
                            if (!IsCompact) {
                                bandwidthValue = 1500;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(25210);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(70065);
                        }
                        break;

                    case 434988469:
                        if (widthCode == EmbeddedStrings.ReadString(23473))
                        {
                            bandwidthSlider.Value = -17;
                            if (!IsCompact) {
                                bandwidthValue = 1650;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(26511);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(70148);
                        }
                        break;

                    case 418210850:
                        if (widthCode == EmbeddedStrings.ReadString(23478))
                        {
                            bandwidthSlider.Value = -16;
                            if (!IsCompact) {
                                bandwidthValue = 1800;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(7132);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(69909);
                        }
                        break;

                    case 468396612:
                        if (widthCode == EmbeddedStrings.ReadString(17646))
                        {
                            bandwidthSlider.Value = -15;
                            if (!IsCompact) {
                                bandwidthValue = 1950;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(26538);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(69922);
                        }
                        break;

                    case 485174231:
                        if (widthCode == EmbeddedStrings.ReadString(23483))
                        {
                            bandwidthSlider.Value = -14;
                            if (!IsCompact) {
                                bandwidthValue = 2100;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(25462);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(69935);
                        }
                        break;

                    case 501951850:
                        if (widthCode == EmbeddedStrings.ReadString(17641))
                        {
                            bandwidthSlider.Value = -13;
                            if (!IsCompact) {
                                bandwidthValue = 2250;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(26565);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(70310);
                        }
                        break;

                    // This is the normal -12 entry, at 150 above the 2250 of position -13.
                    case 518729469:
                        if (widthCode == EmbeddedStrings.ReadString(23488))
                        {
                            bandwidthSlider.Value = -12;
                            if (!IsCompact) {
                                bandwidthValue = 2400;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(25597);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(69896);
                        }
                        break;

                    // Position -11 repeats 2400 and the same subBandWidth and status strings as
                    // -12. The 150 step pauses here before the 100 steps that start at -10.
                    case 401286136:
                        if (widthCode == EmbeddedStrings.ReadString(23493))
                        {
                            bandwidthSlider.Value = -11;
                            if (!IsCompact) {
                                bandwidthValue = 2400;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(25597);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(69896);
                        }
                        break;

                    case 418063755:
                        if (widthCode == EmbeddedStrings.ReadString(17636))
                        {
                            // From -10 (2500) each step adds 100 up to -5 (3000): -9 is 2600, -8
                            // is 2700, -7 is 2800 and -6 is 2900.
                            bandwidthSlider.Value = -10;
                            if (!IsCompact) {
                                bandwidthValue = 2500;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(25642);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(69974);
                        }
                        break;

                    case 434841374:
                        if (widthCode == EmbeddedStrings.ReadString(23498))
                        {
                            bandwidthSlider.Value = -9;
                            if (!IsCompact) {
                                bandwidthValue = 2600;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(25687);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(69987);
                        }
                        break;

                    case 451618993:
                        if (widthCode == EmbeddedStrings.ReadString(17631))
                        {
                            bandwidthSlider.Value = -8;
                            if (!IsCompact) {
                                bandwidthValue = 2700;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(25732);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(70000);
                        }
                        break;

                    case 334175660:
                        if (widthCode == EmbeddedStrings.ReadString(23508))
                        {
                            bandwidthSlider.Value = -7;
                            if (!IsCompact) {
                                bandwidthValue = 2800;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(25777);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(70013);
                        }
                        break;

                    case 350953279:
                        if (widthCode == EmbeddedStrings.ReadString(23503))
                        {
                            bandwidthSlider.Value = -6;
                            if (!IsCompact) {
                                bandwidthValue = 2900;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(26628);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(70026);
                        }
                        break;

                    case 2381486463:
                        if (widthCode == EmbeddedStrings.ReadString(17626))
                        {
                            // -5 at 3000 ends the 100 steps. From -4 each step adds 200.
                            bandwidthSlider.Value = -5;
                            if (!IsCompact) {
                                bandwidthValue = 3000;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(25822);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(70039);
                        }
                        break;

                    case 2364708844:
                        if (widthCode == EmbeddedStrings.ReadString(23825))
                        {
                            // The 200 steps run -4 at 3200, -3 at 3400, -2 at 3600, -1 at 3800 and
                            // 0 at 4000.
                            bandwidthSlider.Value = -4;
                            if (!IsCompact) {
                                bandwidthValue = 3200;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(25912);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(70052);
                        }
                        break;

                    case 2415041701:
                        if (widthCode == EmbeddedStrings.ReadString(23830))
                        {
                            bandwidthSlider.Value = -3;
                            if (!IsCompact) {
                                bandwidthValue = 3400;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(26002);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(70432);
                        }
                        break;

                    case 2398264082:
                        if (widthCode == EmbeddedStrings.ReadString(23835))
                        {
                            bandwidthSlider.Value = -2;
                            if (!IsCompact) {
                                bandwidthValue = 3600;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(7240);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(70445);
                        }
                        break;

                    case 2314375987:
                        if (widthCode == EmbeddedStrings.ReadString(23840))
                        {
                            bandwidthSlider.Value = -1;
                            if (!IsCompact) {
                                bandwidthValue = 3800;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(26155);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(70458);
                        }
                        break;

                    case 2297598368:
                        if (widthCode == EmbeddedStrings.ReadString(23845))
                        {
                            // Position 0 is the top of the wide range and the largest value in
                            // either table, 4000.
                            bandwidthSlider.Value = 0;
                            if (!IsCompact) {
                                bandwidthValue = 4000;
                            } else {
                                subBandWidth = EmbeddedStrings.ReadString(7204);
                            }
                            statusLabel.Text = EmbeddedStrings.ReadString(70349);
                        }
                        break;

                    // An unknown code sets nothing. The slider keeps its earlier Value under the
                    // new range, and the status text is not refreshed.
                    default: {
                            break;
                        }
                }
            }
            else {
                // The narrow table has 9 positions, -8 to 0, with 8 wheel partitions, again one
                // partition per step. This range is also set before any Value is assigned.
                bandwidthSlider.Minimum = -8;
                bandwidthSlider.Maximum = 0;
                bandwidthSlider.MouseWheelBarPartitions = 8;
                string widthCode = bandwidthReply.Substring(3, 2);
                switch (Fnv1aHash.ComputeHash(widthCode)) {
                    case 569209421:
                        if (widthCode == EmbeddedStrings.ReadString(53300))
                        {
                            bandwidthSlider.Value = 0;
                            // IsCompact is not checked in this table. bandwidthValue is always
                            // written and subBandWidth is left as it was.
                            bandwidthValue = 1500;
                            statusLabel.Text = EmbeddedStrings.ReadString(70065);
                        }
                        break;

                    // -8 is the bottom of the narrow table at 200. Steps of 200 reach 600 at -6,
                    // steps of 250 reach 1350 at -3, and steps of 150 reach 1800 at 0.
                    case 552431802:
                        if (widthCode == EmbeddedStrings.ReadString(23438))
                        {
                            bandwidthSlider.Value = -8;
                            bandwidthValue = 200;
                            statusLabel.Text = EmbeddedStrings.ReadString(70078);
                        }
                        break;

                    case 535654183:
                        if (widthCode == EmbeddedStrings.ReadString(23443))
                        {
                            bandwidthSlider.Value = -7;
                            bandwidthValue = 400;
                            statusLabel.Text = EmbeddedStrings.ReadString(70089);
                        }
                        break;

                    case 518876564:
                        if (widthCode == EmbeddedStrings.ReadString(23448))
                        {
                            bandwidthSlider.Value = -6;
                            bandwidthValue = 600;
                            statusLabel.Text = EmbeddedStrings.ReadString(70100);
                        }
                        break;

                    case 502098945:
                        if (widthCode == EmbeddedStrings.ReadString(23453))
                        {
                            // -5 at 850 is the first step of 250 above the 600 of -6, followed by
                            // -4 at 1100 and -3 at 1350.
                            bandwidthSlider.Value = -5;
                            bandwidthValue = 850;
                            statusLabel.Text = EmbeddedStrings.ReadString(70111);
                        }
                        break;

                    case 485321326:
                        if (widthCode == EmbeddedStrings.ReadString(23458))
                        {
                            bandwidthSlider.Value = -4;
                            bandwidthValue = 1100;
                            statusLabel.Text = EmbeddedStrings.ReadString(70122);
                        }
                        break;

                    case 468543707:
                        if (widthCode == EmbeddedStrings.ReadString(23463))
                        {
                            bandwidthSlider.Value = -3;
                            bandwidthValue = 1350;
                            statusLabel.Text = EmbeddedStrings.ReadString(70135);
                        }
                        break;

                    case 451766088:
                        if (widthCode == EmbeddedStrings.ReadString(23468))
                        {
                            // -2 at 1500 and -1 at 1650 continue the 150 steps that end at 1800 on
                            // position 0.
                            bandwidthSlider.Value = -2;
                            bandwidthValue = 1500;
                            statusLabel.Text = EmbeddedStrings.ReadString(70065);
                        }
                        break;

                    case 434988469:
                        if (widthCode == EmbeddedStrings.ReadString(23473))
                        {
                            bandwidthSlider.Value = -1;
                            bandwidthValue = 1650;
                            statusLabel.Text = EmbeddedStrings.ReadString(70148);
                        }
                        break;

                    case 418210850:
                        if (widthCode == EmbeddedStrings.ReadString(23478))
                        {
                            bandwidthSlider.Value = 0;
                            bandwidthValue = 1800;
                            statusLabel.Text = EmbeddedStrings.ReadString(69909);
                        }
                        break;

                    default: {
                            break;
                        }
                }
            }
        }
    }
}
