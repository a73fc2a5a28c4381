/*
 * Sets the bandwidth slider's range and position, the numeric bandwidthValue and the label text
 * from two setting codes. The character at index 3 of modeCode picks one of two scales. The two
 * characters from index 3 of settingCode pick the step within that scale. The method writes
 * bandwidthSlider, bandwidthValue and bandwidthLabel, which the rest of the form shares.
 */
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm9 : Form, IRecordStore
	{
		private void ApplyBandwidthPreset(string settingCode, string modeCode)
		{
			// Only the character at index 3 selects the scale, so modeCode must have at least four
			// characters or Substring throws ArgumentOutOfRangeException.
			if (modeCode.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
			{
				// The range is set before any Value, so each position assigned below falls within
				// -7..0, with one wheel partition per step.
				bandwidthSlider.Minimum = -7;
				bandwidthSlider.Maximum = 0;
				bandwidthSlider.MouseWheelBarPartitions = 7;
				// This takes two characters from index 3, so settingCode needs at least five
				// characters. If no comparison matches, the new range stays but Value,
				// bandwidthValue and the label keep their previous contents.
				string m = settingCode.Substring(3, 2);
				if (m == EmbeddedStrings.ReadString(17646))
				{
					// Positions rise from -7 to 0 as the value grows in uneven steps: -7 gives
					// 500.0, -4 gives 1400.0 and 0 gives 3000.0.
					bandwidthSlider.Value = -7;
					bandwidthValue = 500.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70161);
				}
				else if (m == EmbeddedStrings.ReadString(23483))
				{
					bandwidthSlider.Value = -6;
					bandwidthValue = 800.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70172);
				}
				else if (m == EmbeddedStrings.ReadString(17641))
				{
					bandwidthSlider.Value = -5;
					bandwidthValue = 1200.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70183);
				}
				else if (m == EmbeddedStrings.ReadString(23488))
				{
					bandwidthSlider.Value = -4;
					bandwidthValue = 1400.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70196);
				}
				else if (m == EmbeddedStrings.ReadString(23493))
				{
					bandwidthSlider.Value = -3;
					bandwidthValue = 1700.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70209);
				}
				else if (m == EmbeddedStrings.ReadString(17636))
				{
					bandwidthSlider.Value = -2;
					bandwidthValue = 2000.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70222);
				}
				else if (m == EmbeddedStrings.ReadString(23498))
				{
					bandwidthSlider.Value = -1;
					bandwidthValue = 2400.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
				}
				else if (m == EmbeddedStrings.ReadString(17631))
				{
					bandwidthSlider.Value = 0;
					bandwidthValue = 3000.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70039);
				}
			}
			else
			{
				// The other scale has ten positions, -9..0, mapped to 50.0 through 500.0.
				bandwidthSlider.Minimum = -9;
				bandwidthSlider.Maximum = 0;
				bandwidthSlider.MouseWheelBarPartitions = 9;
				string ad = settingCode.Substring(3, 2);
				// This code and the last branch both land on position 0 with 500.0 and the same
				// label text, so two settings share the top position.
				if (ad == EmbeddedStrings.ReadString(53300))
				{
					bandwidthSlider.Value = 0;
					bandwidthValue = 500.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70161);
				}
				else if (ad == EmbeddedStrings.ReadString(23438))
				{
					// Each step up adds 50, so value = 500 + 50 * position; for example, -9 gives
					// 500 - 450 = 50.0 and -1 gives 450.0.
					bandwidthSlider.Value = -9;
					bandwidthValue = 50.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70235);
				}
				else if (ad == EmbeddedStrings.ReadString(23443))
				{
					bandwidthSlider.Value = -8;
					bandwidthValue = 100.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70244);
				}
				else if (ad == EmbeddedStrings.ReadString(23448))
				{
					bandwidthSlider.Value = -7;
					bandwidthValue = 150.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70255);
				}
				else if (ad == EmbeddedStrings.ReadString(23453))
				{
					bandwidthSlider.Value = -6;
					bandwidthValue = 200.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70078);
				}
				else if (ad == EmbeddedStrings.ReadString(23458))
				{
					bandwidthSlider.Value = -5;
					bandwidthValue = 250.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70266);
				}
				else if (ad == EmbeddedStrings.ReadString(23463))
				{
					bandwidthSlider.Value = -4;
					bandwidthValue = 300.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70277);
				}
				else if (ad == EmbeddedStrings.ReadString(23468))
				{
					bandwidthSlider.Value = -3;
					bandwidthValue = 350.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70288);
				}
				else if (ad == EmbeddedStrings.ReadString(23473))
				{
					bandwidthSlider.Value = -2;
					bandwidthValue = 400.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
				}
				else if (ad == EmbeddedStrings.ReadString(23478))
				{
					bandwidthSlider.Value = -1;
					bandwidthValue = 450.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70299);
				}
				else if (ad == EmbeddedStrings.ReadString(17646))
				{
					bandwidthSlider.Value = 0;
					bandwidthValue = 500.0;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70161);
				}
			}
		}
	}
}
