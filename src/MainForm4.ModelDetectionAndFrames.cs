/*
 * Reads frequency fields out of radio replies, identifies the attached model by probing the radio,
 * rebuilds two cached status strings, fills channel menu labels and pushes stored parameters to
 * the radio. The isConnected flag selects a 9-digit or an 8-digit frequency layout, and
 * ExtractFrequencyA/B and BuildFrequencyCommands must agree on it. DetectRadioModel sets
 * CurrentMode, which later decides the branch in BuildFrequencyCommands and which menu form
 * ApplyRadioSettings opens, so detection has to run first. BuildFrequencyCommands also needs
 * faFrequency, fbFrequency, the clarifier status strings, the mode caches and both info strings to
 * be filled already.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.Resources;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {








        /// <summary>
        /// Skips the two leading characters of the reply and takes 9 characters when isConnected is
        /// true, otherwise 8. It caches the result in faFrequency and returns it. A reply shorter
        /// than 11 characters (or 10 when isConnected is false) makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string ExtractFrequencyA(string response)
        {
            if (isConnected)
            {
                faFrequency = response.Substring(2, 9);
                return faFrequency;
            }
            else
            {
                faFrequency = response.Substring(2, 8);
                return faFrequency;
            }
        }

        /// <summary>
        /// Same slicing as ExtractFrequencyA, but the result is cached in fbFrequency, which
        /// BuildFrequencyCommands uses for the second status string.
        /// </summary>
        private string ExtractFrequencyB(string response)
        {
            if (isConnected)
            {
                fbFrequency = response.Substring(2, 9);
                return fbFrequency;
            }
            else
            {
                fbFrequency = response.Substring(2, 8);
                return fbFrequency;
            }
        }

        /// <summary>
        /// Sends one identification command and tests its reply against each known substring in
        /// turn, so the first match wins and the order of the branches matters. Some branches send
        /// a second query and reuse e for that reply. They then pick ModeName, the poll interval
        /// and the auto-refresh state from the reply's length or content.
        /// </summary>
        private void DetectRadioModel()
        {
            string e = "";
            e = radioLink.SendCommand(EmbeddedStrings.ReadString(52726), false);
            if (e.Contains(EmbeddedStrings.ReadString(211602)))
            {
                CurrentMode = EmbeddedStrings.ReadString(42068);
                ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(40084);
                e = radioLink.SendCommand(EmbeddedStrings.ReadString(211611), false);
                // A reply of exactly 6 characters selects the first mode name and a 159 ms poll. A
                // reply that contains the checked text sets only ModeName and leaves
                // PollIntervalMs at its earlier value.
                if (e.Length == 6)
                {
                    ModeName = EmbeddedStrings.ReadString(211624);
                    PollIntervalMs = 159;
                    IsAutoRefresh = true;
                }
                else if (e.Contains(EmbeddedStrings.ReadString(52364)))
                {
                    ModeName = EmbeddedStrings.ReadString(52766);
                    IsAutoRefresh = true;
                }
                else
                {
                    frequencyMenuItem.Enabled = false;
                    resetMenuItem.Enabled = false;
                    // MessageBox.Show is modal, so detection waits here until the user closes the
                    // box. The returned DialogResult is not read.
                    DialogResult bl = MessageBox.Show(EmbeddedStrings.ReadString(52777));
                    IsAutoRefresh = false;
                }
            }
            else if (e.Contains(EmbeddedStrings.ReadString(211635)))
            {
                CurrentMode = EmbeddedStrings.ReadString(42068);
                ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(40084);
                e = radioLink.SendCommand(EmbeddedStrings.ReadString(211611), false);
                if (e.Length == 6)
                {
                    ModeName = EmbeddedStrings.ReadString(211624);
                    PollIntervalMs = 159;
                    IsAutoRefresh = true;
                }
                else if (e.Contains(EmbeddedStrings.ReadString(52364)))
                {
                    ModeName = EmbeddedStrings.ReadString(52766);
                    IsAutoRefresh = true;
                }
                else
                {
                    frequencyMenuItem.Enabled = false;
                    resetMenuItem.Enabled = false;
                    DialogResult by = MessageBox.Show(EmbeddedStrings.ReadString(52777));
                    IsAutoRefresh = false;
                }
            }
            else if (e.Contains(EmbeddedStrings.ReadString(211644)))
            {
                CurrentMode = EmbeddedStrings.ReadString(42041);
                ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(39602);
                // The follow-up query and the mode names differ from the first two branches, and
                // the 6-character case polls every 152 ms.
                e = radioLink.SendCommand(EmbeddedStrings.ReadString(211653), false);
                if (e.Length == 6)
                {
                    ModeName = EmbeddedStrings.ReadString(211666);
                    PollIntervalMs = 152;
                    IsAutoRefresh = true;
                }
                else if (e.Contains(EmbeddedStrings.ReadString(52364)))
                {
                    ModeName = EmbeddedStrings.ReadString(23448);
                    IsAutoRefresh = true;
                }
                else
                {
                    frequencyMenuItem.Enabled = false;
                    resetMenuItem.Enabled = false;
                    IsAutoRefresh = false;
                }
            }
            else if (e.Contains(EmbeddedStrings.ReadString(211677)) || e.Contains(EmbeddedStrings.ReadString(211686)))
            {
                CurrentMode = EmbeddedStrings.ReadString(42112);
                ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(211695);
                frequencyMenuItem.Enabled = false;
                resetMenuItem.Enabled = false;
                IsAutoRefresh = false;
                IsConnecting = ElmeLix.Properties.Settings.Default.FTDX9000MP;
            }
            else if (e.Contains(EmbeddedStrings.ReadString(211714)))
            {
                CurrentMode = EmbeddedStrings.ReadString(42112);
                ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(211695);
                frequencyMenuItem.Enabled = false;
                resetMenuItem.Enabled = false;
                IsAutoRefresh = false;
                // Same model settings as the branch above, except IsConnecting is forced to true
                // instead of read from settings.
                IsConnecting = true;
            }
            else if (e.Contains(EmbeddedStrings.ReadString(211723)))
            {
                CurrentMode = EmbeddedStrings.ReadString(148301);
                ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(23419);
                frequencyMenuItem.Enabled = true;
                resetMenuItem.Enabled = true;
                IsAutoRefresh = true;
                PollIntervalMs = 1;
            }
            else if (e.Contains(EmbeddedStrings.ReadString(211732)))
            {
                CurrentMode = EmbeddedStrings.ReadString(148328);
                ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(158332);
                frequencyMenuItem.Enabled = true;
                resetMenuItem.Enabled = true;
                IsAutoRefresh = true;
                PollIntervalMs = 1;
            }
            else if (e.Contains(EmbeddedStrings.ReadString(211741)))
            {
                CurrentMode = EmbeddedStrings.ReadString(54332);
                ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(40890);
                frequencyMenuItem.Enabled = true;
                resetMenuItem.Enabled = true;
                IsAutoRefresh = true;
                PollIntervalMs = 1;
            }
            else if (e.Contains(EmbeddedStrings.ReadString(211750)))
            {
                CurrentMode = EmbeddedStrings.ReadString(148357);
                ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(158353);
                frequencyMenuItem.Enabled = true;
                resetMenuItem.Enabled = true;
                IsAutoRefresh = true;
                PollIntervalMs = 1;
            }
            else
            {
                CurrentMode = EmbeddedStrings.ReadString(42139);
                ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(40103);
                e = radioLink.SendCommand(EmbeddedStrings.ReadString(211759), false);
                if (e.Length == 7)
                {
                    PollIntervalMs = 159;
                    ModeName = EmbeddedStrings.ReadString(211772);
                    IsAutoRefresh = true;
                }
                else if (e.Contains(EmbeddedStrings.ReadString(52364)))
                {
                    frequencyMenuItem.Enabled = false;
                    resetMenuItem.Enabled = false;
                    IsAutoRefresh = false;
                    DialogResult eb = MessageBox.Show(EmbeddedStrings.ReadString(52777));
                }
                else
                {
                    frequencyMenuItem.Enabled = false;
                    resetMenuItem.Enabled = false;
                    IsAutoRefresh = false;
                    DialogResult ed = MessageBox.Show(EmbeddedStrings.ReadString(52777));
                }
            }
        }

        /// <summary>
        /// Rewrites ifGeneralInfo and oiOppositeBandInfo while keeping their first 5 characters. In
        /// the 9-digit layout the new body is frequency (9), sign (1), RX and TX clarifier flags (1
        /// each), offset magnitude (4), mode (1), then 5 characters copied from the old string.
        /// That tail starts at 5+9+1+1+1+4+1 = 22, giving a 27-character result. The 8-digit layout
        /// shifts it to 21 and 26. PadLeft never truncates, so a frequency longer than the width
        /// shifts every later field.
        /// </summary>
        public void BuildFrequencyCommands()
        {
            string offsetSign;
            string m = "";
            string ac = "";
            // Only a negative offset takes the first sign string; zero counts as positive. For
            // example, -25 gives that sign followed by "0025".
            if (clarifierOffsetValue < 0)
            {
                offsetSign = EmbeddedStrings.ReadString(23513);
            }
            else
            {
                offsetSign = EmbeddedStrings.ReadString(23516);
            }
            if (isConnected)
            {
                // Both arms of this test build the same 9-digit layout.
                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                {
                    // The tail Substring reads the old ifGeneralInfo before the next line
                    // overwrites it. Splitting the build and the assignment differently would copy
                    // from the rewritten string.
                    m = m + faFrequency.PadLeft(9, '0') + offsetSign + rtClarifierStatus.Substring(2, 1) + xtClarifierStatus.Substring(2, 1) + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') + mdCached.Substring(3, 1) + ifGeneralInfo.Substring(22, 5);
                    ifGeneralInfo = ifGeneralInfo.Substring(0, 5) + m;
                    // The opposite-band string uses fbFrequency and mdSubCached but shares the
                    // sign, the clarifier flags and the offset with the main string.
                    ac = ac + fbFrequency.PadLeft(9, '0') + offsetSign + rtClarifierStatus.Substring(2, 1) + xtClarifierStatus.Substring(2, 1) + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') + mdSubCached.Substring(3, 1) + oiOppositeBandInfo.Substring(22, 5);
                    oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 5) + ac;
                }
                else
                {
                    m = m + faFrequency.PadLeft(9, '0') + offsetSign + rtClarifierStatus.Substring(2, 1) + xtClarifierStatus.Substring(2, 1) + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') + mdCached.Substring(3, 1) + ifGeneralInfo.Substring(22, 5);
                    ifGeneralInfo = ifGeneralInfo.Substring(0, 5) + m;
                    ac = ac + fbFrequency.PadLeft(9, '0') + offsetSign + rtClarifierStatus.Substring(2, 1) + xtClarifierStatus.Substring(2, 1) + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') + mdSubCached.Substring(3, 1) + oiOppositeBandInfo.Substring(22, 5);
                    oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 5) + ac;
                }
            }
            else
            {
                // 8-digit layout used when isConnected is false. The preserved tail moves to index
                // 21 because the frequency field is one character shorter.
                m = m + faFrequency.PadLeft(8, '0') + offsetSign + rtClarifierStatus.Substring(2, 1) + xtClarifierStatus.Substring(2, 1) + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') + mdCached.Substring(3, 1) + ifGeneralInfo.Substring(21, 5);
                ifGeneralInfo = ifGeneralInfo.Substring(0, 5) + m;
                ac = ac + fbFrequency.PadLeft(8, '0') + offsetSign + rtClarifierStatus.Substring(2, 1) + xtClarifierStatus.Substring(2, 1) + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') + mdSubCached.Substring(3, 1) + oiOppositeBandInfo.Substring(21, 5);
                oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 5) + ac;
            }
        }

        /// <summary>
        /// Copies ten stored labels onto the ten channel menu items, one setting for each item.
        /// </summary>
        public void LoadChannelMenuText()
        {
            Channel1MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel1_60m;
            Channel2MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel2_60m;
            Channel3MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel3_60m;
            Channel4MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel4_60m;
            Channel5MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel5_60m;
            Channel6MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel6_60m;
            Channel7MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel7_60m;
            Channel8MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel8_60m;
            Channel9MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel9_60m;
            Channel10MenuItem.Text = ElmeLix.Properties.Settings.Default.Channel10_60m;
        }

        /// <summary>
        /// Runs only when isConnected is false. For each DetailTable row, in row order, it wraps
        /// the row's first column between two fixed strings, sends the result and hands the reply
        /// to ApplyParameterValue. An empty table sends nothing.
        /// </summary>
        private void ApplyRadioSettings(string pageSource)
        {
            if (!isConnected)
            {
                string e;
                for (int d = 0; d < DetailTable.Rows.Count; d++)
                {
                    e = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(DetailTable.Rows[d][0]) + EmbeddedStrings.ReadString(18086), false);
                    ApplyParameterValue(e);
                }
                // When the stored setting asks for the radio menu, a form is opened according to
                // the CurrentMode set by DetectRadioModel. Each call creates and shows a new form
                // instance and replaces the reference in the matching field.
                if (ElmeLix.Properties.Settings.Default.YaesuRadioMenuOpen)
                {
                    // Either of two modes opens CommandForm.
                    if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
                    {
                        frequencyBandForm = new CommandForm(this);
                        frequencyBandForm.Show();
                        frequencyMenuItem.Checked = true;
                    }

                    if (CurrentMode == EmbeddedStrings.ReadString(148357))
                    {
                        secondBandForm = new RadioMenuForm3(this);
                        secondBandForm.Show();
                        frequencyMenuItem.Checked = true;
                    }

                    if (CurrentMode == EmbeddedStrings.ReadString(211783))
                    {
                        thirdBandForm = new RadioMenuForm(this);
                        thirdBandForm.Show();
                        frequencyMenuItem.Checked = true;
                    }
                }
            }
            // LoadPages runs whether or not the parameter upload above took place.
            LoadPages(pageSource);
        }
    }
}
