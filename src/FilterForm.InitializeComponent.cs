/*
 * Builds the form's nested panels and wires their events to handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class FilterForm : Form
    {
        /// <summary>
        /// Layout stays suspended until every control is added and sized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterForm));
            this.titleLabel = new System.Windows.Forms.Label();
            this.resultsGrid = new System.Windows.Forms.DataGridView();
            this.frequencyLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.noteLabel = new System.Windows.Forms.Label();
            this.filterPanel = new System.Windows.Forms.Panel();
            this.filterToggleButton = new System.Windows.Forms.Button();
            this.ClearAllButton = new System.Windows.Forms.Button();
            this.BandButton02 = new System.Windows.Forms.Button();
            this.BandButton03 = new System.Windows.Forms.Button();
            this.BandButton04 = new System.Windows.Forms.Button();
            this.BandButton05 = new System.Windows.Forms.Button();
            this.BandButton06 = new System.Windows.Forms.Button();
            this.BandButton07 = new System.Windows.Forms.Button();
            this.BandButton08 = new System.Windows.Forms.Button();
            this.BandButton09 = new System.Windows.Forms.Button();
            this.BandButton10 = new System.Windows.Forms.Button();
            this.BandButton11 = new System.Windows.Forms.Button();
            this.BandButton12 = new System.Windows.Forms.Button();
            this.BandButton13 = new System.Windows.Forms.Button();
            this.BandButton14 = new System.Windows.Forms.Button();
            this.BandButton15 = new System.Windows.Forms.Button();
            this.BandButton01 = new System.Windows.Forms.Button();
            this.RangeFilterButton = new System.Windows.Forms.Button();
            this.bandPanel = new System.Windows.Forms.Panel();
            this.bandButton03 = new System.Windows.Forms.Button();
            this.bandButton04 = new System.Windows.Forms.Button();
            this.bandButton02 = new System.Windows.Forms.Button();
            this.bandButton01 = new System.Windows.Forms.Button();
            this.firstCriteriaBox = new System.Windows.Forms.TextBox();
            this.fourthCriteriaBox = new System.Windows.Forms.TextBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.endLabel = new System.Windows.Forms.Label();
            this.endTextBox = new System.Windows.Forms.TextBox();
            this.stepLabel = new System.Windows.Forms.Label();
            this.secondCriteriaBox = new System.Windows.Forms.TextBox();
            this.modeLabel = new System.Windows.Forms.Label();
            this.topPanel = new System.Windows.Forms.Panel();
            this.startLabel = new System.Windows.Forms.Label();
            this.buttonPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).BeginInit();
            this.filterPanel.SuspendLayout();
            this.bandPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // titleLabel
            //
            this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = Color.Gold;
            this.titleLabel.Location = new Point(14, 11);
            this.titleLabel.Name = EmbeddedStrings.ReadString(4513);
            this.titleLabel.Size = new Size(51, 16);
            this.titleLabel.TabIndex = 11;
            this.titleLabel.Tag = EmbeddedStrings.ReadString(8351);
            this.titleLabel.Text = EmbeddedStrings.ReadString(80145);
            //
            // resultsGrid
            //
            this.resultsGrid.AllowUserToOrderColumns = true;
            this.resultsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resultsGrid.BackgroundColor = Color.Black;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.Gainsboro;
            dataGridViewCellStyle1.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.resultsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.resultsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.resultsGrid.Location = new Point(8, 52);
            this.resultsGrid.Name = EmbeddedStrings.ReadString(19637);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.Black;
            dataGridViewCellStyle2.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.Gold;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.resultsGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewCellStyle3.BackColor = Color.Black;
            dataGridViewCellStyle3.ForeColor = Color.Gold;
            this.resultsGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.resultsGrid.Size = new Size(661, 194);
            this.resultsGrid.TabIndex = 1;
            this.resultsGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SendFrequencyOnCellClick);
            //
            // frequencyLabel
            //
            this.frequencyLabel.AutoSize = true;
            this.frequencyLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.frequencyLabel.ForeColor = Color.Gold;
            this.frequencyLabel.Location = new Point(16, 16);
            this.frequencyLabel.Name = EmbeddedStrings.ReadString(4390);
            this.frequencyLabel.Size = new Size(254, 20);
            this.frequencyLabel.TabIndex = 14;
            this.frequencyLabel.Tag = EmbeddedStrings.ReadString(8351);
            this.frequencyLabel.Text = EmbeddedStrings.ReadString(106999);
            //
            // toolTip
            //
            this.toolTip.AutomaticDelay = 200;
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 200;
            this.toolTip.ReshowDelay = 40;
            //
            // noteLabel
            //
            this.noteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.noteLabel.AutoSize = true;
            this.noteLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.noteLabel.ForeColor = Color.Gold;
            this.noteLabel.Location = new Point(10, 14);
            this.noteLabel.Name = EmbeddedStrings.ReadString(4730);
            this.noteLabel.Size = new Size(52, 16);
            this.noteLabel.TabIndex = 37;
            this.noteLabel.Tag = EmbeddedStrings.ReadString(8351);
            this.noteLabel.Text = EmbeddedStrings.ReadString(107056);
            //
            // filterPanel
            //
            this.filterPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.filterPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.filterPanel.Controls.Add(this.noteLabel);
            this.filterPanel.Controls.Add(this.filterToggleButton);
            this.filterPanel.Controls.Add(this.ClearAllButton);
            this.filterPanel.Controls.Add(this.BandButton02);
            this.filterPanel.Controls.Add(this.BandButton03);
            this.filterPanel.Controls.Add(this.BandButton04);
            this.filterPanel.Controls.Add(this.BandButton05);
            this.filterPanel.Controls.Add(this.BandButton06);
            this.filterPanel.Controls.Add(this.BandButton07);
            this.filterPanel.Controls.Add(this.BandButton08);
            this.filterPanel.Controls.Add(this.BandButton09);
            this.filterPanel.Controls.Add(this.BandButton10);
            this.filterPanel.Controls.Add(this.BandButton11);
            this.filterPanel.Controls.Add(this.BandButton12);
            this.filterPanel.Controls.Add(this.BandButton13);
            this.filterPanel.Controls.Add(this.BandButton14);
            this.filterPanel.Controls.Add(this.BandButton15);
            this.filterPanel.Controls.Add(this.BandButton01);
            this.filterPanel.Controls.Add(this.RangeFilterButton);
            this.filterPanel.Location = new Point(5, 272);
            this.filterPanel.Name = EmbeddedStrings.ReadString(4338);
            this.filterPanel.Size = new Size(678, 78);
            this.filterPanel.TabIndex = 40;
            //
            // filterToggleButton
            //
            this.filterToggleButton.BackColor = Color.Gainsboro;
            this.filterToggleButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.filterToggleButton.Location = new Point(587, 40);
            this.filterToggleButton.Name = EmbeddedStrings.ReadString(107067);
            this.filterToggleButton.Size = new Size(60, 23);
            this.filterToggleButton.TabIndex = 27;
            this.filterToggleButton.Text = EmbeddedStrings.ReadString(107084);
            this.filterToggleButton.UseVisualStyleBackColor = false;
            this.filterToggleButton.Click += new System.EventHandler(this.HandleFilterToggle);
            //
            // ClearAllButton
            //
            this.ClearAllButton.BackColor = Color.Gainsboro;
            this.ClearAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ClearAllButton.Location = new Point(587, 11);
            this.ClearAllButton.Name = EmbeddedStrings.ReadString(107097);
            this.ClearAllButton.Size = new Size(60, 23);
            this.ClearAllButton.TabIndex = 44;
            this.ClearAllButton.Text = EmbeddedStrings.ReadString(107116);
            this.ClearAllButton.UseVisualStyleBackColor = false;
            this.ClearAllButton.Click += new System.EventHandler(this.ToggleFrequencyFilter);
            //
            // BandButton02
            //
            this.BandButton02.BackColor = Color.Gainsboro;
            this.BandButton02.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton02.Location = new Point(497, 40);
            this.BandButton02.Name = EmbeddedStrings.ReadString(107129);
            this.BandButton02.Size = new Size(53, 23);
            this.BandButton02.TabIndex = 43;
            this.BandButton02.Text = EmbeddedStrings.ReadString(107148);
            this.BandButton02.UseVisualStyleBackColor = false;
            this.BandButton02.Click += new System.EventHandler(this.ToggleFirstColumnFilter);
            //
            // BandButton03
            //
            this.BandButton03.BackColor = Color.Gainsboro;
            this.BandButton03.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton03.Location = new Point(436, 40);
            this.BandButton03.Name = EmbeddedStrings.ReadString(107155);
            this.BandButton03.Size = new Size(53, 23);
            this.BandButton03.TabIndex = 42;
            this.BandButton03.Text = EmbeddedStrings.ReadString(107174);
            this.BandButton03.UseVisualStyleBackColor = false;
            this.BandButton03.Click += new System.EventHandler(this.ToggleSecondColumnFilter);
            //
            // BandButton04
            //
            this.BandButton04.BackColor = Color.Gainsboro;
            this.BandButton04.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton04.Location = new Point(375, 40);
            this.BandButton04.Name = EmbeddedStrings.ReadString(107181);
            this.BandButton04.Size = new Size(53, 23);
            this.BandButton04.TabIndex = 41;
            this.BandButton04.Text = EmbeddedStrings.ReadString(9430);
            this.BandButton04.UseVisualStyleBackColor = false;
            this.BandButton04.Click += new System.EventHandler(this.ToggleThirdColumnFilter);
            //
            // BandButton05
            //
            this.BandButton05.BackColor = Color.Gainsboro;
            this.BandButton05.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton05.Location = new Point(314, 40);
            this.BandButton05.Name = EmbeddedStrings.ReadString(107200);
            this.BandButton05.Size = new Size(53, 23);
            this.BandButton05.TabIndex = 40;
            this.BandButton05.Text = EmbeddedStrings.ReadString(107219);
            this.BandButton05.UseVisualStyleBackColor = false;
            this.BandButton05.Click += new System.EventHandler(this.ToggleFourthColumnFilter);
            //
            // BandButton06
            //
            this.BandButton06.BackColor = Color.Gainsboro;
            this.BandButton06.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton06.Location = new Point(253, 40);
            this.BandButton06.Name = EmbeddedStrings.ReadString(107226);
            this.BandButton06.Size = new Size(53, 23);
            this.BandButton06.TabIndex = 39;
            this.BandButton06.Text = EmbeddedStrings.ReadString(107245);
            this.BandButton06.UseVisualStyleBackColor = false;
            this.BandButton06.Click += new System.EventHandler(this.ToggleFifthColumnFilter);
            //
            // BandButton07
            //
            this.BandButton07.BackColor = Color.Gainsboro;
            this.BandButton07.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton07.Location = new Point(192, 40);
            this.BandButton07.Name = EmbeddedStrings.ReadString(107252);
            this.BandButton07.Size = new Size(53, 23);
            this.BandButton07.TabIndex = 38;
            this.BandButton07.Text = EmbeddedStrings.ReadString(107271);
            this.BandButton07.UseVisualStyleBackColor = false;
            this.BandButton07.Click += new System.EventHandler(this.ApplyFirstRangeFilter);
            //
            // BandButton08
            //
            this.BandButton08.BackColor = Color.Gainsboro;
            this.BandButton08.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton08.Location = new Point(133, 40);
            this.BandButton08.Name = EmbeddedStrings.ReadString(107278);
            this.BandButton08.Size = new Size(53, 23);
            this.BandButton08.TabIndex = 37;
            this.BandButton08.Text = EmbeddedStrings.ReadString(107297);
            this.BandButton08.UseVisualStyleBackColor = false;
            this.BandButton08.Click += new System.EventHandler(this.ApplySecondRangeFilter);
            //
            // BandButton09
            //
            this.BandButton09.BackColor = Color.Gainsboro;
            this.BandButton09.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton09.Location = new Point(70, 40);
            this.BandButton09.Name = EmbeddedStrings.ReadString(107304);
            this.BandButton09.Size = new Size(53, 23);
            this.BandButton09.TabIndex = 36;
            this.BandButton09.Text = EmbeddedStrings.ReadString(107323);
            this.BandButton09.UseVisualStyleBackColor = false;
            this.BandButton09.Click += new System.EventHandler(this.ApplyThirdRangeFilter);
            //
            // BandButton10
            //
            this.BandButton10.BackColor = Color.Gainsboro;
            this.BandButton10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton10.Location = new Point(497, 11);
            this.BandButton10.Name = EmbeddedStrings.ReadString(107330);
            this.BandButton10.Size = new Size(53, 23);
            this.BandButton10.TabIndex = 35;
            this.BandButton10.Text = EmbeddedStrings.ReadString(107357);
            this.BandButton10.UseVisualStyleBackColor = false;
            this.BandButton10.Click += new System.EventHandler(this.ApplyFourthRangeFilter);
            //
            // BandButton11
            //
            this.BandButton11.BackColor = Color.Gainsboro;
            this.BandButton11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton11.Location = new Point(436, 11);
            this.BandButton11.Name = EmbeddedStrings.ReadString(107368);
            this.BandButton11.Size = new Size(53, 23);
            this.BandButton11.TabIndex = 34;
            this.BandButton11.Text = EmbeddedStrings.ReadString(107387);
            this.BandButton11.UseVisualStyleBackColor = false;
            this.BandButton11.Click += new System.EventHandler(this.ApplyFifthRangeFilter);
            //
            // BandButton12
            //
            this.BandButton12.BackColor = Color.Gainsboro;
            this.BandButton12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton12.Location = new Point(375, 11);
            this.BandButton12.Name = EmbeddedStrings.ReadString(107394);
            this.BandButton12.Size = new Size(53, 23);
            this.BandButton12.TabIndex = 33;
            this.BandButton12.Text = EmbeddedStrings.ReadString(107413);
            this.BandButton12.UseVisualStyleBackColor = false;
            this.BandButton12.Click += new System.EventHandler(this.OnFifthRangeClick);
            //
            // BandButton13
            //
            this.BandButton13.BackColor = Color.Gainsboro;
            this.BandButton13.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton13.Location = new Point(314, 11);
            this.BandButton13.Name = EmbeddedStrings.ReadString(107420);
            this.BandButton13.Size = new Size(53, 23);
            this.BandButton13.TabIndex = 32;
            this.BandButton13.Text = EmbeddedStrings.ReadString(10068);
            this.BandButton13.UseVisualStyleBackColor = false;
            this.BandButton13.Click += new System.EventHandler(this.OnFourthRangeClick);
            //
            // BandButton14
            //
            this.BandButton14.BackColor = Color.Gainsboro;
            this.BandButton14.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton14.Location = new Point(253, 11);
            this.BandButton14.Name = EmbeddedStrings.ReadString(107439);
            this.BandButton14.Size = new Size(53, 23);
            this.BandButton14.TabIndex = 31;
            this.BandButton14.Text = EmbeddedStrings.ReadString(107466);
            this.BandButton14.UseVisualStyleBackColor = false;
            this.BandButton14.Click += new System.EventHandler(this.OnThirdRangeClick);
            //
            // BandButton15
            //
            this.BandButton15.BackColor = Color.Gainsboro;
            this.BandButton15.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton15.Location = new Point(192, 11);
            this.BandButton15.Name = EmbeddedStrings.ReadString(107477);
            this.BandButton15.Size = new Size(53, 23);
            this.BandButton15.TabIndex = 30;
            this.BandButton15.Text = EmbeddedStrings.ReadString(107496);
            this.BandButton15.UseVisualStyleBackColor = false;
            this.BandButton15.Click += new System.EventHandler(this.OnSecondRangeClick);
            //
            // BandButton01
            //
            this.BandButton01.BackColor = Color.Gainsboro;
            this.BandButton01.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BandButton01.Location = new Point(133, 11);
            this.BandButton01.Name = EmbeddedStrings.ReadString(107503);
            this.BandButton01.Size = new Size(53, 23);
            this.BandButton01.TabIndex = 29;
            this.BandButton01.Text = EmbeddedStrings.ReadString(107522);
            this.BandButton01.UseVisualStyleBackColor = false;
            this.BandButton01.Click += new System.EventHandler(this.OnFirstRangeClick);
            //
            // RangeFilterButton
            //
            this.RangeFilterButton.BackColor = Color.Gainsboro;
            this.RangeFilterButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.RangeFilterButton.Location = new Point(70, 11);
            this.RangeFilterButton.Name = EmbeddedStrings.ReadString(107529);
            this.RangeFilterButton.Size = new Size(53, 23);
            this.RangeFilterButton.TabIndex = 28;
            this.RangeFilterButton.Text = EmbeddedStrings.ReadString(107550);
            this.RangeFilterButton.UseVisualStyleBackColor = false;
            this.RangeFilterButton.Click += new System.EventHandler(this.ApplyStationFilters);
            //
            // bandPanel
            //
            this.bandPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bandPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bandPanel.Controls.Add(this.bandButton03);
            this.bandPanel.Controls.Add(this.bandButton04);
            this.bandPanel.Controls.Add(this.bandButton02);
            this.bandPanel.Controls.Add(this.bandButton01);
            this.bandPanel.Controls.Add(this.firstCriteriaBox);
            this.bandPanel.Controls.Add(this.fourthCriteriaBox);
            this.bandPanel.Controls.Add(this.statusLabel);
            this.bandPanel.Controls.Add(this.endLabel);
            this.bandPanel.Controls.Add(this.endTextBox);
            this.bandPanel.Controls.Add(this.stepLabel);
            this.bandPanel.Controls.Add(this.secondCriteriaBox);
            this.bandPanel.Controls.Add(this.modeLabel);
            this.bandPanel.Controls.Add(this.titleLabel);
            this.bandPanel.Location = new Point(5, 356);
            this.bandPanel.Name = EmbeddedStrings.ReadString(4555);
            this.bandPanel.Size = new Size(678, 70);
            this.bandPanel.TabIndex = 41;
            //
            // bandButton03
            //
            this.bandButton03.BackColor = Color.Gainsboro;
            this.bandButton03.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bandButton03.Location = new Point(587, 36);
            this.bandButton03.Name = EmbeddedStrings.ReadString(18411);
            this.bandButton03.Size = new Size(60, 23);
            this.bandButton03.TabIndex = 42;
            this.bandButton03.Text = EmbeddedStrings.ReadString(79147);
            this.bandButton03.UseVisualStyleBackColor = false;
            this.bandButton03.Click += new System.EventHandler(this.ResetFilters);
            //
            // bandButton04
            //
            this.bandButton04.BackColor = Color.Gainsboro;
            this.bandButton04.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bandButton04.Location = new Point(587, 8);
            this.bandButton04.Name = EmbeddedStrings.ReadString(4956);
            this.bandButton04.Size = new Size(60, 23);
            this.bandButton04.TabIndex = 41;
            this.bandButton04.Text = EmbeddedStrings.ReadString(4971);
            this.bandButton04.UseVisualStyleBackColor = false;
            this.bandButton04.Click += new System.EventHandler(this.OpenExternalPage);
            //
            // bandButton02
            //
            this.bandButton02.BackColor = Color.Gainsboro;
            this.bandButton02.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bandButton02.Location = new Point(497, 8);
            this.bandButton02.Name = EmbeddedStrings.ReadString(107561);
            this.bandButton02.Size = new Size(53, 23);
            this.bandButton02.TabIndex = 40;
            this.bandButton02.Text = EmbeddedStrings.ReadString(107580);
            this.bandButton02.UseVisualStyleBackColor = false;
            this.bandButton02.Click += new System.EventHandler(this.ApplyFilter);
            //
            // bandButton01
            //
            this.bandButton01.BackColor = Color.Gainsboro;
            this.bandButton01.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bandButton01.Location = new Point(497, 37);
            this.bandButton01.Name = EmbeddedStrings.ReadString(107593);
            this.bandButton01.Size = new Size(53, 23);
            this.bandButton01.TabIndex = 28;
            this.bandButton01.Text = EmbeddedStrings.ReadString(107622);
            this.bandButton01.UseVisualStyleBackColor = false;
            this.bandButton01.Click += new System.EventHandler(this.ClearFilters);
            //
            // firstCriteriaBox
            //
            this.firstCriteriaBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.firstCriteriaBox.BackColor = Color.Black;
            this.firstCriteriaBox.ForeColor = Color.Gold;
            this.firstCriteriaBox.Location = new Point(129, 11);
            this.firstCriteriaBox.Name = EmbeddedStrings.ReadString(107633);
            this.firstCriteriaBox.Size = new Size(143, 20);
            this.firstCriteriaBox.TabIndex = 39;
            //
            // fourthCriteriaBox
            //
            this.fourthCriteriaBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fourthCriteriaBox.BackColor = Color.Black;
            this.fourthCriteriaBox.ForeColor = Color.Gold;
            this.fourthCriteriaBox.Location = new Point(356, 39);
            this.fourthCriteriaBox.Name = EmbeddedStrings.ReadString(107646);
            this.fourthCriteriaBox.Size = new Size(112, 20);
            this.fourthCriteriaBox.TabIndex = 35;
            //
            // statusLabel
            //
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.statusLabel.AutoSize = true;
            this.statusLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.ForeColor = Color.Gold;
            this.statusLabel.Location = new Point(84, 13);
            this.statusLabel.Name = EmbeddedStrings.ReadString(4772);
            this.statusLabel.Size = new Size(39, 13);
            this.statusLabel.TabIndex = 38;
            this.statusLabel.Tag = EmbeddedStrings.ReadString(2410);
            this.statusLabel.Text = EmbeddedStrings.ReadString(106232);
            //
            // endLabel
            //
            this.endLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.endLabel.AutoSize = true;
            this.endLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.endLabel.ForeColor = Color.Gold;
            this.endLabel.Location = new Point(317, 42);
            this.endLabel.Name = EmbeddedStrings.ReadString(4607);
            this.endLabel.Size = new Size(33, 13);
            this.endLabel.TabIndex = 34;
            this.endLabel.Tag = EmbeddedStrings.ReadString(2410);
            this.endLabel.Text = EmbeddedStrings.ReadString(107659);
            //
            // endTextBox
            //
            this.endTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.endTextBox.BackColor = Color.Black;
            this.endTextBox.ForeColor = Color.Gold;
            this.endTextBox.Location = new Point(131, 40);
            this.endTextBox.Name = EmbeddedStrings.ReadString(107668);
            this.endTextBox.Size = new Size(141, 20);
            this.endTextBox.TabIndex = 33;
            //
            // stepLabel
            //
            this.stepLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stepLabel.AutoSize = true;
            this.stepLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.stepLabel.ForeColor = Color.Gold;
            this.stepLabel.Location = new Point(62, 42);
            this.stepLabel.Name = EmbeddedStrings.ReadString(4296);
            this.stepLabel.Size = new Size(63, 13);
            this.stepLabel.TabIndex = 32;
            this.stepLabel.Tag = EmbeddedStrings.ReadString(2410);
            this.stepLabel.Text = EmbeddedStrings.ReadString(106121);
            //
            // secondCriteriaBox
            //
            this.secondCriteriaBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.secondCriteriaBox.BackColor = Color.Black;
            this.secondCriteriaBox.ForeColor = Color.Gold;
            this.secondCriteriaBox.Location = new Point(356, 10);
            this.secondCriteriaBox.Name = EmbeddedStrings.ReadString(107689);
            this.secondCriteriaBox.Size = new Size(112, 20);
            this.secondCriteriaBox.TabIndex = 31;
            //
            // modeLabel
            //
            this.modeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.modeLabel.AutoSize = true;
            this.modeLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.modeLabel.ForeColor = Color.Gold;
            this.modeLabel.Location = new Point(300, 13);
            this.modeLabel.Name = EmbeddedStrings.ReadString(2397);
            this.modeLabel.Size = new Size(50, 13);
            this.modeLabel.TabIndex = 30;
            this.modeLabel.Tag = EmbeddedStrings.ReadString(2410);
            this.modeLabel.Text = EmbeddedStrings.ReadString(106106);
            //
            // topPanel
            //
            this.topPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.topPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.topPanel.Controls.Add(this.frequencyLabel);
            this.topPanel.Controls.Add(this.resultsGrid);
            this.topPanel.Controls.Add(this.startLabel);
            this.topPanel.Location = new Point(5, 9);
            this.topPanel.Name = EmbeddedStrings.ReadString(873);
            this.topPanel.Size = new Size(678, 257);
            this.topPanel.TabIndex = 15;
            //
            // startLabel
            //
            this.startLabel.AutoSize = true;
            this.startLabel.Font = new Font(EmbeddedStrings.ReadString(2273), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.startLabel.ForeColor = Color.Gold;
            this.startLabel.Location = new Point(610, 16);
            this.startLabel.Name = EmbeddedStrings.ReadString(2506);
            this.startLabel.Size = new Size(41, 20);
            this.startLabel.TabIndex = 17;
            this.startLabel.Tag = EmbeddedStrings.ReadString(8351);
            this.startLabel.Text = EmbeddedStrings.ReadString(107708);
            this.startLabel.Click += new System.EventHandler(this.OpenLink);
            //
            // buttonPanel
            //
            this.buttonPanel.Controls.Add(this.bandPanel);
            this.buttonPanel.Controls.Add(this.filterPanel);
            this.buttonPanel.Controls.Add(this.topPanel);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanel.Location = new Point(0, 0);
            this.buttonPanel.Name = EmbeddedStrings.ReadString(3071);
            this.buttonPanel.Size = new Size(689, 434);
            this.buttonPanel.TabIndex = 17;
            //
            // FilterForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(689, 434);
            this.Controls.Add(this.buttonPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(EmbeddedStrings.ReadString(3797))));
            this.MaximumSize = new Size(705, 1024);
            this.MinimumSize = new Size(705, 365);
            this.Name = EmbeddedStrings.ReadString(107717);
            this.Text = EmbeddedStrings.ReadString(87504);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveSettingsOnClose);
            this.Load += new System.EventHandler(this.HandleFormLoad);
            this.Shown += new System.EventHandler(this.LoadPaletteColors);
            ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).EndInit();
            this.filterPanel.ResumeLayout(false);
            this.filterPanel.PerformLayout();
            this.bandPanel.ResumeLayout(false);
            this.bandPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
