/*
 * Turns two-character bandwidth codes, read from fixed positions of device response strings, into
 * the form's bandwidth slider position, its numeric bandwidth field or compact-mode text, and its
 * status label. It also turns them into display text through a lookup keyed by mode.
 * SetBandwidthFromCode changes form state: it picks one of two slider ranges from a character of
 * the mode response, then matches the bandwidth code within that range. LookupBandwidthText
 * changes no fields; it picks a table by mode code and falls back to one fixed entry. All
 * comparison strings and texts come from EmbeddedStrings by index.
 */
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4 : Form, IRecordStore
	{
		/// <summary>
		/// Reads the bandwidth code from characters 3 and 4 of response and the range selector from
		/// character 3 of modeResponse. Substring throws ArgumentOutOfRangeException when response
		/// is shorter than five characters or modeResponse is shorter than four, and a null
		/// modeResponse throws before anything is set. When no code in the chosen branch matches,
		/// only the slider range and partition count change.
		/// </summary>
		private void SetBandwidthFromCode(string response, string modeResponse)
		{
			// A match gives seven slider positions from -6 to 0. Any other character gives ten
			// positions from -9 to 0.
			if (modeResponse.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
			{
				// Range and partition count are reset on every call, so the slider matches the
				// branch taken even when no code then matches.
				bandwidthSlider.Minimum = -6;
				bandwidthSlider.Maximum = 0;
				bandwidthSlider.MouseWheelBarPartitions = 6;
				// Steps here are uneven. Positions -6 to 0 give 500, 800, 1200, 1400, 1700, 2000
				// and 2400 when not compact, so no formula replaces the chain.
				string m = response.Substring(3, 2);
				if (m == EmbeddedStrings.ReadString(17646))
				{
					bandwidthSlider.Value = -6;
					// In compact mode bandwidthValue keeps its old value and the width is stored
					// as text in subBandWidth instead. The status label is set in both modes.
					if (!IsCompact)
					{
						bandwidthValue = 500d;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(24810);
					}
					statusLabel.Text = EmbeddedStrings.ReadString(70161);
				}
				else if (m == EmbeddedStrings.ReadString(23483))
				{
					bandwidthSlider.Value = -5;
					if (!IsCompact)
					{
						bandwidthValue = 800d;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(24915);
					}
					statusLabel.Text = EmbeddedStrings.ReadString(70172);
				}
				else if (m == EmbeddedStrings.ReadString(17641))
				{
					bandwidthSlider.Value = -4;
					if (!IsCompact)
					{
						bandwidthValue = 1200d;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25075);
					}
					statusLabel.Text = EmbeddedStrings.ReadString(70183);
				}
				else if (m == EmbeddedStrings.ReadString(23488))
				{
					bandwidthSlider.Value = -3;
					if (!IsCompact)
					{
						bandwidthValue = 1400d;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25165);
					}
					statusLabel.Text = EmbeddedStrings.ReadString(70196);
				}
				else if (m == EmbeddedStrings.ReadString(23493))
				{
					bandwidthSlider.Value = -2;
					if (!IsCompact)
					{
						bandwidthValue = 1700d;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25300);
					}
					statusLabel.Text = EmbeddedStrings.ReadString(70209);
				}
				else if (m == EmbeddedStrings.ReadString(17636))
				{
					bandwidthSlider.Value = -1;
					if (!IsCompact)
					{
						bandwidthValue = 2000d;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25417);
					}
					statusLabel.Text = EmbeddedStrings.ReadString(70222);
				}
				else if (m == EmbeddedStrings.ReadString(23498))
				{
					bandwidthSlider.Value = 0;
					if (!IsCompact)
					{
						bandwidthValue = 2400d;
					}
					else
					{
						subBandWidth = EmbeddedStrings.ReadString(25597);
					}
					statusLabel.Text = EmbeddedStrings.ReadString(69896);
				}
			}
			else
			{
				bandwidthSlider.Minimum = -9;
				bandwidthSlider.Maximum = 0;
				bandwidthSlider.MouseWheelBarPartitions = 9;
				// Here the value follows 500 + 50 × position: position -9 gives 50 and -1 gives
				// 450. Unlike the other branch, bandwidthValue is written whatever IsCompact is,
				// and subBandWidth is never touched.
				string ak = response.Substring(3, 2);
				// Two codes lead to position 0 and 500: this first one and the last one. The last
				// one is the same code that gives -6 and 500 in the seven-position range, so one
				// code lands on different slider positions depending on the selector character.
				if (ak == EmbeddedStrings.ReadString(53300))
				{
					bandwidthSlider.Value = 0;
					bandwidthValue = 500d;
					statusLabel.Text = EmbeddedStrings.ReadString(70161);
				}
				else if (ak == EmbeddedStrings.ReadString(23438))
				{
					bandwidthSlider.Value = -9;
					bandwidthValue = 50d;
					statusLabel.Text = EmbeddedStrings.ReadString(70235);
				}
				else if (ak == EmbeddedStrings.ReadString(23443))
				{
					bandwidthSlider.Value = -8;
					bandwidthValue = 100d;
					statusLabel.Text = EmbeddedStrings.ReadString(70244);
				}
				else if (ak == EmbeddedStrings.ReadString(23448))
				{
					bandwidthSlider.Value = -7;
					bandwidthValue = 150d;
					statusLabel.Text = EmbeddedStrings.ReadString(70255);
				}
				else if (ak == EmbeddedStrings.ReadString(23453))
				{
					bandwidthSlider.Value = -6;
					bandwidthValue = 200d;
					statusLabel.Text = EmbeddedStrings.ReadString(70078);
				}
				else if (ak == EmbeddedStrings.ReadString(23458))
				{
					bandwidthSlider.Value = -5;
					bandwidthValue = 250d;
					statusLabel.Text = EmbeddedStrings.ReadString(70266);
				}
				else if (ak == EmbeddedStrings.ReadString(23463))
				{
					bandwidthSlider.Value = -4;
					bandwidthValue = 300d;
					statusLabel.Text = EmbeddedStrings.ReadString(70277);
				}
				else if (ak == EmbeddedStrings.ReadString(23468))
				{
					bandwidthSlider.Value = -3;
					bandwidthValue = 350d;
					statusLabel.Text = EmbeddedStrings.ReadString(70288);
				}
				else if (ak == EmbeddedStrings.ReadString(23473))
				{
					bandwidthSlider.Value = -2;
					bandwidthValue = 400d;
					statusLabel.Text = EmbeddedStrings.ReadString(70089);
				}
				else if (ak == EmbeddedStrings.ReadString(23478))
				{
					bandwidthSlider.Value = -1;
					bandwidthValue = 450d;
					statusLabel.Text = EmbeddedStrings.ReadString(70299);
				}
				else if (ak == EmbeddedStrings.ReadString(17646))
				{
					bandwidthSlider.Value = 0;
					bandwidthValue = 500d;
					statusLabel.Text = EmbeddedStrings.ReadString(70161);
				}
			}
		}

		/// <summary>
		/// Uses plain string equality, so a null modeCode or bandwidthCode matches nothing and
		/// returns the fallback entry at the end instead of throwing.
		/// </summary>
		private string LookupBandwidthText(string bandwidthCode, string modeCode)
		{
			string text = modeCode;
			// Two mode codes use the longer table of 24 bandwidth codes. Its first code returns
			// the same entry as the fallback.
			if (text == EmbeddedStrings.ReadString(23438) || text == EmbeddedStrings.ReadString(23443))
			{
				string code = bandwidthCode;
				if (code == EmbeddedStrings.ReadString(53300))
				{
					return EmbeddedStrings.ReadString(712);
				}
				if (code == EmbeddedStrings.ReadString(23438))
				{
					return EmbeddedStrings.ReadString(70277);
				}
				if (code == EmbeddedStrings.ReadString(23443))
				{
					return EmbeddedStrings.ReadString(70089);
				}
				if (code == EmbeddedStrings.ReadString(23448))
				{
					return EmbeddedStrings.ReadString(70100);
				}
				if (code == EmbeddedStrings.ReadString(23453))
				{
					return EmbeddedStrings.ReadString(70111);
				}
				if (code == EmbeddedStrings.ReadString(23458))
				{
					return EmbeddedStrings.ReadString(70122);
				}
				if (code == EmbeddedStrings.ReadString(23463))
				{
					return EmbeddedStrings.ReadString(70183);
				}
				if (code == EmbeddedStrings.ReadString(23468))
				{
					return EmbeddedStrings.ReadString(70065);
				}
				if (code == EmbeddedStrings.ReadString(23473))
				{
					return EmbeddedStrings.ReadString(70148);
				}
				if (code == EmbeddedStrings.ReadString(23478))
				{
					return EmbeddedStrings.ReadString(69909);
				}
				if (code == EmbeddedStrings.ReadString(17646))
				{
					return EmbeddedStrings.ReadString(69922);
				}
				if (code == EmbeddedStrings.ReadString(23483))
				{
					return EmbeddedStrings.ReadString(69935);
				}
				if (code == EmbeddedStrings.ReadString(17641))
				{
					return EmbeddedStrings.ReadString(69948);
				}
				if (code == EmbeddedStrings.ReadString(23488))
				{
					return EmbeddedStrings.ReadString(69961);
				}
				if (code == EmbeddedStrings.ReadString(23493))
				{
					return EmbeddedStrings.ReadString(69896);
				}
				if (code == EmbeddedStrings.ReadString(17636))
				{
					return EmbeddedStrings.ReadString(69974);
				}
				if (code == EmbeddedStrings.ReadString(23498))
				{
					return EmbeddedStrings.ReadString(69987);
				}
				if (code == EmbeddedStrings.ReadString(17631))
				{
					return EmbeddedStrings.ReadString(70000);
				}
				if (code == EmbeddedStrings.ReadString(23508))
				{
					return EmbeddedStrings.ReadString(70013);
				}
				// The five codes from here on appear only in this table; under the seven modes
				// below they reach the fallback.
				if (code == EmbeddedStrings.ReadString(23503))
				{
					return EmbeddedStrings.ReadString(70026);
				}
				if (code == EmbeddedStrings.ReadString(17626))
				{
					return EmbeddedStrings.ReadString(70039);
				}
				if (code == EmbeddedStrings.ReadString(23825))
				{
					return EmbeddedStrings.ReadString(70052);
				}
				if (code == EmbeddedStrings.ReadString(23830))
				{
					return EmbeddedStrings.ReadString(70336);
				}
				if (code == EmbeddedStrings.ReadString(23835))
				{
					return EmbeddedStrings.ReadString(70349);
				}
			}
			else if (text == EmbeddedStrings.ReadString(23448) || text == EmbeddedStrings.ReadString(69116) || text == EmbeddedStrings.ReadString(39816) || text == EmbeddedStrings.ReadString(23468) || text == EmbeddedStrings.ReadString(23463) || text == EmbeddedStrings.ReadString(23478) || text == EmbeddedStrings.ReadString(23473))
			{
				// Seven mode codes share this 19-code table. Codes two through eleven return the
				// same entries that SetBandwidthFromCode puts on the status label for 50 to 500 in
				// its ten-position range. The first code, which that method also maps to 500,
				// returns the fallback entry here.
				string code = bandwidthCode;
				if (code == EmbeddedStrings.ReadString(53300))
				{
					return EmbeddedStrings.ReadString(712);
				}
				if (code == EmbeddedStrings.ReadString(23438))
				{
					return EmbeddedStrings.ReadString(70235);
				}
				if (code == EmbeddedStrings.ReadString(23443))
				{
					return EmbeddedStrings.ReadString(70244);
				}
				if (code == EmbeddedStrings.ReadString(23448))
				{
					return EmbeddedStrings.ReadString(70255);
				}
				if (code == EmbeddedStrings.ReadString(23453))
				{
					return EmbeddedStrings.ReadString(70078);
				}
				if (code == EmbeddedStrings.ReadString(23458))
				{
					return EmbeddedStrings.ReadString(70266);
				}
				if (code == EmbeddedStrings.ReadString(23463))
				{
					return EmbeddedStrings.ReadString(70277);
				}
				if (code == EmbeddedStrings.ReadString(23468))
				{
					return EmbeddedStrings.ReadString(70288);
				}
				if (code == EmbeddedStrings.ReadString(23473))
				{
					return EmbeddedStrings.ReadString(70089);
				}
				if (code == EmbeddedStrings.ReadString(23478))
				{
					return EmbeddedStrings.ReadString(70299);
				}
				if (code == EmbeddedStrings.ReadString(17646))
				{
					return EmbeddedStrings.ReadString(70161);
				}
				if (code == EmbeddedStrings.ReadString(23483))
				{
					return EmbeddedStrings.ReadString(70100);
				}
				if (code == EmbeddedStrings.ReadString(17641))
				{
					return EmbeddedStrings.ReadString(70172);
				}
				if (code == EmbeddedStrings.ReadString(23488))
				{
					return EmbeddedStrings.ReadString(70183);
				}
				if (code == EmbeddedStrings.ReadString(23493))
				{
					return EmbeddedStrings.ReadString(70196);
				}
				if (code == EmbeddedStrings.ReadString(17636))
				{
					return EmbeddedStrings.ReadString(70209);
				}
				if (code == EmbeddedStrings.ReadString(23498))
				{
					return EmbeddedStrings.ReadString(70222);
				}
				if (code == EmbeddedStrings.ReadString(17631))
				{
					return EmbeddedStrings.ReadString(69896);
				}
				if (code == EmbeddedStrings.ReadString(23508))
				{
					return EmbeddedStrings.ReadString(70039);
				}
			}
			// Reached for a mode in neither group, or for a code missing from the chosen table.
			return EmbeddedStrings.ReadString(712);
		}
	}
}
