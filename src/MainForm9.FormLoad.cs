/*
 * Runs the main window's startup sequence in a fixed order on the UI thread. It first hooks focus
 * announcements on the panels' controls, then applies skin colours and restores the window
 * position. It then creates the monitor, timers and table columns, optionally opens the device and
 * loads radio state, and blocks until radioLink reports its port open. Only after that does it
 * start worker threads for each connected auxiliary port. Last, it reopens the child windows named
 * in settings, sets menus for the scope setting, hides itself and launches any enabled external
 * programs.
 */
namespace RadioControl
{
    public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore
    {
        /// <summary>
        /// Load handler for the main window, reading most of its choices from Settings.Default.
        /// Moving steps before the port-open wait lets them run before radioLink is ready. Moving
        /// steps after it means they never run if the window closes while waiting, because the
        /// method returns early there.
        /// </summary>
        public void OnFormLoad2(object sender, System.EventArgs e)
        {
            // Walks only the direct children of each panel and wires each child's Enter event to
            // SpeakFocusedControl, so a control is announced when it gets focus. Controls nested
            // inside a child container are not reached by this loop.
            System.Collections.IEnumerator exitEnumerator = ExitPanel.Controls.GetEnumerator();
            System.Windows.Forms.Control exitControl;
            try
            {
                while (exitEnumerator.MoveNext())
                {
                    exitControl = (System.Windows.Forms.Control)exitEnumerator.Current;
                    exitControl.Enter += new System.EventHandler(SpeakFocusedControl);
                }
            }
            finally
            {
                // The cast with as yields null when the enumerator does not implement IDisposable,
                // so disposal happens only when the collection's enumerator supports it.
                System.IDisposable disposable = exitEnumerator as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            // Same hookup as above, applied to the restart panel's direct children.
            System.Collections.IEnumerator restartEnumerator = RestartPanel.Controls.GetEnumerator();
            System.Windows.Forms.Control restartControl;
            try
            {
                while (restartEnumerator.MoveNext())
                {
                    restartControl = (System.Windows.Forms.Control)restartEnumerator.Current;
                    restartControl.Enter += new System.EventHandler(SpeakFocusedControl);
                }
            }
            finally
            {
                System.IDisposable disposable = restartEnumerator as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            System.Collections.IEnumerator detailEnumerator = DetailPanel.Controls.GetEnumerator();
            System.Windows.Forms.Control detailControl;
            try
            {
                while (detailEnumerator.MoveNext())
                {
                    detailControl = (System.Windows.Forms.Control)detailEnumerator.Current;
                    detailControl.Enter += new System.EventHandler(SpeakFocusedControl);
                }
            }
            finally
            {
                System.IDisposable disposable = detailEnumerator as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            System.Collections.IEnumerator view3Enumerator = ViewPanel3.Controls.GetEnumerator();
            System.Windows.Forms.Control view3Control;
            try
            {
                while (view3Enumerator.MoveNext())
                {
                    view3Control = (System.Windows.Forms.Control)view3Enumerator.Current;
                    view3Control.Enter += new System.EventHandler(SpeakFocusedControl);
                }
            }
            finally
            {
                System.IDisposable disposable = view3Enumerator as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            System.Collections.IEnumerator view2Enumerator = ViewPanel2.Controls.GetEnumerator();
            System.Windows.Forms.Control view2Control;
            try
            {
                while (view2Enumerator.MoveNext())
                {
                    view2Control = (System.Windows.Forms.Control)view2Enumerator.Current;
                    view2Control.Enter += new System.EventHandler(SpeakFocusedControl);
                }
            }
            finally
            {
                System.IDisposable disposable = view2Enumerator as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            System.Collections.IEnumerator view1Enumerator = ViewPanel1.Controls.GetEnumerator();
            System.Windows.Forms.Control view1Control;
            try
            {
                while (view1Enumerator.MoveNext())
                {
                    view1Control = (System.Windows.Forms.Control)view1Enumerator.Current;
                    view1Control.Enter += new System.EventHandler(SpeakFocusedControl);
                }
            }
            finally
            {
                System.IDisposable disposable = view1Enumerator as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            System.Collections.IEnumerator controlEnumerator = ControlPanel.Controls.GetEnumerator();
            System.Windows.Forms.Control controlPanelControl;
            try
            {
                while (controlEnumerator.MoveNext())
                {
                    controlPanelControl = (System.Windows.Forms.Control)controlEnumerator.Current;
                    controlPanelControl.Enter += new System.EventHandler(SpeakFocusedControl);
                }
            }
            finally
            {
                System.IDisposable disposable = controlEnumerator as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            System.Collections.IEnumerator filterEnumerator = FilterPanel.Controls.GetEnumerator();
            System.Windows.Forms.Control filterControl;
            try
            {
                while (filterEnumerator.MoveNext())
                {
                    filterControl = (System.Windows.Forms.Control)filterEnumerator.Current;
                    filterControl.Enter += new System.EventHandler(SpeakFocusedControl);
                }
            }
            finally
            {
                System.IDisposable disposable = filterEnumerator as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            System.Collections.IEnumerator colorEnumerator = ColorPanel.Controls.GetEnumerator();
            System.Windows.Forms.Control colorControl;
            try
            {
                while (colorEnumerator.MoveNext())
                {
                    colorControl = (System.Windows.Forms.Control)colorEnumerator.Current;
                    colorControl.Enter += new System.EventHandler(SpeakFocusedControl);
                }
            }
            finally
            {
                System.IDisposable disposable = colorEnumerator as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            // Last of the ten panels handled this way. A control added to any panel after this
            // point gets no Enter hookup from this method.
            System.Collections.IEnumerator shareEnumerator = ShareMenuPanel.Controls.GetEnumerator();
            System.Windows.Forms.Control shareControl;
            try
            {
                while (shareEnumerator.MoveNext())
                {
                    shareControl = (System.Windows.Forms.Control)shareEnumerator.Current;
                    shareControl.Enter += new System.EventHandler(SpeakFocusedControl);
                }
            }
            finally
            {
                System.IDisposable disposable = shareEnumerator as System.IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            // The saved voice is applied only when speech is enabled in settings, so a disabled
            // setting leaves the announcer's default voice in place.
            if (ElmeLix.Properties.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.SetVoice(ElmeLix.Properties.Settings.Default.SpeechVoice);
            }

            System.Drawing.Color[] skinColors = new System.Drawing.Color[4];
            // The returned array replaces the freshly allocated one and must hold at least four
            // colours. Index 0 is the active colour, 1 the inactive colour, 2 the frequency box
            // text and 3 the name box text. A shorter array throws IndexOutOfRangeException here.
            skinColors = SkinPalette.GetSkinColors(ColorPanel2);
            activeColor = skinColors[0];
            inactiveColor = skinColors[1];
            frequencyBox.ForeColor = skinColors[2];
            NameTextBox.ForeColor = skinColors[3];
            // Mode1Button starts in the active colour and the standard flat style, drawn from the
            // colours read just above.
            Mode1Button.ForeColor = activeColor;
            Mode1Button.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            // LostFocus gets a second handler on each box further down. Both handlers then run, in
            // subscription order: OnActionButtonsLeave before OnPrimaryInputLeave, and
            // OnSecondaryButtonsLeave before OnSecondaryInputLeave.
            frequencyBox.LostFocus += new System.EventHandler(OnActionButtonsLeave);
            NameTextBox.LostFocus += new System.EventHandler(OnSecondaryButtonsLeave);

            // The value follows the current culture at load time: "." under en-US and "," under
            // de-DE. A later culture change does not update statusMessage.
            statusMessage = System.Convert.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator); //this gets the string value of the number format

            // Set the form start position.
            System.Int32 startX = ElmeLix.Properties.Settings.Default.K3FormStartPositionX;
            System.Int32 startY = ElmeLix.Properties.Settings.Default.K3FormStartPositionY;
            // The non-short-circuit | evaluates both comparisons. If either saved coordinate
            // equals -32000, both fall back to 20, so a saved point of (-32000, 150) becomes (20,
            // 20).
            if (startX == -32000 | startY == -32000)
            {
                startX = 20;
                startY = 20;
            }

            System.Drawing.Point startPoint = new System.Drawing.Point(startX, startY);

            // IsPointOnScreen decides whether the saved point can be used. When it returns false,
            // the window is placed at (ChannelCount, ChannelCount) instead.
            System.Boolean onScreen = IsPointOnScreen(startPoint);
            if (onScreen)
                Location = startPoint;
            else
            {
                startX = ChannelCount;
                startY = ChannelCount;
                startPoint = new System.Drawing.Point(startX, startY);
                Location = startPoint;
            }

            // The monitor is created and given this form before any timer or thread exists, so it
            // is attached when the workers start below.
            DataSourceHandler = new FrequencyMonitor();
            DataSourceHandler.Attach(this);
            // All six timers get a 1000 ms interval but are not started by this method, since the
            // constructor leaves them disabled. System.Timers.Timer raises Elapsed on a
            // thread-pool thread unless a SynchronizingObject is set, so the handlers wired below
            // do not run on the UI thread by default.
            RefreshTimer = new System.Timers.Timer(1000);
            AlarmTimer = new System.Timers.Timer(1000);
            LogTimer = new System.Timers.Timer(1000);
            PollTimer = new System.Timers.Timer(1000);
            TrendTimer = new System.Timers.Timer(1000);
            ExportTimer = new System.Timers.Timer(1000);

            // define your table's columns.  This is static to every database
            System.Data.DataColumn column1 = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15151), typeof(System.String));
            System.Data.DataColumn column2 = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15160), typeof(System.String));
            System.Data.DataColumn column3 = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15175), typeof(System.String));
            System.Data.DataColumn column4 = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15190), typeof(System.String));
            System.Data.DataColumn column5 = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15199), typeof(System.String));
            System.Data.DataColumn clsmodeMemoryColumn = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15206), typeof(System.String));
            System.Data.DataColumn column7 = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15215), typeof(System.String));
            System.Data.DataColumn column8 = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15224), typeof(System.String));
            // Last of nine string-typed columns added to ChannelTable. DataColumnCollection.Add
            // throws DuplicateNameException if a column name already exists, so this method must
            // run only once for a given table.
            System.Data.DataColumn column9 = ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15237), typeof(System.String));

            //  Connection Test
            if (ElmeLix.Properties.Settings.Default.EnableKPOD)
            {
                // The device open is tried only when the setting is enabled. The load continues
                // whether or not it succeeds.
                System.Boolean deviceOpened = TryOpenDevice();
            }
            // primaryReadCode is assigned from settings before LoadRadioState is called.
            primaryReadCode = ElmeLix.Properties.Settings.Default.ActiveRightMeter;
            LoadRadioState();
            // isClosing2 is set to true before the wait loop begins.
            isClosing2 = true;
            // This waits on the UI thread until radioLink reports it is initialized, handling
            // messages meanwhile, and leaves the load when the window is closed first. Do not
            // move UI work that radioLink depends on to after this line.
            while (!radioLink.IsPortOpen)
            {
                // DoEvents pumps pending messages, including a close request. That is why
                // IsDisposed is tested right after it rather than before.
                System.Windows.Forms.Application.DoEvents();
                if (IsDisposed)
                    return;
                // The 1 ms sleep stops the loop from spinning a CPU core at full speed while the
                // port opens.
                System.Threading.Thread.Sleep(1);
            }

            // The control loop thread starts only after the port is open. It starts whether or not
            // any auxiliary port is connected.
            PollThread = new System.Threading.Thread(RunControlLoop);
            PollThread.Start();

            // Each of the six auxiliary-port blocks below follows the same pattern. If its port is
            // connected, it wires one timer's Elapsed handler, starts one dedicated thread and
            // sets one flag. A port that is not connected leaves its timer without a handler, its
            // thread field unassigned and its flag unchanged.
            if (radioLink.IsAuxPortConnected)
            {
                // The Elapsed handler is attached before the thread starts, but the timer itself
                // is still not running at this point.
                RefreshTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerElapsed4);
                ReadThread = new System.Threading.Thread(PollAuxPort2);
                ReadThread.Start();
                // The flag is set only after Start returns, so the new thread may already be
                // running while it still reads false.
                isPolling = true;
            }

            if (radioLink.IsAuxPort2Connected)
            {
                AlarmTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerElapsed2);
                WriteThread = new System.Threading.Thread(PollAuxPort);
                WriteThread.Start();
                isRefreshing = true;
            }

            if (radioLink.IsAuxPort3Connected)
            {
                LogTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerElapsed5);
                AlarmThread = new System.Threading.Thread(RunAuxPollLoop);
                AlarmThread.Start();
                isSaving = true;
            }

            if (radioLink.IsAuxPort4Connected)
            {
                PollTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerElapsed3);
                LogThread = new System.Threading.Thread(ProcessAuxLoop);
                LogThread.Start();
                isConnected = true;
            }

            if (radioLink.IsAuxPort5Connected)
            {
                TrendTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerElapsed);
                CalibrationThread = new System.Threading.Thread(RunAuxLoop);
                CalibrationThread.Start();
                isUpdatingUi = true;
            }

            if (radioLink.IsAuxPort6Connected)
            {
                ExportTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnPollTimerElapsed);
                ExportThread = new System.Threading.Thread(ProcessAuxPort);
                ExportThread.Start();
                isSwitching = true;
            }

            // Set the open forms per settings.
            if (ElmeLix.Properties.Settings.Default.FreqFormOpen)
            {
                // Each reopened child window follows the same pattern. Its menu item is checked,
                // the window is stored in a field so other code can reach it, and it is shown
                // modeless with this form passed to its constructor.
                FrequencyMenuItem.Checked = true;
                System.Windows.Forms.Form frequencyWindow;
                frequencyWindow = new FrequencyForm(this);
                frequencyForm = frequencyWindow;
                frequencyWindow.Show();
            }

            if (ElmeLix.Properties.Settings.Default.MacroFormOpen)
            {
                MacroMenuItem.Checked = true;
                MacroForm macroWindow;
                macroWindow = new MacroForm(this);
                PrimaryPanelForm = macroWindow;
                PrimaryPanelForm.Show();
            }

            if (ElmeLix.Properties.Settings.Default.ShortwaveDBOpen)
            {
                ColorItem2.Checked = true;
                System.Windows.Forms.Form filterWindow;
                filterWindow = new FilterForm(this);
                AlarmForm = filterWindow;
                filterWindow.Show();
            }

            if (ElmeLix.Properties.Settings.Default.clFormOpen)
            {
                AuxiliaryItem.Checked = true;
                System.Windows.Forms.Form auxiliaryWindow;
                auxiliaryWindow = new MainForm2(this);
                SettingsForm = auxiliaryWindow;
                SettingsForm.Show();
            }

            if (ElmeLix.Properties.Settings.Default.terminalFormOpen)
            {
                FilterMenuItem3.Checked = true;
                TerminalForm terminalWindow;
                terminalWindow = new TerminalForm(this);
                ImportForm = terminalWindow;
                // The terminal window handles StatusChanged from this form. The FormClosed lambda
                // removes a new delegate with the same target and method, and delegate equality
                // makes that remove the original subscription. This form therefore stops calling
                // into the terminal window once it closes.
                StatusChanged += new MainForm9.LinkState(terminalWindow.OnCopyRequested);
                terminalWindow.FormClosed += (s, args) => StatusChanged -= new MainForm9.LinkState(terminalWindow.OnCopyRequested);
                ImportForm.Show();
                // The terminal subscribes to radioState only after it is shown, so it has a window
                // when those events first arrive.
                terminalWindow.SubscribeToWkEvents(radioState);
            }

            if (ElmeLix.Properties.Settings.Default.AudioFFT_Open)
            {
                SliderItem4.Checked = true;
                System.Windows.Forms.Form fftWindow;
                fftWindow = new AudioFftForm(this);
                ModalForm = fftWindow;
                ModalForm.Show();
            }

            if (ElmeLix.Properties.Settings.Default.AudioScope_Open)
            {
                SliderItem3.Checked = true;
                System.Windows.Forms.Form scopeWindow;
                scopeWindow = new AudioScopeForm(this);
                OverlayForm = scopeWindow;
                OverlayForm.Show();
            }

            if (ElmeLix.Properties.Settings.Default.vfoaOpen)
            {
                Flag03 = true;
                System.Windows.Forms.Form vfoAWindow = new KeypadForm(this);
                // _keypadLabel is static and is assigned after the constructor has run but before
                // Show. Whatever the constructor read is the previous value, and when both keypad
                // windows open, the field ends up holding the second label.
                KeypadForm._keypadLabel = EmbeddedStrings.ReadString(51043);
                // Show(this) makes the keypad window owned by this form. It then stays above the
                // owner and is minimized and closed with it.
                vfoAWindow.Show(this);
            }

            if (ElmeLix.Properties.Settings.Default.vfobOpen)
            {
                Flag04 = true;
                System.Windows.Forms.Form vfoBWindow = new KeypadForm(this);
                KeypadForm._keypadLabel = EmbeddedStrings.ReadString(51054);
                vfoBWindow.Show(this);
            }

            if (ElmeLix.Properties.Settings.Default.YaesuCWMemoryFormOpen)
            {
                IsPowerOn = true;
                System.Windows.Forms.Form cwMemoryWindow;
                cwMemoryWindow = new CwMemoryForm(this);
                LogForm = cwMemoryWindow;
                cwMemoryWindow.Show(this);
            }

            //  Load the P3 scope form.
            System.String scopeSetting = ElmeLix.Properties.Settings.Default.K3Scope;
            // Every branch of this scope check hides the main window and clears P3FormOpened. This
            // branch and the next also call ShowScopeFromSettings.
            if (scopeSetting == EmbeddedStrings.ReadString(51065))
            {
                GaugeTextItem.Enabled = false;
                ElmeLix.Properties.Settings.Default.P3FormOpened = false;
                this.Hide();
                ShowScopeFromSettings();
            }
            else if (scopeSetting == EmbeddedStrings.ReadString(51070) || scopeSetting == EmbeddedStrings.ReadString(51085))
            {
                // For either of these two values, the sampling rate and export items are disabled
                // while GaugeTextItem is enabled.
                SamplingRateMenuItemC.Enabled = false;
                SamplingRateMenuItemA.Enabled = false;
                SamplingRateMenuItemB.Enabled = false;
                ExportMenuItem.Enabled = false;
                GaugeTextItem.Enabled = true;
                ElmeLix.Properties.Settings.Default.P3FormOpened = false;
                this.Hide();
                ShowScopeFromSettings();
            }
            else
            {
                // Any other value, including null, disables all five menu items and shows no scope
                // window.
                SamplingRateMenuItemC.Enabled = false;
                SamplingRateMenuItemA.Enabled = false;
                SamplingRateMenuItemB.Enabled = false;
                ExportMenuItem.Enabled = false;
                GaugeTextItem.Enabled = false;
                ElmeLix.Properties.Settings.Default.P3FormOpened = false;
                this.Hide();
            }


            // This check runs after the scope branches. A matching connection type re-enables
            // GaugeTextItem whichever branch disabled it.
            if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
            {
                GaugeTextItem.Enabled = true;
            }

            // radioLink is hidden only after the wait loop, so it stays visible while the port is
            // still opening.
            radioLink.Hide();

            // Wheel handlers let the mouse wheel act on the frequency box and the name box.
            frequencyBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(FrequencyMouseWheel);
            NameTextBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(EditBoxMouseWheel);
            frequencyBox.LostFocus += new System.EventHandler(OnPrimaryInputLeave);
            NameTextBox.LostFocus += new System.EventHandler(OnSecondaryInputLeave);

            // open HRD logbook
            try
            {
                // Each of the six launch blocks has its own try. A failed launch shows its own
                // message and does not stop the later launches. A launch happens only when the
                // path is not null and its checkbox setting is true.
                if (ElmeLix.Properties.Settings.Default.HRDLogBookPath != null)
                    if (ElmeLix.Properties.Settings.Default.AutoStart1Checked == true)
                    {
                        SensorProcess = new System.Diagnostics.Process();
                        SensorProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(ElmeLix.Properties.Settings.Default.HRDLogBookPath);
                        // UseShellExecute lets the shell open the path, so it may name a document
                        // or shortcut as well as an executable.
                        SensorProcess.StartInfo.UseShellExecute = true;
                        System.Boolean started = SensorProcess.Start();
                    }
            }
            catch (System.Exception)
            {
                // Any exception from Start, such as a missing file, lands here. The user sees a
                // block-specific message under the shared caption read with code 46183.
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(51104), EmbeddedStrings.ReadString(46183), System.Windows.Forms.MessageBoxButtons.OK);
            }

            // open HRD DM780 digital
            try
            {
                if (ElmeLix.Properties.Settings.Default.HRDDM780Path != null)
                    if (ElmeLix.Properties.Settings.Default.AutoStart2Checked == true)
                    {
                        CalibrationProcess = new System.Diagnostics.Process();
                        CalibrationProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(ElmeLix.Properties.Settings.Default.HRDDM780Path);
                        CalibrationProcess.StartInfo.UseShellExecute = true;
                        // Same launch pattern as above, for the second path and checkbox pair,
                        // with its own failure message.
                        System.Boolean started = CalibrationProcess.Start();
                    }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(51169), EmbeddedStrings.ReadString(46183), System.Windows.Forms.MessageBoxButtons.OK);
            }

            // open AutoStart3
            try
            {
                if (ElmeLix.Properties.Settings.Default.AutoStart3Path != null)
                    if (ElmeLix.Properties.Settings.Default.AutoStart3Checked == true)
                    {
                        ExportProcess = new System.Diagnostics.Process();
                        ExportProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(ElmeLix.Properties.Settings.Default.AutoStart3Path);
                        ExportProcess.StartInfo.UseShellExecute = true;
                        // Same launch pattern for AutoStart3Path, storing the process in
                        // ExportProcess.
                        System.Boolean started = ExportProcess.Start();
                    }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(51234), EmbeddedStrings.ReadString(46183), System.Windows.Forms.MessageBoxButtons.OK);
            }
            // open AutoStart4
            try
            {
                if (ElmeLix.Properties.Settings.Default.AutoStart4Path != null)
                    if (ElmeLix.Properties.Settings.Default.AutoStart4Checked == true)
                    {
                        ImportProcess = new System.Diagnostics.Process();
                        ImportProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(ElmeLix.Properties.Settings.Default.AutoStart4Path);
                        ImportProcess.StartInfo.UseShellExecute = true;
                        // Same launch pattern for AutoStart4Path, storing the process in
                        // ImportProcess.
                        System.Boolean started = ImportProcess.Start();
                    }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(51299), EmbeddedStrings.ReadString(46183), System.Windows.Forms.MessageBoxButtons.OK);
            }

            // open AutoStart5
            try
            {
                if (ElmeLix.Properties.Settings.Default.AutoStart5Path != null)
                    if (ElmeLix.Properties.Settings.Default.AutoStart5Checked == true)
                    {
                        LogProcess = new System.Diagnostics.Process();
                        LogProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(ElmeLix.Properties.Settings.Default.AutoStart5Path);
                        LogProcess.StartInfo.UseShellExecute = true;
                        // Same launch pattern for AutoStart5Path, but the result of Start is not
                        // captured in a local.
                        LogProcess.Start();
                    }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(51364), EmbeddedStrings.ReadString(46183), System.Windows.Forms.MessageBoxButtons.OK);
            }

            // open AutoStart6
            try
            {
                if (ElmeLix.Properties.Settings.Default.AutoStart6Path != null)
                    if (ElmeLix.Properties.Settings.Default.AutoStart6Checked == true)
                    {
                        HelpProcess = new System.Diagnostics.Process();
                        HelpProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(ElmeLix.Properties.Settings.Default.AutoStart6Path);
                        HelpProcess.StartInfo.UseShellExecute = true;
                        // Same launch pattern for AutoStart6Path. This is the last step of the
                        // load, so any message box shown here appears after all the child windows
                        // have opened.
                        System.Boolean started = HelpProcess.Start();
                    }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(51429), EmbeddedStrings.ReadString(46183), System.Windows.Forms.MessageBoxButtons.OK);
            }
        }
    }
}
