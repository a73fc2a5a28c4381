/*
 * Sets up the spectrum display and audio capture for the current device and sampling rate, lets
 * the user pick an I/Q output device, and routes tuner settings to one of two parameter sets.
 * ConfigureDisplayAndAudio resets frequency, axis ranges and button styles, then picks a Y-axis
 * range and audio bit depth from the device model or sampling rate. Every Active* property uses
 * tunerAParams when RSPduoProgrammedTuner is SingleTuner and tunerBParams otherwise, so that
 * property must be set first. Most setters also OR a flag into PendingChanges, which builds up
 * until updateReason is read or reset elsewhere.
 */
using System;
using System.Windows.Forms;
using System.Threading;
namespace RadioControl {
	public partial class ScopeForm : Form
	{
		private void ConfigureDisplayAndAudio()
		{
			this.frequencyMhz = 0.0;
			this.sampleRateMhz = this.BufferLength - 1u;
			this.SpectrumScope.XAxis.Min.Value = 0.0;
			// The X axis has one unit per buffer bin, so a BufferLength of 4096 gives a range of 0
			// to 4095.
			this.SpectrumScope.XAxis.Max.Value = (double)(this.BufferLength - 1u);
			this.needsReconnect = true;
			// Integer division puts the LO at the middle bin: 4096 gives 2048, and an odd 4095
			// also gives 2047 rounded down.
			this.LoFrequency = this.BufferLength / 2u;
			// Clears a fixed 16384 entries, so SpectrumData must be at least that long or
			// Array.Clear throws.
			Array.Clear(this.SpectrumData, 0, 16384);
			this.averagingComboBox.Text = Convert.ToString(this.averagingCount);
			this.SpectrumScope.NavigateMode = Mitov.PlotLab.DisplayNavigateMode.None;
			this.accentButton.ForeColor = this.idleColor;
			this.accentButton.FlatStyle = FlatStyle.Popup;
			this.saveButton.ForeColor = this.busyColor;
			this.saveButton.FlatStyle = FlatStyle.Standard;
			this.ConnectButton.ForeColor = this.idleColor;
			this.ConnectButton.FlatStyle = FlatStyle.Popup;
			this.ResponseBuffer = this.controller.GetCategory();
			// Channel link 0 visibility follows fillVfobCheckBox as it stands at setup time; later
			// toggles are not handled here.
			if (this.fillVfobCheckBox.Checked)
			{
				this.SpectrumScope.ChannelLinks[0].Visible = true;
			}
			else
			{
				this.SpectrumScope.ChannelLinks[0].Visible = false;
			}
			// Any exception in the range and bit-depth selection is swallowed, leaving the axes as
			// they were, and setup continues with BindDisplayClick.
			try
			{
				// A matching device model gets a fixed 0 to 120 Y range whatever the sampling
				// rate, and no audio input is touched.
				if (this.DeviceModel == EmbeddedStrings.ReadString(51070) || this.DeviceModel == EmbeddedStrings.ReadString(51085))
				{
					this.SpectrumScope.YAxis.Min.Value = 0.0;
					this.SpectrumScope.YAxis.Max.Value = 120.0;
				}
				else if (this.samplingRate == 2000000.0 || this.samplingRate == 250000.0)
				{
					// The 2 MHz and 250 kHz rates also use 0 to 120 without changing any audio
					// input.
					this.SpectrumScope.YAxis.Min.Value = 0.0;
					this.SpectrumScope.YAxis.Max.Value = 120.0;
				}
				else if (this.samplingRate == 192000.0)
				{
					// For audio rates the AudioBits setting picks 16 or 24 bits on the input that
					// matches the rate. The input is disabled before its bit depth changes and
					// re-enabled after. At 24 bits the Y range moves up by 25, to 25 to 145.
					if (global::ElmeLix.Properties.Settings.Default.AudioBits == 16)
					{
						this.audioInput.Enabled = false;
						this.audioInput.AudioFormat.Bits = 16u;
						this.audioInput.Enabled = true;
						this.SpectrumScope.YAxis.Min.Value = 0.0;
						this.SpectrumScope.YAxis.Max.Value = 120.0;
					}
					else
					{
						// If switching to 24 bits throws, the error is ignored and the Y axis is
						// still moved to 25 to 145.
						try
						{
							this.audioInput.Enabled = false;
							this.audioInput.AudioFormat.Bits = 24u;
							this.audioInput.Enabled = true;
						}
						catch (Exception)
						{
						}
						this.SpectrumScope.YAxis.Min.Value = 25.0;
						this.SpectrumScope.YAxis.Max.Value = 145.0;
					}
				}
				else if (this.samplingRate == 96000.0)
				{
					if (global::ElmeLix.Properties.Settings.Default.AudioBits == 16)
					{
						this.audioIn96k.Enabled = false;
						this.audioIn96k.AudioFormat.Bits = 16u;
						this.audioIn96k.Enabled = true;
						this.SpectrumScope.YAxis.Min.Value = 0.0;
						this.SpectrumScope.YAxis.Max.Value = 120.0;
					}
					else
					{
						try
						{
							this.audioIn96k.Enabled = false;
							this.audioIn96k.AudioFormat.Bits = 24u;
							this.audioIn96k.Enabled = true;
						}
						catch (Exception)
						{
						}
						this.SpectrumScope.YAxis.Min.Value = 25.0;
						this.SpectrumScope.YAxis.Max.Value = 145.0;
					}
				}
				else if (this.samplingRate == 48000.0)
				{
					if (global::ElmeLix.Properties.Settings.Default.AudioBits == 16)
					{
						this.audioIn48k.Enabled = false;
						this.audioIn48k.AudioFormat.Bits = 16u;
						this.audioIn48k.Enabled = true;
						this.SpectrumScope.YAxis.Min.Value = 0.0;
						this.SpectrumScope.YAxis.Max.Value = 120.0;
					}
					else
					{
						try
						{
							this.audioIn48k.Enabled = false;
							this.audioIn48k.AudioFormat.Bits = 24u;
							this.audioIn48k.Enabled = true;
						}
						catch (Exception)
						{
						}
						this.SpectrumScope.YAxis.Min.Value = 25.0;
						this.SpectrumScope.YAxis.Max.Value = 145.0;
					}
				}
				else if (this.samplingRate == 44100.0)
				{
					if (global::ElmeLix.Properties.Settings.Default.AudioBits == 16)
					{
						this.audioIn44k.Enabled = false;
						this.audioIn44k.AudioFormat.Bits = 16u;
						this.audioIn44k.Enabled = true;
						this.SpectrumScope.YAxis.Min.Value = 0.0;
						this.SpectrumScope.YAxis.Max.Value = 120.0;
					}
					else
					{
						try
						{
							this.audioIn44k.Enabled = false;
							this.audioIn44k.AudioFormat.Bits = 24u;
							this.audioIn44k.Enabled = true;
						}
						catch (Exception)
						{
						}
						this.SpectrumScope.YAxis.Min.Value = 25.0;
						this.SpectrumScope.YAxis.Max.Value = 145.0;
					}
				}
			}
			catch (Exception)
			{
			}
			this.BindDisplayClick();
			// When the stored SpectrumPeaksVFOB setting is on, fillVfoaCheckBox is checked and
			// buffersReady is set. When it is off, both keep their current values.
			if (global::ElmeLix.Properties.Settings.Default.SpectrumPeaksVFOB)
			{
				this.fillVfoaCheckBox.Checked = true;
				if (this.fillVfoaCheckBox.Checked)
				{
					this.buffersReady = true;
				}
				else
				{
					this.buffersReady = false;
					this.SpectrumScope.Channels[2].Data.Clear();
					Array.Clear(this.SpectrumBuffer, 0, 16384);
					Array.Clear(this.WaterfallBuffer, 0, 4096);
					Array.Clear(this.SmoothedBuffer, 0, 2048);
					this.SpectrumScope.Channels[2].Data.Clear();
				}
			}
		}
		/// <summary>
		/// IqOutEnable is set before the dialog opens, so it stays true even if the user cancels.
		/// </summary>
		public void SelectIqOutputDevice()
		{
			global::ElmeLix.Properties.Settings.Default.IqOutEnable = true;
			bool flag = this.audioOutput.AudioOutputDevice.ShowDeviceSelctDialog();
			if (flag)
			{
				string deviceName = this.audioOutput.AudioOutputDevice.DeviceName;
				// A null name or either of two embedded names is rejected with a message, and the
				// stored device is left unchanged.
				bool flag2 = deviceName == EmbeddedStrings.ReadString(703) || deviceName == EmbeddedStrings.ReadString(712) || deviceName == null;
				if (flag2)
				{
					MessageBox.Show(EmbeddedStrings.ReadString(156619));
				}
				else
				{
					try
					{
						// The name is saved before the device is reopened, so it stays stored even
						// if reopening fails and the second message appears. The output is closed,
						// given 500 ms, then opened and enabled again.
						global::ElmeLix.Properties.Settings.Default.IqOutDevice = deviceName;
						this.audioOutput.Close();
						Thread.Sleep(500);
						this.audioOutput.Open();
						this.audioOutput.Enable();
					}
					catch (Exception)
					{
						MessageBox.Show(EmbeddedStrings.ReadString(156724));
					}
				}
			}
		}
		/// <summary>
		/// The setter ORs instead of assigning, so setting Antenna and then Frequency leaves both
		/// bits set. Assigning here can never clear a bit.
		/// </summary>
		private ScopeForm.UpdateReason PendingChanges
		{
			get
			{
				return this.updateReason;
			}
			set
			{
				this.updateReason |= value;
			}
		}

