/*
 * Six handlers each switch the radio to one setting and mirror that choice in the form's fields
 * and captions. Each handler first sets a button caption. It then sends commands through radioLink
 * and updates cached values, with the path chosen by isSecondaryMode and, on the secondary path,
 * by CurrentMode. The primary path assigns mdCached and mdMode, calls BuildInfoFrames and then
 * sends a follow-up command that all six handlers share. The secondary path either splices a
 * string into oiOppositeBandInfo at a fixed offset or sets mdSubCached and mdSubMode. Every
 * handler ends with a spoken announcement when speech is enabled in the settings.
 */
using ElmeLix.Properties;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Sets the primary caption and applies this handler's setting. On the secondary path,
        /// CurrentMode decides whether the change lands in oiOppositeBandInfo or in the sub fields.
        /// ApplyBandModeTwo, Three and Four use the same layout with their own caption, command and
        /// value strings.
        /// </summary>
        private void ApplyBandModeOne()
        {
            PrimaryButton.Text = EmbeddedStrings.ReadString(8296);
            if (!isSecondaryMode)
            {
                // The setting command goes out first, then mdCached and mdMode are assigned.
                // BuildInfoFrames is called only after both fields hold their new values, so
                // moving it above the assignments would change the state it runs against.
                string ai = radioLink.SendCommand(EmbeddedStrings.ReadString(17830), true);
                mdCached = EmbeddedStrings.ReadString(69509);
                mdMode = EmbeddedStrings.ReadString(23453);
                BuildInfoFrames();
                // This follow-up command is the same string in all six handlers, and on this path
                // it is sent after BuildInfoFrames.
                string ak = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
            }
            else
            {
                // Only three CurrentMode values take the oiOppositeBandInfo path, and any other
                // value falls through to the sub-field branch below. The || chain stops reading
                // strings at the first match.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
                    CurrentMode == EmbeddedStrings.ReadString(42068) ||
                    CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    // The third listed mode splices at offset 21, then also refreshes mdCached and
                    // resends the follow-up command. The other two modes splice at offset 20 and
                    // only send the setting command.
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        // The new value is the first 21 characters, then the inserted string, then
                        // the 5 characters at indices 22 to 26. So index 21 is replaced and
                        // everything from index 27 on is dropped. Example: a 30-character value
                        // with a one-character insert becomes 21 + 1 + 5 = 27 characters. A value
                        // shorter than 27 characters makes Substring throw
                        // ArgumentOutOfRangeException.
                        string ad = oiOppositeBandInfo.Substring(0, 21) +
                                    EmbeddedStrings.ReadString(17654) +
                                    oiOppositeBandInfo.Substring(22, 5);
                        oiOppositeBandInfo = ad;
                        string bg = radioLink.SendCommand(
                            EmbeddedStrings.ReadString(17830), true);
                        // mdCached changes here but mdMode does not, and BuildInfoFrames is not
                        // called on this path.
                        mdCached = EmbeddedStrings.ReadString(69509);
                        string bk = radioLink.SendCommand(
                            EmbeddedStrings.ReadString(51756), true);
                    }
                    else
                    {
                        // The same splice one position earlier: it keeps indices 0 to 19, replaces
                        // index 20, appends indices 21 to 25 and drops the rest. This path needs
                        // at least 26 characters.
                        string ae = oiOppositeBandInfo.Substring(0, 20) +
                                    EmbeddedStrings.ReadString(17654) +
                                    oiOppositeBandInfo.Substring(21, 5);
                        oiOppositeBandInfo = ae;
                        string bp = radioLink.SendCommand(
                            EmbeddedStrings.ReadString(17830), true);
                    }
                }
                else
                {
                    // Modes outside the three listed ones get a separate command and update only
                    // mdSubCached and mdSubMode. mdCached, mdMode and oiOppositeBandInfo stay as
                    // they were.
                    string bq = radioLink.SendCommand(
                        EmbeddedStrings.ReadString(41112), true);
                    mdSubCached = EmbeddedStrings.ReadString(211313);
                    mdSubMode = EmbeddedStrings.ReadString(23493);
                }
            }

            // Runs after either path's commands. CancelSpeech is called first so that any
            // announcement still in progress is stopped before this handler's text is spoken.
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(
                    EmbeddedStrings.ReadString(128163));
            }
        }

        /// <summary>
        /// Same layout as ApplyBandModeOne with its own caption, setting command and cached values.
        /// The spliced string, the follow-up command and the three CurrentMode values it compares
        /// against are the same strings the other handlers use.
        /// </summary>
        private void ApplyBandModeTwo()
        {
            PrimaryButton.Text = EmbeddedStrings.ReadString(39881);
            if (!isSecondaryMode)
            {
                // As in the first handler, mdCached and mdMode are assigned only after the command
                // is sent, and BuildInfoFrames follows both assignments.
                radioLink.SendCommand(EmbeddedStrings.ReadString(71712), true);
                mdCached = EmbeddedStrings.ReadString(69572);
                mdMode = EmbeddedStrings.ReadString(39811);
                BuildInfoFrames();
                string ao = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
            }
            else
            {
                if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
                    CurrentMode == EmbeddedStrings.ReadString(42068) ||
                    CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        // Splice at offset 21 for the third listed mode. The character at index 21
                        // is replaced, characters 22 to 26 are kept and the tail is dropped. This
                        // step needs at least 27 characters.
                        string ad = oiOppositeBandInfo.Substring(0, 21) +
                                    EmbeddedStrings.ReadString(17654) +
                                    oiOppositeBandInfo.Substring(22, 5);
                        oiOppositeBandInfo = ad;
                        string bg = radioLink.SendCommand(
                            EmbeddedStrings.ReadString(71712), true);
                        mdCached = EmbeddedStrings.ReadString(69572);
                        string bk = radioLink.SendCommand(
                            EmbeddedStrings.ReadString(51756), true);
                    }
                    else
                    {
                        // The offset-20 variant for the other two listed modes needs at least 26
                        // characters.
                        string ae = oiOppositeBandInfo.Substring(0, 20) +
                                    EmbeddedStrings.ReadString(17654) +
                                    oiOppositeBandInfo.Substring(21, 5);
                        oiOppositeBandInfo = ae;
                        string bq = radioLink.SendCommand(
                            EmbeddedStrings.ReadString(71712), true);
                    }
                }
                else
                {
                    // The sub-field command for this handler. mdSubCached and mdSubMode are
                    // assigned right after it, without looking at what it returns.
                    radioLink.SendCommand(
                        EmbeddedStrings.ReadString(230488), true);
                    mdSubCached = EmbeddedStrings.ReadString(228567);
                    mdSubMode = EmbeddedStrings.ReadString(39915);
                }
            }

            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(
                    EmbeddedStrings.ReadString(128186));
            }
        }

        /// <summary>
        /// Third handler; its shape matches the first two, and only the strings it reads differ.
        /// </summary>
        private void ApplyBandModeThree()
        {
            PrimaryButton.Text = EmbeddedStrings.ReadString(69630);
            if (!isSecondaryMode)
            {
                string ak = radioLink.SendCommand(EmbeddedStrings.ReadString(71701), true);
                mdCached = EmbeddedStrings.ReadString(69563);
                mdMode = EmbeddedStrings.ReadString(39806);
                BuildInfoFrames();
                radioLink.SendCommand(
                    EmbeddedStrings.ReadString(51756), true);
            }
            else
            {
                if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
                    CurrentMode == EmbeddedStrings.ReadString(42068) ||
                    CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        // The splice runs before any command on this branch. A too-short
                        // oiOppositeBandInfo throws here, and then neither SendCommand call below
                        // is made.
                        string ad = oiOppositeBandInfo.Substring(0, 21) +
                                    EmbeddedStrings.ReadString(17654) +
                                    oiOppositeBandInfo.Substring(22, 5);
                        oiOppositeBandInfo = ad;
                        radioLink.SendCommand(
                            EmbeddedStrings.ReadString(71701), true);
                        mdCached = EmbeddedStrings.ReadString(69563);
                        radioLink.SendCommand(
                            EmbeddedStrings.ReadString(51756), true);
                    }
                    else
                    {
                        string ae = oiOppositeBandInfo.Substring(0, 20) +
                                    EmbeddedStrings.ReadString(17654) +
                                    oiOppositeBandInfo.Substring(21, 5);
                        oiOppositeBandInfo = ae;
                        // On this branch the form's state change is limited to the splice. Only
                        // the setting command is sent, with no follow-up command and no cached
                        // field update.
                        string bp = radioLink.SendCommand(
                            EmbeddedStrings.ReadString(71701), true);
                    }
                }
                else
                {
                    // Any CurrentMode outside the three listed values ends up here and changes
                    // only the sub fields.
                    string bs = radioLink.SendCommand(
                        EmbeddedStrings.ReadString(230499), true);
                    mdSubCached = EmbeddedStrings.ReadString(230510);
                    mdSubMode = EmbeddedStrings.ReadString(39910);
                }
            }

            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(
                    EmbeddedStrings.ReadString(128242));
            }
        }

        /// <summary>
        /// Unlike the first three handlers, on the secondary path this one also sets ExtraButton to
        /// the same caption string that PrimaryButton receives.
        /// </summary>
        private void ApplyBandModeFour()
        {
            PrimaryButton.Text =
                EmbeddedStrings.ReadString(128074);
            if (!isSecondaryMode)
            {
                string ak = radioLink.SendCommand(EmbeddedStrings.ReadString(71723), true);
                mdCached = EmbeddedStrings.ReadString(69608);
                mdMode = EmbeddedStrings.ReadString(69240);
                BuildInfoFrames();
                string ao = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
            }
            else
            {
                // ExtraButton is set before the CurrentMode checks, so its caption changes on the
                // secondary path whichever branch follows.
                ExtraButton.Text = EmbeddedStrings.ReadString(128074);
                if (
                    CurrentMode == EmbeddedStrings.ReadString(42139) ||
                    CurrentMode == EmbeddedStrings.ReadString(42068) ||
                    CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    // Here too, only the third listed mode uses offset 21 and also resends the
                    // follow-up command.
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        string ad = oiOppositeBandInfo.Substring(0, 21) +
                                    EmbeddedStrings.ReadString(17654) +
                                    oiOppositeBandInfo.Substring(22, 5);
                        oiOppositeBandInfo = ad;
                        string bh = radioLink.SendCommand(
                            EmbeddedStrings.ReadString(71723), true);
                        mdCached = EmbeddedStrings.ReadString(69608);
                        string bj = radioLink.SendCommand(
                            EmbeddedStrings.ReadString(51756), true);
                    }
                    else
                    {
                        string ae = oiOppositeBandInfo.Substring(0, 20) +
                                    EmbeddedStrings.ReadString(17654) +
                                    oiOppositeBandInfo.Substring(21, 5);
                        oiOppositeBandInfo = ae;
                        // The setting command is sent after the splice, so an exception from
                        // Substring stops it from being sent.
                        string br = radioLink.SendCommand(
                            EmbeddedStrings.ReadString(71723), true);
                    }
                }
                else
                {
                    // The sub-field command, with mdSubCached and mdSubMode updated after it.
                    string bu = radioLink.SendCommand(
                        EmbeddedStrings.ReadString(230519), true);
                    mdSubCached = EmbeddedStrings.ReadString(230530);
                    mdSubMode = EmbeddedStrings.ReadString(227742);
                }
            }

            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(
                    EmbeddedStrings.ReadString(128290));
            }
        }

        /// <summary>
        /// The fifth and sixth handlers set SecondaryButton instead of PrimaryButton, and neither
        /// touches ExtraButton. Otherwise they follow the first handler's layout.
        /// </summary>
        private void ApplyBandModeFive()
        {
            SecondaryButton.Text = EmbeddedStrings.ReadString(69617);
            if (!isSecondaryMode)
            {
                // The primary path matches the other handlers: command, then the two cached
                // fields, then BuildInfoFrames, then the follow-up command.
                string ak = radioLink.SendCommand(EmbeddedStrings.ReadString(71734), true);
                mdCached = EmbeddedStrings.ReadString(69545);
                mdMode = EmbeddedStrings.ReadString(23473);
                BuildInfoFrames();
                string ao = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
            }
            else
            {
                if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
                    CurrentMode == EmbeddedStrings.ReadString(42068) ||
                    CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        // The offset-21 splice requires at least 27 characters in
                        // oiOppositeBandInfo and keeps only the first 27 positions of the result's
                        // source.
                        string ad = oiOppositeBandInfo.Substring(0, 21) +
                                    EmbeddedStrings.ReadString(17654) +
                                    oiOppositeBandInfo.Substring(22, 5);
                        oiOppositeBandInfo = ad;
                        radioLink.SendCommand(
                            EmbeddedStrings.ReadString(71734), true);
                        mdCached = EmbeddedStrings.ReadString(69545);
                        radioLink.SendCommand(
                            EmbeddedStrings.ReadString(51756), true);
                    }
                    else
                    {
                        string ae = oiOppositeBandInfo.Substring(0, 20) +
                                    EmbeddedStrings.ReadString(17654) +
                                    oiOppositeBandInfo.Substring(21, 5);
                        oiOppositeBandInfo = ae;
                        string bn = radioLink.SendCommand(
                            EmbeddedStrings.ReadString(71734), true);
                    }
                }
                else
                {
                    // The sub-field branch for modes other than the three listed ones.
                    string bo = radioLink.SendCommand(
                        EmbeddedStrings.ReadString(230539), true);
                    mdSubCached = EmbeddedStrings.ReadString(230550);
                    mdSubMode = EmbeddedStrings.ReadString(23508);
                }
            }

            // The announcement string differs for each handler, while the cancel-then-speak order
            // stays the same in all six.
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(
                    EmbeddedStrings.ReadString(264641));
            }
        }

        /// <summary>
        /// The sixth handler sets SecondaryButton like the fifth, with its own setting command and
        /// cached values.
        /// </summary>
        private void ApplyBandModeSix()
        {
            SecondaryButton.Text = EmbeddedStrings.ReadString(14729);
            if (!isSecondaryMode)
            {
                string ak = radioLink.SendCommand(EmbeddedStrings.ReadString(71756), true);
                mdCached = EmbeddedStrings.ReadString(69599);
                mdMode = EmbeddedStrings.ReadString(69116);
                // BuildInfoFrames sits between the cache assignments and the shared follow-up
                // command, as in every other handler.
                BuildInfoFrames();
                string am = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
            }
            else
            {
                if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
                    CurrentMode == EmbeddedStrings.ReadString(42068) ||
                    CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        // The same offset-21 splice and 27-character precondition as the other
                        // handlers.
                        string ad = oiOppositeBandInfo.Substring(0, 21) +
                                    EmbeddedStrings.ReadString(17654) +
                                    oiOppositeBandInfo.Substring(22, 5);
                        oiOppositeBandInfo = ad;
                        string ba = radioLink.SendCommand(
                            EmbeddedStrings.ReadString(71756), true);
                        mdCached = EmbeddedStrings.ReadString(69599);
                        string bd = radioLink.SendCommand(
                            EmbeddedStrings.ReadString(51756), true);
                    }
                    else
                    {
                        // The offset-20 splice needs at least 26 characters, and it changes
                        // neither cached field.
                        string ae = oiOppositeBandInfo.Substring(0, 20) +
                                    EmbeddedStrings.ReadString(17654) +
                                    oiOppositeBandInfo.Substring(21, 5);
                        oiOppositeBandInfo = ae;
                        string bj = radioLink.SendCommand(
                            EmbeddedStrings.ReadString(71756), true);
                    }
                }
                else
                {
                    // The sub-field command for this handler. It does not touch
                    // oiOppositeBandInfo.
                    string bk = radioLink.SendCommand(
                        EmbeddedStrings.ReadString(230559), true);
                    mdSubCached = EmbeddedStrings.ReadString(230570);
                    mdSubMode = EmbeddedStrings.ReadString(227737);
                }
            }

            // Speech is gated only by the setting, so it runs on both the primary and secondary
            // paths.
            if (Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(
                    EmbeddedStrings.ReadString(128422));
            }
        }
    }
}
