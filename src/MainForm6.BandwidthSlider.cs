/*
 * Turns a bandwidth slider position into a radio command, a numeric bandwidth and a label on the
 * form. The scroll handler first splits on whether CurrentMode equals one embedded string. It then
 * splits on which group of embedded strings mdCached matches, and, where CurrentMode differs from
 * that string, also on naNarrowStatus. Each combination owns a table that maps slider positions to
 * a command key, a number and a label key. A matched row sends its command through radioLink,
 * writes bandwidthValue and replaces bandwidthLabel.Text; the handler then cuts the bandwidth
 * string out of that label text.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
   public partial class MainForm6 : Form, IRecordStore
   {

        /// <summary>
        /// Handles scrolling of the bandwidth slider. It ignores sender and e and reads the
        /// position only from bandwidthSlider.Value. Every comparison string and command is fetched
        /// through EmbeddedStrings.ReadString at the moment of the call. If the selected table
        /// lists no row for the current position, nothing is sent and bandwidthValue and the label
        /// keep their earlier values. The bandwidth string is still recomputed from the existing
        /// label text.
        /// </summary>
        private void OnBandwidthScroll(object sender, ScrollEventArgs e)
        {
            // Two-way split on CurrentMode. This branch covers every mode string other than the
            // one at key 19780, and its tables also depend on naNarrowStatus. The branch further
            // down covers that one mode and never looks at naNarrowStatus. The test is C# string
            // equality, so it is ordinal and case-sensitive.
            if (CurrentMode != EmbeddedStrings.ReadString(19780))
            {
                // mdCached picks the table group. Either of these two keys selects the first
                // group, and six other keys select the second group below. Any other value selects
                // no table, so no command is sent and only the bandwidth string is refreshed from
                // the current label.
                if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                {
                    // naNarrowStatus equal to this key selects the thirteen-row table (positions
                    // -12 to 0). Any other value, null included, selects the nine-row table in the
                    // else branch.
                    if (naNarrowStatus == EmbeddedStrings.ReadString(69716))
                    {
                        // Rows rise from 1800 at -12 to 3200 at 0, and the command key grows by 13
                        // per position, so key = 75798 + 13 × Value. For Value -5 that gives 75798
                        // - 65 = 75733, the key used in that row.
                        if (bandwidthSlider.Value == -12)
                        {
                            // SendCommand runs before the fields change, so if it throws,
                            // bandwidthValue and the label keep their previous values.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75642), true);
                            // Throughout this handler each bandwidthValue is paired with exactly
                            // one label key. For example, 1800 always goes with 69909 and 3000
                            // with 70039. The number and the label therefore agree whichever table
                            // set them.
                            bandwidthValue = 1800;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69909);
                        }
                        else if (bandwidthSlider.Value == -11)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75655), true);
                            bandwidthValue = 1950;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69922);
                        }
                        else if (bandwidthSlider.Value == -10)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75668), true);
                            bandwidthValue = 2100;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69935);
                        }
                        else if (bandwidthSlider.Value == -9)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75681), true);
                            bandwidthValue = 2200;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69948);
                        }
                        else if (bandwidthSlider.Value == -8)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75694), true);
                            bandwidthValue = 2300;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69961);
                        }
                        else if (bandwidthSlider.Value == -7)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75707), true);
                            bandwidthValue = 2400;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
                        }
                        else if (bandwidthSlider.Value == -6)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75720), true);
                            bandwidthValue = 2500;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69974);
                        }
                        else if (bandwidthSlider.Value == -5)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75733), true);
                            bandwidthValue = 2600;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69987);
                        }
                        else if (bandwidthSlider.Value == -4)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75746), true);
                            bandwidthValue = 2700;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70000);
                        }
                        else if (bandwidthSlider.Value == -3)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75759), true);
                            bandwidthValue = 2800;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70013);
                        }
                        else if (bandwidthSlider.Value == -2)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75772), true);
                            bandwidthValue = 2900;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70026);
                        }
                        else if (bandwidthSlider.Value == -1)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75785), true);
                            bandwidthValue = 3000;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70039);
                        }
                        else if (bandwidthSlider.Value == 0)
                        {
                            // At position 0 the step widens to 200 (3000 to 3200), the largest
                            // step in this table.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75798), true);
                            bandwidthValue = 3200;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70052);
                        }

                    }
                    else
                    {
                        // Nine-row table for any other naNarrowStatus. It climbs from 200 at -8 to
                        // 1800 at 0 in steps of 200, 200, 250, 250, 250, 150, 150 and 150. From -8
                        // to -1 the keys run 75811 + 13 × (Value + 8); Value -4 gives 75811 + 52 =
                        // 75863.
                        if (bandwidthSlider.Value == -8)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75811), true);
                            bandwidthValue = 200;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70078);
                        }
                        else if (bandwidthSlider.Value == -7)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75824), true);
                            bandwidthValue = 400;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
                        }
                        else if (bandwidthSlider.Value == -6)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75837), true);
                            bandwidthValue = 600;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70100);
                        }
                        else if (bandwidthSlider.Value == -5)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75850), true);
                            bandwidthValue = 850;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70111);
                        }
                        else if (bandwidthSlider.Value == -4)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75863), true);
                            bandwidthValue = 1100;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70122);
                        }
                        else if (bandwidthSlider.Value == -3)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75876), true);
                            bandwidthValue = 1350;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70135);
                        }
                        else if (bandwidthSlider.Value == -2)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75889), true);
                            bandwidthValue = 1500;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70065);
                        }
                        else if (bandwidthSlider.Value == -1)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75902), true);
                            bandwidthValue = 1650;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70148);
                        }
                        else if (bandwidthSlider.Value == 0)
                        {
                            // Position 0 reuses command key 75642 and label key 69909, the same
                            // pair as position -12 of the thirteen-row table, so both tables send
                            // the same command for 1800.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75642), true);
                            bandwidthValue = 1800;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69909);
                        }
                    }
                }
                else if (mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536) || mdCached == EmbeddedStrings.ReadString(69527) || mdCached == EmbeddedStrings.ReadString(69545) || mdCached == EmbeddedStrings.ReadString(69554) || mdCached == EmbeddedStrings.ReadString(69581))
                {
                    // Second group, split on the same naNarrowStatus test. Its tables are shorter
                    // and span lower values, and they reuse command keys from the first group's
                    // range instead of having their own.
                    if (naNarrowStatus == EmbeddedStrings.ReadString(69716))
                    {
                        // Eight rows run from 500 at -7 to 3000 at 0, with command key = 75746 +
                        // 13 × Value. These are the keys the first group's thirteen-row table uses
                        // four positions lower. Value -7 sends 75655, which that table sends at
                        // -11 for 1950, so the command follows the position inside a table, not
                        // bandwidthValue.
                        if (bandwidthSlider.Value == -7)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75655), true);
                            bandwidthValue = 500;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70161);
                        }
                        else if (bandwidthSlider.Value == -6)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75668), true);
                            bandwidthValue = 800;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70172);
                        }
                        else if (bandwidthSlider.Value == -5)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75681), true);
                            bandwidthValue = 1200;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70183);
                        }
                        else if (bandwidthSlider.Value == -4)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75694), true);
                            bandwidthValue = 1400;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70196);
                        }
                        else if (bandwidthSlider.Value == -3)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75707), true);
                            bandwidthValue = 1700;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70209);
                        }
                        else if (bandwidthSlider.Value == -2)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75720), true);
                            bandwidthValue = 2000;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70222);
                        }
                        else if (bandwidthSlider.Value == -1)
                        {
                            // Value -1 gives 2400, one step from the top here, while the first
                            // group's thirteen-row table places 2400 at -7.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75733), true);
                            bandwidthValue = 2400;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
                        }
                        else if (bandwidthSlider.Value == 0)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75746), true);
                            bandwidthValue = 3000;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70039);
                        }
                    }
                    else
                    {
                        // Ten rows climb in steps of 50, from 50 at -9 to 500 at 0. Keys rise by
                        // 13 from 75811 at -9 to 75902 at -2, then wrap to 75642 at -1 and 75655
                        // at 0.
                        if (bandwidthSlider.Value == -9)
                        {
                            // Key 75811 is what the first group's nine-row table sends at -8 for
                            // 200; in this table it is sent for 50.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75811), true);
                            bandwidthValue = 50;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70235);
                        }
                        else if (bandwidthSlider.Value == -8)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75824), true);
                            bandwidthValue = 100;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70244);
                        }
                        else if (bandwidthSlider.Value == -7)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75837), true);
                            bandwidthValue = 150;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70255);
                        }
                        if (bandwidthSlider.Value == -6)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75850), true);
                            bandwidthValue = 200;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70078);
                        }
                        else if (bandwidthSlider.Value == -5)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75863), true);
                            bandwidthValue = 250;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70266);
                        }
                        else if (bandwidthSlider.Value == -4)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75876), true);
                            bandwidthValue = 300;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70277);
                        }
                        else if (bandwidthSlider.Value == -3)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75889), true);
                            bandwidthValue = 350;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70288);
                        }
                        else if (bandwidthSlider.Value == -2)
                        {
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75902), true);
                            bandwidthValue = 400;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
                        }
                        else if (bandwidthSlider.Value == -1)
                        {
                            // Key 75642 is paired with 450 here, while the first group pairs it
                            // with 1800 in both of its tables, so the command the radio receives
                            // depends on which table is active.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75642), true);
                            bandwidthValue = 450;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70299);
                        }
                        else if (bandwidthSlider.Value == 0)
                        {
                            // Position 0 sends the same command key (75655) and sets the same
                            // value (500) as position -7 of this group's other table. The top of
                            // this table and the bottom of that one therefore send one command for
                            // 500.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(75655), true);
                            bandwidthValue = 500;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70161);
                        }
                    }
                }

                // Rebuilds the string field bandwidth from whatever the label now shows: IndexOf
                // finds the first 'H', and Substring keeps the characters before it. For example,
                // a label text with its first 'H' at index 4 keeps the first four characters. This
                // step also runs when no row matched, so it then re-reads the label left by an
                // earlier scroll.
                int IndexH = bandwidthLabel.Text.IndexOf('H');
                // Only text is kept, so bandwidth holds whatever characters precede the 'H'.
                // bandwidthValue is set separately by the matched row and is not derived from this
                // text.
                bandwidth = bandwidthLabel.Text.Substring(0, IndexH);
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(19780))
            {
                // Branch for the mode at key 19780. It tests the same two keys for the first group
                // and seven keys for the second, and ignores naNarrowStatus, so each group has a
                // single table.
                if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                {
                    // Rows fall from 4000 at 0 to 300 at -22, with command key = 75915 + 15 ×
                    // (-Value). For example, Value -10 gives 75915 + 150 = 76065, sent for 2400.
                    // These keys all lie above 75902, the highest key the other mode branch uses.
                    if (bandwidthSlider.Value == 0)
                    {
                        // This branch holds the highest values in the handler: 4000 here and 3500
                        // at -1 never occur in the other mode branch.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75915), true);
                        bandwidthValue = 4000;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70349);
                    }
                    if (bandwidthSlider.Value == -1)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75930), true);
                        bandwidthValue = 3500;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70336);
                    }
                    if (bandwidthSlider.Value == -2)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75945), true);
                        bandwidthValue = 3200;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70052);
                    }
                    if (bandwidthSlider.Value == -3)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75960), true);
                        bandwidthValue = 3000;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70039);
                    }
                    if (bandwidthSlider.Value == -4)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75975), true);
                        bandwidthValue = 2900;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70026);
                    }
                    if (bandwidthSlider.Value == -5)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75990), true);
                        bandwidthValue = 2800;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70013);
                    }
                    if (bandwidthSlider.Value == -6)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76005), true);
                        bandwidthValue = 2700;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70000);
                    }
                    if (bandwidthSlider.Value == -7)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76020), true);
                        bandwidthValue = 2600;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(69987);
                    }
                    if (bandwidthSlider.Value == -8)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76035), true);
                        bandwidthValue = 2500;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(69974);
                    }
                    if (bandwidthSlider.Value == -9)
                    {
                        // 2450 at -9 and 2250 at -11 appear only in this table. Around them the
                        // steps are 50, 50 and 150, compared with the steps of 100 from -3 to -8.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76050), true);
                        bandwidthValue = 2450;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70323);
                    }
                    if (bandwidthSlider.Value == -10)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76065), true);
                        bandwidthValue = 2400;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
                    }
                    if (bandwidthSlider.Value == -11)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76080), true);
                        bandwidthValue = 2250;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70310);
                    }
                    else if (bandwidthSlider.Value == -12)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76095), true);
                        bandwidthValue = 2100;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(69935);
                    }
                    else if (bandwidthSlider.Value == -13)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76110), true);
                        bandwidthValue = 1950;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(69922);
                    }
                    else if (bandwidthSlider.Value == -14)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76125), true);
                        bandwidthValue = 1800;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(69909);
                    }
                    else if (bandwidthSlider.Value == -15)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76140), true);
                        bandwidthValue = 1650;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70148);
                    }
                    else if (bandwidthSlider.Value == -16)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76155), true);
                        bandwidthValue = 1500;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70065);
                    }
                    else if (bandwidthSlider.Value == -17)
                    {
                        // Below -16 the steps grow again: 300, then 100, 250, 250, 200 and 100,
                        // ending at 300 at -22.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76170), true);
                        bandwidthValue = 1200;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70183);
                    }
                    else if (bandwidthSlider.Value == -18)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76185), true);
                        bandwidthValue = 1100;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70122);
                    }
                    else if (bandwidthSlider.Value == -19)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76200), true);
                        bandwidthValue = 850;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70111);
                    }
                    else if (bandwidthSlider.Value == -20)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76215), true);
                        bandwidthValue = 600;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70100);
                    }
                    else if (bandwidthSlider.Value == -21)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76230), true);
                        bandwidthValue = 400;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
                    }
                    else if (bandwidthSlider.Value == -22)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76245), true);
                        bandwidthValue = 300;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70277);
                    }
                    else if (bandwidthSlider.Value == 23)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76260), true);
                        bandwidthValue = 3200;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70052);
                    }
                }
                else if (mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536) || mdCached == EmbeddedStrings.ReadString(69527) || mdCached == EmbeddedStrings.ReadString(69545) || mdCached == EmbeddedStrings.ReadString(69554) || mdCached == EmbeddedStrings.ReadString(69581) || mdCached == EmbeddedStrings.ReadString(69599))
                {
                    // Second group for this mode, testing the extra key 69599 that the other
                    // branch's second group lacks. Twenty-one rows rise from 50 at -20 to 4000 at
                    // 0, joining the 50-wide low steps with the high values of this mode's first
                    // table.
                    if (bandwidthSlider.Value == -20)
                    {
                        // Command key = 75945 + 15 × (-Value), which is the first table's key two
                        // positions further down. For example, -20 sends 76245, which the first
                        // table sends at -22 for 300. Both tables use keys 75945 to 76245 but tie
                        // them to different values.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76245), true);
                        bandwidthValue = 50;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70235);
                    }
                    else if (bandwidthSlider.Value == -19)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76230), true);
                        bandwidthValue = 100;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70244);
                    }
                    else if (bandwidthSlider.Value == -18)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76215), true);
                        bandwidthValue = 150;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70255);
                    }
                    else if (bandwidthSlider.Value == -17)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76200), true);
                        bandwidthValue = 200;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70078);
                    }
                    else if (bandwidthSlider.Value == -16)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76185), true);
                        bandwidthValue = 250;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70266);
                    }
                    else if (bandwidthSlider.Value == -15)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76170), true);
                        bandwidthValue = 300;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70277);
                    }
                    else if (bandwidthSlider.Value == -14)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76155), true);
                        bandwidthValue = 350;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70288);
                    }
                    if (bandwidthSlider.Value == -13)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76140), true);
                        bandwidthValue = 400;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
                    }
                    else if (bandwidthSlider.Value == -12)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76125), true);
                        bandwidthValue = 450;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70299);
                    }
                    else if (bandwidthSlider.Value == -11)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76110), true);
                        bandwidthValue = 500;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70161);
                    }
                    else if (bandwidthSlider.Value == -10)
                    {
                        // From 500 at -11 upward, the rows climb by 100, 200, 400, 200, 300, 300,
                        // 400, 600, 200, 300 and 500 to reach 4000 at 0.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76095), true);
                        bandwidthValue = 600;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70100);
                    }
                    else if (bandwidthSlider.Value == -9)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76080), true);
                        bandwidthValue = 800;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70172);
                    }
                    else if (bandwidthSlider.Value == -8)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76065), true);
                        bandwidthValue = 1200;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70183);
                    }
                    else if (bandwidthSlider.Value == -7)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76050), true);
                        bandwidthValue = 1400;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70196);
                    }
                    else if (bandwidthSlider.Value == -6)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76035), true);
                        bandwidthValue = 1700;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70209);
                    }
                    else if (bandwidthSlider.Value == -5)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76020), true);
                        bandwidthValue = 2000;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70222);
                    }
                    else if (bandwidthSlider.Value == -4)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(76005), true);
                        bandwidthValue = 2400;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
                    }
                    else if (bandwidthSlider.Value == -3)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75990), true);
                        bandwidthValue = 3000;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70039);
                    }
                    else if (bandwidthSlider.Value == -2)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75975), true);
                        bandwidthValue = 3200;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70052);
                    }
                    else if (bandwidthSlider.Value == -1)
                    {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75960), true);
                        bandwidthValue = 3500;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70336);
                    }
                    else if (bandwidthSlider.Value == 0)
                    {
                        // Position 0 sets 4000 with key 75945, while this mode's first table
                        // reaches 4000 with key 75915. The two groups share the value at 0 but not
                        // the command.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(75945), true);
                        bandwidthValue = 4000;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70349);
                    }
                }

                // Same extraction as in the other mode branch, so bandwidth follows the label text
                // in both branches.
                int IndexH = bandwidthLabel.Text.IndexOf('H');
                bandwidth = bandwidthLabel.Text.Substring(0, IndexH);
            }
        }

    }
}
