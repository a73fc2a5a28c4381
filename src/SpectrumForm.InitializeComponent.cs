using System.Windows.Forms;
using ColorSlider;
using Mitov.AudioLab;
using Mitov.PlotLab;
using Mitov.SignalLab;

namespace RadioControl
{
    public partial class SpectrumForm : Form
    {
        private FlowLayoutPanel controlsFlow;
        // The span step down, the two centre roundings, the default view and the third scope
        // reference, which no declared control names.
        private Button stepDownButton, roundUpButton, roundDownButton, defaultViewButton, radioReferenceButton;

        /// <summary>
        /// Creates the controls and components the pieces declare: the scope above the waterfall
        /// in the splitter, the other controls one after another in the panel below it, the menu
        /// items in the scope's context menu. Joins the handlers whose control is clear and the
        /// signal chain the code implies: the IQ source into the transform (the load connects
        /// it for the rate), the corrected spectrum to magnitudes, to dB, to the display handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            controlsFlow = new FlowLayoutPanel();
            stepDownButton = new Button();
            roundUpButton = new Button();
            roundDownButton = new Button();
            defaultViewButton = new Button();
            radioReferenceButton = new Button();
            frequencyLabel = new Label();
            menuButton = new Button();
            gainLabel = new Label();
            audioInMain = new DSAudioIn(components);
            fftConverter = new RealToComplex(components);
            waterfall = new Waterfall(components);
            fourier192k = new Fourier(components);
            stopButton = new Button();
            resetButton = new Button();
            actionButton = new Button();
            channelSplitter = new ChannelSplitter(components);
            statusLabel = new Label();
            PlotScope = new Scope(components);
            zoomInButton = new Button();
            firstToolButton = new Button();
            mainSplitter = new SplitContainer();
            controlPanel = new Panel();
            Scope1Button = new Button();
            AveragingComboBox = new ComboBox();
            Scope8Button = new Button();
            OpenButton = new Button();
            CloseButton = new Button();
            Scope6Button = new Button();
            Scope7Button = new Button();
            Scope3Button = new Button();
            Scope2Button = new Button();
            rangeLabel = new Label();
            step500MenuItem = new ToolStripMenuItem();
            autoScaleCheck = new CheckBox();
            spectrumPanel = new Panel();
            infoLabel = new Label();
            calibrateButton = new Button();
            legendPanel = new Panel();
            fillCheckBox = new CheckBox();
            cartToPolar = new CartToPolar(components);
            displayControl = new Waterfall(components);
            realToDb = new RealTodB(components);
            HintTooltip = new ToolTip(components);
            peakHoldCheck = new CheckBox();
            levelSource = new GenericReal(components);
            contextMenu = new ContextMenuStrip(components);
            fileMenuItem = new ToolStripMenuItem();
            menuSeparator = new ToolStripSeparator();
            saveMenuItem = new ToolStripMenuItem();
            loadMenuItem = new ToolStripMenuItem();
            exportMenuItem = new ToolStripMenuItem();
            printMenuItem = new ToolStripMenuItem();
            exitMenuItem = new ToolStripMenuItem();
            optionsMenuItem = new ToolStripMenuItem();
            helpMenuItem = new ToolStripMenuItem();
            aboutMenuItem = new ToolStripMenuItem();
            audioIn96k = new DSAudioIn(components);
            fourier96k = new Fourier(components);
            fourier48k = new Fourier(components);
            audioIn48k = new DSAudioIn(components);
            audioIn44k = new DSAudioIn(components);
            fourier44k = new Fourier(components);
            complexSource = new GenericComplex(components);
            Scope10Button = new Button();
            Scope9Button = new Button();
            Scope5Button = new Button();
            Scope4Button = new Button();
            qsySnapMenuItem = new ToolStripMenuItem();
            toolsSeparator = new ToolStripSeparator();
            crosshairMenuItem = new ToolStripMenuItem();
            fourier = new Fourier(components);
            complexOutput = new GenericComplex(components);
            timeLabel = new Label();
            refreshButton = new Button();
            qsy1kHzSnapMenuItem = new ToolStripMenuItem();
            colorPanel = new Panel();
            maxSlider = new ColorSlider.ColorSlider();
            minSlider = new ColorSlider.ColorSlider();
            blueSlider = new ColorSlider.ColorSlider();
            GainSource = new GenericReal(components);
            realToAudio = new RealToAudio();
            audioOut = new DSAudioOut();
            OutputLevelSource = new GenericReal(components);
            LowBandButton = new Button();
            StopAllButton = new Button();
            HighBandButton = new Button();
            refreshTimer = new System.Timers.Timer();
            statusTimer = new System.Timers.Timer();
            SuspendLayout();

