/*
 * Turns movement of FineSlider into a shift command sent over radioLink and, when the SpeechEnable
 * setting is on, a spoken announcement of the new value. The handler branches first on isAltMode,
 * then on isSecondaryMode; the non-alt path also checks FirstOptionBox, CurrentMode and the cached
 * mode codes in mdCached or mdSubCached. Each sending branch builds the command from a sign digit
 * and a zero-padded four-digit magnitude, then appends "0;". It also stores that text without the
 * trailing "0;" in a form field: isIFShift for the primary side and isIFSubShift for the secondary
 * side.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form
    {
        /// <summary>
        /// Runs on every scroll event of FineSlider and reads FineSlider.Value at that moment. The
        /// handler has no return value, so its only effects are the sent command, the stored field
        /// and any speech.
        /// </summary>
        private void OnShiftScrolled(object sender, ScrollEventArgs e)
        {
            // In alt mode the slider value is scaled by 20 and sent with the "IS" prefix;
            // otherwise it is sent unscaled with "RU" or "RD", and only when FirstOptionBox is
            // checked.
            if (isAltMode)
            {
                // Primary side: the result is recorded in isIFShift, while the secondary branch
                // below records into isIFSubShift.
                if (!isSecondaryMode)
                {
                    // Each slider step is worth 20, so a slider value of 5 gives 100 and -3 gives
                    // -60.
                    int ShiftValue = FineSlider.Value * 20;
                    string SubIFShiftCommandString;

                    // Zero counts as non-negative, so a centred slider sends sign digit 1 with
                    // magnitude 0000, i.e. "IS 100000;".
                    if (ShiftValue >= 0)
                    {
                        // Example: a slider value of 5 gives ShiftValue 100, padded to "0100", so
                        // the command is "IS 1" + "0100" + "0;" = "IS 101000;". PadLeft only adds
                        // zeros, so a magnitude of 10000 or more keeps all its digits.
                        SubIFShiftCommandString = radioLink.SendCommand("IS 1" + Convert.ToString(ShiftValue).PadLeft(4, '0') + "0;", true);
                        // Stores the command without its trailing "0;", e.g. "IS 10100" for the
                        // example above.
                        isIFShift = "IS 1" + Convert.ToString(ShiftValue).PadLeft(4, '0');
                        string trimmedval = Convert.ToString(FineSlider.Value * 20) + " hz shift";
                        // Speech is gated on the user setting; CancelSpeech is called before Speak
                        // on each scroll event.
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            SpeechAnnouncer.Speak(trimmedval);
                        }
                    }
                    else
                    {
                        // The sign has already been chosen by this branch and is encoded as digit
                        // 0, so only the magnitude goes into the padded field: -60 becomes 60,
                        // giving "IS 000600;".
                        ShiftValue = Math.Abs(ShiftValue);
                        SubIFShiftCommandString = radioLink.SendCommand("IS 0" + Convert.ToString(ShiftValue).PadLeft(4, '0') + "0;", true);
                        isIFShift = "IS 0" + Convert.ToString(ShiftValue).PadLeft(4, '0');
                        string trimmedval = Convert.ToString(FineSlider.Value * 20) + " hz shift";
                        if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechAnnouncer.CancelSpeech();
                            // The spoken text is built from the signed FineSlider.Value * 20, so
                            // it already starts with a minus sign, and "minus " is placed in front
                            // of it.
                            SpeechAnnouncer.Speak("minus " + trimmedval);
                        }
                    }
                }
                else
                {
                    // Secondary side: the same ×20 scaling applies, but the stored text goes to
                    // isIFSubShift instead of isIFShift.
                    int ShiftValue = FineSlider.Value * 20;
                    string SubIFShiftCommandString;

                    // Both the "IFSUB" branch and the other branch send the same "IS" command
                    // format and store it in isIFSubShift. They differ only in the spoken text for
                    // negative values.
                    if (CurrentMode == "IFSUB")
                    {
                        if (ShiftValue >= 0)
                        {
                            SubIFShiftCommandString = radioLink.SendCommand("IS 1" + Convert.ToString(ShiftValue).PadLeft(4, '0') + "0;", true);
                            isIFSubShift = "IS 1" + Convert.ToString(ShiftValue).PadLeft(4, '0');
                            string trimmedval = Convert.ToString(FineSlider.Value * 20) + " hz shift";
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(trimmedval);
                            }
                        }
                        else
                        {
                            // Negative shift under "IFSUB": the magnitude is sent with sign digit
                            // 0, and the announcement passes trimmedval without a "minus " prefix.
                            ShiftValue = Math.Abs(ShiftValue);
                            SubIFShiftCommandString = radioLink.SendCommand("IS 0" + Convert.ToString(ShiftValue).PadLeft(4, '0') + "0;", true);
                            isIFSubShift = "IS 0" + Convert.ToString(ShiftValue).PadLeft(4, '0');
                            string trimmedval = Convert.ToString(FineSlider.Value * 20) + " hz shift";
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(trimmedval);
                            }
                        }
                    }
                    else
                    {
                        // Outside "IFSUB" the commands match the branch above, and a negative
                        // value is announced with "minus " before it.
                        if (ShiftValue >= 0)
                        {
                            SubIFShiftCommandString = radioLink.SendCommand("IS 1" + Convert.ToString(ShiftValue).PadLeft(4, '0') + "0;", true);
                            isIFSubShift = "IS 1" + Convert.ToString(ShiftValue).PadLeft(4, '0');
                            string trimmedval = Convert.ToString(FineSlider.Value * 20) + " hz shift";
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak(trimmedval);
                            }
                        }
                        else
                        {
                            ShiftValue = Math.Abs(ShiftValue);
                            SubIFShiftCommandString = radioLink.SendCommand("IS 0" + Convert.ToString(ShiftValue).PadLeft(4, '0') + "0;", true);
                            isIFSubShift = "IS 0" + Convert.ToString(ShiftValue).PadLeft(4, '0');
                            string trimmedval = Convert.ToString(FineSlider.Value * 20) + " hz shift";
                            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechAnnouncer.CancelSpeech();
                                SpeechAnnouncer.Speak("minus " + trimmedval);
                            }
                        }
                    }
                }
            }
            else
            {
                // Without alt mode nothing is sent unless FirstOptionBox is checked, so an
                // unchecked box makes the handler do nothing.
                if (FirstOptionBox.Checked)
                {
                    if (!isSecondaryMode)
                    {
                        // The shift is skipped when the cached primary mode code is "1", "4", "7",
                        // "A" or the value read from EmbeddedStrings, so in those modes nothing is
                        // sent, stored or spoken.
                        if (mdCached != "1" && mdCached != "4" && mdCached != "7" && mdCached != "A" && mdCached != EmbeddedStrings.ReadString(69590))
                        {
                            // In this path the raw slider value is used with no ×20 scaling, held
                            // as a double. Convert.ToString renders a whole double such as 7.0 as
                            // "7", which keeps the padded field as digits only.
                            double trimmedvalue = Convert.ToDouble(FineSlider.Value);
                            if (trimmedvalue < 0)
                            {
                                trimmedvalue = Math.Abs(trimmedvalue);
                                // Example: a slider value of -7 becomes 7, padded to "0007", so
                                // the command is "RU 000070;".
                                radioLink.SendCommand("RU 0" + Convert.ToString(trimmedvalue).PadLeft(4, '0') + "0;", true);
                                // The unscaled "RU" text is stored in the same isIFShift field
                                // that alt mode fills with "IS" text, so the field's prefix shows
                                // which path last set it.
                                isIFShift = "RU 0" + Convert.ToString(trimmedvalue).PadLeft(4, '0');
                                string trimmedval = Convert.ToString(FineSlider.Value * 20) + " hz shift";
                                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    // The announcement uses the unscaled magnitude, e.g. "minus 7
                                    // hz shift". The trimmedval string built just above is not
                                    // used in this branch.
                                    SpeechAnnouncer.Speak("minus " + Convert.ToString(trimmedvalue) + " hz shift");
                                }
                            }
                            else
                            {
                                // Zero and positive values use sign digit 1, so 0 sends "RU
                                // 100000;" and 12 sends "RU 100120;".
                                radioLink.SendCommand("RU 1" + Convert.ToString(trimmedvalue).PadLeft(4, '0') + "0;", true);
                                isIFShift = "RU 1" + Convert.ToString(trimmedvalue).PadLeft(4, '0');
                                string trimmedval = Convert.ToString(FineSlider.Value * 20) + " hz shift";
                                if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                                {
                                    SpeechAnnouncer.CancelSpeech();
                                    SpeechAnnouncer.Speak("positive " + Convert.ToString(trimmedvalue) + " hz shift");
                                }
                            }
                        }
                    }
                    else
                    {
                        // On the secondary side, a CurrentMode equal to either of the two
                        // EmbeddedStrings values keeps the "RU" command and the check against
                        // mdCached, but stores the result in isIFSubShift.
                        if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                        {
                            // The same exclusion list applies as in the primary path, read from
                            // mdCached rather than mdSubCached.
                            if (mdCached != "1" && mdCached != "4" && mdCached != "7" && mdCached != "A" && mdCached != EmbeddedStrings.ReadString(69590))
                            {
                                double trimmedvalue = Convert.ToDouble(FineSlider.Value);
                                if (trimmedvalue < 0)
                                {
                                    trimmedvalue = Math.Abs(trimmedvalue);
                                    radioLink.SendCommand("RU 0" + Convert.ToString(trimmedvalue).PadLeft(4, '0') + "0;", true);
                                    isIFSubShift = "RU 0" + Convert.ToString(trimmedvalue).PadLeft(4, '0');
                                    string trimmedval = Convert.ToString(FineSlider.Value * 20) + " hz shift";
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                                    {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak("minus " + Convert.ToString(trimmedvalue) + " hz shift");
                                    }
                                }
                                else
                                {
                                    radioLink.SendCommand("RU 1" + Convert.ToString(trimmedvalue).PadLeft(4, '0') + "0;", true);
                                    isIFSubShift = "RU 1" + Convert.ToString(trimmedvalue).PadLeft(4, '0');
                                    string trimmedval = Convert.ToString(FineSlider.Value * 20) + " hz shift";
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                                    {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak("positive " + Convert.ToString(trimmedvalue) + " hz shift");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For any other CurrentMode the sub mode cache mdSubCached is checked
                            // against its own exclusion list, and the command prefix changes to
                            // "RD".
                            if (mdSubCached != "1" && mdSubCached != "4" && mdSubCached != "7" && mdSubCached != "A" && mdSubCached != EmbeddedStrings.ReadString(228558))
                            {
                                double trimmedvalue = Convert.ToDouble(FineSlider.Value);
                                if (trimmedvalue < 0)
                                {
                                    trimmedvalue = Math.Abs(trimmedvalue);
                                    // Example: a slider value of -4 sends "RD 000040;" and stores
                                    // "RD 00004" in isIFSubShift.
                                    radioLink.SendCommand("RD 0" + Convert.ToString(trimmedvalue).PadLeft(4, '0') + "0;", true);
                                    isIFSubShift = "RD 0" + Convert.ToString(trimmedvalue).PadLeft(4, '0');
                                    string trimmedval = Convert.ToString(FineSlider.Value * 20) + " hz shift";
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                                    {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak("minus " + Convert.ToString(trimmedvalue) + " hz shift");
                                    }
                                }
                                else
                                {
                                    // A non-negative value such as 9 sends "RD 100090;" and is
                                    // announced as "positive 9 hz shift".
                                    radioLink.SendCommand("RD 1" + Convert.ToString(trimmedvalue).PadLeft(4, '0') + "0;", true);
                                    isIFSubShift = "RD 1" + Convert.ToString(trimmedvalue).PadLeft(4, '0');
                                    string trimmedval = Convert.ToString(FineSlider.Value * 20) + " hz shift";
                                    if (ElmeLix.Properties.Settings.Default.SpeechEnable)
                                    {
                                        SpeechAnnouncer.CancelSpeech();
                                        SpeechAnnouncer.Speak("positive " + Convert.ToString(trimmedvalue) + " hz shift");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
