namespace RadioControl {
    public class LogSettingsForm : System.Windows.Forms.Form {
        private System.Data.OleDb.OleDbDataAdapter logDataAdapter;

        private AboutForm2 aboutForm;
        private bool aboutFormOpened;

        private System.Drawing.Color skinPrimaryColor;
        private System.Drawing.Color skinSecondaryColor;
        private System.Windows.Forms.Button dxKeeperTestButton;
        private System.Windows.Forms.Panel stationPanel;
        private System.Windows.Forms.TextBox commandTextBox;
        private System.Windows.Forms.Label commandLabel;
        private System.Windows.Forms.Button helpButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Panel dxKeeperPanel;
        private System.Windows.Forms.CheckBox dxKeeperCheckBox;
        private System.Windows.Forms.Label dxKeeperPortLabel;
        private System.Windows.Forms.Label dxKeeperIpLabel;
        private System.Windows.Forms.TextBox dxKeeperPortTextBox;
        private System.Windows.Forms.TextBox dxKeeperIpTextBox;
        private System.Windows.Forms.Label dxKeeperTitleLabel;
        private System.Windows.Forms.Label hrdTitleLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Panel adifPanel;
        private System.Windows.Forms.CheckBox adifCheckBox;
        private System.Windows.Forms.Label adifNoteLabel;
        private System.Windows.Forms.TextBox adifPathTextBox;
        private System.Windows.Forms.Button adifCreateButton;
        private System.Windows.Forms.Label adifTitleLabel;
        private System.Windows.Forms.Button hrdBrowseButton;
        private System.Windows.Forms.TextBox hrdPathTextBox;
        private System.Windows.Forms.Panel hrdPanel;
        private System.Windows.Forms.Button hrdTestButton;
        private System.Windows.Forms.CheckBox hrdCheckBox;
        private System.Windows.Forms.Label hrdNoteLabel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.TextBox operatorCallsignTextBox;
        private System.Windows.Forms.Label operatorCallsignLabel;
        private System.Windows.Forms.TextBox stationCallsignTextBox;
        private System.Windows.Forms.Label stationCallsignLabel;
        private System.Windows.Forms.TextBox qrzPasswordTextBox;
        private System.Windows.Forms.Label qrzPasswordLabel;
        private System.Windows.Forms.TextBox qrzUserTextBox;
        private System.Windows.Forms.Label qrzUserLabel;
        private System.Windows.Forms.Label stationTitleLabel;
        private System.Windows.Forms.Panel n3fjpPanel;
        private System.Windows.Forms.Button n3fjpTestButton;
        private System.Windows.Forms.CheckBox n3fjpCheckBox;
        private System.Windows.Forms.Label n3fjpPortLabel;
        private System.Windows.Forms.Label n3fjpIpLabel;
        private System.Windows.Forms.TextBox n3fjpPortTextBox;
        private System.Windows.Forms.TextBox n3fjpIpTextBox;
        private System.Windows.Forms.Label n3fjpTitleLabel;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel log4OmPanel;
        private System.Windows.Forms.Button log4OmTestButton;
        private System.Windows.Forms.CheckBox log4OmCheckBox;
        private System.Windows.Forms.Label log4OmPortLabel;
        private System.Windows.Forms.Label log4OmIpLabel;
        private System.Windows.Forms.TextBox log4OmPortTextBox;
        private System.Windows.Forms.TextBox log4OmIpTextBox;
        private System.Windows.Forms.Label log4OmTitleLabel;
        private System.Windows.Forms.Panel logbookPanel;
        private System.Windows.Forms.Button logbookTestButton;
        private System.Windows.Forms.CheckBox logbookCheckBox;
        private System.Windows.Forms.Label logbookNoteLabel;
        private System.Windows.Forms.TextBox logbookPathTextBox;
        private System.Windows.Forms.Button logbookBrowseButton;
        private System.Windows.Forms.Label logbookTitleLabel;
        private System.Windows.Forms.CheckBox hrdVersion69CheckBox;
        TerminalForm terminalForm = null;
        private string log4OmPingMessage = EmbeddedStrings.ReadString(47715);
        System.ComponentModel.IContainer components = null;


        public LogSettingsForm(TerminalForm terminal) {
            InitializeComponent();
            this.terminalForm = terminal;
        }

        void LogSettingsForm_Load(object sender, System.EventArgs e) {

            this.hrdVersion69CheckBox.Checked = ElmeLix.Properties.Settings.Default.HRDVersion69;
            this.hrdPathTextBox.Text = ElmeLix.Properties.Settings.Default.HRDPath;
            this.logbookPathTextBox.Text = ElmeLix.Properties.Settings.Default.Win4LogbookPath;
            this.dxKeeperIpTextBox.Text = ElmeLix.Properties.Settings.Default.DXKeeperIP;
            this.dxKeeperPortTextBox.Text = ElmeLix.Properties.Settings.Default.DXKeeperPort;
            this.n3fjpIpTextBox.Text = ElmeLix.Properties.Settings.Default.N3FJPIP;
            this.n3fjpPortTextBox.Text = ElmeLix.Properties.Settings.Default.N3FJPPort;
            this.log4OmIpTextBox.Text = ElmeLix.Properties.Settings.Default.Log4OmIP;
            this.log4OmPortTextBox.Text = ElmeLix.Properties.Settings.Default.Log4OmPort;
            this.qrzUserTextBox.Text = ElmeLix.Properties.Settings.Default.QRZUserID;
            this.qrzPasswordTextBox.Text = ElmeLix.Properties.Settings.Default.QRZPassword;
            this.stationCallsignTextBox.Text = ElmeLix.Properties.Settings.Default.StationCallsign;
            this.operatorCallsignTextBox.Text = ElmeLix.Properties.Settings.Default.OperatorCallsign;
            string typeOfLogging = ElmeLix.Properties.Settings.Default.TypeOfLogging;

            switch (Fnv1aHash.ComputeHash(typeOfLogging)) {
                case 1931941090u:

                    if (typeOfLogging == EmbeddedStrings.ReadString(44113)) {
                        this.logbookCheckBox.Checked = true;
                        this.terminalForm.IsOperatorMode = true;
                        this.terminalForm.IsContestMode = false;
                        this.terminalForm.IsSatelliteMode = false;
                        this.terminalForm.IsRepeaterMode = false;
                        terminalForm.IsMuted = false;
                        terminalForm.IsQsoMode = false;
                    }

                    break;
                case 4087347999u:

                    if (typeOfLogging == EmbeddedStrings.ReadString(44136)) {
                        this.adifCheckBox.Checked = true;
                        this.terminalForm.IsContestMode = true;
                        this.terminalForm.IsOperatorMode = false;
                        this.terminalForm.IsSatelliteMode = false;
                        this.terminalForm.IsRepeaterMode = false;
                        terminalForm.IsMuted = false;
                        terminalForm.IsQsoMode = false;
                    }

                    break;
                case 2540628001u:

                    if (typeOfLogging == EmbeddedStrings.ReadString(44145)) {
                        this.hrdCheckBox.Checked = true;
                        this.terminalForm.IsOperatorMode = false;
                        this.terminalForm.IsContestMode = false;
                        this.terminalForm.IsSatelliteMode = true;
                        this.terminalForm.IsRepeaterMode = false;
                        terminalForm.IsMuted = false;
                        terminalForm.IsQsoMode = false;
                    }

                    break;
                case 63355379u:

                    if (typeOfLogging == EmbeddedStrings.ReadString(44152)) {
                        this.dxKeeperCheckBox.Checked = true;
                        this.terminalForm.IsOperatorMode = false;
                        this.terminalForm.IsContestMode = false;
                        this.terminalForm.IsSatelliteMode = false;
                        this.terminalForm.IsRepeaterMode = true;
                        terminalForm.IsMuted = false;
                        terminalForm.IsQsoMode = false;
                    }
                    break;

                case 3703348202u:

                    if (typeOfLogging == EmbeddedStrings.ReadString(44169)) {
                        this.n3fjpCheckBox.Checked = true;
                        this.terminalForm.IsOperatorMode = false;
                        this.terminalForm.IsMuted = true;
                        this.terminalForm.IsContestMode = false;
                        this.terminalForm.IsSatelliteMode = false;
                        this.terminalForm.IsRepeaterMode = false;
                        terminalForm.IsQsoMode = false;
                    }

                    break;
                case 2112504391u:

                    if (typeOfLogging == EmbeddedStrings.ReadString(44180)) {
                        this.log4OmCheckBox.Checked = true;
                        this.terminalForm.IsOperatorMode = false;
                        this.terminalForm.IsQsoMode = true;
                        this.n3fjpCheckBox.Checked = false;
                        this.terminalForm.IsMuted = false;
                        this.terminalForm.IsContestMode = false;
                        this.terminalForm.IsSatelliteMode = false;
                        terminalForm.IsRepeaterMode = false;
                    }

                    break;
                case 1932136219u:

                    if (typeOfLogging == EmbeddedStrings.ReadString(44193)) {
                        this.terminalForm.IsContestMode = false;
                        this.terminalForm.IsOperatorMode = false;
                        this.terminalForm.IsSatelliteMode = false;
                        this.terminalForm.IsRepeaterMode = false;
                        this.terminalForm.IsQsoMode = false;
                        this.terminalForm.IsMuted = false;
                        this.terminalForm.IsRepeaterMode = false;

                    }
                    break;
            }


            if (this.terminalForm.IsOperatorMode == true) {
                this.logbookCheckBox.Checked = true;
                this.logbookPathTextBox.Enabled = true;
                this.logbookBrowseButton.Enabled = true;
                this.logbookTestButton.Enabled = true;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = false;
                this.log4OmIpTextBox.Enabled = false;
                this.log4OmTestButton.Enabled = false;
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = false;
                this.adifPathTextBox.Enabled = false;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = false;
                this.hrdPathTextBox.Enabled = false;
                this.hrdTestButton.Enabled = false;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = false;
                this.dxKeeperPortTextBox.Enabled = false;
                this.dxKeeperTestButton.Enabled = false;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = false;
                this.n3fjpPortTextBox.Enabled = false;
                n3fjpTestButton.Enabled = false;

            } else if (this.terminalForm.IsContestMode == true) {
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = false;
                this.logbookBrowseButton.Enabled = false;
                this.logbookTestButton.Enabled = false;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = false;
                this.log4OmIpTextBox.Enabled = false;
                this.log4OmTestButton.Enabled = false;
                this.adifCheckBox.Checked = true;
                this.adifCreateButton.Enabled = true;
                this.adifPathTextBox.Enabled = true;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = false;
                this.hrdPathTextBox.Enabled = false;
                this.hrdTestButton.Enabled = false;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = false;
                this.dxKeeperPortTextBox.Enabled = false;
                this.dxKeeperTestButton.Enabled = false;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = false;
                this.n3fjpPortTextBox.Enabled = false;
                n3fjpTestButton.Enabled = false;


            } else if (this.terminalForm.IsQsoMode == true) {
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = false;
                this.logbookBrowseButton.Enabled = false;
                this.logbookTestButton.Enabled = false;
                this.log4OmCheckBox.Checked = true;
                this.log4OmPortTextBox.Enabled = true;
                this.log4OmIpTextBox.Enabled = true;
                this.log4OmTestButton.Enabled = true;
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = false;
                this.adifPathTextBox.Enabled = false;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = false;
                this.hrdPathTextBox.Enabled = false;
                this.hrdTestButton.Enabled = false;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = false;
                this.dxKeeperPortTextBox.Enabled = false;
                this.dxKeeperTestButton.Enabled = false;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = false;
                this.n3fjpPortTextBox.Enabled = false;
                n3fjpTestButton.Enabled = false;


            } else if (this.hrdCheckBox.Checked == true) {
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = false;
                this.logbookBrowseButton.Enabled = false;
                this.logbookTestButton.Enabled = false;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = false;
                this.log4OmIpTextBox.Enabled = false;
                this.log4OmTestButton.Enabled = false;
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = false;
                this.adifPathTextBox.Enabled = false;
                this.hrdCheckBox.Checked = true;
                this.hrdBrowseButton.Enabled = true;
                this.hrdPathTextBox.Enabled = true;
                this.hrdTestButton.Enabled = true;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = false;
                this.dxKeeperPortTextBox.Enabled = false;
                this.dxKeeperTestButton.Enabled = false;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = false;
                this.n3fjpPortTextBox.Enabled = false;
                n3fjpTestButton.Enabled = false;


            } else if (this.dxKeeperCheckBox.Checked == true) {
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = false;
                this.logbookBrowseButton.Enabled = false;
                this.logbookTestButton.Enabled = false;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = false;
                this.log4OmIpTextBox.Enabled = false;
                this.log4OmTestButton.Enabled = false;
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = false;
                this.adifPathTextBox.Enabled = false;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = false;
                this.hrdPathTextBox.Enabled = false;
                this.hrdTestButton.Enabled = false;
                this.dxKeeperCheckBox.Checked = true;
                this.dxKeeperIpTextBox.Enabled = true;
                this.dxKeeperPortTextBox.Enabled = true;
                this.dxKeeperTestButton.Enabled = true;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = false;
                this.n3fjpPortTextBox.Enabled = false;
                n3fjpTestButton.Enabled = false;


            } else if (this.n3fjpCheckBox.Checked == true) {
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = false;
                this.logbookBrowseButton.Enabled = false;
                this.logbookTestButton.Enabled = false;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = false;
                this.log4OmIpTextBox.Enabled = false;
                this.log4OmTestButton.Enabled = false;
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = false;
                this.adifPathTextBox.Enabled = false;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = false;
                this.hrdPathTextBox.Enabled = false;
                this.hrdTestButton.Enabled = false;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = false;
                this.dxKeeperPortTextBox.Enabled = false;
                this.dxKeeperTestButton.Enabled = false;
                this.n3fjpCheckBox.Checked = true;
                this.n3fjpIpTextBox.Enabled = true;
                this.n3fjpPortTextBox.Enabled = true;
                n3fjpTestButton.Enabled = true;


            } else {
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = false;
                this.logbookBrowseButton.Enabled = false;
                this.logbookTestButton.Enabled = false;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = false;
                this.log4OmIpTextBox.Enabled = false;
                this.log4OmTestButton.Enabled = false;
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = true;
                this.adifPathTextBox.Enabled = true;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = true;
                this.hrdPathTextBox.Enabled = true;
                this.hrdTestButton.Enabled = true;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = true;
                this.dxKeeperPortTextBox.Enabled = true;
                this.dxKeeperTestButton.Enabled = true;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = true;
                this.n3fjpPortTextBox.Enabled = true;
                n3fjpTestButton.Enabled = true;


            }


            return;
        }

