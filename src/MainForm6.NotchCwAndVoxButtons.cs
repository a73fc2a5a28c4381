/*
 * Event handlers for the radio's front-panel buttons and check boxes: each turns a click into one
 * command string sent through radioLink.SendCommand, with true as the second argument every time.
 * Most toggles keep no separate flag; the button's ForeColor (activeColor or inactiveColor) or its
 * Text is the state, and the handler flips it together with FlatStyle (Standard for on, Popup for
 * off). Many handlers first check a cached mode value (mdCached, mdMode or CurrentMode) and do
 * nothing otherwise. After sending, they record the new setting in a form field such as Agc,
 * bcAutoNotch, naNarrowStatus, cwSideTone, krKeyer, voxStatus or rtClarifierStatus.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Text.   RegularExpressions;

namespace RadioControl
{
	public partial class MainForm6 : Form,IRecordStore
	{
		/// <summary>
		/// Each of these six handlers sends one fixed command and changes no control or field.
		/// </summary>
		private void SendPresetOne(object sender,System.EventArgs e)
		{
			radioLink.SendCommand(EmbeddedStrings.ReadString(71701),true);
		}
		private void ReadKeyerState(object sender,System.EventArgs e)
		{
			radioLink.SendCommand(EmbeddedStrings.ReadString(71734),true);
		}
		private void ReadSideToneState(object sender,System.EventArgs e)
		{
			radioLink.SendCommand(EmbeddedStrings.ReadString(71745),true);
		}
		private void SendMuteCommand(object sender,System.EventArgs e)
		{
			radioLink.SendCommand(EmbeddedStrings.ReadString(41029),true);
		}
		private void ReadAgcValue(object sender,System.EventArgs e)
		{
			radioLink.SendCommand(EmbeddedStrings.ReadString(17861),true);
		}
		private void ReadNarrowValue(object sender,System.EventArgs e)
		{
			radioLink.SendCommand(EmbeddedStrings.ReadString(71756),true);
		}
		/// <summary>
		/// Part 1: Button fo AGC action
		/// </summary>
		private void OnAgcButtonClick(object sender,System.EventArgs e)
		{
			// With UseSubBandWidth true the click is ignored entirely. Otherwise the button text
			// selects one of five steps in a cycle, and each step writes the next label.
			if(!(UseSubBandWidth))
			{
				string agcText = agcButton.Text;
				// The cycle advances text 70492 to 70503 to 70514 to 70525 to 70536 and back to
				// 70492. The first four labels leave the button in the active look. Only the wrap
				// back to the first label restores inactiveColor and Popup. If the text matches
				// none of the five labels, nothing is sent.
				if(agcText == EmbeddedStrings.ReadString(70492))
				{
					agcButton.Text = EmbeddedStrings.ReadString(70503);
					this.agcButton.ForeColor = this.activeColor;
					this.agcButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					radioLink.SendCommand(EmbeddedStrings.ReadString(70968),true);
					Agc = EmbeddedStrings.ReadString(70979);
				}
				else if(agcText == EmbeddedStrings.ReadString(70503))
				{
					agcButton.Text = EmbeddedStrings.ReadString(70514);
					this.agcButton.ForeColor = this.activeColor;
					this.agcButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					radioLink.SendCommand(EmbeddedStrings.ReadString(70988),true);
					Agc = EmbeddedStrings.ReadString(70999);
				}
				else if(agcText == EmbeddedStrings.ReadString(70514))
				{
					agcButton.Text = EmbeddedStrings.ReadString(70525);
					this.agcButton.ForeColor = this.activeColor;
					this.agcButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					radioLink.SendCommand(EmbeddedStrings.ReadString(71008),true);
					Agc = EmbeddedStrings.ReadString(71019);
				}
				else if(agcText == EmbeddedStrings.ReadString(70525))
				{
					agcButton.Text = EmbeddedStrings.ReadString(70536);
					this.agcButton.ForeColor = this.activeColor;
					this.agcButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					radioLink.SendCommand(EmbeddedStrings.ReadString(71028),true);
					Agc = EmbeddedStrings.ReadString(71039);
				}
				else if(agcText == EmbeddedStrings.ReadString(70536))
				{
					agcButton.Text = EmbeddedStrings.ReadString(70492);
					this.agcButton.ForeColor = this.inactiveColor;
					this.agcButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
					radioLink.SendCommand(EmbeddedStrings.ReadString(71048),true);
					Agc = EmbeddedStrings.ReadString(51903);
				}
			}
		}
		/// <summary>
		/// Part 1: Button for Manual notch action
		/// </summary>
		private void OnNotchCheckChanged(object sender,System.EventArgs e)
		{
			// The branch follows the check box's new state. Unchecked sends one command, stores
			// one bpManualNotch value and locks the notch slider. Checked sends the other command
			// and unlocks the slider. The Checked assignments write back the value the box already
			// holds.
			if(!(this.autoApplyCheckBox.Checked))
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(71767),true);
				this.autoApplyCheckBox.Checked = false;
				bpManualNotch = EmbeddedStrings.ReadString(71784);
				this.notchSlider.Enabled = false;
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(71799),true);
				this.autoApplyCheckBox.Checked = true;
				bpManualNotch = EmbeddedStrings.ReadString(69687);
				this.notchSlider.Enabled = true;
			}
		}
		private void OnSliderCheckChanged(object sender,System.EventArgs e)
		{
			// The contour slider is usable only while invertCheckBox is checked, so the slider's
			// Enabled always mirrors the command just sent.
			if(this.invertCheckBox.Checked)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(71816),true);
				this.contourSlider.Enabled = true;
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(71835),true);
				this.contourSlider.Enabled = false;
			}
		}
		private void OnModeChanged2(object sender,System.EventArgs e)
		{
			// This handler acts only when mdMode equals one of two specific values. In any other
			// mode the check box changes without sending a command or touching the slider.
			if(mdMode == EmbeddedStrings.ReadString(23448) || mdMode == EmbeddedStrings.ReadString(23468))
			{
				if(this.modeCheckBox.Checked)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(71854),true);
					this.contourSlider.Enabled = true;
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(71873),true);
					this.contourSlider.Enabled = false;
				}
			}
		}
		/// <summary>
		/// Part 1: Button for Auto Notch action
		/// </summary>
		private void OnAutoNotchClick(object sender,System.EventArgs e)
		{
			// Only an exact activeColor match counts as on. Any other colour, including a startup
			// colour that is neither, is treated as off, and the click turns the feature on.
			// autoNotchLabel is shown only while auto notch is on.
			if(this.autoNotchButton.ForeColor == this.activeColor)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(71892),true);
				this.autoNotchButton.ForeColor = this.inactiveColor;
				this.autoNotchButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
				bcAutoNotch = EmbeddedStrings.ReadString(71903);
				this.autoNotchLabel.Visible = false;
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(71912),true);
				this.autoNotchButton.ForeColor = this.activeColor;
				this.autoNotchButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
				bcAutoNotch = EmbeddedStrings.ReadString(71923);
				this.autoNotchLabel.Visible = true;
			}
		}
		/// <summary>
		/// Part 1: Button for Narrow/Normal action
		/// </summary>
		private void OnNarrowClick(object sender,System.EventArgs e)
		{
			// This is the mirror of the auto-notch test: only inactiveColor counts as off. Any
			// other colour takes the off branch, so the first click from an unexpected colour
			// turns narrow off.
			if(this.narrowButton.ForeColor == this.inactiveColor)
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(71932),true);
				this.narrowButton.ForeColor = this.activeColor;
				this.narrowButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
				naNarrowStatus = EmbeddedStrings.ReadString(71943);
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(71952),true);
				this.narrowButton.ForeColor = this.inactiveColor;
				this.narrowButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
				naNarrowStatus = EmbeddedStrings.ReadString(69716);
			}
		}
		private void OnSideToneClick(object sender,System.EventArgs e)
		{
			// The side-tone button reacts only when mdCached holds one of two mode values, the
			// same pair the keyer handler checks.
			if(mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536))
			{
				// When the button carries the label 71963, it acts as a momentary press rather
				// than a toggle. It shows the active look, sends a command chosen by CurrentMode,
				// waits 200 ms on the calling thread, then restores the inactive look. cwSideTone
				// is not updated in this path.
				if(this.ToggleButton.Text == EmbeddedStrings.ReadString(71963))
				{
					ToggleButton.ForeColor = activeColor;
					ToggleButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					if(CurrentMode == EmbeddedStrings.ReadString(19780))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(71970),true);
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(71979),true);
					}
					Thread.Sleep(200);
					ToggleButton.ForeColor = inactiveColor;
					ToggleButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
				}
				else
				{
					// Under any other label the click is an ordinary colour-keyed toggle. It
					// records the result in cwSideTone.
					if(ToggleButton.ForeColor == activeColor)
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(71986),true);
						ToggleButton.ForeColor = inactiveColor;
						ToggleButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
						cwSideTone = EmbeddedStrings.ReadString(71995);
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(72002),true);
						ToggleButton.ForeColor = activeColor;
						ToggleButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						cwSideTone = EmbeddedStrings.ReadString(72011);
					}
				}
			}
		}
		private void OnKeyerClick(object sender,System.EventArgs e)
		{
			// The keyer is toggled only in the same two cached modes as the side tone. Its state
			// lives in the button colour and in krKeyer.
			if(mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536))
			{
				if(this.keyerButton.ForeColor == activeColor)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(72018),true);
					keyerButton.ForeColor = inactiveColor;
					keyerButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
					krKeyer = EmbeddedStrings.ReadString(72027);
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(72034),true);
					keyerButton.ForeColor = activeColor;
					keyerButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					krKeyer = EmbeddedStrings.ReadString(72043);
				}
			}
		}
		private void OnToggleFloatingPanel(object sender,System.EventArgs e)
		{
			// isConnectionOpen is the only record of whether the CW memory window is up. Each open
			// builds a new CwMemoryForm, and Show(this) makes the main form its owner. The second
			// click closes that instance and clears the flag, so the two must stay paired.
			if(!(isConnectionOpen))
			{
				Form form = new CwMemoryForm(this);
				this.floatingPanel = form;
				floatingPanel.Show(this);
				isConnectionOpen = true;
			}
			else
			{
				floatingPanel.Close();
				isConnectionOpen = false;
			}
		}
		/// <summary>
		/// Part 1: Button for VOX action
		/// </summary>
		private void OnVoxClick(object sender,System.EventArgs e)
		{
			// VOX can be switched only when mdCached equals one of seven mode values.
			// diagnosticsRunButton's colour carries the VOX state, and voxStatus gets one of two
			// stored strings.
			if(mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491) || mdCached == EmbeddedStrings.ReadString(69509) || mdCached == EmbeddedStrings.ReadString(69518) || mdCached == EmbeddedStrings.ReadString(69572) || mdCached == EmbeddedStrings.ReadString(69590) || mdCached == EmbeddedStrings.ReadString(69599))
			{
				if(this.diagnosticsRunButton.ForeColor == this.inactiveColor)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(72050),true);
					this.diagnosticsRunButton.ForeColor = this.activeColor;
					this.diagnosticsRunButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					voxStatus = EmbeddedStrings.ReadString(70485);
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(72059),true);
					this.diagnosticsRunButton.ForeColor = this.inactiveColor;
					this.diagnosticsRunButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
					voxStatus = EmbeddedStrings.ReadString(70478);
				}
			}
		}
		/// <summary>
		/// Part 1: Button for Clar ON/OFF action
		/// </summary>
		private void OnClarifierClick(object sender,System.EventArgs e)
		{
			// Modes other than the one named by string 19780 use a plain on/off command pair. In
			// that mode, the command sent also depends on the current xtClarifierStatus.
			if(CurrentMode != EmbeddedStrings.ReadString(19780))
			{
				if(this.clarifierButton.ForeColor == this.inactiveColor)
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(72068),true);
					this.clarifierButton.ForeColor = this.activeColor;
					this.clarifierButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					rtClarifierStatus = EmbeddedStrings.ReadString(69889);
					this.clarifierSlider.Enabled = true;
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(72077),true);
					this.clarifierButton.ForeColor = this.inactiveColor;
					this.clarifierButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
					rtClarifierStatus = EmbeddedStrings.ReadString(72086);
					// Turning this clarifier off disables clarifierSlider only when
					// xtClarifierStatus differs from value 69882. The slider therefore stays
					// usable while the other clarifier setting still needs it.
					if(xtClarifierStatus != EmbeddedStrings.ReadString(69882))
					{
						this.clarifierSlider.Enabled = false;
					}
				}
			}
			else
			{
				if(this.clarifierButton.ForeColor == this.inactiveColor)
				{
					// The single character at index 2 of xtClarifierStatus picks between two
					// commands. xtClarifierStatus must have at least three characters, or
					// Substring throws ArgumentOutOfRangeException.
					if(xtClarifierStatus.Substring(2,1) == EmbeddedStrings.ReadString(23807))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(72093),true);
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(72116),true);
					}
					this.clarifierButton.ForeColor = this.activeColor;
					this.clarifierButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					rtClarifierStatus = EmbeddedStrings.ReadString(69889);
					this.clarifierSlider.Enabled = true;
				}
				else
				{
					// The same index-2 character chooses the off command here. The slider is then
					// handled by the same 69882 rule as the other mode branch.
					if(xtClarifierStatus.Substring(2,1) == EmbeddedStrings.ReadString(23807))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(72139),true);
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(72162),true);
					}
					this.clarifierButton.ForeColor = this.inactiveColor;
					this.clarifierButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
					rtClarifierStatus = EmbeddedStrings.ReadString(72086);
					if(xtClarifierStatus != EmbeddedStrings.ReadString(69882))
					{
						this.clarifierSlider.Enabled = false;
					}
				}
			}
		}
	}
}
