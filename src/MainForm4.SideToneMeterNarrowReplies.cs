/*
 * Reflects status replies in the form's controls. One method sets the toggle button's look from
 * the third character of a reply. Another uses that same character to choose which content panel
 * is in front and which menu item is checked. A third styles the language button from the whole
 * reply and, in one mode, also sends a command over radioLink. Each method re-invokes itself on
 * the UI thread when called from another thread, and all of them read shared form state
 * (isConnected, CurrentMode, IsCompact); the active look always pairs activeColor with Standard
 * style, the inactive look inactiveColor with Popup.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Shows the toggle as inactive only when the reply's third character equals the string
        /// read at 23807; every other character gives the active look. A reply shorter than three
        /// characters makes Substring throw ArgumentOutOfRangeException, and a null reply throws
        /// NullReferenceException.
        /// </summary>
        private void UpdateToggleButton2(string status)
        {
            if (InvokeRequired)
            {
                // Control.Invoke blocks the calling thread until the UI thread has run this same
                // method with the same reply, so the styling below only ever runs on the UI
                // thread.
                this.Invoke(new Action<string>(UpdateToggleButton2), new object[] { status });
            }
            else if (status.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
            {
                toggleButton.ForeColor = inactiveColor;
                toggleButton.FlatStyle = FlatStyle.Popup;
            }
            else
            {
                toggleButton.ForeColor = activeColor;
                toggleButton.FlatStyle = FlatStyle.Standard;
            }
        }

        /// <summary>
        /// Uses the reply's third character to pick one of the content panels, brings it to the
        /// front and checks exactly one of the six menu items so the menu matches the visible
        /// panel. A character that matches no branch leaves both the panels and the menu unchanged.
        /// </summary>
        private void ShowPage(string status)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(ShowPage), new object[] { status });
            }
            else
            {
                // While connected, incoming page replies are ignored, so the user's current page
                // is not switched under them.
                if (isConnected)
                {
                    return;
                }

                // The same page characters map to different panels depending on CurrentMode. Any
                // mode other than the one read at 42112 uses this first table, which also knows
                // the character read at 23813 for the network panel.
                if (CurrentMode != EmbeddedStrings.ReadString(42112))
                {
                    // Only index 2 is used, so the reply must be at least three characters long or
                    // Substring throws.
                    string page = status.Substring(2, 1);
                    if (page == EmbeddedStrings.ReadString(23807))
                    {
                        // Every branch sets all six Checked flags explicitly rather than clearing
                        // only the previous one, so no earlier menu state can survive a page
                        // change.
                        aboutPanel.BringToFront();
                        homeMenuItem.Checked = false;
                        aboutMenuItem.Checked = true;
                        displayMenuItem.Checked = false;
                        alarmMenuItem.Checked = false;
                        mediaMenuItem.Checked = false;
                        menuItemPanel5.Checked = false;
                    }
                    else if (page == EmbeddedStrings.ReadString(17677))
                    {
                        homePanel.BringToFront();
                        homeMenuItem.Checked = true;
                        aboutMenuItem.Checked = false;
                        displayMenuItem.Checked = false;
                        alarmMenuItem.Checked = false;
                        mediaMenuItem.Checked = false;
                        menuItemPanel5.Checked = false;
                    }
                    else if (page == EmbeddedStrings.ReadString(17654))
                    {
                        alarmPanel.BringToFront();
                        homeMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        displayMenuItem.Checked = false;
                        alarmMenuItem.Checked = true;
                        mediaMenuItem.Checked = false;
                        menuItemPanel5.Checked = false;
                    }
                    else if (page == EmbeddedStrings.ReadString(17680))
                    {
                        mediaPanel.BringToFront();
                        homeMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        displayMenuItem.Checked = false;
                        alarmMenuItem.Checked = false;
                        mediaMenuItem.Checked = true;
                        menuItemPanel5.Checked = false;
                    }
                    else if (page == EmbeddedStrings.ReadString(23810))
                    {
                        displayPanel.BringToFront();
                        homeMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        displayMenuItem.Checked = true;
                        alarmMenuItem.Checked = false;
                        mediaMenuItem.Checked = false;
                        menuItemPanel5.Checked = false;
                    }
                    else if (page == EmbeddedStrings.ReadString(23813))
                    {
                        // The network panel is paired with menuItemPanel5, the only menu item
                        // checked here.
                        networkPanel.BringToFront();
                        homeMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        displayMenuItem.Checked = false;
                        alarmMenuItem.Checked = false;
                        mediaMenuItem.Checked = false;
                        menuItemPanel5.Checked = true;
                    }
                }
                else
                {
                    if (isConnected)
                    {
                        return;
                    }

                    // In the mode read at 42112 the mapping is shifted: for example, the character
                    // read at 23807 brings up the alarm panel here but the about panel in the
                    // other mode, and the one read at 17654 brings up display instead of alarm.
                    string page = status.Substring(2, 1);
                    if (page == EmbeddedStrings.ReadString(23807))
                    {
                        alarmPanel.BringToFront();
                        homeMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        displayMenuItem.Checked = false;
                        alarmMenuItem.Checked = true;
                        mediaMenuItem.Checked = false;
                        menuItemPanel5.Checked = false;
                    }
                    else if (page == EmbeddedStrings.ReadString(17677))
                    {
                        homePanel.BringToFront();
                        homeMenuItem.Checked = true;
                        aboutMenuItem.Checked = false;
                        displayMenuItem.Checked = false;
                        alarmMenuItem.Checked = false;
                        mediaMenuItem.Checked = false;
                        menuItemPanel5.Checked = false;
                    }
                    else if (page == EmbeddedStrings.ReadString(17654))
                    {
                        displayPanel.BringToFront();
                        homeMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        displayMenuItem.Checked = true;
                        alarmMenuItem.Checked = false;
                        mediaMenuItem.Checked = false;
                        menuItemPanel5.Checked = false;
                    }
                    else if (page == EmbeddedStrings.ReadString(17680))
                    {
                        mediaPanel.BringToFront();
                        homeMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        displayMenuItem.Checked = false;
                        alarmMenuItem.Checked = false;
                        mediaMenuItem.Checked = true;
                        menuItemPanel5.Checked = false;
                    }
                    else if (page == EmbeddedStrings.ReadString(23810))
                    {
                        // This table has no case for the character read at 23813, so in this mode
                        // that reply leaves the network panel and its menu item as they are.
                        aboutPanel.BringToFront();
                        homeMenuItem.Checked = false;
                        aboutMenuItem.Checked = true;
                        displayMenuItem.Checked = false;
                        alarmMenuItem.Checked = false;
                        mediaMenuItem.Checked = false;
                        menuItemPanel5.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Updates languageButton from a full status reply, compared as a whole string rather than
        /// by one character. Invoke is used whenever the call arrives off the UI thread, whether
        /// or not IsActive is true.
        /// </summary>
        private void UpdateLanguageButton(string status)
        {
            // When the call is already on the UI thread it falls through to the styling below,
            // whatever IsActive is.
            if (IsActive || InvokeRequired)
            {
                if (InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateLanguageButton), new object[] { status });
                    return;
                }
            }

            // In the mode read at 148357 the isConnected guard is not applied, so the button is
            // restyled and a command is sent even while connected.
            if (CurrentMode == EmbeddedStrings.ReadString(148357))
            {
                if (!IsCompact)
                {
                    // Both outcomes send the same command; only the button's look depends on the
                    // reply. The command itself depends only on IsCompact, which also decides
                    // which reply string counts as inactive.
                    if (status == EmbeddedStrings.ReadString(69716))
                    {
                        languageButton.ForeColor = inactiveColor;
                        languageButton.FlatStyle = FlatStyle.Popup;
                        // Sent on the UI thread after the restyle, with the second argument true,
                        // as in every SendCommand call in this method.
                        radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
                    }
                    else
                    {
                        languageButton.ForeColor = activeColor;
                        languageButton.FlatStyle = FlatStyle.Standard;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
                    }
                }
                else
                {
                    // In compact layout the reply read at 228117 is the inactive one, and the
                    // command read at 68928 is sent instead.
                    if (status == EmbeddedStrings.ReadString(228117))
                    {
                        languageButton.ForeColor = inactiveColor;
                        languageButton.FlatStyle = FlatStyle.Popup;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(68928), true);
                    }
                    else
                    {
                        languageButton.ForeColor = activeColor;
                        languageButton.FlatStyle = FlatStyle.Standard;
                        radioLink.SendCommand(EmbeddedStrings.ReadString(68928), true);
                    }
                }
            }
            else
            {
                // Outside that mode, replies that arrive while connected change nothing.
                if (isConnected)
                {
                    return;
                }

                // For the two modes read at 42139 and 42068 any unrecognised reply falls to the
                // active look, so the button is always set to one of the two states.
                if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                {
                    if (!IsCompact)
                    {
                        if (status == EmbeddedStrings.ReadString(69716))
                        {
                            languageButton.ForeColor = inactiveColor;
                            languageButton.FlatStyle = FlatStyle.Popup;
                        }
                        else
                        {
                            languageButton.ForeColor = activeColor;
                            languageButton.FlatStyle = FlatStyle.Standard;
                        }
                    }
                    else
                    {
                        // Compact layout accepts either of the two inactive strings here. For
                        // example, a reply equal to the string read at 69716 shows inactive in
                        // both layouts for these modes.
                        if (status == EmbeddedStrings.ReadString(69716) || status == EmbeddedStrings.ReadString(228117))
                        {
                            languageButton.ForeColor = inactiveColor;
                            languageButton.FlatStyle = FlatStyle.Popup;
                        }
                        else
                        {
                            languageButton.ForeColor = activeColor;
                            languageButton.FlatStyle = FlatStyle.Standard;
                        }
                    }
                }
                else
                {
                    // In all remaining modes only two exact replies are recognised per layout; any
                    // other reply leaves the button's current look untouched.
                    if (!IsCompact)
                    {
                        if (status == EmbeddedStrings.ReadString(69716))
                        {
                            languageButton.ForeColor = inactiveColor;
                            languageButton.FlatStyle = FlatStyle.Popup;
                        }
                        else if (status == EmbeddedStrings.ReadString(71943))
                        {
                            languageButton.ForeColor = activeColor;
                            languageButton.FlatStyle = FlatStyle.Standard;
                        }
                    }
                    else
                    {
                        // Compact layout compares against its own pair (228117 for inactive,
                        // 211141 for active) instead of the pair used in the wide layout.
                        if (status == EmbeddedStrings.ReadString(228117))
                        {
                            languageButton.ForeColor = inactiveColor;
                            languageButton.FlatStyle = FlatStyle.Popup;
                        }
                        else if (status == EmbeddedStrings.ReadString(211141))
                        {
                            languageButton.ForeColor = activeColor;
                            languageButton.FlatStyle = FlatStyle.Standard;
                        }
                    }
                }
            }
        }
    }
}
