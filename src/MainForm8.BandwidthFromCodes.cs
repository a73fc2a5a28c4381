/*
 * Maps two text responses onto the bandwidth slider, a numeric bandwidth or sub-band string, and a
 * label. The branch is chosen by comparing CurrentMode with a stored string, then the fourth
 * character of narrowResponse with another stored string. Each branch sets the slider's range and
 * wheel partitions first, then cuts a two-character code from widthResponse and tests it in order
 * against stored strings. The first match picks the slider position, width and string keys handed
 * to one of two local helpers. If nothing matches, only the range changes, and the value, width
 * and label keep their previous state.
 */
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm8 : Form, IRecordStore
	{
		/// <summary>
		/// narrowResponse needs at least four characters. widthResponse needs six in the first
		/// branch and five elsewhere, or Substring throws ArgumentOutOfRangeException; a null
		/// argument fails on the Substring call.
		/// </summary>
		private void SetBandwidthFromCodes(string widthResponse, string narrowResponse)
		{
			if (CurrentMode == EmbeddedStrings.ReadString(148357))
			{
				// Here the code is read from offset 4, while both other branches read from offset
				// 3.
				if (narrowResponse.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
				{
					// The range is set before any value is assigned, so the position chosen below
					// falls inside 0..23.
					bandwidthSlider.Maximum = 23;
					bandwidthSlider.Minimum = 0;
					bandwidthSlider.MouseWheelBarPartitions = 23;
					string code = widthResponse.Substring(4, 2);
					if (code == EmbeddedStrings.ReadString(53300))
					{
						// This test runs before every other one, so a code equal to this stored
						// string lands on position 13 even if a later test would also match it.
						ApplyWidth(13, 2400.0, 25597, 69896);
					}
					else if (code == EmbeddedStrings.ReadString(23438))
					{
						ApplyWidth(1, 300.0, 11177, 70277);
					}
					else if (code == EmbeddedStrings.ReadString(23443))
					{
						ApplyWidth(2, 400.0, 24775, 70089);
					}
					else if (code == EmbeddedStrings.ReadString(23448))
					{
						ApplyWidth(3, 600.0, 24845, 70100);
					}
					else if (code == EmbeddedStrings.ReadString(23453))
					{
						ApplyWidth(4, 850.0, 24645, 70111);
					}
					else if (code == EmbeddedStrings.ReadString(23458))
					{
						ApplyWidth(5, 1100.0, 25030, 70122);
					}
					else if (code == EmbeddedStrings.ReadString(23463))
					{
						ApplyWidth(6, 1200.0, 25075, 70183);
					}
					else if (code == EmbeddedStrings.ReadString(23468))
					{
						ApplyWidth(7, 1500.0, 25210, 70065);
					}
					else if (code == EmbeddedStrings.ReadString(23473))
					{
						ApplyWidth(8, 1650.0, 26511, 70148);
					}
					else if (code == EmbeddedStrings.ReadString(23478))
					{
						ApplyWidth(9, 1800.0, 7132, 69909);
					}
					else if (code == EmbeddedStrings.ReadString(17646))
					{
						// The position comes from the current ChannelCount field, not a literal,
						// so it follows whatever that field holds when the response arrives.
						ApplyWidth(ChannelCount, 1950.0, 26538, 69922);
					}
					else if (code == EmbeddedStrings.ReadString(23483))
					{
						ApplyWidth(11, 2100.0, 25462, 69935);
					}
					else if (code == EmbeddedStrings.ReadString(17641))
					{
						ApplyWidth(12, 2200.0, 26565, 70310);
					}
					else if (code == EmbeddedStrings.ReadString(23488))
					{
						ApplyWidth(13, 2400.0, 25597, 69896);
					}
					else if (code == EmbeddedStrings.ReadString(23493))
					{
						ApplyWidth(14, 2450.0, 26583, 70323);
					}
					else if (code == EmbeddedStrings.ReadString(17636))
					{
						ApplyWidth(15, 2500.0, 25642, 69974);
					}
					else if (code == EmbeddedStrings.ReadString(23498))
					{
						ApplyWidth(16, 2600.0, 25687, 69987);
					}
					else if (code == EmbeddedStrings.ReadString(17631))
					{
						ApplyWidth(17, 2700.0, 25732, 70000);
					}
					else if (code == EmbeddedStrings.ReadString(23508))
					{
						ApplyWidth(18, 2800.0, 25777, 70013);
					}
					else if (code == EmbeddedStrings.ReadString(23503))
					{
						ApplyWidth(19, 2900.0, 26628, 70026);
					}
					else if (code == EmbeddedStrings.ReadString(17626))
					{
						ApplyWidth(20, 3000.0, 25822, 70039);
					}
					else if (code == EmbeddedStrings.ReadString(23825))
					{
						ApplyWidth(21, 3200.0, 25912, 70052);
					}
					else if (code == EmbeddedStrings.ReadString(23830))
					{
						ApplyWidth(22, 3400.0, 7195, 70336);
					}
					else if (code == EmbeddedStrings.ReadString(23835))
					{
						ApplyWidth(23, 4000.0, 7204, 70349);
					}
				}
				else
				{
					// When the narrowResponse character does not match, widthResponse is not read
					// at all, and the slider always goes to 18 with width 1500.
					bandwidthSlider.Maximum = 23;
					bandwidthSlider.Minimum = 0;
					bandwidthSlider.MouseWheelBarPartitions = 24;
					ApplyWidth(18, 1500.0, 25210, 70065);
				}
			}
			else if (narrowResponse.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
			{
				// Minimum is set before Maximum, and the range is -16..0 with one wheel partition
				// per step.
				bandwidthSlider.Minimum = -16;
				bandwidthSlider.Maximum = 0;
				bandwidthSlider.MouseWheelBarPartitions = 16;
				// As a worked example, if the code matches key 17636, the slider moves to -10, six
				// steps above the minimum, with width 2500.
				string code = widthResponse.Substring(3, 2);
				if (code == EmbeddedStrings.ReadString(53300))
				{
					ApplyWidth(-11, 2400.0, 25597, 69896);
				}
				else if (code == EmbeddedStrings.ReadString(23478))
				{
					ApplyWidth(-16, 1800.0, 7132, 69909);
				}
				else if (code == EmbeddedStrings.ReadString(17646))
				{
					ApplyWidth(-15, 1950.0, 26538, 69922);
				}
				else if (code == EmbeddedStrings.ReadString(23483))
				{
					ApplyWidth(-14, 2100.0, 25462, 69935);
				}
				else if (code == EmbeddedStrings.ReadString(17641))
				{
					ApplyWidth(-13, 2200.0, 25507, 69948);
				}
				else if (code == EmbeddedStrings.ReadString(23488))
				{
					ApplyWidth(-12, 2300.0, 25552, 69961);
				}
				else if (code == EmbeddedStrings.ReadString(23493))
				{
					ApplyWidth(-11, 2400.0, 25597, 69896);
				}
				else if (code == EmbeddedStrings.ReadString(17636))
				{
					ApplyWidth(-10, 2500.0, 25642, 69974);
				}
				else if (code == EmbeddedStrings.ReadString(23498))
				{
					ApplyWidth(-9, 2600.0, 25687, 69987);
				}
				else if (code == EmbeddedStrings.ReadString(17631))
				{
					ApplyWidth(-8, 2700.0, 25732, 70000);
				}
				else if (code == EmbeddedStrings.ReadString(23508))
				{
					ApplyWidth(-7, 2800.0, 25777, 70013);
				}
				else if (code == EmbeddedStrings.ReadString(23503))
				{
					ApplyWidth(-6, 2900.0, 26628, 70026);
				}
				else if (code == EmbeddedStrings.ReadString(17626))
				{
					ApplyWidth(-5, 3000.0, 25822, 70039);
				}
				else if (code == EmbeddedStrings.ReadString(23825))
				{
					ApplyWidth(-4, 3200.0, 25912, 70052);
				}
				else if (code == EmbeddedStrings.ReadString(23830))
				{
					ApplyWidth(-3, 3400.0, 26002, 70432);
				}
				else if (code == EmbeddedStrings.ReadString(23835))
				{
					ApplyWidth(-2, 3600.0, 7240, 70445);
				}
				else if (code == EmbeddedStrings.ReadString(23840))
				{
					ApplyWidth(-1, 3800.0, 26155, 70458);
				}
				else if (code == EmbeddedStrings.ReadString(23845))
				{
					ApplyWidth(0, 4000.0, 7204, 70349);
				}
			}
			else
			{
				// This branch uses ApplyNarrowWidth, so bandwidthValue is written even when
				// isSecondaryMode is set, and no sub-band string is touched.
				bandwidthSlider.Minimum = -8;
				bandwidthSlider.Maximum = 0;
				bandwidthSlider.MouseWheelBarPartitions = 8;
				string code = widthResponse.Substring(3, 2);
				if (code == EmbeddedStrings.ReadString(53300))
				{
					ApplyNarrowWidth(-2, 1500.0, 70065);
				}
				else if (code == EmbeddedStrings.ReadString(23438))
				{
					ApplyNarrowWidth(-8, 200.0, 70078);
				}
				else if (code == EmbeddedStrings.ReadString(23443))
				{
					ApplyNarrowWidth(-7, 400.0, 70089);
				}
				else if (code == EmbeddedStrings.ReadString(23448))
				{
					ApplyNarrowWidth(-6, 600.0, 70100);
				}
				else if (code == EmbeddedStrings.ReadString(23453))
				{
					ApplyNarrowWidth(-5, 850.0, 70111);
				}
				else if (code == EmbeddedStrings.ReadString(23458))
				{
					ApplyNarrowWidth(-4, 1100.0, 70122);
				}
				else if (code == EmbeddedStrings.ReadString(23463))
				{
					ApplyNarrowWidth(-3, 1350.0, 70135);
				}
				else if (code == EmbeddedStrings.ReadString(23468))
				{
					ApplyNarrowWidth(-2, 1500.0, 70065);
				}
				else if (code == EmbeddedStrings.ReadString(23473))
				{
					ApplyNarrowWidth(-1, 1650.0, 70148);
				}
				else if (code == EmbeddedStrings.ReadString(23478))
				{
					ApplyNarrowWidth(0, 1800.0, 69909);
				}
			}

			// Moves the slider, then stores either the numeric width or the sub-band string,
			// depending on isSecondaryMode. In secondary mode the width argument is ignored, and
			// in normal mode subBandKey is unused. The label is updated in both cases.
			void ApplyWidth(int sliderValue, double width, int subBandKey, int labelKey)
			{
				bandwidthSlider.Value = sliderValue;
				if (!isSecondaryMode)
				{
					bandwidthValue = width;
				}
				else
				{
					subBandWidth = EmbeddedStrings.ReadString(subBandKey);
				}
				bandwidthLabel.Text = EmbeddedStrings.ReadString(labelKey);
			}

			// Unlike ApplyWidth, this helper does not check isSecondaryMode and takes no sub-band
			// key. It always overwrites bandwidthValue and the label.
			void ApplyNarrowWidth(int sliderValue, double width, int labelKey)
			{
				bandwidthSlider.Value = sliderValue;
				bandwidthValue = width;
				bandwidthLabel.Text = EmbeddedStrings.ReadString(labelKey);
			}
		}
	}
}
