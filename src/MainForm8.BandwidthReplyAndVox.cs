/*
 * Applies radio replies to the form's controls: receiver bandwidth, two level sliders, the TX,
 * filter and VOX buttons, and the VOX gain and delay sliders. Each handler first re-invokes itself
 * on the UI thread when called from another thread, then reads fixed character positions in the
 * reply string. Bandwidth handling branches on the shared fields isAltMode, CurrentMode and
 * isSecondaryMode, updates bandwidthSlider and bandwidthLabel, then caches the number in front of
 * "Hz" in bandwidth or subBandWidth. SendCommand2 goes the other way and sends a JSON command over
 * radioLink.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Shows a bandwidth reply on the slider and label. It picks the main or sub receiver and a
        /// decoding helper from the current mode fields. On the main-receiver alt path the reply
        /// needs at least six characters: index 2 selects the receiver and indexes 4 to 5 hold a
        /// two-digit width code.
        /// </summary>
        private void ApplyBandUpdate(string response)
        {
            // Controls may only be touched on their creating thread, so a call from the reader
            // thread is re-posted through Invoke and this pass returns.
            if (this.InvokeRequired)
            {
                Invoke(new Action<string>(ApplyBandUpdate), response);
                return;
            }
            // Alt-mode path, used for every CurrentMode except "6". The width text comes from
            // ResolveBandwidthText keyed by a mode string.
            if(isAltMode && CurrentMode!="6")
            { 
                if (!isSecondaryMode)                
                {                    
                    // The main receiver reacts only to replies whose index 2 is "1"; other replies
                    // are ignored here.
                    if (response.Substring(2, 1) == "1")                    
                    {                       
                        string md = mdMode;
                        // Convert.ToInt32 throws FormatException if the two characters are not
                        // digits, for example "05" gives 5.
                        bandwidthSlider.Value = Convert.ToInt32(response.Substring(4, 2));
                        bandwidthLabel.Text = ResolveBandwidthText(response.Substring(4, 2), md);
                        // "--" means ResolveBandwidthText had no text for this code. The label
                        // then falls back to the roofing filter code, and a code outside the five
                        // listed leaves "--" on screen.
                        if(bandwidthLabel.Text=="--")
                        {
                            if(rfRoofingFilter=="00")
                            {
                                bandwidthLabel.Text = "OFF";
                            }
                            else if (rfRoofingFilter == "01")
                            {
                                bandwidthLabel.Text = "2.4k";
                            }
                            else if (rfRoofingFilter == "10")
                            {
                                bandwidthLabel.Text = "600Hz";
                            }
                            else if (rfRoofingFilter == "11")
                            {
                                bandwidthLabel.Text = "300Hz";
                            }
                            else if (rfRoofingFilter == "100")
                            {
                                bandwidthLabel.Text = "150Hz";
                            }

                        }
                        // The cached width is the text before 'H', so "600Hz" stores "600". For
                        // "OFF" or "2.4k", IndexOf returns -1, Substring throws, and the empty
                        // catch leaves bandwidth unchanged.
                        try
                        {
                            int Index = bandwidthLabel.Text.IndexOf('H');
                            bandwidth = bandwidthLabel.Text.Substring(0, Index);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                else
                {
                    // The sub receiver accepts replies marked "0" at index 2, or any reply while
                    // CurrentMode is "3".
                    if (response.Substring(2, 1) == "0" || CurrentMode == "3")                     
                    {
                        if (CurrentMode == "3")
                        {
                            // The mode key is "1" followed by the fourth character of mdSubCached,
                            // so mdSubCached must hold at least four characters.
                            string md = "1" + mdSubCached.Substring(3, 1);
                            bandwidthSlider.Value = Convert.ToInt32(response.Substring(4, 2));
                            bandwidthLabel.Text = ResolveBandwidthText(response.Substring(4, 2), md);
                            // In this CurrentMode "3" branch the fallback reads the main
                            // rfRoofingFilter, while the branch below reads rfSubRoofingFilter.
                            if (bandwidthLabel.Text == "--")
                            {
                                if (rfRoofingFilter == "00")
                                {
                                    bandwidthLabel.Text = "OFF";
                                }
                                else if (rfRoofingFilter == "01")
                                {
                                    bandwidthLabel.Text = "2.4k";
                                }
                                else if (rfRoofingFilter == "10")
                                {
                                    bandwidthLabel.Text = "600Hz";
                                }
                                else if (rfRoofingFilter == "11")
                                {
                                    bandwidthLabel.Text = "300Hz";
                                }
                                else if (rfRoofingFilter == "100")
                                {
                                    bandwidthLabel.Text = "150Hz";
                                }
                            }
                        }
                        else
                        {
                            string md = "1" + mdSubCached.Substring(3, 1);
                            bandwidthSlider.Value = Convert.ToInt32(response.Substring(4, 2));
                            bandwidthLabel.Text = ResolveBandwidthText(response.Substring(4, 2), md);
                            // Same fallback table as above, keyed by the sub receiver's roofing
                            // filter code.
                            if (bandwidthLabel.Text == "--")
                            {
                                if (rfSubRoofingFilter == "00")
                                {
                                    bandwidthLabel.Text = "OFF";
                                }
                                else if (rfSubRoofingFilter == "01")
                                {
                                    bandwidthLabel.Text = "2.4k";
                                }
                                else if (rfSubRoofingFilter == "10")
                                {
                                    bandwidthLabel.Text = "600Hz";
                                }
                                else if (rfSubRoofingFilter == "11")
                                {
                                    bandwidthLabel.Text = "300Hz";
                                }
                                else if (rfSubRoofingFilter == "100")
                                {
                                    bandwidthLabel.Text = "150Hz";
                                }
                                else if (rfSubRoofingFilter == "00")
                                {
                                    bandwidthLabel.Text = "OFF";
                                }
                                else if (rfSubRoofingFilter == "01")
                                {
                                    bandwidthLabel.Text = "2.4k";
                                }
                                else if (rfSubRoofingFilter == "10")
                                {
                                    bandwidthLabel.Text = "600Hz";
                                }
                                else if (rfSubRoofingFilter == "11")
                                {
                                    bandwidthLabel.Text = "300Hz";
                                }
                                else if (rfSubRoofingFilter == "100")
                                {
                                    bandwidthLabel.Text = "150Hz";
                                }
                            }
                        }
                        // As on the main-receiver path, a label with no 'H' (for example "OFF",
                        // "2.4k" or an unchanged "--") leaves subBandWidth as it was.
                        int Index = bandwidthLabel.Text.IndexOf('H');
                        if (Index >= 0)
                        {
                            subBandWidth = bandwidthLabel.Text.Substring(0, Index);
                        }
                    }
                }

            }
            else if (CurrentMode == "1" || CurrentMode == "2" || CurrentMode == "3" || CurrentMode == "6")
            {
                // For CurrentMode "1", "2", "3" and "6", the width is decoded by one of two
                // helpers or set to a fixed label, depending on the operating-mode character.
                if (!isSecondaryMode)
                {
                    if (response.Substring(2, 1) == "1")
                    {
                        // mdCached holds the main receiver's mode code. Codes "2" and "3" go to
                        // SetBandwidthFromCodes, and the listed group goes to ApplyBandwidthCode;
                        // both receive naNarrowStatus.
                        if (mdCached == "2" || mdCached == "3")
                        {
                            SetBandwidthFromCodes(response, naNarrowStatus);
                        }
                        else if (mdCached == "4" || mdCached == "8" || mdCached == "7" ||
                                 mdCached == "9" || mdCached == "A" || mdCached == EmbeddedStrings.ReadString(69581))
                        {
                            ApplyBandwidthCode(response, naNarrowStatus);
                        }
                        else if (mdCached == "6" || mdCached == "E")
                        {
                            // These modes have no adjustable width; the label only toggles between
                            // two fixed values, and "1" in naNarrowStatus selects the narrower
                            // one.
                            if (naNarrowStatus == "1")
                            {
                                bandwidthLabel.Text = "3.0k";
                            }
                            else
                            {
                                bandwidthLabel.Text = "6.0k";
                            }
                        }
                        else if (mdCached == "5" || mdCached == "B" || mdCached == "C" || mdCached == "F")
                        {
                            if (naNarrowStatus == "1")
                            {
                                // The narrow label for this mode group comes from the embedded
                                // string table.
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70417);
                            }
                            else
                            {
                                bandwidthLabel.Text = "3.0k";
                            }
                        }
                        // This slice needs an 'H' in the label; kilohertz labels like "3.0k" or
                        // "6.0k" set in the branches above contain none and leave bandwidth as it was.
                        int Index = bandwidthLabel.Text.IndexOf('H');
                        if (Index >= 0)
                        {
                            bandwidth = bandwidthLabel.Text.Substring(0, Index);
                        }

                    }
                }
                else
                {
                    if (CurrentMode != "6")
                    {
                        // Outside CurrentMode "6" the helper choice for the sub receiver comes
                        // from character 20 of oiOppositeBandInfo: "0" or "1" picks
                        // SetBandwidthFromCodes, any other value picks ApplyBandwidthCode.
                        if (oiOppositeBandInfo.Substring(20, 1)== "1" || oiOppositeBandInfo.Substring(20, 1)== "0")
                        {
                            SetBandwidthFromCodes(response, naSubNarrowStatus);
                        }
                        else
                        {
                            ApplyBandwidthCode(response, naSubNarrowStatus);
                        }
                        int Index = bandwidthLabel.Text.IndexOf('H');
                        subBandWidth = bandwidthLabel.Text.Substring(0, Index);
                    }
                    else 
                    {
                        // In CurrentMode "6", fixed labels for the sub receiver are chosen by
                        // mdSubCached, while the narrow choice reads naNarrowStatus. Other sub
                        // modes fall back to character 21 of oiOppositeBandInfo to pick a helper.
                        if (mdSubCached == "4" || mdSubCached == "8")
                        {
                            if (naNarrowStatus == "1")
                            {
                                bandwidthLabel.Text = "3.0k";
                            }
                            else
                            {
                                bandwidthLabel.Text = "6.0k";
                            }
                        }
                        else if (mdSubCached == "5" || mdSubCached == "9" || mdSubCached == "6" ||
                                 mdSubCached == "7")
                        {
                            if (naNarrowStatus == "1")
                            {
                                bandwidthLabel.Text = EmbeddedStrings.ReadString(70417);
                            }
                            else
                            {
                                bandwidthLabel.Text = "3.0k";
                            }
                        }
                        else if (oiOppositeBandInfo.Substring(21, 1) == "1" || oiOppositeBandInfo.Substring(21, 1) == "0")
                        {
                            SetBandwidthFromCodes(response, naSubNarrowStatus);
                        }
                        else
                        {
                            ApplyBandwidthCode(response, naSubNarrowStatus);
                        }
                        // "3.0k" and "6.0k" set in the branches above contain no 'H', so for
                        // those sub modes subBandWidth keeps its previous value.
                        int Index = bandwidthLabel.Text.IndexOf('H');
                        if (Index >= 0)
                        {
                            subBandWidth = bandwidthLabel.Text.Substring(0, Index);
                        }
                    }    
                    
                }
            } 
            else if(CurrentMode == "0")
            { 
                // CurrentMode "0" uses its own pair of helpers, ApplyBandwidthSettings and
                // UpdateBandwidth, in place of the pair used for modes 1, 2, 3 and 6.
                if (!isSecondaryMode)
                {
                    if (response.Substring(2, 1) == "1")
                    {
                        // Only the two mode groups listed are handled; for any other mdCached the
                        // label keeps its previous text before the 'H' search below.
                        if (mdCached == "2" || mdCached == "3")
                        {
                            ApplyBandwidthSettings(response, naNarrowStatus);
                        }
                        else if (mdCached == "4" || mdCached == "8" || mdCached == "7" ||
                                 mdCached == "9" || mdCached == "A" || mdCached == EmbeddedStrings.ReadString(69581))
                        {
                            UpdateBandwidth(response, naNarrowStatus);
                        }
                        int Index = bandwidthLabel.Text.IndexOf('H');
                        bandwidth = bandwidthLabel.Text.Substring(0, Index);

                    }
                }
                else
                {
                    // The sub receiver reacts only to replies marked "0" at index 2.
                    if (response.Substring(2, 1) == "0")
                    {
                        if (oiOppositeBandInfo.Substring(20, 1)== "1" || oiOppositeBandInfo.Substring(20, 1)== "0")
                        {
                            ApplyBandwidthSettings(response, naSubNarrowStatus);
                        }
                        else
                        {
                            UpdateBandwidth(response, naSubNarrowStatus);
                        }
                        int Index = bandwidthLabel.Text.IndexOf('H');
                        subBandWidth = bandwidthLabel.Text.Substring(0, Index);
                    }
                }
            }
            else
            {
                // Any other mode reads a two-digit value one position earlier (indexes 3 to 4) and
                // keeps the whole reply in shWidth or shSubWidth instead of setting the label.
                if (!isSecondaryMode)
                {                    
                    bandwidthSlider.Value = Convert.ToInt32(response.Substring(3, 2));
                    shWidth = response;
                }
                else
                {
                    bandwidthSlider.Value = Convert.ToInt32(response.Substring(3, 2));
                    shSubWidth = response;
                }
            }
        }

        /// <summary>
        /// Sets one of two sliders from a three-digit value at indexes 3 to 5. Index 2 picks the
        /// slider, so "xx1050" sets fourthSlider to 50.
        /// </summary>
        private void SetFrequencyValue(string response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetFrequencyValue), response);
                return;
            }
            if (response.Substring(2, 1) == "1")
            {
                fourthSlider.Value = Convert.ToInt32(response.Substring(3, 3));
            }
            else
            {
                thirdSlider.Value = Convert.ToInt32(response.Substring(3, 3));
            }
        }

        /// <summary>
        /// Unlike SetFrequencyValue, this writes to thirdSlider whatever index 2 holds.
        /// </summary>
        private void SetSecondaryValue(string response)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action<string>(SetSecondaryValue), response);
                return;
            }
            thirdSlider.Value = Convert.ToInt32(response.Substring(3, 3));
        }
        /// <summary>
        /// Shows the TX-related button as off for reply "0F" and as on for any other reply,
        /// including empty text.
        /// </summary>
        private void ApplyPrimaryButtonStyle(string response)
        {
            // IsActive is checked before marshalling, so while it is false the reply is dropped on
            // every thread.
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    Invoke(new Action<string>(ApplyPrimaryButtonStyle), response);
                    return;
                }
                if (response == "0F")
                {
                    txwButton.ForeColor = inactiveColor;
                    txwButton.FlatStyle = FlatStyle.Popup;
                }
                else
                {
                    txwButton.ForeColor = activeColor;
                    txwButton.FlatStyle = FlatStyle.Standard;
                }
            }
        }
        /// <summary>
        /// Sets the look of CalibrateButton from the two-character code at indexes 2 to 3, then
        /// caches the reply for the receiver in use.
        /// </summary>
        private void ApplyFilterStyle(string response)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    Invoke(new Action<string>(ApplyFilterStyle), response);
                    return;
                }
                if (!isSecondaryMode)
                {
                    // The main receiver uses "01" for off and "00" for on. Any other code leaves
                    // the button unchanged but is still stored in vfFilter.
                    if (response.Substring(2, 2) == "01")
                    {
                        CalibrateButton.ForeColor = inactiveColor;
                        CalibrateButton.FlatStyle = FlatStyle.Popup;
                    }
                    else if (response.Substring(2, 2) == "00")
                    {
                        CalibrateButton.ForeColor = activeColor;
                        CalibrateButton.FlatStyle = FlatStyle.Standard;
                    }
                    vfFilter = response;
                }
                else
                {
                    // The sub receiver uses "10" for off and "11" for on. Any other code is still
                    // stored in vfSubFilter.
                    if (response.Substring(2, 2) == "10")
                    {
                        CalibrateButton.ForeColor = inactiveColor;
                        CalibrateButton.FlatStyle = FlatStyle.Popup;
                    }
                    else if (response.Substring(2, 2) == "11")
                    {
                        CalibrateButton.ForeColor = activeColor;
                        CalibrateButton.FlatStyle = FlatStyle.Standard;
                    }
                    vfSubFilter = response;
                }
            }
        }

        /// <summary>
        /// Sends a single command wrapped as a JSON object with one "command" field. The text is
        /// placed between quotes as given, so it must not itself contain quote characters.
        /// </summary>
        public void SendCommand2(string command)
        {
            if (!isSecondaryMode)
            {
                // The reply returned by SendCommand is kept in a local and not used further here.
                string reply = radioLink.SendCommand("{\"command\": \"" + command + "\"}", true);
            }
            else
            {
                // In secondary mode the command argument is ignored and the fixed command "BSUB"
                // is sent instead.
                radioLink.SendCommand("{\"command\": \"BSUB\"}", true);
            }

        }
        /// <summary>
        /// Routes a VOX or level reply to the VOX button or sliders. The two exact "1B" replies are
        /// tested first, then the substring tests in order, and the first match wins.
        /// </summary>
        private void ApplyStatusUpdate(string response)
        {
            if (IsActive)
            {
                if (this.InvokeRequired)
                {
                    Invoke(new Action<string>(ApplyStatusUpdate), response);
                    return;
                }
                // "1B 01" shows VOX as off and locks both VOX sliders; "1B 00" shows it as on and
                // unlocks them.
                if (response == "1B 01")
                {
                    voxButton.ForeColor = inactiveColor;
                    voxButton.FlatStyle = FlatStyle.Popup;
                    voxGainSlider.Enabled = false;
                    voxDelaySlider.Enabled = false;
                }
                else if (response == "1B 00")
                {
                    voxButton.ForeColor = activeColor;
                    voxButton.FlatStyle = FlatStyle.Standard;
                    voxGainSlider.Enabled = true;
                    voxDelaySlider.Enabled = true;
                }
                else if (response.Contains("SQL "))
                {
                    // The gain is the three digits at indexes 2 to 4; a non-numeric slice throws
                    // FormatException.
                    voxGainSlider.Value = Convert.ToInt32(response.Substring(2, 3));
                }
                else if (response.Contains("RM1"))
                {
                    // The delay field width depends on the mode: two digits at indexes 2 to 3 in
                    // alt mode, otherwise four digits at indexes 2 to 5.
                    if (isAltMode)
                    {
                        voxDelaySlider.Value = Convert.ToInt32(response.Substring(2, 2));
                    }
                    else
                    {
                        voxDelaySlider.Value = Convert.ToInt32(response.Substring(2, 4));
                    }
                }
            }
        }
    }
}
