/*
 * Turns text replies into updates on the form's controls: the status check box, the notch slider
 * and its percentage label, the aux slider and the frequency slider. Each method first moves
 * itself onto the UI thread with Invoke, then reads flags and digits at fixed character positions.
 * Which positions it reads depends on the shared fields CurrentMode, IsCompact and isConnected.
 * Input shorter than the positions read makes Substring throw, and non-digit text makes
 * Convert.ToInt32 throw.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Sorts a reply by mode and reply kind: a VX reply sets the check box text, an on/off
        /// reply sets the check box and the slider's enabled state, and a value reply sets the
        /// slider position and the label.
        /// </summary>
        void HandleMessage(string input)
        {
            if (InvokeRequired)
            {
                // Invoke blocks until the UI-thread call of this same method finishes; its return
                // value is not used.
                object testa = this.Invoke(new Action<string>(HandleMessage), new object[] { input });
            }
            else
            {
                // FT891 replies are checked for VX before any other mode, so here the VX flag is
                // read at index 8 rather than the index 5 used below.
                if (CurrentMode == "FT891")
                {
                    if (input.Contains("VX"))
                    {
                        if (input.Substring(8, 1) == "1")
                        {
                            statusCheckBox.Text = "VOX(ON)";
                        }
                        else
                        {
                            statusCheckBox.Text = "VOX(OFF)";
                        }

                    }
                    else
                    {

                     // "PC" at indices 2–3 marks an on/off reply whose flag sits at index 6. The
                     // slider is enabled or disabled together with the check box, so it can only
                     // be moved while the feature is on.
                     if (input.Substring(2, 2) == "PC")
                    {
                        if (input.Substring(6, 1) == "1")
                        {
                            statusCheckBox.Checked = true;
                            notchSlider.Enabled = true;
                        }

                        else
                        {
                            statusCheckBox.Checked = false;
                            notchSlider.Enabled = false;
                        }
                    }
                    else if (input.Substring(3, 1) == "1")
                    {
                        // Reads the three digits at indices 4–6. For example, "045" becomes 45.
                        notchSlider.Value = Convert.ToInt32(input.Substring(4, 3));
                        // The label shows the slider value times ScaleFactor. With a value of 45
                        // and a ScaleFactor of 2, it would read "90%".
                        valueLabel.Text = Convert.ToString(notchSlider.Value * ScaleFactor) + "%";
                    }

                  }


                }
                else if (input.Contains("VX"))
                {
                    // Any VX reply outside FT891 mode lands here before the later mode checks. So
                    // in every other mode, including FT991 and the mode skipped below, VX replies
                    // read their flag at index 5.
                    if (input.Substring(5, 1) == "1")
                    {
                        statusCheckBox.Text = "VOX(ON)";
                    }
                    else
                    {
                        statusCheckBox.Text = "VOX(OFF)";
                    }

                }
                else if (CurrentMode == "FT991" || CurrentMode == "FT991A")
                {
                    // In non-compact form, FT991/FT991A replies use the same layout as FT891: "PC"
                    // at indices 2–3 for on/off, otherwise index 3 set to '1' for a value.
                    if (IsCompact == false)
                    {
                        if (input.Substring(2, 2) == "PC")
                        {
                            if (input.Substring(6, 1) == "1")
                            {
                                statusCheckBox.Checked = true;
                                notchSlider.Enabled = true;
                            }

                            else
                            {
                                statusCheckBox.Checked = false;
                                notchSlider.Enabled = false;
                            }
                        }
                        else if (input.Substring(3, 1) == "1")
                        {
                            notchSlider.Value = Convert.ToInt32(input.Substring(4, 3));
                            valueLabel.Text = Convert.ToString(notchSlider.Value * ScaleFactor) + "%";
                        }

                    }
                    else
                    {
                        // In compact form, no "PC" marker is checked. Index 3 set to '0' means an
                        // on/off reply (flag at index 6), and '1' means a value reply.
                        if (input.Substring(3, 1) == "0")
                        {
                            if (input.Substring(6, 1) == "1")
                            {
                                statusCheckBox.Checked = true;
                                notchSlider.Enabled = true;
                            }

                            else
                            {
                                statusCheckBox.Checked = false;
                                notchSlider.Enabled = false;
                            }
                        }
                        else if (input.Substring(3, 1) == "1")
                        {
                            notchSlider.Value = Convert.ToInt32(input.Substring(4, 3));
                            valueLabel.Text = Convert.ToString(notchSlider.Value * ScaleFactor) + "%";
                        }

                    }
                    
                }
                else if (CurrentMode == EmbeddedStrings.ReadString(148357))
                {               
                    // Non-VX replies in this mode change nothing.
                    return;
                }
                else
                {
                    if (IsCompact == false)
                    {
                        // Replies with '1' at index 2 are ignored in non-compact form for the
                        // remaining modes. The rest are parsed like the FT991 non-compact layout.
                        if (input.Substring(2, 1) != "1")
                        {
                            if (input.Substring(2, 2) == "PC")
                            {
                                if (input.Substring(6, 1) == "1")
                                {
                                    statusCheckBox.Checked = true;
                                    notchSlider.Enabled = true;
                                }

                                else
                                {
                                    statusCheckBox.Checked = false;
                                    notchSlider.Enabled = false;
                                }
                            }
                            else if (input.Substring(3, 1) == "1")
                            {
                                notchSlider.Value = Convert.ToInt32(input.Substring(4, 3));
                                valueLabel.Text = Convert.ToString(notchSlider.Value * ScaleFactor) + "%";
                            }

                        }
                    }
                    else
                    {
                        // In compact form the test is reversed: replies with '0' at index 2 are
                        // ignored. The rest use index 3 to pick an on/off reply or a value reply.
                        if (input.Substring(2, 1) != "0")
                        {
                            if (input.Substring(3, 1) == "0")
                            {
                                if (input.Substring(6, 1) == "1")
                                {
                                    statusCheckBox.Checked = true;
                                    notchSlider.Enabled = true;
                                }

                                else
                                {
                                    statusCheckBox.Checked = false;
                                    notchSlider.Enabled = false;
                                }
                            }
                        else if (input.Substring(3, 1) == "1")
                            {
                                notchSlider.Value = Convert.ToInt32(input.Substring(4, 3));
                                valueLabel.Text = Convert.ToString(notchSlider.Value * ScaleFactor) + "%";
                            }

                        }
                        
                    }
                }
            }
           
        }

        /// <summary>
        /// Sets the aux slider from two digits. It reads them at indices 8–9 when isConnected is
        /// true, and at indices 5–6 otherwise.
        /// </summary>
        void UpdateAuxSlider(string input)
        {
            if (InvokeRequired)
            {
                 object testa = this.Invoke(new Action<string>(UpdateAuxSlider), new object[] { input });
            }
            else
            {
                if (isConnected == true)
                {
                    // For example, "07" at indices 8–9 sets the slider to 7.
                    auxSlider.Value = Convert.ToInt32(input.Substring(8, 2));
                }
                else
                {
                    auxSlider.Value = Convert.ToInt32(input.Substring(5, 2));

                }
            }

        }
        /// <summary>
        /// Same pattern as UpdateAuxSlider, but it reads three digits into the frequency slider.
        /// </summary>
        void UpdateSecondarySlider(string input)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateSecondarySlider), new object[] { input });
            }
            else
            {
                if (isConnected == true)
                {
                    // Reads indices 8–10 when connected, and indices 5–7 otherwise. For example,
                    // "120" gives 120.
                    frequencySlider.Value = Convert.ToInt32(input.Substring(8, 3));
                }
                else
                {
                    frequencySlider.Value = Convert.ToInt32(input.Substring(5, 3));
                }
            }

        }
    }
}
