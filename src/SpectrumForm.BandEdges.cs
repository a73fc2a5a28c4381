/*
 * Positions the band-edge markers on the spectrum plot from stored per-band settings.
 * UpdateBandMarkers reads BandKey and picks the matching setting. It splits that setting at its
 * first "|", parses both halves as invariant-culture doubles, and writes them to the X positions
 * of the first two markers in PlotScope's marker group 0. It shares PlotScope and BandKey with the
 * rest of the partial class. Those two markers must already exist as DisplayMarker objects before
 * it is called.
 */
using Mitov.PlotLab;
using System;
using System.Globalization;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class SpectrumForm : Form
    {
        /// <summary>
        /// Moves the two band-edge markers of marker group 0 to the stored edges of the band named
        /// by BandKey. Each setting holds two numbers split by a "|", with a decimal point whatever
        /// the user's locale, so they are read in the invariant culture. The text before it goes to
        /// Markers[1] and the text after it to Markers[0]. For "1.8|2.0", Markers[1].X becomes 1.8
        /// and Markers[0].X becomes 2.0.
        /// </summary>
        public void UpdateBandMarkers()
        {
            // The starting value is never read: each matched case overwrites it with the position
            // of the separator, and the default case returns without using it.
            int index = 0;
            // Matching is exact and case-sensitive, so the key must equal one of the labels below
            // character for character; "7mhz" or "7 MHz" falls to the default, and a null BandKey
            // also reaches the default without throwing.
            switch (this.BandKey)
            {
                case "1.9MHz":
                    // IndexOf finds the first "|"; for "1.8|2.0" it returns 3, so Substring(0, 3)
                    // yields "1.8". If the setting holds no "|", IndexOf gives -1 and Substring
                    // throws ArgumentOutOfRangeException before either marker moves.
                    index = Settings.Default.BandEdge160m.IndexOf("|");
                    (this.PlotScope.MarkerGroups[0].Markers[1] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge160m.Substring(0, index), CultureInfo.InvariantCulture);
                    // Stepping one past the separator keeps "|" out of the second number: for
                    // "1.8|2.0" index becomes 4 and Substring(4) yields "2.0". Markers[1] has
                    // already been moved by now, so a bad second half (empty, non-numeric, or
                    // holding another "|" as in "2.0|x") throws FormatException and leaves
                    // Markers[1] at its new edge while Markers[0] keeps its old one.
                    index += 1;
                    (this.PlotScope.MarkerGroups[0].Markers[0] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge160m.Substring(index), CultureInfo.InvariantCulture);
                    // Every case and the default return at once, so no path reaches code placed
                    // after the switch.
                    return;
                case "3.5MHz":
                    index = Settings.Default.BandEdge80m.IndexOf("|");
                    (this.PlotScope.MarkerGroups[0].Markers[1] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge80m.Substring(0, index), CultureInfo.InvariantCulture);
                    index += 1;
                    (this.PlotScope.MarkerGroups[0].Markers[0] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge80m.Substring(index), CultureInfo.InvariantCulture);
                    return;
                case "5.3MHz":
                    index = Settings.Default.BandEdge60m.IndexOf("|");
                    (this.PlotScope.MarkerGroups[0].Markers[1] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge60m.Substring(0, index), CultureInfo.InvariantCulture);
                    index += 1;
                    (this.PlotScope.MarkerGroups[0].Markers[0] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge60m.Substring(index), CultureInfo.InvariantCulture);
                    return;
                // Each case repeats the 1.9MHz steps and differs only in which setting it reads,
                // so this key-to-setting pairing is the only place that decides which stored edges
                // a band shows.
                case "7MHz":
                    index = Settings.Default.BandEdge40m.IndexOf("|");
                    (this.PlotScope.MarkerGroups[0].Markers[1] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge40m.Substring(0, index), CultureInfo.InvariantCulture);
                    index += 1;
                    (this.PlotScope.MarkerGroups[0].Markers[0] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge40m.Substring(index), CultureInfo.InvariantCulture);
                    return;
                case "10MHz":
                    index = Settings.Default.BandEdge30m.IndexOf("|");
                    (this.PlotScope.MarkerGroups[0].Markers[1] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge30m.Substring(0, index), CultureInfo.InvariantCulture);
                    index += 1;
                    (this.PlotScope.MarkerGroups[0].Markers[0] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge30m.Substring(index), CultureInfo.InvariantCulture);
                    return;
                case "14MHz":
                    index = Settings.Default.BandEdge20m.IndexOf("|");
                    (this.PlotScope.MarkerGroups[0].Markers[1] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge20m.Substring(0, index), CultureInfo.InvariantCulture);
                    index += 1;
                    (this.PlotScope.MarkerGroups[0].Markers[0] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge20m.Substring(index), CultureInfo.InvariantCulture);
                    return;
                case "18MHz":
                    index = Settings.Default.BandEdge17m.IndexOf("|");
                    (this.PlotScope.MarkerGroups[0].Markers[1] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge17m.Substring(0, index), CultureInfo.InvariantCulture);
                    index += 1;
                    (this.PlotScope.MarkerGroups[0].Markers[0] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge17m.Substring(index), CultureInfo.InvariantCulture);
                    return;
                case "21MHz":
                    index = Settings.Default.BandEdge15m.IndexOf("|");
                    (this.PlotScope.MarkerGroups[0].Markers[1] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge15m.Substring(0, index), CultureInfo.InvariantCulture);
                    index += 1;
                    (this.PlotScope.MarkerGroups[0].Markers[0] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge15m.Substring(index), CultureInfo.InvariantCulture);
                    return;
                case "24MHz":
                    index = Settings.Default.BandEdge12m.IndexOf("|");
                    (this.PlotScope.MarkerGroups[0].Markers[1] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge12m.Substring(0, index), CultureInfo.InvariantCulture);
                    index += 1;
                    (this.PlotScope.MarkerGroups[0].Markers[0] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge12m.Substring(index), CultureInfo.InvariantCulture);
                    return;
                case "28MHz":
                    index = Settings.Default.BandEdge10m.IndexOf("|");
                    (this.PlotScope.MarkerGroups[0].Markers[1] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge10m.Substring(0, index), CultureInfo.InvariantCulture);
                    index += 1;
                    (this.PlotScope.MarkerGroups[0].Markers[0] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge10m.Substring(index), CultureInfo.InvariantCulture);
                    return;
                case "50MHz":
                    index = Settings.Default.BandEdge6m.IndexOf("|");
                    (this.PlotScope.MarkerGroups[0].Markers[1] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge6m.Substring(0, index), CultureInfo.InvariantCulture);
                    index += 1;
                    (this.PlotScope.MarkerGroups[0].Markers[0] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge6m.Substring(index), CultureInfo.InvariantCulture);
                    return;
                // The parsed numbers go into Position.X as they stand, with no scaling, so each
                // stored setting must already be in the plot's X units.
                case "144MHz":
                    index = Settings.Default.BandEdge2m.IndexOf("|");
                    (this.PlotScope.MarkerGroups[0].Markers[1] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge2m.Substring(0, index), CultureInfo.InvariantCulture);
                    index += 1;
                    (this.PlotScope.MarkerGroups[0].Markers[0] as DisplayMarker).Position.X = Convert.ToDouble(Settings.Default.BandEdge2m.Substring(index), CultureInfo.InvariantCulture);
                    return;
                // Any other key, including an empty one, leaves both markers at their previous
                // positions.
                default:
                    return;
            }
        }
    }
}
