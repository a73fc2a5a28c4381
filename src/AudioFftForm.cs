/*
 * A resizable tool window captures audio from a device, sends its first channel through a Fourier
 * transform and a dB conversion, and shows the result on a scope above a waterfall. The
 * constructor wires the signal pins once InitializeComponent has built the components. Load
 * restores the window's position and size from user settings. Shown either asks the user for a
 * capture device or reopens the saved one, then applies the saved levels. The sliders change the
 * scope's Y range, and FormClosing writes everything back to the settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl {
    public class AudioFftForm : System.Windows.Forms.Form {
        private System.Drawing.Color primarySkinColor;
        private System.Drawing.Color secondarySkinColor;

        private Mitov.SignalLab.GenericReal genericReal;
        private System.Windows.Forms.Panel displayPanel;
        private Mitov.PlotLab.Scope scope;
        private System.Windows.Forms.Panel controlsPanel;
        private System.Windows.Forms.Label amplitudeLabel;
        private System.Windows.Forms.Button selectDeviceButton;
        private Mitov.AudioLab.DSAudioIn audioIn;
        private Mitov.SignalLab.Fourier fourier;
        private Mitov.SignalLab.RealToComplex realToComplex;
        private Mitov.SignalLab.RealTodB realTodB;
        private System.Windows.Forms.SplitContainer displaySplitContainer;
        private Mitov.PlotLab.Waterfall waterfall;
        private Mitov.AudioLab.ChannelSplitter channelSplitter;
        private System.Windows.Forms.Label referenceLevelLabel;
        private System.Windows.Forms.Panel mainPanel;
        private ColorSlider.ColorSlider amplitudeSlider;
        private ColorSlider.ColorSlider referenceLevelSlider;

        private IRecordStore recordStore = null;
        /// <summary>
        /// Starts at 125, but ApplySavedLevels and the amplitude slider overwrite it; it is only
        /// read back to set the scope's Y maximum.
        /// </summary>
        private int amplitude = 125;
        /// <summary>
        /// Both buffers must hold at least 512 values, because SetYData and AddData each read 512
        /// entries starting at index 0.
        /// </summary>
        private double[] scopeBuffer = new double [ 512 ];
        private double[] blankSpectrum = new double [ 512 ];

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first, because the pin wiring below uses components it
        /// creates; recordStore is kept so that FormClosing can call Sort on it.
        /// </summary>
        public AudioFftForm( IRecordStore recordStore ) {
            InitializeComponent();
            this.recordStore = recordStore;
            // The pin connections were kept in the window's resources, which are not in the
            // project: the first channel of the capture goes through the Fourier transform and
            // into dB, which the scope's first channel, the waterfall and the generic filter show.
            channelSplitter.InputPin.Connect( audioIn.OutputPin );
            // Only output pin 0 of the splitter is connected, so only the first of the two
            // captured channels reaches the transform.
            fourier.InputPin.Connect( channelSplitter.OutputPins[ 0 ] );
            realTodB.InputPin.Connect( fourier.SpectrumOutputPin );
            realTodB.OutputPin.Connect( scope.InputPins[ 0 ] );
            realTodB.OutputPin.Connect( waterfall.InputPin );
            realTodB.OutputPin.Connect( genericReal.InputPin );
        }

        private static ElmeLix.Properties.Settings UserSettings {
            get { return ElmeLix.Properties.Settings.Default; }
        }

        /// <summary>
        /// This is a direct cast, so a capture device that is not a DSDevice throws here.
        /// </summary>
        private Mitov.AudioLab.DSDevice CaptureDevice {
            get { return ( Mitov.AudioLab.DSDevice )audioIn.AudioCaptureDevice; }
        }

        private Mitov.PlotLab.DisplayAxis ScopeYAxis {
            get { return ( Mitov.PlotLab.DisplayAxis )( ( Mitov.PlotLab.DataChart )scope ).YAxis; }
        }

        /// <summary>
        /// The comparisons are strict, so a point exactly on a screen's edge counts as off-screen.
        /// For example, (0, 20) on a screen whose Left is 0 gives false, because 0 &gt; 0 is false.
        /// </summary>
        private bool IsOnScreen( Point point ) {
            foreach ( Screen screen in Screen.AllScreens ) {
                Rectangle bounds = screen.Bounds;
                if ( point.X < bounds.Right && point.X > bounds.Left && point.Y > bounds.Top && point.Y < bounds.Bottom ) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Treats the device as absent when its name is null or empty, or equals one of two
        /// embedded strings. One is the name the designer gives the device, the other is the
        /// fallback name stored in settings when selection fails.
        /// </summary>
        private bool IsDeviceMissing() {
            string deviceName = CaptureDevice.DeviceName;
            return deviceName == EmbeddedStrings.ReadString( 703 )
                || deviceName == EmbeddedStrings.ReadString( 712 )
                || string.IsNullOrEmpty( deviceName );
        }

        /// <summary>
        /// The scope's Y maximum follows the saved amplitude and its minimum follows the saved
        /// reference level. The sliders are set to the same values so they match the axis.
        /// </summary>
        private void ApplySavedLevels() {
            amplitude = UserSettings.AudioFFTAmplitude;
            amplitudeSlider.Value = amplitude;
            ( ( Mitov.PlotLab.BasicAxisValue )ScopeYAxis.Max ).Value = amplitude;
            ( ( Mitov.PlotLab.BasicAxisValue )ScopeYAxis.Min ).Value = UserSettings.AudioScopeReferenceLevel;
            referenceLevelSlider.Value = UserSettings.AudioScopeReferenceLevel;
        }

        /// <summary>
        /// Pushes 128 rows of 512 values, which matches the waterfall axis's 128 samples, so every
        /// visible row is replaced.
        /// </summary>
        private void ClearWaterfall() {
            for ( int row = 0; row < 128; row++ ) {
                ( ( Mitov.PlotLab.BasicWaterfallData )waterfall.Data ).AddData( blankSpectrum, 0, 512 );
            }
        }

        private void AudioFftForm_Load( object sender, EventArgs e ) {
            int x = UserSettings.AudioFFT_Xposition;
            int y = UserSettings.AudioFFT_Yposition;
            // A saved coordinate of -32000 in either X or Y resets both to (20, 20). The point is
            // then checked against the screens, and if it is on none of them the window goes to
            // (190, 190).
            if ( x == -32000 || y == -32000 ) {
                x = 20;
                y = 20;
            }
            Point location = new Point( x, y );
            if ( IsOnScreen( location ) ) {
                Location = location;
            } else {
                Location = new Point( 190, 190 );
            }
            // The saved size is still limited by the form's MinimumSize and MaximumSize set in the
            // designer.
            this.Width = UserSettings.AudioFFT_Width;
            this.Height = UserSettings.AudioFFT_Height;
            displaySplitContainer.SplitterDistance = UserSettings.AudioScopeSplit;
            ( ( Mitov.PlotLab.AxisDisplayLevelView )waterfall.Levels ).Axis.Min = 30;
            ( ( Mitov.PlotLab.AxisDisplayLevelView )waterfall.Levels ).Axis.Max = 90;
            ( ( Mitov.PlotLab.DisplayOptionalHighlighting )( ( Mitov.PlotLab.DisplayHighlighting )( ( Mitov.PlotLab.DataChart )scope ).Highlighting ).MouseHitPoint ).Enabled = false;
            ( ( Mitov.PlotLab.DisplayOptionalHighlighting )( ( Mitov.PlotLab.BasicWaterfall )waterfall ).Highlighting.MouseHitPoint ).Enabled = false;
            ( ( Mitov.PlotLab.DisplayChannel )scope.Channels[ 0 ] ).Color = ColorTranslator.FromHtml( UserSettings.SpectrumColor );
            // The channel link joins scope channels 0 and 1, so this brush fills the area between
            // the spectrum and the second channel.
            scope.ChannelLinks[ 0 ].Brush.Color = ColorTranslator.FromHtml( UserSettings.SpectrumFillColor );
        }

        private void AudioFftForm_Shown( object sender, EventArgs e ) {
            Color[] skinColors = SkinPalette.GetSkinColors( mainPanel );
            primarySkinColor = skinColors[ 0 ];
            secondarySkinColor = skinColors[ 1 ];
            displaySplitContainer.BackColor = Color.Black;
            try {
                // An empty setting or the stored fallback name both mean no usable device was
                // saved, so the user is prompted.
                if ( UserSettings.AudioFFTDevice == EmbeddedStrings.ReadString( 703 ) || string.IsNullOrEmpty( UserSettings.AudioFFTDevice ) ) {
                    CaptureDevice.ShowDeviceSelctDialog();
                    if ( IsDeviceMissing() ) {
                        MessageBox.Show( EmbeddedStrings.ReadString( 727 ) );
                        // Storing the fallback name makes the next Shown prompt again.
                        UserSettings.AudioFFTDevice = EmbeddedStrings.ReadString( 703 );
                    } else {
                        audioIn.Open();
                        audioIn.Enabled = true;
                        UserSettings.AudioFFTDevice = CaptureDevice.DeviceName;
                        ApplySavedLevels();
                    }
                    // Settings are saved only in the prompting branch; the reopen branch below
                    // changes nothing worth saving.
                    UserSettings.Save();
                } else {
                    // The device is reopened by its saved name without a dialog. Any exception in
                    // this block is caught and ignored, and ClearWaterfall is then skipped.
                    CaptureDevice.DeviceName = UserSettings.AudioFFTDevice;
                    audioIn.Open();
                    audioIn.Enabled = true;
                    ApplySavedLevels();
                }
                ClearWaterfall();
            } catch ( Exception ) {
            }
        }

        /// <summary>
        /// Saves the sliders' current values, not the amplitude field.
        /// </summary>
        private void AudioFftForm_FormClosing( object sender, FormClosingEventArgs e ) {
            UserSettings.AudioFFT_Xposition = Location.X;
            UserSettings.AudioFFT_Yposition = Location.Y;
            UserSettings.AudioFFT_Width = this.Width;
            UserSettings.AudioFFT_Height = this.Height;
            UserSettings.AudioFFTAmplitude = amplitudeSlider.Value;
            UserSettings.AudioScopeReferenceLevel = referenceLevelSlider.Value;
            UserSettings.AudioScopeSplit = displaySplitContainer.SplitterDistance;
            UserSettings.Save();
            recordStore.Sort();
        }

        /// <summary>
        /// Runs for each block that reaches genericReal, and refreshes scope channel 1 from
        /// scopeBuffer. Channel 0 gets the dB spectrum directly through its input pin.
        /// </summary>
        private void genericReal_ProcessData( object sender, Mitov.SignalLab.ProcessRealNotifyArgs args ) {
            scope.Channels[ 1 ].Data.SetYData( scopeBuffer, 0, 512 );
        }

        /// <summary>
        /// The device is closed before the dialog so a different one can be opened. Unlike Shown,
        /// this handler saves settings on every successful pass and does not reapply the saved
        /// levels.
        /// </summary>
        private void selectDeviceButton_Click( object sender, EventArgs e ) {
            try {
                if ( audioIn.Opened ) {
                    audioIn.Close();
                }
                CaptureDevice.ShowDeviceSelctDialog();
                if ( IsDeviceMissing() ) {
                    MessageBox.Show( EmbeddedStrings.ReadString( 727 ) );
                    UserSettings.AudioFFTDevice = EmbeddedStrings.ReadString( 703 );
                } else {
                    audioIn.Open();
                    audioIn.Enabled = true;
                    UserSettings.AudioFFTDevice = CaptureDevice.DeviceName;
                }
                ClearWaterfall();
                UserSettings.Save();
            } catch ( Exception ) {
            }
        }

        private void scope_MouseDoubleClick( object sender, EventArgs e ) {
        }

        private void waterfall_MouseDoubleClick( object sender, EventArgs e ) {
        }

        /// <summary>
        /// The amplitude slider's Minimum is 50, so the Y maximum never goes below 50. The minimum
        /// is reapplied from the reference slider so both limits come from the current slider
        /// positions.
        /// </summary>
        private void amplitudeSlider_Scroll( object sender, ScrollEventArgs e ) {
            amplitude = amplitudeSlider.Value;
            ( ( Mitov.PlotLab.BasicAxisValue )ScopeYAxis.Max ).Value = amplitude;
            ( ( Mitov.PlotLab.BasicAxisValue )ScopeYAxis.Min ).Value = referenceLevelSlider.Value;
        }

        /// <summary>
        /// Changes only the Y minimum and leaves the maximum set by the amplitude slider.
        /// </summary>
        private void referenceLevelSlider_Scroll( object sender, ScrollEventArgs e ) {
            ( ( Mitov.PlotLab.BasicAxisValue )ScopeYAxis.Min ).Value = referenceLevelSlider.Value;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Disposing components also disposes everything created with this.components,
            // including the audio, signal and plot components.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            OpenWire.Proxy.SinkPin genericRealInputPin = new OpenWire.Proxy.SinkPin();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioFftForm));
            OpenWire.Proxy.SourcePin genericRealOutputPin = new OpenWire.Proxy.SourcePin();
            Mitov.SignalLab.Threading genericRealThreading = new Mitov.SignalLab.Threading();
            Mitov.SignalLab.ThreadingQueue genericRealQueue = new Mitov.SignalLab.ThreadingQueue();
            Mitov.PlotLab.DisplayChannelLink scopeChannelLink = new Mitov.PlotLab.DisplayChannelLink();
            Mitov.PlotLab.ScopeChannel scopeChannel1 = new Mitov.PlotLab.ScopeChannel();
            Mitov.PlotLab.ScopePoints scopeChannel1Points = new Mitov.PlotLab.ScopePoints();
            Vcl.VclPen scopeChannel1PointsPen = new Vcl.VclPen();
            Mitov.PlotLab.ScopeChannel scopeChannel2 = new Mitov.PlotLab.ScopeChannel();
            Mitov.PlotLab.ScopePoints scopeChannel2Points = new Mitov.PlotLab.ScopePoints();
            Vcl.VclPen scopeChannel2PointsPen = new Vcl.VclPen();
            Mitov.PlotLab.ScopeDataView scopeDataView = new Mitov.PlotLab.ScopeDataView();
            Mitov.PlotLab.DisplayViewBackground scopeDataViewBackground = new Mitov.PlotLab.DisplayViewBackground();
            Mitov.PlotLab.DisplayGridLineSettings scopeDataViewBorder = new Mitov.PlotLab.DisplayGridLineSettings();
            Vcl.VclPen scopeDataViewBorderPen = new Vcl.VclPen();
            Mitov.PlotLab.DataDisplayHighlighting scopeHighlighting = new Mitov.PlotLab.DataDisplayHighlighting();
            Mitov.PlotLab.ChannelItemHighlighting scopeChannelLinksHighlighting = new Mitov.PlotLab.ChannelItemHighlighting();
            Mitov.PlotLab.ChannelItemHighlighting scopeChannelsHighlighting = new Mitov.PlotLab.ChannelItemHighlighting();
            Mitov.PlotLab.DisplayItemHighlighting scopeCursorLinksHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
            Mitov.PlotLab.DisplayItemHighlighting scopeCursorsHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
            Mitov.PlotLab.DisplayItemHighlighting scopeEllipsesHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
            Mitov.PlotLab.DisplayItemHighlighting scopeLabelsHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
            Mitov.PlotLab.DisplayItemHighlighting scopeMarkersHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
            Mitov.PlotLab.ChannelMouseHitPoint scopeMouseHitPoint = new Mitov.PlotLab.ChannelMouseHitPoint();
            Mitov.SignalLab.OptionalLabel scopeHitPointLabel = new Mitov.SignalLab.OptionalLabel();
            Mitov.PlotLab.DisplayItemHighlighting scopeZonesHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
            OpenWire.Proxy.PinList scopeInputPins = new OpenWire.Proxy.PinList();
            Mitov.PlotLab.ScopeLegendView scopeLegend = new Mitov.PlotLab.ScopeLegendView();
            Mitov.PlotLab.DisplayViewBackground scopeLegendBackground = new Mitov.PlotLab.DisplayViewBackground();
            Mitov.PlotLab.LegendViewButtonSettings scopeLegendButtons = new Mitov.PlotLab.LegendViewButtonSettings();
            Mitov.PlotLab.LegendGroup scopeLegendChannelLinks = new Mitov.PlotLab.LegendGroup();
            Mitov.PlotLab.DisplayLabel scopeLegendChannelLinksCaption = new Mitov.PlotLab.DisplayLabel();
            Mitov.PlotLab.LegendGroup scopeLegendChannels = new Mitov.PlotLab.LegendGroup();
            Mitov.PlotLab.DisplayLabel scopeLegendChannelsCaption = new Mitov.PlotLab.DisplayLabel();
            Mitov.PlotLab.LegendGroup scopeLegendCursorLinks = new Mitov.PlotLab.LegendGroup();
            Mitov.PlotLab.DisplayLabel scopeLegendCursorLinksCaption = new Mitov.PlotLab.DisplayLabel();
            Mitov.PlotLab.LegendGroup scopeLegendCursors = new Mitov.PlotLab.LegendGroup();
            Mitov.PlotLab.DisplayLabel scopeLegendCursorsCaption = new Mitov.PlotLab.DisplayLabel();
            Mitov.PlotLab.LegendGroup scopeLegendEllipses = new Mitov.PlotLab.LegendGroup();
            Mitov.PlotLab.DisplayLabel scopeLegendEllipsesCaption = new Mitov.PlotLab.DisplayLabel();
            Mitov.PlotLab.LegendGroup scopeLegendLabels = new Mitov.PlotLab.LegendGroup();
            Mitov.PlotLab.DisplayLabel scopeLegendLabelsCaption = new Mitov.PlotLab.DisplayLabel();
            Mitov.PlotLab.LegendGroup scopeLegendMarkerGroups = new Mitov.PlotLab.LegendGroup();
            Mitov.PlotLab.DisplayLabel scopeLegendMarkerGroupsCaption = new Mitov.PlotLab.DisplayLabel();
            Mitov.PlotLab.DisplayViewSize scopeLegendViewSize = new Mitov.PlotLab.DisplayViewSize();
            Mitov.PlotLab.LegendGroup scopeLegendZones = new Mitov.PlotLab.LegendGroup();
            Mitov.PlotLab.DisplayLabel scopeLegendZonesCaption = new Mitov.PlotLab.DisplayLabel();
            Mitov.PlotLab.DisplayTitle scopeTitle = new Mitov.PlotLab.DisplayTitle();
            Mitov.PlotLab.DisplayViewBackground scopeTitleBackground = new Mitov.PlotLab.DisplayViewBackground();
            Mitov.PlotLab.DisplayViewSize scopeTitleViewSize = new Mitov.PlotLab.DisplayViewSize();
            Mitov.PlotLab.DisplayToolBar scopeToolBar = new Mitov.PlotLab.DisplayToolBar();
            Mitov.PlotLab.DisplayToolBarButtons scopeToolBarButtons = new Mitov.PlotLab.DisplayToolBarButtons();
            Mitov.PlotLab.DisplayToolBarButton scopeCopyButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeHoldButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopePrintButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeSaveButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeSetupButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeXYZoomOnButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeZoomInButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeZoomModeButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeZoomNextButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeZoomOffButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeZoomOutButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeZoomPreviousButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.ToolBarPosition scopeToolBarPosition = new Mitov.PlotLab.ToolBarPosition();
            Mitov.PlotLab.DisplayTrails scopeTrails = new Mitov.PlotLab.DisplayTrails();
            Mitov.PlotLab.ScopeXAxis scopeXAxis = new Mitov.PlotLab.ScopeXAxis();
            Mitov.PlotLab.DisplayTitleLabel scopeXAxisLabel = new Mitov.PlotLab.DisplayTitleLabel();
            Mitov.PlotLab.DisplayViewBackground scopeXAxisBackground = new Mitov.PlotLab.DisplayViewBackground();
            Mitov.PlotLab.ViewButtonSettings scopeXAxisButton = new Mitov.PlotLab.ViewButtonSettings();
            Mitov.PlotLab.DisplayAxisCursorSettings scopeXAxisCursorSettings = new Mitov.PlotLab.DisplayAxisCursorSettings();
            Mitov.PlotLab.DisplayGridDirectionalLinesSettings scopeXAxisDataView = new Mitov.PlotLab.DisplayGridDirectionalLinesSettings();
            Mitov.PlotLab.DisplayGridLineSettings scopeXAxisGridLines = new Mitov.PlotLab.DisplayGridLineSettings();
            Vcl.VclPen scopeXAxisGridLinesPen = new Vcl.VclPen();
            Mitov.PlotLab.DisplayGridLineSettings scopeXAxisZeroLine = new Mitov.PlotLab.DisplayGridLineSettings();
            Vcl.VclPen scopeXAxisZeroLinePen = new Vcl.VclPen();
            Mitov.PlotLab.AxisFormat scopeXAxisFormat = new Mitov.PlotLab.AxisFormat();
            Mitov.PlotLab.MajorTicks scopeXAxisMajorTicks = new Mitov.PlotLab.MajorTicks();
            Mitov.PlotLab.TicksStart scopeXAxisMajorTicksStart = new Mitov.PlotLab.TicksStart();
            Mitov.PlotLab.MaxAxisValue scopeXAxisMax = new Mitov.PlotLab.MaxAxisValue();
            Mitov.PlotLab.DisplayValueRange scopeXAxisMaxRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue scopeXAxisMaxRangeHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue scopeXAxisMaxRangeLow = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.BasicAxisValue scopeXAxisMaxTick = new Mitov.PlotLab.BasicAxisValue();
            Mitov.PlotLab.ScopeMaxSample scopeXAxisMaxSample = new Mitov.PlotLab.ScopeMaxSample();
            Mitov.PlotLab.AxisValue scopeXAxisMin = new Mitov.PlotLab.AxisValue();
            Mitov.PlotLab.DisplayValueRange scopeXAxisMinRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue scopeXAxisMinRangeHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue scopeXAxisMinRangeLow = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.BasicAxisValue scopeXAxisMinTick = new Mitov.PlotLab.BasicAxisValue();
            Mitov.PlotLab.MinorTicks scopeXAxisMinorTicks = new Mitov.PlotLab.MinorTicks();
            Mitov.PlotLab.AxisToolBar scopeXAxisToolBar = new Mitov.PlotLab.AxisToolBar();
            Mitov.PlotLab.AxisToolBarButtons scopeXAxisToolBarButtons = new Mitov.PlotLab.AxisToolBarButtons();
            Mitov.PlotLab.DisplayToolBarButton scopeXAxisZoomInButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeXAxisZoomOffButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeXAxisZoomOneDirButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeXAxisZoomOutButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.ScopeXAxisUnitScale scopeXAxisUnitScale = new Mitov.PlotLab.ScopeXAxisUnitScale();
            Mitov.PlotLab.DisplayViewSize scopeXAxisViewSize = new Mitov.PlotLab.DisplayViewSize();
            Mitov.PlotLab.DisplayAxisZoom scopeXAxisZooming = new Mitov.PlotLab.DisplayAxisZoom();
            Mitov.PlotLab.DisplayValueRange scopeXAxisZoomRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue scopeXAxisZoomRangeHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue scopeXAxisZoomRangeLow = new Mitov.PlotLab.DisplayOptionalValue();
            OpenWire.Proxy.StatePin scopeXAxisZoomPin = new OpenWire.Proxy.StatePin();
            OpenWire.Proxy.PinList scopeXInputPins = new OpenWire.Proxy.PinList();
            Mitov.PlotLab.ScopeYAxis scopeYAxis = new Mitov.PlotLab.ScopeYAxis();
            Mitov.PlotLab.ScopeAutoScaling scopeYAxisAutoScaling = new Mitov.PlotLab.ScopeAutoScaling();
            Mitov.PlotLab.ScopeAutoScalingSpace scopeYAxisSpaceAbove = new Mitov.PlotLab.ScopeAutoScalingSpace();
            Mitov.PlotLab.ScopeAutoScalingSpace scopeYAxisSpaceBelow = new Mitov.PlotLab.ScopeAutoScalingSpace();
            Mitov.PlotLab.DisplayTitleLabel scopeYAxisLabel = new Mitov.PlotLab.DisplayTitleLabel();
            Mitov.PlotLab.DisplayViewBackground scopeYAxisBackground = new Mitov.PlotLab.DisplayViewBackground();
            Mitov.PlotLab.ViewButtonSettings scopeYAxisButton = new Mitov.PlotLab.ViewButtonSettings();
            Mitov.PlotLab.DisplayAxisCursorSettings scopeYAxisCursorSettings = new Mitov.PlotLab.DisplayAxisCursorSettings();
            Mitov.PlotLab.DisplayGridDirectionalLinesSettings scopeYAxisDataView = new Mitov.PlotLab.DisplayGridDirectionalLinesSettings();
            Mitov.PlotLab.DisplayGridLineSettings scopeYAxisGridLines = new Mitov.PlotLab.DisplayGridLineSettings();
            Vcl.VclPen scopeYAxisGridLinesPen = new Vcl.VclPen();
            Mitov.PlotLab.DisplayGridLineSettings scopeYAxisZeroLine = new Mitov.PlotLab.DisplayGridLineSettings();
            Vcl.VclPen scopeYAxisZeroLinePen = new Vcl.VclPen();
            Mitov.PlotLab.AxisFormat scopeYAxisFormat = new Mitov.PlotLab.AxisFormat();
            Mitov.PlotLab.MajorTicks scopeYAxisMajorTicks = new Mitov.PlotLab.MajorTicks();
            Mitov.PlotLab.TicksStart scopeYAxisMajorTicksStart = new Mitov.PlotLab.TicksStart();
            Mitov.PlotLab.MaxAxisValue scopeYAxisMax = new Mitov.PlotLab.MaxAxisValue();
            Mitov.PlotLab.DisplayValueRange scopeYAxisMaxRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue scopeYAxisMaxRangeHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue scopeYAxisMaxRangeLow = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.BasicAxisValue scopeYAxisMaxTick = new Mitov.PlotLab.BasicAxisValue();
            Mitov.PlotLab.AxisValue scopeYAxisMin = new Mitov.PlotLab.AxisValue();
            Mitov.PlotLab.DisplayValueRange scopeYAxisMinRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue scopeYAxisMinRangeHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue scopeYAxisMinRangeLow = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.BasicAxisValue scopeYAxisMinTick = new Mitov.PlotLab.BasicAxisValue();
            Mitov.PlotLab.MinorTicks scopeYAxisMinorTicks = new Mitov.PlotLab.MinorTicks();
            Mitov.PlotLab.AxisToolBar scopeYAxisToolBar = new Mitov.PlotLab.AxisToolBar();
            Mitov.PlotLab.AxisToolBarButtons scopeYAxisToolBarButtons = new Mitov.PlotLab.AxisToolBarButtons();
            Mitov.PlotLab.DisplayToolBarButton scopeYAxisZoomInButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeYAxisZoomOffButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeYAxisZoomOneDirButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton scopeYAxisZoomOutButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayViewSize scopeYAxisViewSize = new Mitov.PlotLab.DisplayViewSize();
            Mitov.PlotLab.DisplayAxisZoom scopeYAxisZooming = new Mitov.PlotLab.DisplayAxisZoom();
            Mitov.PlotLab.DisplayValueRange scopeYAxisZoomRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue scopeYAxisZoomRangeHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue scopeYAxisZoomRangeLow = new Mitov.PlotLab.DisplayOptionalValue();
            OpenWire.Proxy.StatePin scopeYAxisZoomPin = new OpenWire.Proxy.StatePin();
            Mitov.PlotLab.DisplayZoom scopeZooming = new Mitov.PlotLab.DisplayZoom();
            Mitov.PlotLab.DisplayHighlighting waterfallHighlighting = new Mitov.PlotLab.DisplayHighlighting();
            Mitov.PlotLab.DisplayItemHighlighting waterfallCursorLinksHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
            Mitov.PlotLab.DisplayItemHighlighting waterfallCursorsHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
            Mitov.PlotLab.DisplayItemHighlighting waterfallLabelsHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
            Mitov.PlotLab.DisplayItemHighlighting waterfallMarkersHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
            Mitov.PlotLab.ChannelMouseHitPoint waterfallMouseHitPoint = new Mitov.PlotLab.ChannelMouseHitPoint();
            Mitov.SignalLab.OptionalLabel waterfallHitPointLabel = new Mitov.SignalLab.OptionalLabel();
            OpenWire.Proxy.SinkPin waterfallInputPin = new OpenWire.Proxy.SinkPin();
            Mitov.PlotLab.WaterfallLegendView waterfallLegend = new Mitov.PlotLab.WaterfallLegendView();
            Mitov.PlotLab.DisplayViewBackground waterfallLegendBackground = new Mitov.PlotLab.DisplayViewBackground();
            Mitov.PlotLab.LegendViewButtonSettings waterfallLegendButtons = new Mitov.PlotLab.LegendViewButtonSettings();
            Mitov.PlotLab.LegendGroup waterfallLegendCursorLinks = new Mitov.PlotLab.LegendGroup();
            Mitov.PlotLab.DisplayLabel waterfallLegendCursorLinksCaption = new Mitov.PlotLab.DisplayLabel();
            Mitov.PlotLab.LegendGroup waterfallLegendCursors = new Mitov.PlotLab.LegendGroup();
            Mitov.PlotLab.DisplayLabel waterfallLegendCursorsCaption = new Mitov.PlotLab.DisplayLabel();
            Mitov.PlotLab.LegendGroup waterfallLegendLabels = new Mitov.PlotLab.LegendGroup();
            Mitov.PlotLab.DisplayLabel waterfallLegendLabelsCaption = new Mitov.PlotLab.DisplayLabel();
            Mitov.PlotLab.LegendGroup waterfallLegendMarkerGroups = new Mitov.PlotLab.LegendGroup();
            Mitov.PlotLab.DisplayLabel waterfallLegendMarkerGroupsCaption = new Mitov.PlotLab.DisplayLabel();
            Mitov.PlotLab.DisplayViewSize waterfallLegendViewSize = new Mitov.PlotLab.DisplayViewSize();
            Mitov.PlotLab.WaterfallDisplayLevelView waterfallLevels = new Mitov.PlotLab.WaterfallDisplayLevelView();
            Mitov.PlotLab.LevelAxis waterfallLevelAxis = new Mitov.PlotLab.LevelAxis();
            Mitov.PlotLab.DisplayViewBackground waterfallLevelsBackground = new Mitov.PlotLab.DisplayViewBackground();
            Mitov.PlotLab.ViewButtonSettings waterfallLevelsButton = new Mitov.PlotLab.ViewButtonSettings();
            Mitov.PlotLab.LevelDisplayLabel waterfallLevelLabel = new Mitov.PlotLab.LevelDisplayLabel();
            Mitov.PlotLab.MajorTicks waterfallLevelsMajorTicks = new Mitov.PlotLab.MajorTicks();
            Mitov.PlotLab.TicksStart waterfallLevelsMajorTicksStart = new Mitov.PlotLab.TicksStart();
            Mitov.PlotLab.MinorTicks waterfallLevelsMinorTicks = new Mitov.PlotLab.MinorTicks();
            Mitov.PlotLab.DisplayViewSize waterfallLevelsViewSize = new Mitov.PlotLab.DisplayViewSize();
            Mitov.PlotLab.DisplayTitle waterfallTitle = new Mitov.PlotLab.DisplayTitle();
            Mitov.PlotLab.DisplayViewBackground waterfallTitleBackground = new Mitov.PlotLab.DisplayViewBackground();
            Mitov.PlotLab.DisplayViewSize waterfallTitleViewSize = new Mitov.PlotLab.DisplayViewSize();
            Mitov.PlotLab.DisplayToolBar waterfallToolBar = new Mitov.PlotLab.DisplayToolBar();
            Mitov.PlotLab.DisplayToolBarButtons waterfallToolBarButtons = new Mitov.PlotLab.DisplayToolBarButtons();
            Mitov.PlotLab.DisplayToolBarButton waterfallCopyButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallHoldButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallPrintButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallSaveButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallSetupButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallXYZoomOnButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallZoomInButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallZoomModeButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallZoomNextButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallZoomOffButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallZoomOutButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallZoomPreviousButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.ToolBarPosition waterfallToolBarPosition = new Mitov.PlotLab.ToolBarPosition();
            Mitov.PlotLab.DisplayTrails waterfallTrails = new Mitov.PlotLab.DisplayTrails();
            Mitov.PlotLab.WaterfallXAxis waterfallXAxis = new Mitov.PlotLab.WaterfallXAxis();
            Mitov.PlotLab.DisplayTitleLabel waterfallXAxisLabel = new Mitov.PlotLab.DisplayTitleLabel();
            Mitov.PlotLab.DisplayViewBackground waterfallXAxisBackground = new Mitov.PlotLab.DisplayViewBackground();
            Mitov.PlotLab.ViewButtonSettings waterfallXAxisButton = new Mitov.PlotLab.ViewButtonSettings();
            Mitov.PlotLab.AxisFormat waterfallXAxisFormat = new Mitov.PlotLab.AxisFormat();
            Mitov.PlotLab.MajorTicks waterfallXAxisMajorTicks = new Mitov.PlotLab.MajorTicks();
            Mitov.PlotLab.TicksStart waterfallXAxisMajorTicksStart = new Mitov.PlotLab.TicksStart();
            Mitov.PlotLab.MaxAxisValue waterfallXAxisMax = new Mitov.PlotLab.MaxAxisValue();
            Mitov.PlotLab.DisplayValueRange waterfallXAxisMaxRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue waterfallXAxisMaxRangeHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue waterfallXAxisMaxRangeLow = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.BasicAxisValue waterfallXAxisMaxTick = new Mitov.PlotLab.BasicAxisValue();
            Mitov.PlotLab.AxisValue waterfallXAxisMin = new Mitov.PlotLab.AxisValue();
            Mitov.PlotLab.DisplayValueRange waterfallXAxisMinRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue waterfallXAxisMinRangeHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue waterfallXAxisMinRangeLow = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.BasicAxisValue waterfallXAxisMinTick = new Mitov.PlotLab.BasicAxisValue();
            Mitov.PlotLab.MinorTicks waterfallXAxisMinorTicks = new Mitov.PlotLab.MinorTicks();
            Mitov.PlotLab.AxisToolBar waterfallXAxisToolBar = new Mitov.PlotLab.AxisToolBar();
            Mitov.PlotLab.AxisToolBarButtons waterfallXAxisToolBarButtons = new Mitov.PlotLab.AxisToolBarButtons();
            Mitov.PlotLab.DisplayToolBarButton waterfallXAxisZoomInButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallXAxisZoomOffButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallXAxisZoomOneDirButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallXAxisZoomOutButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayViewSize waterfallXAxisViewSize = new Mitov.PlotLab.DisplayViewSize();
            Mitov.PlotLab.DisplayAxisZoom waterfallXAxisZooming = new Mitov.PlotLab.DisplayAxisZoom();
            Mitov.PlotLab.DisplayValueRange waterfallXAxisZoomRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue waterfallXAxisZoomRangeHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue waterfallXAxisZoomRangeLow = new Mitov.PlotLab.DisplayOptionalValue();
            OpenWire.Proxy.StatePin waterfallXAxisZoomPin = new OpenWire.Proxy.StatePin();
            Mitov.PlotLab.WaterfallYAxis waterfallYAxis = new Mitov.PlotLab.WaterfallYAxis();
            Mitov.PlotLab.DisplayTitleLabel waterfallYAxisLabel = new Mitov.PlotLab.DisplayTitleLabel();
            Mitov.PlotLab.DisplayViewBackground waterfallYAxisBackground = new Mitov.PlotLab.DisplayViewBackground();
            Mitov.PlotLab.ViewButtonSettings waterfallYAxisButton = new Mitov.PlotLab.ViewButtonSettings();
            Mitov.PlotLab.AxisFormat waterfallYAxisFormat = new Mitov.PlotLab.AxisFormat();
            Mitov.PlotLab.MajorTicks waterfallYAxisMajorTicks = new Mitov.PlotLab.MajorTicks();
            Mitov.PlotLab.TicksStart waterfallYAxisMajorTicksStart = new Mitov.PlotLab.TicksStart();
            Mitov.PlotLab.MaxAxisValue waterfallYAxisMax = new Mitov.PlotLab.MaxAxisValue();
            Mitov.PlotLab.DisplayValueRange waterfallYAxisMaxRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue waterfallYAxisMaxRangeHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue waterfallYAxisMaxRangeLow = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.BasicAxisValue waterfallYAxisMaxTick = new Mitov.PlotLab.BasicAxisValue();
            Mitov.PlotLab.AxisValue waterfallYAxisMin = new Mitov.PlotLab.AxisValue();
            Mitov.PlotLab.DisplayValueRange waterfallYAxisMinRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue waterfallYAxisMinRangeHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue waterfallYAxisMinRangeLow = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.BasicAxisValue waterfallYAxisMinTick = new Mitov.PlotLab.BasicAxisValue();
            Mitov.PlotLab.MinorTicks waterfallYAxisMinorTicks = new Mitov.PlotLab.MinorTicks();
            Mitov.PlotLab.AxisToolBar waterfallYAxisToolBar = new Mitov.PlotLab.AxisToolBar();
            Mitov.PlotLab.AxisToolBarButtons waterfallYAxisToolBarButtons = new Mitov.PlotLab.AxisToolBarButtons();
            Mitov.PlotLab.DisplayToolBarButton waterfallYAxisZoomInButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallYAxisZoomOffButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallYAxisZoomOneDirButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton waterfallYAxisZoomOutButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayViewSize waterfallYAxisViewSize = new Mitov.PlotLab.DisplayViewSize();
            Mitov.PlotLab.DisplayAxisZoom waterfallYAxisZooming = new Mitov.PlotLab.DisplayAxisZoom();
            Mitov.PlotLab.DisplayValueRange waterfallYAxisZoomRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue waterfallYAxisZoomRangeHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue waterfallYAxisZoomRangeLow = new Mitov.PlotLab.DisplayOptionalValue();
            OpenWire.Proxy.StatePin waterfallYAxisZoomPin = new OpenWire.Proxy.StatePin();
            Mitov.PlotLab.DisplayZoom waterfallZooming = new Mitov.PlotLab.DisplayZoom();
            Mitov.AudioLab.DSAudioCaptureDevice audioCaptureDevice = new Mitov.AudioLab.DSAudioCaptureDevice();
            Mitov.AudioLab.DSAudioLatency audioLatency = new Mitov.AudioLab.DSAudioLatency();
            Mitov.AudioLab.AudioFormat audioFormat = new Mitov.AudioLab.AudioFormat();
            Mitov.AudioLab.DSSwitches audioSources = new Mitov.AudioLab.DSSwitches();
            Mitov.AudioLab.DSGraph audioGraph = new Mitov.AudioLab.DSGraph();
            OpenWire.Proxy.SourcePin audioGraphPin = new OpenWire.Proxy.SourcePin();
            OpenWire.Proxy.SourcePin audioInOutputPin = new OpenWire.Proxy.SourcePin();
            OpenWire.Proxy.SourcePin fourierFrequencyOutputPin = new OpenWire.Proxy.SourcePin();
            OpenWire.Proxy.SinkPin fourierInputPin = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.SourcePin fourierOutputPin = new OpenWire.Proxy.SourcePin();
            OpenWire.Proxy.SourcePin fourierSpectrumOutputPin = new OpenWire.Proxy.SourcePin();
            Mitov.SignalLab.Threading fourierThreading = new Mitov.SignalLab.Threading();
            Mitov.SignalLab.ThreadingQueue fourierQueue = new Mitov.SignalLab.ThreadingQueue();
            OpenWire.Proxy.SinkPin realToComplexImagInputPin = new OpenWire.Proxy.SinkPin();
            Mitov.SignalLab.OutputBufferSize realToComplexOutputBuffer = new Mitov.SignalLab.OutputBufferSize();
            OpenWire.Proxy.SourcePin realToComplexOutputPin = new OpenWire.Proxy.SourcePin();
            OpenWire.Proxy.SinkPin realToComplexRealInputPin = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.SinkPin realTodBInputPin = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.SourcePin realTodBOutputPin = new OpenWire.Proxy.SourcePin();
            Mitov.SignalLab.Threading realTodBThreading = new Mitov.SignalLab.Threading();
            Mitov.SignalLab.ThreadingQueue realTodBQueue = new Mitov.SignalLab.ThreadingQueue();
            OpenWire.Proxy.SinkPin channelSplitterInputPin = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.PinList channelSplitterOutputPins = new OpenWire.Proxy.PinList();
            this.genericReal = new Mitov.SignalLab.GenericReal( this.components );
            this.displayPanel = new System.Windows.Forms.Panel();
            this.displaySplitContainer = new System.Windows.Forms.SplitContainer();
            this.scope = new Mitov.PlotLab.Scope( this.components );
            this.waterfall = new Mitov.PlotLab.Waterfall( this.components );
            this.controlsPanel = new System.Windows.Forms.Panel();
            this.referenceLevelSlider = new ColorSlider.ColorSlider();
            this.amplitudeSlider = new ColorSlider.ColorSlider();
            this.referenceLevelLabel = new System.Windows.Forms.Label();
            this.selectDeviceButton = new System.Windows.Forms.Button();
            this.amplitudeLabel = new System.Windows.Forms.Label();
            this.audioIn = new Mitov.AudioLab.DSAudioIn( this.components );
            this.fourier = new Mitov.SignalLab.Fourier( this.components );
            this.realToComplex = new Mitov.SignalLab.RealToComplex( this.components );
            this.realTodB = new Mitov.SignalLab.RealTodB( this.components );
            this.channelSplitter = new Mitov.AudioLab.ChannelSplitter( this.components );
            this.mainPanel = new System.Windows.Forms.Panel();
            ( ( System.ComponentModel.ISupportInitialize )( this.genericReal ) ).BeginInit();
            this.displayPanel.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.displaySplitContainer ) ).BeginInit();
            this.displaySplitContainer.Panel1.SuspendLayout();
            this.displaySplitContainer.Panel2.SuspendLayout();
            this.displaySplitContainer.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.scope ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.waterfall ) ).BeginInit();
            this.controlsPanel.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.audioIn ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.fourier ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.realToComplex ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.realTodB ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.channelSplitter ) ).BeginInit();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // genericReal
            // 
            ( ( OpenWire.Persistent )( genericRealInputPin ) ).ConnectionData = ( ( OpenWire.PinConnections )( resources.GetObject( EmbeddedStrings.ReadString( 826 ) ) ) );
            ( ( Mitov.SignalLab.CommonRealFilter )( this.genericReal ) ).InputPin = genericRealInputPin;
            ( ( Mitov.SignalLab.CommonRealFilter )( this.genericReal ) ).OutputPin = genericRealOutputPin;
            genericRealQueue.Size = 15;
            genericRealThreading.Queue = genericRealQueue;
            ( ( Mitov.SignalLab.BasicThreadedFilter )( this.genericReal ) ).Threading = genericRealThreading;
            this.genericReal.ProcessData += new Mitov.SignalLab.ProcessRealNotify( this.genericReal_ProcessData );
            // 
            // displayPanel
            // 
            this.displayPanel.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.displayPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.displayPanel.Controls.Add( this.displaySplitContainer );
            this.displayPanel.Location = new System.Drawing.Point( 7, 8 );
            this.displayPanel.Name = EmbeddedStrings.ReadString( 873 );
            this.displayPanel.Size = new System.Drawing.Size( 733, 392 );
            this.displayPanel.TabIndex = 5;
            // 
            // displaySplitContainer
            // 
            this.displaySplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displaySplitContainer.Location = new System.Drawing.Point( 0, 0 );
            this.displaySplitContainer.Name = EmbeddedStrings.ReadString( 886 );
            this.displaySplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.displaySplitContainer.Panel1.Controls.Add( this.scope );
            this.displaySplitContainer.Panel2.Controls.Add( this.waterfall );
            this.displaySplitContainer.Size = new System.Drawing.Size( 731, 390 );
            this.displaySplitContainer.SplitterDistance = 195;
            this.displaySplitContainer.TabIndex = 2;
            // 
            // scope
            // 
            this.scope.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.scope.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            scopeChannelLink.Brush = new Vcl.VclBrush( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) ), 0 );
            scopeChannelLink.FirstChannelIndex = 0;
            ( ( Vcl.VclCollectionItem )( scopeChannelLink ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 917 ) ) ) );
            ( ( Mitov.SignalLab.NamedCollectionItem )( scopeChannelLink ) ).Name = EmbeddedStrings.ReadString( 982 );
            scopeChannelLink.SecondChannelIndex = 1;
            scopeChannelLink.Width = 1;
            this.scope.ChannelLinks.AddRange( new Mitov.PlotLab.DisplayChannelLink[] {
            scopeChannelLink} );
            ( ( Mitov.PlotLab.DisplayChannel )( scopeChannel1 ) ).Color = System.Drawing.SystemColors.InactiveBorder;
            ( ( Mitov.PlotLab.DisplayChannel )( scopeChannel1 ) ).MouseCursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.SignalLab.NamedCollectionItem )( scopeChannel1 ) ).Name = EmbeddedStrings.ReadString( 993 );
            scopeChannel1Points.Brush = new Vcl.VclBrush( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) ), 0 );
            scopeChannel1PointsPen.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Vcl.VclProperty )( scopeChannel1PointsPen ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1010 ) ) ) );
            scopeChannel1Points.Pen = scopeChannel1PointsPen;
            scopeChannel1Points.Size = 3;
            ( ( Mitov.PlotLab.DisplayChannel )( scopeChannel1 ) ).Points = scopeChannel1Points;
            ( ( Mitov.PlotLab.DisplayChannel )( scopeChannel1 ) ).XAxisIndex = 0;
            ( ( Mitov.PlotLab.DisplayChannel )( scopeChannel1 ) ).YAxisIndex = 0;
            ( ( Mitov.PlotLab.DisplayChannel )( scopeChannel2 ) ).Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 105 ) ) ) ), ( ( int )( ( ( byte )( 105 ) ) ) ), ( ( int )( ( ( byte )( 105 ) ) ) ) );
            ( ( Mitov.PlotLab.DisplayChannel )( scopeChannel2 ) ).MouseCursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.SignalLab.NamedCollectionItem )( scopeChannel2 ) ).Name = EmbeddedStrings.ReadString( 1051 );
            scopeChannel2Points.Brush = new Vcl.VclBrush( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) ), 0 );
            scopeChannel2PointsPen.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Vcl.VclProperty )( scopeChannel2PointsPen ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1068 ) ) ) );
            scopeChannel2Points.Pen = scopeChannel2PointsPen;
            scopeChannel2Points.Size = 3;
            ( ( Mitov.PlotLab.DisplayChannel )( scopeChannel2 ) ).Points = scopeChannel2Points;
            ( ( Mitov.PlotLab.DisplayChannel )( scopeChannel2 ) ).XAxisIndex = 0;
            ( ( Mitov.PlotLab.DisplayChannel )( scopeChannel2 ) ).YAxisIndex = 0;
            this.scope.Channels.AddRange( new Mitov.PlotLab.ScopeChannel[] {
            scopeChannel1,
            scopeChannel2} );
            scopeDataViewBackground.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.CustomColorDisplayView )( scopeDataView ) ).Background = scopeDataViewBackground;
            scopeDataViewBorderPen.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Vcl.VclProperty )( scopeDataViewBorderPen ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1109 ) ) ) );
            scopeDataViewBorder.Pen = scopeDataViewBorderPen;
            scopeDataView.Border = scopeDataViewBorder;
            ( ( Mitov.PlotLab.DataChart )( this.scope ) ).DataView = scopeDataView;
            ( ( Mitov.PlotLab.DisplayItemHighlighting )( scopeChannelLinksHighlighting ) ).Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            scopeHighlighting.ChannelLinks = scopeChannelLinksHighlighting;
            ( ( Mitov.PlotLab.DisplayItemHighlighting )( scopeChannelsHighlighting ) ).Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            scopeHighlighting.Channels = scopeChannelsHighlighting;
            scopeCursorLinksHighlighting.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.DisplayHighlighting )( scopeHighlighting ) ).CursorLinks = scopeCursorLinksHighlighting;
            scopeCursorsHighlighting.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.DisplayHighlighting )( scopeHighlighting ) ).Cursors = scopeCursorsHighlighting;
            scopeEllipsesHighlighting.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            scopeHighlighting.Ellipses = scopeEllipsesHighlighting;
            scopeLabelsHighlighting.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.DisplayHighlighting )( scopeHighlighting ) ).Labels = scopeLabelsHighlighting;
            scopeMarkersHighlighting.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.DisplayHighlighting )( scopeHighlighting ) ).Markers = scopeMarkersHighlighting;
            ( ( Mitov.PlotLab.DisplayOptionalHighlighting )( scopeMouseHitPoint ) ).Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.DisplayOptionalHighlighting )( scopeMouseHitPoint ) ).Enabled = false;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( scopeHitPointLabel ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 11, 0 );
            ( ( Mitov.SignalLab.BasicOptionalLabel )( scopeHitPointLabel ) ).Visible = false;
            scopeMouseHitPoint.PointLabel = scopeHitPointLabel;
            ( ( Mitov.PlotLab.DisplayHighlighting )( scopeHighlighting ) ).MouseHitPoint = scopeMouseHitPoint;
            scopeZonesHighlighting.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            scopeHighlighting.Zones = scopeZonesHighlighting;
            ( ( Mitov.PlotLab.DataChart )( this.scope ) ).Highlighting = scopeHighlighting;
            ( ( OpenWire.Persistent )( scopeInputPins ) ).ConnectionData = ( ( OpenWire.PinConnections )( resources.GetObject( EmbeddedStrings.ReadString( 1161 ) ) ) );
            ( ( Mitov.PlotLab.DataChart )( this.scope ) ).InputPins = scopeInputPins;
            ( ( Vcl.VclControl )( this.scope ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1208 ) ) ) );
            scopeLegendBackground.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.CustomColorDisplayView )( scopeLegend ) ).Background = scopeLegendBackground;
            scopeLegendButtons.BorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            scopeLegendButtons.ButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeLegendButtons ) ).Cursor = System.Windows.Forms.Cursors.Default;
            scopeLegendButtons.DisabledColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            scopeLegendButtons.GlyphColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeLegendButtons ) ).MouseDownBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeLegendButtons ) ).MouseDownColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeLegendButtons ) ).MouseOverBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeLegendButtons ) ).MouseOverColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.LegendView )( scopeLegend ) ).Buttons = scopeLegendButtons;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( scopeLegendChannelLinksCaption ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendChannelLinks ) ).Caption = scopeLegendChannelLinksCaption;
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendChannelLinks ) ).Cursor = System.Windows.Forms.Cursors.Default;
            scopeLegend.ChannelLinks = scopeLegendChannelLinks;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( scopeLegendChannelsCaption ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendChannels ) ).Caption = scopeLegendChannelsCaption;
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendChannels ) ).Cursor = System.Windows.Forms.Cursors.Default;
            scopeLegend.Channels = scopeLegendChannels;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( scopeLegendCursorLinksCaption ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendCursorLinks ) ).Caption = scopeLegendCursorLinksCaption;
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendCursorLinks ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.DataDisplayLegendView )( scopeLegend ) ).CursorLinks = scopeLegendCursorLinks;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( scopeLegendCursorsCaption ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendCursors ) ).Caption = scopeLegendCursorsCaption;
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendCursors ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.DataDisplayLegendView )( scopeLegend ) ).Cursors = scopeLegendCursors;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( scopeLegendEllipsesCaption ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendEllipses ) ).Caption = scopeLegendEllipsesCaption;
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendEllipses ) ).Cursor = System.Windows.Forms.Cursors.Default;
            scopeLegend.Ellipses = scopeLegendEllipses;
            ( ( Mitov.PlotLab.LegendView )( scopeLegend ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 11, 0 );
            ( ( Vcl.VclProperty )( scopeLegend ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1247 ) ) ) );
            ( ( Mitov.SignalLab.BasicOptionalLabel )( scopeLegendLabelsCaption ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendLabels ) ).Caption = scopeLegendLabelsCaption;
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendLabels ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.DataDisplayLegendView )( scopeLegend ) ).Labels = scopeLegendLabels;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( scopeLegendMarkerGroupsCaption ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendMarkerGroups ) ).Caption = scopeLegendMarkerGroupsCaption;
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendMarkerGroups ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.DataDisplayLegendView )( scopeLegend ) ).MarkerGroups = scopeLegendMarkerGroups;
            scopeLegendViewSize.Size = 100;
            ( ( Mitov.PlotLab.CustomSizeDisplayView )( scopeLegend ) ).ViewSize = scopeLegendViewSize;
            ( ( Mitov.PlotLab.OptionalView )( scopeLegend ) ).Visible = false;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( scopeLegendZonesCaption ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendZones ) ).Caption = scopeLegendZonesCaption;
            ( ( Mitov.PlotLab.BasicLegendGroup )( scopeLegendZones ) ).Cursor = System.Windows.Forms.Cursors.Default;
            scopeLegend.Zones = scopeLegendZones;
            ( ( Mitov.PlotLab.DataChart )( this.scope ) ).Legend = scopeLegend;
            this.scope.Location = new System.Drawing.Point( 13, 3 );
            this.scope.Name = EmbeddedStrings.ReadString( 1306 );
            ( ( Mitov.PlotLab.DataDisplay )( this.scope ) ).RefreshInterval = 50;
            this.scope.Size = new System.Drawing.Size( 704, 189 );
            this.scope.SizeLimit = 0;
            this.scope.TabIndex = 0;
            this.scope.Text = EmbeddedStrings.ReadString( 1306 );
            scopeTitleBackground.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.CustomColorDisplayView )( scopeTitle ) ).Background = scopeTitleBackground;
            ( ( Mitov.PlotLab.BasicDisplayTitle )( scopeTitle ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 16, 1 );
            ( ( Vcl.VclProperty )( scopeTitle ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1319 ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayTitle )( scopeTitle ) ).Text = EmbeddedStrings.ReadString( 1372 );
            scopeTitleViewSize.AutoSize = false;
            scopeTitleViewSize.Size = 35;
            ( ( Mitov.PlotLab.CustomSizeDisplayView )( scopeTitle ) ).ViewSize = scopeTitleViewSize;
            ( ( Mitov.PlotLab.DataDisplay )( this.scope ) ).Title = scopeTitle;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeToolBar ) ).BorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeToolBar ) ).ButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            scopeToolBarButtons.Copy = scopeCopyButton;
            scopeToolBarButtons.Hold = scopeHoldButton;
            scopeToolBarButtons.Print = scopePrintButton;
            scopeToolBarButtons.Save = scopeSaveButton;
            scopeToolBarButtons.Setup = scopeSetupButton;
            scopeToolBarButtons.XYZoomOn = scopeXYZoomOnButton;
            scopeToolBarButtons.ZoomIn = scopeZoomInButton;
            scopeToolBarButtons.ZoomMode = scopeZoomModeButton;
            scopeToolBarButtons.ZoomNext = scopeZoomNextButton;
            scopeToolBarButtons.ZoomOff = scopeZoomOffButton;
            scopeToolBarButtons.ZoomOut = scopeZoomOutButton;
            scopeToolBarButtons.ZoomPrevious = scopeZoomPreviousButton;
            scopeToolBar.Buttons = scopeToolBarButtons;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeToolBar ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeToolBar ) ).DisabledColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeToolBar ) ).GlyphColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeToolBar ) ).MouseDownBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeToolBar ) ).MouseDownButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeToolBar ) ).MouseOverBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeToolBar ) ).MouseOverButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Vcl.VclProperty )( scopeToolBarPosition ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1413 ) ) ) );
            scopeToolBar.Position = scopeToolBarPosition;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeToolBar ) ).Visible = false;
            ( ( Mitov.PlotLab.DataDisplay )( this.scope ) ).ToolBar = scopeToolBar;
            scopeTrails.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) );
            scopeTrails.Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 11, 0 );
            ( ( Mitov.PlotLab.DataDisplay )( this.scope ) ).Trails = scopeTrails;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( scopeXAxisLabel ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.SignalLab.OptionalLabel )( scopeXAxisLabel ) ).Text = EmbeddedStrings.ReadString( 1472 );
            ( ( Mitov.SignalLab.BasicOptionalLabel )( scopeXAxisLabel ) ).Visible = false;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeXAxis ) ).AxisLabel = scopeXAxisLabel;
            scopeXAxisBackground.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.CustomColorDisplayView )( scopeXAxis ) ).Background = scopeXAxisBackground;
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeXAxisButton ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeXAxisButton ) ).MouseDownBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeXAxisButton ) ).MouseDownColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeXAxisButton ) ).MouseOverBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeXAxisButton ) ).MouseOverColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.DisplayAxis )( scopeXAxis ) ).Button = scopeXAxisButton;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeXAxis ) ).Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicScopeXAxis )( scopeXAxis ) ).CursorSettings = scopeXAxisCursorSettings;
            scopeXAxisGridLinesPen.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Vcl.VclProperty )( scopeXAxisGridLinesPen ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1479 ) ) ) );
            scopeXAxisGridLines.Pen = scopeXAxisGridLinesPen;
            scopeXAxisDataView.Lines = scopeXAxisGridLines;
            scopeXAxisZeroLinePen.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) );
            ( ( Vcl.VclProperty )( scopeXAxisZeroLinePen ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1520 ) ) ) );
            scopeXAxisZeroLine.Pen = scopeXAxisZeroLinePen;
            scopeXAxisDataView.ZeroLine = scopeXAxisZeroLine;
            ( ( Mitov.PlotLab.BasicScopeXAxis )( scopeXAxis ) ).DataView = scopeXAxisDataView;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeXAxis ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 11, 0 );
            scopeXAxisFormat.Precision = 3;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeXAxis ) ).Format = scopeXAxisFormat;
            ( ( Vcl.VclProperty )( scopeXAxis ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1561 ) ) ) );
            scopeXAxisMajorTicksStart.StartFrom = 0;
            scopeXAxisMajorTicks.StartFrom = scopeXAxisMajorTicksStart;
            scopeXAxisMajorTicks.Step = 10;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( scopeXAxis ) ).MajorTicks = scopeXAxisMajorTicks;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( scopeXAxisMax ) ).DataValue = 1024;
            scopeXAxisMaxRangeHigh.Enabled = false;
            scopeXAxisMaxRangeHigh.Value = 1000;
            scopeXAxisMaxRange.High = scopeXAxisMaxRangeHigh;
            scopeXAxisMaxRangeLow.Enabled = false;
            scopeXAxisMaxRangeLow.Value = -1000;
            scopeXAxisMaxRange.Low = scopeXAxisMaxRangeLow;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( scopeXAxisMax ) ).Range = scopeXAxisMaxRange;
            scopeXAxisMaxTick.Value = 1024;
            ( ( Mitov.PlotLab.AxisValue )( scopeXAxisMax ) ).Tick = scopeXAxisMaxTick;
            ( ( Mitov.PlotLab.BasicAxisValue )( scopeXAxisMax ) ).Value = 1024;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeXAxis ) ).Max = scopeXAxisMax;
            scopeXAxisMaxSample.Value = ( ( uint )( 1024 ) );
            ( ( Mitov.PlotLab.BasicScopeXAxis )( scopeXAxis ) ).MaxSample = scopeXAxisMaxSample;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( scopeXAxisMin ) ).DataValue = 0;
            scopeXAxisMinRangeHigh.Enabled = false;
            scopeXAxisMinRangeHigh.Value = 1000;
            scopeXAxisMinRange.High = scopeXAxisMinRangeHigh;
            scopeXAxisMinRangeLow.Enabled = false;
            scopeXAxisMinRangeLow.Value = -1000;
            scopeXAxisMinRange.Low = scopeXAxisMinRangeLow;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( scopeXAxisMin ) ).Range = scopeXAxisMinRange;
            scopeXAxisMinTick.Value = 0;
            scopeXAxisMin.Tick = scopeXAxisMinTick;
            ( ( Mitov.PlotLab.BasicAxisValue )( scopeXAxisMin ) ).Value = 0;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeXAxis ) ).Min = scopeXAxisMin;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( scopeXAxis ) ).MinorTicks = scopeXAxisMinorTicks;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeXAxisToolBar ) ).BorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeXAxisToolBar ) ).ButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            scopeXAxisToolBarButtons.ZoomIn = scopeXAxisZoomInButton;
            scopeXAxisToolBarButtons.ZoomOff = scopeXAxisZoomOffButton;
            scopeXAxisToolBarButtons.ZoomOneDir = scopeXAxisZoomOneDirButton;
            scopeXAxisToolBarButtons.ZoomOut = scopeXAxisZoomOutButton;
            scopeXAxisToolBar.Buttons = scopeXAxisToolBarButtons;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeXAxisToolBar ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeXAxisToolBar ) ).DisabledColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeXAxisToolBar ) ).GlyphColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeXAxisToolBar ) ).MouseDownBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeXAxisToolBar ) ).MouseDownButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeXAxisToolBar ) ).MouseOverBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeXAxisToolBar ) ).MouseOverButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeXAxisToolBar ) ).Visible = false;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeXAxis ) ).ToolBar = scopeXAxisToolBar;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( scopeXAxis ) ).TrackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicScopeXAxis )( scopeXAxis ) ).UnitScale = scopeXAxisUnitScale;
            scopeXAxisViewSize.Size = 100;
            ( ( Mitov.PlotLab.CustomSizeDisplayView )( scopeXAxis ) ).ViewSize = scopeXAxisViewSize;
            ( ( Mitov.PlotLab.OptionalView )( scopeXAxis ) ).Visible = false;
            scopeXAxisZoomRangeHigh.Enabled = false;
            scopeXAxisZoomRangeHigh.Value = 100000000;
            scopeXAxisZoomRange.High = scopeXAxisZoomRangeHigh;
            scopeXAxisZoomRangeLow.Enabled = true;
            scopeXAxisZoomRangeLow.Value = 1E-07;
            scopeXAxisZoomRange.Low = scopeXAxisZoomRangeLow;
            scopeXAxisZooming.Range = scopeXAxisZoomRange;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeXAxis ) ).Zooming = scopeXAxisZooming;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeXAxis ) ).ZoomPin = scopeXAxisZoomPin;
            ( ( Mitov.PlotLab.DataChart )( this.scope ) ).XAxis = scopeXAxis;
            ( ( Mitov.PlotLab.DataChart )( this.scope ) ).XInputPins = scopeXInputPins;
            scopeYAxisAutoScaling.Enabled = false;
            scopeYAxisAutoScaling.MaxHistory = 20;
            scopeYAxisSpaceAbove.Space = 20;
            scopeYAxisSpaceAbove.Threshold = 10;
            scopeYAxisAutoScaling.SpaceAbove = scopeYAxisSpaceAbove;
            scopeYAxisSpaceBelow.Space = 20;
            scopeYAxisSpaceBelow.Threshold = 10;
            scopeYAxisAutoScaling.SpaceBelow = scopeYAxisSpaceBelow;
            ( ( Mitov.PlotLab.BasicScopeYAxis )( scopeYAxis ) ).AutoScaling = scopeYAxisAutoScaling;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( scopeYAxisLabel ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.SignalLab.OptionalLabel )( scopeYAxisLabel ) ).Text = EmbeddedStrings.ReadString( 1610 );
            ( ( Mitov.SignalLab.BasicOptionalLabel )( scopeYAxisLabel ) ).Visible = false;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeYAxis ) ).AxisLabel = scopeYAxisLabel;
            scopeYAxisBackground.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.CustomColorDisplayView )( scopeYAxis ) ).Background = scopeYAxisBackground;
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeYAxisButton ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeYAxisButton ) ).Enabled = false;
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeYAxisButton ) ).MouseDownBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeYAxisButton ) ).MouseDownColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeYAxisButton ) ).MouseOverBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( scopeYAxisButton ) ).MouseOverColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.DisplayAxis )( scopeYAxis ) ).Button = scopeYAxisButton;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeYAxis ) ).Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicScopeYAxis )( scopeYAxis ) ).CursorSettings = scopeYAxisCursorSettings;
            scopeYAxisGridLinesPen.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Vcl.VclProperty )( scopeYAxisGridLinesPen ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1623 ) ) ) );
            scopeYAxisGridLines.Pen = scopeYAxisGridLinesPen;
            scopeYAxisDataView.Lines = scopeYAxisGridLines;
            scopeYAxisZeroLinePen.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) );
            ( ( Vcl.VclProperty )( scopeYAxisZeroLinePen ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1664 ) ) ) );
            scopeYAxisZeroLine.Pen = scopeYAxisZeroLinePen;
            scopeYAxisDataView.ZeroLine = scopeYAxisZeroLine;
            ( ( Mitov.PlotLab.BasicScopeYAxis )( scopeYAxis ) ).DataView = scopeYAxisDataView;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeYAxis ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 11, 0 );
            scopeYAxisFormat.Precision = 3;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeYAxis ) ).Format = scopeYAxisFormat;
            ( ( Vcl.VclProperty )( scopeYAxis ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1705 ) ) ) );
            scopeYAxisMajorTicksStart.StartFrom = 0;
            scopeYAxisMajorTicks.StartFrom = scopeYAxisMajorTicksStart;
            scopeYAxisMajorTicks.Step = 10;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( scopeYAxis ) ).MajorTicks = scopeYAxisMajorTicks;
            ( ( Mitov.PlotLab.BasicAxisValue )( scopeYAxisMax ) ).AutoScale = false;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( scopeYAxisMax ) ).DataValue = 600;
            scopeYAxisMaxRangeHigh.Enabled = false;
            scopeYAxisMaxRangeHigh.Value = 1000;
            scopeYAxisMaxRange.High = scopeYAxisMaxRangeHigh;
            scopeYAxisMaxRangeLow.Enabled = false;
            scopeYAxisMaxRangeLow.Value = -1000;
            scopeYAxisMaxRange.Low = scopeYAxisMaxRangeLow;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( scopeYAxisMax ) ).Range = scopeYAxisMaxRange;
            scopeYAxisMaxTick.AutoScale = false;
            scopeYAxisMaxTick.Value = 0;
            ( ( Mitov.PlotLab.AxisValue )( scopeYAxisMax ) ).Tick = scopeYAxisMaxTick;
            ( ( Mitov.PlotLab.BasicAxisValue )( scopeYAxisMax ) ).Value = 600;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeYAxis ) ).Max = scopeYAxisMax;
            ( ( Mitov.PlotLab.BasicAxisValue )( scopeYAxisMin ) ).AutoScale = false;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( scopeYAxisMin ) ).DataValue = 40;
            scopeYAxisMinRangeHigh.Enabled = false;
            scopeYAxisMinRangeHigh.Value = 1000;
            scopeYAxisMinRange.High = scopeYAxisMinRangeHigh;
            scopeYAxisMinRangeLow.Enabled = false;
            scopeYAxisMinRangeLow.Value = -1000;
            scopeYAxisMinRange.Low = scopeYAxisMinRangeLow;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( scopeYAxisMin ) ).Range = scopeYAxisMinRange;
            scopeYAxisMinTick.AutoScale = false;
            scopeYAxisMinTick.Value = 0;
            scopeYAxisMin.Tick = scopeYAxisMinTick;
            ( ( Mitov.PlotLab.BasicAxisValue )( scopeYAxisMin ) ).Value = 40;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeYAxis ) ).Min = scopeYAxisMin;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( scopeYAxis ) ).MinorTicks = scopeYAxisMinorTicks;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeYAxisToolBar ) ).BorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeYAxisToolBar ) ).ButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            scopeYAxisToolBarButtons.ZoomIn = scopeYAxisZoomInButton;
            scopeYAxisToolBarButtons.ZoomOff = scopeYAxisZoomOffButton;
            scopeYAxisToolBarButtons.ZoomOneDir = scopeYAxisZoomOneDirButton;
            scopeYAxisToolBarButtons.ZoomOut = scopeYAxisZoomOutButton;
            scopeYAxisToolBar.Buttons = scopeYAxisToolBarButtons;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeYAxisToolBar ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeYAxisToolBar ) ).DisabledColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeYAxisToolBar ) ).GlyphColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeYAxisToolBar ) ).MouseDownBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeYAxisToolBar ) ).MouseDownButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeYAxisToolBar ) ).MouseOverBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeYAxisToolBar ) ).MouseOverButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( scopeYAxisToolBar ) ).Visible = false;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeYAxis ) ).ToolBar = scopeYAxisToolBar;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( scopeYAxis ) ).TrackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            scopeYAxisViewSize.Size = 100;
            ( ( Mitov.PlotLab.CustomSizeDisplayView )( scopeYAxis ) ).ViewSize = scopeYAxisViewSize;
            ( ( Mitov.PlotLab.OptionalView )( scopeYAxis ) ).Visible = false;
            scopeYAxisZooming.MousePan = false;
            ( ( Mitov.PlotLab.BasicDisplayZoom )( scopeYAxisZooming ) ).MouseWheelEnabled = false;
            scopeYAxisZoomRangeHigh.Enabled = false;
            scopeYAxisZoomRangeHigh.Value = 100000000;
            scopeYAxisZoomRange.High = scopeYAxisZoomRangeHigh;
            scopeYAxisZoomRangeLow.Enabled = true;
            scopeYAxisZoomRangeLow.Value = 1E-07;
            scopeYAxisZoomRange.Low = scopeYAxisZoomRangeLow;
            scopeYAxisZooming.Range = scopeYAxisZoomRange;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeYAxis ) ).Zooming = scopeYAxisZooming;
            ( ( Mitov.PlotLab.DisplayAxis )( scopeYAxis ) ).ZoomPin = scopeYAxisZoomPin;
            ( ( Mitov.PlotLab.DataChart )( this.scope ) ).YAxis = scopeYAxis;
            scopeZooming.HoldOnZoom = false;
            scopeZooming.KeyboardZoom = false;
            ( ( Mitov.PlotLab.BasicDisplayZoom )( scopeZooming ) ).MouseWheelEnabled = false;
            scopeZooming.MouseZoom = false;
            scopeZooming.SelectionColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) );
            ( ( Mitov.PlotLab.DataDisplay )( this.scope ) ).Zooming = scopeZooming;
            ( ( Mitov.PlotLab.DataDisplay )( this.scope ) ).MouseDoubleClick += new System.EventHandler( this.scope_MouseDoubleClick );
            // 
            // waterfall
            // 
            this.waterfall.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.waterfall.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            waterfallCursorLinksHighlighting.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            waterfallCursorLinksHighlighting.HiglightFromLegend = false;
            waterfallCursorLinksHighlighting.HiglightFromMouse = false;
            waterfallCursorLinksHighlighting.HiglightLegendButton = false;
            waterfallHighlighting.CursorLinks = waterfallCursorLinksHighlighting;
            waterfallCursorsHighlighting.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            waterfallCursorsHighlighting.HiglightFromLegend = false;
            waterfallCursorsHighlighting.HiglightFromMouse = false;
            waterfallCursorsHighlighting.HiglightLegendButton = false;
            waterfallHighlighting.Cursors = waterfallCursorsHighlighting;
            waterfallLabelsHighlighting.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            waterfallLabelsHighlighting.HiglightFromLegend = false;
            waterfallLabelsHighlighting.HiglightFromMouse = false;
            waterfallLabelsHighlighting.HiglightLegendButton = false;
            waterfallHighlighting.Labels = waterfallLabelsHighlighting;
            waterfallMarkersHighlighting.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            waterfallMarkersHighlighting.HiglightFromLegend = false;
            waterfallMarkersHighlighting.HiglightFromMouse = false;
            waterfallMarkersHighlighting.HiglightLegendButton = false;
            waterfallHighlighting.Markers = waterfallMarkersHighlighting;
            ( ( Mitov.PlotLab.DisplayOptionalHighlighting )( waterfallMouseHitPoint ) ).Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.DisplayOptionalHighlighting )( waterfallMouseHitPoint ) ).Enabled = false;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( waterfallHitPointLabel ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.SignalLab.BasicOptionalLabel )( waterfallHitPointLabel ) ).Visible = false;
            waterfallMouseHitPoint.PointLabel = waterfallHitPointLabel;
            waterfallHighlighting.MouseHitPoint = waterfallMouseHitPoint;
            ( ( Mitov.PlotLab.BasicWaterfall )( this.waterfall ) ).Highlighting = waterfallHighlighting;
            ( ( OpenWire.Persistent )( waterfallInputPin ) ).ConnectionData = ( ( OpenWire.PinConnections )( resources.GetObject( EmbeddedStrings.ReadString( 1754 ) ) ) );
            this.waterfall.InputPin = waterfallInputPin;
            ( ( Vcl.VclControl )( this.waterfall ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1801 ) ) ) );
            waterfallLegendBackground.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.CustomColorDisplayView )( waterfallLegend ) ).Background = waterfallLegendBackground;
            waterfallLegendButtons.BorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            waterfallLegendButtons.ButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallLegendButtons ) ).Cursor = System.Windows.Forms.Cursors.Default;
            waterfallLegendButtons.DisabledColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            waterfallLegendButtons.GlyphColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallLegendButtons ) ).MouseDownBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallLegendButtons ) ).MouseDownColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallLegendButtons ) ).MouseOverBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallLegendButtons ) ).MouseOverColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.LegendView )( waterfallLegend ) ).Buttons = waterfallLegendButtons;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( waterfallLegendCursorLinksCaption ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.PlotLab.BasicLegendGroup )( waterfallLegendCursorLinks ) ).Caption = waterfallLegendCursorLinksCaption;
            ( ( Mitov.PlotLab.BasicLegendGroup )( waterfallLegendCursorLinks ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.DataDisplayLegendView )( waterfallLegend ) ).CursorLinks = waterfallLegendCursorLinks;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( waterfallLegendCursorsCaption ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.PlotLab.BasicLegendGroup )( waterfallLegendCursors ) ).Caption = waterfallLegendCursorsCaption;
            ( ( Mitov.PlotLab.BasicLegendGroup )( waterfallLegendCursors ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.DataDisplayLegendView )( waterfallLegend ) ).Cursors = waterfallLegendCursors;
            ( ( Mitov.PlotLab.LegendView )( waterfallLegend ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 11, 0 );
            ( ( Vcl.VclProperty )( waterfallLegend ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1848 ) ) ) );
            ( ( Mitov.SignalLab.BasicOptionalLabel )( waterfallLegendLabelsCaption ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.PlotLab.BasicLegendGroup )( waterfallLegendLabels ) ).Caption = waterfallLegendLabelsCaption;
            ( ( Mitov.PlotLab.BasicLegendGroup )( waterfallLegendLabels ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.DataDisplayLegendView )( waterfallLegend ) ).Labels = waterfallLegendLabels;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( waterfallLegendMarkerGroupsCaption ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.PlotLab.BasicLegendGroup )( waterfallLegendMarkerGroups ) ).Caption = waterfallLegendMarkerGroupsCaption;
            ( ( Mitov.PlotLab.BasicLegendGroup )( waterfallLegendMarkerGroups ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.DataDisplayLegendView )( waterfallLegend ) ).MarkerGroups = waterfallLegendMarkerGroups;
            waterfallLegendViewSize.Size = 100;
            ( ( Mitov.PlotLab.CustomSizeDisplayView )( waterfallLegend ) ).ViewSize = waterfallLegendViewSize;
            ( ( Mitov.PlotLab.OptionalView )( waterfallLegend ) ).Visible = false;
            ( ( Mitov.PlotLab.BasicWaterfall )( this.waterfall ) ).Legend = waterfallLegend;
            waterfallLevelAxis.Autoscale = false;
            ( ( Mitov.PlotLab.BasicLevelAxis )( waterfallLevelAxis ) ).Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicLevelAxis )( waterfallLevelAxis ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 11, 0 );
            waterfallLevelAxis.Max = 125;
            waterfallLevelAxis.Min = 50;
            ( ( Mitov.PlotLab.BasicLevelAxis )( waterfallLevelAxis ) ).Visible = false;
            ( ( Mitov.PlotLab.AxisDisplayLevelView )( waterfallLevels ) ).Axis = waterfallLevelAxis;
            waterfallLevelsBackground.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.CustomColorDisplayView )( waterfallLevels ) ).Background = waterfallLevelsBackground;
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallLevelsButton ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallLevelsButton ) ).MouseDownBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallLevelsButton ) ).MouseDownColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallLevelsButton ) ).MouseOverBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallLevelsButton ) ).MouseOverColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            waterfallLevels.Button = waterfallLevelsButton;
            ( ( Vcl.VclProperty )( waterfallLevels ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 1915 ) ) ) );
            ( ( Mitov.SignalLab.BasicOptionalLabel )( waterfallLevelLabel ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.PlotLab.DisplayLevelView )( waterfallLevels ) ).LevelLabel = waterfallLevelLabel;
            waterfallLevelsMajorTicksStart.StartFrom = 0;
            waterfallLevelsMajorTicks.StartFrom = waterfallLevelsMajorTicksStart;
            waterfallLevelsMajorTicks.Step = 10;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( waterfallLevels ) ).MajorTicks = waterfallLevelsMajorTicks;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( waterfallLevels ) ).MinorTicks = waterfallLevelsMinorTicks;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( waterfallLevels ) ).TrackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            waterfallLevelsViewSize.Size = 100;
            ( ( Mitov.PlotLab.CustomSizeDisplayView )( waterfallLevels ) ).ViewSize = waterfallLevelsViewSize;
            ( ( Mitov.PlotLab.OptionalView )( waterfallLevels ) ).Visible = false;
            this.waterfall.Levels = waterfallLevels;
            this.waterfall.Location = new System.Drawing.Point( 5, -1 );
            this.waterfall.Name = EmbeddedStrings.ReadString( 1994 );
            ( ( Mitov.PlotLab.DataDisplay )( this.waterfall ) ).RefreshInterval = 50;
            this.waterfall.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.waterfall.Size = new System.Drawing.Size( 723, 189 );
            this.waterfall.TabIndex = 4;
            ( ( Mitov.PlotLab.DataDisplay )( this.waterfall ) ).TabStop = false;
            this.waterfall.Text = EmbeddedStrings.ReadString( 1994 );
            waterfallTitleBackground.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.CustomColorDisplayView )( waterfallTitle ) ).Background = waterfallTitleBackground;
            ( ( Mitov.PlotLab.BasicDisplayTitle )( waterfallTitle ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 21, 1 );
            ( ( Vcl.VclProperty )( waterfallTitle ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 2015 ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayTitle )( waterfallTitle ) ).Text = EmbeddedStrings.ReadString( 2068 );
            waterfallTitleViewSize.Size = 100;
            ( ( Mitov.PlotLab.CustomSizeDisplayView )( waterfallTitle ) ).ViewSize = waterfallTitleViewSize;
            ( ( Mitov.PlotLab.OptionalView )( waterfallTitle ) ).Visible = false;
            ( ( Mitov.PlotLab.DataDisplay )( this.waterfall ) ).Title = waterfallTitle;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallToolBar ) ).BorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallToolBar ) ).ButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            waterfallToolBarButtons.Copy = waterfallCopyButton;
            waterfallToolBarButtons.Hold = waterfallHoldButton;
            waterfallToolBarButtons.Print = waterfallPrintButton;
            waterfallToolBarButtons.Save = waterfallSaveButton;
            waterfallToolBarButtons.Setup = waterfallSetupButton;
            waterfallToolBarButtons.XYZoomOn = waterfallXYZoomOnButton;
            waterfallToolBarButtons.ZoomIn = waterfallZoomInButton;
            waterfallToolBarButtons.ZoomMode = waterfallZoomModeButton;
            waterfallToolBarButtons.ZoomNext = waterfallZoomNextButton;
            waterfallToolBarButtons.ZoomOff = waterfallZoomOffButton;
            waterfallToolBarButtons.ZoomOut = waterfallZoomOutButton;
            waterfallToolBarButtons.ZoomPrevious = waterfallZoomPreviousButton;
            waterfallToolBar.Buttons = waterfallToolBarButtons;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallToolBar ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallToolBar ) ).DisabledColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallToolBar ) ).GlyphColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallToolBar ) ).MouseDownBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallToolBar ) ).MouseDownButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallToolBar ) ).MouseOverBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallToolBar ) ).MouseOverButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Vcl.VclProperty )( waterfallToolBarPosition ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 2087 ) ) ) );
            waterfallToolBar.Position = waterfallToolBarPosition;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallToolBar ) ).Visible = false;
            ( ( Mitov.PlotLab.DataDisplay )( this.waterfall ) ).ToolBar = waterfallToolBar;
            waterfallTrails.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) );
            waterfallTrails.Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 11, 0 );
            ( ( Mitov.PlotLab.DataDisplay )( this.waterfall ) ).Trails = waterfallTrails;
            ( ( Mitov.PlotLab.BasicWaterfall )( this.waterfall ) ).Vertical = true;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( waterfallXAxisLabel ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.SignalLab.BasicOptionalLabel )( waterfallXAxisLabel ) ).Visible = false;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallXAxis ) ).AxisLabel = waterfallXAxisLabel;
            waterfallXAxisBackground.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.CustomColorDisplayView )( waterfallXAxis ) ).Background = waterfallXAxisBackground;
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallXAxisButton ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallXAxisButton ) ).MouseDownBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallXAxisButton ) ).MouseDownColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallXAxisButton ) ).MouseOverBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallXAxisButton ) ).MouseOverColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallXAxis ) ).Button = waterfallXAxisButton;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallXAxis ) ).Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) );
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallXAxis ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 11, 0 );
            waterfallXAxisFormat.Precision = 0;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallXAxis ) ).Format = waterfallXAxisFormat;
            ( ( Vcl.VclProperty )( waterfallXAxis ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 2146 ) ) ) );
            waterfallXAxisMajorTicksStart.StartFrom = 0;
            waterfallXAxisMajorTicks.StartFrom = waterfallXAxisMajorTicksStart;
            waterfallXAxisMajorTicks.Step = 10;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( waterfallXAxis ) ).MajorTicks = waterfallXAxisMajorTicks;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( waterfallXAxisMax ) ).DataValue = 1024;
            waterfallXAxisMaxRangeHigh.Enabled = false;
            waterfallXAxisMaxRangeHigh.Value = 1000;
            waterfallXAxisMaxRange.High = waterfallXAxisMaxRangeHigh;
            waterfallXAxisMaxRangeLow.Enabled = false;
            waterfallXAxisMaxRangeLow.Value = -1000;
            waterfallXAxisMaxRange.Low = waterfallXAxisMaxRangeLow;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( waterfallXAxisMax ) ).Range = waterfallXAxisMaxRange;
            waterfallXAxisMaxTick.Value = 1024;
            ( ( Mitov.PlotLab.AxisValue )( waterfallXAxisMax ) ).Tick = waterfallXAxisMaxTick;
            ( ( Mitov.PlotLab.BasicAxisValue )( waterfallXAxisMax ) ).Value = 1024;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallXAxis ) ).Max = waterfallXAxisMax;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( waterfallXAxisMin ) ).DataValue = 0;
            waterfallXAxisMinRangeHigh.Enabled = false;
            waterfallXAxisMinRangeHigh.Value = 1000;
            waterfallXAxisMinRange.High = waterfallXAxisMinRangeHigh;
            waterfallXAxisMinRangeLow.Enabled = false;
            waterfallXAxisMinRangeLow.Value = -1000;
            waterfallXAxisMinRange.Low = waterfallXAxisMinRangeLow;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( waterfallXAxisMin ) ).Range = waterfallXAxisMinRange;
            waterfallXAxisMinTick.Value = 0;
            waterfallXAxisMin.Tick = waterfallXAxisMinTick;
            ( ( Mitov.PlotLab.BasicAxisValue )( waterfallXAxisMin ) ).Value = 0;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallXAxis ) ).Min = waterfallXAxisMin;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( waterfallXAxis ) ).MinorTicks = waterfallXAxisMinorTicks;
            waterfallXAxis.Reversed = true;
            waterfallXAxis.Samples = 128;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallXAxisToolBar ) ).BorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallXAxisToolBar ) ).ButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            waterfallXAxisToolBarButtons.ZoomIn = waterfallXAxisZoomInButton;
            waterfallXAxisToolBarButtons.ZoomOff = waterfallXAxisZoomOffButton;
            waterfallXAxisToolBarButtons.ZoomOneDir = waterfallXAxisZoomOneDirButton;
            waterfallXAxisToolBarButtons.ZoomOut = waterfallXAxisZoomOutButton;
            waterfallXAxisToolBar.Buttons = waterfallXAxisToolBarButtons;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallXAxisToolBar ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallXAxisToolBar ) ).DisabledColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallXAxisToolBar ) ).GlyphColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallXAxisToolBar ) ).MouseDownBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallXAxisToolBar ) ).MouseDownButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallXAxisToolBar ) ).MouseOverBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallXAxisToolBar ) ).MouseOverButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallXAxisToolBar ) ).Visible = false;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallXAxis ) ).ToolBar = waterfallXAxisToolBar;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( waterfallXAxis ) ).TrackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            waterfallXAxisViewSize.Size = 100;
            ( ( Mitov.PlotLab.CustomSizeDisplayView )( waterfallXAxis ) ).ViewSize = waterfallXAxisViewSize;
            ( ( Mitov.PlotLab.OptionalView )( waterfallXAxis ) ).Visible = false;
            waterfallXAxisZooming.MousePan = false;
            ( ( Mitov.PlotLab.BasicDisplayZoom )( waterfallXAxisZooming ) ).MouseWheelEnabled = false;
            waterfallXAxisZoomRangeHigh.Enabled = false;
            waterfallXAxisZoomRangeHigh.Value = 100000000;
            waterfallXAxisZoomRange.High = waterfallXAxisZoomRangeHigh;
            waterfallXAxisZoomRangeLow.Enabled = true;
            waterfallXAxisZoomRangeLow.Value = 1E-07;
            waterfallXAxisZoomRange.Low = waterfallXAxisZoomRangeLow;
            waterfallXAxisZooming.Range = waterfallXAxisZoomRange;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallXAxis ) ).Zooming = waterfallXAxisZooming;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallXAxis ) ).ZoomPin = waterfallXAxisZoomPin;
            ( ( Mitov.PlotLab.BasicWaterfall )( this.waterfall ) ).XAxis = waterfallXAxis;
            ( ( Mitov.SignalLab.BasicOptionalLabel )( waterfallYAxisLabel ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 13, 1 );
            ( ( Mitov.SignalLab.BasicOptionalLabel )( waterfallYAxisLabel ) ).Visible = false;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallYAxis ) ).AxisLabel = waterfallYAxisLabel;
            waterfallYAxisBackground.Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.CustomColorDisplayView )( waterfallYAxis ) ).Background = waterfallYAxisBackground;
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallYAxisButton ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallYAxisButton ) ).MouseDownBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallYAxisButton ) ).MouseDownColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallYAxisButton ) ).MouseOverBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicViewButtonSettings )( waterfallYAxisButton ) ).MouseOverColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallYAxis ) ).Button = waterfallYAxisButton;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallYAxis ) ).Color = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) );
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallYAxis ) ).Font = new Vcl.VclFont( System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) ),
                    EmbeddedStrings.ReadString( 1150 ), 1, 0, true, 11, 0 );
            waterfallYAxisFormat.Precision = 3;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallYAxis ) ).Format = waterfallYAxisFormat;
            ( ( Vcl.VclProperty )( waterfallYAxis ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 2203 ) ) ) );
            waterfallYAxisMajorTicksStart.StartFrom = 0;
            waterfallYAxisMajorTicks.StartFrom = waterfallYAxisMajorTicksStart;
            waterfallYAxisMajorTicks.Step = 10;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( waterfallYAxis ) ).MajorTicks = waterfallYAxisMajorTicks;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( waterfallYAxisMax ) ).DataValue = 1000;
            waterfallYAxisMaxRangeHigh.Enabled = false;
            waterfallYAxisMaxRangeHigh.Value = 1000;
            waterfallYAxisMaxRange.High = waterfallYAxisMaxRangeHigh;
            waterfallYAxisMaxRangeLow.Enabled = false;
            waterfallYAxisMaxRangeLow.Value = -1000;
            waterfallYAxisMaxRange.Low = waterfallYAxisMaxRangeLow;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( waterfallYAxisMax ) ).Range = waterfallYAxisMaxRange;
            waterfallYAxisMaxTick.Value = 500;
            ( ( Mitov.PlotLab.AxisValue )( waterfallYAxisMax ) ).Tick = waterfallYAxisMaxTick;
            ( ( Mitov.PlotLab.BasicAxisValue )( waterfallYAxisMax ) ).Value = 1000;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallYAxis ) ).Max = waterfallYAxisMax;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( waterfallYAxisMin ) ).DataValue = -1000;
            waterfallYAxisMinRangeHigh.Enabled = false;
            waterfallYAxisMinRangeHigh.Value = 1000;
            waterfallYAxisMinRange.High = waterfallYAxisMinRangeHigh;
            waterfallYAxisMinRangeLow.Enabled = false;
            waterfallYAxisMinRangeLow.Value = -1000;
            waterfallYAxisMinRange.Low = waterfallYAxisMinRangeLow;
            ( ( Mitov.PlotLab.BasicRangedAxisValue )( waterfallYAxisMin ) ).Range = waterfallYAxisMinRange;
            waterfallYAxisMinTick.Value = 0;
            waterfallYAxisMin.Tick = waterfallYAxisMinTick;
            ( ( Mitov.PlotLab.BasicAxisValue )( waterfallYAxisMin ) ).Value = -1000;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallYAxis ) ).Min = waterfallYAxisMin;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( waterfallYAxis ) ).MinorTicks = waterfallYAxisMinorTicks;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallYAxisToolBar ) ).BorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallYAxisToolBar ) ).ButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            waterfallYAxisToolBarButtons.ZoomIn = waterfallYAxisZoomInButton;
            waterfallYAxisToolBarButtons.ZoomOff = waterfallYAxisZoomOffButton;
            waterfallYAxisToolBarButtons.ZoomOneDir = waterfallYAxisZoomOneDirButton;
            waterfallYAxisToolBarButtons.ZoomOut = waterfallYAxisZoomOutButton;
            waterfallYAxisToolBar.Buttons = waterfallYAxisToolBarButtons;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallYAxisToolBar ) ).Cursor = System.Windows.Forms.Cursors.Default;
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallYAxisToolBar ) ).DisabledColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallYAxisToolBar ) ).GlyphColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallYAxisToolBar ) ).MouseDownBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallYAxisToolBar ) ).MouseDownButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallYAxisToolBar ) ).MouseOverBorderColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallYAxisToolBar ) ).MouseOverButtonColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            ( ( Mitov.PlotLab.BasicDisplayToolBar )( waterfallYAxisToolBar ) ).Visible = false;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallYAxis ) ).ToolBar = waterfallYAxisToolBar;
            ( ( Mitov.PlotLab.TrackingOptionalAxis )( waterfallYAxis ) ).TrackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            waterfallYAxisViewSize.Size = 100;
            ( ( Mitov.PlotLab.CustomSizeDisplayView )( waterfallYAxis ) ).ViewSize = waterfallYAxisViewSize;
            waterfallYAxisZoomRangeHigh.Enabled = false;
            waterfallYAxisZoomRangeHigh.Value = 100000000;
            waterfallYAxisZoomRange.High = waterfallYAxisZoomRangeHigh;
            waterfallYAxisZoomRangeLow.Enabled = true;
            waterfallYAxisZoomRangeLow.Value = 1E-07;
            waterfallYAxisZoomRange.Low = waterfallYAxisZoomRangeLow;
            waterfallYAxisZooming.Range = waterfallYAxisZoomRange;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallYAxis ) ).Zooming = waterfallYAxisZooming;
            ( ( Mitov.PlotLab.DisplayAxis )( waterfallYAxis ) ).ZoomPin = waterfallYAxisZoomPin;
            ( ( Mitov.PlotLab.BasicWaterfall )( this.waterfall ) ).YAxis = waterfallYAxis;
            waterfallZooming.HoldOnZoom = false;
            waterfallZooming.KeyboardZoom = false;
            ( ( Mitov.PlotLab.BasicDisplayZoom )( waterfallZooming ) ).MouseWheelEnabled = false;
            waterfallZooming.MouseZoom = false;
            waterfallZooming.SelectionColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 255 ) ) ) ) );
            ( ( Mitov.PlotLab.DataDisplay )( this.waterfall ) ).Zooming = waterfallZooming;
            ( ( Mitov.PlotLab.DataDisplay )( this.waterfall ) ).MouseDoubleClick += new System.EventHandler( this.waterfall_MouseDoubleClick );
            // 
            // controlsPanel
            // 
            this.controlsPanel.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.controlsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlsPanel.Controls.Add( this.referenceLevelSlider );
            this.controlsPanel.Controls.Add( this.amplitudeSlider );
            this.controlsPanel.Controls.Add( this.referenceLevelLabel );
            this.controlsPanel.Controls.Add( this.selectDeviceButton );
            this.controlsPanel.Controls.Add( this.amplitudeLabel );
            this.controlsPanel.Location = new System.Drawing.Point( 6, 406 );
            this.controlsPanel.Name = EmbeddedStrings.ReadString( 2260 );
            this.controlsPanel.Size = new System.Drawing.Size( 734, 57 );
            this.controlsPanel.TabIndex = 10;
            // 
            // referenceLevelSlider
            // 
            this.referenceLevelSlider.BackColor = System.Drawing.Color.Transparent;
            this.referenceLevelSlider.BarInnerColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 99 ) ) ) ), ( ( int )( ( ( byte )( 130 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ) );
            this.referenceLevelSlider.BarPenColorBottom = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 99 ) ) ) ), ( ( int )( ( ( byte )( 130 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ) );
            this.referenceLevelSlider.BarPenColorTop = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 99 ) ) ) ), ( ( int )( ( ( byte )( 130 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ) );
            this.referenceLevelSlider.BorderRoundRectSize = new System.Drawing.Size( 8, 8 );
            this.referenceLevelSlider.ElapsedInnerColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 99 ) ) ) ), ( ( int )( ( ( byte )( 130 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ) );
            this.referenceLevelSlider.ElapsedPenColorBottom = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 99 ) ) ) ), ( ( int )( ( ( byte )( 130 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ) );
            this.referenceLevelSlider.ElapsedPenColorTop = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 99 ) ) ) ), ( ( int )( ( ( byte )( 130 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ) );
            this.referenceLevelSlider.Font = new System.Drawing.Font( EmbeddedStrings.ReadString( 2273 ), 6F );
            this.referenceLevelSlider.ForeColor = System.Drawing.Color.White;
            this.referenceLevelSlider.LargeChange = ( ( uint )( 5 ) );
            this.referenceLevelSlider.Location = new System.Drawing.Point( 185, 3 );
            this.referenceLevelSlider.MouseWheelBarPartitions = 100;
            this.referenceLevelSlider.Name = EmbeddedStrings.ReadString( 2314 );
            this.referenceLevelSlider.ScaleDivisions = 10;
            this.referenceLevelSlider.ScaleSubDivisions = 5;
            this.referenceLevelSlider.ShowDivisionsText = false;
            this.referenceLevelSlider.ShowSmallScale = false;
            this.referenceLevelSlider.Size = new System.Drawing.Size( 150, 33 );
            this.referenceLevelSlider.SmallChange = ( ( uint )( 1 ) );
            this.referenceLevelSlider.TabIndex = 172;
            this.referenceLevelSlider.Text = EmbeddedStrings.ReadString( 2347 );
            this.referenceLevelSlider.ThumbInnerColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 21 ) ) ) ), ( ( int )( ( ( byte )( 56 ) ) ) ), ( ( int )( ( ( byte )( 152 ) ) ) ) );
            this.referenceLevelSlider.ThumbPenColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 21 ) ) ) ), ( ( int )( ( ( byte )( 56 ) ) ) ), ( ( int )( ( ( byte )( 152 ) ) ) ) );
            this.referenceLevelSlider.ThumbRoundRectSize = new System.Drawing.Size( 8, 8 );
            this.referenceLevelSlider.ThumbSize = new System.Drawing.Size( 9, 20 );
            this.referenceLevelSlider.TickAdd = 0F;
            this.referenceLevelSlider.TickColor = System.Drawing.Color.White;
            this.referenceLevelSlider.TickDivide = 0F;
            this.referenceLevelSlider.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.referenceLevelSlider.Value = 25;
            this.referenceLevelSlider.Scroll += new System.Windows.Forms.ScrollEventHandler( this.referenceLevelSlider_Scroll );
            // 
            // amplitudeSlider
            // 
            this.amplitudeSlider.BackColor = System.Drawing.Color.Transparent;
            this.amplitudeSlider.BarInnerColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 99 ) ) ) ), ( ( int )( ( ( byte )( 130 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ) );
            this.amplitudeSlider.BarPenColorBottom = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 99 ) ) ) ), ( ( int )( ( ( byte )( 130 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ) );
            this.amplitudeSlider.BarPenColorTop = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 99 ) ) ) ), ( ( int )( ( ( byte )( 130 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ) );
            this.amplitudeSlider.BorderRoundRectSize = new System.Drawing.Size( 8, 8 );
            this.amplitudeSlider.ElapsedInnerColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 99 ) ) ) ), ( ( int )( ( ( byte )( 130 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ) );
            this.amplitudeSlider.ElapsedPenColorBottom = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 99 ) ) ) ), ( ( int )( ( ( byte )( 130 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ) );
            this.amplitudeSlider.ElapsedPenColorTop = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 99 ) ) ) ), ( ( int )( ( ( byte )( 130 ) ) ) ), ( ( int )( ( ( byte )( 208 ) ) ) ) );
            this.amplitudeSlider.Font = new System.Drawing.Font( EmbeddedStrings.ReadString( 2273 ), 6F );
            this.amplitudeSlider.ForeColor = System.Drawing.Color.White;
            this.amplitudeSlider.LargeChange = ( ( uint )( 5 ) );
            this.amplitudeSlider.Location = new System.Drawing.Point( 7, 3 );
            this.amplitudeSlider.Minimum = 50;
            this.amplitudeSlider.MouseWheelBarPartitions = 50;
            this.amplitudeSlider.Name = EmbeddedStrings.ReadString( 2374 );
            this.amplitudeSlider.ScaleDivisions = 10;
            this.amplitudeSlider.ScaleSubDivisions = 5;
            this.amplitudeSlider.ShowDivisionsText = false;
            this.amplitudeSlider.ShowSmallScale = false;
            this.amplitudeSlider.Size = new System.Drawing.Size( 150, 33 );
            this.amplitudeSlider.SmallChange = ( ( uint )( 1 ) );
            this.amplitudeSlider.TabIndex = 171;
            this.amplitudeSlider.Text = EmbeddedStrings.ReadString( 2347 );
            this.amplitudeSlider.ThumbInnerColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 21 ) ) ) ), ( ( int )( ( ( byte )( 56 ) ) ) ), ( ( int )( ( ( byte )( 152 ) ) ) ) );
            this.amplitudeSlider.ThumbPenColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 21 ) ) ) ), ( ( int )( ( ( byte )( 56 ) ) ) ), ( ( int )( ( ( byte )( 152 ) ) ) ) );
            this.amplitudeSlider.ThumbRoundRectSize = new System.Drawing.Size( 8, 8 );
            this.amplitudeSlider.ThumbSize = new System.Drawing.Size( 9, 20 );
            this.amplitudeSlider.TickAdd = 0F;
            this.amplitudeSlider.TickColor = System.Drawing.Color.White;
            this.amplitudeSlider.TickDivide = 0F;
            this.amplitudeSlider.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.amplitudeSlider.Value = 75;
            this.amplitudeSlider.Scroll += new System.Windows.Forms.ScrollEventHandler( this.amplitudeSlider_Scroll );
            // 
            // referenceLevelLabel
            // 
            this.referenceLevelLabel.AutoSize = true;
            this.referenceLevelLabel.Font = new System.Drawing.Font( EmbeddedStrings.ReadString( 2273 ), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.referenceLevelLabel.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.referenceLevelLabel.Location = new System.Drawing.Point( 211, 37 );
            this.referenceLevelLabel.Name = EmbeddedStrings.ReadString( 2397 );
            this.referenceLevelLabel.Size = new System.Drawing.Size( 101, 13 );
            this.referenceLevelLabel.TabIndex = 15;
            this.referenceLevelLabel.Tag = EmbeddedStrings.ReadString( 2410 );
            this.referenceLevelLabel.Text = EmbeddedStrings.ReadString( 2435 );
            // 
            // selectDeviceButton
            // 
            this.selectDeviceButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.selectDeviceButton.BackColor = System.Drawing.Color.Gainsboro;
            this.selectDeviceButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.selectDeviceButton.ForeColor = System.Drawing.Color.Black;
            this.selectDeviceButton.Location = new System.Drawing.Point( 664, 14 );
            this.selectDeviceButton.Name = EmbeddedStrings.ReadString( 2466 );
            this.selectDeviceButton.Size = new System.Drawing.Size( 54, 23 );
            this.selectDeviceButton.TabIndex = 13;
            this.selectDeviceButton.Text = EmbeddedStrings.ReadString( 2489 );
            this.selectDeviceButton.UseVisualStyleBackColor = false;
            this.selectDeviceButton.Click += new System.EventHandler( this.selectDeviceButton_Click );
            // 
            // amplitudeLabel
            // 
            this.amplitudeLabel.AutoSize = true;
            this.amplitudeLabel.Font = new System.Drawing.Font( EmbeddedStrings.ReadString( 2273 ), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.amplitudeLabel.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.amplitudeLabel.Location = new System.Drawing.Point( 49, 37 );
            this.amplitudeLabel.Name = EmbeddedStrings.ReadString( 2506 );
            this.amplitudeLabel.Size = new System.Drawing.Size( 72, 13 );
            this.amplitudeLabel.TabIndex = 8;
            this.amplitudeLabel.Tag = EmbeddedStrings.ReadString( 2410 );
            this.amplitudeLabel.Text = EmbeddedStrings.ReadString( 2519 );
            // 
            // audioIn
            // 
            ( ( Mitov.AudioLab.DSDevice )( audioCaptureDevice ) ).DeviceName = EmbeddedStrings.ReadString( 712 );
            audioCaptureDevice.Latency = audioLatency;
            this.audioIn.AudioCaptureDevice = audioCaptureDevice;
            ( ( Mitov.AudioLab.AudioFormatBasic )( audioFormat ) ).Bits = 16;
            audioFormat.BufferSize = ( ( uint )( 1024 ) );
            ( ( Mitov.AudioLab.AudioFormatBasic )( audioFormat ) ).Channels = ( ( uint )( 2 ) );
            ( ( Mitov.AudioLab.AudioFormatBasic )( audioFormat ) ).SampleRate = ( ( uint )( 8000 ) );
            this.audioIn.AudioFormat = audioFormat;
            this.audioIn.AudioSources = audioSources;
            this.audioIn.Enabled = false;
            audioGraph.GraphPin = audioGraphPin;
            this.audioIn.Graph = audioGraph;
            ( ( OpenWire.Persistent )( audioInOutputPin ) ).ConnectionData = ( ( OpenWire.PinConnections )( resources.GetObject( EmbeddedStrings.ReadString( 2542 ) ) ) );
            this.audioIn.OutputPin = audioInOutputPin;
            // 
            // fourier
            // 
            ( ( Mitov.SignalLab.FourierBaseComponent )( this.fourier ) ).Alpha = 1D;
            ( ( Mitov.SignalLab.FourierBase )( this.fourier ) ).FrequencyOutputPin = fourierFrequencyOutputPin;
            ( ( OpenWire.Persistent )( fourierInputPin ) ).ConnectionData = ( ( OpenWire.PinConnections )( resources.GetObject( EmbeddedStrings.ReadString( 2593 ) ) ) );
            ( ( Mitov.SignalLab.FourierBaseComponent )( this.fourier ) ).InputPin = fourierInputPin;
            ( ( Vcl.VclComponent )( this.fourier ) ).InternalData = ( ( Vcl.VclBinaryData )( resources.GetObject( EmbeddedStrings.ReadString( 2640 ) ) ) );
            ( ( Mitov.SignalLab.FourierBase )( this.fourier ) ).NumberTerms = 4U;
            ( ( Mitov.SignalLab.FourierBaseComponent )( this.fourier ) ).OutputPin = fourierOutputPin;
            ( ( Mitov.SignalLab.FourierBase )( this.fourier ) ).SamplingWindowStep = 0U;
            ( ( OpenWire.Persistent )( fourierSpectrumOutputPin ) ).ConnectionData = ( ( OpenWire.PinConnections )( resources.GetObject( EmbeddedStrings.ReadString( 2683 ) ) ) );
            ( ( Mitov.SignalLab.FourierBaseComponent )( this.fourier ) ).SpectrumOutputPin = fourierSpectrumOutputPin;
            fourierQueue.Size = 15;
            fourierThreading.Queue = fourierQueue;
            ( ( Mitov.SignalLab.BasicThreadedFilter )( this.fourier ) ).Threading = fourierThreading;
            // 
            // realToComplex
            // 
            ( ( OpenWire.Persistent )( realToComplexImagInputPin ) ).ConnectionData = ( ( OpenWire.PinConnections )( resources.GetObject( EmbeddedStrings.ReadString( 2734 ) ) ) );
            this.realToComplex.ImagInputPin = realToComplexImagInputPin;
            ( ( Mitov.SignalLab.MultiInput )( this.realToComplex ) ).OutputBuffer = realToComplexOutputBuffer;
            ( ( OpenWire.Persistent )( realToComplexOutputPin ) ).ConnectionData = ( ( OpenWire.PinConnections )( resources.GetObject( EmbeddedStrings.ReadString( 2781 ) ) ) );
            this.realToComplex.OutputPin = realToComplexOutputPin;
            ( ( OpenWire.Persistent )( realToComplexRealInputPin ) ).ConnectionData = ( ( OpenWire.PinConnections )( resources.GetObject( EmbeddedStrings.ReadString( 2832 ) ) ) );
            this.realToComplex.RealInputPin = realToComplexRealInputPin;
            // 
            // realTodB
            // 
            ( ( OpenWire.Persistent )( realTodBInputPin ) ).ConnectionData = ( ( OpenWire.PinConnections )( resources.GetObject( EmbeddedStrings.ReadString( 2879 ) ) ) );
            ( ( Mitov.SignalLab.CommonRealFilter )( this.realTodB ) ).InputPin = realTodBInputPin;
            ( ( OpenWire.Persistent )( realTodBOutputPin ) ).ConnectionData = ( ( OpenWire.PinConnections )( resources.GetObject( EmbeddedStrings.ReadString( 2926 ) ) ) );
            ( ( Mitov.SignalLab.CommonRealFilter )( this.realTodB ) ).OutputPin = realTodBOutputPin;
            realTodBQueue.Size = 15;
            realTodBThreading.Queue = realTodBQueue;
            ( ( Mitov.SignalLab.BasicThreadedFilter )( this.realTodB ) ).Threading = realTodBThreading;
            // 
            // channelSplitter
            // 
            ( ( OpenWire.Persistent )( channelSplitterInputPin ) ).ConnectionData = ( ( OpenWire.PinConnections )( resources.GetObject( EmbeddedStrings.ReadString( 2977 ) ) ) );
            ( ( Mitov.AudioLab.CommonSplitter )( this.channelSplitter ) ).InputPin = channelSplitterInputPin;
            ( ( OpenWire.Persistent )( channelSplitterOutputPins ) ).ConnectionData = ( ( OpenWire.PinConnections )( resources.GetObject( EmbeddedStrings.ReadString( 3024 ) ) ) );
            ( ( Mitov.AudioLab.CommonSplitter )( this.channelSplitter ) ).OutputPins = channelSplitterOutputPins;
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.mainPanel.Controls.Add( this.displayPanel );
            this.mainPanel.Controls.Add( this.controlsPanel );
            this.mainPanel.Location = new System.Drawing.Point( 0, 0 );
            this.mainPanel.Name = EmbeddedStrings.ReadString( 3071 );
            this.mainPanel.Size = new System.Drawing.Size( 751, 472 );
            this.mainPanel.TabIndex = 11;
            // 
            // AudioFftForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size( 747, 468 );
            this.Controls.Add( this.mainPanel );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximumSize = new System.Drawing.Size( 809, 535 );
            this.MinimumSize = new System.Drawing.Size( 483, 279 );
            this.Name = EmbeddedStrings.ReadString( 3090 );
            this.Text = EmbeddedStrings.ReadString( 3107 );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.AudioFftForm_FormClosing );
            this.Load += new System.EventHandler( this.AudioFftForm_Load );
            this.Shown += new System.EventHandler( this.AudioFftForm_Shown );
            ( ( System.ComponentModel.ISupportInitialize )( this.genericReal ) ).EndInit();
            this.displayPanel.ResumeLayout( false );
            this.displaySplitContainer.Panel1.ResumeLayout( false );
            this.displaySplitContainer.Panel2.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.displaySplitContainer ) ).EndInit();
            this.displaySplitContainer.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.scope ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.waterfall ) ).EndInit();
            this.controlsPanel.ResumeLayout( false );
            this.controlsPanel.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.audioIn ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.fourier ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.realToComplex ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.realTodB ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.channelSplitter ) ).EndInit();
            this.mainPanel.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion
    }
}