		/// <summary>
		/// Works like PendingChanges: each assignment adds bits to updateFlags and never removes
		/// any.
		/// </summary>
		private ScopeForm.ChangeType StreamPendingChanges
		{
			get
			{
				return this.updateFlags;
			}
			set
			{
				this.updateFlags |= value;
			}
		}

		public uint[] SpectrumData2
		{
			get
			{
				return this.spectrumData2;
			}
			set
			{
				this.spectrumData2 = value;
			}
		}

		public string[] DeviceNames
		{
			get
			{
				return this.deviceNames;
			}
			set
			{
				this.deviceNames = value;
			}
		}

		/// <summary>
		/// These accessors only store and return their backing fields, with no checks and no change
		/// flags.
		/// </summary>
		public int RSP_NumberOfDevices
		{
			get => this.cachedSelectedIndex;
			set => this.cachedSelectedIndex = value;
		}

		public int RSP_ChosenDeviceIdx
		{
			get => this.cachedChannelIndex;
			set => this.cachedChannelIndex = value;
		}

		public bool running
		{
			get => this.cachedIsEnabled;
			set => this.cachedIsEnabled = value;
		}

		public ScopeForm.OperatingMode2 RSPduo_Operating_Mode
		{
			get => this.cachedDeviceSettings;
			set => this.cachedDeviceSettings = value;
		}

