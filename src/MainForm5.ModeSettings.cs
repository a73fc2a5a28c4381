/*
 * Reads and writes per-mode settings through appSettings, and loads two stored values into each of
 * two on-screen channels. Every getter and setter picks its settings key the same way: if modeKey
 * equals the string from ReadString(75151), that key is used, and any other modeKey falls to the
 * key from ReadString(151769). RefreshPrimaryValues and RefreshSecondaryValues each parse two
 * stored strings to doubles and fix a level with a matching limit. Each then scales one value by
 * multiplier, turns the other into an offset, pushes the numbers into text boxes and track bars,
 * and ends by redrawing its curve.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm5 : System.Windows.Forms.Form
    {
        private string GetLabelText()
        {
            string result = "";

            // This is an exact string comparison, case included, and the same test opens every
            // getter and setter here, so changing the key in one place means changing it in all of
            // them.
            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                result = appSettings.GetTooltip(EmbeddedStrings.ReadString(75151));
            }
            else
            {
                result = appSettings.GetTooltip(EmbeddedStrings.ReadString(151769));
            }

            return result;
        }

        /// <summary>
        /// Supplies the text that RefreshPrimaryValues parses into primaryRatio, from which the
        /// offset and the inverted ratio bar position are both derived.
        /// </summary>
        private string GetUnitText()
        {
            string result = "";

            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                result = appSettings.GetPrefix(EmbeddedStrings.ReadString(75151));
            }
            else
            {
                result = appSettings.GetPrefix(EmbeddedStrings.ReadString(151769));
            }

            return result;
        }

        /// <summary>
        /// No parsing or trimming is done here; the stored text is returned as it comes from
        /// GetFooter.
        /// </summary>
        private string GetMinText()
        {
            string result = "";

            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                result = appSettings.GetFooter(EmbeddedStrings.ReadString(75151));
            }
            else
            {
                result = appSettings.GetFooter(EmbeddedStrings.ReadString(151769));
            }

            return result;
        }

        /// <summary>
        /// Supplies the text that RefreshSecondaryValues parses into scale2Zero2, which drives the
        /// scaled value and secondChannelTrackA.
        /// </summary>
        private string GetMaxText()
        {
            string result = "";

            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                result = appSettings.GetHint(EmbeddedStrings.ReadString(75151));
            }
            else
            {
                result = appSettings.GetHint(EmbeddedStrings.ReadString(151769));
            }

            return result;
        }

        /// <summary>
        /// Supplies the text that RefreshSecondaryValues parses into scale2Mid2, which drives the
        /// offset and the inverted secondChannelTrackC.
        /// </summary>
        private string GetDefaultText()
        {
            string result = "";

            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                result = appSettings.GetSuffix(EmbeddedStrings.ReadString(75151));
            }
            else
            {
                result = appSettings.GetSuffix(EmbeddedStrings.ReadString(151769));
            }

            return result;
        }

        private string GetStepText()
        {
            string result = "";

            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                result = appSettings.GetCaption(EmbeddedStrings.ReadString(75151));
            }
            else
            {
                result = appSettings.GetCaption(EmbeddedStrings.ReadString(151769));
            }

            return result;
        }

        private string GetFormatText()
        {
            string result = "";

            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                result = appSettings.GetAlias(EmbeddedStrings.ReadString(75151));
            }
            else
            {
                result = appSettings.GetAlias(EmbeddedStrings.ReadString(151769));
            }

            return result;
        }

        private string GetDescriptionText()
        {
            string result = "";

            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                result = appSettings.GetHelpText(EmbeddedStrings.ReadString(75151));
            }
            else
            {
                result = appSettings.GetHelpText(EmbeddedStrings.ReadString(151769));
            }

            return result;
        }

        /// <summary>
        /// Each setter passes the value first and the chosen key second, while the getters take
        /// only the key.
        /// </summary>
        private void SetUnitText(string value)
        {
            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                appSettings.SetAlias(value, EmbeddedStrings.ReadString(75151));
            }
            else
            {
                appSettings.SetAlias(value, EmbeddedStrings.ReadString(151769));
            }
        }

        /// <summary>
        /// The same key choice applies to writes, so a value stored while modeKey holds anything
        /// but the first key lands under the second key.
        /// </summary>
        private void SetMinText(string value)
        {
            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                appSettings.AppendNote(value, EmbeddedStrings.ReadString(75151));
            }
            else
            {
                appSettings.AppendNote(value, EmbeddedStrings.ReadString(151769));
            }
        }

        private void SetMaxText(string value)
        {
            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                appSettings.InsertBefore(value, EmbeddedStrings.ReadString(75151));
            }
            else
            {
                appSettings.InsertBefore(value, EmbeddedStrings.ReadString(151769));
            }
        }

        private void SetDefaultText(string value)
        {
            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                appSettings.SetPrefixText(value, EmbeddedStrings.ReadString(75151));
            }
            else
            {
                appSettings.SetPrefixText(value, EmbeddedStrings.ReadString(151769));
            }
        }

        private void SetStepText(string value)
        {
            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                appSettings.AppendLine(value, EmbeddedStrings.ReadString(75151));
            }
            else
            {
                appSettings.AppendLine(value, EmbeddedStrings.ReadString(151769));
            }
        }

        private void SetFormatText(string value)
        {
            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                appSettings.InsertAfter(value, EmbeddedStrings.ReadString(75151));
            }
            else
            {
                appSettings.InsertAfter(value, EmbeddedStrings.ReadString(151769));
            }
        }

        private void SetDescriptionText(string value)
        {
            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                appSettings.SetSuffix(value, EmbeddedStrings.ReadString(75151));
            }
            else
            {
                appSettings.SetSuffix(value, EmbeddedStrings.ReadString(151769));
            }
        }

        private void SetNoteText(string value)
        {
            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                appSettings.AppendText(value, EmbeddedStrings.ReadString(75151));
            }
            else
            {
                appSettings.AppendText(value, EmbeddedStrings.ReadString(151769));
            }
        }

        private void SetTitleText(string value)
        {
            if (modeKey == EmbeddedStrings.ReadString(75151))
            {
                appSettings.InsertValue(value, EmbeddedStrings.ReadString(75151));
            }
            else
            {
                appSettings.InsertValue(value, EmbeddedStrings.ReadString(151769));
            }
        }

        /// <summary>
        /// Rebuilds the primary channel from stored settings. Both parses come first because every
        /// later step uses primaryReading and primaryRatio, so a non-numeric stored string throws
        /// FormatException before any control is touched.
        /// </summary>
        private void RefreshPrimaryValues()
        {
            // primaryLevel is set to 100 here, so the first branch below is the one that runs,
            // giving bar position 0 and primaryLimit 740.
            this.primaryLevel = 100;
            this.primaryReading = Convert.ToDouble(this.GetLabelText());
            this.primaryRatio = Convert.ToDouble(this.GetUnitText());

            // Levels step by 100 from 100 to 700, and each maps to bar position (level / 100) - 1
            // with its own limit; for example, 400 gives position 3 and limit 2240. A level
            // outside these values leaves the bar, the box and primaryLimit unchanged.
            if (primaryLevel == 100)
            {
                this.primaryLevelBar.Value = 0;
                this.primaryLimitBox.Text = EmbeddedStrings.ReadString(24200);

                this.primaryLimit = (740);
            }
            else if (primaryLevel == 200)
            {
                this.primaryLevelBar.Value = 1;
                this.primaryLimitBox.Text = EmbeddedStrings.ReadString(24631);

                this.primaryLimit = (1500);
            }
            else if (primaryLevel == 300)
            {
                this.primaryLevelBar.Value = 2;
                this.primaryLimitBox.Text = EmbeddedStrings.ReadString(11177);

                this.primaryLimit = (1925);
            }
            else if (primaryLevel == 400)
            {
                this.primaryLevelBar.Value = 3;
                this.primaryLimitBox.Text = EmbeddedStrings.ReadString(24775);

                this.primaryLimit = (2240);
            }
            else if (primaryLevel == 500)
            {
                this.primaryLevelBar.Value = 4;
                this.primaryLimitBox.Text = EmbeddedStrings.ReadString(24810);

                this.primaryLimit = (2480);
            }
            else if (primaryLevel == 600)
            {
                this.primaryLevelBar.Value = 5;
                this.primaryLimitBox.Text = EmbeddedStrings.ReadString(24845);

                this.primaryLimit = (2680);
            }
            else if (primaryLevel == 700)
            {
                this.primaryLevelBar.Value = 6;
                this.primaryLimitBox.Text = EmbeddedStrings.ReadString(24880);

                this.primaryLimit = (2850);
            }

            // primaryProduct scales the reading by the shared multiplier field; it is stored for
            // later use and is not shown in any control here.
            this.primaryProduct = (this.primaryReading * this.multiplier);

            this.primaryReadingBox.Text = Convert.ToString((this.primaryReading));
            // Convert.ToInt32 rounds to the nearest whole number with halves going to even, so 2.5
            // puts the bar at 2. The result must lie within the bar's Minimum and Maximum, or the
            // assignment throws.
            this.primaryReadingBar.Value = Convert.ToInt32((this.primaryReading));

            // The offset falls as the ratio rises, adding 140 for each unit below 10: ratio 4
            // gives 600 + 6 * 140 = 1440, ratio 10 gives 600, and ratio 0 gives 2000.
            this.primaryOffset = (600 + (10 - this.primaryRatio) * 140.0);

            this.primaryRatioBox.Text = Convert.ToString((this.primaryRatio));
            // The bar runs opposite to the ratio, so ratio 4 places it at 6 and ratio 10 at 0,
            // keeping the bar and the offset moving in the same direction.
            this.primaryRatioBar.Value = (10 - Convert.ToInt32((this.primaryRatio)));

            // Called last so that every field and control set above is current when the curve is
            // redrawn.
            RedrawFirstCurve();
        }

        /// <summary>
        /// Mirrors RefreshPrimaryValues for the second channel. Here scale2High is the level,
        /// scale1High its limit, scale1Zero2 the scaled value and scale1Mid2 the offset, and both
        /// parses again run before any control changes.
        /// </summary>
        private void RefreshSecondaryValues()
        {
            // scale2High is set to 700 here, so the first test below is the one that matches,
            // giving track position 0 and scale1High 2875.
            this.scale2High = 700;
            this.scale2Zero2 = Convert.ToDouble(this.GetMaxText());
            this.scale2Mid2 = Convert.ToDouble(this.GetDefaultText());

            // These are separate if statements rather than an else-if chain, but they test
            // distinct values, so at most one runs. Levels 700 to 1500 map to positions (level -
            // 700) / 100, that is 0 to 8, each with its own limit.
            if (scale2High == 700)
            {
                this.secondChannelTrackB.Value = 0;
                this.secondChannelBoxA.Text = EmbeddedStrings.ReadString(24880);

                this.scale1High = (2875);
            }
            if (scale2High == 800)
            {
                this.secondChannelTrackB.Value = 1;
                this.secondChannelBoxA.Text = EmbeddedStrings.ReadString(24915);

                this.scale1High = (3000);
            }
            if (scale2High == 900)
            {
                this.secondChannelTrackB.Value = 2;
                this.secondChannelBoxA.Text = EmbeddedStrings.ReadString(24950);

                this.scale1High = (3100);
            }
            if (scale2High == 1000)
            {
                this.secondChannelTrackB.Value = 3;
                this.secondChannelBoxA.Text = EmbeddedStrings.ReadString(24985);

                this.scale1High = (3275);
            }
            if (scale2High == 1100)
            {
                this.secondChannelTrackB.Value = 4;
                this.secondChannelBoxA.Text = EmbeddedStrings.ReadString(25075);

                this.scale1High = (3350);
            }
            if (scale2High == 1200)
            {
                this.secondChannelTrackB.Value = 5;
                this.secondChannelBoxA.Text = EmbeddedStrings.ReadString(25075);

                this.scale1High = (3450);
            }
            if (scale2High == 1300)
            {
                this.secondChannelTrackB.Value = 6;
                this.secondChannelBoxA.Text = EmbeddedStrings.ReadString(25120);

                this.scale1High = (3550);
            }
            if (scale2High == 1400)
            {
                this.secondChannelTrackB.Value = 7;
                this.secondChannelBoxA.Text = EmbeddedStrings.ReadString(25165);

                this.scale1High = (3650);
            }
            if (scale2High == 1500)
            {
                this.secondChannelTrackB.Value = 8;
                this.secondChannelBoxA.Text = EmbeddedStrings.ReadString(25210);

                this.scale1High = (3700);
            }

            // The scaled value uses the same multiplier field as primaryProduct, so changing
            // multiplier affects both channels on their next refresh.
            this.scale1Zero2 = (this.scale2Zero2 * this.multiplier);

            this.secondChannelBoxC.Text = Convert.ToString((this.scale2Zero2));
            // The same rounding and range rule as the primary reading bar applies: the rounded
            // value must fit secondChannelTrackA's range, or the assignment throws.
            this.secondChannelTrackA.Value = Convert.ToInt32((this.scale2Zero2));

            // Same formula as the primary offset: a mid value of 7 gives 600 + 3 * 140 = 1020.
            this.scale1Mid2 = (600 + (10 - this.scale2Mid2) * 140.0);

            this.secondChannelBoxB.Text = Convert.ToString((this.scale2Mid2));
            // Inverted like the primary ratio bar, so a mid value of 7 sets the track to 3.
            this.secondChannelTrackC.Value = (10 - Convert.ToInt32((this.scale2Mid2)));

            // Runs after every second-channel field and control has been updated, matching the
            // order used for the first curve.
            RedrawSecondCurve();
        }
    }
}
