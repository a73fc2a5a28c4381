/*
 * Loads the values returned by the form's Get…Text methods into three channels of sliders, text
 * boxes and numeric fields, then reads a fourth group of scale values from appSettings under one
 * of two keys chosen by modeKey. Each channel takes the same path: a getter returns text, and a
 * fixed sentinel string marks that channel as absent. Otherwise the text is parsed to doubles, a
 * fixed table picks a slider position and a derived limit, and that channel's curve is redrawn.
 * Absent channels go through the matching Reset method and have their sliders disabled.
 * OnLevelChanged handles moves of the first channel's reading slider and writes the new value back
 * through SetMinText.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm5 : Form
    {
        /// <summary>
        /// Works through the channels in a fixed order (first, second, third, then the appSettings
        /// group), so a failure part way leaves the earlier channels already updated and the later
        /// ones untouched.
        /// </summary>
        private void RefreshReadings()
        {
            try
            {
                string text = "";
                // The empty initial value is overwritten at once; text is reused as the scratch
                // result for every getter below.
                text = GetModeCommand();
                // The string read from slot 11053 serves throughout as the "no value" marker; any
                // other text is treated as a number and parsed.
                if (text != EmbeddedStrings.ReadString(11053))
                {
                    speakCheckBox.Checked = true;
                    primaryLevel = Convert.ToDouble(text);
                    primaryReading = Convert.ToDouble(GetLabelText());
                    primaryRatio = Convert.ToDouble(GetUnitText());
                    // The level must match one of seven exact values; each picks a slider position
                    // and a limit equal to the level plus a fixed step. For example, 300 gives
                    // primaryLevelBar 2 and primaryLimit 300 + 1625 = 1925. Any other value leaves
                    // the slider, the text box and primaryLimit as they were.
                    if (primaryLevel == 100.0)
                    {
                        primaryLevelBar.Value = 0;
                        primaryLimitBox.Text = EmbeddedStrings.ReadString(24200);
                        primaryLimit = 100.0 + 640.0;
                    }
                    else if (primaryLevel == 200.0)
                    {
                        primaryLevelBar.Value = 1;
                        primaryLimitBox.Text = EmbeddedStrings.ReadString(24631);
                        primaryLimit = 200.0 + 1300.0;
                    }
                    else if (primaryLevel == 300.0)
                    {
                        primaryLevelBar.Value = 2;
                        primaryLimitBox.Text = EmbeddedStrings.ReadString(11177);
                        primaryLimit = 300.0 + 1625.0;
                    }
                    else if (primaryLevel == 400.0)
                    {
                        primaryLevelBar.Value = 3;
                        primaryLimitBox.Text = EmbeddedStrings.ReadString(24775);
                        primaryLimit = 400.0 + 1840.0;
                    }
                    else if (primaryLevel == 500.0)
                    {
                        primaryLevelBar.Value = 4;
                        primaryLimitBox.Text = EmbeddedStrings.ReadString(24810);
                        primaryLimit = 500.0 + 1980.0;
                    }
                    else if (primaryLevel == 600.0)
                    {
                        primaryLevelBar.Value = 5;
                        primaryLimitBox.Text = EmbeddedStrings.ReadString(24845);
                        primaryLimit = 600.0 + 2080.0;
                    }
                    else if (primaryLevel == 700.0)
                    {
                        primaryLevelBar.Value = 6;
                        primaryLimitBox.Text = EmbeddedStrings.ReadString(24880);
                        primaryLimit = 700.0 + 2150.0;
                    }
                    // The product is kept in step with the reading, and the same formula is
                    // applied when the slider is moved in OnLevelChanged.
                    primaryProduct = primaryReading * multiplier;
                    primaryReadingBox.Text = Convert.ToString(primaryReading);
                    // Convert.ToInt32 rounds a double to the nearest integer and sends halves to
                    // the even neighbour, so 2.5 sets the bar to 2. A value outside the bar's
                    // range makes the assignment throw.
                    primaryReadingBar.Value = Convert.ToInt32(primaryReading);
                    // The offset grows as the ratio falls: ratio 4 gives 600 + (10 − 4) × 140 =
                    // 1440, and ratio 10 gives 600.
                    primaryOffset = 600.0 + (10.0 - primaryRatio) * 140.0;
                    primaryRatioBox.Text = Convert.ToString(primaryRatio);
                    // The ratio slider is inverted, so ratio 4 puts it at 6 and ratio 10 at 0.
                    primaryRatioBar.Value = 10 - Convert.ToInt32(primaryRatio);
                    primaryReadingBar.Enabled = true;
                    primaryLevelBar.Enabled = true;
                    primaryRatioBar.Enabled = true;
                    // The redraw comes after all of the channel's fields have been set.
                    RedrawFirstCurve();
                }
                else
                {
                    // The reset clears the reading and product first; the sliders are then
                    // disabled so this channel cannot be edited while it has no stored value.
                    ResetChannelA();
                    primaryReadingBar.Enabled = false;
                    primaryLevelBar.Enabled = false;
                    primaryRatioBar.Enabled = false;
                }
                // The second channel reads three values in a fixed order: the text that picks the
                // table row, then the reading, then the ratio.
                text = GetMinText();
                if (text != EmbeddedStrings.ReadString(11053))
                {
                    secondChannelCheck.Checked = true;
                    scale2High = Convert.ToDouble(text);
                    scale2Zero2 = Convert.ToDouble(GetMaxText());
                    scale2Mid2 = Convert.ToDouble(GetDefaultText());
                    // These tests are separate ifs rather than else-ifs, but the values are
                    // distinct, so at most one matches. For example, 1000 gives
                    // secondChannelTrackB 3 and scale1High 1000 + 2275 = 3275. An unlisted value
                    // leaves scale1High and the slider unchanged.
                    if (scale2High == 700.0)
                    {
                        secondChannelTrackB.Value = 0;
                        secondChannelBoxA.Text = EmbeddedStrings.ReadString(24880);
                        scale1High = 700.0 + 2175.0;
                    }
                    if (scale2High == 800.0)
                    {
                        secondChannelTrackB.Value = 1;
                        secondChannelBoxA.Text = EmbeddedStrings.ReadString(24915);
                        scale1High = 800.0 + 2200.0;
                    }
                    if (scale2High == 900.0)
                    {
                        secondChannelTrackB.Value = 2;
                        secondChannelBoxA.Text = EmbeddedStrings.ReadString(24950);
                        scale1High = 900.0 + 2200.0;
                    }
                    if (scale2High == 1000.0)
                    {
                        secondChannelTrackB.Value = 3;
                        secondChannelBoxA.Text = EmbeddedStrings.ReadString(24985);
                        scale1High = 1000.0 + 2275.0;
                    }
                    if (scale2High == 1100.0)
                    {
                        secondChannelTrackB.Value = 4;
                        secondChannelBoxA.Text = EmbeddedStrings.ReadString(25075);
                        scale1High = 1100.0 + 2250.0;
                    }
                    if (scale2High == 1200.0)
                    {
                        secondChannelTrackB.Value = 5;
                        secondChannelBoxA.Text = EmbeddedStrings.ReadString(25075);
                        scale1High = 1200.0 + 2250.0;
                    }
                    if (scale2High == 1300.0)
                    {
                        secondChannelTrackB.Value = 6;
                        secondChannelBoxA.Text = EmbeddedStrings.ReadString(25120);
                        scale1High = 1300.0 + 2250.0;
                    }
                    if (scale2High == 1400.0)
                    {
                        secondChannelTrackB.Value = 7;
                        secondChannelBoxA.Text = EmbeddedStrings.ReadString(25165);
                        scale1High = 1400.0 + 2250.0;
                    }
                    if (scale2High == 1500.0)
                    {
                        secondChannelTrackB.Value = 8;
                        secondChannelBoxA.Text = EmbeddedStrings.ReadString(25210);
                        scale1High = 1500.0 + 2200.0;
                    }
                    // Same product rule as the first channel, using the shared multiplier.
                    scale1Zero2 = scale2Zero2 * multiplier;
                    secondChannelBoxC.Text = Convert.ToString(scale2Zero2);
                    secondChannelTrackA.Value = Convert.ToInt32(scale2Zero2);
                    // Same offset formula as the first channel: a value of 2 gives 600 + 8 × 140 =
                    // 1720, and the slider is set to 10 − 2 = 8.
                    scale1Mid2 = 600.0 + (10.0 - scale2Mid2) * 140.0;
                    secondChannelBoxB.Text = Convert.ToString(scale2Mid2);
                    secondChannelTrackC.Value = 10 - Convert.ToInt32(scale2Mid2);
                    secondChannelTrackA.Enabled = true;
                    secondChannelTrackB.Enabled = true;
                    secondChannelTrackC.Enabled = true;
                    RedrawSecondCurve();
                }
                else
                {
                    ResetChannelB();
                    secondChannelTrackA.Enabled = false;
                    secondChannelTrackB.Enabled = false;
                    secondChannelTrackC.Enabled = false;
                }
                // The third channel uses a longer table of eighteen rows, from 1500 to 3200 in
                // steps of 100.
                text = GetStepText();
                if (text != EmbeddedStrings.ReadString(11053))
                {
                    firstChannelCheck.Checked = true;
                    scale2Max = Convert.ToDouble(text);
                    amount = Convert.ToDouble(GetFormatText());
                    level = Convert.ToDouble(GetDescriptionText());
                    // For example, 2000 gives StageTrackBar 5 and baseRate 2000 + 2000 = 4000, and
                    // 3200 gives slider 17 and baseRate 4560. Unlisted values leave baseRate
                    // unchanged.
                    if (scale2Max == 1500.0)
                    {
                        StageTrackBar.Value = 0;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25210);
                        baseRate = 1500.0 + 2100.0;
                    }
                    if (scale2Max == 1600.0)
                    {
                        StageTrackBar.Value = 1;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25255);
                        baseRate = 1600.0 + 2150.0;
                    }
                    if (scale2Max == 1700.0)
                    {
                        StageTrackBar.Value = 2;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25300);
                        baseRate = 1700.0 + 2100.0;
                    }
                    if (scale2Max == 1800.0)
                    {
                        StageTrackBar.Value = 3;
                        descriptionBox.Text = EmbeddedStrings.ReadString(7132);
                        baseRate = 1800.0 + 2050.0;
                    }
                    if (scale2Max == 1900.0)
                    {
                        StageTrackBar.Value = 4;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25372);
                        baseRate = 1900.0 + 2000.0;
                    }
                    if (scale2Max == 2000.0)
                    {
                        StageTrackBar.Value = 5;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25417);
                        baseRate = 2000.0 + 2000.0;
                    }
                    if (scale2Max == 2100.0)
                    {
                        StageTrackBar.Value = 6;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25462);
                        baseRate = 2100.0 + 2000.0;
                    }
                    if (scale2Max == 2200.0)
                    {
                        StageTrackBar.Value = 7;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25507);
                        baseRate = 2200.0 + 1960.0;
                    }
                    if (scale2Max == 2300.0)
                    {
                        StageTrackBar.Value = 8;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25552);
                        baseRate = 2300.0 + 1900.0;
                    }
                    if (scale2Max == 2400.0)
                    {
                        StageTrackBar.Value = 9;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25597);
                        baseRate = 2400.0 + 1825.0;
                    }
                    if (scale2Max == 2500.0)
                    {
                        StageTrackBar.Value = 10;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25642);
                        baseRate = 2500.0 + 1750.0;
                    }
                    if (scale2Max == 2600.0)
                    {
                        StageTrackBar.Value = 11;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25687);
                        baseRate = 2600.0 + 1700.0;
                    }
                    if (scale2Max == 2700.0)
                    {
                        StageTrackBar.Value = 12;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25732);
                        baseRate = 2700.0 + 1650.0;
                    }
                    if (scale2Max == 2800.0)
                    {
                        StageTrackBar.Value = 13;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25777);
                        baseRate = 2800.0 + 1580.0;
                    }
                    if (scale2Max == 2900.0)
                    {
                        StageTrackBar.Value = 14;
                        descriptionBox.Text = EmbeddedStrings.ReadString(26628);
                        baseRate = 2900.0 + 1520.0;
                    }
                    if (scale2Max == 3000.0)
                    {
                        StageTrackBar.Value = 15;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25822);
                        baseRate = 3000.0 + 1450.0;
                    }
                    if (scale2Max == 3100.0)
                    {
                        StageTrackBar.Value = 16;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25867);
                        baseRate = 3100.0 + 1410.0;
                    }
                    if (scale2Max == 3200.0)
                    {
                        StageTrackBar.Value = 17;
                        descriptionBox.Text = EmbeddedStrings.ReadString(25912);
                        baseRate = 3200.0 + 1360.0;
                    }
                    // The parsed amount goes to three places: the product field, the text box and
                    // AmountTrackBar, which rounds it as above.
                    scale1Zero3 = amount * multiplier;
                    amountBox.Text = Convert.ToString(amount);
                    AmountTrackBar.Value = Convert.ToInt32(amount);
                    // For example, a level of 7 gives maxRate 600 + 3 × 140 = 1020 and
                    // LevelTrackBar 10 − 7 = 3.
                    maxRate = 600.0 + (10.0 - level) * 140.0;
                    firstChannelBoxB.Text = Convert.ToString(level);
                    LevelTrackBar.Value = 10 - Convert.ToInt32(level);
                    AmountTrackBar.Enabled = true;
                    StageTrackBar.Enabled = true;
                    LevelTrackBar.Enabled = true;
                    RedrawThirdCurve();
                }
                else
                {
                    ResetChannelC();
                    AmountTrackBar.Enabled = false;
                    StageTrackBar.Enabled = false;
                    LevelTrackBar.Enabled = false;
                }
                // modeKey picks which key string the appSettings lookups below use; both branches
                // read the same nine fields in the same way.
                if (modeKey == EmbeddedStrings.ReadString(75151))
                {
                    // Each group of three is read only when its first getter returns a value other
                    // than the sentinel; otherwise the three fields keep their earlier values.
                    text = appSettings.GetHeader(EmbeddedStrings.ReadString(75151));
                    if (text != EmbeddedStrings.ReadString(11053))
                    {
                        scale3Low = Convert.ToDouble(text);
                        scale3Zero = Convert.ToDouble(appSettings.GetTooltip(EmbeddedStrings.ReadString(75151)));
                        scale3Mid = Convert.ToDouble(appSettings.GetPrefix(EmbeddedStrings.ReadString(75151)));
                    }
                    text = appSettings.GetFooter(EmbeddedStrings.ReadString(75151));
                    if (text != EmbeddedStrings.ReadString(11053))
                    {
                        scale3High = Convert.ToDouble(text);
                        scale3Zero2 = Convert.ToDouble(appSettings.GetHint(EmbeddedStrings.ReadString(75151)));
                        scale3Mid2 = Convert.ToDouble(appSettings.GetSuffix(EmbeddedStrings.ReadString(75151)));
                    }
                    text = appSettings.GetCaption(EmbeddedStrings.ReadString(75151));
                    if (text != EmbeddedStrings.ReadString(11053))
                    {
                        scale3Max = Convert.ToDouble(text);
                        scale3Zero3 = Convert.ToDouble(appSettings.GetAlias(EmbeddedStrings.ReadString(75151)));
                        scale3Mid3 = Convert.ToDouble(appSettings.GetHelpText(EmbeddedStrings.ReadString(75151)));
                    }
                }
                else
                {
                    // This branch mirrors the one above and differs only in the key read from slot
                    // 151769.
                    text = appSettings.GetHeader(EmbeddedStrings.ReadString(151769));
                    if (text != EmbeddedStrings.ReadString(11053))
                    {
                        scale3Low = Convert.ToDouble(text);
                        scale3Zero = Convert.ToDouble(appSettings.GetTooltip(EmbeddedStrings.ReadString(151769)));
                        scale3Mid = Convert.ToDouble(appSettings.GetPrefix(EmbeddedStrings.ReadString(151769)));
                    }
                    text = appSettings.GetFooter(EmbeddedStrings.ReadString(151769));
                    if (text != EmbeddedStrings.ReadString(11053))
                    {
                        scale3High = Convert.ToDouble(text);
                        scale3Zero2 = Convert.ToDouble(appSettings.GetHint(EmbeddedStrings.ReadString(151769)));
                        scale3Mid2 = Convert.ToDouble(appSettings.GetSuffix(EmbeddedStrings.ReadString(151769)));
                    }
                    text = appSettings.GetCaption(EmbeddedStrings.ReadString(151769));
                    if (text != EmbeddedStrings.ReadString(11053))
                    {
                        scale3Max = Convert.ToDouble(text);
                        scale3Zero3 = Convert.ToDouble(appSettings.GetAlias(EmbeddedStrings.ReadString(151769)));
                        scale3Mid3 = Convert.ToDouble(appSettings.GetHelpText(EmbeddedStrings.ReadString(151769)));
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from the steps above, such as a failed parse or a slider value
                // outside its range, shows a message and closes the form. The dialog result is not
                // used.
                DialogResult dialogResult = MessageBox.Show(EmbeddedStrings.ReadString(151772));
                Close();
                isInitialized = true;
            }
        }
        /// <summary>
        /// Returns the first channel to its empty state: unchecked, placeholder text, reading
        /// slider at 0 and product 0. The redraw runs last, after the field is zeroed.
        /// </summary>
        private void ResetChannelA()
        {
            speakCheckBox.Checked = false;
            primaryReadingBox.Text = EmbeddedStrings.ReadString(23807);
            primaryReadingBar.Value = 0;
            primaryProduct = 0.0;
            RedrawFirstCurve();
        }
        /// <summary>
        /// Same reset as ResetChannelA, applied to the second channel's check box, text box, slider
        /// and product field.
        /// </summary>
        private void ResetChannelB()
        {
            secondChannelCheck.Checked = false;
            secondChannelBoxC.Text = EmbeddedStrings.ReadString(23807);
            secondChannelTrackA.Value = 0;
            scale1Zero2 = 0.0;
            RedrawSecondCurve();
        }
        /// <summary>
        /// Same reset applied to the third channel, whose check box is firstChannelCheck.
        /// </summary>
        private void ResetChannelC()
        {
            firstChannelCheck.Checked = false;
            amountBox.Text = EmbeddedStrings.ReadString(23807);
            AmountTrackBar.Value = 0;
            scale1Zero3 = 0.0;
            RedrawThirdCurve();
        }
        /// <summary>
        /// Runs when the first channel's reading slider moves. It recomputes the product from the
        /// slider's integer value, shows that value, redraws, then builds a padded text for
        /// SetMinText.
        /// </summary>
        private void OnLevelChanged(object sender, EventArgs e)
        {
            primaryProduct = primaryReadingBar.Value * multiplier;
            primaryReadingBox.Text = Convert.ToString(primaryReadingBar.Value);
            RedrawFirstCurve();
            string text = Convert.ToString(primaryReadingBar.Value);
            // If the value's text contains the string from slot 23513, the absolute value is
            // padded to two digits and prefixed with that same string. Otherwise the value is
            // padded and prefixed with the string from slot 23516; for example, a value of 7
            // becomes "07" after that prefix. PadLeft only adds digits, so three-digit values keep
            // all their digits.
            if (text.Contains(EmbeddedStrings.ReadString(23513)))
            {
                int num = Math.Abs(primaryReadingBar.Value);
                text = Convert.ToString(num);
                text = EmbeddedStrings.ReadString(23513) + text.PadLeft(2, '0');
            }
            else
            {
                text = EmbeddedStrings.ReadString(23516) + text.PadLeft(2, '0');
            }
            SetMinText(text);
            // When speech is enabled in the saved settings, any speech in progress is cancelled
            // before the new value is announced.
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(152204) + primaryReadingBox.Text);
            }
        }
    }
}
