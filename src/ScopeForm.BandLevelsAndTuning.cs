/*
 * Handles the scope form's band and tuning controls. It saves waterfall slider levels per band
 * into application settings, rewires the IQ signal path for the active sampling rate, and turns
 * spectrum clicks, pointer position and mouse-wheel motion into target values passed to
 * controller.SetScale. The click and pointer handlers share one mapping: screen X becomes an axis
 * value, is optionally rounded, then is scaled by 1000. The wheel handler and the step-menu
 * handlers share TuneIncrement. The same four-string test on bandwidthText decides whether the
 * voice or the digital increment setting is read or written.
 */
namespace RadioControl
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  public partial class ScopeForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Runs on the UI thread. A call from another thread is re-issued through Invoke with the same
    /// argument, and that call does the work. The band compared is the Band field, and each band's
    /// waterfall levels go into their own settings entry.
    /// </summary>
    private void UpdateWaterfallForBand(string bandName)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new Action<string>(UpdateWaterfallForBand), new object[] { bandName });
      }
      else
      {
        // When ResponseBuffer matches this value, Band loses its two-character prefix so it
        // compares against the band keys below; the prefix is put back at line 81 before saving.
        if (ResponseBuffer == EmbeddedStrings.ReadString(158779))
        {
          // Substring(2) throws if Band has fewer than two characters while this condition holds.
          Band = Band.Substring(2);
        }
        string currentBand = Band;
        // Joins the two slider values with a separator string. For example, values 10 and 40 give
        // "10", then the separator, then "40".
        string waterfallLevels = Convert.ToString(minLevelSlider.Value) + EmbeddedStrings.ReadString(17593) + Convert.ToString(greenSlider.Value);
        // Band is tested against eleven strings in order, and the first match picks the settings
        // entry to write.
        if (currentBand == EmbeddedStrings.ReadString(42339))
        {
          ElmeLix.Properties.Settings.Default.KX3Waterfall160 = waterfallLevels;
        }
        else if (currentBand == EmbeddedStrings.ReadString(42348))
        {
          ElmeLix.Properties.Settings.Default.KX3Waterfall80 = waterfallLevels;
        }
        else if (currentBand == EmbeddedStrings.ReadString(42357))
        {
          ElmeLix.Properties.Settings.Default.KX3Waterfall60 = waterfallLevels;
        }
        else if (currentBand == EmbeddedStrings.ReadString(42366))
        {
          ElmeLix.Properties.Settings.Default.KX3Waterfall40 = waterfallLevels;
        }
        else if (currentBand == EmbeddedStrings.ReadString(42375))
        {
          ElmeLix.Properties.Settings.Default.KX3Waterfall30 = waterfallLevels;
        }
        else if (currentBand == EmbeddedStrings.ReadString(42384))
        {
          ElmeLix.Properties.Settings.Default.KX3Waterfall20 = waterfallLevels;
        }
        else if (currentBand == EmbeddedStrings.ReadString(42393))
        {
          ElmeLix.Properties.Settings.Default.KX3Waterfall17 = waterfallLevels;
        }
        else if (currentBand == EmbeddedStrings.ReadString(42402))
        {
          ElmeLix.Properties.Settings.Default.KX3Waterfall15 = waterfallLevels;
        }
        else if (currentBand == EmbeddedStrings.ReadString(42411))
        {
          ElmeLix.Properties.Settings.Default.KX3Waterfall12 = waterfallLevels;
        }
        else if (currentBand == EmbeddedStrings.ReadString(42420))
        {
          ElmeLix.Properties.Settings.Default.KX3Waterfall10 = waterfallLevels;
        }
        else if (currentBand == EmbeddedStrings.ReadString(42429))
        {
          ElmeLix.Properties.Settings.Default.KX3Waterfall6 = waterfallLevels;
        }
        else
        {
          // Any Band value that matches none of the eleven strings lands here, so every call
          // writes exactly one entry.
          ElmeLix.Properties.Settings.Default.KX3Waterfall2 = waterfallLevels;
        }
        // Restores the prefix removed at line 24 so Band keeps the same form it had on entry.
        if (ResponseBuffer == EmbeddedStrings.ReadString(158779))
        {
          Band = EmbeddedStrings.ReadString(158784) + Band;
        }
        // Persists the settings after Band has been restored, so a failed save still leaves Band
        // in its entry form.
        ElmeLix.Properties.Settings.Default.Save();
      }
    }

    /// <summary>
    /// Copies the X axis CurrentMin and CurrentMax, then the Y axis CurrentMin and CurrentMax, into
    /// four form fields, in that order.
    /// </summary>
    private void SaveAxisLimits()
    {
      frequencyMhz = SpectrumScope.XAxis.CurrentMin;
      sampleRateMhz = SpectrumScope.XAxis.CurrentMax;
      bandwidthMhz = SpectrumScope.YAxis.CurrentMin;
      ifFrequency = SpectrumScope.YAxis.CurrentMax;
    }

    /// <summary>
    /// Copies the zoom box's X and Y minimum and maximum into four fields, in the same min/max,
    /// X-then-Y order as SaveAxisLimits.
    /// </summary>
    private void SaveZoomLimits()
    {
      lowCutFrequency = SpectrumScope.Zooming.XMin;
      highCutFrequency = SpectrumScope.Zooming.XMax;
      gainReduction = SpectrumScope.Zooming.YMin;
      noiseFloor = SpectrumScope.Zooming.YMax;
    }

    /// <summary>
    /// Only 192000, 96000, 48000 and 44100 are handled, each with its own input component; any
    /// other rate leaves the wiring unchanged.
    /// </summary>
    public void ApplySamplingRate()
    {
      if (samplingRate == 192000)
      {
        // While the matching input is disabled, both realToComplex inputs are disconnected before
        // reconnecting, so no pin is ever attached twice. Swapped means splitter output 0 feeds
        // the imaginary input and output 1 the real input; unswapped is the reverse.
        if (IqSwapped)
        {
          audioInput.Enabled = false;
          realToComplex.ImagInputPin.Disconnect();
          realToComplex.RealInputPin.Disconnect();
          realToComplex.ImagInputPin.Connect(channelSplitter.OutputPins[0]);
          realToComplex.RealInputPin.Connect(channelSplitter.OutputPins[1]);
          audioInput.Enabled = true;
        }
        else
        {
          audioInput.Enabled = false;
          realToComplex.ImagInputPin.Disconnect();
          realToComplex.RealInputPin.Disconnect();
          realToComplex.ImagInputPin.Connect(channelSplitter.OutputPins[1]);
          realToComplex.RealInputPin.Connect(channelSplitter.OutputPins[0]);
          audioInput.Enabled = true;
        }
      }
      else if (samplingRate == 96000)
      {
        if (IqSwapped)
        {
          audioIn96k.Enabled = false;
          realToComplex.ImagInputPin.Disconnect();
          realToComplex.RealInputPin.Disconnect();
          realToComplex.ImagInputPin.Connect(channelSplitter.OutputPins[0]);
          realToComplex.RealInputPin.Connect(channelSplitter.OutputPins[1]);
          audioIn96k.Enabled = true;
        }
        else
        {
          audioIn96k.Enabled = false;
          realToComplex.ImagInputPin.Disconnect();
          realToComplex.RealInputPin.Disconnect();
          realToComplex.ImagInputPin.Connect(channelSplitter.OutputPins[1]);
          realToComplex.RealInputPin.Connect(channelSplitter.OutputPins[0]);
          audioIn96k.Enabled = true;
        }
      }
      else if (samplingRate == 48000)
      {
        if (IqSwapped)
        {
          audioIn48k.Enabled = false;
          realToComplex.ImagInputPin.Disconnect();
          realToComplex.RealInputPin.Disconnect();
          realToComplex.ImagInputPin.Connect(channelSplitter.OutputPins[0]);
          realToComplex.RealInputPin.Connect(channelSplitter.OutputPins[1]);
          audioIn48k.Enabled = true;
        }
        else
        {
          audioIn48k.Enabled = false;
          realToComplex.ImagInputPin.Disconnect();
          realToComplex.RealInputPin.Disconnect();
          realToComplex.ImagInputPin.Connect(channelSplitter.OutputPins[1]);
          realToComplex.RealInputPin.Connect(channelSplitter.OutputPins[0]);
          audioIn48k.Enabled = true;
        }
      }
      else if (samplingRate == 44100)
      {
        if (IqSwapped)
        {
          audioIn44k.Enabled = false;
          realToComplex.ImagInputPin.Disconnect();
          realToComplex.RealInputPin.Disconnect();
          realToComplex.ImagInputPin.Connect(channelSplitter.OutputPins[0]);
          realToComplex.RealInputPin.Connect(channelSplitter.OutputPins[1]);
          audioIn44k.Enabled = true;
        }
        else
        {
          audioIn44k.Enabled = false;
          realToComplex.ImagInputPin.Disconnect();
          realToComplex.RealInputPin.Disconnect();
          realToComplex.ImagInputPin.Connect(channelSplitter.OutputPins[1]);
          realToComplex.RealInputPin.Connect(channelSplitter.OutputPins[0]);
          audioIn44k.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Converts milliseconds to seconds by dividing by 1000, for example 250 gives 0.25.
    /// </summary>
    public void SetIntervalSeconds(int milliseconds)
    {
      AmplifierCoefficient = Convert.ToDouble(milliseconds) / 1000.0;
    }

    /// <summary>
    /// Maps the clicked point to an axis value, tunes there and, when auto-sweeping, recalculates
    /// the span.
    /// </summary>
    private void TuneToClickedFrequency(object sender, EventArgs e)
    {
      Point pointer = SpectrumScope.PointToClient(MousePosition);
      // The usable plot width is the control width minus 80 pixels, and the left edge of the plot
      // is taken as pixel 56.
      double plotWidth = SpectrumScope.Size.Width - 80;
      double span = SpectrumScope.XAxis.Zooming.Max - SpectrumScope.XAxis.Zooming.Min;
      double mhzPerPixel = span / plotWidth;
      // Worked example: zoom range 7.0 to 7.2 on an 880-pixel control gives 200 divided by 800, or
      // 0.00025 per pixel. A click at X 456 is 400 pixels in, so 7.0 + 0.1 = 7.1.
      double frequency = SpectrumScope.XAxis.Zooming.Min + (mhzPerPixel * (pointer.X - 56));
      // Rounds to one decimal place, with a fraction of one half rounding up. For example, 7.1234
      // becomes 71.234, then 71, then 7.1.
      if (qsySnap)
      {
        frequency = frequency * 10;
        double fraction = frequency - Math.Floor(frequency);
        double whole = Math.Truncate(frequency);
        if (fraction >= 0.5)
        {
          frequency = whole + 1;
        }
        else
        {
          frequency = whole;
        }
        frequency = frequency / 10;
      }
      // Rounds to a whole unit by the same half-up rule. If both snaps are on, this one runs last,
      // so 7.1 becomes 7.
      if (qsy1kHzSnap)
      {
        double fraction = frequency - Math.Floor(frequency);
        double whole = Math.Truncate(frequency);
        if (fraction >= 0.5)
        {
          frequency = whole + 1;
        }
        else
        {
          frequency = whole;
        }
      }
      // Scales by 1000 before the call, so 7.1 is sent as 7100.
      var targetFrequency = frequency * 1000.0;
      controller.SetScale(targetFrequency);
      // Keeps centerTime as the previous value, recorded after SetScale has been called.
      previousFrequency = centerTime;
      // Only this click handler refreshes the span; the pointer handler does not.
      if (autoSweeping)
      {
        RecalculateSpan();
      }
    }

    /// <summary>
    /// Same mapping and rounding as the click handler, but the plot's left edge is pixel 55 and the
    /// span is never recalculated.
    /// </summary>
    private void TuneToPointerPosition(object sender, EventArgs e)
    {
      Point pointer = SpectrumScope.PointToClient(MousePosition);
      double plotWidth = SpectrumScope.Size.Width - 80;
      double span = SpectrumScope.XAxis.Zooming.Max - SpectrumScope.XAxis.Zooming.Min;
      double mhzPerPixel = span / plotWidth;
      double frequency = SpectrumScope.XAxis.Zooming.Min + (mhzPerPixel * (pointer.X - 55));
      if (qsySnap)
      {
        frequency = frequency * 10;
        double fraction = frequency - Math.Floor(frequency);
        double whole = Math.Truncate(frequency);
        if (fraction >= 0.5)
        {
          frequency = whole + 1;
        }
        else
        {
          frequency = whole;
        }
        frequency = frequency / 10;
      }
      if (qsy1kHzSnap)
      {
        double fraction = frequency - Math.Floor(frequency);
        double whole = Math.Truncate(frequency);
        if (fraction >= 0.5)
        {
          frequency = whole + 1;
        }
        else
        {
          frequency = whole;
        }
      }
      var targetFrequency = frequency * 1000.0;
      controller.SetScale(targetFrequency);
      previousFrequency = centerTime;
    }

    /// <summary>
    /// Moves from the current centre by a whole number of tuning increments, using the voice or
    /// digital increment from settings.
    /// </summary>
    private void OnMouseWheelTune(object sender, MouseEventArgs e)
    {
      // Integer arithmetic truncating toward zero. With 3 scroll lines, one notch (Delta 120)
      // gives 360/120/3 = 1 step, and Delta -240 gives -2. With 1 scroll line, one notch gives
      // 120/120/3 = 0, so nothing moves.
      var steps = (e.Delta * SystemInformation.MouseWheelScrollLines / 120 / 3);
      // A match on any of these four bandwidthText strings selects the voice increment; anything
      // else selects the digital one.
      if (bandwidthText == EmbeddedStrings.ReadString(17677) || bandwidthText == EmbeddedStrings.ReadString(17654) || bandwidthText == EmbeddedStrings.ReadString(23810) || bandwidthText == EmbeddedStrings.ReadString(23813))
      {
        TuneIncrement = ElmeLix.Properties.Settings.Default.TuneIncrementVoice;
      }
      else
      {
        TuneIncrement = ElmeLix.Properties.Settings.Default.TuneIncrementDigital;
      }
      // Example: centerTime 7.1 with 2 steps of 10 gives 7100 + 20 = 7120.
      double targetFrequency = centerTime * 1000.0 + steps * TuneIncrement;
      controller.SetScale(targetFrequency);
    }

    /// <summary>
    /// Sets the 1-step increment and stores it in the voice or digital setting by the same
    /// bandwidthText test the wheel handler uses, so the next wheel move reads it back.
    /// </summary>
    private void OnTuneStep1Click(object sender, EventArgs e)
    {
      TuneIncrement = 1;
      if (bandwidthText == EmbeddedStrings.ReadString(17677) || bandwidthText == EmbeddedStrings.ReadString(17654) || bandwidthText == EmbeddedStrings.ReadString(23810) || bandwidthText == EmbeddedStrings.ReadString(23813))
      {
        ElmeLix.Properties.Settings.Default.TuneIncrementVoice = 1;
      }
      else
      {
        ElmeLix.Properties.Settings.Default.TuneIncrementDigital = 1;
      }
      // Exactly one of the seven menu items is checked per step handler; here it is exitMenuItem,
      // and each of the other step handlers checks a different one.
      exitMenuItem.Checked = true;
      aboutMenuItem.Checked = false;
      gainMenuItem.Checked = false;
      frequencyMenuItem.Checked = false;
      helpMenuItem.Checked = false;
      sampleRateMenuItem.Checked = false;
      bandwidthMenuItem.Checked = false;
    }

    private void OnTuneStep10Click(object sender, EventArgs e)
    {
      TuneIncrement = 10;
      if (bandwidthText == EmbeddedStrings.ReadString(17677) || bandwidthText == EmbeddedStrings.ReadString(17654) || bandwidthText == EmbeddedStrings.ReadString(23810) || bandwidthText == EmbeddedStrings.ReadString(23813))
      {
        ElmeLix.Properties.Settings.Default.TuneIncrementVoice = 10;
      }
      else
      {
        ElmeLix.Properties.Settings.Default.TuneIncrementDigital = 10;
      }
      exitMenuItem.Checked = false;
      aboutMenuItem.Checked = true;
      gainMenuItem.Checked = false;
      frequencyMenuItem.Checked = false;
      helpMenuItem.Checked = false;
      sampleRateMenuItem.Checked = false;
      bandwidthMenuItem.Checked = false;
    }

    private void OnTuneStep50Click(object sender, EventArgs e)
    {
      TuneIncrement = 50;
      if (bandwidthText == EmbeddedStrings.ReadString(17677) || bandwidthText == EmbeddedStrings.ReadString(17654) || bandwidthText == EmbeddedStrings.ReadString(23810) || bandwidthText == EmbeddedStrings.ReadString(23813))
      {
        ElmeLix.Properties.Settings.Default.TuneIncrementVoice = 50;
      }
      else
      {
        ElmeLix.Properties.Settings.Default.TuneIncrementDigital = 50;
      }
      exitMenuItem.Checked = false;
      aboutMenuItem.Checked = false;
      gainMenuItem.Checked = true;
      frequencyMenuItem.Checked = false;
      helpMenuItem.Checked = false;
      sampleRateMenuItem.Checked = false;
      bandwidthMenuItem.Checked = false;
    }

    private void OnTuneStep100Click(object sender, EventArgs e)
    {
      TuneIncrement = 100;
      if (bandwidthText == EmbeddedStrings.ReadString(17677) || bandwidthText == EmbeddedStrings.ReadString(17654) || bandwidthText == EmbeddedStrings.ReadString(23810) || bandwidthText == EmbeddedStrings.ReadString(23813))
      {
        ElmeLix.Properties.Settings.Default.TuneIncrementVoice = 100;
      }
      else
      {
        ElmeLix.Properties.Settings.Default.TuneIncrementDigital = 100;
      }
      exitMenuItem.Checked = false;
      aboutMenuItem.Checked = false;
      gainMenuItem.Checked = false;
      frequencyMenuItem.Checked = true;
      helpMenuItem.Checked = false;
      sampleRateMenuItem.Checked = false;
      bandwidthMenuItem.Checked = false;
    }
  }
}
