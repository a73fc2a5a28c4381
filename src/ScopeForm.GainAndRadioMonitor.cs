/*
 * Links a radio controller to a spectrum scope on a Windows Forms form. It maps the current filter
 * text to a stored per-band gain and sends it to the tuner, and it selects or opens the audio
 * capture device that matches the sampling rate. A monitor loop waits for the controller, reads
 * the starting state, then keeps polling frequency, mode and bandwidth, and recomputes the span
 * and cursors when they change. The loop, SetCenterFrequency and RecalculateSpan share centerTime,
 * scaleIndex and the span fields. The loop may run off the UI thread, so it reaches the calibrate
 * button through Invoke.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
	public partial class ScopeForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Compares filterText with a fixed sequence of stored strings and sends the saved gain
		/// paired with the first match; when nothing matches, no gain is sent.
		/// </summary>
		public void ApplyGainSetting()
		{
			string text = filterText;
			if (text == EmbeddedStrings.ReadString(42339))
			{
				SendGain(Settings.Default.SdrPlayGain160);
			}
			else if (text == EmbeddedStrings.ReadString(42348))
			{
				SendGain(Settings.Default.SdrPlayGain80);
			}
			else if (text == EmbeddedStrings.ReadString(42357))
			{
				SendGain(Settings.Default.SdrPlayGain60);
			}
			else if (text == EmbeddedStrings.ReadString(42366))
			{
				SendGain(Settings.Default.SdrPlayGain40);
			}
			else if (text == EmbeddedStrings.ReadString(42375))
			{
				SendGain(Settings.Default.SdrPlayGain30);
			}
			else if (text == EmbeddedStrings.ReadString(42384))
			{
				SendGain(Settings.Default.SdrPlayGain20);
			}
			else if (text == EmbeddedStrings.ReadString(42393))
			{
				SendGain(Settings.Default.SdrPlayGain17);
			}
			else if (text == EmbeddedStrings.ReadString(42402))
			{
				SendGain(Settings.Default.SdrPlayGain15);
			}
			else if (text == EmbeddedStrings.ReadString(42411))
			{
				SendGain(Settings.Default.SdrPlayGain12);
			}
			else if (text == EmbeddedStrings.ReadString(42420))
			{
				SendGain(Settings.Default.SdrPlayGain10);
			}
			else if (text == EmbeddedStrings.ReadString(42429))
			{
				SendGain(Settings.Default.SdrPlayGain6);
			}
		}

		/// <summary>
		/// Does nothing until IsReady. It keeps the tuner's current LNA gain, changes only the
		/// second gain value, then rereads state so the form shows the new values.
		/// </summary>
		private void SendGain(int gain)
		{
			if (IsReady)
			{
				int lnaGain = ActiveTunerLnaGain;
				SetTunerGains(lnaGain, gain);
				ReadStateLocked();
			}
		}

		/// <summary>
		/// Sets a gain directly, without the filter-text lookup that ApplyGainSetting uses.
		/// </summary>
		public void UpdateGain(int gain)
		{
			if (IsReady)
			{
				SendGain(gain);
			}
		}

		private void HandleFrequencyReport(string frequency)
		{
			if (IsReady && IsReady && acceptFrequencyUpdates)
			{
				customIfFrequency = Convert.ToDouble(frequency) / 1000000.0;
				if (ViewSpan < 192.0)
				{
					// The tuner frequency is the IF frequency minus ifOffset/1000; for example,
					// 7.074 with an ifOffset of 12 gives 7.062.
					ActiveTunerFrequencyMHz = customIfFrequency - ifOffset / 1000.0;
					ReadStateLocked();
					return;
				}
				ActiveTunerFrequencyMHz = customIfFrequency - ifOffset / 1000.0;
				ReadStateLocked();
			}
		}

		/// <summary>
		/// Picks one of four capture objects by exact samplingRate (192000, 96000, 48000, 44100);
		/// any other rate returns without action. The device is closed before the dialog so it can
		/// be reopened with the new choice.
		/// </summary>
		public void SelectAudioDevices()
		{
			if (samplingRate == 2000000.0)
			{
				return;
			}
			if (samplingRate == 192000.0)
			{
				try
				{
					if (audioInput.Opened)
					{
						audioInput.Close();
					}
					audioInput.AudioCaptureDevice.ShowDeviceSelctDialog();
					// Either of two stored names, or an empty name, counts as no usable device.
					// The user sees a message and the settings entry is reset in memory, without a
					// call to Save.
					if (audioInput.AudioCaptureDevice.DeviceName == EmbeddedStrings.ReadString(703) || audioInput.AudioCaptureDevice.DeviceName == EmbeddedStrings.ReadString(712) || string.IsNullOrEmpty(audioInput.AudioCaptureDevice.DeviceName))
					{
						MessageBox.Show(EmbeddedStrings.ReadString(727));
						Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
					}
					else
					{
						Settings.Default.ASIODeviceName = audioInput.AudioCaptureDevice.DeviceName;
						// Settings are saved before Open, so the chosen name is already stored if
						// Open throws; the catch then only resets the in-memory name.
						Settings.Default.Save();
						audioInput.Open();
						audioInput.Enabled = true;
					}
					return;
				}
				catch (Exception)
				{
					Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
					return;
				}
			}
			if (samplingRate == 96000.0)
			{
				try
				{
					if (audioIn96k.Opened)
					{
						audioIn96k.Close();
					}
					audioIn96k.AudioCaptureDevice.ShowDeviceSelctDialog();
					if (audioIn96k.AudioCaptureDevice.DeviceName == EmbeddedStrings.ReadString(703) || audioIn96k.AudioCaptureDevice.DeviceName == EmbeddedStrings.ReadString(712) || string.IsNullOrEmpty(audioIn96k.AudioCaptureDevice.DeviceName))
					{
						MessageBox.Show(EmbeddedStrings.ReadString(727));
						Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
					}
					else
					{
						Settings.Default.ASIODeviceName = audioIn96k.AudioCaptureDevice.DeviceName;
						Settings.Default.Save();
						audioIn96k.Open();
						audioIn96k.Enabled = true;
					}
					return;
				}
				catch (Exception)
				{
					Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
					return;
				}
			}
			if (samplingRate == 48000.0)
			{
				try
				{
					if (audioIn48k.Opened)
					{
						audioIn48k.Close();
					}
					audioIn48k.AudioCaptureDevice.ShowDeviceSelctDialog();
					if (audioIn48k.AudioCaptureDevice.DeviceName == EmbeddedStrings.ReadString(703) || audioIn48k.AudioCaptureDevice.DeviceName == EmbeddedStrings.ReadString(712) || string.IsNullOrEmpty(audioIn48k.AudioCaptureDevice.DeviceName))
					{
						MessageBox.Show(EmbeddedStrings.ReadString(727));
						Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
					}
					else
					{
						Settings.Default.ASIODeviceName = audioIn48k.AudioCaptureDevice.DeviceName;
						Settings.Default.Save();
						audioIn48k.Open();
						audioIn48k.Enabled = true;
					}
					return;
				}
				catch (Exception)
				{
					Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
					return;
				}
			}
			if (samplingRate == 44100.0)
			{
				try
				{
					if (audioIn44k.Opened)
					{
						audioIn44k.Close();
					}
					audioIn44k.AudioCaptureDevice.ShowDeviceSelctDialog();
					if (audioIn44k.AudioCaptureDevice.DeviceName == EmbeddedStrings.ReadString(703) || audioIn44k.AudioCaptureDevice.DeviceName == EmbeddedStrings.ReadString(712) || string.IsNullOrEmpty(audioIn44k.AudioCaptureDevice.DeviceName))
					{
						MessageBox.Show(EmbeddedStrings.ReadString(727));
						Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
					}
					else
					{
						Settings.Default.ASIODeviceName = audioIn44k.AudioCaptureDevice.DeviceName;
						Settings.Default.Save();
						audioIn44k.Open();
						audioIn44k.Enabled = true;
					}
				}
				catch (Exception)
				{
					Settings.Default.ASIODeviceName = EmbeddedStrings.ReadString(703);
				}
			}
		}

		/// <summary>
		/// Opens only the capture object matching samplingRate; rates of 2,000,000 and 250,000, and
		/// any unlisted rate, open nothing. A failure is shown with the exception text appended.
		/// </summary>
		public void StartAudioInputs()
		{
			try
			{
				if (samplingRate != 2000000.0 && samplingRate != 250000.0)
				{
					if (samplingRate == 192000.0)
					{
						audioInput.Open();
					}
					else if (samplingRate == 96000.0)
					{
						audioIn96k.Open();
					}
					else if (samplingRate == 48000.0)
					{
						audioIn48k.Open();
					}
					else if (samplingRate == 44100.0)
					{
						audioIn44k.Open();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(EmbeddedStrings.ReadString(158172) + ex);
			}
		}

		public void RunMonitorLoop()
		{
			// Polls every 500 ms until the controller is ready, then waits another second before
			// the first reads.
			while (!controller.IsReady())
			{
				Thread.Sleep(500);
			}
			Thread.Sleep(1000);
			yaesuModel = Settings.Default.ModelOfYaesu;
			DeviceModel = Settings.Default.K3Scope;
			string text = controller.GetDescription();
			string text2 = controller.GetOwner();
			string text3 = controller.GetLabel();
			frequencyText2 = controller.GetStatus();
			// For any of five stored model strings, the five frequency digits start at index 4 of
			// the status text; otherwise they start at index 3. For example, "14074" / 1000 gives
			// 14.074. Substring throws if the text is too short.
			if (yaesuModel == EmbeddedStrings.ReadString(23419) || yaesuModel == EmbeddedStrings.ReadString(158332) || yaesuModel == EmbeddedStrings.ReadString(40890) || yaesuModel == EmbeddedStrings.ReadString(53132) || yaesuModel == EmbeddedStrings.ReadString(158353))
			{
				centerFrequencyMhz = Convert.ToDouble(frequencyText2.Substring(4, 5)) / 1000.0;
			}
			else
			{
				centerFrequencyMhz = Convert.ToDouble(frequencyText2.Substring(3, 5)) / 1000.0;
			}
			filterText = controller.GetNotes();
			Band = EmbeddedStrings.ReadString(158364);
			ApplyLevelPreset(EmbeddedStrings.ReadString(67742));
			ShowBandEdges();
			modeText = controller.GetLabel();
			ViewShift = 0.0;
			if (autoSweeping)
			{
				controller.SetReference(EmbeddedStrings.ReadString(54165));
			}
			StatusText = EmbeddedStrings.ReadString(158373);
			// Runs while isRunning2 is set. When ResponseBuffer lacks the marker string, the loop
			// goes straight to the next pass without sleeping.
			while (isRunning2)
			{
				if (!ResponseBuffer.Contains(EmbeddedStrings.ReadString(158380)))
				{
					continue;
				}
				Thread.Sleep(100);
				text = controller.GetDescription();
				// Divides the description value by 1000, so 14074 gives 14.074.
				centerFrequency = Convert.ToDouble(text) / 1000.0;
				text3 = controller.GetLabel();
				// The mode is the single character at index 3 of the label.
				string text4 = text3.Substring(3, 1);
				text2 = controller.GetOwner();
				if (autoSweeping)
				{
					ApplyStatus(EmbeddedStrings.ReadString(158391));
				}
				if (text != frequencyText)
				{
					previousFrequency = centerTime;
					centerTime = Convert.ToDouble(text) / 1000.0;
					frequencyText = text;
					RecalculateSpan();
					PositionCursors();
					// buffersReady is false while the arrays are emptied and set back afterward,
					// so code that checks it can skip them meanwhile. Array.Clear throws if 16384,
					// 4096 or 2048 exceeds an array's length.
					if (buffersReady)
					{
						buffersReady = false;
						Array.Clear(SpectrumBuffer, 0, 16384);
						Array.Clear(WaterfallBuffer, 0, 4096);
						Array.Clear(SmoothedBuffer, 0, 2048);
						SpectrumScope.Channels[2].Data.Clear();
						buffersReady = true;
					}
				}
				if (yaesuModel == EmbeddedStrings.ReadString(23419) || yaesuModel == EmbeddedStrings.ReadString(158332) || yaesuModel == EmbeddedStrings.ReadString(40890) || yaesuModel == EmbeddedStrings.ReadString(53132) || yaesuModel == EmbeddedStrings.ReadString(158353))
				{
					frequencyText2 = controller.GetStatus();
					centerFrequencyMhz = Convert.ToDouble(frequencyText2.Substring(4, 5)) / 1000.0;
				}
				// A change in mode, owner text or center MHz recomputes the span and cursors.
				if (text4 != Mode || text2 != bandwidthText2 || centerFrequencyMhz != lastCenterFrequency)
				{
					Mode = text4;
					bandwidthText2 = text2;
					lastCenterFrequency = centerFrequencyMhz;
					RecalculateSpan();
					PositionCursors();
				}
				if (autoSweeping && !isSwapPending)
				{
					// The rounded average must match an entry in allowedSpans exactly. A match
					// sets the scale index and span fields and raises isSwapPending, which stops
					// further lookups while it stays set.
					int num = (int)Math.Round(controller.GetAverage());
					int num2 = Array.IndexOf(allowedSpans, num);
					if (num2 >= 0)
					{
						scaleIndex = num2;
						currentDivisor = num;
						binnedFrequency = num;
						spanWidth = binnedFrequency;
						isSwapPending = true;
					}
				}
				// The restart block needs pendingRestart, autoSweeping and isSwapPending all true.
				// It clears pendingRestart, so it runs once per request.
				if (!pendingRestart || !autoSweeping || !isSwapPending)
				{
					continue;
				}
				pendingRestart = false;
				if (base.InvokeRequired)
				{
					// Invoke blocks until the click has run on the UI thread.
					base.Invoke(new Action(() => calibrateButton.PerformClick()));
				}
				else
				{
					calibrateButton.PerformClick();
				}
				Thread.Sleep(500);
				centerTime = Convert.ToDouble(text) / 1000.0;
				// The axis spans center ± half the span, shifted by ViewShift + GlobalOffset; with
				// centerTime 100, spanWidth 20 and zero offsets, it runs from 90 to 110.
				SpectrumScope.XAxis.Min.Tick.Value = centerTime - spanWidth / 2.0 + (ViewShift + GlobalOffset);
				SpectrumScope.XAxis.Max.Tick.Value = centerTime + spanWidth / 2.0 + (ViewShift + GlobalOffset);
				DisplayMaximum = spanWidth;
				Thread.Sleep(500);
				UpdateChartZoom();
				clearWaterfallPending = true;
				// Setting frequencyText to a stored string makes the next pass take the
				// frequency-change branch, unless the description equals that string.
				frequencyText = EmbeddedStrings.ReadString(23807);
			}
			isScanning = false;
		}

		private void SetCenterFrequency(double frequency)
		{
			if (base.InvokeRequired)
			{
				// BeginInvoke queues this call on the UI thread and returns before the update
				// runs.
				BeginInvoke(new Action<double>(SetCenterFrequency), frequency);
				return;
			}
			previousFrequency = centerTime;
			centerTime = frequency / 1000.0;
			RecalculateSpan();
		}

		/// <summary>
		/// isUpdatingSpan stays true during the update, and finally resets it even if a step
		/// throws. ViewSpan is allowedSpans[scaleIndex] × 1.074 (96 gives 103.104), while spanWidth
		/// keeps the raw 96. An out-of-range scaleIndex throws.
		/// </summary>
		private void RecalculateSpan()
		{
			isUpdatingSpan = true;
			try
			{
				int num = allowedSpans[scaleIndex];
				binnedFrequency = (double)num * 1.074;
				ViewSpan = binnedFrequency;
				spanWidth = num;
				SaveAxisLimits();
				UpdateChartZoom();
			}
			finally
			{
				isUpdatingSpan = false;
			}
		}
	}
}
