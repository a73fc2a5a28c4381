/*
 * Creates the window's panels and controls, positions them, and attaches their event handlers.
 */
namespace RadioControl {
    public partial class ConfigurationForm2 : System.Windows.Forms.Form {

        /// <summary>
        /// Layout stays suspended until every control is configured, then resumes once.
        /// </summary>
        void InitializeComponent() {
            statusLabel = new System.Windows.Forms.Label();
            audioButton = new System.Windows.Forms.Button();
            bandEdgePanel = new System.Windows.Forms.Panel();
            ShowFlagCheck = new System.Windows.Forms.CheckBox();
            connectButton = new System.Windows.Forms.Button();
            EightBitCheck = new System.Windows.Forms.CheckBox();
            SixteenBitCheck = new System.Windows.Forms.CheckBox();
            spectrumLineLabel = new System.Windows.Forms.Label();
            frequencyLabel = new System.Windows.Forms.Label();
            frequencyInput = new System.Windows.Forms.NumericUpDown();
            frequencyButton = new System.Windows.Forms.Button();
            spectrumPanel = new System.Windows.Forms.Panel();
            ShowVfoBOnlyInSplitCheck = new System.Windows.Forms.CheckBox();
            disconnectButton = new System.Windows.Forms.Button();
            connectionLabel = new System.Windows.Forms.Label();
            resetBandEdgesButton = new System.Windows.Forms.Button();
            bandEdgeWidthLabel = new System.Windows.Forms.Label();
            bandButtonA = new System.Windows.Forms.Button();
            bandLabelD = new System.Windows.Forms.Label();
            bandButtonB = new System.Windows.Forms.Button();
            bandLabelE = new System.Windows.Forms.Label();
            bandButtonC = new System.Windows.Forms.Button();
            bandButtonD = new System.Windows.Forms.Button();
            bandButtonE = new System.Windows.Forms.Button();
            bandButtonF = new System.Windows.Forms.Button();
            bandLabelF = new System.Windows.Forms.Label();
            bandLabelG = new System.Windows.Forms.Label();
            bandLabelH = new System.Windows.Forms.Label();
            bandLabelI = new System.Windows.Forms.Label();
            spectrumFillButton = new System.Windows.Forms.Button();
            infoButton = new System.Windows.Forms.Button();
            bandLabelA = new System.Windows.Forms.Label();
            bandLabelB = new System.Windows.Forms.Label();
            bandLabelC = new System.Windows.Forms.Label();
            spectrumLineButton = new System.Windows.Forms.Button();
            bandPanel = new System.Windows.Forms.Panel();
            bandEdgeWidthBox = new System.Windows.Forms.NumericUpDown();
            bandwidthLabel = new System.Windows.Forms.Label();
            bandEdge10mHigh = new System.Windows.Forms.NumericUpDown();
            bandEdge10mLow = new System.Windows.Forms.NumericUpDown();
            bandEdge15mHigh = new System.Windows.Forms.NumericUpDown();
            bandEdge15mLow = new System.Windows.Forms.NumericUpDown();
            bandEdge20mHigh = new System.Windows.Forms.NumericUpDown();
            bandEdge20mLow = new System.Windows.Forms.NumericUpDown();
            bandEdge6mHigh = new System.Windows.Forms.NumericUpDown();
            bandEdge6mLow = new System.Windows.Forms.NumericUpDown();
            bandEdge12mHigh = new System.Windows.Forms.NumericUpDown();
            bandEdge12mLow = new System.Windows.Forms.NumericUpDown();
            bandEdge17mHigh = new System.Windows.Forms.NumericUpDown();
            bandEdge17mLow = new System.Windows.Forms.NumericUpDown();
            bandEdge30mHigh = new System.Windows.Forms.NumericUpDown();
            bandEdge30mLow = new System.Windows.Forms.NumericUpDown();
            bandEdge40mHigh = new System.Windows.Forms.NumericUpDown();
            bandEdge40mLow = new System.Windows.Forms.NumericUpDown();
            bandEdge60mHigh = new System.Windows.Forms.NumericUpDown();
            bandEdge60mLow = new System.Windows.Forms.NumericUpDown();
            bandEdge80mHigh = new System.Windows.Forms.NumericUpDown();
            bandEdge80mLow = new System.Windows.Forms.NumericUpDown();
            bandEdge160mHigh = new System.Windows.Forms.NumericUpDown();
            bandEdge160mLow = new System.Windows.Forms.NumericUpDown();
            bandResetButton = new System.Windows.Forms.Button();
            bandInfoLabelA = new System.Windows.Forms.Label();
            bandInfoLabelB = new System.Windows.Forms.Label();
            bandInfoLabelC = new System.Windows.Forms.Label();
            bandInfoLabelD = new System.Windows.Forms.Label();
            bandInfoLabelE = new System.Windows.Forms.Label();
            bandInfoLabelF = new System.Windows.Forms.Label();
            bandInfoLabelG = new System.Windows.Forms.Label();
            bandInfoLabelH = new System.Windows.Forms.Label();
            bandInfoLabelI = new System.Windows.Forms.Label();
            bandInfoLabelJ = new System.Windows.Forms.Label();
            bandInfoLabelK = new System.Windows.Forms.Label();
            bandInfoLabelL = new System.Windows.Forms.Label();
            bandInfoLabelM = new System.Windows.Forms.Label();
            bandInfoLabelN = new System.Windows.Forms.Label();
            bandInfoLabelO = new System.Windows.Forms.Label();
            bandInfoLabelP = new System.Windows.Forms.Label();
            bandInfoLabelQ = new System.Windows.Forms.Label();
            bandInfoLabelR = new System.Windows.Forms.Label();
            bandInfoLabelS = new System.Windows.Forms.Label();
            bandInfoLabelT = new System.Windows.Forms.Label();
            bandInfoLabelU = new System.Windows.Forms.Label();
            bandInfoLabelV = new System.Windows.Forms.Label();
            bandInfoLabelW = new System.Windows.Forms.Label();
            bandInfoLabelX = new System.Windows.Forms.Label();
            bandInfoLabelY = new System.Windows.Forms.Label();
            bandInfoLabelZ = new System.Windows.Forms.Label();
            bandInfoLabelAa = new System.Windows.Forms.Label();
            bandInfoLabelAb = new System.Windows.Forms.Label();
            bandInfoLabelAc = new System.Windows.Forms.Label();
            bandInfoLabelAd = new System.Windows.Forms.Label();
            bandInfoLabelAe = new System.Windows.Forms.Label();
            bandInfoLabelAf = new System.Windows.Forms.Label();
            bandInfoLabelAg = new System.Windows.Forms.Label();
            bandInfoLabelAh = new System.Windows.Forms.Label();
            bandInfoLabelAi = new System.Windows.Forms.Label();
            networkPanel = new System.Windows.Forms.Panel();
            ContinuousCheck = new System.Windows.Forms.CheckBox();
            SpotsOnlyCheck = new System.Windows.Forms.CheckBox();
            spotsLabel = new System.Windows.Forms.Label();
            serialPanel = new System.Windows.Forms.Panel();
            audioPanel = new System.Windows.Forms.Panel();
            connectedPanel = new System.Windows.Forms.Panel();
            ipAddressLabel = new System.Windows.Forms.Label();
            splitButton = new System.Windows.Forms.Button();
            IqOutCheckBox = new System.Windows.Forms.CheckBox();
            PassbandTrackCheck = new System.Windows.Forms.CheckBox();
            trackBarLabel = new System.Windows.Forms.Label();
            gainTrackBar = new System.Windows.Forms.TrackBar();
            passbandButton = new System.Windows.Forms.Button();
            modeLabel = new System.Windows.Forms.Label();
            antennaThreeRadio = new System.Windows.Forms.RadioButton();
            antennaTwoRadio = new System.Windows.Forms.RadioButton();
            antennaOneRadio = new System.Windows.Forms.RadioButton();
            vfoLabel = new System.Windows.Forms.Label();
            bandEdgePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(frequencyInput)).BeginInit();
            spectrumPanel.SuspendLayout();
            bandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(bandEdgeWidthBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge10mHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge10mLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge15mHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge15mLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge20mHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge20mLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge6mHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge6mLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge12mHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge12mLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge17mHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge17mLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge30mHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge30mLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge40mHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge40mLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge60mHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge60mLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge80mHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge80mLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge160mHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge160mLow)).BeginInit();
            networkPanel.SuspendLayout();
            serialPanel.SuspendLayout();
            audioPanel.SuspendLayout();
            connectedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gainTrackBar)).BeginInit();
            SuspendLayout();
            // 
            // statusLabel
            // 
            statusLabel.AutoSize = true;
            statusLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            statusLabel.ForeColor = System.Drawing.Color.Gainsboro;
            statusLabel.Location = new System.Drawing.Point(24, 50);
            statusLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            statusLabel.Name = EmbeddedStrings.ReadString(2397);
            statusLabel.Size = new System.Drawing.Size(47, 13);
            statusLabel.TabIndex = 44;
            statusLabel.Tag = EmbeddedStrings.ReadString(2410);
            statusLabel.Text = EmbeddedStrings.ReadString(258474);
            // 
            // audioButton
            // 
            audioButton.BackColor = System.Drawing.Color.Gainsboro;
            audioButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            audioButton.Location = new System.Drawing.Point(27, 71);
            audioButton.Name = EmbeddedStrings.ReadString(5623);
            audioButton.Size = new System.Drawing.Size(71, 23);
            audioButton.TabIndex = 43;
            audioButton.Text = EmbeddedStrings.ReadString(99446);
            audioButton.UseVisualStyleBackColor = false;
            audioButton.Click += new System.EventHandler(OnRefreshClick);
            // 
            // bandEdgePanel
            // 
            bandEdgePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            bandEdgePanel.Controls.Add(ShowFlagCheck);
            bandEdgePanel.Controls.Add(connectButton);
            bandEdgePanel.Controls.Add(EightBitCheck);
            bandEdgePanel.Controls.Add(SixteenBitCheck);
            bandEdgePanel.Controls.Add(spectrumLineLabel);
            bandEdgePanel.Controls.Add(frequencyLabel);
            bandEdgePanel.Controls.Add(frequencyInput);
            bandEdgePanel.Controls.Add(statusLabel);
            bandEdgePanel.Controls.Add(audioButton);
            bandEdgePanel.Location = new System.Drawing.Point(12, 10);
            bandEdgePanel.Name = EmbeddedStrings.ReadString(873);
            bandEdgePanel.Size = new System.Drawing.Size(259, 198);
            bandEdgePanel.TabIndex = 42;
            // 
            // ShowFlagCheck
            // 
            ShowFlagCheck.AutoSize = true;
            ShowFlagCheck.BackColor = System.Drawing.Color.Transparent;
            ShowFlagCheck.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ShowFlagCheck.ForeColor = System.Drawing.Color.Gainsboro;
            ShowFlagCheck.Location = new System.Drawing.Point(156, 50);
            ShowFlagCheck.Name = EmbeddedStrings.ReadString(258782);
            ShowFlagCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ShowFlagCheck.Size = new System.Drawing.Size(74, 17);
            ShowFlagCheck.TabIndex = 52;
            ShowFlagCheck.Tag = EmbeddedStrings.ReadString(2410);
            ShowFlagCheck.Text = EmbeddedStrings.ReadString(258805);
            ShowFlagCheck.UseVisualStyleBackColor = false;
            ShowFlagCheck.Paint += new System.Windows.Forms.PaintEventHandler(PaintDisabledPassbandOnly);
            ShowFlagCheck.MouseClick += new System.Windows.Forms.MouseEventHandler(ApplyShowFlag);
            // 
            // connectButton
            // 
            connectButton.BackColor = System.Drawing.Color.Gainsboro;
            connectButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            connectButton.Location = new System.Drawing.Point(152, 71);
            connectButton.Name = EmbeddedStrings.ReadString(258820);
            connectButton.Size = new System.Drawing.Size(83, 23);
            connectButton.TabIndex = 51;
            connectButton.Text = EmbeddedStrings.ReadString(258487);
            connectButton.UseVisualStyleBackColor = false;
            connectButton.Click += new System.EventHandler(ShowRateOptions);
            // 
            // EightBitCheck
            // 
            EightBitCheck.AutoSize = true;
            EightBitCheck.BackColor = System.Drawing.Color.Transparent;
            EightBitCheck.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            EightBitCheck.ForeColor = System.Drawing.Color.Gainsboro;
            EightBitCheck.Location = new System.Drawing.Point(29, 135);
            EightBitCheck.Name = EmbeddedStrings.ReadString(258849);
            EightBitCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            EightBitCheck.Size = new System.Drawing.Size(65, 17);
            EightBitCheck.TabIndex = 50;
            EightBitCheck.Tag = EmbeddedStrings.ReadString(2410);
            EightBitCheck.Text = EmbeddedStrings.ReadString(258864);
            EightBitCheck.UseVisualStyleBackColor = false;
            EightBitCheck.Paint += new System.Windows.Forms.PaintEventHandler(PaintDisabledAudio24);
            EightBitCheck.MouseClick += new System.Windows.Forms.MouseEventHandler(SetAudio24Bit);
            // 
            // SixteenBitCheck
            // 
            SixteenBitCheck.AutoSize = true;
            SixteenBitCheck.BackColor = System.Drawing.Color.Transparent;
            SixteenBitCheck.Checked = true;
            SixteenBitCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            SixteenBitCheck.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            SixteenBitCheck.ForeColor = System.Drawing.Color.Gainsboro;
            SixteenBitCheck.Location = new System.Drawing.Point(29, 112);
            SixteenBitCheck.Name = EmbeddedStrings.ReadString(258879);
            SixteenBitCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            SixteenBitCheck.Size = new System.Drawing.Size(65, 17);
            SixteenBitCheck.TabIndex = 49;
            SixteenBitCheck.Tag = EmbeddedStrings.ReadString(2410);
            SixteenBitCheck.Text = EmbeddedStrings.ReadString(258894);
            SixteenBitCheck.UseVisualStyleBackColor = false;
            SixteenBitCheck.Paint += new System.Windows.Forms.PaintEventHandler(PaintDisabledAudio16);
            SixteenBitCheck.MouseClick += new System.Windows.Forms.MouseEventHandler(SetAudio16Bit);
            // 
            // spectrumLineLabel
            // 
            spectrumLineLabel.AutoSize = true;
            spectrumLineLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            spectrumLineLabel.ForeColor = System.Drawing.Color.Gold;
            spectrumLineLabel.Location = new System.Drawing.Point(16, 12);
            spectrumLineLabel.Name = EmbeddedStrings.ReadString(4390);
            spectrumLineLabel.Size = new System.Drawing.Size(135, 16);
            spectrumLineLabel.TabIndex = 48;
            spectrumLineLabel.Tag = EmbeddedStrings.ReadString(8351);
            spectrumLineLabel.Text = EmbeddedStrings.ReadString(258909);
            // 
            // frequencyLabel
            // 
            frequencyLabel.AutoSize = true;
            frequencyLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            frequencyLabel.ForeColor = System.Drawing.Color.Gainsboro;
            frequencyLabel.Location = new System.Drawing.Point(153, 109);
            frequencyLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            frequencyLabel.Name = EmbeddedStrings.ReadString(2506);
            frequencyLabel.Size = new System.Drawing.Size(81, 13);
            frequencyLabel.TabIndex = 47;
            frequencyLabel.Tag = EmbeddedStrings.ReadString(2410);
            frequencyLabel.Text = EmbeddedStrings.ReadString(258944);
            // 
            // frequencyInput
            // 
            frequencyInput.Location = new System.Drawing.Point(165, 131);
            frequencyInput.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            frequencyInput.Minimum = new decimal(new int[] {
            15000,
            0,
            0,
            int.MinValue});
            frequencyInput.Name = EmbeddedStrings.ReadString(258971);
            frequencyInput.Size = new System.Drawing.Size(56, 20);
            frequencyInput.TabIndex = 46;
            frequencyInput.ValueChanged += new System.EventHandler(OnFrequencyChanged);
            // 
            // frequencyButton
            // 
            frequencyButton.BackColor = System.Drawing.Color.Gainsboro;
            frequencyButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            frequencyButton.Location = new System.Drawing.Point(562, 8);
            frequencyButton.Name = EmbeddedStrings.ReadString(4956);
            frequencyButton.Size = new System.Drawing.Size(75, 23);
            frequencyButton.TabIndex = 48;
            frequencyButton.Text = EmbeddedStrings.ReadString(4971);
            frequencyButton.UseVisualStyleBackColor = false;
            frequencyButton.Click += new System.EventHandler(OnInfoClick);
            // 
            // spectrumPanel
            // 
            spectrumPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            spectrumPanel.Controls.Add(ShowVfoBOnlyInSplitCheck);
            spectrumPanel.Controls.Add(disconnectButton);
            spectrumPanel.Controls.Add(connectionLabel);
            spectrumPanel.Controls.Add(resetBandEdgesButton);
            spectrumPanel.Controls.Add(bandEdgeWidthLabel);
            spectrumPanel.Controls.Add(bandButtonA);
            spectrumPanel.Controls.Add(bandLabelD);
            spectrumPanel.Controls.Add(bandButtonB);
            spectrumPanel.Controls.Add(bandLabelE);
            spectrumPanel.Controls.Add(bandButtonC);
            spectrumPanel.Controls.Add(bandButtonD);
            spectrumPanel.Controls.Add(bandButtonE);
            spectrumPanel.Controls.Add(bandButtonF);
            spectrumPanel.Controls.Add(bandLabelF);
            spectrumPanel.Controls.Add(bandLabelG);
            spectrumPanel.Controls.Add(bandLabelH);
            spectrumPanel.Controls.Add(bandLabelI);
            spectrumPanel.Controls.Add(spectrumFillButton);
            spectrumPanel.Controls.Add(infoButton);
            spectrumPanel.Controls.Add(bandLabelA);
            spectrumPanel.Controls.Add(bandLabelB);
            spectrumPanel.Controls.Add(bandLabelC);
            spectrumPanel.Location = new System.Drawing.Point(12, 214);
            spectrumPanel.Name = EmbeddedStrings.ReadString(2260);
            spectrumPanel.Size = new System.Drawing.Size(259, 362);
            spectrumPanel.TabIndex = 49;
            // 
            // ShowVfoBOnlyInSplitCheck
            // 
            ShowVfoBOnlyInSplitCheck.AutoSize = true;
            ShowVfoBOnlyInSplitCheck.BackColor = System.Drawing.Color.Transparent;
            ShowVfoBOnlyInSplitCheck.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ShowVfoBOnlyInSplitCheck.ForeColor = System.Drawing.Color.Gainsboro;
            ShowVfoBOnlyInSplitCheck.Location = new System.Drawing.Point(19, 324);
            ShowVfoBOnlyInSplitCheck.Name = EmbeddedStrings.ReadString(259000);
            ShowVfoBOnlyInSplitCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ShowVfoBOnlyInSplitCheck.Size = new System.Drawing.Size(223, 17);
            ShowVfoBOnlyInSplitCheck.TabIndex = 83;
            ShowVfoBOnlyInSplitCheck.Tag = EmbeddedStrings.ReadString(2410);
            ShowVfoBOnlyInSplitCheck.Text = EmbeddedStrings.ReadString(259021);
            ShowVfoBOnlyInSplitCheck.UseVisualStyleBackColor = false;
            ShowVfoBOnlyInSplitCheck.MouseClick += new System.Windows.Forms.MouseEventHandler(ShowVfoBOnlyInSplitChanged);
            // 
            // disconnectButton
            // 
            disconnectButton.BackColor = System.Drawing.Color.Gainsboro;
            disconnectButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            disconnectButton.Location = new System.Drawing.Point(157, 292);
            disconnectButton.Name = EmbeddedStrings.ReadString(259088);
            disconnectButton.Size = new System.Drawing.Size(56, 23);
            disconnectButton.TabIndex = 82;
            disconnectButton.Text = EmbeddedStrings.ReadString(259123);
            disconnectButton.UseVisualStyleBackColor = false;
            disconnectButton.Click += new System.EventHandler(ChooseCrosshairColor);
            // 
            // connectionLabel
            // 
            connectionLabel.AutoSize = true;
            connectionLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            connectionLabel.ForeColor = System.Drawing.Color.Gainsboro;
            connectionLabel.Location = new System.Drawing.Point(65, 296);
            connectionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            connectionLabel.Name = EmbeddedStrings.ReadString(4296);
            connectionLabel.Size = new System.Drawing.Size(59, 13);
            connectionLabel.TabIndex = 81;
            connectionLabel.Tag = EmbeddedStrings.ReadString(2410);
            connectionLabel.Text = EmbeddedStrings.ReadString(162935);
            // 
            // resetBandEdgesButton
            // 
            resetBandEdgesButton.BackColor = System.Drawing.Color.Gainsboro;
            resetBandEdgesButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            resetBandEdgesButton.Location = new System.Drawing.Point(157, 263);
            resetBandEdgesButton.Name = EmbeddedStrings.ReadString(259136);
            resetBandEdgesButton.Size = new System.Drawing.Size(56, 23);
            resetBandEdgesButton.TabIndex = 80;
            resetBandEdgesButton.Text = EmbeddedStrings.ReadString(259123);
            resetBandEdgesButton.UseVisualStyleBackColor = false;
            resetBandEdgesButton.Click += new System.EventHandler(ChoosePeakHoldColor);
            // 
            // bandEdgeWidthLabel
            // 
            bandEdgeWidthLabel.AutoSize = true;
            bandEdgeWidthLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandEdgeWidthLabel.ForeColor = System.Drawing.Color.Gainsboro;
            bandEdgeWidthLabel.Location = new System.Drawing.Point(58, 268);
            bandEdgeWidthLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandEdgeWidthLabel.Name = EmbeddedStrings.ReadString(29363);
            bandEdgeWidthLabel.Size = new System.Drawing.Size(66, 13);
            bandEdgeWidthLabel.TabIndex = 79;
            bandEdgeWidthLabel.Tag = EmbeddedStrings.ReadString(2410);
            bandEdgeWidthLabel.Text = EmbeddedStrings.ReadString(259169);
            // 
            // bandButtonA
            // 
            bandButtonA.BackColor = System.Drawing.Color.Gainsboro;
            bandButtonA.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bandButtonA.Location = new System.Drawing.Point(157, 234);
            bandButtonA.Name = EmbeddedStrings.ReadString(259188);
            bandButtonA.Size = new System.Drawing.Size(56, 23);
            bandButtonA.TabIndex = 78;
            bandButtonA.Text = EmbeddedStrings.ReadString(259123);
            bandButtonA.UseVisualStyleBackColor = false;
            bandButtonA.Click += new System.EventHandler(ChooseSplitPassbandColor);
            // 
            // bandLabelD
            // 
            bandLabelD.AutoSize = true;
            bandLabelD.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandLabelD.ForeColor = System.Drawing.Color.Gainsboro;
            bandLabelD.Location = new System.Drawing.Point(33, 239);
            bandLabelD.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandLabelD.Name = EmbeddedStrings.ReadString(29777);
            bandLabelD.Size = new System.Drawing.Size(91, 13);
            bandLabelD.TabIndex = 77;
            bandLabelD.Tag = EmbeddedStrings.ReadString(2410);
            bandLabelD.Text = EmbeddedStrings.ReadString(259227);
            // 
            // bandButtonB
            // 
            bandButtonB.BackColor = System.Drawing.Color.Gainsboro;
            bandButtonB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bandButtonB.Location = new System.Drawing.Point(157, 89);
            bandButtonB.Name = EmbeddedStrings.ReadString(259256);
            bandButtonB.Size = new System.Drawing.Size(56, 23);
            bandButtonB.TabIndex = 76;
            bandButtonB.Text = EmbeddedStrings.ReadString(259123);
            bandButtonB.UseVisualStyleBackColor = false;
            bandButtonB.Click += new System.EventHandler(ChooseGridColor);
            // 
            // bandLabelE
            // 
            bandLabelE.AutoSize = true;
            bandLabelE.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandLabelE.ForeColor = System.Drawing.Color.Gainsboro;
            bandLabelE.Location = new System.Drawing.Point(37, 94);
            bandLabelE.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandLabelE.Name = EmbeddedStrings.ReadString(9141);
            bandLabelE.Size = new System.Drawing.Size(87, 13);
            bandLabelE.TabIndex = 75;
            bandLabelE.Tag = EmbeddedStrings.ReadString(2410);
            bandLabelE.Text = EmbeddedStrings.ReadString(259297);
            // 
            // bandButtonC
            // 
            bandButtonC.BackColor = System.Drawing.Color.Gainsboro;
            bandButtonC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bandButtonC.Location = new System.Drawing.Point(157, 205);
            bandButtonC.Name = EmbeddedStrings.ReadString(259324);
            bandButtonC.Size = new System.Drawing.Size(56, 23);
            bandButtonC.TabIndex = 74;
            bandButtonC.Text = EmbeddedStrings.ReadString(259123);
            bandButtonC.UseVisualStyleBackColor = false;
            bandButtonC.Click += new System.EventHandler(ChooseVfoBPassbandColor);
            // 
            // bandButtonD
            // 
            bandButtonD.BackColor = System.Drawing.Color.Gainsboro;
            bandButtonD.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bandButtonD.Location = new System.Drawing.Point(157, 176);
            bandButtonD.Name = EmbeddedStrings.ReadString(259365);
            bandButtonD.Size = new System.Drawing.Size(56, 23);
            bandButtonD.TabIndex = 73;
            bandButtonD.Text = EmbeddedStrings.ReadString(259123);
            bandButtonD.UseVisualStyleBackColor = false;
            bandButtonD.Click += new System.EventHandler(ChooseVfoBMarkerColor);
            // 
            // bandButtonE
            // 
            bandButtonE.BackColor = System.Drawing.Color.Gainsboro;
            bandButtonE.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bandButtonE.Location = new System.Drawing.Point(157, 147);
            bandButtonE.Name = EmbeddedStrings.ReadString(259402);
            bandButtonE.Size = new System.Drawing.Size(56, 23);
            bandButtonE.TabIndex = 72;
            bandButtonE.Text = EmbeddedStrings.ReadString(259123);
            bandButtonE.UseVisualStyleBackColor = false;
            bandButtonE.Click += new System.EventHandler(ChooseVfoAPassbandColor);
            // 
            // bandButtonF
            // 
            bandButtonF.BackColor = System.Drawing.Color.Gainsboro;
            bandButtonF.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bandButtonF.Location = new System.Drawing.Point(157, 118);
            bandButtonF.Name = EmbeddedStrings.ReadString(259443);
            bandButtonF.Size = new System.Drawing.Size(56, 23);
            bandButtonF.TabIndex = 71;
            bandButtonF.Text = EmbeddedStrings.ReadString(259123);
            bandButtonF.UseVisualStyleBackColor = false;
            bandButtonF.Click += new System.EventHandler(ChooseVfoAMarkerColor);
            // 
            // bandLabelF
            // 
            bandLabelF.AutoSize = true;
            bandLabelF.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandLabelF.ForeColor = System.Drawing.Color.Gainsboro;
            bandLabelF.Location = new System.Drawing.Point(22, 210);
            bandLabelF.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandLabelF.Name = EmbeddedStrings.ReadString(9415);
            bandLabelF.Size = new System.Drawing.Size(102, 13);
            bandLabelF.TabIndex = 70;
            bandLabelF.Tag = EmbeddedStrings.ReadString(2410);
            bandLabelF.Text = EmbeddedStrings.ReadString(259480);
            // 
            // bandLabelG
            // 
            bandLabelG.AutoSize = true;
            bandLabelG.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandLabelG.ForeColor = System.Drawing.Color.Gainsboro;
            bandLabelG.Location = new System.Drawing.Point(38, 181);
            bandLabelG.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandLabelG.Name = EmbeddedStrings.ReadString(8855);
            bandLabelG.Size = new System.Drawing.Size(86, 13);
            bandLabelG.TabIndex = 69;
            bandLabelG.Tag = EmbeddedStrings.ReadString(2410);
            bandLabelG.Text = EmbeddedStrings.ReadString(259509);
            // 
            // bandLabelH
            // 
            bandLabelH.AutoSize = true;
            bandLabelH.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandLabelH.ForeColor = System.Drawing.Color.Gainsboro;
            bandLabelH.Location = new System.Drawing.Point(22, 152);
            bandLabelH.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandLabelH.Name = EmbeddedStrings.ReadString(8592);
            bandLabelH.Size = new System.Drawing.Size(102, 13);
            bandLabelH.TabIndex = 68;
            bandLabelH.Tag = EmbeddedStrings.ReadString(2410);
            bandLabelH.Text = EmbeddedStrings.ReadString(259534);
            // 
            // bandLabelI
            // 
            bandLabelI.AutoSize = true;
            bandLabelI.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandLabelI.ForeColor = System.Drawing.Color.Gainsboro;
            bandLabelI.Location = new System.Drawing.Point(38, 123);
            bandLabelI.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandLabelI.Name = EmbeddedStrings.ReadString(4772);
            bandLabelI.Size = new System.Drawing.Size(86, 13);
            bandLabelI.TabIndex = 67;
            bandLabelI.Tag = EmbeddedStrings.ReadString(2410);
            bandLabelI.Text = EmbeddedStrings.ReadString(259563);
            // 
            // spectrumFillButton
            // 
            spectrumFillButton.BackColor = System.Drawing.Color.Gainsboro;
            spectrumFillButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            spectrumFillButton.Location = new System.Drawing.Point(157, 60);
            spectrumFillButton.Name = EmbeddedStrings.ReadString(259588);
            spectrumFillButton.Size = new System.Drawing.Size(56, 23);
            spectrumFillButton.TabIndex = 53;
            spectrumFillButton.Text = EmbeddedStrings.ReadString(259123);
            spectrumFillButton.UseVisualStyleBackColor = false;
            spectrumFillButton.Click += new System.EventHandler(OnSpectrumFillColorClick);
            // 
            // infoButton
            // 
            infoButton.BackColor = System.Drawing.Color.Gainsboro;
            infoButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            infoButton.Location = new System.Drawing.Point(157, 31);
            infoButton.Name = EmbeddedStrings.ReadString(259619);
            infoButton.Size = new System.Drawing.Size(56, 23);
            infoButton.TabIndex = 52;
            infoButton.Text = EmbeddedStrings.ReadString(259123);
            infoButton.UseVisualStyleBackColor = false;
            infoButton.Click += new System.EventHandler(OnSpectrumLineColorClick);
            // 
            // bandLabelA
            // 
            bandLabelA.AutoSize = true;
            bandLabelA.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandLabelA.ForeColor = System.Drawing.Color.Gainsboro;
            bandLabelA.Location = new System.Drawing.Point(44, 67);
            bandLabelA.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandLabelA.Name = EmbeddedStrings.ReadString(4730);
            bandLabelA.Size = new System.Drawing.Size(80, 13);
            bandLabelA.TabIndex = 51;
            bandLabelA.Tag = EmbeddedStrings.ReadString(2410);
            bandLabelA.Text = EmbeddedStrings.ReadString(259652);
            // 
            // bandLabelB
            // 
            bandLabelB.AutoSize = true;
            bandLabelB.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandLabelB.ForeColor = System.Drawing.Color.Gainsboro;
            bandLabelB.Location = new System.Drawing.Point(64, 36);
            bandLabelB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandLabelB.Name = EmbeddedStrings.ReadString(4607);
            bandLabelB.Size = new System.Drawing.Size(60, 13);
            bandLabelB.TabIndex = 50;
            bandLabelB.Tag = EmbeddedStrings.ReadString(2410);
            bandLabelB.Text = EmbeddedStrings.ReadString(259679);
            // 
            // bandLabelC
            // 
            bandLabelC.AutoSize = true;
            bandLabelC.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandLabelC.ForeColor = System.Drawing.Color.Gold;
            bandLabelC.Location = new System.Drawing.Point(16, 12);
            bandLabelC.Name = EmbeddedStrings.ReadString(4513);
            bandLabelC.Size = new System.Drawing.Size(122, 16);
            bandLabelC.TabIndex = 49;
            bandLabelC.Tag = EmbeddedStrings.ReadString(8351);
            bandLabelC.Text = EmbeddedStrings.ReadString(259696);
            // 
            // spectrumLineButton
            // 
            spectrumLineButton.BackColor = System.Drawing.Color.Gainsboro;
            spectrumLineButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            spectrumLineButton.Location = new System.Drawing.Point(26, 8);
            spectrumLineButton.Name = EmbeddedStrings.ReadString(11313);
            spectrumLineButton.Size = new System.Drawing.Size(75, 23);
            spectrumLineButton.TabIndex = 50;
            spectrumLineButton.Text = EmbeddedStrings.ReadString(11184);
            spectrumLineButton.UseVisualStyleBackColor = false;
            spectrumLineButton.Click += new System.EventHandler(SaveButtonClick);
            // 
            // bandPanel
            // 
            bandPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            bandPanel.Controls.Add(bandEdgeWidthBox);
            bandPanel.Controls.Add(bandwidthLabel);
            bandPanel.Controls.Add(bandEdge10mHigh);
            bandPanel.Controls.Add(bandEdge10mLow);
            bandPanel.Controls.Add(bandEdge15mHigh);
            bandPanel.Controls.Add(bandEdge15mLow);
            bandPanel.Controls.Add(bandEdge20mHigh);
            bandPanel.Controls.Add(bandEdge20mLow);
            bandPanel.Controls.Add(bandEdge6mHigh);
            bandPanel.Controls.Add(bandEdge6mLow);
            bandPanel.Controls.Add(bandEdge12mHigh);
            bandPanel.Controls.Add(bandEdge12mLow);
            bandPanel.Controls.Add(bandEdge17mHigh);
            bandPanel.Controls.Add(bandEdge17mLow);
            bandPanel.Controls.Add(bandEdge30mHigh);
            bandPanel.Controls.Add(bandEdge30mLow);
            bandPanel.Controls.Add(bandEdge40mHigh);
            bandPanel.Controls.Add(bandEdge40mLow);
            bandPanel.Controls.Add(bandEdge60mHigh);
            bandPanel.Controls.Add(bandEdge60mLow);
            bandPanel.Controls.Add(bandEdge80mHigh);
            bandPanel.Controls.Add(bandEdge80mLow);
            bandPanel.Controls.Add(bandEdge160mHigh);
            bandPanel.Controls.Add(bandEdge160mLow);
            bandPanel.Controls.Add(bandResetButton);
            bandPanel.Controls.Add(bandInfoLabelA);
            bandPanel.Controls.Add(bandInfoLabelB);
            bandPanel.Controls.Add(bandInfoLabelC);
            bandPanel.Controls.Add(bandInfoLabelD);
            bandPanel.Controls.Add(bandInfoLabelE);
            bandPanel.Controls.Add(bandInfoLabelF);
            bandPanel.Controls.Add(bandInfoLabelG);
            bandPanel.Controls.Add(bandInfoLabelH);
            bandPanel.Controls.Add(bandInfoLabelI);
            bandPanel.Controls.Add(bandInfoLabelJ);
            bandPanel.Controls.Add(bandInfoLabelK);
            bandPanel.Controls.Add(bandInfoLabelL);
            bandPanel.Controls.Add(bandInfoLabelM);
            bandPanel.Controls.Add(bandInfoLabelN);
            bandPanel.Controls.Add(bandInfoLabelO);
            bandPanel.Controls.Add(bandInfoLabelP);
            bandPanel.Controls.Add(bandInfoLabelQ);
            bandPanel.Controls.Add(bandInfoLabelR);
            bandPanel.Controls.Add(bandInfoLabelS);
            bandPanel.Controls.Add(bandInfoLabelT);
            bandPanel.Controls.Add(bandInfoLabelU);
            bandPanel.Controls.Add(bandInfoLabelV);
            bandPanel.Controls.Add(bandInfoLabelW);
            bandPanel.Controls.Add(bandInfoLabelX);
            bandPanel.Controls.Add(bandInfoLabelY);
            bandPanel.Controls.Add(bandInfoLabelZ);
            bandPanel.Controls.Add(bandInfoLabelAa);
            bandPanel.Controls.Add(bandInfoLabelAb);
            bandPanel.Controls.Add(bandInfoLabelAc);
            bandPanel.Controls.Add(bandInfoLabelAd);
            bandPanel.Controls.Add(bandInfoLabelAe);
            bandPanel.Controls.Add(bandInfoLabelAf);
            bandPanel.Controls.Add(bandInfoLabelAg);
            bandPanel.Controls.Add(bandInfoLabelAh);
            bandPanel.Controls.Add(bandInfoLabelAi);
            bandPanel.Location = new System.Drawing.Point(277, 10);
            bandPanel.Name = EmbeddedStrings.ReadString(4338);
            bandPanel.Size = new System.Drawing.Size(394, 487);
            bandPanel.TabIndex = 52;
            // 
            // bandEdgeWidthBox
            // 
            bandEdgeWidthBox.Location = new System.Drawing.Point(334, 436);
            bandEdgeWidthBox.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            bandEdgeWidthBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            bandEdgeWidthBox.Name = EmbeddedStrings.ReadString(259727);
            bandEdgeWidthBox.Size = new System.Drawing.Size(38, 20);
            bandEdgeWidthBox.TabIndex = 132;
            bandEdgeWidthBox.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            bandEdgeWidthBox.ValueChanged += new System.EventHandler(BandEdgeWidthChanged);
            // 
            // bandwidthLabel
            // 
            bandwidthLabel.AutoSize = true;
            bandwidthLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandwidthLabel.ForeColor = System.Drawing.Color.Gainsboro;
            bandwidthLabel.Location = new System.Drawing.Point(223, 438);
            bandwidthLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandwidthLabel.Name = EmbeddedStrings.ReadString(29792);
            bandwidthLabel.Size = new System.Drawing.Size(106, 13);
            bandwidthLabel.TabIndex = 128;
            bandwidthLabel.Tag = EmbeddedStrings.ReadString(2410);
            bandwidthLabel.Text = EmbeddedStrings.ReadString(259760);
            // 
            // bandEdge10mHigh
            // 
            bandEdge10mHigh.DecimalPlaces = 1;
            bandEdge10mHigh.Location = new System.Drawing.Point(251, 310);
            bandEdge10mHigh.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge10mHigh.Name = EmbeddedStrings.ReadString(259791);
            bandEdge10mHigh.Size = new System.Drawing.Size(75, 20);
            bandEdge10mHigh.TabIndex = 118;
            bandEdge10mHigh.Value = new decimal(new int[] {
            28000,
            0,
            0,
            0});
            // 
            // bandEdge10mLow
            // 
            bandEdge10mLow.DecimalPlaces = 1;
            bandEdge10mLow.Location = new System.Drawing.Point(251, 284);
            bandEdge10mLow.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge10mLow.Name = EmbeddedStrings.ReadString(259814);
            bandEdge10mLow.Size = new System.Drawing.Size(75, 20);
            bandEdge10mLow.TabIndex = 125;
            bandEdge10mLow.Value = new decimal(new int[] {
            29700,
            0,
            0,
            0});
            // 
            // bandEdge15mHigh
            // 
            bandEdge15mHigh.DecimalPlaces = 1;
            bandEdge15mHigh.Location = new System.Drawing.Point(251, 252);
            bandEdge15mHigh.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge15mHigh.Name = EmbeddedStrings.ReadString(259837);
            bandEdge15mHigh.Size = new System.Drawing.Size(75, 20);
            bandEdge15mHigh.TabIndex = 118;
            bandEdge15mHigh.Value = new decimal(new int[] {
            21000,
            0,
            0,
            0});
            // 
            // bandEdge15mLow
            // 
            bandEdge15mLow.DecimalPlaces = 1;
            bandEdge15mLow.Location = new System.Drawing.Point(251, 225);
            bandEdge15mLow.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge15mLow.Name = EmbeddedStrings.ReadString(259860);
            bandEdge15mLow.Size = new System.Drawing.Size(75, 20);
            bandEdge15mLow.TabIndex = 124;
            bandEdge15mLow.Value = new decimal(new int[] {
            21450,
            0,
            0,
            0});
            // 
            // bandEdge20mHigh
            // 
            bandEdge20mHigh.DecimalPlaces = 1;
            bandEdge20mHigh.Location = new System.Drawing.Point(251, 191);
            bandEdge20mHigh.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge20mHigh.Name = EmbeddedStrings.ReadString(259883);
            bandEdge20mHigh.Size = new System.Drawing.Size(75, 20);
            bandEdge20mHigh.TabIndex = 118;
            bandEdge20mHigh.Value = new decimal(new int[] {
            14000,
            0,
            0,
            0});
            // 
            // bandEdge20mLow
            // 
            bandEdge20mLow.DecimalPlaces = 1;
            bandEdge20mLow.Location = new System.Drawing.Point(251, 165);
            bandEdge20mLow.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge20mLow.Name = EmbeddedStrings.ReadString(259906);
            bandEdge20mLow.Size = new System.Drawing.Size(75, 20);
            bandEdge20mLow.TabIndex = 123;
            bandEdge20mLow.Value = new decimal(new int[] {
            14350,
            0,
            0,
            0});
            // 
            // bandEdge6mHigh
            // 
            bandEdge6mHigh.DecimalPlaces = 1;
            bandEdge6mHigh.Location = new System.Drawing.Point(62, 372);
            bandEdge6mHigh.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge6mHigh.Name = EmbeddedStrings.ReadString(259929);
            bandEdge6mHigh.Size = new System.Drawing.Size(75, 20);
            bandEdge6mHigh.TabIndex = 122;
            bandEdge6mHigh.Value = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            // 
            // bandEdge6mLow
            // 
            bandEdge6mLow.DecimalPlaces = 1;
            bandEdge6mLow.Location = new System.Drawing.Point(62, 346);
            bandEdge6mLow.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge6mLow.Name = EmbeddedStrings.ReadString(259950);
            bandEdge6mLow.Size = new System.Drawing.Size(75, 20);
            bandEdge6mLow.TabIndex = 121;
            bandEdge6mLow.Value = new decimal(new int[] {
            54000,
            0,
            0,
            0});
            // 
            // bandEdge12mHigh
            // 
            bandEdge12mHigh.DecimalPlaces = 1;
            bandEdge12mHigh.Location = new System.Drawing.Point(62, 310);
            bandEdge12mHigh.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge12mHigh.Name = EmbeddedStrings.ReadString(259971);
            bandEdge12mHigh.Size = new System.Drawing.Size(75, 20);
            bandEdge12mHigh.TabIndex = 118;
            bandEdge12mHigh.Value = new decimal(new int[] {
            24890,
            0,
            0,
            0});
            // 
            // bandEdge12mLow
            // 
            bandEdge12mLow.DecimalPlaces = 1;
            bandEdge12mLow.Location = new System.Drawing.Point(62, 284);
            bandEdge12mLow.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge12mLow.Name = EmbeddedStrings.ReadString(259994);
            bandEdge12mLow.Size = new System.Drawing.Size(75, 20);
            bandEdge12mLow.TabIndex = 120;
            bandEdge12mLow.Value = new decimal(new int[] {
            24990,
            0,
            0,
            0});
            // 
            // bandEdge17mHigh
            // 
            bandEdge17mHigh.DecimalPlaces = 1;
            bandEdge17mHigh.Location = new System.Drawing.Point(62, 251);
            bandEdge17mHigh.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge17mHigh.Name = EmbeddedStrings.ReadString(260017);
            bandEdge17mHigh.Size = new System.Drawing.Size(75, 20);
            bandEdge17mHigh.TabIndex = 119;
            bandEdge17mHigh.Value = new decimal(new int[] {
            18068,
            0,
            0,
            0});
            // 
            // bandEdge17mLow
            // 
            bandEdge17mLow.DecimalPlaces = 1;
            bandEdge17mLow.Location = new System.Drawing.Point(62, 225);
            bandEdge17mLow.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge17mLow.Name = EmbeddedStrings.ReadString(260040);
            bandEdge17mLow.Size = new System.Drawing.Size(75, 20);
            bandEdge17mLow.TabIndex = 118;
            bandEdge17mLow.Value = new decimal(new int[] {
            18168,
            0,
            0,
            0});
            // 
            // bandEdge30mHigh
            // 
            bandEdge30mHigh.DecimalPlaces = 1;
            bandEdge30mHigh.Location = new System.Drawing.Point(62, 191);
            bandEdge30mHigh.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge30mHigh.Name = EmbeddedStrings.ReadString(260063);
            bandEdge30mHigh.Size = new System.Drawing.Size(75, 20);
            bandEdge30mHigh.TabIndex = 118;
            bandEdge30mHigh.Value = new decimal(new int[] {
            10100,
            0,
            0,
            0});
            // 
            // bandEdge30mLow
            // 
            bandEdge30mLow.DecimalPlaces = 1;
            bandEdge30mLow.Location = new System.Drawing.Point(62, 165);
            bandEdge30mLow.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge30mLow.Name = EmbeddedStrings.ReadString(260086);
            bandEdge30mLow.Size = new System.Drawing.Size(75, 20);
            bandEdge30mLow.TabIndex = 118;
            bandEdge30mLow.Value = new decimal(new int[] {
            10150,
            0,
            0,
            0});
            // 
            // bandEdge40mHigh
            // 
            bandEdge40mHigh.DecimalPlaces = 1;
            bandEdge40mHigh.Location = new System.Drawing.Point(251, 132);
            bandEdge40mHigh.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge40mHigh.Name = EmbeddedStrings.ReadString(260109);
            bandEdge40mHigh.Size = new System.Drawing.Size(75, 20);
            bandEdge40mHigh.TabIndex = 117;
            bandEdge40mHigh.Value = new decimal(new int[] {
            7000,
            0,
            0,
            0});
            // 
            // bandEdge40mLow
            // 
            bandEdge40mLow.DecimalPlaces = 1;
            bandEdge40mLow.Location = new System.Drawing.Point(251, 104);
            bandEdge40mLow.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge40mLow.Name = EmbeddedStrings.ReadString(260132);
            bandEdge40mLow.Size = new System.Drawing.Size(75, 20);
            bandEdge40mLow.TabIndex = 116;
            bandEdge40mLow.Value = new decimal(new int[] {
            7300,
            0,
            0,
            0});
            // 
            // bandEdge60mHigh
            // 
            bandEdge60mHigh.DecimalPlaces = 1;
            bandEdge60mHigh.Location = new System.Drawing.Point(62, 131);
            bandEdge60mHigh.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge60mHigh.Name = EmbeddedStrings.ReadString(260155);
            bandEdge60mHigh.Size = new System.Drawing.Size(75, 20);
            bandEdge60mHigh.TabIndex = 114;
            bandEdge60mHigh.Value = new decimal(new int[] {
            53305,
            0,
            0,
            65536});
            // 
            // bandEdge60mLow
            // 
            bandEdge60mLow.DecimalPlaces = 1;
            bandEdge60mLow.Location = new System.Drawing.Point(62, 105);
            bandEdge60mLow.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge60mLow.Name = EmbeddedStrings.ReadString(260178);
            bandEdge60mLow.Size = new System.Drawing.Size(75, 20);
            bandEdge60mLow.TabIndex = 115;
            bandEdge60mLow.Value = new decimal(new int[] {
            5403,
            0,
            0,
            0});
            // 
            // bandEdge80mHigh
            // 
            bandEdge80mHigh.DecimalPlaces = 1;
            bandEdge80mHigh.Location = new System.Drawing.Point(251, 73);
            bandEdge80mHigh.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            bandEdge80mHigh.Name = EmbeddedStrings.ReadString(260201);
            bandEdge80mHigh.Size = new System.Drawing.Size(75, 20);
            bandEdge80mHigh.TabIndex = 114;
            bandEdge80mHigh.Value = new decimal(new int[] {
            3500,
            0,
            0,
            0});
            // 
            // bandEdge80mLow
            // 
            bandEdge80mLow.DecimalPlaces = 1;
            bandEdge80mLow.Location = new System.Drawing.Point(251, 47);
            bandEdge80mLow.Maximum = new decimal(new int[] {
            148000,
            0,
            0,
            0});
            bandEdge80mLow.Name = EmbeddedStrings.ReadString(260224);
            bandEdge80mLow.Size = new System.Drawing.Size(75, 20);
            bandEdge80mLow.TabIndex = 113;
            bandEdge80mLow.Value = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            // 
            // bandEdge160mHigh
            // 
            bandEdge160mHigh.DecimalPlaces = 1;
            bandEdge160mHigh.Location = new System.Drawing.Point(62, 73);
            bandEdge160mHigh.Maximum = new decimal(new int[] {
            2500,
            0,
            0,
            0});
            bandEdge160mHigh.Name = EmbeddedStrings.ReadString(260247);
            bandEdge160mHigh.Size = new System.Drawing.Size(75, 20);
            bandEdge160mHigh.TabIndex = 112;
            bandEdge160mHigh.Value = new decimal(new int[] {
            1800,
            0,
            0,
            0});
            // 
            // bandEdge160mLow
            // 
            bandEdge160mLow.DecimalPlaces = 1;
            bandEdge160mLow.Location = new System.Drawing.Point(62, 47);
            bandEdge160mLow.Maximum = new decimal(new int[] {
            2500,
            0,
            0,
            0});
            bandEdge160mLow.Name = EmbeddedStrings.ReadString(260272);
            bandEdge160mLow.Size = new System.Drawing.Size(75, 20);
            bandEdge160mLow.TabIndex = 111;
            bandEdge160mLow.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // bandResetButton
            // 
            bandResetButton.BackColor = System.Drawing.Color.Gainsboro;
            bandResetButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            bandResetButton.Location = new System.Drawing.Point(145, 433);
            bandResetButton.Name = EmbeddedStrings.ReadString(260297);
            bandResetButton.Size = new System.Drawing.Size(56, 23);
            bandResetButton.TabIndex = 66;
            bandResetButton.Text = EmbeddedStrings.ReadString(259123);
            bandResetButton.UseVisualStyleBackColor = false;
            bandResetButton.Click += new System.EventHandler(ChooseBandEdgeColor);
            // 
            // bandInfoLabelA
            // 
            bandInfoLabelA.AutoSize = true;
            bandInfoLabelA.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelA.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelA.Location = new System.Drawing.Point(31, 438);
            bandInfoLabelA.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelA.Name = EmbeddedStrings.ReadString(24230);
            bandInfoLabelA.Size = new System.Drawing.Size(108, 13);
            bandInfoLabelA.TabIndex = 65;
            bandInfoLabelA.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelA.Text = EmbeddedStrings.ReadString(260330);
            // 
            // bandInfoLabelB
            // 
            bandInfoLabelB.AutoSize = true;
            bandInfoLabelB.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelB.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelB.Location = new System.Drawing.Point(142, 375);
            bandInfoLabelB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelB.Name = EmbeddedStrings.ReadString(27823);
            bandInfoLabelB.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelB.TabIndex = 105;
            bandInfoLabelB.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelB.Text = EmbeddedStrings.ReadString(7094);
            // 
            // bandInfoLabelC
            // 
            bandInfoLabelC.AutoSize = true;
            bandInfoLabelC.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelC.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelC.Location = new System.Drawing.Point(142, 349);
            bandInfoLabelC.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelC.Name = EmbeddedStrings.ReadString(27863);
            bandInfoLabelC.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelC.TabIndex = 104;
            bandInfoLabelC.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelC.Text = EmbeddedStrings.ReadString(7105);
            // 
            // bandInfoLabelD
            // 
            bandInfoLabelD.AutoSize = true;
            bandInfoLabelD.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelD.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelD.Location = new System.Drawing.Point(23, 349);
            bandInfoLabelD.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelD.Name = EmbeddedStrings.ReadString(27878);
            bandInfoLabelD.Size = new System.Drawing.Size(23, 13);
            bandInfoLabelD.TabIndex = 101;
            bandInfoLabelD.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelD.Text = EmbeddedStrings.ReadString(9119);
            // 
            // bandInfoLabelE
            // 
            bandInfoLabelE.AutoSize = true;
            bandInfoLabelE.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelE.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelE.Location = new System.Drawing.Point(331, 312);
            bandInfoLabelE.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelE.Name = EmbeddedStrings.ReadString(27778);
            bandInfoLabelE.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelE.TabIndex = 100;
            bandInfoLabelE.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelE.Text = EmbeddedStrings.ReadString(7094);
            // 
            // bandInfoLabelF
            // 
            bandInfoLabelF.AutoSize = true;
            bandInfoLabelF.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelF.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelF.Location = new System.Drawing.Point(331, 287);
            bandInfoLabelF.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelF.Name = EmbeddedStrings.ReadString(27793);
            bandInfoLabelF.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelF.TabIndex = 99;
            bandInfoLabelF.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelF.Text = EmbeddedStrings.ReadString(7105);
            // 
            // bandInfoLabelG
            // 
            bandInfoLabelG.AutoSize = true;
            bandInfoLabelG.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelG.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelG.Location = new System.Drawing.Point(207, 287);
            bandInfoLabelG.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelG.Name = EmbeddedStrings.ReadString(27808);
            bandInfoLabelG.Size = new System.Drawing.Size(30, 13);
            bandInfoLabelG.TabIndex = 96;
            bandInfoLabelG.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelG.Text = EmbeddedStrings.ReadString(8605);
            // 
            // bandInfoLabelH
            // 
            bandInfoLabelH.AutoSize = true;
            bandInfoLabelH.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelH.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelH.Location = new System.Drawing.Point(331, 134);
            bandInfoLabelH.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelH.Name = EmbeddedStrings.ReadString(29285);
            bandInfoLabelH.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelH.TabIndex = 95;
            bandInfoLabelH.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelH.Text = EmbeddedStrings.ReadString(7094);
            // 
            // bandInfoLabelI
            // 
            bandInfoLabelI.AutoSize = true;
            bandInfoLabelI.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelI.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelI.Location = new System.Drawing.Point(331, 109);
            bandInfoLabelI.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelI.Name = EmbeddedStrings.ReadString(27706);
            bandInfoLabelI.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelI.TabIndex = 94;
            bandInfoLabelI.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelI.Text = EmbeddedStrings.ReadString(7105);
            // 
            // bandInfoLabelJ
            // 
            bandInfoLabelJ.AutoSize = true;
            bandInfoLabelJ.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelJ.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelJ.Location = new System.Drawing.Point(207, 109);
            bandInfoLabelJ.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelJ.Name = EmbeddedStrings.ReadString(29564);
            bandInfoLabelJ.Size = new System.Drawing.Size(30, 13);
            bandInfoLabelJ.TabIndex = 91;
            bandInfoLabelJ.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelJ.Text = EmbeddedStrings.ReadString(10479);
            // 
            // bandInfoLabelK
            // 
            bandInfoLabelK.AutoSize = true;
            bandInfoLabelK.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelK.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelK.Location = new System.Drawing.Point(331, 76);
            bandInfoLabelK.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelK.Name = EmbeddedStrings.ReadString(27748);
            bandInfoLabelK.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelK.TabIndex = 90;
            bandInfoLabelK.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelK.Text = EmbeddedStrings.ReadString(7094);
            // 
            // bandInfoLabelL
            // 
            bandInfoLabelL.AutoSize = true;
            bandInfoLabelL.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelL.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelL.Location = new System.Drawing.Point(331, 50);
            bandInfoLabelL.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelL.Name = EmbeddedStrings.ReadString(27332);
            bandInfoLabelL.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelL.TabIndex = 89;
            bandInfoLabelL.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelL.Text = EmbeddedStrings.ReadString(7105);
            // 
            // bandInfoLabelM
            // 
            bandInfoLabelM.AutoSize = true;
            bandInfoLabelM.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelM.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelM.Location = new System.Drawing.Point(207, 50);
            bandInfoLabelM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelM.Name = EmbeddedStrings.ReadString(27763);
            bandInfoLabelM.Size = new System.Drawing.Size(30, 13);
            bandInfoLabelM.TabIndex = 86;
            bandInfoLabelM.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelM.Text = EmbeddedStrings.ReadString(10075);
            // 
            // bandInfoLabelN
            // 
            bandInfoLabelN.AutoSize = true;
            bandInfoLabelN.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelN.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelN.Location = new System.Drawing.Point(331, 254);
            bandInfoLabelN.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelN.Name = EmbeddedStrings.ReadString(27457);
            bandInfoLabelN.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelN.TabIndex = 85;
            bandInfoLabelN.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelN.Text = EmbeddedStrings.ReadString(7094);
            // 
            // bandInfoLabelO
            // 
            bandInfoLabelO.AutoSize = true;
            bandInfoLabelO.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelO.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelO.Location = new System.Drawing.Point(331, 228);
            bandInfoLabelO.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelO.Name = EmbeddedStrings.ReadString(27529);
            bandInfoLabelO.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelO.TabIndex = 84;
            bandInfoLabelO.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelO.Text = EmbeddedStrings.ReadString(7105);
            // 
            // bandInfoLabelP
            // 
            bandInfoLabelP.AutoSize = true;
            bandInfoLabelP.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelP.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelP.Location = new System.Drawing.Point(207, 228);
            bandInfoLabelP.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelP.Name = EmbeddedStrings.ReadString(27664);
            bandInfoLabelP.Size = new System.Drawing.Size(30, 13);
            bandInfoLabelP.TabIndex = 81;
            bandInfoLabelP.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelP.Text = EmbeddedStrings.ReadString(9430);
            // 
            // bandInfoLabelQ
            // 
            bandInfoLabelQ.AutoSize = true;
            bandInfoLabelQ.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelQ.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelQ.Location = new System.Drawing.Point(331, 194);
            bandInfoLabelQ.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelQ.Name = EmbeddedStrings.ReadString(28665);
            bandInfoLabelQ.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelQ.TabIndex = 80;
            bandInfoLabelQ.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelQ.Text = EmbeddedStrings.ReadString(7094);
            // 
            // bandInfoLabelR
            // 
            bandInfoLabelR.AutoSize = true;
            bandInfoLabelR.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelR.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelR.Location = new System.Drawing.Point(331, 168);
            bandInfoLabelR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelR.Name = EmbeddedStrings.ReadString(28680);
            bandInfoLabelR.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelR.TabIndex = 79;
            bandInfoLabelR.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelR.Text = EmbeddedStrings.ReadString(7105);
            // 
            // bandInfoLabelS
            // 
            bandInfoLabelS.AutoSize = true;
            bandInfoLabelS.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelS.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelS.Location = new System.Drawing.Point(207, 168);
            bandInfoLabelS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelS.Name = EmbeddedStrings.ReadString(28204);
            bandInfoLabelS.Size = new System.Drawing.Size(30, 13);
            bandInfoLabelS.TabIndex = 76;
            bandInfoLabelS.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelS.Text = EmbeddedStrings.ReadString(10712);
            // 
            // bandInfoLabelT
            // 
            bandInfoLabelT.AutoSize = true;
            bandInfoLabelT.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelT.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelT.Location = new System.Drawing.Point(142, 312);
            bandInfoLabelT.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelT.Name = EmbeddedStrings.ReadString(28620);
            bandInfoLabelT.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelT.TabIndex = 75;
            bandInfoLabelT.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelT.Text = EmbeddedStrings.ReadString(7094);
            // 
            // bandInfoLabelU
            // 
            bandInfoLabelU.AutoSize = true;
            bandInfoLabelU.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelU.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelU.Location = new System.Drawing.Point(142, 287);
            bandInfoLabelU.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelU.Name = EmbeddedStrings.ReadString(28635);
            bandInfoLabelU.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelU.TabIndex = 74;
            bandInfoLabelU.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelU.Text = EmbeddedStrings.ReadString(7105);
            // 
            // bandInfoLabelV
            // 
            bandInfoLabelV.AutoSize = true;
            bandInfoLabelV.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelV.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelV.Location = new System.Drawing.Point(16, 287);
            bandInfoLabelV.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelV.Name = EmbeddedStrings.ReadString(28650);
            bandInfoLabelV.Size = new System.Drawing.Size(30, 13);
            bandInfoLabelV.TabIndex = 71;
            bandInfoLabelV.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelV.Text = EmbeddedStrings.ReadString(8870);
            // 
            // bandInfoLabelW
            // 
            bandInfoLabelW.AutoSize = true;
            bandInfoLabelW.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelW.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelW.Location = new System.Drawing.Point(142, 254);
            bandInfoLabelW.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelW.Name = EmbeddedStrings.ReadString(28575);
            bandInfoLabelW.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelW.TabIndex = 70;
            bandInfoLabelW.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelW.Text = EmbeddedStrings.ReadString(7094);
            // 
            // bandInfoLabelX
            // 
            bandInfoLabelX.AutoSize = true;
            bandInfoLabelX.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelX.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelX.Location = new System.Drawing.Point(142, 228);
            bandInfoLabelX.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelX.Name = EmbeddedStrings.ReadString(28590);
            bandInfoLabelX.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelX.TabIndex = 69;
            bandInfoLabelX.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelX.Text = EmbeddedStrings.ReadString(7105);
            // 
            // bandInfoLabelY
            // 
            bandInfoLabelY.AutoSize = true;
            bandInfoLabelY.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelY.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelY.Location = new System.Drawing.Point(16, 228);
            bandInfoLabelY.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelY.Name = EmbeddedStrings.ReadString(28605);
            bandInfoLabelY.Size = new System.Drawing.Size(30, 13);
            bandInfoLabelY.TabIndex = 66;
            bandInfoLabelY.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelY.Text = EmbeddedStrings.ReadString(9156);
            // 
            // bandInfoLabelZ
            // 
            bandInfoLabelZ.AutoSize = true;
            bandInfoLabelZ.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelZ.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelZ.Location = new System.Drawing.Point(142, 194);
            bandInfoLabelZ.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelZ.Name = EmbeddedStrings.ReadString(28524);
            bandInfoLabelZ.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelZ.TabIndex = 65;
            bandInfoLabelZ.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelZ.Text = EmbeddedStrings.ReadString(7094);
            // 
            // bandInfoLabelAa
            // 
            bandInfoLabelAa.AutoSize = true;
            bandInfoLabelAa.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelAa.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelAa.Location = new System.Drawing.Point(142, 168);
            bandInfoLabelAa.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelAa.Name = EmbeddedStrings.ReadString(28560);
            bandInfoLabelAa.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelAa.TabIndex = 64;
            bandInfoLabelAa.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelAa.Text = EmbeddedStrings.ReadString(7105);
            // 
            // bandInfoLabelAb
            // 
            bandInfoLabelAb.AutoSize = true;
            bandInfoLabelAb.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelAb.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelAb.Location = new System.Drawing.Point(16, 168);
            bandInfoLabelAb.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelAb.Name = EmbeddedStrings.ReadString(30060);
            bandInfoLabelAb.Size = new System.Drawing.Size(30, 13);
            bandInfoLabelAb.TabIndex = 61;
            bandInfoLabelAb.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelAb.Text = EmbeddedStrings.ReadString(10719);
            // 
            // bandInfoLabelAc
            // 
            bandInfoLabelAc.AutoSize = true;
            bandInfoLabelAc.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelAc.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelAc.Location = new System.Drawing.Point(142, 134);
            bandInfoLabelAc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelAc.Name = EmbeddedStrings.ReadString(28473);
            bandInfoLabelAc.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelAc.TabIndex = 60;
            bandInfoLabelAc.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelAc.Text = EmbeddedStrings.ReadString(7094);
            // 
            // bandInfoLabelAd
            // 
            bandInfoLabelAd.AutoSize = true;
            bandInfoLabelAd.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelAd.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelAd.Location = new System.Drawing.Point(142, 109);
            bandInfoLabelAd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelAd.Name = EmbeddedStrings.ReadString(27260);
            bandInfoLabelAd.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelAd.TabIndex = 59;
            bandInfoLabelAd.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelAd.Text = EmbeddedStrings.ReadString(7105);
            // 
            // bandInfoLabelAe
            // 
            bandInfoLabelAe.AutoSize = true;
            bandInfoLabelAe.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelAe.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelAe.Location = new System.Drawing.Point(16, 109);
            bandInfoLabelAe.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelAe.Name = EmbeddedStrings.ReadString(28488);
            bandInfoLabelAe.Size = new System.Drawing.Size(30, 13);
            bandInfoLabelAe.TabIndex = 56;
            bandInfoLabelAe.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelAe.Text = EmbeddedStrings.ReadString(10068);
            // 
            // bandInfoLabelAf
            // 
            bandInfoLabelAf.AutoSize = true;
            bandInfoLabelAf.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelAf.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelAf.Location = new System.Drawing.Point(142, 76);
            bandInfoLabelAf.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelAf.Name = EmbeddedStrings.ReadString(6493);
            bandInfoLabelAf.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelAf.TabIndex = 55;
            bandInfoLabelAf.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelAf.Text = EmbeddedStrings.ReadString(7094);
            // 
            // bandInfoLabelAg
            // 
            bandInfoLabelAg.AutoSize = true;
            bandInfoLabelAg.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelAg.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelAg.Location = new System.Drawing.Point(142, 50);
            bandInfoLabelAg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelAg.Name = EmbeddedStrings.ReadString(14098);
            bandInfoLabelAg.Size = new System.Drawing.Size(41, 13);
            bandInfoLabelAg.TabIndex = 54;
            bandInfoLabelAg.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelAg.Text = EmbeddedStrings.ReadString(7105);
            // 
            // bandInfoLabelAh
            // 
            bandInfoLabelAh.AutoSize = true;
            bandInfoLabelAh.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelAh.ForeColor = System.Drawing.Color.Gainsboro;
            bandInfoLabelAh.Location = new System.Drawing.Point(9, 50);
            bandInfoLabelAh.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bandInfoLabelAh.Name = EmbeddedStrings.ReadString(6168);
            bandInfoLabelAh.Size = new System.Drawing.Size(37, 13);
            bandInfoLabelAh.TabIndex = 51;
            bandInfoLabelAh.Tag = EmbeddedStrings.ReadString(2410);
            bandInfoLabelAh.Text = EmbeddedStrings.ReadString(8372);
            // 
            // bandInfoLabelAi
            // 
            bandInfoLabelAi.AutoSize = true;
            bandInfoLabelAi.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandInfoLabelAi.ForeColor = System.Drawing.Color.Gold;
            bandInfoLabelAi.Location = new System.Drawing.Point(20, 12);
            bandInfoLabelAi.Name = EmbeddedStrings.ReadString(13843);
            bandInfoLabelAi.Size = new System.Drawing.Size(145, 16);
            bandInfoLabelAi.TabIndex = 49;
            bandInfoLabelAi.Tag = EmbeddedStrings.ReadString(8351);
            bandInfoLabelAi.Text = EmbeddedStrings.ReadString(260363);
            // 
            // networkPanel
            // 
            networkPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            networkPanel.Controls.Add(ContinuousCheck);
            networkPanel.Controls.Add(SpotsOnlyCheck);
            networkPanel.Controls.Add(spotsLabel);
            networkPanel.Location = new System.Drawing.Point(277, 503);
            networkPanel.Name = EmbeddedStrings.ReadString(4555);
            networkPanel.Size = new System.Drawing.Size(394, 73);
            networkPanel.TabIndex = 53;
            // 
            // ContinuousCheck
            // 
            ContinuousCheck.AutoSize = true;
            ContinuousCheck.BackColor = System.Drawing.Color.Transparent;
            ContinuousCheck.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ContinuousCheck.ForeColor = System.Drawing.Color.Gainsboro;
            ContinuousCheck.Location = new System.Drawing.Point(217, 34);
            ContinuousCheck.Name = EmbeddedStrings.ReadString(260398);
            ContinuousCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ContinuousCheck.Size = new System.Drawing.Size(118, 17);
            ContinuousCheck.TabIndex = 52;
            ContinuousCheck.Tag = EmbeddedStrings.ReadString(2410);
            ContinuousCheck.Text = EmbeddedStrings.ReadString(260429);
            ContinuousCheck.UseVisualStyleBackColor = false;
            ContinuousCheck.MouseClick += new System.Windows.Forms.MouseEventHandler(SetAllSignals);
            // 
            // SpotsOnlyCheck
            // 
            SpotsOnlyCheck.AutoSize = true;
            SpotsOnlyCheck.BackColor = System.Drawing.Color.Transparent;
            SpotsOnlyCheck.Checked = true;
            SpotsOnlyCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            SpotsOnlyCheck.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            SpotsOnlyCheck.ForeColor = System.Drawing.Color.Gainsboro;
            SpotsOnlyCheck.Location = new System.Drawing.Point(61, 34);
            SpotsOnlyCheck.Name = EmbeddedStrings.ReadString(260460);
            SpotsOnlyCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            SpotsOnlyCheck.Size = new System.Drawing.Size(81, 17);
            SpotsOnlyCheck.TabIndex = 51;
            SpotsOnlyCheck.Tag = EmbeddedStrings.ReadString(2410);
            SpotsOnlyCheck.Text = EmbeddedStrings.ReadString(260481);
            SpotsOnlyCheck.UseVisualStyleBackColor = false;
            SpotsOnlyCheck.MouseClick += new System.Windows.Forms.MouseEventHandler(SetSpotsOnly);
            // 
            // spotsLabel
            // 
            spotsLabel.AutoSize = true;
            spotsLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            spotsLabel.ForeColor = System.Drawing.Color.Gold;
            spotsLabel.Location = new System.Drawing.Point(20, 8);
            spotsLabel.Name = EmbeddedStrings.ReadString(29807);
            spotsLabel.Size = new System.Drawing.Size(100, 16);
            spotsLabel.TabIndex = 50;
            spotsLabel.Tag = EmbeddedStrings.ReadString(8351);
            spotsLabel.Text = EmbeddedStrings.ReadString(260500);
            // 
            // serialPanel
            // 
            serialPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            serialPanel.Controls.Add(frequencyButton);
            serialPanel.Controls.Add(spectrumLineButton);
            serialPanel.Location = new System.Drawing.Point(12, 582);
            serialPanel.Name = EmbeddedStrings.ReadString(10756);
            serialPanel.Size = new System.Drawing.Size(659, 42);
            serialPanel.TabIndex = 54;
            // 
            // audioPanel
            // 
            audioPanel.Controls.Add(spectrumPanel);
            audioPanel.Controls.Add(bandPanel);
            audioPanel.Controls.Add(networkPanel);
            audioPanel.Controls.Add(serialPanel);
            audioPanel.Controls.Add(connectedPanel);
            audioPanel.Controls.Add(bandEdgePanel);
            audioPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            audioPanel.Location = new System.Drawing.Point(0, 0);
            audioPanel.Name = EmbeddedStrings.ReadString(3071);
            audioPanel.Size = new System.Drawing.Size(679, 633);
            audioPanel.TabIndex = 55;
            // 
            // connectedPanel
            // 
            connectedPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            connectedPanel.Controls.Add(ipAddressLabel);
            connectedPanel.Controls.Add(splitButton);
            connectedPanel.Controls.Add(IqOutCheckBox);
            connectedPanel.Controls.Add(PassbandTrackCheck);
            connectedPanel.Controls.Add(trackBarLabel);
            connectedPanel.Controls.Add(gainTrackBar);
            connectedPanel.Controls.Add(passbandButton);
            connectedPanel.Controls.Add(modeLabel);
            connectedPanel.Controls.Add(antennaThreeRadio);
            connectedPanel.Controls.Add(antennaTwoRadio);
            connectedPanel.Controls.Add(antennaOneRadio);
            connectedPanel.Controls.Add(vfoLabel);
            connectedPanel.Location = new System.Drawing.Point(12, 10);
            connectedPanel.Name = EmbeddedStrings.ReadString(260527);
            connectedPanel.Size = new System.Drawing.Size(259, 198);
            connectedPanel.TabIndex = 53;
            // 
            // ipAddressLabel
            // 
            ipAddressLabel.AutoSize = true;
            ipAddressLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ipAddressLabel.ForeColor = System.Drawing.Color.Gainsboro;
            ipAddressLabel.Location = new System.Drawing.Point(8, 175);
            ipAddressLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            ipAddressLabel.Name = EmbeddedStrings.ReadString(29762);
            ipAddressLabel.Size = new System.Drawing.Size(243, 13);
            ipAddressLabel.TabIndex = 187;
            ipAddressLabel.Tag = EmbeddedStrings.ReadString(2410);
            ipAddressLabel.Text = EmbeddedStrings.ReadString(260552);
            // 
            // splitButton
            // 
            splitButton.BackColor = System.Drawing.Color.Gainsboro;
            splitButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            splitButton.ForeColor = System.Drawing.Color.Black;
            splitButton.Location = new System.Drawing.Point(148, 143);
            splitButton.Name = EmbeddedStrings.ReadString(260635);
            splitButton.Size = new System.Drawing.Size(94, 29);
            splitButton.TabIndex = 186;
            splitButton.Text = EmbeddedStrings.ReadString(260652);
            splitButton.UseVisualStyleBackColor = false;
            splitButton.Click += new System.EventHandler(EnableIqOutput);
            // 
            // IqOutCheckBox
            // 
            IqOutCheckBox.AutoSize = true;
            IqOutCheckBox.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            IqOutCheckBox.ForeColor = System.Drawing.Color.Gainsboro;
            IqOutCheckBox.Location = new System.Drawing.Point(11, 150);
            IqOutCheckBox.Name = EmbeddedStrings.ReadString(260679);
            IqOutCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            IqOutCheckBox.Size = new System.Drawing.Size(131, 17);
            IqOutCheckBox.TabIndex = 183;
            IqOutCheckBox.Tag = EmbeddedStrings.ReadString(2410);
            IqOutCheckBox.Text = EmbeddedStrings.ReadString(260712);
            IqOutCheckBox.UseVisualStyleBackColor = true;
            IqOutCheckBox.Click += new System.EventHandler(IqOutCheckedChanged);
            // 
            // PassbandTrackCheck
            // 
            PassbandTrackCheck.AutoSize = true;
            PassbandTrackCheck.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            PassbandTrackCheck.ForeColor = System.Drawing.Color.Gainsboro;
            PassbandTrackCheck.Location = new System.Drawing.Point(11, 93);
            PassbandTrackCheck.Name = EmbeddedStrings.ReadString(260747);
            PassbandTrackCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            PassbandTrackCheck.Size = new System.Drawing.Size(115, 17);
            PassbandTrackCheck.TabIndex = 182;
            PassbandTrackCheck.Tag = EmbeddedStrings.ReadString(2410);
            PassbandTrackCheck.Text = EmbeddedStrings.ReadString(260766);
            PassbandTrackCheck.UseVisualStyleBackColor = true;
            PassbandTrackCheck.Click += new System.EventHandler(RfNotchCheckedChanged);
            // 
            // trackBarLabel
            // 
            trackBarLabel.AutoSize = true;
            trackBarLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            trackBarLabel.ForeColor = System.Drawing.Color.Gainsboro;
            trackBarLabel.Location = new System.Drawing.Point(53, 69);
            trackBarLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            trackBarLabel.Name = EmbeddedStrings.ReadString(27893);
            trackBarLabel.Size = new System.Drawing.Size(53, 13);
            trackBarLabel.TabIndex = 174;
            trackBarLabel.Tag = EmbeddedStrings.ReadString(2410);
            trackBarLabel.Text = EmbeddedStrings.ReadString(78376);
            // 
            // gainTrackBar
            // 
            gainTrackBar.LargeChange = 1;
            gainTrackBar.Location = new System.Drawing.Point(21, 35);
            gainTrackBar.Maximum = 0;
            gainTrackBar.Minimum = -7;
            gainTrackBar.Name = EmbeddedStrings.ReadString(242637);
            gainTrackBar.Size = new System.Drawing.Size(104, 45);
            gainTrackBar.TabIndex = 180;
            gainTrackBar.Value = -3;
            gainTrackBar.Scroll += new System.EventHandler(GainTrackBarScrolled);
            // 
            // passbandButton
            // 
            passbandButton.BackColor = System.Drawing.Color.Gainsboro;
            passbandButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            passbandButton.ForeColor = System.Drawing.Color.Black;
            passbandButton.Location = new System.Drawing.Point(148, 35);
            passbandButton.Name = EmbeddedStrings.ReadString(260797);
            passbandButton.Size = new System.Drawing.Size(94, 41);
            passbandButton.TabIndex = 179;
            passbandButton.Text = EmbeddedStrings.ReadString(260822);
            passbandButton.UseVisualStyleBackColor = false;
            passbandButton.Click += new System.EventHandler(ClearDeviceIndex);
            // 
            // modeLabel
            // 
            modeLabel.AutoSize = true;
            modeLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            modeLabel.ForeColor = System.Drawing.Color.Gainsboro;
            modeLabel.Location = new System.Drawing.Point(8, 118);
            modeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            modeLabel.Name = EmbeddedStrings.ReadString(29642);
            modeLabel.Size = new System.Drawing.Size(54, 13);
            modeLabel.TabIndex = 178;
            modeLabel.Tag = EmbeddedStrings.ReadString(2410);
            modeLabel.Text = EmbeddedStrings.ReadString(260867);
            // 
            // antennaThreeRadio
            // 
            antennaThreeRadio.AutoSize = true;
            antennaThreeRadio.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            antennaThreeRadio.ForeColor = System.Drawing.Color.Gainsboro;
            antennaThreeRadio.Location = new System.Drawing.Point(152, 116);
            antennaThreeRadio.Name = EmbeddedStrings.ReadString(260882);
            antennaThreeRadio.Size = new System.Drawing.Size(69, 17);
            antennaThreeRadio.TabIndex = 177;
            antennaThreeRadio.Text = EmbeddedStrings.ReadString(260895);
            antennaThreeRadio.UseVisualStyleBackColor = true;
            antennaThreeRadio.Click += new System.EventHandler(AntennaThreeSelected);
            // 
            // antennaTwoRadio
            // 
            antennaTwoRadio.AutoSize = true;
            antennaTwoRadio.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            antennaTwoRadio.ForeColor = System.Drawing.Color.Gainsboro;
            antennaTwoRadio.Location = new System.Drawing.Point(114, 116);
            antennaTwoRadio.Name = EmbeddedStrings.ReadString(260912);
            antennaTwoRadio.Size = new System.Drawing.Size(33, 17);
            antennaTwoRadio.TabIndex = 176;
            antennaTwoRadio.Text = EmbeddedStrings.ReadString(54778);
            antennaTwoRadio.UseVisualStyleBackColor = true;
            antennaTwoRadio.Click += new System.EventHandler(AntennaTwoSelected);
            // 
            // antennaOneRadio
            // 
            antennaOneRadio.AutoSize = true;
            antennaOneRadio.Checked = true;
            antennaOneRadio.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            antennaOneRadio.ForeColor = System.Drawing.Color.Gainsboro;
            antennaOneRadio.Location = new System.Drawing.Point(75, 116);
            antennaOneRadio.Name = EmbeddedStrings.ReadString(260925);
            antennaOneRadio.Size = new System.Drawing.Size(33, 17);
            antennaOneRadio.TabIndex = 175;
            antennaOneRadio.TabStop = true;
            antennaOneRadio.Text = EmbeddedStrings.ReadString(54775);
            antennaOneRadio.UseVisualStyleBackColor = true;
            antennaOneRadio.Click += new System.EventHandler(AntennaOneSelected);
            // 
            // vfoLabel
            // 
            vfoLabel.AutoSize = true;
            vfoLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vfoLabel.ForeColor = System.Drawing.Color.Gold;
            vfoLabel.Location = new System.Drawing.Point(16, 12);
            vfoLabel.Name = EmbeddedStrings.ReadString(29822);
            vfoLabel.Size = new System.Drawing.Size(131, 16);
            vfoLabel.TabIndex = 48;
            vfoLabel.Tag = EmbeddedStrings.ReadString(8351);
            vfoLabel.Text = EmbeddedStrings.ReadString(260938);
            // 
            // ConfigurationForm2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Black;
            ClientSize = new System.Drawing.Size(679, 633);
            Controls.Add(audioPanel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = EmbeddedStrings.ReadString(260971);
            Text = EmbeddedStrings.ReadString(260998);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosing);
            Load += new System.EventHandler(LoadBandEdges);
            Shown += new System.EventHandler(RefreshSdrControls);
            bandEdgePanel.ResumeLayout(false);
            bandEdgePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(frequencyInput)).EndInit();
            spectrumPanel.ResumeLayout(false);
            spectrumPanel.PerformLayout();
            bandPanel.ResumeLayout(false);
            bandPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(bandEdgeWidthBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge10mHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge10mLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge15mHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge15mLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge20mHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge20mLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge6mHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge6mLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge12mHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge12mLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge17mHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge17mLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge30mHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge30mLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge40mHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge40mLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge60mHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge60mLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge80mHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge80mLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge160mHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandEdge160mLow)).EndInit();
            networkPanel.ResumeLayout(false);
            networkPanel.PerformLayout();
            serialPanel.ResumeLayout(false);
            audioPanel.ResumeLayout(false);
            connectedPanel.ResumeLayout(false);
            connectedPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(gainTrackBar)).EndInit();
            ResumeLayout(false);
        }
    }
}
