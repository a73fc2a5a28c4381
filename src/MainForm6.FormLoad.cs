/*
 * Runs the main window's start-up in a fixed order. It applies skin colours, places the window
 * from saved coordinates, builds the memory table, and opens the radio link. It then blocks on a
 * message-pumping wait until the port is open, and only after that starts the polling thread and
 * one worker per connected auxiliary port. Next it reopens the child windows saved as open, sets
 * up the scope menu and form through ApplyScopeVisibility, launches up to six configured external
 * programs, and restores the selected tab. Settings.Default is both the source of every choice
 * and, for P3FormOpened, a target.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        public void HandleFormLoad(object sender, EventArgs e)
        {
            // GetSkinColors returns the array that is used, so this initial allocation is replaced
            // at once; indexes 0 to 3 below assume the returned array has at least four entries.
            Color[] lcolor = new Color[4];

            lcolor = SkinPalette.GetSkinColors(fileListPanel);
            // activeColor and inactiveColor are kept in fields so other handlers can reuse them;
            // BandButton starts in the active colour.
            activeColor = lcolor[0];
            inactiveColor = lcolor[1];
            FrequencyBox.ForeColor = lcolor[2];
            EditBox.ForeColor = lcolor[3];
            BandButton.ForeColor = activeColor;
            BandButton.FlatStyle = FlatStyle.Standard;
            lcolor = SkinPalette.GetSkinColors(filePreviewPanel);
            lcolor = SkinPalette.GetSkinColors(fileActionPanel);
            lcolor = SkinPalette.GetSkinColors(fileStatusPanel);
            lcolor = SkinPalette.GetSkinColors(fileFooterPanel);

            FrequencyBox.LostFocus += new EventHandler(this.HidePanelButtonsOnBlur);
            EditBox.LostFocus += new EventHandler(this.HideSecondaryPanelButtonsOnBlur);

            // Stores the current culture's decimal separator, for example "." or ",", as a string.
            currentStatus = Convert.ToString(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            int locPosX = Settings.Default.K3FormStartPositionX;
            int locPosY = Settings.Default.K3FormStartPositionY;
            // If either saved coordinate is -32000, both are replaced with 20,20 before the
            // on-screen test.
            if (locPosX == -32000 || locPosY == -32000)
            {
                locPosX = 20;
                locPosY = 20;
            }

            var p1 = new Point(locPosX, locPosY);
            // A point that IsPointOnScreen rejects, such as one saved on a monitor that is no
            // longer attached, falls back to HundredMultiplier for both X and Y.
            var onScreen = IsPointOnScreen(p1);
            if (onScreen)
            {
                Location = p1;
            }
            else
            {
                locPosX = HundredMultiplier;
                locPosY = HundredMultiplier;
                p1 = new Point(locPosX, locPosY);
                Location = p1;
            }

            // The FrequencyMonitor is attached to this form before any timers or threads exist.
            radioLink2 = new FrequencyMonitor();
            radioLink2.Attach(this);

            // All six timers use a 1000 ms interval. This method only wires their Elapsed
            // handlers, and only for connected auxiliary ports; it never starts them.
            refreshTimer = new System.Timers.Timer(1000d);
            pollTimer = new System.Timers.Timer(1000d);
            blinkTimer = new System.Timers.Timer(1000d);
            autoSaveTimer = new System.Timers.Timer(1000d);
            timeoutTimer = new System.Timers.Timer(1000d);
            statusTimer = new System.Timers.Timer(1000d);

            DataColumn dcRig;
            // Adds nine string columns. DataColumnCollection.Add throws DuplicateNameException if
            // a name already exists, so this may run only once per memoryTable.
            dcRig = memoryTable.Columns.Add(EmbeddedStrings.ReadString(15151), typeof(string));
            dcRig = memoryTable.Columns.Add(EmbeddedStrings.ReadString(15160), typeof(string));
            dcRig = memoryTable.Columns.Add(EmbeddedStrings.ReadString(15175), typeof(string));
            dcRig = memoryTable.Columns.Add(EmbeddedStrings.ReadString(15190), typeof(string));
            dcRig = memoryTable.Columns.Add(EmbeddedStrings.ReadString(15199), typeof(string));
            dcRig = memoryTable.Columns.Add(EmbeddedStrings.ReadString(15206), typeof(string));
            dcRig = memoryTable.Columns.Add(EmbeddedStrings.ReadString(15215), typeof(string));
            dcRig = memoryTable.Columns.Add(EmbeddedStrings.ReadString(15224), typeof(string));
            dcRig = memoryTable.Columns.Add(EmbeddedStrings.ReadString(15237), typeof(string));

            // When EnableKPOD is set, the device is opened before the connection type is examined.
            if (Settings.Default.EnableKPOD)
            {
                bool kpodReady = OpenDevice();
            }

            if ((Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021)))
            {
                // BeginInvoke queues QueryStartupState on the UI thread instead of running it now.
                // Because the wait loop below calls Application.DoEvents, the queued call may run
                // during that wait; otherwise it runs after this handler returns.
                IAsyncResult asyncResult = BeginInvoke(new Action(QueryStartupState));
                AudioSlider.Value = 128;
            }
            else
            {
                // For the other connection types, a command is sent synchronously and the radio
                // state is loaded before the wait loop, and isClosing2 is set afterwards.
                string valToZero = radioLink.SendCommand(EmbeddedStrings.ReadString(51034), true);
                LoadRadioState();
                isClosing2 = true;
            }

            currentTask = Settings.Default.ActiveRightMeter;

            // Check if we don't have the rig on.  Keep waiting until we do!
            while (!radioLink.IsPortOpen)
            {
                // DoEvents keeps the window painting and handling input while it waits. The
                // IsDisposed check lets a close during the wait end the load without starting any
                // threads, and the 50 ms sleep sets the polling rate.
                Application.DoEvents();
                if (IsDisposed)
                    return;
                Thread.Sleep(50);
            }

            // The main polling thread starts only once the port is open, so RunMainLoop never
            // starts against a closed port.
            pollingThread = new Thread(RunMainLoop);
            pollingThread.Start();

            // Each of the six auxiliary-port blocks follows the same pattern. It wires one timer's
            // Elapsed handler, starts a dedicated polling thread, and sets one flag field. The
            // pairings are not in numeric order; for example, port 2 uses PollAuxPort3 and port 4
            // uses PollAuxPort.
            if (radioLink.IsAuxPortConnected)
            {
                refreshTimer.Elapsed += new ElapsedEventHandler(OnReportTimerElapsed2);
                logThread = new Thread(PollAuxPort4);
                logThread.Start();
                isConnected = true;
            }

            if (radioLink.IsAuxPort2Connected)
            {
                pollTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed);
                scanThread = new Thread(PollAuxPort3);
                scanThread.Start();
                isPttOn = true;
            }

            if (radioLink.IsAuxPort3Connected)
            {
                blinkTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed2);
                exportThread = new Thread(PollAuxPort2);
                exportThread.Start();
                isScanning = true;
            }

            if (radioLink.IsAuxPort4Connected)
            {
                autoSaveTimer.Elapsed += new ElapsedEventHandler(OnTick);
                calibrationThread = new Thread(PollAuxPort);
                calibrationThread.Start();
                isMuted = true;
            }

            if (radioLink.IsAuxPort5Connected)
            {
                timeoutTimer.Elapsed += new ElapsedEventHandler(OnReportTimerElapsed);
                alarmThread = new Thread(RunAuxPollLoop);
                alarmThread.Start();
                isRefreshing = true;
            }

            if (radioLink.IsAuxPort6Connected)
            {
                statusTimer.Elapsed += new ElapsedEventHandler(OnPollTimerElapsed);
                backgroundThread = new Thread(AuxPort6Worker);
                backgroundThread.Start();
                isInitialized = true;
            }

            if (Settings.Default.FreqFormOpen)
            {
                FrequencyMenuItem.Checked = true;
                // Each saved-open child window gets its menu item checked, is created with this
                // form as its owner argument, and is stored in a field so other code can reach it.
                Form freqForm = new FrequencyForm(this);
                frequencyForm = freqForm;
                freqForm.Show();
            }

            if (Settings.Default.MacroFormOpen)
            {
                MacroMenuItem.Checked = true;
                macroForm = new MacroForm(this);
                macroForm.Show();
            }

            if (Settings.Default.ShortwaveDBOpen)
            {
                ExtraWindowMenuItem.Checked = true;
                Form filterForm = new FilterForm(this);
                extraForm = filterForm;
                filterForm.Show();
            }

            // Macro labels are refreshed after the macro and filter windows may have been created.
            RefreshMacroLabels();

            if (Settings.Default.clFormOpen)
            {
                aboutMenuItem.Checked = true;
                auxWindow = new MainForm2(this);
                auxWindow.Show();
            }

            if (Settings.Default.terminalFormOpen)
            {
                filterMenuItem.Checked = true;
                TerminalForm terminalForm = new TerminalForm(this);
                helpForm = terminalForm;
                // The terminal form receives StateChanged while it is open. The FormClosed lambda
                // removes a new delegate for the same target and method, which delegate equality
                // matches, so a closed form stops getting events.
                StateChanged += new ConnectionState2(terminalForm.OnCopyRequested);
                terminalForm.FormClosed += (s, args) => StateChanged -= new ConnectionState2(terminalForm.OnCopyRequested);
                helpForm.Show();
                // The terminal form is subscribed to commandQueue only after it has been shown.
                terminalForm.SubscribeToWkEvents(commandQueue);
            }

            if (Settings.Default.vfoaOpen)
            {
                IsRecording = true;
                Form keypadA = new KeypadForm(this);
                // _keypadLabel is static and is set after construction but before Show. When both
                // keypads open, the B label assignment replaces the A value.
                KeypadForm._keypadLabel = EmbeddedStrings.ReadString(51043);
                keypadA.Show(this);
            }

            if (Settings.Default.vfobOpen)
            {
                IsDemoMode = true;
                Form keypadB = new KeypadForm(this);
                KeypadForm._keypadLabel = EmbeddedStrings.ReadString(51054);
                keypadB.Show(this);
            }

            if (Settings.Default.YaesuCWMemoryFormOpen)
            {
                isConnectionOpen = true;
                Form cwMemoryForm = new CwMemoryForm(this);
                floatingPanel = cwMemoryForm;
                cwMemoryForm.Show(this);
            }

            if (Settings.Default.AudioFFT_Open)
            {
                audioFftMenuItem.Checked = true;
                audioFftForm = new AudioFftForm(this);
                audioFftForm.Show();
            }

            if (Settings.Default.AudioScope_Open)
            {
                audioScopeMenuItem.Checked = true;
                audioScopeForm = new AudioScopeForm(this);
                audioScopeForm.Show();
            }

            string scopeType = Settings.Default.K3Scope;
            // The stored scope type selects one of three menu setups. The first disables only
            // defaultRateItem and leaves the four rate items as they were. The second disables the
            // rate items and enables the default. Any other value disables all five and skips
            // ApplyScopeVisibility. Every branch clears P3FormOpened and hides this form.
            if (scopeType == EmbeddedStrings.ReadString(51065))
            {
                defaultRateItem.Enabled = false;
                Settings.Default.P3FormOpened = false;
                this.Hide();
                ApplyScopeVisibility();
            }
            else if (scopeType == EmbeddedStrings.ReadString(51070) || scopeType == EmbeddedStrings.ReadString(51085))
            {
                Rate44100Item.Enabled = false;
                DisplayMenuItem.Enabled = false;
                Rate96000Item.Enabled = false;
                Rate192000Item.Enabled = false;
                defaultRateItem.Enabled = true;
                Settings.Default.P3FormOpened = false;
                this.Hide();
                ApplyScopeVisibility();
            }
            else
            {
                Rate44100Item.Enabled = false;
                DisplayMenuItem.Enabled = false;
                Rate96000Item.Enabled = false;
                Rate192000Item.Enabled = false;
                defaultRateItem.Enabled = false;
                Settings.Default.P3FormOpened = false;
                this.Hide();
            }

            // Runs after the scope branches, so this connection type always ends with
            // defaultRateItem enabled, even where the last branch disabled it.
            if (Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
            {
                defaultRateItem.Enabled = true;
            }

            // Hides the radio link object after the main form's own visibility has been set.
            radioLink.Hide();

            FrequencyBox.MouseWheel += new MouseEventHandler(FrequencyBoxMouseWheel);
            EditBox.MouseWheel += new MouseEventHandler(OnEditBoxMouseWheel);
            FrequencyBox.LostFocus += new EventHandler(FrequencyBoxMouseLeave);
            EditBox.LostFocus += new EventHandler(FrequencyBoxLeave);

            // Six auto-start entries follow the same rule. A null path or an unchecked flag skips
            // the entry. UseShellExecute opens the path through the shell, and any failure from
            // Start is caught and reported in a message box with a per-entry text and a shared
            // caption, so start-up continues.
            if (Settings.Default.HRDLogBookPath != null)
            {
                if (Settings.Default.AutoStart1Checked)
                {
                    try
                    {
                        editorProcess = new Process
                        {
                            StartInfo = new ProcessStartInfo(Settings.Default.HRDLogBookPath) { UseShellExecute = true }
                        };

                        // The started Process is kept in a field so later code can refer to it.
                        var prok = editorProcess.Start();
                    }
                    catch (Exception)
                    {
                        DialogResult result = MessageBox.Show(
                            EmbeddedStrings.ReadString(51104),
                            EmbeddedStrings.ReadString(46183),
                            MessageBoxButtons.OK);
                    }
                }
            }

            if (Settings.Default.HRDDM780Path != null)
            {
                if (Settings.Default.AutoStart2Checked)
                {
                    try
                    {
                        launch2Process = new Process
                        {
                            StartInfo = new ProcessStartInfo(Settings.Default.HRDDM780Path) { UseShellExecute = true }
                        };
                        var prok = launch2Process.Start();
                    }
                    catch (Exception)
                    {
                        DialogResult result = MessageBox.Show(
                            EmbeddedStrings.ReadString(51169), EmbeddedStrings.ReadString(46183),
                            MessageBoxButtons.OK);
                    }
                }
            }

            if (Settings.Default.AutoStart3Path != null)
            {
                if (Settings.Default.AutoStart3Checked)
                {
                    try
                    {
                        converterProcess = new Process
                        {
                            StartInfo = new ProcessStartInfo(Settings.Default.AutoStart3Path) { UseShellExecute = true }
                        };
                        converterProcess.Start();
                    }
                    catch (Exception)
                    {
                        DialogResult result = MessageBox.Show(
                            EmbeddedStrings.ReadString(51234), EmbeddedStrings.ReadString(46183),
                            MessageBoxButtons.OK);
                    }
                }
            }

            if (Settings.Default.AutoStart4Path != null)
            {
                if (Settings.Default.AutoStart4Checked)
                {
                    try
                    {
                        driverProcess = new Process
                        {
                            StartInfo = new ProcessStartInfo(Settings.Default.AutoStart4Path) { UseShellExecute = true }
                        };
                        var prok = driverProcess.Start();
                    }
                    catch (Exception)
                    {
                        DialogResult result = MessageBox.Show(
                            EmbeddedStrings.ReadString(51299), EmbeddedStrings.ReadString(46183),
                            MessageBoxButtons.OK);
                    }
                }
            }

            if (Settings.Default.AutoStart5Path != null)
            {
                if (Settings.Default.AutoStart5Checked)
                {
                    try
                    {
                        helperProcess = new Process
                        {
                            StartInfo = new ProcessStartInfo(Settings.Default.AutoStart5Path) { UseShellExecute = true }
                        };
                        var prok = helperProcess.Start();
                    }
                    catch (Exception)
                    {
                        DialogResult result = MessageBox.Show(
                            EmbeddedStrings.ReadString(51364), EmbeddedStrings.ReadString(46183),
                            MessageBoxButtons.OK);
                    }
                }
            }

            if (Settings.Default.AutoStart6Path != null)
            {
                if (Settings.Default.AutoStart6Checked)
                {
                    try
                    {
                        launch6Process = new Process
                        {
                            StartInfo = new ProcessStartInfo(Settings.Default.AutoStart6Path) { UseShellExecute = true }
                        };
                        var prok = launch6Process.Start();
                    }
                    catch (Exception)
                    {
                        DialogResult result = MessageBox.Show(
                            EmbeddedStrings.ReadString(51429), EmbeddedStrings.ReadString(46183),
                            MessageBoxButtons.OK);
                    }
                }
            }

            // Restores the last tab. The stored value must convert to an index within mainTabs'
            // tab count.
            mainTabs.SelectedIndex = Convert.ToInt32(Settings.Default.MiniScreenTab);
        }

        public void ApplyScopeVisibility()
        {
            // With the matching connection type and KX3ScopeOpen set, the default rate item is
            // checked and the spectrum form opens without consulting the saved rate.
            if ((Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021)) && Settings.Default.KX3ScopeOpen)
            {
                defaultRateItem.Checked = true;

                aboutForm = new SpectrumForm(this);
                aboutForm.Show();
            }
            else
            {
                if (Settings.Default.KX3ScopeOpen)
                {
                    // The saved sampling rate is turned into a string and compared with fixed
                    // strings. Each match checks exactly one rate menu item and opens a
                    // SpectrumForm stored in aboutForm. If no string matches, nothing is checked
                    // or opened.
                    var ScopeRate = Convert.ToString(Settings.Default.KX3ScopeSamplingRate);
                    if (ScopeRate == EmbeddedStrings.ReadString(51494))
                    {
                        Rate44100Item.Checked = true;
                        aboutForm = new SpectrumForm(this);
                        aboutForm.Show();
                    }
                    else if (ScopeRate == EmbeddedStrings.ReadString(51505))
                    {
                        DisplayMenuItem.Checked = true;
                        aboutForm = new SpectrumForm(this);
                        aboutForm.Show();
                    }
                    else if (ScopeRate == EmbeddedStrings.ReadString(51516))
                    {
                        Rate96000Item.Checked = true;
                        aboutForm = new SpectrumForm(this);
                        aboutForm.Show();
                    }
                    else if (ScopeRate == EmbeddedStrings.ReadString(51527))
                    {
                        // For this rate, the K3Scope value decides which item is checked. The two
                        // scope types that enable defaultRateItem in HandleFormLoad check that
                        // item; any other type checks Rate192000Item.
                        if (Settings.Default.K3Scope == EmbeddedStrings.ReadString(51070) || Settings.Default.K3Scope == EmbeddedStrings.ReadString(51085))
                        {
                            defaultRateItem.Checked = true;
                            aboutForm = new SpectrumForm(this);
                            aboutForm.Show();
                        }
                        else
                        {
                            Rate192000Item.Checked = true;
                            aboutForm = new SpectrumForm(this);
                            aboutForm.Show();
                        }
                    }
                    else if (ScopeRate == EmbeddedStrings.ReadString(51540)
                        || ScopeRate == EmbeddedStrings.ReadString(51555)
                        || ScopeRate == EmbeddedStrings.ReadString(51568))
                    {
                        defaultRateItem.Checked = true;
                        aboutForm = new SpectrumForm(this);
                        aboutForm.Show();
                    }
                }
            }
        }

    }

}
