/*
 * Applies saved user settings and the skin palette to the scope window. ApplySettings is an event
 * handler that colours the buttons and hooks mouse-wheel tuning on the spectrum and waterfall. It
 * picks a tuning step from the settings and shows it in the step menu, labels the ten scope
 * buttons, restores the splitter and snap options, runs any pending reconnect, and primes the
 * spectrum display. The fields hold state shared with the rest of the partial class, such as the
 * tuning step, the snap flags and the one-shot reconnect flag that ApplySettings consumes and
 * clears.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mitov.PlotLab;
using Properties = ElmeLix.Properties;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {

        /// <summary>
        /// Current tuning step, loaded from either the voice or the digital setting below; the step
        /// menu shows whichever of its seven values this matches.
        /// </summary>
        public int TuneIncrement;

        /// <summary>
        /// Chooses between the user's saved scope button labels and the fixed meter names in
        /// ApplySettings.
        /// </summary>
        bool autoSweeping;

        IRecordStore controller;
        /// <summary>
        /// Spectrum sample buffer of 16384 values; ApplySettings reads only its first 1024 entries.
        /// </summary>
        public double[] SpectrumData = new double[16384];
        bool qsySnap = false;
        bool miniInterface = false;
        /// <summary>
        /// One-shot request: when set, the next ApplySettings run triggers a reconnect and then
        /// clears it.
        /// </summary>
        bool needsReconnect;
        bool qsy1kHzSnap;


        string yaesuModel;

        private void ApplySettings(object sender, EventArgs e)
        {

            Color[] siggencolors = new Color[4];

            siggencolors = (SkinPalette.GetSkinColors(bottomPanel));
            // Index 0 of the palette is used as the busy colour and index 1 as the idle colour, so
            // the palette must hold at least two entries.
            busyColor = siggencolors[0];
            idleColor = siggencolors[1];

            mainSplitter.BackColor = Color.Black;
            accentButton.ForeColor = idleColor;
            accentButton.FlatStyle = FlatStyle.Popup;
            saveButton.ForeColor = busyColor;
            saveButton.FlatStyle = FlatStyle.Standard;
            ConnectButton.ForeColor = idleColor;
            ConnectButton.FlatStyle = FlatStyle.Popup;
            // Wheel movement over either the spectrum plot or the waterfall goes to the same
            // tuning handler.
            SpectrumScope.MouseWheel += OnMouseWheelTune;
            waterfall.MouseWheel += OnMouseWheelTune;
            

            // The resolved value decides which saved tuning step applies.
            string footer = controller.ResolveAlias(EmbeddedStrings.ReadString(51617));
            if (footer.Contains("1.0") && footer.Length == 3)
            {
                // The voice step is used when the value is one of these four; any other value that
                // passes the outer check gets the digital step.
                if (footer == "1.4" ||
                    footer == "1.6" ||
                    footer == "1.0" ||
                    footer == "1.2")
                {
                    TuneIncrement = Properties.Settings.Default.TuneIncrementVoice;
                }
                else
                {
                    TuneIncrement = Properties.Settings.Default.TuneIncrementDigital;
                }
               
                // Exactly one of the seven step menu items is checked to match the step; a step
                // outside 1, 10, 50, 100, 500, 1000 and 10000 leaves every check state as it was.
                // For example, a step of 500 checks only helpMenuItem.
                switch (TuneIncrement)
                {
                    case 1:
                        exitMenuItem.Checked = true;
                        aboutMenuItem.Checked = false;
                        gainMenuItem.Checked = false;
                        helpMenuItem.Checked = false;
                        frequencyMenuItem.Checked = false;
                        sampleRateMenuItem.Checked = false;
                        bandwidthMenuItem.Checked = false;
                        break;
                    case 10:
                        exitMenuItem.Checked = false;
                        aboutMenuItem.Checked = true;
                        gainMenuItem.Checked = false;
                        helpMenuItem.Checked = false;
                        frequencyMenuItem.Checked = false;
                        sampleRateMenuItem.Checked = false;
                        bandwidthMenuItem.Checked = false;
                        break;
                    case 50:
                        exitMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        gainMenuItem.Checked = true;
                        helpMenuItem.Checked = false;
                        frequencyMenuItem.Checked = false;
                        sampleRateMenuItem.Checked = false;
                        bandwidthMenuItem.Checked = false;
                        break;
                    case 100:
                        exitMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        gainMenuItem.Checked = false;
                        helpMenuItem.Checked = false;
                        frequencyMenuItem.Checked = true;
                        sampleRateMenuItem.Checked = false;
                        bandwidthMenuItem.Checked = false;
                        break;
                    case 500:
                        exitMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        gainMenuItem.Checked = false;
                        helpMenuItem.Checked = true;
                        frequencyMenuItem.Checked = false;
                        sampleRateMenuItem.Checked = false;
                        bandwidthMenuItem.Checked = false;
                        break;
                    case 1000:
                        exitMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        gainMenuItem.Checked = false;
                        helpMenuItem.Checked = false;
                        frequencyMenuItem.Checked = false;
                        sampleRateMenuItem.Checked = true;
                        bandwidthMenuItem.Checked = false;
                        break;
                    case 10000:
                        exitMenuItem.Checked = false;
                        aboutMenuItem.Checked = false;
                        gainMenuItem.Checked = false;
                        helpMenuItem.Checked = false;
                        frequencyMenuItem.Checked = false;
                        sampleRateMenuItem.Checked = false;
                        bandwidthMenuItem.Checked = true;
                        break;
                }
            }
            
            // Outside auto-sweep the buttons take user-editable labels from the settings; during
            // auto-sweep they show fixed meter names.
            if (!autoSweeping)
            {
                Scope1Button.Text = Properties.Settings.Default.Scope1LBL;
                Scope2Button.Text = Properties.Settings.Default.Scope2LBL;
                Scope3Button.Text = Properties.Settings.Default.Scope3LBL;
                Scope4Button.Text = Properties.Settings.Default.Scope4LBL;
                Scope5Button.Text = Properties.Settings.Default.Scope5LBL;
                Scope6Button.Text = Properties.Settings.Default.Scope6LBL;
                Scope7Button.Text = Properties.Settings.Default.Scope7LBL;
                Scope8Button.Text = Properties.Settings.Default.Scope8LBL;
                Scope9Button.Text = Properties.Settings.Default.Scope9LBL;
                Scope10Button.Text = Properties.Settings.Default.Scope10LBL;
            }
            else
            {
                Scope1Button.Text = "Drive";
                Scope2Button.Text = "PLAYBACK OUT";
                Scope3Button.Text = "ALC";
                Scope4Button.Text = "Po";
                Scope5Button.Text = "Pref";
                Scope6Button.Text = "Current";
                Scope7Button.Text = "Volt";
                Scope8Button.Text = "LATENCY";
                Scope9Button.Text = "BAND";
                Scope10Button.Text = "VSWR"; }
            // Restores the saved splitter position and the two snap options, keeping each menu
            // check in step with its flag.
            mainSplitter.SplitterDistance = Properties.Settings.Default.SpectrumSplitSizeVFOB;
            qsySnap = Properties.Settings.Default.QSYSnap;
            this.qsySnapMenuItem.Checked = qsySnap;
            qsy1kHzSnap = Properties.Settings.Default.QSY1kHzSnap;
            this.optionsMenuItem.Checked = qsy1kHzSnap;

            if (needsReconnect)
            {
                // When called off the UI thread, the reconnect is marshalled to the UI thread
                // through RunReconnect; on the UI thread it clicks calibrateButton directly.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(RunReconnect));
                }
                else calibrateButton.PerformClick();




                // The flag is cleared after the request so that later ApplySettings calls do not
                // reconnect again.
                needsReconnect = false;
            }
            yaesuModel = Properties.Settings.Default.ModelOfYaesu;
            miniInterface = Properties.Settings.Default.MiniInterface;

            // Copies the first 1024 samples of SpectrumData into the display's data on each of the
            // 1024 passes.
            for (int i = 0; i < 1024; i++)
                displayArea.Data.AddData(SpectrumData, 0, 1024);

            // Replaces channelTable with a new empty table, dropping any rows it held before.
            channelTable = new System.Data.DataTable();
        }

    }

}