        void SaveButton_Click(object sender, System.EventArgs e) {
            if (this.hrdVersion69CheckBox.Checked == true) {
                ElmeLix.Properties.Settings.Default.HRDVersion69 = true;
            } else {
                ElmeLix.Properties.Settings.Default.HRDVersion69 = false;
            }


            if (this.logbookCheckBox.Checked == true) {
                ElmeLix.Properties.Settings.Default.TypeOfLogging = EmbeddedStrings.ReadString(44113);
                this.terminalForm.CallSign2 = this.logbookPathTextBox.Text;
                this.terminalForm.IsOperatorMode = true;
                this.terminalForm.IsContestMode = false;
                this.terminalForm.IsMuted = false;
                this.terminalForm.IsSatelliteMode = false;
                this.terminalForm.IsRepeaterMode = false;
                this.terminalForm.IsQsoMode = false;
                this.terminalForm.IsPendingEdit = true;
                ElmeLix.Properties.Settings.Default.Save();
            } else if (this.adifCheckBox.Checked == true) {
                ElmeLix.Properties.Settings.Default.TypeOfLogging = EmbeddedStrings.ReadString(44136);
                this.terminalForm.CallSign2 = this.adifPathTextBox.Text;
                this.terminalForm.IsContestMode = true;
                this.terminalForm.IsOperatorMode = false;
                this.terminalForm.IsSatelliteMode = false;
                this.terminalForm.IsRepeaterMode = false;
                this.terminalForm.IsQsoMode = false;
                this.terminalForm.IsPendingEdit = true;
                ElmeLix.Properties.Settings.Default.Save();
            } else if (this.log4OmCheckBox.Checked == true) {
                ElmeLix.Properties.Settings.Default.TypeOfLogging = EmbeddedStrings.ReadString(44180);
                terminalForm.IsQsoMode = true;

                this.terminalForm.IsOperatorMode = false;
                this.terminalForm.IsContestMode = false;
                this.terminalForm.IsSatelliteMode = false;
                this.terminalForm.IsRepeaterMode = false;
                this.terminalForm.IsPendingEdit = true;
                ElmeLix.Properties.Settings.Default.Save();
            } else if (this.hrdCheckBox.Checked == true) {
                ElmeLix.Properties.Settings.Default.TypeOfLogging = EmbeddedStrings.ReadString(44145);
                this.terminalForm.IsContestMode = false;
                this.terminalForm.IsSatelliteMode = true;
                this.terminalForm.IsOperatorMode = false;
                this.terminalForm.IsRepeaterMode = false;
                this.terminalForm.IsMuted = false;
                this.terminalForm.IsQsoMode = false;
                ElmeLix.Properties.Settings.Default.Save();
            } else if (this.dxKeeperCheckBox.Checked == true) {
                ElmeLix.Properties.Settings.Default.TypeOfLogging = EmbeddedStrings.ReadString(44152);

                this.terminalForm.IsContestMode = false;
                this.terminalForm.IsOperatorMode = false;
                this.terminalForm.IsSatelliteMode = false;
                this.terminalForm.IsRepeaterMode = true;
                terminalForm.IsMuted = false;
                terminalForm.IsQsoMode = false;

                ElmeLix.Properties.Settings.Default.Save();
            } else if (this.n3fjpCheckBox.Checked == true) {
                ElmeLix.Properties.Settings.Default.TypeOfLogging = EmbeddedStrings.ReadString(44169);
                this.terminalForm.IsContestMode = false;
                this.terminalForm.IsOperatorMode = false;
                this.terminalForm.IsSatelliteMode = false;
                this.terminalForm.IsRepeaterMode = false;
                terminalForm.IsMuted = true;
                terminalForm.IsQsoMode = false;
                ElmeLix.Properties.Settings.Default.Save();
            } else {
                ElmeLix.Properties.Settings.Default.TypeOfLogging = EmbeddedStrings.ReadString(44193);
                this.terminalForm.IsContestMode = false;
                this.terminalForm.IsOperatorMode = false;
                this.terminalForm.IsSatelliteMode = false;
                this.terminalForm.IsRepeaterMode = false;
                this.terminalForm.IsMuted = false;
                this.terminalForm.IsQsoMode = false;
                ElmeLix.Properties.Settings.Default.Save();

            }



            this.terminalForm.CommandBuffer = this.commandTextBox.Text;
            ElmeLix.Properties.Settings.Default.HRDPath = this.hrdPathTextBox.Text;
            ElmeLix.Properties.Settings.Default.DXKeeperIP = this.dxKeeperIpTextBox.Text;
            ElmeLix.Properties.Settings.Default.DXKeeperPort = this.dxKeeperPortTextBox.Text;
            ElmeLix.Properties.Settings.Default.Win4LogbookPath = this.logbookPathTextBox.Text;

            ElmeLix.Properties.Settings.Default.QRZUserID = this.qrzUserTextBox.Text;
            this.terminalForm.LogPath = this.qrzUserTextBox.Text;
            ElmeLix.Properties.Settings.Default.QRZPassword = this.qrzPasswordTextBox.Text;
            this.terminalForm.ContactFilePath = this.qrzPasswordTextBox.Text;
            ElmeLix.Properties.Settings.Default.StationCallsign = this.stationCallsignTextBox.Text;
            terminalForm.BandText = this.stationCallsignTextBox.Text;
            ElmeLix.Properties.Settings.Default.OperatorCallsign = this.operatorCallsignTextBox.Text;
            terminalForm.GridSquare = this.operatorCallsignTextBox.Text;
            ElmeLix.Properties.Settings.Default.Log4OmIP = this.log4OmIpTextBox.Text;
            ElmeLix.Properties.Settings.Default.Log4OmPort = this.log4OmPortTextBox.Text;
            ElmeLix.Properties.Settings.Default.N3FJPIP = this.n3fjpIpTextBox.Text;
            ElmeLix.Properties.Settings.Default.N3FJPPort = this.n3fjpPortTextBox.Text;
            ElmeLix.Properties.Settings.Default.Save();
            this.Close();
            return;
        }

        private void AdifCheckBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (this.adifCheckBox.Checked == true) {
                this.adifCheckBox.Checked = true;
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = false;
                this.logbookBrowseButton.Enabled = false;
                this.logbookTestButton.Enabled = false;
                this.adifCreateButton.Enabled = true;
                this.adifPathTextBox.Enabled = true;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = false;
                this.hrdPathTextBox.Enabled = false;
                this.hrdTestButton.Enabled = false;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = false;
                this.dxKeeperPortTextBox.Enabled = false;
                this.dxKeeperTestButton.Enabled = false;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = false;
                this.n3fjpPortTextBox.Enabled = false;
                n3fjpTestButton.Enabled = false;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = false;
                this.log4OmIpTextBox.Enabled = false;
                this.log4OmTestButton.Enabled = false;

            } else {
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = true;
                this.adifPathTextBox.Enabled = true;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = true;
                this.hrdPathTextBox.Enabled = true;
                this.hrdTestButton.Enabled = true;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = true;
                this.dxKeeperPortTextBox.Enabled = true;
                this.dxKeeperTestButton.Enabled = true;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = true;
                this.n3fjpPortTextBox.Enabled = true;
                n3fjpTestButton.Enabled = true;
                log4OmCheckBox.Checked = false;
                log4OmPortTextBox.Enabled = true;
                log4OmIpTextBox.Enabled = true;
                log4OmTestButton.Enabled = true;
            }

            return;
        }

