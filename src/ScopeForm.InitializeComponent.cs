using System.Windows.Forms;
using Mitov.AudioLab;
using Mitov.PlotLab;
using Mitov.SignalLab;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {
        private FlowLayoutPanel controlsFlow;
        private Button scaleUpButton, scaleDownButton, undoZoomButton, roundUpButton, roundDownButton, udpSettingsButton;
        // The third scope reference and the help link, which no declared control names.
        private Button commandButton, helpLinkButton;

        /// <summary>
        /// Creates the controls and components the pieces declare, as SpectrumForm's layout does:
        /// the scope above the waterfall in the splitter, the other controls one after another in
        /// the panel below it, the menu items in the scope's context menu. Joins the handlers whose
        /// control is clear and the signal chain the code implies: the transform (LoadSettings
        /// connects it for the rate) into the IQ correction, to magnitudes, to dB, to the display
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            controlsFlow = new FlowLayoutPanel();
            realToComplex = new RealToComplex(components);
            gainValueLabel = new Label();
            frequencyValueLabel = new Label();
            waterfall = new Waterfall(components);
            fourierOrder14 = new Fourier(components);
            startButton = new Button();
            stopButton = new Button();
            calibrateButton = new Button();
            statusLabel = new Label();
            resetButton = new Button();
            saveButton = new Button();
            leftPanel = new Panel();
            averagingComboBox = new ComboBox();
            ConnectButton = new Button();
            rightPanel = new Panel();
            infoLabel = new Label();
            accentButton = new Button();
            settingsPanel = new Panel();
            fillVfobCheckBox = new CheckBox();
            cartToPolarBlock = new CartToPolar(components);
            realToDecibelBlock = new RealTodB(components);
            genericRealBlock = new GenericReal(components);
            trayContextMenu = new ContextMenuStrip(components);
            fileMenuItem = new ToolStripMenuItem();
            menuSeparator = new ToolStripSeparator();
            exitMenuItem = new ToolStripMenuItem();
            aboutMenuItem = new ToolStripMenuItem();
            gainMenuItem = new ToolStripMenuItem();
            frequencyMenuItem = new ToolStripMenuItem();
            sampleRateMenuItem = new ToolStripMenuItem();
            bandwidthMenuItem = new ToolStripMenuItem();
            antennaMenuItem = new ToolStripMenuItem();
            modeMenuItem = new ToolStripMenuItem();
            audioInput = new DSAudioIn(components);
            channelSplitter = new ChannelSplitter(components);
            SpectrumScope = new Scope(components);
            mainSplitter = new SplitContainer();
            titleLabel = new Label();
            helpMenuItem = new ToolStripMenuItem();
            fillVfoaCheckBox = new CheckBox();
            displayArea = new Waterfall(components);
            HelpToolTip = new ToolTip(components);
            enableAudioCheck = new CheckBox();
            fourierOrder13 = new Fourier(components);
            audioIn96k = new DSAudioIn(components);
            fourierOrder12A = new Fourier(components);
            audioIn48k = new DSAudioIn(components);
            audioIn44k = new DSAudioIn(components);
            fourierOrder12B = new Fourier(components);
            complexFilter = new GenericComplex(components);
            qsySnapMenuItem = new ToolStripMenuItem();
            viewSeparator = new ToolStripSeparator();
            crosshairMenuItem = new ToolStripMenuItem();
            fifthFourierTransform = new Fourier(components);
            complexSource = new GenericComplex(components);
            sampleRateLabel = new Label();
            closeButton = new Button();
            optionsMenuItem = new ToolStripMenuItem();
            bottomPanel = new Panel();
            minLevelSlider = new ColorSlider.ColorSlider();
            greenSlider = new ColorSlider.ColorSlider();
            blueSlider = new ColorSlider.ColorSlider();
            GainControlBlock = new GenericReal(components);
            realToAudioBlock = new RealToAudio();
            audioOutput = new DSAudioOut();
            OffsetBlock = new GenericReal(components);
            OpenButton = new Button();
            PlayButton = new Button();
            RecordButton = new Button();
            Scope1Button = new Button();
            Scope2Button = new Button();
            Scope3Button = new Button();
            Scope4Button = new Button();
            Scope5Button = new Button();
            Scope6Button = new Button();
            Scope7Button = new Button();
            Scope8Button = new Button();
            Scope9Button = new Button();
            Scope10Button = new Button();
            AutoScaleCheck = new CheckBox();
            scaleUpButton = new Button();
            scaleDownButton = new Button();
            undoZoomButton = new Button();
            roundUpButton = new Button();
            roundDownButton = new Button();
            udpSettingsButton = new Button();
            commandButton = new Button();
            helpLinkButton = new Button();
            captureWorker = new System.ComponentModel.BackgroundWorker { WorkerSupportsCancellation = true };
            refreshTimer = new System.Timers.Timer();
            statusTimer = new System.Timers.Timer();
            SuspendLayout();

            // The scope: the spectrum (0), its baseline (1) and the peak hold (2), over axes the
            // code sets and reads (kHz); the VFO A and B cursors with their passband links, the
            // band-edge (0) and crosshair (1) marker groups.
            SpectrumScope.Channels.AddRange(new[] { new ScopeChannel(), new ScopeChannel(), new ScopeChannel() });
            SpectrumScope.ChannelLinks.Add(new DisplayChannelLink { FirstChannelIndex = 0, SecondChannelIndex = 1, Width = 1 });
            SpectrumScope.XAxis = new ScopeXAxis { Min = NewAxisValue(-1536), Max = NewAxisValue(1536), Zooming = new DisplayAxisZoom { Min = -1536, Max = 1536 } };
            SpectrumScope.YAxis = new ScopeYAxis { Min = NewAxisValue(-20), Max = NewAxisValue(120), Zooming = new DisplayAxisZoom() };
            SpectrumScope.Zooming = new DisplayZoom();
            SpectrumScope.YAxis.AdditionalAxes = new System.Collections.Generic.List<ScopeYAxesCollectionItem> { new ScopeYAxesCollectionItem() };
            SpectrumScope.Cursors = new System.Collections.Generic.List<DisplayCursor>();
            for (int i = 0; i < 6; i++)
                SpectrumScope.Cursors.Add(new DisplayCursor());
            SpectrumScope.CursorLinks = new System.Collections.Generic.List<DisplayCursorLink> { new DisplayCursorLink(), new DisplayCursorLink() };
            SpectrumScope.MarkerGroups = new System.Collections.Generic.List<DisplayMarkerGroup>
            {
                new DisplayMarkerGroup { Markers = new System.Collections.Generic.List<DisplayMarker> { new DisplayMarker(), new DisplayMarker() } },
                new DisplayMarkerGroup { Markers = new System.Collections.Generic.List<DisplayMarker> { new DisplayMarker() } }
            };
            SpectrumScope.Dock = DockStyle.Fill;
            foreach (Waterfall display in new[] { waterfall, displayArea })
            {
                display.Levels = new WaterfallDisplayLevelView { Axis = new LevelAxis { Min = -20, Max = 120 } };
                display.XAxis = new WaterfallXAxis { Min = NewAxisValue(0), Max = NewAxisValue(1024), Zooming = new DisplayAxisZoom(), Samples = 1024 };
                display.YAxis = new WaterfallYAxis { Min = NewAxisValue(0), Max = NewAxisValue(512), Zooming = new DisplayAxisZoom() };
                display.Zooming = new DisplayZoom();
            }
            waterfall.Dock = DockStyle.Fill;
            mainSplitter.Dock = DockStyle.Fill;
            mainSplitter.Orientation = Orientation.Horizontal;
            mainSplitter.Panel1.Controls.Add(SpectrumScope);
            mainSplitter.Panel2.Controls.Add(waterfall);

            trayContextMenu.Items.AddRange(new ToolStripItem[] {
                fileMenuItem, menuSeparator, exitMenuItem, aboutMenuItem, gainMenuItem, frequencyMenuItem,
                helpMenuItem, sampleRateMenuItem, bandwidthMenuItem, antennaMenuItem, modeMenuItem,
                viewSeparator, qsySnapMenuItem, optionsMenuItem, crosshairMenuItem });
            SpectrumScope.ContextMenuStrip = trayContextMenu;

            controlsFlow.Dock = DockStyle.Fill;
            controlsFlow.AutoScroll = true;
            controlsFlow.Controls.AddRange(new Control[] {
                startButton, stopButton, calibrateButton, resetButton, saveButton, ConnectButton,
                accentButton, closeButton, OpenButton, PlayButton, RecordButton, Scope1Button,
                Scope2Button, Scope3Button, Scope4Button, Scope5Button, Scope6Button, Scope7Button,
                Scope8Button, Scope9Button, Scope10Button, scaleUpButton, scaleDownButton, undoZoomButton,
                roundUpButton, roundDownButton, udpSettingsButton, commandButton, helpLinkButton,
                averagingComboBox, AutoScaleCheck, fillVfobCheckBox, fillVfoaCheckBox, enableAudioCheck,
                titleLabel, frequencyValueLabel, gainValueLabel, sampleRateLabel, statusLabel, infoLabel,
                minLevelSlider, greenSlider, blueSlider, leftPanel, rightPanel, settingsPanel, displayArea });
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Height = 120;
            bottomPanel.Controls.Add(controlsFlow);

            // The signal chain after the transform.
            complexFilter.OutputPin.Connect(cartToPolarBlock.InputPin);
            cartToPolarBlock.MagnitudeOutputPin.Connect(realToDecibelBlock.InputPin);
            realToDecibelBlock.OutputPin.Connect(genericRealBlock.InputPin);
            complexFilter.ProcessData += ProcessComplexSpectrum;
            genericRealBlock.ProcessData += ProcessSpectrumBuffer;
            captureWorker.DoWork += RunProcessingLoop;

            Scope1Button.Click += OnScope1Click;
            Scope2Button.Click += OnScope2Click;
            Scope3Button.Click += RunScope3Macro;
            Scope4Button.Click += RunScope4Macro;
            Scope5Button.Click += RunScope5Macro;
            Scope6Button.Click += RunScope6Macro;
            Scope7Button.Click += RunScope7Macro;
            Scope8Button.Click += RunScope8Macro;
            Scope9Button.Click += RunScope9Macro;
            Scope10Button.Click += RunScope10Macro;
            averagingComboBox.SelectedIndexChanged += OnAveragingChanged;
            minLevelSlider.Scroll += OnAxisMaxScrolled;
            greenSlider.Scroll += OnAxisMinScrolled;
            blueSlider.MouseUp += OnSampleCountMouseUp;
            fillVfobCheckBox.MouseUp += OnFillToggleMouseUp;
            fillVfoaCheckBox.MouseUp += OnPeakHoldToggleMouseUp;
            enableAudioCheck.MouseUp += OnScopeCheckedChanged;
            exitMenuItem.Click += OnTuneStep1Click;
            aboutMenuItem.Click += OnTuneStep10Click;
            gainMenuItem.Click += OnTuneStep50Click;
            frequencyMenuItem.Click += OnTuneStep100Click;
            helpMenuItem.Click += OnTuneStep500Checked;
            sampleRateMenuItem.Click += OnTuneStepVariableChecked;
            bandwidthMenuItem.Click += OnTuneStep10000Checked;
            qsySnapMenuItem.Click += OnQsySnapToggled;
            optionsMenuItem.Click += OnQsy1kHzSnapToggled;
            crosshairMenuItem.CheckOnClick = true;
            crosshairMenuItem.Click += OnCrosshairCheckedChanged;
            refreshTimer.Elapsed += OnRefreshTimerElapsed;
            statusTimer.Elapsed += OnClearTimerElapsed;
            accentButton.Click += EnablePanMode;
            saveButton.Click += EnableZoomMode;
            scaleUpButton.Click += IncreaseScale;
            scaleDownButton.Click += DecreaseScale;
            undoZoomButton.Click += UndoZoom2;
            roundUpButton.Click += OnRoundCenterFrequencyUp;
            roundDownButton.Click += OnRoundCenterFrequencyDown;
            udpSettingsButton.Click += OnUdpSettingsClick;
            SpectrumScope.Click += TuneToClickedFrequency;
            SpectrumScope.MouseMove += OnMarkerMouseMove;
            // A size change of the plot asks for a refresh, then recalculates the trace width and
            // point limit for the new width (SizeChanged follows Resize).
            SpectrumScope.Resize += OnExitRequested;
            SpectrumScope.SizeChanged += RecalculateDisplay;
            // Pressing and releasing a level slider keep both levels for the current band.
            minLevelSlider.MouseDown += OnDisplayMouseDown;
            minLevelSlider.MouseUp += OnDisplayMouseUp;
            greenSlider.MouseDown += OnDisplayMouseDown;
            greenSlider.MouseUp += OnDisplayMouseUp;
            // Opening the menu checks the item of the saved tune step. Resting the pointer on the
            // plot tunes there as a click does; a move over it writes the hover label.
            trayContextMenu.Opening += UpdateTuneIncrementChecks;
            SpectrumScope.MouseHover += TuneToPointerPosition;
            SpectrumScope.MouseMove += OnPlotMouseHover;
            SpectrumScope.ZoomChanged += OnZoomChanged;
            resetButton.Click += ResetView;
            startButton.Click += OnStartClick;
            commandButton.Click += OnCommandButtonClick;
            helpLinkButton.Click += OnHelpLinkClicked;
            // F1 to F8 and the space bar's press on the form's KeyDown, the space bar's release on
            // its KeyUp (OnSpaceBarKeyDown is OnMacroKeyDown's counterpart, as its comment says).
            KeyPreview = true;
            KeyDown += OnMacroKeyDown;
            KeyUp += OnSpaceBarKeyDown;

            ClientSize = new System.Drawing.Size(1000, 600);
            Controls.Add(mainSplitter);
            Controls.Add(bottomPanel);
            // The load reads the saved source and rate and connects their chain, sets the view up;
            // at 3.072 MHz it opens the SDR device for the processing loop, at the audio rates the
            // sound card; and starts the thread that keeps the view in step with the radio. Then the
            // settings are applied to the controls.
            Load += (sender, e) =>
            {
                LoadSettings();
                ConfigureDisplayAndAudio();
                if (samplingRate == 3072000)
                {
                    IsReady = InitializeApi() && DiscoverDevices() && RSP_NumberOfDevices > 0 && OpenDevice();
                    isRunning = true;
                    captureWorker.RunWorkerAsync();
                }
                else
                    StartAudioInputs();
                isRunning2 = true;
                acquisitionThread = new System.Threading.Thread(RunMonitorLoop) { IsBackground = true };
                acquisitionThread.Start();
            };
            Load += ApplySettings;
            Load += OnFormLoad;
            FormClosing += OnFormClosing;
            FormClosed += OnFormClosed;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Opens the UDP stream settings window, unless it is open; the report goes to the host and
        /// port of the settings, read as SpectrumForm reads them when it opens.
        /// </summary>
        private void OnUdpSettingsClick(object sender, System.EventArgs e)
        {
            if (UdpSettingsOpen)
                return;
            UdpReporter.LoadUdpConfig();
            receiverSettings = new UdpStreamSettingsForm(this);
            UdpSettingsOpen = true;
            receiverSettings.Show();
        }

        /// <summary>An axis end at the given value, with its tick.</summary>
        private static AxisValue NewAxisValue(double value)
        {
            var axisValue = new AxisValue { Value = value, Tick = new BasicAxisValue { Value = value } };
            ((BasicAxisValue)axisValue).Tick = new DisplayOptionalValue { Value = value };
            return axisValue;
        }
    }
}
