/*
 * Highlights the form's slot buttons and a toggle button to match a selection string, by comparing
 * that string with texts read from EmbeddedStrings by numeric key. Either method can be called
 * from any thread, because each one re-runs itself through Control.Invoke so that all control
 * changes happen on the UI thread. UpdateButtonStates clears all six slot buttons, then lights one
 * or two of them and sets statusLabel, using a key table chosen by the isAltMode and
 * isSecondaryMode flags. UpdateToggleButton gives ToggleButton one of two looks, and
 * hasPendingUpdate decides which key means the inactive look.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Maps the current selection text to the highlighted buttons. A selection that matches no
        /// key leaves every slot button cleared and leaves statusLabel's text and visibility as
        /// they were.
        /// </summary>
        private void UpdateButtonStates(string selection)
        {
            // Invoke blocks the calling thread until the UI thread has run this same method with
            // the same argument. On that second pass InvokeRequired is false, so the work in the
            // else branch is done once.
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateButtonStates), new object[]
                {
                    selection
                });
            }
            else
            {
                // Every slot button is reset to the inactive color before any branch runs, so an
                // earlier highlight never lingers. The branches below only turn buttons on.
                SlotButton4.ForeColor = inactiveColor;
                SlotButton3.ForeColor = inactiveColor;
                SlotButton2.ForeColor = inactiveColor;
                SlotButton1.ForeColor = inactiveColor;
                slotFiveButton.ForeColor = inactiveColor;
                slotSixButton.ForeColor = inactiveColor;
                // Popup style draws a button flat until the pointer is over it, while the Standard
                // style used for lit buttons draws it raised, so style as well as color marks an
                // active slot.
                SlotButton4.FlatStyle = FlatStyle.Popup;
                SlotButton3.FlatStyle = FlatStyle.Popup;
                SlotButton2.FlatStyle = FlatStyle.Popup;
                SlotButton1.FlatStyle = FlatStyle.Popup;
                slotFiveButton.FlatStyle = FlatStyle.Popup;
                slotSixButton.FlatStyle = FlatStyle.Popup;
                // Three key tables follow: alt mode, normal mode, and normal mode with
                // isSecondaryMode set. isAltMode is checked first, so isSecondaryMode has no
                // effect while alt mode is on. Each else-if chain stops at its first match, so if
                // a selection equals more than one key, branch order decides the result.
                if (isAltMode)
                {
                    // In alt mode each branch accepts either of two keys and lights exactly one
                    // button, and slotSixButton is never lit. For example, a selection equal to
                    // the text of key 228171 lights SlotButton4 alone here, while the same key
                    // lights slotSixButton plus SlotButton2 in the normal tables below.
                    if (selection == EmbeddedStrings.ReadString(228171) || selection == EmbeddedStrings.ReadString(228180))
                    {
                        SlotButton4.ForeColor = activeColor;
                        SlotButton4.FlatStyle = FlatStyle.Standard;
                        statusLabel.Text = EmbeddedStrings.ReadString(228261);
                        statusLabel.Visible = true;
                    }
                    else if (selection == EmbeddedStrings.ReadString(228189) || selection == EmbeddedStrings.ReadString(228198))
                    {
                        SlotButton3.ForeColor = activeColor;
                        SlotButton3.FlatStyle = FlatStyle.Standard;
                        statusLabel.Text = EmbeddedStrings.ReadString(228274);
                        statusLabel.Visible = true;
                    }
                    else if (selection == EmbeddedStrings.ReadString(228207) || selection == EmbeddedStrings.ReadString(228216))
                    {
                        SlotButton2.ForeColor = activeColor;
                        SlotButton2.FlatStyle = FlatStyle.Standard;
                        statusLabel.Text = EmbeddedStrings.ReadString(228285);
                        statusLabel.Visible = true;
                    }
                    else if (selection == EmbeddedStrings.ReadString(228225) || selection == EmbeddedStrings.ReadString(228234))
                    {
                        SlotButton1.ForeColor = activeColor;
                        SlotButton1.FlatStyle = FlatStyle.Standard;
                        // This is the only alt-mode branch whose status text varies: it picks one
                        // of two messages by comparing CurrentMode with the text of key 54332.
                        if (CurrentMode == EmbeddedStrings.ReadString(54332))
                        {
                            statusLabel.Text = EmbeddedStrings.ReadString(228300);
                        }
                        else
                        {
                            statusLabel.Text = EmbeddedStrings.ReadString(228313);
                        }

                        statusLabel.Visible = true;
                    }
                    else if (selection == EmbeddedStrings.ReadString(228243) || selection == EmbeddedStrings.ReadString(228252))
                    {
                        slotFiveButton.ForeColor = activeColor;
                        slotFiveButton.FlatStyle = FlatStyle.Standard;
                        statusLabel.Text = EmbeddedStrings.ReadString(228326);
                        statusLabel.Visible = true;
                    }
                }
                else
                {

                    // Without the secondary flag, each branch matches a single key. Several
                    // branches light slotSixButton together with another button, and the status
                    // text follows the other button, so slotSixButton plus SlotButton4 shows the
                    // same message (key 228384) as SlotButton4 alone.
                    if (!isSecondaryMode)
                    {
                        if (selection == EmbeddedStrings.ReadString(228339))
                        {
                            SlotButton4.ForeColor = activeColor;
                            SlotButton4.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228384);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228348))
                        {
                            SlotButton3.ForeColor = activeColor;
                            SlotButton3.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228397);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228357))
                        {
                            SlotButton2.ForeColor = activeColor;
                            SlotButton2.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228274);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228366))
                        {
                            slotSixButton.ForeColor = activeColor;
                            slotSixButton.FlatStyle = FlatStyle.Standard;
                            SlotButton4.ForeColor = activeColor;
                            SlotButton4.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228384);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228375))
                        {
                            slotSixButton.ForeColor = activeColor;
                            slotSixButton.FlatStyle = FlatStyle.Standard;
                            SlotButton3.ForeColor = activeColor;
                            SlotButton3.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228397);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228171))
                        {
                            // Key 228171 reaches this branch only outside alt mode; in the
                            // alt-mode table it selects SlotButton4. The mode flags are read at
                            // call time, so they decide which highlight a given selection
                            // produces.
                            slotSixButton.ForeColor = activeColor;
                            slotSixButton.FlatStyle = FlatStyle.Standard;
                            SlotButton2.ForeColor = activeColor;
                            SlotButton2.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228274);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228189))
                        {
                            // SlotButton1 is lit alone for key 228189 but together with
                            // slotSixButton for key 228225, and both cases show the message of key
                            // 228313. In alt mode, by contrast, SlotButton1's message depends on
                            // CurrentMode.
                            SlotButton1.ForeColor = activeColor;
                            SlotButton1.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228313);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228207))
                        {
                            slotFiveButton.ForeColor = activeColor;
                            slotFiveButton.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228326);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228225))
                        {
                            slotSixButton.ForeColor = activeColor;
                            slotSixButton.FlatStyle = FlatStyle.Standard;
                            SlotButton1.ForeColor = activeColor;
                            SlotButton1.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228313);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228243))
                        {
                            slotSixButton.ForeColor = activeColor;
                            slotSixButton.FlatStyle = FlatStyle.Standard;
                            slotFiveButton.ForeColor = activeColor;
                            slotFiveButton.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228326);
                            statusLabel.Visible = true;
                        }
                    }
                    else
                    {
                        // With isSecondaryMode set, each branch accepts the same first key as the
                        // matching non-secondary branch, plus one extra key. A selection that the
                        // normal table recognises therefore lights the same buttons and shows the
                        // same message here.
                        if (selection == EmbeddedStrings.ReadString(228339) || selection == EmbeddedStrings.ReadString(228408))
                        {
                            SlotButton4.ForeColor = activeColor;
                            SlotButton4.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228384);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228348) || selection == EmbeddedStrings.ReadString(228417))
                        {
                            SlotButton3.ForeColor = activeColor;
                            SlotButton3.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228397);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228357) || selection == EmbeddedStrings.ReadString(228426))
                        {
                            SlotButton2.ForeColor = activeColor;
                            SlotButton2.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228274);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228366) || selection == EmbeddedStrings.ReadString(211380))
                        {
                            slotSixButton.ForeColor = activeColor;
                            slotSixButton.FlatStyle = FlatStyle.Standard;
                            SlotButton4.ForeColor = activeColor;
                            SlotButton4.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228384);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228375) || selection == EmbeddedStrings.ReadString(228435))
                        {
                            slotSixButton.ForeColor = activeColor;
                            slotSixButton.FlatStyle = FlatStyle.Standard;
                            SlotButton3.ForeColor = activeColor;
                            SlotButton3.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228397);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228171) || selection == EmbeddedStrings.ReadString(228180))
                        {
                            // The second keys from this branch onward (228180, 228198, 228216,
                            // 228234, 228252) are the same alternates the alt-mode table accepts,
                            // but here they map to the normal-mode buttons. For example, 228180
                            // lights slotSixButton and SlotButton2 here, instead of SlotButton4
                            // alone.
                            slotSixButton.ForeColor = activeColor;
                            slotSixButton.FlatStyle = FlatStyle.Standard;
                            SlotButton2.ForeColor = activeColor;
                            SlotButton2.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228274);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228189) || selection == EmbeddedStrings.ReadString(228198))
                        {
                            SlotButton1.ForeColor = activeColor;
                            SlotButton1.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228313);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228207) || selection == EmbeddedStrings.ReadString(228216))
                        {
                            slotFiveButton.ForeColor = activeColor;
                            slotFiveButton.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228326);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228225) || selection == EmbeddedStrings.ReadString(228234))
                        {
                            slotSixButton.ForeColor = activeColor;
                            slotSixButton.FlatStyle = FlatStyle.Standard;
                            SlotButton1.ForeColor = activeColor;
                            SlotButton1.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228313);
                            statusLabel.Visible = true;
                        }
                        else if (selection == EmbeddedStrings.ReadString(228243) || selection == EmbeddedStrings.ReadString(228252))
                        {
                            slotSixButton.ForeColor = activeColor;
                            slotSixButton.FlatStyle = FlatStyle.Standard;
                            slotFiveButton.ForeColor = activeColor;
                            slotFiveButton.FlatStyle = FlatStyle.Standard;
                            statusLabel.Text = EmbeddedStrings.ReadString(228326);
                            statusLabel.Visible = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets ToggleButton to one of two looks: inactive color, Popup style and the text of key
        /// 69810, or active color, Standard style and the text of key 69821.
        /// </summary>
        private void UpdateToggleButton(string selection)
        {
            // Uses the same marshalling as UpdateButtonStates, so a call from a worker thread
            // waits until the UI thread has finished the update.
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateToggleButton), new object[]
                {
                    selection
                });
            }
            else
            {
                // hasPendingUpdate only decides which key stands for the inactive look: key 69799
                // when the flag is false, key 228444 when it is true. Every other selection gets
                // the active look, so the same selection can show either look depending on the
                // flag.
                if (!hasPendingUpdate)
                {
                    if (selection == EmbeddedStrings.ReadString(69799))
                    {
                        ToggleButton.ForeColor = inactiveColor;
                        ToggleButton.FlatStyle = FlatStyle.Popup;
                        ToggleButton.Text = EmbeddedStrings.ReadString(69810);
                        return;
                    }
                    else
                    {
                        // Unlike UpdateButtonStates, there is no reset step here. Both branches
                        // set color, style and text together, so the button never keeps a mix of
                        // old and new settings.
                        ToggleButton.ForeColor = activeColor;
                        ToggleButton.FlatStyle = FlatStyle.Standard;
                        ToggleButton.Text = EmbeddedStrings.ReadString(69821);
                        return;
                    }
                }
                else
                {
                    if (selection == EmbeddedStrings.ReadString(228444))
                    {
                        ToggleButton.ForeColor = inactiveColor;
                        ToggleButton.FlatStyle = FlatStyle.Popup;
                        ToggleButton.Text = EmbeddedStrings.ReadString(69810);
                        return;
                    }
                    else
                    {
                        // Reached by every selection other than the text of key 228444 while
                        // hasPendingUpdate is true.
                        ToggleButton.ForeColor = activeColor;
                        ToggleButton.FlatStyle = FlatStyle.Standard;
                        ToggleButton.Text = EmbeddedStrings.ReadString(69821);
                    }
                }
            }
        }
    }
}
