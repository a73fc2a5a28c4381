using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        private FlowLayoutPanel controlsPanel;
        private Button altNoticeButton;
        private Button hintButton1;
        private Button hintButton2;
        private Button hintButton3;
        private Button hintButton4;
        private Button hintButton5;
        private Button hintButton6;
        private Button hintButton7;
        private Button modeStepButtonA;
        private Button modeStepButtonB;
        private Button modeStepButtonC;
        private Button modeStepButtonD;
        private Button panelButton1;
        private Button panelButton2;
        private Button panelButton3;
        private Button panelButton4;
        private Button panelButton5;
        private Button panelButton6;
        private Button reloadMacrosButton;
        private Button keyButton;

        /// <summary>
        /// Creates the controls the pieces declare: the menu items in the menu bar, the pages in
        /// the tab control, the other controls one after another in a scrolling panel; each
        /// handler that names one control is joined to it; the buttons declared here, blank like the
        /// others, carry the handlers that name no declared control.
        /// </summary>
        private void InitializeComponent()
        {
            controlsPanel = new FlowLayoutPanel();
            components = new System.ComponentModel.Container();
            toolbarMenu = new System.Windows.Forms.ContextMenuStrip();
            BandButton1 = new System.Windows.Forms.Button();
            ChannelLabel = new System.Windows.Forms.Label();
            clarifierLabel = new System.Windows.Forms.Label();
            infoLabel = new System.Windows.Forms.Label();
            autoNotchLabel = new System.Windows.Forms.Label();
            mainTabs = new System.Windows.Forms.TabControl();
            overviewTab = new System.Windows.Forms.TabPage();
            overviewPanel = new System.Windows.Forms.Panel();
            noticeLabel = new System.Windows.Forms.Label();
            overviewFooter = new System.Windows.Forms.Label();
            overviewNote = new System.Windows.Forms.Label();
            agcButton = new System.Windows.Forms.Button();
            overviewStatusLabel = new System.Windows.Forms.Label();
            overviewValueLabel = new System.Windows.Forms.Label();
            overviewResetButton = new System.Windows.Forms.Button();
            channelsTab = new System.Windows.Forms.TabPage();
            channelsPanel = new System.Windows.Forms.Panel();
            addChannelButton = new System.Windows.Forms.Button();
            removeChannelButton = new System.Windows.Forms.Button();
            moveUpButton = new System.Windows.Forms.Button();
            moveDownButton = new System.Windows.Forms.Button();
            channelsHeader = new System.Windows.Forms.Label();
            editChannelButton = new System.Windows.Forms.Button();
            duplicateChannelButton = new System.Windows.Forms.Button();
            renameChannelButton = new System.Windows.Forms.Button();
            enableChannelButton = new System.Windows.Forms.Button();
            disableChannelButton = new System.Windows.Forms.Button();
            importChannelButton = new System.Windows.Forms.Button();
            channelsToolbarPanel = new System.Windows.Forms.Panel();
            channelsStatusLabel = new System.Windows.Forms.Label();
            BandButton11 = new System.Windows.Forms.Button();
            BandButton10 = new System.Windows.Forms.Button();
            BandButton9 = new System.Windows.Forms.Button();
            BandButton8 = new System.Windows.Forms.Button();
            BandButton7 = new System.Windows.Forms.Button();
            BandButton6 = new System.Windows.Forms.Button();
            BandButton5 = new System.Windows.Forms.Button();
            BandButton4 = new System.Windows.Forms.Button();
            BandButton3 = new System.Windows.Forms.Button();
            BandButton2 = new System.Windows.Forms.Button();
            diagnosticsTab = new System.Windows.Forms.TabPage();
            diagnosticsPanel = new System.Windows.Forms.Panel();
            diagnosticsHeader = new System.Windows.Forms.Label();
            diagnosticsRunButton = new System.Windows.Forms.Button();
            diagnosticsStatusLabel = new System.Windows.Forms.Label();
            compactButton = new System.Windows.Forms.Button();
            diagnosticsClearButton = new System.Windows.Forms.Button();
            autoScrollCheckBox = new System.Windows.Forms.CheckBox();
            showGridCheckBox = new System.Windows.Forms.CheckBox();
            diagnosticsExportButton = new System.Windows.Forms.Button();
            MainButtonIcon = new System.Windows.Forms.PictureBox();
            MainButton = new System.Windows.Forms.Button();
            diagnosticsTimeLabel = new System.Windows.Forms.Label();
            diagnosticsCountLabel = new System.Windows.Forms.Label();
            diagnosticsErrorLabel = new System.Windows.Forms.Label();
            diagnosticsFooterPanel = new System.Windows.Forms.Panel();
            helpButton = new System.Windows.Forms.Button();
            aboutButton = new System.Windows.Forms.Button();
            supportButton = new System.Windows.Forms.Button();
            updateButton = new System.Windows.Forms.Button();
            licenseButton = new System.Windows.Forms.Button();
            versionLabel = new System.Windows.Forms.Label();
            copyrightLabel = new System.Windows.Forms.Label();
            checkUpdatesButton = new System.Windows.Forms.Button();
            buildLabel = new System.Windows.Forms.Label();
            logButton = new System.Windows.Forms.Button();
            reportButton = new System.Windows.Forms.Button();
            exportLogButton = new System.Windows.Forms.Button();
            ActionButton = new System.Windows.Forms.Button();
            calibrationTab = new System.Windows.Forms.TabPage();
            calibrateStartButton = new System.Windows.Forms.Button();
            calibrateStopButton = new System.Windows.Forms.Button();
            macro19Button = new System.Windows.Forms.Button();
            macro18Button = new System.Windows.Forms.Button();
            linearizeButton = new System.Windows.Forms.Button();
            macro16Button = new System.Windows.Forms.Button();
            loadCalibrationButton = new System.Windows.Forms.Button();
            macro14Button = new System.Windows.Forms.Button();
            applyCalibrationButton = new System.Windows.Forms.Button();
            cancelCalibrationButton = new System.Windows.Forms.Button();
            macro12Button = new System.Windows.Forms.Button();
            macro11Button = new System.Windows.Forms.Button();
            finishButton = new System.Windows.Forms.Button();
            exitButton = new System.Windows.Forms.Button();
            helpCalibrationButton = new System.Windows.Forms.Button();
            macro7Button = new System.Windows.Forms.Button();
            macro6Button = new System.Windows.Forms.Button();
            emailButton = new System.Windows.Forms.Button();
            macro4Button = new System.Windows.Forms.Button();
            macro3Button = new System.Windows.Forms.Button();
            macro2Button = new System.Windows.Forms.Button();
            ConnectButton = new System.Windows.Forms.Button();
            calibrationHeader = new System.Windows.Forms.Label();
            calibrationStatusLabel = new System.Windows.Forms.Label();
            calibrationValueLabel = new System.Windows.Forms.Label();
            calibrationUnitLabel = new System.Windows.Forms.Label();
            calibrationNoteLabel = new System.Windows.Forms.Label();
            calibrationRangeLabel = new System.Windows.Forms.Label();
            calibrationOffsetLabel = new System.Windows.Forms.Label();
            calibrationGainLabel = new System.Windows.Forms.Label();
            calibrationErrorLabel = new System.Windows.Forms.Label();
            calibrationTimeLabel = new System.Windows.Forms.Label();
            calibrationCountLabel = new System.Windows.Forms.Label();
            calibrationFooterLabel = new System.Windows.Forms.Label();
            ChannelProgressBar1 = new Mitov.InstrumentLab.ProgressBar();
            progressLabel = new System.Windows.Forms.Label();
            panelE = new System.Windows.Forms.Panel();
            progressHeader = new System.Windows.Forms.Label();
            progressValueLabel = new System.Windows.Forms.Label();
            progressUnitLabel = new System.Windows.Forms.Label();
            progressStatusLabel = new System.Windows.Forms.Label();
            progressNoteLabel = new System.Windows.Forms.Label();
            ChannelProgressBar2 = new Mitov.InstrumentLab.ProgressBar();
            progressRangeLabel = new System.Windows.Forms.Label();
            progressErrorLabel = new System.Windows.Forms.Label();
            progressTimeLabel = new System.Windows.Forms.Label();
            progressCountLabel = new System.Windows.Forms.Label();
            gaugePanel = new System.Windows.Forms.Panel();
            gaugeLabel = new System.Windows.Forms.Label();
            gaugeValueLabel = new System.Windows.Forms.Label();
            gaugeUnitLabel = new System.Windows.Forms.Label();
            gaugeNoteLabel = new System.Windows.Forms.Label();
            gaugeStatusLabel = new System.Windows.Forms.Label();
            gaugeContainerPanel = new System.Windows.Forms.Panel();
            gaugeButtonPanel = new System.Windows.Forms.Panel();
            gaugeStartButton = new System.Windows.Forms.Button();
            gaugeStopButton = new System.Windows.Forms.Button();
            gaugeResetButton = new System.Windows.Forms.Button();
            ChannelProgressBar3 = new Mitov.InstrumentLab.ProgressBar();
            angularGauge = new Mitov.InstrumentLab.AngularGauge();
            angularGaugePanel = new System.Windows.Forms.Panel();
            angularGaugeLabel = new System.Windows.Forms.Label();
            inputPanel = new System.Windows.Forms.Panel();
            FrequencyBox = new System.Windows.Forms.TextBox();
            inputValuePanel = new System.Windows.Forms.Panel();
            EditBox = new System.Windows.Forms.TextBox();
            inputActionPanel = new System.Windows.Forms.Panel();
            BandButton = new System.Windows.Forms.Button();
            CancelButton2 = new System.Windows.Forms.Button();
            HelpButton = new System.Windows.Forms.Button();
            inputHeaderLabel = new System.Windows.Forms.Label();
            inputStatusLabel = new System.Windows.Forms.Label();
            inputUnitLabel = new System.Windows.Forms.Label();
            inputNoteLabel = new System.Windows.Forms.Label();
            inputFooterPanel = new System.Windows.Forms.Panel();
            inputRangeLabel = new System.Windows.Forms.Label();
            inputOffsetLabel = new System.Windows.Forms.Label();
            inputGroupPanel = new System.Windows.Forms.Panel();
            ChannelProgressBar4 = new Mitov.InstrumentLab.ProgressBar();
            ChannelProgressBar5 = new Mitov.InstrumentLab.ProgressBar();
            outputPanel = new System.Windows.Forms.Panel();
            ChannelProgressBar6 = new Mitov.InstrumentLab.ProgressBar();
            outputLabel = new System.Windows.Forms.Label();
            outputActionPanel = new System.Windows.Forms.Panel();
            outputSaveButton = new System.Windows.Forms.Button();
            BandButton13 = new System.Windows.Forms.Button();
            BandButton14 = new System.Windows.Forms.Button();
            outputValuePanel = new System.Windows.Forms.Panel();
            outputValueLabel = new System.Windows.Forms.Label();
            modeCheckBox = new System.Windows.Forms.CheckBox();
            outputUnitLabel = new System.Windows.Forms.Label();
            outputStatusLabel = new System.Windows.Forms.Label();
            outputNoteLabel = new System.Windows.Forms.Label();
            outputErrorLabel = new System.Windows.Forms.Label();
            bandwidthLabel = new System.Windows.Forms.Label();
            outputTimeLabel = new System.Windows.Forms.Label();
            narrowButton = new System.Windows.Forms.Button();
            autoApplyCheckBox = new System.Windows.Forms.CheckBox();
            invertCheckBox = new System.Windows.Forms.CheckBox();
            NoiseReductionCheckBox = new System.Windows.Forms.CheckBox();
            OptionCheckBox = new System.Windows.Forms.CheckBox();
            autoNotchButton = new System.Windows.Forms.Button();
            outputCountLabel = new System.Windows.Forms.Label();
            channelContextMenu = new System.Windows.Forms.ContextMenuStrip();
            cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            menuItemD = new System.Windows.Forms.ToolStripMenuItem();
            deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            menuItemE = new System.Windows.Forms.ToolStripMenuItem();
            menuItemF = new System.Windows.Forms.ToolStripMenuItem();
            gridContextMenu = new System.Windows.Forms.ContextMenuStrip();
            gridSortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gridFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuStrip = new System.Windows.Forms.MenuStrip();
            fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fileSeparator = new System.Windows.Forms.ToolStripSeparator();
            ReconnectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            radioMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            zoomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            filterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            FrequencyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            MacroMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Rate44100Item = new System.Windows.Forms.ToolStripMenuItem();
            DisplayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Rate96000Item = new System.Windows.Forms.ToolStripMenuItem();
            Rate192000Item = new System.Windows.Forms.ToolStripMenuItem();
            defaultRateItem = new System.Windows.Forms.ToolStripMenuItem();
            favoritesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            historyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            previewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pageSetupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            printSeparator = new System.Windows.Forms.ToolStripSeparator();
            importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            treeContextMenu = new System.Windows.Forms.ContextMenuStrip();
            treeExpandMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            treeCollapseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            treeSelectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            treeRefreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            treeDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            treeRenameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            treeMoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            treeCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tabContextMenu = new System.Windows.Forms.ContextMenuStrip();
            tabCloseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TextContextMenu = new System.Windows.Forms.ContextMenuStrip();
            toolbarSearchBox = new System.Windows.Forms.ToolStripTextBox();
            toolbarSeparator = new System.Windows.Forms.ToolStripSeparator();
            CtcssToneBox = new System.Windows.Forms.ToolStripComboBox();
            displayTimer = new System.Windows.Forms.Timer(components);
            statusContextMenu = new System.Windows.Forms.ContextMenuStrip();
            statusCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            logContextMenu = new System.Windows.Forms.ContextMenuStrip();
            logClearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            chartContextMenu = new System.Windows.Forms.ContextMenuStrip();
            chartExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            valueContextMenu = new System.Windows.Forms.ContextMenuStrip();
            valueResetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpToolTip = new System.Windows.Forms.ToolTip(components);
            MenuContext = new System.Windows.Forms.ContextMenuStrip();
            QuickOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            QuickSaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            QuickPrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            QuickExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            QuickHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sessionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sessionStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sessionStopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sessionResetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sessionExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            DefaultContextMenu = new System.Windows.Forms.ContextMenuStrip();
            sessionSearchBox = new System.Windows.Forms.ToolStripTextBox();
            sessionSeparator = new System.Windows.Forms.ToolStripSeparator();
            DcsToneBox = new System.Windows.Forms.ToolStripComboBox();
            sessionHeader = new System.Windows.Forms.Label();
            sessionStatusLabel = new System.Windows.Forms.Label();
            sessionPanel = new System.Windows.Forms.Panel();
            sessionStartButton = new System.Windows.Forms.Button();
            ReadingTextBox = new System.Windows.Forms.TextBox();
            sessionNoteLabel = new System.Windows.Forms.Label();
            actionButton = new System.Windows.Forms.Button();
            clarifierButton = new System.Windows.Forms.Button();
            sessionFooterPanel = new System.Windows.Forms.Panel();
            sessionHeaderPanel = new System.Windows.Forms.Panel();
            SessionOpenButton = new System.Windows.Forms.Button();
            ProfileButton = new System.Windows.Forms.Button();
            sessionCountLabel = new System.Windows.Forms.Label();
            secondaryStatusButton = new System.Windows.Forms.Button();
            SessionCloseButton = new System.Windows.Forms.Button();
            mainStatusButton = new System.Windows.Forms.Button();
            SessionRenameButton = new System.Windows.Forms.Button();
            sessionListPanel = new System.Windows.Forms.Panel();
            sessionMoveUpButton = new System.Windows.Forms.Button();
            keyerButton = new System.Windows.Forms.Button();
            sessionTimeLabel = new System.Windows.Forms.Label();
            sessionDetailLabel = new System.Windows.Forms.Label();
            ToggleButton = new System.Windows.Forms.Button();
            macroFileDialog = new System.Windows.Forms.OpenFileDialog();
            fileContextMenu = new System.Windows.Forms.ContextMenuStrip();
            fileOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ExtraWindowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fileMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            PanelButtonTwo = new System.Windows.Forms.Button();
            PanelButtonOne = new System.Windows.Forms.Button();
            OkButton = new System.Windows.Forms.Button();
            CancelButton = new System.Windows.Forms.Button();
            fileListPanel = new System.Windows.Forms.Panel();
            fileDetailPanel = new System.Windows.Forms.Panel();
            fileNameLabel = new System.Windows.Forms.Label();
            fileSizeLabel = new System.Windows.Forms.Label();
            fileDateLabel = new System.Windows.Forms.Label();
            fileTypeLabel = new System.Windows.Forms.Label();
            fileCountLabel = new System.Windows.Forms.Label();
            fileStatusLabel = new System.Windows.Forms.Label();
            fileErrorLabel = new System.Windows.Forms.Label();
            fileNoteLabel = new System.Windows.Forms.Label();
            filePreviewPanel = new System.Windows.Forms.Panel();
            fileActionPanel = new System.Windows.Forms.Panel();
            fileStatusPanel = new System.Windows.Forms.Panel();
            fileFooterPanel = new System.Windows.Forms.Panel();
            SquelchSlider = new ColorSlider.ColorSlider();
            RfGainSlider = new ColorSlider.ColorSlider();
            AudioSlider = new ColorSlider.ColorSlider();
            VoxDelaySlider = new ColorSlider.ColorSlider();
            VoxGainSlider = new ColorSlider.ColorSlider();
            SpeedSlider = new ColorSlider.ColorSlider();
            MonitorLevelSlider = new ColorSlider.ColorSlider();
            MicGainSlider = new ColorSlider.ColorSlider();
            RequestPowerSlider = new ColorSlider.ColorSlider();
            keyerSpeedSlider = new ColorSlider.ColorSlider();
            KeyerPitchSlider = new ColorSlider.ColorSlider();
            clarifierSlider = new ColorSlider.ColorSlider();
            bandwidthSlider = new ColorSlider.ColorSlider();
            notchSlider = new ColorSlider.ColorSlider();
            agcSlider = new ColorSlider.ColorSlider();
            scaleSlider = new ColorSlider.ColorSlider();
            offsetSlider = new ColorSlider.ColorSlider();
            ratioSlider = new ColorSlider.ColorSlider();
            toleranceSlider = new ColorSlider.ColorSlider();
            smoothingSlider = new ColorSlider.ColorSlider();
            sensitivitySlider = new ColorSlider.ColorSlider();
            colorHeaderLabel = new System.Windows.Forms.Label();
            colorValueLabel = new System.Windows.Forms.Label();
            colorPreviewBox = new System.Windows.Forms.PictureBox();
            colorNameLabel = new System.Windows.Forms.Label();
            colorCodeLabel = new System.Windows.Forms.Label();
            lowSlider = new ColorSlider.ColorSlider();
            highSlider = new ColorSlider.ColorSlider();
            colorContextMenu = new System.Windows.Forms.ContextMenuStrip();
            colorCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            colorPasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            audioScopeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            audioFftMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            colorSeparator = new System.Windows.Forms.ToolStripSeparator();
            imageOpenDialog = new System.Windows.Forms.OpenFileDialog();
            imageBrowseButton = new System.Windows.Forms.Button();
            ConnectedIcon = new System.Windows.Forms.PictureBox();
            DisconnectedIcon = new System.Windows.Forms.PictureBox();
            StatusLabel = new System.Windows.Forms.Label();
            BandButton12 = new System.Windows.Forms.Button();
            MonitorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            imageFlipMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            imageSeparator = new System.Windows.Forms.ToolStripSeparator();
            sliderToolTip = new System.Windows.Forms.ToolTip(components);
            altNoticeButton = new System.Windows.Forms.Button();
            hintButton1 = new System.Windows.Forms.Button();
            hintButton2 = new System.Windows.Forms.Button();
            hintButton3 = new System.Windows.Forms.Button();
            hintButton4 = new System.Windows.Forms.Button();
            hintButton5 = new System.Windows.Forms.Button();
            hintButton6 = new System.Windows.Forms.Button();
            hintButton7 = new System.Windows.Forms.Button();
            modeStepButtonA = new System.Windows.Forms.Button();
            modeStepButtonB = new System.Windows.Forms.Button();
            modeStepButtonC = new System.Windows.Forms.Button();
            modeStepButtonD = new System.Windows.Forms.Button();
            panelButton1 = new System.Windows.Forms.Button();
            panelButton2 = new System.Windows.Forms.Button();
            panelButton3 = new System.Windows.Forms.Button();
            panelButton4 = new System.Windows.Forms.Button();
            panelButton5 = new System.Windows.Forms.Button();
            panelButton6 = new System.Windows.Forms.Button();
            reloadMacrosButton = new System.Windows.Forms.Button();
            keyButton = new System.Windows.Forms.Button();
            mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                cutMenuItem, copyMenuItem, menuItemD, deleteMenuItem, menuItemE, menuItemF, gridSortMenuItem, gridFilterMenuItem,
                fileMenuItem, editMenuItem, fileSeparator, ReconnectMenuItem, saveMenuItem, exitMenuItem, radioMenuItem, zoomMenuItem,
                helpMenuItem, aboutMenuItem, filterMenuItem, FrequencyMenuItem, MacroMenuItem, Rate44100Item, DisplayMenuItem, Rate96000Item,
                Rate192000Item, defaultRateItem, favoritesMenuItem, historyMenuItem, printMenuItem, previewMenuItem, pageSetupMenuItem, exportMenuItem,
                printSeparator, importMenuItem, treeExpandMenuItem, treeCollapseMenuItem, treeSelectMenuItem, treeRefreshMenuItem, treeDeleteMenuItem, treeRenameMenuItem,
                treeMoveMenuItem, treeCopyMenuItem, tabCloseMenuItem, toolbarSearchBox, toolbarSeparator, CtcssToneBox, statusCopyMenuItem, logClearMenuItem,
                chartExportMenuItem, valueResetMenuItem, QuickOpenMenuItem, QuickSaveMenuItem, QuickPrintMenuItem, QuickExportMenuItem, QuickHelpMenuItem, sessionMenuItem,
                sessionStartMenuItem, sessionStopMenuItem, sessionResetMenuItem, sessionExportMenuItem, sessionSearchBox, sessionSeparator, DcsToneBox, fileOpenMenuItem,
                ExtraWindowMenuItem, fileMenuSeparator, colorCopyMenuItem, colorPasteMenuItem, audioScopeMenuItem, audioFftMenuItem, colorSeparator, MonitorMenuItem,
                imageFlipMenuItem, imageSeparator
            });
            mainTabs.TabPages.AddRange(new System.Windows.Forms.TabPage[] { overviewTab, channelsTab, diagnosticsTab, calibrationTab });
            controlsPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
                BandButton1, ChannelLabel, clarifierLabel, infoLabel, autoNotchLabel, mainTabs, overviewPanel, noticeLabel,
                overviewFooter, overviewNote, agcButton, overviewStatusLabel, overviewValueLabel, overviewResetButton, channelsPanel, addChannelButton,
                removeChannelButton, moveUpButton, moveDownButton, channelsHeader, editChannelButton, duplicateChannelButton, renameChannelButton, enableChannelButton,
                disableChannelButton, importChannelButton, channelsToolbarPanel, channelsStatusLabel, BandButton11, BandButton10, BandButton9, BandButton8,
                BandButton7, BandButton6, BandButton5, BandButton4, BandButton3, BandButton2, diagnosticsPanel, diagnosticsHeader,
                diagnosticsRunButton, diagnosticsStatusLabel, compactButton, diagnosticsClearButton, autoScrollCheckBox, showGridCheckBox, diagnosticsExportButton, MainButtonIcon,
                MainButton, diagnosticsTimeLabel, diagnosticsCountLabel, diagnosticsErrorLabel, diagnosticsFooterPanel, helpButton, aboutButton, supportButton,
                updateButton, licenseButton, versionLabel, copyrightLabel, checkUpdatesButton, buildLabel, logButton, reportButton,
                exportLogButton, ActionButton, calibrateStartButton, calibrateStopButton, macro19Button, macro18Button, linearizeButton, macro16Button,
                loadCalibrationButton, macro14Button, applyCalibrationButton, cancelCalibrationButton, macro12Button, macro11Button, finishButton, exitButton,
                helpCalibrationButton, macro7Button, macro6Button, emailButton, macro4Button, macro3Button, macro2Button, ConnectButton,
                calibrationHeader, calibrationStatusLabel, calibrationValueLabel, calibrationUnitLabel, calibrationNoteLabel, calibrationRangeLabel, calibrationOffsetLabel, calibrationGainLabel,
                calibrationErrorLabel, calibrationTimeLabel, calibrationCountLabel, calibrationFooterLabel, ChannelProgressBar1, progressLabel, panelE, progressHeader,
                progressValueLabel, progressUnitLabel, progressStatusLabel, progressNoteLabel, ChannelProgressBar2, progressRangeLabel, progressErrorLabel, progressTimeLabel,
                progressCountLabel, gaugePanel, gaugeLabel, gaugeValueLabel, gaugeUnitLabel, gaugeNoteLabel, gaugeStatusLabel, gaugeContainerPanel,
                gaugeButtonPanel, gaugeStartButton, gaugeStopButton, gaugeResetButton, ChannelProgressBar3, angularGauge, angularGaugePanel, angularGaugeLabel,
                inputPanel, FrequencyBox, inputValuePanel, EditBox, inputActionPanel, BandButton, CancelButton2, HelpButton,
                inputHeaderLabel, inputStatusLabel, inputUnitLabel, inputNoteLabel, inputFooterPanel, inputRangeLabel, inputOffsetLabel, inputGroupPanel,
                ChannelProgressBar4, ChannelProgressBar5, outputPanel, ChannelProgressBar6, outputLabel, outputActionPanel, outputSaveButton, BandButton13,
                BandButton14, outputValuePanel, outputValueLabel, modeCheckBox, outputUnitLabel, outputStatusLabel, outputNoteLabel, outputErrorLabel,
                bandwidthLabel, outputTimeLabel, narrowButton, autoApplyCheckBox, invertCheckBox, NoiseReductionCheckBox, OptionCheckBox, autoNotchButton,
                outputCountLabel, sessionHeader, sessionStatusLabel, sessionPanel, sessionStartButton, ReadingTextBox, sessionNoteLabel, actionButton,
                clarifierButton, sessionFooterPanel, sessionHeaderPanel, SessionOpenButton, ProfileButton, sessionCountLabel, secondaryStatusButton, SessionCloseButton,
                mainStatusButton, SessionRenameButton, sessionListPanel, sessionMoveUpButton, keyerButton, sessionTimeLabel, sessionDetailLabel, ToggleButton,
                PanelButtonTwo, PanelButtonOne, OkButton, CancelButton, fileListPanel, fileDetailPanel, fileNameLabel, fileSizeLabel,
                fileDateLabel, fileTypeLabel, fileCountLabel, fileStatusLabel, fileErrorLabel, fileNoteLabel, filePreviewPanel, fileActionPanel,
                fileStatusPanel, fileFooterPanel, SquelchSlider, RfGainSlider, AudioSlider, VoxDelaySlider, VoxGainSlider, SpeedSlider,
                MonitorLevelSlider, MicGainSlider, RequestPowerSlider, keyerSpeedSlider, KeyerPitchSlider, clarifierSlider, bandwidthSlider, notchSlider,
                agcSlider, scaleSlider, offsetSlider, ratioSlider, toleranceSlider, smoothingSlider, sensitivitySlider, colorHeaderLabel,
                colorValueLabel, colorPreviewBox, colorNameLabel, colorCodeLabel, lowSlider, highSlider, imageBrowseButton, ConnectedIcon,
                DisconnectedIcon, StatusLabel, BandButton12,
                altNoticeButton, hintButton1, hintButton2, hintButton3, hintButton4, hintButton5, hintButton6, hintButton7,
                modeStepButtonA, modeStepButtonB, modeStepButtonC, modeStepButtonD, panelButton1, panelButton2, panelButton3, panelButton4,
                panelButton5, panelButton6, reloadMacrosButton, keyButton
            });
            secondaryStatusButton.Click += OnStateCycleClick;
            mainStatusButton.Click += OnAttenuatorModeClick;
            SessionRenameButton.Click += OnAtuToggleClick;
            SessionCloseButton.Click += UpdateAtuStatus;
            gaugeStartButton.Click += OnPulseAClick;
            gaugeStopButton.Click += OnPulseBClick;
            gaugeResetButton.Click += OnPulseCClick;
            overviewResetButton.Click += OnSplitToggleClick;
            BandButton.Click += OnResetClick;
            CancelButton2.Click += ApplyLowLevelStyles;
            HelpButton.Click += ApplyHighLevelStyles;
            ProfileButton.Click += CycleSubToneButton;
            SessionOpenButton.MouseDown += TuneButtonMouseDown;
            CtcssToneBox.Validating += ValidateCtcssTone;
            DcsToneBox.Validating += ValidateDcsTone;
            calibrationValueLabel.Click += ToggleLockIndicator;
            calibrationStatusLabel.Click += ToggleStatusLabel;
            NoiseReductionCheckBox.CheckedChanged += ToggleNoiseReductionStatus;
            OptionCheckBox.Click += ToggleOptionCheckBox;
            diagnosticsExportButton.Click += ToggleBreakIn;
            showGridCheckBox.Click += ToggleMonitor;
            MainButton.Click += ToggleConnection;
            autoScrollCheckBox.Click += ToggleProcessor;
            diagnosticsClearButton.Click += ToggleEqualizer;
            ActionButton.Click += ShowMemoryChannel;
            checkUpdatesButton.Click += FlashLed;
            duplicateChannelButton.Click += CycleStatusLabel;
            agcButton.Click += OnAgcButtonClick;
            autoApplyCheckBox.CheckedChanged += OnNotchCheckChanged;
            invertCheckBox.CheckedChanged += OnSliderCheckChanged;
            modeCheckBox.Click += OnModeChanged2;
            autoNotchButton.Click += OnAutoNotchClick;
            narrowButton.Click += OnNarrowClick;
            keyerButton.Click += OnKeyerClick;
            sessionMoveUpButton.Click += OnToggleFloatingPanel;
            diagnosticsRunButton.Click += OnVoxClick;
            clarifierButton.Click += OnClarifierClick;
            actionButton.Click += ToggleClarifier;
            Rate44100Item.Click += ToggleRate44100;
            DisplayMenuItem.Click += ToggleRate48000;
            Rate96000Item.Click += ToggleRate96000;
            Rate192000Item.Click += ToggleRate192000;
            defaultRateItem.Click += ToggleDefaultRate;
            aboutMenuItem.Click += ToggleAuxWindow;
            FrequencyBox.KeyDown += FrequencyBoxKeyDown;
            EditBox.KeyDown += OnEditBoxKeyDown;
            copyMenuItem.Click += ShowViewOne;
            deleteMenuItem.Click += ShowViewTwo;
            menuItemE.Click += ShowViewThree;
            cutMenuItem.Click += ShowViewFour;
            menuItemD.Click += ShowViewFive;
            menuItemF.Click += ShowViewSix;
            sessionTimeLabel.Click += ApplyWideMode;
            filterMenuItem.Click += ToggleFilterWindow;
            ConnectButton.Click += SendMacro1;
            macro2Button.Click += SendMacro2;
            macro3Button.Click += SendMacro3;
            macro4Button.Click += SendMacro4;
            emailButton.Click += SendMacro5;
            macro6Button.Click += SendMacro6;
            macro7Button.Click += SendMacro7;
            helpCalibrationButton.Click += SendMacro8;
            exitButton.Click += SendMacro9;
            finishButton.Click += SendMacro10;
            macro11Button.Click += SendMacro11;
            macro12Button.Click += SendMacro12;
            applyCalibrationButton.Click += SendMacro13;
            macro14Button.Click += SendMacro14;
            loadCalibrationButton.Click += SendMacro15;
            macro16Button.Click += SendMacro16;
            linearizeButton.Click += SendMacro17;
            macro18Button.Click += SendMacro18;
            macro19Button.Click += SendMacro19;
            calibrateStopButton.Click += SendMacro20;
            ToggleButton.Click += ToggleButton_Click;
            ExtraWindowMenuItem.Click += ToggleExtraWindow;
            AudioSlider.Scroll += OnAudioScroll;
            RfGainSlider.Scroll += OnRfGainScroll;
            SquelchSlider.Scroll += OnSquelchScroll;
            RequestPowerSlider.Scroll += OnRequestPowerScroll;
            MicGainSlider.Scroll += OnMicGainScroll;
            MonitorLevelSlider.Scroll += OnMonitorLevelScroll;
            SpeedSlider.Scroll += OnSpeedScroll2;
            VoxGainSlider.Scroll += OnVoxGainScroll;
            VoxDelaySlider.Scroll += OnVoxDelayScroll;
            KeyerPitchSlider.Scroll += OnKeyerPitchScroll;
            keyerSpeedSlider.Scroll += OnKeyerSpeedScroll;
            clarifierSlider.Scroll += OnClarifierOffsetScroll;
            bandwidthSlider.Scroll += OnSpeedScroll;
            scaleSlider.Scroll += OnNlLevelScroll;
            agcSlider.Scroll += OnContourLevelScroll;
            notchSlider.Scroll += OnManualNotchScroll;
            offsetSlider.Scroll += OnIfShiftScroll;
            toleranceSlider.Scroll += OnNoiseReductionScroll;
            ratioSlider.Scroll += OnApfLevelScroll;
            smoothingSlider.Scroll += OnAfFrequencyScroll;
            sensitivitySlider.Scroll += OnBfFrequencyScroll;
            highSlider.Scroll += SendOffsetCommand;
            lowSlider.Scroll += SendShiftCommand;
            audioScopeMenuItem.Click += audioScopeMenuItem_Click;
            audioFftMenuItem.Click += audioFftMenuItem_Click;
            MonitorMenuItem.Click += OnToggleMonitorClick;
            radioMenuItem.Click += OpenDisplayWindow;
            exitMenuItem.Click += ToggleSubWindow;
            FrequencyMenuItem.Click += ToggleSecondaryForm;
            MacroMenuItem.Click += ToggleTertiaryForm;
            compactButton.Click += UpdateTxStatus;
            FrequencyBox.MouseDown += FrequencyBoxMouseDown;
            EditBox.MouseDown += OnEditBoxMouseDown;
            CtcssToneBox.SelectedIndexChanged += CtcssToneChanged;
            DcsToneBox.SelectedIndexChanged += DcsToneChanged;
            PanelButtonOne.Click += StepUpOnClick;
            PanelButtonTwo.Click += StepDownOnClick;
            OkButton.Click += SecondaryStepUpOnClick;
            CancelButton.Click += SecondaryStepDownOnClick;
            helpMenuItem.Click += OnOpenHelpLinkClick;
            StatusLabel.Click += OnStatusButtonClick;
            sessionPanel.Click += SendPanelToBack;
            altNoticeButton.Click += ShowAltNotice;
            hintButton1.Click += ShowHintOne;
            hintButton2.Click += ShowHintTwo;
            hintButton3.Click += ShowHintThree;
            hintButton4.Click += ShowHintFour;
            hintButton5.Click += ShowHintFive;
            hintButton6.Click += ShowHintSix;
            hintButton7.Click += ShowHintSeven;
            modeStepButtonA.Click += ShowModeMessageA;
            modeStepButtonB.Click += ShowModeMessageB;
            modeStepButtonC.Click += ShowModeMessageC;
            modeStepButtonD.Click += ShowModeMessageD;
            panelButton1.Click += BringPanelOneToFront;
            panelButton2.Click += BringPanelTwoToFront;
            panelButton3.Click += BringPanelThreeToFront;
            panelButton4.Click += BringPanelFourToFront;
            panelButton5.Click += BringPanelFiveToFront;
            panelButton6.Click += BringPanelSixToFront;
            reloadMacrosButton.Click += OnReloadMacros;
            keyButton.Click += OnPollRadioStatus;
            controlsPanel.Dock = DockStyle.Fill;
            controlsPanel.AutoScroll = true;
            SuspendLayout();
            Controls.Add(controlsPanel);
            Controls.Add(mainMenuStrip);
            MainMenuStrip = mainMenuStrip;
            ClientSize = new System.Drawing.Size(900, 600);
            KeyPreview = true;
            base.Load += HandleFormLoad;
            FormClosing += OnMainFormClosing;
            KeyDown += HandleFunctionKeys;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
