/*
 * Stores and restores a pair of level limits for the current BandKey, and records the plot's
 * current axis and zoom bounds in form fields. LoadBandLimits and SaveBandLimits use the same
 * switch from BandKey to one KX3Waterfall setting, whose string holds two numbers, max then min.
 * Load pushes that pair into maxSlider, minSlider and the waterfall level axis. Save writes the
 * sliders back and persists all settings. CaptureZoomRanges fills the four fields that
 * BuildZoomKey later joins into a text key, so it must run first for the key to reflect the
 * current zoom.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    using PlotLab = Mitov.PlotLab;

    public partial class SpectrumForm : Form
    {
        /// <summary>
        /// Builds a comma-separated key from the four values CaptureZoomRanges stores, in the order
        /// zoom XMin, XMax, YMin, YMax, so two zoom states with the same whole-number bounds give
        /// the same key.
        /// </summary>
        private String BuildZoomKey()
        {
            // Convert.ToInt32 rounds fractional values to the nearest integer, sending halves to
            // the even neighbour: bounds of 2.5, 3.5, -120.4 and -19.6 give "2,4,-120,-20".
            String key = 
                Convert.ToString( Convert.ToInt32( binWidth ) )
                 + "," +
                Convert.ToString( Convert.ToInt32( dcOffset ) )
                 + "," +
                Convert.ToString( Convert.ToInt32( windowGain ) )
                 + "," +
                Convert.ToString( Convert.ToInt32( scaleFactor ) )
                ;
         
            return key;
        }

        /// <summary>
        /// Reads the stored "max,min" pair for the current BandKey and applies it first to the
        /// sliders and then to the waterfall level axis.
        /// </summary>
        private void LoadBandLimits( string value )
        {
            // When called off the UI thread, Invoke re-runs this method on the form's thread and
            // blocks until it finishes, so controls are only touched from that thread.
            if( InvokeRequired )
            {
                object result = Invoke( new Action<string>( LoadBandLimits ), new object[]{ value } );
            }
            else
            {
                // In this mode BandKey holds a longer form and only its characters at index 2 and
                // 3 pick the setting; for example "FAFC" becomes "FC". A key shorter than four
                // characters makes Substring throw.
                if( DeviceSerial == "true" )
                {
                    BandKey = BandKey.Substring( 2, 2 );
                }
                String setting;
                String[] parts;

                // Any key not listed, including an empty one, falls to the default case and uses
                // KX3Waterfall2.
                switch ( BandKey)
                {
                    case "FA":
                        // Every case follows the same steps with a different setting. Split on
                        // commas, parse part 0 as max and part 1 as min, then copy the slider
                        // values to the axis. A setting with no comma fails on parts[1], and
                        // non-numeric text or a value outside the Int16 range throws in
                        // Convert.ToInt16.
                        setting = ElmeLix.Properties.Settings.Default.KX3Waterfall160;
                        parts = setting.Split(',');
                        // The axis bounds are read back from the sliders, not from parts, so they
                        // match whatever the sliders hold. For example, "-20,-110" gives an axis
                        // Max of -20.0 and a Min of -110.0.
                        maxSlider.Value = Convert.ToInt16(parts[0]);
                        minSlider.Value= Convert.ToInt16(parts[1]);

                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Max = (Double)maxSlider.Value;
                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Min = (Double)minSlider.Value;

                        break;
                    case "FB":
                        setting = ElmeLix.Properties.Settings.Default.KX3Waterfall80;
                        parts = setting.Split(',');
                        maxSlider.Value = Convert.ToInt16(parts[0]);
                        minSlider.Value = Convert.ToInt16(parts[1]);

                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Max = (Double)maxSlider.Value;
                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Min = (Double)minSlider.Value;

                        break;

                    case "FC":
                        setting = ElmeLix.Properties.Settings.Default.KX3Waterfall60;
                        parts = setting.Split(',');
                        maxSlider.Value = Convert.ToInt16(parts[0]);
                        minSlider.Value = Convert.ToInt16(parts[1]);

                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Max = (Double)maxSlider.Value;
                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Min = (Double)minSlider.Value;

                        break;
                    case "FD":
                        setting = ElmeLix.Properties.Settings.Default.KX3Waterfall40;
                        parts = setting.Split(',');
                        maxSlider.Value = Convert.ToInt16(parts[0]);
                        minSlider.Value = Convert.ToInt16(parts[1]);

                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Max = (Double)maxSlider.Value;
                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Min = (Double)minSlider.Value;

                        break;
                    case "FE":
                        setting = ElmeLix.Properties.Settings.Default.KX3Waterfall30;
                        parts = setting.Split(',');
                        maxSlider.Value = Convert.ToInt16(parts[0]);
                        minSlider.Value = Convert.ToInt16(parts[1]);

                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Max = (Double)maxSlider.Value;
                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Min = (Double)minSlider.Value;

                        break;
                    case "FF":
                        setting = ElmeLix.Properties.Settings.Default.KX3Waterfall20;
                        parts = setting.Split(',');
                        maxSlider.Value = Convert.ToInt16(parts[0]);
                        minSlider.Value = Convert.ToInt16(parts[1]);

                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Max = (Double)maxSlider.Value;
                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Min = (Double)minSlider.Value;

                        break;
                    case "FG":
                        setting = ElmeLix.Properties.Settings.Default.KX3Waterfall17;
                        parts = setting.Split(',');
                        maxSlider.Value = Convert.ToInt16(parts[0]);
                        minSlider.Value = Convert.ToInt16(parts[1]);

                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Max = (Double)maxSlider.Value;
                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Min = (Double)minSlider.Value;

                        break; 
                    case "FH":
                        setting = ElmeLix.Properties.Settings.Default.KX3Waterfall15;
                        parts = setting.Split(',');
                        maxSlider.Value = Convert.ToInt16(parts[0]);
                        minSlider.Value = Convert.ToInt16(parts[1]);

                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Max = (Double)maxSlider.Value;
                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Min = (Double)minSlider.Value;

                        break;
                    case "FI":
                        setting = ElmeLix.Properties.Settings.Default.KX3Waterfall12;
                        parts = setting.Split(',');
                        maxSlider.Value = Convert.ToInt16(parts[0]);
                        minSlider.Value = Convert.ToInt16(parts[1]);

                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Max = (Double)maxSlider.Value;
                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Min = (Double)minSlider.Value;

                        break;
                    case "FJ":
                        setting = ElmeLix.Properties.Settings.Default.KX3Waterfall10;
                        parts = setting.Split(',');
                        maxSlider.Value = Convert.ToInt16(parts[0]);
                        minSlider.Value = Convert.ToInt16(parts[1]);

                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Max = (Double)maxSlider.Value;
                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Min = (Double)minSlider.Value;

                        break;
                    case "FK":
                        setting = ElmeLix.Properties.Settings.Default.KX3Waterfall6;
                        parts = setting.Split(',');
                        maxSlider.Value = Convert.ToInt16(parts[0]);
                        minSlider.Value = Convert.ToInt16(parts[1]);

                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Max = (Double)maxSlider.Value;
                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Min = (Double)minSlider.Value;

                        break;
                    // Also handles every key that matches no case above, so each band without its
                    // own case shares this one setting.
                    default:
                        setting = ElmeLix.Properties.Settings.Default.KX3Waterfall2;
                        parts = setting.Split(',');
                        maxSlider.Value = Convert.ToInt16(parts[0]);
                        minSlider.Value = Convert.ToInt16(parts[1]);

                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Max = (Double)maxSlider.Value;
                        ((PlotLab.AxisDisplayLevelView)waterfall.Levels).Axis.Min = (Double)minSlider.Value;

                        break;
                }

                // Puts the "FA" prefix back so that BandKey has its long form again once the
                // method returns. This step only runs if the switch completed.
                if( DeviceSerial == "true" )
                {
                    BandKey = "FA" + BandKey;
                }
            }
        }
        /// <summary>
        /// Mirror of LoadBandLimits. It takes the same BandKey path to the same setting, writes the
        /// sliders back as "max,min" and then persists them.
        /// </summary>
        private void SaveBandLimits( string value )
        {
            // As in LoadBandLimits, a call from another thread is marshalled to the UI thread and
            // waits for it.
            if( InvokeRequired )
            {
                Invoke( new Action<string>( SaveBandLimits ), new object[]{ value } );
            }
            else
            {
                // Shortens the key the same way as in LoadBandLimits so both methods map a given
                // key to the same setting.
                if( DeviceSerial == "true" )
                {
                    BandKey = BandKey.Substring( 2, 2 );
                }
                switch( BandKey )
                {
                    case "FA":
                        // The max value is written before the min value, the order LoadBandLimits
                        // expects when it reads parts[0] and parts[1].
                        ElmeLix.Properties.Settings.Default.KX3Waterfall160 = Convert.ToString( maxSlider.Value )
                        + "," + Convert.ToString( minSlider.Value );
                        break;
                    case "FB":
                        ElmeLix.Properties.Settings.Default.KX3Waterfall80 = Convert.ToString(maxSlider.Value)
                        + "," + Convert.ToString( minSlider.Value );
                        break;
                    case "FC":
                        ElmeLix.Properties.Settings.Default.KX3Waterfall60 = Convert.ToString( maxSlider.Value )
                        + "," + Convert.ToString( minSlider.Value );
                        break;
                    case "FD":
                        ElmeLix.Properties.Settings.Default.KX3Waterfall40 = Convert.ToString( maxSlider.Value )
                        + "," + Convert.ToString( minSlider.Value );
                        break;
                    case "FE":
                        ElmeLix.Properties.Settings.Default.KX3Waterfall30 = Convert.ToString( maxSlider.Value )
                        + "," + Convert.ToString( minSlider.Value );
                        break;
                    case "FF":
                        ElmeLix.Properties.Settings.Default.KX3Waterfall20 = Convert.ToString( maxSlider.Value )
                        + "," + Convert.ToString( minSlider.Value );
                        break;
                    case "FG":
                        ElmeLix.Properties.Settings.Default.KX3Waterfall17 = Convert.ToString( maxSlider.Value )
                        + "," + Convert.ToString( minSlider.Value );
                        break;
                    case "FH":
                        ElmeLix.Properties.Settings.Default.KX3Waterfall15 = Convert.ToString( maxSlider.Value )
                        + "," + Convert.ToString( minSlider.Value );
                        break;
                    case "FI":
                        ElmeLix.Properties.Settings.Default.KX3Waterfall12 = Convert.ToString( maxSlider.Value )
                        + "," + Convert.ToString( minSlider.Value );
                        break;
                    case "FJ":
                        ElmeLix.Properties.Settings.Default.KX3Waterfall10 = Convert.ToString( maxSlider.Value )
                        + "," + Convert.ToString( minSlider.Value );
                        break;
                    case "FK":
                        ElmeLix.Properties.Settings.Default.KX3Waterfall6 = Convert.ToString( maxSlider.Value )
                        + "," + Convert.ToString( minSlider.Value );
                        break;
                    default:
                        // Every key that matches no case above writes to KX3Waterfall2, the same
                        // setting the default case of LoadBandLimits reads.
                        ElmeLix.Properties.Settings.Default.KX3Waterfall2 = Convert.ToString( maxSlider.Value )
                        + "," + Convert.ToString( minSlider.Value );
                        break;
                }
                // Restores the long key before saving, leaving BandKey as it was on entry whenever
                // the entry key began with "FA".
                if( DeviceSerial == "true" )
                {
                    BandKey = "FA" + BandKey;
                }
                // Saves every user setting, not only the one just changed.
                ElmeLix.Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Records the plot's current visible X and Y bounds in four fields. PlotScope must be a
        /// DataChart, or the cast throws.
        /// </summary>
        private void CaptureAxisRanges()
        {
            // X axis current min and max go to levelOffset and peakLevel, and Y axis current min
            // and max go to noiseLevel and averageLevel.
            levelOffset = ((PlotLab.DisplayAxis)((PlotLab.DataChart)PlotScope).XAxis).CurrentMin;
            peakLevel = ((PlotLab.DisplayAxis)((PlotLab.DataChart)PlotScope).XAxis).CurrentMax;
            noiseLevel = ((PlotLab.DisplayAxis)((PlotLab.DataChart)PlotScope).YAxis).CurrentMin;
            averageLevel = ((PlotLab.DisplayAxis)((PlotLab.DataChart)PlotScope).YAxis).CurrentMax;
        }
        /// <summary>
        /// Copies the plot's zoom bounds into the fields that BuildZoomKey formats. Call it before
        /// BuildZoomKey so the key reflects the current zoom.
        /// </summary>
        private void CaptureZoomRanges()
        {
            // XMin, XMax, YMin and YMax are stored in binWidth, dcOffset, windowGain and
            // scaleFactor, the order BuildZoomKey joins them in.
            binWidth = ((PlotLab.DataDisplay)PlotScope).Zooming.XMin;
            dcOffset = ((PlotLab.DataDisplay)PlotScope).Zooming.XMax;
            windowGain = ((PlotLab.DataDisplay)PlotScope).Zooming.YMin;
            scaleFactor = ((PlotLab.DataDisplay)PlotScope).Zooming.YMax;
        }
    }
}
