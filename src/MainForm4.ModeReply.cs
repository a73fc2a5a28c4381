/*
 * Turns a reply string into the highlighted state of eleven mode buttons and labels, and keeps
 * LastCommand and, on some paths, mdCached in step with it. UpdateDisplay can be called from any
 * thread; it re-enters itself on the UI thread through Invoke before touching a control. IsCompact
 * picks the full layout, which matches the whole reply against a table, or the compact layout,
 * where CurrentMode decides whether one character of rcvStr, one character of mdSubCached, or two
 * characters of rcvStr select the control. Every path that repaints first resets all eleven
 * controls to inactiveColor and Popup, then lights at most one. The full layout and the last
 * compact path also send commands through radioLink.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Takes one reply string and refreshes the mode controls from it, returning nothing. The
        /// character reads below need a long enough string: the full layout reads index 2, and the
        /// compact paths read index 3 of rcvStr or of mdSubCached. A shorter or null string makes
        /// Substring, or the call on the null reference, throw. When the call was marshalled,
        /// Invoke carries that exception back to the calling thread.
        /// </summary>
        private void UpdateDisplay(string rcvStr)
        {
            // Nothing at all happens while IsActive is false. The call re-entered on the UI thread
            // checks IsActive again, so a change between the first call and the marshalled one is
            // seen there.
            if (IsActive)
            {
                // WinForms controls may only be touched on the thread that created them.
                // InvokeRequired is true on any other thread.
                if (this.InvokeRequired)
                {
                    // Invoke blocks the calling thread until the re-entered UpdateDisplay has
                    // finished on the UI thread. The caller therefore continues only after the
                    // controls, mdCached and LastCommand have been updated and any commands have
                    // been handed to radioLink.
                    this.Invoke(new Action<string>(UpdateDisplay), rcvStr);
                }
                else
                {
                    // IsCompact chooses between two layouts. In the full layout, the reply string
                    // itself selects the control. In the compact layout, CurrentMode first decides
                    // which characters, and of which string, are decoded.
                    if (!IsCompact)
                    {
                        // The full layout acts only when the character at index 2 differs from the
                        // entry read with key 17677. When they are equal, the reply is ignored
                        // here entirely: nothing is sent, nothing is reset, and mdCached and
                        // LastCommand keep their values. The compact fallback path further down
                        // uses the opposite test on the same character.
                        if (rcvStr.Substring(2, 1) != EmbeddedStrings.ReadString(17677))
                        {
                            // These two commands go out in this order before any control changes,
                            // and the matching branch below may send one more. Every SendCommand
                            // call in this method passes true as its second argument.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51940), true);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
                            // Clearing all eleven controls first is what keeps at most one lit.
                            // Without it, the control lit by the previous reply would stay
                            // highlighted next to the new one. A reply that matches no entry below
                            // leaves all eleven cleared.
                            lblSt71x.ForeColor = inactiveColor;
                            lblSt73x.ForeColor = inactiveColor;
                            lblAG5.ForeColor = inactiveColor;
                            toggleButton2.ForeColor = inactiveColor;
                            cacheButton.ForeColor = inactiveColor;
                            modeButton.ForeColor = inactiveColor;
                            lblIC704.ForeColor = inactiveColor;
                            lblVR5K.ForeColor = inactiveColor;
                            lblFT891.ForeColor = inactiveColor;
                            lblFL51.ForeColor = inactiveColor;
                            actionButton2.ForeColor = inactiveColor;
                            //
                            lblSt71x.FlatStyle = FlatStyle.Popup;
                            // FlatStyle is a second cue next to the colour: Popup marks an idle
                            // control and Standard the lit one. So every reset pairs inactiveColor
                            // with Popup, and every highlight pairs activeColor with Standard.
                            lblSt73x.FlatStyle = FlatStyle.Popup;
                            lblAG5.FlatStyle = FlatStyle.Popup;
                            toggleButton2.FlatStyle = FlatStyle.Popup;
                            cacheButton.FlatStyle = FlatStyle.Popup;
                            modeButton.FlatStyle = FlatStyle.Popup;
                            lblIC704.FlatStyle = FlatStyle.Popup;
                            lblVR5K.FlatStyle = FlatStyle.Popup;
                            lblFT891.FlatStyle = FlatStyle.Popup;
                            lblFL51.FlatStyle = FlatStyle.Popup;
                            actionButton2.FlatStyle = FlatStyle.Popup;
                            // Unlike the compact paths, the full layout compares the entire reply,
                            // not one or two characters of it, against a table of whole strings.
                            // The first equal entry wins and later ones are not checked. If
                            // nothing matches, mdCached and LastCommand keep their previous
                            // values, although the controls have already been cleared.
                            if (rcvStr == EmbeddedStrings.ReadString(69482))
                            {
                                lblSt73x.ForeColor = activeColor;
                                lblSt73x.FlatStyle = FlatStyle.Standard;
                                // mdCached receives the same entry (key 69482) that the reply was
                                // just compared with. The mdSubCached path of the compact layout
                                // writes mdCached from this same key when it lights lblSt73x.
                                mdCached = EmbeddedStrings.ReadString(69482);
                                // Most branches of this table send the command read with key 51756
                                // after updating the controls. The lblAG5 and lblFL51 branches
                                // choose their command from contourCheckBox instead.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                // LastCommand is set per lit control, as the last step of the
                                // branch. lblSt73x pairs with key 7125 here and in all three
                                // compact paths that light it.
                                LastCommand = EmbeddedStrings.ReadString(7125);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(69491))
                            {
                                // Same pattern as the branch above, for lblSt71x: highlight, store
                                // the matched entry in mdCached, send 51756, set LastCommand from
                                // key 7365.
                                lblSt71x.ForeColor = activeColor;
                                lblSt71x.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69491);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                LastCommand = EmbeddedStrings.ReadString(7365);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(69500))
                            {
                                lblAG5.ForeColor = activeColor;
                                lblAG5.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69500);
                                // The follow-up depends on contourCheckBox.Text: one entry sends
                                // 51789, another sends 51800. Any other text sends nothing, while
                                // mdCached and LastCommand are still updated. The compact fallback
                                // path sends 68818 for lblAG5 without looking at the check box.
                                if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                                else if (contourCheckBox.Text == EmbeddedStrings.ReadString(79803))
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                                LastCommand = EmbeddedStrings.ReadString(7150);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(69509))
                            {
                                // cacheButton serves four entries of this table (69509, 69563,
                                // 69572, 69608), and its Text is rewritten to show which one is
                                // active. The reset above does not touch Text, so an idle
                                // cacheButton keeps the caption of the last entry that lit it.
                                cacheButton.ForeColor = activeColor;
                                cacheButton.FlatStyle = FlatStyle.Standard;
                                cacheButton.Text = EmbeddedStrings.ReadString(8296);
                                mdCached = EmbeddedStrings.ReadString(69509);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                // For this entry the caption and LastCommand use the same key,
                                // 8296.
                                LastCommand = EmbeddedStrings.ReadString(8296);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(69518))
                            {
                                // toggleButton2 serves two entries here: 69518 with caption 8291
                                // and 69590 with caption 39901. Like cacheButton, it keeps its
                                // last caption after being reset.
                                toggleButton2.ForeColor = activeColor;
                                toggleButton2.FlatStyle = FlatStyle.Standard;
                                toggleButton2.Text = EmbeddedStrings.ReadString(8291);
                                mdCached = EmbeddedStrings.ReadString(69518);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                LastCommand = EmbeddedStrings.ReadString(8291);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(69527))
                            {
                                // lblFT891, lblFL51, lblVR5K, lblIC704, lblAG5, lblSt71x and
                                // lblSt73x each belong to a single entry. Their branches change
                                // only colour and style, never Text.
                                lblFT891.ForeColor = activeColor;
                                lblFT891.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69527);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                LastCommand = EmbeddedStrings.ReadString(131661);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(69536))
                            {
                                lblFL51.ForeColor = activeColor;
                                lblFL51.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69536);
                                // Same contourCheckBox choice as the lblAG5 branch. These two
                                // controls are the only ones in this table whose follow-up is not
                                // 51756.
                                if (contourCheckBox.Text == EmbeddedStrings.ReadString(80057))
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                                else if (contourCheckBox.Text == EmbeddedStrings.ReadString(79803))
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                                LastCommand = EmbeddedStrings.ReadString(131678);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(69545))
                            {
                                // modeButton serves two entries: 69545 with caption 69617 and
                                // 69599 with caption 14729. For the second one, the caption and
                                // LastCommand share key 14729.
                                modeButton.ForeColor = activeColor;
                                modeButton.FlatStyle = FlatStyle.Standard;
                                modeButton.Text = EmbeddedStrings.ReadString(69617);
                                mdCached = EmbeddedStrings.ReadString(69545);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                LastCommand = EmbeddedStrings.ReadString(131699);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(69554))
                            {
                                lblVR5K.ForeColor = activeColor;
                                lblVR5K.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69554);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                LastCommand = EmbeddedStrings.ReadString(131716);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(69563))
                            {
                                // Second of the four cacheButton entries: same highlight,
                                // different caption and LastCommand. For example, a reply equal to
                                // entry 69563 ends with cacheButton lit, its caption from 69630,
                                // mdCached from 69563, 51756 sent and LastCommand from 227668.
                                cacheButton.ForeColor = activeColor;
                                cacheButton.FlatStyle = FlatStyle.Standard;
                                cacheButton.Text = EmbeddedStrings.ReadString(69630);
                                mdCached = EmbeddedStrings.ReadString(69563);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                LastCommand = EmbeddedStrings.ReadString(227668);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(69572))
                            {
                                // Third cacheButton entry, with caption 39881 and LastCommand key
                                // 227683. The compact paths use the same pair for cacheButton.
                                cacheButton.ForeColor = activeColor;
                                cacheButton.FlatStyle = FlatStyle.Standard;
                                cacheButton.Text = EmbeddedStrings.ReadString(39881);
                                mdCached = EmbeddedStrings.ReadString(69572);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                LastCommand = EmbeddedStrings.ReadString(227683);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(69581))
                            {
                                lblIC704.ForeColor = activeColor;
                                lblIC704.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69581);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                LastCommand = EmbeddedStrings.ReadString(147389);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(69590))
                            {
                                // Second toggleButton2 entry, with caption 39901 and LastCommand
                                // key 227702.
                                toggleButton2.ForeColor = activeColor;
                                toggleButton2.FlatStyle = FlatStyle.Standard;
                                toggleButton2.Text = EmbeddedStrings.ReadString(39901);
                                mdCached = EmbeddedStrings.ReadString(69590);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                LastCommand = EmbeddedStrings.ReadString(227702);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(69599))
                            {
                                modeButton.ForeColor = activeColor;
                                modeButton.FlatStyle = FlatStyle.Standard;
                                modeButton.Text = EmbeddedStrings.ReadString(14729);
                                mdCached = EmbeddedStrings.ReadString(69599);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                LastCommand = EmbeddedStrings.ReadString(14729);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(69608))
                            {
                                // Fourth cacheButton entry, with caption 128074 and LastCommand
                                // key 128337.
                                cacheButton.ForeColor = activeColor;
                                cacheButton.FlatStyle = FlatStyle.Standard;
                                cacheButton.Text = EmbeddedStrings.ReadString(128074);
                                mdCached = EmbeddedStrings.ReadString(69608);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                LastCommand = EmbeddedStrings.ReadString(128337);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(227650))
                            {
                                // actionButton2 serves the last two entries of this table: 227650
                                // with caption 54835 and 227659 with caption 227721. In both, the
                                // caption key is also the LastCommand key.
                                actionButton2.ForeColor = activeColor;
                                actionButton2.FlatStyle = FlatStyle.Standard;
                                actionButton2.Text = EmbeddedStrings.ReadString(54835);
                                mdCached = EmbeddedStrings.ReadString(227650);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                LastCommand = EmbeddedStrings.ReadString(54835);
                            }
                            else if (rcvStr == EmbeddedStrings.ReadString(227659))
                            {
                                actionButton2.ForeColor = activeColor;
                                actionButton2.FlatStyle = FlatStyle.Standard;
                                actionButton2.Text = EmbeddedStrings.ReadString(227721);
                                mdCached = EmbeddedStrings.ReadString(227659);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                LastCommand = EmbeddedStrings.ReadString(227721);
                            }
                        }
                    }
                    else
                    {
                        // In the compact layout, CurrentMode picks how the reply is decoded. Two
                        // mode entries (42139 and 42068) share the one-character table below.
                        // Entry 54332 reads mdSubCached instead of the reply. Any other mode falls
                        // to the two-character table at the end.
                        if ((CurrentMode == EmbeddedStrings.ReadString(42139)) || (CurrentMode == EmbeddedStrings.ReadString(42068)))
                        {
                            // Same eleven-control reset as the full layout, but on this path no
                            // command is sent before or after it.
                            lblSt71x.ForeColor = inactiveColor;
                            lblSt73x.ForeColor = inactiveColor;
                            lblAG5.ForeColor = inactiveColor;
                            toggleButton2.ForeColor = inactiveColor;
                            cacheButton.ForeColor = inactiveColor;
                            modeButton.ForeColor = inactiveColor;
                            lblIC704.ForeColor = inactiveColor;
                            lblVR5K.ForeColor = inactiveColor;
                            lblFT891.ForeColor = inactiveColor;
                            lblFL51.ForeColor = inactiveColor;
                            actionButton2.ForeColor = inactiveColor;
                            //
                            lblSt71x.FlatStyle = FlatStyle.Popup;
                            lblSt73x.FlatStyle = FlatStyle.Popup;
                            lblAG5.FlatStyle = FlatStyle.Popup;
                            toggleButton2.FlatStyle = FlatStyle.Popup;
                            cacheButton.FlatStyle = FlatStyle.Popup;
                            modeButton.FlatStyle = FlatStyle.Popup;
                            lblIC704.FlatStyle = FlatStyle.Popup;
                            lblVR5K.FlatStyle = FlatStyle.Popup;
                            lblFT891.FlatStyle = FlatStyle.Popup;
                            lblFL51.FlatStyle = FlatStyle.Popup;
                            actionButton2.FlatStyle = FlatStyle.Popup;
                            // Only the character at index 3 is used, so rcvStr needs at least four
                            // characters. A reply of exactly four characters is decoded from its
                            // last one. This path sends no commands and leaves mdCached untouched.
                            string substr = rcvStr.Substring(3, 1);
                            // Codes are compared as one-character strings, and the first equal one
                            // wins. An unknown code leaves every control idle and LastCommand
                            // unchanged.
                            if (substr == EmbeddedStrings.ReadString(17677))
                            {
                                lblSt73x.ForeColor = activeColor;
                                lblSt73x.FlatStyle = FlatStyle.Standard;
                                LastCommand = EmbeddedStrings.ReadString(7125);
                            }
                            else if (substr == EmbeddedStrings.ReadString(17654))
                            {
                                lblSt71x.ForeColor = activeColor;
                                lblSt71x.FlatStyle = FlatStyle.Standard;
                                LastCommand = EmbeddedStrings.ReadString(7365);
                            }
                            else if (substr == EmbeddedStrings.ReadString(17680))
                            {
                                lblAG5.ForeColor = activeColor;
                                lblAG5.FlatStyle = FlatStyle.Standard;
                                LastCommand = EmbeddedStrings.ReadString(7150);
                            }
                            else if (substr == EmbeddedStrings.ReadString(23810))
                            {
                                cacheButton.ForeColor = activeColor;
                                cacheButton.FlatStyle = FlatStyle.Standard;
                                // Captions and LastCommand keys match the full layout for the same
                                // control where both light it. For example, cacheButton gets
                                // caption and LastCommand 8296 on both paths.
                                cacheButton.Text = EmbeddedStrings.ReadString(8296);
                                LastCommand = EmbeddedStrings.ReadString(8296);
                            }
                            else if (substr == EmbeddedStrings.ReadString(23813))
                            {
                                toggleButton2.ForeColor = activeColor;
                                toggleButton2.FlatStyle = FlatStyle.Standard;
                                toggleButton2.Text = EmbeddedStrings.ReadString(8291);
                                LastCommand = EmbeddedStrings.ReadString(8291);
                            }
                            else if (substr == EmbeddedStrings.ReadString(17651))
                            {
                                lblFT891.ForeColor = activeColor;
                                lblFT891.FlatStyle = FlatStyle.Standard;
                                LastCommand = EmbeddedStrings.ReadString(131661);
                            }
                            else if (substr == EmbeddedStrings.ReadString(23816))
                            {
                                lblFL51.ForeColor = activeColor;
                                lblFL51.FlatStyle = FlatStyle.Standard;
                                LastCommand = EmbeddedStrings.ReadString(131678);
                            }
                            else if (substr == EmbeddedStrings.ReadString(23819))
                            {
                                // modeButton again takes caption 69617 with LastCommand key
                                // 131699, as in the full layout.
                                modeButton.ForeColor = activeColor;
                                modeButton.FlatStyle = FlatStyle.Standard;
                                modeButton.Text = EmbeddedStrings.ReadString(69617);
                                LastCommand = EmbeddedStrings.ReadString(131699);
                            }
                            else if (substr == EmbeddedStrings.ReadString(23822))
                            {
                                lblVR5K.ForeColor = activeColor;
                                lblVR5K.FlatStyle = FlatStyle.Standard;
                                LastCommand = EmbeddedStrings.ReadString(131716);
                            }
                            else if (substr == EmbeddedStrings.ReadString(54775))
                            {
                                // In this table, the code read with key 54775 lights actionButton2
                                // with caption 69630 and LastCommand key 227668. The full layout
                                // puts the 69630 caption on cacheButton.
                                actionButton2.ForeColor = activeColor;
                                actionButton2.FlatStyle = FlatStyle.Standard;
                                actionButton2.Text = EmbeddedStrings.ReadString(69630);
                                LastCommand = EmbeddedStrings.ReadString(227668);
                            }
                            else if (substr == EmbeddedStrings.ReadString(54778))
                            {
                                cacheButton.ForeColor = activeColor;
                                cacheButton.FlatStyle = FlatStyle.Standard;
                                cacheButton.Text = EmbeddedStrings.ReadString(39881);
                                LastCommand = EmbeddedStrings.ReadString(227683);
                            }
                            else if (substr == EmbeddedStrings.ReadString(54781))
                            {
                                // lblIC704 keeps LastCommand key 147389 on every path that lights
                                // it.
                                lblIC704.ForeColor = activeColor;
                                lblIC704.FlatStyle = FlatStyle.Standard;
                                LastCommand = EmbeddedStrings.ReadString(147389);
                            }
                            else if (substr == EmbeddedStrings.ReadString(54784))
                            {
                                toggleButton2.ForeColor = activeColor;
                                toggleButton2.FlatStyle = FlatStyle.Standard;
                                toggleButton2.Text = EmbeddedStrings.ReadString(39901);
                                LastCommand = EmbeddedStrings.ReadString(128403);
                            }
                            else if (substr == EmbeddedStrings.ReadString(54787))
                            {
                                modeButton.ForeColor = activeColor;
                                modeButton.FlatStyle = FlatStyle.Standard;
                                modeButton.Text = EmbeddedStrings.ReadString(14729);
                                LastCommand = EmbeddedStrings.ReadString(14729);
                            }
                            else if (substr == EmbeddedStrings.ReadString(227734))
                            {
                                // actionButton2 here takes caption 128074 and LastCommand key
                                // 128337. The full layout gives that pair to cacheButton.
                                actionButton2.ForeColor = activeColor;
                                actionButton2.FlatStyle = FlatStyle.Standard;
                                actionButton2.Text = EmbeddedStrings.ReadString(128074);
                                LastCommand = EmbeddedStrings.ReadString(128337);
                            }
                        }
                        else if (CurrentMode == EmbeddedStrings.ReadString(54332))
                        {
                            lblSt71x.ForeColor = inactiveColor;
                            lblSt73x.ForeColor = inactiveColor;
                            lblAG5.ForeColor = inactiveColor;
                            toggleButton2.ForeColor = inactiveColor;
                            cacheButton.ForeColor = inactiveColor;
                            modeButton.ForeColor = inactiveColor;
                            lblIC704.ForeColor = inactiveColor;
                            lblVR5K.ForeColor = inactiveColor;
                            lblFT891.ForeColor = inactiveColor;
                            lblFL51.ForeColor = inactiveColor;
                            actionButton2.ForeColor = inactiveColor;
                            //
                            lblSt71x.FlatStyle = FlatStyle.Popup;
                            lblSt73x.FlatStyle = FlatStyle.Popup;
                            lblAG5.FlatStyle = FlatStyle.Popup;
                            toggleButton2.FlatStyle = FlatStyle.Popup;
                            cacheButton.FlatStyle = FlatStyle.Popup;
                            modeButton.FlatStyle = FlatStyle.Popup;
                            lblIC704.FlatStyle = FlatStyle.Popup;
                            lblVR5K.FlatStyle = FlatStyle.Popup;
                            lblFT891.FlatStyle = FlatStyle.Popup;
                            lblFL51.FlatStyle = FlatStyle.Popup;
                            actionButton2.FlatStyle = FlatStyle.Popup;
                            // The codes and controls of this table mirror the rcvStr-based one
                            // above. The differences are where the character comes from and that
                            // three codes also write mdCached.
                            string subCode = mdSubCached.Substring(3, 1);
                            if (subCode == EmbeddedStrings.ReadString(17677))
                            {
                                lblSt73x.ForeColor = activeColor;
                                lblSt73x.FlatStyle = FlatStyle.Standard;
                                // Only the first three codes of this table rewrite mdCached, using
                                // the same entries the full layout stores for those controls
                                // (69482, 69491, 69500). The other codes leave mdCached as it was.
                                mdCached = EmbeddedStrings.ReadString(69482);
                                LastCommand = EmbeddedStrings.ReadString(7125);
                            }
                            else if (subCode == EmbeddedStrings.ReadString(17654))
                            {
                                lblSt71x.ForeColor = activeColor;
                                lblSt71x.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69491);
                                LastCommand = EmbeddedStrings.ReadString(7365);
                            }
                            else if (subCode == EmbeddedStrings.ReadString(17680))
                            {
                                lblAG5.ForeColor = activeColor;
                                lblAG5.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69500);
                                LastCommand = EmbeddedStrings.ReadString(7150);
                            }
                            else if (subCode == EmbeddedStrings.ReadString(23810))
                            {
                                // cacheButton is lit here without touching mdCached, unlike its
                                // full-layout counterpart.
                                cacheButton.ForeColor = activeColor;
                                cacheButton.FlatStyle = FlatStyle.Standard;
                                cacheButton.Text = EmbeddedStrings.ReadString(8296);
                                LastCommand = EmbeddedStrings.ReadString(8296);
                            }
                            else if (subCode == EmbeddedStrings.ReadString(23813))
                            {
                                toggleButton2.ForeColor = activeColor;
                                toggleButton2.FlatStyle = FlatStyle.Standard;
                                toggleButton2.Text = EmbeddedStrings.ReadString(8291);
                                LastCommand = EmbeddedStrings.ReadString(8291);
                            }
                            else if (subCode == EmbeddedStrings.ReadString(17651))
                            {
                                lblFT891.ForeColor = activeColor;
                                lblFT891.FlatStyle = FlatStyle.Standard;
                                LastCommand = EmbeddedStrings.ReadString(131661);
                            }
                            else if (subCode == EmbeddedStrings.ReadString(23816))
                            {
                                lblFL51.ForeColor = activeColor;
                                lblFL51.FlatStyle = FlatStyle.Standard;
                                LastCommand = EmbeddedStrings.ReadString(131678);
                            }
                            else if (subCode == EmbeddedStrings.ReadString(23819))
                            {
                                // modeButton, caption 69617 and LastCommand key 131699, as on the
                                // other paths.
                                modeButton.ForeColor = activeColor;
                                modeButton.FlatStyle = FlatStyle.Standard;
                                modeButton.Text = EmbeddedStrings.ReadString(69617);
                                LastCommand = EmbeddedStrings.ReadString(131699);
                            }
                            else if (subCode == EmbeddedStrings.ReadString(23822))
                            {
                                // LastCommand is set to the same entry as in the other layouts.
                                lblVR5K.ForeColor = activeColor;
                                lblVR5K.FlatStyle = FlatStyle.Standard;
                                LastCommand = EmbeddedStrings.ReadString(131716);
                            }
                            else if (subCode == EmbeddedStrings.ReadString(54775))
                            {
                                // Caption 69630 on actionButton2 as in the rcvStr-based table.
                                // LastCommand key 128275 is the same one the two-character table
                                // uses for this caption and control.
                                actionButton2.ForeColor = activeColor;
                                actionButton2.FlatStyle = FlatStyle.Standard;
                                actionButton2.Text = EmbeddedStrings.ReadString(69630);
                                LastCommand = EmbeddedStrings.ReadString(128275);
                            }
                            else if (subCode == EmbeddedStrings.ReadString(54778))
                            {
                                cacheButton.ForeColor = activeColor;
                                cacheButton.FlatStyle = FlatStyle.Standard;
                                cacheButton.Text = EmbeddedStrings.ReadString(39881);
                                LastCommand = EmbeddedStrings.ReadString(227683);
                            }
                            else if (subCode == EmbeddedStrings.ReadString(54781))
                            {
                                lblIC704.ForeColor = activeColor;
                                lblIC704.FlatStyle = FlatStyle.Standard;
                                LastCommand = EmbeddedStrings.ReadString(147389);
                            }
                            else if (subCode == EmbeddedStrings.ReadString(54784))
                            {
                                // toggleButton2 with caption 39901 and LastCommand key 227702, as
                                // in the full layout.
                                toggleButton2.ForeColor = activeColor;
                                toggleButton2.FlatStyle = FlatStyle.Standard;
                                toggleButton2.Text = EmbeddedStrings.ReadString(39901);
                                LastCommand = EmbeddedStrings.ReadString(227702);
                            }
                            else if (subCode == EmbeddedStrings.ReadString(54787))
                            {
                                modeButton.ForeColor = activeColor;
                                modeButton.FlatStyle = FlatStyle.Standard;
                                modeButton.Text = EmbeddedStrings.ReadString(14729);
                                LastCommand = EmbeddedStrings.ReadString(14729);
                            }
                            else if (subCode == EmbeddedStrings.ReadString(227734))
                            {
                                // actionButton2 with caption 128074 and LastCommand key 128337,
                                // matching the rcvStr-based compact table.
                                actionButton2.ForeColor = activeColor;
                                actionButton2.FlatStyle = FlatStyle.Standard;
                                actionButton2.Text = EmbeddedStrings.ReadString(128074);
                                LastCommand = EmbeddedStrings.ReadString(128337);
                            }
                        }
                        else
                        {
                            // Any other CurrentMode uses the reverse of the full-layout test. It
                            // acts only when the character at index 2 equals entry 17677, and
                            // otherwise does nothing, not even a reset.
                            if (rcvStr.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                            {
                                // A different pair of commands from the full layout's pair goes
                                // out in this order before the controls are repainted.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68838), true);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68928), true);
                                lblSt71x.ForeColor = inactiveColor;
                                lblSt73x.ForeColor = inactiveColor;
                                lblAG5.ForeColor = inactiveColor;
                                toggleButton2.ForeColor = inactiveColor;
                                cacheButton.ForeColor = inactiveColor;
                                modeButton.ForeColor = inactiveColor;
                                lblIC704.ForeColor = inactiveColor;
                                lblVR5K.ForeColor = inactiveColor;
                                lblFT891.ForeColor = inactiveColor;
                                lblFL51.ForeColor = inactiveColor;
                                actionButton2.ForeColor = inactiveColor;
                                //
                                lblSt71x.FlatStyle = FlatStyle.Popup;
                                lblSt73x.FlatStyle = FlatStyle.Popup;
                                lblAG5.FlatStyle = FlatStyle.Popup;
                                toggleButton2.FlatStyle = FlatStyle.Popup;
                                cacheButton.FlatStyle = FlatStyle.Popup;
                                modeButton.FlatStyle = FlatStyle.Popup;
                                lblIC704.FlatStyle = FlatStyle.Popup;
                                lblVR5K.FlatStyle = FlatStyle.Popup;
                                lblFT891.FlatStyle = FlatStyle.Popup;
                                lblFL51.FlatStyle = FlatStyle.Popup;
                                actionButton2.FlatStyle = FlatStyle.Popup;
                                // The code is the two characters at indexes 2 and 3, so rcvStr
                                // needs at least four characters. The test above has already fixed
                                // the character at index 2, so only table entries whose first
                                // character equals entry 17677 can match. For example, when
                                // indexes 2–3 equal entry 23483, lblSt73x is lit and 68796 is
                                // sent.
                                string substr = rcvStr.Substring(2, 2);
                                if (substr == EmbeddedStrings.ReadString(23483))
                                {
                                    lblSt73x.ForeColor = activeColor;
                                    lblSt73x.FlatStyle = FlatStyle.Standard;
                                    // Most codes in this table follow up with key 68796. This path
                                    // never writes mdCached.
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    LastCommand = EmbeddedStrings.ReadString(7125);
                                }
                                else if (substr == EmbeddedStrings.ReadString(17641))
                                {
                                    lblSt71x.ForeColor = activeColor;
                                    lblSt71x.FlatStyle = FlatStyle.Standard;
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    LastCommand = EmbeddedStrings.ReadString(7365);
                                }
                                else if (substr == EmbeddedStrings.ReadString(23488))
                                {
                                    lblAG5.ForeColor = activeColor;
                                    lblAG5.FlatStyle = FlatStyle.Standard;
                                    // lblAG5 and lblFL51 use 68818 here unconditionally, with no
                                    // contourCheckBox check, unlike the full layout.
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68818), true);
                                    LastCommand = EmbeddedStrings.ReadString(7150);
                                }
                                else if (substr == EmbeddedStrings.ReadString(23493))
                                {
                                    // cacheButton with caption 8296, and the same key for
                                    // LastCommand, as on the other paths.
                                    cacheButton.ForeColor = activeColor;
                                    cacheButton.FlatStyle = FlatStyle.Standard;
                                    cacheButton.Text = EmbeddedStrings.ReadString(8296);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    LastCommand = EmbeddedStrings.ReadString(8296);
                                }
                                else if (substr == EmbeddedStrings.ReadString(17636))
                                {
                                    toggleButton2.ForeColor = activeColor;
                                    toggleButton2.FlatStyle = FlatStyle.Standard;
                                    toggleButton2.Text = EmbeddedStrings.ReadString(8291);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    LastCommand = EmbeddedStrings.ReadString(8291);
                                }
                                else if (substr == EmbeddedStrings.ReadString(23498))
                                {
                                    // This branch sends the same follow-up command as the others in
                                    // this layout.
                                    lblFT891.ForeColor = activeColor;
                                    lblFT891.FlatStyle = FlatStyle.Standard;
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    LastCommand = EmbeddedStrings.ReadString(131661);
                                }
                                else if (substr == EmbeddedStrings.ReadString(17631))
                                {
                                    lblFL51.ForeColor = activeColor;
                                    lblFL51.FlatStyle = FlatStyle.Standard;
                                    // Second of the two codes that send 68818, mirroring the
                                    // lblAG5 branch.
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68818), true);
                                    LastCommand = EmbeddedStrings.ReadString(131678);
                                }
                                else if (substr == EmbeddedStrings.ReadString(23508))
                                {
                                    // modeButton with caption 69617 and LastCommand key 131699.
                                    modeButton.ForeColor = activeColor;
                                    modeButton.FlatStyle = FlatStyle.Standard;
                                    modeButton.Text = EmbeddedStrings.ReadString(69617);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    LastCommand = EmbeddedStrings.ReadString(131699);
                                }
                                else if (substr == EmbeddedStrings.ReadString(23503))
                                {
                                    lblVR5K.ForeColor = activeColor;
                                    lblVR5K.FlatStyle = FlatStyle.Standard;
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    LastCommand = EmbeddedStrings.ReadString(131716);
                                }
                                else if (substr == EmbeddedStrings.ReadString(39910))
                                {
                                    // actionButton2 with caption 69630 and LastCommand key 128275,
                                    // the same key the mdSubCached path uses for this code.
                                    actionButton2.ForeColor = activeColor;
                                    actionButton2.FlatStyle = FlatStyle.Standard;
                                    actionButton2.Text = EmbeddedStrings.ReadString(69630);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    LastCommand = EmbeddedStrings.ReadString(128275);
                                }
                                else if (substr == EmbeddedStrings.ReadString(39915))
                                {
                                    // cacheButton with caption 39881 and LastCommand key 227683.
                                    cacheButton.ForeColor = activeColor;
                                    cacheButton.FlatStyle = FlatStyle.Standard;
                                    cacheButton.Text = EmbeddedStrings.ReadString(39881);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    LastCommand = EmbeddedStrings.ReadString(227683);
                                }
                                else if (substr == EmbeddedStrings.ReadString(39920))
                                {
                                    // lblIC704 with LastCommand key 147389, followed by 68796 like
                                    // most codes here.
                                    lblIC704.ForeColor = activeColor;
                                    lblIC704.FlatStyle = FlatStyle.Standard;
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    LastCommand = EmbeddedStrings.ReadString(147389);
                                }
                                else if (substr == EmbeddedStrings.ReadString(39925))
                                {
                                    // toggleButton2 with caption 39901 and LastCommand key 227702.
                                    toggleButton2.ForeColor = activeColor;
                                    toggleButton2.FlatStyle = FlatStyle.Standard;
                                    toggleButton2.Text = EmbeddedStrings.ReadString(39901);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    LastCommand = EmbeddedStrings.ReadString(227702);
                                }
                                else if (substr == EmbeddedStrings.ReadString(227737))
                                {
                                    // modeButton with caption 14729, which is also the LastCommand
                                    // key.
                                    modeButton.ForeColor = activeColor;
                                    modeButton.FlatStyle = FlatStyle.Standard;
                                    modeButton.Text = EmbeddedStrings.ReadString(14729);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    LastCommand = EmbeddedStrings.ReadString(14729);
                                }
                                else if (substr == EmbeddedStrings.ReadString(227742))
                                {
                                    // Last code of the table: actionButton2 with caption 128074
                                    // and LastCommand key 128337. A code matching none of these
                                    // leaves all eleven controls idle after the two commands above
                                    // have already been sent.
                                    actionButton2.ForeColor = activeColor;
                                    actionButton2.FlatStyle = FlatStyle.Standard;
                                    actionButton2.Text = EmbeddedStrings.ReadString(128074);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    LastCommand = EmbeddedStrings.ReadString(128337);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
