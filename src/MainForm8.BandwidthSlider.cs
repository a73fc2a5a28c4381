/*
 * Turns the bandwidth slider's position into commands sent through radioLink.SendCommand, and
 * reflects the result in the form's label, width fields and optional speech. HandleScroll picks
 * one of three strategies. The CurrentMode matching key 148357, or isAltMode, sends a clamped
 * two-digit step. The CurrentMode values at keys 42139, 42068 and 42041 use fixed tables mapping
 * each position to a command, a width and a label text. Every other mode sends the raw value. In
 * each strategy, isSecondaryMode chooses between the primary fields and the Sub-named fields with
 * their own prefixes.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Media;
using Newtonsoft.Json;
using System.IO.Ports;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using static RadioControl.EmbeddedStrings;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {

        /// <summary>
        /// HandleScroll reads only bandwidthSlider.Value and never reads sender or e, so it always
        /// acts on the slider's current position whatever raised the event. The outer chain is
        /// ordered: the key 148357 mode is tested before isAltMode, and isAltMode before the table
        /// modes, so a state matching an earlier test never reaches a later one. Each path sends
        /// its command before touching labels or fields, so if SendCommand throws, the label and
        /// stored widths keep their previous values.
        /// </summary>
        private void HandleScroll(object sender, ScrollEventArgs e)
        {
            // Step path: the slider value is used as a step number, capped at a mode-dependent
            // maximum and raised from 0 to 1. It is sent as two digits between a side-specific
            // prefix and the suffix read from key 18086. No label or stored width is changed here;
            // only the spoken announcement reflects the new setting.
            if (CurrentMode == ReadString(148357))
            {
                // m is the highest step the command may carry. Both arms below assign it (23 or
                // 21), so the initial 23 is only a default.
                int m = 23;
                // ac receives the text from ResolveBandwidthText and is used only for the spoken
                // announcement.
                string ac;
                // Primary side, taken when isSecondaryMode is false: the cap is chosen from mdMode
                // and the command uses the key 231951 prefix.
                if (!isSecondaryMode)
                {
                    // Two mdMode values allow steps up to 23; any other value falls back to 21. C#
                    // string == compares by value, ordinally, and yields false for null, so a null
                    // mdMode takes the 21 cap without an exception.
                    if (mdMode == ReadString(23438) || mdMode == ReadString(23443))
                    {
                        // This 23 equals the initial value of m, so this arm only confirms the
                        // default.
                        m = 23;
                    }
                    else
                    {
                        // Every other mdMode lowers the cap by two steps, so positions 22 and 23
                        // are sent as 21.
                        m = 21;
                    }
                    // ae starts as the raw position and is adjusted in three steps: capped at m,
                    // raised from 0 to 1, then made non-negative. Example with m = 21: 23 → 21 →
                    // 21 → 21; 0 → 0 → 1 → 1; -5 → -5 → -5 → 5.
                    int ae = bandwidthSlider.Value;
                    if (ae > m)
                    {
                        // Values above the cap are pulled down to m rather than rejected, so
                        // scrolling past the top keeps sending the highest allowed step.
                        ae = m;
                    }
                    // This check runs after the cap, and the cap itself never yields 0, so only a
                    // position of exactly 0 is raised. Step 0 is never sent.
                    if (ae == 0)
                    {
                        ae = 1;
                    }
                    // When naNarrowStatus equals the key 71943 string, an extra command (key
                    // 71952) is sent within the same scroll event.
                    if (naNarrowStatus == ReadString(71943))
                    {
                        // This pre-command goes out before the step command. When the status
                        // matches, each scroll event therefore sends two commands in this order;
                        // the reply to the first is stored in js.
                        string js = radioLink.SendCommand(ReadString(71952), true);
                    }
                    // Math.Abs maps a negative position to its magnitude, so -7 becomes 7 and is
                    // sent as 07. It runs after the cap and the 0 check, so those tests saw the
                    // signed value.
                    ae = System.Math.Abs(ae);
                    // The command is prefix + step padded to two digits with '0' + suffix: step 7
                    // yields "07" and step 21 stays "21". PadLeft only adds characters and never
                    // removes them.
                    string ka = radioLink.SendCommand(ReadString(231951) + System.Convert.ToString(ae).PadLeft(2, '0') + ReadString(18086), true);
                }
                else
                {
                    // Secondary side: the same 23/21 cap rule, but keyed on mdSubCached and
                    // compared with the strings at keys 230468 and 230459.
                    if (mdSubCached == ReadString(230468) || mdSubCached == ReadString(230459))
                    {
                        // Cap 23 for the two mdSubCached strings, matching the initial value of m.
                        m = 23;
                    }
                    else
                    {
                        // Any other mdSubCached, null included, gives cap 21.
                        m = 21;
                    }
                    // Same cap and 0-to-1 rule as the primary side, but no absolute value is
                    // taken. A position of -5 gives the text "-5", which already has two
                    // characters, so PadLeft leaves it as it is.
                    int aj = bandwidthSlider.Value;
                    if (aj > m)
                    {
                        // For example, with m = 21 a position of 23 is sent as 21.
                        aj = m;
                    }
                    if (aj == 0)
                    {
                        // Position 0 becomes step 1 on this side too, sent as "01".
                        aj = 1;
                    }
                    // The secondary pre-command (key 231000) depends on naSubNarrowStatus matching
                    // key 211141, a different comparison string from the primary side's key 71943.
                    if (naSubNarrowStatus == ReadString(211141))
                    {
                        // Sent before the step command, so the radio receives it first; its reply
                        // is not stored.
                        radioLink.SendCommand(ReadString(231000), true);
                    }
                    // Prefix key 231960 sets this command apart from the primary step command; the
                    // suffix at key 18086 is shared.
                    string kr = radioLink.SendCommand(ReadString(231960) + System.Convert.ToString(aj).PadLeft(2, '0') + ReadString(18086), true);
                }
                // The spoken text is resolved from the raw slider position padded to two digits,
                // not from the capped step, and always with mdMode even on the secondary side.
                // With m = 21, a position of 22 sends step 21 but passes "22" here.
                ac = ResolveBandwidthText(System.Convert.ToString(bandwidthSlider.Value).PadLeft(2, '0'), mdMode);
                // The announcement happens only when the SpeechEnable user setting is true; the
                // command has been sent in either case.
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    // CancelSpeech is always called right before Speak. Every speaking path in
                    // this method repeats this pair, so a change to announcement handling must be
                    // made in each of them.
                    SpeechAnnouncer.CancelSpeech();
                    // The spoken text is the key 137291 string followed directly by ac, with no
                    // separator added here.
                    SpeechAnnouncer.Speak(ReadString(137291) + ac);
                }
            }
            else
            if (isAltMode)
            {
                // Alternate-mode step path: it has the same shape as the step path above, but its
                // lower cap is 18 instead of 21 and it never sends a pre-command.
                int aq = 23;
                string ar;
                // The primary-side command is chosen when isSecondaryMode is false, or when
                // CurrentMode equals the key 54332 string. Only with isSecondaryMode set and some
                // other mode does the secondary branch run.
                if (!isSecondaryMode || CurrentMode == ReadString(54332))
                {
                    // The same two mdMode strings as in the step path give cap 23; every other
                    // mdMode, null included, gives 18.
                    if (mdMode == ReadString(23438) || mdMode == ReadString(23443))
                    {
                        // Cap 23 matches the initial value of aq.
                        aq = 23;
                    }
                    else
                    {
                        // The alternate mode's lower cap is 18, three below the step path's 21, so
                        // positions 19 to 23 are all sent as 18.
                        aq = 18;
                    }
                    // Example with aq = 18: position 20 is sent as 18, 0 as 1 and 9 as "09".
                    // Negative positions pass both checks unchanged, because no absolute value is
                    // taken on this path.
                    int at = bandwidthSlider.Value;
                    if (at > aq)
                    {
                        // For example, position 21 becomes 18 when aq is 18.
                        at = aq;
                    }
                    if (at == 0)
                    {
                        // 0 is raised to 1 after the cap check, as on every step path.
                        at = 1;
                    }
                    // This uses the same prefix (key 231951) and suffix as the primary step
                    // command, so the radio receives the same command form in both modes; only the
                    // cap differs.
                    radioLink.SendCommand(ReadString(231951) + System.Convert.ToString(at).PadLeft(2, '0') + ReadString(18086), true);
                }
                else
                {
                    // The secondary cap comes from mdSubMode compared with keys 23483 and 17641.
                    // Both the field and the strings differ from the mdSubCached test of the step
                    // path.
                    if (mdSubMode == ReadString(23483) || mdSubMode == ReadString(17641))
                    {
                        // Cap 23 for the two mdSubMode strings, equal to the initial aq.
                        aq = 23;
                    }
                    else
                    {
                        // Any other mdSubMode, null included, gives 18.
                        aq = 18;
                    }
                    // Same clamp as the primary side: a value above aq becomes aq and 0 becomes 1.
                    int ax = bandwidthSlider.Value;
                    if (ax > aq)
                    {
                        ax = aq;
                    }
                    if (ax == 0)
                    {
                        // Position 0 is sent as "01".
                        ax = 1;
                    }
                    // Prefix key 231960 is the same secondary prefix the step path uses.
                    string lz = radioLink.SendCommand(ReadString(231960) + System.Convert.ToString(ax).PadLeft(2, '0') + ReadString(18086), true);
                }
                // As in the step path, the announcement is resolved from the unclamped position
                // and mdMode, whichever side was commanded.
                ar = ResolveBandwidthText(System.Convert.ToString(bandwidthSlider.Value).PadLeft(2, '0'), mdMode);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                {
                    // This is the same cancel-then-speak pair as the step path, gated by the same
                    // setting.
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(ReadString(137291) + ar);
                }
            }
            else
            {
                // Table path for the CurrentMode strings at keys 42139 and 42068. Each position
                // from a table's lowest value up to 0 has its own command, a width stored in
                // bandwidthValue and a label text. A position outside the selected table matches
                // no case, sends nothing and leaves the label unchanged. The active side's mode
                // field and narrow-status field decide which table applies.
                if (CurrentMode == ReadString(42139) || CurrentMode == ReadString(42068))
                {
                    // Primary side: the table is chosen by mdCached and naNarrowStatus, and the
                    // width text ends up in bandwidth.
                    if (!isSecondaryMode)
                    {
                        // mdCached equal to key 69482 or 69491 selects the first table family; the
                        // six-string list further down selects the second. Any other mdCached
                        // sends nothing, but the extraction after the chains still re-reads
                        // whatever the label already shows.
                        if (mdCached == ReadString(69482) || mdCached == ReadString(69491))
                        {
                            // naNarrowStatus equal to key 69716 selects the table of larger
                            // widths, -16..0 for 1800..4000. Any other value, null included,
                            // selects the -8..0 table for 200..1800.
                            if (naNarrowStatus == ReadString(69716))
                            {
                                // Widths rise by 150 for the first two steps, by 100 from 2100 up
                                // to 3000, then by 200. For example: -16 → 1800, -15 → 1950, -14 →
                                // 2100, -5 → 3000, -4 → 3200, 0 → 4000.
                                if (bandwidthSlider.Value == -16)
                                {
                                    // The reply from radioLink is kept in my. The stored width and
                                    // the label are set only after SendCommand returns.
                                    string my = radioLink.SendCommand(ReadString(75642), true);
                                    // bandwidthValue keeps the width as a number, but the text
                                    // later spoken and stored in bandwidth is cut from the label.
                                    // The two must be edited together to stay in step.
                                    bandwidthValue = 1800.00;
                                    bandwidthLabel.Text = ReadString(69909);
                                }
                                else if (bandwidthSlider.Value == -15)
                                {
                                    // -15 adds 150 over -16; it is the second and last 150-wide
                                    // step before the 100-wide run.
                                    string nc = radioLink.SendCommand(ReadString(75655), true);
                                    bandwidthValue = 1950.00;
                                    bandwidthLabel.Text = ReadString(69922);

                                }
                                else if (bandwidthSlider.Value == -14)
                                {
                                    radioLink.SendCommand(ReadString(75668), true);
                                    bandwidthValue = 2100.00;
                                    bandwidthLabel.Text = ReadString(69935);
                                }
                                else if (bandwidthSlider.Value == -13)
                                {
                                    // -13 records 2200, 100 above -14. Each later position through
                                    // -5 adds another 100.
                                    radioLink.SendCommand(ReadString(75681), true);
                                    bandwidthValue = 2200.00;
                                    bandwidthLabel.Text = ReadString(69948);
                                }
                                else if (bandwidthSlider.Value == -12)
                                {
                                    radioLink.SendCommand(ReadString(75694), true);
                                    bandwidthValue = 2300.00;
                                    bandwidthLabel.Text = ReadString(69961);
                                }
                                else if (bandwidthSlider.Value == -11)
                                {
                                    string nm = radioLink.SendCommand(ReadString(75707), true);
                                    bandwidthValue = 2400.00;
                                    // -11 reuses the label text at key 69896, the same one every
                                    // table in this method shows for a 2400 width.
                                    bandwidthLabel.Text = ReadString(69896);
                                }
                                else if (bandwidthSlider.Value == -10)
                                {
                                    // -10 continues the 100-wide run at 2500; -9 gives 2600 and -8
                                    // gives 2700.
                                    string nr = radioLink.SendCommand(ReadString(75720), true);
                                    bandwidthValue = 2500.00;
                                    bandwidthLabel.Text = ReadString(69974);
                                }
                                else if (bandwidthSlider.Value == -9)
                                {
                                    string nx = radioLink.SendCommand(ReadString(75733), true);
                                    bandwidthValue = 2600.00;
                                    bandwidthLabel.Text = ReadString(69987);
                                }
                                else if (bandwidthSlider.Value == -8)
                                {
                                    string ob = radioLink.SendCommand(ReadString(75746), true);
                                    bandwidthValue = 2700.00;
                                    bandwidthLabel.Text = ReadString(70000);
                                }
                                else if (bandwidthSlider.Value == -7)
                                {
                                    radioLink.SendCommand(ReadString(75759), true);
                                    bandwidthValue = 2800.00;
                                    bandwidthLabel.Text = ReadString(70013);
                                }
                                else if (bandwidthSlider.Value == -6)
                                {
                                    // -6 gives 2900, one step below 3000 at -5, where the 100-wide
                                    // run ends.
                                    string of = radioLink.SendCommand(ReadString(75772), true);
                                    bandwidthValue = 2900.00;
                                    bandwidthLabel.Text = ReadString(70026);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    radioLink.SendCommand(ReadString(75785), true);
                                    bandwidthValue = 3000.00;
                                    bandwidthLabel.Text = ReadString(70039);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    // -4 starts the 200-wide steps: 3200, 3400, 3600, 3800 and
                                    // 4000 for -4 through 0.
                                    string om = radioLink.SendCommand(ReadString(75798), true);
                                    bandwidthValue = 3200.00;
                                    bandwidthLabel.Text = ReadString(70052);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    // From -3 upward the command keys come from 231969–232008
                                    // instead of 75642–75798. The table still sends exactly one
                                    // command per position.
                                    string or = radioLink.SendCommand(ReadString(231969), true);
                                    bandwidthValue = 3400.00;
                                    bandwidthLabel.Text = ReadString(70432);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    radioLink.SendCommand(ReadString(231982), true);
                                    bandwidthValue = 3600.00;
                                    bandwidthLabel.Text = ReadString(70445);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string oz = radioLink.SendCommand(ReadString(231995), true);
                                    bandwidthValue = 3800.00;
                                    bandwidthLabel.Text = ReadString(70458);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    // 0 is the top of this table at 4000; positions above 0 match
                                    // no case.
                                    string pd = radioLink.SendCommand(ReadString(232008), true);
                                    bandwidthValue = 4000.00;
                                    bandwidthLabel.Text = ReadString(70349);
                                }
                            }
                            else
                            {
                                // Smaller table: -8 → 200, -7 → 400 and -6 → 600 in steps of 200;
                                // then 850, 1100 and 1350 in steps of 250; then 1500, 1650 and
                                // 1800 in steps of 150.
                                if (bandwidthSlider.Value == -8)
                                {
                                    string ph = radioLink.SendCommand(ReadString(75811), true);
                                    bandwidthValue = 200.00;
                                    // -8 is the bottom of the smaller table; lower positions such
                                    // as -9 match nothing and send no command.
                                    bandwidthLabel.Text = ReadString(70078);
                                }
                                else if (bandwidthSlider.Value == -7)
                                {
                                    string pj = radioLink.SendCommand(ReadString(75824), true);
                                    bandwidthValue = 400.00;
                                    bandwidthLabel.Text = ReadString(70089);
                                }
                                else if (bandwidthSlider.Value == -6)
                                {
                                    string pm = radioLink.SendCommand(ReadString(75837), true);
                                    bandwidthValue = 600.00;
                                    bandwidthLabel.Text = ReadString(70100);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    string pn = radioLink.SendCommand(ReadString(75850), true);
                                    // -5 starts the 250-wide steps: 850, 1100, 1350.
                                    bandwidthValue = 850.00;
                                    bandwidthLabel.Text = ReadString(70111);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    string pr = radioLink.SendCommand(ReadString(75863), true);
                                    bandwidthValue = 1100.00;
                                    bandwidthLabel.Text = ReadString(70122);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    string px = radioLink.SendCommand(ReadString(75876), true);
                                    bandwidthValue = 1350.00;
                                    bandwidthLabel.Text = ReadString(70135);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    radioLink.SendCommand(ReadString(75889), true);
                                    // -2 switches to 150-wide steps: 1500, 1650, 1800.
                                    bandwidthValue = 1500.00;
                                    bandwidthLabel.Text = ReadString(70065);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string qd = radioLink.SendCommand(ReadString(75902), true);
                                    bandwidthValue = 1650.00;
                                    bandwidthLabel.Text = ReadString(70148);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    // Position 0 here sends the key 75642 command and shows the
                                    // 1800 label, the same pair as position -16 of the larger
                                    // table, so the two tables meet at 1800.
                                    string qh = radioLink.SendCommand(ReadString(75642), true);
                                    bandwidthValue = 1800.00;
                                    bandwidthLabel.Text = ReadString(69909);
                                }
                            }
                        }
                        else
                        if (mdCached == ReadString(69500) || mdCached == ReadString(69536) || mdCached == ReadString(69527) || mdCached == ReadString(69545) || mdCached == ReadString(69554) || mdCached == ReadString(69581))
                        {
                            // Second family, for the six mdCached strings. naNarrowStatus at key
                            // 69716 again selects the larger table, here -6..0 for 500..2400.
                            if (naNarrowStatus == ReadString(69716))
                            {
                                // The commands are keys 75655 to 75733, the same ones the first
                                // family sends at -15 to -9. One command text is therefore paired
                                // with different widths depending on mdCached.
                                if (bandwidthSlider.Value == -6)
                                {
                                    string rg = radioLink.SendCommand(ReadString(75655), true);
                                    // -6 is the bottom of this table and records 500.
                                    bandwidthValue = 500.00;
                                    bandwidthLabel.Text = ReadString(70161);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    string rl = radioLink.SendCommand(ReadString(75668), true);
                                    bandwidthValue = 800.00;
                                    bandwidthLabel.Text = ReadString(70172);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    string rq = radioLink.SendCommand(ReadString(75681), true);
                                    bandwidthValue = 1200.00;
                                    bandwidthLabel.Text = ReadString(70183);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    string ru = radioLink.SendCommand(ReadString(75694), true);
                                    bandwidthValue = 1400.00;
                                    bandwidthLabel.Text = ReadString(70196);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    string ry = radioLink.SendCommand(ReadString(75707), true);
                                    // -2 gives 1700, 300 above -3. The gaps in this table run 300,
                                    // 400, 200, 300, 300, 400 from -6 to 0.
                                    bandwidthValue = 1700.00;
                                    bandwidthLabel.Text = ReadString(70209);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string sc = radioLink.SendCommand(ReadString(75720), true);
                                    bandwidthValue = 2000.00;
                                    bandwidthLabel.Text = ReadString(70222);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    radioLink.SendCommand(ReadString(75733), true);
                                    // 0 is the top of this table at 2400, sent with the key 75733
                                    // command.
                                    bandwidthValue = 2400.00;
                                    bandwidthLabel.Text = ReadString(69896);
                                }
                            }
                            else
                            {
                                // Smaller table of this family: -9 → 50 up to 0 → 500 in even
                                // steps of 50. It sends keys 75811..75902, then 75642 and 75655.
                                if (bandwidthSlider.Value == -9)
                                {
                                    string sk = radioLink.SendCommand(ReadString(75811), true);
                                    // -9 is the bottom of this table and its smallest width, 50.
                                    bandwidthValue = 50.00;
                                    bandwidthLabel.Text = ReadString(70235);
                                }
                                else if (bandwidthSlider.Value == -8)
                                {
                                    radioLink.SendCommand(ReadString(75824), true);
                                    bandwidthValue = 100.00;
                                    bandwidthLabel.Text = ReadString(70244);
                                }
                                else if (bandwidthSlider.Value == -7)
                                {
                                    radioLink.SendCommand(ReadString(75837), true);
                                    bandwidthValue = 150.00;
                                    bandwidthLabel.Text = ReadString(70255);
                                }
                                // This if opens a separate chain rather than continuing the one
                                // above. It tests only -6 to 0, so positions -9 to -7, already
                                // handled, match nothing here and the outcome equals one unbroken
                                // chain.
                                if (bandwidthSlider.Value == -6)
                                {
                                    string ta = radioLink.SendCommand(ReadString(75850), true);
                                    bandwidthValue = 200.00;
                                    bandwidthLabel.Text = ReadString(70078);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    string tg = radioLink.SendCommand(ReadString(75863), true);
                                    bandwidthValue = 250.00;
                                    bandwidthLabel.Text = ReadString(70266);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    radioLink.SendCommand(ReadString(75876), true);
                                    bandwidthValue = 300.00;
                                    bandwidthLabel.Text = ReadString(70277);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    string ti = radioLink.SendCommand(ReadString(75889), true);
                                    bandwidthValue = 350.00;
                                    bandwidthLabel.Text = ReadString(70288);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    // -2 records 400 with the key 70089 label, the same text the
                                    // first family's smaller table shows at -7.
                                    string tm = radioLink.SendCommand(ReadString(75902), true);
                                    bandwidthValue = 400.00;
                                    bandwidthLabel.Text = ReadString(70089);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string tn = radioLink.SendCommand(ReadString(75642), true);
                                    bandwidthValue = 450.00;
                                    bandwidthLabel.Text = ReadString(70299);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    // 0 gives 500 with key 75655, the same command and width as
                                    // the bottom of this family's larger table.
                                    string tq = radioLink.SendCommand(ReadString(75655), true);
                                    bandwidthValue = 500.00;
                                    bandwidthLabel.Text = ReadString(70161);
                                }
                            }
                        }

                        // The width text is everything before the label's first 'H'; with 'H' at
                        // index 4, Substring(0, 4) keeps the first four characters. If the label
                        // has no 'H', IndexOf gives -1 and Substring throws
                        // ArgumentOutOfRangeException, so every label text in these tables must
                        // contain an 'H'.
                        int be = bandwidthLabel.Text.IndexOf('H');
                        bandwidth = bandwidthLabel.Text.Substring(0, be);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            // The spoken text is the key 137291 string + the extracted width + the
                            // key 137142 string, built from the label rather than from
                            // bandwidthValue.
                            SpeechAnnouncer.Speak(ReadString(137291) + bandwidth + ReadString(137142));
                        }
                    }
                    else
                    {
                        // Secondary side: the same command keys and table shapes as the primary
                        // side, chosen by mdSubCached and naSubNarrowStatus instead of mdCached
                        // and naNarrowStatus.
                        if (mdSubCached == ReadString(69482) || mdSubCached == ReadString(69491))
                        {
                            if (naSubNarrowStatus == ReadString(69716))
                            {
                                // In this table each position writes subBandWidth from its own
                                // string (keys 7132, 26538, …) instead of bandwidthValue. When
                                // isSecondaryMode is still set at the extraction below,
                                // subBandWidth is overwritten there from the label text.
                                if (bandwidthSlider.Value == -16)
                                {
                                    string uj = radioLink.SendCommand(ReadString(75642), true);
                                    // subBandWidth takes the key 7132 string, while the label
                                    // shows key 69909, the same label as the primary side's -16.
                                    subBandWidth = ReadString(7132);
                                    bandwidthLabel.Text = ReadString(69909);
                                }
                                else if (bandwidthSlider.Value == -15)
                                {
                                    string uo = radioLink.SendCommand(ReadString(75655), true);
                                    subBandWidth = ReadString(26538);
                                    bandwidthLabel.Text = ReadString(69922);

                                }
                                else if (bandwidthSlider.Value == -14)
                                {
                                    string uu = radioLink.SendCommand(ReadString(75668), true);
                                    subBandWidth = ReadString(25462);
                                    bandwidthLabel.Text = ReadString(69935);
                                }
                                else if (bandwidthSlider.Value == -13)
                                {
                                    string vb = radioLink.SendCommand(ReadString(75681), true);
                                    subBandWidth = ReadString(25507);
                                    bandwidthLabel.Text = ReadString(69948);
                                }
                                else if (bandwidthSlider.Value == -12)
                                {
                                    string vh = radioLink.SendCommand(ReadString(75694), true);
                                    subBandWidth = ReadString(25552);
                                    bandwidthLabel.Text = ReadString(69961);
                                }
                                else if (bandwidthSlider.Value == -11)
                                {
                                    radioLink.SendCommand(ReadString(75707), true);
                                    subBandWidth = ReadString(25597);
                                    bandwidthLabel.Text = ReadString(69896);
                                }
                                else if (bandwidthSlider.Value == -10)
                                {
                                    radioLink.SendCommand(ReadString(75720), true);
                                    subBandWidth = ReadString(25642);
                                    bandwidthLabel.Text = ReadString(69974);
                                }
                                else if (bandwidthSlider.Value == -9)
                                {
                                    string vx = radioLink.SendCommand(ReadString(75733), true);
                                    subBandWidth = ReadString(25687);
                                    bandwidthLabel.Text = ReadString(69987);
                                }
                                else if (bandwidthSlider.Value == -8)
                                {
                                    string we = radioLink.SendCommand(ReadString(75746), true);
                                    subBandWidth = ReadString(25732);
                                    bandwidthLabel.Text = ReadString(70000);
                                }
                                else if (bandwidthSlider.Value == -7)
                                {
                                    string wj = radioLink.SendCommand(ReadString(75759), true);
                                    subBandWidth = ReadString(25777);
                                    bandwidthLabel.Text = ReadString(70013);
                                }
                                else if (bandwidthSlider.Value == -6)
                                {
                                    string wp = radioLink.SendCommand(ReadString(75772), true);
                                    subBandWidth = ReadString(26628);
                                    bandwidthLabel.Text = ReadString(70026);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    string wv = radioLink.SendCommand(ReadString(75785), true);
                                    subBandWidth = ReadString(25822);
                                    bandwidthLabel.Text = ReadString(70039);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    radioLink.SendCommand(ReadString(75798), true);
                                    subBandWidth = ReadString(25912);
                                    bandwidthLabel.Text = ReadString(70052);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    radioLink.SendCommand(ReadString(231969), true);
                                    subBandWidth = ReadString(26002);
                                    bandwidthLabel.Text = ReadString(70432);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    string xg = radioLink.SendCommand(ReadString(231982), true);
                                    subBandWidth = ReadString(7240);
                                    bandwidthLabel.Text = ReadString(70445);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string xk = radioLink.SendCommand(ReadString(231995), true);
                                    subBandWidth = ReadString(26155);
                                    bandwidthLabel.Text = ReadString(70458);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    string xr = radioLink.SendCommand(ReadString(232008), true);
                                    // 0 is the top of this table: label at key 70349, with
                                    // subBandWidth from key 7204.
                                    subBandWidth = ReadString(7204);
                                    bandwidthLabel.Text = ReadString(70349);
                                }
                            }
                            else
                            {
                                // The secondary smaller table writes bandwidthValue, the same
                                // numeric field the primary side writes. Only the extracted text
                                // below is kept per side.
                                if (bandwidthSlider.Value == -8)
                                {
                                    string xy = radioLink.SendCommand(ReadString(75811), true);
                                    // bandwidthValue, not subBandWidth, receives 200 here.
                                    bandwidthValue = 200.00;
                                    bandwidthLabel.Text = ReadString(70078);
                                }
                                else if (bandwidthSlider.Value == -7)
                                {
                                    string ye = radioLink.SendCommand(ReadString(75824), true);
                                    bandwidthValue = 400.00;
                                    bandwidthLabel.Text = ReadString(70089);
                                }
                                else if (bandwidthSlider.Value == -6)
                                {
                                    radioLink.SendCommand(ReadString(75837), true);
                                    bandwidthValue = 600.00;
                                    bandwidthLabel.Text = ReadString(70100);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    string ym = radioLink.SendCommand(ReadString(75850), true);
                                    bandwidthValue = 850.00;
                                    bandwidthLabel.Text = ReadString(70111);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    radioLink.SendCommand(ReadString(75863), true);
                                    bandwidthValue = 1100.00;
                                    bandwidthLabel.Text = ReadString(70122);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    string yx = radioLink.SendCommand(ReadString(75876), true);
                                    bandwidthValue = 1350.00;
                                    bandwidthLabel.Text = ReadString(70135);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    string zd = radioLink.SendCommand(ReadString(75889), true);
                                    bandwidthValue = 1500.00;
                                    bandwidthLabel.Text = ReadString(70065);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string zh = radioLink.SendCommand(ReadString(75902), true);
                                    bandwidthValue = 1650.00;
                                    bandwidthLabel.Text = ReadString(70148);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    string zl = radioLink.SendCommand(ReadString(75642), true);
                                    bandwidthValue = 1800.00;
                                    bandwidthLabel.Text = ReadString(69909);
                                }
                            }
                        }
                        else
                        if (mdSubCached == ReadString(69500) || mdSubCached == ReadString(69536) || mdSubCached == ReadString(69527) || mdSubCached == ReadString(69545) || mdSubCached == ReadString(69554) || mdSubCached == ReadString(69581))
                        {
                            // This family tests only the fourth character of naSubNarrowStatus,
                            // Substring(3, 1), against key 23807. The string must have at least
                            // four characters, or Substring throws ArgumentOutOfRangeException; a
                            // null value throws NullReferenceException.
                            if (naSubNarrowStatus.Substring(3, 1) == ReadString(23807))
                            {
                                if (bandwidthSlider.Value == -6)
                                {
                                    // Same -6..0 mapping as the primary side, 500 up to 2400, with
                                    // the same command keys.
                                    radioLink.SendCommand(ReadString(75655), true);
                                    bandwidthValue = 500.00;
                                    bandwidthLabel.Text = ReadString(70161);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    string aaj = radioLink.SendCommand(ReadString(75668), true);
                                    bandwidthValue = 800.00;
                                    bandwidthLabel.Text = ReadString(70172);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    string aam = radioLink.SendCommand(ReadString(75681), true);
                                    bandwidthValue = 1200.00;
                                    bandwidthLabel.Text = ReadString(70183);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    string aar = radioLink.SendCommand(ReadString(75694), true);
                                    bandwidthValue = 1400.00;
                                    bandwidthLabel.Text = ReadString(70196);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    string aaw = radioLink.SendCommand(ReadString(75707), true);
                                    bandwidthValue = 1700.00;
                                    bandwidthLabel.Text = ReadString(70209);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string abb = radioLink.SendCommand(ReadString(75720), true);
                                    bandwidthValue = 2000.00;
                                    bandwidthLabel.Text = ReadString(70222);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    radioLink.SendCommand(ReadString(75733), true);
                                    bandwidthValue = 2400.00;
                                    bandwidthLabel.Text = ReadString(69896);
                                }
                            }
                            else
                            {
                                // Smaller table, -9..0 for 50..500, with the same keys and widths
                                // as the primary side's second family.
                                if (bandwidthSlider.Value == -9)
                                {
                                    string abh = radioLink.SendCommand(ReadString(75811), true);
                                    // -9 gives 50, the smallest width on this side as well.
                                    bandwidthValue = 50.00;
                                    bandwidthLabel.Text = ReadString(70235);
                                }
                                else if (bandwidthSlider.Value == -8)
                                {
                                    string abl = radioLink.SendCommand(ReadString(75824), true);
                                    bandwidthValue = 100.00;
                                    bandwidthLabel.Text = ReadString(70244);
                                }
                                else if (bandwidthSlider.Value == -7)
                                {
                                    radioLink.SendCommand(ReadString(75837), true);
                                    bandwidthValue = 150.00;
                                    bandwidthLabel.Text = ReadString(70255);
                                }
                                // Separate chain again; positions -9 to -7 pass through it without
                                // effect.
                                if (bandwidthSlider.Value == -6)
                                {
                                    radioLink.SendCommand(ReadString(75850), true);
                                    bandwidthValue = 200.00;
                                    bandwidthLabel.Text = ReadString(70078);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    string abz = radioLink.SendCommand(ReadString(75863), true);
                                    bandwidthValue = 250.00;
                                    bandwidthLabel.Text = ReadString(70266);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    string acf = radioLink.SendCommand(ReadString(75876), true);
                                    bandwidthValue = 300.00;
                                    bandwidthLabel.Text = ReadString(70277);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    string ach = radioLink.SendCommand(ReadString(75889), true);
                                    bandwidthValue = 350.00;
                                    bandwidthLabel.Text = ReadString(70288);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    radioLink.SendCommand(ReadString(75902), true);
                                    bandwidthValue = 400.00;
                                    bandwidthLabel.Text = ReadString(70089);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string acq = radioLink.SendCommand(ReadString(75642), true);
                                    bandwidthValue = 450.00;
                                    bandwidthLabel.Text = ReadString(70299);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    string acw = radioLink.SendCommand(ReadString(75655), true);
                                    bandwidthValue = 500.00;
                                    bandwidthLabel.Text = ReadString(70161);
                                }
                            }
                        }


                        // Shared extraction for both secondary families. The 'H' rule from the
                        // primary side applies here too.
                        int db = bandwidthLabel.Text.IndexOf('H');
                        // isSecondaryMode is read again here. It was true when this branch was
                        // entered, so the subBandWidth arm runs unless the flag changed during the
                        // commands above.
                        if (!isSecondaryMode)
                        {
                            bandwidth = bandwidthLabel.Text.Substring(0, db);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(ReadString(137291) + bandwidth + ReadString(137142));
                            }
                        }
                        else
                        {
                            // subBandWidth receives the label prefix, replacing any value a table
                            // case assigned to it.
                            subBandWidth = bandwidthLabel.Text.Substring(0, db);
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(ReadString(137291) + subBandWidth + ReadString(137142));
                            }
                        }
                    }
                }
                else
                if (CurrentMode == ReadString(42041))
                {
                    // Mode at key 42041: the primary side matches the earlier table modes, except
                    // that its larger table starts at -18. The secondary side has its own mode
                    // strings, status strings and command keys.
                    if (!isSecondaryMode)
                    {
                        // Same family tests as the earlier table modes: the pair 69482/69491
                        // first, then the six-string list.
                        if (mdCached == ReadString(69482) || mdCached == ReadString(69491))
                        {
                            if (naNarrowStatus == ReadString(69716))
                            {
                                // The larger table here runs -18..0: -18 → 1500, -17 → 1650, -16 →
                                // 1800, -15 → 1950, -14 → 2100, -13 → 2250, then 2400 at both -12
                                // and -11. From there it adds 100 per step to 3000 at -5 and 200
                                // per step to 4000 at 0.
                                if (bandwidthSlider.Value == -18)
                                {
                                    // -18 is the bottom of this mode's larger table at 1500, two
                                    // positions below the -16 start of the other table modes.
                                    string adw = radioLink.SendCommand(ReadString(75889), true);
                                    bandwidthValue = 1500.00;
                                    bandwidthLabel.Text = ReadString(70065);
                                }
                                else if (bandwidthSlider.Value == -17)
                                {
                                    string aec = radioLink.SendCommand(ReadString(75902), true);
                                    bandwidthValue = 1650.00;
                                    bandwidthLabel.Text = ReadString(70148);
                                }
                                else if (bandwidthSlider.Value == -16)
                                {
                                    string aef = radioLink.SendCommand(ReadString(75642), true);
                                    bandwidthValue = 1800.00;
                                    bandwidthLabel.Text = ReadString(69909);
                                }
                                else if (bandwidthSlider.Value == -15)
                                {
                                    string aej = radioLink.SendCommand(ReadString(75655), true);
                                    bandwidthValue = 1950.00;
                                    bandwidthLabel.Text = ReadString(69922);
                                }
                                else if (bandwidthSlider.Value == -14)
                                {
                                    radioLink.SendCommand(ReadString(75668), true);
                                    bandwidthValue = 2100.00;
                                    bandwidthLabel.Text = ReadString(69935);
                                }
                                else if (bandwidthSlider.Value == -13)
                                {
                                    string aeq = radioLink.SendCommand(ReadString(75681), true);
                                    bandwidthValue = 2250.00;
                                    bandwidthLabel.Text = ReadString(70310);
                                }
                                else if (bandwidthSlider.Value == -12)
                                {
                                    // -12 and -11 record the same 2400 width and label but send
                                    // different commands, keys 75694 and 75707.
                                    string aev = radioLink.SendCommand(ReadString(75694), true);
                                    bandwidthValue = 2400.00;
                                    bandwidthLabel.Text = ReadString(69896);
                                }
                                else if (bandwidthSlider.Value == -11)
                                {
                                    string afb = radioLink.SendCommand(ReadString(75707), true);
                                    // Same width and label as -12, with a different command key.
                                    bandwidthValue = 2400.00;
                                    bandwidthLabel.Text = ReadString(69896);
                                }
                                else if (bandwidthSlider.Value == -10)
                                {
                                    string afh = radioLink.SendCommand(ReadString(75720), true);
                                    bandwidthValue = 2500.00;
                                    bandwidthLabel.Text = ReadString(69974);
                                }
                                else if (bandwidthSlider.Value == -9)
                                {
                                    radioLink.SendCommand(ReadString(75733), true);
                                    bandwidthValue = 2600.00;
                                    bandwidthLabel.Text = ReadString(69987);
                                }
                                else if (bandwidthSlider.Value == -8)
                                {
                                    string afn = radioLink.SendCommand(ReadString(75746), true);
                                    bandwidthValue = 2700.00;
                                    bandwidthLabel.Text = ReadString(70000);
                                }
                                else if (bandwidthSlider.Value == -7)
                                {
                                    string aft = radioLink.SendCommand(ReadString(75759), true);
                                    bandwidthValue = 2800.00;
                                    bandwidthLabel.Text = ReadString(70013);
                                }
                                else if (bandwidthSlider.Value == -6)
                                {
                                    string afx = radioLink.SendCommand(ReadString(75772), true);
                                    bandwidthValue = 2900.00;
                                    bandwidthLabel.Text = ReadString(70026);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    string agd = radioLink.SendCommand(ReadString(75785), true);
                                    bandwidthValue = 3000.00;
                                    bandwidthLabel.Text = ReadString(70039);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    string agf = radioLink.SendCommand(ReadString(75798), true);
                                    bandwidthValue = 3200.00;
                                    bandwidthLabel.Text = ReadString(70052);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    string agl = radioLink.SendCommand(ReadString(231969), true);
                                    bandwidthValue = 3400.00;
                                    bandwidthLabel.Text = ReadString(70432);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    radioLink.SendCommand(ReadString(231982), true);
                                    bandwidthValue = 3600.00;
                                    bandwidthLabel.Text = ReadString(70445);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string ags = radioLink.SendCommand(ReadString(231995), true);
                                    bandwidthValue = 3800.00;
                                    bandwidthLabel.Text = ReadString(70458);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    // 0 is the top at 4000, as in the other table modes.
                                    string agu = radioLink.SendCommand(ReadString(232008), true);
                                    bandwidthValue = 4000.00;
                                    bandwidthLabel.Text = ReadString(70349);
                                }
                            }
                            else
                            {
                                // The smaller table is identical to the earlier modes: -8..0 for
                                // 200..1800 with the same command keys.
                                if (bandwidthSlider.Value == -8)
                                {
                                    radioLink.SendCommand(ReadString(75811), true);
                                    bandwidthValue = 200.00;
                                    bandwidthLabel.Text = ReadString(70078);
                                }
                                else if (bandwidthSlider.Value == -7)
                                {
                                    radioLink.SendCommand(ReadString(75824), true);
                                    bandwidthValue = 400.00;
                                    bandwidthLabel.Text = ReadString(70089);
                                }
                                else if (bandwidthSlider.Value == -6)
                                {
                                    radioLink.SendCommand(ReadString(75837), true);
                                    bandwidthValue = 600.00;
                                    bandwidthLabel.Text = ReadString(70100);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    string ahl = radioLink.SendCommand(ReadString(75850), true);
                                    bandwidthValue = 850.00;
                                    bandwidthLabel.Text = ReadString(70111);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    string ahp = radioLink.SendCommand(ReadString(75863), true);
                                    bandwidthValue = 1100.00;
                                    bandwidthLabel.Text = ReadString(70122);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    string ahv = radioLink.SendCommand(ReadString(75876), true);
                                    bandwidthValue = 1350.00;
                                    bandwidthLabel.Text = ReadString(70135);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    string aib = radioLink.SendCommand(ReadString(75889), true);
                                    bandwidthValue = 1500.00;
                                    bandwidthLabel.Text = ReadString(70065);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string aie = radioLink.SendCommand(ReadString(75902), true);
                                    bandwidthValue = 1650.00;
                                    bandwidthLabel.Text = ReadString(70148);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    string aik = radioLink.SendCommand(ReadString(75642), true);
                                    bandwidthValue = 1800.00;
                                    bandwidthLabel.Text = ReadString(69909);
                                }
                            }
                        }
                        else
                        if (mdCached == ReadString(69500) || mdCached == ReadString(69536) || mdCached == ReadString(69527) || mdCached == ReadString(69545) || mdCached == ReadString(69554) || mdCached == ReadString(69581))
                        {
                            // The second family is unchanged from the earlier table modes: -6..0
                            // for 500..2400 when naNarrowStatus matches key 69716.
                            if (naNarrowStatus == ReadString(69716))
                            {
                                if (bandwidthSlider.Value == -6)
                                {
                                    // -6 sends key 75655 for 500, as in the other table modes.
                                    radioLink.SendCommand(ReadString(75655), true);
                                    bandwidthValue = 500.00;
                                    bandwidthLabel.Text = ReadString(70161);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    string ajk = radioLink.SendCommand(ReadString(75668), true);
                                    bandwidthValue = 800.00;
                                    bandwidthLabel.Text = ReadString(70172);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    string ajq = radioLink.SendCommand(ReadString(75681), true);
                                    bandwidthValue = 1200.00;
                                    bandwidthLabel.Text = ReadString(70183);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    radioLink.SendCommand(ReadString(75694), true);
                                    bandwidthValue = 1400.00;
                                    bandwidthLabel.Text = ReadString(70196);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    string ajv = radioLink.SendCommand(ReadString(75707), true);
                                    bandwidthValue = 1700.00;
                                    bandwidthLabel.Text = ReadString(70209);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string ajw = radioLink.SendCommand(ReadString(75720), true);
                                    bandwidthValue = 2000.00;
                                    bandwidthLabel.Text = ReadString(70222);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    string akc = radioLink.SendCommand(ReadString(75733), true);
                                    bandwidthValue = 2400.00;
                                    bandwidthLabel.Text = ReadString(69896);
                                }
                            }
                            else
                            {
                                // Otherwise -9..0 gives 50..500, with the chain split at -6
                                // working as before.
                                if (bandwidthSlider.Value == -9)
                                {
                                    string aki = radioLink.SendCommand(ReadString(75811), true);
                                    // -9, the bottom of this table, gives 50.
                                    bandwidthValue = 50.00;
                                    bandwidthLabel.Text = ReadString(70235);
                                }
                                else if (bandwidthSlider.Value == -8)
                                {
                                    string akn = radioLink.SendCommand(ReadString(75824), true);
                                    bandwidthValue = 100.00;
                                    bandwidthLabel.Text = ReadString(70244);
                                }
                                else if (bandwidthSlider.Value == -7)
                                {
                                    string akr = radioLink.SendCommand(ReadString(75837), true);
                                    bandwidthValue = 150.00;
                                    bandwidthLabel.Text = ReadString(70255);
                                }
                                // Separate chain; positions -9 to -7 match nothing here.
                                if (bandwidthSlider.Value == -6)
                                {
                                    string akx = radioLink.SendCommand(ReadString(75850), true);
                                    bandwidthValue = 200.00;
                                    bandwidthLabel.Text = ReadString(70078);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    string alc = radioLink.SendCommand(ReadString(75863), true);
                                    bandwidthValue = 250.00;
                                    bandwidthLabel.Text = ReadString(70266);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    string alg = radioLink.SendCommand(ReadString(75876), true);
                                    bandwidthValue = 300.00;
                                    bandwidthLabel.Text = ReadString(70277);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    radioLink.SendCommand(ReadString(75889), true);
                                    bandwidthValue = 350.00;
                                    bandwidthLabel.Text = ReadString(70288);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    string alq = radioLink.SendCommand(ReadString(75902), true);
                                    bandwidthValue = 400.00;
                                    bandwidthLabel.Text = ReadString(70089);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string alu = radioLink.SendCommand(ReadString(75642), true);
                                    bandwidthValue = 450.00;
                                    bandwidthLabel.Text = ReadString(70299);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    string ama = radioLink.SendCommand(ReadString(75655), true);
                                    bandwidthValue = 500.00;
                                    bandwidthLabel.Text = ReadString(70161);
                                }
                            }
                        }

                        // Primary extraction for this mode, under the same rule that the label
                        // must contain an 'H'.
                        int fc = bandwidthLabel.Text.IndexOf('H');
                        bandwidth = bandwidthLabel.Text.Substring(0, fc);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(ReadString(137291) + bandwidth + ReadString(137142));
                        }
                    }
                    else
                    {
                        // The secondary side of this mode tests mdSubCached against keys 230468
                        // and 230459, the pair the step path uses for its cap, not the 69482/69491
                        // pair of the other table modes.
                        if (mdSubCached == ReadString(230468) || mdSubCached == ReadString(230459))
                        {
                            // The larger table applies when naSubNarrowStatus equals key 228117.
                            // An else-if for key 211141 selects the smaller table, and any other
                            // status, null included, sends nothing and leaves the label unchanged.
                            if (naSubNarrowStatus == ReadString(228117))
                            {
                                // Commands come from keys 232021 to 232255, one per position.
                                // Widths and labels repeat the primary -18..0 table exactly,
                                // including 2400 at both -12 and -11.
                                if (bandwidthSlider.Value == -18)
                                {
                                    // Key 232021 records 1500 here. The smaller table below sends
                                    // the same key at -2 for 1500, and the second family's smaller
                                    // table sends it at -3 for 350.
                                    string amv = radioLink.SendCommand(ReadString(232021), true);
                                    bandwidthValue = 1500.00;
                                    bandwidthLabel.Text = ReadString(70065);
                                }
                                else if (bandwidthSlider.Value == -17)
                                {
                                    radioLink.SendCommand(ReadString(232034), true);
                                    bandwidthValue = 1650.00;
                                    bandwidthLabel.Text = ReadString(70148);
                                }
                                else if (bandwidthSlider.Value == -16)
                                {
                                    string ane = radioLink.SendCommand(ReadString(232047), true);
                                    bandwidthValue = 1800.00;
                                    bandwidthLabel.Text = ReadString(69909);
                                }
                                else if (bandwidthSlider.Value == -15)
                                {
                                    string ani = radioLink.SendCommand(ReadString(232060), true);
                                    bandwidthValue = 1950.00;
                                    bandwidthLabel.Text = ReadString(69922);
                                }
                                else if (bandwidthSlider.Value == -14)
                                {
                                    radioLink.SendCommand(ReadString(232073), true);
                                    bandwidthValue = 2100.00;
                                    bandwidthLabel.Text = ReadString(69935);
                                }
                                else if (bandwidthSlider.Value == -13)
                                {
                                    string anq = radioLink.SendCommand(ReadString(232086), true);
                                    bandwidthValue = 2250.00;
                                    bandwidthLabel.Text = ReadString(70310);
                                }
                                else if (bandwidthSlider.Value == -12)
                                {
                                    string anw = radioLink.SendCommand(ReadString(232099), true);
                                    bandwidthValue = 2400.00;
                                    bandwidthLabel.Text = ReadString(69896);
                                }
                                else if (bandwidthSlider.Value == -11)
                                {
                                    // Same 2400 width and label as -12, but with command key
                                    // 232112.
                                    string aob = radioLink.SendCommand(ReadString(232112), true);
                                    bandwidthValue = 2400.00;
                                    bandwidthLabel.Text = ReadString(69896);
                                }
                                else if (bandwidthSlider.Value == -10)
                                {
                                    string aoh = radioLink.SendCommand(ReadString(232125), true);
                                    bandwidthValue = 2500.00;
                                    bandwidthLabel.Text = ReadString(69974);
                                }
                                else if (bandwidthSlider.Value == -9)
                                {
                                    string aom = radioLink.SendCommand(ReadString(232138), true);
                                    bandwidthValue = 2600.00;
                                    bandwidthLabel.Text = ReadString(69987);
                                }
                                else if (bandwidthSlider.Value == -8)
                                {
                                    string aoq = radioLink.SendCommand(ReadString(232151), true);
                                    bandwidthValue = 2700.00;
                                    bandwidthLabel.Text = ReadString(70000);
                                }
                                else if (bandwidthSlider.Value == -7)
                                {
                                    string aov = radioLink.SendCommand(ReadString(232164), true);
                                    bandwidthValue = 2800.00;
                                    bandwidthLabel.Text = ReadString(70013);
                                }
                                else if (bandwidthSlider.Value == -6)
                                {
                                    string apa = radioLink.SendCommand(ReadString(232177), true);
                                    bandwidthValue = 2900.00;
                                    bandwidthLabel.Text = ReadString(70026);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    radioLink.SendCommand(ReadString(232190), true);
                                    bandwidthValue = 3000.00;
                                    bandwidthLabel.Text = ReadString(70039);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    string apl = radioLink.SendCommand(ReadString(232203), true);
                                    bandwidthValue = 3200.00;
                                    bandwidthLabel.Text = ReadString(70052);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    string apo = radioLink.SendCommand(ReadString(232216), true);
                                    bandwidthValue = 3400.00;
                                    bandwidthLabel.Text = ReadString(70432);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    string apu = radioLink.SendCommand(ReadString(232229), true);
                                    bandwidthValue = 3600.00;
                                    bandwidthLabel.Text = ReadString(70445);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    radioLink.SendCommand(ReadString(232242), true);
                                    bandwidthValue = 3800.00;
                                    bandwidthLabel.Text = ReadString(70458);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    // Top position 0 sends key 232255, the last key of this table.
                                    string aqc = radioLink.SendCommand(ReadString(232255), true);
                                    bandwidthValue = 4000.00;
                                    bandwidthLabel.Text = ReadString(70349);
                                }
                            }
                            else if (naSubNarrowStatus == ReadString(211141))
                            {
                                // Smaller table: -8..0 for 200..1800. Its last three positions
                                // send the same keys as -18, -17 and -16 above (232021, 232034,
                                // 232047) and record the same 1500, 1650 and 1800.
                                if (bandwidthSlider.Value == -8)
                                {
                                    // The bottom of the smaller table sends key 232268 for 200.
                                    string aqi = radioLink.SendCommand(ReadString(232268), true);
                                    bandwidthValue = 200.00;
                                    bandwidthLabel.Text = ReadString(70078);
                                }
                                else if (bandwidthSlider.Value == -7)
                                {
                                    string aqm = radioLink.SendCommand(ReadString(232281), true);
                                    bandwidthValue = 400.00;
                                    bandwidthLabel.Text = ReadString(70089);
                                }
                                else if (bandwidthSlider.Value == -6)
                                {
                                    string aqs = radioLink.SendCommand(ReadString(232294), true);
                                    bandwidthValue = 600.00;
                                    bandwidthLabel.Text = ReadString(70100);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    string aqw = radioLink.SendCommand(ReadString(232307), true);
                                    bandwidthValue = 850.00;
                                    bandwidthLabel.Text = ReadString(70111);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    string ara = radioLink.SendCommand(ReadString(232320), true);
                                    bandwidthValue = 1100.00;
                                    bandwidthLabel.Text = ReadString(70122);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    string ard = radioLink.SendCommand(ReadString(232333), true);
                                    bandwidthValue = 1350.00;
                                    bandwidthLabel.Text = ReadString(70135);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    // Same command, width and label as -18 of the larger table.
                                    string arj = radioLink.SendCommand(ReadString(232021), true);
                                    bandwidthValue = 1500.00;
                                    bandwidthLabel.Text = ReadString(70065);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string arp = radioLink.SendCommand(ReadString(232034), true);
                                    bandwidthValue = 1650.00;
                                    bandwidthLabel.Text = ReadString(70148);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    string asn = radioLink.SendCommand(ReadString(232047), true);
                                    bandwidthValue = 1800.00;
                                    bandwidthLabel.Text = ReadString(69909);
                                }
                            }
                        }
                        else
                        if (mdSubCached == ReadString(228002) || mdSubCached == ReadString(228011) || mdSubCached == ReadString(230630) || mdSubCached == ReadString(230550) || mdSubCached == ReadString(230621) || mdSubCached == ReadString(230612))
                        {
                            // This side's second family is named by keys 228002, 228011, 230630,
                            // 230550, 230621 and 230612. As in the earlier secondary second
                            // family, only the fourth character of naSubNarrowStatus is tested, so
                            // the string needs at least four characters.
                            if (naSubNarrowStatus.Substring(3, 1) == ReadString(23807))
                            {
                                // Positions -6..0 send keys 232060 to 232138, which the larger
                                // table above sends at -15 to -9, here recording widths 500 to
                                // 2400.
                                if (bandwidthSlider.Value == -6)
                                {
                                    // Key 232060 for 500; the smaller table below sends the same
                                    // key at 0, also for 500.
                                    string asr = radioLink.SendCommand(ReadString(232060), true);
                                    bandwidthValue = 500.00;
                                    bandwidthLabel.Text = ReadString(70161);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    string asv = radioLink.SendCommand(ReadString(232073), true);
                                    bandwidthValue = 800.00;
                                    bandwidthLabel.Text = ReadString(70172);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    string atb = radioLink.SendCommand(ReadString(232086), true);
                                    bandwidthValue = 1200.00;
                                    bandwidthLabel.Text = ReadString(70183);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    string atf = radioLink.SendCommand(ReadString(232099), true);
                                    bandwidthValue = 1400.00;
                                    bandwidthLabel.Text = ReadString(70196);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    string atj = radioLink.SendCommand(ReadString(232112), true);
                                    bandwidthValue = 1700.00;
                                    bandwidthLabel.Text = ReadString(70209);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string atp = radioLink.SendCommand(ReadString(232125), true);
                                    bandwidthValue = 2000.00;
                                    bandwidthLabel.Text = ReadString(70222);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    string atv = radioLink.SendCommand(ReadString(232138), true);
                                    bandwidthValue = 2400.00;
                                    bandwidthLabel.Text = ReadString(69896);
                                }
                            }
                            else
                            {
                                // -9..0 gives 50..500. The keys run from 232268 through 232333,
                                // then continue with 232021 through 232060.
                                if (bandwidthSlider.Value == -9)
                                {
                                    string atz = radioLink.SendCommand(ReadString(232268), true);
                                    // Key 232268 for 50 here is the same command the first
                                    // family's smaller table sends at -8 for 200.
                                    bandwidthValue = 50.00;
                                    bandwidthLabel.Text = ReadString(70235);
                                }
                                else if (bandwidthSlider.Value == -8)
                                {
                                    string aue = radioLink.SendCommand(ReadString(232281), true);
                                    bandwidthValue = 100.00;
                                    bandwidthLabel.Text = ReadString(70244);
                                }
                                else if (bandwidthSlider.Value == -7)
                                {
                                    string auk = radioLink.SendCommand(ReadString(232294), true);
                                    bandwidthValue = 150.00;
                                    bandwidthLabel.Text = ReadString(70255);
                                }
                                // Separate chain; positions -9 to -7 pass through without effect.
                                if (bandwidthSlider.Value == -6)
                                {
                                    string auq = radioLink.SendCommand(ReadString(232307), true);
                                    bandwidthValue = 200.00;
                                    bandwidthLabel.Text = ReadString(70078);
                                }
                                else if (bandwidthSlider.Value == -5)
                                {
                                    string auu = radioLink.SendCommand(ReadString(232320), true);
                                    bandwidthValue = 250.00;
                                    bandwidthLabel.Text = ReadString(70266);
                                }
                                else if (bandwidthSlider.Value == -4)
                                {
                                    string avd = radioLink.SendCommand(ReadString(232333), true);
                                    bandwidthValue = 300.00;
                                    bandwidthLabel.Text = ReadString(70277);
                                }
                                else if (bandwidthSlider.Value == -3)
                                {
                                    // Key 232021 records 350 here, while the first family's tables
                                    // record 1500 for the same command.
                                    string avo = radioLink.SendCommand(ReadString(232021), true);
                                    bandwidthValue = 350.00;
                                    bandwidthLabel.Text = ReadString(70288);
                                }
                                else if (bandwidthSlider.Value == -2)
                                {
                                    string asn2 = radioLink.SendCommand(ReadString(232034), true);
                                    bandwidthValue = 400.00;
                                    bandwidthLabel.Text = ReadString(70089);
                                }
                                else if (bandwidthSlider.Value == -1)
                                {
                                    string arb = radioLink.SendCommand(ReadString(232047), true);
                                    bandwidthValue = 450.00;
                                    bandwidthLabel.Text = ReadString(70299);
                                }
                                else if (bandwidthSlider.Value == 0)
                                {
                                    // Position 0 sends key 232060 and records 500, as at -6 of
                                    // this family's larger table.
                                    string asf = radioLink.SendCommand(ReadString(232060), true);
                                    bandwidthValue = 500.00;
                                    bandwidthLabel.Text = ReadString(70161);
                                }
                            }
                        }
                        // Here the label prefix goes straight into subBandWidth with no second
                        // isSecondaryMode test. The label must still contain an 'H'.
                        int hb = bandwidthLabel.Text.IndexOf('H');
                        subBandWidth = bandwidthLabel.Text.Substring(0, hb);
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            // The announcement places subBandWidth between the key 137291 and key
                            // 137142 strings.
                            SpeechAnnouncer.Speak(ReadString(137291) + subBandWidth + ReadString(137142));
                        }
                    }
                }
                else
                {
                    // Every mode not matched above sends the raw position, with no cap and no
                    // 0-to-1 rule, and changes no label, stored width or speech. For example: 5 →
                    // "05", 12 → "12", -3 → "-3", -12 → "-12".
                    if (!isSecondaryMode)
                    {
                        string jc = System.Convert.ToString(bandwidthSlider.Value);
                        // The primary prefix is key 232346 and the secondary prefix key 232353.
                        // Both end with the key 18086 suffix shared by all step-style commands.
                        radioLink.SendCommand(ReadString(232346) + jc.PadLeft(2, '0') + ReadString(18086), true);
                    }
                    else
                    {
                        string jd = System.Convert.ToString(bandwidthSlider.Value);
                        string awk = radioLink.SendCommand(ReadString(232353) + jd.PadLeft(2, '0') + ReadString(18086), true);
                    }
                }
            }
        }
    }
}
