/*
 * Builds the fixed-size form: three slider panels, a button row, and a four-channel scope, all
 * inside one panel that fills the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm5 : Form
    {
        /// <summary>
        /// Layout stays suspended and the track bars and scope stay in BeginInit until every
        /// property is set, then all are released together at the end.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Mitov.PlotLab.ScopeChannel channel1 = new Mitov.PlotLab.ScopeChannel();
            Mitov.PlotLab.ScopePoints channel1Points = new Mitov.PlotLab.ScopePoints();
            Vcl.VclPen channel1Pen = new Vcl.VclPen();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm5));
            Mitov.PlotLab.ScopeChannel channel2 = new Mitov.PlotLab.ScopeChannel();
            Mitov.PlotLab.ScopePoints channel2Points = new Mitov.PlotLab.ScopePoints();
            Vcl.VclPen channel2Pen = new Vcl.VclPen();
            Mitov.PlotLab.ScopeChannel channel3 = new Mitov.PlotLab.ScopeChannel();
            Mitov.PlotLab.ScopePoints channel3Points = new Mitov.PlotLab.ScopePoints();
            Vcl.VclPen channel3Pen = new Vcl.VclPen();
            Mitov.PlotLab.ScopeChannel channel4 = new Mitov.PlotLab.ScopeChannel();
            Mitov.PlotLab.ScopePoints channel4Points = new Mitov.PlotLab.ScopePoints();
            Vcl.VclPen channel4Pen = new Vcl.VclPen();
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
            Mitov.PlotLab.DisplayToolBarButton copyToolButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton holdToolButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton printToolButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton saveToolButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton setupToolButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton xyZoomOnToolButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton zoomInToolButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton zoomModeToolButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton zoomNextToolButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton zoomOffToolButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton zoomOutToolButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton zoomPreviousToolButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.ToolBarPosition toolBarPosition = new Mitov.PlotLab.ToolBarPosition();
            Mitov.PlotLab.DisplayTrails trails = new Mitov.PlotLab.DisplayTrails();
            Mitov.PlotLab.ScopeXAxis xAxis = new Mitov.PlotLab.ScopeXAxis();
            Mitov.PlotLab.ScopeXAxesCollectionItem extraXAxisItem = new Mitov.PlotLab.ScopeXAxesCollectionItem();
            Mitov.PlotLab.AdditionalScopeXAxis extraXAxis = new Mitov.PlotLab.AdditionalScopeXAxis();
            Mitov.PlotLab.DisplayTitleLabel extraXLabel = new Mitov.PlotLab.DisplayTitleLabel();
            Mitov.PlotLab.DisplayViewBackground extraXBackground = new Mitov.PlotLab.DisplayViewBackground();
            Mitov.PlotLab.ViewButtonSettings extraXButton = new Mitov.PlotLab.ViewButtonSettings();
            Mitov.PlotLab.DisplayAxisCursorSettings extraXCursorSettings = new Mitov.PlotLab.DisplayAxisCursorSettings();
            Mitov.PlotLab.DisplayGridDirectionalLinesSettings extraXGrid = new Mitov.PlotLab.DisplayGridDirectionalLinesSettings();
            Mitov.PlotLab.DisplayGridLineSettings extraXGridLines = new Mitov.PlotLab.DisplayGridLineSettings();
            Vcl.VclPen extraXGridLinesPen = new Vcl.VclPen();
            Mitov.PlotLab.DisplayGridLineSettings extraXZeroLine = new Mitov.PlotLab.DisplayGridLineSettings();
            Vcl.VclPen extraXZeroLinePen = new Vcl.VclPen();
            Mitov.PlotLab.AxisFormat extraXFormat = new Mitov.PlotLab.AxisFormat();
            Mitov.PlotLab.MajorTicks extraXMajorTicks = new Mitov.PlotLab.MajorTicks();
            Mitov.PlotLab.TicksStart extraXTicksStart = new Mitov.PlotLab.TicksStart();
            Mitov.PlotLab.MaxAxisValue extraXMax = new Mitov.PlotLab.MaxAxisValue();
            Mitov.PlotLab.DisplayValueRange extraXMaxRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue extraXMaxHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue extraXMaxLow = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.BasicAxisValue extraXMaxTick = new Mitov.PlotLab.BasicAxisValue();
            Mitov.PlotLab.ScopeMaxSample extraXMaxSample = new Mitov.PlotLab.ScopeMaxSample();
            Mitov.PlotLab.AxisValue extraXMin = new Mitov.PlotLab.AxisValue();
            Mitov.PlotLab.DisplayValueRange extraXMinRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue extraXMinHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue extraXMinLow = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.BasicAxisValue extraXMinTick = new Mitov.PlotLab.BasicAxisValue();
            Mitov.PlotLab.MinorTicks extraXMinorTicks = new Mitov.PlotLab.MinorTicks();
            Mitov.PlotLab.AxisToolBar extraXToolBar = new Mitov.PlotLab.AxisToolBar();
            Mitov.PlotLab.AxisToolBarButtons extraXToolBarButtons = new Mitov.PlotLab.AxisToolBarButtons();
            Mitov.PlotLab.DisplayToolBarButton extraXZoomInButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton extraXZoomOffButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton extraXZoomOneDirButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.DisplayToolBarButton extraXZoomOutButton = new Mitov.PlotLab.DisplayToolBarButton();
            Mitov.PlotLab.ScopeXAxisUnitScale extraXUnitScale = new Mitov.PlotLab.ScopeXAxisUnitScale();
            Mitov.PlotLab.DisplayViewSize extraXViewSize = new Mitov.PlotLab.DisplayViewSize();
            Mitov.PlotLab.DisplayAxisZoom extraXZooming = new Mitov.PlotLab.DisplayAxisZoom();
            Mitov.PlotLab.DisplayValueRange extraXZoomRange = new Mitov.PlotLab.DisplayValueRange();
            Mitov.PlotLab.DisplayOptionalValue extraXZoomHigh = new Mitov.PlotLab.DisplayOptionalValue();
            Mitov.PlotLab.DisplayOptionalValue extraXZoomLow = new Mitov.PlotLab.DisplayOptionalValue();
            OpenWire.Proxy.StatePin extraXZoomPin = new OpenWire.Proxy.StatePin();
            Mitov.PlotLab.DisplayTitleLabel xAxisLabel = new Mitov.PlotLab.DisplayTitleLabel();
            Mitov.PlotLab.DisplayViewBackground xAxisBackground = new Mitov.PlotLab.DisplayViewBackground();
            Mitov.PlotLab.ViewButtonSettings xAxisButton = new Mitov.PlotLab.ViewButtonSettings();
            Mitov.PlotLab.DisplayAxisCursorSettings xAxisCursorSettings = new Mitov.PlotLab.DisplayAxisCursorSettings();
            Mitov.PlotLab.DisplayGridDirectionalLinesSettings xAxisGrid = new Mitov.PlotLab.DisplayGridDirectionalLinesSettings();
            Mitov.PlotLab.DisplayGridLineSettings xAxisGridLines = new Mitov.PlotLab.DisplayGridLineSettings();
            Vcl.VclPen xAxisGridLinesPen = new Vcl.VclPen();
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
            Mitov.PlotLab.DisplayGridDirectionalLinesSettings yAxisGrid = new Mitov.PlotLab.DisplayGridDirectionalLinesSettings();
            Mitov.PlotLab.DisplayGridLineSettings yAxisGridLines = new Mitov.PlotLab.DisplayGridLineSettings();
            Vcl.VclPen yAxisGridLinesPen = new Vcl.VclPen();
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
            this.firstChannelPanel = new System.Windows.Forms.Panel();
            this.firstChannelCheck = new System.Windows.Forms.CheckBox();
            this.descriptionBox = new System.Windows.Forms.TextBox();
            this.firstChannelBoxB = new System.Windows.Forms.TextBox();
            this.amountBox = new System.Windows.Forms.TextBox();
            this.firstChannelLabelA = new System.Windows.Forms.Label();
            this.firstChannelLabelB = new System.Windows.Forms.Label();
            this.LevelTrackBar = new System.Windows.Forms.TrackBar();
            this.StageTrackBar = new System.Windows.Forms.TrackBar();
            this.firstChannelTitleA = new System.Windows.Forms.Label();
            this.firstChannelTitleB = new System.Windows.Forms.Label();
            this.AmountTrackBar = new System.Windows.Forms.TrackBar();
            this.secondChannelPanel = new System.Windows.Forms.Panel();
            this.secondChannelCheck = new System.Windows.Forms.CheckBox();
            this.secondChannelBoxA = new System.Windows.Forms.TextBox();
            this.secondChannelBoxB = new System.Windows.Forms.TextBox();
            this.secondChannelBoxC = new System.Windows.Forms.TextBox();
            this.secondChannelTitleA = new System.Windows.Forms.Label();
            this.secondChannelTitleB = new System.Windows.Forms.Label();
            this.secondChannelTrackC = new System.Windows.Forms.TrackBar();
            this.secondChannelTrackB = new System.Windows.Forms.TrackBar();
            this.thirdChannelTitleA = new System.Windows.Forms.Label();
            this.thirdChannelTitleB = new System.Windows.Forms.Label();
            this.secondChannelTrackA = new System.Windows.Forms.TrackBar();
            this.modePanel = new System.Windows.Forms.Panel();
            this.resetButtonA = new System.Windows.Forms.Button();
            this.resetButtonB = new System.Windows.Forms.Button();
            this.primaryRadio = new System.Windows.Forms.RadioButton();
            this.secondaryRadio = new System.Windows.Forms.RadioButton();
            this.saveButton = new System.Windows.Forms.Button();
            this.loadButton = new System.Windows.Forms.Button();
            this.thirdChannelPanel = new System.Windows.Forms.Panel();
            this.speakCheckBox = new System.Windows.Forms.CheckBox();
            this.primaryRatioBox = new System.Windows.Forms.TextBox();
            this.primaryLimitBox = new System.Windows.Forms.TextBox();
            this.primaryReadingBox = new System.Windows.Forms.TextBox();
            this.thirdChannelLabelA = new System.Windows.Forms.Label();
            this.thirdChannelLabelB = new System.Windows.Forms.Label();
            this.primaryRatioBar = new System.Windows.Forms.TrackBar();
            this.primaryLevelBar = new System.Windows.Forms.TrackBar();
            this.scopeLabelA = new System.Windows.Forms.Label();
            this.scopeLabelB = new System.Windows.Forms.Label();
            this.primaryReadingBar = new System.Windows.Forms.TrackBar();
            this.scopePanel = new System.Windows.Forms.Panel();
            this.scope = new Mitov.PlotLab.Scope(this.components);
            this.filePicker = new System.Windows.Forms.OpenFileDialog();
            this.saveDialog = new System.Windows.Forms.SaveFileDialog();
            this.colorPanel = new System.Windows.Forms.Panel();
            this.firstChannelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LevelTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StageTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmountTrackBar)).BeginInit();
            this.secondChannelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondChannelTrackC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondChannelTrackB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondChannelTrackA)).BeginInit();
            this.modePanel.SuspendLayout();
            this.thirdChannelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.primaryRatioBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryLevelBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryReadingBar)).BeginInit();
            this.scopePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scope)).BeginInit();
            this.colorPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // firstChannelPanel
            // 
            this.firstChannelPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.firstChannelPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.firstChannelPanel.Controls.Add(this.firstChannelCheck);
            this.firstChannelPanel.Controls.Add(this.descriptionBox);
            this.firstChannelPanel.Controls.Add(this.firstChannelBoxB);
            this.firstChannelPanel.Controls.Add(this.amountBox);
            this.firstChannelPanel.Controls.Add(this.firstChannelLabelA);
            this.firstChannelPanel.Controls.Add(this.firstChannelLabelB);
            this.firstChannelPanel.Controls.Add(this.LevelTrackBar);
            this.firstChannelPanel.Controls.Add(this.StageTrackBar);
            this.firstChannelPanel.Controls.Add(this.firstChannelTitleA);
            this.firstChannelPanel.Controls.Add(this.firstChannelTitleB);
            this.firstChannelPanel.Controls.Add(this.AmountTrackBar);
            this.firstChannelPanel.Location = new System.Drawing.Point(8, 460);
            this.firstChannelPanel.Name = EmbeddedStrings.ReadString(154374);
            this.firstChannelPanel.Size = new System.Drawing.Size(979, 65);
            this.firstChannelPanel.TabIndex = 3;
            // 
            // firstChannelCheck
            // 
            this.firstChannelCheck.AccessibleName = EmbeddedStrings.ReadString(154393);
            this.firstChannelCheck.AutoSize = true;
            this.firstChannelCheck.BackColor = System.Drawing.Color.Transparent;
            this.firstChannelCheck.Checked = true;
            this.firstChannelCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.firstChannelCheck.ForeColor = System.Drawing.Color.Gold;
            this.firstChannelCheck.Location = new System.Drawing.Point(18, 32);
            this.firstChannelCheck.Name = EmbeddedStrings.ReadString(154446);
            this.firstChannelCheck.Size = new System.Drawing.Size(59, 17);
            this.firstChannelCheck.TabIndex = 0;
            this.firstChannelCheck.Text = EmbeddedStrings.ReadString(46585);
            this.firstChannelCheck.UseVisualStyleBackColor = false;
            this.firstChannelCheck.Click += new System.EventHandler(this.OnFirstChannelCheckedChanged);
            // 
            // descriptionBox
            // 
            this.descriptionBox.BackColor = System.Drawing.Color.Black;
            this.descriptionBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.descriptionBox.ForeColor = System.Drawing.Color.Gold;
            this.descriptionBox.Location = new System.Drawing.Point(505, 42);
            this.descriptionBox.Name = EmbeddedStrings.ReadString(154479);
            this.descriptionBox.Size = new System.Drawing.Size(42, 13);
            this.descriptionBox.TabIndex = 121;
            this.descriptionBox.TabStop = false;
            this.descriptionBox.Text = EmbeddedStrings.ReadString(25210);
            // 
            // firstChannelBoxB
            // 
            this.firstChannelBoxB.BackColor = System.Drawing.Color.Black;
            this.firstChannelBoxB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.firstChannelBoxB.ForeColor = System.Drawing.Color.Gold;
            this.firstChannelBoxB.Location = new System.Drawing.Point(843, 42);
            this.firstChannelBoxB.Name = EmbeddedStrings.ReadString(154512);
            this.firstChannelBoxB.Size = new System.Drawing.Size(42, 13);
            this.firstChannelBoxB.TabIndex = 120;
            this.firstChannelBoxB.TabStop = false;
            this.firstChannelBoxB.Text = EmbeddedStrings.ReadString(17646);
            // 
            // amountBox
            // 
            this.amountBox.BackColor = System.Drawing.Color.Black;
            this.amountBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.amountBox.ForeColor = System.Drawing.Color.Gold;
            this.amountBox.Location = new System.Drawing.Point(195, 42);
            this.amountBox.Name = EmbeddedStrings.ReadString(154541);
            this.amountBox.Size = new System.Drawing.Size(42, 13);
            this.amountBox.TabIndex = 118;
            this.amountBox.TabStop = false;
            this.amountBox.Text = EmbeddedStrings.ReadString(23807);
            // 
            // firstChannelLabelA
            // 
            this.firstChannelLabelA.AutoSize = true;
            this.firstChannelLabelA.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.firstChannelLabelA.Location = new System.Drawing.Point(789, 42);
            this.firstChannelLabelA.Name = EmbeddedStrings.ReadString(4607);
            this.firstChannelLabelA.Size = new System.Drawing.Size(48, 13);
            this.firstChannelLabelA.TabIndex = 113;
            this.firstChannelLabelA.Tag = EmbeddedStrings.ReadString(2410);
            this.firstChannelLabelA.Text = EmbeddedStrings.ReadString(154564);
            // 
            // firstChannelLabelB
            // 
            this.firstChannelLabelB.AutoSize = true;
            this.firstChannelLabelB.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.firstChannelLabelB.Location = new System.Drawing.Point(439, 42);
            this.firstChannelLabelB.Name = EmbeddedStrings.ReadString(4730);
            this.firstChannelLabelB.Size = new System.Drawing.Size(57, 13);
            this.firstChannelLabelB.TabIndex = 111;
            this.firstChannelLabelB.Tag = EmbeddedStrings.ReadString(2410);
            this.firstChannelLabelB.Text = EmbeddedStrings.ReadString(53180);
            // 
            // LevelTrackBar
            // 
            this.LevelTrackBar.Location = new System.Drawing.Point(724, 10);
            this.LevelTrackBar.Name = EmbeddedStrings.ReadString(151464);
            this.LevelTrackBar.Size = new System.Drawing.Size(180, 45);
            this.LevelTrackBar.TabIndex = 3;
            this.LevelTrackBar.Value = 1;
            this.LevelTrackBar.Scroll += new System.EventHandler(this.OnRangeChanged);
            // 
            // StageTrackBar
            // 
            this.StageTrackBar.Location = new System.Drawing.Point(381, 10);
            this.StageTrackBar.Maximum = 17;
            this.StageTrackBar.Name = EmbeddedStrings.ReadString(151392);
            this.StageTrackBar.Size = new System.Drawing.Size(180, 45);
            this.StageTrackBar.TabIndex = 2;
            this.StageTrackBar.Scroll += new System.EventHandler(this.OnStageChanged);
            // 
            // firstChannelTitleA
            // 
            this.firstChannelTitleA.AutoSize = true;
            this.firstChannelTitleA.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firstChannelTitleA.ForeColor = System.Drawing.Color.Gold;
            this.firstChannelTitleA.Location = new System.Drawing.Point(15, 10);
            this.firstChannelTitleA.Name = EmbeddedStrings.ReadString(4772);
            this.firstChannelTitleA.Size = new System.Drawing.Size(33, 13);
            this.firstChannelTitleA.TabIndex = 114;
            this.firstChannelTitleA.Tag = EmbeddedStrings.ReadString(8351);
            this.firstChannelTitleA.Text = EmbeddedStrings.ReadString(154581);
            // 
            // firstChannelTitleB
            // 
            this.firstChannelTitleB.AutoSize = true;
            this.firstChannelTitleB.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.firstChannelTitleB.Location = new System.Drawing.Point(156, 42);
            this.firstChannelTitleB.Name = EmbeddedStrings.ReadString(8592);
            this.firstChannelTitleB.Size = new System.Drawing.Size(29, 13);
            this.firstChannelTitleB.TabIndex = 110;
            this.firstChannelTitleB.Tag = EmbeddedStrings.ReadString(2410);
            this.firstChannelTitleB.Text = EmbeddedStrings.ReadString(43583);
            // 
            // AmountTrackBar
            // 
            this.AmountTrackBar.Location = new System.Drawing.Point(81, 10);
            this.AmountTrackBar.Minimum = -20;
            this.AmountTrackBar.Name = EmbeddedStrings.ReadString(151340);
            this.AmountTrackBar.Size = new System.Drawing.Size(180, 45);
            this.AmountTrackBar.TabIndex = 1;
            this.AmountTrackBar.Scroll += new System.EventHandler(this.OnAmountChanged);
            // 
            // secondChannelPanel
            // 
            this.secondChannelPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.secondChannelPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.secondChannelPanel.Controls.Add(this.secondChannelCheck);
            this.secondChannelPanel.Controls.Add(this.secondChannelBoxA);
            this.secondChannelPanel.Controls.Add(this.secondChannelBoxB);
            this.secondChannelPanel.Controls.Add(this.secondChannelBoxC);
            this.secondChannelPanel.Controls.Add(this.secondChannelTitleA);
            this.secondChannelPanel.Controls.Add(this.secondChannelTitleB);
            this.secondChannelPanel.Controls.Add(this.secondChannelTrackC);
            this.secondChannelPanel.Controls.Add(this.secondChannelTrackB);
            this.secondChannelPanel.Controls.Add(this.thirdChannelTitleA);
            this.secondChannelPanel.Controls.Add(this.thirdChannelTitleB);
            this.secondChannelPanel.Controls.Add(this.secondChannelTrackA);
            this.secondChannelPanel.Location = new System.Drawing.Point(8, 389);
            this.secondChannelPanel.Name = EmbeddedStrings.ReadString(154590);
            this.secondChannelPanel.Size = new System.Drawing.Size(979, 65);
            this.secondChannelPanel.TabIndex = 2;
            // 
            // secondChannelCheck
            // 
            this.secondChannelCheck.AccessibleName = EmbeddedStrings.ReadString(154607);
            this.secondChannelCheck.AutoSize = true;
            this.secondChannelCheck.BackColor = System.Drawing.Color.Transparent;
            this.secondChannelCheck.Checked = true;
            this.secondChannelCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.secondChannelCheck.ForeColor = System.Drawing.Color.Gold;
            this.secondChannelCheck.Location = new System.Drawing.Point(18, 32);
            this.secondChannelCheck.Name = EmbeddedStrings.ReadString(154658);
            this.secondChannelCheck.Size = new System.Drawing.Size(59, 17);
            this.secondChannelCheck.TabIndex = 0;
            this.secondChannelCheck.Text = EmbeddedStrings.ReadString(46585);
            this.secondChannelCheck.UseVisualStyleBackColor = false;
            this.secondChannelCheck.Click += new System.EventHandler(this.OnSecondChannelCheckedChanged);
            // 
            // secondChannelBoxA
            // 
            this.secondChannelBoxA.BackColor = System.Drawing.Color.Black;
            this.secondChannelBoxA.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.secondChannelBoxA.ForeColor = System.Drawing.Color.Gold;
            this.secondChannelBoxA.Location = new System.Drawing.Point(505, 42);
            this.secondChannelBoxA.Name = EmbeddedStrings.ReadString(154689);
            this.secondChannelBoxA.Size = new System.Drawing.Size(42, 13);
            this.secondChannelBoxA.TabIndex = 121;
            this.secondChannelBoxA.TabStop = false;
            this.secondChannelBoxA.Text = EmbeddedStrings.ReadString(24880);
            // 
            // secondChannelBoxB
            // 
            this.secondChannelBoxB.BackColor = System.Drawing.Color.Black;
            this.secondChannelBoxB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.secondChannelBoxB.ForeColor = System.Drawing.Color.Gold;
            this.secondChannelBoxB.Location = new System.Drawing.Point(843, 42);
            this.secondChannelBoxB.Name = EmbeddedStrings.ReadString(154720);
            this.secondChannelBoxB.Size = new System.Drawing.Size(42, 13);
            this.secondChannelBoxB.TabIndex = 120;
            this.secondChannelBoxB.TabStop = false;
            this.secondChannelBoxB.Text = EmbeddedStrings.ReadString(17646);
            // 
            // secondChannelBoxC
            // 
            this.secondChannelBoxC.BackColor = System.Drawing.Color.Black;
            this.secondChannelBoxC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.secondChannelBoxC.ForeColor = System.Drawing.Color.Gold;
            this.secondChannelBoxC.Location = new System.Drawing.Point(195, 42);
            this.secondChannelBoxC.Name = EmbeddedStrings.ReadString(154747);
            this.secondChannelBoxC.Size = new System.Drawing.Size(42, 13);
            this.secondChannelBoxC.TabIndex = 118;
            this.secondChannelBoxC.TabStop = false;
            this.secondChannelBoxC.Text = EmbeddedStrings.ReadString(23807);
            // 
            // secondChannelTitleA
            // 
            this.secondChannelTitleA.AutoSize = true;
            this.secondChannelTitleA.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.secondChannelTitleA.Location = new System.Drawing.Point(789, 42);
            this.secondChannelTitleA.Name = EmbeddedStrings.ReadString(2506);
            this.secondChannelTitleA.Size = new System.Drawing.Size(48, 13);
            this.secondChannelTitleA.TabIndex = 113;
            this.secondChannelTitleA.Tag = EmbeddedStrings.ReadString(2410);
            this.secondChannelTitleA.Text = EmbeddedStrings.ReadString(154564);
            // 
            // secondChannelTitleB
            // 
            this.secondChannelTitleB.AutoSize = true;
            this.secondChannelTitleB.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.secondChannelTitleB.Location = new System.Drawing.Point(439, 42);
            this.secondChannelTitleB.Name = EmbeddedStrings.ReadString(2397);
            this.secondChannelTitleB.Size = new System.Drawing.Size(57, 13);
            this.secondChannelTitleB.TabIndex = 111;
            this.secondChannelTitleB.Tag = EmbeddedStrings.ReadString(2410);
            this.secondChannelTitleB.Text = EmbeddedStrings.ReadString(53180);
            // 
            // secondChannelTrackC
            // 
            this.secondChannelTrackC.Location = new System.Drawing.Point(724, 10);
            this.secondChannelTrackC.Name = EmbeddedStrings.ReadString(151278);
            this.secondChannelTrackC.Size = new System.Drawing.Size(180, 45);
            this.secondChannelTrackC.TabIndex = 3;
            this.secondChannelTrackC.Value = 1;
            this.secondChannelTrackC.Scroll += new System.EventHandler(this.OnSecondChannelWidthChanged);
            // 
            // secondChannelTrackB
            // 
            this.secondChannelTrackB.Location = new System.Drawing.Point(381, 10);
            this.secondChannelTrackB.Maximum = 8;
            this.secondChannelTrackB.Name = EmbeddedStrings.ReadString(151210);
            this.secondChannelTrackB.Size = new System.Drawing.Size(180, 45);
            this.secondChannelTrackB.TabIndex = 2;
            this.secondChannelTrackB.Scroll += new System.EventHandler(this.OnSecondChannelCenterChanged);
            // 
            // thirdChannelTitleA
            // 
            this.thirdChannelTitleA.AutoSize = true;
            this.thirdChannelTitleA.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thirdChannelTitleA.ForeColor = System.Drawing.Color.Gold;
            this.thirdChannelTitleA.Location = new System.Drawing.Point(15, 10);
            this.thirdChannelTitleA.Name = EmbeddedStrings.ReadString(4296);
            this.thirdChannelTitleA.Size = new System.Drawing.Size(27, 13);
            this.thirdChannelTitleA.TabIndex = 114;
            this.thirdChannelTitleA.Tag = EmbeddedStrings.ReadString(8351);
            this.thirdChannelTitleA.Text = EmbeddedStrings.ReadString(154768);
            // 
            // thirdChannelTitleB
            // 
            this.thirdChannelTitleB.AutoSize = true;
            this.thirdChannelTitleB.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.thirdChannelTitleB.Location = new System.Drawing.Point(156, 42);
            this.thirdChannelTitleB.Name = EmbeddedStrings.ReadString(4390);
            this.thirdChannelTitleB.Size = new System.Drawing.Size(29, 13);
            this.thirdChannelTitleB.TabIndex = 110;
            this.thirdChannelTitleB.Tag = EmbeddedStrings.ReadString(2410);
            this.thirdChannelTitleB.Text = EmbeddedStrings.ReadString(43583);
            // 
            // secondChannelTrackA
            // 
            this.secondChannelTrackA.Location = new System.Drawing.Point(81, 10);
            this.secondChannelTrackA.Minimum = -20;
            this.secondChannelTrackA.Name = EmbeddedStrings.ReadString(151162);
            this.secondChannelTrackA.Size = new System.Drawing.Size(180, 45);
            this.secondChannelTrackA.TabIndex = 1;
            this.secondChannelTrackA.Scroll += new System.EventHandler(this.OnSecondChannelGainChanged);
            // 
            // modePanel
            // 
            this.modePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.modePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.modePanel.Controls.Add(this.resetButtonA);
            this.modePanel.Controls.Add(this.resetButtonB);
            this.modePanel.Controls.Add(this.primaryRadio);
            this.modePanel.Controls.Add(this.secondaryRadio);
            this.modePanel.Controls.Add(this.saveButton);
            this.modePanel.Controls.Add(this.loadButton);
            this.modePanel.Location = new System.Drawing.Point(7, 531);
            this.modePanel.Name = EmbeddedStrings.ReadString(154775);
            this.modePanel.Size = new System.Drawing.Size(978, 60);
            this.modePanel.TabIndex = 13;
            // 
            // resetButtonA
            // 
            this.resetButtonA.AccessibleName = EmbeddedStrings.ReadString(154794);
            this.resetButtonA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.resetButtonA.BackColor = System.Drawing.Color.Gainsboro;
            this.resetButtonA.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.resetButtonA.Location = new System.Drawing.Point(776, 17);
            this.resetButtonA.Name = EmbeddedStrings.ReadString(154805);
            this.resetButtonA.Size = new System.Drawing.Size(62, 25);
            this.resetButtonA.TabIndex = 4;
            this.resetButtonA.Text = EmbeddedStrings.ReadString(9178);
            this.resetButtonA.UseVisualStyleBackColor = false;
            this.resetButtonA.Click += new System.EventHandler(this.ExportChannels);
            // 
            // resetButtonB
            // 
            this.resetButtonB.AccessibleName = EmbeddedStrings.ReadString(50937);
            this.resetButtonB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.resetButtonB.BackColor = System.Drawing.Color.Gainsboro;
            this.resetButtonB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.resetButtonB.Location = new System.Drawing.Point(124, 17);
            this.resetButtonB.Name = EmbeddedStrings.ReadString(154836);
            this.resetButtonB.Size = new System.Drawing.Size(62, 25);
            this.resetButtonB.TabIndex = 1;
            this.resetButtonB.Text = EmbeddedStrings.ReadString(50937);
            this.resetButtonB.UseVisualStyleBackColor = false;
            this.resetButtonB.Click += new System.EventHandler(this.ImportFromFile);
            // 
            // primaryRadio
            // 
            this.primaryRadio.AccessibleName = EmbeddedStrings.ReadString(154867);
            this.primaryRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.primaryRadio.AutoSize = true;
            this.primaryRadio.BackColor = System.Drawing.Color.Transparent;
            this.primaryRadio.ForeColor = System.Drawing.Color.Gold;
            this.primaryRadio.Location = new System.Drawing.Point(471, 21);
            this.primaryRadio.Name = EmbeddedStrings.ReadString(154928);
            this.primaryRadio.Size = new System.Drawing.Size(85, 17);
            this.primaryRadio.TabIndex = 3;
            this.primaryRadio.Text = EmbeddedStrings.ReadString(154957);
            this.primaryRadio.UseVisualStyleBackColor = false;
            this.primaryRadio.Click += new System.EventHandler(this.OnSecondModeClick);
            // 
            // secondaryRadio
            // 
            this.secondaryRadio.AccessibleName = EmbeddedStrings.ReadString(86860);
            this.secondaryRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.secondaryRadio.AutoSize = true;
            this.secondaryRadio.BackColor = System.Drawing.Color.Transparent;
            this.secondaryRadio.Checked = true;
            this.secondaryRadio.ForeColor = System.Drawing.Color.Gold;
            this.secondaryRadio.Location = new System.Drawing.Point(382, 21);
            this.secondaryRadio.Name = EmbeddedStrings.ReadString(154982);
            this.secondaryRadio.Size = new System.Drawing.Size(75, 17);
            this.secondaryRadio.TabIndex = 2;
            this.secondaryRadio.TabStop = true;
            this.secondaryRadio.Text = EmbeddedStrings.ReadString(155009);
            this.secondaryRadio.UseVisualStyleBackColor = false;
            this.secondaryRadio.Click += new System.EventHandler(this.OnFirstModeClick);
            // 
            // saveButton
            // 
            this.saveButton.AccessibleName = EmbeddedStrings.ReadString(5638);
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.BackColor = System.Drawing.Color.Gainsboro;
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.saveButton.Location = new System.Drawing.Point(870, 17);
            this.saveButton.Name = EmbeddedStrings.ReadString(4924);
            this.saveButton.Size = new System.Drawing.Size(62, 25);
            this.saveButton.TabIndex = 5;
            this.saveButton.Text = EmbeddedStrings.ReadString(5638);
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.OnCloseButtonClick);
            // 
            // loadButton
            // 
            this.loadButton.AccessibleName = EmbeddedStrings.ReadString(11184);
            this.loadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.loadButton.BackColor = System.Drawing.Color.Gainsboro;
            this.loadButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.loadButton.Location = new System.Drawing.Point(47, 17);
            this.loadButton.Name = EmbeddedStrings.ReadString(155030);
            this.loadButton.Size = new System.Drawing.Size(62, 25);
            this.loadButton.TabIndex = 0;
            this.loadButton.Text = EmbeddedStrings.ReadString(11184);
            this.loadButton.UseVisualStyleBackColor = false;
            this.loadButton.Click += new System.EventHandler(this.OnCloseMenuClick);
            // 
            // thirdChannelPanel
            // 
            this.thirdChannelPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.thirdChannelPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thirdChannelPanel.Controls.Add(this.speakCheckBox);
            this.thirdChannelPanel.Controls.Add(this.primaryRatioBox);
            this.thirdChannelPanel.Controls.Add(this.primaryLimitBox);
            this.thirdChannelPanel.Controls.Add(this.primaryReadingBox);
            this.thirdChannelPanel.Controls.Add(this.thirdChannelLabelA);
            this.thirdChannelPanel.Controls.Add(this.thirdChannelLabelB);
            this.thirdChannelPanel.Controls.Add(this.primaryRatioBar);
            this.thirdChannelPanel.Controls.Add(this.primaryLevelBar);
            this.thirdChannelPanel.Controls.Add(this.scopeLabelA);
            this.thirdChannelPanel.Controls.Add(this.scopeLabelB);
            this.thirdChannelPanel.Controls.Add(this.primaryReadingBar);
            this.thirdChannelPanel.Location = new System.Drawing.Point(8, 318);
            this.thirdChannelPanel.Name = EmbeddedStrings.ReadString(155041);
            this.thirdChannelPanel.Size = new System.Drawing.Size(979, 65);
            this.thirdChannelPanel.TabIndex = 1;
            // 
            // speakCheckBox
            // 
            this.speakCheckBox.AccessibleName = EmbeddedStrings.ReadString(155058);
            this.speakCheckBox.AutoSize = true;
            this.speakCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.speakCheckBox.Checked = true;
            this.speakCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.speakCheckBox.ForeColor = System.Drawing.Color.Gold;
            this.speakCheckBox.Location = new System.Drawing.Point(18, 32);
            this.speakCheckBox.Name = EmbeddedStrings.ReadString(155109);
            this.speakCheckBox.Size = new System.Drawing.Size(59, 17);
            this.speakCheckBox.TabIndex = 0;
            this.speakCheckBox.Text = EmbeddedStrings.ReadString(46585);
            this.speakCheckBox.UseVisualStyleBackColor = false;
            this.speakCheckBox.Click += new System.EventHandler(this.OnThirdChannelCheckedChanged);
            // 
            // primaryRatioBox
            // 
            this.primaryRatioBox.BackColor = System.Drawing.Color.Black;
            this.primaryRatioBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.primaryRatioBox.ForeColor = System.Drawing.Color.Gold;
            this.primaryRatioBox.Location = new System.Drawing.Point(843, 42);
            this.primaryRatioBox.Name = EmbeddedStrings.ReadString(155140);
            this.primaryRatioBox.Size = new System.Drawing.Size(42, 13);
            this.primaryRatioBox.TabIndex = 119;
            this.primaryRatioBox.TabStop = false;
            this.primaryRatioBox.Text = EmbeddedStrings.ReadString(17646);
            // 
            // primaryLimitBox
            // 
            this.primaryLimitBox.BackColor = System.Drawing.Color.Black;
            this.primaryLimitBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.primaryLimitBox.ForeColor = System.Drawing.Color.Gold;
            this.primaryLimitBox.Location = new System.Drawing.Point(505, 42);
            this.primaryLimitBox.Name = EmbeddedStrings.ReadString(155167);
            this.primaryLimitBox.Size = new System.Drawing.Size(42, 13);
            this.primaryLimitBox.TabIndex = 118;
            this.primaryLimitBox.TabStop = false;
            this.primaryLimitBox.Text = EmbeddedStrings.ReadString(24200);
            // 
            // primaryReadingBox
            // 
            this.primaryReadingBox.BackColor = System.Drawing.Color.Black;
            this.primaryReadingBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.primaryReadingBox.ForeColor = System.Drawing.Color.Gold;
            this.primaryReadingBox.Location = new System.Drawing.Point(195, 42);
            this.primaryReadingBox.Name = EmbeddedStrings.ReadString(155198);
            this.primaryReadingBox.Size = new System.Drawing.Size(42, 13);
            this.primaryReadingBox.TabIndex = 117;
            this.primaryReadingBox.TabStop = false;
            this.primaryReadingBox.Text = EmbeddedStrings.ReadString(23807);
            // 
            // thirdChannelLabelA
            // 
            this.thirdChannelLabelA.AutoSize = true;
            this.thirdChannelLabelA.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.thirdChannelLabelA.Location = new System.Drawing.Point(789, 42);
            this.thirdChannelLabelA.Name = EmbeddedStrings.ReadString(4513);
            this.thirdChannelLabelA.Size = new System.Drawing.Size(48, 13);
            this.thirdChannelLabelA.TabIndex = 113;
            this.thirdChannelLabelA.Tag = EmbeddedStrings.ReadString(2410);
            this.thirdChannelLabelA.Text = EmbeddedStrings.ReadString(154564);
            // 
            // thirdChannelLabelB
            // 
            this.thirdChannelLabelB.AutoSize = true;
            this.thirdChannelLabelB.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.thirdChannelLabelB.Location = new System.Drawing.Point(442, 42);
            this.thirdChannelLabelB.Name = EmbeddedStrings.ReadString(155219);
            this.thirdChannelLabelB.Size = new System.Drawing.Size(57, 13);
            this.thirdChannelLabelB.TabIndex = 111;
            this.thirdChannelLabelB.Tag = EmbeddedStrings.ReadString(2410);
            this.thirdChannelLabelB.Text = EmbeddedStrings.ReadString(53180);
            // 
            // primaryRatioBar
            // 
            this.primaryRatioBar.Location = new System.Drawing.Point(724, 10);
            this.primaryRatioBar.Name = EmbeddedStrings.ReadString(151100);
            this.primaryRatioBar.Size = new System.Drawing.Size(180, 45);
            this.primaryRatioBar.TabIndex = 3;
            this.primaryRatioBar.Value = 1;
            this.primaryRatioBar.Scroll += new System.EventHandler(this.OnPrimaryRatioChanged);
            // 
            // primaryLevelBar
            // 
            this.primaryLevelBar.Location = new System.Drawing.Point(381, 10);
            this.primaryLevelBar.Maximum = 6;
            this.primaryLevelBar.Name = EmbeddedStrings.ReadString(151032);
            this.primaryLevelBar.Size = new System.Drawing.Size(180, 45);
            this.primaryLevelBar.TabIndex = 2;
            this.primaryLevelBar.Scroll += new System.EventHandler(this.OnPrimaryLevelChanged);
            // 
            // scopeLabelA
            // 
            this.scopeLabelA.AutoSize = true;
            this.scopeLabelA.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scopeLabelA.ForeColor = System.Drawing.Color.Gold;
            this.scopeLabelA.Location = new System.Drawing.Point(15, 10);
            this.scopeLabelA.Name = EmbeddedStrings.ReadString(76776);
            this.scopeLabelA.Size = new System.Drawing.Size(30, 13);
            this.scopeLabelA.TabIndex = 114;
            this.scopeLabelA.Tag = EmbeddedStrings.ReadString(8351);
            this.scopeLabelA.Text = EmbeddedStrings.ReadString(155234);
            // 
            // scopeLabelB
            // 
            this.scopeLabelB.AutoSize = true;
            this.scopeLabelB.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.scopeLabelB.Location = new System.Drawing.Point(156, 42);
            this.scopeLabelB.Name = EmbeddedStrings.ReadString(28620);
            this.scopeLabelB.Size = new System.Drawing.Size(29, 13);
            this.scopeLabelB.TabIndex = 110;
            this.scopeLabelB.Tag = EmbeddedStrings.ReadString(2410);
            this.scopeLabelB.Text = EmbeddedStrings.ReadString(43583);
            // 
            // primaryReadingBar
            // 
            this.primaryReadingBar.Location = new System.Drawing.Point(81, 10);
            this.primaryReadingBar.Minimum = -20;
            this.primaryReadingBar.Name = EmbeddedStrings.ReadString(150984);
            this.primaryReadingBar.Size = new System.Drawing.Size(180, 45);
            this.primaryReadingBar.TabIndex = 1;
            this.primaryReadingBar.Scroll += new System.EventHandler(this.OnLevelChanged);
            // 
            // scopePanel
            // 
            this.scopePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scopePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scopePanel.Controls.Add(this.scope);
            this.scopePanel.Location = new System.Drawing.Point(7, 9);
            this.scopePanel.Name = EmbeddedStrings.ReadString(873);
            this.scopePanel.Size = new System.Drawing.Size(980, 303);
            this.scopePanel.TabIndex = 11;
            // 
            // scope
            // 
            this.scope.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scope.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.DisplayChannel)(channel1)).Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.DisplayChannel)(channel1)).MouseCursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.SignalLab.NamedCollectionItem)(channel1)).Name = EmbeddedStrings.ReadString(155234);
            channel1Points.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), 0);
            channel1Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Vcl.VclProperty)(channel1Pen)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155241))));
            channel1Pen.Width = 0;
            channel1Points.Pen = channel1Pen;
            channel1Points.Size = ((uint)(1));
            channel1Points.UseChannelColor = false;
            ((Mitov.PlotLab.DisplayChannel)(channel1)).Points = channel1Points;
            ((Mitov.PlotLab.DisplayChannel)(channel1)).XAxisIndex = 0;
            ((Mitov.PlotLab.DisplayChannel)(channel1)).YAxisIndex = 0;
            ((Mitov.PlotLab.DisplayChannel)(channel2)).Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.DisplayChannel)(channel2)).MouseCursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.SignalLab.NamedCollectionItem)(channel2)).Name = EmbeddedStrings.ReadString(154768);
            channel2Points.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), 0);
            channel2Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Vcl.VclProperty)(channel2Pen)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155284))));
            channel2Pen.Width = 0;
            channel2Points.Pen = channel2Pen;
            channel2Points.Size = ((uint)(1));
            channel2Points.UseChannelColor = false;
            ((Mitov.PlotLab.DisplayChannel)(channel2)).Points = channel2Points;
            ((Mitov.PlotLab.DisplayChannel)(channel2)).XAxisIndex = 0;
            ((Mitov.PlotLab.DisplayChannel)(channel2)).YAxisIndex = 0;
            ((Mitov.PlotLab.DisplayChannel)(channel3)).Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            ((Mitov.PlotLab.DisplayChannel)(channel3)).MouseCursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.SignalLab.NamedCollectionItem)(channel3)).Name = EmbeddedStrings.ReadString(154581);
            channel3Points.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), 0);
            channel3Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Vcl.VclProperty)(channel3Pen)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155327))));
            channel3Points.Pen = channel3Pen;
            channel3Points.Size = ((uint)(1));
            ((Mitov.PlotLab.DisplayChannel)(channel3)).Points = channel3Points;
            ((Mitov.PlotLab.DisplayChannel)(channel3)).XAxisIndex = 0;
            ((Mitov.PlotLab.DisplayChannel)(channel3)).YAxisIndex = 0;
            ((Mitov.PlotLab.DisplayChannel)(channel4)).Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.DisplayChannel)(channel4)).MouseCursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.SignalLab.NamedCollectionItem)(channel4)).Name = EmbeddedStrings.ReadString(155370);
            channel4Points.Brush = new Vcl.VclBrush(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))), 0);
            channel4Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Vcl.VclProperty)(channel4Pen)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155377))));
            channel4Points.Pen = channel4Pen;
            channel4Points.Size = ((uint)(1));
            ((Mitov.PlotLab.DisplayChannel)(channel4)).Points = channel4Points;
            ((Mitov.PlotLab.DisplayChannel)(channel4)).XAxisIndex = 0;
            ((Mitov.PlotLab.DisplayChannel)(channel4)).YAxisIndex = 0;
            this.scope.Channels.AddRange(new Mitov.PlotLab.ScopeChannel[] {
            channel1,
            channel2,
            channel3,
            channel4});
            dataViewBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.CustomColorDisplayView)(dataView)).Background = dataViewBackground;
            dataViewBorderPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Vcl.VclProperty)(dataViewBorderPen)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155420))));
            dataViewBorder.Pen = dataViewBorderPen;
            dataView.Border = dataViewBorder;
            this.scope.DataView = dataView;
            ((Mitov.PlotLab.DisplayItemHighlighting)(channelLinksHighlighting)).Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            highlighting.ChannelLinks = channelLinksHighlighting;
            ((Mitov.PlotLab.DisplayItemHighlighting)(channelsHighlighting)).Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.DisplayItemHighlighting)(channelsHighlighting)).HiglightFromMouse = true;
            highlighting.Channels = channelsHighlighting;
            cursorLinksHighlighting.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.DisplayHighlighting)(highlighting)).CursorLinks = cursorLinksHighlighting;
            cursorsHighlighting.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.DisplayHighlighting)(highlighting)).Cursors = cursorsHighlighting;
            ellipsesHighlighting.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            highlighting.Ellipses = ellipsesHighlighting;
            labelsHighlighting.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.DisplayHighlighting)(highlighting)).Labels = labelsHighlighting;
            markersHighlighting.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.DisplayHighlighting)(highlighting)).Markers = markersHighlighting;
            ((Mitov.PlotLab.DisplayOptionalHighlighting)(mouseHitPoint)).Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Mitov.SignalLab.BasicOptionalLabel)(mouseHitPointLabel)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(11)), 0);
            mouseHitPoint.PointLabel = mouseHitPointLabel;
            ((Mitov.PlotLab.DisplayHighlighting)(highlighting)).MouseHitPoint = mouseHitPoint;
            zonesHighlighting.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            highlighting.Zones = zonesHighlighting;
            this.scope.Highlighting = highlighting;
            this.scope.InputPins = inputPins;
            this.scope.InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(1208))));
            legendBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.CustomColorDisplayView)(legend)).Background = legendBackground;
            legendButtons.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            legendButtons.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(legendButtons)).Cursor = System.Windows.Forms.Cursors.Default;
            legendButtons.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(legendButtons)).Enabled = false;
            legendButtons.GlyphColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(legendButtons)).MouseDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(legendButtons)).MouseDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(legendButtons)).MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(legendButtons)).MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.LegendView)(legend)).Buttons = legendButtons;
            ((Mitov.SignalLab.BasicOptionalLabel)(legendChannelLinksCaption)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(13)), 1);
            ((Mitov.PlotLab.BasicLegendGroup)(legendChannelLinks)).Caption = legendChannelLinksCaption;
            ((Mitov.PlotLab.BasicLegendGroup)(legendChannelLinks)).Cursor = System.Windows.Forms.Cursors.Default;
            legend.ChannelLinks = legendChannelLinks;
            ((Mitov.SignalLab.BasicOptionalLabel)(legendChannelsCaption)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(13)), 1);
            ((Mitov.SignalLab.OptionalLabel)(legendChannelsCaption)).Text = EmbeddedStrings.ReadString(107056);
            ((Mitov.PlotLab.BasicLegendGroup)(legendChannels)).Caption = legendChannelsCaption;
            ((Mitov.PlotLab.BasicLegendGroup)(legendChannels)).Cursor = System.Windows.Forms.Cursors.Default;
            legend.Channels = legendChannels;
            ((Mitov.SignalLab.BasicOptionalLabel)(legendCursorLinksCaption)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(13)), 1);
            ((Mitov.PlotLab.BasicLegendGroup)(legendCursorLinks)).Caption = legendCursorLinksCaption;
            ((Mitov.PlotLab.BasicLegendGroup)(legendCursorLinks)).Cursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.PlotLab.DataDisplayLegendView)(legend)).CursorLinks = legendCursorLinks;
            ((Mitov.SignalLab.BasicOptionalLabel)(legendCursorsCaption)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(13)), 1);
            ((Mitov.PlotLab.BasicLegendGroup)(legendCursors)).Caption = legendCursorsCaption;
            ((Mitov.PlotLab.BasicLegendGroup)(legendCursors)).Cursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.PlotLab.DataDisplayLegendView)(legend)).Cursors = legendCursors;
            ((Mitov.SignalLab.BasicOptionalLabel)(legendEllipsesCaption)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(13)), 1);
            ((Mitov.PlotLab.BasicLegendGroup)(legendEllipses)).Caption = legendEllipsesCaption;
            ((Mitov.PlotLab.BasicLegendGroup)(legendEllipses)).Cursor = System.Windows.Forms.Cursors.Default;
            legend.Ellipses = legendEllipses;
            ((Mitov.PlotLab.LegendView)(legend)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(11)), 0);
            ((Vcl.VclProperty)(legend)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155463))));
            ((Mitov.SignalLab.BasicOptionalLabel)(legendLabelsCaption)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(13)), 1);
            ((Mitov.SignalLab.OptionalLabel)(legendLabelsCaption)).Text = EmbeddedStrings.ReadString(17520);
            ((Mitov.PlotLab.BasicLegendGroup)(legendLabels)).Caption = legendLabelsCaption;
            ((Mitov.PlotLab.BasicLegendGroup)(legendLabels)).Cursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.PlotLab.DataDisplayLegendView)(legend)).Labels = legendLabels;
            ((Mitov.SignalLab.BasicOptionalLabel)(legendMarkerGroupsCaption)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(13)), 1);
            ((Mitov.PlotLab.BasicLegendGroup)(legendMarkerGroups)).Caption = legendMarkerGroupsCaption;
            ((Mitov.PlotLab.BasicLegendGroup)(legendMarkerGroups)).Cursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.PlotLab.DataDisplayLegendView)(legend)).MarkerGroups = legendMarkerGroups;
            legendViewSize.Size = ((uint)(100));
            ((Mitov.PlotLab.CustomSizeDisplayView)(legend)).ViewSize = legendViewSize;
            ((Mitov.SignalLab.BasicOptionalLabel)(legendZonesCaption)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(13)), 1);
            ((Mitov.PlotLab.BasicLegendGroup)(legendZones)).Caption = legendZonesCaption;
            ((Mitov.PlotLab.BasicLegendGroup)(legendZones)).Cursor = System.Windows.Forms.Cursors.Default;
            legend.Zones = legendZones;
            this.scope.Legend = legend;
            this.scope.Location = new System.Drawing.Point(4, 3);
            this.scope.Name = EmbeddedStrings.ReadString(1306);
            this.scope.RefreshInterval = ((uint)(100));
            this.scope.Size = new System.Drawing.Size(970, 294);
            this.scope.SizeLimit = ((uint)(0));
            this.scope.TabIndex = 1;
            this.scope.Tag = EmbeddedStrings.ReadString(8351);
            this.scope.Text = EmbeddedStrings.ReadString(86860);
            titleBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.CustomColorDisplayView)(title)).Background = titleBackground;
            ((Mitov.PlotLab.BasicDisplayTitle)(title)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(0))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(21)), 1);
            ((Vcl.VclProperty)(title)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155522))));
            ((Mitov.PlotLab.BasicDisplayTitle)(title)).Text = EmbeddedStrings.ReadString(86860);
            titleViewSize.Size = ((uint)(100));
            ((Mitov.PlotLab.CustomSizeDisplayView)(title)).ViewSize = titleViewSize;
            this.scope.Title = title;
            ((Mitov.PlotLab.BasicDisplayToolBar)(toolBar)).BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(toolBar)).ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            toolBarButtons.Copy = copyToolButton;
            toolBarButtons.Hold = holdToolButton;
            toolBarButtons.Print = printToolButton;
            toolBarButtons.Save = saveToolButton;
            toolBarButtons.Setup = setupToolButton;
            toolBarButtons.XYZoomOn = xyZoomOnToolButton;
            toolBarButtons.ZoomIn = zoomInToolButton;
            toolBarButtons.ZoomMode = zoomModeToolButton;
            toolBarButtons.ZoomNext = zoomNextToolButton;
            toolBarButtons.ZoomOff = zoomOffToolButton;
            toolBarButtons.ZoomOut = zoomOutToolButton;
            toolBarButtons.ZoomPrevious = zoomPreviousToolButton;
            toolBar.Buttons = toolBarButtons;
            ((Mitov.PlotLab.BasicDisplayToolBar)(toolBar)).Cursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.PlotLab.BasicDisplayToolBar)(toolBar)).DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(toolBar)).GlyphColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(toolBar)).MouseDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(toolBar)).MouseDownButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(toolBar)).MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(toolBar)).MouseOverButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Vcl.VclProperty)(toolBarPosition)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155575))));
            toolBar.Position = toolBarPosition;
            ((Mitov.PlotLab.BasicDisplayToolBar)(toolBar)).Visible = false;
            this.scope.ToolBar = toolBar;
            trails.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            trails.Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(11)), 0);
            this.scope.Trails = trails;
            ((Mitov.SignalLab.BasicOptionalLabel)(extraXLabel)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(13)), 1);
            ((Mitov.SignalLab.OptionalLabel)(extraXLabel)).Text = EmbeddedStrings.ReadString(115073);
            ((Mitov.PlotLab.DisplayAxis)(extraXAxis)).AxisLabel = extraXLabel;
            extraXBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.CustomColorDisplayView)(extraXAxis)).Background = extraXBackground;
            ((Mitov.PlotLab.BasicViewButtonSettings)(extraXButton)).Cursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.PlotLab.BasicViewButtonSettings)(extraXButton)).Enabled = false;
            ((Mitov.PlotLab.BasicViewButtonSettings)(extraXButton)).MouseDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(extraXButton)).MouseDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(extraXButton)).MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(extraXButton)).MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.DisplayAxis)(extraXAxis)).Button = extraXButton;
            ((Mitov.PlotLab.DisplayAxis)(extraXAxis)).Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ((Mitov.PlotLab.BasicScopeXAxis)(extraXAxis)).CursorSettings = extraXCursorSettings;
            extraXGridLinesPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            ((Vcl.VclProperty)(extraXGridLinesPen)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155634))));
            extraXGridLines.Pen = extraXGridLinesPen;
            ((Mitov.PlotLab.VisibleDisplayProperty)(extraXGridLines)).Visible = false;
            extraXGrid.Lines = extraXGridLines;
            extraXZeroLinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            ((Vcl.VclProperty)(extraXZeroLinePen)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155677))));
            extraXZeroLine.Pen = extraXZeroLinePen;
            ((Mitov.PlotLab.VisibleDisplayProperty)(extraXZeroLine)).Visible = false;
            extraXGrid.ZeroLine = extraXZeroLine;
            ((Mitov.PlotLab.BasicScopeXAxis)(extraXAxis)).DataView = extraXGrid;
            ((Mitov.PlotLab.DisplayAxis)(extraXAxis)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(11)), 0);
            extraXFormat.Precision = 3;
            ((Mitov.PlotLab.DisplayAxis)(extraXAxis)).Format = extraXFormat;
            ((Vcl.VclProperty)(extraXAxis)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155720))));
            extraXTicksStart.StartFrom = 0D;
            extraXMajorTicks.StartFrom = extraXTicksStart;
            extraXMajorTicks.Step = 10D;
            ((Mitov.PlotLab.TrackingOptionalAxis)(extraXAxis)).MajorTicks = extraXMajorTicks;
            ((Mitov.PlotLab.BasicAxisValue)(extraXMax)).AutoScale = false;
            ((Mitov.PlotLab.BasicRangedAxisValue)(extraXMax)).DataValue = 5000D;
            extraXMaxHigh.Enabled = false;
            extraXMaxHigh.Value = 1000D;
            extraXMaxRange.High = extraXMaxHigh;
            extraXMaxLow.Enabled = false;
            extraXMaxLow.Value = -1000D;
            extraXMaxRange.Low = extraXMaxLow;
            ((Mitov.PlotLab.BasicRangedAxisValue)(extraXMax)).Range = extraXMaxRange;
            extraXMaxTick.Value = 1024D;
            ((Mitov.PlotLab.AxisValue)(extraXMax)).Tick = extraXMaxTick;
            ((Mitov.PlotLab.BasicAxisValue)(extraXMax)).Value = 5000D;
            ((Mitov.PlotLab.DisplayAxis)(extraXAxis)).Max = extraXMax;
            extraXMaxSample.Value = ((uint)(1024));
            ((Mitov.PlotLab.BasicScopeXAxis)(extraXAxis)).MaxSample = extraXMaxSample;
            ((Mitov.PlotLab.BasicAxisValue)(extraXMin)).AutoScale = false;
            ((Mitov.PlotLab.BasicRangedAxisValue)(extraXMin)).DataValue = 50D;
            extraXMinHigh.Enabled = false;
            extraXMinHigh.Value = 1000D;
            extraXMinRange.High = extraXMinHigh;
            extraXMinLow.Enabled = false;
            extraXMinLow.Value = -1000D;
            extraXMinRange.Low = extraXMinLow;
            ((Mitov.PlotLab.BasicRangedAxisValue)(extraXMin)).Range = extraXMinRange;
            extraXMinTick.Value = 0D;
            extraXMin.Tick = extraXMinTick;
            ((Mitov.PlotLab.BasicAxisValue)(extraXMin)).Value = 50D;
            ((Mitov.PlotLab.DisplayAxis)(extraXAxis)).Min = extraXMin;
            ((Mitov.PlotLab.TrackingOptionalAxis)(extraXAxis)).MinorTicks = extraXMinorTicks;
            ((Mitov.PlotLab.BasicDisplayToolBar)(extraXToolBar)).BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(extraXToolBar)).ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            extraXToolBarButtons.ZoomIn = extraXZoomInButton;
            extraXToolBarButtons.ZoomOff = extraXZoomOffButton;
            extraXToolBarButtons.ZoomOneDir = extraXZoomOneDirButton;
            extraXToolBarButtons.ZoomOut = extraXZoomOutButton;
            extraXToolBar.Buttons = extraXToolBarButtons;
            ((Mitov.PlotLab.BasicDisplayToolBar)(extraXToolBar)).Cursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.PlotLab.BasicDisplayToolBar)(extraXToolBar)).DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(extraXToolBar)).GlyphColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(extraXToolBar)).MouseDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(extraXToolBar)).MouseDownButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(extraXToolBar)).MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(extraXToolBar)).MouseOverButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(extraXToolBar)).Visible = false;
            ((Mitov.PlotLab.DisplayAxis)(extraXAxis)).ToolBar = extraXToolBar;
            ((Mitov.PlotLab.TrackingOptionalAxis)(extraXAxis)).TrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicScopeXAxis)(extraXAxis)).UnitScale = extraXUnitScale;
            extraXViewSize.Size = ((uint)(100));
            ((Mitov.PlotLab.CustomSizeDisplayView)(extraXAxis)).ViewSize = extraXViewSize;
            extraXZooming.MousePan = false;
            ((Mitov.PlotLab.BasicDisplayZoom)(extraXZooming)).MouseWheelEnabled = false;
            extraXZoomHigh.Enabled = false;
            extraXZoomHigh.Value = 100000000D;
            extraXZoomRange.High = extraXZoomHigh;
            extraXZoomLow.Enabled = true;
            extraXZoomLow.Value = 1E-07D;
            extraXZoomRange.Low = extraXZoomLow;
            extraXZooming.Range = extraXZoomRange;
            ((Mitov.PlotLab.DisplayAxis)(extraXAxis)).Zooming = extraXZooming;
            ((Mitov.PlotLab.DisplayAxis)(extraXAxis)).ZoomPin = extraXZoomPin;
            extraXAxisItem.Axis = extraXAxis;
            xAxis.AdditionalAxes.AddRange(new Mitov.PlotLab.ScopeXAxesCollectionItem[] {
            extraXAxisItem});
            ((Mitov.SignalLab.BasicOptionalLabel)(xAxisLabel)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(13)), 1);
            ((Mitov.PlotLab.DisplayAxis)(xAxis)).AxisLabel = xAxisLabel;
            xAxisBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.CustomColorDisplayView)(xAxis)).Background = xAxisBackground;
            ((Mitov.PlotLab.BasicViewButtonSettings)(xAxisButton)).Cursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.PlotLab.BasicViewButtonSettings)(xAxisButton)).MouseDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(xAxisButton)).MouseDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(xAxisButton)).MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(xAxisButton)).MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.DisplayAxis)(xAxis)).Button = xAxisButton;
            ((Mitov.PlotLab.DisplayAxis)(xAxis)).Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ((Mitov.PlotLab.BasicScopeXAxis)(xAxis)).CursorSettings = xAxisCursorSettings;
            xAxisGridLinesPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Vcl.VclProperty)(xAxisGridLinesPen)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155789))));
            xAxisGridLines.Pen = xAxisGridLinesPen;
            ((Mitov.PlotLab.VisibleDisplayProperty)(xAxisGridLines)).Visible = false;
            xAxisGrid.Lines = xAxisGridLines;
            xAxisZeroLinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ((Vcl.VclProperty)(xAxisZeroLinePen)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155832))));
            xAxisZeroLine.Pen = xAxisZeroLinePen;
            xAxisGrid.ZeroLine = xAxisZeroLine;
            ((Mitov.PlotLab.BasicScopeXAxis)(xAxis)).DataView = xAxisGrid;
            ((Mitov.PlotLab.DisplayAxis)(xAxis)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(11)), 0);
            xAxisFormat.Precision = 3;
            ((Mitov.PlotLab.DisplayAxis)(xAxis)).Format = xAxisFormat;
            ((Vcl.VclProperty)(xAxis)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155875))));
            xAxisTicksStart.StartFrom = 0D;
            xAxisMajorTicks.StartFrom = xAxisTicksStart;
            xAxisMajorTicks.Step = 10D;
            ((Mitov.PlotLab.TrackingOptionalAxis)(xAxis)).MajorTicks = xAxisMajorTicks;
            ((Mitov.PlotLab.BasicAxisValue)(xAxisMax)).AutoScale = false;
            ((Mitov.PlotLab.BasicRangedAxisValue)(xAxisMax)).DataValue = 5000D;
            xAxisMaxHigh.Enabled = false;
            xAxisMaxHigh.Value = 1000D;
            xAxisMaxRange.High = xAxisMaxHigh;
            xAxisMaxLow.Enabled = false;
            xAxisMaxLow.Value = -1000D;
            xAxisMaxRange.Low = xAxisMaxLow;
            ((Mitov.PlotLab.BasicRangedAxisValue)(xAxisMax)).Range = xAxisMaxRange;
            xAxisMaxTick.Value = 1024D;
            ((Mitov.PlotLab.AxisValue)(xAxisMax)).Tick = xAxisMaxTick;
            ((Mitov.PlotLab.BasicAxisValue)(xAxisMax)).Value = 5000D;
            ((Mitov.PlotLab.DisplayAxis)(xAxis)).Max = xAxisMax;
            xAxisMaxSample.Value = ((uint)(1024));
            ((Mitov.PlotLab.BasicScopeXAxis)(xAxis)).MaxSample = xAxisMaxSample;
            ((Mitov.PlotLab.BasicAxisValue)(xAxisMin)).AutoScale = false;
            ((Mitov.PlotLab.BasicRangedAxisValue)(xAxisMin)).DataValue = 0D;
            xAxisMinHigh.Enabled = false;
            xAxisMinHigh.Value = 1000D;
            xAxisMinRange.High = xAxisMinHigh;
            xAxisMinLow.Enabled = false;
            xAxisMinLow.Value = -1000D;
            xAxisMinRange.Low = xAxisMinLow;
            ((Mitov.PlotLab.BasicRangedAxisValue)(xAxisMin)).Range = xAxisMinRange;
            xAxisMinTick.Value = 0D;
            xAxisMin.Tick = xAxisMinTick;
            ((Mitov.PlotLab.BasicAxisValue)(xAxisMin)).Value = 0D;
            ((Mitov.PlotLab.DisplayAxis)(xAxis)).Min = xAxisMin;
            ((Mitov.PlotLab.TrackingOptionalAxis)(xAxis)).MinorTicks = xAxisMinorTicks;
            ((Mitov.PlotLab.BasicDisplayToolBar)(xAxisToolBar)).BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(xAxisToolBar)).ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            xAxisToolBarButtons.ZoomIn = xAxisZoomInButton;
            xAxisToolBarButtons.ZoomOff = xAxisZoomOffButton;
            xAxisToolBarButtons.ZoomOneDir = xAxisZoomOneDirButton;
            xAxisToolBarButtons.ZoomOut = xAxisZoomOutButton;
            xAxisToolBar.Buttons = xAxisToolBarButtons;
            ((Mitov.PlotLab.BasicDisplayToolBar)(xAxisToolBar)).Cursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.PlotLab.BasicDisplayToolBar)(xAxisToolBar)).DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(xAxisToolBar)).GlyphColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(xAxisToolBar)).MouseDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(xAxisToolBar)).MouseDownButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(xAxisToolBar)).MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(xAxisToolBar)).MouseOverButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(xAxisToolBar)).Visible = false;
            ((Mitov.PlotLab.DisplayAxis)(xAxis)).ToolBar = xAxisToolBar;
            ((Mitov.PlotLab.TrackingOptionalAxis)(xAxis)).TrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicScopeXAxis)(xAxis)).UnitScale = xAxisUnitScale;
            xAxisViewSize.Size = ((uint)(100));
            ((Mitov.PlotLab.CustomSizeDisplayView)(xAxis)).ViewSize = xAxisViewSize;
            ((Mitov.PlotLab.OptionalView)(xAxis)).Visible = false;
            xAxisZoomHigh.Enabled = false;
            xAxisZoomHigh.Value = 100000000D;
            xAxisZoomRange.High = xAxisZoomHigh;
            xAxisZoomLow.Enabled = true;
            xAxisZoomLow.Value = 1E-07D;
            xAxisZoomRange.Low = xAxisZoomLow;
            xAxisZooming.Range = xAxisZoomRange;
            ((Mitov.PlotLab.DisplayAxis)(xAxis)).Zooming = xAxisZooming;
            ((Mitov.PlotLab.DisplayAxis)(xAxis)).ZoomPin = xAxisZoomPin;
            this.scope.XAxis = xAxis;
            this.scope.XInputPins = xInputPins;
            yAxisAutoScaling.Enabled = false;
            yAxisAutoScaling.MaxHistory = ((uint)(20));
            yAxisSpaceAbove.Space = ((uint)(20));
            yAxisSpaceAbove.Threshold = ((uint)(10));
            yAxisAutoScaling.SpaceAbove = yAxisSpaceAbove;
            yAxisSpaceBelow.Space = ((uint)(20));
            yAxisSpaceBelow.Threshold = ((uint)(10));
            yAxisAutoScaling.SpaceBelow = yAxisSpaceBelow;
            ((Mitov.PlotLab.BasicScopeYAxis)(yAxis)).AutoScaling = yAxisAutoScaling;
            ((Mitov.SignalLab.BasicOptionalLabel)(yAxisLabel)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(13)), 1);
            ((Mitov.SignalLab.OptionalLabel)(yAxisLabel)).Text = EmbeddedStrings.ReadString(155924);
            ((Mitov.PlotLab.DisplayAxis)(yAxis)).AxisLabel = yAxisLabel;
            yAxisBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.CustomColorDisplayView)(yAxis)).Background = yAxisBackground;
            ((Mitov.PlotLab.BasicViewButtonSettings)(yAxisButton)).Cursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.PlotLab.BasicViewButtonSettings)(yAxisButton)).Enabled = false;
            ((Mitov.PlotLab.BasicViewButtonSettings)(yAxisButton)).MouseDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(yAxisButton)).MouseDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(yAxisButton)).MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicViewButtonSettings)(yAxisButton)).MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.DisplayAxis)(yAxis)).Button = yAxisButton;
            ((Mitov.PlotLab.DisplayAxis)(yAxis)).Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ((Mitov.PlotLab.BasicScopeYAxis)(yAxis)).CursorSettings = yAxisCursorSettings;
            yAxisGridLinesPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Vcl.VclProperty)(yAxisGridLinesPen)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155929))));
            yAxisGridLines.Pen = yAxisGridLinesPen;
            yAxisGrid.Lines = yAxisGridLines;
            yAxisZeroLinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ((Vcl.VclProperty)(yAxisZeroLinePen)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(155972))));
            yAxisZeroLine.Pen = yAxisZeroLinePen;
            yAxisGrid.ZeroLine = yAxisZeroLine;
            ((Mitov.PlotLab.BasicScopeYAxis)(yAxis)).DataView = yAxisGrid;
            ((Mitov.PlotLab.DisplayAxis)(yAxis)).Font = new Vcl.VclFont(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), EmbeddedStrings.ReadString(1150), 1, 0, true, ((byte)(11)), 0);
            yAxisFormat.Precision = 3;
            ((Mitov.PlotLab.DisplayAxis)(yAxis)).Format = yAxisFormat;
            ((Vcl.VclProperty)(yAxis)).InternalData = ((Vcl.VclBinaryData)(resources.GetObject(EmbeddedStrings.ReadString(156015))));
            yAxisTicksStart.StartFrom = 0D;
            yAxisMajorTicks.StartFrom = yAxisTicksStart;
            yAxisMajorTicks.Step = 10D;
            ((Mitov.PlotLab.TrackingOptionalAxis)(yAxis)).MajorTicks = yAxisMajorTicks;
            ((Mitov.PlotLab.BasicAxisValue)(yAxisMax)).AutoScale = false;
            ((Mitov.PlotLab.BasicRangedAxisValue)(yAxisMax)).DataValue = 20D;
            yAxisMaxHigh.Enabled = false;
            yAxisMaxHigh.Value = 1000D;
            yAxisMaxRange.High = yAxisMaxHigh;
            yAxisMaxLow.Enabled = false;
            yAxisMaxLow.Value = -1000D;
            yAxisMaxRange.Low = yAxisMaxLow;
            ((Mitov.PlotLab.BasicRangedAxisValue)(yAxisMax)).Range = yAxisMaxRange;
            yAxisMaxTick.Value = 0D;
            ((Mitov.PlotLab.AxisValue)(yAxisMax)).Tick = yAxisMaxTick;
            ((Mitov.PlotLab.BasicAxisValue)(yAxisMax)).Value = 20D;
            ((Mitov.PlotLab.DisplayAxis)(yAxis)).Max = yAxisMax;
            ((Mitov.PlotLab.BasicAxisValue)(yAxisMin)).AutoScale = false;
            ((Mitov.PlotLab.BasicRangedAxisValue)(yAxisMin)).DataValue = -20D;
            yAxisMinHigh.Enabled = false;
            yAxisMinHigh.Value = 1000D;
            yAxisMinRange.High = yAxisMinHigh;
            yAxisMinLow.Enabled = false;
            yAxisMinLow.Value = -1000D;
            yAxisMinRange.Low = yAxisMinLow;
            ((Mitov.PlotLab.BasicRangedAxisValue)(yAxisMin)).Range = yAxisMinRange;
            yAxisMinTick.Value = 0D;
            yAxisMin.Tick = yAxisMinTick;
            ((Mitov.PlotLab.BasicAxisValue)(yAxisMin)).Value = -20D;
            ((Mitov.PlotLab.DisplayAxis)(yAxis)).Min = yAxisMin;
            ((Mitov.PlotLab.TrackingOptionalAxis)(yAxis)).MinorTicks = yAxisMinorTicks;
            ((Mitov.PlotLab.BasicDisplayToolBar)(yAxisToolBar)).BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(yAxisToolBar)).ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            yAxisToolBarButtons.ZoomIn = yAxisZoomInButton;
            yAxisToolBarButtons.ZoomOff = yAxisZoomOffButton;
            yAxisToolBarButtons.ZoomOneDir = yAxisZoomOneDirButton;
            yAxisToolBarButtons.ZoomOut = yAxisZoomOutButton;
            yAxisToolBar.Buttons = yAxisToolBarButtons;
            ((Mitov.PlotLab.BasicDisplayToolBar)(yAxisToolBar)).Cursor = System.Windows.Forms.Cursors.Default;
            ((Mitov.PlotLab.BasicDisplayToolBar)(yAxisToolBar)).DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(yAxisToolBar)).GlyphColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(yAxisToolBar)).MouseDownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(yAxisToolBar)).MouseDownButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(yAxisToolBar)).MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(yAxisToolBar)).MouseOverButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            ((Mitov.PlotLab.BasicDisplayToolBar)(yAxisToolBar)).Visible = false;
            ((Mitov.PlotLab.DisplayAxis)(yAxis)).ToolBar = yAxisToolBar;
            ((Mitov.PlotLab.TrackingOptionalAxis)(yAxis)).TrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            yAxisViewSize.Size = ((uint)(100));
            ((Mitov.PlotLab.CustomSizeDisplayView)(yAxis)).ViewSize = yAxisViewSize;
            yAxisZooming.MousePan = false;
            ((Mitov.PlotLab.BasicDisplayZoom)(yAxisZooming)).MouseWheelEnabled = false;
            yAxisZoomHigh.Enabled = false;
            yAxisZoomHigh.Value = 100000000D;
            yAxisZoomRange.High = yAxisZoomHigh;
            yAxisZoomLow.Enabled = true;
            yAxisZoomLow.Value = 1E-07D;
            yAxisZoomRange.Low = yAxisZoomLow;
            yAxisZooming.Range = yAxisZoomRange;
            ((Mitov.PlotLab.DisplayAxis)(yAxis)).Zooming = yAxisZooming;
            ((Mitov.PlotLab.DisplayAxis)(yAxis)).ZoomPin = yAxisZoomPin;
            this.scope.YAxis = yAxis;
            ((Mitov.PlotLab.BasicDisplayZoom)(zooming)).MouseWheelEnabled = false;
            zooming.MouseZoom = false;
            zooming.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.scope.Zooming = zooming;
            // 
            // filePicker
            // 
            this.filePicker.FileName = EmbeddedStrings.ReadString(46758);
            // 
            // saveDialog
            // 
            this.saveDialog.DefaultExt = EmbeddedStrings.ReadString(50836);
            this.saveDialog.Filter = EmbeddedStrings.ReadString(150170);
            // 
            // colorPanel
            // 
            this.colorPanel.Controls.Add(this.scopePanel);
            this.colorPanel.Controls.Add(this.thirdChannelPanel);
            this.colorPanel.Controls.Add(this.secondChannelPanel);
            this.colorPanel.Controls.Add(this.firstChannelPanel);
            this.colorPanel.Controls.Add(this.modePanel);
            this.colorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorPanel.Location = new System.Drawing.Point(0, 0);
            this.colorPanel.Name = EmbeddedStrings.ReadString(3071);
            this.colorPanel.Size = new System.Drawing.Size(995, 601);
            this.colorPanel.TabIndex = 0;
            // 
            // MainForm5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(995, 601);
            this.Controls.Add(this.colorPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = EmbeddedStrings.ReadString(156064);
            this.Text = EmbeddedStrings.ReadString(156064);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.HandleFormLoad);
            this.Shown += new System.EventHandler(this.AnnounceSettings);
            this.firstChannelPanel.ResumeLayout(false);
            this.firstChannelPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LevelTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StageTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmountTrackBar)).EndInit();
            this.secondChannelPanel.ResumeLayout(false);
            this.secondChannelPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondChannelTrackC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondChannelTrackB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondChannelTrackA)).EndInit();
            this.modePanel.ResumeLayout(false);
            this.modePanel.PerformLayout();
            this.thirdChannelPanel.ResumeLayout(false);
            this.thirdChannelPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.primaryRatioBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryLevelBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryReadingBar)).EndInit();
            this.scopePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scope)).EndInit();
            this.colorPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
