/*
 * Keeps the form's eleven mode buttons in step with a status string from the radio. One method
 * moves itself onto the UI thread if needed, gives every button the inactive look and then
 * highlights the one whose code matches. Which part of the input it reads depends on
 * isSecondaryMode and CurrentMode: the whole response, the single character at index 3, the two
 * characters from index 2, or character 3 of the cached mdSubCached instead of the response. Along
 * the way it may store the matched code in mdCached, always stores a matching lastCommand string
 * on a match, and on some paths sends fixed commands through radioLink before and after the match.
 */
namespace RadioControl
{
    using System;
    using System.Windows.Forms;

    public partial class MainForm8 : System.Windows.Forms.Form, IRecordStore
    {
        /// <summary>
        /// Does nothing unless IsActive is true, and re-enters itself on the UI thread when called
        /// from elsewhere. The response must be non-null on every path that reads it. Substring(2,
        /// 1) needs at least three characters, and Substring(3, 1) or Substring(2, 2) need at least
        /// four; a shorter string throws ArgumentOutOfRangeException. A code that matches no branch
        /// leaves every button in the reset look and keeps the previous mdCached and lastCommand.
        /// </summary>
        private void RefreshButtonStyles(string response)
        {
            // When IsActive is false the call is dropped entirely: no command is sent, and button
            // styles, labels, mdCached and lastCommand keep their previous values.
            if (IsActive)
            {
                // InvokeRequired is true when the caller runs on a thread other than the one that
                // owns the form's window handle. Controls may only be changed from that owning
                // thread.
                if (InvokeRequired)
                {
                    // Invoke blocks this thread until the UI thread has run the same method with
                    // the same response, and IsActive is tested again there. Returning straight
                    // afterwards stops the calling thread from also running the body and touching
                    // the controls itself.
                    Invoke(new Action<string>(RefreshButtonStyles), response);
                    return;
                }
                else
                {
                    // The primary path matches the whole response against a fixed list of codes.
                    // The secondary path in the else block is split by CurrentMode and reads
                    // single characters, two characters, or mdSubCached instead.
                    if (!isSecondaryMode)
                    {
                        // The body runs only when the character at index 2 differs from the
                        // ReadString(17677) entry. The last secondary case uses the opposite test.
                        // With a response of two characters or fewer, Substring throws here before
                        // any command goes out or any button changes.
                        if ((response.Substring(2, 1) != EmbeddedStrings.ReadString(17677)))
                        {
                            // These two commands are sent before the response is matched, so they
                            // go out even when none of the branches below recognises it.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51940), true);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
                            // Reset step: each of the eleven buttons gets inactiveColor here and
                            // Popup style below. After a match exactly one button is highlighted,
                            // and after a miss none is. Text is not reset, so a shared button
                            // keeps the label of whichever variant last highlighted it.
                            MemoryButton.ForeColor = inactiveColor;
                            channelButton1.ForeColor = inactiveColor;
                            channelButton2.ForeColor = inactiveColor;
                            toggleButton.ForeColor = inactiveColor;
                            PrimaryButton.ForeColor = inactiveColor;
                            SecondaryButton.ForeColor = inactiveColor;
                            channelButton6.ForeColor = inactiveColor;
                            channelButton5.ForeColor = inactiveColor;
                            channelButton3.ForeColor = inactiveColor;
                            channelButton4.ForeColor = inactiveColor;
                            ExtraButton.ForeColor = inactiveColor;
                            // Popup style marks a button as idle. The matched branch switches its
                            // button back to Standard, and together with activeColor that is the
                            // only visual sign of the active mode.
                            MemoryButton.FlatStyle = FlatStyle.Popup;
                            channelButton1.FlatStyle = FlatStyle.Popup;
                            channelButton2.FlatStyle = FlatStyle.Popup;
                            toggleButton.FlatStyle = FlatStyle.Popup;
                            PrimaryButton.FlatStyle = FlatStyle.Popup;
                            SecondaryButton.FlatStyle = FlatStyle.Popup;
                            channelButton6.FlatStyle = FlatStyle.Popup;
                            channelButton5.FlatStyle = FlatStyle.Popup;
                            channelButton3.FlatStyle = FlatStyle.Popup;
                            channelButton4.FlatStyle = FlatStyle.Popup;
                            ExtraButton.FlatStyle = FlatStyle.Popup;

                            // Branches are tried top to bottom and the first equal code wins.
                            // Comparison uses string ==, which is ordinal and case-sensitive, so
                            // any extra or differing character makes the response miss every
                            // branch. A matched branch highlights one button, copies the code into
                            // mdCached, sends one follow-up command and sets lastCommand.
                            if (response == EmbeddedStrings.ReadString(69482))
                            {
                                channelButton1.ForeColor = activeColor;
                                channelButton1.FlatStyle = FlatStyle.Standard;
                                // mdCached receives the same entry the response was just compared
                                // with, read again from EmbeddedStrings rather than taken from the
                                // response argument.
                                mdCached = EmbeddedStrings.ReadString(69482);
                                // Most branches of this path send the same follow-up,
                                // ReadString(51756). Only channelButton2 and channelButton4 pick
                                // their follow-up from scheduleBox instead.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(7125);
                            }
                            else if (response == EmbeddedStrings.ReadString(69491))
                            {
                                // MemoryButton follows the same pattern as channelButton1:
                                // highlight, store the code, send the shared follow-up, then
                                // record its own lastCommand.
                                MemoryButton.ForeColor = activeColor;
                                MemoryButton.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69491);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(7365);
                            }
                            else if (response == EmbeddedStrings.ReadString(69500))
                            {
                                // channelButton2 differs from its neighbours only in how the
                                // follow-up command is chosen; the styling and mdCached steps are
                                // the same.
                                channelButton2.ForeColor = activeColor;
                                channelButton2.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69500);
                                // The follow-up depends on scheduleBox.Text. One value sends
                                // 51789, another sends 51800, and any other text sends no
                                // follow-up at all, while the button, mdCached and lastCommand are
                                // still updated.
                                if ((scheduleBox.Text == EmbeddedStrings.ReadString(80057)))
                                {
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                                }
                                else if ((scheduleBox.Text == EmbeddedStrings.ReadString(79803)))
                                {
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                                }

                                // lastCommand is set whichever scheduleBox case applied, including
                                // the case where no follow-up was sent.
                                lastCommand = EmbeddedStrings.ReadString(7150);
                            }
                            else if (response == EmbeddedStrings.ReadString(69509))
                            {
                                // PrimaryButton stands for four different codes (69509, 69563,
                                // 69572 and 69608). Its Text is rewritten in each branch so the
                                // label shows which variant is active, since colour and style
                                // alone would look the same for all four.
                                PrimaryButton.ForeColor = activeColor;
                                PrimaryButton.FlatStyle = FlatStyle.Standard;
                                // Here the label and lastCommand are the same entry, 8296. The
                                // 69509 code, the secondary digit 23810 and the two-character code
                                // 23493 all pair PrimaryButton with this entry.
                                PrimaryButton.Text = EmbeddedStrings.ReadString(8296);
                                mdCached = EmbeddedStrings.ReadString(69509);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(8296);
                            }
                            else if (response == EmbeddedStrings.ReadString(69518))
                            {
                                // toggleButton is shared with code 69590, which writes a different
                                // label. The Text assignment is what tells the two apart on
                                // screen.
                                toggleButton.ForeColor = activeColor;
                                toggleButton.FlatStyle = FlatStyle.Standard;
                                toggleButton.Text = EmbeddedStrings.ReadString(8291);
                                mdCached = EmbeddedStrings.ReadString(69518);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(8291);
                            }
                            else if (response == EmbeddedStrings.ReadString(69527))
                            {
                                // Buttons whose label never varies, such as channelButton3, need
                                // no Text assignment. Only the colour, style, mdCached, follow-up
                                // and lastCommand change.
                                channelButton3.ForeColor = activeColor;
                                channelButton3.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69527);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(131661);
                            }
                            else if (response == EmbeddedStrings.ReadString(69536))
                            {
                                // Same scheduleBox rule as channelButton2: only the follow-up
                                // depends on the box text, and lastCommand is still set when
                                // neither value matches.
                                channelButton4.ForeColor = activeColor;
                                channelButton4.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69536);
                                if ((scheduleBox.Text == EmbeddedStrings.ReadString(80057)))
                                {
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                                }
                                else if ((scheduleBox.Text == EmbeddedStrings.ReadString(79803)))
                                {
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                                }

                                lastCommand = EmbeddedStrings.ReadString(131678);
                            }
                            else if (response == EmbeddedStrings.ReadString(69545))
                            {
                                // SecondaryButton is reused by code 69599 with the label from
                                // 14729. This branch gives it the 69617 label and a separate
                                // lastCommand entry.
                                SecondaryButton.ForeColor = activeColor;
                                SecondaryButton.FlatStyle = FlatStyle.Standard;
                                SecondaryButton.Text = EmbeddedStrings.ReadString(69617);
                                mdCached = EmbeddedStrings.ReadString(69545);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(131699);
                            }
                            else if (response == EmbeddedStrings.ReadString(69554))
                            {
                                // channelButton5 uses the shared follow-up. Its lastCommand entry,
                                // 131716, is the same one every other path assigns for this
                                // button.
                                channelButton5.ForeColor = activeColor;
                                channelButton5.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69554);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(131716);
                            }
                            else if (response == EmbeddedStrings.ReadString(69563))
                            {
                                // Second PrimaryButton variant. The label and lastCommand differ
                                // from the 69509 branch, but the follow-up command is the same
                                // shared one.
                                PrimaryButton.ForeColor = activeColor;
                                PrimaryButton.FlatStyle = FlatStyle.Standard;
                                PrimaryButton.Text = EmbeddedStrings.ReadString(69630);
                                mdCached = EmbeddedStrings.ReadString(69563);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(227668);
                            }
                            else if (response == EmbeddedStrings.ReadString(69572))
                            {
                                // Third PrimaryButton variant, with label 39881 and lastCommand
                                // 227683. The secondary paths pair PrimaryButton with these same
                                // two entries.
                                PrimaryButton.ForeColor = activeColor;
                                PrimaryButton.FlatStyle = FlatStyle.Standard;
                                PrimaryButton.Text = EmbeddedStrings.ReadString(39881);
                                mdCached = EmbeddedStrings.ReadString(69572);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(227683);
                            }
                            else if (response == EmbeddedStrings.ReadString(69581))
                            {
                                // channelButton6 has a single code on this path and no label
                                // change. Its lastCommand entry, 147389, is also used by every
                                // secondary path for this button.
                                channelButton6.ForeColor = activeColor;
                                channelButton6.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69581);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(147389);
                            }
                            else if (response == EmbeddedStrings.ReadString(69590))
                            {
                                // Second toggleButton variant. It sets the 39901 label, which
                                // replaces the 8291 label written by the 69518 branch.
                                toggleButton.ForeColor = activeColor;
                                toggleButton.FlatStyle = FlatStyle.Standard;
                                toggleButton.Text = EmbeddedStrings.ReadString(39901);
                                mdCached = EmbeddedStrings.ReadString(69590);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(227702);
                            }
                            else if (response == EmbeddedStrings.ReadString(69599))
                            {
                                // Second SecondaryButton variant. The label and lastCommand are
                                // the same entry, 14729, as in the 8296 and 8291 pairs above.
                                SecondaryButton.ForeColor = activeColor;
                                SecondaryButton.FlatStyle = FlatStyle.Standard;
                                SecondaryButton.Text = EmbeddedStrings.ReadString(14729);
                                mdCached = EmbeddedStrings.ReadString(69599);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(14729);
                            }
                            else if (response == EmbeddedStrings.ReadString(69608))
                            {
                                // Fourth PrimaryButton variant. Unlike the 69509 branch, the label
                                // (128074) and lastCommand (128337) come from different entries.
                                PrimaryButton.ForeColor = activeColor;
                                PrimaryButton.FlatStyle = FlatStyle.Standard;
                                PrimaryButton.Text = EmbeddedStrings.ReadString(128074);
                                mdCached = EmbeddedStrings.ReadString(69608);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(128337);
                            }
                            else if (response == EmbeddedStrings.ReadString(227650))
                            {
                                // ExtraButton has two codes on this path. Each writes one entry to
                                // both Text and lastCommand, so the label and the recorded command
                                // always agree after these branches.
                                ExtraButton.ForeColor = activeColor;
                                ExtraButton.FlatStyle = FlatStyle.Standard;
                                ExtraButton.Text = EmbeddedStrings.ReadString(54835);
                                mdCached = EmbeddedStrings.ReadString(227650);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(54835);
                            }
                            else if (response == EmbeddedStrings.ReadString(227659))
                            {
                                // The last code tried. A response equal to none of the sixteen
                                // codes leaves all buttons reset, sends no follow-up, and leaves
                                // mdCached and lastCommand untouched, although the two leading
                                // commands were already sent.
                                ExtraButton.ForeColor = activeColor;
                                ExtraButton.FlatStyle = FlatStyle.Standard;
                                ExtraButton.Text = EmbeddedStrings.ReadString(227721);
                                mdCached = EmbeddedStrings.ReadString(227659);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                                lastCommand = EmbeddedStrings.ReadString(227721);
                            }
                        }
                    }
                    else
                    {
                        // First secondary case, used when CurrentMode equals either of two
                        // entries. The button is chosen from the single character at index 3 of
                        // response. Nothing is sent to radioLink and mdCached is not written here,
                        // so mdCached keeps whatever code was stored earlier.
                        if ((CurrentMode == EmbeddedStrings.ReadString(42139)) || (CurrentMode == EmbeddedStrings.ReadString(42068)))
                        {
                            // Same reset as the primary path, done before the character is read. A
                            // response of exactly three characters therefore throws after the
                            // buttons have already been reset.
                            MemoryButton.ForeColor = inactiveColor;
                            channelButton1.ForeColor = inactiveColor;
                            channelButton2.ForeColor = inactiveColor;
                            toggleButton.ForeColor = inactiveColor;
                            PrimaryButton.ForeColor = inactiveColor;
                            SecondaryButton.ForeColor = inactiveColor;
                            channelButton6.ForeColor = inactiveColor;
                            channelButton5.ForeColor = inactiveColor;
                            channelButton3.ForeColor = inactiveColor;
                            channelButton4.ForeColor = inactiveColor;
                            ExtraButton.ForeColor = inactiveColor;
                            MemoryButton.FlatStyle = FlatStyle.Popup;
                            channelButton1.FlatStyle = FlatStyle.Popup;
                            channelButton2.FlatStyle = FlatStyle.Popup;
                            toggleButton.FlatStyle = FlatStyle.Popup;
                            PrimaryButton.FlatStyle = FlatStyle.Popup;
                            SecondaryButton.FlatStyle = FlatStyle.Popup;
                            channelButton6.FlatStyle = FlatStyle.Popup;
                            channelButton5.FlatStyle = FlatStyle.Popup;
                            channelButton3.FlatStyle = FlatStyle.Popup;
                            channelButton4.FlatStyle = FlatStyle.Popup;
                            ExtraButton.FlatStyle = FlatStyle.Popup;
                            // Example: for a five-character response, Substring(3, 1) returns the
                            // fourth character as a one-character string, which is then compared
                            // with single entries such as ReadString(17677).
                            var modeDigit = (response.Substring(3, 1));

                            // Each digit selects one button, its label where shared, and a
                            // lastCommand, using the same ordinal string equality as the primary
                            // path. Comparing one-character strings rather than chars keeps the
                            // form of the primary-path checks.
                            if (modeDigit == EmbeddedStrings.ReadString(17677))
                            {
                                // No follow-up command in this case. Only the on-screen state and
                                // lastCommand change, so this path reflects the radio's state
                                // without commanding it.
                                channelButton1.ForeColor = activeColor;
                                channelButton1.FlatStyle = FlatStyle.Standard;
                                lastCommand = EmbeddedStrings.ReadString(7125);
                            }
                            else if (modeDigit == EmbeddedStrings.ReadString(17654))
                            {
                                MemoryButton.ForeColor = activeColor;
                                MemoryButton.FlatStyle = FlatStyle.Standard;
                                lastCommand = EmbeddedStrings.ReadString(7365);
                            }
                            else if (modeDigit == EmbeddedStrings.ReadString(17680))
                            {
                                channelButton2.ForeColor = activeColor;
                                channelButton2.FlatStyle = FlatStyle.Standard;
                                lastCommand = EmbeddedStrings.ReadString(7150);
                            }
                            else if (modeDigit == EmbeddedStrings.ReadString(23810))
                            {
                                PrimaryButton.ForeColor = activeColor;
                                PrimaryButton.FlatStyle = FlatStyle.Standard;
                                // Shared buttons get their label here too, because the reset
                                // leaves Text alone and another variant's label could still be
                                // showing.
                                PrimaryButton.Text = EmbeddedStrings.ReadString(8296);
                                lastCommand = EmbeddedStrings.ReadString(8296);
                            }
                            else if (modeDigit == EmbeddedStrings.ReadString(23813))
                            {
                                toggleButton.ForeColor = activeColor;
                                toggleButton.FlatStyle = FlatStyle.Standard;
                                toggleButton.Text = EmbeddedStrings.ReadString(8291);
                                lastCommand = EmbeddedStrings.ReadString(8291);
                            }
                            else if (modeDigit == EmbeddedStrings.ReadString(17651))
                            {
                                channelButton3.ForeColor = activeColor;
                                channelButton3.FlatStyle = FlatStyle.Standard;
                                lastCommand = EmbeddedStrings.ReadString(131661);
                            }
                            else if (modeDigit == EmbeddedStrings.ReadString(23816))
                            {
                                channelButton4.ForeColor = activeColor;
                                channelButton4.FlatStyle = FlatStyle.Standard;
                                lastCommand = EmbeddedStrings.ReadString(131678);
                            }
                            else if (modeDigit == EmbeddedStrings.ReadString(23819))
                            {
                                // SecondaryButton's first variant takes the same label and
                                // lastCommand entries as the primary path's 69545 branch.
                                SecondaryButton.ForeColor = activeColor;
                                SecondaryButton.FlatStyle = FlatStyle.Standard;
                                SecondaryButton.Text = EmbeddedStrings.ReadString(69617);
                                lastCommand = EmbeddedStrings.ReadString(131699);
                            }
                            else if (modeDigit == EmbeddedStrings.ReadString(23822))
                            {
                                channelButton5.ForeColor = activeColor;
                                channelButton5.FlatStyle = FlatStyle.Standard;
                                lastCommand = EmbeddedStrings.ReadString(131716);
                            }
                            else if (modeDigit == EmbeddedStrings.ReadString(54775))
                            {
                                ExtraButton.ForeColor = activeColor;
                                ExtraButton.FlatStyle = FlatStyle.Standard;
                                ExtraButton.Text = EmbeddedStrings.ReadString(69630);
                                lastCommand = EmbeddedStrings.ReadString(227668);
                            }
                            else if (modeDigit == EmbeddedStrings.ReadString(54778))
                            {
                                PrimaryButton.ForeColor = activeColor;
                                PrimaryButton.FlatStyle = FlatStyle.Standard;
                                PrimaryButton.Text = EmbeddedStrings.ReadString(39881);
                                lastCommand = EmbeddedStrings.ReadString(227683);
                            }
                            else if (modeDigit == EmbeddedStrings.ReadString(54781))
                            {
                                // channelButton6 is chosen by digit 54781 and records the same
                                // lastCommand entry, 147389, that the primary path uses for it.
                                channelButton6.ForeColor = activeColor;
                                channelButton6.FlatStyle = FlatStyle.Standard;
                                lastCommand = EmbeddedStrings.ReadString(147389);
                            }
                            else if (modeDigit == EmbeddedStrings.ReadString(54784))
                            {
                                toggleButton.ForeColor = activeColor;
                                toggleButton.FlatStyle = FlatStyle.Standard;
                                toggleButton.Text = EmbeddedStrings.ReadString(39901);
                                lastCommand = EmbeddedStrings.ReadString(128403);
                            }
                            else if (modeDigit == EmbeddedStrings.ReadString(54787))
                            {
                                SecondaryButton.ForeColor = activeColor;
                                SecondaryButton.FlatStyle = FlatStyle.Standard;
                                SecondaryButton.Text = EmbeddedStrings.ReadString(14729);
                                lastCommand = EmbeddedStrings.ReadString(14729);
                            }
                            else if (modeDigit == EmbeddedStrings.ReadString(227734))
                            {
                                ExtraButton.ForeColor = activeColor;
                                ExtraButton.FlatStyle = FlatStyle.Standard;
                                ExtraButton.Text = EmbeddedStrings.ReadString(128074);
                                lastCommand = EmbeddedStrings.ReadString(128337);
                            }
                        }
                        else if ((CurrentMode == EmbeddedStrings.ReadString(54332)))
                        {
                            // Second secondary case, for a third CurrentMode value. The response
                            // argument is not read at all; the button is chosen from character 3
                            // of mdSubCached, which must be non-null and at least four characters
                            // long by this point.
                            MemoryButton.ForeColor = inactiveColor;
                            channelButton1.ForeColor = inactiveColor;
                            channelButton2.ForeColor = inactiveColor;
                            toggleButton.ForeColor = inactiveColor;
                            PrimaryButton.ForeColor = inactiveColor;
                            SecondaryButton.ForeColor = inactiveColor;
                            channelButton6.ForeColor = inactiveColor;
                            channelButton5.ForeColor = inactiveColor;
                            channelButton3.ForeColor = inactiveColor;
                            channelButton4.ForeColor = inactiveColor;
                            ExtraButton.ForeColor = inactiveColor;
                            MemoryButton.FlatStyle = FlatStyle.Popup;
                            channelButton1.FlatStyle = FlatStyle.Popup;
                            channelButton2.FlatStyle = FlatStyle.Popup;
                            toggleButton.FlatStyle = FlatStyle.Popup;
                            PrimaryButton.FlatStyle = FlatStyle.Popup;
                            SecondaryButton.FlatStyle = FlatStyle.Popup;
                            channelButton6.FlatStyle = FlatStyle.Popup;
                            channelButton5.FlatStyle = FlatStyle.Popup;
                            channelButton3.FlatStyle = FlatStyle.Popup;
                            channelButton4.FlatStyle = FlatStyle.Popup;
                            ExtraButton.FlatStyle = FlatStyle.Popup;
                            // Because mdSubCached is read instead of response, this path redraws
                            // the buttons from previously stored state, and a call with any
                            // response string yields the same result.
                            var cachedDigit = (mdSubCached.Substring(3, 1));

                            // Only the first three digits also rewrite mdCached. Each stores the
                            // full code that the primary path would store for the same button, for
                            // example 69482 for channelButton1.
                            if (cachedDigit == EmbeddedStrings.ReadString(17677))
                            {
                                channelButton1.ForeColor = activeColor;
                                channelButton1.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69482);
                                lastCommand = EmbeddedStrings.ReadString(7125);
                            }
                            else if (cachedDigit == EmbeddedStrings.ReadString(17654))
                            {
                                MemoryButton.ForeColor = activeColor;
                                MemoryButton.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69491);
                                lastCommand = EmbeddedStrings.ReadString(7365);
                            }
                            else if (cachedDigit == EmbeddedStrings.ReadString(17680))
                            {
                                channelButton2.ForeColor = activeColor;
                                channelButton2.FlatStyle = FlatStyle.Standard;
                                mdCached = EmbeddedStrings.ReadString(69500);
                                lastCommand = EmbeddedStrings.ReadString(7150);
                            }
                            else if (cachedDigit == EmbeddedStrings.ReadString(23810))
                            {
                                // From this digit on, mdCached is not written. After one of these
                                // matches it may still hold the code of a button that is no longer
                                // highlighted.
                                PrimaryButton.ForeColor = activeColor;
                                PrimaryButton.FlatStyle = FlatStyle.Standard;
                                PrimaryButton.Text = EmbeddedStrings.ReadString(8296);
                                lastCommand = EmbeddedStrings.ReadString(8296);
                            }
                            else if (cachedDigit == EmbeddedStrings.ReadString(23813))
                            {
                                toggleButton.ForeColor = activeColor;
                                toggleButton.FlatStyle = FlatStyle.Standard;
                                toggleButton.Text = EmbeddedStrings.ReadString(8291);
                                lastCommand = EmbeddedStrings.ReadString(8291);
                            }
                            else if (cachedDigit == EmbeddedStrings.ReadString(17651))
                            {
                                channelButton3.ForeColor = activeColor;
                                channelButton3.FlatStyle = FlatStyle.Standard;
                                // No label is set for channelButton3, matching every other path:
                                // its text is never changed by this method.
                                lastCommand = EmbeddedStrings.ReadString(131661);
                            }
                            else if (cachedDigit == EmbeddedStrings.ReadString(23816))
                            {
                                channelButton4.ForeColor = activeColor;
                                channelButton4.FlatStyle = FlatStyle.Standard;
                                lastCommand = EmbeddedStrings.ReadString(131678);
                            }
                            else if (cachedDigit == EmbeddedStrings.ReadString(23819))
                            {
                                SecondaryButton.ForeColor = activeColor;
                                SecondaryButton.FlatStyle = FlatStyle.Standard;
                                SecondaryButton.Text = EmbeddedStrings.ReadString(69617);
                                lastCommand = EmbeddedStrings.ReadString(131699);
                            }
                            else if (cachedDigit == EmbeddedStrings.ReadString(23822))
                            {
                                // This branch sets the same lastCommand as the other paths use for
                                // channelButton5.
                                channelButton5.ForeColor = activeColor;
                                channelButton5.FlatStyle = FlatStyle.Standard;
                                lastCommand = EmbeddedStrings.ReadString(131716);
                            }
                            else if (cachedDigit == EmbeddedStrings.ReadString(54775))
                            {
                                ExtraButton.ForeColor = activeColor;
                                ExtraButton.FlatStyle = FlatStyle.Standard;
                                ExtraButton.Text = EmbeddedStrings.ReadString(69630);
                                lastCommand = EmbeddedStrings.ReadString(128275);
                            }
                            else if (cachedDigit == EmbeddedStrings.ReadString(54778))
                            {
                                PrimaryButton.ForeColor = activeColor;
                                PrimaryButton.FlatStyle = FlatStyle.Standard;
                                PrimaryButton.Text = EmbeddedStrings.ReadString(39881);
                                lastCommand = EmbeddedStrings.ReadString(227683);
                            }
                            else if (cachedDigit == EmbeddedStrings.ReadString(54781))
                            {
                                channelButton6.ForeColor = activeColor;
                                channelButton6.FlatStyle = FlatStyle.Standard;
                                // The channelButton6 pairing with lastCommand 147389 is the same
                                // in all four places that highlight this button.
                                lastCommand = EmbeddedStrings.ReadString(147389);
                            }
                            else if (cachedDigit == EmbeddedStrings.ReadString(54784))
                            {
                                toggleButton.ForeColor = activeColor;
                                toggleButton.FlatStyle = FlatStyle.Standard;
                                toggleButton.Text = EmbeddedStrings.ReadString(39901);
                                lastCommand = EmbeddedStrings.ReadString(227702);
                            }
                            else if (cachedDigit == EmbeddedStrings.ReadString(54787))
                            {
                                SecondaryButton.ForeColor = activeColor;
                                SecondaryButton.FlatStyle = FlatStyle.Standard;
                                SecondaryButton.Text = EmbeddedStrings.ReadString(14729);
                                // The SecondaryButton 14729 variant again writes one entry to both
                                // label and lastCommand, as the primary path does for code 69599.
                                lastCommand = EmbeddedStrings.ReadString(14729);
                            }
                            else if (cachedDigit == EmbeddedStrings.ReadString(227734))
                            {
                                ExtraButton.ForeColor = activeColor;
                                ExtraButton.FlatStyle = FlatStyle.Standard;
                                ExtraButton.Text = EmbeddedStrings.ReadString(128074);
                                lastCommand = EmbeddedStrings.ReadString(128337);
                            }
                        }
                        else
                        {
                            // Last case, for any other CurrentMode. The body runs only when
                            // character 2 equals the ReadString(17677) entry, the reverse of the
                            // primary-path test. A response the primary path would handle is
                            // therefore ignored here, and no state changes.
                            if (response.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                            {
                                // Both commands go out after the character test passes but before
                                // the two-character code is matched, so they are sent even when no
                                // branch below matches.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68838), true);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68928), true);
                                // Same eleven-button reset as the other paths. It runs only after
                                // the character test above passes, so a rejected response leaves
                                // the previous highlight in place.
                                MemoryButton.ForeColor = inactiveColor;
                                channelButton1.ForeColor = inactiveColor;
                                channelButton2.ForeColor = inactiveColor;
                                toggleButton.ForeColor = inactiveColor;
                                PrimaryButton.ForeColor = inactiveColor;
                                SecondaryButton.ForeColor = inactiveColor;
                                channelButton6.ForeColor = inactiveColor;
                                channelButton5.ForeColor = inactiveColor;
                                channelButton3.ForeColor = inactiveColor;
                                channelButton4.ForeColor = inactiveColor;
                                ExtraButton.ForeColor = inactiveColor;
                                MemoryButton.FlatStyle = FlatStyle.Popup;
                                channelButton1.FlatStyle = FlatStyle.Popup;
                                channelButton2.FlatStyle = FlatStyle.Popup;
                                toggleButton.FlatStyle = FlatStyle.Popup;
                                PrimaryButton.FlatStyle = FlatStyle.Popup;
                                SecondaryButton.FlatStyle = FlatStyle.Popup;
                                channelButton6.FlatStyle = FlatStyle.Popup;
                                channelButton5.FlatStyle = FlatStyle.Popup;
                                channelButton3.FlatStyle = FlatStyle.Popup;
                                channelButton4.FlatStyle = FlatStyle.Popup;
                                ExtraButton.FlatStyle = FlatStyle.Popup;
                                // Example: for a five-character response, Substring(2, 2) returns
                                // the third and fourth characters. A response of exactly three
                                // characters passes the test above but throws here, after the two
                                // commands have been sent and the buttons reset.
                                var modeCode = (response.Substring(2, 2));

                                // Each matched code highlights one button, sends one follow-up and
                                // sets lastCommand. mdCached is never written on this path, unlike
                                // the primary path.
                                if (modeCode == EmbeddedStrings.ReadString(23483))
                                {
                                    channelButton1.ForeColor = activeColor;
                                    channelButton1.FlatStyle = FlatStyle.Standard;
                                    // The follow-up is one of two commands: channelButton2 and
                                    // channelButton4 get the other one.
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    lastCommand = EmbeddedStrings.ReadString(7125);
                                }
                                else if (modeCode == EmbeddedStrings.ReadString(17641))
                                {
                                    MemoryButton.ForeColor = activeColor;
                                    MemoryButton.FlatStyle = FlatStyle.Standard;
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    lastCommand = EmbeddedStrings.ReadString(7365);
                                }
                                else if (modeCode == EmbeddedStrings.ReadString(23488))
                                {
                                    // Unlike the primary path, the follow-up here ignores
                                    // scheduleBox: channelButton2 always gets 68818.
                                    channelButton2.ForeColor = activeColor;
                                    channelButton2.FlatStyle = FlatStyle.Standard;
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68818), true);
                                    lastCommand = EmbeddedStrings.ReadString(7150);
                                }
                                else if (modeCode == EmbeddedStrings.ReadString(23493))
                                {
                                    PrimaryButton.ForeColor = activeColor;
                                    PrimaryButton.FlatStyle = FlatStyle.Standard;
                                    PrimaryButton.Text = EmbeddedStrings.ReadString(8296);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    lastCommand = EmbeddedStrings.ReadString(8296);
                                }
                                else if (modeCode == EmbeddedStrings.ReadString(17636))
                                {
                                    toggleButton.ForeColor = activeColor;
                                    toggleButton.FlatStyle = FlatStyle.Standard;
                                    toggleButton.Text = EmbeddedStrings.ReadString(8291);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    lastCommand = EmbeddedStrings.ReadString(8291);
                                }
                                else if (modeCode == EmbeddedStrings.ReadString(23498))
                                {
                                    channelButton3.ForeColor = activeColor;
                                    channelButton3.FlatStyle = FlatStyle.Standard;
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    lastCommand = EmbeddedStrings.ReadString(131661);
                                }
                                else if (modeCode == EmbeddedStrings.ReadString(17631))
                                {
                                    channelButton4.ForeColor = activeColor;
                                    channelButton4.FlatStyle = FlatStyle.Standard;
                                    // channelButton4 likewise always gets 68818, whatever
                                    // scheduleBox shows.
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68818), true);
                                    lastCommand = EmbeddedStrings.ReadString(131678);
                                }
                                else if (modeCode == EmbeddedStrings.ReadString(23508))
                                {
                                    // SecondaryButton's first variant again sets the 69617 label,
                                    // so the label is correct even if the 14729 variant showed
                                    // last.
                                    SecondaryButton.ForeColor = activeColor;
                                    SecondaryButton.FlatStyle = FlatStyle.Standard;
                                    SecondaryButton.Text = EmbeddedStrings.ReadString(69617);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    lastCommand = EmbeddedStrings.ReadString(131699);
                                }
                                else if (modeCode == EmbeddedStrings.ReadString(23503))
                                {
                                    channelButton5.ForeColor = activeColor;
                                    channelButton5.FlatStyle = FlatStyle.Standard;
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    lastCommand = EmbeddedStrings.ReadString(131716);
                                }
                                else if (modeCode == EmbeddedStrings.ReadString(39910))
                                {
                                    ExtraButton.ForeColor = activeColor;
                                    ExtraButton.FlatStyle = FlatStyle.Standard;
                                    ExtraButton.Text = EmbeddedStrings.ReadString(69630);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    lastCommand = EmbeddedStrings.ReadString(128275);
                                }
                                else if (modeCode == EmbeddedStrings.ReadString(39915))
                                {
                                    PrimaryButton.ForeColor = activeColor;
                                    PrimaryButton.FlatStyle = FlatStyle.Standard;
                                    PrimaryButton.Text = EmbeddedStrings.ReadString(39881);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    lastCommand = EmbeddedStrings.ReadString(227683);
                                }
                                else if (modeCode == EmbeddedStrings.ReadString(39920))
                                {
                                    // channelButton6 gets the common follow-up 68796 and its usual
                                    // lastCommand entry.
                                    channelButton6.ForeColor = activeColor;
                                    channelButton6.FlatStyle = FlatStyle.Standard;
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    lastCommand = EmbeddedStrings.ReadString(147389);
                                }
                                else if (modeCode == EmbeddedStrings.ReadString(39925))
                                {
                                    toggleButton.ForeColor = activeColor;
                                    toggleButton.FlatStyle = FlatStyle.Standard;
                                    toggleButton.Text = EmbeddedStrings.ReadString(39901);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    lastCommand = EmbeddedStrings.ReadString(227702);
                                }
                                else if (modeCode == EmbeddedStrings.ReadString(227737))
                                {
                                    // SecondaryButton's second variant: label and lastCommand are
                                    // both 14729, as on the other paths.
                                    SecondaryButton.ForeColor = activeColor;
                                    SecondaryButton.FlatStyle = FlatStyle.Standard;
                                    SecondaryButton.Text = EmbeddedStrings.ReadString(14729);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    lastCommand = EmbeddedStrings.ReadString(14729);
                                }
                                else if (modeCode == EmbeddedStrings.ReadString(227742))
                                {
                                    // The last two-character code tried. If the code matches none
                                    // of the sixteen, all buttons stay reset and only the two
                                    // leading commands have been sent.
                                    ExtraButton.ForeColor = activeColor;
                                    ExtraButton.FlatStyle = FlatStyle.Standard;
                                    ExtraButton.Text = EmbeddedStrings.ReadString(128074);
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68796), true);
                                    lastCommand = EmbeddedStrings.ReadString(128337);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
