/*
 * Sets the bandwidth slider, its label and one of two shared static bandwidth fields from two
 * reply strings. SetBandwidthFromCode first checks one character of the mode reply to choose
 * between two branches. In the first branch, it reads a two-character code from the width reply
 * and matches it against a ladder of embedded codes. Each match fixes a slider step, a numeric or
 * text bandwidth and a label string. In the other branch, it applies one fixed default step.
 */
namespace RadioControl
{
    public partial class MainForm6 : System.Windows.Forms.Form, IRecordStore
    {
        /// <summary>
        /// The method reads modeReply at index 3, so modeReply must hold at least four characters.
        /// In the first branch it also reads widthReply at indices 4 and 5, so widthReply must hold
        /// at least six characters; shorter input makes Substring throw. A null reply throws before
        /// any control is changed. Only the slider, the label and whichever of bandwidthValue or
        /// subBandWidth the flag selects are written; the other static field keeps its previous
        /// value.
        /// </summary>
        private void SetBandwidthFromCode(string widthReply, string modeReply)
        {
            // Substring(3, 1) isolates the single character at index 3 of modeReply. Only when it
            // equals this embedded value is the width code decoded; any other character takes the
            // fixed default in the else branch.
            if (modeReply.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
            {
                // Range and wheel partitions are set before any Value assignment, so every step
                // the ladder below uses, -21 to 0, already lies inside the range. That gives 22
                // positions and 21 wheel steps between them.
                bandwidthSlider.Minimum = -21;
                bandwidthSlider.Maximum = 0;
                bandwidthSlider.MouseWheelBarPartitions = 21;
                // The code is the two characters at index 4 and 5; for a reply "ABCDEF" this would
                // be "EF". The comparisons below run in order and the first match returns at once.
                // A code matching none of them leaves the slider value, label and bandwidth fields
                // unchanged, though the range settings above still apply.
                string widthCode = widthReply.Substring(4, 2);

                // The ladder maps slider step to width, rising toward 0. Step -20 gives 50, and
                // each step up adds 50 until step -11 gives 500. After that the steps grow
                // unevenly.
                if (widthCode == EmbeddedStrings.ReadString(23438))
                {
                    bandwidthSlider.Value = -20;
                    // UseSubBandWidth is a static flag shared by all MainForm6 instances. When it
                    // is false, the numeric bandwidthValue is stored. When it is true, a preset
                    // string goes into subBandWidth instead. Every branch below follows this same
                    // either/or pattern.
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 50;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(23960);
                    }

                    // The label text is set whichever field was written, so the display updates
                    // even when only subBandWidth changes.
                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70235);
                    // Returning here stops the remaining comparisons, so a code is never matched
                    // twice even if two embedded codes were equal.
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(23443))
                {
                    bandwidthSlider.Value = -19;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 100;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(24200);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70244);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(23448))
                {
                    bandwidthSlider.Value = -18;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 150;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(26291);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70255);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(23453))
                {
                    bandwidthSlider.Value = -17;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 200;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(24631);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70078);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(23458))
                {
                    bandwidthSlider.Value = -16;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 250;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(26298);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70266);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(23463))
                {
                    bandwidthSlider.Value = -15;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 300;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(11177);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70277);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(23468))
                {
                    bandwidthSlider.Value = -14;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 350;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(26305);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70288);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(23473))
                {
                    bandwidthSlider.Value = -13;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 400;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(24775);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(23478))
                {
                    bandwidthSlider.Value = -12;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 450;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(26312);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70299);
                    return;
                }

                // This is the last 50-wide step: slider -11 gives 500. The next match moves to
                // 600, so the slider is no longer linear in bandwidth from here up.
                if (widthCode == EmbeddedStrings.ReadString(17646))
                {
                    bandwidthSlider.Value = -11;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 500;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(24810);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70161);
                    return;
                }

                // From step -10 upward the widths are 600, 800, 1200, 1400, 1700, 2000, 2400,
                // 3000, 3200, 3500 and 4000. These are fixed values, not computed from the step.
                if (widthCode == EmbeddedStrings.ReadString(23483))
                {
                    bandwidthSlider.Value = -10;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 600;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(24845);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70100);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(17641))
                {
                    bandwidthSlider.Value = -9;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 800;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(24915);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70172);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(23488))
                {
                    bandwidthSlider.Value = -8;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 1200;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(25075);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70183);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(23493))
                {
                    bandwidthSlider.Value = -7;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 1400;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(25165);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70196);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(17636))
                {
                    bandwidthSlider.Value = -6;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 1700;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(25300);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70209);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(23498))
                {
                    bandwidthSlider.Value = -5;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 2000;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(25417);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70222);
                    return;
                }

                // Step -4 gives 2400 with subBandWidth string 25597 and label 69896. The final
                // code in the ladder reuses these same three values.
                if (widthCode == EmbeddedStrings.ReadString(17631))
                {
                    bandwidthSlider.Value = -4;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 2400;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(25597);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(23508))
                {
                    bandwidthSlider.Value = -3;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 3000;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(25822);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70039);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(23503))
                {
                    bandwidthSlider.Value = -2;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 3200;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(25912);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70052);
                    return;
                }

                if (widthCode == EmbeddedStrings.ReadString(17626))
                {
                    bandwidthSlider.Value = -1;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 3500;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(7195);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70336);
                    return;
                }

                // Slider value 0 is the range maximum and gives the widest setting, 4000.
                if (widthCode == EmbeddedStrings.ReadString(23825))
                {
                    bandwidthSlider.Value = 0;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 4000;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(7204);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(70349);
                    return;
                }

                // This code is checked only after all others fail. It puts the slider at -21, the
                // range minimum, which no other code uses. The stored bandwidth (2400), sub-band
                // string and label, however, are those of the -4 step.
                if (widthCode == EmbeddedStrings.ReadString(53300))
                {
                    bandwidthSlider.Value = -21;
                    if (!RadioControl.MainForm6.UseSubBandWidth)
                    {
                        RadioControl.MainForm6.bandwidthValue = 2400;
                    }
                    else
                    {
                        RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(25597);
                    }

                    bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
                    return;
                }
            }
            else
            {
                // Any mode character other than the one tested above lands here. The same -21 to 0
                // range is set so the slider has the same scale in both branches.
                bandwidthSlider.Minimum = -21;
                bandwidthSlider.Maximum = 0;
                bandwidthSlider.MouseWheelBarPartitions = 21;
                // The fixed default is step -16, matching the ladder entry for 250. Because of
                // this, the width reply is not read at all in this branch and may be shorter than
                // six characters.
                bandwidthSlider.Value = -16;
                // The same flag decides between the numeric and text field here, using the 250
                // value and its string 26298 as in the -16 ladder step.
                if (!RadioControl.MainForm6.UseSubBandWidth)
                {
                    RadioControl.MainForm6.bandwidthValue = 250;
                }
                else
                {
                    RadioControl.MainForm6.subBandWidth = EmbeddedStrings.ReadString(26298);
                }

                // Label 70266 is the same text the ladder shows for step -16, so the label agrees
                // with the default slider position.
                bandwidthLabel.Text = EmbeddedStrings.ReadString(70266);
            }
        }
    }
}
