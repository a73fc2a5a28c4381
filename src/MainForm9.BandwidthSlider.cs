/*
 * Handles scroll events on the bandwidth slider by turning the slider position into a radio
 * command, a numeric bandwidthValue and label text. The table used is picked from form state:
 * whether ActiveMode equals one stored string, which group of stored strings mdCached falls in,
 * and, away from that ActiveMode, whether naNarrowStatus equals a stored string. Each matching
 * case sends one command through radioLink.SendCommand, then sets bandwidthValue and
 * bandwidthLabel.Text. The text before the first 'H' of the label is then copied into the
 * bandwidth field, and when Settings.Default.SpeechEnable is set, SpeechAnnouncer drops pending
 * speech and announces the result. Every string here, commands included, comes from
 * EmbeddedStrings.ReadString by numeric key.
 */
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Runs on each scroll of bandwidthSlider and reads only the slider's current Value, not
        /// the ScrollEventArgs, so the result depends on where the thumb is now and not on the kind
        /// of scroll. Nothing is returned; the effects are the command sent to radioLink, the three
        /// fields bandwidthValue, bandwidthLabel.Text and bandwidth, and an optional spoken
        /// announcement. The first branch covers every ActiveMode but one and uses slider positions
        /// no lower than -12; the else branch covers that one mode and reaches down to -22.
        /// </summary>
        private void OnBandwidthScroll(object sender, ScrollEventArgs e)
        {
            //Adjust the bandwidth level displayed by the label
            if (ActiveMode != EmbeddedStrings.ReadString(19780))
            {

                // First mdCached group, two accepted strings. If mdCached matches neither this
                // group nor the six-string group below, no command is sent and the label keeps its
                // old text, but the code after the groups still re-reads that text and may speak
                // it again.
                if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                {
                    // With naNarrowStatus equal to this stored string the table spans slider
                    // positions -12 to 0; the else table spans -8 to 0. A slider position outside
                    // the active table matches no case, so nothing is sent and bandwidthValue
                    // stays as it was.
                    if (naNarrowStatus == EmbeddedStrings.ReadString(69716))
                    {
                        // Values climb in steps of 150 from -12 to -10 (1800, 1950, 2100), then in
                        // steps of 100 from -9 to -1 (2200 up to 3000), and 0 jumps to 3200. For
                        // example, -5 gives 2600.
                        if (bandwidthSlider.Value == -12)
                        {
                            // The command goes out before the field and label change, so if
                            // SendCommand throws, bandwidthValue and the label keep their earlier
                            // values. The second argument is true here and in every table case in
                            // this method.
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75642), true);
                            bandwidthValue = 1800;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69909);
                        }
                        else if (bandwidthSlider.Value == -11)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75655), true);
                            bandwidthValue = 1950;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69922);
                        }
                        else if (bandwidthSlider.Value == -10)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75668), true);
                            bandwidthValue = 2100;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69935);
                        }
                        else if (bandwidthSlider.Value == -9)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75681), true);
                            bandwidthValue = 2200;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69948);
                        }
                        else if (bandwidthSlider.Value == -8)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75694), true);
                            bandwidthValue = 2300;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69961);
                        }
                        else if (bandwidthSlider.Value == -7)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75707), true);
                            bandwidthValue = 2400;
                            // Label key 69896 is paired with 2400 here and in each other table
                            // that has a 2400 entry, so label keys track the value and not the
                            // slider position.
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
                        }
                        else if (bandwidthSlider.Value == -6)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75720), true);
                            bandwidthValue = 2500;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69974);
                        }
                        else if (bandwidthSlider.Value == -5)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75733), true);
                            bandwidthValue = 2600;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69987);
                        }
                        else if (bandwidthSlider.Value == -4)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75746), true);
                            bandwidthValue = 2700;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70000);
                        }
                        else if (bandwidthSlider.Value == -3)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75759), true);
                            bandwidthValue = 2800;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70013);
                        }
                        else if (bandwidthSlider.Value == -2)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75772), true);
                            bandwidthValue = 2900;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70026);
                        }
                        else if (bandwidthSlider.Value == -1)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75785), true);
                            bandwidthValue = 3000;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70039);
                        }
                        else if (bandwidthSlider.Value == 0)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75798), true);
                            // Position 0 is the top of this table and the only step of 200 (3000
                            // to 3200).
                            bandwidthValue = 3200;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70052);
                        }
                    }
                    else
                    {
                        // Table used when naNarrowStatus differs from the stored string: -8 to 0
                        // maps to 200, 400, 600, 850, 1100, 1350, 1500, 1650, 1800. So -5 gives
                        // 850 and -2 gives 1500, and the step size is not constant.
                        if (bandwidthSlider.Value == -8)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75811), true);
                            bandwidthValue = 200;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70078);
                        }
                        else if (bandwidthSlider.Value == -7)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75824), true);
                            bandwidthValue = 400;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
                        }
                        else if (bandwidthSlider.Value == -6)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75837), true);
                            bandwidthValue = 600;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70100);
                        }
                        else if (bandwidthSlider.Value == -5)
                        {
                            string States = radioLink.SendCommand(EmbeddedStrings.ReadString(75850), true);
                            bandwidthValue = 850;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70111);
                        }
                        else if (bandwidthSlider.Value == -4)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75863), true);
                            bandwidthValue = 1100;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70122);
                        }
                        else if (bandwidthSlider.Value == -3)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75876), true);
                            bandwidthValue = 1350;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70135);
                        }
                        else if (bandwidthSlider.Value == -2)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75889), true);
                            bandwidthValue = 1500;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70065);
                        }
                        else if (bandwidthSlider.Value == -1)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75902), true);
                            bandwidthValue = 1650;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70148);
                        }
                        else if (bandwidthSlider.Value == 0)
                        {
                            // Position 0 here sends the same command key and sets the same label
                            // key as position -12 in the table above, and both give 1800, so the
                            // top of this table and the bottom of that one agree.
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75642), true);
                            bandwidthValue = 1800;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69909);
                        }
                    }
                }
                else if (mdCached == EmbeddedStrings.ReadString(69500) ||
                    mdCached == EmbeddedStrings.ReadString(69536) ||
                    mdCached == EmbeddedStrings.ReadString(69527) ||
                    mdCached == EmbeddedStrings.ReadString(69545) ||
                    mdCached == EmbeddedStrings.ReadString(69554) ||
                    mdCached == EmbeddedStrings.ReadString(69581))
                {

                    // Same split on naNarrowStatus for the six-string mdCached group. This table
                    // runs from -7 to 0 with values 500, 800, 1200, 1400, 1700, 2000, 2400, 3000.
                    // Its command keys (75655 to 75746) are the same keys the first group sends at
                    // -11 to -4, so one key is paired with a different bandwidthValue depending on
                    // the mdCached group.
                    if (naNarrowStatus == EmbeddedStrings.ReadString(69716))
                    {
                        // Lowest position of this table. -7 gives 500, and any slider value below
                        // -7 matches no case here.
                        if (bandwidthSlider.Value == -7)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75655), true);
                            bandwidthValue = 500;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70161);
                        }
                        else if (bandwidthSlider.Value == -6)
                        {
                            string States = radioLink.SendCommand(EmbeddedStrings.ReadString(75668), true);
                            bandwidthValue = 800;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70172);
                        }
                        else if (bandwidthSlider.Value == -5)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75681), true);
                            bandwidthValue = 1200;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70183);
                        }
                        else if (bandwidthSlider.Value == -4)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75694), true);
                            bandwidthValue = 1400;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70196);
                        }
                        else if (bandwidthSlider.Value == -3)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75707), true);
                            bandwidthValue = 1700;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70209);
                        }
                        else if (bandwidthSlider.Value == -2)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75720), true);
                            bandwidthValue = 2000;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70222);
                        }
                        else if (bandwidthSlider.Value == -1)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75733), true);
                            bandwidthValue = 2400;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
                        }
                        else if (bandwidthSlider.Value == 0)
                        {
                            // Top of this table: 0 gives 3000 and reuses label key 70039, which
                            // the first group also pairs with 3000.
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75746), true);
                            bandwidthValue = 3000;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70039);
                        }
                    }
                    else
                    {
                        // Runs from -9 to 0 in even steps of 50, so the value is 500 + 50 ×
                        // position: -9 gives 50, -4 gives 300, 0 gives 500. The command keys run
                        // from 75811 up through 75902 and then continue with 75642 and 75655 for
                        // -1 and 0.
                        if (bandwidthSlider.Value == -9)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75811), true);
                            bandwidthValue = 50;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70235);
                        }
                        else if (bandwidthSlider.Value == -8)
                        {
                            string States = radioLink.SendCommand(EmbeddedStrings.ReadString(75824), true);
                            bandwidthValue = 100;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70244);
                        }
                        else if (bandwidthSlider.Value == -7)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75837), true);
                            bandwidthValue = 150;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70255);
                        }
                        else if (bandwidthSlider.Value == -6)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75850), true);
                            bandwidthValue = 200;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70078);
                        }
                        else if (bandwidthSlider.Value == -5)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75863), true);
                            bandwidthValue = 250;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70266);
                        }
                        else if (bandwidthSlider.Value == -4)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75876), true);
                            bandwidthValue = 300;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70277);
                        }
                        else if (bandwidthSlider.Value == -3)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75889), true);
                            bandwidthValue = 350;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70288);
                        }
                        else if (bandwidthSlider.Value == -2)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75902), true);
                            bandwidthValue = 400;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
                        }
                        else if (bandwidthSlider.Value == -1)
                        {
                            // Position -1 sends key 75642, which the first mdCached group sends
                            // for 1800, while here it is paired with 450.
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75642), true);
                            bandwidthValue = 450;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70299);
                        }
                        else if (bandwidthSlider.Value == 0)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75655), true);
                            bandwidthValue = 500;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70161);
                        }

                    }
                }

                // The text before the first 'H' of the label becomes bandwidth. The label must
                // contain an 'H', because IndexOf would return -1 and Substring(0, -1) throws
                // ArgumentOutOfRangeException. When no case above matched, this re-reads whatever
                // label text was already shown.
                int i = bandwidthLabel.Text.IndexOf('H');
                bandwidth = bandwidthLabel.Text.Substring(0, i);

                // The spoken text is a stored prefix, the bandwidth text and a stored suffix. In
                // this branch it is spoken whether or not a table case matched.
                if (Settings.Default.SpeechEnable)
                {
                    // Pending speech is cancelled first, so a fast series of scroll events ends
                    // with only the newest value being spoken.
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137291) + bandwidth + EmbeddedStrings.ReadString(137142));
                }
            }
            else
            {
                // Only in this ActiveMode, two commands go to radioLink before the mapping, one
                // with true and one with false as the second argument; every other call in this
                // method passes true. Both run on every scroll event in this mode, even when the
                // slider value then matches no case.
                string mdState = radioLink.SendCommand(EmbeddedStrings.ReadString(71952), true);
                string naState = radioLink.SendCommand(EmbeddedStrings.ReadString(52122), false);

                // First mdCached group in this mode. The table runs from 0 down to -22 with values
                // falling from 4000 to 300, so a lower slider value always gives a smaller
                // bandwidthValue here.
                if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                {
                    // These cases are plain if statements, not else-if, but each compares Value
                    // with a different constant, so at most one of them runs for a given scroll.
                    if (bandwidthSlider.Value == 0)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75915), true);
                        bandwidthValue = 4000;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70349);
                    }
                    // -1 gives 3500, -2 gives 3200, -3 gives 3000; below -3 the step becomes 100
                    // per position down to -8 (2500).
                    if (bandwidthSlider.Value == -1)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75930), true);
                        bandwidthValue = 3500;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70336);
                    }
                    if (bandwidthSlider.Value == -2)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75945), true);
                        bandwidthValue = 3200;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70052);
                    }
                    if (bandwidthSlider.Value == -3)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75960), true);
                        bandwidthValue = 3000;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70039);
                    }
                    if (bandwidthSlider.Value == -4)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75975), true);
                        bandwidthValue = 2900;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70026);
                    }
                    if (bandwidthSlider.Value == -5)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75990), true);
                        bandwidthValue = 2800;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70013);
                    }
                    if (bandwidthSlider.Value == -6)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76005), true);
                        bandwidthValue = 2700;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70000);
                    }
                    if (bandwidthSlider.Value == -7)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76020), true);
                        bandwidthValue = 2600;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(69987);
                    }
                    if (bandwidthSlider.Value == -8)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76035), true);
                        bandwidthValue = 2500;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(69974);
                    }
                    if (bandwidthSlider.Value == -9)
                    {
                        // Step size here drops to 50: -8 gives 2500, -9 gives 2450, -10 gives
                        // 2400.
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76050), true);
                        bandwidthValue = 2450;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70323);
                    }
                    if (bandwidthSlider.Value == -10)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76065), true);
                        bandwidthValue = 2400;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
                    }

                    // The chain switches to else-if from here, which has the same effect since the
                    // constants differ. From -11 the values fall by 150 (2250, 2100, 1950, 1800,
                    // 1650, 1500), then by larger steps to 300 at -22.
                    if (bandwidthSlider.Value == -11)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76080), true);
                        bandwidthValue = 2250;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70310);
                    }
                    else if (bandwidthSlider.Value == -12)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76095), true);
                        bandwidthValue = 2100;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(69935);
                    }
                    else if (bandwidthSlider.Value == -13)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76110), true);
                        bandwidthValue = 1950;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(69922);
                    }
                    else if (bandwidthSlider.Value == -14)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76125), true);
                        bandwidthValue = 1800;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(69909);
                    }
                    else if (bandwidthSlider.Value == -15)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76140), true);
                        bandwidthValue = 1650;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70148);
                    }
                    else if (bandwidthSlider.Value == -16)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76155), true);
                        bandwidthValue = 1500;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70065);
                    }
                    else if (bandwidthSlider.Value == -17)
                    {
                        // -16 gives 1500 and -17 gives 1200, a gap of 300, the largest single step
                        // in this table.
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76170), true);
                        bandwidthValue = 1200;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70183);
                    }
                    else if (bandwidthSlider.Value == -18)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76185), true);
                        bandwidthValue = 1100;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70122);
                    }
                    else if (bandwidthSlider.Value == -19)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76200), true);
                        bandwidthValue = 850;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70111);
                    }
                    else if (bandwidthSlider.Value == -20)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76215), true);
                        bandwidthValue = 600;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70100);
                    }
                    else if (bandwidthSlider.Value == -21)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76230), true);
                        bandwidthValue = 400;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
                    }
                    else if (bandwidthSlider.Value == -22)
                    {
                        // -22 gives 300, the lowest value in this table; it reuses command key
                        // 76245, which the other group in this mode pairs with 50.
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76245), true);
                        bandwidthValue = 300;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70277);
                    }
                    else if (bandwidthSlider.Value == 23)
                    {
                        string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76260), true);
                        bandwidthValue = 3200;
                        bandwidthLabel.Text = EmbeddedStrings.ReadString(70052);
                    }
                }
                else
                {
                    // Group of seven mdCached strings: the same six as in the first branch plus
                    // one more key, 69599. In the first branch an mdCached equal to that seventh
                    // string matches no group, so the label is not updated there.
                    if (mdCached == EmbeddedStrings.ReadString(69500) ||
                        mdCached == EmbeddedStrings.ReadString(69536) ||
                        mdCached == EmbeddedStrings.ReadString(69527) ||
                        mdCached == EmbeddedStrings.ReadString(69545) ||
                        mdCached == EmbeddedStrings.ReadString(69554) ||
                        mdCached == EmbeddedStrings.ReadString(69581) ||
                        mdCached == EmbeddedStrings.ReadString(69599))
                    {
                        // Table from -20 to 0. The command keys are the first group's keys in
                        // reverse order (76245 down to 75945), so position -20 sends the key the
                        // first group sends at -22, with a value of 50 here instead of 300.
                        if (bandwidthSlider.Value == -20)
                        {
                            // -20 gives 50, and each step up adds 50 until -12 gives 450: the
                            // value is 1050 + 50 × position in that range, so -16 gives 250.
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76245), true);
                            bandwidthValue = 50;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70235);
                        }
                        else if (bandwidthSlider.Value == -19)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76230), true);
                            bandwidthValue = 100;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70244);
                        }
                        else if (bandwidthSlider.Value == -18)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76215), true);
                            bandwidthValue = 150;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70255);
                        }
                        else if (bandwidthSlider.Value == -17)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76200), true);
                            bandwidthValue = 200;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70078);
                        }
                        else if (bandwidthSlider.Value == -16)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76185), true);
                            bandwidthValue = 250;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70266);
                        }
                        else if (bandwidthSlider.Value == -15)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76170), true);
                            bandwidthValue = 300;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70277);
                        }
                        else if (bandwidthSlider.Value == -14)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76155), true);
                            bandwidthValue = 350;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70288);
                        }

                        // The chain restarts with a plain if. The -20 to -14 cases and these cases
                        // test different constants, so still at most one block runs.
                        if (bandwidthSlider.Value == -13)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76140), true);
                            bandwidthValue = 400;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
                        }
                        else if (bandwidthSlider.Value == -12)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76125), true);
                            bandwidthValue = 450;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70299);
                        }
                        else if (bandwidthSlider.Value == -11)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76110), true);
                            // From -11 the steps widen: 500, 600, 800, 1200, 1400, 1700, 2000,
                            // 2400, 3000, 3200, 3500 and 4000 at 0.
                            bandwidthValue = 500;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70161);
                        }
                        else if (bandwidthSlider.Value == -10)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76095), true);
                            bandwidthValue = 600;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70100);
                        }
                        else if (bandwidthSlider.Value == -9)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76080), true);
                            bandwidthValue = 800;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70172);
                        }
                        else if (bandwidthSlider.Value == -8)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76065), true);
                            bandwidthValue = 1200;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70183);
                        }
                        else if (bandwidthSlider.Value == -7)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76050), true);
                            bandwidthValue = 1400;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70196);
                        }
                        else if (bandwidthSlider.Value == -6)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76035), true);
                            bandwidthValue = 1700;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70209);
                        }
                        else if (bandwidthSlider.Value == -5)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76020), true);
                            bandwidthValue = 2000;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70222);
                        }
                        else if (bandwidthSlider.Value == -4)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(76005), true);
                            // -4 gives 2400, sharing label key 69896 with every other 2400 entry.
                            bandwidthValue = 2400;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
                        }
                        else if (bandwidthSlider.Value == -3)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75990), true);
                            bandwidthValue = 3000;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70039);
                        }
                        else if (bandwidthSlider.Value == -2)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75975), true);
                            bandwidthValue = 3200;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70052);
                        }
                        else if (bandwidthSlider.Value == -1)
                        {
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75960), true);
                            bandwidthValue = 3500;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70336);
                        }
                        else if (bandwidthSlider.Value == 0)
                        {
                            // Position 0 gives 4000 but sends key 75945, which the first group in
                            // this mode sends for 3200 at -2; label key 70349 matches the first
                            // group's 4000 entry.
                            string states = radioLink.SendCommand(EmbeddedStrings.ReadString(75945), true);
                            bandwidthValue = 4000;
                            bandwidthLabel.Text = EmbeddedStrings.ReadString(70349);
                        }
                    }
                }
                // Same parse as in the other branch: the label must contain an 'H', and when no
                // case matched, the old label text is parsed again.
                int i8 = bandwidthLabel.Text.IndexOf('H');
                bandwidth = bandwidthLabel.Text.Substring(0, i8);
                // The announcement depends on whether ViewButton3's ForeColor equals activeColor.
                // That check only reads the button's current color, so the outcome follows
                // whatever code last set it.
                if (ViewButton3.ForeColor == activeColor)
                {
                    // With the button in activeColor, speech happens only for the first mdCached
                    // group; for the seven-string group nothing is spoken at all.
                    if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                    {
                        if (Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            // A fixed stored message with no bandwidth text in it, so the listener
                            // does not hear the new value in this case.
                            SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137312));
                        }
                    }
                }
                else
                {
                    // Without activeColor on ViewButton3, the same prefix + bandwidth + suffix
                    // announcement as in the first branch is spoken for every mdCached value,
                    // including ones that matched no table.
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechAnnouncer.CancelSpeech();
                        SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137291) + bandwidth + EmbeddedStrings.ReadString(137142));
                    }
                }
            }
        }
    }
}
