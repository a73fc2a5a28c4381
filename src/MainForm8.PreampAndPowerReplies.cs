/*
 * Turns reply strings into the look of statusButton2 and the position of StepSlider, and does so
 * on the UI thread. UpdateStatusButton picks a branch from CurrentMode, isAltMode and
 * isSecondaryMode, then compares the whole reply against a fixed set of strings. Each match sets
 * colour, flat style and text together: activeColor with FlatStyle.Standard marks one state, and
 * inactiveColor with FlatStyle.Popup marks the other. UpdateSlider reads a three-character field
 * from the reply, at offset 3 or offset 2 depending on CurrentMode, and writes it to the slider.
 * Both methods do nothing while IsActive is false, and a reply that matches no case leaves the
 * controls as they were.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;

namespace RadioControl
{	
    public partial class MainForm8: Form, IRecordStore
    {
		
		/// <summary>
		/// Replies are compared with string ==, which is ordinal and case-sensitive, so the whole
		/// reply must match exactly. The first matching branch wins, so the order of the else-if
		/// chains decides which label shows when the sets overlap.
		/// </summary>
		private void  UpdateStatusButton( string reply )
		{ 
			// A reply that arrives while IsActive is false is dropped, not queued, so the button
			// keeps its old look until a later reply arrives while the form is active.
			if( IsActive ) 
			{ 
				// When called from another thread, the method re-enters itself on the UI thread
				// through Invoke, which blocks the caller until the update is done. The re-entered
				// call checks IsActive again before it touches statusButton2.
				if( InvokeRequired ) { Invoke( (Action<string>)UpdateStatusButton, new object[] { reply } ); }
				else 
				{ 

				// The three modes listed here share one mapping in which every match gives the
				// active style, and isAltMode is not consulted for them.
				if( CurrentMode == EmbeddedStrings.ReadString( 42139) || CurrentMode == EmbeddedStrings.ReadString( 42068) || CurrentMode == EmbeddedStrings.ReadString( 54332)) 
					{
    					// isSecondaryMode only decides which reply strings are accepted; both
    					// halves set the same three labels.
    					if ( !isSecondaryMode ) 
        					{
            					if (reply == EmbeddedStrings.ReadString( 69830)) 
									{
										statusButton2.ForeColor = activeColor;
										statusButton2.FlatStyle = FlatStyle.Standard;
										statusButton2.Text = EmbeddedStrings.ReadString( 69857);
									}
                				else if (reply == EmbeddedStrings.ReadString( 69839)) 
									{
                    					statusButton2.ForeColor = activeColor;
										statusButton2.FlatStyle = FlatStyle.Standard;
										statusButton2.Text = EmbeddedStrings.ReadString( 69864);
									}
                				else if (reply == EmbeddedStrings.ReadString( 69848)) 
									{
										statusButton2.ForeColor = activeColor;
										statusButton2.FlatStyle = FlatStyle.Standard;
										statusButton2.Text = EmbeddedStrings.ReadString( 69873);
									}
        					}
						else 
        					{
								// In secondary mode each label accepts two reply forms: the one
								// the primary half uses plus a second one.
								if (reply == EmbeddedStrings.ReadString( 69830) || reply == EmbeddedStrings.ReadString( 228455)) 
									{
                    					statusButton2.ForeColor = activeColor;
										statusButton2.FlatStyle = FlatStyle.Standard;
										statusButton2.Text = EmbeddedStrings.ReadString( 69857);
									}
                				else if (reply == EmbeddedStrings.ReadString( 69839) || reply == EmbeddedStrings.ReadString( 228464)) 
									{
                    					statusButton2.ForeColor = activeColor;
										statusButton2.FlatStyle = FlatStyle.Standard;
										statusButton2.Text = EmbeddedStrings.ReadString( 69864);
									}
                				else if (reply == EmbeddedStrings.ReadString( 69848) || reply == EmbeddedStrings.ReadString( 211362)) 
									{
                    					statusButton2.ForeColor = activeColor;
										statusButton2.FlatStyle = FlatStyle.Standard;
										statusButton2.Text = EmbeddedStrings.ReadString( 69873);
									}
         					}
     				}
				else 
     				{
    					// isAltMode is checked only when CurrentMode is outside the three modes
    					// above. The branch for the next CurrentMode comparison is reached only
    					// when isAltMode is false.
    					if ( isAltMode) 
							{
								// In this mode isSecondaryMode is ignored, and the reply is
								// rewritten from the frequency before it is matched, so the same
								// raw reply can select different labels at different frequencies.
								if (CurrentMode == EmbeddedStrings.ReadString( 148357)) 
									{
										if (Convert.ToDouble(faFrequency) > 420000000) { reply = reply.Substring(0, 2) + EmbeddedStrings.ReadString( 17654) + reply.Substring(3); }
										else if (Convert.ToDouble(faFrequency) > 144000000) { reply = reply.Substring(0, 2) + EmbeddedStrings.ReadString( 17677) + reply.Substring(3); }

										// Seven reply strings are recognised here. Two pairs share
										// a label and differ only in style, so the text stays the
										// same and only colour and flat style show which reply of
										// the pair came in.
										if (reply == EmbeddedStrings.ReadString( 69830))
											{
												statusButton2.ForeColor = activeColor;
												statusButton2.FlatStyle = FlatStyle.Standard;
												statusButton2.Text = EmbeddedStrings.ReadString( 69857);
											}
										else if (reply == EmbeddedStrings.ReadString( 69839))
											{
												statusButton2.ForeColor = activeColor;
												statusButton2.FlatStyle = FlatStyle.Standard;
												statusButton2.Text = EmbeddedStrings.ReadString( 69864); 
											}
										else if (reply == EmbeddedStrings.ReadString( 69848))
											{
												statusButton2.ForeColor = activeColor;
												statusButton2.FlatStyle = FlatStyle.Standard;
												statusButton2.Text = EmbeddedStrings.ReadString( 69873);
											}
										else if (reply == EmbeddedStrings.ReadString( 228455))
											{
												statusButton2.ForeColor = inactiveColor;
												statusButton2.FlatStyle = FlatStyle.Popup;
												statusButton2.Text = EmbeddedStrings.ReadString( 17703); 
											}
										else if (reply == EmbeddedStrings.ReadString( 228464))
											{
												statusButton2.ForeColor = activeColor;
												statusButton2.FlatStyle = FlatStyle.Standard;
												statusButton2.Text = EmbeddedStrings.ReadString( 17703);
											}
										else if (reply == EmbeddedStrings.ReadString( 228473))
											{
												statusButton2.ForeColor = inactiveColor;
												statusButton2.FlatStyle = FlatStyle.Popup;
												statusButton2.Text = EmbeddedStrings.ReadString( 228491);
											}
										else if (reply == EmbeddedStrings.ReadString( 228482))
											{
												statusButton2.ForeColor = activeColor;
												statusButton2.FlatStyle = FlatStyle.Standard;
												statusButton2.Text = EmbeddedStrings.ReadString( 228491);
											}
									}
								else
									{
                    					// Outside that mode, the primary and the secondary half
                    					// each accept a fourth reply that reuses the label of its
                    					// first case.
                    					if (!isSecondaryMode) 
											{
												if (reply == EmbeddedStrings.ReadString( 69830)) 
													{
														statusButton2.ForeColor = activeColor;
														statusButton2.FlatStyle = FlatStyle.Standard;
														statusButton2.Text = EmbeddedStrings.ReadString( 69857);
													}
												else if (reply == EmbeddedStrings.ReadString( 69839)) 
													{
														statusButton2.ForeColor = activeColor;
														statusButton2.FlatStyle = FlatStyle.Standard;
														statusButton2.Text = EmbeddedStrings.ReadString( 69864);
													}
												else if (reply == EmbeddedStrings.ReadString( 69848)) 
													{
														statusButton2.ForeColor = activeColor;
														statusButton2.FlatStyle = FlatStyle.Standard;
														statusButton2.Text = EmbeddedStrings.ReadString( 69873);
													}
												else if (reply == EmbeddedStrings.ReadString( 228498)) 
													{
														statusButton2.ForeColor = activeColor;
														statusButton2.FlatStyle = FlatStyle.Standard;
														statusButton2.Text = EmbeddedStrings.ReadString( 69857);
													}
											}
										else 
											{
												// Unlike the secondary half for the first mode
												// group, this half accepts only the second reply
												// form for each label.
												if (reply == EmbeddedStrings.ReadString( 228455))
													{
														statusButton2.ForeColor = activeColor;
														statusButton2.FlatStyle = FlatStyle.Standard;
														statusButton2.Text = EmbeddedStrings.ReadString( 69857);
													}
												else if (reply == EmbeddedStrings.ReadString( 228464)) 
													{
														statusButton2.ForeColor = activeColor;
														statusButton2.FlatStyle = FlatStyle.Standard;
														statusButton2.Text = EmbeddedStrings.ReadString( 69864);
													}
												else if (reply == EmbeddedStrings.ReadString( 211362)) 
													{
														statusButton2.ForeColor = activeColor;
														statusButton2.FlatStyle = FlatStyle.Standard;
														statusButton2.Text = EmbeddedStrings.ReadString( 69873);
													}
												else if (reply == EmbeddedStrings.ReadString( 228507)) 
													{
														statusButton2.ForeColor = activeColor;
														statusButton2.FlatStyle = FlatStyle.Standard;
														statusButton2.Text = EmbeddedStrings.ReadString( 69857);
													}
											}
									}
							}
						else if (CurrentMode == EmbeddedStrings.ReadString( 42041))
							{
    							// This mode has its own label for the first reply and for the
    							// fourth primary reply, and shares the other two labels with the
    							// other branches. Its secondary half recognises no fourth reply.
    							if ( !isSecondaryMode ) 
        							{
            							if (reply == EmbeddedStrings.ReadString( 69830)) 
											{
                    							statusButton2.ForeColor = activeColor;
												statusButton2.FlatStyle = FlatStyle.Standard;
												statusButton2.Text = EmbeddedStrings.ReadString( 228516);
											}
                						else if (reply == EmbeddedStrings.ReadString( 69839)) 
											{
                    							statusButton2.ForeColor = activeColor;
												statusButton2.FlatStyle = FlatStyle.Standard;
												statusButton2.Text = EmbeddedStrings.ReadString( 69864);
											}
                						else if (reply == EmbeddedStrings.ReadString( 69848)) 
											{
                    							statusButton2.ForeColor = activeColor;
												statusButton2.FlatStyle = FlatStyle.Standard;
												statusButton2.Text = EmbeddedStrings.ReadString( 69873);
											}
										else if (reply == EmbeddedStrings.ReadString( 228498)) 
											{
                    							statusButton2.ForeColor = activeColor;
												statusButton2.FlatStyle = FlatStyle.Standard;
												statusButton2.Text = EmbeddedStrings.ReadString( 228525);
											}
        							}
								else 
        							{
            							if (reply == EmbeddedStrings.ReadString( 228455)) 
											{
                    							statusButton2.ForeColor = activeColor;
												statusButton2.FlatStyle = FlatStyle.Standard;
												statusButton2.Text = EmbeddedStrings.ReadString( 228516);
											}
                						else if (reply == EmbeddedStrings.ReadString( 228464)) 
											{
                    							statusButton2.ForeColor = activeColor;
												statusButton2.FlatStyle = FlatStyle.Standard;
												statusButton2.Text = EmbeddedStrings.ReadString( 69864);
											}
                						else if (reply == EmbeddedStrings.ReadString( 211362)) 
											{
                    							statusButton2.ForeColor = activeColor;
												statusButton2.FlatStyle = FlatStyle.Standard;
												statusButton2.Text = EmbeddedStrings.ReadString( 69873);
											}
        							}
							}
						else 
							{
    							// Fallback for every other mode when isAltMode is false. Both
    							// replies give the same text, so only colour and flat style tell
    							// the two states apart.
    							if ( !isSecondaryMode ) 
        							{
            							if (reply == EmbeddedStrings.ReadString( 69839)) 
											{
                    							statusButton2.ForeColor = inactiveColor;
												statusButton2.FlatStyle = FlatStyle.Popup;
												statusButton2.Text = EmbeddedStrings.ReadString( 69857);
											}
                						else if (reply == EmbeddedStrings.ReadString( 69830)) 
											{
                    							statusButton2.ForeColor = activeColor;
												statusButton2.FlatStyle = FlatStyle.Standard;
												statusButton2.Text = EmbeddedStrings.ReadString( 69857);
											}
        							}
								else 
        							{
            							// The secondary half uses its own reply strings, and its
            							// inactive reply is checked first, as in the primary half.
            							if (reply == EmbeddedStrings.ReadString( 228464)) 
											{
                    							statusButton2.ForeColor = inactiveColor;
												statusButton2.FlatStyle = FlatStyle.Popup;
												statusButton2.Text = EmbeddedStrings.ReadString( 69857);
											}
                						else if (reply == EmbeddedStrings.ReadString( 228455)) 
											{
                    							statusButton2.ForeColor = activeColor;
												statusButton2.FlatStyle = FlatStyle.Standard;
												statusButton2.Text = EmbeddedStrings.ReadString( 69857);
											}
        							}
    						}
    				 } 
				} 
			}
		}
		
		/// <summary>
		/// Sets StepSlider from a reply, with the same IsActive gate and Invoke marshalling as
		/// UpdateStatusButton. Parse errors and errors from setting the slider are swallowed by the
		/// catch blocks.
		/// </summary>
		private void  UpdateSlider( string reply )
		{ 
			if( IsActive ) 
			{ 
				if( InvokeRequired ) 
        		{
            		Invoke( (Action<string>)UpdateSlider, new object[] { reply } ); 
        		}
				else 
        		{
					// Only this mode reads the value at offset 3 and resets the slider range
					// first. Every other mode reads offset 2 and keeps the current range.
					if( CurrentMode == EmbeddedStrings.ReadString( 148357) )
						{
							try 
								{
									if( hasPendingUpdate == false )
										{
											// The range is set before Value, so the new value is
											// assigned against Minimum 5 and Maximum
											// DelayMilliseconds. If the assignment then throws,
											// the new range stays in place.
											StepSlider.Minimum = 5;
											StepSlider.Maximum = DelayMilliseconds;
											// Parses characters 3 to 5 with the invariant culture,
											// so a dot is the decimal separator whatever the
											// system locale.
											double stepValue = double.Parse(reply.Substring(3, 3), NumberStyles.Float, CultureInfo.InvariantCulture);
											// Scales by ten, so "7.8" becomes 78. Convert.ToInt32
											// rounds rather than truncates, so floating-point
											// error in the product does not drop a step.
											StepSlider.Value = Convert.ToInt32(stepValue * 10);
										}
									else
										{
											// As above, the range is set before the value. The three
											// characters are truncated, not scaled: "7.8" gives 7.
											StepSlider.Minimum = 5;
											StepSlider.Maximum = DelayMilliseconds;
											StepSlider.Value = (int)double.Parse(reply.Substring(3, 3), NumberStyles.Float, CultureInfo.InvariantCulture);
                    					}
								}
							catch (Exception) { }
						}
					else
						{
							// Reads characters 2 to 4 as an integer, so "050" gives 50. A parse
							// failure, or any exception from setting Value, is ignored and the
							// slider keeps its previous value.
							try { StepSlider.Value = Convert.ToInt32(reply.Substring(2, 3)); }
							catch { }
						}
				} 
			}
		}
    }
}
