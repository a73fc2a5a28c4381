/*
 * Sets the look of statusButton (its fore color, flat style and text) from a status string.
 * UpdateStatus first moves itself onto the UI thread when needed. It then picks one of three mode
 * groups from CurrentMode and isConnected, and one of two layouts from IsCompact. Finally it
 * compares the status against a list of strings read through EmbeddedStrings.ReadString. Only the
 * button's properties are written, and a status that matches nothing in the chosen list changes
 * nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {



        /// <summary>
        /// Takes one status string and restyles statusButton to match. It may be called from any
        /// thread, because it hands itself to the UI thread before touching the control. It returns
        /// nothing, and the look it sets stays until the next matching call.
        /// </summary>
        private void UpdateStatus(string status)
        {
            // When IsActive is false the call does nothing at all. The status is dropped, not
            // stored or queued, so the button keeps its last look until a later call arrives while
            // IsActive is true.
            if (IsActive)
            {
                // Creating delegate and calling self using Invoke
                if (InvokeRequired)
                {
                    // Invoke runs UpdateStatus again on the thread that owns the form's handle and
                    // blocks this thread until that call returns. The nested call sees
                    // InvokeRequired as false and goes to the else branch, after checking IsActive
                    // once more. The status travels in an object array to fill the delegate's
                    // single string parameter.
                    var result = Invoke(new Action<string>(UpdateStatus), new object[] { status });
                }
                else
                {
                    // receives requests to go into a state then switches to the correct appearance
                    if (CurrentMode == EmbeddedStrings.ReadString(42139) ||
                        CurrentMode == EmbeddedStrings.ReadString(42068) ||
                        CurrentMode == EmbeddedStrings.ReadString(54332)
                        )
                    {
                        // This first mode group is tested before isConnected. So a CurrentMode
                        // equal to one of its three strings lands here even while isConnected is
                        // true. In this group both layouts compare against the same four status
                        // strings and set the same colors, styles and texts, so IsCompact makes no
                        // difference to the result.
                        if (!IsCompact)
                        {
                            // Each else-if calls ReadString again for its comparison. String ==
                            // compares by value, ordinally and with case, so a status that matches
                            // none of the four strings leaves the button exactly as it was, and so
                            // does one that differs only in letter case.
                            if (status == EmbeddedStrings.ReadString(69725))
                            {
                                // In every list, the first status gives the inactive look:
                                // inactiveColor with a Popup flat style. Every later status gives
                                // activeColor with a Standard style and differs from its
                                // neighbours only in the text it shows.
                                statusButton.ForeColor = inactiveColor;
                                statusButton.FlatStyle = FlatStyle.Popup;
                                statusButton.Text = EmbeddedStrings.ReadString(128792);
                            }
                            else if (status == EmbeddedStrings.ReadString(69734))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(79080);
                            }
                            else if (status == EmbeddedStrings.ReadString(69743))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(128905);
                            }
                            else if (status == EmbeddedStrings.ReadString(69752))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(128951);
                            }
                        }
                        else
                        {
                            if (status == EmbeddedStrings.ReadString(69725))
                            {
                                statusButton.ForeColor = inactiveColor;
                                statusButton.FlatStyle = FlatStyle.Popup;
                                statusButton.Text = EmbeddedStrings.ReadString(128792);
                            }
                            else if (status == EmbeddedStrings.ReadString(69734))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(79080);
                            }
                            else if (status == EmbeddedStrings.ReadString(69743))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(128905);
                            }
                            else if (status == EmbeddedStrings.ReadString(69752))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(128951);
                            }
                        }
                    }
                    else if (CurrentMode == EmbeddedStrings.ReadString(42041) ||
                        isConnected
                        )
                    {
                        // Second group: reached when CurrentMode equals the string read for 42041.
                        // It is also reached when isConnected is true and CurrentMode matched none
                        // of the first group's three strings. Its full layout uses the same four
                        // status strings and the same four texts as the first group.
                        if (!IsCompact)
                        {
                            if (status == EmbeddedStrings.ReadString(69725))
                            {
                                statusButton.ForeColor = inactiveColor;
                                statusButton.FlatStyle = FlatStyle.Popup;
                                statusButton.Text = EmbeddedStrings.ReadString(128792);
                            }
                            else if (status == EmbeddedStrings.ReadString(69734))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(79080);
                            }
                            else if (status == EmbeddedStrings.ReadString(69743))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(128905);
                            }
                            else if (status == EmbeddedStrings.ReadString(69752))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(128951);
                            }
                        }
                        else
                        {
                            // The compact layout here compares against different status strings
                            // (228126, 228135, 228144, 211371) from the full layout. A status that
                            // restyles the full button can therefore leave the compact one
                            // unchanged, and the other way round. The four texts set are the same
                            // as in the full layout, in the same order.
                            if (status == EmbeddedStrings.ReadString(228126))
                            {
                                statusButton.ForeColor = inactiveColor;
                                statusButton.FlatStyle = FlatStyle.Popup;
                                statusButton.Text = EmbeddedStrings.ReadString(128792);
                            }
                            else if (status == EmbeddedStrings.ReadString(228135))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(79080);
                            }
                            else if (status == EmbeddedStrings.ReadString(228144))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(128905);
                            }
                            else if (status == EmbeddedStrings.ReadString(211371))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(128951);
                            }
                        }
                    }
                    else
                    {
                        // Third group: any other mode while isConnected is false. Here each list
                        // has five statuses instead of four. The string read for 128830 is
                        // inserted as the second text, so every later status shows the text that
                        // the previous status showed in the other groups.
                        if (!IsCompact)
                        {
                            if (status == EmbeddedStrings.ReadString(69725))
                            {
                                statusButton.ForeColor = inactiveColor;
                                statusButton.FlatStyle = FlatStyle.Popup;
                                statusButton.Text = EmbeddedStrings.ReadString(128792);
                            }
                            else if (status == EmbeddedStrings.ReadString(69734))
                            {
                                // Example: CurrentMode matches none of the four mode strings,
                                // isConnected is false and IsCompact is false. A status equal to
                                // the string read for 69734 then sets the text read for 128830.
                                // With isConnected true, the same status would set the text read
                                // for 79080 instead.
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(128830);
                            }
                            else if (status == EmbeddedStrings.ReadString(69743))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(79080);
                            }
                            else if (status == EmbeddedStrings.ReadString(69752))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(128905);
                            }
                            else if (status == EmbeddedStrings.ReadString(228153))
                            {
                                // The full layout of this group reuses the four status strings of
                                // the other full layouts and adds 228153 as a fifth. The compact
                                // layout below reuses the compact strings of the connected group
                                // and adds 228162.
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(128951);
                            }
                        }
                        else
                        {
                            // Compact layout of the third group: it sets the same five texts in
                            // the same order as the full layout above, but matches them against
                            // the compact status strings.
                            if (status == EmbeddedStrings.ReadString(228126))
                            {
                                statusButton.ForeColor = inactiveColor;
                                statusButton.FlatStyle = FlatStyle.Popup;
                                statusButton.Text = EmbeddedStrings.ReadString(128792);
                            }
                            else if (status == EmbeddedStrings.ReadString(228135))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                // As in the full layout, the second status shows the text read for
                                // 128830, which no other group sets. This shifts 79080 and 128905
                                // one status later than in the connected group.
                                statusButton.Text = EmbeddedStrings.ReadString(128830);
                            }
                            else if (status == EmbeddedStrings.ReadString(228144))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(79080);
                            }
                            else if (status == EmbeddedStrings.ReadString(211371))
                            {
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(128905);
                            }
                            else if (status == EmbeddedStrings.ReadString(228162))
                            {
                                // The text read for 128951 ends every list in all three groups and
                                // both layouts. So the last status a list accepts always shows
                                // that same text, even though the status string that selects it
                                // differs between lists.
                                statusButton.ForeColor = activeColor;
                                statusButton.FlatStyle = FlatStyle.Standard;
                                statusButton.Text = EmbeddedStrings.ReadString(128951);
                            }
                        }
                    }


                }
            }
        }
    }
}
