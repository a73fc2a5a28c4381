/*
 * Handles the scope form's macro, zoom, pan and span-step buttons, with behaviour that depends on
 * the shared autoSweeping flag. In auto-sweep mode, the macro buttons and the increase/decrease
 * handlers all funnel into SetScaleIndex, which clamps an index into allowedSpans and derives
 * currentDivisor, binnedFrequency and ViewSpan from the chosen entry. Otherwise the macro buttons
 * run a stored settings macro, and the zoom handlers act directly on SpectrumScope. Each zoom or
 * scale change sets needsRedraw and clearWaterfallPending, and wipes sampleBuffer and the data of
 * channel 2, guarded by buffersReady.
 */
namespace RadioControl
{
	using System;
	using System.Windows.Forms;
	using System.Globalization;
	using Mitov.PlotLab;
	using ElmeLix.Properties; 

	/// <summary>
	/// Summary description for FormScope.
	/// </summary>
	public partial class ScopeForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Outside auto-sweep, runs the Scope3Macro setting; in auto-sweep, picks span index 2.
		/// Buttons 3 to 10 follow this pattern, each selecting the index one less than its number.
		/// </summary>
		private void RunScope3Macro(object sender, System.EventArgs e)
        {	if (!autoSweeping)
			{
				// The button shows busyColor while the macro runs and is set back to idleColor
				// afterwards.
				Scope3Button.ForeColor = busyColor;
				
				string macro = ElmeLix.Properties.Settings.Default.Scope3Macro;
				
				// A macro holding the embedded marker text is parsed as a zoom by
				// ApplyZoomFromText; any other text goes to controller.SetFormat unchanged.
				if (macro.Contains(EmbeddedStrings.ReadString(158770)))
					ApplyZoomFromText(macro);
				else
					controller.SetFormat(macro);

				Scope3Button.ForeColor = idleColor;
			}
            else
				SetScaleIndex(2);
		}
		private void RunScope4Macro(object sender, System.EventArgs e)
        {	if (!autoSweeping)
			{
				Scope4Button.ForeColor = busyColor;
				
				string macro = ElmeLix.Properties.Settings.Default.Scope4Macro;
				
				if (macro.Contains(EmbeddedStrings.ReadString(158770)))
					ApplyZoomFromText(macro);
				else
					controller.SetFormat(macro);

				Scope4Button.ForeColor = idleColor;
			}
            else
				SetScaleIndex(3);
		}

		private void RunScope5Macro(object sender, System.EventArgs e)
        {	if (!autoSweeping)
			{
				Scope5Button.ForeColor = busyColor;
				
				string macro = ElmeLix.Properties.Settings.Default.Scope5Macro;
				
				if (macro.Contains(EmbeddedStrings.ReadString(158770)))
					ApplyZoomFromText(macro);
				else
					controller.SetFormat(macro);

				Scope5Button.ForeColor = idleColor;
			}
            else
				SetScaleIndex(4);
		}

		private void RunScope6Macro(object sender, System.EventArgs e)
        {	if (!autoSweeping)
			{
				Scope6Button.ForeColor = busyColor;
				
				string macro = ElmeLix.Properties.Settings.Default.Scope6Macro;
				
				if (macro.Contains(EmbeddedStrings.ReadString(158770)))
					ApplyZoomFromText(macro);
				else
					controller.SetFormat(macro);

				Scope6Button.ForeColor = idleColor;
			}
            else
				SetScaleIndex(5);
		}

		private void RunScope7Macro(object sender, System.EventArgs e)
        {	if (!autoSweeping)
			{
				Scope7Button.ForeColor = busyColor;
				
				string macro = ElmeLix.Properties.Settings.Default.Scope7Macro;
				
				if (macro.Contains(EmbeddedStrings.ReadString(158770)))
					ApplyZoomFromText(macro);
				else
					controller.SetFormat(macro);

				Scope7Button.ForeColor = idleColor;
			}
            else
				SetScaleIndex(6);
		}

		private void RunScope8Macro(object sender, System.EventArgs e)
        {	if (!autoSweeping)
			{
				Scope8Button.ForeColor = busyColor;
				
				string macro = ElmeLix.Properties.Settings.Default.Scope8Macro;
				
				if (macro.Contains(EmbeddedStrings.ReadString(158770)))
					ApplyZoomFromText(macro);
				else
					controller.SetFormat(macro);

				Scope8Button.ForeColor = idleColor;
			}
            else
				SetScaleIndex(7);
		}

		private void RunScope9Macro(object sender, System.EventArgs e)
        {	if (!autoSweeping)
			{
				Scope9Button.ForeColor = busyColor;
				
				string macro = ElmeLix.Properties.Settings.Default.Scope9Macro;
				
				if (macro.Contains(EmbeddedStrings.ReadString(158770)))
					ApplyZoomFromText(macro);
				else
					controller.SetFormat(macro);

				Scope9Button.ForeColor = idleColor;
			}
            else
				SetScaleIndex(8);
		}

