using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4 : Form, IRecordStore
	{
		private void ApplyFirstSliderValue(string response)
		{
			bool invokeRequired = this.InvokeRequired;
			if (invokeRequired)
			{
				this.Invoke(new Action<string>(this.ApplyFirstSliderValue), new object[]
				{
					response
				});
			}
			else
			{
				this.FirstSlider.BringToFront();
				this.FirstSlider.Value = Convert.ToInt32(response.Substring(2, 3));
				this.StatusLabel.Text = EmbeddedStrings.ReadString(70593);
			}
		}

		private void ApplySecondSliderValue(string response)
		{
			bool invokeRequired = this.InvokeRequired;
			if (invokeRequired)
			{
				this.Invoke(new Action<string>(this.ApplySecondSliderValue), new object[]
				{
					response
				});
			}
			else
			{
				this.SecondSlider.BringToFront();
				this.SecondSlider.Value = Convert.ToInt32(response.Substring(2, 2));
				this.StatusLabel.Text = EmbeddedStrings.ReadString(70604);
			}
		}

		private void UpdateIndicators(string response)
		{
			bool invokeRequired = this.InvokeRequired;
			if (invokeRequired)
			{
				this.Invoke(new Action<string>(this.UpdateIndicators), new object[]
				{
					response
				});
			}
			else
			{
				string value = response.Substring(2, 1);
				if (value == EmbeddedStrings.ReadString(23807))
				{
					this.FirstIndicator.Visible = false;
					this.NoiseStatusLabel.Visible = false;
				}
				else if (value == EmbeddedStrings.ReadString(17677))
				{
					this.FirstIndicator.Visible = true;
					this.NoiseStatusLabel.Visible = false;
				}
				else if (value == EmbeddedStrings.ReadString(17654))
				{
					this.FirstIndicator.Visible = false;
					this.NoiseStatusLabel.Visible = false;
				}
				else if (value == EmbeddedStrings.ReadString(17680))
				{
					this.FirstIndicator.Visible = true;
					this.NoiseStatusLabel.Visible = false;
				}
				else if (value == EmbeddedStrings.ReadString(23810))
				{
					this.FirstIndicator.Visible = false;
					this.NoiseStatusLabel.Visible = false;
				}
				else if (value == EmbeddedStrings.ReadString(23813))
				{
					this.FirstIndicator.Visible = true;
					this.NoiseStatusLabel.Visible = false;
				}
				else if (value == EmbeddedStrings.ReadString(17651))
				{
					this.FirstIndicator.Visible = false;
					this.NoiseStatusLabel.Visible = true;
				}
				else if (value == EmbeddedStrings.ReadString(23816))
				{
					this.FirstIndicator.Visible = true;
					this.NoiseStatusLabel.Visible = true;
				}
			}
		}

		private void ApplyFourthSliderValue(string response)
		{
			bool invokeRequired = this.InvokeRequired;
			if (invokeRequired)
			{
				this.Invoke(new Action<string>(this.ApplyFourthSliderValue), new object[]
				{
					response
				});
			}
			else
			{
				this.FourthSlider.Value = Convert.ToInt32(response.Substring(2, 3));
			}
		}

		private void UpdateOptionState(string response)
		{
			bool invokeRequired = this.InvokeRequired;
			if (invokeRequired)
			{
				this.Invoke(new Action<string>(this.UpdateOptionState), new object[]
				{
					response
				});
			}
			else if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
			{
				if (response.Substring(5, 1) == EmbeddedStrings.ReadString(23807))
				{
					this.OptionCheckBox.Checked = false;
					this.ThirdSlider.Enabled = false;
					this.toggleButton.ForeColor = SystemColors.ControlText;
				}
				else
				{
					this.OptionCheckBox.Checked = true;
					this.ThirdSlider.Enabled = true;
				}
			}
			else
			{
				this.ThirdSlider.Value = Convert.ToInt32(response.Substring(3, 3));
			}
		}

		private void UpdateStatusButton(string response)
		{
			bool invokeRequired = this.InvokeRequired;
			if (invokeRequired)
			{
				this.Invoke(new Action<string>(this.UpdateStatusButton), new object[]
				{
					response
				});
			}
			else if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
			{
				this.SplitButton.ForeColor = this.inactiveColor;
				this.SplitButton.FlatStyle = FlatStyle.Popup;
				this.transmitIndicator.Visible = false;
			}
			else
			{
				this.SplitButton.ForeColor = this.activeColor;
				this.SplitButton.FlatStyle = FlatStyle.Standard;
				this.transmitIndicator.Visible = true;
			}
		}

		private void UpdateChannelState(string response)
		{
			bool invokeRequired = this.InvokeRequired;
			if (invokeRequired)
			{
				this.Invoke(new Action<string>(this.UpdateChannelState), new object[]
				{
					response
				});
			}
			else
			{
				bool flag = CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332);
				if (flag)
				{
					if (!IsCompact)
					{
						if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
						{
							if (response.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
							{
								this.EnableCheckBox.Checked = false;
								this.EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
								this.MainSlider.Enabled = false;
							}
							else if (response.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
							{
								this.EnableCheckBox.Checked = true;
								this.EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
								this.MainSlider.Enabled = true;
							}
							else
							{
								this.EnableCheckBox.Checked = true;
								this.EnableCheckBox.Text = EmbeddedStrings.ReadString(130538);
								this.MainSlider.Enabled = true;
							}
						}
					}
					else if (response.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
					{
						this.EnableCheckBox.Checked = false;
						this.EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
						this.MainSlider.Enabled = false;
					}
					else if (response.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
					{
						this.EnableCheckBox.Checked = true;
						this.EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
						this.MainSlider.Enabled = true;
					}
					else
					{
						this.EnableCheckBox.Checked = true;
						this.EnableCheckBox.Text = EmbeddedStrings.ReadString(130538);
						this.MainSlider.Enabled = true;
					}
				}
				else
				{
					if (!IsCompact)
					{
						if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
						{
							if (response.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
							{
								this.EnableCheckBox.Checked = false;
								this.EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
								this.MainSlider.Enabled = false;
							}
							else if (response.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
							{
								this.EnableCheckBox.Checked = true;
								this.EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
								this.MainSlider.Enabled = true;
							}
							else
							{
								this.EnableCheckBox.Checked = true;
								this.EnableCheckBox.Text = EmbeddedStrings.ReadString(130538);
								this.MainSlider.Enabled = true;
							}
						}
					}
					else if (response.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
					{
						if (response.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
						{
							this.EnableCheckBox.Checked = false;
							this.EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
							this.MainSlider.Enabled = false;
						}
						else if (response.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
						{
							this.EnableCheckBox.Checked = true;
							this.EnableCheckBox.Text = EmbeddedStrings.ReadString(52145);
							this.MainSlider.Enabled = true;
						}
						else
						{
							this.EnableCheckBox.Checked = true;
							this.EnableCheckBox.Text = EmbeddedStrings.ReadString(130538);
							this.MainSlider.Enabled = true;
						}
					}
				}
			}
		}

		private void UpdateMainSlider(string response)
		{
			bool invokeRequired = this.InvokeRequired;
			if (invokeRequired)
			{
				this.Invoke(new Action<string>(this.UpdateMainSlider), new object[]
				{
					response
				});
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(148357))
			{
				if (!IsCompact)
				{
					if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
					{
						this.MainSlider.Value = Convert.ToInt32(response.Substring(3, 3));
						bool flag = Convert.ToInt32(response.Substring(3, 3)) == 0;
						if (flag)
						{
							this.EnableCheckBox.Checked = false;
						}
						else
						{
							this.EnableCheckBox.Checked = true;
						}
					}
				}
				else if (response.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
				{
					this.MainSlider.Value = Convert.ToInt32(response.Substring(3, 3));
					bool flag = Convert.ToInt32(response.Substring(3, 3)) == 0;
					if (flag)
					{
						this.EnableCheckBox.Checked = false;
					}
					else
					{
						this.EnableCheckBox.Checked = true;
					}
				}
			}
			else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
			{
				if (!IsCompact)
				{
					if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
					{
						this.MainSlider.Value = Convert.ToInt32(response.Substring(3, 3));
					}
				}
				else
				{
					this.MainSlider.Value = Convert.ToInt32(response.Substring(3, 3));
				}
			}
			else if (!IsCompact)
			{
				if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
				{
					this.MainSlider.Value = Convert.ToInt32(response.Substring(3, 3));
				}
			}
			else if (response.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
			{
				this.MainSlider.Value = Convert.ToInt32(response.Substring(3, 3));
			}
		}

		public void UpdatePrimaryModeButton(string response)
		{
			bool invokeRequired = this.InvokeRequired;
			if (invokeRequired)
			{
				this.Invoke(new Action<string>(this.UpdatePrimaryModeButton), new object[]
				{
					response
				});
			}
			else
			{
				bool flag = mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116);
				if (flag)
				{
					bool flag2 = response.Contains(EmbeddedStrings.ReadString(69179));
					if (flag2)
					{
						this.PrimaryModeButton.ForeColor = this.inactiveColor;
						this.PrimaryModeButton.FlatStyle = FlatStyle.Popup;
						this.PrimaryModeButton.Text = EmbeddedStrings.ReadString(228621);
					}
					else
					{
						bool flag3 = response.Contains(EmbeddedStrings.ReadString(69188));
						if (flag3)
						{
							this.PrimaryModeButton.ForeColor = this.activeColor;
							this.PrimaryModeButton.FlatStyle = FlatStyle.Standard;
							this.PrimaryModeButton.Text = EmbeddedStrings.ReadString(128447);
						}
						else
						{
							bool flag4 = response.Contains(EmbeddedStrings.ReadString(69214));
							if (flag4)
							{
								this.PrimaryModeButton.ForeColor = this.activeColor;
								this.PrimaryModeButton.FlatStyle = FlatStyle.Standard;
								this.PrimaryModeButton.Text = EmbeddedStrings.ReadString(128530);
							}
						}
					}
				}
				else
				{
					this.PrimaryModeButton.ForeColor = this.inactiveColor;
					this.PrimaryModeButton.FlatStyle = FlatStyle.Popup;
				}
			}
		}

		public void UpdateSecondaryModeButton(string response)
		{
			bool invokeRequired = this.InvokeRequired;
			if (invokeRequired)
			{
				this.Invoke(new Action<string>(this.UpdateSecondaryModeButton), new object[]
				{
					response
				});
			}
			else
			{
				bool flag = mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116);
				if (flag)
				{
					this.SecondaryModeButton.ForeColor = this.activeColor;
					this.SecondaryModeButton.FlatStyle = FlatStyle.Standard;
					bool flag2 = response.Contains(EmbeddedStrings.ReadString(69245));
					if (flag2)
					{
						this.SecondaryModeButton.ForeColor = this.inactiveColor;
						this.SecondaryModeButton.FlatStyle = FlatStyle.Popup;
						this.SecondaryModeButton.Text = EmbeddedStrings.ReadString(149513);
					}
					else
					{
						bool flag3 = response.Contains(EmbeddedStrings.ReadString(69254));
						if (flag3)
						{
							this.SecondaryModeButton.ForeColor = this.activeColor;
							this.SecondaryModeButton.FlatStyle = FlatStyle.Standard;
							this.SecondaryModeButton.Text = EmbeddedStrings.ReadString(78316);
						}
						else
						{
							bool flag4 = response.Contains(EmbeddedStrings.ReadString(69282));
							if (flag4)
							{
								this.SecondaryModeButton.ForeColor = this.activeColor;
								this.SecondaryModeButton.FlatStyle = FlatStyle.Standard;
								this.SecondaryModeButton.Text = EmbeddedStrings.ReadString(130151);
							}
						}
					}
				}
				else
				{
					this.SecondaryModeButton.ForeColor = this.inactiveColor;
					this.SecondaryModeButton.FlatStyle = FlatStyle.Popup;
				}
			}
		}

		private void UpdateSliderCheckBox(string response)
		{
			bool invokeRequired = this.InvokeRequired;
			if (invokeRequired)
			{
				this.Invoke(new Action<string>(this.UpdateSliderCheckBox), new object[]
				{
					response
				});
			}
			else
			{
				bool flag = CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332);
				if (flag)
				{
					if (!IsCompact)
					{
						if (response.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
						{
							this.NoiseReductionCheckBox.Checked = false;
							this.AuxSlider.Enabled = false;
						}
						else
						{
							this.NoiseReductionCheckBox.Checked = true;
							this.AuxSlider.Enabled = true;
						}
					}
					else if (response.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
					{
						this.NoiseReductionCheckBox.Checked = false;
						this.AuxSlider.Enabled = false;
					}
					else
					{
						this.NoiseReductionCheckBox.Checked = true;
						this.AuxSlider.Enabled = true;
					}
				}
				else if (!IsCompact)
				{
					if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
					{
						if (response.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
						{
							this.NoiseReductionCheckBox.Checked = false;
							this.AuxSlider.Enabled = false;
						}
						else
						{
							this.NoiseReductionCheckBox.Checked = true;
							this.AuxSlider.Enabled = true;
						}
					}
				}
				else if (response.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
				{
					if (response.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
					{
						this.NoiseReductionCheckBox.Checked = false;
						this.AuxSlider.Enabled = false;
					}
					else
					{
						this.NoiseReductionCheckBox.Checked = true;
						this.AuxSlider.Enabled = true;
					}
				}
			}
		}





















	}
}