        private void HrdCheckBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (this.hrdCheckBox.Checked == true) {
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = false;
                this.adifPathTextBox.Enabled = false;
                this.hrdCheckBox.Checked = true;
                this.hrdBrowseButton.Enabled = true;
                this.hrdPathTextBox.Enabled = true;
                this.hrdTestButton.Enabled = true;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = false;
                this.dxKeeperPortTextBox.Enabled = false;
                this.dxKeeperTestButton.Enabled = false;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = false;
                this.n3fjpPortTextBox.Enabled = false;
                n3fjpTestButton.Enabled = false;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = false;
                this.log4OmIpTextBox.Enabled = false;
                this.log4OmTestButton.Enabled = false;
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = false;
                this.logbookBrowseButton.Enabled = false;
                this.logbookTestButton.Enabled = false;
            } else {
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = true;
                this.adifPathTextBox.Enabled = true;
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = true;
                this.logbookBrowseButton.Enabled = true;
                this.logbookTestButton.Enabled = true;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = true;
                this.hrdPathTextBox.Enabled = true;
                this.hrdTestButton.Enabled = true;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = true;
                this.dxKeeperPortTextBox.Enabled = true;
                this.dxKeeperTestButton.Enabled = true;
                log4OmCheckBox.Checked = false;
                log4OmPortTextBox.Enabled = true;
                log4OmIpTextBox.Enabled = true;
                log4OmTestButton.Enabled = true;

            }

