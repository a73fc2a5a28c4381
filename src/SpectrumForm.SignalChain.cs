using System;
using System.Linq;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class SpectrumForm : Form
	{
		private void ApplySettings() {
			this.ActiveBand = ElmeLix.Properties.Settings.Default.K3Scope;
			this.samplingRate = ElmeLix.Properties.Settings.Default.KX3ScopeSamplingRate;

				// For the two K3 scope modes only 3.072 MHz and 192 kHz are accepted; any other
				// stored rate is forced to 3.072 MHz so one of the two high-rate cases below is
				// always taken.
				if (this.ActiveBand == "K3 af 25Hz")
				{
					
					if (this.samplingRate != 3072000 && this.samplingRate != 192000)
   					  this.samplingRate = 3072000; // defined to 3.072MHz to get the "large" spectrum
					this.frequencyOffsetKhz = 0;
				}
				else if (this.ActiveBand == "K3 af 100Hz")
				{
					
					if (this.samplingRate != 3072000 && this.samplingRate != 192000)
						this.samplingRate = 3072000; // defined to 3.072MHz to get the "large" spectrum
					this.frequencyOffsetKhz = 10; // because of the DC-Cutter used, the first bins are lost and hence we should shift the waterfall / panadapter
				}

			// Select the correct settings for the different sampling-rates
			switch (System.Convert.ToString(this.samplingRate))
			{

				case "3072000": // for maximal spectrum / des native sample rate of the radio
					this.Text = "LorneVex Display - high resolution";

					fourier.InputPin.Connect(complexOutput.OutputPin);
					complexSource.InputPin.Connect(fourier.OutputPin);

					this.samplingRate = 3072000;
					// Order and BufferLength move together as 2^Order = BufferLength: 2^14 = 16384
					// here, 2^13 = 8192 at 96 kHz and 2^12 = 4096 at 48 and 44.1 kHz.
					fourier.Order = 14;
					this.BufferLength = 16384;
					// dont know if the step-size need to be a power of two
					fourier.SamplingWindowStep = (uint)(0);
					break;
				case "192000":
					// At 192 kHz the K3 modes reuse the same fourier/complexOutput wiring as the
					// 3.072 MHz case, and Order and step are set on fourier as well.
					if (this.ActiveBand == "K3 af 100Hz" || this.ActiveBand == "K3 af 25Hz")
					{
						this.Text = "LorneVex Display - K3";

						fourier.InputPin.Connect(complexOutput.OutputPin);
						complexSource.InputPin.Connect(fourier.OutputPin);

						this.samplingRate = 192000;
						fourier.Order = 14;
						this.BufferLength = 16384;
						// dont know if the step-size need to be a power of two
						fourier.SamplingWindowStep = (uint)0;
					}
					else
					{
						this.Text = "LorneVex Display - 192 kHz";

						// The sound-card chain is wired from the display end back to the audio
						// input: the complex source reads the FFT, the FFT reads the converter,
						// and the splitter reads the 192 kHz input.
						complexSource.InputPin.Connect(fourier192k.OutputPin);
						fourier192k.InputPin.Connect(fftConverter.OutputPin);
						channelSplitter.InputPin.Connect(audioInMain.OutputPin);

						this.samplingRate = 192000;
						fourier192k.Order = 14;
						this.BufferLength = 16384;
						// dont know if the step-size need to be a power of two
						fourier192k.SamplingWindowStep = (uint)0;
					}
					break;
				case "96000":
					this.Text = "LorneVex Display - 96 kHz";

					complexSource.InputPin.Connect(fourier96k.OutputPin);
					fourier96k.InputPin.Connect(fftConverter.OutputPin);
					channelSplitter.InputPin.Connect(audioIn96k.OutputPin);

					this.samplingRate = 96000;
					fourier96k.Order = 13;
					this.BufferLength = 8192;
					// dont know if the step-size need to be a power of two
					 fourier96k.SamplingWindowStep = (uint)0;
					break;
				case "48000":

					this.Text = "LorneVex Display - 48 kHz";
					complexSource.InputPin.Connect(fourier48k.OutputPin);
					fourier48k.InputPin.Connect(fftConverter.OutputPin);
					channelSplitter.InputPin.Connect(audioIn48k.OutputPin);

						this.samplingRate = 48000;
						fourier48k.Order = 12;
						this.BufferLength = 4096;
						// dont know if the step-size need to be a power of two
						fourier48k.SamplingWindowStep = 0;
					
					break;
				case "44100":
					this.Text = "LorneVex Display - 44.1 kHz";
					complexSource.InputPin.Connect(fourier44k.OutputPin);
					fourier44k.InputPin.Connect(fftConverter.OutputPin);
					channelSplitter.InputPin.Connect(audioIn44k.OutputPin);

					this.samplingRate =  44100;
					fourier44k.Order = 12;
					this.BufferLength = 4096;
					// dont know if the step-size need to be a power of two
					fourier44k.SamplingWindowStep = (uint)0;
					break;

			}

			// Split mode overrides whatever title the sample-rate case set above.
			if (this.splitActive)
			{
				this.Text = "LorneVex Display - YC";
			}

			//load settings for the averaging
			this.AveragingCount = ElmeLix.Properties.Settings.Default.KX3ScopeAveragingValue;
			// Only the powers of two from 1 to 16 are accepted; any other stored value, including
			// 0 or a negative number, falls back to 4.
			if (AveragingCount != 1 && AveragingCount != 2 && AveragingCount != 4 && AveragingCount != 8 && AveragingCount != 16)
			{
				AveragingCount = 4;
			}

			//load settings for the I/Q swap
			this.IqSwapped = ElmeLix.Properties.Settings.Default.KX3ScopeIQSwapped;
			// In the two K3 modes the stored I/Q swap setting is overridden: 100 Hz always swaps
			// and leaves IF mode off, 25 Hz never swaps and turns IF mode on.
			if (this.samplingRate == 3072000 || this.samplingRate == 192000)
			{
				// This test reads the K3Scope setting directly instead of ActiveBand; both hold
				// the same value at this point.
				if (ElmeLix.Properties.Settings.Default.K3Scope == "K3 af 100Hz")
				{
					this.IqSwapped = true;
					this.iqSwapLatched = true;
					this.IfMode = false;
				}
				else if (ElmeLix.Properties.Settings.Default.K3Scope == "K3 af 25Hz")
				{
					this.IqSwapped = false;
					this.iqSwapLatched = false;
					this.IfMode = true;

					//different center-freq for other radios than the K3
					if (ElmeLix.Properties.Settings.Default.CustomIF)
					{
						this.centerFreqMhz = Convert.ToDouble(ElmeLix.Properties.Settings.Default.CustomIFValue);
					}
					else if (ElmeLix.Properties.Settings.Default.ModelOfYaesu.Contains("FT-857"))
					{
						this.centerFreqMhz = 69.46;
					}
					else if (ElmeLix.Properties.Settings.Default.ModelOfYaesu.Contains("FT-817"))
					{
						this.centerFreqMhz = 40.465;
					}
					else if (ElmeLix.Properties.Settings.Default.ModelOfYaesu.Contains("FTDX-101"))
					{
						this.centerFreqMhz = 9.015;
					}
					else
					{
						this.centerFreqMhz = 9.01;
					}

				}
			}

			//load gain and phase
			this.Gain = ElmeLix.Properties.Settings.Default.Gain;
			this.Phase = ElmeLix.Properties.Settings.Default.Phase;

			//coefficient of the digital-amplifier
			this.AmplifierCoefficient = ElmeLix.Properties.Settings.Default.KX3ScopeAmplifierCoefficient;

			//load the settings for the spectrum / min and max Amplitude of the y-Axis
			this.span = ElmeLix.Properties.Settings.Default.KX3Span; // +/- x dB

			// The K3 modes use fixed offsets of -10 and 0; only the other modes take the stored
			// global offset, and DisplayOffset always starts equal to BaseOffset.
			if (this.ActiveBand == "K3 af 25Hz")
			{
				this.BaseOffset = -10;
				this.DisplayOffset = -10;

			}
			else if (this.ActiveBand == "K3 af 100Hz")
			{
				this.BaseOffset = 0;
				this.DisplayOffset = 0;
			}
			else
			{
				this.BaseOffset = ElmeLix.Properties.Settings.Default.globalOffset;
				this.DisplayOffset = this.BaseOffset;
			}


			//load the colors from the settings
			//channel for spectrum
			this.PlotScope.Channels[0].Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.SpectrumColor);
			//channelLink Color for the spectrum
			this.PlotScope.ChannelLinks[0].Brush.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.SpectrumFillColor);

			//YAxis & XAxis
			this.PlotScope.XAxis.DataView.Lines.Pen.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.SpectrumGridColor);
			this.PlotScope.YAxis.DataView.Lines.Pen.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.SpectrumGridColor);

			//line-color of the markers & filters in Scope/Panadapter VFO A
			this.PlotScope.Cursors[0].Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOAMarkerColor);
			this.PlotScope.CursorLinks[0].Selection.Brush.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOAPassbandColor);
			this.PlotScope.Cursors[1].Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOAPassbandColor);
			this.PlotScope.Cursors[2].Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOAPassbandColor);

			//line-color of the markers & filters in Scope/Panadapter VFO B
			this.PlotScope.Cursors[3].Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOBMarkerColor);
			this.PlotScope.CursorLinks[1].Selection.Brush.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOBPassbandColor);
			this.PlotScope.Cursors[4].Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOBPassbandColor);
			this.PlotScope.Cursors[5].Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.VFOBPassbandColor);

			//color and width of the "Band-Edge" borders
			this.PlotScope.MarkerGroups[0].CrosshairLines.Top.Pen.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.BandEdgeMarkerColor);
			this.PlotScope.MarkerGroups[0].CrosshairLines.Bottom.Pen.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.BandEdgeMarkerColor);

			this.PlotScope.MarkerGroups[0].CrosshairLines.Top.Pen.Width = ElmeLix.Properties.Settings.Default.BandEdgeWidth;
			this.PlotScope.MarkerGroups[0].CrosshairLines.Bottom.Pen.Width = ElmeLix.Properties.Settings.Default.BandEdgeWidth;

			//color of the peak-hold line
			this.PlotScope.Channels[2].Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.PeakHoldColor);

			//OverUnderLine enable
			this.PlotScope.YAxis.AdditionalAxes[0].Axis.DataView.Lines.Visible = true;
			this.PlotScope.YAxis.AdditionalAxes[0].Axis.DataView.ZeroLine.Visible = true;

			//Add Waterfall-Speed Setting to the program
			try
			{
				blueSlider.Value = ElmeLix.Properties.Settings.Default.WaterfallSpeed;
			}
			catch (System.Exception)
			{
				blueSlider.Value = 512;
			}

			// The waterfall is cleared before its sample count changes so old rows are not kept at
			// the new size.
			waterfall.Data.Clear();
			//calculate the number of lines to hold / draw simultaneously from the waterfall-speed
			sampleCount = 1024 - blueSlider.Value + 64;
			waterfall.XAxis.Samples = sampleCount;
			//load the fill-in trace into the program
			fillCheckBox.Checked = ElmeLix.Properties.Settings.Default.FillCB;

			this.autoScaleCheck.Checked = false;

			//set spot colors to custom (or defaults)
			this.colorPrimary = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.clNewSpotColor);
			this.colorSecondary = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.clVerifiedSpotColor);
			this.colorTertiary = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.clConfirmedSpotColor);
			this.backgroundColor = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.clWorkedSpotColor);


			//Load the show spots in spectrum setting
			if (ElmeLix.Properties.Settings.Default.ShowSpotsInSpectrum)
				peakHoldCheck.Checked = true;
			else
				peakHoldCheck.Checked = false;

			//Load the show spots only in spectrum setting
			if (ElmeLix.Properties.Settings.Default.SpotsOnly)
				this.IsDetailed = true;
			else
				this.IsDetailed = false;

			//Load the settings for the tune-increment for voice and digital modes
			this.tuneIncrementVoice = ElmeLix.Properties.Settings.Default.TuneIncrementVoice;
			this.tuneIncrementDigital = ElmeLix.Properties.Settings.Default.TuneIncrementDigital;

			//Load the setting for the mouse-cursor lines
			if (ElmeLix.Properties.Settings.Default.MouseCursorEnabled)
			{
				this.PlotScope.MarkerGroups[1].Visible = true;
				this.PlotScope.MarkerGroups[1].CrosshairLines.Right.Pen.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
				this.PlotScope.MarkerGroups[1].CrosshairLines.Left.Pen.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
				this.PlotScope.MarkerGroups[1].CrosshairLines.Top.Pen.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);
				this.PlotScope.MarkerGroups[1].CrosshairLines.Bottom.Pen.Color = System.Drawing.ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.CrosshairColor);

				this.crosshairEnabled = true;
				this.crosshairMenuItem.Checked = true;
			}
			else
			{
				// When the crosshair is off, its colours are not loaded and keep whatever values
				// they had before.
				this.PlotScope.MarkerGroups[1].Visible = false;
				this.crosshairEnabled = false;
				this.crosshairMenuItem.Checked = false;
			}

			//Load the setting for the showing the VFOB only in split-mode
			ShowCursors = ElmeLix.Properties.Settings.Default.ShowVFOBOnlyInSplit;

			//PowerSpectrum
			if (this.splitActive)
			{
				this.frequencyOffsetKhz = 0;//due to the YC the data is more like 6kHz wide (0 - 6000)
			}
		}
	}
}
