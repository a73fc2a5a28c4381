/*
 * Turns two-character codes read from status strings into the bandwidth slider's range and
 * position, a bandwidth number or its table text, and a status label. ApplyBandwidthCode picks one
 * of three slider layouts. It uses 0..23 when CurrentMode matches a table string, -16..0 (rebuilt
 * as -24..0 in a nested case) when the character at index 3 of modeCheckStrip matches another, and
 * -8..0 otherwise. Inside a layout, a slice of vfoAValue is compared against a chain of strings
 * read from EmbeddedStrings. The first equal entry sets the slider Value, then bandwidthValue or
 * subBandWidth, then statusLabel.Text. Nothing is returned; every result is written into fields
 * and controls the form shares with the rest of its code.
 */
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Requires modeCheckStrip of at least four characters. vfoAValue needs at least six
        /// characters where indexes 4 and 5 are read, and five where indexes 3 and 4 are read.
        /// Shorter strings make Substring throw ArgumentOutOfRangeException, and a null reference
        /// throws NullReferenceException when Substring is called on it. When a chain finds no
        /// equal code, only the range and partitions change; Value, bandwidthValue, subBandWidth
        /// and the label keep what an earlier call left.
        /// </summary>
        private void ApplyBandwidthCode(string vfoAValue, string modeCheckStrip)
        {
            // The mode test comes before the flag test, so a matching CurrentMode always selects
            // the 0..23 layout. The flag then only chooses between decoding vfoAValue and the
            // fixed default in the else branch.
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                // Substring(3, 1) yields a one-character string, so the flag is compared
                // string-to-string with the table entry using the ordinal == operator.
                if (modeCheckStrip.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
                {
                    // The range is set before any Value assignment below, so the positions 1..23
                    // written by the chain fall inside it. No literal in this chain writes 0.
                    this.bandwidthSlider.Maximum = 23;
                    this.bandwidthSlider.Minimum = 0;
                    // This path uses 23 partitions, while the default branch below uses 24 for the
                    // same 0..23 range.
                    this.bandwidthSlider.MouseWheelBarPartitions = 23;

                    // Takes the two characters at indexes 4 and 5; for a value spelled ABCDEFG
                    // this is EF. The -16..0 fallback and the -8..0 layout read indexes 3 and 4
                    // instead, so the offset depends on the branch taken.
                    string temp = vfoAValue.Substring(4, 2);
                    if (temp == EmbeddedStrings.ReadString(53300))
                    {
                        // The leading test gives 13 and 2400, the same outcome as the later branch
                        // keyed by 23488. The chain stops at the first equal entry, so the order
                        // of the tests decides the result whenever two keys return equal text.
                        this.bandwidthSlider.Value = 13;
                        // IsCompact picks exactly one output: the number goes into bandwidthValue,
                        // or the table text goes into subBandWidth. The other field keeps its
                        // previous value, so code reading either one depends on which mode was
                        // active at the last call.
                        if (!IsCompact)
                            bandwidthValue = 2400d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25597);
                        // Status keys in these examples follow the bandwidth rather than the
                        // position: 2400 goes with 69896 and 1500 with 70065 everywhere they
                        // appear in this method.
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69896);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23438))
                    {
                        // The smallest width in this chain is 300 at position 1. Literal positions
                        // then rise by one per branch, for example 400 at 2 and 600 at 3, up to
                        // 23.
                        this.bandwidthSlider.Value = 1;
                        if (!IsCompact)
                            bandwidthValue = 300d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(11177);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70277);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23443))
                    {
                        this.bandwidthSlider.Value = 2;
                        if (!IsCompact)
                            bandwidthValue = 400d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(24775);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70089);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23448))
                    {
                        this.bandwidthSlider.Value = 3;
                        if (!IsCompact)
                            bandwidthValue = 600d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(24845);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70100);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23453))
                    {
                        this.bandwidthSlider.Value = 4;
                        if (!IsCompact)
                            bandwidthValue = 850d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(24645);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70111);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23458))
                    {
                        this.bandwidthSlider.Value = 5;
                        if (!IsCompact)
                            bandwidthValue = 1100d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25030);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70122);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23463))
                    {
                        this.bandwidthSlider.Value = 6;
                        if (!IsCompact)
                            bandwidthValue = 1200d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25075);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70183);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23468))
                    {
                        this.bandwidthSlider.Value = 7;
                        if (!IsCompact)
                            bandwidthValue = 1500d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25210);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70065);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23473))
                    {
                        this.bandwidthSlider.Value = 8;
                        if (!IsCompact)
                            bandwidthValue = 1650d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(26511);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70148);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23478))
                    {
                        this.bandwidthSlider.Value = 9;
                        if (!IsCompact)
                            bandwidthValue = 1800d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(7132);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69909);
                    }
                    else if (temp == EmbeddedStrings.ReadString(17646))
                    {
                        // The position here comes from ScaleFactor instead of a literal, so the
                        // slider lands wherever that member points, while the number is fixed at
                        // 1950.
                        this.bandwidthSlider.Value = ScaleFactor;
                        if (!IsCompact)
                            bandwidthValue = 1950d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(26538);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69922);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23483))
                    {
                        this.bandwidthSlider.Value = 11;
                        if (!IsCompact)
                            bandwidthValue = 2100d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25462);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69935);
                    }
                    else if (temp == EmbeddedStrings.ReadString(17641))
                    {
                        this.bandwidthSlider.Value = 12;
                        if (!IsCompact)
                            bandwidthValue = 2200d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(26565);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70310);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23488))
                    {
                        // This code gives position 13 and 2400 here. The -24..0 layout maps the
                        // same code to -12 and 2300, so a key does not mean the same bandwidth
                        // across layouts.
                        this.bandwidthSlider.Value = 13;
                        if (!IsCompact)
                            bandwidthValue = 2400d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25597);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69896);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23493))
                    {
                        // 2450 appears only in this layout; the -24..0 and -16..0 chains turn this
                        // same code into 2400.
                        this.bandwidthSlider.Value = 14;
                        if (!IsCompact)
                            bandwidthValue = 2450d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(26583);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70323);
                    }
                    else if (temp == EmbeddedStrings.ReadString(17636))
                    {
                        this.bandwidthSlider.Value = 15;
                        if (!IsCompact)
                            bandwidthValue = 2500d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25642);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69974);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23498))
                    {
                        this.bandwidthSlider.Value = 16;
                        if (!IsCompact)
                            bandwidthValue = 2600d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25687);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69987);
                    }
                    else if (temp == EmbeddedStrings.ReadString(17631))
                    {
                        this.bandwidthSlider.Value = 17;
                        if (!IsCompact)
                            bandwidthValue = 2700d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25732);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70000);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23508))
                    {
                        this.bandwidthSlider.Value = 18;
                        if (!IsCompact)
                            bandwidthValue = 2800d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25777);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70013);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23503))
                    {
                        this.bandwidthSlider.Value = 19;
                        if (!IsCompact)
                            bandwidthValue = 2900d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(26628);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70026);
                    }
                    else if (temp == EmbeddedStrings.ReadString(17626))
                    {
                        // 3000 sits at 20, and the following branches step to 3200, 3400 and 4000.
                        // Slider steps stay one apart while the width steps grow.
                        this.bandwidthSlider.Value = 20;
                        if (!IsCompact)
                            bandwidthValue = 3000d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25822);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70039);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23825))
                    {
                        this.bandwidthSlider.Value = 21;
                        if (!IsCompact)
                            bandwidthValue = 3200d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25912);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70052);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23830))
                    {
                        this.bandwidthSlider.Value = 22;
                        if (!IsCompact)
                            bandwidthValue = 3400d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(7195);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70336);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23835))
                    {
                        // The last entry reaches the top of the range, 23 with 4000. A code that
                        // equals none of the entries leaves Value, the bandwidth fields and the
                        // label unassigned.
                        this.bandwidthSlider.Value = 23;
                        if (!IsCompact)
                            bandwidthValue = 4000d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(7204);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70349);
                    }
                }
                else
                {
                    // When the flag does not match under this mode, the code is not decoded and a
                    // fixed default is applied.
                    this.bandwidthSlider.Maximum = 23;
                    this.bandwidthSlider.Minimum = 0;
                    // This path uses 24 partitions over the same 0..23 range for which the decoded
                    // path above uses 23.
                    this.bandwidthSlider.MouseWheelBarPartitions = 24;
                    // Position 18 is a literal, and vfoAValue is never read on this path, so a
                    // short vfoAValue raises no error here. The coded chain above places the same
                    // 1500 at position 7.
                    this.bandwidthSlider.Value = 18;
                    if (!IsCompact)
                        bandwidthValue = 1500d;
                    else
                        subBandWidth = EmbeddedStrings.ReadString(25210);
                    this.statusLabel.Text = EmbeddedStrings.ReadString(70065);
                }
            }
            else if (modeCheckStrip.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
            {
                // Minimum is written before Maximum here, the opposite order from the 0..23
                // branches. The range must be in place before the negative positions below are
                // assigned.
                this.bandwidthSlider.Minimum = -16;
                this.bandwidthSlider.Maximum = 0;
                this.bandwidthSlider.MouseWheelBarPartitions = 16;

                // Reads CurrentMode again; on a match it replaces the -16..0 range just set with
                // -24..0 and 24 partitions before decoding.
                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    this.bandwidthSlider.Minimum = -24;
                    this.bandwidthSlider.Maximum = 0;
                    this.bandwidthSlider.MouseWheelBarPartitions = 24;

                    // Uses the same slice as the 0..23 layout, indexes 4 and 5, whereas the
                    // sibling fallback below reads indexes 3 and 4.
                    string temp = vfoAValue.Substring(4, 2);
                    if (temp == EmbeddedStrings.ReadString(53300))
                    {
                        // The leading test gives -11 with 2400, the same as the branch for 23493
                        // further down, not -12 where this chain puts 2300.
                        this.bandwidthSlider.Value = -11;
                        if (!IsCompact)
                            bandwidthValue = 2400d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25597);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69896);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23438))
                    {
                        // At the bottom of the range, the code that yields 300 sits at -24 here
                        // versus 1 in the 0..23 layout. Through 2200, each literal position is the
                        // 0..23 one minus 25; 1500, for example, is at 7 there and -18 here.
                        this.bandwidthSlider.Value = -24;
                        if (!IsCompact)
                            bandwidthValue = 300d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(11177);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70277);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23443))
                    {
                        this.bandwidthSlider.Value = -23;
                        if (!IsCompact)
                            bandwidthValue = 400d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(24775);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70089);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23448))
                    {
                        this.bandwidthSlider.Value = -22;
                        if (!IsCompact)
                            bandwidthValue = 600d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(24845);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70100);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23453))
                    {
                        this.bandwidthSlider.Value = -21;
                        if (!IsCompact)
                            bandwidthValue = 850d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(24645);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70111);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23458))
                    {
                        this.bandwidthSlider.Value = -20;
                        if (!IsCompact)
                            bandwidthValue = 1100d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25030);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70122);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23463))
                    {
                        this.bandwidthSlider.Value = -19;
                        if (!IsCompact)
                            bandwidthValue = 1200d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25075);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70183);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23468))
                    {
                        this.bandwidthSlider.Value = -18;
                        if (!IsCompact)
                            bandwidthValue = 1500d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25210);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70065);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23473))
                    {
                        this.bandwidthSlider.Value = -17;
                        if (!IsCompact)
                            bandwidthValue = 1650d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(26511);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70148);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23478))
                    {
                        this.bandwidthSlider.Value = -16;
                        if (!IsCompact)
                            bandwidthValue = 1800d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(7132);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69909);
                    }
                    else if (temp == EmbeddedStrings.ReadString(17646))
                    {
                        this.bandwidthSlider.Value = -15;
                        if (!IsCompact)
                            bandwidthValue = 1950d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(26538);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69922);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23483))
                    {
                        this.bandwidthSlider.Value = -14;
                        if (!IsCompact)
                            bandwidthValue = 2100d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25462);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69935);
                    }
                    else if (temp == EmbeddedStrings.ReadString(17641))
                    {
                        // From 2200 on, the text keys can differ from the 0..23 chain for the same
                        // number. 2200 here uses 25507 and 69948, while the 0..23 chain uses 26565
                        // and 70310.
                        this.bandwidthSlider.Value = -13;
                        if (!IsCompact)
                            bandwidthValue = 2200d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25507);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69948);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23488))
                    {
                        // Here the code yields -12 with 2300, a width for which the 0..23 chain
                        // has no entry.
                        this.bandwidthSlider.Value = -12;
                        if (!IsCompact)
                            bandwidthValue = 2300d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25552);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69961);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23493))
                    {
                        this.bandwidthSlider.Value = -11;
                        if (!IsCompact)
                            bandwidthValue = 2400d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25597);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69896);
                    }
                    else if (temp == EmbeddedStrings.ReadString(17636))
                    {
                        this.bandwidthSlider.Value = -10;
                        if (!IsCompact)
                            bandwidthValue = 2500d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25642);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69974);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23498))
                    {
                        this.bandwidthSlider.Value = -9;
                        if (!IsCompact)
                            bandwidthValue = 2600d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25687);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69987);
                    }
                    else if (temp == EmbeddedStrings.ReadString(17631))
                    {
                        this.bandwidthSlider.Value = -8;
                        if (!IsCompact)
                            bandwidthValue = 2700d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25732);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70000);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23508))
                    {
                        this.bandwidthSlider.Value = -7;
                        if (!IsCompact)
                            bandwidthValue = 2800d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25777);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70013);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23503))
                    {
                        this.bandwidthSlider.Value = -6;
                        if (!IsCompact)
                            bandwidthValue = 2900d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(26628);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70026);
                    }
                    else if (temp == EmbeddedStrings.ReadString(17626))
                    {
                        this.bandwidthSlider.Value = -5;
                        if (!IsCompact)
                            bandwidthValue = 3000d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25822);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70039);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23825))
                    {
                        this.bandwidthSlider.Value = -4;
                        if (!IsCompact)
                            bandwidthValue = 3200d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25912);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70052);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23830))
                    {
                        this.bandwidthSlider.Value = -3;
                        if (!IsCompact)
                            bandwidthValue = 3400d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(7195);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70336);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23835))
                    {
                        this.bandwidthSlider.Value = -1;
                        if (!IsCompact)
                            bandwidthValue = 4000d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(7204);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70349);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23840))
                    {
                        this.bandwidthSlider.Value = -1;
                        if (!IsCompact)
                            bandwidthValue = 3800d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(26155);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70458);
                    }
                    else if (temp == EmbeddedStrings.ReadString(23845))
                    {
                        // The top of the range, 0, gives 4000 with the same text keys, 7204 and
                        // 70349, that go with 4000 elsewhere in the method.
                        this.bandwidthSlider.Value = 0;
                        if (!IsCompact)
                            bandwidthValue = 4000d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(7204);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70349);
                    }
                }
                else
                {
                    // Reads indexes 3 and 4 and keeps the -16..0 range set above. This chain has
                    // no entry below 1800, so codes that gave 300..1650 in the other layouts match
                    // nothing and leave Value and the fields unassigned.
                    string vfoaSub = vfoAValue.Substring(3, 2);
                    // The leading test gives -11 and 2400, the same result as the later branch for
                    // 23493.
                    if (vfoaSub == EmbeddedStrings.ReadString(53300))
                    {
                        this.bandwidthSlider.Value = -11;
                        if (!IsCompact)
                            bandwidthValue = 2400d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25597);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69896);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(23478))
                    {
                        // The lowest position of this range, -16, gives 1800, exactly the Minimum
                        // set at the top of this branch.
                        this.bandwidthSlider.Value = -16;
                        if (!IsCompact)
                            bandwidthValue = 1800d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(7132);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69909);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(17646))
                    {
                        // Positions then rise by one per branch: 1950 at -15, 2100 at -14, 2200 at
                        // -13, and so on up to 4000 at 0. Every position from -16 to 0 has at
                        // least one code.
                        this.bandwidthSlider.Value = -15;
                        if (!IsCompact)
                            bandwidthValue = 1950d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(26538);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69922);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(23483))
                    {
                        this.bandwidthSlider.Value = -14;
                        if (!IsCompact)
                            bandwidthValue = 2100d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25462);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69935);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(17641))
                    {
                        this.bandwidthSlider.Value = -13;
                        if (!IsCompact)
                            bandwidthValue = 2200d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25507);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69948);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(23488))
                    {
                        this.bandwidthSlider.Value = -12;
                        if (!IsCompact)
                            bandwidthValue = 2300d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25552);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69961);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(23493))
                    {
                        this.bandwidthSlider.Value = -11;
                        if (!IsCompact)
                            bandwidthValue = 2400d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25597);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69896);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(17636))
                    {
                        this.bandwidthSlider.Value = -10;
                        if (!IsCompact)
                            bandwidthValue = 2500d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25642);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69974);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(23498))
                    {
                        this.bandwidthSlider.Value = -9;
                        if (!IsCompact)
                            bandwidthValue = 2600d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25687);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(69987);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(17631))
                    {
                        this.bandwidthSlider.Value = -8;
                        if (!IsCompact)
                            bandwidthValue = 2700d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25732);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70000);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(23508))
                    {
                        this.bandwidthSlider.Value = -7;
                        if (!IsCompact)
                            bandwidthValue = 2800d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25777);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70013);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(23503))
                    {
                        this.bandwidthSlider.Value = -6;
                        if (!IsCompact)
                            bandwidthValue = 2900d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(26628);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70026);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(17626))
                    {
                        this.bandwidthSlider.Value = -5;
                        if (!IsCompact)
                            bandwidthValue = 3000d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25822);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70039);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(23825))
                    {
                        this.bandwidthSlider.Value = -4;
                        if (!IsCompact)
                            bandwidthValue = 3200d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(25912);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70052);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(23830))
                    {
                        // 3400 here takes keys 26002 and 70432, not the 7195 and 70336 used for
                        // 3400 in the -24..0 chain.
                        this.bandwidthSlider.Value = -3;
                        if (!IsCompact)
                            bandwidthValue = 3400d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(26002);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70432);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(23835))
                    {
                        // The pair -2 and 3600 exists only in this chain; the -24..0 chain turns
                        // the same code into 4000 at position -1.
                        this.bandwidthSlider.Value = -2;
                        if (!IsCompact)
                            bandwidthValue = 3600d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(7240);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70445);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(23840))
                    {
                        this.bandwidthSlider.Value = -1;
                        if (!IsCompact)
                            bandwidthValue = 3800d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(26155);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70458);
                    }
                    else if (vfoaSub == EmbeddedStrings.ReadString(23845))
                    {
                        // The top position, 0, gives 4000, matching the Maximum of this range.
                        this.bandwidthSlider.Value = 0;
                        if (!IsCompact)
                            bandwidthValue = 4000d;
                        else
                            subBandWidth = EmbeddedStrings.ReadString(7204);
                        this.statusLabel.Text = EmbeddedStrings.ReadString(70349);
                    }
                }
            }
            else
            {
                // This layout applies when neither the mode nor the flag matched. It has nine
                // positions from -8 to 0 with 8 partitions, covering widths 200 to 1800.
                this.bandwidthSlider.Minimum = -8;
                this.bandwidthSlider.Maximum = 0;
                this.bandwidthSlider.MouseWheelBarPartitions = 8;

                // Reads indexes 3 and 4 of vfoAValue, as the -16..0 fallback does.
                string vfoaSub = vfoAValue.Substring(3, 2);
                // These branches write bandwidthValue without consulting IsCompact and never
                // assign subBandWidth, so in compact mode subBandWidth keeps its earlier text
                // while the number changes. The leading test here gives -2 and 1500 rather than
                // 2400.
                if (vfoaSub == EmbeddedStrings.ReadString(53300))
                {
                    this.bandwidthSlider.Value = -2;
                    bandwidthValue = 1500d;
                    this.statusLabel.Text = EmbeddedStrings.ReadString(70065);
                }
                else if (vfoaSub == EmbeddedStrings.ReadString(23438))
                {
                    // The width 200, with status key 70078, appears only in this layout; the same
                    // code yields 300 in the 0..23 and -24..0 chains.
                    this.bandwidthSlider.Value = -8;
                    bandwidthValue = 200d;
                    this.statusLabel.Text = EmbeddedStrings.ReadString(70078);
                }
                else if (vfoaSub == EmbeddedStrings.ReadString(23443))
                {
                    // Positions rise by one per branch from -8 (200) to 0 (1800). For example, 400
                    // is at -7, 600 at -6 and 850 at -5.
                    this.bandwidthSlider.Value = -7;
                    bandwidthValue = 400d;
                    this.statusLabel.Text = EmbeddedStrings.ReadString(70089);
                }
                else if (vfoaSub == EmbeddedStrings.ReadString(23448))
                {
                    this.bandwidthSlider.Value = -6;
                    bandwidthValue = 600d;
                    this.statusLabel.Text = EmbeddedStrings.ReadString(70100);
                }
                else if (vfoaSub == EmbeddedStrings.ReadString(23453))
                {
                    this.bandwidthSlider.Value = -5;
                    bandwidthValue = 850d;
                    this.statusLabel.Text = EmbeddedStrings.ReadString(70111);
                }
                else if (vfoaSub == EmbeddedStrings.ReadString(23458))
                {
                    this.bandwidthSlider.Value = -4;
                    bandwidthValue = 1100d;
                    this.statusLabel.Text = EmbeddedStrings.ReadString(70122);
                }
                else if (vfoaSub == EmbeddedStrings.ReadString(23463))
                {
                    this.bandwidthSlider.Value = -3;
                    // 1350, with key 70135, is unique to this layout; the same code gives 1200 in
                    // the 0..23 and -24..0 chains.
                    bandwidthValue = 1350d;
                    this.statusLabel.Text = EmbeddedStrings.ReadString(70135);
                }
                else if (vfoaSub == EmbeddedStrings.ReadString(23468))
                {
                    this.bandwidthSlider.Value = -2;
                    bandwidthValue = 1500d;
                    this.statusLabel.Text = EmbeddedStrings.ReadString(70065);
                }
                else if (vfoaSub == EmbeddedStrings.ReadString(23473))
                {
                    this.bandwidthSlider.Value = -1;
                    bandwidthValue = 1650d;
                    this.statusLabel.Text = EmbeddedStrings.ReadString(70148);
                }
                else if (vfoaSub == EmbeddedStrings.ReadString(23478))
                {
                    // The top of the range, 0, holds 1800. The same code sits at 9 in the 0..23
                    // layout and at -16 in both negative layouts.
                    this.bandwidthSlider.Value = 0;
                    bandwidthValue = 1800d;
                    this.statusLabel.Text = EmbeddedStrings.ReadString(69909);
                }
            }
        }
    }
}
