namespace RadioControl
{
    public partial class MainForm8 : System.Windows.Forms.Form, IRecordStore
    {
        public void SetFormat(string commands)
        {
            if (commands != "")
            {
                if (commands.Contains(EmbeddedStrings.ReadString(72418)) || commands.Contains(EmbeddedStrings.ReadString(72425)) || commands.Contains(EmbeddedStrings.ReadString(72432)))
                {
                    // Display dialog
                    System.Windows.Forms.DialogResult result1 = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(72439));
                }
                else
                {
                    try
                    {
                        string[] array1 = commands.Split(';');
                        // Get commands
                        foreach (string c in array1)
                        {
                            if (c != "")
                            {
                                string ch = c.Substring(0, 1);
                                // Check the first character
                                if (ch == EmbeddedStrings.ReadString(72506))
                                {
                                    if (c.Contains(EmbeddedStrings.ReadString(72509)))
                                    {
                                        try
                                        {
                                            int nseconds = System.Convert.ToInt32(c.Substring(4, c.Length - 4));
                                            System.Threading.Thread.Sleep(nseconds);
                                        }
                                        catch (System.Exception)
                                        {
                                        }
                                    }
                                    else if (c.Contains(EmbeddedStrings.ReadString(72516)))
                                    {
                                        try
                                        {
                                            // send code 
                                            string sendCode = c.Substring(5, c.Length - 5);
                                            string radioMd = mdCached;
                                            string powerOut = pcRequestPowerOut;
                                            string responseFromSend2 = radioLink.SendCommand(EmbeddedStrings.ReadString(41029), true);
                                            radioLink.SendCommand(EmbeddedStrings.ReadString(52227) + sendCode + EmbeddedStrings.ReadString(18086), true);
                                            string responseFromSend3 = radioLink.SendCommand(EmbeddedStrings.ReadString(18089), true);
                                            System.Threading.Thread.Sleep(6000);
                                            string responseFromSend4 = radioLink.SendCommand(EmbeddedStrings.ReadString(18206), true);
                                            System.Threading.Thread.Sleep(1000);
                                            string responseFromSend5 = radioLink.SendCommand(radioMd + EmbeddedStrings.ReadString(18086), true);
                                            System.Threading.Thread.Sleep(500);
                                            string responseFromSend6 = radioLink.SendCommand(pcRequestPowerOut + EmbeddedStrings.ReadString(18086), true);
                                        }
                                        catch (System.Exception)
                                        {

                                        }
                                    }
                                }
                                else
                                {
                                    // This code will send commands to rig
                                    string responseFromSend = radioLink.SendCommand(c + EmbeddedStrings.ReadString(18086), true);
                                }
                            }
                        }
                    }
                    catch
                    {
                        System.Windows.Forms.DialogResult dialogResult1 = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(72525));
                    }
                }
            }
        }


        private void OpenDetachedPanel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!IsLogging)
            {
                IsLogging = true;
                System.Drawing.Point end1 = this.Location;
                System.Windows.Forms.Form formEnd1 = new KeypadForm(this);
                formEnd1.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                formEnd1.Location = new System.Drawing.Point(end1.X + 50, end1.Y + 50);
                KeypadForm._keypadLabel = EmbeddedStrings.ReadString(51054);
                formEnd1.Show(this);
            }
        }


        private void ShowAboutDialog(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form aboutForm = new AboutForm2();
            System.Windows.Forms.DialogResult result = aboutForm.ShowDialog();
        }


        private void OpenHomepage(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process process = System.Diagnostics.Process.Start(EmbeddedStrings.ReadString(72566));
        }


        private void OpenManual(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process process1 = System.Diagnostics.Process.Start(EmbeddedStrings.ReadString(72720));
        }


        private void ToggleButtonHighlight(object sender, System.EventArgs e)
        {
            if (TransmitButton.ForeColor == inactiveColor)
            {
                TransmitButton.ForeColor = activeColor;
                TransmitButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            }
            else
            {
                TransmitButton.ForeColor = inactiveColor;
                TransmitButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            }
        }


        private void ConfirmAndExit(object sender, System.EventArgs e)
        {
            // Close the program
            if (global::ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.CancelSpeech();
                SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(135609));
            }
            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(72823), EmbeddedStrings.ReadString(72930), System.Windows.Forms.MessageBoxButtons.YesNo);

            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                if (global::ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(72947) || global::ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                {
                    if (radioLink.IsPortOpen)
                    {
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(72240), true);
                        IsActive = false;
                        System.Threading.Thread.Sleep(2000);
                    }

                    if (radioLink.IsAuxPortConnected)
                    {
                        radioLink.auxPort.Close();
                    }
                    else
                    {
                        global::ElmeLix.Properties.Settings.Default.AUXPresent = false;
                    }

                    if (radioLink.IsAuxPort2Connected)
                    {
                        radioLink.auxPort2.Close();
                    }
                    else
                    {
                        global::ElmeLix.Properties.Settings.Default.AUXPresent2 = false;
                    }

                    if (radioLink.IsAuxPort3Connected)
                    {
                        radioLink.auxPort3.Close();
                    }
                    else
                    {
                        global::ElmeLix.Properties.Settings.Default.AUXPresent3 = false;
                    }

                    if (radioLink.IsAuxPort4Connected)
                    {
                        radioLink.auxPort4.Close();
                    }
                    else
                    {
                        global::ElmeLix.Properties.Settings.Default.AUXPresent4 = false;
                    }

                    if (radioLink.IsAuxPort5Connected)
                    {
                        radioLink.auxPort5.Close();
                    }
                    else
                    {
                        global::ElmeLix.Properties.Settings.Default.AUXPresent5 = false;
                    }

                    if (radioLink.IsAuxPort6Connected)
                    {
                        radioLink.auxPort6.Close();
                    }
                    else
                    {
                        global::ElmeLix.Properties.Settings.Default.AUXPresent6 = false;
                    }
                }
                Close();
                try
                {
                    System.Windows.Forms.Application.Exit();
                }
                catch (System.Exception)
                {
                    Close();
                }
            }
        }


        private void ShutdownPorts(object sender, System.EventArgs e)
        {
            // Close the program
            IsActive = false;
            System.Threading.Thread.Sleep(2000);

            if (global::ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(72947))
            {
                if (radioLink.IsPortOpen)
                {
                    if (global::ElmeLix.Properties.Settings.Default.AutoShutDown)
                    {
                        // Send shutdown command if rig is running
                        string response = radioLink.SendCommand(EmbeddedStrings.ReadString(72240), true);
                    }
                    radioLink.port.Close();
                    radioLink.IsPortOpen = false;
                }

                if (radioLink.IsAuxPortConnected)
                {
                    radioLink.auxPort.Close();
                }
                else
                {
                    global::ElmeLix.Properties.Settings.Default.AUXPresent = false;
                }

                if (radioLink.IsAuxPort2Connected)
                {
                    radioLink.auxPort2.Close();
                }
                else
                {
                    global::ElmeLix.Properties.Settings.Default.AUXPresent2 = false;
                }

                if (radioLink.IsAuxPort3Connected)
                {
                    radioLink.auxPort3.Close();
                }
                else
                {
                    global::ElmeLix.Properties.Settings.Default.AUXPresent3 = false;
                }

                if (radioLink.IsAuxPort4Connected)
                {
                    radioLink.auxPort4.Close();
                }
                else
                {
                    global::ElmeLix.Properties.Settings.Default.AUXPresent4 = false;
                }

                if (radioLink.IsAuxPort5Connected)
                {
                    radioLink.auxPort5.Close();
                }
                else
                {
                    global::ElmeLix.Properties.Settings.Default.AUXPresent5 = false;
                }

                if (radioLink.IsAuxPort6Connected)
                {
                    radioLink.auxPort6.Close();
                }
                else
                {
                    global::ElmeLix.Properties.Settings.Default.AUXPresent6 = false;
                }
            }
            try
            {
                System.Windows.Forms.Application.Exit();
            }
            catch (System.Exception)
            {
                Close();
            }
        }


        private void UpdateScopeControls(object sender, System.EventArgs e)
        {
            radioLink.RefreshScopeSettings();
            bool focus1 = FrequencyBox.Focus();
            // enable scope display function
            string scopeSetting = global::ElmeLix.Properties.Settings.Default.K3Scope;
            if (scopeSetting == EmbeddedStrings.ReadString(51065))
            {
                KX3ScopeMenuItem.Enabled = true;
                KX3SamplingMenuItem.Enabled = true;
                K3ScopeMenuItem.Enabled = true;
                K3ScopeAltMenuItem.Enabled = true;
                Kx3ScopeFifthMenuItem.Enabled = false;
            }
            else if (scopeSetting == EmbeddedStrings.ReadString(72960))
            {
                KX3ScopeMenuItem.Enabled = true;
                KX3SamplingMenuItem.Enabled = true;
                K3ScopeMenuItem.Enabled = true;
                K3ScopeAltMenuItem.Enabled = true;
                Kx3ScopeFifthMenuItem.Enabled = false;
            }
            else if (scopeSetting == EmbeddedStrings.ReadString(51070))
            {
                KX3ScopeMenuItem.Enabled = false;
                KX3SamplingMenuItem.Enabled = false;
                K3ScopeMenuItem.Enabled = false;
                K3ScopeAltMenuItem.Enabled = false;
                Kx3ScopeFifthMenuItem.Enabled = true;
            }
            else
            {
                // if some invalid option is selected disable scope anyway
                KX3ScopeMenuItem.Enabled = false;
                KX3SamplingMenuItem.Enabled = false;
                K3ScopeMenuItem.Enabled = false;
                K3ScopeAltMenuItem.Enabled = false;
            }
        }


        private void ToggleScopeWindow(object sender, System.EventArgs e)
        {
            if (isAltMode)
            {
                if (!ClarifierMenuItem.Checked) // if checkbox not clicked before
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
                    {
                        SplashForm2 waiting = new SplashForm2();
                        waiting.Show();
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        System.Windows.Forms.Application.DoEvents();
                        RadioMenuForm = new CommandForm(this);
                        RadioMenuForm.Show();
                        ClarifierMenuItem.Checked = true; // Set check box
                        waiting.Close();
                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                    else if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        SplashForm2 waiting = new SplashForm2();
                        waiting.Show();
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        System.Windows.Forms.Application.DoEvents();
                        RadioMenuDefaultForm = new RadioMenuForm(this);
                        RadioMenuDefaultForm.Show();
                        ClarifierMenuItem.Checked = true; // Set check box
                        waiting.Close();
                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                    else if (CurrentMode == EmbeddedStrings.ReadString(148357))
                    {
                        SplashForm2 waiting = new SplashForm2();
                        waiting.Show();
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        System.Windows.Forms.Application.DoEvents();
                        RadioMenuAltForm = new RadioMenuForm3(this);
                        RadioMenuAltForm.Show();
                        ClarifierMenuItem.Checked = true; // Set check box
                        waiting.Close();
                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                }
                else
                {
                    if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
                    {
                        RadioMenuForm.Close(); // Close if open
                        ClarifierMenuItem.Checked = false;
                    }
                    else if (CurrentMode == EmbeddedStrings.ReadString(54332))
                    {
                        RadioMenuDefaultForm.Close();
                        ClarifierMenuItem.Checked = false;
                    }
                    else if (CurrentMode == EmbeddedStrings.ReadString(148357))
                    {
                        RadioMenuAltForm.Close(); // Close if open
                        ClarifierMenuItem.Checked = false; // Uncheck box
                    }
                }
            }
            else
            {
                RadioMenuFallbackForm = new RadioMenuForm2(this);
                RadioMenuFallbackForm.Show();
                ClarifierMenuItem.Checked = true;
            }
        }


        private void ToggleMemoryWindow(object sender, System.EventArgs e)
        {
            if (ClarifierResetMenuItem.Checked)
            {
                PanelForm.Close();
                ClarifierResetMenuItem.Checked = false;
            }
            else
            {
                PanelForm = new MainForm5(this);
                PanelForm.Show();
                ClarifierResetMenuItem.Checked = true; // Set check box
            }
        }


        private void PasteFrequencyKhz(object sender, System.EventArgs e)
        {
            try
            {
                double bdwidth;
                string bdcommandString;

                string forclicking = System.Windows.Forms.Clipboard.GetText(System.Windows.Forms.TextDataFormat.Text);
                //  Gets data from clipboard if available
                if (forclicking != "")
                {
                    if (forclicking.Contains(EmbeddedStrings.ReadString(17593)))
                    {
                        forclicking = forclicking.Replace(EmbeddedStrings.ReadString(17593), EmbeddedStrings.ReadString(17596));
                    }
                    bdwidth = System.Convert.ToDouble(forclicking) * 1000;

                    bdcommandString = EmbeddedStrings.ReadString(40905) + System.Convert.ToString(bdwidth).PadLeft(8, '0');

                    string response = radioLink.SendCommand(bdcommandString + EmbeddedStrings.ReadString(18086), true);
                }
            }
            catch
            {
            }
        }


        private void PasteFrequencyMhz(object sender, System.EventArgs e)
        {
            try
            {
                double bdwidthKhz;
                string bdKhzCommand;

                string forclicking = System.Windows.Forms.Clipboard.GetText(System.Windows.Forms.TextDataFormat.Text);
                //get clipboard data
                if (forclicking != "")
                {
                    if (forclicking.Contains(EmbeddedStrings.ReadString(17593)))
                    {
                        forclicking = forclicking.Replace(EmbeddedStrings.ReadString(17593), EmbeddedStrings.ReadString(17596));
                    }
                    bdwidthKhz = System.Convert.ToDouble(forclicking) * 1000000;

                    bdKhzCommand = EmbeddedStrings.ReadString(40905) + System.Convert.ToString(bdwidthKhz).PadLeft(8, '0');

                    string response = radioLink.SendCommand(bdKhzCommand + EmbeddedStrings.ReadString(18086), true);
                }
            }
            catch
            {
            }
        }


        private void ToggleSubWindow(object sender, System.EventArgs e)
        {
            if (!FreqFormMenuItem.Checked)
            {
                System.Windows.Forms.Form formEnd1 = new FrequencyForm(this);
                FreqForm = formEnd1;
                formEnd1.Show();
                FreqFormMenuItem.Checked = true;
            }
            else
            {
                FreqForm.Close();
                FreqFormMenuItem.Checked = false;
            }
        }


        private void ToggleSecondaryWindow(object sender, System.EventArgs e)
        {
            if (!MacroFormMenuItem.Checked)
            {
                MacroForm formEnd1 = new MacroForm(this);
                MacroForm = formEnd1;
                MacroForm.Show();
                MacroFormMenuItem.Checked = true;
            }
            else
            {
                MacroForm.Close();
                MacroFormMenuItem.Checked = false;
            }
        }


        private void ToggleTertiaryWindow(object sender, System.EventArgs e)
        {
            if (!MenuNoiseBlanker.Checked)
            {
                System.Windows.Forms.Form formEnd1 = new FilterForm(this);
                ShortwaveDbForm = formEnd1;
                formEnd1.Show();
                MenuNoiseBlanker.Checked = true;
            }
            else
            {
                ShortwaveDbForm.Close();
                MenuNoiseBlanker.Checked = false;
            }
        }


        private void SendPanelToBack(object sender, System.EventArgs e)
        {
            mainPanel.SendToBack();
        }


        public void Flush()
        {
            TerminalFormMenuItem.Checked = false;
        }


        public string GetTitle()
        {
            return faFrequency;
        }


        public string GetDescription()
        {
            return fbFrequency;
        }

        public string GetCode()
        {
            return bandwidth;
        }

        public string GetOwner()
        {
            return subBandWidth;
        }
        public string GetPath()
        {
            return isIFShift;
        }

        public string GetStatus()
        {
            return isIFSubShift;
        }
        public string GetCategory()
        {
            return EmbeddedStrings.ReadString(24845);
        }

        public string GetNotes()
        {
            return bnBand;
        }

        public string GetReference()
        {
            return mdCached;
        }


        public string GetLabel()
        {
            return mdSubCached;
        }


        public string ExportText()
        {
            return ftSplit;
        }

        public string GetSource()
        {
            return CurrentMode;
        }

        public bool Exists(string side)
        {
            if (side == EmbeddedStrings.ReadString(54775))
            {
                if (naNarrowStatus.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (naSubNarrowStatus.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        public bool IsReady()
        {
            if (isUpdating)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public string FindByKey(string filePath)
        {
            string returnValue;

            string connectionString = EmbeddedStrings.ReadString(73022) + (filePath ?? "").Replace("'", "''") + EmbeddedStrings.ReadString(73039);

            try
            {
                System.Data.DataRow[] dr = BandTable.Select(connectionString);
                returnValue = System.Convert.ToString(dr[0][0]) + EmbeddedStrings.ReadString(23513) + System.Convert.ToString(dr[0][5]);
            }
            catch
            {

                return "";
            }

            return returnValue;
        }


        public void SetPriority(int rowIndex)
        {
            // Delete from display and datatable
            MainForm2.LogTable.Rows[rowIndex].Delete();
            BandTable.Rows[rowIndex].Delete();
        }
    }
}
