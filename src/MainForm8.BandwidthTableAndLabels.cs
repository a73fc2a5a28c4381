/*
 * Turns bandwidth replies into UI and form state, and turns width and mode codes into display
 * text. UpdateBandwidth reads fixed-position characters from two reply strings. It sets the
 * slider's range, position and wheel step count, then stores either a Hz value in bandwidthValue
 * or a three-character code in subBandWidth, and writes the label. ResolveBandwidthText is a pure
 * lookup that picks one of two tables by mode code and returns "" when nothing matches. Some table
 * entries are literals and others are fetched from EmbeddedStrings by numeric id.
 */
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm8 : Form, IRecordStore
    {
        #region メソッド定義区
        /// <summary>
        /// Both replies must be at least 5 characters for the width code and 4 for the mode flag;
        /// shorter strings make Substring throw ArgumentOutOfRangeException before any control is
        /// touched.
        /// </summary>
        void UpdateBandwidth(string widthReply, string modeReply)
        {
            // The single character at index 3 of the mode reply selects the table. Only "1" takes
            // this 7-step table; any other character, including digits other than 1, falls to the
            // 10-step table below.
            if (modeReply.Substring(3 , 1) == "1")
            {
                // The range and wheel partitions are set before the switch, so they change even
                // when the width code turns out unknown and the rest of the method does nothing.
                this.bandwidthSlider.Minimum = -6;
                this.bandwidthSlider.Maximum = 0;
                this.bandwidthSlider.MouseWheelBarPartitions = 6;

                // The two characters at indexes 3 and 4 form the width code. Codes "10" to "16"
                // map in order to slider positions -6 to 0, so the widest setting sits at the
                // right end.
                switch (widthReply.Substring(3 , 2))
                {
                    case "10":
                        this.bandwidthSlider.Value = -6;
                        // When isSecondaryMode is true, bandwidthValue keeps its previous value
                        // and only subBandWidth changes. The label is written in both cases.
                        if (isSecondaryMode == false)
                        {
                            bandwidthValue = 500;
                        }
                        else
                        {
                            // The three-character sub codes follow the slider order
                            // "010","011","100","101","110","111", then "000" for code "16". For
                            // example, code "12" gives slider -4, "100" and the label "1200Hz".
                            subBandWidth = "010";
                        }
                        // Label text is written verbatim, so any leading spaces in these literals
                        // show on screen as they stand.
                        this.bandwidthLabel.Text = "500Hz";
                        break;

                    case "11":
                        this.bandwidthSlider.Value = -5;
                        if (isSecondaryMode == false)
                        {
                            bandwidthValue = 800;
                        }
                        else
                        {
                            subBandWidth = "011";
                        }
                        this.bandwidthLabel.Text = "800Hz";
                        break;

                    case "12":
                        this.bandwidthSlider.Value = -4;
                        if (isSecondaryMode == false)
                        {
                            bandwidthValue = 1200;
                        }
                        else
                        {
                            subBandWidth = "100";
                        }
                        this.bandwidthLabel.Text = "1200Hz";
                        break;

                    case "13":
                        this.bandwidthSlider.Value = -3;
                        if (isSecondaryMode == false)
                        {
                            bandwidthValue = 1400;
                        }
                        else
                        {
                            subBandWidth = "101";
                        }
                        this.bandwidthLabel.Text = "1400Hz";
                        break;

                    case "14":
                        this.bandwidthSlider.Value = -2;
                        if (isSecondaryMode == false)
                        {
                            bandwidthValue = 1700;
                        }
                        else
                        {
                            subBandWidth = "110";
                        }
                        this.bandwidthLabel.Text = "1700Hz";
                        break;

                    case "15":
                        this.bandwidthSlider.Value = -1;
                        if (isSecondaryMode == false)
                        {
                            bandwidthValue = 2000;
                        }
                        else
                        {
                            subBandWidth = "111";
                        }
                        this.bandwidthLabel.Text = "2000Hz";
                        break;

                    case "16":
                        this.bandwidthSlider.Value = 0;
                        if (isSecondaryMode == false)
                        {
                            bandwidthValue = 2400;
                        }
                        else
                        {
                            subBandWidth = "000";
                        }
                        this.bandwidthLabel.Text = "2400Hz";
                        break;

                    // An unrecognised code leaves the slider value, both fields and the label as
                    // they were; only the range set above has changed.
                    default:
                        break;
                }
            }
            else
            {
                // Nine partitions span -9 to 0, one wheel step per slider position.
                this.bandwidthSlider.Minimum = -9;
                this.bandwidthSlider.Maximum = 0;
                this.bandwidthSlider.MouseWheelBarPartitions = 9;

                // This branch always writes bandwidthValue and never subBandWidth, whatever
                // isSecondaryMode holds.
                switch (widthReply.Substring(3 , 2))
                {
                    // Codes "00" and "10" both land on slider 0 and 500 Hz, so a later read of the
                    // slider cannot tell them apart.
                    case "00":
                        this.bandwidthSlider.Value = 0;
                        bandwidthValue = 500;
                        this.bandwidthLabel.Text = "500Hz";
                        break;

                    // Codes "01" to "09" rise 50 Hz per step from slider -9. For example, "04"
                    // gives position -9 + 3 = -6 and 50 × 4 = 200 Hz.
                    case "01":
                        this.bandwidthSlider.Value = -9;
                        bandwidthValue = 50;
                        this.bandwidthLabel.Text = "  50Hz";
                        break;

                    case "02":
                        this.bandwidthSlider.Value = -8;
                        bandwidthValue = 100;
                        this.bandwidthLabel.Text = " 100Hz";
                        break;

                    case "03":
                        this.bandwidthSlider.Value = -7;
                        bandwidthValue = 150;
                        this.bandwidthLabel.Text = " 150Hz";
                        break;

                    case "04":
                        this.bandwidthSlider.Value = -6;
                        bandwidthValue = 200;
                        this.bandwidthLabel.Text = "  200Hz";
                        break;

                    case "05":
                        this.bandwidthSlider.Value = -5;
                        bandwidthValue = 250;
                        this.bandwidthLabel.Text = "  250Hz";
                        break;

                    case "06":
                        this.bandwidthSlider.Value = -4;
                        bandwidthValue = 300;
                        this.bandwidthLabel.Text = "  300Hz";
                        break;

                    case "07":
                        this.bandwidthSlider.Value = -3;
                        bandwidthValue = 350;
                        this.bandwidthLabel.Text = "  350Hz";
                        break;

                    case "08":
                        this.bandwidthSlider.Value = -2;
                        bandwidthValue = 400;
                        this.bandwidthLabel.Text = " 400Hz";
                        break;

                    case "09":
                        this.bandwidthSlider.Value = -1;
                        bandwidthValue = 450;
                        this.bandwidthLabel.Text = "  450Hz";
                        break;

                    case "10":
                        this.bandwidthSlider.Value = 0;
                        bandwidthValue = 500;
                        this.bandwidthLabel.Text = "500Hz";
                        break;

                    // As in the other table, an unknown code keeps the previous value and label.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Unlike UpdateBandwidth, the codes arrive already cut to two characters and no field or
        /// control is changed. Callers get "" when the mode or width is not recognised, so "" must
        /// be treated as "no text".
        /// </summary>
        string ResolveBandwidthText(string widthCode , string modeCode)
        {
            // The mode codes "01" and "02" share one table; every other mode goes through the
            // membership test in the default branch.
            switch (modeCode)
            {
                case "01":
                case "02":
                    // In this table literal entries sit at widths "01", "02", "06" and "14"; the
                    // other entries come from EmbeddedStrings ids.
                    switch (widthCode)
                    {
                        case "01":
                            return "  300Hz";

                        case "02":
                            return " 400Hz";

                        case "03":
                            return EmbeddedStrings.ReadString(70100);

                        case "04":
                            return EmbeddedStrings.ReadString(70111);

                        case "05":
                            return EmbeddedStrings.ReadString(70122);

                        case "06":
                            return "1200Hz";

                        case "07":
                            return EmbeddedStrings.ReadString(70065);

                        case "08":
                            return EmbeddedStrings.ReadString(70148);

                        case "09":
                            return EmbeddedStrings.ReadString(69909);

                        case "10":
                            return EmbeddedStrings.ReadString(69922);

                        case "11":
                            return EmbeddedStrings.ReadString(69935);

                        case "12":
                            return EmbeddedStrings.ReadString(69948);

                        case "13":
                            return EmbeddedStrings.ReadString(69961);

                        case "14":
                            return "2400Hz";

                        case "15":
                            return EmbeddedStrings.ReadString(69974);

                        case "16":
                            return EmbeddedStrings.ReadString(69987);

                        default:
                            // Widths outside "01"–"16" are compared against embedded strings in
                            // order, and the first match wins. A width that matches none breaks
                            // out here, reaches the outer break and ends at the final return "".
                            if (widthCode == EmbeddedStrings.ReadString(17631))
                            {
                                return EmbeddedStrings.ReadString(70000);
                            }
                            if (widthCode == EmbeddedStrings.ReadString(23508))
                            {
                                return EmbeddedStrings.ReadString(70013);
                            }
                            if (widthCode == EmbeddedStrings.ReadString(23503))
                            {
                                return EmbeddedStrings.ReadString(70026);
                            }
                            if (widthCode == EmbeddedStrings.ReadString(17626))
                            {
                                return EmbeddedStrings.ReadString(70039);
                            }
                            if (widthCode == EmbeddedStrings.ReadString(23825))
                            {
                                return EmbeddedStrings.ReadString(70052);
                            }
                            if (widthCode == EmbeddedStrings.ReadString(23830))
                            {
                                return EmbeddedStrings.ReadString(70336);
                            }
                            if (widthCode == EmbeddedStrings.ReadString(23835))
                            {
                                return EmbeddedStrings.ReadString(70349);
                            }
                            break;
                    }

                    // This break is reached only after an unmatched width in this table, so
                    // execution falls through to the empty-string return.
                    break;

                default:
                    // Because || short-circuits, the five literal codes match without calling
                    // EmbeddedStrings. The two embedded comparisons run only for other modes, so a
                    // mode that matches nothing costs two reads.
                    if (modeCode == "03" || modeCode == "06" || modeCode == "07" || modeCode == "08" || modeCode == "09"
                        || modeCode == EmbeddedStrings.ReadString(69116) || modeCode == EmbeddedStrings.ReadString(39816))
                    {
                        // This table runs in 50 Hz steps from "01" to "10" (50 to 500 Hz), then
                        // jumps to wider values. Width "11" shares the same embedded id as width
                        // "03" in the other table.
                        switch (widthCode)
                        {
                            case "01":
                                return "  50Hz";

                            case "02":
                                return " 100Hz";

                            case "03":
                                return " 150Hz";

                            case "04":
                                return "  200Hz";

                            case "05":
                                return "  250Hz";

                            case "06":
                                return "  300Hz";

                            case "07":
                                return "  350Hz";

                            case "08":
                                return " 400Hz";

                            case "09":
                                return "  450Hz";

                            case "10":
                                return "500Hz";

                            case "11":
                                return EmbeddedStrings.ReadString(70100);

                            case "12":
                                return "800Hz";

                            case "13":
                                return "1200Hz";

                            case "14":
                                return "1400Hz";

                            case "15":
                                return "1700Hz";

                            case "16":
                                return "2000Hz";

                            default:
                                // Only two extra widths are recognised here, fewer than the seven
                                // in the other table's fallback. Any other width breaks out and
                                // yields "".
                                if (widthCode == EmbeddedStrings.ReadString(17631))
                                {
                                    return "2400Hz";
                                }
                                if (widthCode == EmbeddedStrings.ReadString(23508))
                                {
                                    return EmbeddedStrings.ReadString(70039);
                                }
                                break;
                        }
                    }
                    break;
            }

            // This is the single fallback for unknown modes, unknown widths and unmatched embedded
            // comparisons alike.
            return "";
        }
        #endregion

    }
}
