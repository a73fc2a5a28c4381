/*
 * Restyles the form's buttons and status label to reflect a code string and the form's current
 * state, moving each call onto the UI thread first. ApplyChoice clears the highlight on six
 * buttons. It then chooses one of three code tables, based on isConnected and then IsCompact. The
 * matching case highlights one or two buttons and shows a waiting message from Strings in
 * resultLabel. UpdateToggleButton switches actionButton between the same two looks, using IsMuted
 * and whether the value equals one of two Strings entries. Both methods share the activeColor and
 * inactiveColor fields and read the form state at the moment they run on the UI thread.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Works as a three-way lookup from the choice code to the buttons to highlight and the
        /// label text to show. The switches compare strings case-sensitively by content. A null or
        /// unlisted code matches no case and the switches have no default, so all six buttons end
        /// up cleared while resultLabel keeps its previous text and visibility.
        /// </summary>
        void ApplyChoice(string choice)
        {
            // When called from a worker thread, Invoke blocks until the UI thread has re-entered
            // this method with the same choice. Only that second call touches the controls,
            // because WinForms controls must be changed on the thread that created them.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ApplyChoice), new object[] { choice });
            }
            else
            {
                // Every button is reset before the switch, so only the buttons set by the matching
                // case stay highlighted. Without this reset, earlier highlights would pile up. For
                // example, if the form is connected and receives "M9A" and then "M80A", only
                // secondButton ends up highlighted.
                firstButton.ForeColor = inactiveColor;
                secondButton.ForeColor = inactiveColor;
                thirdButton.ForeColor = inactiveColor;
                fourthButton.ForeColor = inactiveColor;
                fifthButton.ForeColor = inactiveColor;
                sixthButton.ForeColor = inactiveColor;

                // Popup together with inactiveColor is the inactive look; each case restores
                // Standard with activeColor on the buttons it selects. A maintainer must change
                // both properties together to keep the two looks consistent.
                firstButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                secondButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                thirdButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                fourthButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                fifthButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                sixthButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

                // The same code can mean different buttons depending on state. Connected, "M9A"
                // highlights firstButton and shows WaitingForRadio1. Disconnected and not compact,
                // the same code highlights sixthButton plus thirdButton and shows
                // WaitingForRadio2.
                if (isConnected)
                {
                    // In the connected table, each case accepts two codes and highlights exactly
                    // one of the first five buttons. sixthButton is never highlighted on this
                    // path.
                    switch (choice)
                    {
                        case "M9A":
                        case "M19A":
                            firstButton.ForeColor = activeColor;
                            firstButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                            resultLabel.Text = Strings.WaitingForRadio1;
                            resultLabel.Visible = true;
                            break;
                        case "M80A":
                        case "M90A":
                            secondButton.ForeColor = activeColor;
                            secondButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                            resultLabel.Text = Strings.WaitingForRadio2;
                            resultLabel.Visible = true;
                            break;
                        case "M150A":
                        case "M160A":
                            thirdButton.ForeColor = activeColor;
                            thirdButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                            resultLabel.Text = Strings.WaitingForRadio3;
                            resultLabel.Visible = true;
                            break;
                        case "M230A":
                        case "M240A":
                            fourthButton.ForeColor = activeColor;
                            fourthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            // This is the only connected case whose text depends on CurrentMode.
                            // The label shows the General variant only when CurrentMode equals
                            // Strings.General; any other mode, including null, gets
                            // WaitingForRadio4.
                            if (CurrentMode == Strings.General)
                            {
                                resultLabel.Text = Strings.WaitingForRadio4General;
                            }
                            else
                            {
                                resultLabel.Text = Strings.WaitingForRadio4;
                            }

                            resultLabel.Visible = true;
                            break;
                        case "M290A":
                        case "M300A":
                            fifthButton.ForeColor = activeColor;
                            fifthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                            resultLabel.Text = Strings.WaitingForRadio5;
                            resultLabel.Visible = true;
                            break;
                    }
                }
                else
                {
                    // The non-compact table accepts one code per case. The compact table below
                    // accepts those same codes plus a second code per case. A code such as "M80B"
                    // or "M19A" therefore changes nothing here, but it does highlight a button
                    // when IsCompact is true.
                    if (!IsCompact)
                    {
                        switch (choice)
                        {
                            case "M9B":
                                firstButton.ForeColor = activeColor;
                                firstButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForAnt1;
                                resultLabel.Visible = true;
                                break;
                            case "M19B":
                                secondButton.ForeColor = activeColor;
                                secondButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForAnt2;
                                resultLabel.Visible = true;
                                break;
                            case "M29B":
                                thirdButton.ForeColor = activeColor;
                                thirdButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForRadio2;
                                resultLabel.Visible = true;
                                break;
                            // This case highlights two buttons: sixthButton together with
                            // firstButton. It shows the same WaitingForAnt1 text as "M9B", so the
                            // only visible difference between the two codes is sixthButton.
                            case "M39B":
                                sixthButton.ForeColor = activeColor;
                                sixthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                firstButton.ForeColor = activeColor;
                                firstButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForAnt1;
                                resultLabel.Visible = true;
                                break;
                            case "M49B":
                                sixthButton.ForeColor = activeColor;
                                sixthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                secondButton.ForeColor = activeColor;
                                secondButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForAnt2;
                                resultLabel.Visible = true;
                                break;
                            // Codes ending in "A" also appear in this disconnected table, but they
                            // map to different buttons than in the connected table. Four of the
                            // five add sixthButton to their highlight; "M80A" highlights
                            // fourthButton alone.
                            case "M9A":
                                sixthButton.ForeColor = activeColor;
                                sixthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                thirdButton.ForeColor = activeColor;
                                thirdButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForRadio2;
                                resultLabel.Visible = true;
                                break;
                            case "M80A":
                                fourthButton.ForeColor = activeColor;
                                fourthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForRadio4;
                                resultLabel.Visible = true;
                                break;
                            case "M150A":
                                fifthButton.ForeColor = activeColor;
                                fifthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForRadio5;
                                resultLabel.Visible = true;
                                break;
                            // Highlights the same fourthButton and shows the same WaitingForRadio4
                            // text as "M80A", adding only sixthButton. Unlike the connected table,
                            // this text does not depend on CurrentMode.
                            case "M230A":
                                sixthButton.ForeColor = activeColor;
                                sixthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                fourthButton.ForeColor = activeColor;
                                fourthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForRadio4;
                                resultLabel.Visible = true;
                                break;
                            case "M290A":
                                sixthButton.ForeColor = activeColor;
                                sixthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                fifthButton.ForeColor = activeColor;
                                fifthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForRadio5;
                                resultLabel.Visible = true;
                                break;
                        }

                    }
                    else
                    {
                        // The compact table is the non-compact table widened: each case carries
                        // one extra code, and the buttons and label text stay the same. For
                        // example, "M150B" behaves exactly like "M39B", highlighting sixthButton
                        // and firstButton and showing WaitingForAnt1.
                        switch (choice)
                        {
                            case "M9B":
                            case "M80B":
                                firstButton.ForeColor = activeColor;
                                firstButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForAnt1;
                                resultLabel.Visible = true;
                                break;
                            case "M19B":
                            case "M90B":
                                secondButton.ForeColor = activeColor;
                                secondButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForAnt2;
                                resultLabel.Visible = true;
                                break;
                            case "M29B":
                            case "M140B":
                                thirdButton.ForeColor = activeColor;
                                thirdButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForRadio2;
                                resultLabel.Visible = true;
                                break;
                            case "M39B":
                            case "M150B":
                                sixthButton.ForeColor = activeColor;
                                sixthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                firstButton.ForeColor = activeColor;
                                firstButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForAnt1;
                                resultLabel.Visible = true;
                                break;
                            case "M49B":
                            case "M230B":
                                sixthButton.ForeColor = activeColor;
                                sixthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                secondButton.ForeColor = activeColor;
                                secondButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForAnt2;
                                resultLabel.Visible = true;
                                break;
                            // "M19A" joins "M9A" only in this compact table. The connected table
                            // sends both codes to firstButton, but here they highlight sixthButton
                            // and thirdButton with WaitingForRadio2.
                            case "M9A":
                            case "M19A":
                                sixthButton.ForeColor = activeColor;
                                sixthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                thirdButton.ForeColor = activeColor;
                                thirdButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForRadio2;
                                resultLabel.Visible = true;
                                break;
                            case "M80A":
                            case "M90A":
                                fourthButton.ForeColor = activeColor;
                                fourthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForRadio4;
                                resultLabel.Visible = true;
                                break;
                            case "M150A":
                            case "M160A":
                                fifthButton.ForeColor = activeColor;
                                fifthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForRadio5;
                                resultLabel.Visible = true;
                                break;
                            case "M230A":
                            case "M240A":
                                sixthButton.ForeColor = activeColor;
                                sixthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                fourthButton.ForeColor = activeColor;
                                fourthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForRadio4;
                                resultLabel.Visible = true;
                                break;
                            case "M290A":
                            case "M300A":
                                sixthButton.ForeColor = activeColor;
                                sixthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                                fifthButton.ForeColor = activeColor;
                                fifthButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                                resultLabel.Text = Strings.WaitingForRadio5;
                                resultLabel.Visible = true;
                                break;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Sets actionButton to one of two states: inactive (Popup, inactiveColor, Radio1MHZ text)
        /// or active (Standard, activeColor, Radio1kkHz text). Unlike ApplyChoice, it sets every
        /// property in both branches, so it needs no reset step before choosing.
        /// </summary>
        void UpdateToggleButton(string value)
        {
            // Uses the same pattern as ApplyChoice: a blocking Invoke re-enters with the same
            // value on the UI thread, and only that call changes actionButton.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateToggleButton), new object[] { value });
            }
            else
            {

                // IsMuted chooses which Strings entry counts as the inactive value: CAT1 when not
                // muted, CAT2 when muted. Any other value, including null, gives the active look.
                // For example, with IsMuted false and value equal to CAT2, the button shows
                // Radio1kkHz in activeColor.
                if (!IsMuted)
                {
                    // String equality here compares content, not reference. A value built
                    // elsewhere with the same characters as Strings.CAT1 still selects the
                    // inactive look.
                    if (value == Strings.CAT1)
                    {
                        actionButton.ForeColor = inactiveColor;
                        actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

                        actionButton.Text = Strings.Radio1MHZ;

                    }
                    else
                    {
                        actionButton.ForeColor = activeColor;
                        actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                        actionButton.Text = Strings.Radio1kkHz;
                    }
                }
                else
                {
                    // On the muted path CAT1 no longer matches, so a CAT1 value here falls to the
                    // else branch and gives the active look.
                    if (value == Strings.CAT2)
                    {
                        actionButton.ForeColor = inactiveColor;
                        actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

                        actionButton.Text = Strings.Radio1MHZ;
                    }
                    else
                    {
                        actionButton.ForeColor = activeColor;
                        actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                        actionButton.Text = Strings.Radio1kkHz;
                    }
                }
            }
        }
    }
}
