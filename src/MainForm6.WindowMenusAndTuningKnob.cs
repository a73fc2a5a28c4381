/*
 * Lets the user toggle the audio scope and FFT windows from the menu, and drives the form from an
 * external tuning knob with buttons. OpenDevice picks the first device whose product and vendor
 * ids match fixed values and opens it. It then starts a background worker that writes a fixed
 * 8-byte request every 50 ms, and each reply arrives through Device_DataReceived. A reply is
 * handled by ProcessKnob and then ProcessButtons, each marshalled onto the UI thread, so a button
 * that changes the mode in startupMessage only affects the knob from the next report on. The
 * device, isWorkerEnabled, isDisposing, startupMessage and tuningStep are shared between the UI
 * thread, the worker and the device callback.
 */
namespace RadioControl
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Linq;
    using System.Threading;
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Clears only the scope menu check mark and does not close the scope window, so the next
        /// click on that item creates a new window rather than closing the old one.
        /// </summary>
        public void Reindex()
        {
            audioScopeMenuItem.Checked = false;
        }

        /// <summary>
        /// The display name is the current mode string as it stands, with no formatting.
        /// </summary>
        public string GetDisplayName()
        {
            return CurrentMode;
        }

        /// <summary>
        /// The menu check mark is the only record of whether the scope window is open. A checked
        /// item closes the window and unchecks itself, while an unchecked item creates a new
        /// window, passing this form to it.
        /// </summary>
        private void audioScopeMenuItem_Click(object sender, EventArgs e)
        {
            if (audioScopeMenuItem.Checked)
            {
                audioScopeForm.Close();
                audioScopeMenuItem.Checked = false;
                return;
            }

            // A new instance is created on every open and replaces the previous reference in
            // audioScopeForm.
            audioScopeForm = new AudioScopeForm(this);
            audioScopeForm.Show();
            audioScopeMenuItem.Checked = true;
        }

        /// <summary>
        /// Same toggle as the scope item, but using the FFT menu item and the audioFftForm field.
        /// </summary>
        private void audioFftMenuItem_Click(object sender, EventArgs e)
        {
            if (audioFftMenuItem.Checked)
            {
                audioFftForm.Close();
                audioFftMenuItem.Checked = false;
                return;
            }

            audioFftForm = new AudioFftForm(this);
            audioFftForm.Show();
            audioFftMenuItem.Checked = true;
        }

        /// <summary>
        /// Returns true only when a matching device is found, opened and the polling worker
        /// started. It returns false when no device matches or when any step throws.
        /// </summary>
        private bool OpenDevice()
        {
            try
            {
                channelItems = RadioPort.GetDevices();

                var deviceIndex = -1;

                // The loop stops at the first match, so with several matching devices the lowest
                // index wins, and deviceIndex stays -1 when none match.
                for (var i = 0; i < channelItems.Count(); i++)
                {
                    if (channelItems[i].ProductId == 61741 && channelItems[i].VendorId == 1240)
                    {
                        deviceIndex = i;
                        break;
                    }
                }

                if (deviceIndex < 0)
                {
                    return false;
                }

                var devicePath = channelItems[deviceIndex].DevicePath;

                // The receive handler is attached before polling starts, so replies to the first
                // requests reach ProcessKnob and ProcessButtons.
                device = new RadioPort(devicePath, true);
                device.DataReceived += Device_DataReceived;
                // The worker writes a request only while isDisposing is true, so this flag is what
                // switches polling on.
                isDisposing = true;

                // Must be set before RunWorkerAsync, otherwise the worker's while loop would exit
                // on its first check.
                isWorkerEnabled = true;

                backgroundWorker.DoWork += backgroundWorker_DoWork;
                backgroundWorker.WorkerSupportsCancellation = true;
                backgroundWorker.RunWorkerAsync();

                isLogEnabled = false;

                return true;
            }
            catch (Exception)
            {
                // On failure, polling is stopped in two steps: the loop flag is cleared first, and
                // the write flag is cleared only after 200 ms, four of the worker's 50 ms cycles.
                isWorkerEnabled = false;
                System.Threading.Thread.Sleep(200);
                isDisposing = false;
                return false;
            }
        }

        /// <summary>
        /// Runs on a worker thread until isWorkerEnabled is false. The loop checks that flag rather
        /// than CancellationPending, so CancelAsync alone does not end it.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            while (isWorkerEnabled)
            {
                Thread.Sleep(50);

                try
                {
                    // While isDisposing is false the loop keeps sleeping in 50 ms steps without
                    // writing anything.
                    if (isDisposing)
                    {
                        var request = new byte[]
                        {
                            0x75, 0x00, 0x00, 0x00, 0x00,
                            0x00, 0x00, 0x00
                        };

                        device.Write(request);
                    }
                }
                catch (Exception)
                {
                    // A failed write closes the device and clears the loop flag, so the while
                    // condition ends the worker after this pass.
                    device.Close();
                    isWorkerEnabled = false;
                    System.Threading.Thread.Sleep(200);
                    backgroundWorker.CancelAsync();
                    isDisposing = false;
                }
            }
        }

        /// <summary>
        /// Called by the device with each reply. A null reply is treated as loss of the device and
        /// stops polling, while any other reply goes to the knob handler first and then the button
        /// handler.
        /// </summary>
        private void Device_DataReceived(byte[] data)
        {
            if (data == null)
            {
                // Unlike the write-failure path, isDisposing is left unchanged here.
                device.Close();
                isWorkerEnabled = false;
                System.Threading.Thread.Sleep(200);
                backgroundWorker.CancelAsync();
            }
            else
            {
                ProcessKnob(data);
                ProcessButtons(data);
            }
        }

        /// <summary>
        /// Invoke is synchronous, so the device callback waits until the UI thread has handled the
        /// report. Only reports whose byte 1 is 0x75, the same value that opens the poll request,
        /// are acted on.
        /// </summary>
        private void ProcessButtons(byte[] report)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<byte[]>(ProcessButtons), report);
                return;
            }

            if (report[1] == 0x75)
            {
                int buttonNumber;

                // The low nibble of byte 4 selects function buttons 1 to 8, each of which reads
                // its own stored macro. SetFormat runs only when the macro's last character equals
                // the string read from 18086. An empty macro makes Substring throw, and a null
                // macro throws as well, and both are swallowed, so nothing happens.
                if ((report[4] & 0x0F) == 0x01)
                {
                    try
                    {
                        var macro = ElmeLix.Properties.Settings.Default.F1Macro;

                        if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                        {
                            SetFormat(macro);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // The high nibble is examined only when the low nibble is 0 or 9 to 15. For
                    // example, 0x41 runs the F1 macro without changing the mode, while 0x40 has
                    // low nibble 0, reaches the checks below and selects the 76515 mode.
                    buttonNumber = (report[4] & 0x0F);

                    if ((report[4] & 0x0F) == 0x02)
                    {
                        try
                        {
                            var macro = ElmeLix.Properties.Settings.Default.F2Macro;
                            if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ((report[4] & 0x0F) == 0x03)
                    {
                        try
                        {
                            var macro = ElmeLix.Properties.Settings.Default.F3Macro;
                            if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ((report[4] & 0x0F) == 0x04)
                    {
                        try
                        {
                            var macro = ElmeLix.Properties.Settings.Default.F4Macro;
                            if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ((report[4] & 0x0F) == 0x05)
                    {
                        try
                        {
                            var macro = ElmeLix.Properties.Settings.Default.F5Macro;
                            if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ((report[4] & 0x0F) == 0x06)
                    {
                        try
                        {
                            var macro = ElmeLix.Properties.Settings.Default.F6Macro;
                            if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ((report[4] & 0x0F) == 0x07)
                    {
                        try
                        {
                            var macro = ElmeLix.Properties.Settings.Default.F7Macro;
                            if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ((report[4] & 0x0F) == 0x08)
                    {
                        try
                        {
                            var macro = ElmeLix.Properties.Settings.Default.F8Macro;
                            if (macro.Substring(macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(macro);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ((report[4] & 0xF0) == 0x40)
                    {
                        // startupMessage acts as the knob mode read by ProcessKnob: 76515 edits
                        // the FrequencyBox value, 76524 steps the EditBox value, and 76533 sends
                        // clarifier commands. High nibbles other than 0x00, 0x20 and 0x40 leave
                        // the mode unchanged.
                        startupMessage = EmbeddedStrings.ReadString(76515);
                    }
                    else if ((report[4] & 0xF0) == 0x00)
                    {
                        startupMessage = EmbeddedStrings.ReadString(76524);
                    }
                    else if ((report[4] & 0xF0) == 0x20)
                    {
                        startupMessage = EmbeddedStrings.ReadString(76533);
                    }
                }
            }
        }

        /// <summary>
        /// Byte 2 is the low byte and byte 3 the high byte of a 16-bit step count. A high byte of
        /// 16 or more, that is a total of 4096 or more, is read as negative. For example, bytes
        /// 0x03 and 0x00 give +3, bytes 0xFE and 0xFF give 65534, which becomes -(65536 - 65534) =
        /// -2, and 0x1000 gives -61440.
        /// </summary>
        private void ProcessKnob(byte[] report)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<byte[]>(ProcessKnob), report);
                return;
            }

            if (report[1] == 0x75)
            {
                int steps;

                if (report[3] >= 16)
                {
                    steps = ((65536 - (report[2] + report[3] * 256)) * -1);
                }
                else
                {
                    steps = (report[2] + report[3] * 256);
                }

                // In this mode the knob edits FrequencyBox. When its text is exactly 9 characters,
                // every cursor position sits one place further left than for other lengths.
                // tuningStep is compared as a string. A value that matches none of the cases
                // leaves the selection where it was.
                if (startupMessage == EmbeddedStrings.ReadString(76515) && FrequencyBox.TextLength == 9)
                {
                    var period = System.Convert.ToString(tuningStep);

                    if (period == EmbeddedStrings.ReadString(17677))
                    {
                        PrimarySelectionStart = 8;
                    }
                    else if (period == EmbeddedStrings.ReadString(17646))
                    {
                        PrimarySelectionStart = 7;
                    }
                    else if (period == EmbeddedStrings.ReadString(24200))
                    {
                        PrimarySelectionStart = 6;
                    }
                    else if (period == EmbeddedStrings.ReadString(24985))
                    {
                        PrimarySelectionStart = 4;
                    }
                    else if (period == EmbeddedStrings.ReadString(60272))
                    {
                        PrimarySelectionStart = 3;
                    }
                }
                else if (startupMessage == EmbeddedStrings.ReadString(76515))
                {
                    var period = System.Convert.ToString(tuningStep);

                    if (period == EmbeddedStrings.ReadString(17677))
                    {
                        PrimarySelectionStart = 9;
                    }
                    else if (period == EmbeddedStrings.ReadString(17646))
                    {
                        PrimarySelectionStart = 8;
                    }
                    else if (period == EmbeddedStrings.ReadString(24200))
                    {
                        PrimarySelectionStart = 7;
                    }
                    else if (period == EmbeddedStrings.ReadString(24985))
                    {
                        PrimarySelectionStart = 5;
                    }
                    else if (period == EmbeddedStrings.ReadString(60272))
                    {
                        PrimarySelectionStart = 4;
                    }
                }
                else if (startupMessage == EmbeddedStrings.ReadString(76524) && EditBox.TextLength == 9)
                {
                    var period = System.Convert.ToString(tuningStep);

                    if (period == EmbeddedStrings.ReadString(17677))
                    {
                        SecondarySelectionStart = 8;
                    }
                    else if (period == EmbeddedStrings.ReadString(17646))
                    {
                        SecondarySelectionStart = 7;
                    }
                    else if (period == EmbeddedStrings.ReadString(24200))
                    {
                        SecondarySelectionStart = 6;
                    }
                    else if (period == EmbeddedStrings.ReadString(24985))
                    {
                        SecondarySelectionStart = 4;
                    }
                    else if (period == EmbeddedStrings.ReadString(60272))
                    {
                        SecondarySelectionStart = 3;
                    }
                }
                else if (startupMessage == EmbeddedStrings.ReadString(76524))
                {
                    var period = System.Convert.ToString(tuningStep);

                    if (period == EmbeddedStrings.ReadString(17677))
                    {
                        SecondarySelectionStart = 9;
                    }
                    else if (period == EmbeddedStrings.ReadString(17646))
                    {
                        SecondarySelectionStart = 8;
                    }
                    else if (period == EmbeddedStrings.ReadString(24200))
                    {
                        SecondarySelectionStart = 7;
                    }
                    else if (period == EmbeddedStrings.ReadString(24985))
                    {
                        SecondarySelectionStart = 5;
                    }
                    else if (period == EmbeddedStrings.ReadString(60272))
                    {
                        SecondarySelectionStart = 4;
                    }
                }

                // The mode is compared again here to choose the action, after the cursor position
                // for the value-editing modes has been set. A step count of zero is still passed
                // on.
                if (startupMessage == EmbeddedStrings.ReadString(76515))
                {
                    AdjustValue(steps);
                }
                else if (startupMessage == EmbeddedStrings.ReadString(76524))
                {
                    StepNumber(steps);
                }
                else if (startupMessage == EmbeddedStrings.ReadString(76533))
                {
                    // Clarifier commands are sent only while either button is shown in
                    // activeColor; otherwise knob turns in this mode are ignored.
                    if (clarifierButton.ForeColor == activeColor || actionButton.ForeColor == activeColor)
                    {
                        // The sign of steps picks the 75606 or 75611 prefix, and the magnitude
                        // follows padded to 4 digits, then the 18086 suffix. For example, -7 is
                        // sent as the 75611 prefix with "0007", and 0 uses the 75606 prefix with
                        // "0000". PadLeft never shortens the text, so 12345 goes out as five
                        // digits. The replies are not used.
                        if (steps >= 0)
                        {
                            var upReply = radioLink.SendCommand(EmbeddedStrings.ReadString(75606) + System.Convert.ToString(Math.Abs(steps)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                        }
                        else
                        {
                            var downReply = radioLink.SendCommand(EmbeddedStrings.ReadString(75611) + System.Convert.ToString(Math.Abs(steps)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called off the UI thread, it re-invokes itself there. On the UI thread it returns
        /// without doing any other work.
        /// </summary>
        private void InvokeOnUiThread(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<byte[]>(InvokeOnUiThread), data);
                return;
            }
        }
    }
}
