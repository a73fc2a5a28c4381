using System;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// What MainForm4's pieces use and none of them declares.
    /// </summary>
    public partial class MainForm4 : Form, IRecordStore
    {
        private SplashForm splashForm;
        public static bool ScopeOpened = false;
        public static bool MemoryOpened = false;

        private Label lblContour;
        private Button lblVR5K;
        private Button lblSt73x;
        private Button lblSt71x;
        private Button lblIC704;
        private Button lblFT891;
        private Button lblFL51;
        private Button lblAG5;
        private ContextMenuStrip antennaContextMenu;
        private ToolStripMenuItem menuOption1;
        private ToolStripMenuItem menuOption2;
        private ToolStripMenuItem menuOption3;
        private ToolStripMenuItem menuOption4;
        private ToolStripMenuItem menuOption5;
        private ToolStripMenuItem menuOption6;
        private Label scaleLabel1;
        private Label scaleLabel2;
        private Label scaleLabel3;
        private Label scaleLabel4;
        private Label scaleLabel5;
        private Label preampIndicator;
        private Button voicePlayButton1;
        private Button voicePlayButton2;
        private Button voicePlayButton3;
        private Button voicePlayButton4;
        private Button voicePlayButton5;
        private Button updateCheckButton;
        private Button SmallWindowButton;

        /// <summary>
        /// The link to the radio this window works through.
        /// </summary>
        internal MainForm3 RadioLink => radioLink;

        /// <summary>
        /// Builds the menu and filter tables of the radio model before their entries are read
        /// from the radio.
        /// </summary>
        private void ConfigureForModel(string model)
        {
            BuildDetailTable(PendingCommands);
            BuildSummaryTable(ReceivedLines);
        }

        /// <summary>
        /// Shows the split state from the reply's third character on the split button.
        /// </summary>
        private void UpdateSplitButton(string response)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateSplitButton), new object[] { response });
            }
            else if (response.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
            {
                SplitButton2.ForeColor = inactiveColor;
                SplitButton2.FlatStyle = FlatStyle.Popup;
            }
            else
            {
                SplitButton2.ForeColor = activeColor;
                SplitButton2.FlatStyle = FlatStyle.Standard;
            }
        }

        /// <summary>
        /// Sets the shift slider from an IF shift reply: the sign at index 3, then four digits of
        /// hertz, which the slider counts in steps of 20 as OnShiftScroll sends them.
        /// </summary>
        private void UpdateIfShift(string response)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateIfShift), new object[] { response });
            }
            else
            {
                int shift = Convert.ToInt32(response.Substring(4, 4)) / 20;
                shiftSlider.Value = response.Substring(3, 1) == "-" ? -shift : shift;
            }
        }

        /// <summary>
        /// Sets the noise reduction level slider from the two digits after the reply's prefix, as
        /// OnNoiseReductionScroll sends them.
        /// </summary>
        private void UpdateNoiseReductionLevel(string response)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateNoiseReductionLevel), new object[] { response });
            }
            else
            {
                AuxSlider.Value = Convert.ToInt32(response.Substring(3, 2));
            }
        }
    }
}