		public ScopeForm.TunerSelection RSPduo_Tuner_Resource_Selected
		{
			get => this.cachedTunerSelection;
			set => this.cachedTunerSelection = value;
		}

		public ScopeForm.TunerSelection RSPduoProgrammedTuner
		{
			get => this.pendingTunerSelection;
			set => this.pendingTunerSelection = value;
		}

		public ScopeForm.DataFormat ActiveTunerAntenna
		{
			get
			{
				// The getter and setter both choose tuner A or B from RSPduoProgrammedTuner at the
				// time of the call. Changing that property between a write and a read reads the
				// other tuner.
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				ScopeForm.DataFormat result;
				if (flag)
				{
					result = this.tunerAParams.TunerParams.AntennaSelect;
				}
				else
				{
					result = this.tunerBParams.TunerParams.AntennaSelect;
				}
				return result;
			}
			set
			{
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				if (flag)
				{
					this.tunerAParams.TunerParams.AntennaSelect = value;
				}
				else
				{
					this.tunerBParams.TunerParams.AntennaSelect = value;
				}
				this.PendingChanges = ScopeForm.UpdateReason.Antenna;
			}
		}

		public ScopeForm.OperatingMode ActiveTunerGainReduction
		{
			get
			{
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				ScopeForm.OperatingMode result;
				if (flag)
				{
					result = this.tunerAParams.TunerParams.GainReductionMode;
				}
				else
				{
					result = this.tunerBParams.TunerParams.GainReductionMode;
				}
				return result;
			}
			set
			{
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				if (flag)
				{
					this.tunerAParams.TunerParams.GainReductionMode = value;
				}
				else
				{
					this.tunerBParams.TunerParams.GainReductionMode = value;
				}
				this.PendingChanges = ScopeForm.UpdateReason.GainReduction;
			}
		}

		public int ActiveTunerBandwidth
		{
			get
			{
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				int result;
				if (flag)
				{
					// The setter casts to char, so values wrap modulo 65536; for example, 65537 is
					// stored as 1.
					result = this.tunerAParams.TunerParams.BwSetting.BwType;
				}
				else
				{
					result = (int)this.tunerBParams.TunerParams.BwSetting.BwType;
				}
				return result;
			}
			set
			{
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				if (flag)
				{
					this.tunerAParams.TunerParams.BwSetting.BwType = (char)value;
				}
				else
				{
					this.tunerBParams.TunerParams.BwSetting.BwType = (char)value;
				}
				this.PendingChanges = ScopeForm.UpdateReason.Bandwidth;
			}
		}

