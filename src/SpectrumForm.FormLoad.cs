/*
 * Sets up the spectrum form when it loads, pulling saved user settings into controls and fields in
 * a fixed order. It takes toggle colours from the skin palette, picks a tuning step from the
 * radio's reported mode and checks the matching menu item, then restores splitter position, scope
 * button labels and snap options. A pending auto-connect fires once here and its flag is cleared.
 * It then builds the shared context menu and the auto-gain checkbox in code, reads UDP and
 * frame-rate settings, fills the waterfall with baseline data and creates an empty channel table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
    public partial class SpectrumForm : Form
    {
        private void OnFormLoad(object sender, EventArgs e)
        {

            // Initilise the toggle button colours 
            Color[] colors = new Color[4];
            // The first two palette entries become the active and idle colours that the toggle
            // buttons below, and any code reading activeColor or idleColor later, rely on.
            colors = SkinPalette.GetSkinColors(colorPanel);
            activeColor = colors[0];
            idleColor = colors[1];
            mainSplitter.BackColor = Color.Black;

            // change various labels to the toggle button colours
            calibrateButton.ForeColor = idleColor;
            calibrateButton.FlatStyle = FlatStyle.Popup;
            firstToolButton.ForeColor = activeColor;
            firstToolButton.FlatStyle = FlatStyle.Standard;
            CloseButton.ForeColor = activeColor;
            CloseButton.FlatStyle = FlatStyle.Standard;
            OpenButton.ForeColor = idleColor;
            OpenButton.FlatStyle = FlatStyle.Popup;
            // Both the scope plot and the waterfall send wheel events to OnTuneWheel, so tuning by
            // wheel works over either view.
            PlotScope.MouseWheel += new MouseEventHandler(OnTuneWheel);
            waterfall.MouseWheel += new MouseEventHandler(OnTuneWheel);
            // The mode string reported by the radio chooses between the voice and digital tune
            // increments kept in settings.
            string mode = radio.ResolveAlias("");
            if (mode.Contains("") && mode.Length == 3)
            {
                if (mode == "" || mode == "" || mode == "" || mode == "")
                {
                    TuneIncrement = Settings.Default.TuneIncrementVoice;
                }
                else
                {
                    TuneIncrement = Settings.Default.TuneIncrementDigital;
                }

                // Exactly one step menu item ends up checked, the one matching TuneIncrement; for
                // example 500 checks step500MenuItem and clears the other six. A value not listed
                // here leaves every check as it was.
                switch (TuneIncrement)
                {
                    case 1:
                        saveMenuItem.Checked = true;
                        loadMenuItem.Checked = false;
                        exportMenuItem.Checked = false;
                        step500MenuItem.Checked = false;
                        printMenuItem.Checked = false;
                        exitMenuItem.Checked = false;
                        optionsMenuItem.Checked = false;
                        break;
                    case 10:
                        saveMenuItem.Checked = false;
                        loadMenuItem.Checked = true;
                        exportMenuItem.Checked = false;
                        step500MenuItem.Checked = false;
                        printMenuItem.Checked = false;
                        exitMenuItem.Checked = false;
                        optionsMenuItem.Checked = false;
                        break;
                    case 50:
                        saveMenuItem.Checked = false;
                        loadMenuItem.Checked = false;
                        exportMenuItem.Checked = true;
                        step500MenuItem.Checked = false;
                        printMenuItem.Checked = false;
                        exitMenuItem.Checked = false;
                        optionsMenuItem.Checked = false;
                        break;
                    case 100:
                        saveMenuItem.Checked = false;
                        loadMenuItem.Checked = false;
                        exportMenuItem.Checked = false;
                        step500MenuItem.Checked = false;
                        printMenuItem.Checked = true;
                        exitMenuItem.Checked = false;
                        optionsMenuItem.Checked = false;
                        break;
                    case 500:
                        saveMenuItem.Checked = false;
                        loadMenuItem.Checked = false;
                        exportMenuItem.Checked = false;
                        step500MenuItem.Checked = true;
                        printMenuItem.Checked = false;
                        exitMenuItem.Checked = false;
                        optionsMenuItem.Checked = false;
                        break;
                    case 1000:
                        saveMenuItem.Checked = false;
                        loadMenuItem.Checked = false;
                        exportMenuItem.Checked = false;
                        step500MenuItem.Checked = false;
                        printMenuItem.Checked = false;
                        exitMenuItem.Checked = true;
                        optionsMenuItem.Checked = false;
                        break;
                    case 10000:
                        saveMenuItem.Checked = false;
                        loadMenuItem.Checked = false;
                        exportMenuItem.Checked = false;
                        step500MenuItem.Checked = false;
                        printMenuItem.Checked = false;
                        exitMenuItem.Checked = false;
                        optionsMenuItem.Checked = true;
                        break;
                }

            }
            // Restore last used split panel position
            mainSplitter.SplitterDistance = Settings.Default.spectrumSplitSize;
            // With split mode off the scope buttons show their saved labels; with it on they are
            // relabelled TRX 1 to TRX 10.
            if (!splitActive)
            {
                Scope1Button.Text = Settings.Default.Scope1LBL;
                Scope2Button.Text = Settings.Default.Scope2LBL;
                Scope3Button.Text = Settings.Default.Scope3LBL;
                Scope4Button.Text = Settings.Default.Scope4LBL;
                Scope5Button.Text = Settings.Default.Scope5LBL;
                Scope6Button.Text = Settings.Default.Scope6LBL;
                Scope7Button.Text = Settings.Default.Scope7LBL;
                Scope8Button.Text = Settings.Default.Scope8LBL;
                Scope9Button.Text = Settings.Default.Scope9LBL;
                Scope10Button.Text = Settings.Default.Scope10LBL;
            }
            else
            {
                Scope1Button.Text = "TRX 1";
                Scope2Button.Text = "TRX 2";
                Scope3Button.Text = "TRX 3";
                Scope4Button.Text = "TRX 4";
                Scope5Button.Text = "TRX 5";
                Scope6Button.Text = "TRX 6";
                Scope7Button.Text = "TRX 7";
                Scope8Button.Text = "TRX 8";
                Scope9Button.Text = "TRX 9";
                Scope10Button.Text = "TRX 10";
            }

            // Each snap flag is copied into its menu item's check mark so the field and the menu
            // agree from the start.
            qsySnap = Settings.Default.QSYSnap;
            qsySnapMenuItem.Checked = qsySnap;
            qsy1kHzSnap = Settings.Default.QSY1kHzSnap;
            qsy1kHzSnapMenuItem.Checked = qsy1kHzSnap;
            if (autoConnectPending)
            {
                // Off the UI thread PressActionButton is marshalled through Invoke; on it, the
                // action button's click is simulated directly.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        PressActionButton();
                    }));
                }
                else
                    actionButton.PerformClick();

                // Clearing the flag here means the auto-connect runs only on this load.
                autoConnectPending = false;
            }

            // The same ContextMenu instance is also given to AutoGainCheck below, so both controls
            // show one menu whose single item opens the popup window.
            ContextMenu menu = new ContextMenu();
            MenuItem popupItem = menu.MenuItems.Add("", new EventHandler(OpenPopupWindow));
            menuButton.ContextMenu = menu;
            toolTip.SetToolTip(menuButton, "");

            // Doesn't seem to behave when set by designer so add code here
            AutoGainCheck = new CheckBox();
            AutoGainCheck.AutoSize = true;
            AutoGainCheck.CheckAlign = ContentAlignment.MiddleRight;
            // The checkbox sits 55 pixels left of the time label at a fixed height of 35; for
            // example a label at X 400 places it at X 345.
            int labelX = timeLabel.Location.X;
            AutoGainCheck.Location = new Point(labelX - 55, 35);
            // Add anchors
            AutoGainCheck.Anchor = AnchorStyles.Bottom;
            AutoGainCheck.Anchor = AnchorStyles.Right;
            AutoGainCheck.BackColor = Color.Transparent;
            AutoGainCheck.ForeColor = SystemColors.ControlLight;
            AutoGainCheck.Text = "";
            AutoGainCheck.ContextMenu = menu;
            toolTip.SetToolTip(AutoGainCheck, "");
            // Add the checkbox to the spectrum panel
            controlPanel.Controls.Add(AutoGainCheck);
            AutoGainCheck.Click += new EventHandler(ReferenceCheckBoxChanged);
            UdpReporter.LoadUdpConfig();
            // Setup framerate labels
            frameRateSetting = Settings.Default.UDP_FrameRate;

            // The frame-rate setting text is mapped to a code of 0, 2, 4 or 8; if no branch
            // matches, frameRateCode keeps its earlier value.
            if (frameRateSetting == "")
                frameRateCode = 0;
            else if (frameRateSetting == "")
                frameRateCode = 2;
            else if (frameRateSetting == "")
                frameRateCode = 4;
            else if (frameRateSetting == "")
                frameRateCode = 8;

            // Save initial radio settings
            ModeName = Settings.Default.ModelOfYaesu;
            miniInterface = Settings.Default.MiniInterface;

            // Initialise the Waterfall settings and empty
            for (int i = 0; i < 1024; i++)
            {
                // Each of the 1024 passes adds the same baseline buffer, so the waterfall's
                // history starts filled with baseline rows rather than stale data.
                displayControl.Data.AddData(BaselineValues, 0, 1024);
            }

            // A fresh, empty table replaces any earlier channelTable each time the form loads.
            channelTable = new DataTable();
        }
    }
}
