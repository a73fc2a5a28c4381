/*
 * Sets up the main radio window when it loads. It attaches speech and input handlers to the panel
 * controls, applies the skin colours and a saved window position, builds the timers and the band
 * table, and begins talking to the radio through radioLink. Once radioLink reports IsPortOpen, it
 * starts a worker thread for each connected port and attaches that port's timer handler. It then
 * reopens tool windows recorded in settings, sets the scope menu items, hides the main window and
 * launches up to six helper programs. idleTimer is started last, so it never starts if the window
 * closes during the readiness wait.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;
using System.Globalization;
using P = ElmeLix.Properties;


namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Load handler: wires speech-on-focus for every panel control, restores colours and window
        /// position, builds the timers and band table, starts the radio polling threads, reopens
        /// saved tool windows, sets scope menu states and launches the chosen helper programs.
        /// Steps after the readiness wait run only once radioLink reports IsPortOpen.
        /// </summary>
        public void MainForm_Load(object sender, EventArgs e)
        {
            // Only the direct children of each panel get the handler, because Controls lists one
            // level. A control placed inside a nested container stays silent on focus unless its
            // own container is also one of these twelve panels.
            foreach (Control control in BrowsePanel.Controls)
            {
                control.Enter += new EventHandler(SpeakControlText);
            }
            foreach (Control control in ButtonPanel1.Controls)
            {
                control.Enter += new EventHandler(SpeakControlText);
            }
            foreach (Control control in ButtonPanel2.Controls)
            {
                control.Enter += new EventHandler(SpeakControlText);
            }
            foreach (Control control in ButtonPanel3.Controls)
            {
                control.Enter += new EventHandler(SpeakControlText);
            }
            foreach (Control control in ButtonPanel4.Controls)
            {
                control.Enter += new EventHandler(SpeakControlText);
            }
            foreach (Control control in ButtonPanel5.Controls)
            {
                control.Enter += new EventHandler(SpeakControlText);
            }
            foreach (Control control in ChannelPanel.Controls)
            {
                control.Enter += new EventHandler(SpeakControlText);
            }
            foreach (Control control in ButtonPanel6.Controls)
            {
                control.Enter += new EventHandler(SpeakControlText);
            }
            foreach (Control control in ButtonPanel7.Controls)
            {
                control.Enter += new EventHandler(SpeakControlText);
            }
            foreach (Control control in ButtonPanel8.Controls)
            {
                control.Enter += new EventHandler(SpeakControlText);
            }
            foreach (Control control in ButtonPanel9.Controls)
            {
                control.Enter += new EventHandler(SpeakControlText);
            }
            foreach (Control control in ButtonPanel10.Controls)
            {
                control.Enter += new EventHandler(SpeakControlText);
            }
            // The voice is set only when speech is enabled, so SpeakControlText relies on whatever
            // voice SpeechAnnouncer already holds if speech is switched on later.
            if (P.Settings.Default.SpeechEnable)
            {
                SpeechAnnouncer.SetVoice(P.Settings.Default.SpeechVoice);
            }
               
            Color[] colorArray = new Color[4];
            // The returned palette is read by index 0 to 3, so GetSkinColors must return at least
            // four colours or the next lines throw IndexOutOfRangeException.
            colorArray = SkinPalette.GetSkinColors(SkinPanel);
            activeColor = colorArray[0];
            inactiveColor = colorArray[1];
            FrequencyBox.ForeColor = colorArray[2];
            KeyEntryBox.ForeColor = colorArray[3];
            LoadButton.ForeColor = activeColor;
            LoadButton.FlatStyle = FlatStyle.Standard;            
            
            // FrequencyBox and KeyEntryBox get a second LostFocus handler further down. Multicast
            // delegates run in subscription order, so OnStepUpBlur runs before HandleBoxEnter, and
            // OnStepDownBlur before HandleBoxLeave.
            FrequencyBox.LostFocus += new EventHandler(OnStepUpBlur);
            KeyEntryBox.LostFocus += new EventHandler(OnStepDownBlur);

            // ConfigPath receives the current culture's decimal separator as a string, for example
            // "." under en-US or "," under de-DE.
            ConfigPath = Convert.ToString(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            int x = P.Settings.Default.K3FormStartPositionX;
            int y = P.Settings.Default.K3FormStartPositionY;
            // A saved value of -32000 on either axis resets both coordinates to 20,20. The
            // on-screen check below then runs on that point.
            if (x == -32000 || y == -32000)
            {
                x = 20;
                y = 20;
            }
            Point point = new Point(x, y);
            // If the saved point is off every screen, the window is placed at the fallback point
            // built from DelayMilliseconds on both axes.
            bool visable = IsPointOnScreen(point);
            if (visable == true)
            {
                Location = point;
            }
            else
            {
                x = DelayMilliseconds;
                y = DelayMilliseconds;
                point = new Point(x, y);
                Location = point;
            }
            // The monitor is created and attached before any worker thread starts, so it is
            // already in place when polling begins.
            controller = new FrequencyMonitor();
            controller.Attach(this);
                       
            // These six timers are created with a one-second interval but are not started here.
            // Each gets an Elapsed handler only when its matching aux port is connected.
            // System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread.
            PollTimer = new System.Timers.Timer(1000);
            RefreshTimer = new System.Timers.Timer(1000);
            UpdateTimer = new System.Timers.Timer(1000);
            AlarmTimer = new System.Timers.Timer(1000);
            BlinkTimer = new System.Timers.Timer(1000);
            TimeoutTimer = new System.Timers.Timer(1000);
            // The interval comes from MeterTransmitInterval. The Timer constructor throws
            // ArgumentException for a value of zero or less, which would abort the rest of the
            // load.
            blinkTimer = new System.Timers.Timer(Convert.ToInt32(P.Settings.Default.MeterTransmitInterval));
            blinkTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed4);
            blinkTimer.AutoReset = true;
            // upTimer and downTimer repeat every 200 ms once started. No Elapsed handler is
            // attached to either one here.
            upTimer = new System.Timers.Timer(200);
            upTimer.AutoReset = true;
            downTimer = new System.Timers.Timer(200);
            downTimer.AutoReset = true;

            // The nine columns are all strings, named from EmbeddedStrings. DataTable.Columns.Add
            // throws DuplicateNameException if two of the names are equal.
            BandTable.Columns.Add(EmbeddedStrings.ReadString(15151), typeof(System.String));
            BandTable.Columns.Add(EmbeddedStrings.ReadString(15160), typeof(System.String));
            BandTable.Columns.Add(EmbeddedStrings.ReadString(15175), typeof(System.String));
            BandTable.Columns.Add(EmbeddedStrings.ReadString(15190), typeof(System.String));
            BandTable.Columns.Add(EmbeddedStrings.ReadString(15199), typeof(System.String));
            BandTable.Columns.Add(EmbeddedStrings.ReadString(15206), typeof(System.String));
            BandTable.Columns.Add(EmbeddedStrings.ReadString(15215), typeof(System.String));
            BandTable.Columns.Add(EmbeddedStrings.ReadString(15224), typeof(System.String));
            BandTable.Columns.Add(EmbeddedStrings.ReadString(15237), typeof(System.String));

            if (P.Settings.Default.EnableKPOD)
            {
                // The port is opened only when EnableKPOD is set, and before the radio connection
                // is started or waited on.
                TryOpenPort();
            }

            if (P.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
            {
                // BeginInvoke queues StartPolling on the UI thread, so it runs when the UI thread
                // next processes its message queue. Both connection branches reach the readiness
                // wait below.
                BeginInvoke(new Action(StartPolling));
                // In this branch both sliders start at 128. The other branch sets no slider value
                // and instead loads state from the radio.
                AudioSlider.Value = 128;
                firstSlider.Value = 128;
            }
            else
            {
                // SendCommand is called synchronously on the UI thread, and LoadRadioState follows
                // it.
                string receivedata = radioLink.SendCommand(EmbeddedStrings.ReadString(51034), true);
                LoadRadioState();
            }

            // Waits on the UI thread, still handling its messages, until radioLink reports ready.
            // The worker threads below read from the link, so they must not start before this. If
            // the window is closed meanwhile, the load handler returns.
            while (!radioLink.IsPortOpen)
            {
                Application.DoEvents();
                if (IsDisposed)
                    return;
                // The 1 ms sleep keeps the wait loop from spinning a full core between message
                // pumps.
                Thread.Sleep(1);
            }

            // This response thread starts for every connection type. The threads below start only
            // for aux ports that radioLink reports connected. None of them sets IsBackground, so
            // each starts as a foreground thread.
            WorkerThread1 = new Thread(new ThreadStart(PollRadioResponses));
            WorkerThread1.Start();
            
            if (radioLink.IsAuxPortConnected)
            {
                // Each aux-port block follows the same pattern: attach one timer's Elapsed
                // handler, start one polling thread, then set one flag (portOpened, isConnected,
                // isTransmitting, isReceiving, isTuning, isSwitching). The flag records that this
                // port's thread was started.
                PollTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed3);
                WorkerThread2 = new Thread(new ThreadStart(PollAuxPort3));
                WorkerThread2.Start();
                portOpened = true;
            }

            if (radioLink.IsAuxPort2Connected)
            {
                RefreshTimer.Elapsed += new ElapsedEventHandler(OnReportTimerElapsed);
                WorkerThread3 = new Thread(new ThreadStart(PollAuxCommands));
                WorkerThread3.Start();
                isConnected = true;
            }
            

            if (radioLink.IsAuxPort3Connected)
            {
                UpdateTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed5);
                WorkerThread4 = new Thread(new ThreadStart(PollAuxPort2));
                WorkerThread4.Start();
                isTransmitting = true;
            }

            if (radioLink.IsAuxPort4Connected)
            {
                AlarmTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed2);
                WorkerThread5 = new Thread(new ThreadStart(RunAuxPollLoop));
                WorkerThread5.Start();
                isReceiving = true;
            }

            if (radioLink.IsAuxPort5Connected)
            {
                BlinkTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed);
                WorkerThread6 = new Thread(new ThreadStart(PollAuxPort));
                WorkerThread6.Start();
                isTuning = true;
            }

            if (radioLink.IsAuxPort6Connected)
            {
                TimeoutTimer.Elapsed += new ElapsedEventHandler(OnBlinkTick);
                WorkerThread7 = new Thread(new ThreadStart(RunAuxPollLoop2));
                WorkerThread7.Start();
                isSwitching = true;
            }

            // Each saved-open flag reopens its tool window and checks its menu item, so the menus
            // match what is shown. A flag that is false leaves the form field unassigned.
            if (P.Settings.Default.FreqFormOpen)
            {
                FreqFormMenuItem.Checked = true;
                Form bs = new FrequencyForm(this);
                FreqForm = bs;
                bs.Show();
            }

            if (P.Settings.Default.MacroFormOpen)
            {
                MacroFormMenuItem.Checked = true;
                MacroForm bu = new MacroForm(this);
                MacroForm = bu;
                MacroForm.Show();
            }

            if (P.Settings.Default.ShortwaveDBOpen)
            {
                MenuNoiseBlanker.Checked = true;
                Form bw = new FilterForm(this);
                ShortwaveDbForm = bw;
                bw.Show();
            }

            if (P.Settings.Default.clFormOpen)
            {
                ClFormMenuItem.Checked = true;
                Form by = new MainForm2(this);
                ClForm = by;
                ClForm.Show();
            }

            if (P.Settings.Default.terminalFormOpen)
            {
                TerminalFormMenuItem.Checked = true;
                TerminalForm ca = new TerminalForm(this);
                TerminalForm = ca;                
                // StatusChanged is subscribed before Show, so the terminal form receives updates
                // from the moment it appears. Closing the terminal unsubscribes it.
                DataReceivedHandler handler = new DataReceivedHandler(ca.OnCopyRequested);
                // The handler is stored in a local so the FormClosed lambda can remove the same
                // delegate instance that was added.
                StatusChanged += handler;
                ca.FormClosed += (s, args) => StatusChanged -= handler;
                TerminalForm.Show();
                // Subscribing to bandSelector happens after Show, once the terminal form exists on
                // screen.
                ca.SubscribeToWkEvents(bandSelector);
            }

            if (P.Settings.Default.vfoaOpen)
            {
                // The vfoaOpen and vfobOpen blocks each set their own flag and create a KeypadForm
                // owned by this window.
                IsCalibrated = true;
                Form cc = new KeypadForm(this);                
                // _keypadLabel is reached through the type name, so it is shared by every
                // KeypadForm. It is assigned after construction and just before Show. When both
                // blocks run, the vfobOpen block overwrites the value set here.
                KeypadForm._keypadLabel = EmbeddedStrings.ReadString(51043);
                cc.Show(this);
            }

            if (P.Settings.Default.vfobOpen)
            {
                IsLogging = true;
                Form ce = new KeypadForm(this);
                KeypadForm._keypadLabel = EmbeddedStrings.ReadString(51054);
                ce.Show(this);
            }

            if (P.Settings.Default.YaesuCWMemoryFormOpen)
            {
                IsCommandPending = true;
                Form cg = new CwMemoryForm(this);
                popupForm = cg;
                // Show(this) makes the main window the owner, so this form is minimised and closed
                // along with the main window.
                cg.Show(this);
            }

            if (P.Settings.Default.AudioFFT_Open)
            {
                AudioFftMenuItem.Checked = true;
                Form ci = new AudioFftForm(this);                
                AudioFftForm = ci;
                AudioFftForm.Show();
            }

            if (P.Settings.Default.AudioScope_Open)
            {
                AudioScopeMenuItem.Checked = true;
                Form ck = new AudioScopeForm(this);
                AudioScopeForm = ck;
                AudioScopeForm.Show();
            }

            if(P.Settings.Default.YaesuRadioMenuOpen)
            {
                // CurrentMode chooses which radio menu form opens. The first two mode strings open
                // CommandForm, the third opens RadioMenuForm3 and the fourth opens RadioMenuForm.
                // Any other mode opens none and leaves ClarifierMenuItem unchecked.
                if(CurrentMode == EmbeddedStrings.ReadString(148301) ||
                    CurrentMode == EmbeddedStrings.ReadString(148328))
                {
                    RadioMenuForm = new CommandForm(this);
                    RadioMenuForm.Show();
                    ClarifierMenuItem.Checked = true;
                }

                if(CurrentMode == EmbeddedStrings.ReadString(148357))
                {
                    RadioMenuAltForm = new RadioMenuForm3(this);
                    RadioMenuAltForm.Show();
                    ClarifierMenuItem.Checked = true;
                }

                if(CurrentMode == EmbeddedStrings.ReadString(211783))
                {
                    RadioMenuDefaultForm = new RadioMenuForm(this);
                    RadioMenuDefaultForm.Show();
                    ClarifierMenuItem.Checked = true;
                }
            }

            string scope = P.Settings.Default.K3Scope;
            // All three scope branches clear P3FormOpened and hide the main window. Only the first
            // two call RestoreOpenWindows. The change to P3FormOpened is not saved here.
            if (scope == EmbeddedStrings.ReadString(51065))
            {
                Kx3ScopeFifthMenuItem.Enabled = false;
                P.Settings.Default.P3FormOpened = false;
                Hide();
                RestoreOpenWindows();
            }
            else if (scope == EmbeddedStrings.ReadString(51070) || scope == EmbeddedStrings.ReadString(51085))
            {
                KX3ScopeMenuItem.Enabled = false;
                KX3SamplingMenuItem.Enabled = false;
                K3ScopeMenuItem.Enabled = false;
                K3ScopeAltMenuItem.Enabled = false;

                Kx3ScopeFifthMenuItem.Enabled = true;
                P.Settings.Default.P3FormOpened = false;
                Hide();
                RestoreOpenWindows();
            }
            else
            {
                KX3ScopeMenuItem.Enabled = false;
                KX3SamplingMenuItem.Enabled = false;
                K3ScopeMenuItem.Enabled = false;
                K3ScopeAltMenuItem.Enabled = false;

                Kx3ScopeFifthMenuItem.Enabled = false;
                P.Settings.Default.P3FormOpened = false;
                Hide();
            }

            // This runs after the scope branches and re-enables Kx3ScopeFifthMenuItem for the
            // matching connection type, even when a branch above disabled it.
            if (P.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
            {
                Kx3ScopeFifthMenuItem.Enabled = true;
            }

            radioLink.Hide();

            FrequencyBox.MouseWheel += new MouseEventHandler(OnFirstBoxMouseWheel);
            KeyEntryBox.MouseWheel += new MouseEventHandler(OnSecondBoxMouseWheel);

            // These are the second LostFocus handlers on the two boxes, and they run after the
            // blur handlers attached near the top.
            FrequencyBox.LostFocus += new EventHandler(HandleBoxEnter);
            KeyEntryBox.LostFocus += new EventHandler(HandleBoxLeave);

            // isFrequencyLocked takes the FTDX9000MP setting directly.
            isFrequencyLocked = P.Settings.Default.FTDX9000MP;

            try
            {
                // Each of the six launch blocks starts a program only when its path is non-null
                // and its AutoStart flag is set. UseShellExecute lets the path be a document or
                // any file with an associated program.
                if (!(P.Settings.Default.HRDLogBookPath is null) && P.Settings.Default.AutoStart1Checked == true)
                {
                    ChildProcess1 = new Process()
                    {
                        StartInfo = new ProcessStartInfo(P.Settings.Default.HRDLogBookPath) { UseShellExecute = true }
                    };
                    // Process.Start returns false when the shell reuses an existing process
                    // instead of starting a new one. No exception is raised in that case, so no
                    // message box is shown.
                    bool success = ChildProcess1.Start();
                }
            }
            catch(Exception)
            {
                MessageBox.Show(EmbeddedStrings.ReadString(51104), EmbeddedStrings.ReadString(46183), MessageBoxButtons.OK);
            }

            try
            {
                if (!(P.Settings.Default.HRDDM780Path is null) && P.Settings.Default.AutoStart2Checked == true)
                {
                    ChildProcess2 = new Process()
                    {
                        StartInfo = new ProcessStartInfo(P.Settings.Default.HRDDM780Path) { UseShellExecute = true }
                    };
                    bool success = ChildProcess2.Start();
                }
            }
            catch(Exception)
            {
                MessageBox.Show(EmbeddedStrings.ReadString(51169), EmbeddedStrings.ReadString(46183), MessageBoxButtons.OK);
            }

            try
            {
                if(!(P.Settings.Default.AutoStart3Path is null) && P.Settings.Default.AutoStart3Checked == true)
                {
                    ChildProcess3 = new Process()
                    {
                        StartInfo = new ProcessStartInfo(P.Settings.Default.AutoStart3Path) { UseShellExecute = true }
                    };
                    bool success = ChildProcess3.Start();
                }
            }
            catch(Exception)
            {
                MessageBox.Show(EmbeddedStrings.ReadString(51234), EmbeddedStrings.ReadString(46183), MessageBoxButtons.OK);
            }

            try
            {
                if(!(P.Settings.Default.AutoStart4Path is null) && P.Settings.Default.AutoStart4Checked == true)
                {
                    ChildProcess4 = new Process()
                    {
                        StartInfo = new ProcessStartInfo(P.Settings.Default.AutoStart4Path) { UseShellExecute = true }
                    };
                    bool success = ChildProcess4.Start();
                }
            }
            catch(Exception)
            {
                MessageBox.Show(EmbeddedStrings.ReadString(51299), EmbeddedStrings.ReadString(46183), MessageBoxButtons.OK);
            }

            try
            {
                if(!(P.Settings.Default.AutoStart5Path is null) && P.Settings.Default.AutoStart5Checked == true)
                {
                    ChildProcess5 = new Process()
                    {
                        StartInfo = new ProcessStartInfo(P.Settings.Default.AutoStart5Path) { UseShellExecute = true }
                    };
                    bool success = ChildProcess5.Start();
                }
            }
            catch(Exception)
            {
                MessageBox.Show(EmbeddedStrings.ReadString(51364), EmbeddedStrings.ReadString(46183), MessageBoxButtons.OK);
            }

            try
            {
                if(!(P.Settings.Default.AutoStart6Path is null) && P.Settings.Default.AutoStart6Checked == true)
                {
                    ChildProcess6 = new Process()
                    {
                        StartInfo = new ProcessStartInfo(P.Settings.Default.AutoStart6Path) { UseShellExecute = true }
                    };
                    bool success = ChildProcess6.Start();
                }
            }
            catch(Exception)
            {
                MessageBox.Show(EmbeddedStrings.ReadString(51429), EmbeddedStrings.ReadString(46183), MessageBoxButtons.OK);
            }

            // This is the last step, reached only if the readiness wait did not return early
            // because the window was disposed.
            idleTimer.Start();
        }
    }
}
