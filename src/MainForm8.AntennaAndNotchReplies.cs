/*
 * Turns reply strings from the radio into the look of form controls and a set of receive-antenna
 * flags. Each handler may be called off the UI thread, so it re-invokes itself through Invoke and
 * changes controls only on the UI thread. It then picks its update from fixed positions in the
 * reply: a four- or five-character prefix, the third character, or the two characters after it.
 * SetRxAntennaState chooses its prefix table from CurrentMode and isSecondaryMode and records the
 * state in the rxAntenna or rxSubAntenna flags, while the other handlers only restyle buttons and
 * a label. Replies that match no case leave everything as it was.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// This is the function that highlights and de-highlights the Rx Ant selection Buttons.
        /// </summary>
        private void SetRxAntennaState(string str)
        {
            // While the form is not active the reply is dropped, not queued. Nothing is restyled
            // and no flag changes, so the display can lag the radio until a later reply arrives.
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    // Invoke is synchronous, so the calling thread waits while the UI thread runs
                    // this method again with the same string. IsActive is checked again on that
                    // second pass.
                    Invoke(new Action<string>(SetRxAntennaState), new object[] { str });
                }
                else
                {
                    // Only these two CurrentMode values use the four-character tables below. Any
                    // other mode falls through to the five-character tables with their P/C and
                    // digit rules.
                    if (CurrentMode == ("FTDX101MP") || CurrentMode == ("FTDX10"))
                    {
                        // The primary table knows three prefixes. The secondary table adds three
                        // more, and those three are the ones UpdatePrimaryButton handles.
                        if (!isSecondaryMode)
                        {
                            // A reply whose third character is '9' is skipped before its prefix is
                            // read. The string must be at least three characters long, or
                            // Substring throws ArgumentOutOfRangeException.
                            if (str.Substring(2, 1) != "9")
                            {
                                // A string shorter than four characters throws here. Any prefix
                                // not listed leaves RefreshButton as it was.
                                string sub = str.Substring(0, 4);

                                switch (sub)
                                {
                                    case "DARP":
                                        // In every handled case RefreshButton is set to
                                        // activeColor and Standard style, and only its text
                                        // differs. Nothing in this method ever dims it.
                                        RefreshButton.ForeColor = activeColor;
                                        RefreshButton.FlatStyle = FlatStyle.Standard;
                                        RefreshButton.Text = "OFF";
                                        break;
                                    case "EXRA":
                                        RefreshButton.ForeColor = activeColor;
                                        RefreshButton.FlatStyle = FlatStyle.Standard;
                                        RefreshButton.Text = "EXT1";
                                        break;
                                    case "EXRB":
                                        RefreshButton.ForeColor = activeColor;
                                        RefreshButton.FlatStyle = FlatStyle.Standard;
                                        RefreshButton.Text = "EXT2";
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // In secondary mode there is no third-character check, so any reply of
                            // at least four characters reaches the switch.
                            string sub = str.Substring(0, 4);

                            switch (sub)
                            {
                                case "DARP":
                                    RefreshButton.ForeColor = activeColor;
                                    RefreshButton.FlatStyle = FlatStyle.Standard;
                                    RefreshButton.Text = "OFF";
                                    break;
                                // Both prefixes set the same "OFF" text, so the two spellings have
                                // the same effect on the button.
                                case "DAMP":
                                    RefreshButton.ForeColor = activeColor;
                                    RefreshButton.FlatStyle = FlatStyle.Standard;
                                    RefreshButton.Text = "OFF";
                                    break;
                                case "EXRA":
                                // The stacked case labels let either prefix produce "EXT1". The
                                // same pattern below gives "EXT2".
                                case "EXMA":
                                    RefreshButton.ForeColor = activeColor;
                                    RefreshButton.FlatStyle = FlatStyle.Standard;
                                    RefreshButton.Text = "EXT1";
                                    break;
                                case "EXRB":
                                case "EXMB":
                                    RefreshButton.ForeColor = activeColor;
                                    RefreshButton.FlatStyle = FlatStyle.Standard;
                                    RefreshButton.Text = "EXT2";
                                    break;
                            }
                        }
                    }
                    else
                    {
                        string sub;
                        // In secondary mode the five-character table below matches prefixes
                        // starting "ARS" and writes the rxSub flags. The primary table matches
                        // "ARF" and writes the rxAntenna flags.
                        if (!isSecondaryMode)
                        {
                            // The third-character '9' check applies only to the primary table
                            // here, as it does in the four-character branch above.
                            if (str.Substring(2, 1) != "9")
                            {
                                // The fourth character (P or C) decides whether lockButton is
                                // dimmed or highlighted and whether a flag is set false or true.
                                // The fifth character (0 to 3) picks the button text and which one
                                // of the four flags changes.
                                sub = str.Substring(0, 5);

                                switch (sub)
                                {
                                    // Each case writes exactly one of the four rxAntenna flags,
                                    // and the other three keep their earlier values. For example,
                                    // "ARFP0" clears only rxAntenna1.
                                    case "ARFP0":
                                        RefreshButton.ForeColor = activeColor;
                                        RefreshButton.FlatStyle = FlatStyle.Standard;
                                        RefreshButton.Text = "OFF";
                                        // P cases dim lockButton with inactiveColor and Popup
                                        // style. The matching C cases below restore activeColor
                                        // and Standard style.
                                        lockButton.ForeColor = inactiveColor;
                                        lockButton.FlatStyle = FlatStyle.Popup;
                                        rxAntenna1 = false;
                                        break;
                                    case "ARFP1":
                                        RefreshButton.ForeColor = activeColor;
                                        RefreshButton.FlatStyle = FlatStyle.Standard;
                                        RefreshButton.Text = "EXT1";
                                        lockButton.ForeColor = inactiveColor;
                                        lockButton.FlatStyle = FlatStyle.Popup;
                                        rxAntenna2 = false;
                                        break;
                                    case "ARFP2":
                                        RefreshButton.ForeColor = activeColor;
                                        RefreshButton.FlatStyle = FlatStyle.Standard;
                                        RefreshButton.Text = "EXT2";
                                        lockButton.ForeColor = inactiveColor;
                                        lockButton.FlatStyle = FlatStyle.Popup;
                                        rxAntenna3 = false;
                                        break;
                                    case "ARFP3":
                                        RefreshButton.ForeColor = activeColor;
                                        RefreshButton.FlatStyle = FlatStyle.Standard;
                                        RefreshButton.Text = "EXT3";
                                        lockButton.ForeColor = inactiveColor;
                                        lockButton.FlatStyle = FlatStyle.Popup;
                                        rxAntenna4 = false;
                                        break;
                                    // For example, "ARFC2;" has 'F' as its third character, passes
                                    // the check, and matches the ARFC2 case. That shows "EXT2",
                                    // highlights lockButton and sets rxAntenna3 to true.
                                    case "ARFC0":
                                        RefreshButton.ForeColor = activeColor;
                                        RefreshButton.FlatStyle = FlatStyle.Standard;
                                        RefreshButton.Text = "OFF";
                                        lockButton.ForeColor = activeColor;
                                        lockButton.FlatStyle = FlatStyle.Standard;
                                        rxAntenna1 = true;
                                        break;
                                    case "ARFC1":
                                        RefreshButton.ForeColor = activeColor;
                                        RefreshButton.FlatStyle = FlatStyle.Standard;
                                        RefreshButton.Text = "EXT1";
                                        lockButton.ForeColor = activeColor;
                                        lockButton.FlatStyle = FlatStyle.Standard;
                                        rxAntenna2 = true;
                                        break;
                                    case "ARFC2":
                                        RefreshButton.ForeColor = activeColor;
                                        RefreshButton.FlatStyle = FlatStyle.Standard;
                                        RefreshButton.Text = "EXT2";
                                        lockButton.ForeColor = activeColor;
                                        lockButton.FlatStyle = FlatStyle.Standard;
                                        rxAntenna3 = true;
                                        break;
                                    case "ARFC3":
                                        RefreshButton.ForeColor = activeColor;
                                        RefreshButton.FlatStyle = FlatStyle.Standard;
                                        RefreshButton.Text = "EXT3";
                                        lockButton.ForeColor = activeColor;
                                        lockButton.FlatStyle = FlatStyle.Standard;
                                        rxAntenna4 = true;
                                        break;
                                }
                            }

                        }
                        else
                        {
                            // Reached with no third-character check. A reply of fewer than five
                            // characters throws ArgumentOutOfRangeException.
                            sub = str.Substring(0, 5);

                            switch (sub)
                            {
                                // This table mirrors the primary five-character table case for
                                // case. The only difference is that it writes rxSubAntenna1 to
                                // rxSubAntenna4 in place of the rxAntenna flags.
                                case "ARSP0":
                                    RefreshButton.ForeColor = activeColor;
                                    RefreshButton.FlatStyle = FlatStyle.Standard;
                                    RefreshButton.Text = "OFF";
                                    lockButton.ForeColor = inactiveColor;
                                    lockButton.FlatStyle = FlatStyle.Popup;
                                    rxSubAntenna1 = false;
                                    break;
                                case "ARSP1":
                                    RefreshButton.ForeColor = activeColor;
                                    RefreshButton.FlatStyle = FlatStyle.Standard;
                                    RefreshButton.Text = "EXT1";
                                    lockButton.ForeColor = inactiveColor;
                                    lockButton.FlatStyle = FlatStyle.Popup;
                                    rxSubAntenna2 = false;
                                    break;
                                case "ARSP2":
                                    RefreshButton.ForeColor = activeColor;
                                    RefreshButton.FlatStyle = FlatStyle.Standard;
                                    RefreshButton.Text = "EXT2";
                                    lockButton.ForeColor = inactiveColor;
                                    lockButton.FlatStyle = FlatStyle.Popup;
                                    rxSubAntenna3 = false;
                                    break;
                                case "ARSP3":
                                    RefreshButton.ForeColor = activeColor;
                                    RefreshButton.FlatStyle = FlatStyle.Standard;
                                    RefreshButton.Text = "EXT3";
                                    lockButton.ForeColor = inactiveColor;
                                    lockButton.FlatStyle = FlatStyle.Popup;
                                    rxSubAntenna4 = false;
                                    break;
                                case "ARSC0":
                                    RefreshButton.ForeColor = activeColor;
                                    RefreshButton.FlatStyle = FlatStyle.Standard;
                                    RefreshButton.Text = "OFF";
                                    lockButton.ForeColor = activeColor;
                                    lockButton.FlatStyle = FlatStyle.Standard;
                                    rxSubAntenna1 = true;
                                    break;
                                case "ARSC1":
                                    RefreshButton.ForeColor = activeColor;
                                    RefreshButton.FlatStyle = FlatStyle.Standard;
                                    RefreshButton.Text = "EXT1";
                                    lockButton.ForeColor = activeColor;
                                    lockButton.FlatStyle = FlatStyle.Standard;
                                    rxSubAntenna2 = true;
                                    break;
                                case "ARSC2":
                                    RefreshButton.ForeColor = activeColor;
                                    RefreshButton.FlatStyle = FlatStyle.Standard;
                                    RefreshButton.Text = "EXT2";
                                    lockButton.ForeColor = activeColor;
                                    lockButton.FlatStyle = FlatStyle.Standard;
                                    rxSubAntenna3 = true;
                                    break;
                                case "ARSC3":
                                    RefreshButton.ForeColor = activeColor;
                                    RefreshButton.FlatStyle = FlatStyle.Standard;
                                    RefreshButton.Text = "EXT3";
                                    lockButton.ForeColor = activeColor;
                                    lockButton.FlatStyle = FlatStyle.Standard;
                                    rxSubAntenna4 = true;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This function reports what Rx Ant is selected via the radio menu display.
        /// </summary>
        private void UpdatePrimaryButton(string str)
        {   
            // Like SetRxAntennaState, this ignores replies while the form is not active.
            if (IsActive)
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<string>(UpdatePrimaryButton), new object[] { str});
                }
                else
                {
                    // No CurrentMode or isSecondaryMode check is made, so these three prefixes
                    // always apply. The reply must be at least four characters long.
                    string sub = str.Substring(0, 4);

                    switch (sub)
                    {
                        // Each match sets RefreshButton to activeColor and Standard style with a
                        // new text. Unlisted prefixes change nothing.
                        case "DAMP":
                            RefreshButton.ForeColor = activeColor;
                            RefreshButton.FlatStyle = FlatStyle.Standard;
                            RefreshButton.Text = "OFF";
                            break;
                        case "EXMA":
                            RefreshButton.ForeColor = activeColor;
                            RefreshButton.FlatStyle = FlatStyle.Standard;
                            RefreshButton.Text = "EXT1";
                            break;
                        case "EXMB":
                            RefreshButton.ForeColor = activeColor;
                            RefreshButton.FlatStyle = FlatStyle.Standard;
                            RefreshButton.Text = "EXT2";
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// This function dims or highlights the notch Button and its hint label depending on the radio's reply.
        /// </summary>
        private void UpdateSubAntennaButton(string str)
        {
            // Unlike the two methods above, this has no IsActive check, so it restyles the
            // controls even while the form is inactive.
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateSubAntennaButton), new object[] { str });
            }
            else
            {
                // The button and hint label always change together: dimmed with the label hidden,
                // or highlighted with the label shown.
                if (!isSecondaryMode)
                {
                    // In primary mode a reply with '9' as its third character, other than "90",
                    // leaves the notch button and hint label as they were.
                    if (str.Substring(2, 1) != "9" || str.Substring(2, 2) == "90")
                    {
                        // Substring(2, 2) is evaluated on this path for every reply, so replies
                        // shorter than four characters throw. For example, "XX90" dims, "XX95"
                        // leaves things unchanged and "XX12" highlights.
                        if (str.Substring(2, 2) == "90")
                        {
                            notchButton.ForeColor = inactiveColor;
                            notchButton.FlatStyle = FlatStyle.Popup;
                            notchHintLabel.Visible = false;
                        }
                        else
                        {
                            notchButton.ForeColor = activeColor;
                            notchButton.FlatStyle = FlatStyle.Standard;
                            notchHintLabel.Visible = true;
                        }
                    }
                }
                else
                {
                    // In secondary mode both "90" and "99" dim the button and hide the label.
                    // Every other two-character value highlights it, so no reply is ignored here.
                    if (str.Substring(2, 2) == "90" || str.Substring(2, 2) == "99")
                    {
                        notchButton.ForeColor = inactiveColor;
                        notchButton.FlatStyle = FlatStyle.Popup;
                        notchHintLabel.Visible = false;
                    }
                    else
                    {
                        notchButton.ForeColor = activeColor;
                        notchButton.FlatStyle = FlatStyle.Standard;
                        notchHintLabel.Visible = true;
                    }
                }
            }
        }
        /// <summary>
        /// This function dims or highlights the break-in Button depending on the radio's reply.
        /// </summary>

        private void UpdateTxButton(string str)
        {
            // There is no IsActive check here either. The reply needs at least three characters.
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateTxButton), new object[] { str});
            }
            else
            {
                // Only the third character is tested. '8' dims breakInButton and any other
                // character highlights it, so every reply changes the button's look.
                if (str.Substring(2, 1) == "8")
                {
                    breakInButton.ForeColor = inactiveColor;
                    breakInButton.FlatStyle = FlatStyle.Popup;
                }
                else
                {
                    breakInButton.ForeColor = activeColor;
                    breakInButton.FlatStyle = FlatStyle.Standard;
                }
            }      
        }
    } //This last bracket ends the C# class
} //This last bracket ends the name space
