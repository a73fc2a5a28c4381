/*
 * Turns a two-character mode code into a bandwidth selection on the form by setting the slider
 * position, the label text, and either the numeric bandwidthValue or the string subBandWidth. The
 * UseSubBandWidth flag decides which of those two fields a branch writes; the other field keeps
 * its old value. ApplyBandwidthSetting covers the 24-step slider range, and ApplyHighBandwidth
 * handles three wider settings by pinning the slider at 0. Every code and label is compared
 * against or read from EmbeddedStrings by numeric id.
 */
using System.Windows.Forms;

namespace RadioControl;

public partial class MainForm6 : Form, IRecordStore
{
	/// <summary>
	/// Works in two stages: a flag character in strModeNumber picks between a code lookup and a
	/// fixed default, then a two-character code taken from strMode picks one of 24 slider
	/// positions. Substring throws if strModeNumber has fewer than 4 characters or, on the lookup
	/// path, if strMode has fewer than 6.
	/// </summary>
	private void ApplyBandwidthSetting(string strMode, string strModeNumber)
	{
		// The range is set before any Value is assigned, so every position from -23 to 0 is valid
		// when a branch writes it. The 23 wheel partitions give one wheel notch per step.
		bandwidthSlider.Minimum = -23;
		bandwidthSlider.Maximum = 0;
		bandwidthSlider.MouseWheelBarPartitions = 23;
		// Only the character at index 3 is tested. Any other value skips the lookup and falls
		// through to the default in the else branch.
		if (strModeNumber.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
		{
			// The code is read from strMode, not strModeNumber. Characters 4 and 5 form the key
			// that is compared against each embedded string in turn.
			string mode = strMode.Substring(4, 2);
			// The first match wins. If no code matches, the slider value, both bandwidth fields
			// and the label all keep their previous state.
			if (mode == EmbeddedStrings.ReadString(53300))
			{
				// The minimum position writes the same bandwidthValue, subBandWidth id and label
				// id as the -10 branch below.
				bandwidthSlider.Value = -23;
				// This pattern repeats in every branch. A true UseSubBandWidth stores an embedded
				// string instead of a number, so callers must read the field that matches the
				// flag.
				if (!UseSubBandWidth)
				{
					bandwidthValue = 2400.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(25597);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
			}
			else if (mode == EmbeddedStrings.ReadString(23438))
			{
				bandwidthSlider.Value = -22;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 300.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(11177);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70277);
			}
			else if (mode == EmbeddedStrings.ReadString(23443))
			{
				bandwidthSlider.Value = -21;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 400.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(24775);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
			}
			else if (mode == EmbeddedStrings.ReadString(23448))
			{
				bandwidthSlider.Value = -20;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 600.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(24845);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70100);
			}
			else if (mode == EmbeddedStrings.ReadString(23453))
			{
				bandwidthSlider.Value = -19;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 850.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(24645);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70111);
			}
			else if (mode == EmbeddedStrings.ReadString(23458))
			{
				bandwidthSlider.Value = -18;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 1100.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(25030);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70122);
			}
			else if (mode == EmbeddedStrings.ReadString(23463))
			{
				bandwidthSlider.Value = -17;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 1200.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(25075);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70183);
			}
			else if (mode == EmbeddedStrings.ReadString(23468))
			{
				bandwidthSlider.Value = -16;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 1500.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(25210);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70065);
			}
			else if (mode == EmbeddedStrings.ReadString(23473))
			{
				// The branches step the slider up by one while the value grows. For example, code
				// 23473 gives slider -15 and 1650, and the next code gives -14 and 1800, so slider
				// order follows bandwidth order.
				bandwidthSlider.Value = -15;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 1650.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(26511);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70148);
			}
			else if (mode == EmbeddedStrings.ReadString(23478))
			{
				bandwidthSlider.Value = -14;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 1800.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(7132);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(69909);
			}
			else if (mode == EmbeddedStrings.ReadString(17646))
			{
				bandwidthSlider.Value = -13;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 1950.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(26538);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(69922);
			}
			else if (mode == EmbeddedStrings.ReadString(23483))
			{
				bandwidthSlider.Value = -12;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 2100.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(25462);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(69935);
			}
			else if (mode == EmbeddedStrings.ReadString(17641))
			{
				bandwidthSlider.Value = -11;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 2250.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(26565);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70310);
			}
			else if (mode == EmbeddedStrings.ReadString(23488))
			{
				bandwidthSlider.Value = -10;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 2400.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(25597);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
			}
			else if (mode == EmbeddedStrings.ReadString(23493))
			{
				bandwidthSlider.Value = -9;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 2450.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(26583);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70323);
			}
			else if (mode == EmbeddedStrings.ReadString(17636))
			{
				bandwidthSlider.Value = -8;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 2500.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(25642);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(69974);
			}
			else if (mode == EmbeddedStrings.ReadString(23498))
			{
				bandwidthSlider.Value = -7;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 2600.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(25687);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(69987);
			}
			else if (mode == EmbeddedStrings.ReadString(17631))
			{
				bandwidthSlider.Value = -6;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 2700.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(25732);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70000);
			}
			else if (mode == EmbeddedStrings.ReadString(23508))
			{
				bandwidthSlider.Value = -5;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 2800.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(25777);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70013);
			}
			else if (mode == EmbeddedStrings.ReadString(23503))
			{
				bandwidthSlider.Value = -4;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 2900.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(26628);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70026);
			}
			else if (mode == EmbeddedStrings.ReadString(17626))
			{
				bandwidthSlider.Value = -3;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 3000.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(25822);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70039);
			}
			else if (mode == EmbeddedStrings.ReadString(23825))
			{
				bandwidthSlider.Value = -2;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 3200.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(25912);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70052);
			}
			else if (mode == EmbeddedStrings.ReadString(23830))
			{
				bandwidthSlider.Value = -1;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 3500.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(7195);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70336);
			}
			else if (mode == EmbeddedStrings.ReadString(23835))
			{
				// The top position, 0, is the largest value in this table, 4000.
				// ApplyHighBandwidth reuses this same position for its wider settings.
				bandwidthSlider.Value = 0;
				if (!UseSubBandWidth)
				{
					bandwidthValue = 4000.0;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(7204);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(70349);
			}
		}
		else
		{
			// This repeats the range setup on the default path, which leaves the slider in the
			// same configuration as the lookup path.
			bandwidthSlider.Minimum = -23;
			bandwidthSlider.Maximum = 0;
			bandwidthSlider.MouseWheelBarPartitions = 23;
			// The default of -16 with 1500 matches the lookup branch for code 23468, including the
			// same subBandWidth id and label id.
			bandwidthSlider.Value = -16;
			if (!UseSubBandWidth)
			{
				bandwidthValue = 1500.0;
			}
			else
			{
				subBandWidth = EmbeddedStrings.ReadString(25210);
			}
			bandwidthLabel.Text = EmbeddedStrings.ReadString(70065);
		}
	}

	/// <summary>
	/// Maps three codes to settings above the 24-step table. The slider range is not set here, so
	/// this method relies on whatever Minimum and Maximum the slider already has. An unmatched code
	/// changes nothing.
	/// </summary>
	private void ApplyHighBandwidth(string strModeNumber)
	{
		// The key is read from strModeNumber at index 4, not from strMode as in
		// ApplyBandwidthSetting. The input must be at least 6 characters long, or Substring
		// throws.
		string mode = strModeNumber.Substring(4, 2);
		// These three keys are the same embedded ids as the -22, -21 and -20 codes in
		// ApplyBandwidthSetting, but here they mean 6000, 9000 and 16000.
		if (mode == EmbeddedStrings.ReadString(23438))
		{
			// All three wide settings put the slider at position 0, so only the label and the
			// bandwidth field tell them apart.
			bandwidthSlider.Value = 0;
			if (!UseSubBandWidth)
			{
				bandwidthValue = 6000.0;
			}
			else
			{
				subBandWidth = EmbeddedStrings.ReadString(70362);
			}
			bandwidthLabel.Text = EmbeddedStrings.ReadString(70371);
		}
		else if (mode == EmbeddedStrings.ReadString(23443))
		{
			bandwidthSlider.Value = 0;
			if (!UseSubBandWidth)
			{
				bandwidthValue = 9000.0;
			}
			else
			{
				subBandWidth = EmbeddedStrings.ReadString(70384);
			}
			bandwidthLabel.Text = EmbeddedStrings.ReadString(70393);
		}
		else if (mode == EmbeddedStrings.ReadString(23448))
		{
			bandwidthSlider.Value = 0;
			if (!UseSubBandWidth)
			{
				bandwidthValue = 16000.0;
			}
			else
			{
				subBandWidth = EmbeddedStrings.ReadString(70406);
			}
			bandwidthLabel.Text = EmbeddedStrings.ReadString(70417);
		}
	}
}
