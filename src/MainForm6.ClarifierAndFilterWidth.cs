/*
 * Updates the form's clarifier and bandwidth controls from text replies. RefreshGeneralInfo reads
 * one flag character from a status string, at a position chosen by the current mode. It uses that
 * flag to switch the action button, info label and clarifier slider between an active and an
 * inactive look, and loads the slider from a five-character field of the ifGeneralInfo field.
 * ApplyFullRangeLimit and ApplyReducedRangeLimit each read a two-character code at positions 3–4
 * of a reply and a flag at position 3 of rangeInfo. The flag picks a slider range and a lookup
 * table, and the code picks the slider position, the bandwidthValue field and the label text.
 */
using System.Windows.Forms;

namespace RadioControl {
	public partial class MainForm6 {

		/// <summary>
		/// Can be called from any thread, because the first step re-enters the method on the UI
		/// thread. Both mode branches do the same work and differ only in which character of status
		/// holds the flag: index 2 outside the mode, index 6 inside it. status therefore needs at
		/// least 3 characters, or at least 7 in the second branch.
		/// </summary>
		private void RefreshGeneralInfo( string status ) {

			// Invoke blocks until the UI thread has run the re-entrant call with the same status.
			// The return stops the calling thread from touching the controls itself.
			if( this.InvokeRequired ) {
				this.Invoke( new System.Action<string>( RefreshGeneralInfo ), new object[] { status } ); return; }

			// This comparison only chooses which character of status is tested as the flag.
			if( CurrentMode != EmbeddedStrings.ReadString( 19780 ) ) {

				// A match on the flag character selects the inactive look: popup-style button and
				// hidden info label.
				if( status.Substring( 2, 1 ) == EmbeddedStrings.ReadString( 23807 ) ) {

					this.actionButton.ForeColor = this.inactiveColor;
					this.actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
					this.infoLabel.Visible = false;

					// The clarifier slider is disabled only when rtClarifierStatus differs from
					// this embedded value. Otherwise its Enabled state is left as it was.
					if( rtClarifierStatus != EmbeddedStrings.ReadString( 69889 ) ) {
						this.clarifierSlider.Enabled = false;
					}
				} else {
					this.actionButton.ForeColor = this.activeColor;
					this.actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					this.infoLabel.Visible = true;
					this.clarifierSlider.Enabled = true;

					// The offset is read from ifGeneralInfo, not from status, so that string needs
					// at least 19 characters. Convert.ToInt32 accepts a leading sign, so a field
					// such as "-0150" gives -150 and "+0150" gives 150. Non-numeric text throws a
					// FormatException before any control is changed.
					string offsetText = ifGeneralInfo.Substring( 14, 5 );
					int offset = System.Convert.ToInt32( offsetText );
					// The slider and the reading text box both end up showing the same parsed
					// offset.
					this.clarifierSlider.Value = offset;

					this.ReadingTextBox.Text = System.Convert.ToString( offset );
				}
			} else {

				// This is the same rule as the branch above, except the flag sits at index 6 of
				// status.
				if( status.Substring( 6, 1 ) == EmbeddedStrings.ReadString( 23807 ) ) {

					this.actionButton.ForeColor = this.inactiveColor;
					this.actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
					this.infoLabel.Visible = false;

					if( rtClarifierStatus != EmbeddedStrings.ReadString( 69889 ) ) {
						this.clarifierSlider.Enabled = false;
					}
				} else {
					this.actionButton.ForeColor = this.activeColor;
					this.actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					this.infoLabel.Visible = true;
					this.clarifierSlider.Enabled = true;

					// This is the same parse as the other branch, again taken from ifGeneralInfo.
					string offsetText = ifGeneralInfo.Substring( 14, 5 );
					int offset = System.Convert.ToInt32( offsetText );
					this.clarifierSlider.Value = offset;

					this.ReadingTextBox.Text = System.Convert.ToString( offset );
				}
			}
		}

