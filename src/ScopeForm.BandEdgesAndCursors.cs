/*
 * Positions the SpectrumScope band-edge markers and passband cursors from the current band, mode
 * and radio state, and handles the averaging selector and two scope preset buttons. ShowBandEdges
 * reads a band's edge pair from application settings and moves markers 0 and 1 of marker group 0.
 * PositionCursors sets cursor 3 to centerFrequency and cursors 4 and 5 from an offset cut out of
 * frequencyText2 and the bandwidth in bandwidthText2. Both methods pick a case by hashing a string
 * and then confirm it with an exact comparison against a stored string. The handlers write shared
 * form state such as averagingCount, autoAveraging and refreshState, and either run a stored macro
 * or, while autoSweeping is set, change the scale index.
 */
using System;
using System.Windows.Forms;
using Mitov.PlotLab;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {
        /// <summary>
        /// Reads the edge pair for the current band from a setting string that holds two numbers
        /// around a separator, moving marker 1 to the first number and marker 0 to the second.
        /// Parsing uses the invariant culture, so the setting must use a period as decimal point
        /// whatever the user's locale. A band that matches no case leaves both markers where they
        /// were.
        /// </summary>
        public void ShowBandEdges()
		{
			// Holds the separator's position, then, after the increment, the start index of the
			// second number.
			int separatorIndex;

			String band = this.Band;
			// The hash only narrows the choice; each case compares the band with its stored string
			// before acting, so a different band whose hash collides reaches the inner return and
			// changes nothing.
			switch (Fnv1aHash.ComputeHash(band))
			{
				case 1260067710u:
                    if (band == EmbeddedStrings.ReadString(42420))
                    {
                        // IndexOf gives the separator's start; if the setting lacks the separator
                        // it returns -1 and the Substring on the next line throws
                        // ArgumentOutOfRangeException. Every band setting below must follow the
                        // same layout.
                        separatorIndex = ElmeLix.Properties.Settings.Default.BandEdge10m.IndexOf(EmbeddedStrings.ReadString(23513));
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge10m.Substring(0, separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        // Steps one character past the separator's start, so for a setting laid
                        // out as A, separator, B, marker 1 gets A and marker 0 gets B.
                        separatorIndex += 1;
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge10m.Substring(separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        return;
                    }
					return;
				case 1041811568u:
                    if (band == EmbeddedStrings.ReadString(42429))
                    {
                        separatorIndex = ElmeLix.Properties.Settings.Default.BandEdge6m.IndexOf(EmbeddedStrings.ReadString(23513));
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge6m.Substring(0, separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        separatorIndex += 1;
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge6m.Substring(separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        return;
                    }
					return;
				case 1159401996u:
                    if (band == EmbeddedStrings.ReadString(42402))
                    {
                        separatorIndex = ElmeLix.Properties.Settings.Default.BandEdge15m.IndexOf(EmbeddedStrings.ReadString(23513));
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge15m.Substring(0, separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        separatorIndex += 1;
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge15m.Substring(separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        return;
                    }
					return;
				case 1176179615u:
                    if (band == EmbeddedStrings.ReadString(42393))
                    {
                        separatorIndex = ElmeLix.Properties.Settings.Default.BandEdge17m.IndexOf(EmbeddedStrings.ReadString(23513));
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge17m.Substring(0, separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        separatorIndex += 1;
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge17m.Substring(separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        return;
                    }
					return;
				case 1192957234u:
                    if (band == EmbeddedStrings.ReadString(42384))
                    {
                        separatorIndex = ElmeLix.Properties.Settings.Default.BandEdge20m.IndexOf(EmbeddedStrings.ReadString(23513));
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge20m.Substring(0, separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        separatorIndex += 1;
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge20m.Substring(separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        return;
                    }
					return;
				case 1209734853u:
                    if (band == EmbeddedStrings.ReadString(42375))
                    {
                        separatorIndex = ElmeLix.Properties.Settings.Default.BandEdge30m.IndexOf(EmbeddedStrings.ReadString(23513));
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge30m.Substring(0, separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        separatorIndex += 1;
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge30m.Substring(separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        return;
                    }
					return;
				case 1092291520u:
                    if (band == EmbeddedStrings.ReadString(42366))
                    {
                        separatorIndex = ElmeLix.Properties.Settings.Default.BandEdge40m.IndexOf(EmbeddedStrings.ReadString(23513));
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge40m.Substring(0, separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        separatorIndex += 1;
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge40m.Substring(separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        return;
                    }
					return;
				case 1109069139u:
                    if (band == EmbeddedStrings.ReadString(42357))
                    {
                        separatorIndex = ElmeLix.Properties.Settings.Default.BandEdge60m.IndexOf(EmbeddedStrings.ReadString(23513));
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge60m.Substring(0, separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        separatorIndex += 1;
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge60m.Substring(separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        return;
                    }
					return;
				case 1125846758u:
                    if (band == EmbeddedStrings.ReadString(42348))
                    {
                        separatorIndex = ElmeLix.Properties.Settings.Default.BandEdge80m.IndexOf(EmbeddedStrings.ReadString(23513));
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge80m.Substring(0, separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        separatorIndex += 1;
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge80m.Substring(separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        return;
                    }
					return;
				case 1142624377u:
                    if (band == EmbeddedStrings.ReadString(42339))
                    {
                        separatorIndex = ElmeLix.Properties.Settings.Default.BandEdge160m.IndexOf(EmbeddedStrings.ReadString(23513));
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge160m.Substring(0, separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        separatorIndex += 1;
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge160m.Substring(separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        return;
                    }
					return;
				case 1276845329u:
                    if (band == EmbeddedStrings.ReadString(42411))
                    {
                        separatorIndex = ElmeLix.Properties.Settings.Default.BandEdge12m.IndexOf(EmbeddedStrings.ReadString(23513));
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge12m.Substring(0, separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        separatorIndex += 1;
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge12m.Substring(separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        return;
                    }
					return;
				case 1142477282u:
                    if (band == EmbeddedStrings.ReadString(69158))
                    {
                        separatorIndex = ElmeLix.Properties.Settings.Default.BandEdge2m.IndexOf(EmbeddedStrings.ReadString(23513));
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge2m.Substring(0, separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        separatorIndex += 1;
                        ((DisplayMarker)SpectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(ElmeLix.Properties.Settings.Default.BandEdge2m.Substring(separatorIndex), System.Globalization.CultureInfo.InvariantCulture);
                        return;
                    }
					return;
			}
		}

		
		/// <summary>
		/// Sets cursor 3 to centerFrequency and cursors 4 and 5 to the low and high passband edges
		/// for the current mode. Offset and bandwidth are both divided by 1000 before being
		/// combined with centerFrequency. Modes handled by a case return early; an unmatched mode,
		/// or a hash hit whose string check fails, breaks out to the default formula after the
		/// switch.
		/// </summary>
		public void PositionCursors()
		{
			// Number read from a five-character field of frequencyText2, whose start depends on
			// the radio model.
			double offset;
			// Parsed before the mode is known, so text that is not a number throws FormatException
			// even for the modes below that use fixed widths.
			double bandwidth = Convert.ToDouble(this.bandwidthText2, System.Globalization.CultureInfo.InvariantCulture);
			String mode = this.Mode;
			// The same five model strings are tested again in one mode case below; here they
			// decide where the five-character offset field starts.
			if ((this.yaesuModel == EmbeddedStrings.ReadString(23419) || this.yaesuModel == EmbeddedStrings.ReadString(158332) || this.yaesuModel == EmbeddedStrings.ReadString(40890) || this.yaesuModel == EmbeddedStrings.ReadString(53132)) || this.yaesuModel == EmbeddedStrings.ReadString(158353))
			{
				// Takes characters 4 through 8, so frequencyText2 must be at least 9 characters
				// long or Substring throws.
				offset = Convert.ToDouble(this.frequencyText2.Substring(4, 5), System.Globalization.CultureInfo.InvariantCulture);
			}
			else
			{
				// Takes characters 3 through 7, so frequencyText2 needs at least 8 characters.
				offset = Convert.ToDouble(this.frequencyText2.Substring(3, 5), System.Globalization.CultureInfo.InvariantCulture);
			}
			// Only the first mode case uses upperEdge and only the second uses lowerEdge; each is
			// the passband edge nearest centerFrequency, held in a local so it can be clamped.
			double upperEdge;
			double lowerEdge;
			// Same hash-then-compare scheme as ShowBandEdges, but here a failed comparison breaks
			// to the default formula instead of returning.
			switch (Fnv1aHash.ComputeHash(mode))
			{
				case 873244444u:
				case 1024243015u:
                    if (mode == EmbeddedStrings.ReadString(17677) || mode == EmbeddedStrings.ReadString(23819))
                    {
                        ((DisplayCursor)SpectrumScope.Cursors[3]).Position.X = this.centerFrequency;
                        // Two mode strings share this case; the passband lies below
                        // centerFrequency, shifted down by offset/1000 + 1.5 and spanning half of
                        // bandwidth/1000 each side. Example: centerFrequency 7100, offset 500,
                        // bandwidth 2400 gives a shift of 2.0 and half-width 1.2, so cursor 4 is
                        // 7096.8 and upperEdge is 7099.2.
                        upperEdge = this.centerFrequency - (offset / 1000D + 1.50D) + 0.50D * bandwidth / 1000D;
                        ((DisplayCursor)SpectrumScope.Cursors[4]).Position.X = this.centerFrequency - (offset / 1000D + 1.50D) - 0.50D * bandwidth / 1000D;
                        // If the passband reaches past centerFrequency, cursor 5 is pinned just
                        // below it instead; with bandwidth 6000 in the example above upperEdge is
                        // 7101, so cursor 5 goes to 7099.97, otherwise it would be 7099.17.
                        if (upperEdge > this.centerFrequency)
                        {
                            ((DisplayCursor)SpectrumScope.Cursors[5]).Position.X = this.centerFrequency - 0.03D;
                            return;
                        }
                        ((DisplayCursor)SpectrumScope.Cursors[5]).Position.X = upperEdge - 0.03D;
                        return;
                    }
                    break;
                case 923577301u:
                case 3322673650u:
                    if (mode == EmbeddedStrings.ReadString(17654) || mode == EmbeddedStrings.ReadString(54781))
                    {
                        ((DisplayCursor)SpectrumScope.Cursors[3]).Position.X = this.centerFrequency;
                        // Mirror of the case above: the passband sits above centerFrequency by
                        // offset/1000 + 1.5, and cursor 4 is clamped to no lower than
                        // centerFrequency + 0.03. Example: centerFrequency 14200, offset 500,
                        // bandwidth 6000 gives lowerEdge 14200 + 2 - 3 = 14199, so cursor 4 goes
                        // to 14200.03.
                        lowerEdge = this.centerFrequency + (offset / 1000D + 1.50D) - 0.50D * bandwidth / 1000D;
                        if (lowerEdge < this.centerFrequency)
                        {
                            ((DisplayCursor)SpectrumScope.Cursors[4]).Position.X = this.centerFrequency + 0.03D;
                        }
                        else
                        {
                            ((DisplayCursor)SpectrumScope.Cursors[4]).Position.X = lowerEdge + 0.03D;
                        }
                        ((DisplayCursor)SpectrumScope.Cursors[5]).Position.X = this.centerFrequency + (offset / 1000D + 1.50D) + 0.50D * bandwidth / 1000D;
                        // Cursor 5 is the far edge of this passband and gets no clamp.
                        return;
                    }
                    break;
                case 906799682u:
                    // Passband centered offset/1000 below centerFrequency with no 1.5 shift.
                    // Example: centerFrequency 7100, offset 700, bandwidth 500 puts cursors 4 and
                    // 5 at 7099.05 and 7099.55.
                    if (mode == EmbeddedStrings.ReadString(17680))
                    {
                        ((DisplayCursor)SpectrumScope.Cursors[3]).Position.X = this.centerFrequency;
                        ((DisplayCursor)SpectrumScope.Cursors[4]).Position.X = this.centerFrequency - offset / 1000D - 0.50D * bandwidth / 1000D;
                        ((DisplayCursor)SpectrumScope.Cursors[5]).Position.X = this.centerFrequency - offset / 1000D + 0.50D * bandwidth / 1000D;
                        return;
                    }
                    break;
                case 822911587u:
                case 3222007936u:
                    if (mode == EmbeddedStrings.ReadString(23810) || mode == EmbeddedStrings.ReadString(54787))
                    {
                        // For the five listed models this mode uses the offset-below formula;
                        // every other model gets a fixed span of 6.0 each side of centerFrequency,
                        // ignoring offset and bandwidth.
                        if ((this.yaesuModel == EmbeddedStrings.ReadString(23419) || this.yaesuModel == EmbeddedStrings.ReadString(158332) || this.yaesuModel == EmbeddedStrings.ReadString(40890) || this.yaesuModel == EmbeddedStrings.ReadString(53132)) || this.yaesuModel == EmbeddedStrings.ReadString(158353))
                        {
                            ((DisplayCursor)SpectrumScope.Cursors[3]).Position.X = this.centerFrequency;
                            ((DisplayCursor)SpectrumScope.Cursors[4]).Position.X = this.centerFrequency - offset / 1000D - 0.50D * bandwidth / 1000D;
                            ((DisplayCursor)SpectrumScope.Cursors[5]).Position.X = this.centerFrequency - offset / 1000D + 0.50D * bandwidth / 1000D;
                            return;
                        }
                        ((DisplayCursor)SpectrumScope.Cursors[3]).Position.X = this.centerFrequency;
                        ((DisplayCursor)SpectrumScope.Cursors[4]).Position.X = this.centerFrequency - 6.0D;
                        ((DisplayCursor)SpectrumScope.Cursors[5]).Position.X = this.centerFrequency + 6.0D;
                        return;
                    }
                    break;
                case 806133968u:
                    // Fixed-width case: cursors sit 4.5 each side of centerFrequency regardless of
                    // offset and bandwidth; a later case uses the same span for another mode
                    // string.
                    if (mode == EmbeddedStrings.ReadString(23813))
                    {
                        ((DisplayCursor)SpectrumScope.Cursors[3]).Position.X = this.centerFrequency;
                        ((DisplayCursor)SpectrumScope.Cursors[4]).Position.X = this.centerFrequency - 4.5;
                        ((DisplayCursor)SpectrumScope.Cursors[5]).Position.X = this.centerFrequency + 4.5;
                        return;
                    }
                    break;
                case 856466825u:
                    // Passband centered offset/1000 above centerFrequency; the next case applies
                    // the identical formula to another mode string. Example: centerFrequency 7100,
                    // offset 700, bandwidth 500 gives cursors at 7100.45 and 7100.95.
                    if (mode == EmbeddedStrings.ReadString(17651))
                    {
                        ((DisplayCursor)SpectrumScope.Cursors[3]).Position.X = this.centerFrequency;
                        ((DisplayCursor)SpectrumScope.Cursors[4]).Position.X = this.centerFrequency + offset / 1000D - 0.50D * bandwidth / 1000D;
                        ((DisplayCursor)SpectrumScope.Cursors[5]).Position.X = this.centerFrequency + offset / 1000D + 0.50D * bandwidth / 1000D;
                        return;
                    }
                    break;
                case 839689206u:
                    if (mode == EmbeddedStrings.ReadString(23816))
                    {
                        ((DisplayCursor)SpectrumScope.Cursors[3]).Position.X = this.centerFrequency;
                        ((DisplayCursor)SpectrumScope.Cursors[4]).Position.X = this.centerFrequency + offset / 1000D - 0.50D * bandwidth / 1000D;
                        ((DisplayCursor)SpectrumScope.Cursors[5]).Position.X = this.centerFrequency + offset / 1000D + 0.50D * bandwidth / 1000D;
                        return;
                    }
                    break;
                case 1007465396u:
                    // Same offset-below formula as the earlier single-mode case, under a different
                    // mode string.
                    if (mode == EmbeddedStrings.ReadString(23822))
                    {
                        ((DisplayCursor)SpectrumScope.Cursors[3]).Position.X = this.centerFrequency;
                        ((DisplayCursor)SpectrumScope.Cursors[4]).Position.X = this.centerFrequency - offset / 1000D - 0.50D * bandwidth / 1000D;
                        ((DisplayCursor)SpectrumScope.Cursors[5]).Position.X = this.centerFrequency - offset / 1000D + 0.50D * bandwidth / 1000D;
                        return;
                    }
                    break;
                case 3339451269u:
                    if (mode == EmbeddedStrings.ReadString(54778))
                    {
                        ((DisplayCursor)SpectrumScope.Cursors[3]).Position.X = this.centerFrequency;
                        ((DisplayCursor)SpectrumScope.Cursors[4]).Position.X = this.centerFrequency - 4.5;
                        ((DisplayCursor)SpectrumScope.Cursors[5]).Position.X = this.centerFrequency + 4.5;
                        return;
                    }
                    break;
                case 3238785555u:
                    // Narrowest fixed span: 3.0 each side of centerFrequency.
                    if (mode == EmbeddedStrings.ReadString(54784))
                    {
                        ((DisplayCursor)SpectrumScope.Cursors[3]).Position.X = this.centerFrequency;
                        ((DisplayCursor)SpectrumScope.Cursors[4]).Position.X = this.centerFrequency - 3.0D;
                        ((DisplayCursor)SpectrumScope.Cursors[5]).Position.X = this.centerFrequency + 3.0D;
                        return;
                    }
                    // A failed string check here, like every break above, falls to the default
                    // formula after the switch: centerFrequency + (offset/1000 - 1.5), then the
                    // full bandwidth/1000, not half, each side. Example: offset 700, bandwidth 500
                    // puts cursors 4 and 5 at centerFrequency - 1.3 and centerFrequency - 0.3.
                    break;
			}
            ((DisplayCursor)SpectrumScope.Cursors[3]).Position.X = this.centerFrequency;
            ((DisplayCursor)SpectrumScope.Cursors[4]).Position.X = this.centerFrequency + (offset / 1000D - 1.50D) - bandwidth / 1000D;
            ((DisplayCursor)SpectrumScope.Cursors[5]).Position.X = this.centerFrequency + (offset / 1000D - 1.50D) + bandwidth / 1000D;
		}

		
		/// <summary>
		/// Applies an averaging length picked in the combo box: it clears autoAveraging, sets
		/// refreshState to 1, passes the length to processor.WindowSize and stores it in the
		/// ScopeAveragingVFOB setting.
		/// </summary>
		private void OnAveragingChanged(Object sender, EventArgs e)
		{
			// Convert.ToInt16 parses with the current culture; non-numeric or empty text throws
			// FormatException and values outside the short range throw OverflowException, before
			// any state below changes.
			this.averagingCount = Convert.ToInt16(this.averagingComboBox.Text);
			this.autoAveraging = false;
			this.refreshState = 1;
			// averagingCount and processor.WindowSize are set from the same parsed value, keeping
			// the two in step.
			this.processor.WindowSize = this.averagingCount;
			ElmeLix.Properties.Settings.Default.ScopeAveragingVFOB = this.averagingCount;
		}

		
		/// <summary>
		/// While autoSweeping is set the button only selects scale index 0; otherwise it runs the
		/// Scope1Macro setting, showing busyColor on the button until the macro has been handed off
		/// and then idleColor.
		/// </summary>
		private void OnScope1Click(Object sender, EventArgs e)
		{
			if (!this.autoSweeping)
			{
				this.Scope1Button.ForeColor = this.busyColor;
				String macro = ElmeLix.Properties.Settings.Default.Scope1Macro;
				// Upper-casing comes before the Contains test, so the stored text matches in any
				// letter case and the upper-case form is what gets passed on; a null setting
				// throws NullReferenceException here.
				macro = macro.ToUpper();
				// Text containing this stored marker string is parsed as a zoom request by
				// ApplyZoomFromText; any other text is sent to the controller through SetFormat.
				if (macro.Contains(EmbeddedStrings.ReadString(158770)))
				{
					this.ApplyZoomFromText(macro);
				}
				else
				{
					this.controller.SetFormat(macro);
				}
				this.Scope1Button.ForeColor = this.idleColor;
				return;
			}
			// While sweeping, the macro is not run at all.
			this.SetScaleIndex(0);
		}

		
		/// <summary>
		/// Same flow as OnScope1Click, using Scope2Macro and scale index 1.
		/// </summary>
		private void OnScope2Click(Object sender, EventArgs e)
		{
			if (!this.autoSweeping)
			{
				this.Scope2Button.ForeColor = this.busyColor;
				String macro = ElmeLix.Properties.Settings.Default.Scope2Macro;
				// Unlike the Scope1 handler the macro is not upper-cased, so the marker test is
				// case-sensitive and the text goes on exactly as stored; a null setting throws
				// NullReferenceException at Contains.
				if (macro.Contains(EmbeddedStrings.ReadString(158770)))
				{
					this.ApplyZoomFromText(macro);
				}
				else
				{
					this.controller.SetFormat(macro);
				}
				this.Scope2Button.ForeColor = this.idleColor;
				return;
			}
			this.SetScaleIndex(1);
		}
	}
}
