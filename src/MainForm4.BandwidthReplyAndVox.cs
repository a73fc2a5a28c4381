/*
 * Turns reply strings from the radio into form state: slider positions, button styles, statusLabel
 * text and cached fields. Each private Set* method takes one reply string and, when called off the
 * UI thread, calls itself again on the UI thread through Invoke. It then reads fixed character
 * positions of the reply. SetBandWidth picks its path from isConnected, CurrentMode and IsCompact,
 * fills statusLabel, and copies the label text before the first 'H' into bandwidth or
 * subBandWidth. IsCompact chooses between the main-side fields and the sub-side ones, such as
 * vfFilter and vfSubFilter. SendCommand goes the other way and sends a command through radioLink.
 */
using System;
using System.Windows.Forms;


namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// The reply is read by character position: index 2 is a one-character selector, and the
        /// width code is at indexes 4–5 or 3–4 depending on the path. Slider values come from
        /// Convert.ToInt32, so those positions must hold digits or a FormatException is thrown.
        /// When connected and CurrentMode is not the excluded constant, the code looks the label up
        /// itself. Otherwise it hands off to ApplyBandwidthCode*, SetBandwidth* or fixed labels,
        /// depending on mode.
        /// </summary>
        private void SetBandWidth(string data)
        {
            // Control.Invoke blocks the calling thread until the same method has run again on the
            // UI thread with the same data, so all control updates below happen on that thread.
            if (this.InvokeRequired)
            {
                Action<string> invDel = new Action<string>(SetBandWidth);
                this.Invoke(invDel, new object[] { data });


            }
            else if (isConnected && CurrentMode != EmbeddedStrings.ReadString(148357))
            {
                //bandwidth
                if (IsCompact == false)
                {
                    // Main-side path: only replies whose index-2 character equals this constant
                    // are handled; any other reply leaves the controls and bandwidth unchanged.
                    if (data.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                    {
                        string mm = mdMode;
                        // The two digits at indexes 4–5 give the slider position, for example "07"
                        // sets Value to 7.
                        bandwidthSlider.Value = Convert.ToInt32(data.Substring(4, 2));
                        // LookupBandwidthText maps the same two-digit code plus the current mdMode
                        // to the text shown in statusLabel.
                        statusLabel.Text = LookupBandwidthText(data.Substring(4, 2), mm);
                        // When the lookup returns this specific text, the label is replaced with
                        // one chosen by rfRoofingFilter. If rfRoofingFilter matches none of the
                        // five constants, the looked-up text stays.
                        if (statusLabel.Text == EmbeddedStrings.ReadString(712))
                        {
                            if (rfRoofingFilter == EmbeddedStrings.ReadString(228171))
                            {
                                statusLabel.Text = EmbeddedStrings.ReadString(228534);
                            }
                            else if (rfRoofingFilter == EmbeddedStrings.ReadString(228189))
                            {
                                statusLabel.Text = EmbeddedStrings.ReadString(70039);
                            }
                            else if (rfRoofingFilter == EmbeddedStrings.ReadString(228207))
                            {
                                statusLabel.Text = EmbeddedStrings.ReadString(70183);
                            }
                            else if (rfRoofingFilter == EmbeddedStrings.ReadString(228225))
                            {
                                statusLabel.Text = EmbeddedStrings.ReadString(70100);
                            }
                            else if (rfRoofingFilter == EmbeddedStrings.ReadString(228243))
                            {
                                statusLabel.Text = EmbeddedStrings.ReadString(70277);
                            }
                        }

                        // bandwidth becomes the label text up to but not including the first 'H'.
                        // For a label "12H34", IndexOf returns 2 and bandwidth is "12". The label
                        // must contain an 'H' at this point, because IndexOf returns -1 otherwise
                        // and Substring throws.
                        int fisir = statusLabel.Text.IndexOf('H');

                        bandwidth = statusLabel.Text.Substring(0, fisir);
                    }
                }
                else
                {
                    // Sub-side path: the reply is accepted either when its index-2 character
                    // equals this constant or when CurrentMode equals the second constant,
                    // whatever the selector is.
                    if (data.Substring(2, 1) == EmbeddedStrings.ReadString(17677) || CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        // Both branches below build the same lookup key and read the same
                        // two-digit code. They differ only in which filter field decides the
                        // replacement label.
                        if (CurrentMode == EmbeddedStrings.ReadString(54332))
                        {
                            // The lookup key for the sub side is this constant followed by the
                            // character at index 3 of mdSubCached, so mdSubCached must be at least
                            // four characters long.
                            string modeSub = EmbeddedStrings.ReadString(23807) + mdSubCached.Substring(3, 1);

                            bandwidthSlider.Value = Convert.ToInt32(data.Substring(4, 2));
                            statusLabel.Text = LookupBandwidthText(data.Substring(4, 2), modeSub);

                            // In this mode the replacement label is chosen from rfRoofingFilter,
                            // not rfSubRoofingFilter, and the fourth case yields a different
                            // constant than in the other two fallback chains.
                            if (statusLabel.Text == EmbeddedStrings.ReadString(712))
                            {
                                if (rfRoofingFilter == EmbeddedStrings.ReadString(228171))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(228534);
                                }
                                else if (rfRoofingFilter == EmbeddedStrings.ReadString(228189))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70039);
                                }
                                else if (rfRoofingFilter == EmbeddedStrings.ReadString(228207))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70183);
                                }
                                else if (rfRoofingFilter == EmbeddedStrings.ReadString(228225))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70161);
                                }
                                else if (rfRoofingFilter == EmbeddedStrings.ReadString(228243))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70277);
                                }
                            }
                        }
                        else
                        {
                            string modeSub = EmbeddedStrings.ReadString(23807) + mdSubCached.Substring(3, 1);

                            bandwidthSlider.Value = Convert.ToInt32(data.Substring(4, 2));
                            statusLabel.Text = LookupBandwidthText(data.Substring(4, 2), modeSub);

                            // rfSubRoofingFilter is compared first against its own five constants
                            // and then against the five used for rfRoofingFilter, so a value from
                            // either set maps to the same labels.
                            if (statusLabel.Text == EmbeddedStrings.ReadString(712))
                            {
                                if (rfSubRoofingFilter == EmbeddedStrings.ReadString(228180))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(228534);
                                }
                                else if (rfSubRoofingFilter == EmbeddedStrings.ReadString(228198))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70039);
                                }
                                else if (rfSubRoofingFilter == EmbeddedStrings.ReadString(228216))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70183);
                                }
                                else if (rfSubRoofingFilter == EmbeddedStrings.ReadString(228234))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70100);
                                }
                                else if (rfSubRoofingFilter == EmbeddedStrings.ReadString(228252))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70277);
                                }
                                else if (rfSubRoofingFilter == EmbeddedStrings.ReadString(228171))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(228534);
                                }
                                else if (rfSubRoofingFilter == EmbeddedStrings.ReadString(228189))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70039);
                                }
                                else if (rfSubRoofingFilter == EmbeddedStrings.ReadString(228207))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70183);
                                }
                                else if (rfSubRoofingFilter == EmbeddedStrings.ReadString(228225))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70100);
                                }
                                else if (rfSubRoofingFilter == EmbeddedStrings.ReadString(228243))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70277);
                                }
                            }

                        }
                        // subBandWidth is taken the same way as bandwidth above: the text before
                        // the first 'H' of statusLabel.
                        int fisir = statusLabel.Text.IndexOf('H');

                        subBandWidth = statusLabel.Text.Substring(0, fisir);
                    }
                }
            }
            else
            {
                // This point is reached when not connected, or when CurrentMode equals the mode
                // excluded above. Four modes, including that one, go through the width-code
                // helpers or fixed labels; the single mode tested next uses SetBandwidth*, and
                // every other mode only moves the slider.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332) || CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    if (IsCompact == false)
                    {
                        // Main side again requires the same index-2 selector as the connected main
                        // path.
                        if (data.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                        {
                            // mdCached picks the helper: two values use ApplyBandwidthCode, six
                            // use ApplyBandwidthCode2, and two further groups get fixed labels
                            // chosen by naNarrowStatus. For any other value statusLabel keeps its
                            // previous text, and bandwidth is recomputed from that text.
                            if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                            {
                                ApplyBandwidthCode(data, naNarrowStatus);
                            }
                            else
                            {
                                if (mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536) || mdCached == EmbeddedStrings.ReadString(69527) || mdCached == EmbeddedStrings.ReadString(69545) || mdCached == EmbeddedStrings.ReadString(69554) || mdCached == EmbeddedStrings.ReadString(69581))
                                {
                                    ApplyBandwidthCode2(data, naNarrowStatus);
                                }
                                else if (mdCached == EmbeddedStrings.ReadString(69518) || mdCached == EmbeddedStrings.ReadString(69590))
                                {
                                    // A fixed label is used here regardless of the width code in
                                    // data. The label depends only on whether naNarrowStatus
                                    // equals this constant.
                                    if (naNarrowStatus == EmbeddedStrings.ReadString(69716))
                                    {
                                        statusLabel.Text = EmbeddedStrings.ReadString(70393);
                                    }
                                    else
                                    {
                                        statusLabel.Text = EmbeddedStrings.ReadString(70371);
                                    }
                                }
                                else if (mdCached == EmbeddedStrings.ReadString(69509) || mdCached == EmbeddedStrings.ReadString(69572) || mdCached == EmbeddedStrings.ReadString(227650) || mdCached == EmbeddedStrings.ReadString(227659))
                                {

                                    // Same test on naNarrowStatus as the previous group, but each
                                    // outcome maps to a different fixed label.
                                    if (naNarrowStatus == EmbeddedStrings.ReadString(69716))
                                    {
                                        statusLabel.Text = EmbeddedStrings.ReadString(70417);
                                    }
                                    else
                                    {
                                        statusLabel.Text = EmbeddedStrings.ReadString(70393);
                                    }
                                }
                            }
                            // Whichever branch ran, the label must contain an 'H' before bandwidth
                            // can be cut from it.
                            int fisbw = statusLabel.Text.IndexOf('H');

                            bandwidth = statusLabel.Text.Substring(0, fisbw);
                        }
                    }
                    else
                    {
                        // On the sub side the index-2 selector of data is not checked. The
                        // character at index 20 of oiOppositeBandInfo chooses between the two
                        // helpers, both fed naSubNarrowStatus.
                        if (CurrentMode != EmbeddedStrings.ReadString(148357))
                        {
                            if (oiOppositeBandInfo.Substring(20, 1) == EmbeddedStrings.ReadString(17677) || oiOppositeBandInfo.Substring(20, 1) == EmbeddedStrings.ReadString(17654))
                            {
                                ApplyBandwidthCode(data, naSubNarrowStatus);
                            }
                            else
                            {
                                ApplyBandwidthCode2(data, naSubNarrowStatus);
                            }
                            // subBandWidth is cut from statusLabel at the first 'H', the same way
                            // as on the main side.
                            int fisbw = statusLabel.Text.IndexOf('H');

                            subBandWidth = statusLabel.Text.Substring(0, fisbw);
                        }
                        else
                        {
                            // Sub modes with a fixed width use the sub receiver's narrow flag
                            // here, naSubNarrowStatus.
                            if (mdSubCached == EmbeddedStrings.ReadString(228549) || mdSubCached == EmbeddedStrings.ReadString(228558))
                            {
                                // Sub modes with a fixed width ignore the width code in data
                                // entirely.
                                if (naSubNarrowStatus == EmbeddedStrings.ReadString(69716))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70393);
                                }
                                else
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70371);
                                }
                            }
                            else if (mdSubCached == EmbeddedStrings.ReadString(211313) || mdSubCached == EmbeddedStrings.ReadString(228567) || mdSubCached == EmbeddedStrings.ReadString(228576) || mdSubCached == EmbeddedStrings.ReadString(228585))
                            {
                                if (naSubNarrowStatus == EmbeddedStrings.ReadString(69716))
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70417);
                                }
                                else
                                {
                                    statusLabel.Text = EmbeddedStrings.ReadString(70393);
                                }
                            }
                            else if (oiOppositeBandInfo.Substring(21, 1) == EmbeddedStrings.ReadString(17677) || oiOppositeBandInfo.Substring(21, 1) == EmbeddedStrings.ReadString(17654))
                            {
                                // The other sub modes use index 21 of oiOppositeBandInfo rather
                                // than index 20, so oiOppositeBandInfo must be at least 22
                                // characters long here.
                                ApplyBandwidthCode(data, naSubNarrowStatus);
                            }
                            else
                            {
                                ApplyBandwidthCode2(data, naSubNarrowStatus);
                            }
                            // Every branch of this sub block ends here, so the label set by any of
                            // them must contain an 'H'.
                            int fisbw = statusLabel.Text.IndexOf('H');

                            subBandWidth = statusLabel.Text.Substring(0, fisbw);
                        }
                    }
                }
                else if (CurrentMode == EmbeddedStrings.ReadString(42041))
                {
                    // This mode routes through SetBandwidth and SetBandwidthFromCode instead of
                    // the ApplyBandwidthCode pair, with the same mdCached grouping and narrow
                    // flags.
                    if (IsCompact == false)
                    {
                        if (data.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                        {
                            // An mdCached value outside both lists calls neither helper, and
                            // bandwidth is then taken from the label text already shown.
                            if (mdCached == EmbeddedStrings.ReadString(69482) || mdCached == EmbeddedStrings.ReadString(69491))
                            {
                                SetBandwidth(data, naNarrowStatus);
                            }
                            else if (mdCached == EmbeddedStrings.ReadString(69500) || mdCached == EmbeddedStrings.ReadString(69536) || mdCached == EmbeddedStrings.ReadString(69527) || mdCached == EmbeddedStrings.ReadString(69545) || mdCached == EmbeddedStrings.ReadString(69554) || mdCached == EmbeddedStrings.ReadString(69581))
                            {
                                SetBandwidthFromCode(data, naNarrowStatus);
                            }

                            // Same cut as elsewhere: the characters before the first 'H' become
                            // bandwidth.
                            int fi = statusLabel.Text.IndexOf('H');

                            bandwidth = statusLabel.Text.Substring(0, fi);


                        }
                    }
                    else
                    {
                        // The sub side of this mode checks the index-2 selector against the sub
                        // constant before reading oiOppositeBandInfo.
                        if (data.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                        {
                            if (oiOppositeBandInfo.Substring(20, 1) == EmbeddedStrings.ReadString(17677) || oiOppositeBandInfo.Substring(20, 1) == EmbeddedStrings.ReadString(17654))
                            {
                                SetBandwidth(data, naSubNarrowStatus);
                            }
                            else
                            {
                                SetBandwidthFromCode(data, naSubNarrowStatus);
                            }
                            int fi = statusLabel.Text.IndexOf('H');

                            subBandWidth = statusLabel.Text.Substring(0, fi);
                        }
                    }
                }
                else
                {
                    // For all remaining modes no label is produced. Only the slider moves, using
                    // the two digits at indexes 3–4, one position earlier than the other paths.
                    if (IsCompact == false)
                    {
                        bandwidthSlider.Value = Convert.ToInt32(data.Substring(3, 2));
                        // The whole reply is kept unparsed in shWidth, or in shSubWidth on the sub
                        // side below.
                        shWidth = data;
                    }
                    else
                    {
                        bandwidthSlider.Value = Convert.ToInt32(data.Substring(3, 2));
                        shSubWidth = data;
                    }
                }
            }
        }

        /// <summary>
        /// Index 2 decides which slider the three digits at indexes 3–5 go to. Example: a reply
        /// whose characters 3–5 are "120" sets the chosen slider to 120.
        /// </summary>
        private void SetNarrowValue(string data)
        {
            if (this.InvokeRequired)
            {
                Action<string> invDel = new Action<string>(SetNarrowValue);
                this.Invoke(invDel, new object[] { data });


            }
            else
            {

                // Only an exact match with this constant goes to contrastSlider; every other
                // selector character goes to SquelchSlider.
                if (data.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                {
                    contrastSlider.Value = Convert.ToInt32(data.Substring(3, 3));
                }
                else
                {

                    SquelchSlider.Value = Convert.ToInt32(data.Substring(3, 3));
                }
            }
        }
        /// <summary>
        /// Unlike SetNarrowValue there is no selector test: the three digits at indexes 3–5 always
        /// go to SquelchSlider.
        /// </summary>
        private void SetWideValue(string data)
        {
            if (this.InvokeRequired)
            {
                Action<string> invDel = new Action<string>(SetWideValue);
                this.Invoke(invDel, new object[] { data });


            }
            else
            {

                    SquelchSlider.Value = Convert.ToInt32(data.Substring(3, 3));

            }
        }
        /// <summary>
        /// IsActive is read on the calling thread before marshalling, so when it is false the reply
        /// is dropped without touching any control.
        /// </summary>
        private void SetBandButtonStyle(string data)
        {
            if (IsActive == true)
            {
                if (this.InvokeRequired)
                {
                    Action<string> invDel = new Action<string>(SetBandButtonStyle);
                    this.Invoke(invDel, new object[] { data });


                }
                else
                {
                    // Only an exact match with this constant shows TxWButton as inactive; any
                    // other string, including an empty one, shows it as active.
                    if (data == EmbeddedStrings.ReadString(70471))
                    {
                        TxWButton.ForeColor = inactiveColor;
                        TxWButton.FlatStyle = FlatStyle.Popup;
                    }
                    else
                    {
                        TxWButton.ForeColor = activeColor;
                        TxWButton.FlatStyle = FlatStyle.Standard;
                    }


                }
            }

        }
        
        /// <summary>
        /// Restyles optionButton from the two characters at indexes 2–3 and caches the whole reply.
        /// Main and sub sides compare against different constant pairs.
        /// </summary>
        private void SetVisualFilter(String data)
        {
            if (IsActive == true)
            {
                if (this.InvokeRequired)
                {
                    Action<string> invDel = new Action<string>(SetVisualFilter);
                    this.Invoke(invDel, new object[] { data });


                }
                else
                {
                    if (!IsCompact)
                    {
                        // A code matching neither constant leaves optionButton as it was, but
                        // vfFilter is still overwritten with the reply.
                        if (data.Substring(2, 2) == EmbeddedStrings.ReadString(53300))
                        {
                            optionButton.ForeColor = inactiveColor;
                            optionButton.FlatStyle = FlatStyle.Popup;
                        }
                        else if (data.Substring(2, 2) == EmbeddedStrings.ReadString(23438))
                        {
                            optionButton.ForeColor = activeColor;
                            optionButton.FlatStyle = FlatStyle.Standard;
                        }
                        vfFilter = data;
                    }
                    else
                    {
                        // The sub side uses its own pair of constants and stores the reply in
                        // vfSubFilter.
                        if (data.Substring(2, 2) == EmbeddedStrings.ReadString(17646))
                        {
                            optionButton.ForeColor = inactiveColor;
                            optionButton.FlatStyle = FlatStyle.Popup;
                        }
                        else if (data.Substring(2, 2) == EmbeddedStrings.ReadString(23483))
                        {
                            optionButton.ForeColor = activeColor;
                            optionButton.FlatStyle = FlatStyle.Standard;
                        }
                        vfSubFilter = data;
                    }

                }
            }

        }

        /// <summary>
        /// In compact mode a fixed command is sent and status is ignored; otherwise status is
        /// placed between a prefix and a suffix constant. The return value of radioLink.SendCommand
        /// is assigned but not read.
        /// </summary>
        public void SendCommand(string status)
        {
            if (IsCompact)
            {
                string l7 = radioLink.SendCommand(EmbeddedStrings.ReadString(211593), true);

            }
            else
            {
                string l7 = radioLink.SendCommand(EmbeddedStrings.ReadString(228594) + status + EmbeddedStrings.ReadString(18086), true);

            }
           

        }


        /// <summary>
        /// Handles several reply kinds in one method. Two exact strings switch voxButton's style
        /// and enable or disable both sliders; other strings are matched by substring to set gain
        /// or delay.
        /// </summary>
        private void SetControlState(string data)
        {
            if (IsActive == true)
            {
                if (this.InvokeRequired)
                {
                    Action<string> invDel = new Action<string>(SetControlState);
                    this.Invoke(invDel, new object[] { data });


                }
                else
                {

                    // The exact-match tests come first, so a reply equal to either constant never
                    // reaches the Contains checks below. Gain is tested before delay, so a reply
                    // containing both markers only updates gainSlider.
                    if (data == EmbeddedStrings.ReadString(70478))
                    {
                        voxButton.ForeColor = inactiveColor;
                        voxButton.FlatStyle = FlatStyle.Popup;
                        gainSlider.Enabled = false;
                        delaySlider.Enabled = false;
                    }
                    else if (data == EmbeddedStrings.ReadString(70485))
                    {
                        voxButton.ForeColor = activeColor;
                        voxButton.FlatStyle = FlatStyle.Standard;
                        gainSlider.Enabled = true;
                        delaySlider.Enabled = true;
                        

                    }
                    else if (data.Contains(EmbeddedStrings.ReadString(52583)))
                    {
                        // The gain value is the three digits at indexes 2–4, for example "050"
                        // gives 50.
                        gainSlider.Value = Convert.ToInt32(data.Substring(2, 3));
                    }
                    else if (data.Contains(EmbeddedStrings.ReadString(52595)))
                    {
                        // The delay field width depends on isConnected: two digits at indexes 2–3
                        // when connected, four digits at indexes 2–5 otherwise. The reply must be
                        // long enough for the width chosen.
                        if (isConnected)
                        {
                            delaySlider.Value = Convert.ToInt32(data.Substring(2, 2));
                        }
                        else
                        {
                            delaySlider.Value = Convert.ToInt32(data.Substring(2, 4));
                        }
                    }

                }
            }

        }
    }
}
