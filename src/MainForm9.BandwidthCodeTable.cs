/*
 * Turns a bandwidth reply code into the form's bandwidth state: the slider position, either the
 * numeric bandwidthValue or the subBandWidth string, and the bandwidthLabel text.
 * ApplyBandwidthCode first fixes the slider range to -23 through 0. It then either takes a
 * shortcut decided by one character of the mode reply or looks up a two-character code cut from
 * the bandwidth reply. ApplyFallbackBandwidth reads the same two-character code but maps three of
 * those codes to much larger values, with the slider pinned at 0. In both methods IsSplitMode
 * decides whether the numeric field or the string field is written, and the label is written
 * either way.
 */
#region Imports

using System.Windows.Forms;
#endregion

namespace RadioControl
{
	public partial class MainForm9 : Form, IRecordStore
	{
		/// <summary>
		/// modeResponse must have at least 4 characters and bandwidthResponse at least 6, or
		/// Substring throws ArgumentOutOfRangeException. If no branch matches, only the slider
		/// range is reset; the slider value, label and both bandwidth fields keep their previous
		/// contents.
		/// </summary>
		private void ApplyBandwidthCode(string bandwidthResponse, string modeResponse)
		{
			// The range is set before any Value is assigned, so every position written below, from
			// -23 through 0, lies inside it.
			bandwidthSlider.Minimum = -23;
			bandwidthSlider.Maximum = 0;
			bandwidthSlider.MouseWheelBarPartitions = 23;
			// The character at index 3 of modeResponse is tested before the bandwidth code is
			// read. On a match, bandwidthResponse is not used at all and the result is fixed. It
			// is the same as the -16 row of the code table below: 1500, the same sub string and
			// the same label.
			if (modeResponse.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
			{
				bandwidthSlider.Minimum = -23;
				bandwidthSlider.Maximum = 0;
				bandwidthSlider.MouseWheelBarPartitions = 23;
				bandwidthSlider.Value = -16;

				// Only one of the two fields changes: in split mode subBandWidth is written and
				// bandwidthValue keeps its old number, otherwise the reverse. Every branch in both
				// methods follows this pattern.
				if (!IsSplitMode)
				{
					bandwidthValue = 1500;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(25210);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70065);
			}
			else
			{
				// The two characters at indexes 4 and 5 of the reply select the table row.
				string code = bandwidthResponse.Substring(4, 2);
				// This else-if chain has 24 comparisons, each tied to one slider position from -23
				// up to 0. From -22 upward, each step gives a larger bandwidthValue: -22 gives
				// 300, -16 gives 1500, -1 gives 3500 and 0 gives 4000.
				if (code == EmbeddedStrings.ReadString(53300))
				{
					bandwidthSlider.Value = -23;

					if (!IsSplitMode)
					{
						bandwidthValue = 2400;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25597);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
				}
				else if (code == EmbeddedStrings.ReadString(23438))
				{
					bandwidthSlider.Value = -22;

					if (!IsSplitMode)
					{
						bandwidthValue = 300;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(11177);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70277);
				}
				else if (code == EmbeddedStrings.ReadString(23443))
				{
					bandwidthSlider.Value = -21;

					if (!IsSplitMode)
					{
						bandwidthValue = 400;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(24775);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
				}
				else if (code == EmbeddedStrings.ReadString(23448))
				{
					bandwidthSlider.Value = -20;
					if (!IsSplitMode)
					{
						bandwidthValue = 600;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(24845);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70100);
				}
				else if (code == EmbeddedStrings.ReadString(23453))
				{
					bandwidthSlider.Value = -19;

					if (!IsSplitMode)
					{
						bandwidthValue = 850;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(24645);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70111);
				}
				else if (code == EmbeddedStrings.ReadString(23458))
				{
					bandwidthSlider.Value = -18;

					if (!IsSplitMode)
					{
						bandwidthValue = 1100;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25030);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70122);
				}
				else if (code == EmbeddedStrings.ReadString(23463))
				{
					bandwidthSlider.Value = -17;

					if (!IsSplitMode)
					{
						bandwidthValue = 1200;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25075);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70183);
				}
				else if (code == EmbeddedStrings.ReadString(23468))
				{
					bandwidthSlider.Value = -16;

					if (!IsSplitMode)
					{
						bandwidthValue = 1500;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25210);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70065);
				}
				else if (code == EmbeddedStrings.ReadString(23473))
				{
					bandwidthSlider.Value = -15;

					if (!IsSplitMode)
					{
						bandwidthValue = 1650;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(26511);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70148);
				}
				else if (code == EmbeddedStrings.ReadString(23478))
				{
					bandwidthSlider.Value = -14;

					if (!IsSplitMode)
					{
						bandwidthValue = 1800;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(7132);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69909);
				}
				else if (code == EmbeddedStrings.ReadString(17646))
				{
					bandwidthSlider.Value = -13;
					if (!IsSplitMode)
					{
						bandwidthValue = 1950;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(26538);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69922);
				}
				else if (code == EmbeddedStrings.ReadString(23483))
				{
					bandwidthSlider.Value = -12;
					if (!IsSplitMode)
					{
						bandwidthValue = 2100;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25462);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69935);
				}
				else if (code == EmbeddedStrings.ReadString(17641))
				{
					bandwidthSlider.Value = -11;

					if (!IsSplitMode)
					{
						bandwidthValue = 2250;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(26565);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70310);
				}
				else if (code == EmbeddedStrings.ReadString(23488))
				{
					bandwidthSlider.Value = -10;

					if (!IsSplitMode)
					{
						bandwidthValue = 2400;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25597);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
				}
				else if (code == EmbeddedStrings.ReadString(23493))
				{
					bandwidthSlider.Value = -9;

					if (!IsSplitMode)
					{
						bandwidthValue = 2450;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(26583);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70323);
				}
				else if (code == EmbeddedStrings.ReadString(17636))
				{
					bandwidthSlider.Value = -8;

					if (!IsSplitMode)
					{
						bandwidthValue = 2500;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25642);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69974);
				}
				else if (code == EmbeddedStrings.ReadString(23498))
				{
					bandwidthSlider.Value = -7;

					if (!IsSplitMode)
					{
						bandwidthValue = 2600;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25687);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69987);
				}
				else if (code == EmbeddedStrings.ReadString(17631))
				{
					bandwidthSlider.Value = -6;

					if (!IsSplitMode)
					{
						bandwidthValue = 2700;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25732);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70000);
				}
				else if (code == EmbeddedStrings.ReadString(23508))
				{
					bandwidthSlider.Value = -5;

					if (!IsSplitMode)
					{
						bandwidthValue = 2800;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25777);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70013);
				}
				else if (code == EmbeddedStrings.ReadString(23503))
				{
					bandwidthSlider.Value = -4;

					if (!IsSplitMode)
					{
						bandwidthValue = 2900;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(26628);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70026);
				}
				else if (code == EmbeddedStrings.ReadString(17626))
				{
					bandwidthSlider.Value = -3;

					if (!IsSplitMode)
					{
						bandwidthValue = 3000;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25822);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70039);
				}
				else if (code == EmbeddedStrings.ReadString(23825))
				{
					bandwidthSlider.Value = -2;

					if (!IsSplitMode)
					{
						bandwidthValue = 3200;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25912);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70052);
				}
				else if (code == EmbeddedStrings.ReadString(23830))
				{
					bandwidthSlider.Value = -1;

					if (!IsSplitMode)
					{
						bandwidthValue = 3500;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(7195);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70336);
				}
				else if (code == EmbeddedStrings.ReadString(23835))
				{
					// This is the top row, at the Maximum of 0 set above. Its 4000 is the largest
					// bandwidthValue this method produces.
					bandwidthSlider.Value = 0;

					if (!IsSplitMode)
					{
						bandwidthValue = 4000;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(7204);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70349);
				}
			}
		}
		/// <summary>
		/// Unlike ApplyBandwidthCode, this method neither sets the slider range nor reads a mode
		/// reply, so Minimum and Maximum stay as they are. bandwidthResponse still needs at least 6
		/// characters for the Substring call. Any code other than the three tested leaves all state
		/// unchanged.
		/// </summary>
		private void ApplyFallbackBandwidth(string bandwidthResponse)
		{
			string code = bandwidthResponse.Substring(4, 2);
			// These three ids are the same ones ApplyBandwidthCode maps to 300, 400 and 600. Here
			// they map to 6000, 9000 and 16000, so the same reply code yields a different
			// bandwidth depending on which method handles it.
			if (code == EmbeddedStrings.ReadString(23438))
			{
				// All three rows pin the slider at 0. The slider position alone therefore cannot
				// tell them apart, or from the 4000 row of ApplyBandwidthCode; only the label and
				// the bandwidth field differ.
				bandwidthSlider.Value = 0;

				if (!IsSplitMode)
				{
					bandwidthValue = 6000;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(70362);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70371);
			}
			else if (code == EmbeddedStrings.ReadString(23443))
			{
				bandwidthSlider.Value = 0;

				if (!IsSplitMode)
				{
					bandwidthValue = 9000;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(70384);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70393);
			}
			else if (code == EmbeddedStrings.ReadString(23448))
			{
				bandwidthSlider.Value = 0;

				if (!IsSplitMode)
				{
					bandwidthValue = 16000;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(70406);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70417);
			}
		}
	}
}
