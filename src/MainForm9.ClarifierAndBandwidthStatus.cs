/*
 * Turns radio status replies into form state. Two clarifier handlers and an offset handler read
 * single flag characters at fixed positions and drive a shared offset slider, a button's look and
 * a label. The bandwidth handler maps a two-character code onto a slider position, a numeric
 * bandwidth and label text. The clarifier offset comes from the ifGeneralInfo field, not from the
 * reply passed in, so that field must already hold the latest general-info reply. The three offset
 * and clarifier handlers re-enter themselves through Invoke when called off the UI thread, but
 * ApplyBandwidthStatus does not and must be called on it.
 */
using System;
using System.Windows.Forms;
using ColorSlider;
using static RadioControl.EmbeddedStrings;
namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Moves ColorSlider2 to the three-character number at positions 3 to 5 of the reply, but
        /// only while IsActive and only when the character at position 2 matches the expected flag.
        /// A reply shorter than six characters, or a non-numeric field there, throws.
        /// </summary>
        private void SetRtOffsetFromStatus(string commandReply)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks until the UI thread has rerun this method with the same reply,
                    // so the IsActive check runs once on each thread.
                    this.Invoke(new Action<string>(SetRtOffsetFromStatus), new object[] { commandReply });
                }
                else
                {
                    if (commandReply.Substring(2, 1) == ReadString(23807))
                    {
                        commandReply = commandReply.Substring(3, 3);
                        ColorSlider2.Value = Convert.ToInt32(commandReply);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the clarifier offset from the cached general-info reply, then sets
        /// FilterClearButton, TrayStatusLabel and ColorSlider14 from one flag character of the
        /// reply.
        /// </summary>
        private void UpdateXtClarifier(string commandReply)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateXtClarifier), new object[] { commandReply });
            }
            else
            {
                // The active mode decides which character of the reply carries the flag: position
                // 2 normally, position 5 in the mode matched here. Apart from that, both branches
                // do the same work.
                if (ActiveMode != ReadString(19780))
                    {
                        // Positions 14 to 18 of the cached general-info reply hold a signed
                        // five-character offset; for example "-0050" parses to -50 and "+0120" to
                        // 120. The value goes to the slider, clarifierOffsetValue and the text box
                        // before the flag is tested, so the offset is refreshed whichever way the
                        // flag goes.
                        var newOffset = ifGeneralInfo.Substring(14, 5);
                        var newOffsetInt = Convert.ToInt32(newOffset);
                        ColorSlider14.Value = newOffsetInt;
                        clarifierOffsetValue = newOffsetInt;
                        offsetTextBox.Text = Convert.ToString(newOffsetInt);
                        // A matching flag puts the button into its inactive look and hides the
                        // label.
                        if (commandReply.Substring(2, 1) == ReadString(23807))
                        {
                            FilterClearButton.ForeColor = inactiveColor;
                            FilterClearButton.FlatStyle = FlatStyle.Popup;
                            TrayStatusLabel.Visible = false;
                            // The shared slider is disabled only when the other clarifier's status
                            // does not hold the value compared here; otherwise its enabled state
                            // is left unchanged.
                            if (xtClarifierStatus != ReadString(69882))
                            {
                                ColorSlider14.Enabled = false;
                            }
                        }
                        else
                        {
                            FilterClearButton.ForeColor = activeColor;
                            FilterClearButton.FlatStyle = FlatStyle.Standard;
                            TrayStatusLabel.Visible = true;
                            ColorSlider14.Enabled = true;
                        }
                    }
                    else
                    {
                        // Same parsing as the other branch. A field that is too short or not
                        // numeric throws here, before any control changes.
                        var newOffset = ifGeneralInfo.Substring(14, 5);
                        var newOffsetInt = Convert.ToInt32(newOffset);
                        ColorSlider14.Value = newOffsetInt;
                        clarifierOffsetValue = newOffsetInt;
                        offsetTextBox.Text = Convert.ToString(newOffsetInt);
                        // In the matched mode the flag is read from position 5 instead of 2.
                        if (commandReply.Substring(5, 1) == ReadString(23807))
                        {
                            FilterClearButton.ForeColor = inactiveColor;
                            FilterClearButton.FlatStyle = FlatStyle.Popup;
                            TrayStatusLabel.Visible = false;
                            if (xtClarifierStatus != ReadString(69882))
                            {
                                ColorSlider14.Enabled = false;
                            }
                        }
                        else
                        {
                            FilterClearButton.ForeColor = activeColor;
                            FilterClearButton.FlatStyle = FlatStyle.Standard;
                            TrayStatusLabel.Visible = true;
                            ColorSlider14.Enabled = true;
                        }
                    }

                }
            }
        /// <summary>
        /// Mirrors UpdateXtClarifier for the other clarifier, driving FilterApplyButton and
        /// TrayLabel while sharing ColorSlider14 and offsetTextBox. Whichever of the two handlers
        /// runs last therefore decides whether the slider is enabled. Unlike UpdateXtClarifier, it
        /// reloads the offset only when the flag does not match, and it never writes
        /// clarifierOffsetValue.
        /// </summary>
        private void UpdateRtClarifier(string commandReply)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateRtClarifier), new object[] { commandReply });
            }
            else
            {
                if (ActiveMode != ReadString(19780))
                {
                    if (commandReply.Substring(2, 1) == ReadString(23807))
                    {
                        FilterApplyButton.ForeColor = inactiveColor;
                        FilterApplyButton.FlatStyle = FlatStyle.Popup;
                        TrayLabel.Visible = false;
                        // The same cross-check as in UpdateXtClarifier, but against the XT side's
                        // partner field: the slider is only disabled if the other status does not
                        // hold the compared value.
                        if (rtClarifierStatus != ReadString(69889))
                        {
                            ColorSlider14.Enabled = false;
                        }
                    }
                    else
                    {
                        FilterApplyButton.ForeColor = activeColor;
                        FilterApplyButton.FlatStyle = FlatStyle.Standard;
                        TrayLabel.Visible = true;
                        ColorSlider14.Enabled = true;
                        // The offset is read from the cached general-info reply only on this path,
                        // so with a matching flag the slider and text box keep their previous
                        // value.
                        var newOffset = ifGeneralInfo.Substring(14, 5);
                        var newOffsetInt = Convert.ToInt32(newOffset);
                        ColorSlider14.Value = newOffsetInt;
                        offsetTextBox.Text = Convert.ToString(newOffsetInt);
                    }
                }
                else
                {
                    // In the matched mode the flag sits at position 6, one past the position 5
                    // that UpdateXtClarifier reads.
                    if (commandReply.Substring(6, 1) == ReadString(23807))
                    {
                        FilterApplyButton.ForeColor = inactiveColor;
                        FilterApplyButton.FlatStyle = FlatStyle.Popup;
                        TrayLabel.Visible = false;
                        if (rtClarifierStatus != ReadString(69889))
                        {
                            ColorSlider14.Enabled = false;
                        }
                    }
                    else
                    {
                        FilterApplyButton.ForeColor = activeColor;
                        FilterApplyButton.FlatStyle = FlatStyle.Standard;
                        TrayLabel.Visible = true;
                        ColorSlider14.Enabled = true;
                        var newOffset = ifGeneralInfo.Substring(14, 5);
                        var newOffsetInt = Convert.ToInt32(newOffset);
                        ColorSlider14.Value = newOffsetInt;
                        offsetTextBox.Text = Convert.ToString(newOffsetInt);
                    }
                }
            }
        }
        /// <summary>
        /// Sets bandwidthSlider, bandwidthValue and bandwidthLabel from two replies. The character
        /// at position 3 of fCommandReply picks one of two scales, and the two characters at
        /// positions 3 and 4 of commandReply pick the step within it. Controls are touched directly
        /// with no Invoke, so callers must already be on the UI thread.
        /// </summary>
        private void ApplyBandwidthStatus(string commandReply, string fCommandReply)
        {
            // A matching flag selects the 13-step scale from -12 to 0; anything else selects the
            // 9-step scale from -8 to 0.
            if (fCommandReply.Substring(3, 1) == ReadString(23807))
            {
                // The range is set before Value so that each later assignment falls inside it. The
                // partition count equals the span of the range, 12.
                bandwidthSlider.Minimum = -12;
                bandwidthSlider.Maximum = 0;
                bandwidthSlider.MouseWheelBarPartitions = 12;

                // A code that matches no branch leaves Value, bandwidthValue and the label as they
                // were, even though the range has just changed.
                var bandwidthCode = commandReply.Substring(3, 2);
                // This first test gives the same result as the later -7 branch: 2400 with the same
                // label.
                if (bandwidthCode == ReadString(53300))
                {
                    bandwidthSlider.Value = -7;
                    bandwidthValue = 2400;
                    bandwidthLabel.Text = ReadString(69896);
                }
                else if (bandwidthCode == ReadString(23478))
                {
                    // Positions rise with bandwidth: -12 is 1800, then it climbs by 150 a step to
                    // 2100 at -10, by 100 a step up to 3000 at -1, and reaches 3200 at 0.
                    bandwidthSlider.Value = -12;
                    bandwidthValue = 1800;
                    bandwidthLabel.Text = ReadString(69909);
                }
                else if (bandwidthCode == ReadString(17646))
                {
                    bandwidthSlider.Value = -11;
                    bandwidthValue = 1950;
                    bandwidthLabel.Text = ReadString(69922);
                }
                else if (bandwidthCode == ReadString(23483))
                {
                    bandwidthSlider.Value = -10;
                    bandwidthValue = 2100;
                    bandwidthLabel.Text = ReadString(69935);
                }
                else if (bandwidthCode == ReadString(17641))
                {
                    bandwidthSlider.Value = -9;
                    bandwidthValue = 2200;
                    bandwidthLabel.Text = ReadString(69948);
                }
                else if (bandwidthCode == ReadString(23488))
                {
                    bandwidthSlider.Value = -8;
                    bandwidthValue = 2300;
                    bandwidthLabel.Text = ReadString(69961);
                }
                else if (bandwidthCode == ReadString(23493))
                {
                    bandwidthSlider.Value = -7;
                    bandwidthValue = 2400;
                    bandwidthLabel.Text = ReadString(69896);
                }
                else if (bandwidthCode == ReadString(17636))
                {
                    bandwidthSlider.Value = -6;
                    bandwidthValue = 2500;
                    bandwidthLabel.Text = ReadString(69974);
                }
                else if (bandwidthCode == ReadString(23498))
                {
                    bandwidthSlider.Value = -5;
                    bandwidthValue = 2600;
                    bandwidthLabel.Text = ReadString(69987);
                }
                else if (bandwidthCode == ReadString(17631))
                {
                    bandwidthSlider.Value = -4;
                    bandwidthValue = 2700;
                    bandwidthLabel.Text = ReadString(70000);
                }
                else if (bandwidthCode == ReadString(23508))
                {
                    bandwidthSlider.Value = -3;
                    bandwidthValue = 2800;
                    bandwidthLabel.Text = ReadString(70013);
                }
                else if (bandwidthCode == ReadString(23503))
                {
                    bandwidthSlider.Value = -2;
                    bandwidthValue = 2900;
                    bandwidthLabel.Text = ReadString(70026);
                }
                else if (bandwidthCode == ReadString(17626))
                {
                    bandwidthSlider.Value = -1;
                    bandwidthValue = 3000;
                    bandwidthLabel.Text = ReadString(70039);
                }
                else if (bandwidthCode == ReadString(23825))
                {
                    bandwidthSlider.Value = 0;
                    bandwidthValue = 3200;
                    bandwidthLabel.Text = ReadString(70052);
                }

            }
            else
            {
                // The narrower scale; here the partition count again equals the span, 8.
                bandwidthSlider.Minimum = -8;
                bandwidthSlider.Maximum = 0;
                bandwidthSlider.MouseWheelBarPartitions = 8;
                var bandwidthCode = commandReply.Substring(3, 2);
                // As in the wide scale, this first test repeats a later branch, here -2 and 1500.
                if (bandwidthCode == ReadString(53300))
                {
                    bandwidthSlider.Value = -2;
                    bandwidthValue = 1500;
                    bandwidthLabel.Text = ReadString(70065);
                }
                else if (bandwidthCode == ReadString(23438))
                {
                    // Here -8 is 200, rising by 200 a step to 600, by 250 a step to 1350, then by
                    // 150 a step to 1800 at 0.
                    bandwidthSlider.Value = -8;
                    bandwidthValue = 200;
                    bandwidthLabel.Text = ReadString(70078);
                }
                else if (bandwidthCode == ReadString(23443))
                {
                    bandwidthSlider.Value = -7;
                    bandwidthValue = 400;
                    bandwidthLabel.Text = ReadString(70089);
                }
                else if (bandwidthCode == ReadString(23448))
                {
                    bandwidthSlider.Value = -6;
                    bandwidthValue = 600;
                    bandwidthLabel.Text = ReadString(70100);
                }
                else if (bandwidthCode == ReadString(23453))
                {
                    bandwidthSlider.Value = -5;
                    bandwidthValue = 850;
                    bandwidthLabel.Text = ReadString(70111);
                }
                else if (bandwidthCode == ReadString(23458))
                {
                    bandwidthSlider.Value = -4;
                    bandwidthValue = 1100;
                    bandwidthLabel.Text = ReadString(70122);
                }
                else if (bandwidthCode == ReadString(23463))
                {
                    bandwidthSlider.Value = -3;
                    bandwidthValue = 1350;
                    bandwidthLabel.Text = ReadString(70135);
                }
                else if (bandwidthCode == ReadString(23468))
                {
                    bandwidthSlider.Value = -2;
                    bandwidthValue = 1500;
                    bandwidthLabel.Text = ReadString(70065);
                }
                else if (bandwidthCode == ReadString(23473))
                {
                    bandwidthSlider.Value = -1;
                    bandwidthValue = 1650;
                    bandwidthLabel.Text = ReadString(70148);
                }
                else if (bandwidthCode == ReadString(23478))
                {
                    // The code tested here also appears in the wide scale, where it lands at -12
                    // rather than 0. Both give a bandwidthValue of 1800, so the same code maps to
                    // a different slider position depending on the scale.
                    bandwidthSlider.Value = 0;
                    bandwidthValue = 1800;
                    bandwidthLabel.Text = ReadString(69909);
                }

            }

        }
    }
}
