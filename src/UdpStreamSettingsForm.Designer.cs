namespace RadioControl {
    using System.Windows.Forms;
    using System.Drawing;

    public class UdpStreamSettingsForm : Form {
        private Panel                                                   mainPanel;
        private Label                                                   referenceLevelLabel;
        private NumericUpDown                                           referenceLevelUpDown;
        public  CheckBox                                                EnableCheckBox;
        private Label                                                   titleLabel;
        private ScopeForm                                               scopeForm  = null;
        private System.ComponentModel.IContainer                        components = null;

        public UdpStreamSettingsForm(ScopeForm scope) {
            InitializeComponent();
            scopeForm = scope;
        }

        void OnFormLoad(object sender,System.EventArgs e) {
            int x = ElmeLix.Properties.Settings.Default.UDP_FormStartPositionX;
            int y = ElmeLix.Properties.Settings.Default.UDP_FormStartPositionY;
            Point location = new Point(x, y);
            Location = location;
            this.Text = ElmeLix.Properties.Settings.Default.UDP_StreamName;
            EnableCheckBox.Checked = scopeForm.UdpStreamEnabled;
            referenceLevelUpDown.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.UDP_ReferenceLevel);
            scopeForm.UdpReferenceLevel = ElmeLix.Properties.Settings.Default.UDP_ReferenceLevel * -1;
        }

        void OnFormClosing(object sender,FormClosingEventArgs e) {
            ElmeLix.Properties.Settings.Default.UDP_FormStartPositionX = Location.X;
            ElmeLix.Properties.Settings.Default.UDP_FormStartPositionY = Location.Y;
            scopeForm.UdpSettingsOpen = false;
            ElmeLix.Properties.Settings.Default.UDP_ReferenceLevel = System.Convert.ToInt32(referenceLevelUpDown.Value);
            ElmeLix.Properties.Settings.Default.Save();
        }

        void EnableCheckBox_Click(object sender,System.EventArgs e) {
            if (EnableCheckBox.Checked) {
                scopeForm.UdpStreamEnabled = true;
                scopeForm.AutoScaleCheck.Checked = true;
            }
            else {
                scopeForm.UdpStreamEnabled = false;
                scopeForm.AutoScaleCheck.Checked = false;
            }
        }

        void ReferenceLevelUpDown_ValueChanged(object sender,System.EventArgs e) {
            scopeForm.UdpReferenceLevel = System.Convert.ToInt32(referenceLevelUpDown.Value) * -1;
        }

        protected override void Dispose (bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose (disposing);
        }

        private void InitializeComponent() {
            mainPanel = new Panel();
            referenceLevelLabel = new Label();
            referenceLevelUpDown = new NumericUpDown();
            EnableCheckBox = new CheckBox();
            titleLabel = new Label();
            mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)referenceLevelUpDown).BeginInit();
            SuspendLayout();
            
            mainPanel.BorderStyle = BorderStyle.FixedSingle;
            mainPanel.Controls.Add(referenceLevelLabel);
            mainPanel.Controls.Add(referenceLevelUpDown);
            mainPanel.Controls.Add(EnableCheckBox);
            mainPanel.Controls.Add(titleLabel);
            mainPanel.Location = new Point(-3,-2);
            mainPanel.Name = EmbeddedStrings.ReadString(10756);
            mainPanel.Size = new System.Drawing.Size(232,63);
            mainPanel.TabIndex = 56;
            referenceLevelLabel.AutoSize = true;
            referenceLevelLabel.BackColor = System.Drawing.Color.Transparent;
            referenceLevelLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273),8.25f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            referenceLevelLabel.ForeColor = System.Drawing.Color.Gainsboro;
            referenceLevelLabel.Location = new Point(89,32);
            referenceLevelLabel.Margin = new Padding(2,0,2,0);
            referenceLevelLabel.Name = EmbeddedStrings.ReadString(29837);
            referenceLevelLabel.Size = new System.Drawing.Size(66,13);
            referenceLevelLabel.TabIndex = 52;
            referenceLevelLabel.Text = EmbeddedStrings.ReadString(113315);
            referenceLevelUpDown.Location = new Point(165,30);
            referenceLevelUpDown.Maximum = new decimal(new int[]{0,0,0,0});
            referenceLevelUpDown.Minimum = new decimal(new int[]{80,0,0,int.MinValue});
            referenceLevelUpDown.Name = EmbeddedStrings.ReadString(113336);
            referenceLevelUpDown.Size = new System.Drawing.Size(56,20);
            referenceLevelUpDown.TabIndex = 51;
            referenceLevelUpDown.Value = new decimal(new int[]{30,0,0,int.MinValue});
            referenceLevelUpDown.ValueChanged += ReferenceLevelUpDown_ValueChanged;
            EnableCheckBox.AutoSize = true;
            EnableCheckBox.BackColor = System.Drawing.Color.Transparent;
            EnableCheckBox.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273),8.25f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            EnableCheckBox.ForeColor = System.Drawing.Color.Gainsboro;
            EnableCheckBox.Location = new Point(19,31);
            EnableCheckBox.Name = EmbeddedStrings.ReadString(113379);
            EnableCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            EnableCheckBox.Size = new System.Drawing.Size(65,17);
            EnableCheckBox.TabIndex = 50;
            EnableCheckBox.Text = EmbeddedStrings.ReadString(46585);
            EnableCheckBox.UseVisualStyleBackColor = false;
            EnableCheckBox.Click += EnableCheckBox_Click;
            titleLabel.AutoSize = true;
            titleLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273),9.75f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            titleLabel.ForeColor = System.Drawing.Color.Gold;
            titleLabel.Location = new Point(15,7);
            titleLabel.Name = EmbeddedStrings.ReadString(29822);
            titleLabel.Size = new System.Drawing.Size(184,16);
            titleLabel.TabIndex = 49;
            titleLabel.Text = EmbeddedStrings.ReadString(113422);
            AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Black;
            ClientSize = new System.Drawing.Size(226,59);
            Controls.Add(mainPanel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = EmbeddedStrings.ReadString(113467);
            FormClosing += OnFormClosing;
            Load += OnFormLoad;
            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)referenceLevelUpDown).EndInit();
            ResumeLayout(false);
        }
    }
}
