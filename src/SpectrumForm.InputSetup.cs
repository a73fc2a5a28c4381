/*
 * Prepares the spectrum window for capture by choosing and opening an input source, then setting
 * up the plot and buttons to match it. ConfigureSdrAndAudio first resets the level and X-axis
 * state. Unless a split is active, it opens an RSP receiver (starting its Windows service if
 * needed, picking a device and seeding gains on first run) or a sound-card capture component
 * chosen by sampling rate. The RSP path ends by starting a background acquisition worker. Display
 * settings, the Y-axis range, click hooks and peak-hold flags are applied on every call, whatever
 * input was chosen.
 */
namespace RadioControl {
    using System;
    using System.ServiceProcess;
    using System.Windows.Forms;
    using ElmeLix;
    using Mitov.PlotLab;
    using Properties = ElmeLix.Properties;

    public partial class SpectrumForm : System.Windows.Forms.Form {
        /// <summary>
        /// Runs the whole input and display setup in one pass. The RSP path blocks the UI thread
        /// with sleeps and modal dialogs, so it should only be called where a pause and user
        /// prompts are acceptable.
        /// </summary>
        private void ConfigureSdrAndAudio() {
            // Resets the level state so a new session starts from zero offset, with the peak index
            // at the last buffer slot.
            levelOffset = 0.0;
            peakLevel = BufferLength - 1;
            // The X axis spans exactly the buffer indices 0..BufferLength-1, one plot point per
            // sample slot; for example, a BufferLength of 4096 gives an axis from 0 to 4095.
            PlotScope.XAxis.Min.Value = 0;
            PlotScope.XAxis.Max.Value = BufferLength - 1;
            // Raised here so that a connection attempt is still owed after setup, whichever input
            // path below succeeds or fails.
            autoConnectPending = true;

            // With a split active, all device opening is skipped and only the shared display setup
            // after this block runs.
            if (!splitActive)
            {
                // Both band names take the RSP path; they differ later only in which gain settings
                // get first-run defaults.
                if (ActiveBand == "SDRPlay" || ActiveBand == "SDRPlay-Duo")
                {
                    // init the SDR Play RSP

                    if (Properties.Settings.Default.SDRPlayFirstRunAPI3)
                    {
                        // First-run notice for this API level, shown modally before any device is
                        // touched.
                        System.Windows.Forms.Form frm = new MessageDialog();
                        frm.StartPosition = FormStartPosition.CenterParent;
                        var result = frm.ShowDialog();

                        // The API3 first-run flag is not cleared here, so the test further down
                        // still sees it set and applies default gains before clearing it.
                        Properties.Settings.Default.SDRPlayFirstRun = false;
                        Properties.Settings.Default.Save();

                        // Clearing the stored index forces the device-selection logic below to run
                        // on first start, even if an index was saved earlier.
                        Properties.Settings.Default.SDRPlayDeviceIndex = "";
                        Properties.Settings.Default.Save();
                    }

                    bool RSP_SrvStarted;

                    // OpenDevice reports whether the receiver API could be opened; on failure one
                    // recovery attempt follows, not a loop.
                    RSP_SrvStarted = OpenDevice();

                    if (!RSP_SrvStarted)
                    {
                        // try start the service
                        ServiceController sc2 = new ServiceController("SDRplaySrv");
                        // Reading Status throws InvalidOperationException if no service of that
                        // name is installed. The service is only started when it is stopped or
                        // stopping; if it is already running, the code just waits and retries.
                        if (sc2.Status.Equals(ServiceControllerStatus.Stopped) || sc2.Status.Equals(ServiceControllerStatus.StopPending))
                        {
                            // Start the SDRplay API service
                            sc2.Start();
                        }
                        // Gives the service PollIntervalMs to come up before the single retry; if
                        // the retry also fails, setup continues and relies on the device count
                        // below.
                        System.Threading.Thread.Sleep(PollIntervalMs);
                        RSP_SrvStarted = OpenDevice();
                    }
                    // A fixed half-second pause between opening the API and listing devices.
                    System.Threading.Thread.Sleep(500);

                    bool RSP_Api_Ver_OK;

                    // LoadDevices must run first: DeviceNames, BufferSizes and RSP_NumberOfDevices
                    // are read straight after it and copied into the RSP_ fields.
                    RSP_Api_Ver_OK = LoadDevices();

                    int b;

                    b = 0;

                    RSP_DevNm = DeviceNames;
                    RSP_Devices = BufferSizes;
                    RSP_DeviceCount = RSP_NumberOfDevices;

                    // An empty stored index means no choice has been remembered, either because
                    // none was ever made or because it was cleared on first run or after a failed
                    // selection.
                    if (string.IsNullOrEmpty(Properties.Settings.Default.SDRPlayDeviceIndex))
                    {
                        // show idx selection frm
                        if (RSP_DeviceCount == 0)
                        {
                            // With no devices the API is released and deviceOpen stays false, so
                            // the device-type and IQ-out setup below is skipped.
                            var result = System.Windows.Forms.MessageBox.Show("You need to attach at least one RSP device - the device list is empty.");
                            RSP_SrvStarted = ReleaseDevice();
                            deviceOpen = false;
                        }
                        else if (RSP_DeviceCount == 1)
                        {
                            // init the 1st (maybe the only) device
                            Properties.Settings.Default.SDRPlayDeviceIndex = "0";
                            // A single device is picked without asking. The stored index becomes
                            // "0" in memory but is not saved at this point.
                            RSP_ChosenDeviceIdx = 0;  // 1st RSP device
                            deviceOpen = true;
                        }
                        else
                        {
                            // 2 or more devices - let the user choose
                            DeviceSelectionDialog Dev_Select = new DeviceSelectionDialog(this);
                            Dev_Select.StartPosition = FormStartPosition.CenterParent;

                            // Only an OK result records and saves the chosen index. Cancelling
                            // saves an empty index, so the dialog appears again on the next call.
                            if (Dev_Select.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                            {
                                b = Dev_Select.SelectedDeviceIndex;
                                RSP_ChosenDeviceIdx = b;
                                deviceOpen = true;
                                Properties.Settings.Default.SDRPlayDeviceIndex = Convert.ToString(b);
                                Properties.Settings.Default.Save();
                            }
                            else
                            {
                                Properties.Settings.Default.SDRPlayDeviceIndex = "";
                                Properties.Settings.Default.Save();
                                deviceOpen = false;
                            }
                        }
                    }
                    else
                    {
                        // A remembered index is ignored when exactly one device is present; that
                        // device is always used.
                        if (RSP_DeviceCount == 1)
                        {
                            // init the 1st (maybe the only) device
                            Properties.Settings.Default.SDRPlayDeviceIndex = "0";
                            RSP_ChosenDeviceIdx = 0;  // 1st RSP device
                            deviceOpen = true;
                        }
                        else
                        {
                            // The stored string must parse as an integer, or Convert.ToInt32
                            // throws. For example, with three devices a stored "2" passes (2 <=
                            // 2), but "3" fails. With zero devices any non-negative stored index
                            // fails, since 0 <= -1 is false, and the "no longer available" message
                            // appears.
                            if (Convert.ToInt32(Properties.Settings.Default.SDRPlayDeviceIndex) <= RSP_DeviceCount - 1)
                            {
                                RSP_ChosenDeviceIdx = Convert.ToInt32(Properties.Settings.Default.SDRPlayDeviceIndex);
                                deviceOpen = true;
                            }
                            else
                            {
                                // The stale index is cleared in memory only, so a later Save in
                                // this method or elsewhere is needed to persist the reset.
                                Properties.Settings.Default.SDRPlayDeviceIndex = "";
                                deviceOpen = false;
                                var result = System.Windows.Forms.MessageBox.Show("Configured RSP device Idx is no longer available on your system!");
                            }
                        }
                    }

                    if (deviceOpen == true)
                    {
                        // SelectDevice acts on RSP_ChosenDeviceIdx, which every path that sets
                        // deviceOpen to true has assigned just before.
                        bool RSP_ApiOpen = SelectDevice();
                        // The entry in BufferSizes for the chosen index is turned into text and
                        // matched against the exact labels below. A label that is not listed
                        // leaves deviceModel unchanged, and no gain defaults or duo settings are
                        // applied for it.
                        var DeviceType = Convert.ToString(BufferSizes[RSP_ChosenDeviceIdx]);

                        switch (DeviceType)
                        {
                            case "1: RSP1":
                                deviceModel = "RSP I";
                                break;
                            case "2: RSP1A":
                                    deviceModel = "RSP I A";
                                break;
                            case "3: RSP2":
                                deviceModel = "RSP II";
                                break;
                            // Only the duo label also fixes the receive mode, tuner A, a 3072000
                            // sample rate, bandwidth, LO mode and the IF/RF channel values here.
                            // The other models keep whatever these fields already hold.
                            case "255: RSPduo":
                                deviceModel = "RSP Duo";
                                RSPduo_Operating_Mode = OperatingMode.CapReceive;
                                RSPduoProgrammedTuner = TunerResource.TunerA;
                                SampleRate = 3072000.0;
                                RSPduo_Tuner_Resource_Selected = TunerResource.TunerA;
                                Bandwidth2 = BandwidthKind.Zero;
                                LoMode = Delay2.Delay1536;
                                ChannelIfFrequency = 0;
                                ChannelRfFrequency = 1;
                                break;
                            case "4: RSPdx":
                                deviceModel = "RSPdx";
                                break;
                            case "5: RSPduo-A":
                                    deviceModel = "RSPduo A";
                                break;
                            case "6: RSP4":
                                deviceModel = "RSP4";
                                break;
                        }

                        // Gain defaults are applied once, and only when a device was opened. If
                        // opening fails, the flag stays set and the defaults are tried again on
                        // the next call.
                        if (Properties.Settings.Default.SDRPlayFirstRunAPI3)
                        {
                            // The duo band keeps a single gain setting, while the plain RSP band
                            // keeps one gain per amateur band, each seeded with the same per-model
                            // value.
                            if (ActiveBand == "SDRPlay-Duo")
                            {
                                switch (deviceModel)
                                {
                                    case "RSP I":
                                        Properties.Settings.Default.SDRPlayGain = 2;
                                        break;
                                    case "RSP I A":
                                        Properties.Settings.Default.SDRPlayGain = 7;
                                        break;
                                    case "RSP Duo":
                                        Properties.Settings.Default.SDRPlayGain = 5;
                                        break;
                                    case "RSP II":
                                        Properties.Settings.Default.SDRPlayGain = 5;
                                        break;
                                    case "RSPdx":
                                        Properties.Settings.Default.SDRPlayGain = 12;
                                        break;
                                    case "RSP4":
                                        Properties.Settings.Default.SDRPlayGain = 12;
                                        break;
                                    case "RSPduo A":
                                        Properties.Settings.Default.SDRPlayGain = 5;
                                        break;
                                }
                            }
                            else
                            { 
                                // Same per-model values as the single-gain case: 2 for RSP I, 7
                                // for RSP I A, 5 for RSP II and both duo labels, 12 for RSPdx.
                                // RSP4 has no case here, so its per-band gains keep their earlier
                                // values.
                                switch (deviceModel)
                                {
                                    case "RSP I":
                                        Properties.Settings.Default.SdrPlayGain160 = 2;
                                        Properties.Settings.Default.SdrPlayGain80 = 2;
                                        Properties.Settings.Default.SdrPlayGain60 = 2;
                                        Properties.Settings.Default.SdrPlayGain40 = 2;
                                        Properties.Settings.Default.SdrPlayGain30 = 2;
                                        Properties.Settings.Default.SdrPlayGain20 = 2;
                                        Properties.Settings.Default.SdrPlayGain17 = 2;
                                        Properties.Settings.Default.SdrPlayGain15 = 2;
                                        Properties.Settings.Default.SdrPlayGain12 = 2;
                                        Properties.Settings.Default.SdrPlayGain10 = 2;
                                        Properties.Settings.Default.SdrPlayGain6 = 2;
                                        break;
                                     case "RSP I A":
                                        Properties.Settings.Default.SdrPlayGain160 = 7;
                                        Properties.Settings.Default.SdrPlayGain80 = 7;
                                        Properties.Settings.Default.SdrPlayGain60 = 7;
                                        Properties.Settings.Default.SdrPlayGain40 = 7;
                                        Properties.Settings.Default.SdrPlayGain30 = 7;
                                        Properties.Settings.Default.SdrPlayGain20 = 7;
                                        Properties.Settings.Default.SdrPlayGain17 = 7;
                                        Properties.Settings.Default.SdrPlayGain15 = 7;
                                        Properties.Settings.Default.SdrPlayGain12 = 7;
                                        Properties.Settings.Default.SdrPlayGain10 = 7;
                                        Properties.Settings.Default.SdrPlayGain6 = 7;
                                        break;                                    
                                     case "RSP II":
                                     case "RSP Duo":
                                     case "RSPduo A":
                                        Properties.Settings.Default.SdrPlayGain160 = 5;
                                        Properties.Settings.Default.SdrPlayGain80 = 5;
                                        Properties.Settings.Default.SdrPlayGain60 = 5;
                                        Properties.Settings.Default.SdrPlayGain40 = 5;
                                        Properties.Settings.Default.SdrPlayGain30 = 5;
                                        Properties.Settings.Default.SdrPlayGain20 = 5;
                                        Properties.Settings.Default.SdrPlayGain17 = 5;
                                        Properties.Settings.Default.SdrPlayGain15 = 5;
                                        Properties.Settings.Default.SdrPlayGain12 = 5;
                                        Properties.Settings.Default.SdrPlayGain10 = 5;
                                        Properties.Settings.Default.SdrPlayGain6 = 5;
                                        break;
                                     case "RSPdx":
                                        Properties.Settings.Default.SdrPlayGain160 = 12;
                                        Properties.Settings.Default.SdrPlayGain80 = 12;
                                        Properties.Settings.Default.SdrPlayGain60 = 12;
                                        Properties.Settings.Default.SdrPlayGain40 = 12;
                                        Properties.Settings.Default.SdrPlayGain30 = 12;
                                        Properties.Settings.Default.SdrPlayGain20 = 12;
                                        Properties.Settings.Default.SdrPlayGain17 = 12;
                                        Properties.Settings.Default.SdrPlayGain15 = 12;
                                        Properties.Settings.Default.SdrPlayGain12 = 12;
                                        Properties.Settings.Default.SdrPlayGain10 = 12;
                                        Properties.Settings.Default.SdrPlayGain6 = 12;
                                        break;
                                }
                            }
                            // Clearing and saving the flag here makes the first-run defaults, and
                            // the notice above, a one-time step once a device has opened.
                            Properties.Settings.Default.SDRPlayFirstRunAPI3 = false;
                            Properties.Settings.Default.Save();
                        }

                        // IQ output is only set up when enabled in settings, and only after a
                        // device was opened.
                        if (Properties.Settings.Default.IqOutEnable)
                        {
                            // With no device stored, the user picks one. "None", "Default" or null
                            // are refused, and a valid name is stored before Enable is called.
                            if (string.IsNullOrEmpty(Properties.Settings.Default.IqOutDevice))
                            {
                                var ret = audioOut.AudioOutputDevice.ShowDeviceSelctDialog();
                                if (ret)
                                {
                                    var device = audioOut.AudioOutputDevice.DeviceName;
                                    if (device == "None" || device == "Default" || device == null)
                                    {
                                        var result = MessageBox.Show("You need to choose a valid IQ OUT DEVICE");
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // The chosen name is kept in settings but not saved
                                            // here; an exception from Enable shows a message
                                            // instead of stopping setup.
                                            Properties.Settings.Default.IqOutDevice = device;
                                            audioOut.Enable();
                                        }
                                        catch (Exception)
                                        {
                                            var result = MessageBox.Show("Could not set IQ OUT DEVICE");
                                        }

                                    }
                                }
                            }
                            else
                            {
                                // A stored device goes through the same name check, then is
                                // assigned, opened and enabled in that order. A failure at any of
                                // these steps only shows a message.
                                var device = Properties.Settings.Default.IqOutDevice;
                                if (device == "None" || device == "Default" || device == null)
                                {
                                    var result = MessageBox.Show("You need to choose a valid IQ OUT DEVICE");
                                }
                                else
                                {
                                    try
                                    {
                                        audioOut.AudioOutputDevice.DeviceName = device;
                                        audioOut.Open();
                                        audioOut.Enable();
                                    }
                                    catch (Exception)
                                    {
                                        var result = MessageBox.Show("Could not set IQ OUT DEVICE");
                                    }

                                }
                            }
                        }
                    }

                    // Always read from the single gain setting, including on the per-band RSP
                    // path.
                    currentGain = Properties.Settings.Default.SDRPlayGain;

                    // set worker settings
                    acquisitionWorker = new System.ComponentModel.BackgroundWorker();
                    acquisitionWorker.WorkerSupportsCancellation = true;
                    acquisitionWorker.WorkerReportsProgress = false;

                    if (!splitActive)
                    {
                        // The handler is attached before RunWorkerAsync, so RunAcquisitionWorker
                        // runs on a thread-pool thread, not on the UI thread.
                        acquisitionWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(RunAcquisitionWorker);
                        acquisitionWorker.RunWorkerAsync();
                    }
                }
                else
                {
                    // it's not SDR Play
                    if (Properties.Settings.Default.ASIODeviceName == "None")
                    {
                        // "None" is mapped to "Default", so the next test treats both alike and
                        // shows the setup form instead of opening a capture device.
                        Properties.Settings.Default.ASIODeviceName = "Default";
                    }
                    if (Properties.Settings.Default.ASIODeviceName == "None" || Properties.Settings.Default.ASIODeviceName == "Default")
                    {
                        // The setup form is shown modally and its result is ignored; no capture
                        // device is opened on this call.
                        Form setupForm = new AboutForm2();
                        setupForm.StartPosition = FormStartPosition.CenterParent;
                        var result = setupForm.ShowDialog();
                    }
                    else if (samplingRate == 192000)
                    {
                        try
                        {
                            // The device name must be set before Open. After enabling,
                            // UpdatePinRouting is called so the routing follows the component that
                            // is now active.
                            audioInMain.AudioCaptureDevice.DeviceName = Properties.Settings.Default.ASIODeviceName;
                            var _dev_ok = audioInMain.Open();
                            audioInMain.Enabled = true;
                            UpdatePinRouting();
                        }
                        catch (Exception)
                        {
                            // Any failure while opening is reported and setup continues, so the
                            // display code below still runs.
                            var result = MessageBox.Show("Could not set Capture Device");
                        }
                    }
                    else if (samplingRate == 96000)
                    {
                        try
                        {
                            audioIn96k.AudioCaptureDevice.DeviceName = Properties.Settings.Default.ASIODeviceName;
                            var _dev_ok = audioIn96k.Open();
                            audioIn96k.Enabled = true;
                            UpdatePinRouting();
                        }
                        catch (Exception)
                        {
                            var result = MessageBox.Show("Could not set Capture Device");                               
                        }
                    }
                    else if (samplingRate == 48000)
                    {
                        try
                        {
                            audioIn48k.AudioCaptureDevice.DeviceName = Properties.Settings.Default.ASIODeviceName;
                            var _dev_ok = audioIn48k.Open();
                            audioIn48k.Enabled = true;
                            UpdatePinRouting();
                        }
                        catch (Exception)
                        {
                            var result = MessageBox.Show("Could not set Capture Device");
                        }
                    }
                    else if (samplingRate == 44100)
                    {
                        try
                        {
                            audioIn44k.AudioCaptureDevice.DeviceName = Properties.Settings.Default.ASIODeviceName;
                            audioIn44k.Open();
                            audioIn44k.Enabled = true;
                            UpdatePinRouting();
                        }
                        catch (Exception)
                        {
                            var result = MessageBox.Show("Could not set Capture Device");
                        }
                    }
                }
            }

            // The decimation factor is always half the buffer length; for example, 4096 gives
            // 2048.
            DecimationFactor = BufferLength / 2;
            // Clears the first 16384 baseline entries; Array.Clear throws if BaselineValues holds
            // fewer.
            Array.Clear(BaselineValues, 0, 16384);
            // Keeps the averaging combo box text in step with the current AveragingCount.
            AveragingComboBox.Text = Convert.ToString(AveragingCount);
            PlotScope.NavigateMode = DisplayNavigateMode.PanAndZoom;

            // Default UI Theme
            calibrateButton.ForeColor = idleColor;
            calibrateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

            firstToolButton.ForeColor = activeColor;
            firstToolButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

            CloseButton.ForeColor = activeColor;
            CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

            OpenButton.ForeColor = idleColor;
            OpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            // DeviceSerial is taken from radio.GetCategory() on every call, whatever input path
            // ran.
            DeviceSerial = radio.GetCategory();

            // The fill checkbox decides whether the first channel link is drawn.
            if (fillCheckBox.Checked)
            {
                PlotScope.ChannelLinks[0].Visible = true;
            }
            else
            {
                PlotScope.ChannelLinks[0].Visible = false;
            }

            // Runs even when a split is active, so the Y range follows the band and sampling rate
            // in every case. Any exception inside is swallowed, so HookDisplayClick and the peak
            // setup below always run.
            try
            {
                if (ActiveBand == "SDRPlay" || ActiveBand == "SDRPlay-Duo")
                {
                    // RSP input uses a fixed 0 to 120 window.
                    PlotScope.YAxis.Min.Value = 0f;
                    PlotScope.YAxis.Max.Value = 120f;
                }
                else   // Audio input
                {
                    // These two rates also get the fixed 0 to 120 window and change no bit depth.
                    if (samplingRate == 2000000 || samplingRate == 250000)
                    {
                        PlotScope.YAxis.Min.Value = 0f;
                        PlotScope.YAxis.Max.Value = 120f;
                    }
                    else if (samplingRate == 192000)
                    {
                        // For 16 bits the component is disabled, given the new depth and
                        // re-enabled, so it ends enabled even if the open above failed or never
                        // ran.
                        if (Properties.Settings.Default.AudioBits == 16)
                        {
                            audioInMain.Enabled = false;
                            audioInMain.AudioFormat.Bits = 16;
                            audioInMain.Enabled = true;
                            PlotScope.YAxis.Min.Value = 0f;
                            PlotScope.YAxis.Max.Value = 120f;
                        }
                        else  // 24 bits
                        {
                            // A failure to switch to 24 bits is ignored, but the axis still moves
                            // to 25 to 145, the same 120-unit span shifted up by 25.
                            try
                            {
                                audioInMain.Enabled = false;
                                audioInMain.AudioFormat.Bits = 24;
                                audioInMain.Enabled = true;
                            }
                            catch (Exception)
                            {

                            }

                            PlotScope.YAxis.Min.Value = 25f;
                            PlotScope.YAxis.Max.Value = 145f;
                        }
                    }
                    else if (samplingRate == 96000)
                    {
                        // Same pattern as for 192000, applied to the 96000 component.
                        if (Properties.Settings.Default.AudioBits == 16)
                        {
                            audioIn96k.Enabled = false;
                            audioIn96k.AudioFormat.Bits = 16;
                            audioIn96k.Enabled = true;
                            PlotScope.YAxis.Min.Value = 0f;
                            PlotScope.YAxis.Max.Value = 120f;
                        }
                        else  // 24 bits
                        {
                            // As above, a failed switch to 24 bits is ignored and the axis window
                            // still moves up.
                            try
                            {
                                audioIn96k.Enabled = false;
                                audioIn96k.AudioFormat.Bits = 24;
                                audioIn96k.Enabled = true;
                            }
                            catch (Exception)
                            {

                            }

                            PlotScope.YAxis.Min.Value = 25f;
                            PlotScope.YAxis.Max.Value = 145f;
                        }
                    }
                    else if (samplingRate == 48000)
                    {
                        // Same pattern for the 48000 component.
                        if (Properties.Settings.Default.AudioBits == 16)
                        {
                            audioIn48k.Enabled = false;
                            audioIn48k.AudioFormat.Bits = 16;
                            audioIn48k.Enabled = true;
                            PlotScope.YAxis.Min.Value = 0f;
                            PlotScope.YAxis.Max.Value = 120f;
                        }
                        else  // 24 bits
                        {
                            // A failed switch to 24 bits here is ignored as well, and the axis
                            // still moves up.
                            try
                            {
                                audioIn48k.Enabled = false;
                                audioIn48k.AudioFormat.Bits = 24;
                                audioIn48k.Enabled = true;
                            }
                            catch (Exception)
                            {

                            }

                            PlotScope.YAxis.Min.Value = 25f;
                            PlotScope.YAxis.Max.Value = 145f;
                        }
                    }
                    else if (samplingRate == 44100)
                    {
                        // Same pattern for the 44100 component.
                        if (Properties.Settings.Default.AudioBits == 16)
                        {
                            audioIn44k.Enabled = false;
                            audioIn44k.AudioFormat.Bits = 16;
                            audioIn44k.Enabled = true;
                            PlotScope.YAxis.Min.Value = 0f;
                            PlotScope.YAxis.Max.Value = 120f;
                        }
                        else  // 24 bits
                        {
                            // A failed switch to 24 bits is ignored here too, and the axis window
                            // still moves up.
                            try
                            {
                                audioIn44k.Enabled = false;
                                audioIn44k.AudioFormat.Bits = 24;
                                audioIn44k.Enabled = true;
                            }
                            catch (Exception)
                            {

                            }

                            PlotScope.YAxis.Min.Value = 25f;
                            PlotScope.YAxis.Max.Value = 145f;
                        }
                    }
                }
            }
            catch (Exception)
            {


            }

            // Display click handling is hooked only after the axis ranges are set, at the end of
            // every call.
            HookDisplayClick();

            //peak hold
            if (Properties.Settings.Default.SpectrumPeaks)
            {
                autoScaleCheck.Checked = true;
                if (autoScaleCheck.Checked)
                {
                    clearBuffers = true;
                }
                else
                {
                    clearBuffers = false;
                    // Clears channel 2's plotted points and the peak-hold, average and peak
                    // buffers, using fixed lengths 16384, 4096 and 2048. Each array must be at
                    // least that long, or Array.Clear throws.
                    PlotScope.Channels[2].Data.Clear();
                    Array.Clear(PeakHoldFull, 0, 16384);
                    Array.Clear(AverageBuffer, 0, 4096);
                    Array.Clear(PeakBuffer, 0, 2048);
                    PlotScope.Channels[2].Data.Clear();
                }
            }
        }
    }
}
