/*
 * Shows live audio from a capture device as a two-channel scope trace, with buttons that pick an
 * 8, 16 or 48 kHz sample rate, a device button and a slider that sets the vertical scale. The
 * constructor builds the controls and wires the capture output into the scope. Load then restores
 * window geometry, amplitude and trace color from application settings and sets 16 kHz. Shown
 * reads the skin colors and either opens the stored device or asks the user for one. The amplitude
 * field, the slider value and the symmetric Y-axis range are kept equal, and closing writes
 * geometry and amplitude back to settings before reindexing the record store.
 */
namespace RadioControl {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	public class AudioScopeForm : System.Windows.Forms.Form {
		// Button ForeColor - Current
		private System.Drawing.Color activeButtonColor;
		// Button ForeColor - Off
		private System.Drawing.Color inactiveButtonColor;
		private System.Windows.Forms.Panel controlPanel;
		private Mitov.PlotLab.Scope scope;
		private System.Windows.Forms.Panel scopePanel;
		private System.Windows.Forms.Label amplitudeLabel;
		private Button rate8kButton;
		private Button rate16kButton;
		private Button rate48kButton;
		private Button deviceButton;
		private Mitov.AudioLab.DSAudioIn audioIn;
		private Panel mainPanel;
		private ColorSlider.ColorSlider amplitudeSlider;
		/// <summary>
		/// Supplied by the constructor and used only when the form closes, where Reindex is called
		/// on it, so it must not be null.
		/// </summary>
		private IRecordStore recordStore = null;
		/// <summary>
		/// Half-height of the Y axis. The starting 25000 equals the slider's designer value, and
		/// Load replaces it with the saved setting.
		/// </summary>
		private int amplitude = 25000;
		private System.ComponentModel.IContainer components = null;
		public AudioScopeForm(IRecordStore recordStore) {
			// This call has to come before the pin connection, because it is what creates audioIn
			// and scope.
			InitializeComponent();
			this.recordStore = recordStore;
			// The pin connections were kept in the window's resources, which are not in the
			// project: the capture feeds the scope's first channel.
			this.audioIn.OutputPin.Connect(this.scope.InputPins[0]);
		}
		/// <summary>
		/// Uses strict comparisons, so a point on a screen's left, top or bottom edge counts as
		/// off-screen. For example, on a primary screen whose left edge is 0, a saved X of 0 fails
		/// X &gt; Left and the window is moved to 180, 180.
		/// </summary>
		private bool IsOnScreen(System.Drawing.Point point) {
			foreach (Screen screen in Screen.AllScreens) {
				if (((point.X < screen.Bounds.Right && point.X > screen.Bounds.Left) && point.Y > screen.Bounds.Top) && point.Y < screen.Bounds.Bottom) {
					// Return true if capture point is within any screen
					return true;
				}
			}
			return false;
		}
		private void AudioScopeForm_Load(object sender, System.EventArgs e) {
			int xpos = ElmeLix.Properties.Settings.Default.AudioScope_Xposition;
			int ypos = ElmeLix.Properties.Settings.Default.AudioScope_Yposition;
			// Check the window location is valid. If not, reset to 20, 20
			if ((xpos == -32000) | (ypos == -32000)) {
				// If either coordinate is -32000, both become 20, 20, and that point is then
				// checked against the screens like any other.
				xpos = 20;
				ypos = 20;
			}
			System.Drawing.Point capturepoint = new Point(xpos, ypos);
			// Need to check the window coordinates are valid before applying, otherwise reset the window to a decent size and location
			bool capturepointvalid = IsOnScreen(capturepoint);
			if (capturepointvalid) {
				this.Location = capturepoint;
			} else {
				// A point on no screen falls back to 180, 180 without a second check.
				xpos = 180;
				ypos = 180;
				capturepoint = new Point(xpos, ypos);
				this.Location = capturepoint;
			}
			// The saved size is applied unchecked; the form's MinimumSize of 483x279 and
			// MaximumSize of 809x535 bound it.
			this.Width = ElmeLix.Properties.Settings.Default.AudioScope_Width;
			this.Height = ElmeLix.Properties.Settings.Default.AudioScope_Height;
			this.amplitude = ElmeLix.Properties.Settings.Default.AudioScopeAmplitude;
			// The slider, the field and both axis limits get the same value here, so they agree
			// before the first scroll.
			this.amplitudeSlider.Value = this.amplitude;
			((Mitov.PlotLab.BasicAxisValue)((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)this.scope).YAxis).Max).Value = (double)(this.amplitude);
			((Mitov.PlotLab.BasicAxisValue)((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)this.scope).YAxis).Min).Value = (double)(-(this.amplitude));
			((Mitov.PlotLab.DisplayChannel)this.scope.Channels[0]).Color = ColorTranslator.FromHtml(ElmeLix.Properties.Settings.Default.SpectrumColor);
			// Capture is left disabled here; Shown opens and enables it once a device is known.
			this.audioIn.Enabled = false;
			System.Threading.Thread.Sleep(100);
			((Mitov.AudioLab.AudioFormatBasic)this.audioIn.AudioFormat).SampleRate = ((uint)(16000));
			System.Threading.Thread.Sleep(100);
			this.audioIn.Enabled = false;
			this.rate16kButton.ForeColor = activeButtonColor;
			this.rate16kButton.FlatStyle = FlatStyle.Standard;
		}
		private void AudioScopeForm_Shown(object sender, System.EventArgs e) {
			System.Drawing.Color[] skinColors = new Color[4];
			// Index 0 becomes the color for the selected rate button and index 1 the color for the
			// others.
			skinColors = SkinPalette.GetSkinColors(this.mainPanel);
			this.activeButtonColor = skinColors[0];
			this.inactiveButtonColor = skinColors[1];
			try {
				// If the stored device equals string 703 or is empty, no usable device is saved,
				// so the selection dialog is shown.
				if ((ElmeLix.Properties.Settings.Default.AudioScopeDevice == EmbeddedStrings.ReadString(703)) || (string.IsNullOrEmpty(ElmeLix.Properties.Settings.Default.AudioScopeDevice))) {
					bool selected = this.audioIn.AudioCaptureDevice.ShowDeviceSelctDialog();
					// After the dialog, a name equal to string 703, to string 712 (the name
					// InitializeComponent gives the device) or empty counts as no choice. A
					// message is shown and 703 is stored, so the next Shown asks again.
					if ((this.audioIn.AudioCaptureDevice.DeviceName == EmbeddedStrings.ReadString(703)) || (this.audioIn.AudioCaptureDevice.DeviceName == EmbeddedStrings.ReadString(712)) || (string.IsNullOrEmpty(this.audioIn.AudioCaptureDevice.DeviceName))) {
						DialogResult result = MessageBox.Show(EmbeddedStrings.ReadString(727));
						ElmeLix.Properties.Settings.Default.AudioScopeDevice = EmbeddedStrings.ReadString(703);
					} else {
						bool opened = this.audioIn.Open();
						this.audioIn.Enabled = true;
						ElmeLix.Properties.Settings.Default.AudioScopeDevice = this.audioIn.AudioCaptureDevice.DeviceName;
						this.amplitude = ElmeLix.Properties.Settings.Default.AudioScopeAmplitude;
						this.amplitudeSlider.Value = this.amplitude;
						((Mitov.PlotLab.BasicAxisValue)((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)this.scope).YAxis).Max).Value = (double)(this.amplitude);
						((Mitov.PlotLab.BasicAxisValue)((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)this.scope).YAxis).Min).Value = (double)(-(this.amplitude));
					}
					// Settings are saved whichever way the dialog ended.
					ElmeLix.Properties.Settings.Default.Save();
				} else {
					// A saved device is opened directly without a dialog. If Open throws, Enabled
					// is never set and the empty catch swallows the error.
					this.audioIn.AudioCaptureDevice.DeviceName = ElmeLix.Properties.Settings.Default.AudioScopeDevice;
					bool opened = this.audioIn.Open();
					this.audioIn.Enabled = true;
					this.amplitude = ElmeLix.Properties.Settings.Default.AudioScopeAmplitude;
					this.amplitudeSlider.Value = this.amplitude;
					((Mitov.PlotLab.BasicAxisValue)((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)this.scope).YAxis).Max).Value = (double)(this.amplitude);
					((Mitov.PlotLab.BasicAxisValue)((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)this.scope).YAxis).Min).Value = (double)(-(this.amplitude));
				}
			} catch (Exception) {
			}
		}
		/// <summary>
		/// Persists the window position, size and current slider value so Load can restore them
		/// next time.
		/// </summary>
		private void AudioScopeForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			ElmeLix.Properties.Settings.Default.AudioScope_Xposition = this.Location.X;
			ElmeLix.Properties.Settings.Default.AudioScope_Yposition = this.Location.Y;
			ElmeLix.Properties.Settings.Default.AudioScope_Width = this.Width;
			ElmeLix.Properties.Settings.Default.AudioScope_Height = this.Height;
			ElmeLix.Properties.Settings.Default.AudioScopeAmplitude = this.amplitudeSlider.Value;
			ElmeLix.Properties.Settings.Default.Save();
			// Runs after settings are saved; a null recordStore throws here.
			this.recordStore.Reindex();
		}
		/// <summary>
		/// Stops capture, waits 100 ms, sets the rate, waits 100 ms and restarts capture. It then
		/// gives the pressed button the active color and Standard style and the other two the
		/// inactive color and Popup style. An exception before the styling leaves the old highlight
		/// unchanged.
		/// </summary>
		private void rate48kButton_Click(object sender, System.EventArgs e) {
			try {
				this.audioIn.Enabled = false;
				System.Threading.Thread.Sleep(100);
				((Mitov.AudioLab.AudioFormatBasic)this.audioIn.AudioFormat).SampleRate = ((uint)(48000));
				System.Threading.Thread.Sleep(100);
				this.audioIn.Enabled = true;
				this.rate48kButton.ForeColor = activeButtonColor;
				this.rate48kButton.FlatStyle = FlatStyle.Standard;
				this.rate16kButton.ForeColor = inactiveButtonColor;
				this.rate16kButton.FlatStyle = FlatStyle.Popup;
				this.rate8kButton.ForeColor = inactiveButtonColor;
				this.rate8kButton.FlatStyle = FlatStyle.Popup;
			} catch (System.Exception) {
			}
		}
		/// <summary>
		/// Same sequence as the 48 kHz handler, at 16000 Hz.
		/// </summary>
		private void rate16kButton_Click(object sender, System.EventArgs e) {
			try {
				this.audioIn.Enabled = false;
				System.Threading.Thread.Sleep(100);
				((Mitov.AudioLab.AudioFormatBasic)this.audioIn.AudioFormat).SampleRate = ((uint)(16000));
				System.Threading.Thread.Sleep(100);
				this.audioIn.Enabled = true;
				this.rate16kButton.ForeColor = activeButtonColor;
				this.rate16kButton.FlatStyle = FlatStyle.Standard;
				this.rate48kButton.ForeColor = inactiveButtonColor;
				this.rate48kButton.FlatStyle = FlatStyle.Popup;
				this.rate8kButton.ForeColor = inactiveButtonColor;
				this.rate8kButton.FlatStyle = FlatStyle.Popup;
			} catch (System.Exception) {
			}
		}
		/// <summary>
		/// Same sequence as the 48 kHz handler, at 8000 Hz.
		/// </summary>
		private void rate8kButton_Click(object sender, System.EventArgs e) {
			try {
				this.audioIn.Enabled = false;
				System.Threading.Thread.Sleep(100);
				((Mitov.AudioLab.AudioFormatBasic)this.audioIn.AudioFormat).SampleRate = ((uint)(8000));
				System.Threading.Thread.Sleep(100);
				this.audioIn.Enabled = true;
				this.rate8kButton.ForeColor = activeButtonColor;
				this.rate8kButton.FlatStyle = FlatStyle.Standard;
				this.rate48kButton.ForeColor = inactiveButtonColor;
				this.rate48kButton.FlatStyle = FlatStyle.Popup;
				this.rate16kButton.ForeColor = inactiveButtonColor;
				this.rate16kButton.FlatStyle = FlatStyle.Popup;
			} catch (System.Exception) {
			}
		}
		/// <summary>
		/// Closes an open device first, then applies the same rules as Shown to store 703 or open
		/// the choice. This handler does not reapply the amplitude.
		/// </summary>
		private void deviceButton_Click(object sender, System.EventArgs e) {
			try {
				if (this.audioIn.Opened) {
					this.audioIn.Close();
				}
				this.audioIn.AudioCaptureDevice.ShowDeviceSelctDialog();
				if ((this.audioIn.AudioCaptureDevice.DeviceName == EmbeddedStrings.ReadString(703)) || (this.audioIn.AudioCaptureDevice.DeviceName == EmbeddedStrings.ReadString(712)) || (string.IsNullOrEmpty(this.audioIn.AudioCaptureDevice.DeviceName))) {
					DialogResult result = MessageBox.Show(EmbeddedStrings.ReadString(727));
					ElmeLix.Properties.Settings.Default.AudioScopeDevice = EmbeddedStrings.ReadString(703);
				} else {
					bool opened = this.audioIn.Open();
					this.audioIn.Enabled = true;
					ElmeLix.Properties.Settings.Default.AudioScopeDevice = this.audioIn.AudioCaptureDevice.DeviceName;
				}
				ElmeLix.Properties.Settings.Default.Save();
			} catch (System.Exception) {
			}
		}
		/// <summary>
		/// The slider runs from 50 to 50000. For example, a value of 25000 gives a Y axis from
		/// -25000 to 25000.
		/// </summary>
		private void amplitudeSlider_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Amplitude slider moved - update graph axis and save value for later use
			this.amplitude = this.amplitudeSlider.Value;
			((Mitov.PlotLab.BasicAxisValue)((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)this.scope).YAxis).Max).Value = (double)(this.amplitude);
			((Mitov.PlotLab.BasicAxisValue)((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)this.scope).YAxis).Min).Value = (double)(-(this.amplitude));
		}
		/// <summary>
		/// Both scope and audioIn were constructed with components, so disposing the container
		/// releases the capture component too.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Capture starts disabled, as 16-bit stereo at 48000 Hz with a 1024-sample buffer. The X
		/// axis is fixed at 0 to 1024, equal to that buffer size. The Y axis is set to -10000 to
		/// 10000 with autoscaling off, until Load applies the saved amplitude. Both channels use Y
		/// axis 0, and the channel link joins channel indices 0 and 1.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Mitov.PlotLab.DisplayChannelLink channelLink = new Mitov.PlotLab.DisplayChannelLink();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadioControl.AudioScopeForm));
			Mitov.PlotLab.ScopeChannel channel1 = new Mitov.PlotLab.ScopeChannel();
			Mitov.PlotLab.ScopePoints channel1Points = new Mitov.PlotLab.ScopePoints();
			Vcl.VclPen channel1Pen = new Vcl.VclPen();
			Mitov.PlotLab.ScopeChannel channel2 = new Mitov.PlotLab.ScopeChannel();
			Mitov.PlotLab.ScopePoints channel2Points = new Mitov.PlotLab.ScopePoints();
			Vcl.VclPen channel2Pen = new Vcl.VclPen();
			Mitov.PlotLab.ScopeDataView dataView = new Mitov.PlotLab.ScopeDataView();
			Mitov.PlotLab.DisplayViewBackground dataViewBackground = new Mitov.PlotLab.DisplayViewBackground();
			Mitov.PlotLab.DisplayGridLineSettings dataViewBorder = new Mitov.PlotLab.DisplayGridLineSettings();
			Vcl.VclPen dataViewBorderPen = new Vcl.VclPen();
			Mitov.PlotLab.DataDisplayHighlighting highlighting = new Mitov.PlotLab.DataDisplayHighlighting();
			Mitov.PlotLab.ChannelItemHighlighting channelLinksHighlighting = new Mitov.PlotLab.ChannelItemHighlighting();
			Mitov.PlotLab.ChannelItemHighlighting channelsHighlighting = new Mitov.PlotLab.ChannelItemHighlighting();
			Mitov.PlotLab.DisplayItemHighlighting cursorLinksHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
			Mitov.PlotLab.DisplayItemHighlighting cursorsHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
			Mitov.PlotLab.DisplayItemHighlighting ellipsesHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
			Mitov.PlotLab.DisplayItemHighlighting labelsHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
			Mitov.PlotLab.DisplayItemHighlighting markersHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
			Mitov.PlotLab.ChannelMouseHitPoint mouseHitPoint = new Mitov.PlotLab.ChannelMouseHitPoint();
			Mitov.SignalLab.OptionalLabel mouseHitPointLabel = new Mitov.SignalLab.OptionalLabel();
			Mitov.PlotLab.DisplayItemHighlighting zonesHighlighting = new Mitov.PlotLab.DisplayItemHighlighting();
			OpenWire.Proxy.PinList inputPins = new OpenWire.Proxy.PinList();
			Mitov.PlotLab.ScopeLegendView legend = new Mitov.PlotLab.ScopeLegendView();
			Mitov.PlotLab.DisplayViewBackground legendBackground = new Mitov.PlotLab.DisplayViewBackground();
			Mitov.PlotLab.LegendViewButtonSettings legendButtons = new Mitov.PlotLab.LegendViewButtonSettings();
			Mitov.PlotLab.LegendGroup legendChannelLinks = new Mitov.PlotLab.LegendGroup();
			Mitov.PlotLab.DisplayLabel legendChannelLinksCaption = new Mitov.PlotLab.DisplayLabel();
			Mitov.PlotLab.LegendGroup legendChannels = new Mitov.PlotLab.LegendGroup();
			Mitov.PlotLab.DisplayLabel legendChannelsCaption = new Mitov.PlotLab.DisplayLabel();
			Mitov.PlotLab.LegendGroup legendCursorLinks = new Mitov.PlotLab.LegendGroup();
			Mitov.PlotLab.DisplayLabel legendCursorLinksCaption = new Mitov.PlotLab.DisplayLabel();
			Mitov.PlotLab.LegendGroup legendCursors = new Mitov.PlotLab.LegendGroup();
			Mitov.PlotLab.DisplayLabel legendCursorsCaption = new Mitov.PlotLab.DisplayLabel();
			Mitov.PlotLab.LegendGroup legendEllipses = new Mitov.PlotLab.LegendGroup();
			Mitov.PlotLab.DisplayLabel legendEllipsesCaption = new Mitov.PlotLab.DisplayLabel();
			Mitov.PlotLab.LegendGroup legendLabels = new Mitov.PlotLab.LegendGroup();
			Mitov.PlotLab.DisplayLabel legendLabelsCaption = new Mitov.PlotLab.DisplayLabel();
			Mitov.PlotLab.LegendGroup legendMarkerGroups = new Mitov.PlotLab.LegendGroup();
			Mitov.PlotLab.DisplayLabel legendMarkerGroupsCaption = new Mitov.PlotLab.DisplayLabel();
			Mitov.PlotLab.DisplayViewSize legendViewSize = new Mitov.PlotLab.DisplayViewSize();
			Mitov.PlotLab.LegendGroup legendZones = new Mitov.PlotLab.LegendGroup();
			Mitov.PlotLab.DisplayLabel legendZonesCaption = new Mitov.PlotLab.DisplayLabel();
			Mitov.PlotLab.DisplayTitle title = new Mitov.PlotLab.DisplayTitle();
			Mitov.PlotLab.DisplayViewBackground titleBackground = new Mitov.PlotLab.DisplayViewBackground();
			Mitov.PlotLab.DisplayViewSize titleViewSize = new Mitov.PlotLab.DisplayViewSize();
			Mitov.PlotLab.DisplayToolBar toolBar = new Mitov.PlotLab.DisplayToolBar();
			Mitov.PlotLab.DisplayToolBarButtons toolBarButtons = new Mitov.PlotLab.DisplayToolBarButtons();
			Mitov.PlotLab.DisplayToolBarButton copyButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton holdButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton printButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton saveButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton setupButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton xyZoomOnButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton zoomInButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton zoomModeButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton zoomNextButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton zoomOffButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton zoomOutButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton zoomPreviousButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.ToolBarPosition toolBarPosition = new Mitov.PlotLab.ToolBarPosition();
			Mitov.PlotLab.DisplayTrails trails = new Mitov.PlotLab.DisplayTrails();
			Mitov.PlotLab.ScopeXAxis xAxis = new Mitov.PlotLab.ScopeXAxis();
			Mitov.PlotLab.DisplayTitleLabel xAxisLabel = new Mitov.PlotLab.DisplayTitleLabel();
			Mitov.PlotLab.DisplayViewBackground xAxisBackground = new Mitov.PlotLab.DisplayViewBackground();
			Mitov.PlotLab.ViewButtonSettings xAxisButton = new Mitov.PlotLab.ViewButtonSettings();
			Mitov.PlotLab.DisplayAxisCursorSettings xAxisCursorSettings = new Mitov.PlotLab.DisplayAxisCursorSettings();
			Mitov.PlotLab.DisplayGridDirectionalLinesSettings xAxisDataView = new Mitov.PlotLab.DisplayGridDirectionalLinesSettings();
			Mitov.PlotLab.DisplayGridLineSettings xAxisLines = new Mitov.PlotLab.DisplayGridLineSettings();
			Vcl.VclPen xAxisLinesPen = new Vcl.VclPen();
			Mitov.PlotLab.DisplayGridLineSettings xAxisZeroLine = new Mitov.PlotLab.DisplayGridLineSettings();
			Vcl.VclPen xAxisZeroLinePen = new Vcl.VclPen();
			Mitov.PlotLab.AxisFormat xAxisFormat = new Mitov.PlotLab.AxisFormat();
			Mitov.PlotLab.MajorTicks xAxisMajorTicks = new Mitov.PlotLab.MajorTicks();
			Mitov.PlotLab.TicksStart xAxisTicksStart = new Mitov.PlotLab.TicksStart();
			Mitov.PlotLab.MaxAxisValue xAxisMax = new Mitov.PlotLab.MaxAxisValue();
			Mitov.PlotLab.DisplayValueRange xAxisMaxRange = new Mitov.PlotLab.DisplayValueRange();
			Mitov.PlotLab.DisplayOptionalValue xAxisMaxHigh = new Mitov.PlotLab.DisplayOptionalValue();
			Mitov.PlotLab.DisplayOptionalValue xAxisMaxLow = new Mitov.PlotLab.DisplayOptionalValue();
			Mitov.PlotLab.BasicAxisValue xAxisMaxTick = new Mitov.PlotLab.BasicAxisValue();
			Mitov.PlotLab.ScopeMaxSample xAxisMaxSample = new Mitov.PlotLab.ScopeMaxSample();
			Mitov.PlotLab.AxisValue xAxisMin = new Mitov.PlotLab.AxisValue();
			Mitov.PlotLab.DisplayValueRange xAxisMinRange = new Mitov.PlotLab.DisplayValueRange();
			Mitov.PlotLab.DisplayOptionalValue xAxisMinHigh = new Mitov.PlotLab.DisplayOptionalValue();
			Mitov.PlotLab.DisplayOptionalValue xAxisMinLow = new Mitov.PlotLab.DisplayOptionalValue();
			Mitov.PlotLab.BasicAxisValue xAxisMinTick = new Mitov.PlotLab.BasicAxisValue();
			Mitov.PlotLab.MinorTicks xAxisMinorTicks = new Mitov.PlotLab.MinorTicks();
			Mitov.PlotLab.AxisToolBar xAxisToolBar = new Mitov.PlotLab.AxisToolBar();
			Mitov.PlotLab.AxisToolBarButtons xAxisToolBarButtons = new Mitov.PlotLab.AxisToolBarButtons();
			Mitov.PlotLab.DisplayToolBarButton xAxisZoomInButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton xAxisZoomOffButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton xAxisZoomOneDirButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton xAxisZoomOutButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.ScopeXAxisUnitScale xAxisUnitScale = new Mitov.PlotLab.ScopeXAxisUnitScale();
			Mitov.PlotLab.DisplayViewSize xAxisViewSize = new Mitov.PlotLab.DisplayViewSize();
			Mitov.PlotLab.DisplayAxisZoom xAxisZooming = new Mitov.PlotLab.DisplayAxisZoom();
			Mitov.PlotLab.DisplayValueRange xAxisZoomRange = new Mitov.PlotLab.DisplayValueRange();
			Mitov.PlotLab.DisplayOptionalValue xAxisZoomHigh = new Mitov.PlotLab.DisplayOptionalValue();
			Mitov.PlotLab.DisplayOptionalValue xAxisZoomLow = new Mitov.PlotLab.DisplayOptionalValue();
			OpenWire.Proxy.StatePin xAxisZoomPin = new OpenWire.Proxy.StatePin();
			OpenWire.Proxy.PinList xInputPins = new OpenWire.Proxy.PinList();
			Mitov.PlotLab.ScopeYAxis yAxis = new Mitov.PlotLab.ScopeYAxis();
			Mitov.PlotLab.ScopeAutoScaling yAxisAutoScaling = new Mitov.PlotLab.ScopeAutoScaling();
			Mitov.PlotLab.ScopeAutoScalingSpace yAxisSpaceAbove = new Mitov.PlotLab.ScopeAutoScalingSpace();
			Mitov.PlotLab.ScopeAutoScalingSpace yAxisSpaceBelow = new Mitov.PlotLab.ScopeAutoScalingSpace();
			Mitov.PlotLab.DisplayTitleLabel yAxisLabel = new Mitov.PlotLab.DisplayTitleLabel();
			Mitov.PlotLab.DisplayViewBackground yAxisBackground = new Mitov.PlotLab.DisplayViewBackground();
			Mitov.PlotLab.ViewButtonSettings yAxisButton = new Mitov.PlotLab.ViewButtonSettings();
			Mitov.PlotLab.DisplayAxisCursorSettings yAxisCursorSettings = new Mitov.PlotLab.DisplayAxisCursorSettings();
			Mitov.PlotLab.DisplayGridDirectionalLinesSettings yAxisDataView = new Mitov.PlotLab.DisplayGridDirectionalLinesSettings();
			Mitov.PlotLab.DisplayGridLineSettings yAxisLines = new Mitov.PlotLab.DisplayGridLineSettings();
			Vcl.VclPen yAxisLinesPen = new Vcl.VclPen();
			Mitov.PlotLab.DisplayGridLineSettings yAxisZeroLine = new Mitov.PlotLab.DisplayGridLineSettings();
			Vcl.VclPen yAxisZeroLinePen = new Vcl.VclPen();
			Mitov.PlotLab.AxisFormat yAxisFormat = new Mitov.PlotLab.AxisFormat();
			Mitov.PlotLab.MajorTicks yAxisMajorTicks = new Mitov.PlotLab.MajorTicks();
			Mitov.PlotLab.TicksStart yAxisTicksStart = new Mitov.PlotLab.TicksStart();
			Mitov.PlotLab.MaxAxisValue yAxisMax = new Mitov.PlotLab.MaxAxisValue();
			Mitov.PlotLab.DisplayValueRange yAxisMaxRange = new Mitov.PlotLab.DisplayValueRange();
			Mitov.PlotLab.DisplayOptionalValue yAxisMaxHigh = new Mitov.PlotLab.DisplayOptionalValue();
			Mitov.PlotLab.DisplayOptionalValue yAxisMaxLow = new Mitov.PlotLab.DisplayOptionalValue();
			Mitov.PlotLab.BasicAxisValue yAxisMaxTick = new Mitov.PlotLab.BasicAxisValue();
			Mitov.PlotLab.AxisValue yAxisMin = new Mitov.PlotLab.AxisValue();
			Mitov.PlotLab.DisplayValueRange yAxisMinRange = new Mitov.PlotLab.DisplayValueRange();
			Mitov.PlotLab.DisplayOptionalValue yAxisMinHigh = new Mitov.PlotLab.DisplayOptionalValue();
			Mitov.PlotLab.DisplayOptionalValue yAxisMinLow = new Mitov.PlotLab.DisplayOptionalValue();
			Mitov.PlotLab.BasicAxisValue yAxisMinTick = new Mitov.PlotLab.BasicAxisValue();
			Mitov.PlotLab.MinorTicks yAxisMinorTicks = new Mitov.PlotLab.MinorTicks();
			Mitov.PlotLab.AxisToolBar yAxisToolBar = new Mitov.PlotLab.AxisToolBar();
			Mitov.PlotLab.AxisToolBarButtons yAxisToolBarButtons = new Mitov.PlotLab.AxisToolBarButtons();
			Mitov.PlotLab.DisplayToolBarButton yAxisZoomInButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton yAxisZoomOffButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton yAxisZoomOneDirButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayToolBarButton yAxisZoomOutButton = new Mitov.PlotLab.DisplayToolBarButton();
			Mitov.PlotLab.DisplayViewSize yAxisViewSize = new Mitov.PlotLab.DisplayViewSize();
			Mitov.PlotLab.DisplayAxisZoom yAxisZooming = new Mitov.PlotLab.DisplayAxisZoom();
			Mitov.PlotLab.DisplayValueRange yAxisZoomRange = new Mitov.PlotLab.DisplayValueRange();
			Mitov.PlotLab.DisplayOptionalValue yAxisZoomHigh = new Mitov.PlotLab.DisplayOptionalValue();
			Mitov.PlotLab.DisplayOptionalValue yAxisZoomLow = new Mitov.PlotLab.DisplayOptionalValue();
			OpenWire.Proxy.StatePin yAxisZoomPin = new OpenWire.Proxy.StatePin();
			Mitov.PlotLab.DisplayZoom zooming = new Mitov.PlotLab.DisplayZoom();
			Mitov.AudioLab.DSAudioCaptureDevice captureDevice = new Mitov.AudioLab.DSAudioCaptureDevice();
			Mitov.AudioLab.DSAudioLatency captureLatency = new Mitov.AudioLab.DSAudioLatency();
			Mitov.AudioLab.AudioFormat audioFormat = new Mitov.AudioLab.AudioFormat();
			Mitov.AudioLab.DSSwitches audioSources = new Mitov.AudioLab.DSSwitches();
			Mitov.AudioLab.DSGraph graph = new Mitov.AudioLab.DSGraph();
			OpenWire.Proxy.SourcePin graphPin = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SourcePin outputPin = new OpenWire.Proxy.SourcePin();
			this.controlPanel = new Panel();
			this.amplitudeSlider = new ColorSlider.ColorSlider();
			this.deviceButton = new Button();
			this.rate8kButton = new Button();
			this.rate16kButton = new Button();
			this.rate48kButton = new Button();
			this.amplitudeLabel = new System.Windows.Forms.Label();
			this.scope = new Mitov.PlotLab.Scope(this.components);
			this.scopePanel = new Panel();
			this.audioIn = new Mitov.AudioLab.DSAudioIn(this.components);
			this.mainPanel = new Panel();
			this.controlPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scope)).BeginInit();
			this.scopePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.audioIn)).BeginInit();
			this.mainPanel.SuspendLayout();
			this.SuspendLayout();
			// controlPanel
			this.controlPanel.Anchor = (((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
			this.controlPanel.BorderStyle = BorderStyle.FixedSingle;
			this.controlPanel.Controls.Add(this.amplitudeSlider);
			this.controlPanel.Controls.Add(this.deviceButton);
			this.controlPanel.Controls.Add(this.rate8kButton);
			this.controlPanel.Controls.Add(this.rate16kButton);
			this.controlPanel.Controls.Add(this.rate48kButton);
			this.controlPanel.Controls.Add(this.amplitudeLabel);
			this.controlPanel.Location = new System.Drawing.Point(6, 178);
			this.controlPanel.Name = EmbeddedStrings.ReadString(873);
			this.controlPanel.Size = new Size(455, 57);
			this.controlPanel.TabIndex = 9;
			// amplitudeSlider
			this.amplitudeSlider.BackColor = System.Drawing.Color.Transparent;
			// Inner Color for Bar Color
			this.amplitudeSlider.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
			// Bottom Color for Inner
			this.amplitudeSlider.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
			// Top Color for Inner
			this.amplitudeSlider.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
			this.amplitudeSlider.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			// Backgroud Color for Inner Elapsed
			this.amplitudeSlider.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
			// Pen colors for bottom for Elapsed
			this.amplitudeSlider.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
			// Pen color for top for Elapsed
			this.amplitudeSlider.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
			this.amplitudeSlider.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 6F);
			this.amplitudeSlider.ForeColor = System.Drawing.Color.White;
			this.amplitudeSlider.LargeChange = ((System.UInt32)(5));
			this.amplitudeSlider.Location = new System.Drawing.Point(24, 2);
			this.amplitudeSlider.Maximum = 50000;
			this.amplitudeSlider.Minimum = 50;
			this.amplitudeSlider.MouseWheelBarPartitions = 200;
			this.amplitudeSlider.Name = EmbeddedStrings.ReadString(2374);
			this.amplitudeSlider.ScaleDivisions = 10;
			this.amplitudeSlider.ScaleSubDivisions = 5;
			this.amplitudeSlider.ShowDivisionsText = false;
			this.amplitudeSlider.ShowSmallScale = false;
			this.amplitudeSlider.Size = new System.Drawing.Size(150, 33);
			this.amplitudeSlider.SmallChange = ((System.UInt32)(200));
			this.amplitudeSlider.TabIndex = 170;
			this.amplitudeSlider.Text = EmbeddedStrings.ReadString(2347);
			this.amplitudeSlider.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
			this.amplitudeSlider.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
			this.amplitudeSlider.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.amplitudeSlider.ThumbSize = new System.Drawing.Size(9, 20);
			this.amplitudeSlider.TickAdd = 0F;
			this.amplitudeSlider.TickColor = System.Drawing.Color.White;
			this.amplitudeSlider.TickDivide = 0F;
			this.amplitudeSlider.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
			this.amplitudeSlider.Value = 25000;
			this.amplitudeSlider.Scroll += new System.Windows.Forms.ScrollEventHandler(this.amplitudeSlider_Scroll);
			// deviceButton
			this.deviceButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.deviceButton.BackColor = System.Drawing.Color.Gainsboro;
			this.deviceButton.FlatStyle = FlatStyle.Popup;
			this.deviceButton.ForeColor = System.Drawing.Color.Black;
			this.deviceButton.Location = new System.Drawing.Point(393, 13);
			this.deviceButton.Name = EmbeddedStrings.ReadString(2466);
			this.deviceButton.Size = new System.Drawing.Size(54, 23);
			this.deviceButton.TabIndex = 12;
			this.deviceButton.Text = EmbeddedStrings.ReadString(2489);
			this.deviceButton.UseVisualStyleBackColor = false;
			this.deviceButton.Click += new System.EventHandler(this.deviceButton_Click);
			// rate8kButton
			this.rate8kButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.rate8kButton.BackColor = System.Drawing.Color.Gainsboro;
			this.rate8kButton.FlatStyle = FlatStyle.Popup;
			this.rate8kButton.ForeColor = System.Drawing.Color.Black;
			this.rate8kButton.Location = new System.Drawing.Point(310, 13);
			this.rate8kButton.Name = EmbeddedStrings.ReadString(3136);
			this.rate8kButton.Size = new System.Drawing.Size(54, 23);
			this.rate8kButton.TabIndex = 11;
			this.rate8kButton.Text = EmbeddedStrings.ReadString(3151);
			this.rate8kButton.UseVisualStyleBackColor = false;
			this.rate8kButton.Click += new System.EventHandler(this.rate8kButton_Click);
			// rate16kButton
			this.rate16kButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.rate16kButton.BackColor = System.Drawing.Color.Gainsboro;
			this.rate16kButton.FlatStyle = FlatStyle.Popup;
			this.rate16kButton.ForeColor = System.Drawing.Color.Black;
			this.rate16kButton.Location = new System.Drawing.Point(250, 13);
			this.rate16kButton.Name = EmbeddedStrings.ReadString(3160);
			this.rate16kButton.Size = new System.Drawing.Size(54, 23);
			this.rate16kButton.TabIndex = 10;
			this.rate16kButton.Text = EmbeddedStrings.ReadString(3173);
			this.rate16kButton.UseVisualStyleBackColor = false;
			this.rate16kButton.Click += new System.EventHandler(this.rate16kButton_Click);
			// rate48kButton
			this.rate48kButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.rate48kButton.BackColor = System.Drawing.Color.Gainsboro;
			this.rate48kButton.FlatStyle = FlatStyle.Popup;
			this.rate48kButton.ForeColor = System.Drawing.Color.Black;
			this.rate48kButton.Location = new System.Drawing.Point(190, 13);
			this.rate48kButton.Name = EmbeddedStrings.ReadString(3180);
			this.rate48kButton.Size = new System.Drawing.Size(54, 23);
			this.rate48kButton.TabIndex = 9;
			this.rate48kButton.Text = EmbeddedStrings.ReadString(3195);
			this.rate48kButton.UseVisualStyleBackColor = false;
			this.rate48kButton.Click += new System.EventHandler(this.rate48kButton_Click);
			// amplitudeLabel
			this.amplitudeLabel.AutoSize = true;
			this.amplitudeLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.amplitudeLabel.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.amplitudeLabel.Location = new System.Drawing.Point(68, 36);
			this.amplitudeLabel.Name = EmbeddedStrings.ReadString(2506);
			this.amplitudeLabel.Size = new System.Drawing.Size(72, 13);
			this.amplitudeLabel.TabIndex = 8;
			this.amplitudeLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.amplitudeLabel.Text = EmbeddedStrings.ReadString(2519);
			// scope
			this.scope.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.scope.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			channelLink.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0))))), 0);
			channelLink.FirstChannelIndex = 0;
			channelLink.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(3204))));
			channelLink.Name = EmbeddedStrings.ReadString(982);
			channelLink.SecondChannelIndex = 1;
			channelLink.Width = 1;
			this.scope.ChannelLinks.AddRange(new Mitov.PlotLab.DisplayChannelLink[] {
									channelLink});
			channel1.Color = System.Drawing.SystemColors.InactiveBorder;
			channel1.MouseCursor = System.Windows.Forms.Cursors.Default;
			channel1.Name = EmbeddedStrings.ReadString(993);
			channel1Points.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), 0);
			channel1Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			channel1Pen.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(3269))));
			channel1Points.Pen = channel1Pen;
			channel1Points.Size = ((System.UInt32)(3));
			channel1.Points = channel1Points;
			channel1.XAxisIndex = 0;
			channel1.YAxisIndex = 0;
			channel2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
			channel2.MouseCursor = System.Windows.Forms.Cursors.Default;
			channel2.Name = EmbeddedStrings.ReadString(1051);
			channel2Points.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), 0);
			channel2Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			channel2Pen.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(3310))));
			channel2Points.Pen = channel2Pen;
			channel2Points.Size = ((System.UInt32)(3));
			channel2.Points = channel2Points;
			channel2.XAxisIndex = 0;
			channel2.YAxisIndex = 0;
			this.scope.Channels.AddRange(new Mitov.PlotLab.ScopeChannel[] {
									channel1,
									channel2});
			dataViewBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			dataView.Background = dataViewBackground;
			dataViewBorderPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			dataViewBorderPen.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(3351))));
			dataViewBorder.Pen = dataViewBorderPen;
			dataView.Border = dataViewBorder;
			this.scope.DataView = dataView;
			channelLinksHighlighting.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			highlighting.ChannelLinks = channelLinksHighlighting;
			channelsHighlighting.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			highlighting.Channels = channelsHighlighting;
			cursorLinksHighlighting.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			highlighting.CursorLinks = cursorLinksHighlighting;
			cursorsHighlighting.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			highlighting.Cursors = cursorsHighlighting;
			ellipsesHighlighting.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			highlighting.Ellipses = ellipsesHighlighting;
			labelsHighlighting.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			highlighting.Labels = labelsHighlighting;
			markersHighlighting.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			highlighting.Markers = markersHighlighting;
			mouseHitPoint.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			mouseHitPointLabel.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 11, 0);
			mouseHitPoint.PointLabel = mouseHitPointLabel;
			highlighting.MouseHitPoint = mouseHitPoint;
			zonesHighlighting.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			highlighting.Zones = zonesHighlighting;
			this.scope.Highlighting = highlighting;
			inputPins.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject(EmbeddedStrings.ReadString(3024))));
			this.scope.InputPins = inputPins;
			this.scope.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(1208))));
			legendBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			legend.Background = legendBackground;
			legendButtons.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			legendButtons.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			legendButtons.Cursor = System.Windows.Forms.Cursors.Default;
			legendButtons.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			legendButtons.GlyphColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			legendButtons.MouseDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			legendButtons.MouseDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			legendButtons.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			legendButtons.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			legend.Buttons = legendButtons;
			legendChannelLinksCaption.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 13, 1);
			legendChannelLinks.Caption = legendChannelLinksCaption;
			legendChannelLinks.Cursor = System.Windows.Forms.Cursors.Default;
			legend.ChannelLinks = legendChannelLinks;
			legendChannelsCaption.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 13, 1);
			legendChannels.Caption = legendChannelsCaption;
			legendChannels.Cursor = System.Windows.Forms.Cursors.Default;
			legend.Channels = legendChannels;
			legendCursorLinksCaption.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 13, 1);
			legendCursorLinks.Caption = legendCursorLinksCaption;
			legendCursorLinks.Cursor = System.Windows.Forms.Cursors.Default;
			legend.CursorLinks = legendCursorLinks;
			legendCursorsCaption.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 13, 1);
			legendCursors.Caption = legendCursorsCaption;
			legendCursors.Cursor = System.Windows.Forms.Cursors.Default;
			legend.Cursors = legendCursors;
			legendEllipsesCaption.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 13, 1);
			legendEllipses.Caption = legendEllipsesCaption;
			legendEllipses.Cursor = System.Windows.Forms.Cursors.Default;
			legend.Ellipses = legendEllipses;
			legend.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 11, 0);
			legend.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(3394))));
			legendLabelsCaption.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 13, 1);
			legendLabels.Caption = legendLabelsCaption;
			legendLabels.Cursor = System.Windows.Forms.Cursors.Default;
			legend.Labels = legendLabels;
			legendMarkerGroupsCaption.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 13, 1);
			legendMarkerGroups.Caption = legendMarkerGroupsCaption;
			legendMarkerGroups.Cursor = System.Windows.Forms.Cursors.Default;
			legend.MarkerGroups = legendMarkerGroups;
			legendViewSize.Size = ((System.UInt32)(100));
			legend.ViewSize = legendViewSize;
			legend.Visible = false;
			legendZonesCaption.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 13, 1);
			legendZones.Caption = legendZonesCaption;
			legendZones.Cursor = System.Windows.Forms.Cursors.Default;
			legend.Zones = legendZones;
			this.scope.Legend = legend;
			this.scope.Location = new System.Drawing.Point(5, 4);
			this.scope.Name = EmbeddedStrings.ReadString(1306);
			this.scope.RefreshInterval = ((System.UInt32)(50));
			this.scope.Size = new System.Drawing.Size(442, 156);
			this.scope.SizeLimit = ((System.UInt32)(0));
			this.scope.TabIndex = 0;
			this.scope.Text = EmbeddedStrings.ReadString(1306);
			titleBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			title.Background = titleBackground;
			title.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 16, 1);
			title.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(2015))));
			title.Text = EmbeddedStrings.ReadString(3453);
			titleViewSize.AutoSize = false;
			titleViewSize.Size = ((System.UInt32)(35));
			title.ViewSize = titleViewSize;
			this.scope.Title = title;
			toolBar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			toolBar.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			toolBarButtons.Copy = copyButton;
			toolBarButtons.Hold = holdButton;
			toolBarButtons.Print = printButton;
			toolBarButtons.Save = saveButton;
			toolBarButtons.Setup = setupButton;
			toolBarButtons.XYZoomOn = xyZoomOnButton;
			toolBarButtons.ZoomIn = zoomInButton;
			toolBarButtons.ZoomMode = zoomModeButton;
			toolBarButtons.ZoomNext = zoomNextButton;
			toolBarButtons.ZoomOff = zoomOffButton;
			toolBarButtons.ZoomOut = zoomOutButton;
			toolBarButtons.ZoomPrevious = zoomPreviousButton;
			toolBar.Buttons = toolBarButtons;
			toolBar.Cursor = System.Windows.Forms.Cursors.Default;
			toolBar.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			toolBar.GlyphColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			toolBar.MouseDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			toolBar.MouseDownButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			toolBar.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			toolBar.MouseOverButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			toolBarPosition.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(2087))));
			toolBar.Position = toolBarPosition;
			toolBar.Visible = false;
			this.scope.ToolBar = toolBar;
			trails.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			trails.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 11, 0);
			this.scope.Trails = trails;
			xAxisLabel.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 13, 1);
			xAxisLabel.Text = EmbeddedStrings.ReadString(1472);
			xAxisLabel.Visible = false;
			xAxis.AxisLabel = xAxisLabel;
			xAxisBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			xAxis.Background = xAxisBackground;
			xAxisButton.Cursor = System.Windows.Forms.Cursors.Default;
			xAxisButton.MouseDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			xAxisButton.MouseDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			xAxisButton.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			xAxisButton.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			xAxis.Button = xAxisButton;
			xAxis.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			xAxis.CursorSettings = xAxisCursorSettings;
			xAxisLinesPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			xAxisLinesPen.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(3476))));
			xAxisLines.Pen = xAxisLinesPen;
			xAxisDataView.Lines = xAxisLines;
			xAxisZeroLinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			xAxisZeroLinePen.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(3519))));
			xAxisZeroLine.Pen = xAxisZeroLinePen;
			xAxisDataView.ZeroLine = xAxisZeroLine;
			xAxis.DataView = xAxisDataView;
			xAxis.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 11, 0);
			xAxisFormat.Precision = 3;
			xAxis.Format = xAxisFormat;
			xAxis.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(3562))));
			xAxisTicksStart.StartFrom = 0;
			xAxisMajorTicks.StartFrom = xAxisTicksStart;
			xAxisMajorTicks.Step = 10;
			xAxis.MajorTicks = xAxisMajorTicks;
			xAxisMax.AutoScale = false;
			xAxisMax.DataValue = 1024;
			xAxisMaxHigh.Enabled = false;
			xAxisMaxHigh.Value = 1000;
			xAxisMaxRange.High = xAxisMaxHigh;
			xAxisMaxLow.Enabled = false;
			xAxisMaxLow.Value = -1000;
			xAxisMaxRange.Low = xAxisMaxLow;
			xAxisMax.Range = xAxisMaxRange;
			xAxisMaxTick.Value = 1024;
			xAxisMax.Tick = xAxisMaxTick;
			xAxisMax.Value = 1024;
			xAxis.Max = xAxisMax;
			xAxisMaxSample.Value = ((System.UInt32)(1024));
			xAxis.MaxSample = xAxisMaxSample;
			xAxisMin.DataValue = 0;
			xAxisMinHigh.Enabled = false;
			xAxisMinHigh.Value = 1000;
			xAxisMinRange.High = xAxisMinHigh;
			xAxisMinLow.Enabled = false;
			xAxisMinLow.Value = -1000;
			xAxisMinRange.Low = xAxisMinLow;
			xAxisMin.Range = xAxisMinRange;
			xAxisMinTick.Value = 0;
			xAxisMin.Tick = xAxisMinTick;
			xAxisMin.Value = 0;
			xAxis.Min = xAxisMin;
			xAxis.MinorTicks = xAxisMinorTicks;
			xAxisToolBar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			xAxisToolBar.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			xAxisToolBarButtons.ZoomIn = xAxisZoomInButton;
			xAxisToolBarButtons.ZoomOff = xAxisZoomOffButton;
			xAxisToolBarButtons.ZoomOneDir = xAxisZoomOneDirButton;
			xAxisToolBarButtons.ZoomOut = xAxisZoomOutButton;
			xAxisToolBar.Buttons = xAxisToolBarButtons;
			xAxisToolBar.Cursor = System.Windows.Forms.Cursors.Default;
			xAxisToolBar.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			xAxisToolBar.GlyphColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			xAxisToolBar.MouseDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			xAxisToolBar.MouseDownButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			xAxisToolBar.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			xAxisToolBar.MouseOverButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			xAxisToolBar.Visible = false;
			xAxis.ToolBar = xAxisToolBar;
			xAxis.TrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			xAxis.UnitScale = xAxisUnitScale;
			xAxisViewSize.Size = ((System.UInt32)(100));
			xAxis.ViewSize = xAxisViewSize;
			xAxis.Visible = false;
			xAxisZoomHigh.Enabled = false;
			xAxisZoomHigh.Value = 100000000;
			xAxisZoomRange.High = xAxisZoomHigh;
			xAxisZoomLow.Enabled = true;
			xAxisZoomLow.Value = 1E-07;
			xAxisZoomRange.Low = xAxisZoomLow;
			xAxisZooming.Range = xAxisZoomRange;
			xAxis.Zooming = xAxisZooming;
			xAxis.ZoomPin = xAxisZoomPin;
			this.scope.XAxis = xAxis;
			this.scope.XInputPins = xInputPins;
			yAxisAutoScaling.Enabled = false;
			yAxisAutoScaling.MaxHistory = ((System.UInt32)(20));
			yAxisSpaceAbove.Space = ((System.UInt32)(20));
			yAxisSpaceAbove.Threshold = ((System.UInt32)(10));
			yAxisAutoScaling.SpaceAbove = yAxisSpaceAbove;
			yAxisSpaceBelow.Space = ((System.UInt32)(20));
			yAxisSpaceBelow.Threshold = ((System.UInt32)(10));
			yAxisAutoScaling.SpaceBelow = yAxisSpaceBelow;
			yAxis.AutoScaling = yAxisAutoScaling;
			yAxisLabel.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 13, 1);
			yAxisLabel.Text = EmbeddedStrings.ReadString(1610);
			yAxisLabel.Visible = false;
			yAxis.AxisLabel = yAxisLabel;
			yAxisBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			yAxis.Background = yAxisBackground;
			yAxisButton.Cursor = System.Windows.Forms.Cursors.Default;
			yAxisButton.Enabled = false;
			yAxisButton.MouseDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			yAxisButton.MouseDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			yAxisButton.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			yAxisButton.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			yAxis.Button = yAxisButton;
			yAxis.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			yAxis.CursorSettings = yAxisCursorSettings;
			yAxisLinesPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			yAxisLinesPen.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(3611))));
			yAxisLines.Pen = yAxisLinesPen;
			yAxisDataView.Lines = yAxisLines;
			yAxisZeroLinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			yAxisZeroLinePen.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(3654))));
			yAxisZeroLine.Pen = yAxisZeroLinePen;
			yAxisDataView.ZeroLine = yAxisZeroLine;
			yAxis.DataView = yAxisDataView;
			yAxis.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, 11, 0);
			yAxisFormat.Precision = 3;
			yAxis.Format = yAxisFormat;
			yAxis.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(3697))));
			yAxisTicksStart.StartFrom = 0;
			yAxisMajorTicks.StartFrom = yAxisTicksStart;
			yAxisMajorTicks.Step = 10;
			yAxis.MajorTicks = yAxisMajorTicks;
			yAxisMax.AutoScale = false;
			yAxisMax.DataValue = 10000;
			yAxisMaxHigh.Enabled = false;
			yAxisMaxHigh.Value = 1000;
			yAxisMaxRange.High = yAxisMaxHigh;
			yAxisMaxLow.Enabled = false;
			yAxisMaxLow.Value = -1000;
			yAxisMaxRange.Low = yAxisMaxLow;
			yAxisMax.Range = yAxisMaxRange;
			yAxisMaxTick.AutoScale = false;
			yAxisMaxTick.Value = 0;
			yAxisMax.Tick = yAxisMaxTick;
			yAxisMax.Value = 10000;
			yAxis.Max = yAxisMax;
			yAxisMin.AutoScale = false;
			yAxisMin.DataValue = -10000;
			yAxisMinHigh.Enabled = false;
			yAxisMinHigh.Value = 1000;
			yAxisMinRange.High = yAxisMinHigh;
			yAxisMinLow.Enabled = false;
			yAxisMinLow.Value = -1000;
			yAxisMinRange.Low = yAxisMinLow;
			yAxisMin.Range = yAxisMinRange;
			yAxisMinTick.AutoScale = false;
			yAxisMinTick.Value = 0;
			yAxisMin.Tick = yAxisMinTick;
			yAxisMin.Value = -10000;
			yAxis.Min = yAxisMin;
			yAxis.MinorTicks = yAxisMinorTicks;
			yAxisToolBar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			yAxisToolBar.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			yAxisToolBarButtons.ZoomIn = yAxisZoomInButton;
			yAxisToolBarButtons.ZoomOff = yAxisZoomOffButton;
			yAxisToolBarButtons.ZoomOneDir = yAxisZoomOneDirButton;
			yAxisToolBarButtons.ZoomOut = yAxisZoomOutButton;
			yAxisToolBar.Buttons = yAxisToolBarButtons;
			yAxisToolBar.Cursor = System.Windows.Forms.Cursors.Default;
			yAxisToolBar.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			yAxisToolBar.GlyphColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			yAxisToolBar.MouseDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			yAxisToolBar.MouseDownButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			yAxisToolBar.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			yAxisToolBar.MouseOverButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			yAxisToolBar.Visible = false;
			yAxis.ToolBar = yAxisToolBar;
			yAxis.TrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			yAxisViewSize.Size = ((System.UInt32)(100));
			yAxis.ViewSize = yAxisViewSize;
			yAxis.Visible = false;
			yAxisZoomHigh.Enabled = false;
			yAxisZoomHigh.Value = 100000000;
			yAxisZoomRange.High = yAxisZoomHigh;
			yAxisZoomLow.Enabled = true;
			yAxisZoomLow.Value = 1E-07;
			yAxisZoomRange.Low = yAxisZoomLow;
			yAxisZooming.Range = yAxisZoomRange;
			yAxis.Zooming = yAxisZooming;
			yAxis.ZoomPin = yAxisZoomPin;
			this.scope.YAxis = yAxis;
			zooming.KeyboardZoom = false;
			zooming.MouseZoom = false;
			zooming.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.scope.Zooming = zooming;
			// scopePanel
			this.scopePanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.scopePanel.BorderStyle = BorderStyle.FixedSingle;
			this.scopePanel.Controls.Add(this.scope);
			this.scopePanel.Location = new System.Drawing.Point(6, 7);
			this.scopePanel.Name = EmbeddedStrings.ReadString(2260);
			this.scopePanel.Size = new System.Drawing.Size(455, 165);
			this.scopePanel.TabIndex = 10;
			// audioIn
			captureDevice.DeviceName = EmbeddedStrings.ReadString(712);
			captureDevice.Latency = captureLatency;
			this.audioIn.AudioCaptureDevice = captureDevice;
			audioFormat.Bits = ((System.UInt32)(16));
			audioFormat.BufferSize = ((System.UInt32)(1024));
			audioFormat.Channels = ((System.UInt32)(2));
			audioFormat.SampleRate = ((System.UInt32)(48000));
			this.audioIn.AudioFormat = audioFormat;
			this.audioIn.AudioSources = audioSources;
			this.audioIn.Enabled = false;
			graph.GraphPin = graphPin;
			this.audioIn.Graph = graph;
			outputPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject(EmbeddedStrings.ReadString(3746))));
			this.audioIn.OutputPin = outputPin;
			// mainPanel
			this.mainPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.mainPanel.Controls.Add(this.scopePanel);
			this.mainPanel.Controls.Add(this.controlPanel);
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Name = EmbeddedStrings.ReadString(3071);
			this.mainPanel.Size = new System.Drawing.Size(471, 244);
			this.mainPanel.TabIndex = 11;
			// AudioScopeForm
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(467, 240);
			this.Controls.Add(this.mainPanel);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(EmbeddedStrings.ReadString(3797))));
			this.MaximumSize = new System.Drawing.Size(809, 535);
			this.MinimumSize = new System.Drawing.Size(483, 279);
			this.Name = EmbeddedStrings.ReadString(3818);
			this.Text = EmbeddedStrings.ReadString(3453);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AudioScopeForm_FormClosing);
			this.Load += new System.EventHandler(this.AudioScopeForm_Load);
			this.Shown += new System.EventHandler(this.AudioScopeForm_Shown);
			this.controlPanel.ResumeLayout(false);
			this.controlPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scope)).EndInit();
			this.scopePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.audioIn)).EndInit();
			this.mainPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
