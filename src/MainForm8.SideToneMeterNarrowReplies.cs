/*
 * Keeps three parts of the form in step with short status strings: ChannelButton's look, which of
 * six panels is in front along with the matching menu check marks, and SecondaryButton2's look,
 * which in one mode also sends a command through radioLink. Each method first re-invokes itself on
 * the UI thread when called from another thread, so every control change happens on the UI thread.
 * ShowPanel and UpdateSecondaryButton branch on shared form state (isAltMode, CurrentMode,
 * isSecondaryMode) that these methods read but never change. Every value compared against comes
 * from an EmbeddedStrings.ReadString lookup and is referred to here by its index.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Picks the button style from the third character of s (index 2). If it equals entry
        /// 23807, the button gets the inactive look (inactiveColor, Popup); any other character
        /// gives the active look (activeColor, Standard). s must hold at least three characters, or
        /// Substring throws.
        /// </summary>
        private void ApplyPrimaryButtonStyle2(string s)
        {
            if (InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the re-entrant call, and the else
                // chain keeps this caller from styling the button a second time.
                this.Invoke(new Action<string>(ApplyPrimaryButtonStyle2), new object[] { s });
            }
            else if (s.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
            {
                ChannelButton.ForeColor = inactiveColor;
                ChannelButton.FlatStyle = FlatStyle.Popup;
            }
            else
            {
                ChannelButton.ForeColor = activeColor;
                ChannelButton.FlatStyle = FlatStyle.Standard;
            }
        }

        private void ShowPanel(string foo)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(ShowPanel), new object[] { foo });
            }
            else
            {
                // While isAltMode is set, a panel request is dropped entirely: no panel moves and
                // no menu check changes.
                if (isAltMode) return;

                // Two code tables apply, and the choice depends on whether CurrentMode equals
                // entry 42112. Outside that mode, a code maps to its own panel: 23807 shows
                // Profile, 17654 shows Reports, and 23810 shows Memory.
                if (CurrentMode != EmbeddedStrings.ReadString(42112))
                {
                    // As in ApplyPrimaryButtonStyle2, the code is the single character at index 2,
                    // so foo needs at least three characters.
                    string cmd2 = foo.Substring(2, 1);
                    if (cmd2 == EmbeddedStrings.ReadString(23807))
                    {
                        // Each branch brings one panel to the front and then sets all six menu
                        // checks. The item for that panel is checked and the other five are
                        // cleared, so after any match exactly one item is checked.
                        // RightMeterOption5MenuItem is the item paired with MemoryPanel.
                        ProfilePanel.BringToFront();
                        HomeMenuItem.Checked = false;
                        ProfileMenuItem.Checked = true;
                        RightMeterOption5MenuItem.Checked = false;
                        ReportsMenuItem.Checked = false;
                        ArchiveMenuItem.Checked = false;
                        HelpMenuItem.Checked = false;
                    }
                    else if (cmd2 == EmbeddedStrings.ReadString(17677))
                    {
                        HomePanel.BringToFront();
                        HomeMenuItem.Checked = true;
                        ProfileMenuItem.Checked = false;
                        RightMeterOption5MenuItem.Checked = false;
                        ReportsMenuItem.Checked = false;
                        ArchiveMenuItem.Checked = false;
                        HelpMenuItem.Checked = false;
                    }
                    else if (cmd2 == EmbeddedStrings.ReadString(17654))
                    {
                        ReportsPanel.BringToFront();
                        HomeMenuItem.Checked = false;
                        ProfileMenuItem.Checked = false;
                        RightMeterOption5MenuItem.Checked = false;
                        ReportsMenuItem.Checked = true;
                        ArchiveMenuItem.Checked = false;
                        HelpMenuItem.Checked = false;
                    }
                    else if (cmd2 == EmbeddedStrings.ReadString(17680))
                    {
                        ArchivePanel.BringToFront();
                        HomeMenuItem.Checked = false;
                        ProfileMenuItem.Checked = false;
                        RightMeterOption5MenuItem.Checked = false;
                        ReportsMenuItem.Checked = false;
                        ArchiveMenuItem.Checked = true;
                        HelpMenuItem.Checked = false;
                    }
                    else if (cmd2 == EmbeddedStrings.ReadString(23810))
                    {
                        MemoryPanel.BringToFront();
                        HomeMenuItem.Checked = false;
                        ProfileMenuItem.Checked = false;
                        RightMeterOption5MenuItem.Checked = true;
                        ReportsMenuItem.Checked = false;
                        ArchiveMenuItem.Checked = false;
                        HelpMenuItem.Checked = false;
                    }
                    else if (cmd2 == EmbeddedStrings.ReadString(23813))
                    {
                        // Code 23813 (Help) is recognised only outside the 42112 mode.
                        HelpPanel.BringToFront();
                        HomeMenuItem.Checked = false;
                        ProfileMenuItem.Checked = false;
                        RightMeterOption5MenuItem.Checked = false;
                        ReportsMenuItem.Checked = false;
                        ArchiveMenuItem.Checked = false;
                        HelpMenuItem.Checked = true;
                    }
                }
                else
                {
                    // In the 42112 mode, three codes are remapped. For example, 23807 shows
                    // Reports instead of Profile, 17654 shows Memory instead of Reports, and 23810
                    // shows Profile instead of Memory. Home and Archive keep their usual codes.
                    // Code 23813 and any unmatched code leave the panels and checks as they were.
                    string cmd2 = foo.Substring(2, 1);
                    if (cmd2 == EmbeddedStrings.ReadString(23807))
                    {
                        ReportsPanel.BringToFront();
                        HomeMenuItem.Checked = false;
                        ProfileMenuItem.Checked = false;
                        RightMeterOption5MenuItem.Checked = false;
                        ReportsMenuItem.Checked = true;
                        ArchiveMenuItem.Checked = false;
                        HelpMenuItem.Checked = false;
                    }
                    else if (cmd2 == EmbeddedStrings.ReadString(17677))
                    {
                        HomePanel.BringToFront();
                        HomeMenuItem.Checked = true;
                        ProfileMenuItem.Checked = false;
                        RightMeterOption5MenuItem.Checked = false;
                        ReportsMenuItem.Checked = false;
                        ArchiveMenuItem.Checked = false;
                        HelpMenuItem.Checked = false;
                    }
                    else if (cmd2 == EmbeddedStrings.ReadString(17654))
                    {
                        MemoryPanel.BringToFront();
                        HomeMenuItem.Checked = false;
                        ProfileMenuItem.Checked = false;
                        RightMeterOption5MenuItem.Checked = true;
                        ReportsMenuItem.Checked = false;
                        ArchiveMenuItem.Checked = false;
                        HelpMenuItem.Checked = false;
                    }
                    else if (cmd2 == EmbeddedStrings.ReadString(17680))
                    {
                        ArchivePanel.BringToFront();
                        HomeMenuItem.Checked = false;
                        ProfileMenuItem.Checked = false;
                        RightMeterOption5MenuItem.Checked = false;
                        ReportsMenuItem.Checked = false;
                        ArchiveMenuItem.Checked = true;
                        HelpMenuItem.Checked = false;
                    }
                    else if (cmd2 == EmbeddedStrings.ReadString(23810))
                    {
                        ProfilePanel.BringToFront();
                        HomeMenuItem.Checked = false;
                        ProfileMenuItem.Checked = true;
                        RightMeterOption5MenuItem.Checked = false;
                        ReportsMenuItem.Checked = false;
                        ArchiveMenuItem.Checked = false;
                        HelpMenuItem.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Calls from another thread are marshalled to the UI thread whether or not IsActive is
        /// true, so the body always runs on the UI thread.
        /// </summary>
        private void UpdateSecondaryButton(string status)
        {
            if (IsActive || InvokeRequired)
            {
                if (InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateSecondaryButton), new object[] { status });
                    // Returning here matters because the marshalled call has already applied the
                    // update on the UI thread. Falling through would repeat the styling and, in
                    // the 148357 mode, send the radio command a second time.
                    return;
                }
            }

            // The 148357 mode is the only branch that talks to the radio, and it is reached even
            // when isAltMode is set, because that flag is tested only in the else branch. A
            // command goes out on every call. Which command is sent depends only on
            // isSecondaryMode: entry 52487 when it is off, 68928 when it is on. The status string
            // decides only the button style.
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                if (!isSecondaryMode)
                {
                    if (status == EmbeddedStrings.ReadString(69716))
                    {
                        SecondaryButton2.ForeColor = inactiveColor;
                        SecondaryButton2.FlatStyle = FlatStyle.Popup;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
                    }
                    else
                    {
                        SecondaryButton2.ForeColor = activeColor;
                        SecondaryButton2.FlatStyle = FlatStyle.Standard;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
                    }
                }
                else
                {
                    if (status == EmbeddedStrings.ReadString(228117))
                    {
                        SecondaryButton2.ForeColor = inactiveColor;
                        SecondaryButton2.FlatStyle = FlatStyle.Popup;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(68928), true);
                    }
                    else
                    {
                        SecondaryButton2.ForeColor = activeColor;
                        SecondaryButton2.FlatStyle = FlatStyle.Standard;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(68928), true);
                    }
                }
            }
            else
            {
                // Outside the 148357 mode, isAltMode blocks all styling, the same way it blocks
                // ShowPanel.
                if (isAltMode) return;

                // In modes 42139 and 42068, every status changes the button. Only the listed
                // inactive values give the Popup look, and everything else falls to the active
                // look.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                {
                    if (!isSecondaryMode)
                    {
                        if (status == EmbeddedStrings.ReadString(69716))
                        {
                            SecondaryButton2.ForeColor = inactiveColor;
                            SecondaryButton2.FlatStyle = FlatStyle.Popup;
                        }
                        else
                        {
                            SecondaryButton2.ForeColor = activeColor;
                            SecondaryButton2.FlatStyle = FlatStyle.Standard;
                        }
                    }
                    else
                    {
                        // In secondary mode here, both inactive values (69716 and 228117) count as
                        // inactive. For example, a status of 69716 still makes the button look
                        // inactive when isSecondaryMode is true.
                        if (status == EmbeddedStrings.ReadString(69716) || status == EmbeddedStrings.ReadString(228117))
                        {
                            SecondaryButton2.ForeColor = inactiveColor;
                            SecondaryButton2.FlatStyle = FlatStyle.Popup;
                        }
                        else
                        {
                            SecondaryButton2.ForeColor = activeColor;
                            SecondaryButton2.FlatStyle = FlatStyle.Standard;
                        }
                    }
                }
                else
                {
                    // In all other modes, only two status values per setting are recognised, and
                    // any other status leaves the button untouched. With isSecondaryMode off,
                    // 69716 gives the inactive look and 71943 the active look. With it on, the
                    // pair is 228117 and 211141.
                    if (!isSecondaryMode)
                    {
                        if (status == EmbeddedStrings.ReadString(69716))
                        {
                            SecondaryButton2.ForeColor = inactiveColor;
                            SecondaryButton2.FlatStyle = FlatStyle.Popup;
                        }
                        else if (status == EmbeddedStrings.ReadString(71943))
                        {
                            SecondaryButton2.ForeColor = activeColor;
                            SecondaryButton2.FlatStyle = FlatStyle.Standard;
                        }
                    }
                    else
                    {
                        if (status == EmbeddedStrings.ReadString(228117))
                        {
                            SecondaryButton2.ForeColor = inactiveColor;
                            SecondaryButton2.FlatStyle = FlatStyle.Popup;
                        }
                        else if (status == EmbeddedStrings.ReadString(211141))
                        {
                            SecondaryButton2.ForeColor = activeColor;
                            SecondaryButton2.FlatStyle = FlatStyle.Standard;
                        }
                    }
                }
            }
        }
    }
}