		private void RunScope10Macro(object sender, System.EventArgs e)
        {	if (!autoSweeping)
			{
				Scope10Button.ForeColor = busyColor;
				
				string macro = ElmeLix.Properties.Settings.Default.Scope10Macro;
				
				// Unlike the other macro handlers, this one upper-cases the macro first, so both
				// the marker test and the text that is passed on use the upper-cased form.
				macro = macro.ToUpper();
				
				if (macro.Contains(EmbeddedStrings.ReadString(158770)))
					ApplyZoomFromText(macro);
				else
					controller.SetFormat(macro);

				Scope10Button.ForeColor = idleColor;
			}
            else
				SetScaleIndex(9);
		}

		/// <summary>
		/// In auto-sweep, steps to the next span index, and SetScaleIndex clamps it at the last
		/// entry; otherwise zooms the scope by 0.8 on its first axis.
		/// </summary>
		private void IncreaseScale(object sender, System.EventArgs e)
        {	if (autoSweeping)
			{
				SetScaleIndex(scaleIndex + 1);
				
				if (buffersReady)
				{	buffersReady = false;
					
					// buffersReady is dropped while the sample buffer and channel 2 are cleared,
					// then raised again; when it is already false, nothing is cleared.
					System.Array.Clear(sampleBuffer,0,sampleBuffer.Length);
					
					SpectrumScope.Channels[2].Data.Clear();
					
					buffersReady = true;
				}
			}
            else
			{	SpectrumScope.ZoomBy(0.8, 1);
				needsRedraw = true;
				clearWaterfallPending = true;
				
				if (buffersReady)
				{	buffersReady = false;
					
					System.Array.Clear(sampleBuffer,0,sampleBuffer.Length);
					
					SpectrumScope.Channels[2].Data.Clear();
					
					buffersReady = true;
				}
			}
		}

		/// <summary>
		/// Rounds a set of exact widths to round figures before sending the result to the
		/// controller as text, for example 107.2 becomes 100 and 5.35 becomes 5. Any value not
		/// listed is sent unchanged.
		/// </summary>
		private void SetScaleValue(double width)
        {
			double value = width;


			// The matches use Equals on doubles, so only exactly equal values are rounded;
			// 107.20001 passes through as it is.
			if (1074d.Equals(value))
				width = 1000;
			else
				if (537d.Equals(value))
					width = 500;
				else
					if (215d.Equals(value))
						width = 200;
					else
						if (107.2.Equals(value))
							width = 100;
						else
							if (53.7.Equals(value))
								width = 50;
							else
								if (21.4.Equals(value))
									width = 20;
								else
									if (10.7.Equals(value))
										width = 10;
									else
										if (5.35.Equals(value))
											width = 5;
										else
											if (2.14.Equals(value))
												width = 2;
											else
												if (1.07.Equals(value))
													width = 1;

			controller.SetDescription(Convert.ToString(width));
		}

		/// <summary>
		/// Mirrors IncreaseScale: in auto-sweep it steps down one span index, clamped at 0 by
		/// SetScaleIndex; otherwise it zooms by 1.2 on the first axis.
		/// </summary>
		private void DecreaseScale(object sender, System.EventArgs e)
        {	if (autoSweeping)
			{
				SetScaleIndex(scaleIndex - 1);
				
				if (buffersReady)
				{	buffersReady = false;
					
					System.Array.Clear(sampleBuffer,0,sampleBuffer.Length);
					
					SpectrumScope.Channels[2].Data.Clear();
					
					buffersReady = true;
				}
			}
            else
			{	SpectrumScope.ZoomBy(1.2, 1);
				needsRedraw = true;
				clearWaterfallPending = true;
				
				if (buffersReady)
				{	buffersReady = false;
					
					System.Array.Clear(sampleBuffer,0,sampleBuffer.Length);
					
					SpectrumScope.Channels[2].Data.Clear();
					
					buffersReady = true;
				}
			}
		}

