/*
 * Turns radio reply strings into on-screen meter readings and keeps related labels and antenna
 * buttons in step with the current mode. Each public entry point is called with a reply string or
 * value. When called off the UI thread, it re-enters itself there through Invoke with the same
 * argument. Every method except SetValueDisplay does nothing unless IsActive is true. UpdateGauges
 * parses a three-digit number at a fixed position in the reply and picks a target gauge from
 * CurrentMode, the third character of txSet or of the reply, and meterType. Most branches scale
 * the number to roughly 0 to 24 before writing it, and SignalLevel is updated when some branches
 * write the main gauge. HighlightModeButton reads a two-digit index from the reply and marks one
 * antenna button with activeColor.
 */
using System;
using System.Windows.Forms;
namespace RadioControl
{

    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Sets the text and the absolute Left position of four labels as pairs, so each text lands
        /// at its own fixed pixel offset. The CurrentMode test only changes the title text and Left
        /// when compSet is true (key 227629 at 142 versus key 227551 at 162). The other three
        /// labels, and the whole layout when compSet is false, are identical in both branches.
        /// </summary>
        private void UpdateStatusLabels(bool compSet)
        {
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    // Invoke blocks until the UI thread has run this same method with compSet, so
                    // a worker-thread caller returns only after the labels have changed.
                    Invoke(new Action<bool>(UpdateStatusLabels), new object[] { compSet });
                }
                else
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(148357))
                    {
                        if (compSet)
                        {
                            this.titleLabel.Text = EmbeddedStrings.ReadString(227551);
                            this.titleLabel.Left = 162;
                            this.unitLabel.Text = EmbeddedStrings.ReadString(227564);
                            this.unitLabel.Left = 57;
                            this.rangeLabel.Text = EmbeddedStrings.ReadString(227581);
                            this.rangeLabel.Left = 141;
                            this.statusLabel4.Text = EmbeddedStrings.ReadString(227602);
                            this.statusLabel4.Left = 352;
                        }
                        else
                        {
                            this.titleLabel.Text = EmbeddedStrings.ReadString(17520);
                            this.titleLabel.Left = 166;
                            this.unitLabel.Text = EmbeddedStrings.ReadString(79015);
                            this.unitLabel.Left = 74;
                            this.rangeLabel.Text = EmbeddedStrings.ReadString(7116);
                            this.rangeLabel.Left = 168;
                            this.statusLabel4.Text = EmbeddedStrings.ReadString(80145);
                            this.statusLabel4.Left = 371;
                        }
                    }
                    else
                    {
                        if (compSet)
                        {
                            this.titleLabel.Text = EmbeddedStrings.ReadString(227629);
                            this.titleLabel.Left = 142;
                            this.unitLabel.Text = EmbeddedStrings.ReadString(227564);
                            this.unitLabel.Left = 57;
                            this.rangeLabel.Text = EmbeddedStrings.ReadString(227581);
                            this.rangeLabel.Left = 141;
                            this.statusLabel4.Text = EmbeddedStrings.ReadString(227602);
                            this.statusLabel4.Left = 352;
                        }
                        else
                        {
                            this.titleLabel.Text = EmbeddedStrings.ReadString(17520);
                            this.titleLabel.Left = 166;
                            this.unitLabel.Text = EmbeddedStrings.ReadString(79015);
                            this.unitLabel.Left = 74;
                            this.rangeLabel.Text = EmbeddedStrings.ReadString(7116);
                            this.rangeLabel.Left = 168;
                            this.statusLabel4.Text = EmbeddedStrings.ReadString(80145);
                            this.statusLabel4.Left = 371;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows one value in two controls. The text box gets Convert.ToString, which formats with
        /// the current culture. The slider gets Convert.ToInt32, which rounds to nearest with ties
        /// to even, so 2.5 sets 2 and 3.5 sets 4. Unlike the other methods here, it has no IsActive
        /// gate.
        /// </summary>
        public void SetValueDisplay(double e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<double>(SetValueDisplay), new object[] { e });
            }
            else
            {
                offsetTextBox.Text = Convert.ToString(e);
                clarifierSlider.Value = Convert.ToInt32(e);
            }
        }

        /// <summary>
        /// Most branches read the raw level from the three characters at index 3 of ret, so a reply
        /// with 128 there yields 128.0. A reply too short for a Substring throws
        /// ArgumentOutOfRangeException, and non-numeric digits throw FormatException. Only the
        /// branch for the mode at key 42112 catches these; the others let them reach the caller.
        /// </summary>
        public void UpdateGauges(string ret)
        {
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    // Re-entry on the UI thread repeats the IsActive check before any gauge is
                    // touched.
                    Invoke(new Action<string>(UpdateGauges), new object[] { ret });
                }
                else
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(42041))
                    {
                        double val = Convert.ToDouble(ret.Substring(3, 3));
                        // When the third character of txSet differs from the key 23807 string, the
                        // reading goes to a channel bar chosen by meterType. When it matches, the
                        // reading goes to mainGauge and SignalLevel instead.
                        if (txSet.Substring(2, 1) != EmbeddedStrings.ReadString(23807))
                        {
                            string type = meterType;
                            if (type == EmbeddedStrings.ReadString(69440))
                            {
                                // Standard scaling is raw*24/255*0.95, so 255 gives 22.8 and 128
                                // gives about 11.44.
                                val = (val * 24 / 255) * 0.95;
                                channel6Bar.Value = val;
                            }
                            else if (type == EmbeddedStrings.ReadString(69447))
                            {
                                // This bar receives the raw reading with no scaling, so its range
                                // is whatever the three digits hold.
                                channel1Bar.Value = val;
                            }
                            else if (type == EmbeddedStrings.ReadString(69454))
                            {
                                // Banded scaling on a 224 base. The factor is 0.7 below 69, 0.75
                                // for 69 to 111, 0.7 for 112 to 159, and 0.75 from 160 up. For
                                // example, 50 gives 50*24/224*0.7 ≈ 3.75, 100 gives ≈ 8.04 and 224
                                // gives 18.
                                if (val < 69)
                                {
                                    val = (val * 24 / 224) * 0.7;
                                    channel2Bar.Value = val;
                                }
                                else if (val >= 69 && val < 112)
                                {

                                    val = (val * 24 / 224) * 0.75;
                                    channel2Bar.Value = val;
                                }
                                else if (val >= 112 && val < 160)
                                {
                                    val = (val * 24 / 224) * 0.7;
                                    channel2Bar.Value = val;
                                }
                                else
                                {
                                    val = (val * 24 / 224) * 0.75;
                                    channel2Bar.Value = val;
                                }
                            }
                            else if (type == EmbeddedStrings.ReadString(69461))
                            {
                                val = (val * 24 / 255) * 0.95;
                                channel3Bar.Value = val;
                            }
                            else if (type == EmbeddedStrings.ReadString(69468))
                            {
                                val = (val * 24 / 255) * 0.95;
                                channel4Bar.Value = val;
                            }
                            else if (type == EmbeddedStrings.ReadString(69475))
                            {
                                val = (val * 24 / 255) * 0.95;
                                alternateBar.Value = val;
                            }
                        }
                        else
                        {
                            val = (val * 24 / 255) * 0.95;
                            mainGauge.Value = val;
                            // SignalLevel is kept equal to the scaled value just written to
                            // mainGauge.
                            SignalLevel = val;
                        }
                    }
                    else if (CurrentMode == EmbeddedStrings.ReadString(42112))
                    {
                        // The whole branch sits in a catch-all, so a short or non-numeric reply in
                        // this mode is ignored silently and the gauges keep their earlier values.
                        try
                        {
                            // In this mode the reading starts one character later, at index 4,
                            // because character 3 carries a selector tested below.
                            double val = Convert.ToDouble(ret.Substring(4, 3));
                            if (txSet.Substring(2, 1) != EmbeddedStrings.ReadString(23807))
                            {
                                // Character 3 of the reply chooses between the meterType-driven
                                // bars and channel1Bar.
                                if (ret.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    string type = meterType;
                                    // The meterType keys map to different bars here than in the
                                    // first mode. Key 69440 drives channel2Bar with banded
                                    // scaling, key 69454 drives channel4Bar and key 69468 drives
                                    // channel6Bar.
                                    if (type == EmbeddedStrings.ReadString(69440))
                                    {
                                        if (val < 69)
                                        {
                                            val = (val * 24 / 224) * 0.7;
                                            channel2Bar.Value = val;
                                        }
                                        else if (val >= 69 && val < 112)
                                        {

                                            val = (val * 24 / 224) * 0.75;
                                            channel2Bar.Value = val;
                                        }
                                        else if (val >= 112 && val < 160)
                                        {
                                            val = (val * 24 / 224) * 0.7;
                                            channel2Bar.Value = val;
                                        }
                                        else
                                        {
                                            val = (val * 24 / 224) * 0.75;
                                            channel2Bar.Value = val;
                                        }
                                    }
                                    else if (type == EmbeddedStrings.ReadString(69454))
                                    {
                                        val = (val * 24 / 255) * 0.95;
                                        channel4Bar.Value = val;
                                    }
                                    else if (type == EmbeddedStrings.ReadString(69461))
                                    {
                                        val = (val * 24 / 255) * 0.95;
                                        channel3Bar.Value = val;
                                    }
                                    else if (type == EmbeddedStrings.ReadString(69468))
                                    {
                                        val = (val * 24 / 255) * 0.95;
                                        channel6Bar.Value = val;
                                    }
                                }
                                else
                                {
                                    // This path has no 0.95 factor, so a raw 255 maps to exactly
                                    // 24.
                                    val = (val * 24 / 255);
                                    channel1Bar.Value = val;
                                }
                            }
                            else
                            {
                                // mainGauge moves only when characters 2 and 3 of the reply equal
                                // the key 53300 string. The six channel bars are zeroed on this
                                // path either way.
                                if (ret.Substring(2, 2) == EmbeddedStrings.ReadString(53300))
                                {
                                    val = (val * 24 / 255) * 0.95;
                                    mainGauge.Value = val;
                                }
                                channel6Bar.Value = 0;
                                channel1Bar.Value = 0;
                                channel2Bar.Value = 0;
                                channel3Bar.Value = 0;
                                channel4Bar.Value = 0;
                                alternateBar.Value = 0;
                            }
                        }
                        catch (Exception) { }
                    }
                    else if (CurrentMode == EmbeddedStrings.ReadString(148357))
                    {
                        // Two-factor scaling: readings above 120 are multiplied by 0.95 and the
                        // rest by 1.05. For example, 100 gives 100*24/255*1.05 ≈ 9.88, while 200
                        // gives ≈ 17.88.
                        double val = Convert.ToDouble(ret.Substring(3, 3));

                        if (val > 120)
                            val = (val * 24 / 255) * 0.95;
                        else
                            val = (val * 24 / 255) * 1.05;

                        mainGauge.Value = val;
                        SignalLevel = val;
                    }
                    else
                    {
                        // In the fallback for all remaining modes, character 2 of the reply, not
                        // txSet, decides between the main gauge and the channel bars.
                        string res = ret.Substring(2, 1);
                        double val = Convert.ToDouble(ret.Substring(3, 3));
                        if (res == EmbeddedStrings.ReadString(23807))
                        {
                            // Mode key 54332 uses the same split at 120 as the branch above; any
                            // other mode here uses the flat 0.95 factor.
                            if (CurrentMode == EmbeddedStrings.ReadString(54332))
                            {
                                if (val > 120)
                                    val = (val * 24 / 255) * 0.95;
                                else
                                    val = (val * 24 / 255) * 1.05;

                                mainGauge.Value = val;
                                SignalLevel = val;
                            }
                            else
                            {
                                val = (val * 24 / 255) * 0.95;
                                mainGauge.Value = val;
                                SignalLevel = val;
                            }
                        }
                        else
                        {
                            // Here channel2Bar, channel3Bar and channel4Bar get plain raw*24/255
                            // with no extra factor. channel6Bar and alternateBar keep the 0.95
                            // factor, and channel1Bar gets the unscaled reading.
                            string type = meterType;
                            if (type == EmbeddedStrings.ReadString(69440))
                            {
                                val = (val * 24 / 255) * 0.95;
                                channel6Bar.Value = val;
                            }
                            else if (type == EmbeddedStrings.ReadString(69447))
                            {
                                channel1Bar.Value = val;
                            }
                            else if (type == EmbeddedStrings.ReadString(69454))
                            {
                                val = (val * 24 / 255);
                                channel2Bar.Value = val;
                            }
                            else if (type == EmbeddedStrings.ReadString(69461))
                            {
                                val = (val * 24 / 255);
                                channel3Bar.Value = val;
                            }
                            else if (type == EmbeddedStrings.ReadString(69468))
                            {
                                val = (val * 24 / 255);
                                channel4Bar.Value = val;
                            }
                            else if (type == EmbeddedStrings.ReadString(69475))
                            {
                                val = (val * 24 / 255) * 0.95;
                                alternateBar.Value = val;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses characters 2 and 3 of ret as an integer index, so "05" selects antennaButton06.
        /// Indices 0 to 10 select the button numbered one higher, 13 selects antennaButton15 and 14
        /// selects antennaButton14. For any other index only ApplyButtonColors takes effect.
        /// Non-numeric or too-short input throws rather than being ignored.
        /// </summary>
        public void HighlightModeButton(string ret)
        {
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<string>(HighlightModeButton), new object[] { ret });
                }
                else
                {
                    int mode = Convert.ToInt32(ret.Substring(2, 2));
                    // ApplyButtonColors runs before the switch, so the ForeColor and FlatStyle
                    // written below are the last values set on the chosen button.
                    ApplyButtonColors();
                    switch (mode)
                    {
                        case 0:
                            // The selected button is marked two ways: its ForeColor becomes
                            // activeColor and its FlatStyle becomes Standard.
                            antennaButton01.ForeColor = activeColor;
                            antennaButton01.FlatStyle = FlatStyle.Standard;
                            break;
                        case 1:
                            antennaButton02.ForeColor = activeColor;
                            antennaButton02.FlatStyle = FlatStyle.Standard;
                            break;
                        case 2:
                            antennaButton03.ForeColor = activeColor;
                            antennaButton03.FlatStyle = FlatStyle.Standard;
                            break;
                        case 3:
                            antennaButton04.ForeColor = activeColor;
                            antennaButton04.FlatStyle = FlatStyle.Standard;
                            break;
                        case 4:
                            antennaButton05.ForeColor = activeColor;
                            antennaButton05.FlatStyle = FlatStyle.Standard;
                            break;
                        case 5:
                            antennaButton06.ForeColor = activeColor;
                            antennaButton06.FlatStyle = FlatStyle.Standard;
                            break;
                        case 7:
                            antennaButton08.ForeColor = activeColor;
                            antennaButton08.FlatStyle = FlatStyle.Standard;
                            break;
                        case 6:
                            antennaButton07.ForeColor = activeColor;
                            antennaButton07.FlatStyle = FlatStyle.Standard;
                            break;
                        case 9:
                            antennaButton10.ForeColor = activeColor;
                            antennaButton10.FlatStyle = FlatStyle.Standard;
                            break;
                        case 8:
                            antennaButton09.ForeColor = activeColor;
                            antennaButton09.FlatStyle = FlatStyle.Standard;
                            break;
                        case 10:
                            antennaButton11.ForeColor = activeColor;
                            antennaButton11.FlatStyle = FlatStyle.Standard;
                            break;
                        case 13:
                            antennaButton15.ForeColor = activeColor;
                            antennaButton15.FlatStyle = FlatStyle.Standard;
                            break;
                        case 14:
                            antennaButton14.ForeColor = activeColor;
                            antennaButton14.FlatStyle = FlatStyle.Standard;
                            break;
                    }
                }
            }
        }
    }
}