		/// <summary>
		/// The setter takes MHz and stores Hz (14.2 becomes 14,200,000), and the getter converts the
		/// stored Hz value back to MHz.
		/// </summary>
		public double ActiveTunerFrequencyMHz
		{
			get
			{
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				double result;
				if (flag)
				{
					result = this.tunerAParams.TunerParams.RfFrequency.FrequencyHz / 1000000.0;
				}
				else
				{
					result = this.tunerBParams.TunerParams.RfFrequency.FrequencyHz / 1000000.0;
				}
				return result;
			}
			set
			{
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				if (flag)
				{
					this.tunerAParams.TunerParams.RfFrequency.FrequencyHz = value * 1000000.0;
				}
				else
				{
					this.tunerBParams.TunerParams.RfFrequency.FrequencyHz = value * 1000000.0;
				}
				this.PendingChanges = ScopeForm.UpdateReason.Frequency;
				// Which stream's frequency-changed flag is cleared depends on
				// RSPduo_Tuner_Resource_Selected and RSPduo_Operating_Mode, not on which tuner's
				// parameters were written. StreamB is cleared only for SingleTuner in DualTuner
				// mode, and StreamA in every other case.
				bool flag2 = this.RSPduo_Tuner_Resource_Selected == ScopeForm.TunerSelection.SingleTuner && this.RSPduo_Operating_Mode == ScopeForm.OperatingMode2.DualTuner;
				if (flag2)
				{
					StreamBFrequencyChangedFlag = false;
				}
				else
				{
					StreamAFrequencyChangedFlag = false;
				}
			}
		}

		/// <summary>
		/// The gain setters are private and raise no PendingChanges bit themselves, so this method
		/// is the public way to change gains. It writes IF and then LNA to the selected tuner and
		/// records a single Gains change.
		/// </summary>
		public void SetTunerGains(int lnaGain, int ifGain)
		{
			this.ActiveTunerIfGain = ifGain;
			this.ActiveTunerLnaGain = lnaGain;
			this.PendingChanges = ScopeForm.UpdateReason.Gains;
		}

		public int ActiveTunerIfGain
		{
			get
			{
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				int result;
				if (flag)
				{
					result = this.tunerAParams.TunerParams.Gain.IfGain;
				}
				else
				{
					result = (int)this.tunerBParams.TunerParams.Gain.IfGain;
				}
				return result;
			}
			private set
			{
				// Writing tuner A's IF gain clears both StreamB gain-reduction flags, and writing
				// tuner B's clears both StreamA flags. The value is cast to char, so it wraps
				// modulo 65536.
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				if (flag)
				{
					this.tunerAParams.TunerParams.Gain.IfGain = (char)value;
					StreamBGrChangedFlag = false;
					StreamBGrEventChangedFlag = false;
				}
				else
				{
					this.tunerBParams.TunerParams.Gain.IfGain = (char)value;
					StreamAGrChangedFlag = false;
					StreamAGrEventChangedFlag = false;
				}
			}
		}

		public int ActiveTunerLnaGain
		{
			get
			{
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				int result;
				if (flag)
				{
					result = this.tunerAParams.TunerParams.Gain.LnaGain;
				}
				else
				{
					result = (int)this.tunerBParams.TunerParams.Gain.LnaGain;
				}
				return result;
			}
			private set
			{
				// Works like the IF gain setter, except the LNA value is stored as ushort, also
				// wrapping modulo 65536.
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				if (flag)
				{
					this.tunerAParams.TunerParams.Gain.LnaGain = (ushort)value;
					StreamBGrChangedFlag = false;
					StreamBGrEventChangedFlag = false;
				}
				else
				{
					this.tunerBParams.TunerParams.Gain.LnaGain = (ushort)value;
					StreamAGrChangedFlag = false;
					StreamAGrEventChangedFlag = false;
				}
			}
		}

		/// <summary>
		/// Always reports one tuner, whatever the operating mode or tuner selection.
		/// </summary>
		public int DeviceTunerCount
		{
			get
			{
				return 1;
			}
		}

		public int ActiveTunerRfFilter
		{
			get
			{
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				int result;
				if (flag)
				{
					result = (int)this.tunerAParams.FilterParams.RfFilter;
				}
				else
				{
					result = (int)this.tunerBParams.FilterParams.RfFilter;
				}
				return result;
			}
			// The value is cast to char and written into the selected tuner's FilterParams, and an
			// RfFilter change is recorded.
			set
			{
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				if (flag)
				{
					this.tunerAParams.FilterParams.RfFilter = (char)value;
				}
				else
				{
					this.tunerBParams.FilterParams.RfFilter = (char)value;
				}
				this.PendingChanges = ScopeForm.UpdateReason.RfFilter;
			}
		}

		public int ActiveTunerIfMode
		{
			get
			{
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				int result;
				if (flag)
				{
					result = (int)this.tunerAParams.FilterParams.IfMode;
				}
				else
				{
					result = (int)this.tunerBParams.FilterParams.IfMode;
				}
				return result;
			}
			// Works like ActiveTunerRfFilter but for IfMode: the value is stored as char, and an
			// IfMode change is recorded.
			set
			{
				bool flag = this.RSPduoProgrammedTuner == ScopeForm.TunerSelection.SingleTuner;
				if (flag)
				{
					this.tunerAParams.FilterParams.IfMode = (char)value;
				}
				else
				{
					this.tunerBParams.FilterParams.IfMode = (char)value;
				}
				this.PendingChanges = ScopeForm.UpdateReason.IfMode;
			}
		}
	}
}
