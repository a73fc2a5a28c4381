/*
 * Lets the user change spectrum display options on the configuration form and applies them at once
 * to the plot held by `controller`, as well as writing them to the application settings. Each
 * color handler runs the same steps: it opens a `ColorDialog`, turns the chosen color into a
 * "#"-prefixed text, stores that text in one setting, and parses it back with
 * `ColorTranslator.FromHtml` for the matching plot cursor, channel or marker lines. Most handlers
 * only assign settings. They are written to disk when `Properties.Settings.Default.Save` runs,
 * which the save button and the VFO B split toggle both do. Paint handlers redraw the label text
 * of disabled check boxes in gray.
 */
#pragma warning disable CS1591

namespace RadioControl
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Collections.Concurrent;
    using Microsoft.Win32;
    using System.IO.Ports;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using System.ServiceProcess;
    using System.Timers;
    using Properties = ElmeLix.Properties;

    public partial class ConfigurationForm2 : Form
    {
        #region Form Events

        /// <summary>
        /// Copies the eleven band low/high pairs, the band edge width and the spots mode into
        /// settings, then calls `Save` before `Close`. Because the other handlers in this file
        /// mostly assign settings without saving, this is the point where their colors, audio bit
        /// depth and width values also reach disk.
        /// </summary>
        private void SaveButtonClick(object sender, EventArgs e)
        {
            // Each band is stored as one "low,high" string built from the two spin boxes, so
            // whatever reads these settings must split on the comma and expect the low edge first.
            // The numbers are written with a decimal point whatever the user's locale, as the
            // readers parse them in the invariant culture.
            Properties.Settings.Default.BandEdge160m = Convert.ToString(bandEdge160mLow.Value, System.Globalization.CultureInfo.InvariantCulture) + "," + Convert.ToString(bandEdge160mHigh.Value, System.Globalization.CultureInfo.InvariantCulture);
            Properties.Settings.Default.BandEdge80m = Convert.ToString(bandEdge80mLow.Value, System.Globalization.CultureInfo.InvariantCulture) + "," + Convert.ToString(bandEdge80mHigh.Value, System.Globalization.CultureInfo.InvariantCulture);
            Properties.Settings.Default.BandEdge60m = Convert.ToString(bandEdge60mLow.Value, System.Globalization.CultureInfo.InvariantCulture) + "," + Convert.ToString(bandEdge60mHigh.Value, System.Globalization.CultureInfo.InvariantCulture);
            Properties.Settings.Default.BandEdge40m = Convert.ToString(bandEdge40mLow.Value, System.Globalization.CultureInfo.InvariantCulture) + "," + Convert.ToString(bandEdge40mHigh.Value, System.Globalization.CultureInfo.InvariantCulture);
            Properties.Settings.Default.BandEdge30m = Convert.ToString(bandEdge30mLow.Value, System.Globalization.CultureInfo.InvariantCulture) + "," + Convert.ToString(bandEdge30mHigh.Value, System.Globalization.CultureInfo.InvariantCulture);
            Properties.Settings.Default.BandEdge20m = Convert.ToString(bandEdge20mLow.Value, System.Globalization.CultureInfo.InvariantCulture) + "," + Convert.ToString(bandEdge20mHigh.Value, System.Globalization.CultureInfo.InvariantCulture);
            Properties.Settings.Default.BandEdge17m = Convert.ToString(bandEdge17mLow.Value, System.Globalization.CultureInfo.InvariantCulture) + "," + Convert.ToString(bandEdge17mHigh.Value, System.Globalization.CultureInfo.InvariantCulture);
            Properties.Settings.Default.BandEdge15m = Convert.ToString(bandEdge15mLow.Value, System.Globalization.CultureInfo.InvariantCulture) + "," + Convert.ToString(bandEdge15mHigh.Value, System.Globalization.CultureInfo.InvariantCulture);
            Properties.Settings.Default.BandEdge12m = Convert.ToString(bandEdge12mLow.Value, System.Globalization.CultureInfo.InvariantCulture) + "," + Convert.ToString(bandEdge12mHigh.Value, System.Globalization.CultureInfo.InvariantCulture);
            Properties.Settings.Default.BandEdge10m = Convert.ToString(bandEdge10mLow.Value, System.Globalization.CultureInfo.InvariantCulture) + "," + Convert.ToString(bandEdge10mHigh.Value, System.Globalization.CultureInfo.InvariantCulture);
            Properties.Settings.Default.BandEdge6m = Convert.ToString(bandEdge6mLow.Value, System.Globalization.CultureInfo.InvariantCulture) + "," + Convert.ToString(bandEdge6mHigh.Value, System.Globalization.CultureInfo.InvariantCulture);
            // `NumericUpDown.Value` is a decimal, and `Convert.ToInt32` rounds it to the nearest
            // integer with ties going to the even number. For example, 2.5 becomes 2 and 3.5
            // becomes 4.
            Properties.Settings.Default.BandEdgeWidth = Convert.ToInt32(bandEdgeWidthBox.Value);

            // Both branches keep the `SpotsOnly` setting and `controller.IsDetailed` equal to the
            // check box state, so the live controller matches what will be saved.
            if (SpotsOnlyCheck.Checked == true)
            {
                Properties.Settings.Default.SpotsOnly = true;
                controller.IsDetailed = true;
            }
            else
            {
                Properties.Settings.Default.SpotsOnly = false;
                controller.IsDetailed = false;
            }

            Properties.Settings.Default.Save();
            Close();
        }

        /// <summary>
        /// Sets the color of the spectrum grid lines on both axes. Every Choose*Color handler below
        /// follows this same dialog, format, store and apply sequence.
        /// </summary>
        private void ChooseGridColor(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            // The dialog always opens on this fixed starting color, not on the color currently
            // saved in settings.
            colorDialog.Color = Color.Goldenrod;

            // If the user cancels, nothing is changed, neither the setting nor the plot.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                // The color's ARGB integer is formatted with a format string read from
                // `EmbeddedStrings`. `Substring(2, 6)` then keeps the six characters after the
                // first two, and it throws if the formatted text is shorter than eight characters.
                string colorText = colorDialog.Color.ToArgb().ToString(EmbeddedStrings.ReadString(12175));
                colorText = colorText.Substring(2, 6);
                colorText = "#" + colorText;

                // The same "#"-prefixed text is stored in settings and parsed back by
                // `ColorTranslator.FromHtml`, so the saved value and the live grid color cannot
                // drift apart.
                Properties.Settings.Default.SpectrumGridColor = colorText;
                controller.PlotScope.XAxis.DataView.Lines.Pen.Color = ColorTranslator.FromHtml(colorText);
                controller.PlotScope.YAxis.DataView.Lines.Pen.Color = ColorTranslator.FromHtml(colorText);
            }
        }

        /// <summary>
        /// Applies the chosen color to `Cursors[0]`, the cursor this handler treats as the VFO A
        /// marker.
        /// </summary>
        private void ChooseVfoAMarkerColor(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = Color.Goldenrod;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                string colorText = colorDialog.Color.ToArgb().ToString(EmbeddedStrings.ReadString(12175));
                colorText = colorText.Substring(2, 6);
                colorText = "#" + colorText;

                Properties.Settings.Default.VFOAMarkerColor = colorText;
                controller.PlotScope.Cursors[0].Color = ColorTranslator.FromHtml(colorText);

            }
        }

        /// <summary>
        /// Colors the fill of `CursorLinks[0]` and the two cursors `Cursors[1]` and `Cursors[2]`
        /// with one color, so the VFO A passband area and its edge cursors match.
        /// </summary>
        private void ChooseVfoAPassbandColor(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = Color.Goldenrod;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                string colorText = colorDialog.Color.ToArgb().ToString(EmbeddedStrings.ReadString(12175));
                colorText = colorText.Substring(2, 6);
                colorText = "#" + colorText;

                Properties.Settings.Default.VFOAPassbandColor = colorText;
                controller.PlotScope.CursorLinks[0].Selection.Brush.Color = ColorTranslator.FromHtml(colorText);
                controller.PlotScope.Cursors[1].Color = ColorTranslator.FromHtml(colorText);
                controller.PlotScope.Cursors[2].Color = ColorTranslator.FromHtml(colorText);
            }
        }

        /// <summary>
        /// Applies the chosen color to `Cursors[3]` for the VFO B marker. This mirrors the VFO A
        /// handler, with the index shifted by three.
        /// </summary>
        private void ChooseVfoBMarkerColor(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = Color.Goldenrod;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                string colorText = colorDialog.Color.ToArgb().ToString(EmbeddedStrings.ReadString(12175));
                colorText = colorText.Substring(2, 6);
                colorText = "#" + colorText;

                Properties.Settings.Default.VFOBMarkerColor = colorText;
                controller.PlotScope.Cursors[3].Color = ColorTranslator.FromHtml(colorText);
            }
        }

        /// <summary>
        /// Same as the VFO A passband handler, but it uses `CursorLinks[1]` and `Cursors[4]` and
        /// `Cursors[5]`.
        /// </summary>
        private void ChooseVfoBPassbandColor(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = Color.Goldenrod;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                string colorText = colorDialog.Color.ToArgb().ToString(EmbeddedStrings.ReadString(12175));
                colorText = colorText.Substring(2, 6);
                colorText = "#" + colorText;

                Properties.Settings.Default.VFOBPassbandColor = colorText;
                controller.PlotScope.CursorLinks[1].Selection.Brush.Color = ColorTranslator.FromHtml(colorText);
                controller.PlotScope.Cursors[4].Color = ColorTranslator.FromHtml(colorText);
                controller.PlotScope.Cursors[5].Color = ColorTranslator.FromHtml(colorText);
            }
        }

        private void ChooseSplitPassbandColor(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = Color.Goldenrod;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                string colorText = colorDialog.Color.ToArgb().ToString(EmbeddedStrings.ReadString(12175));
                colorText = colorText.Substring(2, 6);
                colorText = "#" + colorText;

                // Only the setting is assigned here. No plot object is recolored, so the new color
                // shows up only where other code reads `SplitPassbandColor`.
                Properties.Settings.Default.SplitPassbandColor = colorText;
            }
        }

        /// <summary>
        /// Recolors the top and bottom crosshair lines of `MarkerGroups[0]`. That is the same group
        /// whose pen width `BandEdgeWidthChanged` sets.
        /// </summary>
        private void ChooseBandEdgeColor(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = Color.Red;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                string colorText = colorDialog.Color.ToArgb().ToString(EmbeddedStrings.ReadString(12175));
                colorText = colorText.Substring(2, 6);
                colorText = "#" + colorText;

                Properties.Settings.Default.BandEdgeMarkerColor = colorText;
                controller.PlotScope.MarkerGroups[0].CrosshairLines.Bottom.Pen.Color = ColorTranslator.FromHtml(colorText);
                controller.PlotScope.MarkerGroups[0].CrosshairLines.Top.Pen.Color = ColorTranslator.FromHtml(colorText);
            }
        }

        /// <summary>
        /// Peak hold is drawn by `Channels[2]`, so only that channel's color changes.
        /// </summary>
        private void ChoosePeakHoldColor(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = Color.SteelBlue;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                string colorText = colorDialog.Color.ToArgb().ToString(EmbeddedStrings.ReadString(12175));
                colorText = colorText.Substring(2, 6);
                colorText = "#" + colorText;

                Properties.Settings.Default.PeakHoldColor = colorText;
                controller.PlotScope.Channels[2].Color = ColorTranslator.FromHtml(colorText);
            }
        }

        /// <summary>
        /// Recolors all four crosshair lines (bottom, top, left and right) of `MarkerGroups[1]`.
        /// </summary>
        private void ChooseCrosshairColor(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = Color.Gold;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                string colorText = colorDialog.Color.ToArgb().ToString(EmbeddedStrings.ReadString(12175));
                colorText = colorText.Substring(2, 6);
                colorText = "#" + colorText;

                Properties.Settings.Default.CrosshairColor = colorText;
                controller.PlotScope.MarkerGroups[1].CrosshairLines.Bottom.Pen.Color = ColorTranslator.FromHtml(colorText);
                controller.PlotScope.MarkerGroups[1].CrosshairLines.Top.Pen.Color = ColorTranslator.FromHtml(colorText);
                controller.PlotScope.MarkerGroups[1].CrosshairLines.Left.Pen.Color = ColorTranslator.FromHtml(colorText);
                controller.PlotScope.MarkerGroups[1].CrosshairLines.Right.Pen.Color = ColorTranslator.FromHtml(colorText);
            }
        }

        /// <summary>
        /// Sets `AudioBits` to 16 and makes the two bit depth check boxes behave like a pair of
        /// radio buttons. The setting is only assigned here, so it persists when `Save` is later
        /// called.
        /// </summary>
        private void SetAudio16Bit(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.AudioBits = 16;
            SixteenBitCheck.Checked = true;
            EightBitCheck.Checked = false;

            // The notice is shown on every click, even when 16 bits was already selected.
            DialogResult result = MessageBox.Show("This will take effect the next time LorneVex is started");
        }

        /// <summary>
        /// Stores 24 in `AudioBits`, checks `EightBitCheck` and clears `SixteenBitCheck`. It is the
        /// counterpart of `SetAudio16Bit`, and it shows the same restart notice.
        /// </summary>
        private void SetAudio24Bit(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.AudioBits = 24;
            SixteenBitCheck.Checked = false;
            EightBitCheck.Checked = true;

            DialogResult result = MessageBox.Show("This will take effect the next time LorneVex is started");
        }

        /// <summary>
        /// Applies the spin box value as the pen width of the band edge lines right away, while the
        /// user is still editing. The value is rounded to an integer in the same way as in
        /// `SaveButtonClick`.
        /// </summary>
        private void BandEdgeWidthChanged(object sender, EventArgs e)
        {
            controller.PlotScope.MarkerGroups[0].CrosshairLines.Top.Pen.Width = Convert.ToInt32(bandEdgeWidthBox.Value);
            controller.PlotScope.MarkerGroups[0].CrosshairLines.Bottom.Pen.Width = Convert.ToInt32(bandEdgeWidthBox.Value);
            Properties.Settings.Default.BandEdgeWidth = Convert.ToInt32(bandEdgeWidthBox.Value);
        }

        /// <summary>
        /// Keeps `SpotsOnlyCheck` and `ContinuousCheck` mutually exclusive. The mode itself reaches
        /// settings and `controller.IsDetailed` only in `SaveButtonClick`.
        /// </summary>
        private void SetSpotsOnly(object sender, MouseEventArgs e)
        {
            SpotsOnlyCheck.Checked = true;
            ContinuousCheck.Checked = false;
        }

        private void SetAllSignals(object sender, MouseEventArgs e)
        {
            SpotsOnlyCheck.Checked = false;
            ContinuousCheck.Checked = true;
        }

        private void ShowRateOptions(object sender, EventArgs e)
        {
            // The choice of form depends only on `controller.samplingRate`. At exactly 2000000 or
            // 250000 the `SdrSettingsForm` opens, and at any other rate the `CalibrationForm`
            // opens.
            if (controller.samplingRate == 2000000 || controller.samplingRate == 250000)
            {
                // `CloseOnExit` is set once the form is shown. While it stays true, further clicks
                // do not open a second `SdrSettingsForm`.
                if (!CloseOnExit)
                {
                    highRateForm = new SdrSettingsForm(this);
                    highRateForm.Show();
                    CloseOnExit = true;
                }
            }
            else
            {
                // `AutoStartEnabled` plays the same once-only role for `CalibrationForm`. Unlike
                // `highRateForm`, that form is not kept in a field.
                if (!AutoStartEnabled)
                {
                    CalibrationForm calibrationForm = new CalibrationForm(this);
                    calibrationForm.Show();
                    AutoStartEnabled = true;
                }
            }
        }
        /// <summary>
        /// Passes the value straight through to `controller.Gain`. Nothing is stored in settings.
        /// </summary>
        public void SetCenterFrequency(double value)
        {
            controller.Gain = value;
        }

        /// <summary>
        /// Passes the value straight through to `controller.Phase`. Nothing is stored in settings.
        /// </summary>
        public void SetFilterWidth(double value)
        {
            controller.Phase = value;
        }

        #endregion

        #region Drawing Methods
        /// <summary>
        /// Left-pads a two-character `BandKey` to three characters, so "40" becomes "040". Any
        /// other length is returned unchanged, so "160" stays "160". A null `BandKey` throws on
        /// `Length`.
        /// </summary>
        public string GetPaddedCode()
        {
            string code = controller.BandKey;
            if (code.Length == 2)
            {
                code = "0" + code;
            }
            return code;
        }

        private void DrawDisabledCheckBoxText(object sender, PaintEventArgs e)
        {
            // Raise the paint event
            base.OnPaint(e);

            // Get current CheckBox object & set disabled text location depending on glyph size & clientrectangle
            CheckBox checkBox = sender as CheckBox;
            // The text starts one pixel to the right of the unchecked glyph's width and one pixel
            // below the top of `this.ClientRectangle`, which places it beside the box.
            int textX = this.ClientRectangle.X + CheckBoxRenderer.GetGlyphSize(e.Graphics, CheckBoxState.UncheckedNormal).Width + 1;
            int textY = this.ClientRectangle.Y + 1;

            // Draw disabled text in the proper location and color.
            TextRenderer.DrawText(e.Graphics, checkBox.Text, checkBox.Font,
                new Point(textX, textY), Color.Gray, TextFormatFlags.LeftAndRightPadding);
        }

        /// <summary>
        /// Draws the gray text only while `SixteenBitCheck` is disabled. The two paint handlers
        /// that follow do the same for `ShowFlagCheck` and `EightBitCheck`.
        /// </summary>
        private void PaintDisabledAudio16(object sender, PaintEventArgs e)
        {
            if (!SixteenBitCheck.Enabled)
            {
                DrawDisabledCheckBoxText(sender, e);
            }
        }

        private void PaintDisabledPassbandOnly(object sender, PaintEventArgs e)
        {
            if (!ShowFlagCheck.Enabled)
            {
                DrawDisabledCheckBoxText(sender, e);
            }
        }

        private void PaintDisabledAudio24(object sender, PaintEventArgs e)
        {
            if (!EightBitCheck.Enabled)
            {
                DrawDisabledCheckBoxText(sender, e);
            }
        }
        #endregion  

        /// <summary>
        /// Passes the value on to the spectrum form.
        /// </summary>

        public void SetSpectrumTitle(string value)
        {
            // The string is forwarded unchanged to `controller.SetAntennaPort`, and this form
            // keeps no copy of it.
            controller.SetAntennaPort(value);
        }

        /// <summary>
        /// Unlike most options on this form, this toggle saves settings immediately on each click.
        /// Any other settings that were only assigned earlier are written at the same moment.
        /// </summary>
        private void ShowVfoBOnlyInSplitChanged(object sender, MouseEventArgs e)
        {
            if (ShowVfoBOnlyInSplitCheck.Checked)
            {
                Properties.Settings.Default.ShowVFOBOnlyInSplit = true;
                // `controller.ShowCursors` follows the check box state. `PassbandMode` is set to
                // "current" in both branches, so it does not depend on the check box.
                controller.ShowCursors = true;
                controller.PassbandMode = "current";
                Properties.Settings.Default.Save();
            }
            else
            {
                Properties.Settings.Default.ShowVFOBOnlyInSplit = false;
                controller.ShowCursors = false;
                controller.PassbandMode = "current";
                Properties.Settings.Default.Save();
            }
        }
    }
}
#pragma warning restore CS1591
