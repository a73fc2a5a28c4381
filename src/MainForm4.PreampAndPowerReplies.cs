/*
 * Turns reply strings into display state for two controls: a status button, `statusButton3`, and a
 * level slider, `levelSlider`. Each handler first drops the reply if `IsActive` is false; off the
 * UI thread it re-calls itself through `Invoke` so that only the UI thread touches the controls.
 * `UpdateStatusText` picks one string-to-appearance table from `CurrentMode`, `isConnected` and
 * `IsCompact`. In split offset mode it may first splice a band code into the reply from
 * `faFrequency`. `UpdateSliderValue` reads digits at fixed positions of the reply, with the
 * positions and scaling chosen by `CurrentMode` and `IsMuted`. Replies that match no case leave
 * the controls unchanged.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4 : Form, IRecordStore
	{
		/// <summary>
		/// Sets the text, colour and flat style of `statusButton3` from a reply string; the same
		/// string can give different results depending on `CurrentMode`, `isConnected` and
		/// `IsCompact`, and anything not listed in the selected table is ignored.
		/// </summary>
		private void UpdateStatusText(string value)
		{
			// While inactive the reply is discarded outright, before any thread marshalling, so no
			// update is queued for later.
			if (IsActive)
			{
				if (InvokeRequired)
				{
					// `Invoke` blocks until the UI thread has run the call; the re-entered call
					// sees `InvokeRequired` false and goes straight to the mapping below.
					Invoke(new Action<string>(UpdateStatusText), value);
				}
				else
				{
                    // These three modes share one table and are tested before `isConnected`, so
                    // they apply whether or not a connection is up.
                    if (CurrentMode == "Bid/Cursor Passband Width" || CurrentMode == "Offset Frequency Steps" || CurrentMode == "Preamp Cycle")
                    {
                        // The compact layout accepts both the upper-case and mixed-case spellings
                        // of each reply, while the full layout matches upper case only; so "Ant 1"
                        // changes nothing here unless `IsCompact` is true.
                        if (IsCompact == false)
                        {
                            // Throughout this method `activeColor` is always paired with
                            // `FlatStyle.Standard` and `inactiveColor` with `FlatStyle.Popup`;
                            // keep the pairs together when adding cases so the two looks stay
                            // consistent.
                            switch (value)
                            {
                                case "ANT 1":
                                    statusButton3.ForeColor = activeColor;
                                    statusButton3.FlatStyle = FlatStyle.Standard;
                                    statusButton3.Text = "-";
                                    break;
                                case "ANT 2":
                                    statusButton3.ForeColor = activeColor;
                                    statusButton3.FlatStyle = FlatStyle.Standard;
                                    statusButton3.Text = "> 1";
                                    break;
                                case "PRE 2":
                                    statusButton3.ForeColor = activeColor;
                                    statusButton3.FlatStyle = FlatStyle.Standard;
                                    statusButton3.Text = "> 2";
                                    break;
                            }
                        }
                        else
                        {

                            // Each upper-case/mixed-case pair falls through to the same body, e.g.
                            // "Pre 2" and "PRE 2" both show "> 2".
                            switch (value)
                            {
                                case "ANT 1":
                                case "Ant 1":
                                    statusButton3.ForeColor = activeColor;
                                    statusButton3.FlatStyle = FlatStyle.Standard;
                                    statusButton3.Text = "-";
                                    break;
                                case "ANT 2":
                                case "Ant 2":
                                    statusButton3.ForeColor = activeColor;
                                    statusButton3.FlatStyle = FlatStyle.Standard;
                                    statusButton3.Text = "> 1";
                                    break;
                                case "PRE 2":
                                case "Pre 2":
                                    statusButton3.ForeColor = activeColor;
                                    statusButton3.FlatStyle = FlatStyle.Standard;
                                    statusButton3.Text = "> 2";
                                    break;
                            }
                        }
                    }
                    else                 
                    {
						// The structure is `connected` → split/other tables, else `noise blanker`
						// mode, else fallback; so the noise blanker and fallback tables are only
						// reached when not connected.
						if (isConnected)
						{
                            // Split offset mode has its own table and ignores `IsCompact`, so both
                            // spellings are always checked here.
                            if (CurrentMode == "Split Offset Frequency")
                            {
                                // The thresholds are tested from the top down, so a frequency of
                                // 5e8 takes only the first splice; at or below 1.44e8 `value` is
                                // left as received. The splice happens before the switch, so the
                                // switch matches the rewritten string.
                                if (Convert.ToDouble(faFrequency) > 4.2e8)
                                {
                                    // Replaces the character at index 2 with the band's
                                    // one-character code, as MainForm8 does, so the value keeps
                                    // its length. The value must be at least 3 characters long,
                                    // or Substring throws.
                                    value = value.Substring(0, 2) + EmbeddedStrings.ReadString(17654) + value.Substring(3);
                                }
                                else if (Convert.ToDouble(faFrequency) > 1.44e8)
                                {
                                    // Same splice with the other band's code, used for
                                    // frequencies from just above 1.44e8 up to 4.2e8.
                                    value = value.Substring(0, 2) + EmbeddedStrings.ReadString(17677) + value.Substring(3);
                                }
                                // Here the two spellings mean different things: "Ant 1" and "Ant
                                // 2" both show "DUP", and "DUP (-)" and "Rit Clr" both show "RIT
                                // OFF"; in each pair only the colour and style tell the two states
                                // apart.
                                switch (value)
                                {
                                    case "ANT 1":
                                        statusButton3.ForeColor = activeColor;
                                        statusButton3.FlatStyle = FlatStyle.Standard;
                                        statusButton3.Text = "-";
                                        break;
                                    case "ANT 2":
                                        statusButton3.ForeColor = activeColor;
                                        statusButton3.FlatStyle = FlatStyle.Standard;
                                        statusButton3.Text = "> 1";
                                        break;
                                    case "PRE 2":
                                        statusButton3.ForeColor = activeColor;
                                        statusButton3.FlatStyle = FlatStyle.Standard;
                                        statusButton3.Text = "> 2";
                                        break;
                                    case "Ant 1":
                                        statusButton3.ForeColor = inactiveColor;
                                        statusButton3.FlatStyle = FlatStyle.Popup;
                                        statusButton3.Text = "DUP";
                                        break;
                                    case "Ant 2":
                                        statusButton3.ForeColor = activeColor;
                                        statusButton3.FlatStyle = FlatStyle.Standard;
                                        statusButton3.Text = "DUP";
                                        break;
                                    case "DUP (-)":
                                        statusButton3.ForeColor = inactiveColor;
                                        statusButton3.FlatStyle = FlatStyle.Popup;
                                        statusButton3.Text = "RIT OFF";
                                        break;
                                    case "Rit Clr":
                                        statusButton3.ForeColor = activeColor;
                                        statusButton3.FlatStyle = FlatStyle.Standard;
                                        statusButton3.Text = "RIT OFF";
                                        break;
                                }
                            }
                            else
                            {
                                // Full-layout table for connected modes other than split offset;
                                // "Split On" shows the same "-" as "ANT 1".
                                if (IsCompact == false)
                                {
                                    switch (value)
                                    {
                                        case "ANT 1":
                                            statusButton3.ForeColor = activeColor;
                                            statusButton3.FlatStyle = FlatStyle.Standard;
                                            statusButton3.Text = "-";
                                            break;
                                        case "ANT 2":
                                            statusButton3.ForeColor = activeColor;
                                            statusButton3.FlatStyle = FlatStyle.Standard;
                                            statusButton3.Text = "> 1";
                                            break;
                                        case "PRE 2":
                                            statusButton3.ForeColor = activeColor;
                                            statusButton3.FlatStyle = FlatStyle.Standard;
                                            statusButton3.Text = "> 2";
                                            break;
                                        case "Split On":
                                            statusButton3.ForeColor = activeColor;
                                            statusButton3.FlatStyle = FlatStyle.Standard;
                                            statusButton3.Text = "-";
                                            break;

                                    }
                                }
                                else
                                {
                                    // The compact table matches mixed case only, and "Off" shows
                                    // "-" as "Ant 1" does.
                                    switch (value)
                                    {
                                        case "Ant 1":
                                            statusButton3.ForeColor = activeColor;
                                            statusButton3.FlatStyle = FlatStyle.Standard;
                                            statusButton3.Text = "-";
                                            break;
                                        case "Ant 2":
                                            statusButton3.ForeColor = activeColor;
                                            statusButton3.FlatStyle = FlatStyle.Standard;
                                            statusButton3.Text = "> 1";
                                            break;
                                        case "Pre 2":
                                            statusButton3.ForeColor = activeColor;
                                            statusButton3.FlatStyle = FlatStyle.Standard;
                                            statusButton3.Text = "> 2";
                                            break;
                                        case "Off":
                                            statusButton3.ForeColor = activeColor;
                                            statusButton3.FlatStyle = FlatStyle.Standard;
                                            statusButton3.Text = "-";
                                            break;
                                    }
                                }
                            }
                        }
						else if (CurrentMode == "Noise Blanker On/Off")
						{
                            // "ANT 1"/"Ant 1" here shows "NB OFF", not "-". Only the full layout
                            // has a "Split On" case, so "NB ON" can never appear while `IsCompact`
                            // is true.
                            if (IsCompact == false)
                            {
                                switch (value)
                                {
                                    case "ANT 1":
                                        statusButton3.ForeColor = activeColor;
                                        statusButton3.FlatStyle = FlatStyle.Standard;
                                        statusButton3.Text = "NB OFF";
                                        break;
                                    case "ANT 2":
                                        statusButton3.ForeColor = activeColor;
                                        statusButton3.FlatStyle = FlatStyle.Standard;
                                        statusButton3.Text = "> 1";
                                        break;
                                    case "PRE 2":
                                        statusButton3.ForeColor = activeColor;
                                        statusButton3.FlatStyle = FlatStyle.Standard;
                                        statusButton3.Text = "> 2";
                                        break;
                                    case "Split On":
                                        statusButton3.ForeColor = activeColor;
                                        statusButton3.FlatStyle = FlatStyle.Standard;
                                        statusButton3.Text = "NB ON";
                                        break;
                                }
                            }
                            else
                            {
                                switch (value)
                                {
                                    case "Ant 1":
                                        statusButton3.ForeColor = activeColor;
                                        statusButton3.FlatStyle = FlatStyle.Standard;
                                        statusButton3.Text = "NB OFF";
                                        break;
                                    case "Ant 2":
                                        statusButton3.ForeColor = activeColor;
                                        statusButton3.FlatStyle = FlatStyle.Standard;
                                        statusButton3.Text = "> 1";
                                        break;
                                    case "Pre 2":
                                        statusButton3.ForeColor = activeColor;
                                        statusButton3.FlatStyle = FlatStyle.Standard;
                                        statusButton3.Text = "> 2";
                                        break;
                                }
                            }
						}
						else
						{
                            // In this fallback, both antenna replies show "-"; the selected one is
                            // signalled only by active colour with standard style versus inactive
                            // colour with popup style.
                            if (IsCompact == false)
                            {
                                switch (value)
                                {
                                    // Order inside a switch does not matter, since each case label
                                    // is a distinct constant.
                                    case "ANT 2":
                                        statusButton3.ForeColor = inactiveColor;
                                        statusButton3.FlatStyle = FlatStyle.Popup;
                                        statusButton3.Text = "-";
                                        break;
                                    case "ANT 1":
                                        statusButton3.ForeColor = activeColor;
                                        statusButton3.FlatStyle = FlatStyle.Standard;
                                        statusButton3.Text = "-";
                                        break;
                                }
                            }
                            else
                            {
                                switch (value)
                                {
                                    case "Ant 2":
                                        statusButton3.ForeColor = inactiveColor;
                                        statusButton3.FlatStyle = FlatStyle.Popup;
                                        statusButton3.Text = "-";
                                        break;
                                    case "Ant 1":
                                        statusButton3.ForeColor = activeColor;
                                        statusButton3.FlatStyle = FlatStyle.Standard;
                                        statusButton3.Text = "-";
                                        break;
                                }
                            }
                        }
                    }
                }
			}
		}//UpdateStatusText()

		/// <summary>
		/// Moves `levelSlider` to a position read from a fixed slice of the reply; in split offset
		/// mode it also resets the slider range first.
		/// </summary>
		private void UpdateSliderValue(string value)
		{
			if (IsActive)
			{
				if (InvokeRequired)
				{
					// As in `UpdateStatusText`, the marshalled call re-enters this method on the
					// UI thread with the same `value`.
					Invoke(new Action<string>(UpdateSliderValue), value);
				}
				else if (CurrentMode == "Split Offset Frequency")
				{
					// Both branches set the range before the value; they differ in how the
					// reading is scaled.
					if (IsMuted == false)
					{
						// The lower bound of 5 and upper bound `LargeStep` are reapplied on every
						// reply in this mode, so a range changed elsewhere is overwritten here.
						levelSlider.Minimum = 5;
						levelSlider.Maximum = LargeStep;
						// Takes the three characters at indexes 3–5 and parses them with the
						// invariant culture, so "." is always the decimal point whatever the
						// user's locale; `value` must be at least six characters long or
						// `Substring` throws.
						double result = double.Parse(value.Substring(3, 3), System.Globalization.NumberStyles.Float, 
							System.Globalization.CultureInfo.InvariantCulture);
						// Scales the reading by ten to fill the integer slider, e.g. "xxx2.5" →
						// 2.5 → 25; a whole-number slice like "012" gives 120. `Convert.ToInt32`
						// rounds rather than truncates.
						levelSlider.Value = Convert.ToInt32(result * 10);
					}
					else
					{
						// Truncates without scaling, so "2.5" becomes 2.
						levelSlider.Minimum = 5;
						// Same range as the unmuted branch, so only the handling of the parsed
						// number differs between the two.
						levelSlider.Maximum = LargeStep;
						// The cast drops any fraction toward zero, e.g. "xxx012" gives 12, a tenth
						// of what the unmuted branch would set.
						levelSlider.Value = (int)double.Parse(value.Substring(3, 3), System.Globalization.NumberStyles.Float, 
							System.Globalization.CultureInfo.InvariantCulture);
					}
				}
				else
                {
					// The empty catch means a short reply, non-digit characters or a number
					// outside the slider's current range all leave the slider where it was, with
					// no error shown.
					try
					{
						// Reads the three characters at indexes 2–4 as a whole number and sets it
						// without scaling, e.g. "xx045" → 45; unlike split offset mode, the range
						// is not changed here.
						levelSlider.Value = Convert.ToInt32(value.Substring(2, 3));
					}
					catch { }

				}//else if(CurrentMode=="Split Offset Frequency")
			}//if (IsActive)
		}//UpdateSliderValue()
	}
}
