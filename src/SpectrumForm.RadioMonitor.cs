/*
 * Polls a radio object on a worker loop and keeps the spectrum plot in step with it. It first
 * waits until the radio reports ready, then reads its starting strings, parses the A and B
 * frequencies, and works out the display bandwidth from the comma-separated span or the sampling
 * rate. While running2 stays true, each pass re-reads the radio and compares the values with
 * copies kept in form fields. When one changes, it moves the plot axes, cursors, band limits and
 * passband colours. Centre and cursor updates go through UpdateCenterFrequency and
 * ApplyDisplayScale, which share the bandwidth and centre fields with the loop.
 */
using Mitov;
using Mitov.PlotLab;
using Newtonsoft.Json;
using System;
using System.DirectoryServices.ActiveDirectory;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using NAudio.Wave;
using System.Linq;
using System.Data.SQLite;
using ElmeLix.Properties;

namespace RadioControl
{
	public partial class SpectrumForm : Form
	{
		/// <summary>
		/// Blocks its thread with sleeps and an open-ended poll loop. The InvokeRequired checks
		/// below pass control calls to the UI thread when this runs elsewhere.
		/// </summary>
		public void RunMonitor()
		{
			while (!radio.IsReady()) Thread.Sleep(500);
			Thread.Sleep(1000);
			ModeName = Settings.Default.ModelOfYaesu;
			ActiveBand = Settings.Default.K3Scope;
			string text = radio.GetTitle();
			string secondFrequencyText = radio.GetDescription();
			StartFrequencyText = radio.GetCode();
			apiVersionText = StartFrequencyText;
			string secondaryWidth = radio.GetOwner();
			SpanLeftText = radio.GetPath();
			SpanRightText = radio.GetStatus();
			// The model name picks where the five-digit field starts, at offset 4 or offset 3. The
			// digits are divided by 1000, so a field reading 14250 gives 14.25.
			if (ModeName == EmbeddedStrings.ReadString(23419) || ModeName == EmbeddedStrings.ReadString(158332) || ModeName == EmbeddedStrings.ReadString(40890) || ModeName == EmbeddedStrings.ReadString(53132) || ModeName == EmbeddedStrings.ReadString(158353))
			{
				frequencyAKhz = Convert.ToDouble(SpanLeftText.Substring(4, 5)) / 1000d;
				frequencyBKhz = Convert.ToDouble(SpanRightText.Substring(4, 5)) / 1000d;
			}
			else
			{
				frequencyAKhz = Convert.ToDouble(SpanLeftText.Substring(3, 5)) / 1000d;
				frequencyBKhz = Convert.ToDouble(SpanRightText.Substring(3, 5)) / 1000d;
			}
			currentTuning = radio.GetNotes();
			BandKey = EmbeddedStrings.ReadString(158364);
			LoadBandLimits(EmbeddedStrings.ReadString(67742));
			UpdateBandMarkers();
			ModeCode = radio.GetReference();
			CalibrationOffset = 0d;
			// The span fields are start and end at indices 0 and 1, and the vertical zoom bounds
			// at 2 and 3. With a zero start, bandwidth comes from the sampling rate: 192000 gives
			// 192. A rate not in the chain leaves Bandwidth unchanged. Otherwise "7000,7300" gives
			// 300.
			portNames = span.Split(',');
			if (Convert.ToDouble(portNames[0]) == 0.0)
			{
				if (this.samplingRate == 3072000.0)
					this.Bandwidth = 3072;
				else if (this.samplingRate == 2000000.0)
					this.Bandwidth = 2000;
				else if (this.samplingRate == 250000.0)
					this.Bandwidth = 250;
				else if (this.samplingRate == 192000.0)
					this.Bandwidth = 192;
				else if (this.samplingRate == 96000.0)
					this.Bandwidth = 96;
				else if (this.samplingRate == 48000.0)
					this.Bandwidth = 48;
				else if (this.samplingRate == 44100.0)
					this.Bandwidth = 44.1;
			}
			else this.Bandwidth = Convert.ToDouble(portNames[1]) - Convert.ToDouble(portNames[0]);
			if (!splitActive) ApplyBandGain();
			// Split mode overrides the values above with a fixed 1074000 rate and a bandwidth of
			// 1074.
			if (splitActive)
			{
				radio.SetReference(EmbeddedStrings.ReadString(54165));
				this.samplingRate = 1074000.0;
				this.Bandwidth = 1074;
			}
			PassbandMode = EmbeddedStrings.ReadString(158373);
			// The body only polls while DeviceSerial contains the given marker, and each polling
			// pass begins with a 100 ms pause.
			while (running2)
			{
				if (DeviceSerial.Contains(EmbeddedStrings.ReadString(158380)))
				{
					Thread.Sleep(100);
					text = radio.GetTitle();
					if (!splitActive)
					{
						// The centre is pushed only when not split, on the matching bands, outside
						// IF mode, and only when the text differs from the last accepted frequency
						// string held in errorMessage.
						if (ActiveBand == EmbeddedStrings.ReadString(51070) || ActiveBand == EmbeddedStrings.ReadString(51085))
						{
							if (!IfMode)
							{
								if (!(text == errorMessage))
								{
									UpdateCenterFrequency(text);
								}
							}
						}
					}
					secondFrequencyText = radio.GetDescription();
					StartFrequencyText = radio.GetCode();
					apiVersionText = StartFrequencyText;
					filePath = radio.ExportText();
					currentTuning = radio.GetNotes();
					string text5 = radio.GetReference();
					// Each mode code is the single character at index 3, so a reply shorter than
					// four characters throws here.
					ModeCode = text5.Substring(3, 1);
					text5 = radio.GetLabel();
					SecondaryModeCode = text5.Substring(3, 1);
					secondaryWidth = radio.GetOwner();
					SecondaryWidthText = secondaryWidth;
					if (splitActive) UpdateBandButtons(EmbeddedStrings.ReadString(158391));
					// A frequency reply of "14074000" becomes a centre of 14074. errorMessage then
					// keeps the raw text, so the next pass can spot a change.
					if (!(text == errorMessage))
					{
						previousCenter = centerFrequency;
						centerFrequency = Convert.ToDouble(text) / 1000d;
						frequencyText = ModeCode;
						if (splitActive) ApplyDisplayScale();
						else UpdateDisplayRange();
						this.errorMessage = text;
						UpdateCursorPositions();
						
						if (clearBuffers)
						{
							clearBuffers = false;
							Array.Clear(PeakHoldFull, 0, 16384);
							Array.Clear(AverageBuffer, 0, 4096);
							Array.Clear(PeakBuffer, 0, 2048);
							PlotScope.Channels[2].Data.Clear();
							clearBuffers = true;
						}
					}
					// The second frequency and the secondary width are compared with their last
					// copies, so the second cursor moves only when one of them changes.
					if (secondFrequencyText != deviceName || SecondaryWidthText != secondaryWidth)
					{
						SecondCenterFrequency = Convert.ToDouble(secondFrequencyText) / 1000d;
						deviceName = secondFrequencyText;
						SecondaryWidthText = secondaryWidth;
						UpdateCursorPositions();
					}
					// frequencyText keeps the last mode code, and a new code re-reads the span
					// texts before rescaling.
					if (ModeCode != frequencyText)
					{
						StartFrequencyText = radio.GetCode();
						apiVersionText = StartFrequencyText;
						SpanLeftText = radio.GetPath();
						SpanRightText = radio.GetStatus();
						frequencyText = ModeCode;
						if (splitActive) ApplyDisplayScale();
						else UpdateDisplayRange();
						UpdateCursorPositions();
					}
					if (ModeName == EmbeddedStrings.ReadString(23419) || ModeName == EmbeddedStrings.ReadString(158332) || ModeName == EmbeddedStrings.ReadString(40890) || ModeName == EmbeddedStrings.ReadString(53132) || ModeName == EmbeddedStrings.ReadString(158353))
					{
						SpanLeftText = radio.GetPath();
						frequencyAKhz = Convert.ToDouble(SpanLeftText.Substring(4, 5)) / 1000d;
						if (!(lastFrequencyAKhz == frequencyAKhz))
						{
							lastFrequencyAKhz = frequencyAKhz;
						}
						SpanRightText = radio.GetStatus();
						frequencyBKhz = Convert.ToDouble(SpanRightText.Substring(4, 5)) / 1000d;
					}
					else
					{
						SpanLeftText = radio.GetPath();
						frequencyAKhz = Convert.ToDouble(SpanLeftText.Substring(3, 5)) / 1000d;
						if (!(lastFrequencyAKhz == frequencyAKhz))
						{
							lastFrequencyAKhz = frequencyAKhz;
						}
						SpanRightText = radio.GetStatus();
						frequencyBKhz = Convert.ToDouble(SpanRightText.Substring(3, 5)) / 1000d;
					}
					centerFrequency = Convert.ToDouble(text) / 1000d;
					errorMessage = text;
					lastSampleRateText = SpanLeftText;
					UpdateCursorPositions();
					// A new band key saves the limits, swaps BandKey, then reloads the limits and
					// markers. SaveBandLimits runs before the key changes and LoadBandLimits
					// after.
					if (currentTuning != BandKey)
					{
						if (!splitActive && isReady)
						{
							if (!IfMode)
							{
								ApplyBandGain();
							}
						}
						tuningChanged = true;
						SaveBandLimits(EmbeddedStrings.ReadString(67742));
						BandKey = currentTuning;
						if (tuningChanged)
						{
							exportFolder = EmbeddedStrings.ReadString(158784) + BandKey;
							tuningChanged = false;
						}
						LoadBandLimits(EmbeddedStrings.ReadString(67742));
						UpdateCursorPositions();
						UpdateBandMarkers();
					}
					
					if (this.DisplayOffset != this.BaseOffset)
					{
						this.BaseOffset = this.DisplayOffset;
					}
					// The rounded total is looked up in SampleRateTable. Only a match stores the
					// index and sets isInitialized, so a miss is retried on the next pass.
					if (splitActive && !isInitialized)
					{
						var bwAccurate = (int)Math.Round(radio.GetTotal());
						var nBw = Array.IndexOf(SampleRateTable, bwAccurate);
						if (nBw >= 0)
						{
							sampleRateIndex = nBw;
							sampleRateValue = bwAccurate;
							scaledBandwidth = bwAccurate;
							lastAmplitude = scaledBandwidth;
							isInitialized = true;
						}
					}
					// Runs only when the passband value changes. The two listed values use the VFO
					// B colour and hide cursors 3 to 5 and the link selection while ShowCursors is
					// set and the close button shows activeColor. Any other value uses the split
					// colour and shows them.
					if (filePath != PassbandMode)
					{
						if (filePath == EmbeddedStrings.ReadString(70624) || filePath == EmbeddedStrings.ReadString(131733))
						{
							this.PlotScope.CursorLinks[1].Selection.Brush.Color = ColorTranslator.FromHtml(Settings.Default.VFOBPassbandColor);
							if (this.ShowCursors && this.CloseButton.ForeColor == activeColor)
							{
								this.PlotScope.Cursors[3].Visible = false;
								this.PlotScope.Cursors[4].Visible = false;
								this.PlotScope.Cursors[5].Visible = false;
								this.PlotScope.CursorLinks[1].Selection.Visible = false;
							}
							else
							{
								this.PlotScope.Cursors[3].Visible = true;
								this.PlotScope.Cursors[4].Visible = true;
								this.PlotScope.Cursors[5].Visible = true;
								this.PlotScope.CursorLinks[1].Selection.Visible = true;
							}
						}
						else
						{
							this.PlotScope.CursorLinks[1].Selection.Brush.Color = ColorTranslator.FromHtml(Settings.Default.SplitPassbandColor);
							this.PlotScope.Cursors[3].Visible = true;
							this.PlotScope.Cursors[4].Visible = true;
							this.PlotScope.Cursors[5].Visible = true;
							this.PlotScope.CursorLinks[1].Selection.Visible = true;
						}

						PassbandMode = filePath;
					}
					// Both branches reset errorMessage to a fixed string, so the next pass treats
					// the frequency as changed.
					if (retuneRequested)
					{
						if (splitActive)
						{
							if (InvokeRequired)
							{
								Invoke(new Action(PressActionButton));
							}
							else
							{
								actionButton.PerformClick();
							}
							Thread.Sleep(500);
							errorMessage = EmbeddedStrings.ReadString(23807);
							retuneRequested = false;
							// The axis spans the centre ± lastAmplitude/2 plus the offsets: centre
							// 14074, amplitude 192 and zero offsets give 13978 to 14170.
							centerFrequency = Convert.ToDouble(text) / 1000d;
							((DisplayAxis)((DataChart)PlotScope).XAxis).Min.Tick.Value = centerFrequency - lastAmplitude/2 + (CalibrationOffset + BaseOffset);
							((AxisValue)((DisplayAxis)((DataChart)PlotScope).XAxis).Max).Tick.Value = centerFrequency + lastAmplitude/2 + (CalibrationOffset + BaseOffset);
							Bandwidth = lastAmplitude;
							Bandwidth = scaledBandwidth;
							Thread.Sleep(500);
							UpdateDisplayRange();
							fourierConfigured = true;

						}
						else
						{
							Thread.Sleep(500);
							errorMessage = EmbeddedStrings.ReadString(23807);
							retuneRequested = false;
							// samplingRate/2000 is the half-span in kHz, so 192000 gives ±96
							// around the centre.
							centerFrequency = Convert.ToDouble(text) / 1000d;
							((DisplayAxis)((DataChart)PlotScope).XAxis).Min.Tick.Value = centerFrequency - samplingRate / 2000 + (CalibrationOffset + BaseOffset);
							((AxisValue)((DisplayAxis)((DataChart)PlotScope).XAxis).Max).Tick.Value = centerFrequency + samplingRate / 2000 + (CalibrationOffset + BaseOffset);
							Bandwidth = Convert.ToDouble(portNames[1]) - Convert.ToDouble(portNames[0]);
							if (ActiveBand == EmbeddedStrings.ReadString(51070) || ActiveBand == EmbeddedStrings.ReadString(51085))
							{
								// A bandwidth under 192 selects a 192000 rate, and a larger one
								// such as 300 selects 3072000.
								if (Bandwidth < 192)
								{
									if (previousBandwidth != Bandwidth) previousBandwidth = Bandwidth;
									samplingRate = 192000;
								}
								else
								{
									if (previousBandwidth != Bandwidth) previousBandwidth = Bandwidth;
									samplingRate = 3072000;
								}
							}
							rateChangePending = true;
							Thread.Sleep(500);
							((DataDisplay)PlotScope).ZoomTo(centerFrequency - Bandwidth / 2, centerFrequency + Bandwidth / 2, Convert.ToDouble(portNames[2]), Convert.ToDouble(portNames[3]));
							((DataDisplay)PlotScope).ZoomTo(centerFrequency - Bandwidth / 2, centerFrequency + Bandwidth / 2, Convert.ToDouble(portNames[2]), Convert.ToDouble(portNames[3]));
							fourierConfigured = true;
						}
					}
				}
			}
			// Cleared only after running2 ends the loop.
			busy = false;
		}

