/*
 * Turns keystrokes and menu clicks on the main form into text commands sent over radioLink, and
 * switches which content panel is in front. Keys F1–F8 replay macros stored in application
 * settings through SetFormat. F9 and F10 shift the frequency by StepSize, and the keypad plus and
 * minus keys move StepSize up or down a fixed ladder, so the tuning keys always use the latest
 * step. The view handlers keep one view menu item checked, clear one bar, and send a display
 * command whose text depends on CurrentMode. Settings are read on every event, so changes apply
 * without rebuilding the form.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
            /// <summary>
            /// Checks one key per press through an else-if chain, so only the first matching branch
            /// runs. The space-bar test comes last and is reached only when no function or keypad
            /// key matched.
            /// </summary>
            private void HandleKeyDown(object sender, KeyEventArgs e)
            {
                // F1 through F8 share one pattern: read a macro string from settings and pass it
                // to SetFormat only when its last character is a semicolon.
                if (e.KeyCode == Keys.F1)
                {
                    try
                    {
                        string macro = ElmeLix.Properties.Settings.Default.F1Macro;
        // An empty macro makes Substring start at index -1 and a null macro throws on Length. Both
        // exceptions land in the empty catch below, so an unset key does nothing.
        if ( macro.Substring( macro.Length - 1, 1) == ";" )
        {
            // A macro such as "XY;" is forwarded whole. A macro without a final semicolon is
            // skipped silently.
            SetFormat( macro );
        };

                    }
                    catch (Exception)
                    {
                    }
                }
                else if (e.KeyCode == Keys.F2)
                {
                    // e.Handled is not set in the F1–F8 branches, so the key event keeps its
                    // normal handling after the macro is sent.
                    try
                    {
                        string macro = ElmeLix.Properties.Settings.Default.F2Macro;
        if ( macro.Substring( macro.Length - 1, 1) == ";" )
        {
            SetFormat( macro );
        };

                    }
                    catch (Exception)
                    {
                    }
                }
                else if (e.KeyCode == Keys.F3)
                {
                    try
                    {
                        string macro = ElmeLix.Properties.Settings.Default.F3Macro;
        if ( macro.Substring( macro.Length - 1, 1) == ";" )
        {
            SetFormat( macro );
        };

                    }
                    catch (Exception)
                    {
                    }
                }
                else if (e.KeyCode == Keys.F4)
                {
                    try
                    {
                        string macro = ElmeLix.Properties.Settings.Default.F4Macro;
        if ( macro.Substring( macro.Length - 1, 1) == ";" )
        {
            SetFormat( macro );
        };

                    }
                    catch (Exception)
                    {
                    }
                }
                else if (e.KeyCode == Keys.F5)
                {
                    try
                    {
                        string macro = ElmeLix.Properties.Settings.Default.F5Macro;
        if ( macro.Substring( macro.Length - 1, 1) == ";" )
        {
            SetFormat( macro );
        };

                    }
                    catch (Exception)
                    {
                    }
                }
                else if (e.KeyCode == Keys.F6)
                {
                    try
                    {
                        string macro = ElmeLix.Properties.Settings.Default.F6Macro;
        if ( macro.Substring( macro.Length - 1, 1) == ";" )
        {
            SetFormat( macro );
        };

                    }
                    catch (Exception)
                    {
                    }
                }
                else if (e.KeyCode == Keys.F7)
                {
                    try
                    {
                        string macro = ElmeLix.Properties.Settings.Default.F7Macro;
        if ( macro.Substring( macro.Length - 1, 1) == ";" )
        {
            SetFormat( macro );
        };

                    }
                    catch (Exception)
                    {
                    }
                }
                else if (e.KeyCode == Keys.F8)
                {
                    try
                    {
                        string macro = ElmeLix.Properties.Settings.Default.F8Macro;
        if ( macro.Substring( macro.Length - 1, 1) == ";" )
        {
            SetFormat( macro );
        };

                    }
                    catch (Exception)
                    {
                    }
                }
                else if (e.KeyCode == Keys.F9)
                {
                    // Strips "FA" from the frequency text and parses the rest as a number. For
                    // example, "FA14074000" with StepSize 1000 gives 14073000. Text that does not
                    // parse throws a format exception, which this handler does not catch.
                    double newFrequency = Convert.ToDouble(FrequencyBox.Text.Replace("FA", "")) - StepSize;
                // Left-pads to eight digits so short values keep a fixed width: 7000000 becomes
                // "07000000". Values that already have eight or more digits are left as they are.
                string frequencyText = Convert.ToString(newFrequency).PadLeft(8, '0');
                // Sends the full set-frequency command, such as "FA14073000;". The reply is kept
                // in a local and not read.
                string reply = radioLink.SendCommand("FA" + frequencyText + ";", true);
                e.Handled = true;
        }
                else if (e.KeyCode == Keys.F10)
                {
                    // Mirrors F9 but adds the step. For example, "FA14074000" with step 1000 sends
                    // "FA14075000;".
                    double newFrequency = Convert.ToDouble(FrequencyBox.Text.Replace("FA", "")) + StepSize;
                string frequencyText = Convert.ToString(newFrequency).PadLeft(8, '0');
                string reply = radioLink.SendCommand("FA" + frequencyText + ";", true);
                e.Handled = true;
        }
                else if (e.KeyCode == Keys.Add)
                {
                    // Compares the text form of StepSize, so only values that print exactly as
                    // "1", "10", "100" or "1000" move up a rung. For example, 100 becomes 1000 and
                    // 1000 becomes 10000. Any other value leaves StepSize unchanged.
                    string currentStep = Convert.ToString(StepSize);
                    if (currentStep == "1")
                    {
                        StepSize = ScaleFactor;
                    }
                    else if (currentStep == "10")
                    {
                        StepSize = LargeStep;
                    }
                    else if (currentStep == "100")
                    {
                        StepSize = 1000;
                    }
                    else if (currentStep == "1000")
                    {
                        StepSize = 10000;
                    }
                    // The key is marked handled even when no rung matched and StepSize stayed the
                    // same.
                    e.Handled = true;
        }
                else if (e.KeyCode == Keys.Subtract)
                {
                    // Walks the ladder downward, also by string comparison. For example, "100"
                    // becomes ScaleFactor and "1000" becomes LargeStep. An unmatched value leaves
                    // StepSize unchanged.
                    string currentStep = Convert.ToString(StepSize);
                    if (currentStep == "10")
                    {
                        StepSize = UnitStep;
                    }
                    else if (currentStep == "100")
                    {
                        StepSize = ScaleFactor;
                    }
                    else if (currentStep == "1000")
                    {
                        StepSize = LargeStep;
                    }
                    else if (currentStep == EmbeddedStrings.ReadString(60272))
                    {
                        StepSize = 1000;
                    }
                    e.Handled = true;
        }
                else if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit)
                {
                    if (e.KeyCode == Keys.Space)
                    {
                        // Sends "TX;" and shows transmitIndicator. Nothing here sends a matching
                        // command or hides the indicator again.
                        string reply = radioLink.SendCommand("TX;", true);
                transmitIndicator.Visible = true;
                e.Handled = true;
        }
                }

            }

            /// <summary>
            /// Sets which scope menu items are enabled from the K3Scope setting string, which must
            /// match one of the case labels exactly.
            /// </summary>
            private void ApplyScopeState(object sender, EventArgs e)
            {
                string scope = ElmeLix.Properties.Settings.Default.K3Scope;
            // Both single-pan values enable the three rate items and K3ScopeMenuItem and disable
            // kx3ScopeMenuItem. "Dual Pan" does the reverse. Any other string leaves every Enabled
            // flag as it was.
            switch (scope) {
                case "Single Pan (VFO A)":
                    Rate1MenuItem.Enabled = true;
                    Rate2MenuItem.Enabled = true;
                    Rate3MenuItem.Enabled = true;
                    K3ScopeMenuItem.Enabled = true;
                    kx3ScopeMenuItem.Enabled = false;
                    break;
                case "Single Pan (VFO B)":
                    Rate1MenuItem.Enabled = true;
                    Rate2MenuItem.Enabled = true;
                    Rate3MenuItem.Enabled = true;
                    K3ScopeMenuItem.Enabled = true;
                    kx3ScopeMenuItem.Enabled = false;
                    break;
                case "Dual Pan":
                    Rate1MenuItem.Enabled = false;
                    Rate2MenuItem.Enabled = false;
                    Rate3MenuItem.Enabled = false;
                    K3ScopeMenuItem.Enabled = false;
                    kx3ScopeMenuItem.Enabled = true;
                    break;
            }
        }

            private void OpenPrimaryLink(object sender, EventArgs e)
            {
                // The bare file name is resolved by Process.Start against the current directory
                // and the search path. The returned Process is not used, and a missing file raises
                // an exception that is not caught here.
                System.Diagnostics.Process process = System.Diagnostics.Process.Start( "DBCalibration.exe" );
        }

            private void OpenSecondaryLink(object sender, EventArgs e)
            {
                System.Diagnostics.Process process = System.Diagnostics.Process.Start( "DisplayCalibration.exe" );
        }

            /// <summary>
            /// Each Show…View handler follows the same order: bring its panel to the front, check
            /// only its own menu item out of the six, reset one bar's Value to 0.0, then send a
            /// display command.
            /// </summary>
            private void ShowFirstView(object sender, EventArgs e)
            {
                homePanel.BringToFront();
                homeMenuItem.Checked = true;
                aboutMenuItem.Checked = false;
                displayMenuItem.Checked = false;
                alarmMenuItem.Checked = false;
                mediaMenuItem.Checked = false;
                menuItemPanel5.Checked = false;
                // Unlike the other view handlers, the first view sends "DD1;" without testing
                // CurrentMode.
                string reply = radioLink.SendCommand("DD1;", true);
                channel1Bar.Value = 0.0;
        }

            private void ShowSecondView(object sender, EventArgs e)
            {
                aboutPanel.BringToFront();
                homeMenuItem.Checked = false;
                aboutMenuItem.Checked = true;
                displayMenuItem.Checked = false;
                alarmMenuItem.Checked = false;
                mediaMenuItem.Checked = false;
                menuItemPanel5.Checked = false;
                channel6Bar.Value = 0.0;

                // CurrentMode equal to "K2" chooses the second command. For example, the second
                // view sends "DD0;" in any other mode and "#DDP0;" in K2 mode.
                if (CurrentMode != "K2" )
        {
            string reply = radioLink.SendCommand("DD0;", true);
        } else
        {
            string reply = radioLink.SendCommand("#DDP0;", true);
        };
        }

            private void ShowThirdView(object sender, EventArgs e)
            {
                displayPanel.BringToFront();
                homeMenuItem.Checked = false;
                aboutMenuItem.Checked = false;
                displayMenuItem.Checked = true;
                alarmMenuItem.Checked = false;
                mediaMenuItem.Checked = false;
                menuItemPanel5.Checked = false;
                channel4Bar.Value = 0.0;

                if (CurrentMode != "K2" )
        {
            string reply = radioLink.SendCommand("#DDP0;", true);
        } else
        {
            string reply = radioLink.SendCommand("#DDP1;", true);
        };
        }

            private void ShowFourthView(object sender, EventArgs e)
            {
                alarmPanel.BringToFront();
                homeMenuItem.Checked = false;
                aboutMenuItem.Checked = false;
                displayMenuItem.Checked = false;
                alarmMenuItem.Checked = true;
                mediaMenuItem.Checked = false;
                menuItemPanel5.Checked = false;
                channel2Bar.Value = 0.0;

                if (CurrentMode != "K2" )
        {
            string reply = radioLink.SendCommand("#DDP1;", true);
        } else
        {
            string reply = radioLink.SendCommand("DD0;", true);
        };
        }

            private void ShowFifthView(object sender, EventArgs e)
            {
                mediaPanel.BringToFront();
                homeMenuItem.Checked = false;
                aboutMenuItem.Checked = false;
                displayMenuItem.Checked = false;
                alarmMenuItem.Checked = false;
                mediaMenuItem.Checked = true;
                menuItemPanel5.Checked = false;
                channel3Bar.Value = 0.0;

                // Both branches send "DD1;", so this view sends the same command in every mode.
                if (CurrentMode != "K2" )
        {
            string reply = radioLink.SendCommand("DD1;", true);
        } else
        {
            string reply = radioLink.SendCommand("DD1;", true);
        };
        }

            private void ShowSixthView(object sender, EventArgs e)
            {
                networkPanel.BringToFront();
                homeMenuItem.Checked = false;
                aboutMenuItem.Checked = false;
                displayMenuItem.Checked = false;
                alarmMenuItem.Checked = false;
                mediaMenuItem.Checked = false;
                menuItemPanel5.Checked = true;
                alternateBar.Value = 0.0;

                // In K2 mode this view changes panels and menu checks only and sends no command.
                if (CurrentMode != "K2" )
        {
            string reply = radioLink.SendCommand("#DDM0;", true);
        };
        }

            /// <summary>
            /// Each of these handlers sends one fixed command string and discards the reply. The
            /// "#DBC" handlers differ only in the trailing digit they send.
            /// </summary>
            private void SendMenuCommand(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DDP0;", true);
        }

            private void SendCommandOne(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DDP1;", true);
        }

            private void SendCommandTwo(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC8;", true);
        }

            private void SendCommandThree(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC1;", true);
        }

            private void SendCommandFour(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC2;", true);
        }

            private void SendCommandFive(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC3;", true);
        }

            private void SendCommandSix(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC4;", true);
        }

            private void SendCommandSeven(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC5;", true);
        }

            private void SendCommandEight(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC6;", true);
        }

            private void SendCommandNine(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC7;", true);
        }

            /// <summary>
            /// SendCommandTen through SendCommandNineteen send, in order, the same ten strings as
            /// SendMenuCommand through SendCommandNine.
            /// </summary>
            private void SendCommandTen(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DDP0;", true);
        }

            private void SendCommandEleven(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DDP1;", true);
        }

            private void SendCommandTwelve(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC8;", true);
        }

            private void SendCommandThirteen(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC1;", true);
        }

            private void SendCommandFourteen(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC2;", true);
        }

            private void SendCommandFifteen(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC3;", true);
        }

            private void SendCommandSixteen(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC4;", true);
        }

            private void SendCommandSeventeen(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC5;", true);
        }

            private void SendCommandEighteen(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC6;", true);
        }

            private void SendCommandNineteen(object sender, EventArgs e)
            {
                string reply = radioLink.SendCommand("#DBC7;", true);
        }

            /// <summary>
            /// Pushes a slider behind its sibling controls and sets StatusLabel text.
            /// HideOverlayTwo does the same with SecondSlider and the opposite label.
            /// </summary>
            private void HideOverlayOne(object sender, EventArgs e)
            {
                FirstSlider.SendToBack();
                StatusLabel.Text = "Enable Logging";
        }

            private void HideOverlayTwo(object sender, EventArgs e)
            {
                SecondSlider.SendToBack();
                StatusLabel.Text = "Disable Logging";
        }
    }
}