		/// <summary>
		/// In auto-sweep, restores the default display count and a span of 1074, resets the zoom
		/// and refreshes the chart. Otherwise it resets the zoom, after first raising the rate for
		/// two device models.
		/// </summary>
		private void ResetView(object sender, System.EventArgs e)
        {	if (autoSweeping)
			{
				controller.SetNotes(Convert.ToString(DefaultDisplayCount));
				
				// binnedFrequency and ViewSpan are both set to 1074 here; note that scaleIndex is
				// not changed.
				binnedFrequency = 1074;
				
				SpectrumScope.ZoomOff();
				
				SpectrumScope.ZoomBy(1, 1);
				
				needsRedraw = true;
				
				ViewSpan = 1074;
				
				clearWaterfallPending = true;
				
				UpdateChartZoom();

				if (buffersReady)
				{	buffersReady = false;
					
					System.Array.Clear(sampleBuffer,0,sampleBuffer.Length);
					
					SpectrumScope.Channels[2].Data.Clear();
					
					buffersReady = true;
				}
			}
            else
			{
				// Only the two listed device models, running at 192000 or 3072000, are switched to
				// 3072000 with highRateActive set.
				if (DeviceModel == EmbeddedStrings.ReadString(51070) || DeviceModel == EmbeddedStrings.ReadString(51085))
					if (samplingRate == 192_000 || samplingRate == 3_072_000)
					{	samplingRate = 3_072_000;

						ViewSpan = 3072;

						highRateActive = true;
												
						needsRedraw = true;

						rateChanged = true;

                        // The axis spans centerTime plus or minus samplingRate / 2000, which is
                        // 1536 at 3072000, so 3072 units in all, matching ViewSpan. All four
                        // offsets shift both limits alike.
                        SpectrumScope.XAxis.Min.Tick.Value = centerTime - samplingRate / 2000 + (ViewShift + GlobalOffset + displayOffset + panOffsetZ);

                        SpectrumScope.XAxis.Max.Tick.Value = centerTime + samplingRate / 2000 + (ViewShift + GlobalOffset + displayOffset + panOffsetZ); 	

						SpectrumScope.ZoomOff();
						
						SpectrumScope.ZoomBy(1, 1);
					}

				// This reset runs for every non-sweep case, including after the high-rate branch
				// above has already reset once.
				SpectrumScope.ZoomOff();
				
				SpectrumScope.ZoomBy(1, 1);
				
				needsRedraw = true;
				
				clearWaterfallPending = true;

				if (buffersReady)
				{	buffersReady = false;
					
					System.Array.Clear(sampleBuffer,0,sampleBuffer.Length);
					
					SpectrumScope.Channels[2].Data.Clear();
					
					buffersReady = true;
				}
			}
		}

		/// <summary>
		/// Steps back one zoom level on the scope, then marks the view for redraw and clears the
		/// waterfall and the buffers, as the other zoom handlers do.
		/// </summary>
		private void UndoZoom2(object sender, System.EventArgs e)
		{	
			SpectrumScope.UndoZoom();
			
			needsRedraw = true;
			
			clearWaterfallPending = true;

			if (buffersReady)
			{	buffersReady = false;
				
				System.Array.Clear(sampleBuffer,0,sampleBuffer.Length);
				
				SpectrumScope.Channels[2].Data.Clear();
				
				buffersReady = true;
			}
		}

		/// <summary>
		/// Puts the scope in pan mode and highlights accentButton over saveButton; EnableZoomMode
		/// swaps both the colours and the flat styles back.
		/// </summary>
		private void EnablePanMode(object sender, System.EventArgs e)
		{	
			SpectrumScope.NavigateMode = DisplayNavigateMode.Pan;
			
			accentButton.ForeColor = busyColor;
			accentButton.FlatStyle = FlatStyle.Standard;
			
			saveButton.ForeColor = idleColor;
			saveButton.FlatStyle = FlatStyle.Popup;
		}

		private void EnableZoomMode(object sender, System.EventArgs e)
		{	
			SpectrumScope.NavigateMode = DisplayNavigateMode.Zoom;

			accentButton.ForeColor = idleColor;
			accentButton.FlatStyle = FlatStyle.Popup;
			
			saveButton.ForeColor = busyColor;
			saveButton.FlatStyle = FlatStyle.Standard;
		}

		/// <summary>
		/// Clamps sr to the range 0 through allowedSpans.Length - 1, so 7 becomes 4 for five
		/// entries. It then returns early when the result equals scaleIndex, so repeated presses at
		/// either end do nothing.
		/// </summary>
		private void SetScaleIndex(int sr)
		{	if (sr < 0) sr = 0;	
			if (sr > allowedSpans.Length - 1) sr = allowedSpans.Length - 1;

			if (sr == scaleIndex)
				return;
			
			scaleIndex = sr;

			int i = allowedSpans[sr];

			// isUpdatingSpan stays true while the span values and chart are updated, and the
			// finally block clears it even when a step throws.
			isUpdatingSpan = true;
			
			try
			{	currentDivisor = i;
				
				controller.SetNotes(Convert.ToString(i, CultureInfo.InvariantCulture));

				// binnedFrequency and ViewSpan are set before SaveAxisLimits and UpdateChartZoom
				// run, so both calls see the new span.
				binnedFrequency = i * BinScale;
				ViewSpan  = binnedFrequency;

				SaveAxisLimits();
				UpdateChartZoom();
			}
			finally
			{	isUpdatingSpan = false;
			}
		}

	} //form
} //namespace
