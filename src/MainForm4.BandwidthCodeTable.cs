/*
 * Translates a two-character bandwidth code into a position on bandwidthSlider, a stored bandwidth
 * setting and the text of statusLabel. Character 3 of the mode code selects the FM tables or the
 * non-FM tables. CurrentMode then selects a wide range of 0 upward or a narrow range of negative
 * values that ends at 0. IsCompact selects which setting is written: the integer bandwidthValue,
 * or the string subBandWidth. The method reads CurrentMode, mdMode, mdSubCached and IsCompact,
 * returns nothing, and writes only the slider, the status label and one of those two fields.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates; 
using ColorSlider;
using System.ServiceProcess;
using System.Timers;
using System.IO.Ports;
using System.Speech.Synthesis;
using System.Windows.Forms;
using NAudio.Wave;
using NAudio.Dsp;
using System.Runtime.CompilerServices;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Both codes are read by fixed position: modeCode needs at least 4 characters and
        /// bandwidthCode at least 5, or Substring throws ArgumentOutOfRangeException. Each switch
        /// only changes the slider value and the stored setting when the two characters at index 3
        /// match a case. Otherwise the slider range is still set, but its value, the stored setting
        /// and the label are left as they were.
        /// </summary>
        private void ApplyBandwidthCode2(string bandwidthCode, string modeCode)
        {

            // A '6' in the fourth character of the mode code selects the FM tables; any other
            // character falls through to the non-FM tables at the end of the method.
            if (modeCode.Substring(3, 1) == "6") //FM
            {
                // This range of -20 to 0 with 20 wheel steps is the default for the FM branch. The
                // AMD path below replaces it at once, so only the narrow FM table keeps it.
                bandwidthSlider.Minimum = -20;
                bandwidthSlider.Maximum = 0;
                bandwidthSlider.MouseWheelBarPartitions = 20;

                // Wide FM uses a positive range from 0 to 21 with one wheel step per slider step.
                // The code is read from characters 3-4 here, as in the narrow FM branch
                // and the non-FM branch.
                if (CurrentMode == "AMD")
                {
                    // Minimum and Maximum are assigned separately on the control, and this range
                    // replaces the -20 to 0 range set just above.
                    bandwidthSlider.Maximum = 21; bandwidthSlider.Minimum = 0; bandwidthSlider.MouseWheelBarPartitions = 21;
                    // In this table the slider position is the code plus one for most codes: for
                    // example "05" gives 6, bandwidthValue 300, subBandWidth "6" and label "5.0
                    // kHz".
                    switch (bandwidthCode.Substring(3, 2))
                    {

                        case "00":

                            bandwidthSlider.Value = 1;
                            // Only one of the two stored settings is written per call. A full
                            // layout stores the integer bandwidthValue; a compact layout stores
                            // the string subBandWidth. The one not chosen keeps its previous
                            // value.
                            if (IsCompact == false)
                            { bandwidthValue = 50; }
                            else
                            {
                                subBandWidth = "1";
                            }
                            statusLabel.Text = "1.8 kHz";
                            break;

                        case "01":

                            bandwidthSlider.Value = 2;
                            if (IsCompact == false)
                            { bandwidthValue = 100; }
                            else
                            {
                                subBandWidth = "2";
                            }
                            statusLabel.Text = "2.4 kHz";
                            break;

                        case "02":

                            bandwidthSlider.Value = 3;
                            if (IsCompact == false)
                            { bandwidthValue = 150; }
                            else
                            {
                                subBandWidth = "3";
                            }

                            statusLabel.Text = "2.5 kHz";
                            break;

                        case "03":

                            bandwidthSlider.Value = 4;
                            if (IsCompact == false)
                            { bandwidthValue = 200; }
                            else
                            {
                                subBandWidth = "4";
                            }
                            statusLabel.Text = "3.0 kHz";
                            break;

                        case "04":

                            bandwidthSlider.Value = 5;
                            if (IsCompact == false)
                            { bandwidthValue = 250; }
                            else
                            {
                                subBandWidth = "5";
                            }
                            statusLabel.Text = "4.0 kHz";
                            break;

                        case "05":

                            bandwidthSlider.Value = 6;
                            if (IsCompact == false)
                            { bandwidthValue = 300; }
                            else
                            {
                                subBandWidth = "6";
                            }
                            statusLabel.Text = "5.0 kHz";
                            break;

                        case "06":

                            bandwidthSlider.Value = 7;
                            if (IsCompact == false)
                            { bandwidthValue = 350; }
                            else
                            {
                                subBandWidth = "7";
                            }
                            statusLabel.Text = "5.1 kHz";
                            break;

                        case "07":

                            bandwidthSlider.Value = 8;
                            if (IsCompact == false)
                            { bandwidthValue = 400; }
                            else
                            {
                                subBandWidth = "8";
                            }
                            statusLabel.Text = "6.0 kHz";
                            break;

                        case "08":

                            bandwidthSlider.Value = 9;
                            if (IsCompact == false)
                            { bandwidthValue = 450; }
                            else
                            {
                                subBandWidth = "9";
                            }
                            statusLabel.Text = "6.1 kHz";
                            break;

                        case "09":

                            bandwidthSlider.Value = ScaleFactor;
                            if (IsCompact == false)
                            { bandwidthValue = 500; }
                            else
                            {
                                subBandWidth = "10";
                            }
                            statusLabel.Text = "7.4 kHz";
                            break;

                        // From this code on, bandwidthValue no longer rises in steps of 50: "09"
                        // gives 500, "10" gives 600 and "11" gives 800. Up to "09" the values
                        // match the non-FM table.
                        case "10":

                            bandwidthSlider.Value = 11;
                            if (IsCompact == false)
                            { bandwidthValue = 600; }
                            else
                            {
                                subBandWidth = "11";
                            }
                            statusLabel.Text = "9.0 kHz";
                            break;

                        case "11":

                            bandwidthSlider.Value = 12;
                            if (IsCompact == false)
                            { bandwidthValue = 800; }
                            else
                            {
                                subBandWidth = "12";
                            }
                            statusLabel.Text = "10.0 kHz";
                            break;

                        // The compact value jumps here from "12" for code "11" to "15" for code
                        // "12". The strings "13" and "14" are never stored by this table.
                        case "12":

                            bandwidthSlider.Value = 13;
                            if (IsCompact == false)
                            { bandwidthValue = 1200; }
                            else
                            {
                                subBandWidth = "15";
                            }
                            statusLabel.Text = "12.1 kHz";
                            break;

                        case "13":

                            bandwidthSlider.Value = 14;
                            if (IsCompact == false)
                            { bandwidthValue = 1400; }
                            else
                            {
                                subBandWidth = "16";
                            }
                            statusLabel.Text = "13.2 kHz";
                            break;

                        case "14":

                            bandwidthSlider.Value = 15;
                            if (IsCompact == false)
                            { bandwidthValue = 1700; }
                            else
                            {
                                subBandWidth = "17";
                            }
                            statusLabel.Text = "14.0 kHz";
                            break;

                        case "15":

                            bandwidthSlider.Value = 16;
                            if (IsCompact == false)
                            { bandwidthValue = 2000; }
                            else
                            {
                                subBandWidth = "18";
                            }
                            statusLabel.Text = "15.0 kHz";
                            break;

                        case "16":

                            bandwidthSlider.Value = 17;
                            if (IsCompact == false)
                            { bandwidthValue = 2400; }
                            else
                            {
                                subBandWidth = "19";
                            }
                            statusLabel.Text = "20.0 kHz";
                            break;

                        case "17":

                            bandwidthSlider.Value = 18;
                            if (IsCompact == false)
                            { bandwidthValue = 3000; }
                            else
                            {
                                subBandWidth = "20";
                            }
                            statusLabel.Text = "30.0 kHz";
                            break;

                        case "18":

                            bandwidthSlider.Value = 19;
                            if (IsCompact == false)
                            { bandwidthValue = 3200; }
                            else
                            {
                                subBandWidth = "21";
                            }
                            statusLabel.Text = "35.0 kHz";
                            break;

                        case "19":

                            bandwidthSlider.Value = 20;
                            if (IsCompact == false)
                            { bandwidthValue = 3500; }
                            else
                            {
                                subBandWidth = "22";
                            }
                            statusLabel.Text = "50.0 kHz";
                            break;

                        // Code "20" is the top of the wide table. It fills the slider maximum of
                        // 21, and its label is the text "FULL" rather than a frequency.
                        case "20":

                            bandwidthSlider.Value = 21;
                            if (IsCompact == false)
                            { bandwidthValue = 4000; }
                            else
                            {
                                subBandWidth = "23";
                            }
                            statusLabel.Text = "FULL";
                            break;

                    }
                }
                else   //NAR FM
                {

                    // The narrow FM table accepts only codes "09" through "15". Its slider
                    // positions run from -6 up to 0, inside the -20 to 0 range set above.
                    switch (bandwidthCode.Substring(3, 2))
                    {
                        // The same code maps one step higher here than in the wide table. For
                        // example, "12" gives -3, bandwidthValue 1400, subBandWidth "16" and "13.2
                        // kHz", which are the values the wide table gives for "13".
                        case "09":

                            bandwidthSlider.Value = -6;
                            if (IsCompact == false)
                            { bandwidthValue = 500; }
                            else
                            {
                                subBandWidth = "10";
                            }
                            statusLabel.Text = "7.4 kHz";

                            break;

                        // In this table "10" stores 800 and shows "10.0 kHz", while in the wide
                        // table "10" stores 600 and shows "9.0 kHz".
                        case "10":

                            bandwidthSlider.Value = -5;
                            if (IsCompact == false)
                            { bandwidthValue = 800; }
                            else
                            {
                                subBandWidth = "12";
                            }
                            statusLabel.Text = "10.0 kHz";
                            break;

                        case "11":

                            bandwidthSlider.Value = -4;
                            if (IsCompact == false)
                            { bandwidthValue = 1200; }
                            else
                            {
                                subBandWidth = "15";
                            }
                            statusLabel.Text = "12.1 kHz";

                            break;

                        case "12":

                            bandwidthSlider.Value = -3;
                            if (IsCompact == false)
                            { bandwidthValue = 1400; }
                            else
                            {
                                subBandWidth = "16";
                            }
                            statusLabel.Text = "13.2 kHz";
                            break;

                        case "13":

                            bandwidthSlider.Value = -2;
                            if (IsCompact == false)
                            { bandwidthValue = 1700; }
                            else
                            {
                                subBandWidth = "17";
                            }
                            statusLabel.Text = "14.0 kHz";

                            break;

                        case "14":

                            bandwidthSlider.Value = -1;
                            if (IsCompact == false)
                            { bandwidthValue = 2000; }
                            else
                            {
                                subBandWidth = "18";
                            }
                            statusLabel.Text = "15.0 kHz";
                            break;

                        case "15":

                            // Code "15" puts the slider at 0, its maximum in this range, and is
                            // the widest setting the narrow FM table offers.
                            bandwidthSlider.Value = 0;
                            if (IsCompact == false)
                            { bandwidthValue = 2400; }
                            else
                            {
                                subBandWidth = "19";
                            }
                            statusLabel.Text = "20.0 kHz";

                            break;

                    }

                }
            }
            else
            {
                // For non-FM AMD, bandwidthCode is not read at all. The result depends only on
                // mdMode or mdSubCached, chosen by the layout.
                if (CurrentMode == "AMD")
                {
                    // Here the wheel steps (24) are one more than the span of the range (0 to 23).
                    // In the other branches they equal the span.
                    bandwidthSlider.Maximum = 23;
                    bandwidthSlider.Minimum = 0;
                    bandwidthSlider.MouseWheelBarPartitions = 24;

                    // Inside this branch IsCompact is false, so the nested IsCompact checks below
                    // always write bandwidthValue and never subBandWidth. In the compact branch
                    // they always write subBandWidth.
                    if (IsCompact == false)
                    {
                        // mdMode "02" or "06" gives the narrower 4.0 kHz setting (250); every
                        // other mdMode value gives 5.0 kHz (300). Both put the slider at 5.
                        if (mdMode == "02" || mdMode == "06")
                        {
                            bandwidthSlider.Value = 5;
                            if (IsCompact == false)
                            { bandwidthValue = 250; }
                            else
                            {
                                subBandWidth = "5";
                            }
                            statusLabel.Text = "4.0 kHz";
                        }
                        else
                        {
                            bandwidthSlider.Value = 5;
                            if (IsCompact == false)
                            { bandwidthValue = 300; }
                            else
                            {
                                subBandWidth = "6";
                            }
                            statusLabel.Text = "5.0 kHz";
                        }
                    }
                    else
                    {
                        // In the compact layout the choice comes from mdSubCached instead, with
                        // "01" or "05" selecting 4.0 kHz.
                        if (mdSubCached == "01" || mdSubCached == "05")
                        {
                            bandwidthSlider.Value = 5;
                            if (IsCompact == false)
                            { bandwidthValue = 250; }
                            else
                            {
                                subBandWidth = "5";
                            }
                            statusLabel.Text = "4.0 kHz";
                        }
                        else
                        {
                            // This case moves the slider to 7, while the full-layout 5.0 kHz case
                            // uses 5. Both store the same setting and label.
                            bandwidthSlider.Value = 7;
                            if (IsCompact == false)
                            { bandwidthValue = 300; }
                            else
                            {
                                subBandWidth = "6";
                            }
                            statusLabel.Text = "5.0 kHz";
                        }
                    }
                }
                else

                {

                    // The non-FM, non-AMD table uses a range of -9 to 0 with one wheel step per
                    // position. Each of its ten codes maps to one of those positions.
                    bandwidthSlider.Minimum = -9;
                    bandwidthSlider.Maximum = 0;
                    bandwidthSlider.MouseWheelBarPartitions = 9;
                    // In this table the slider position is the code minus 9, and bandwidthValue is
                    // 50 times the code plus one. For example, "03" gives -6 and 200 with label
                    // "3.0 kHz".
                    switch (bandwidthCode.Substring(3, 2))
                    {
                        // This case matches only the literal two characters "??". It produces the
                        // same slider position, value and label as "09".
                        case "??":

                            bandwidthSlider.Value = 0;
                            bandwidthValue = 500;
                            statusLabel.Text = "7.4 kHz";
                            break;

                        // In this table bandwidthValue is written whatever IsCompact is, and
                        // subBandWidth is never written.
                        case "00":

                            bandwidthSlider.Value = -9;

                            bandwidthValue = 50;

                            statusLabel.Text = "1.8 kHz";
                            break;

                        case "01":

                            bandwidthSlider.Value = -8;

                            bandwidthValue = 100;

                            statusLabel.Text = "2.4 kHz";
                            break;

                        case "02":

                            bandwidthSlider.Value = -7;
                            bandwidthValue = 150;
                            statusLabel.Text = "2.5 kHz";
                            break;

                        case "03":

                            bandwidthSlider.Value = -6;
                            bandwidthValue = 200;
                            statusLabel.Text = "3.0 kHz";

                            break;

                        case "04":

                            bandwidthSlider.Value = -5;
                            bandwidthValue = 250;
                            statusLabel.Text = "4.0 kHz";

                            break;

                        case "05":

                            bandwidthSlider.Value = -4;
                            bandwidthValue = 300;
                            statusLabel.Text = "5.0 kHz";

                            break;

                        case "06":

                            bandwidthSlider.Value = -3;
                            bandwidthValue = 350;
                            statusLabel.Text = "5.1 kHz";

                            break;

                        case "07":

                            bandwidthSlider.Value = -2;
                            bandwidthValue = 400;
                            statusLabel.Text = "6.0 kHz";

                            break;

                        case "08":

                            bandwidthSlider.Value = -1;
                            bandwidthValue = 450;
                            statusLabel.Text = "6.1 kHz";
                            break;

                        // Code "09" is the top of this table: slider 0, its maximum, with
                        // bandwidthValue 500.
                        case "09":
                            bandwidthSlider.Value = 0;
                            bandwidthValue = 500;

                            statusLabel.Text = "7.4 kHz";
                            break;

                    }
                }
            }
        }
    }
}