            // The scope, first showing the whole 3.072 MHz (in kHz): the spectrum (0), its baseline (1) and the peak hold (2), over axes the
            // code sets and reads.
            PlotScope.Channels.AddRange(new[] { new ScopeChannel(), new ScopeChannel(), new ScopeChannel() });
            PlotScope.ChannelLinks.Add(new DisplayChannelLink { FirstChannelIndex = 0, SecondChannelIndex = 1, Width = 1 });
            PlotScope.XAxis = new ScopeXAxis { Min = NewAxisValue(-1536), Max = NewAxisValue(1536), Zooming = new DisplayAxisZoom { Min = -1536, Max = 1536 } };
            PlotScope.YAxis = new ScopeYAxis { Min = NewAxisValue(-20), Max = NewAxisValue(120), Zooming = new DisplayAxisZoom() };
            PlotScope.Zooming = new DisplayZoom();
            PlotScope.YAxis.AdditionalAxes = new System.Collections.Generic.List<ScopeYAxesCollectionItem> { new ScopeYAxesCollectionItem() };
            // The cursors: the VFO A marker and its passband edges (0 to 2), the same for VFO B
            // (3 to 5), joined in pairs by the passband links; the band-edge markers (group 0) and
            // the spot markers (group 1).
            PlotScope.Cursors = new System.Collections.Generic.List<DisplayCursor>();
            for (int i = 0; i < 6; i++)
                PlotScope.Cursors.Add(new DisplayCursor());
            PlotScope.CursorLinks = new System.Collections.Generic.List<DisplayCursorLink> { new DisplayCursorLink(), new DisplayCursorLink() };
            PlotScope.MarkerGroups = new System.Collections.Generic.List<DisplayMarkerGroup>
            {
                new DisplayMarkerGroup { Markers = new System.Collections.Generic.List<DisplayMarker> { new DisplayMarker(), new DisplayMarker() } },
                new DisplayMarkerGroup { Markers = new System.Collections.Generic.List<DisplayMarker> { new DisplayMarker() } }
            };
            PlotScope.Dock = DockStyle.Fill;
            foreach (Waterfall display in new[] { waterfall, displayControl })
            {
                display.Levels = new WaterfallDisplayLevelView { Axis = new LevelAxis { Min = -20, Max = 120 } };
                display.XAxis = new WaterfallXAxis { Min = NewAxisValue(0), Max = NewAxisValue(1024), Zooming = new DisplayAxisZoom(), Samples = 1024 };
                display.YAxis = new WaterfallYAxis { Min = NewAxisValue(0), Max = NewAxisValue(512), Zooming = new DisplayAxisZoom() };
                display.Zooming = new DisplayZoom();
            }
            waterfall.Dock = DockStyle.Fill;
            mainSplitter.Dock = DockStyle.Fill;
            mainSplitter.Orientation = Orientation.Horizontal;
            mainSplitter.Panel1.Controls.Add(PlotScope);
            mainSplitter.Panel2.Controls.Add(waterfall);

            contextMenu.Items.AddRange(new ToolStripItem[] {
                fileMenuItem, saveMenuItem, loadMenuItem, exportMenuItem, step500MenuItem, printMenuItem,
                exitMenuItem, optionsMenuItem, menuSeparator, qsySnapMenuItem, qsy1kHzSnapMenuItem,
                toolsSeparator, crosshairMenuItem, helpMenuItem, aboutMenuItem });
            PlotScope.ContextMenuStrip = contextMenu;

            controlsFlow.Dock = DockStyle.Fill;
            controlsFlow.AutoScroll = true;
            controlsFlow.Controls.AddRange(new Control[] {
                actionButton, stopButton, resetButton, calibrateButton, refreshButton, zoomInButton,
                stepDownButton, roundUpButton, roundDownButton, defaultViewButton, radioReferenceButton,
                firstToolButton, menuButton, OpenButton, CloseButton, LowBandButton, StopAllButton,
                HighBandButton, Scope1Button, Scope2Button, Scope3Button, Scope4Button, Scope5Button,
                Scope6Button, Scope7Button, Scope8Button, Scope9Button, Scope10Button,
                AveragingComboBox, autoScaleCheck, fillCheckBox, peakHoldCheck, frequencyLabel,
                gainLabel, statusLabel, rangeLabel, infoLabel, timeLabel, maxSlider, minSlider,
                blueSlider, colorPanel, spectrumPanel, legendPanel, displayControl });
            controlPanel.Dock = DockStyle.Bottom;
            controlPanel.Height = 120;
            controlPanel.Controls.Add(controlsFlow);

            // The signal chain.
            complexSource.OutputPin.Connect(cartToPolar.InputPin);
            cartToPolar.MagnitudeOutputPin.Connect(realToDb.InputPin);
            realToDb.OutputPin.Connect(levelSource.InputPin);
            complexSource.ProcessData += ProcessSpectrum;
            levelSource.ProcessData += OnProcessRealData;

