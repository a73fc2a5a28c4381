/*
 * Turns two reply strings into the bandwidth slider's range and position, the bandwidth label text
 * and a stored bandwidth. The fourth character of the mode reply chooses between a 19-step table
 * and a 9-step table. The two characters at index 3 of the width reply then choose a row in that
 * table. Each table is an if/else-if chain of fixed rows.
 */
namespace RadioControl {
	public partial class MainForm8 : System.Windows.Forms.Form,IRecordStore {
		/// <summary>
		/// Both replies must be long enough for their Substring calls, at least 4 characters for
		/// modeReply and 5 for widthReply, or Substring throws ArgumentOutOfRangeException. The
		/// slider range is reset before the code is matched, so a width code that matches no row
		/// still changes the range but leaves the Value, label and stored bandwidth as they were.
		/// </summary>
		void ApplyBandwidthSettings(string widthReply,string modeReply) {
			// Only this one character is compared, so any mode reply whose fourth character
			// differs from the embedded string falls through to the 9-step table in the else
			// branch.
			if ( modeReply.Substring(3,1) == EmbeddedStrings.ReadString(23807) ) {
				bandwidthSlider.Minimum = -18;
				bandwidthSlider.Maximum = 0;
				// The partition count equals the span from -18 to 0, so the mouse wheel appears to
				// move one table row per partition.
				bandwidthSlider.MouseWheelBarPartitions = 18;
				// Both branches read the same two characters, but each looks them up in its own
				// table.
				string widthCode = widthReply.Substring(3,2);
				// In an else-if chain the first matching row wins, so this row takes priority over
				// every later row with the same code. It gives the same slider value, bandwidth
				// and label as the -12 row further down.
				if ( widthCode == EmbeddedStrings.ReadString(53300) ) {
					bandwidthSlider.Value = -12;
					// In secondary mode the numeric bandwidthValue is left alone and only the
					// string subBandWidth is set. The slider and label are updated in both modes.
					if ( !isSecondaryMode ) {
						bandwidthValue = 2400;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(25597);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
				} else if ( widthCode == EmbeddedStrings.ReadString(23468) ) {
					// From -18 to -12 the bandwidth rises by 150 per step, for example -14 gives
					// 1500 + 4 × 150 = 2100.
					bandwidthSlider.Value = -18;
					if ( !isSecondaryMode ) {
						bandwidthValue = 1500;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(25210);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70065);
				} else if ( widthCode == EmbeddedStrings.ReadString(23473) ) {
					bandwidthSlider.Value = -17;
					if ( !isSecondaryMode ) {
						bandwidthValue = 1650;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(26511);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70148);
				} else if ( widthCode == EmbeddedStrings.ReadString(23478) ) {
					bandwidthSlider.Value = -16;
					if ( !isSecondaryMode ) {
						bandwidthValue = 1800;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(7132);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69909);
				} else if ( widthCode == EmbeddedStrings.ReadString(17646) ) {
					bandwidthSlider.Value = -15;
					if ( !isSecondaryMode ) {
						bandwidthValue = 1950;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(26538);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69922);
				} else if ( widthCode == EmbeddedStrings.ReadString(23483) ) {
					bandwidthSlider.Value = -14;
					if ( !isSecondaryMode ) {
						bandwidthValue = 2100;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(25462);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69935);
				} else if ( widthCode == EmbeddedStrings.ReadString(17641) ) {
					bandwidthSlider.Value = -13;
					if ( !isSecondaryMode ) {
						bandwidthValue = 2250;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(26565);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70310);
				} else if ( widthCode == EmbeddedStrings.ReadString(23488) ) {
					bandwidthSlider.Value = -12;
					if ( !isSecondaryMode ) {
						bandwidthValue = 2400;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(25597);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
				} else if ( widthCode == EmbeddedStrings.ReadString(23493) ) {
					// Slider positions -12 and -11 both give 2400 and the same label, so two
					// positions share one bandwidth.
					bandwidthSlider.Value = -11;
					if ( !isSecondaryMode ) {
						bandwidthValue = 2400;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(25597);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69896);
				} else if ( widthCode == EmbeddedStrings.ReadString(17636) ) {
					// From -10 to -5 the bandwidth rises by 100 per step (2500 to 3000), and from
					// -4 to 0 by 200 per step (3200 to 4000).
					bandwidthSlider.Value = -10;
					if ( !isSecondaryMode ) {
						bandwidthValue = 2500;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(25642);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69974);
				} else if ( widthCode == EmbeddedStrings.ReadString(23498) ) {
					bandwidthSlider.Value = -9;
					if ( !isSecondaryMode ) {
						bandwidthValue = 2600;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(25687);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69987);
				} else if ( widthCode == EmbeddedStrings.ReadString(17631) ) {
					bandwidthSlider.Value = -8;
					if ( !isSecondaryMode ) {
						bandwidthValue = 2700;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(25732);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70000);
				} else if ( widthCode == EmbeddedStrings.ReadString(23508) ) {
					bandwidthSlider.Value = -7;
					if ( !isSecondaryMode ) {
						bandwidthValue = 2800;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(25777);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70013);
				} else if ( widthCode == EmbeddedStrings.ReadString(23503) ) {
					bandwidthSlider.Value = -6;
					if ( !isSecondaryMode ) {
						bandwidthValue = 2900;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(26628);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70026);
				} else if ( widthCode == EmbeddedStrings.ReadString(17626) ) {
					bandwidthSlider.Value = -5;
					if ( !isSecondaryMode ) {
						bandwidthValue = 3000;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(25822);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70039);
				} else if ( widthCode == EmbeddedStrings.ReadString(23825) ) {
					bandwidthSlider.Value = -4;
					if ( !isSecondaryMode ) {
						bandwidthValue = 3200;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(25912);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70052);
				} else if ( widthCode == EmbeddedStrings.ReadString(23830) ) {
					bandwidthSlider.Value = -3;
					if ( !isSecondaryMode ) {
						bandwidthValue = 3400;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(26002);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70432);
				} else if ( widthCode == EmbeddedStrings.ReadString(23835) ) {
					bandwidthSlider.Value = -2;
					if ( !isSecondaryMode ) {
						bandwidthValue = 3600;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(7240);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70445);
				} else if ( widthCode == EmbeddedStrings.ReadString(23840) ) {
					bandwidthSlider.Value = -1;
					if ( !isSecondaryMode ) {
						bandwidthValue = 3800;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(26155);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70458);
				} else if ( widthCode == EmbeddedStrings.ReadString(23845) ) {
					// The top of this table, slider 0, gives 4000, the widest bandwidth in either
					// table.
					bandwidthSlider.Value = 0;
					if ( !isSecondaryMode ) {
						bandwidthValue = 4000;
					} else {
						subBandWidth = EmbeddedStrings.ReadString(7204);
					}
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70349);
				}
			} else {
				// This table spans -8 to 0 with 8 partitions. It never checks isSecondaryMode, so
				// bandwidthValue is always written and subBandWidth is never touched here.
				bandwidthSlider.Minimum = -8;
				bandwidthSlider.Maximum = 0;
				bandwidthSlider.MouseWheelBarPartitions = 8;
				string widthCode = widthReply.Substring(3,2);
				// This code is the same one tested first in the 19-step table, but here it puts
				// the slider at 0 with 1500. Another row later in this chain maps to 1500 at
				// slider -2.
				if ( widthCode == EmbeddedStrings.ReadString(53300) ) {
					bandwidthSlider.Value = 0;
					bandwidthValue = 1500;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70065);
				} else if ( widthCode == EmbeddedStrings.ReadString(23438) ) {
					// The bandwidth rises by 200 per step up to -6 (600), then by 250 per step to
					// -3 (1350), then by 150 per step to 0 (1800).
					bandwidthSlider.Value = -8;
					bandwidthValue = 200;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70078);
				} else if ( widthCode == EmbeddedStrings.ReadString(23443) ) {
					bandwidthSlider.Value = -7;
					bandwidthValue = 400;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70089);
				} else if ( widthCode == EmbeddedStrings.ReadString(23448) ) {
					bandwidthSlider.Value = -6;
					bandwidthValue = 600;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70100);
				} else if ( widthCode == EmbeddedStrings.ReadString(23453) ) {
					bandwidthSlider.Value = -5;
					bandwidthValue = 850;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70111);
				} else if ( widthCode == EmbeddedStrings.ReadString(23458) ) {
					bandwidthSlider.Value = -4;
					bandwidthValue = 1100;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70122);
				} else if ( widthCode == EmbeddedStrings.ReadString(23463) ) {
					bandwidthSlider.Value = -3;
					bandwidthValue = 1350;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70135);
				} else if ( widthCode == EmbeddedStrings.ReadString(23468) ) {
					bandwidthSlider.Value = -2;
					bandwidthValue = 1500;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70065);
				} else if ( widthCode == EmbeddedStrings.ReadString(23473) ) {
					bandwidthSlider.Value = -1;
					bandwidthValue = 1650;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(70148);
				} else if ( widthCode == EmbeddedStrings.ReadString(23478) ) {
					// The last row puts the slider at 0 with 1800. The first row also uses slider
					// 0, so slider 0 can show either 1500 or 1800 depending on which code arrived.
					bandwidthSlider.Value = 0;
					bandwidthValue = 1800;
					bandwidthLabel.Text = EmbeddedStrings.ReadString(69909);
				}
			}
		}
	}
}
