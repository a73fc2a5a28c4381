/*
 * Keeps a main window's radio controls in step with status that a radio link reports. Frequency
 * strings are parsed to pick which band button to highlight, then regrouped into three-digit
 * blocks for the main or secondary frequency box. Mode and state strings are compared with values
 * read from EmbeddedStrings to toggle button colors, flat styles, sliders and the meter timer.
 * Each handler that touches controls first re-enters itself through Invoke when called off the UI
 * thread. The IsCompact flag, set by HandleModeChange and ApplySubbandSelection, decides which of
 * the two frequency updaters highlights band buttons.
 */
namespace RadioControl
{
    partial class MainForm4
    {
        /// <summary>
        /// Sends ifGeneralInfo followed by a fixed suffix through auxPort6 on each poll tick; it
        /// writes only to the port and touches no controls, so unlike the other handlers it does
        /// not marshal to the UI thread.
        /// </summary>
        public void OnPollTimerElapsed2(object sender, System.Timers.ElapsedEventArgs e)
        {
            radioLink.auxPort6.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
        }

        /// <summary>
        /// Switches the window between its two meter states: one of two matching state strings
        /// starts metering and shows the transmit indicator, and any other string stops metering
        /// and clears the bars.
        /// </summary>
        public void SetActiveState(string state)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the same method
                // with the same argument, so control changes below always happen on the UI thread.
                Invoke(new System.Action<string>(SetActiveState), new object[] { state });
            }
            else
            {
                // Only an exact match with one of these two strings takes the active branch; every
                // other value, including an empty string, falls through to the inactive branch.
                if ((state == EmbeddedStrings.ReadString(17677)) ||
                    (state == EmbeddedStrings.ReadString(17654)))
                {
                    SplitButton.ForeColor = activeColor;
                    SplitButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    meterTimer.Start();
                    // The chained assignment sets IsLocked first and then gives Visible the same
                    // value, so the lock flag and the indicator can't disagree.
                    transmitIndicator.Visible = IsLocked = true;
                }
                else
                {
                    SplitButton.ForeColor = inactiveColor;
                    SplitButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    meterTimer.Stop();
                    transmitIndicator.Visible = IsLocked = false;
                    // With meterTimer stopped nothing refreshes these six bars, so they are zeroed
                    // here; otherwise the last readings would stay on screen.
                    alternateBar.Value =
                        channel2Bar.Value =
                        channel4Bar.Value =
                        channel1Bar.Value =
                        channel3Bar.Value =
                        channel6Bar.Value = 0;
                }
            }
        }


        /// <summary>
        /// Recolors the step, status, sub-mode and action buttons from their current text and
        /// colors, then clears radioLink.refreshPending; when IsActive is false nothing runs and
        /// the pending flag stays set.
        /// </summary>
        public void RefreshControlStates()
        {
            if(IsActive)
            {
                if(InvokeRequired)
                    Invoke(new System.Action(RefreshControlStates));
                else
                {
                    // A step button already in inactiveColor keeps it; any other color is
                    // normalized to activeColor, so this pass never turns an inactive step button
                    // on.
                    if(StepSmallButton.ForeColor != inactiveColor)
                        StepSmallButton.ForeColor = activeColor;
                    if(StepOneButton.ForeColor != inactiveColor)
                        StepOneButton.ForeColor = activeColor;
                    // The button's text decides its look: text containing the string at 227500
                    // greys it out as Popup, and any other text shows it as Standard in
                    // activeColor.
                    if(!firstStatusButton.Text.Contains(EmbeddedStrings.ReadString(227500)))
            			{
            				firstStatusButton.ForeColor = activeColor;
            				firstStatusButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;				
            			}
            			else
            			{
            				firstStatusButton.ForeColor = inactiveColor;
            				firstStatusButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            			}
                    // The sub-mode button is left untouched while CurrentMode equals the string at
                    // 54332; in every other mode it follows the same text rule as
                    // firstStatusButton.
                    if(CurrentMode != EmbeddedStrings.ReadString(54332))
            			{
            				if(!SubModeButton.Text.Contains(EmbeddedStrings.ReadString(227500)))
            				{
            					SubModeButton.ForeColor = activeColor;
            					SubModeButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;				
            				}
            				else
            				{
            					SubModeButton.ForeColor = inactiveColor;
            					SubModeButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            				}
            			}
                    // Unlike the text checks above, this is an exact comparison, so the action
                    // button is active only when its whole text equals the string at 69821.
                    if(actionButton.Text == EmbeddedStrings.ReadString(69821))
            			{
            				actionButton.ForeColor = activeColor;
            				actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;				
            			}
            			else
            			{
            				actionButton.ForeColor = inactiveColor;
            				actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            			}
                    // The flag is cleared only after all recoloring has finished on the UI thread,
                    // so the link does not see the refresh as done before the controls are
                    // updated.
                    radioLink.refreshPending = false;    
                }
            }
        }


        /// <summary>
        /// Shows a frequency given as a string of whole digits in FrequencyBox and, when not in
        /// compact mode, highlights one of the twelve band buttons and stores the matching band
        /// string in bnBand.
        /// </summary>
        public void UpdateFrequencyDisplay(string frequency)
        {
            if (IsActive)
            {                
                if (InvokeRequired)
                    Invoke(new System.Action<string>(UpdateFrequencyDisplay),new object[]{frequency});
                else
                {
                    // In compact mode UpdateSecondaryFrequency owns the band buttons, so this
                    // method only reformats and shows the text.
                    if (!IsCompact)
            		{
                        ApplyButtonColors();
                        double d = System.Convert.ToDouble(frequency);
                        // Ranges are checked in ascending order with lower bounds inclusive; for
                        // example "7074000" gives 7.074e6, which fails the first three tests and
                        // lands on antennaButton04.
                        if(d < 3.5e06)
                        {
                            antennaButton01.ForeColor = activeColor;
                            antennaButton01.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42339);
                        }
                        else if(d >= 3.5e06 && d < 5.3305e06)
                        {
                            antennaButton02.ForeColor = activeColor;
                            antennaButton02.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42348);
                        }
                        else if(d >= 5.3305e06 && d < 7e6)
                        {
                            antennaButton03.ForeColor = activeColor;
                            antennaButton03.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42357);
                        }
                        else if(d >= 7e06 && d < 9.999999e06)
                        {
                            antennaButton04.ForeColor = activeColor;
                            antennaButton04.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42366);
                        }
                        else if(d >= 1e07 && d < 1.4e07)
                        {
                            antennaButton05.ForeColor = activeColor;
                            antennaButton05.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42375);
                        }                        
                        else if(d >= 1.4e07 && d < 1.8068e07)
                        {
                            antennaButton06.ForeColor = activeColor;
                            antennaButton06.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42384);
                        }
                        else if(d >= 1.8068e07 && d < 2.1e07)
                        {
                            antennaButton07.ForeColor = activeColor;
                            antennaButton07.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42393);
                        }
                        else if(d >= 2.1e07 && d < 2.489e07)
                        {
                            antennaButton08.ForeColor = activeColor;
                            antennaButton08.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42402);
                        }
                        else if(d >= 2.489e07 && d < 2.8e07)
                        {
                            antennaButton09.ForeColor = activeColor;
                            antennaButton09.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42411);
                        }
                        else if(d >= 2.8e07 && d < 5e07)
                        {
                            antennaButton10.ForeColor = activeColor;
                            antennaButton10.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42420);
                        }
                        else if(d >= 5e07 && d < 5.4e07)
                        {
                            antennaButton11.ForeColor = activeColor;
                            antennaButton11.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(42429);
                        }
                        else
                        {
                            // Everything from 5.4e07 upward, and any value no earlier range
                            // accepted, ends here on antennaButton12.
                            antennaButton12.ForeColor = activeColor;
                            antennaButton12.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            bnBand = EmbeddedStrings.ReadString(69140);
                        }
            		}

                    // Inserts the string at 17596 between each group of three digits counted from
                    // the right; for example "14074000" (length 8) becomes "14", separator, "074",
                    // separator, "000". Lengths outside 6 to 9 are shown unchanged.
                    switch(frequency.Length)
                	{
            			case 6:
            				// Six digits get the string at 69174 in front, so "123456" becomes
            				// that prefix, "123", separator, "456".
            				frequency = EmbeddedStrings.ReadString(69174) + frequency.Substring(0,3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(3,3);
            				break;
            			case 7:
            				frequency = frequency.Substring(0,1) + EmbeddedStrings.ReadString(17596) + frequency.Substring(1,3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(4,3);
            				break;
            			case 8:
            				frequency = frequency.Substring(0,2) + EmbeddedStrings.ReadString(17596) + frequency.Substring(2,3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(5,3);
            				break;
            			case 9:
            				frequency = frequency.Substring(0,3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(3,3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(6,3);
            				break;
            		}
                	// Assigning Text resets the caret, so the selection below is put back
                	// afterwards when the user is editing the box.
                	FrequencyBox.Text = frequency;
            	    if (FrequencyBox.Focused)
            		{
            			// Puts the caret at the index held in ErrorCount and selects one
            			// character, which keeps a single digit highlighted across updates.
            			FrequencyBox.SelectionStart = ErrorCount;
            			FrequencyBox.SelectionLength = 1;
            		}
                }
            }
        }




        /// <summary>
        /// Mirror of UpdateFrequencyDisplay for frequencyBox, except that it highlights band
        /// buttons only when IsCompact is true and never sets bnBand.
        /// </summary>
        public void UpdateSecondaryFrequency(string frequency)
        {
            if (IsActive)
            {                
                if (InvokeRequired)
                    Invoke(new System.Action<string>(UpdateSecondaryFrequency),new object[]{frequency});
                else
                {
            		if (IsCompact)
            		{
                        ApplyButtonColors();
                        double d = System.Convert.ToDouble(frequency);
                        // Same ranges as the main display, but the last one stops at 7.5e07, so a
                        // value at or above it leaves every band button as ApplyButtonColors set
                        // it.
                        if(d < 3.5e06)
                        {
                            antennaButton01.ForeColor = activeColor;
                            antennaButton01.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                        else if(d >= 3.5e06 && d < 5.3305e06)
                        {
                            antennaButton02.ForeColor = activeColor;
                            antennaButton02.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                        else if(d >= 5.3305e06 && d < 7e6)
                        {
                            antennaButton03.ForeColor = activeColor;
                            antennaButton03.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                        else if(d >= 7e06 && d < 9.999999e06)
                        {
                            antennaButton04.ForeColor = activeColor;
                            antennaButton04.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                        else if(d >= 1e07 && d < 1.4e07)
                        {
                            antennaButton05.ForeColor = activeColor;
                            antennaButton05.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                        else if(d >= 1.4e07 && d < 1.8068e07)
                        {
                            antennaButton06.ForeColor = activeColor;
                            antennaButton06.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                        else if(d >= 1.8068e07 && d < 2.1e07)
                        {
                            antennaButton07.ForeColor = activeColor;
                            antennaButton07.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                        else if(d >= 2.1e07 && d < 2.489e07)
                        {
                            antennaButton08.ForeColor = activeColor;
                            antennaButton08.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                        else if(d >= 2.489e07 && d < 2.8e07)
                        {
                            antennaButton09.ForeColor = activeColor;
                            antennaButton09.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                        else if(d >= 2.8e07 && d < 5e07)
                        {
                            antennaButton10.ForeColor = activeColor;
                            antennaButton10.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                        else if(d >= 5e07 && d < 5.4e07)
                        {
                            antennaButton11.ForeColor = activeColor;
                            antennaButton11.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                        else if(d >= 5.4e07 && d < 7.5e07)
                        {
                            antennaButton12.ForeColor = activeColor;
                            antennaButton12.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
            		}
                    // Same three-digit grouping as UpdateFrequencyDisplay; for example "7074000"
                    // (length 7) becomes "7", separator, "074", separator, "000".
                    switch(frequency.Length)
                	{
            			case 6:
            				frequency = EmbeddedStrings.ReadString(69174) + frequency.Substring(0,3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(3,3);
            				break;
            			case 7:
            				frequency = frequency.Substring(0,1) + EmbeddedStrings.ReadString(17596) + frequency.Substring(1,3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(4,3);
            				break;
            			case 8:
            				frequency = frequency.Substring(0,2) + EmbeddedStrings.ReadString(17596) + frequency.Substring(2,3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(5,3);
            				break;
            			case 9:
            				frequency = frequency.Substring(0,3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(3,3) + EmbeddedStrings.ReadString(17596) + frequency.Substring(6,3);
            				break;
            		}
                	frequencyBox.Text = frequency;
            		if (frequencyBox.Focused)
            		{
            			// Restores a one-character selection at the index held in SampleCount, the
            			// counterpart of ErrorCount for the main box.
            			frequencyBox.SelectionStart = SampleCount;
            			frequencyBox.SelectionLength = 1;
            		}
                }
            }
        }


        /// <summary>
        /// Reacts to a mode string in one of three ways, chosen in order: by CurrentMode matching
        /// either of two strings, then by isConnected, then the disconnected case.
        /// </summary>
        public void HandleModeChange(string mode)
        {
            if(IsActive)
            {
                if(InvokeRequired)
                    Invoke(new System.Action<string>(HandleModeChange),new object[]{mode});
                else
                {
                    if(CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
        			{
        				// These two strings make tabTwoButton active and turn compact mode off,
        				// and the other pair does the reverse; any other mode string changes
        				// nothing in this branch.
        				if(mode == EmbeddedStrings.ReadString(211047) || mode == EmbeddedStrings.ReadString(211054))
        				{
        						tabTwoButton.ForeColor = activeColor;
        						tabTwoButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        						tabOneButton.ForeColor = inactiveColor;
        						tabOneButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        						UpdateStatusLabels(false);
        						// IsCompact is set after the labels are updated, and from here on
        						// it decides which frequency updater lights the band buttons.
        						IsCompact = false;
        				}
        				else if(mode == EmbeddedStrings.ReadString(227505) || mode == EmbeddedStrings.ReadString(227512))
        				{
        						tabOneButton.ForeColor = activeColor;
        						tabOneButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        						tabTwoButton.ForeColor = inactiveColor;
        						tabTwoButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        						UpdateStatusLabels(true);
        						IsCompact = true;
        				}
        			}
        			else if (isConnected)
        			{
        				// When connected, one mode string disables the three sliders and greys the
        				// slider and sub-mode buttons, and a second re-enables the sliders;
        				// re-enabling leaves SubModeButton as it was.
        				if(mode == EmbeddedStrings.ReadString(227519))
        				{
        						EnableSlidersButton.ForeColor = inactiveColor;
        						EnableSlidersButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        						VolumeSlider.Enabled = false;
        						ToneSlider.Enabled = false;
        						SquelchSlider.Enabled = false;
        						SubModeButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        						SubModeButton.ForeColor = inactiveColor;
        				}
        				else if(mode == EmbeddedStrings.ReadString(227528))
        				{
        						EnableSlidersButton.ForeColor = activeColor;
        						EnableSlidersButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        						VolumeSlider.Enabled = true;
        						ToneSlider.Enabled = true;
        						SquelchSlider.Enabled = true;
        				}
        			}
        			else
        			{
        				// When disconnected, the same slider toggling is driven by different
        				// strings; the pair that disables sliders here is the one that clears
        				// compact mode in the first branch.
        				if(mode == EmbeddedStrings.ReadString(211047) || mode == EmbeddedStrings.ReadString(211054))
        				{
        						EnableSlidersButton.ForeColor = inactiveColor;
        						EnableSlidersButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        						VolumeSlider.Enabled = false;
        						ToneSlider.Enabled = false;
        						SquelchSlider.Enabled = false;
        						SubModeButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        						SubModeButton.ForeColor = inactiveColor;
        				}
        				else if(mode == EmbeddedStrings.ReadString(227537) || mode == EmbeddedStrings.ReadString(227544))
        				{
        						EnableSlidersButton.ForeColor = activeColor;
        						EnableSlidersButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        						VolumeSlider.Enabled = true;
        						ToneSlider.Enabled = true;
        						SquelchSlider.Enabled = true;
        				}			
        			}
            	}
            }
        }

        /// <summary>
        /// Picks the main or compact tab from the character at index 2 of mode, with the same
        /// effects as the tab branch of HandleModeChange; it does not check IsActive.
        /// </summary>
        private void ApplySubbandSelection(string mode)
        {
            if(InvokeRequired)
                Invoke(new System.Action<string>(ApplySubbandSelection),new object[]{mode});
            else
            {
                // Substring(2,1) throws ArgumentOutOfRangeException when mode has fewer than three
                // characters; only an exact match with the string at 23807 selects the second tab,
                // and any other character selects the first.
                if(mode.Substring(2,1) == EmbeddedStrings.ReadString(23807))
            	{
            		tabTwoButton.ForeColor = activeColor;
            		tabTwoButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            		tabOneButton.ForeColor = inactiveColor;
            		tabOneButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            		UpdateStatusLabels(false);
            		// As in HandleModeChange, the labels are updated before IsCompact changes, and
            		// the new flag value decides which updater highlights band buttons on the next
            		// frequency update.
            		IsCompact = false;
            	}
            	else
            	{
            		tabOneButton.ForeColor = activeColor;
            		tabOneButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            		tabTwoButton.ForeColor = inactiveColor;
            		tabTwoButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            		UpdateStatusLabels(true);
            		IsCompact = true;
            	}
            }
        }
    }
}
