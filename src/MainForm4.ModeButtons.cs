/*
 * Each handler puts the radio into a setting by sending command strings over radioLink and
 * recording the new state in the form's mode fields. All of them branch the same way. When
 * IsCompact is false, they send a command, set mdCached and mdMode, call BuildFrequencyCommands
 * and send a closing command. When IsCompact is true, they test CurrentMode: three modes patch one
 * character of oiOppositeBandInfo and send the command, and every other mode sets mdSubCached and
 * mdSubMode instead. HandleToggleClick picks ActivateToggle or DeactivateToggle from
 * toggleButton2's colour and caption.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore

    {

        /// <summary>
        /// Event handler. Its command and mode values differ from HandleSecondLoad's, but its
        /// branch structure is the same.
        /// </summary>
        private void HandleFirstLoad(object sender, EventArgs e)
        {
            

            // When not compact, only the main fields mdCached and mdMode change, whatever
            // CurrentMode is.
            if (!IsCompact)
            {
                // The first command goes out before the cached fields change, and the closing
                // command goes out after BuildFrequencyCommands returns.
                radioLink.SendCommand(EmbeddedStrings.ReadString(17819), true);
                mdCached = EmbeddedStrings.ReadString(69500);
                mdMode = EmbeddedStrings.ReadString(23448);
                // mdCached and mdMode are assigned just above, so this call sees the new values if
                // it reads them.
                BuildFrequencyCommands();
                radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);

            }
            else
            {
                // Compact layout: these three modes edit oiOppositeBandInfo, and any other mode
                // updates the mdSub fields instead.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
                    CurrentMode == EmbeddedStrings.ReadString(42068) ||
                    CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    // Only this mode also sends the closing command and updates mdCached. The
                    // other two modes send just the first command.
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        // Replaces the character at index 21 and keeps indexes 22 to 26. The
                        // string must be at least 27 characters long, or Substring throws
                        // ArgumentOutOfRangeException. Anything past index 26 is not kept, so a
                        // 27-character input becomes 26 characters plus the length of the inserted
                        // string.
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(22, 5);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(17819), true);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                        mdCached = EmbeddedStrings.ReadString(69500);
                    }
                    else
                    {
                        // Same patch one position earlier: it replaces index 20, keeps indexes 21
                        // to 25, and needs at least 26 characters.
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(21, 5);

                        radioLink.SendCommand(EmbeddedStrings.ReadString(17819), true);
                    }
                }
                else
                {
                    // Other modes in compact layout leave oiOppositeBandInfo alone. They send a
                    // pair of commands around the mdSubCached and mdSubMode updates.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(41145), true);
                    mdSubCached = EmbeddedStrings.ReadString(228002);
                    mdSubMode = EmbeddedStrings.ReadString(23488);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(68818), true);
                }

            }


        }
        /// <summary>
        /// Mirrors HandleFirstLoad step for step, with its own command, mdCached and mode strings.
        /// </summary>
        private void HandleSecondLoad(object sender, EventArgs e)

        {
            // Same order as HandleFirstLoad: command, field updates, BuildFrequencyCommands,
            // closing command.
            if (!IsCompact)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(41005), true);
                mdCached = EmbeddedStrings.ReadString(69536);
                mdMode = EmbeddedStrings.ReadString(23468);
                BuildFrequencyCommands();
                radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);

            }
            else
            {
                if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
                    CurrentMode == EmbeddedStrings.ReadString(42068) ||
                    CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        // The index-21 patch again, so oiOppositeBandInfo must hold at least 27
                        // characters.
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(22, 5);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(41005), true);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                        mdCached = EmbeddedStrings.ReadString(69536);
                    }
                    else
                    {
                        // The index-20 patch, needing at least 26 characters.
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(21, 5);

                        radioLink.SendCommand(EmbeddedStrings.ReadString(41005), true);
                    }
                }
                else
                {
                    // The trailing command matches HandleFirstLoad's, so both load handlers end
                    // this path the same way.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(41101), true);
                    mdSubCached = EmbeddedStrings.ReadString(228011);
                    mdSubMode = EmbeddedStrings.ReadString(17631);
                    radioLink.SendCommand(EmbeddedStrings.ReadString(68818), true);
                }

            }

        }

        /// <summary>
        /// The decision uses two properties, ForeColor and Text. The two methods it calls change
        /// Text but never ForeColor.
        /// </summary>
        private void HandleToggleClick(object sender, EventArgs e)

        {

            // While the colour stays activeColor, clicks alternate. Text 8291 leads to
            // DeactivateToggle, which sets text 39901. The next click takes the third branch,
            // calls ActivateToggle and restores 8291.
            if (toggleButton2.ForeColor == activeColor && toggleButton2.Text == EmbeddedStrings.ReadString(8291))
            {
                // Reached when the button shows activeColor with caption 8291.
                DeactivateToggle();
            }
            else if (toggleButton2.ForeColor == inactiveColor && toggleButton2.Text == EmbeddedStrings.ReadString(8291))
            {
                // With inactiveColor and caption 8291, every click calls ActivateToggle, and the
                // caption stays 8291.
                ActivateToggle();
            }
            else if (toggleButton2.ForeColor == activeColor && toggleButton2.Text == EmbeddedStrings.ReadString(39901))
            {
                // activeColor with caption 39901 switches back on.
                ActivateToggle();
            }
            else
            {
                // Any other pair lands here. That covers a colour that is neither activeColor nor
                // inactiveColor, and inactiveColor with caption 39901.
                DeactivateToggle();
            }

        }

        /// <summary>
        /// Sets the caption that HandleToggleClick tests, then sends the matching radio commands.
        /// </summary>
        private void ActivateToggle()
        {
            // The caption is written first. HandleToggleClick reads it on the next click to choose
            // the branch.
            toggleButton2.Text = EmbeddedStrings.ReadString(8291);
            // Unlike the load handlers, the closing command here is the one these setting methods
            // share, not the one the load handlers use.
            if (!IsCompact)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(17841), true);
                mdCached = EmbeddedStrings.ReadString(69518);
                mdMode = EmbeddedStrings.ReadString(23458);
                BuildFrequencyCommands();
                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
            }
            else
            {
                // Same three-mode test as the load handlers.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
                    CurrentMode == EmbeddedStrings.ReadString(42068) ||
                    CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        // In this path, mdCached is set between the two commands rather than after
                        // both.
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(22, 5);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(17841), true);
                        mdCached = EmbeddedStrings.ReadString(69518);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                    }
                    else
                    {
                        // The index-20 patch, needing at least 26 characters.
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(21, 5);

                        radioLink.SendCommand(EmbeddedStrings.ReadString(17841), true);
                    }
                }
                else
                {
                    // In compact layout for other modes, only one command is sent. No closing
                    // command follows, unlike the load handlers.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(41123), true);
                    mdSubCached = EmbeddedStrings.ReadString(228549);
                    mdSubMode = EmbeddedStrings.ReadString(17636);
                }
            }
        }

        /// <summary>
        /// Counterpart of ActivateToggle, with its own caption, commands and mode strings in the
        /// same branch structure.
        /// </summary>
        private void DeactivateToggle()
        {
            // This caption, paired with activeColor, makes the next click call ActivateToggle.
            toggleButton2.Text = EmbeddedStrings.ReadString(39901);
            if (!IsCompact)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(71677), true);
                mdCached = EmbeddedStrings.ReadString(69590);
                mdMode = EmbeddedStrings.ReadString(39821);
                BuildFrequencyCommands();
                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
            }
            else
            {
                if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
                    CurrentMode == EmbeddedStrings.ReadString(42068) ||
                    CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        // The index-21 patch again, needing at least 27 characters.
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(22, 5);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71677), true);
                        mdCached = EmbeddedStrings.ReadString(69590);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                    }
                    else
                    {
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(21, 5);

                        radioLink.SendCommand(EmbeddedStrings.ReadString(71677), true);
                    }
                }
                else
                {
                    // A single command with the mdSub updates, and no closing command.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230477), true);
                    mdSubCached = EmbeddedStrings.ReadString(228558);
                    mdSubMode = EmbeddedStrings.ReadString(39925);
                }
            }
        }

        /// <summary>
        /// Follows ActivateToggle's pattern but drives cacheButton and uses its own command and
        /// mode strings.
        /// </summary>
        private void ApplyCacheButtonOn()
        {
            // Only the caption changes. This method does not touch the button's colour.
            cacheButton.Text = EmbeddedStrings.ReadString(8296);
            if (!IsCompact)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(17830), true);
                mdCached = EmbeddedStrings.ReadString(69509);
                mdMode = EmbeddedStrings.ReadString(23453);
                BuildFrequencyCommands();
                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
            }
            else
            {
                // Same three-mode split and substring patches as the toggle methods.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
                    CurrentMode == EmbeddedStrings.ReadString(42068) ||
                    CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(22, 5);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(17830), true);
                        mdCached = EmbeddedStrings.ReadString(69509);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                    }
                    else
                    {
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(21, 5);

                        radioLink.SendCommand(EmbeddedStrings.ReadString(17830), true);
                    }
                }
                else
                {
                    // Other compact modes send one command and set the mdSub fields.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(41112), true);
                    mdSubCached = EmbeddedStrings.ReadString(211313);
                    mdSubMode = EmbeddedStrings.ReadString(23493);
                }
            }
        }

        /// <summary>
        /// Counterpart of ApplyCacheButtonOn, with the same structure and different strings.
        /// </summary>
        private void ApplyCacheButtonOff()
        {
            // Sets the off caption on cacheButton. The colour stays unchanged.
            cacheButton.Text = EmbeddedStrings.ReadString(39881);
            if (!IsCompact)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(71712), true);
                mdCached = EmbeddedStrings.ReadString(69572);
                mdMode = EmbeddedStrings.ReadString(39811);
                BuildFrequencyCommands();
                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
            }
            else
            {
                if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
                    CurrentMode == EmbeddedStrings.ReadString(42068) ||
                    CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(22, 5);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71712), true);
                        mdCached = EmbeddedStrings.ReadString(69572);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                    }
                    else
                    {
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(21, 5);

                        radioLink.SendCommand(EmbeddedStrings.ReadString(71712), true);
                    }
                }
                else
                {
                    // As in ApplyCacheButtonOn, no closing command follows in this branch.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230488), true);
                    mdSubCached = EmbeddedStrings.ReadString(228567);
                    mdSubMode = EmbeddedStrings.ReadString(39915);
                }
            }
        }

        /// <summary>
        /// Same structure as the toggle and cache methods, but it writes actionButton2's caption
        /// and uses its own strings.
        /// </summary>
        private void ApplyRefreshState()
        {
            // The caption is set before any command, even when a later SendCommand fails.
            actionButton2.Text = EmbeddedStrings.ReadString(69630);
            if (!IsCompact)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(71701), true);
                mdCached = EmbeddedStrings.ReadString(69563);
                mdMode = EmbeddedStrings.ReadString(39806);
                BuildFrequencyCommands();
                radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
            }
            else
            {
                // Same three-mode test and substring patches as above, so the length requirements
                // on oiOppositeBandInfo hold here too.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
                    CurrentMode == EmbeddedStrings.ReadString(42068) ||
                    CurrentMode == EmbeddedStrings.ReadString(54332))
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 21) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(22, 5);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(71701), true);
                        mdCached = EmbeddedStrings.ReadString(69563);
                        radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                    }
                    else
                    {
                        oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 20) + EmbeddedStrings.ReadString(17654) + oiOppositeBandInfo.Substring(21, 5);

                        radioLink.SendCommand(EmbeddedStrings.ReadString(71701), true);
                    }
                }
                else
                {
                    // One command, then the mdSub fields. No closing command follows.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(230499), true);
                    mdSubCached = EmbeddedStrings.ReadString(230510);
                    mdSubMode = EmbeddedStrings.ReadString(39910);
                }
            }
        }
    }
}
