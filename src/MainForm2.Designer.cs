using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm2
    {
        private Button helpButton;
        private Button webAppButton;
        private Button savePresetOneButton;
        private Button savePresetTwoButton;
        private Button clearLogButton;

        /// <summary>
        /// Creates the DX cluster window's controls and joins them to their handlers. Texts come
        /// from the code (band keys and settings), so the buttons start without captions.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTip = new ToolTip(components);
            headerPanel = new Panel();
            titleLabel = new Label();
            versionLabel = new Label();
            statusLabel = new Label();
            logoPictureBox = new PictureBox();
            connectButton = new Button();
            searchButton = new Button();
            filterButton = new Button();
            resetButton = new Button();
            bandPanel = new Panel();
            band160mButton = new Button();
            band80mButton = new Button();
            band60mButton = new Button();
            band40mButton = new Button();
            band30mButton = new Button();
            band20mButton = new Button();
            addButton = new Button();
            band15mButton = new Button();
            band12mButton = new Button();
            band10mButton = new Button();
            band6mButton = new Button();
            bandVhfButton = new Button();
            bandAllButton = new Button();
            bandP1Button = new Button();
            bandP2Button = new Button();
            clearButton = new Button();
            EnableAlertsCheckBox = new CheckBox();
            ShowLogCheckBox = new CheckBox();
            ConfirmedCheckBox = new CheckBox();
            AutoConnectCheckBox = new CheckBox();
            AutoTune = new CheckBox();
            gridPanel = new Panel();
            dataGrid = new DataGridView();
            gridContextMenu = new ContextMenuStrip(components);
            copyMenuItem = new ToolStripMenuItem();
            trayContextMenu = new ContextMenuStrip(components);
            exitMenuItem = new ToolStripMenuItem();
            colorPanel = new Panel();
            helpButton = new Button();
            webAppButton = new Button();
            savePresetOneButton = new Button();
            savePresetTwoButton = new Button();
            clearLogButton = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGrid).BeginInit();
            SuspendLayout();

            headerPanel.Dock = DockStyle.Top;
            headerPanel.Height = 32;
            logoPictureBox.Location = new Point(4, 4);
            logoPictureBox.Size = new Size(24, 24);
            titleLabel.Location = new Point(32, 8);
            titleLabel.AutoSize = true;
            versionLabel.Location = new Point(160, 8);
            versionLabel.AutoSize = true;
            statusLabel.Location = new Point(240, 8);
            statusLabel.AutoSize = true;
            connectButton.Location = new Point(420, 4);
            searchButton.Location = new Point(500, 4);
            filterButton.Location = new Point(580, 4);
            resetButton.Location = new Point(660, 4);
            foreach (Button b in new[] { connectButton, searchButton, filterButton, resetButton })
                b.Size = new Size(76, 24);
            // A blank help button at the header's end.
            helpButton.Location = new Point(740, 4);
            helpButton.Size = new Size(36, 24);
            headerPanel.Controls.AddRange(new Control[] { logoPictureBox, titleLabel, versionLabel, statusLabel, connectButton, searchButton, filterButton, resetButton, helpButton });

            bandPanel.Dock = DockStyle.Top;
            bandPanel.Height = 56;
            Button[] bandButtons = { band160mButton, band80mButton, band60mButton, band40mButton, band30mButton, band20mButton, addButton, band15mButton, band12mButton, band10mButton, band6mButton, bandVhfButton, bandAllButton, bandP1Button, bandP2Button, clearButton };
            for (int i = 0; i < bandButtons.Length; i++)
            {
                bandButtons[i].Location = new Point(4 + i * 48, 4);
                bandButtons[i].Size = new Size(46, 24);
                bandButtons[i].FlatStyle = FlatStyle.Popup;
            }
            clearButton.Width = 90;
            bandPanel.Controls.AddRange(bandButtons);
            CheckBox[] checkBoxes = { EnableAlertsCheckBox, ShowLogCheckBox, ConfirmedCheckBox, AutoConnectCheckBox, AutoTune };
            for (int i = 0; i < checkBoxes.Length; i++)
            {
                checkBoxes[i].Location = new Point(4 + i * 110, 32);
                checkBoxes[i].Size = new Size(106, 20);
            }
            bandPanel.Controls.AddRange(checkBoxes);
            // Blank buttons in the second row: the web app, saving the selected bands as preset I
            // and II (under bandP1Button and bandP2Button) and clearing the log.
            Button[] rowButtons = { webAppButton, savePresetOneButton, savePresetTwoButton, clearLogButton };
            int[] rowX = { 560, 628, 676, 724 };
            for (int i = 0; i < rowButtons.Length; i++)
            {
                rowButtons[i].Location = new Point(rowX[i], 32);
                rowButtons[i].Size = new Size(46, 20);
                rowButtons[i].FlatStyle = FlatStyle.Popup;
            }
            bandPanel.Controls.AddRange(rowButtons);

            gridPanel.Dock = DockStyle.Fill;
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.AllowUserToAddRows = false;
            dataGrid.ReadOnly = true;
            dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGrid.ContextMenuStrip = gridContextMenu;
            dataGrid.CellClick += new DataGridViewCellEventHandler(OnSpotGridCellClick);
            dataGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(OnCellFormatting);
            gridPanel.Controls.Add(dataGrid);
            gridContextMenu.Items.Add(copyMenuItem);
            trayContextMenu.Items.Add(exitMenuItem);
            exitMenuItem.Click += new System.EventHandler(OnExitClick);

            // SkinPalette reads the skin's colours from this panel; it is not shown.
            colorPanel.Visible = false;

            band160mButton.Click += new System.EventHandler(ToggleFirstFilter);
            band80mButton.Click += new System.EventHandler(ToggleSecondFilter);
            band60mButton.Click += new System.EventHandler(ToggleThirdFilter);
            band40mButton.Click += new System.EventHandler(ToggleFourthFilter);
            band30mButton.Click += new System.EventHandler(ToggleFifthFilter);
            band20mButton.Click += new System.EventHandler(ToggleSixthFilter);
            addButton.Click += new System.EventHandler(ToggleSeventhFilter);
            band15mButton.Click += new System.EventHandler(ToggleEighthFilter);
            band12mButton.Click += new System.EventHandler(ToggleNinthFilter);
            band10mButton.Click += new System.EventHandler(OnBand10mClick);
            band6mButton.Click += new System.EventHandler(OnBand6mClick);
            bandVhfButton.Click += new System.EventHandler(OnBandVhfClick);
            bandAllButton.Click += new System.EventHandler(OnResetFilterClick);
            bandP1Button.Click += new System.EventHandler(OnPresetOneClick);
            bandP2Button.Click += new System.EventHandler(OnPresetTwoClick);
            clearButton.Click += new System.EventHandler(ToggleScan);
            connectButton.Click += new System.EventHandler(OnOptionsClick);
            resetButton.Click += new System.EventHandler(ResetLog);
            logoPictureBox.Click += new System.EventHandler(OnAboutClick);
            helpButton.Click += new System.EventHandler(OnHelpClick);
            webAppButton.Click += new System.EventHandler(OpenHelp);
            savePresetOneButton.Click += new System.EventHandler(SelectVfoA);
            savePresetTwoButton.Click += new System.EventHandler(SelectVfoB);
            clearLogButton.Click += new System.EventHandler(ClearLog);

            ClientSize = new Size(780, 420);
            Controls.Add(gridPanel);
            Controls.Add(bandPanel);
            Controls.Add(headerPanel);
            Controls.Add(colorPanel);
            KeyPreview = true;
            KeyDown += new KeyEventHandler(OnMacroKeyDown);
            KeyDown += new KeyEventHandler(OnSpaceBarKeyDown);
            Load += new System.EventHandler(OnFormLoad2);
            Load += new System.EventHandler(OnFormLoad);
            FormClosing += new FormClosingEventHandler(OnFormClosing);
            ((System.ComponentModel.ISupportInitialize)dataGrid).EndInit();
            ResumeLayout(false);
        }
    }
}
