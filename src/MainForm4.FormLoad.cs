/*
 * Prepares the main radio window when the form loads. It applies the skin colors, restores the
 * saved window position and creates the timers and the channel table columns. It then opens the
 * radio connection and pumps UI messages until the link's port is open. Once the port is open, it
 * starts the status poll thread, plus one worker thread and one timer handler for each connected
 * aux port. Finally it reopens the child windows that settings record as open, sets the scope menu
 * items, launches up to six external programs and starts ResponseTimer.
 */
namespace RadioControl
{


	#pragma warning disable CS1591
	#region usings
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Globalization;
	using System.Threading;
	using System.Windows.Forms;
	using Timer = System.Timers.Timer;
	using ElmeLix.Properties;
	#endregion

	public partial class MainForm4 : System.Windows.Forms.Form, IRecordStore
	{
		private void HandleFormLoad(
			object sender,
			EventArgs e)
		{
			// Only the first panel's colors are applied: entries 0 and 1 become the active and
			// inactive colors used for button text, and entries 2 and 3 color the two frequency
			// boxes.
			Color[] rgbc = SkinPalette.GetSkinColors(colorPanel);
			activeColor = rgbc[0];
			inactiveColor = rgbc[1];
			FrequencyBox.ForeColor = rgbc[2];
			frequencyBox.ForeColor = rgbc[3];
			StepSmallButton.ForeColor = activeColor;
			StepSmallButton.FlatStyle = FlatStyle.Standard;
			rgbc = SkinPalette.GetSkinColors(colorPanel1);
			rgbc = SkinPalette.GetSkinColors(colorPanel2);
			rgbc = SkinPalette.GetSkinColors(colorPanel3);
			rgbc = SkinPalette.GetSkinColors(colorPanel4);
			SplitButton2.ForeColor = activeColor;
			// Each box gets a second LostFocus handler further down, so on losing focus both
			// handlers run, in the order they were subscribed.
			FrequencyBox.LostFocus += OnMenuButtonsLeave;
			frequencyBox.LostFocus += OnPanelButtonsLeave;
			// Cached from the current culture, for example "." or ",".
			decimalSeparator = Convert.ToString(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

			// If either saved coordinate equals -32000, both are replaced, so (-32000, 500)
			// becomes (20, 20).
			var startX = Settings.Default.K3FormStartPositionX;
			var startY = Settings.Default.K3FormStartPositionY;
			if (startX == -32000 | startY == -32000)
			{
				startX = 20;
				startY = 20;
			}

			var startPoint = new Point(startX, startY);
			// A position that lies on no attached screen is replaced by (LargeStep, LargeStep), so
			// the window never opens out of view.
			var isin = IsPointOnScreen(startPoint);


			if (isin)
				Location = startPoint;
			else
			{
				startX = LargeStep;
				startY = LargeStep;
				startPoint = new Point(startX, startY);
				Location = startPoint;
			}


			connectionMonitor = new FrequencyMonitor();
			connectionMonitor.Attach(this);
			// None of these six timers is started here, and each gets an Elapsed handler only if
			// its aux port turns out to be connected.
			statusTimer = new Timer(1000.0);
			frequencyTimer = new Timer(1000.0);
			modeTimer = new Timer(1000.0);
			keyerTimer = new Timer(1000.0);
			powerTimer = new Timer(1000.0);
			scopeTimer = new Timer(1000.0);

			// The interval in milliseconds comes from settings, and AutoReset keeps the timer
			// firing after every interval once it is started.
			meterTimer =
				new Timer(Convert.ToInt32(Settings.Default.MeterTransmitInterval));
			meterTimer.Elapsed += OnPollTimerElapsed;
			meterTimer.AutoReset = true;

			// These 200 ms timers get no handlers and are not started in this method.
			firstTimer = new Timer(200.0);
			firstTimer.AutoReset = true;

			secondTimer = new Timer(200.0);
			secondTimer.AutoReset = true;

			// The channel table gets nine string columns whose header names come from the embedded
			// string table.
			ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15151), typeof(string));
			ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15160), typeof(string));
			ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15175), typeof(string));
			ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15190), typeof(string));
			ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15199), typeof(string));
			ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15206), typeof(string));
			ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15215), typeof(string));
			ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15224), typeof(string));
			ChannelTable.Columns.Add(EmbeddedStrings.ReadString(15237), typeof(string));

			if (Settings.Default.EnableKPOD)
				TryOpenPort();
			// One connection type defers RunDelayedCheck and centers both sliders at 128; every
			// other type sends a command at once and syncs the radio state.
			if (Settings.Default.ConnectionType ==
			    EmbeddedStrings.ReadString(51021))
			{
				// BeginInvoke queues RunDelayedCheck on the UI thread, so it runs when the UI
				// thread next processes its message queue.
				BeginInvoke(new Action(RunDelayedCheck));
				audioSlider.Value = 128;
				VolumeSlider.Value = 128;
			}
			else
			{
				radioLink.SendCommand(EmbeddedStrings.ReadString(51034), true);
				SyncRadioState();
				IsClosing = true;
			}

			// DoEvents lets queued work run while this waits, including the RunDelayedCheck posted
			// above. There is no timeout: the loop ends only when the port opens or the form is
			// disposed, and disposal ends the whole load early.
			while (!radioLink.IsPortOpen)
			{
				Application.DoEvents();
				if (IsDisposed)
					return;
				Thread.Sleep(1);
			}

			// The poll thread starts only after the port is open. Threads created this way are
			// foreground threads, so they keep the process alive until their loops return.
			statusThread = new Thread(RunRadioPollLoop);
			statusThread.Start();

			// Each aux port follows the same pattern: attach its timer handler, start its worker
			// thread, then set its flag.
			if (radioLink.IsAuxPortConnected)
			{
				statusTimer.Elapsed += OnTimerElapsed3;

				meterThread = new Thread(PollAuxPort4);
				meterThread.Start();
				IsSyncing = true;
			}

			if (radioLink.IsAuxPort2Connected)
			{
				frequencyTimer.Elapsed += OnReportTimerElapsed;

				frequencyThread = new Thread(ProcessAuxCommands);
				frequencyThread.Start();
				IsPaused = true;
			}

			if (radioLink.IsAuxPort3Connected)
			{
				modeTimer.Elapsed += OnTimerElapsed4;

				modeThread = new Thread(RunAuxPortLoop);
				modeThread.Start();
				IsRefreshing = true;
			}

			if (radioLink.IsAuxPort4Connected)
			{
				keyerTimer.Elapsed += OnTimerElapsed2;

				keyerThread = new Thread(PollAuxPort);
				keyerThread.Start();
				IsLoading = true;
			}

			if (radioLink.IsAuxPort5Connected)
			{
				powerTimer.Elapsed += OnTimerElapsed;

				powerThread = new Thread(PollAuxPort3);
				powerThread.Start();
				IsSaving = true;
			}

			if (radioLink.IsAuxPort6Connected)
			{
				scopeTimer.Elapsed += OnPollTimerElapsed2;

				scopeThread = new Thread(PollAuxPort2);
				scopeThread.Start();
				IsWaiting = true;
			}

			// Each child window that settings record as open is recreated with this form as its
			// owner, and its menu check mark is set to match.
			if (Settings.Default.FreqFormOpen)
			{
				frequencyMenuItem2.Checked = true;
				parentForm = new FrequencyForm(this);
				parentForm.Show();
			}

			if (Settings.Default.MacroFormOpen)
			{
				macroMenuItem.Checked = true;
				macroForm = new MacroForm(this);
				macroForm.Show();
			}

			if (Settings.Default.ShortwaveDBOpen)
			{
				shortwaveMenuItem.Checked = true;
				popupForm = new FilterForm(this);
				popupForm.Show();
			}

			// This runs after the macro form may have been created, so that form can pick up the
			// labels.
			ApplyMacroLabels();
			if (Settings.Default.clFormOpen)
			{
				clMenuItem.Checked = true;
				clForm = new MainForm2(this);
				clForm.Show();
			}

			if (Settings.Default.terminalFormOpen)
			{
				terminalMenuItem.Checked = true;
				var terminal = new TerminalForm(this);
				terminalForm = terminal;
				// The handler is removed when the terminal closes, so StatusChanged stops calling
				// into a closed form.
				StatusChanged += terminal.OnCopyRequested;
				terminal.FormClosed += (s, args) => StatusChanged -= terminal.OnCopyRequested;
				terminalForm.Show();
				terminal.SubscribeToWkEvents(CurrentState);
			}

			if (Settings.Default.vfoaOpen)
			{
				VfoAOpened = true;
				var keypad = new KeypadForm(this);
				// The label is a static field set between construction and Show, so the two
				// keypads share it and whichever is set last wins.
				KeypadForm._keypadLabel = EmbeddedStrings.ReadString(51043);
				keypad.Show(this);
			}

			if (Settings.Default.vfobOpen)
			{
				VfoBOpened = true;
				var keypad = new KeypadForm(this);
				KeypadForm._keypadLabel = EmbeddedStrings.ReadString(51054);
				keypad.Show(this);
			}

			if (Settings.Default.YaesuCWMemoryFormOpen)
			{
				IsPowerOn = true;
				cwMemoryForm = new CwMemoryForm(this);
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

			// All three branches clear P3FormOpened and hide this form; only the first two restore
			// the scope windows. The second branch differs from the third only in leaving
			// kx3ScopeMenuItem enabled.
			var knm = Settings.Default.K3Scope;
			if (knm == EmbeddedStrings.ReadString(51065))
			{
				kx3ScopeMenuItem.Enabled = false;
				Settings.Default.P3FormOpened = false;
				Hide();
				RestoreScopeWindows();
			}
			else if (knm == EmbeddedStrings.ReadString(51070) ||
			         knm == EmbeddedStrings.ReadString(51085)
			)
			{
				Rate1MenuItem.Enabled = false;
				Rate2MenuItem.Enabled = false;
				Rate3MenuItem.Enabled = false;
				K3ScopeMenuItem.Enabled = false;
				kx3ScopeMenuItem.Enabled = true;
				Settings.Default.P3FormOpened = false;
				Hide();
				RestoreScopeWindows();
			}
			else
			{
				Rate1MenuItem.Enabled = false;
				Rate2MenuItem.Enabled = false;
				Rate3MenuItem.Enabled = false;
				K3ScopeMenuItem.Enabled = false;
				kx3ScopeMenuItem.Enabled = false;

				Settings.Default.P3FormOpened = false;
				Hide();
			}

			// For this connection type the KX3 scope item ends up enabled whichever scope branch
			// ran above.
			if (Settings.Default.ConnectionType ==
			    EmbeddedStrings.ReadString(51021))
				kx3ScopeMenuItem.Enabled = true;

			radioLink.Hide();

			FrequencyBox.MouseWheel += HandleFrequencyWheel;
			frequencyBox.MouseWheel += HandleVfoWheel;
			FrequencyBox.LostFocus += OnSuspendUpdatesClick;
			frequencyBox.LostFocus += HandleMouseUp;
			IsConnecting = Settings.Default.FTDX9000MP;

			// Each of the six launch blocks runs only when its path is non-null and its auto-start
			// option is set. UseShellExecute hands the path to the shell. A failure shows a
			// message and moves on to the next block.
			try
			{
				if (Settings.Default.HRDLogBookPath != null && Settings.Default.AutoStart1Checked)
				{
					logBookProcess = new Process
						{ StartInfo = new ProcessStartInfo(Settings.Default.HRDLogBookPath) { UseShellExecute = true } }
						;
					logBookProcess.Start();
				}
			}
			catch (Exception)
			{
				MessageBox.Show(EmbeddedStrings.ReadString(51104),
					EmbeddedStrings.ReadString(46183), MessageBoxButtons.OK);
			}

			try
			{
				if (Settings.Default.HRDDM780Path != null && Settings.Default.AutoStart2Checked)
				{
					dm780Process = new Process
						{ StartInfo = new ProcessStartInfo(Settings.Default.HRDDM780Path) { UseShellExecute = true } }
						;
					dm780Process.Start();
				}
			}
			catch (Exception)
			{
				MessageBox.Show(EmbeddedStrings.ReadString(51169),
					EmbeddedStrings.ReadString(46183), MessageBoxButtons.OK);
			}

			try
			{
				if (Settings.Default.AutoStart3Path != null && Settings.Default.AutoStart3Checked)
				{
					autoStart3Process = new Process
							{ StartInfo = new ProcessStartInfo(Settings.Default.AutoStart3Path) { UseShellExecute = true } }
						;
					autoStart3Process.Start();
				}
			}
			catch (Exception)
			{
				MessageBox.Show(EmbeddedStrings.ReadString(51234),
					EmbeddedStrings.ReadString(46183), MessageBoxButtons.OK);
			}

			try
			{
				if (Settings.Default.AutoStart4Path != null && Settings.Default.AutoStart4Checked)
				{
					autoStart4Process = new Process
							{ StartInfo = new ProcessStartInfo(Settings.Default.AutoStart4Path) { UseShellExecute = true } }
						;
					autoStart4Process.Start();
				}
			}
			catch (Exception)
			{
				MessageBox.Show(EmbeddedStrings.ReadString(51299),
					EmbeddedStrings.ReadString(46183), MessageBoxButtons.OK);
			}

			try
			{
				if (Settings.Default.AutoStart5Path != null && Settings.Default.AutoStart5Checked)
				{
					autoStart5Process = new Process
						{ StartInfo = new ProcessStartInfo(Settings.Default.AutoStart5Path) { UseShellExecute = true } }
						;
					autoStart5Process.Start();
				}
			}
			catch (Exception)
			{
				MessageBox.Show(EmbeddedStrings.ReadString(51364),
					EmbeddedStrings.ReadString(46183), MessageBoxButtons.OK);
			}

			try
			{
				if (Settings.Default.AutoStart6Path != null && Settings.Default.AutoStart6Checked)
				{
					autoStart6Process = new Process
						{ StartInfo = new ProcessStartInfo(Settings.Default.AutoStart6Path) { UseShellExecute = true } }
						;
					autoStart6Process.Start();
				}
			}
			catch (Exception)
			{
				MessageBox.Show(EmbeddedStrings.ReadString(51429),
					EmbeddedStrings.ReadString(46183), MessageBoxButtons.OK);
			}

			// The tab index is restored last, and ResponseTimer is started only after all the
			// setup above.
			miniScreenTabs.SelectedIndex = Convert.ToInt32(Settings.Default.MiniScreenTab);
			ResponseTimer.Start();
		}
	}
}
