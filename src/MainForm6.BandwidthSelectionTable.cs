/*
 * Shows a bandwidth setting taken from two strings on the bandwidth slider, the label next to it,
 * and one of two stored width fields. One method does all the work. A character in the second
 * string chooses one of two tables, and that choice sets the slider's range and wheel steps. A
 * two-letter code in the first string then picks the slider position, the label text, and either a
 * width in hertz or a sub-band text. The UseSubBandWidth flag, the bandwidthValue and subBandWidth
 * fields and the controls are all shared with the rest of the form class.
 */
using ColorSlider;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Both strings are read at fixed positions. m2 needs at least four characters and m1 at
        /// least five, or Substring throws ArgumentOutOfRangeException. Neither is checked for
        /// null. Nothing is returned: the result is the changed controls and fields.
        /// </summary>
        private void ApplyBandwidthSelection(string m1, string m2)
        {
            // Only the character at index 3 of m2 is compared. Exactly "8" selects the 19-position
            // table; any other character selects the 9-position table below.
            if (m2.Substring(3, 1) == "8")
            {
                // The range is set before the switch so the Value chosen below lies inside it.
                // Eighteen wheel partitions over -18..0 give one partition per slider step.
                bandwidthSlider.Minimum = -18;
                bandwidthSlider.Maximum = 0;
                bandwidthSlider.MouseWheelBarPartitions = 18;

                // Indices 3 and 4 of m1 form the code. A code with no matching case still gets the
                // new range, but the slider value, label and stored widths keep their earlier
                // contents.
                switch (m1.Substring(3, 2))
                {
                    case "JC":
                        bandwidthSlider.Value = -12;
                        // When UseSubBandWidth is set, bandwidthValue is left untouched and the
                        // text goes into subBandWidth instead. The label below is written in both
                        // modes.
                        if (!UseSubBandWidth) { bandwidthValue = 2400.0; } else { subBandWidth = "LCUT 36"; }
                        // Each label is a fixed string, not formatted from bandwidthValue, so
                        // changing one value means changing the matching label by hand.
                        bandwidthLabel.Text = "2.4kHz";
                        break;
                    case "JD":
                        // From JD onward the codes run in letter order, one slider step each. For
                        // example, JN is ten letters after JD, so it lands on -18 + 10 = -8,
                        // stores 2700 Hz and shows 2.7kHz.
                        bandwidthSlider.Value = -18;
                        if (!UseSubBandWidth) { bandwidthValue = 1500.0; } else { subBandWidth = "LCUT 24"; }
                        bandwidthLabel.Text = "1.5kHz";
                        break;
                    case "JE":
                        bandwidthSlider.Value = -17;
                        if (!UseSubBandWidth) { bandwidthValue = 1650.0; } else { subBandWidth = "LCUT 28"; }
                        bandwidthLabel.Text = "1.65kHz";
                        break;
                    case "JF":
                        bandwidthSlider.Value = -16;
                        if (!UseSubBandWidth) { bandwidthValue = 1800.0; } else { subBandWidth = "LCUT 32"; }
                        bandwidthLabel.Text = "1.8kHz";
                        break;
                    case "JG":
                        bandwidthSlider.Value = -15;
                        if (!UseSubBandWidth) { bandwidthValue = 1950.0; } else { subBandWidth = "LCUT 72"; }
                        bandwidthLabel.Text = "1.95kHz";
                        break;
                    case "JH":
                        bandwidthSlider.Value = -14;
                        if (!UseSubBandWidth) { bandwidthValue = 2100.0; } else { subBandWidth = "LCUT 40"; }
                        bandwidthLabel.Text = "2.1kHz";
                        break;
                    case "JI":
                        bandwidthSlider.Value = -13;
                        if (!UseSubBandWidth) { bandwidthValue = 2250.0; } else { subBandWidth = "LCUT 84"; }
                        bandwidthLabel.Text = "2.25kHz";
                        break;
                    case "JJ":
                        bandwidthSlider.Value = -12;
                        if (!UseSubBandWidth) { bandwidthValue = 2400.0; } else { subBandWidth = "LCUT 36"; }
                        bandwidthLabel.Text = "2.4kHz";
                        break;
                    case "JK":
                        bandwidthSlider.Value = -11;
                        if (!UseSubBandWidth) { bandwidthValue = 2400.0; } else { subBandWidth = "LCUT 36"; }
                        bandwidthLabel.Text = "2.4kHz";
                        break;
                    case "JL":
                        bandwidthSlider.Value = -10;
                        if (!UseSubBandWidth) { bandwidthValue = 2500.0; } else { subBandWidth = "LCUT 44"; }
                        bandwidthLabel.Text = "2.5kHz";
                        break;
                    case "JM":
                        bandwidthSlider.Value = -9;
                        if (!UseSubBandWidth) { bandwidthValue = 2600.0; } else { subBandWidth = "LCUT 52"; }
                        bandwidthLabel.Text = "2.6kHz";
                        break;
                    case "JN":
                        bandwidthSlider.Value = -8;
                        if (!UseSubBandWidth) { bandwidthValue = 2700.0; } else { subBandWidth = "LCUT 56"; }
                        bandwidthLabel.Text = "2.7kHz";
                        break;
                    case "JO":
                        bandwidthSlider.Value = -7;
                        if (!UseSubBandWidth) { bandwidthValue = 2800.0; } else { subBandWidth = "LCUT 60"; }
                        bandwidthLabel.Text = "2.8kHz";
                        break;
                    case "JP":
                        bandwidthSlider.Value = -6;
                        if (!UseSubBandWidth) { bandwidthValue = 2900.0; } else { subBandWidth = "LCUT 68"; }
                        bandwidthLabel.Text = "2.9kHz";
                        break;
                    case "JQ":
                        bandwidthSlider.Value = -5;
                        if (!UseSubBandWidth) { bandwidthValue = 3000.0; } else { subBandWidth = "LCUT 76"; }
                        bandwidthLabel.Text = "3.0kHz";
                        break;
                    case "JR":
                        bandwidthSlider.Value = -4;
                        if (!UseSubBandWidth) { bandwidthValue = 3200.0; } else { subBandWidth = "LCUT 80"; }
                        bandwidthLabel.Text = "3.2kHz";
                        break;
                    case "JS":
                        bandwidthSlider.Value = -3;
                        if (!UseSubBandWidth) { bandwidthValue = 3400.0; } else { subBandWidth = "LCUT 108"; }
                        bandwidthLabel.Text = "3.4kHz";
                        break;
                    case "JT":
                        bandwidthSlider.Value = -2;
                        if (!UseSubBandWidth) { bandwidthValue = 3600.0; } else { subBandWidth = "LCUT 88"; }
                        bandwidthLabel.Text = "3.6kHz";
                        break;
                    case "JU":
                        bandwidthSlider.Value = -1;
                        if (!UseSubBandWidth) { bandwidthValue = 3800.0; } else { subBandWidth = "LCUT 104"; }
                        bandwidthLabel.Text = "3.8kHz";
                        break;
                    case "JV":
                        // JV is the top of this table: a value of 0 equals Maximum and gives the
                        // widest setting, 4000 Hz.
                        bandwidthSlider.Value = 0;
                        if (!UseSubBandWidth) { bandwidthValue = 4000.0; } else { subBandWidth = "LCUT 96"; }
                        bandwidthLabel.Text = "4.0kHz";                      
                        break;

                }
            }
            else
            {               
                // This table has nine positions, -8..0, again with one wheel partition per step.
                bandwidthSlider.Minimum = -8;
                bandwidthSlider.Maximum = 0;
                bandwidthSlider.MouseWheelBarPartitions = 8;
                // The code is read from the same place in m1 as in the first table. Here
                // bandwidthValue is always written and UseSubBandWidth is not checked, so
                // subBandWidth keeps whatever it held before.
                switch (m1.Substring(3, 2))
                {
                    case "JC":
                        bandwidthSlider.Value = 0;
                        bandwidthValue = 1500.0;
                        bandwidthLabel.Text = "1.5kHz";
                        break;
                    case "JE":
                        // JE to JM run in letter order from -8 to 0. For example, JH is three
                        // letters after JE, so it sits at -8 + 3 = -5 with 850 Hz.
                        bandwidthSlider.Value = -8;
                        bandwidthValue = 200.0;
                        bandwidthLabel.Text = "0.2kHz";
                        break;
                    case "JF":
                        bandwidthSlider.Value = -7;
                        bandwidthValue = 400.0;
                        bandwidthLabel.Text = "0.4kHz";
                        break;
                    case "JG":
                        bandwidthSlider.Value = -6;
                        bandwidthValue = 600.0;
                        bandwidthLabel.Text = "0.6kHz";
                        break;
                    case "JH":
                        bandwidthSlider.Value = -5;
                        bandwidthValue = 850.0;
                        bandwidthLabel.Text = "0.85kHz";
                        break;
                    case "JI":
                        bandwidthSlider.Value = -4;
                        bandwidthValue = 1100.0;
                        bandwidthLabel.Text = "1.1kHz";
                        break;
                    case "JJ":
                        bandwidthSlider.Value = -3;
                        bandwidthValue = 1350.0;
                        bandwidthLabel.Text = "1.35kHz";
                        break;
                    case "JK":
                        bandwidthSlider.Value = -2;
                        bandwidthValue = 1500.0;
                        bandwidthLabel.Text = "1.5kHz";
                        break;
                    case "JL":
                        bandwidthSlider.Value = -1;
                        bandwidthValue = 1650.0;
                        bandwidthLabel.Text = "1.65kHz";
                        break;
                    case "JM":
                        // JM reaches Maximum, the widest setting of this table at 1800 Hz.
                        bandwidthSlider.Value = 0;
                        bandwidthValue = 1800.0;
                        bandwidthLabel.Text = "1.8kHz";
                        break;
                }
            }
        }
    }
}
