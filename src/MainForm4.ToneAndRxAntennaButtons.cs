/*
 * Event handlers and one lookup helper for a partial WinForms form that controls a radio through
 * radioLink. Each handler checks the shared mode fields (mdMode, CurrentMode, IsCompact,
 * IsCalibrating) and sometimes a button's current label or colour. It then moves that button to
 * its next state and sends the matching command with radioLink.SendCommand. All literal text comes
 * from EmbeddedStrings.ReadString by numeric key, so labels, modes and commands are compared by
 * their looked-up values. The step buttons send a +1 or -1 step to either the frequency wheel
 * routine or the VFO wheel routine.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4 : Form, IRecordStore
	{




		/// <summary>
		/// Maps a command string to a result string by comparing it with looked-up keys. Input that
		/// matches no key, including null, returns the same default that the first case gives. Two
		/// different keys give the same result.
		/// </summary>
		string TranslateCommand(string command)
		{
			string result = EmbeddedStrings.ReadString(11053);
			// The when guards are checked from top to bottom, so if two keys read back as equal,
			// only the earlier case takes effect.
			switch (command)
			{
				case string key when key == EmbeddedStrings.ReadString(53300):
					result = EmbeddedStrings.ReadString(11053);
					break;
				case string key when key == EmbeddedStrings.ReadString(23438):
					result = EmbeddedStrings.ReadString(25210);
					break;
				case string key when key == EmbeddedStrings.ReadString(23443):
					result = EmbeddedStrings.ReadString(25255);
					break;
				case string key when key == EmbeddedStrings.ReadString(23448):
					result = EmbeddedStrings.ReadString(25300);
					break;
				case string key when key == EmbeddedStrings.ReadString(23453):
					result = EmbeddedStrings.ReadString(7132);
					break;
				case string key when key == EmbeddedStrings.ReadString(23458):
					result = EmbeddedStrings.ReadString(25372);
					break;
				case string key when key == EmbeddedStrings.ReadString(23463):
					result = EmbeddedStrings.ReadString(25417);
					break;
				case string key when key == EmbeddedStrings.ReadString(23468):
					result = EmbeddedStrings.ReadString(25462);
					break;
				case string key when key == EmbeddedStrings.ReadString(23473):
					result = EmbeddedStrings.ReadString(25507);
					break;
				case string key when key == EmbeddedStrings.ReadString(23478):
					result = EmbeddedStrings.ReadString(25552);
					break;
				case string key when key == EmbeddedStrings.ReadString(17646):
					result = EmbeddedStrings.ReadString(25597);
					break;
				case string key when key == EmbeddedStrings.ReadString(23483):
					result = EmbeddedStrings.ReadString(25642);
					break;
				case string key when key == EmbeddedStrings.ReadString(17641):
					result = EmbeddedStrings.ReadString(25687);
					break;
				case string key when key == EmbeddedStrings.ReadString(23488):
					result = EmbeddedStrings.ReadString(25732);
					break;
				case string key when key == EmbeddedStrings.ReadString(23493):
					result = EmbeddedStrings.ReadString(25777);
					break;
				case string key when key == EmbeddedStrings.ReadString(17636):
					result = EmbeddedStrings.ReadString(26628);
					break;
				case string key when key == EmbeddedStrings.ReadString(23498):
					result = EmbeddedStrings.ReadString(25867);
					break;
				case string key when key == EmbeddedStrings.ReadString(17631):
					result = EmbeddedStrings.ReadString(25867);
					break;
				case string key when key == EmbeddedStrings.ReadString(23508):
					result = EmbeddedStrings.ReadString(25912);
					break;
			}
			return result;
		}

		void RestoreToneSelection(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Reads the fourth and fifth characters of ctcssTone as the index. For example, a
				// value with "07" at offset 3 selects index 7. If the string is short, null or
				// non-numeric, or the index is out of range, the exception is swallowed and the
				// selection stays as it was.
				toneCombo.SelectedIndex = Convert.ToInt32(ctcssTone.Substring(3, 2));
			} catch (Exception) { }
		}

		void OnCtcssButtonMouseDown(object sender, MouseEventArgs e)
		{
			// A right click only opens the context menu at the cursor, and only in the four
			// allowed modes. Any other button cycles SecondaryModeButton instead.
			if (e.Button == MouseButtons.Right)
			{
				if (mdMode == EmbeddedStrings.ReadString(23453) ||
					mdMode == EmbeddedStrings.ReadString(39806) ||
					mdMode == EmbeddedStrings.ReadString(39811) ||
					mdMode == EmbeddedStrings.ReadString(69116))
				{
					contextMenu.Show(Cursor.Position);
				}
			}
			else
			{
				if (mdMode == EmbeddedStrings.ReadString(23453) ||
					mdMode == EmbeddedStrings.ReadString(39806) ||
					mdMode == EmbeddedStrings.ReadString(39811) ||
					mdMode == EmbeddedStrings.ReadString(69116))

				{
					SecondaryModeButton.ForeColor = activeColor;
					SecondaryModeButton.FlatStyle = FlatStyle.Standard;
					// The label works as a three-state cycle. The first label moves to the second
					// and sends one command, the second moves to the third and sends another, and
					// the third returns to the first with the inactive look and a third command. A
					// label that matches none of the three stays unchanged but keeps the active
					// style set just above.
					if (SecondaryModeButton.Text == EmbeddedStrings.ReadString(149513))
					{
						SecondaryModeButton.ForeColor = activeColor;
						SecondaryModeButton.FlatStyle = FlatStyle.Standard;
						SecondaryModeButton.Text = EmbeddedStrings.ReadString(78316);
						radioLink.SendCommand(EmbeddedStrings.ReadString(71163), true);
					}
					else if (SecondaryModeButton.Text == EmbeddedStrings.ReadString(78316))
					{
						SecondaryModeButton.ForeColor = activeColor;
						SecondaryModeButton.FlatStyle = FlatStyle.Standard;
						SecondaryModeButton.Text = EmbeddedStrings.ReadString(130151);
						radioLink.SendCommand(EmbeddedStrings.ReadString(71174), true);
					}
					else if (SecondaryModeButton.Text == EmbeddedStrings.ReadString(130151))
					{
						SecondaryModeButton.ForeColor = inactiveColor;
						SecondaryModeButton.FlatStyle = FlatStyle.Popup;
						SecondaryModeButton.Text = EmbeddedStrings.ReadString(149513);
						string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71207), true);
					}
				}
				else
				{
					// Outside the allowed modes the button only gets the inactive look. Its text
					// is kept and no command is sent.
					SecondaryModeButton.ForeColor = inactiveColor;
					SecondaryModeButton.FlatStyle = FlatStyle.Popup;
				}
			}
		}

		void OnMonitorButtonClick(object sender, EventArgs e)
		{
			if (mdMode == EmbeddedStrings.ReadString(23453) ||
				mdMode == EmbeddedStrings.ReadString(39806) ||
				mdMode == EmbeddedStrings.ReadString(39811) ||
				mdMode == EmbeddedStrings.ReadString(69116))
			{
				// This is the same three-state cycle as the secondary button, but the final else
				// catches every other label. An unexpected label is therefore reset to the first
				// state and the reset command is sent.
				if (PrimaryModeButton.Text == EmbeddedStrings.ReadString(228621))
				{
					PrimaryModeButton.ForeColor = activeColor;
					PrimaryModeButton.FlatStyle = FlatStyle.Standard;
					PrimaryModeButton.Text = EmbeddedStrings.ReadString(128447);
					radioLink.SendCommand(EmbeddedStrings.ReadString(71130), true);
				}
				else if (PrimaryModeButton.Text == EmbeddedStrings.ReadString(128447))
				{
					PrimaryModeButton.ForeColor = activeColor;
					PrimaryModeButton.FlatStyle = FlatStyle.Standard;
					PrimaryModeButton.Text = EmbeddedStrings.ReadString(128530);
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(71141), true);
				}
				else
				{
					PrimaryModeButton.ForeColor = inactiveColor;
					PrimaryModeButton.FlatStyle = FlatStyle.Popup;
					PrimaryModeButton.Text = EmbeddedStrings.ReadString(228621);
					radioLink.SendCommand(EmbeddedStrings.ReadString(71152), true);
				}
			}
			else
			{
				PrimaryModeButton.ForeColor = inactiveColor;
				PrimaryModeButton.FlatStyle = FlatStyle.Popup;
			}
		}

		void OnStepButtonClick(object sender, EventArgs e)
		{
			// Acts only in two modes. The command is chosen first by IsCompact, then by whether
			// powerButton is drawn in activeColor (its colour stands for the power state), and
			// then by the band text.
			if (CurrentMode == EmbeddedStrings.ReadString(42041) ||
				CurrentMode == EmbeddedStrings.ReadString(42112))
			{
				if (!IsCompact)
				{
					if (powerButton.ForeColor == activeColor)
					{
						// Band text that matches none of the four keys sends nothing.
						switch (bandTextBox.Text)
						{
							case string band when band == EmbeddedStrings.ReadString(111005):
								string firstResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(229176), true);
								break;
							case string band when band == EmbeddedStrings.ReadString(128654):
								radioLink.SendCommand(EmbeddedStrings.ReadString(229165), true);
								break;
							case string band when band == EmbeddedStrings.ReadString(128700):
								string thirdResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(229187), true);
								break;
							case string band when band == EmbeddedStrings.ReadString(128746):
								radioLink.SendCommand(EmbeddedStrings.ReadString(229209), true);
								break;
						}
					}
					else
					{
						// When the power button is not in activeColor, one command is sent
						// whatever the band is.
						string response = radioLink.SendCommand(EmbeddedStrings.ReadString(229198), true);
					}
				}
				else
				{
					if (powerButton.ForeColor == activeColor)
					{
						switch (bandTextBox.Text)
						{
							case string band when band == EmbeddedStrings.ReadString(111005):
								radioLink.SendCommand(EmbeddedStrings.ReadString(229262), true);
								break;
							case string band when band == EmbeddedStrings.ReadString(128654):
								string secondResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(229229), true);
								break;
							case string band when band == EmbeddedStrings.ReadString(128700):
								radioLink.SendCommand(EmbeddedStrings.ReadString(229251), true);
								break;
							case string band when band == EmbeddedStrings.ReadString(128746):
								string fourthResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(229273), true);
								break;
						}
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(229240), true);
					}
				}
			}
		}

		void OnToggleButtonClick(object sender, EventArgs e)
		{
			// Toggles between two labels, and any label other than the first becomes the first.
			if (toggleButton.Text == EmbeddedStrings.ReadString(71963))
			{
				toggleButton.Text = EmbeddedStrings.ReadString(75466);
			}
			else
			{
				toggleButton.Text = EmbeddedStrings.ReadString(71963);
			}
		}

		/// <summary>
		/// Form Closing
		/// </summary>

		void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The empty branch lets the close go ahead for the five listed modes. In every other
			// mode, setting e.Cancel keeps the form open.
			if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
				CurrentMode == EmbeddedStrings.ReadString(42068) ||
				CurrentMode == EmbeddedStrings.ReadString(54332) ||
				CurrentMode == EmbeddedStrings.ReadString(148301) ||
				CurrentMode == EmbeddedStrings.ReadString(148328))
			{
			}
			else
			{
				e.Cancel = true;
			}
		}

		void OnShowPopupItemClick(object sender, EventArgs e)
		{
			// The item's Checked state tracks whether the popup is open. An unchecked item creates
			// a new FilterForm and stores it in popupForm so the next click can close it.
			if (shortwaveMenuItem.Checked == false)
			{
				Form filterForm = new FilterForm(this);
				popupForm = filterForm;
				filterForm.Show();
				shortwaveMenuItem.Checked = true;
			}
			else
			{
				// Needs popupForm to have been set by an earlier click that opened it.
				popupForm.Close();
				shortwaveMenuItem.Checked = false;
			}
		}

		void OnMenuButtonsLeave(object sender, EventArgs e)
		{
			// If focus has moved onto either menu button, focus goes to FrequencyBox and both
			// buttons stay visible. Only when neither has focus are both hidden.
			if (upMenuButton.Focused)
			{
				FrequencyBox.Select();
			}
			else if (downMenuButton.Focused)
			{
				FrequencyBox.Select();
			}
			else
			{
				upMenuButton.Visible = false;
				downMenuButton.Visible = false;
			}
		}

		void OnPanelButtonsLeave(object sender, EventArgs e)
		{
			// Follows the same pattern as the menu buttons, but for the confirm and cancel pair,
			// returning focus to frequencyBox.
			if (confirmButton.Focused)
			{
				frequencyBox.Select();
			}
			else if (cancelButton.Focused)
			{
				frequencyBox.Select();
			}
			else
			{
				confirmButton.Visible = false;
				cancelButton.Visible = false;
			}
		}

		void OnStepUpClick(object sender, EventArgs e)
		{
			// While calibrating, the step goes to the frequency wheel routine; otherwise it goes
			// to the VFO wheel routine. The other three step handlers route the same way with
			// their own sign.
			if (IsCalibrating)
			{
				ApplyFrequencyWheelStep(1);
			}
			else
			{
				ApplyVfoWheelStep(1);
			}
		}

		void OnStepDownClick(object sender, EventArgs e)
		{
			if (IsCalibrating)
			{
				ApplyFrequencyWheelStep(-1);
			}
			else
			{
				ApplyVfoWheelStep(-1);
			}
		}

		/// <summary>
		/// The fine buttons use the same +1 and -1 steps as the plain step buttons, so both move by
		/// the same amount.
		/// </summary>
		void OnFineUpClick(object sender, EventArgs e)
		{
			if (IsCalibrating)
			{
				ApplyFrequencyWheelStep(1);
			}
			else
			{
				ApplyVfoWheelStep(1);
			}
		}

		void OnFineDownClick(object sender, EventArgs e)
		{
			if (IsCalibrating)
			{
				ApplyFrequencyWheelStep(-1);
			}
			else
			{
				ApplyVfoWheelStep(-1);
			}
		}

	}
}
