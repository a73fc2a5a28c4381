/*
 * Slider scroll handlers that turn trackbar positions into zero-padded command strings, send them
 * through radioLink.SendCommand with a shared terminator, and cache the command text without that
 * terminator in form fields. The noise-reduction and notch handlers choose between a main and a
 * sub command prefix from IsCompact, CurrentMode and, for noise reduction, nbStatus. The two tune
 * handlers add slider movement to a stored base frequency, keeping the previous slider position in
 * a field, then show the result with digit grouping in a text box. Tooltips show the slider value,
 * sometimes scaled.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Pads the aux slider value to two digits, so 5 is sent as "05". Which prefix is used, and
        /// whether anything is sent, depends on IsCompact, CurrentMode and nbStatus.
        /// </summary>
        private void OnNoiseReductionScroll(object sender, ScrollEventArgs e)
        {
            if (!IsCompact)
            {
                // Nothing is sent while nbStatus equals this stored string, so the slider can move
                // without any command reaching the radio.
                if ((nbStatus != EmbeddedStrings.ReadString(71335)))
                {
                    string an = radioLink.SendCommand((EmbeddedStrings.ReadString(76340) + Convert.ToString(AuxSlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086)), true);
                    nrNoiseReductionLevel = (EmbeddedStrings.ReadString(76340) + Convert.ToString(AuxSlider.Value).PadLeft(2, '0'));
                    toolTip.SetToolTip(AuxSlider, Convert.ToString(AuxSlider.Value));
                }
            }
            else if (((!(CurrentMode == EmbeddedStrings.ReadString(42139))) && (!(CurrentMode == EmbeddedStrings.ReadString(42068)))) || (CurrentMode == EmbeddedStrings.ReadString(54332)))
            {
                // Compact layout in a mode that passes the mode test sends the same main command
                // and updates the same cached level as the non-compact branch.
                if ((nbStatus != EmbeddedStrings.ReadString(71335)))
                {
                    string bk = radioLink.SendCommand((EmbeddedStrings.ReadString(76340) + Convert.ToString(AuxSlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086)), true);
                    nrNoiseReductionLevel = (EmbeddedStrings.ReadString(76340) + Convert.ToString(AuxSlider.Value).PadLeft(2, '0'));
                    toolTip.SetToolTip(AuxSlider, Convert.ToString(AuxSlider.Value));
                }
            }
            else if ((nbStatus != EmbeddedStrings.ReadString(229933)))
            {
                radioLink.SendCommand((EmbeddedStrings.ReadString(232491) + Convert.ToString(AuxSlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086)), true);
                nrNoiseReductionSubLevel = (EmbeddedStrings.ReadString(232491) + Convert.ToString(AuxSlider.Value).PadLeft(2, '0'));
                toolTip.SetToolTip(AuxSlider, Convert.ToString(AuxSlider.Value));
            }
        }

        /// <summary>
        /// Works only while statusCheckBox is checked. Values pad to three digits, so 7 is sent as
        /// "007".
        /// </summary>
        private void OnNotchScroll(object sender, ScrollEventArgs e)
        {
            if (statusCheckBox.Checked)
            {
                if (!IsCompact)
                {
                    string ac = Convert.ToString(notchSlider.Value).PadLeft(3, '0');
                    radioLink.SendCommand((EmbeddedStrings.ReadString(76291) + ac + EmbeddedStrings.ReadString(18086)), true);
                    bpManualNotchLevel = (EmbeddedStrings.ReadString(76291) + ac);
                }
                else if (((!(CurrentMode == EmbeddedStrings.ReadString(42139))) && (!(CurrentMode == EmbeddedStrings.ReadString(42068)))) || (CurrentMode == EmbeddedStrings.ReadString(54332)))
                {
                    string ae = Convert.ToString(notchSlider.Value).PadLeft(3, '0');
                    string bi = radioLink.SendCommand((EmbeddedStrings.ReadString(76291) + ae + EmbeddedStrings.ReadString(18086)), true);
                    bpManualNotchLevel = (EmbeddedStrings.ReadString(76291) + ae);
                }
                else
                {
                    // Sub branch: same three-digit value, but with the sub prefix, cached in
                    // bpSubManualNotchLevel.
                    string af = Convert.ToString(notchSlider.Value).PadLeft(3, '0');
                    string br = radioLink.SendCommand((EmbeddedStrings.ReadString(232498) + af + EmbeddedStrings.ReadString(18086)), true);
                    bpSubManualNotchLevel = (EmbeddedStrings.ReadString(232498) + af);
                }
                // The tooltip is scaled only when connected. With ScaleFactor 10, position 12
                // shows 120; otherwise it shows 12.
                if (isConnected)
                {
                    toolTip.SetToolTip(notchSlider, Convert.ToString((notchSlider.Value * ScaleFactor)));
                }
                else
                {
                    toolTip.SetToolTip(notchSlider, Convert.ToString(notchSlider.Value));
                }
            }
        }

        private void OnFaFrequencyScroll(object sender, ScrollEventArgs args)
        {
            string e;
            string m = EmbeddedStrings.ReadString(23807);
            e = faFrequency;
            // The offset is the movement since the last scroll, not the absolute position. With
            // base 7000000, previous position 1, new position 3 and BandIndex 10, the result is
            // 7000020.
            double ac = Convert.ToDouble(e) + ((faTuneSlider.Value - ProgressValue) * BandIndex);
            // The slider recentres at either end. The frequency was already computed from the old
            // position, so this scroll still sends it.
            if (faTuneSlider.Value == LargeStep || faTuneSlider.Value == -100)
            {
                faTuneSlider.Value = 0;
                ProgressValue = 0;
            }
            // Records the position, 0 after a recentre, as the reference for the next scroll's
            // movement.
            ProgressValue = faTuneSlider.Value;
            string ad = Convert.ToString(ac);
            // The pad width depends on isConnected: "7000020" becomes "007000020" when connected
            // and "07000020" otherwise.
            if (isConnected)
            {
                m = (EmbeddedStrings.ReadString(40905) + ad.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086));
            }
            else
            {
                m = (EmbeddedStrings.ReadString(40905) + ad.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086));
            }
            e = radioLink.SendCommand(m, true);
            // Inserts a separator every three digits from the right. A 7-digit "7000020" becomes
            // "7", "000" and "020" joined by separators. A 6-digit value also gets a leading
            // prefix string.
            switch (ad.Length)
            {
                case 6:
                    ad = (EmbeddedStrings.ReadString(69174) + ad.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + ad.Substring(3, 3));
                    break;
                case 7:
                    ad = (ad.Substring(0, 1) + EmbeddedStrings.ReadString(17596) + ad.Substring(1, 3) + EmbeddedStrings.ReadString(17596) + ad.Substring(4, 3));
                    break;
                case 8:
                    ad = (ad.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + ad.Substring(2, 3) + EmbeddedStrings.ReadString(17596) + ad.Substring(5, 3));
                    break;
                case 9:
                    ad = (ad.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + ad.Substring(3, 3) + EmbeddedStrings.ReadString(17596) + ad.Substring(6, 3));
                    break;
            }
            // Lengths outside 6 to 9 reach the box unformatted.
            FrequencyBox.Text = ad;
        }

        /// <summary>
        /// Mirrors the fa handler, but with fbFrequency as the base, RetryCount as the
        /// previous-position reference, its own command prefix, and frequencyBox as the display.
        /// </summary>
        private void OnFbFrequencyScroll(object sender, ScrollEventArgs args)
        {
            string e = fbFrequency;
            string m;
            double ac = Convert.ToDouble(e) + ((fbTuneSlider.Value - RetryCount) * BandIndex);
            if (fbTuneSlider.Value == LargeStep || fbTuneSlider.Value == -100)
            {
                fbTuneSlider.Value = 0;
                RetryCount = 0;
            }
            RetryCount = fbTuneSlider.Value;
            string ad = Convert.ToString(ac);
            if (isConnected)
            {
                m = (EmbeddedStrings.ReadString(42166) + ad.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086));
            }
            else
            {
                m = (EmbeddedStrings.ReadString(42166) + ad.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086));
            }
            e = radioLink.SendCommand(m, true);
            switch (ad.Length)
            {
                case 6:
                    ad = (EmbeddedStrings.ReadString(69174) + ad.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + ad.Substring(3, 3));
                    break;
                case 7:
                    ad = (ad.Substring(0, 1) + EmbeddedStrings.ReadString(17596) + ad.Substring(1, 3) + EmbeddedStrings.ReadString(17596) + ad.Substring(4, 3));
                    break;
                case 8:
                    ad = (ad.Substring(0, 2) + EmbeddedStrings.ReadString(17596) + ad.Substring(2, 3) + EmbeddedStrings.ReadString(17596) + ad.Substring(5, 3));
                    break;
                case 9:
                    ad = (ad.Substring(0, 3) + EmbeddedStrings.ReadString(17596) + ad.Substring(3, 3) + EmbeddedStrings.ReadString(17596) + ad.Substring(6, 3));
                    break;
            }
            frequencyBox.Text = ad;
        }

        /// <summary>
        /// Sends only when mdCached matches one of two stored strings. The speed pads to three
        /// digits and is cached in ksKeyerSpeed.
        /// </summary>
        private void OnKeyerSpeedScroll(object sender, ScrollEventArgs e)
        {
            if (string.Equals(mdCached, EmbeddedStrings.ReadString(69500)) || string.Equals(mdCached, EmbeddedStrings.ReadString(69536)))
            {
                radioLink.SendCommand((EmbeddedStrings.ReadString(52035) + Convert.ToString(FirstSlider.Value).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086)), true);
                ksKeyerSpeed = (EmbeddedStrings.ReadString(52035) + Convert.ToString(FirstSlider.Value).PadLeft(3, '0'));
                toolTip.SetToolTip(FirstSlider, Convert.ToString(FirstSlider.Value));
            }
        }

        /// <summary>
        /// Always sends a two-digit value and caches it. Only the tooltip scaling depends on
        /// CurrentMode.
        /// </summary>
        private void OnKeyerPitchScroll(object sender, ScrollEventArgs e)
        {
            string ah = radioLink.SendCommand((EmbeddedStrings.ReadString(52023) + Convert.ToString(SecondSlider.Value).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086)), true);
            kpKeyerPitch = (EmbeddedStrings.ReadString(52023) + Convert.ToString(SecondSlider.Value).PadLeft(2, '0'));
            if (CurrentMode == EmbeddedStrings.ReadString(42112))
            {
                // In the matching mode the tooltip shows value times 50 plus 300, so position 8
                // shows 700. Other modes use ScaleFactor instead of 50.
                toolTip.SetToolTip(SecondSlider, Convert.ToString(((SecondSlider.Value * 50) + 300)));
            }
            else
            {
                toolTip.SetToolTip(SecondSlider, Convert.ToString(((SecondSlider.Value * ScaleFactor) + 300)));
            }
        }
    }
}