		/// <summary>
		/// Chooses between two tables by the fourth character of rangeInfo. In every table, slider
		/// positions run from a negative minimum up to 0 and map to rising bandwidthValue numbers,
		/// so moving the slider right always widens the value. A code that matches no case leaves
		/// the slider value, bandwidthValue and label untouched, although the range set beforehand
		/// still changes.
		/// </summary>
		private void ApplyFullRangeLimit( string reply, string rangeInfo ) {

			if( rangeInfo.Substring( 3, 1 ) == EmbeddedStrings.ReadString( 23807 ) ) {

				// The range is set before Value, so each value assigned below lies inside the new
				// bounds. This gives 13 positions from -12 to 0, with 12 wheel partitions, one per
				// step.
				this.bandwidthSlider.Minimum = -12;
				this.bandwidthSlider.Maximum = 0;
				this.bandwidthSlider.MouseWheelBarPartitions = 12;

				// reply must have at least 5 characters for this two-character slice.
				string widthCode = reply.Substring( 3, 2 );
				// Switching on the hash narrows the choice to one case. The string comparison
				// inside each case then confirms the match, so a different code with the same hash
				// falls through with no change.
				switch ( Fnv1aHash.ComputeHash( widthCode ) ) {
					// Two codes lead to the same result here: this one and the code at case
					// 401286136 both give position -7, a value of 2400 and the same label.
					case 569209421: if( widthCode == EmbeddedStrings.ReadString( 53300 ) ) {
						this.bandwidthSlider.Value = -7;
						bandwidthValue = 2400;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 69896 );
					} break;
					case 418210850: if( widthCode == EmbeddedStrings.ReadString( 23478 ) ) {
						this.bandwidthSlider.Value = -12;
						bandwidthValue = 1800;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 69909 );
					} break;
					case 468396612: if( widthCode == EmbeddedStrings.ReadString( 17646 ) ) {
						this.bandwidthSlider.Value = -11;
						bandwidthValue = 1950;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 69922 );
					} break;
					case 485174231: if( widthCode == EmbeddedStrings.ReadString( 23483 ) ) {
						this.bandwidthSlider.Value = -10;
						bandwidthValue = 2100;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 69935 );
					} break;
					case 501951850: if( widthCode == EmbeddedStrings.ReadString( 17641 ) ) {
						this.bandwidthSlider.Value = -9;
						bandwidthValue = 2200;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 69948 );
					} break;
					case 518729469: if( widthCode == EmbeddedStrings.ReadString( 23488 ) ) {
						this.bandwidthSlider.Value = -8;
						bandwidthValue = 2300;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 69961 );
					} break;
					case 401286136: if( widthCode == EmbeddedStrings.ReadString( 23493 ) ) {
						this.bandwidthSlider.Value = -7;
						bandwidthValue = 2400;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 69896 );
					} break;
					case 418063755: if( widthCode == EmbeddedStrings.ReadString( 17636 ) ) {
						this.bandwidthSlider.Value = -6;
						bandwidthValue = 2500;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 69974 );
					} break;
					case 434841374: if( widthCode == EmbeddedStrings.ReadString( 23498 ) ) {
						this.bandwidthSlider.Value = -5;
						bandwidthValue = 2600;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 69987 );
					} break;
					case 451618993: if( widthCode == EmbeddedStrings.ReadString( 17631 ) ) {
						this.bandwidthSlider.Value = -4;
						bandwidthValue = 2700;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70000 );
					} break;
					case 334175660: if( widthCode == EmbeddedStrings.ReadString( 23508 ) ) {
						this.bandwidthSlider.Value = -3;
						bandwidthValue = 2800;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70013 );
					} break;
					case 350953279: if( widthCode == EmbeddedStrings.ReadString( 23503 ) ) {
						this.bandwidthSlider.Value = -2;
						bandwidthValue = 2900;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70026 );
					} break;
					// Values step by 150 from 1800 up to 2100, then by 100, and the last step from
					// -1 to 0 jumps by 200, from 3000 to 3200.
					case 2381486463: if( widthCode == EmbeddedStrings.ReadString( 17626 ) ) {
						this.bandwidthSlider.Value = -1;
						bandwidthValue = 3000;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70039 );
					} break;
					case 2364708844: if( widthCode == EmbeddedStrings.ReadString( 23825 ) ) {
						this.bandwidthSlider.Value = 0;
						bandwidthValue = 3200;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70052 );
					} break;
				}
			} else {

				// The narrow table has nine positions from -8 to 0, with values from 200 up to
				// 1800. The codes at cases 569209421 and 451766088 both map to -2 and 1500.
				this.bandwidthSlider.Minimum = -8;
				this.bandwidthSlider.Maximum = 0;
				this.bandwidthSlider.MouseWheelBarPartitions = 8;

				// This is the same five-character minimum for reply as in the other branch.
				string widthCode = reply.Substring( 3, 2 );
				switch ( Fnv1aHash.ComputeHash( widthCode ) ) {
					case 569209421: if( widthCode == EmbeddedStrings.ReadString( 53300 ) ) {
						this.bandwidthSlider.Value = -2;
						bandwidthValue = 1500;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70065 );
					} break;
					case 552431802: if( widthCode == EmbeddedStrings.ReadString( 23438 ) ) {
						this.bandwidthSlider.Value = -8;
						bandwidthValue = 200;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70078 );
					} break;
					case 535654183: if( widthCode == EmbeddedStrings.ReadString( 23443 ) ) {
						this.bandwidthSlider.Value = -7;
						bandwidthValue = 400;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70089 );
					} break;
					case 518876564: if( widthCode == EmbeddedStrings.ReadString( 23448 ) ) {
						this.bandwidthSlider.Value = -6;
						bandwidthValue = 600;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70100 );
					} break;
					case 502098945: if( widthCode == EmbeddedStrings.ReadString( 23453 ) ) {
						this.bandwidthSlider.Value = -5;
						bandwidthValue = 850;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70111 );
					} break;
					case 485321326: if( widthCode == EmbeddedStrings.ReadString( 23458 ) ) {
						this.bandwidthSlider.Value = -4;
						bandwidthValue = 1100;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70122 );
					} break;
					case 468543707: if( widthCode == EmbeddedStrings.ReadString( 23463 ) ) {
						this.bandwidthSlider.Value = -3;
						bandwidthValue = 1350;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70135 );
					} break;
					case 451766088: if( widthCode == EmbeddedStrings.ReadString( 23468 ) ) {
						this.bandwidthSlider.Value = -2;
						bandwidthValue = 1500;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70065 );
					} break;
					case 434988469: if( widthCode == EmbeddedStrings.ReadString( 23473 ) ) {
						this.bandwidthSlider.Value = -1;
						bandwidthValue = 1650;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70148 );
					} break;
					case 418210850: if( widthCode == EmbeddedStrings.ReadString( 23478 ) ) {
						this.bandwidthSlider.Value = 0;
						bandwidthValue = 1800;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 69909 );
					} break;
				}
			}
		}

		/// <summary>
		/// Has the same structure as ApplyFullRangeLimit, including the hash-then-compare lookup
		/// and the unchanged state on an unknown code. Only the tables differ: eight positions with
		/// values 500 to 3000, or ten positions with values 50 to 500.
		/// </summary>
		private void ApplyReducedRangeLimit( string reply, string rangeInfo ) {

			if( rangeInfo.Substring( 3, 1 ) == EmbeddedStrings.ReadString( 23807 ) ) {

				// Eight positions run from -7 (500) up to 0 (3000). For example, the code matched
				// at case 434841374 sets -1 and 2400, reusing the label text that the full-range
				// table uses for 2400.
				this.bandwidthSlider.Minimum = -7;
				this.bandwidthSlider.Maximum = 0;
				this.bandwidthSlider.MouseWheelBarPartitions = 7;

				// reply must again have at least 5 characters.
				string widthCode = reply.Substring( 3, 2 );
				switch ( Fnv1aHash.ComputeHash( widthCode ) ) {
					case 468396612: if( widthCode == EmbeddedStrings.ReadString( 17646 ) ) {
						this.bandwidthSlider.Value = -7;
						bandwidthValue = 500;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70161 );
					} break;
					case 485174231: if( widthCode == EmbeddedStrings.ReadString( 23483 ) ) {
						this.bandwidthSlider.Value = -6;
						bandwidthValue = 800;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70172 );
					} break;
					case 501951850: if( widthCode == EmbeddedStrings.ReadString( 17641 ) ) {
						this.bandwidthSlider.Value = -5;
						bandwidthValue = 1200;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70183 );
					} break;
					case 518729469: if( widthCode == EmbeddedStrings.ReadString( 23488 ) ) {
						this.bandwidthSlider.Value = -4;
						bandwidthValue = 1400;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70196 );
					} break;
					case 401286136: if( widthCode == EmbeddedStrings.ReadString( 23493 ) ) {
						this.bandwidthSlider.Value = -3;
						bandwidthValue = 1700;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70209 );
					} break;
					case 418063755: if( widthCode == EmbeddedStrings.ReadString( 17636 ) ) {
						this.bandwidthSlider.Value = -2;
						bandwidthValue = 2000;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70222 );
					} break;
					case 434841374: if( widthCode == EmbeddedStrings.ReadString( 23498 ) ) {
						this.bandwidthSlider.Value = -1;
						bandwidthValue = 2400;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 69896 );
					} break;
					case 451618993: if( widthCode == EmbeddedStrings.ReadString( 17631 ) ) {
						this.bandwidthSlider.Value = 0;
						bandwidthValue = 3000;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70039 );
					} break;
				}
			} else {

				// Ten positions from -9 to 0 rise in steps of 50. Tracing it: -9 gives 50, each
				// step right adds 50, and 0 gives 500. The codes at cases 569209421 and 468396612
				// both map to 0 and 500.
				this.bandwidthSlider.Minimum = -9;
				this.bandwidthSlider.Maximum = 0;
				this.bandwidthSlider.MouseWheelBarPartitions = 9;

				// The code is read from the same characters of reply as in every other table.
				string widthCode = reply.Substring( 3, 2 );
				switch ( Fnv1aHash.ComputeHash( widthCode ) ) {
					case 569209421: if( widthCode == EmbeddedStrings.ReadString( 53300 ) ) {
						this.bandwidthSlider.Value = 0;
						bandwidthValue = 500;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70161 );
					} break;
					case 552431802: if( widthCode == EmbeddedStrings.ReadString( 23438 ) ) {
						this.bandwidthSlider.Value = -9;
						bandwidthValue = 50;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70235 );
					} break;
					case 535654183: if( widthCode == EmbeddedStrings.ReadString( 23443 ) ) {
						this.bandwidthSlider.Value = -8;
						bandwidthValue = 100;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70244 );
					} break;
					case 518876564: if( widthCode == EmbeddedStrings.ReadString( 23448 ) ) {
						this.bandwidthSlider.Value = -7;
						bandwidthValue = 150;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70255 );
					} break;
					case 502098945: if( widthCode == EmbeddedStrings.ReadString( 23453 ) ) {
						this.bandwidthSlider.Value = -6;
						bandwidthValue = 200;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70078 );
					} break;
					case 485321326: if( widthCode == EmbeddedStrings.ReadString( 23458 ) ) {
						this.bandwidthSlider.Value = -5;
						bandwidthValue = 250;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70266 );
					} break;
					case 468543707: if( widthCode == EmbeddedStrings.ReadString( 23463 ) ) {
						this.bandwidthSlider.Value = -4;
						bandwidthValue = 300;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70277 );
					} break;
					case 451766088: if( widthCode == EmbeddedStrings.ReadString( 23468 ) ) {
						this.bandwidthSlider.Value = -3;
						bandwidthValue = 350;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70288 );
					} break;
					case 434988469: if( widthCode == EmbeddedStrings.ReadString( 23473 ) ) {
						this.bandwidthSlider.Value = -2;
						bandwidthValue = 400;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70089 );
					} break;
					case 418210850: if( widthCode == EmbeddedStrings.ReadString( 23478 ) ) {
						this.bandwidthSlider.Value = -1;
						bandwidthValue = 450;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70299 );
					} break;
					// This case repeats the result of the case at 569209421, so either code
					// selects the top position with a value of 500.
					case 468396612: if( widthCode == EmbeddedStrings.ReadString( 17646 ) ) {
						this.bandwidthSlider.Value = 0;
						bandwidthValue = 500;
						this.bandwidthLabel.Text = EmbeddedStrings.ReadString( 70161 );
					} break;
				}
			}
		}
	}
}