            Scope1Button.Click += RunScope1Macro;
            Scope2Button.Click += RunScope2Macro;
            Scope3Button.Click += RunScope3Macro;
            Scope4Button.Click += RunScope4Macro;
            Scope5Button.Click += RunScope5Macro;
            Scope6Button.Click += RunScope6Macro;
            Scope7Button.Click += RunScope7Macro;
            Scope8Button.Click += RunScope8Macro;
            Scope9Button.Click += RunScope9Macro;
            Scope10Button.Click += RunScope10Macro;
            AveragingComboBox.SelectedIndexChanged += OnAveragingChanged;
            maxSlider.Scroll += OnMaxSliderScroll;
            minSlider.Scroll += OnMinSliderScroll;
            blueSlider.MouseUp += OnSampleSliderChanged;
            step500MenuItem.Click += SelectStep500;
            refreshTimer.Elapsed += OnRefreshTimer;
            qsySnapMenuItem.Click += OnQsySnapClick;
            qsy1kHzSnapMenuItem.Click += OnQsy1kHzSnapClick;
            // The plot tunes to the clicked frequency and moves the crosshair with the pointer;
            // the pan and zoom buttons are the ones their handlers highlight; a level slider's
            // press and release save the band's levels.
            PlotScope.Click += OnChartClickTune;
            PlotScope.MouseMove += OnMouseMoveUpdateMarker;
            calibrateButton.Click += OnPanModeClick;
            firstToolButton.Click += OnZoomModeClick;
            zoomInButton.Click += OnStepUpClick;
            stepDownButton.Click += OnStepDownClick;
            resetButton.Click += OnUndoZoomClick;
            roundUpButton.Click += OnRoundUpClick;
            roundDownButton.Click += OnRoundNearestClick;
            OpenButton.Click += RestoreCursorLabels;
            fillCheckBox.MouseUp += OnShowChannelLinkChanged;
            autoScaleCheck.MouseUp += OnSpectrumPeaksChanged;
            foreach (ColorSlider.ColorSlider slider in new[] { maxSlider, minSlider })
            {
                slider.MouseDown += OnReadoutMouseDown;
                slider.MouseUp += OnReadoutMouseUp;
            }
            crosshairMenuItem.CheckOnClick = true;
            crosshairMenuItem.Click += OnMouseCursorToggled;
            helpMenuItem.Click += OpenHelpPage;
            menuButton.Click += OnOpenOptionsClick;
            // The tune step items, each the one its handler checks (as step500MenuItem); opening the
            // menu checks the item of the saved step.
            saveMenuItem.Click += SelectStep1;
            loadMenuItem.Click += SelectStep10;
            exportMenuItem.Click += SelectStep50;
            printMenuItem.Click += SelectStep100;
            exitMenuItem.Click += SelectStepCustom;
            optionsMenuItem.Click += SelectStep10000;
            contextMenu.Opening += UpdateTuneStepMenu;
            // Resting the pointer on the plot tunes there as a click does; a move over it writes the
            // hover label. A size change of the plot asks for a rescale, then recalculates the trace
            // width and bins for the new width (SizeChanged follows Resize), as in ScopeForm.
            PlotScope.MouseHover += OnChartHoverTune;
            PlotScope.MouseMove += ShowHoverLabel;
            PlotScope.Resize += MarkRescaleRequested;
            PlotScope.SizeChanged += RefreshDisplay;
            PlotScope.ZoomChanged += OnZoomChanged;
            // Close is VFO A's cursor button, as Open is VFO B's; LowBandButton is the one the
            // window lights for the reference OnRadioResetClick sets (UpdateBandButtons).
            CloseButton.Click += UpdateCursorVisibility;
            LowBandButton.Click += OnRadioResetClick;
            radioReferenceButton.Click += OnRadioClick;
            defaultViewButton.Click += OnDefaultViewClick;
            // Each tick of statusTimer reasserts the radio's scope reference (HandleTimerTick).
            statusTimer.Elapsed += HandleTimerTick;
            // F1 to F8 and the space bar's press on the form's KeyDown, the space bar's release on
            // its KeyUp; losing activation ends a split transmit.
            KeyPreview = true;
            KeyDown += HandleFunctionKeys;
            KeyUp += OnSpaceBarKeyDown;
            Deactivate += StopTransmitOnDeactivate;

            ClientSize = new System.Drawing.Size(1000, 600);
            Controls.Add(mainSplitter);
            Controls.Add(controlPanel);
            // The load reads the saved source and rate, connects their chain and opens the device
            // or sound card, and starts the thread that keeps the view in step with the radio and
            // the timer that the closing stops with it (statusTimer, at the thread's poll
            // interval); then restores the controls.
            Load += (sender, e) =>
            {
                ApplySettings();
                ConfigureSdrAndAudio();
                running2 = true;
                workerThread = new System.Threading.Thread(RunMonitor) { IsBackground = true };
                workerThread.Start();
                statusTimer.Interval = PollIntervalMs;
                statusTimer.Start();
            };
            Load += OnFormLoad;
            FormClosing += OnScopeFormClosing;
            ResumeLayout(false);
            PerformLayout();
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
