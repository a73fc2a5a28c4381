/*
 * Handles part of the main form's work: control events become text commands sent through
 * radioLink, rows from an editor table are copied into the memory table, two auxiliary windows are
 * toggled from menu items, and a USB device is opened and polled. TryOpenDevice finds the device,
 * opens activeChannel, hooks OnDataReceived and starts a background loop that sends a feature
 * report every 50 ms while isBusy is set. Received data goes to ProcessReply and then
 * ProcessPacket, which runs on the UI thread and maps byte 4 to a stored macro or a HelpText
 * value. The flags isAutoPolling and isBusy are shared by the poll loop, the receive handler and
 * the open routine, and any of their error paths shuts polling down.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO.Compression;
using System.Security.Principal;

namespace RadioControl {
    public partial class MainForm9 : Form, IRecordStore {

        #region Controls

        /// <summary>
        /// Builds one command from three parts: a prefix chosen by the ActiveMode and Band pair, a
        /// fragment chosen by the slider's sign, and the absolute value padded to two digits,
        /// followed by a terminator. A value of -7 becomes "07" with the negative fragment, and 12
        /// becomes "12" with the other fragment. PadLeft never truncates, so 123 stays "123". If no
        /// mode and band pair matches, the prefix stays empty and the command is still sent.
        /// </summary>
        private void OnVolumeScroll2(object sender, ScrollEventArgs e) {
            int Level = DcsCodeSlider.Value;
            string Message = "";
            if (ActiveMode == EmbeddedStrings.ReadString(20266) && Band == EmbeddedStrings.ReadString(52755)) {
                Message = EmbeddedStrings.ReadString(76395);
            }
            else if (ActiveMode == EmbeddedStrings.ReadString(20266) && Band == EmbeddedStrings.ReadString(52766)) {
                Message = EmbeddedStrings.ReadString(76406);
            }
            else if (ActiveMode == EmbeddedStrings.ReadString(20245) && Band == EmbeddedStrings.ReadString(53143)) {
                Message = EmbeddedStrings.ReadString(76395);
            }
            else if (ActiveMode == EmbeddedStrings.ReadString(20245) && Band == EmbeddedStrings.ReadString(53154)) {
                Message = EmbeddedStrings.ReadString(76406);
            }
            else if (ActiveMode == EmbeddedStrings.ReadString(19780)) {
                Message = EmbeddedStrings.ReadString(76417);
            }

            // The sign is carried only by the choice of fragment, so the number itself is always
            // sent as a non-negative value.
            if (Level < 0) {
                Level = Math.Abs(Level);
                Message = Message + EmbeddedStrings.ReadString(23513) + Convert.ToString(Level).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true) {
                    // Speech is cancelled before each Speak call, so fast scrolling announces the
                    // latest value.
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137656) + Convert.ToString(Level));
                }
            }
            else {
                Message = Message + EmbeddedStrings.ReadString(23516) + Convert.ToString(Level).PadLeft(2, '0') + EmbeddedStrings.ReadString(18086);
                if (ElmeLix.Properties.Settings.Default.SpeechEnable == true) {
                    SpeechAnnouncer.CancelSpeech();
                    SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(137697) + Convert.ToString(Level));
                }
            }
            radioLink.SendCommand(Message, true);
        }

        /// <summary>
        /// Sends one of two fixed commands depending on the mode and band pair. When no pair
        /// matches, nothing is sent.
        /// </summary>
        private void OnModeButtonClick(object sender, EventArgs e) {
            if (ActiveMode == EmbeddedStrings.ReadString(20266) && Band == EmbeddedStrings.ReadString(52755)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(76434), true);
            }
            else if (ActiveMode == EmbeddedStrings.ReadString(20266) && Band == EmbeddedStrings.ReadString(52766)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(76449), true);
            }
            else if (ActiveMode == EmbeddedStrings.ReadString(20245) && Band == EmbeddedStrings.ReadString(53143)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(76434), true);
            }
            else if (ActiveMode == EmbeddedStrings.ReadString(76464) && Band == EmbeddedStrings.ReadString(53154)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(76449), true);
            }
        }

        /// <summary>
        /// Works like OnModeButtonClick with a different pair of commands. Three band values under
        /// the same mode map onto those two commands, and an unmatched pair sends nothing.
        /// </summary>
        private void OnAltModeButtonClick(object sender, EventArgs e) {
            if (ActiveMode == EmbeddedStrings.ReadString(20266) && Band == EmbeddedStrings.ReadString(52755)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(76485), true);
            }
            else if (ActiveMode == EmbeddedStrings.ReadString(20266) && Band == EmbeddedStrings.ReadString(52766)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(76500), true);
            }
            else if (ActiveMode == EmbeddedStrings.ReadString(20266) && Band == EmbeddedStrings.ReadString(137726)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(76500), true);
            }
            else if (ActiveMode == EmbeddedStrings.ReadString(20245) && Band == EmbeddedStrings.ReadString(53143)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(76485), true);
            }
            else if (ActiveMode == EmbeddedStrings.ReadString(76464) && Band == EmbeddedStrings.ReadString(53154)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(76500), true);
            }
        }

        /// <summary>
        /// Acts only when the SpaceBarTransmit setting is on and the key is Space. The stored
        /// ConnectionType chooses which command is sent and what is updated locally:
        /// TransmitState.Active is cleared in one case and the logo is hidden in the other.
        /// </summary>
        private void OnSpaceBarKeyDown(object sender, KeyEventArgs e) {
            if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit == true) {
                if (e.KeyCode == Keys.Space) {
                    if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021)) {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(40791), true);
                        TransmitState.Active = false;
                    }
                    else {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(18206), true);
                        LogoPictureBox.Visible = false;
                    }
                }
            }
        }

        #endregion Controls

        #region MicEditDB
        /// <summary>
        /// Writes column 1 of row Index in FilterTable. An Index outside the row range makes the
        /// row lookup throw.
        /// </summary>
        public void SetCellText(int Index, string NewMessage) {
          FilterTable.Rows[Index][1] = NewMessage;
        }

        /// <summary>
        /// Satisfies IRecordStore by returning the Channel field as it stands. No rows are counted.
        /// </summary>
        public int Count() {
          return Channel;
        }

        /// <summary>
        /// In the mode matched here, the memory table is replaced. In every other mode, rows are
        /// appended after the existing ones, with no check for duplicates.
        /// </summary>
        public void LoadTable(DataTable MicEdit) {
            if (ActiveMode == EmbeddedStrings.ReadString(19780)) {
                ReplaceMemories(MicEdit);
            }
            
            else {
                foreach (DataRow Row in MicEdit.Rows) {
                    // ItemArray values are added by position, so the source columns must line up
                    // with MemoryTable's columns. Supplying more values than MemoryTable has
                    // columns throws.
                    MemoryTable.Rows.Add(Row.ItemArray);
                }
            }
        }

        public void ReplaceMemories(DataTable MicEdit) {
            // Clears all existing rows first, so after the call the table holds only the rows from
            // MicEdit.
            MemoryTable.Clear();
            foreach (DataRow Row in MicEdit.Rows) {
                MemoryTable.Rows.Add(Row.ItemArray);
            }
        }

        /// <summary>
        /// Satisfies IRecordStore by returning the IsSplitMode flag as it stands.
        /// </summary>
        public bool IsEmpty() {
          return IsSplitMode;
        }
        #endregion MicEditDB

        #region FormLoad

        /// <summary>
        /// Only unchecks SliderItem4 and leaves any open FFT window alone. The next
        /// OnSecondWindowClick will then create a new window instead of closing the old one.
        /// </summary>
        public void Sort() {
            SliderItem4.Checked = false;
        }

        /// <summary>
        /// Only unchecks SliderItem3. The next OnFirstWindowClick will then create a new scope
        /// window instead of closing the existing one.
        /// </summary>
        public void Reindex() {
            SliderItem3.Checked = false;
        }

        public string GetDisplayName() {
            return ActiveMode;
        }

        

        /// <summary>
        /// The menu item's Checked state is the only record of whether the scope window is open.
        /// Checked closes OverlayForm, and unchecked builds a fresh AudioScopeForm on every open.
        /// </summary>
        private void OnFirstWindowClick(object sender, EventArgs e) {
            if (SliderItem3.Checked == true) {
                OverlayForm.Close();
                SliderItem3.Checked = false;
            }
            else {
                OverlayForm = new AudioScopeForm(this);
                OverlayForm.Show();
                SliderItem3.Checked = true;
            }
        }


        /// <summary>
        /// Same toggle as OnFirstWindowClick, applied to SliderItem4 and a fresh AudioFftForm held
        /// in ModalForm.
        /// </summary>
        private void OnSecondWindowClick(object sender, EventArgs e) {
            if (SliderItem4.Checked == true) {
                ModalForm.Close();
                SliderItem4.Checked = false;
            }
            else {
                ModalForm = new AudioFftForm(this);
                ModalForm.Show();
                SliderItem4.Checked = true;
            }
        }

        #endregion FormLoad

        #region UsbTxRx

        /// <summary>
        /// Picks the first listed device whose vendor and product IDs both match; the
        /// non-short-circuit &amp; still compares both values. If nothing matches, it returns false
        /// without changing any state. On success, both flags are set before RunWorkerAsync, so the
        /// poll loop's condition already holds when the worker starts.
        /// </summary>
        private bool TryOpenDevice () {
            try {
                DeviceList = RadioPort.AllDevices();
                int DeviceIndex = -1;
                for (int i = 0; i < DeviceList.Count(); i++) {
                    if (DeviceList[i].VendorId == 61741 & DeviceList[i].ProductId == 1240) {
                        DeviceIndex = i;
                        break;
                    }
                }

                if (DeviceIndex == -1) {
                    return false;
                }
                else {
                    string DevicePath = DeviceList[DeviceIndex].DevicePath;
                    activeChannel = new RadioPort(DevicePath, true);
                    activeChannel.DataReceived += new RadioPort.DataReceivedHandler(OnDataReceived);
                    isBusy = true;
                    isAutoPolling = true;
                    backgroundWorker.DoWork += new DoWorkEventHandler(OnStreamDoWork);
                    backgroundWorker.WorkerSupportsCancellation = true;
                    backgroundWorker.RunWorkerAsync();
                    isIdle = false;
                    return true;
                }
            }
            catch (Exception Any) {
                isAutoPolling = false;
                System.Threading.Thread.Sleep(200);
                isBusy = false;
                return false;
            }
        }

        /// <summary>
        /// Runs on the worker thread until isAutoPolling becomes false. The flag, not CancelAsync,
        /// is what ends the loop, because the loop never reads CancellationPending.
        /// </summary>
        private void OnStreamDoWork(object sender, DoWorkEventArgs e) {

            while (isAutoPolling == true) {
                System.Threading.Thread.Sleep(50);
                try {
                    if (isBusy == true) {
                        // The eight-byte report begins with 0x75, the same value ProcessPacket
                        // expects at byte 1 of a reply.
                        Byte[] SetCAT = { 0x75, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                        activeChannel.SetFeature(SetCAT);
                    }
                }
                catch (Exception Any) {
                    // A failed report is treated as a lost device: the channel is disposed, the
                    // loop flag is cleared so this loop exits, and isBusy is reset.
                    activeChannel.Dispose();
                    isAutoPolling = false;
                    System.Threading.Thread.Sleep(200);
                    backgroundWorker.CancelAsync();
                    isBusy = false;
                }
            }
        }

        /// <summary>
        /// Null data is treated as the device going away, with the same shutdown as the poll loop's
        /// error path except that isBusy is left set. Non-null data goes to ProcessReply first and
        /// then to ProcessPacket.
        /// </summary>
        private void OnDataReceived(byte[] Data) {
            if (Data == null) {
                activeChannel.Dispose();
                isAutoPolling = false;
                System.Threading.Thread.Sleep(200);
                backgroundWorker.CancelAsync();
            }
            else {
                ProcessReply(Data);
                ProcessPacket(Data);
            }
        }

        /// <summary>
        /// Invoke is synchronous, so the receiving thread waits until the UI thread has handled the
        /// packet. Bytes 1 and 4 are read outside any try block, so a packet shorter than five
        /// bytes throws here.
        /// </summary>
        private void ProcessPacket(Byte[] ReceivedData) {
            if (this.InvokeRequired) {
                this.Invoke(new Action<byte[]>(ProcessPacket), new object[] { ReceivedData });
            }
            else {
                if (ReceivedData[1] == 0x75) {
                    // The low nibble of byte 4 selects macro F1 to F8, for values 1 through 8. For
                    // example, 0x43 gives 3 and runs F3Macro. A macro is applied only if its last
                    // character is ';'. An empty or null macro throws inside the try and is
                    // ignored, so nothing is sent.
                    if ((ReceivedData[4] & 0b00001111) == 0b00000001) {
                        try {
                            string F1Msg = ElmeLix.Properties.Settings.Default.F1Macro;
                            if (F1Msg.Substring(F1Msg.Length - 1, 1) == ";") {
                                SetFormat(F1Msg);
                            }
                        } catch (Exception Any) {

                        }
                    }
                    else {
                        if ((ReceivedData[4] & 0b00001111) == 0b00000010) {
                            try {
                                string F2Msg = ElmeLix.Properties.Settings.Default.F2Macro;
                                if (F2Msg.Substring(F2Msg.Length - 1, 1) == ";") {
                                    SetFormat(F2Msg);
                                }
                            }
                            catch (Exception Any) {

                            }
                        }
                        else if ((ReceivedData[4] & 0b00001111) == 0b00000011) {
                            try {
                                string F3Msg = ElmeLix.Properties.Settings.Default.F3Macro;
                                if (F3Msg.Substring(F3Msg.Length - 1, 1) == ";") {
                                    SetFormat(F3Msg);
                                }
                            }
                            catch (Exception Any) {

                            }
                        }
                        else if ((ReceivedData[4] & 0b00001111) == 0b00000100) {
                            try {
                                string F4Msg = ElmeLix.Properties.Settings.Default.F4Macro;
                                if (F4Msg.Substring(F4Msg.Length - 1, 1) == ";") {
                                    SetFormat(F4Msg);
                                }
                            }
                            catch (Exception Any) {

                            }
                        }
                        else if ((ReceivedData[4] & 0b00001111) == 0b00000101) {
                            try {
                                string F5Msg = ElmeLix.Properties.Settings.Default.F5Macro;
                                if (F5Msg.Substring(F5Msg.Length - 1, 1) == ";") {
                                    SetFormat(F5Msg);
                                }
                            }
                            catch (Exception Any) {

                            }
                        }
                        else if ((ReceivedData[4] & 0b00001111) == 0b00000110) {
                            try {
                                string F6Msg = ElmeLix.Properties.Settings.Default.F6Macro;
                                if (F6Msg.Substring(F6Msg.Length - 1, 1) == ";") {
                                    SetFormat(F6Msg);
                                }
                            }
                            catch (Exception Any) {

                            }
                        }
                        else if ((ReceivedData[4] & 0b00001111) == 0b00000111) {
                            try {
                                string F7Msg = ElmeLix.Properties.Settings.Default.F7Macro;
                                if (F7Msg.Substring(F7Msg.Length - 1, 1) == ";") {
                                    SetFormat(F7Msg);
                                }
                            }
                            catch (Exception Any) {

                            }
                        }
                        else if ((ReceivedData[4] & 0b00001111) == 0b00001000) {
                            try {
                                string F8Msg = ElmeLix.Properties.Settings.Default.F8Macro;
                                if (F8Msg.Substring(F8Msg.Length - 1, 1) == ";") {
                                    SetFormat(F8Msg);
                                }
                            }
                            catch (Exception Any) {

                            }
                        }
                        else if ((ReceivedData[4] & 0b11110000) == 0b01000000) {
                            // These high-nibble checks are reached only when the low nibble is 0
                            // or 9 to 15. For example, 0x40 sets this HelpText, while 0x43 runs
                            // F3Macro and leaves HelpText unchanged. High nibbles other than 0x0,
                            // 0x2 and 0x4 change nothing.
                            HelpText = EmbeddedStrings.ReadString(76515);
                        }
                        else if ((ReceivedData[4] & 0b11110000) == 0b00000000) {
                            HelpText = EmbeddedStrings.ReadString(76524);
                        }
                        else if ((ReceivedData[4] & 0b11110000) == 0b00100000) {
                            HelpText = EmbeddedStrings.ReadString(76533);
                        }
                    }
                }
            }
        }

        #endregion UsbTxRx

    }
}