            return;
        }

        private void DxKeeperCheckBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (this.dxKeeperCheckBox.Checked == true) {
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = false;
                this.adifPathTextBox.Enabled = false;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = false;
                this.hrdPathTextBox.Enabled = false;
                this.hrdTestButton.Enabled = false;
                this.dxKeeperCheckBox.Checked = true;
                this.dxKeeperIpTextBox.Enabled = true;
                this.dxKeeperPortTextBox.Enabled = true;
                this.dxKeeperTestButton.Enabled = true;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = false;
                this.n3fjpPortTextBox.Enabled = false;
                n3fjpTestButton.Enabled = false;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = false;
                this.log4OmIpTextBox.Enabled = false;
                this.log4OmTestButton.Enabled = false;
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = false;
                this.logbookBrowseButton.Enabled = false;
                this.logbookTestButton.Enabled = false;


            } else {
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = true;
                this.adifPathTextBox.Enabled = true;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = true;
                this.hrdPathTextBox.Enabled = true;
                this.hrdTestButton.Enabled = true;
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = true;
                this.logbookBrowseButton.Enabled = true;
                this.logbookTestButton.Enabled = true;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = true;
                this.dxKeeperPortTextBox.Enabled = true;
                this.dxKeeperTestButton.Enabled = true;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = true;
                this.n3fjpPortTextBox.Enabled = true;
                n3fjpTestButton.Enabled = true;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = true;
                this.log4OmIpTextBox.Enabled = true;
                this.log4OmTestButton.Enabled = true;

            }

            return;
        }

        private void N3fjpCheckBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (this.n3fjpCheckBox.Checked == true) {
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = false;
                this.adifPathTextBox.Enabled = false;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = false;
                this.hrdPathTextBox.Enabled = false;
                this.hrdTestButton.Enabled = false;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = false;
                this.dxKeeperPortTextBox.Enabled = false;
                this.dxKeeperTestButton.Enabled = false;
                this.n3fjpCheckBox.Checked = true;
                this.n3fjpIpTextBox.Enabled = true;
                this.n3fjpPortTextBox.Enabled = true;
                n3fjpTestButton.Enabled = true;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = false;
                this.log4OmIpTextBox.Enabled = false;
                this.log4OmTestButton.Enabled = false;
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = false;
                this.logbookBrowseButton.Enabled = false;
                this.logbookTestButton.Enabled = false;


            } else {
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = true;
                this.adifPathTextBox.Enabled = true;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = true;
                this.hrdPathTextBox.Enabled = true;
                this.hrdTestButton.Enabled = true;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = true;
                this.dxKeeperPortTextBox.Enabled = true;
                this.dxKeeperTestButton.Enabled = true;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = true;
                this.n3fjpPortTextBox.Enabled = true;
                n3fjpTestButton.Enabled = true;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = true;
                this.log4OmIpTextBox.Enabled = true;
                this.log4OmTestButton.Enabled = true;
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = true;
                this.logbookBrowseButton.Enabled = true;
                this.logbookTestButton.Enabled = true;
            }

            return;
        }

        private void Log4OmCheckBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (this.log4OmCheckBox.Checked == true) {
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = false;
                this.adifPathTextBox.Enabled = false;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = false;
                this.hrdPathTextBox.Enabled = false;
                this.hrdTestButton.Enabled = false;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = false;
                this.dxKeeperPortTextBox.Enabled = false;
                this.dxKeeperTestButton.Enabled = false;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = false;
                this.n3fjpPortTextBox.Enabled = false;
                n3fjpTestButton.Enabled = false;
                this.log4OmCheckBox.Checked = true;
                this.log4OmPortTextBox.Enabled = true;
                this.log4OmIpTextBox.Enabled = true;
                this.log4OmTestButton.Enabled = true;
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = false;
                this.logbookBrowseButton.Enabled = false;
                this.logbookTestButton.Enabled = false;


            } else {
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = true;
                this.adifPathTextBox.Enabled = true;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = true;
                this.hrdPathTextBox.Enabled = true;
                this.hrdTestButton.Enabled = true;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = true;
                this.dxKeeperPortTextBox.Enabled = true;
                this.dxKeeperTestButton.Enabled = true;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = true;
                this.n3fjpPortTextBox.Enabled = true;
                n3fjpTestButton.Enabled = true;
                this.log4OmCheckBox.Checked = false;
                this.log4OmIpTextBox.Enabled = true;
                this.log4OmPortTextBox.Enabled = true;
                this.log4OmTestButton.Enabled = true;
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = true;
                this.logbookBrowseButton.Enabled = true;
                this.logbookTestButton.Enabled = true;

            }

            return;
        }

        void HrdBrowseButton_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.DialogResult dialogResult = this.openFileDialog.ShowDialog();
            if (dialogResult == System.Windows.Forms.DialogResult.OK) {
                this.hrdPathTextBox.Text = this.openFileDialog.FileName;
                ElmeLix.Properties.Settings.Default.HRDPath = this.hrdPathTextBox.Text;
                this.hrdCheckBox.Checked = true;
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = false;
                this.logbookBrowseButton.Enabled = false;
                this.logbookTestButton.Enabled = false;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = false;
                this.n3fjpPortTextBox.Enabled = false;
                n3fjpTestButton.Enabled = false;
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = false;
                this.adifPathTextBox.Enabled = false;
                this.hrdCheckBox.Checked = true;
                this.hrdBrowseButton.Enabled = true;
                this.hrdPathTextBox.Enabled = true;
                this.hrdTestButton.Enabled = true;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = false;
                this.log4OmIpTextBox.Enabled = false;
                this.log4OmTestButton.Enabled = false;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = false;
                this.dxKeeperPortTextBox.Enabled = false;
                this.dxKeeperTestButton.Enabled = false;

                ElmeLix.Properties.Settings.Default.TypeOfLogging = EmbeddedStrings.ReadString(44145);
                ElmeLix.Properties.Settings.Default.Save();
            } else {
                System.Windows.Forms.DialogResult messageResult = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(44202));

                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = true;
                this.adifPathTextBox.Enabled = true;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = true;
                this.hrdPathTextBox.Enabled = true;
                this.hrdTestButton.Enabled = true;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = true;
                this.log4OmIpTextBox.Enabled = true;
                this.log4OmTestButton.Enabled = true;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = true;
                this.dxKeeperPortTextBox.Enabled = true;


                ElmeLix.Properties.Settings.Default.TypeOfLogging = EmbeddedStrings.ReadString(44193);
            }

            return;
        }

        void AdifCreateButton_Click(object sender,
                                                              System.EventArgs e) {
            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.DialogResult.None;
            this.saveFileDialog.DefaultExt = EmbeddedStrings.ReadString(44289);
            this.saveFileDialog.Filter = EmbeddedStrings.ReadString(44300);
            dialogResult =
                this.saveFileDialog.ShowDialog();
            if (dialogResult == System.Windows.Forms.DialogResult.OK) {
                System.IO.StreamWriter writer = new System.IO.StreamWriter(this.saveFileDialog.FileName, false);
                writer.WriteLine(EmbeddedStrings.ReadString(6871));
                writer.Dispose();
                this.adifPathTextBox.Text = this.saveFileDialog.FileName;
                this.terminalForm.CallSign2 = this.saveFileDialog.FileName;
                this.adifCheckBox.Checked = true;
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = false;
                this.logbookBrowseButton.Enabled = false;
                this.logbookTestButton.Enabled = false;
                this.adifCreateButton.Enabled = true;
                this.adifPathTextBox.Enabled = true;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = false;
                this.hrdPathTextBox.Enabled = false;
                this.hrdTestButton.Enabled = false;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = false;
                this.log4OmIpTextBox.Enabled = false;
                this.log4OmTestButton.Enabled = false;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = false;
                this.dxKeeperPortTextBox.Enabled = false;
                this.dxKeeperTestButton.Enabled = false;

                ElmeLix.Properties.Settings.Default.TypeOfLogging = EmbeddedStrings.ReadString(44136);
               
            } else {
                System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(44331));

                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = true;
                this.adifPathTextBox.Enabled = true;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = true;
                this.hrdPathTextBox.Enabled = true;
                this.hrdTestButton.Enabled = true;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = true;
                this.dxKeeperPortTextBox.Enabled = true;
                this.dxKeeperTestButton.Enabled = true;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = true;
                this.log4OmIpTextBox.Enabled = true;
                this.log4OmTestButton.Enabled = true;
                this.terminalForm.CallSign2 = "";
                
                ElmeLix.Properties.Settings.Default.TypeOfLogging = EmbeddedStrings.ReadString(44193);
            }

            return;
        }

        void DxKeeperTestButton_Click(object sender, System.EventArgs e) {

            System.Net.Sockets.Socket socket =
                new System.Net.Sockets.Socket(
                                              System.Net.Sockets.AddressFamily
                                                  .InterNetwork,
                                              System.Net.Sockets.SocketType.Stream,
                                              System.Net.Sockets.ProtocolType.Tcp);
            string request = EmbeddedStrings.ReadString(44420);
            try {
                System.Net.IPEndPoint endPoint =
                    new System.Net.IPEndPoint(
                                              System.Net.IPAddress
                                                  .Parse(this.dxKeeperIpTextBox.Text),
                                              System.Convert.ToInt32(this.dxKeeperPortTextBox.Text));
                socket.Connect(endPoint);
                int sentBytes =
                    socket.Send(
                                                           System.Text.Encoding
                                                               .ASCII.GetBytes(
                                                                               request));
                byte[] buffer = new byte[1024];
                int receivedBytes = socket.Receive(buffer);
                string response =
                    System.Text.Encoding.ASCII.GetString(buffer, 0, receivedBytes);
                System.Windows.Forms.DialogResult messageResult = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(44818));
                socket.Close();
            }
            catch (System.Net.Sockets.SocketException)
            {
                System.Windows.Forms.DialogResult messageResult =
                    System.Windows.Forms.MessageBox.Show(
                                                         EmbeddedStrings.ReadString(44909));
            }
            catch (System.FormatException)
            {
                System.Windows.Forms.DialogResult messageResult =
                    System.Windows.Forms.MessageBox.Show(
                                                         EmbeddedStrings.ReadString(44909));
            }


            return;
        }

        void N3fjpTestButton_Click(object sender, System.EventArgs e) {
            try
            {
                if (this.n3fjpIpTextBox.Text.ToUpper() == EmbeddedStrings.ReadString(44966))
                {
                    this.n3fjpIpTextBox.Text = EmbeddedStrings.ReadString(44985);
                }



                System.Net.IPEndPoint endPoint =
                    new System.Net.IPEndPoint(
                                              System.Net.IPAddress
                                                  .Parse(this.n3fjpIpTextBox.Text),
                                              System.Convert.ToInt32(
                                                                     this.n3fjpPortTextBox.Text));

                System.Net.Sockets.Socket socket =
                    new System.Net.Sockets.Socket(
                                                  System.Net.Sockets.AddressFamily
                                                      .InterNetwork,
                                                  System.Net.Sockets.SocketType.Stream,
                                                  System.Net.Sockets.ProtocolType.Tcp);
                socket.ReceiveTimeout = 2000;
                System.Text.StringBuilder request =
                    new System.Text.StringBuilder();
                request.Append(EmbeddedStrings.ReadString(45004));
                socket.Connect(endPoint);

                int sentBytes =
                    socket.Send(
                                                           System.Text.Encoding
                                                               .ASCII.GetBytes(
                                                                               request
                                                                                   .ToString()));

                byte[] buffer = new byte[256];
                int receivedBytes =
                    socket.Receive(buffer);
                string response =
                    System.Text.Encoding.ASCII.GetString(buffer, 0,
                                                         receivedBytes);
                if (response.Contains(EmbeddedStrings.ReadString(44169)))
                {
                    System.Windows.Forms.DialogResult messageResult =
                        System.Windows.Forms.MessageBox.Show(
                                                             EmbeddedStrings.ReadString(45049));
                }
                else
                {
                    System.Windows.Forms.DialogResult messageResult =
                        System.Windows.Forms.MessageBox.Show(
                                                             EmbeddedStrings.ReadString(45078));
                }
                socket.Close();
            }
            catch (System.Net.Sockets.SocketException)
            {
                System.Windows.Forms.DialogResult messageResult =
                    System.Windows.Forms.MessageBox.Show(
                                                         EmbeddedStrings.ReadString(45078));
                return;
            }
            catch (System.FormatException)
            {
                System.Windows.Forms.DialogResult messageResult =
                    System.Windows.Forms.MessageBox.Show(
                                                         EmbeddedStrings.ReadString(45078));
                return;
            }
            return;
        }

        void Log4OmTestButton_Click(object sender, System.EventArgs e) {
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            System.Text.StringBuilder appended = message.Append(this.log4OmPingMessage);
            try {
                // Create a Udp client
                System.Net.Sockets.UdpClient udpClient = new System.Net.Sockets.UdpClient();
                udpClient.Client.ReceiveTimeout = 5000;
                udpClient.Client.SendTimeout = 5000;

                int port = System.Convert.ToInt32(this.log4OmPortTextBox.Text);
                System.Net.IPAddress address = System.Net.IPAddress.Parse(this.log4OmIpTextBox.Text);

                udpClient.Client.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReuseAddress, true);

                udpClient.Connect(address, port);

                byte[] data = System.Text.Encoding.ASCII.GetBytes(message.ToString());

                int sentBytes = udpClient.Send(data, data.Length);

                System.Net.IPEndPoint remoteEndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
                data = udpClient.Receive(ref remoteEndPoint);
                string response = System.Text.Encoding.ASCII.GetString(data, 0, data.Length);
                if (response.Contains(EmbeddedStrings.ReadString(11184))) {
                    System.Windows.Forms.DialogResult messageResult = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(45049));
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult messageResult = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(45147));
            }

            return;
        }

        void HrdTestButton_Click(object sender, System.EventArgs e) {
            ElmeLix.Properties.Settings.Default.HRDPath = this.hrdPathTextBox.Text;
            ElmeLix.Properties.Settings.Default.HRDVersion69 = this.hrdVersion69CheckBox.Checked;
            ElmeLix.Properties.Settings.Default.Save();
            string hrdPath =
                ElmeLix.Properties.Settings.Default.HRDPath;

            if (ElmeLix.Properties.Settings.Default.HRDVersion69) {
                LogbookDatabase.OperationResult result = LogbookDatabase.ValidateDatabaseFile((hrdPath));
                if (result.Success) {
                    System.Windows.Forms.MessageBox.Show(result.Message);
                } else {
                    System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(45333));
                }
            } else {
                string connectionString =
                    EmbeddedStrings.ReadString(45533) +
                    hrdPath + EmbeddedStrings.ReadString(45626);
                System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(connectionString);
                try {
                    connection.Open();
                    System.Windows.Forms.DialogResult messageResult =
                        System.Windows.Forms.MessageBox.Show(
                                                             EmbeddedStrings.ReadString(45701));
                    connection.Close();
                }
                catch (System.Exception)
                {
                    System.Windows.Forms.DialogResult messageResult =
                        System.Windows.Forms.MessageBox.Show(
                                                             EmbeddedStrings.ReadString(45730));
                }
            }
            return;
        }

        void CancelButton_Click(object sender, System.EventArgs e) {
            Close();
            return;
        }

        void HelpButton_Click(object sender, System.EventArgs e) {
            this.aboutFormOpened = true;

            this.aboutForm = new AboutForm2();

            this.aboutForm.Show();

            return;
        }

        void LogSettingsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            if (this.aboutFormOpened) {
                this.aboutForm.Close();
            }

            return;
        }

        void LogSettingsForm_Shown(object sender, System.EventArgs e) {
            System.Drawing.Color[] colors = new System.Drawing.Color[4];
            colors = SkinPalette.GetSkinColors(mainPanel);

            this.skinPrimaryColor = colors[0];
            this.skinSecondaryColor = colors[1];

            return;
        }

        void LogbookBrowseButton_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.DialogResult dialogResult = this.openFileDialog.ShowDialog();
            if (dialogResult == System.Windows.Forms.DialogResult.OK) {
                this.logbookPathTextBox.Text = this.openFileDialog.FileName;
                ElmeLix.Properties.Settings.Default.Win4LogbookPath = this.logbookPathTextBox.Text;
                this.logbookCheckBox.Checked = true;
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = false;
                this.adifPathTextBox.Enabled = false;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = false;
                this.hrdPathTextBox.Enabled = false;
                this.hrdTestButton.Enabled = false;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = false;
                this.log4OmIpTextBox.Enabled = false;
                this.log4OmTestButton.Enabled = false;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = false;
                this.dxKeeperPortTextBox.Enabled = false;
                this.dxKeeperTestButton.Enabled = false;
                ElmeLix.Properties.Settings.Default.TypeOfLogging = EmbeddedStrings.ReadString(44113);
                ElmeLix.Properties.Settings.Default.Save();
            } else {
                System.Windows.Forms.DialogResult messageResult = System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(44202));

                this.logbookCheckBox.Checked = false;
                this.logbookBrowseButton.Enabled = true;
                this.logbookPathTextBox.Enabled = true;
                this.logbookTestButton.Enabled = true;

                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = true;
                this.adifPathTextBox.Enabled = true;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = true;
                this.hrdPathTextBox.Enabled = true;
                this.hrdTestButton.Enabled = true;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = true;
                this.log4OmIpTextBox.Enabled = true;
                this.log4OmTestButton.Enabled = true;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = true;
                this.dxKeeperPortTextBox.Enabled = true;
                
                ElmeLix.Properties.Settings.Default.TypeOfLogging = EmbeddedStrings.ReadString(44193);
            }

            return;
        }

        void LogbookTestButton_Click(object sender, System.EventArgs e) {
            LogbookDatabase.OperationResult result = LogbookDatabase.ValidateLogbookFile(this.logbookPathTextBox.Text);
            if (result.Success)
            {
                System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(45781));
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(EmbeddedStrings.ReadString(45824));
            }


            return;
        }

        private void LogbookCheckBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (this.logbookCheckBox.Checked == true) {
                this.logbookCheckBox.Checked = true;
                this.logbookPathTextBox.Enabled = true;
                this.logbookBrowseButton.Enabled = true;
                this.logbookTestButton.Enabled = true;
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = false;
                this.adifPathTextBox.Enabled = false;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = false;
                this.hrdPathTextBox.Enabled = false;
                this.hrdTestButton.Enabled = false;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = false;
                this.dxKeeperPortTextBox.Enabled = false;
                this.dxKeeperTestButton.Enabled = false;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = false;
                this.n3fjpPortTextBox.Enabled = false;
                n3fjpTestButton.Enabled = false;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = false;
                this.log4OmIpTextBox.Enabled = false;
                this.log4OmTestButton.Enabled = false;

            } else {
                this.adifCheckBox.Checked = false;
                this.adifCreateButton.Enabled = true;
                this.adifPathTextBox.Enabled = true;
                this.logbookCheckBox.Checked = false;
                this.logbookPathTextBox.Enabled = true;
                this.logbookBrowseButton.Enabled = true;
                this.logbookTestButton.Enabled = true;
                this.hrdCheckBox.Checked = false;
                this.hrdBrowseButton.Enabled = true;
                this.hrdPathTextBox.Enabled = true;
                this.hrdTestButton.Enabled = true;
                this.dxKeeperCheckBox.Checked = false;
                this.dxKeeperIpTextBox.Enabled = true;
                this.dxKeeperPortTextBox.Enabled = true;
                this.dxKeeperTestButton.Enabled = true;
                this.n3fjpCheckBox.Checked = false;
                this.n3fjpIpTextBox.Enabled = true;
                this.n3fjpPortTextBox.Enabled = true;
                n3fjpTestButton.Enabled = true;
                this.log4OmCheckBox.Checked = false;
                this.log4OmPortTextBox.Enabled = true;
                this.log4OmIpTextBox.Enabled = true;
                this.log4OmTestButton.Enabled = true;

            }

            return;
        }

		protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

		void InitializeComponent() {
			this.dxKeeperTestButton = new System.Windows.Forms.Button();
			this.stationPanel = new System.Windows.Forms.Panel();
			this.operatorCallsignTextBox = new System.Windows.Forms.TextBox();
			this.operatorCallsignLabel = new System.Windows.Forms.Label();
			this.stationCallsignTextBox = new System.Windows.Forms.TextBox();
			this.stationCallsignLabel = new System.Windows.Forms.Label();
			this.qrzPasswordTextBox = new System.Windows.Forms.TextBox();
			this.qrzPasswordLabel = new System.Windows.Forms.Label();
			this.qrzUserTextBox = new System.Windows.Forms.TextBox();
			this.qrzUserLabel = new System.Windows.Forms.Label();
			this.stationTitleLabel = new System.Windows.Forms.Label();
			this.commandTextBox = new System.Windows.Forms.TextBox();
			this.commandLabel = new System.Windows.Forms.Label();
			this.helpButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.saveButton = new System.Windows.Forms.Button();
			this.dxKeeperPanel = new System.Windows.Forms.Panel();
			this.dxKeeperCheckBox = new System.Windows.Forms.CheckBox();
			this.dxKeeperPortLabel = new System.Windows.Forms.Label();
			this.dxKeeperIpLabel = new System.Windows.Forms.Label();
			this.dxKeeperPortTextBox = new System.Windows.Forms.TextBox();
			this.dxKeeperIpTextBox = new System.Windows.Forms.TextBox();
			this.dxKeeperTitleLabel = new System.Windows.Forms.Label();
			this.hrdTitleLabel = new System.Windows.Forms.Label();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.adifPanel = new System.Windows.Forms.Panel();
			this.adifCheckBox = new System.Windows.Forms.CheckBox();
			this.adifNoteLabel = new System.Windows.Forms.Label();
			this.adifPathTextBox = new System.Windows.Forms.TextBox();
			this.adifCreateButton = new System.Windows.Forms.Button();
			this.adifTitleLabel = new System.Windows.Forms.Label();
			this.hrdBrowseButton = new System.Windows.Forms.Button();
			this.hrdPathTextBox = new System.Windows.Forms.TextBox();
			this.hrdPanel = new System.Windows.Forms.Panel();
			this.hrdTestButton = new System.Windows.Forms.Button();
			this.hrdCheckBox = new System.Windows.Forms.CheckBox();
			this.hrdNoteLabel = new System.Windows.Forms.Label();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.n3fjpPanel = new System.Windows.Forms.Panel();
			this.n3fjpTestButton = new System.Windows.Forms.Button();
			this.n3fjpCheckBox = new System.Windows.Forms.CheckBox();
			this.n3fjpPortLabel = new System.Windows.Forms.Label();
			this.n3fjpIpLabel = new System.Windows.Forms.Label();
			this.n3fjpPortTextBox = new System.Windows.Forms.TextBox();
			this.n3fjpIpTextBox = new System.Windows.Forms.TextBox();
			this.n3fjpTitleLabel = new System.Windows.Forms.Label();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.mainPanel = new System.Windows.Forms.Panel();
			this.logbookPanel = new System.Windows.Forms.Panel();
			this.logbookTestButton = new System.Windows.Forms.Button();
			this.logbookCheckBox = new System.Windows.Forms.CheckBox();
			this.logbookNoteLabel = new System.Windows.Forms.Label();
			this.logbookPathTextBox = new System.Windows.Forms.TextBox();
			this.logbookBrowseButton = new System.Windows.Forms.Button();
			this.logbookTitleLabel = new System.Windows.Forms.Label();
			this.log4OmPanel = new System.Windows.Forms.Panel();
			this.log4OmTestButton = new System.Windows.Forms.Button();
			this.log4OmCheckBox = new System.Windows.Forms.CheckBox();
			this.log4OmPortLabel = new System.Windows.Forms.Label();
			this.log4OmIpLabel = new System.Windows.Forms.Label();
			this.log4OmPortTextBox = new System.Windows.Forms.TextBox();
			this.log4OmIpTextBox = new System.Windows.Forms.TextBox();
			this.log4OmTitleLabel = new System.Windows.Forms.Label();
			this.hrdVersion69CheckBox = new System.Windows.Forms.CheckBox();
			this.stationPanel.SuspendLayout();
			this.dxKeeperPanel.SuspendLayout();
			this.adifPanel.SuspendLayout();
			this.hrdPanel.SuspendLayout();
			this.n3fjpPanel.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.mainPanel.SuspendLayout();
			this.logbookPanel.SuspendLayout();
			this.log4OmPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// dxKeeperTestButton
			// 
			this.dxKeeperTestButton.BackColor = System.Drawing.Color.Gainsboro;
			this.dxKeeperTestButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.dxKeeperTestButton.Location = new System.Drawing.Point(394, 35);
			this.dxKeeperTestButton.Name = EmbeddedStrings.ReadString(46152);
			this.dxKeeperTestButton.Size = new System.Drawing.Size(50, 23);
			this.dxKeeperTestButton.TabIndex = 68;
			this.dxKeeperTestButton.Text = EmbeddedStrings.ReadString(46183);
			this.dxKeeperTestButton.UseVisualStyleBackColor = false;
			this.dxKeeperTestButton.Click += new System.EventHandler(this.DxKeeperTestButton_Click);
			// 
			// stationPanel
			// 
			this.stationPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.stationPanel.Controls.Add(this.operatorCallsignTextBox);
			this.stationPanel.Controls.Add(this.operatorCallsignLabel);
			this.stationPanel.Controls.Add(this.stationCallsignTextBox);
			this.stationPanel.Controls.Add(this.stationCallsignLabel);
			this.stationPanel.Controls.Add(this.qrzPasswordTextBox);
			this.stationPanel.Controls.Add(this.qrzPasswordLabel);
			this.stationPanel.Controls.Add(this.qrzUserTextBox);
			this.stationPanel.Controls.Add(this.qrzUserLabel);
			this.stationPanel.Controls.Add(this.stationTitleLabel);
			this.stationPanel.Controls.Add(this.commandTextBox);
			this.stationPanel.Controls.Add(this.commandLabel);
			this.stationPanel.Location = new System.Drawing.Point(9, 312);
			this.stationPanel.Name = EmbeddedStrings.ReadString(4555);
			this.stationPanel.Size = new System.Drawing.Size(939, 112);
			this.stationPanel.TabIndex = 72;
			// 
			// operatorCallsignTextBox
			// 
			this.operatorCallsignTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.operatorCallsignTextBox.Location = new System.Drawing.Point(773, 36);
			this.operatorCallsignTextBox.Name = EmbeddedStrings.ReadString(46192);
			this.operatorCallsignTextBox.Size = new System.Drawing.Size(124, 20);
			this.operatorCallsignTextBox.TabIndex = 72;
			// 
			// operatorCallsignLabel
			// 
			this.operatorCallsignLabel.AutoSize = true;
			this.operatorCallsignLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.operatorCallsignLabel.ForeColor = System.Drawing.Color.Gold;
			this.operatorCallsignLabel.Location = new System.Drawing.Point(683, 39);
			this.operatorCallsignLabel.Name = EmbeddedStrings.ReadString(9141);
			this.operatorCallsignLabel.Size = new System.Drawing.Size(87, 13);
			this.operatorCallsignLabel.TabIndex = 71;
			this.operatorCallsignLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.operatorCallsignLabel.Text = EmbeddedStrings.ReadString(46229);
			// 
			// stationCallsignTextBox
			// 
			this.stationCallsignTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.stationCallsignTextBox.Location = new System.Drawing.Point(547, 36);
			this.stationCallsignTextBox.Name = EmbeddedStrings.ReadString(46264);
			this.stationCallsignTextBox.Size = new System.Drawing.Size(123, 20);
			this.stationCallsignTextBox.TabIndex = 70;
			// 
			// stationCallsignLabel
			// 
			this.stationCallsignLabel.AutoSize = true;
			this.stationCallsignLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stationCallsignLabel.ForeColor = System.Drawing.Color.Gold;
			this.stationCallsignLabel.Location = new System.Drawing.Point(462, 39);
			this.stationCallsignLabel.Name = EmbeddedStrings.ReadString(13843);
			this.stationCallsignLabel.Size = new System.Drawing.Size(79, 13);
			this.stationCallsignLabel.TabIndex = 69;
			this.stationCallsignLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.stationCallsignLabel.Text = EmbeddedStrings.ReadString(46299);
			// 
			// qrzPasswordTextBox
			// 
			this.qrzPasswordTextBox.Location = new System.Drawing.Point(321, 36);
			this.qrzPasswordTextBox.Name = EmbeddedStrings.ReadString(46332);
			this.qrzPasswordTextBox.PasswordChar = '*';
			this.qrzPasswordTextBox.Size = new System.Drawing.Size(124, 20);
			this.qrzPasswordTextBox.TabIndex = 68;
			// 
			// qrzPasswordLabel
			// 
			this.qrzPasswordLabel.AutoSize = true;
			this.qrzPasswordLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.qrzPasswordLabel.ForeColor = System.Drawing.Color.Gold;
			this.qrzPasswordLabel.Location = new System.Drawing.Point(239, 39);
			this.qrzPasswordLabel.Name = EmbeddedStrings.ReadString(9415);
			this.qrzPasswordLabel.Size = new System.Drawing.Size(79, 13);
			this.qrzPasswordLabel.TabIndex = 67;
			this.qrzPasswordLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.qrzPasswordLabel.Text = EmbeddedStrings.ReadString(46359);
			// 
			// qrzUserTextBox
			// 
			this.qrzUserTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.qrzUserTextBox.Location = new System.Drawing.Point(97, 36);
			this.qrzUserTextBox.Name = EmbeddedStrings.ReadString(46384);
			this.qrzUserTextBox.Size = new System.Drawing.Size(123, 20);
			this.qrzUserTextBox.TabIndex = 66;
			// 
			// qrzUserLabel
			// 
			this.qrzUserLabel.AutoSize = true;
			this.qrzUserLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.qrzUserLabel.ForeColor = System.Drawing.Color.Gold;
			this.qrzUserLabel.Location = new System.Drawing.Point(28, 39);
			this.qrzUserLabel.Name = EmbeddedStrings.ReadString(8855);
			this.qrzUserLabel.Size = new System.Drawing.Size(63, 13);
			this.qrzUserLabel.TabIndex = 65;
			this.qrzUserLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.qrzUserLabel.Text = EmbeddedStrings.ReadString(46407);
			// 
			// stationTitleLabel
			// 
			this.stationTitleLabel.AutoSize = true;
			this.stationTitleLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stationTitleLabel.ForeColor = System.Drawing.Color.Gold;
			this.stationTitleLabel.Location = new System.Drawing.Point(14, 11);
			this.stationTitleLabel.Name = EmbeddedStrings.ReadString(8592);
			this.stationTitleLabel.Size = new System.Drawing.Size(123, 16);
			this.stationTitleLabel.TabIndex = 63;
			this.stationTitleLabel.Tag = EmbeddedStrings.ReadString(8351);
			this.stationTitleLabel.Text = EmbeddedStrings.ReadString(46428);
			// 
			// commandTextBox
			// 
			this.commandTextBox.Location = new System.Drawing.Point(183, 74);
			this.commandTextBox.Name = EmbeddedStrings.ReadString(46461);
			this.commandTextBox.Size = new System.Drawing.Size(262, 20);
			this.commandTextBox.TabIndex = 62;
			// 
			// commandLabel
			// 
			this.commandLabel.AutoSize = true;
			this.commandLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.commandLabel.ForeColor = System.Drawing.Color.Gold;
			this.commandLabel.Location = new System.Drawing.Point(27, 75);
			this.commandLabel.Name = EmbeddedStrings.ReadString(4772);
			this.commandLabel.Size = new System.Drawing.Size(149, 16);
			this.commandLabel.TabIndex = 61;
			this.commandLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.commandLabel.Text = EmbeddedStrings.ReadString(46480);
			// 
			// helpButton
			// 
			this.helpButton.BackColor = System.Drawing.Color.Gainsboro;
			this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.helpButton.Location = new System.Drawing.Point(843, 10);
			this.helpButton.Name = EmbeddedStrings.ReadString(4956);
			this.helpButton.Size = new System.Drawing.Size(75, 23);
			this.helpButton.TabIndex = 71;
			this.helpButton.Text = EmbeddedStrings.ReadString(4971);
			this.helpButton.UseVisualStyleBackColor = false;
			this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.BackColor = System.Drawing.Color.Gainsboro;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cancelButton.Location = new System.Drawing.Point(136, 10);
			this.cancelButton.Name = EmbeddedStrings.ReadString(46527);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 70;
			this.cancelButton.Text = EmbeddedStrings.ReadString(4943);
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.BackColor = System.Drawing.Color.Gainsboro;
			this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.saveButton.Location = new System.Drawing.Point(15, 10);
			this.saveButton.Name = EmbeddedStrings.ReadString(618);
			this.saveButton.Size = new System.Drawing.Size(75, 23);
			this.saveButton.TabIndex = 69;
			this.saveButton.Text = EmbeddedStrings.ReadString(4919);
			this.saveButton.UseVisualStyleBackColor = false;
			this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// dxKeeperPanel
			// 
			this.dxKeeperPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dxKeeperPanel.Controls.Add(this.dxKeeperTestButton);
			this.dxKeeperPanel.Controls.Add(this.dxKeeperCheckBox);
			this.dxKeeperPanel.Controls.Add(this.dxKeeperPortLabel);
			this.dxKeeperPanel.Controls.Add(this.dxKeeperIpLabel);
			this.dxKeeperPanel.Controls.Add(this.dxKeeperPortTextBox);
			this.dxKeeperPanel.Controls.Add(this.dxKeeperIpTextBox);
			this.dxKeeperPanel.Controls.Add(this.dxKeeperTitleLabel);
			this.dxKeeperPanel.Location = new System.Drawing.Point(483, 112);
			this.dxKeeperPanel.Name = EmbeddedStrings.ReadString(4338);
			this.dxKeeperPanel.Size = new System.Drawing.Size(465, 96);
			this.dxKeeperPanel.TabIndex = 68;
			// 
			// dxKeeperCheckBox
			// 
			this.dxKeeperCheckBox.AutoSize = true;
			this.dxKeeperCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.dxKeeperCheckBox.ForeColor = System.Drawing.Color.Gold;
			this.dxKeeperCheckBox.Location = new System.Drawing.Point(49, 65);
			this.dxKeeperCheckBox.Name = EmbeddedStrings.ReadString(46552);
			this.dxKeeperCheckBox.Size = new System.Drawing.Size(59, 17);
			this.dxKeeperCheckBox.TabIndex = 66;
			this.dxKeeperCheckBox.Tag = EmbeddedStrings.ReadString(2410);
			this.dxKeeperCheckBox.Text = EmbeddedStrings.ReadString(46585);
			this.dxKeeperCheckBox.UseVisualStyleBackColor = false;
			this.dxKeeperCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DxKeeperCheckBox_MouseClick);
			// 
			// dxKeeperPortLabel
			// 
			this.dxKeeperPortLabel.AutoSize = true;
			this.dxKeeperPortLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dxKeeperPortLabel.ForeColor = System.Drawing.Color.Gold;
			this.dxKeeperPortLabel.Location = new System.Drawing.Point(251, 40);
			this.dxKeeperPortLabel.Name = EmbeddedStrings.ReadString(4730);
			this.dxKeeperPortLabel.Size = new System.Drawing.Size(26, 13);
			this.dxKeeperPortLabel.TabIndex = 65;
			this.dxKeeperPortLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.dxKeeperPortLabel.Text = EmbeddedStrings.ReadString(12537);
			// 
			// dxKeeperIpLabel
			// 
			this.dxKeeperIpLabel.AutoSize = true;
			this.dxKeeperIpLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dxKeeperIpLabel.ForeColor = System.Drawing.Color.Gold;
			this.dxKeeperIpLabel.Location = new System.Drawing.Point(46, 40);
			this.dxKeeperIpLabel.Name = EmbeddedStrings.ReadString(4607);
			this.dxKeeperIpLabel.Size = new System.Drawing.Size(58, 13);
			this.dxKeeperIpLabel.TabIndex = 64;
			this.dxKeeperIpLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.dxKeeperIpLabel.Text = EmbeddedStrings.ReadString(46598);
			// 
			// dxKeeperPortTextBox
			// 
			this.dxKeeperPortTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.dxKeeperPortTextBox.Location = new System.Drawing.Point(283, 37);
			this.dxKeeperPortTextBox.Name = EmbeddedStrings.ReadString(46619);
			this.dxKeeperPortTextBox.Size = new System.Drawing.Size(54, 20);
			this.dxKeeperPortTextBox.TabIndex = 63;
			this.dxKeeperPortTextBox.Text = EmbeddedStrings.ReadString(46652);
			// 
			// dxKeeperIpTextBox
			// 
			this.dxKeeperIpTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.dxKeeperIpTextBox.Location = new System.Drawing.Point(121, 37);
			this.dxKeeperIpTextBox.Name = EmbeddedStrings.ReadString(46663);
			this.dxKeeperIpTextBox.Size = new System.Drawing.Size(99, 20);
			this.dxKeeperIpTextBox.TabIndex = 62;
			this.dxKeeperIpTextBox.Text = EmbeddedStrings.ReadString(44985);
			// 
			// dxKeeperTitleLabel
			// 
			this.dxKeeperTitleLabel.AutoSize = true;
			this.dxKeeperTitleLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dxKeeperTitleLabel.ForeColor = System.Drawing.Color.Gold;
			this.dxKeeperTitleLabel.Location = new System.Drawing.Point(12, 11);
			this.dxKeeperTitleLabel.Name = EmbeddedStrings.ReadString(4296);
			this.dxKeeperTitleLabel.Size = new System.Drawing.Size(129, 16);
			this.dxKeeperTitleLabel.TabIndex = 60;
			this.dxKeeperTitleLabel.Tag = EmbeddedStrings.ReadString(8351);
			this.dxKeeperTitleLabel.Text = EmbeddedStrings.ReadString(46688);
			// 
			// hrdTitleLabel
			// 
			this.hrdTitleLabel.AutoSize = true;
			this.hrdTitleLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hrdTitleLabel.ForeColor = System.Drawing.Color.Gold;
			this.hrdTitleLabel.Location = new System.Drawing.Point(12, 10);
			this.hrdTitleLabel.Name = EmbeddedStrings.ReadString(2506);
			this.hrdTitleLabel.Size = new System.Drawing.Size(153, 16);
			this.hrdTitleLabel.TabIndex = 59;
			this.hrdTitleLabel.Tag = EmbeddedStrings.ReadString(8351);
			this.hrdTitleLabel.Text = EmbeddedStrings.ReadString(46721);
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = EmbeddedStrings.ReadString(46758);
			// 
			// adifPanel
			// 
			this.adifPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.adifPanel.Controls.Add(this.adifCheckBox);
			this.adifPanel.Controls.Add(this.adifNoteLabel);
			this.adifPanel.Controls.Add(this.adifPathTextBox);
			this.adifPanel.Controls.Add(this.adifCreateButton);
			this.adifPanel.Controls.Add(this.adifTitleLabel);
			this.adifPanel.Location = new System.Drawing.Point(9, 112);
			this.adifPanel.Name = EmbeddedStrings.ReadString(873);
			this.adifPanel.Size = new System.Drawing.Size(465, 96);
			this.adifPanel.TabIndex = 66;
			// 
			// adifCheckBox
			// 
			this.adifCheckBox.AutoSize = true;
			this.adifCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.adifCheckBox.ForeColor = System.Drawing.Color.Gold;
			this.adifCheckBox.Location = new System.Drawing.Point(33, 71);
			this.adifCheckBox.Name = EmbeddedStrings.ReadString(46789);
			this.adifCheckBox.Size = new System.Drawing.Size(59, 17);
			this.adifCheckBox.TabIndex = 62;
			this.adifCheckBox.Tag = EmbeddedStrings.ReadString(2410);
			this.adifCheckBox.Text = EmbeddedStrings.ReadString(46585);
			this.adifCheckBox.UseVisualStyleBackColor = false;
			this.adifCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AdifCheckBox_MouseClick);
			// 
			// adifNoteLabel
			// 
			this.adifNoteLabel.AutoSize = true;
			this.adifNoteLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.adifNoteLabel.ForeColor = System.Drawing.Color.Gold;
			this.adifNoteLabel.Location = new System.Drawing.Point(245, 71);
			this.adifNoteLabel.Name = EmbeddedStrings.ReadString(4390);
			this.adifNoteLabel.Size = new System.Drawing.Size(49, 13);
			this.adifNoteLabel.TabIndex = 61;
			this.adifNoteLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.adifNoteLabel.Text = EmbeddedStrings.ReadString(46814);
			// 
			// adifPathTextBox
			// 
			this.adifPathTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.adifPathTextBox.Location = new System.Drawing.Point(136, 38);
			this.adifPathTextBox.Name = EmbeddedStrings.ReadString(46831);
			this.adifPathTextBox.Size = new System.Drawing.Size(308, 20);
			this.adifPathTextBox.TabIndex = 60;
			// 
			// adifCreateButton
			// 
			this.adifCreateButton.BackColor = System.Drawing.Color.Gainsboro;
			this.adifCreateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.adifCreateButton.Location = new System.Drawing.Point(33, 36);
			this.adifCreateButton.Name = EmbeddedStrings.ReadString(46860);
			this.adifCreateButton.Size = new System.Drawing.Size(75, 23);
			this.adifCreateButton.TabIndex = 59;
			this.adifCreateButton.Text = EmbeddedStrings.ReadString(46887);
			this.adifCreateButton.UseVisualStyleBackColor = false;
			this.adifCreateButton.Click += new System.EventHandler(this.AdifCreateButton_Click);
			// 
			// adifTitleLabel
			// 
			this.adifTitleLabel.AutoSize = true;
			this.adifTitleLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.adifTitleLabel.ForeColor = System.Drawing.Color.Gold;
			this.adifTitleLabel.Location = new System.Drawing.Point(12, 9);
			this.adifTitleLabel.Name = EmbeddedStrings.ReadString(2397);
			this.adifTitleLabel.Size = new System.Drawing.Size(119, 16);
			this.adifTitleLabel.TabIndex = 58;
			this.adifTitleLabel.Tag = EmbeddedStrings.ReadString(8351);
			this.adifTitleLabel.Text = EmbeddedStrings.ReadString(46908);
			// 
			// hrdBrowseButton
			// 
			this.hrdBrowseButton.BackColor = System.Drawing.Color.Gainsboro;
			this.hrdBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.hrdBrowseButton.Location = new System.Drawing.Point(33, 38);
			this.hrdBrowseButton.Name = EmbeddedStrings.ReadString(46941);
			this.hrdBrowseButton.Size = new System.Drawing.Size(75, 23);
			this.hrdBrowseButton.TabIndex = 63;
			this.hrdBrowseButton.Text = EmbeddedStrings.ReadString(46966);
			this.hrdBrowseButton.UseVisualStyleBackColor = false;
			this.hrdBrowseButton.Click += new System.EventHandler(this.HrdBrowseButton_Click);
			// 
			// hrdPathTextBox
			// 
			this.hrdPathTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.hrdPathTextBox.Location = new System.Drawing.Point(137, 40);
			this.hrdPathTextBox.Name = EmbeddedStrings.ReadString(46979);
			this.hrdPathTextBox.Size = new System.Drawing.Size(251, 20);
			this.hrdPathTextBox.TabIndex = 64;
			this.hrdPathTextBox.Text = EmbeddedStrings.ReadString(46998);
			// 
			// hrdPanel
			// 
			this.hrdPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.hrdPanel.Controls.Add(this.hrdVersion69CheckBox);
			this.hrdPanel.Controls.Add(this.hrdTestButton);
			this.hrdPanel.Controls.Add(this.hrdCheckBox);
			this.hrdPanel.Controls.Add(this.hrdNoteLabel);
			this.hrdPanel.Controls.Add(this.hrdPathTextBox);
			this.hrdPanel.Controls.Add(this.hrdBrowseButton);
			this.hrdPanel.Controls.Add(this.hrdTitleLabel);
			this.hrdPanel.Location = new System.Drawing.Point(483, 9);
			this.hrdPanel.Name = EmbeddedStrings.ReadString(2260);
			this.hrdPanel.Size = new System.Drawing.Size(465, 96);
			this.hrdPanel.TabIndex = 67;
			// 
			// hrdTestButton
			// 
			this.hrdTestButton.BackColor = System.Drawing.Color.Gainsboro;
			this.hrdTestButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.hrdTestButton.Location = new System.Drawing.Point(394, 38);
			this.hrdTestButton.Name = EmbeddedStrings.ReadString(47103);
			this.hrdTestButton.Size = new System.Drawing.Size(50, 23);
			this.hrdTestButton.TabIndex = 67;
			this.hrdTestButton.Text = EmbeddedStrings.ReadString(46183);
			this.hrdTestButton.UseVisualStyleBackColor = false;
			this.hrdTestButton.Click += new System.EventHandler(this.HrdTestButton_Click);
			// 
			// hrdCheckBox
			// 
			this.hrdCheckBox.AutoSize = true;
			this.hrdCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.hrdCheckBox.ForeColor = System.Drawing.Color.Gold;
			this.hrdCheckBox.Location = new System.Drawing.Point(33, 69);
			this.hrdCheckBox.Name = EmbeddedStrings.ReadString(47124);
			this.hrdCheckBox.Size = new System.Drawing.Size(59, 17);
			this.hrdCheckBox.TabIndex = 66;
			this.hrdCheckBox.Tag = EmbeddedStrings.ReadString(2410);
			this.hrdCheckBox.Text = EmbeddedStrings.ReadString(46585);
			this.hrdCheckBox.UseVisualStyleBackColor = false;
			this.hrdCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HrdCheckBox_MouseClick);
			// 
			// hrdNoteLabel
			// 
			this.hrdNoteLabel.AutoSize = true;
			this.hrdNoteLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hrdNoteLabel.ForeColor = System.Drawing.Color.Gold;
			this.hrdNoteLabel.Location = new System.Drawing.Point(211, 73);
			this.hrdNoteLabel.Name = EmbeddedStrings.ReadString(4513);
			this.hrdNoteLabel.Size = new System.Drawing.Size(78, 13);
			this.hrdNoteLabel.TabIndex = 65;
			this.hrdNoteLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.hrdNoteLabel.Text = EmbeddedStrings.ReadString(47147);
			// 
			// n3fjpPanel
			// 
			this.n3fjpPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.n3fjpPanel.Controls.Add(this.n3fjpTestButton);
			this.n3fjpPanel.Controls.Add(this.n3fjpCheckBox);
			this.n3fjpPanel.Controls.Add(this.n3fjpPortLabel);
			this.n3fjpPanel.Controls.Add(this.n3fjpIpLabel);
			this.n3fjpPanel.Controls.Add(this.n3fjpPortTextBox);
			this.n3fjpPanel.Controls.Add(this.n3fjpIpTextBox);
			this.n3fjpPanel.Controls.Add(this.n3fjpTitleLabel);
			this.n3fjpPanel.Location = new System.Drawing.Point(9, 214);
			this.n3fjpPanel.Name = EmbeddedStrings.ReadString(10756);
			this.n3fjpPanel.Size = new System.Drawing.Size(465, 92);
			this.n3fjpPanel.TabIndex = 73;
			// 
			// n3fjpTestButton
			// 
			this.n3fjpTestButton.BackColor = System.Drawing.Color.Gainsboro;
			this.n3fjpTestButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.n3fjpTestButton.Location = new System.Drawing.Point(394, 35);
			this.n3fjpTestButton.Name = EmbeddedStrings.ReadString(47174);
			this.n3fjpTestButton.Size = new System.Drawing.Size(50, 23);
			this.n3fjpTestButton.TabIndex = 68;
			this.n3fjpTestButton.Text = EmbeddedStrings.ReadString(46183);
			this.n3fjpTestButton.UseVisualStyleBackColor = false;
			this.n3fjpTestButton.Click += new System.EventHandler(this.N3fjpTestButton_Click);
			// 
			// n3fjpCheckBox
			// 
			this.n3fjpCheckBox.AutoSize = true;
			this.n3fjpCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.n3fjpCheckBox.ForeColor = System.Drawing.Color.Gold;
			this.n3fjpCheckBox.Location = new System.Drawing.Point(49, 65);
			this.n3fjpCheckBox.Name = EmbeddedStrings.ReadString(47199);
			this.n3fjpCheckBox.Size = new System.Drawing.Size(59, 17);
			this.n3fjpCheckBox.TabIndex = 66;
			this.n3fjpCheckBox.Tag = EmbeddedStrings.ReadString(2410);
			this.n3fjpCheckBox.Text = EmbeddedStrings.ReadString(46585);
			this.n3fjpCheckBox.UseVisualStyleBackColor = false;
			this.n3fjpCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.N3fjpCheckBox_MouseClick);
			// 
			// n3fjpPortLabel
			// 
			this.n3fjpPortLabel.AutoSize = true;
			this.n3fjpPortLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.n3fjpPortLabel.ForeColor = System.Drawing.Color.Gold;
			this.n3fjpPortLabel.Location = new System.Drawing.Point(251, 40);
			this.n3fjpPortLabel.Name = EmbeddedStrings.ReadString(6168);
			this.n3fjpPortLabel.Size = new System.Drawing.Size(26, 13);
			this.n3fjpPortLabel.TabIndex = 65;
			this.n3fjpPortLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.n3fjpPortLabel.Text = EmbeddedStrings.ReadString(12537);
			// 
			// n3fjpIpLabel
			// 
			this.n3fjpIpLabel.AutoSize = true;
			this.n3fjpIpLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.n3fjpIpLabel.ForeColor = System.Drawing.Color.Gold;
			this.n3fjpIpLabel.Location = new System.Drawing.Point(46, 40);
			this.n3fjpIpLabel.Name = EmbeddedStrings.ReadString(14098);
			this.n3fjpIpLabel.Size = new System.Drawing.Size(58, 13);
			this.n3fjpIpLabel.TabIndex = 64;
			this.n3fjpIpLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.n3fjpIpLabel.Text = EmbeddedStrings.ReadString(46598);
			// 
			// n3fjpPortTextBox
			// 
			this.n3fjpPortTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.n3fjpPortTextBox.Location = new System.Drawing.Point(283, 37);
			this.n3fjpPortTextBox.Name = EmbeddedStrings.ReadString(47226);
			this.n3fjpPortTextBox.Size = new System.Drawing.Size(54, 20);
			this.n3fjpPortTextBox.TabIndex = 63;
			this.n3fjpPortTextBox.Text = EmbeddedStrings.ReadString(25030);
			// 
			// n3fjpIpTextBox
			// 
			this.n3fjpIpTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.n3fjpIpTextBox.Location = new System.Drawing.Point(121, 37);
			this.n3fjpIpTextBox.Name = EmbeddedStrings.ReadString(47253);
			this.n3fjpIpTextBox.Size = new System.Drawing.Size(99, 20);
			this.n3fjpIpTextBox.TabIndex = 62;
			this.n3fjpIpTextBox.Text = EmbeddedStrings.ReadString(44985);
			// 
			// n3fjpTitleLabel
			// 
			this.n3fjpTitleLabel.AutoSize = true;
			this.n3fjpTitleLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.n3fjpTitleLabel.ForeColor = System.Drawing.Color.Gold;
			this.n3fjpTitleLabel.Location = new System.Drawing.Point(12, 11);
			this.n3fjpTitleLabel.Name = EmbeddedStrings.ReadString(6493);
			this.n3fjpTitleLabel.Size = new System.Drawing.Size(101, 16);
			this.n3fjpTitleLabel.TabIndex = 60;
			this.n3fjpTitleLabel.Tag = EmbeddedStrings.ReadString(8351);
			this.n3fjpTitleLabel.Text = EmbeddedStrings.ReadString(47272);
			// 
			// buttonPanel
			// 
			this.buttonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buttonPanel.Controls.Add(this.helpButton);
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Controls.Add(this.saveButton);
			this.buttonPanel.Location = new System.Drawing.Point(9, 451);
			this.buttonPanel.Name = EmbeddedStrings.ReadString(10682);
			this.buttonPanel.Size = new System.Drawing.Size(939, 45);
			this.buttonPanel.TabIndex = 74;
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.logbookPanel);
			this.mainPanel.Controls.Add(this.log4OmPanel);
			this.mainPanel.Controls.Add(this.buttonPanel);
			this.mainPanel.Controls.Add(this.adifPanel);
			this.mainPanel.Controls.Add(this.hrdPanel);
			this.mainPanel.Controls.Add(this.dxKeeperPanel);
			this.mainPanel.Controls.Add(this.stationPanel);
			this.mainPanel.Controls.Add(this.n3fjpPanel);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Name = EmbeddedStrings.ReadString(3071);
			this.mainPanel.Size = new System.Drawing.Size(960, 507);
			this.mainPanel.TabIndex = 75;
			// 
			// logbookPanel
			// 
			this.logbookPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.logbookPanel.Controls.Add(this.logbookTestButton);
			this.logbookPanel.Controls.Add(this.logbookCheckBox);
			this.logbookPanel.Controls.Add(this.logbookNoteLabel);
			this.logbookPanel.Controls.Add(this.logbookPathTextBox);
			this.logbookPanel.Controls.Add(this.logbookBrowseButton);
			this.logbookPanel.Controls.Add(this.logbookTitleLabel);
			this.logbookPanel.Location = new System.Drawing.Point(9, 9);
			this.logbookPanel.Name = EmbeddedStrings.ReadString(9106);
			this.logbookPanel.Size = new System.Drawing.Size(465, 96);
			this.logbookPanel.TabIndex = 77;
			// 
			// logbookTestButton
			// 
			this.logbookTestButton.BackColor = System.Drawing.Color.Gainsboro;
			this.logbookTestButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.logbookTestButton.ForeColor = System.Drawing.Color.Black;
			this.logbookTestButton.Location = new System.Drawing.Point(394, 38);
			this.logbookTestButton.Name = EmbeddedStrings.ReadString(47297);
			this.logbookTestButton.Size = new System.Drawing.Size(50, 23);
			this.logbookTestButton.TabIndex = 67;
			this.logbookTestButton.Text = EmbeddedStrings.ReadString(46183);
			this.logbookTestButton.UseVisualStyleBackColor = false;
			this.logbookTestButton.Click += new System.EventHandler(this.LogbookTestButton_Click);
			// 
			// logbookCheckBox
			// 
			this.logbookCheckBox.AutoSize = true;
			this.logbookCheckBox.ForeColor = System.Drawing.Color.Gold;
			this.logbookCheckBox.Location = new System.Drawing.Point(33, 69);
			this.logbookCheckBox.Name = EmbeddedStrings.ReadString(47334);
			this.logbookCheckBox.Size = new System.Drawing.Size(59, 17);
			this.logbookCheckBox.TabIndex = 66;
			this.logbookCheckBox.Tag = EmbeddedStrings.ReadString(2410);
			this.logbookCheckBox.Text = EmbeddedStrings.ReadString(46585);
			this.logbookCheckBox.UseVisualStyleBackColor = true;
			this.logbookCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LogbookCheckBox_MouseClick);
			// 
			// logbookNoteLabel
			// 
			this.logbookNoteLabel.AutoSize = true;
			this.logbookNoteLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.logbookNoteLabel.ForeColor = System.Drawing.Color.Gold;
			this.logbookNoteLabel.Location = new System.Drawing.Point(230, 73);
			this.logbookNoteLabel.Name = EmbeddedStrings.ReadString(30060);
			this.logbookNoteLabel.Size = new System.Drawing.Size(78, 13);
			this.logbookNoteLabel.TabIndex = 65;
			this.logbookNoteLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.logbookNoteLabel.Text = EmbeddedStrings.ReadString(47147);
			// 
			// logbookPathTextBox
			// 
			this.logbookPathTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.logbookPathTextBox.Location = new System.Drawing.Point(137, 40);
			this.logbookPathTextBox.Name = EmbeddedStrings.ReadString(47373);
			this.logbookPathTextBox.Size = new System.Drawing.Size(251, 20);
			this.logbookPathTextBox.TabIndex = 64;
			// 
			// logbookBrowseButton
			// 
			this.logbookBrowseButton.BackColor = System.Drawing.Color.Gainsboro;
			this.logbookBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.logbookBrowseButton.ForeColor = System.Drawing.Color.Black;
			this.logbookBrowseButton.Location = new System.Drawing.Point(33, 38);
			this.logbookBrowseButton.Name = EmbeddedStrings.ReadString(47408);
			this.logbookBrowseButton.Size = new System.Drawing.Size(75, 23);
			this.logbookBrowseButton.TabIndex = 63;
			this.logbookBrowseButton.Text = EmbeddedStrings.ReadString(46966);
			this.logbookBrowseButton.UseVisualStyleBackColor = false;
			this.logbookBrowseButton.Click += new System.EventHandler(this.LogbookBrowseButton_Click);
			// 
			// logbookTitleLabel
			// 
			this.logbookTitleLabel.AutoSize = true;
			this.logbookTitleLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.logbookTitleLabel.ForeColor = System.Drawing.Color.Gold;
			this.logbookTitleLabel.Location = new System.Drawing.Point(12, 10);
			this.logbookTitleLabel.Name = EmbeddedStrings.ReadString(28575);
			this.logbookTitleLabel.Size = new System.Drawing.Size(204, 16);
			this.logbookTitleLabel.TabIndex = 59;
			this.logbookTitleLabel.Tag = EmbeddedStrings.ReadString(8351);
			this.logbookTitleLabel.Text = EmbeddedStrings.ReadString(47449);
			// 
			// log4OmPanel
			// 
			this.log4OmPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.log4OmPanel.Controls.Add(this.log4OmTestButton);
			this.log4OmPanel.Controls.Add(this.log4OmCheckBox);
			this.log4OmPanel.Controls.Add(this.log4OmPortLabel);
			this.log4OmPanel.Controls.Add(this.log4OmIpLabel);
			this.log4OmPanel.Controls.Add(this.log4OmPortTextBox);
			this.log4OmPanel.Controls.Add(this.log4OmIpTextBox);
			this.log4OmPanel.Controls.Add(this.log4OmTitleLabel);
			this.log4OmPanel.Location = new System.Drawing.Point(483, 214);
			this.log4OmPanel.Name = EmbeddedStrings.ReadString(10726);
			this.log4OmPanel.Size = new System.Drawing.Size(465, 92);
			this.log4OmPanel.TabIndex = 76;
			// 
			// log4OmTestButton
			// 
			this.log4OmTestButton.BackColor = System.Drawing.Color.Gainsboro;
			this.log4OmTestButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.log4OmTestButton.ForeColor = System.Drawing.Color.Black;
			this.log4OmTestButton.Location = new System.Drawing.Point(394, 35);
			this.log4OmTestButton.Name = EmbeddedStrings.ReadString(47500);
			this.log4OmTestButton.Size = new System.Drawing.Size(50, 23);
			this.log4OmTestButton.TabIndex = 69;
			this.log4OmTestButton.Text = EmbeddedStrings.ReadString(46183);
			this.log4OmTestButton.UseVisualStyleBackColor = false;
			this.log4OmTestButton.Click += new System.EventHandler(this.Log4OmTestButton_Click);
			// 
			// log4OmCheckBox
			// 
			this.log4OmCheckBox.AutoSize = true;
			this.log4OmCheckBox.ForeColor = System.Drawing.Color.Gold;
			this.log4OmCheckBox.Location = new System.Drawing.Point(49, 65);
			this.log4OmCheckBox.Name = EmbeddedStrings.ReadString(47527);
			this.log4OmCheckBox.Size = new System.Drawing.Size(59, 17);
			this.log4OmCheckBox.TabIndex = 66;
			this.log4OmCheckBox.Tag = EmbeddedStrings.ReadString(2410);
			this.log4OmCheckBox.Text = EmbeddedStrings.ReadString(46585);
			this.log4OmCheckBox.UseVisualStyleBackColor = true;
			this.log4OmCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Log4OmCheckBox_MouseClick);
			// 
			// log4OmPortLabel
			// 
			this.log4OmPortLabel.AutoSize = true;
			this.log4OmPortLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.log4OmPortLabel.ForeColor = System.Drawing.Color.Gold;
			this.log4OmPortLabel.Location = new System.Drawing.Point(251, 40);
			this.log4OmPortLabel.Name = EmbeddedStrings.ReadString(28488);
			this.log4OmPortLabel.Size = new System.Drawing.Size(26, 13);
			this.log4OmPortLabel.TabIndex = 65;
			this.log4OmPortLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.log4OmPortLabel.Text = EmbeddedStrings.ReadString(12537);
			// 
			// log4OmIpLabel
			// 
			this.log4OmIpLabel.AutoSize = true;
			this.log4OmIpLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.log4OmIpLabel.ForeColor = System.Drawing.Color.Gold;
			this.log4OmIpLabel.Location = new System.Drawing.Point(46, 40);
			this.log4OmIpLabel.Name = EmbeddedStrings.ReadString(28524);
			this.log4OmIpLabel.Size = new System.Drawing.Size(58, 13);
			this.log4OmIpLabel.TabIndex = 64;
			this.log4OmIpLabel.Tag = EmbeddedStrings.ReadString(2410);
			this.log4OmIpLabel.Text = EmbeddedStrings.ReadString(46598);
			// 
			// log4OmPortTextBox
			// 
			this.log4OmPortTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.log4OmPortTextBox.Location = new System.Drawing.Point(283, 37);
			this.log4OmPortTextBox.Name = EmbeddedStrings.ReadString(47556);
			this.log4OmPortTextBox.Size = new System.Drawing.Size(54, 20);
			this.log4OmPortTextBox.TabIndex = 63;
			this.log4OmPortTextBox.Text = EmbeddedStrings.ReadString(47585);
			// 
			// log4OmIpTextBox
			// 
			this.log4OmIpTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.log4OmIpTextBox.Location = new System.Drawing.Point(121, 37);
			this.log4OmIpTextBox.Name = EmbeddedStrings.ReadString(47596);
			this.log4OmIpTextBox.Size = new System.Drawing.Size(99, 20);
			this.log4OmIpTextBox.TabIndex = 62;
			this.log4OmIpTextBox.Text = EmbeddedStrings.ReadString(44985);
			// 
			// log4OmTitleLabel
			// 
			this.log4OmTitleLabel.AutoSize = true;
			this.log4OmTitleLabel.Font = new System.Drawing.Font(EmbeddedStrings.ReadString(2273), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.log4OmTitleLabel.ForeColor = System.Drawing.Color.Gold;
			this.log4OmTitleLabel.Location = new System.Drawing.Point(12, 11);
			this.log4OmTitleLabel.Name = EmbeddedStrings.ReadString(28560);
			this.log4OmTitleLabel.Size = new System.Drawing.Size(112, 16);
			this.log4OmTitleLabel.TabIndex = 60;
			this.log4OmTitleLabel.Tag = EmbeddedStrings.ReadString(8351);
			this.log4OmTitleLabel.Text = EmbeddedStrings.ReadString(47617);
			// 
			// hrdVersion69CheckBox
			// 
			this.hrdVersion69CheckBox.AutoSize = true;
			this.hrdVersion69CheckBox.ForeColor = System.Drawing.Color.Gold;
			this.hrdVersion69CheckBox.Location = new System.Drawing.Point(338, 72);
			this.hrdVersion69CheckBox.Name = EmbeddedStrings.ReadString(47644);
			this.hrdVersion69CheckBox.Size = new System.Drawing.Size(106, 17);
			this.hrdVersion69CheckBox.TabIndex = 69;
			this.hrdVersion69CheckBox.Tag = EmbeddedStrings.ReadString(2410);
			this.hrdVersion69CheckBox.Text = EmbeddedStrings.ReadString(47659);
			this.hrdVersion69CheckBox.UseVisualStyleBackColor = true;
			// 
			// LogSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(960, 507);
			this.Controls.Add(this.mainPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = EmbeddedStrings.ReadString(47690);
			this.Text = EmbeddedStrings.ReadString(47690);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogSettingsForm_FormClosing);
			this.Load += new System.EventHandler(this.LogSettingsForm_Load);
			this.Shown += new System.EventHandler(this.LogSettingsForm_Shown);
			this.stationPanel.ResumeLayout(false);
			this.stationPanel.PerformLayout();
			this.dxKeeperPanel.ResumeLayout(false);
			this.dxKeeperPanel.PerformLayout();
			this.adifPanel.ResumeLayout(false);
			this.adifPanel.PerformLayout();
			this.hrdPanel.ResumeLayout(false);
			this.hrdPanel.PerformLayout();
			this.n3fjpPanel.ResumeLayout(false);
			this.n3fjpPanel.PerformLayout();
			this.buttonPanel.ResumeLayout(false);
			this.mainPanel.ResumeLayout(false);
			this.logbookPanel.ResumeLayout(false);
			this.logbookPanel.PerformLayout();
			this.log4OmPanel.ResumeLayout(false);
			this.log4OmPanel.PerformLayout();
			this.ResumeLayout(false);

        }
    }
}