		/// <summary>
		/// Called from the loop with a frequency and divides it by 1000. BeginInvoke queues the
		/// call on the UI thread without waiting for it.
		/// </summary>
		private void UpdateCenterFrequency(double frequencyHz)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new Action<double>(UpdateCenterFrequency), frequencyHz);
			}
			else
			{
				previousCenter = centerFrequency;
				centerFrequency = frequencyHz / 1000d;
				ApplyDisplayScale();
			}
		}

		/// <summary>
		/// Sets scaledBandwidth to the table rate times BinScale and lastAmplitude to the unscaled
		/// rate, both later used by the retune path. isApplyingScale stays true for the whole call
		/// and is cleared in finally, even if a step throws.
		/// </summary>
		private void ApplyDisplayScale()
		{
			isApplyingScale = true;
			try
			{
				var nBw = SampleRateTable[sampleRateIndex];
				scaledBandwidth = nBw * BinScale;
				previousBandwidth = scaledBandwidth;
				lastAmplitude= nBw;
				CaptureAxisRanges();
				// The range is refreshed only when lastBand matches the same string the loop sends
				// to SetReference in split mode.
				if (lastBand == EmbeddedStrings.ReadString(54165))
				{
					UpdateDisplayRange();
				}
			}
			finally
			{
				isApplyingScale = false;
			}
		}
	}
}
