/*
 * Sends radio commands repeatedly while a button is held, and runs the serial link to a device
 * found by its product and vendor ids. A button's MouseDown sends one command at once and starts a
 * timer. The timer's Elapsed handler keeps sending and changes the command as its counter climbs;
 * MouseUp stops the timer and resets the counter. TryOpenPort opens the device port, subscribes
 * OnDataReceived and starts a background loop that writes a poll packet every 50 ms. Each received
 * frame is decoded on the UI thread: ProcessStatusFrame reads key and mode bits from byte 4, and
 * ApplyFrequencyFrame turns bytes 2–3 into a signed count that it applies according to the mode
 * held in ConfigFileName.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Timers;
using System.Threading;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        #region ボタン長押し連続送信
        #region 6M Minus
        /// <summary>
        /// Runs on each tick while the button is held; FailureCount counts the ticks since the
        /// press. Counts above 5 and below 11 take the first branch, other counts above ScaleFactor
        /// take the second, and every other count resends the command that was sent at press.
        /// Example with ScaleFactor 20: counts 0–5 resend, 6–10 take the first branch, 11–20 resend
        /// and 21 onward take the second. Because the 6–10 test comes first, it wins even when
        /// ScaleFactor is below 11.
        /// </summary>
        private void OnFirstTimerElapsed(System.Object sender, System.EventArgs e)
        {
            if (FailureCount > 5 && FailureCount < 11)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233943), true);
            }
            else if (FailureCount > ScaleFactor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233958), true);
            }
            else
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233973), true);
            }
            // The counter is raised after sending, so the first tick sees the value left by the
            // last MouseUp reset.
            FailureCount++;
        }
        #endregion

        #region HF Minus
        /// <summary>
        /// Uses the same staging as OnFirstTimerElapsed, driven by WriteCount; counts outside 6–10
        /// and not above ScaleFactor resend the command that OnSecondButtonDown sent.
        /// </summary>
        private void OnSecondTimerElapsed(System.Object sender, System.EventArgs e)
        {
            if (WriteCount > 5 && WriteCount < 11)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(233988), true);
            }
            else if (WriteCount > ScaleFactor)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(234003), true);
            }
            else
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(234018), true);
            }
            WriteCount++;
        }
        #endregion

        #region TuneボタンCAT制御追加(MouseEventHandlerに変更)
        /// <summary>
        /// Only acts while gaugeButton shows one particular text; otherwise the press does nothing,
        /// and the matching MouseUp just stops an idle timer.
        /// </summary>
        private void OnStartButtonDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //ボタンがPressDownのときに、連続送信
            if (this.gaugeButton.Text == EmbeddedStrings.ReadString(30172))
            {
                // One command goes out immediately, so even a short click sends once before the
                // timer's first tick.
                String temp = radioLink.SendCommand(EmbeddedStrings.ReadString(233973), true);
                // The handler is attached on every press and removed on MouseUp, so presses and
                // releases must pair up; a second press without a release would attach a second
                // handler and double the sends per tick.
                firstTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnFirstTimerElapsed);
                firstTimer.Start();
            }
        }
        #endregion

        #region mouseUpで停止する部分
        private void OnStartButtonUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //ボタンがMouseUpになったら無理やり、連続送信をストップ
            firstTimer.Stop();
            // Removing with a new delegate instance works because delegates to the same method on
            // the same target compare equal; if none is attached, the removal does nothing.
            firstTimer.Elapsed -= new System.Timers.ElapsedEventHandler(OnFirstTimerElapsed);

            // Resetting to zero makes the next hold start again from the first stage of commands.
            FailureCount = 0;    // 抜け用にゼロクリアー
        }
        #endregion

        #region MLボタンCAT制御追加(MouseEventHandlerに変更)
        private void OnSecondButtonDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //ボタンがPressDownのときに、連続送信
            if (this.gaugeButton.Text == EmbeddedStrings.ReadString(30172))
            {
                // Sent at once for the same reason as in OnStartButtonDown; later ticks are
                // handled by OnSecondTimerElapsed.
                radioLink.SendCommand(EmbeddedStrings.ReadString(234018), true);
                secondTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnSecondTimerElapsed);
                secondTimer.Start();
            }
        }
        #endregion

        #region mouseUpで停止する部分
        private void OnSecondButtonUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //ボタンがMouseUpになったら無理やり、連続送信をストップ
            secondTimer.Stop();
            // The release must remove the handler that the press added, or the next press stacks a
            // second one.
            secondTimer.Elapsed -= new System.Timers.ElapsedEventHandler(OnSecondTimerElapsed);
            // Resets WriteCount so the next hold restarts the staging from zero.
            WriteCount = 0;    // 抜け用にゼロクリアー
        }
        #endregion
        #endregion

        #region [F] 無線機接続・制御処理

        // 対象デバイスのCOMポートをアクティブにする
        private Boolean TryOpenPort()
        {
            // Returns true only when a matching port was found and the port, the receive handler
            // and the polling worker were all set up; any exception resets the flags and returns
            // false.
            try
            {
                availablePorts = RadioPort.GetPorts();

                // -1 means no match; the loop keeps the first port whose ProductId and VendorId
                // both match.
                int portIndex = -1;
                for (int i = 0; i < availablePorts.Count(); i++)
                {
                    if (availablePorts[i].ProductId == 0xf145 & availablePorts[i].VendorId == 0x4d8)
                    {
                        portIndex = i;
                        break;
                    }
                }
                if (portIndex == -1)
                {
                    return false;
                }
                else
                {
                    String portName = availablePorts[portIndex].PortName;
                    radioPort = new RadioPort(portName, true);
                    // From here on, frames from the device arrive through OnDataReceived.
                    radioPort.DataReceived += new RadioPort.DataReceivedHandler(OnDataReceived);
                    // KeepAliveLoop only writes while IsCancelled is true, so this enables
                    // polling.
                    IsCancelled = true;   // 本ウインドウアクティブフラグを立てる

                    //空読み用のバックグラウンド処理開始
                    IsListening = true;
                    // The worker runs KeepAliveLoop off the UI thread; cancellation support is
                    // needed for the CancelAsync calls in KeepAliveLoop and OnDataReceived.
                    PollWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(KeepAliveLoop);
                    PollWorker.WorkerSupportsCancellation = true;
                    PollWorker.RunWorkerAsync();

                    ShowStatusBar = false;

                    return true;
                }
            }
            catch (Exception)
            {
                IsListening = false;
                // IsListening is cleared before the pause, so a loop that has already started sees
                // it on its next pass and exits.
                Thread.Sleep(200);
                IsCancelled = false;   // 本ウインドウアクティブフラグを降ろす
                return false;
            }
        }
        #endregion

        #region [F] 受信・送信関数

        // 接続後、データを50ミリ秒ごとに読みに行く処理
        private void KeepAliveLoop(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The loop ends when IsListening is cleared: here on a write failure, in
            // OnDataReceived on a null frame, or in TryOpenPort's error path.
            while (IsListening)
            {
                // Sets the poll period: one write roughly every 50 ms plus the time the write
                // takes.
                Thread.Sleep(50);

                try
                {
                    if (IsCancelled)   // 接続していないときは処理しない
                    {
                        // The poll packet is 8 bytes, with 0x75 first and the rest left zero as
                        // allocated.
                        byte[] data = new byte[8];
                        data[0] = 0x75;
                        radioPort.Write(data);
                    }
                }
                catch (Exception)
                {
                    // On a write failure, the port is closed and the loop flag cleared so that the
                    // while condition ends the worker; IsCancelled is cleared last, after the
                    // pause.
                    radioPort.Close();
                    IsListening = false;
                    System.Threading.Thread.Sleep(200);
                    PollWorker.CancelAsync();
                    IsCancelled = false;   // 本ウインドウアクティブフラグを降ろす
                }
            }
        }
        #endregion

        #region [R] 着信コールバックなど

        // 着信受信 
        private void OnDataReceived(byte[] data)
        {
            // A null frame is treated as a lost connection: the port is closed and polling
            // stopped, but IsCancelled is left as it was.
            if (data == null)
            {
                radioPort.Close();
                IsListening = false;
                Thread.Sleep(200);
                PollWorker.CancelAsync();
            }
            else
            {
                // The frequency is applied before the status is processed, so a mode change
                // carried in this frame's byte 4 only affects how the next frame's delta is used.
                ApplyFrequencyFrame(data);
                ProcessStatusFrame(data);
            }
        }
        #endregion

        #region [R] CAT制御関数 

        // Received No.1 ・割込みデータ受信
        private void ProcessStatusFrame(byte[] data)
        {
            // Work happens on the UI thread; when called from the receive thread, the method
            // re-enters through Invoke, which waits until the UI thread has finished.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<byte[]>(ProcessStatusFrame), new object[] { data });
            }
            else
            {
                // Only frames whose second byte is 0x75 are decoded, and such frames must hold at
                // least 5 bytes.
                if (data[1] == 0x75)    //TXバイトは処理しない
                {
                    // Low-nibble values 1–8 of byte 4 select macros F1–F8. For example, 0x43 gives
                    // 3 and sends F3, and ConfigFileName stays unchanged for that frame.
                    if ((data[4] & 0x0F) == 1)
                    {
                        try {
                            String tempf1macro = ElmeLix.Properties.Settings.Default.F1Macro;
                            // A macro is sent only when its last character equals a fixed suffix.
                            // A null setting compares as null and is skipped; an empty one makes
                            // Substring throw, and the empty catch swallows that.
                            if (tempf1macro?.Substring(tempf1macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(tempf1macro); // F1送る
                            }
                        }
                        catch (Exception) { }
                    }
                    else if ((data[4] & 0x0F) == 2)
                    {
                        try {
                            String tempf2macro = ElmeLix.Properties.Settings.Default.F2Macro;
                            if (tempf2macro?.Substring(tempf2macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(tempf2macro); // F2送る
                            }
                        }
                        catch (Exception) { }
                    }
                    else if ((data[4] & 0x0F) == 3)
                    {
                        try {
                            String tempf3macro = ElmeLix.Properties.Settings.Default.F3Macro;
                            if (tempf3macro?.Substring(tempf3macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(tempf3macro); // F3送る
                            }
                        }
                        catch (Exception) { }
                    }
                    else if ((data[4] & 0x0F) == 4)
                    {
                        try {
                            String tempf4macro = ElmeLix.Properties.Settings.Default.F4Macro;
                            if (tempf4macro?.Substring(tempf4macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(tempf4macro); // F4送る
                            }
                        }
                        catch (Exception) { }
                    }
                    else if ((data[4] & 0x0F) == 5)
                    {
                        try {
                            String tempf5macro = ElmeLix.Properties.Settings.Default.F5Macro;
                            if (tempf5macro?.Substring(tempf5macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(tempf5macro); // F5送る
                            }
                        }
                        catch (Exception) { }
                    }
                    else if ((data[4] & 0x0F) == 6)
                    {
                        try {
                            String tempf6macro = ElmeLix.Properties.Settings.Default.F6Macro;
                            if (tempf6macro?.Substring(tempf6macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(tempf6macro); // F6送る
                            }
                        }
                        catch (Exception) { }
                    }
                    else if ((data[4] & 0x0F) == 7)
                    {
                        try {
                            String tempf7macro = ElmeLix.Properties.Settings.Default.F7Macro;
                            if (tempf7macro?.Substring(tempf7macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(tempf7macro); // F7送る
                            }
                        }
                        catch (Exception) { }
                    }
                    else if ((data[4] & 0x0F) == 8)
                    {
                        try {
                            String tempf8macro = ElmeLix.Properties.Settings.Default.F8Macro;
                            if (tempf8macro?.Substring(tempf8macro.Length - 1, 1) == EmbeddedStrings.ReadString(18086))
                            {
                                SetFormat(tempf8macro); // F8送る
                            }
                        }
                        catch (Exception) { }
                    }
                    else if ((data[4] & 0xF0) == 0x40)
                    {
                        // Reached only when the low nibble is 0 or 9–15; the high nibble then
                        // picks the mode. For example, 0x40 and 0x49 both pick this value, and any
                        // high nibble other than 0x00, 0x20 or 0x40 leaves ConfigFileName as it
                        // is.
                        ConfigFileName = EmbeddedStrings.ReadString(76515);
                    }
                    else if ((data[4] & 0xF0) == 0x00)
                    {
                        ConfigFileName = EmbeddedStrings.ReadString(76524);
                    }
                    else if ((data[4] & 0xF0) == 0x20)
                    {
                        ConfigFileName = EmbeddedStrings.ReadString(76533);
                    }
                }
            }
        }
        // Received No.2
        private void ApplyFrequencyFrame(byte[] data)
        {
            // Marshals onto the UI thread in the same way as ProcessStatusFrame, because the
            // branches below read controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<byte[]>(ApplyFrequencyFrame), new object[] { data });
            }
            else
            {
                if (data[1] == 0x75)    //TXバイトは処理しない
                {
                    Int32 delta;
                    // Bytes 2 and 3 form a 16-bit little-endian count. A high byte below 0x10 is
                    // read as positive; otherwise the count is made negative by subtracting it
                    // from 0x10000. Example: 0x05,0x00 gives 5; 0xFB,0xFF gives 65531, and
                    // 0x10000−65531 is 5, so delta is −5.
                    if (data[3] < 0x10)
                    {
                        delta = (data[2] + (data[3] * 0x100));
                    }
                    else
                    {
                        // Range: positive values go up to 0x0FFF (4095), and high bytes 0x10–0xFF
                        // give −61440 to −1.
                        delta = ((0x10000 - (data[2] + (data[3] * 0x100))) * (-1));
                    }

                    //更新ロジック
                    if (ConfigFileName == EmbeddedStrings.ReadString(76515) && (FrequencyBox.TextLength == 9))
                    {
                        // In the first mode with a 9-character FrequencyBox, the step text maps to
                        // an ErrorCount one lower than for other lengths; a step text that matches
                        // none of the strings leaves ErrorCount unchanged.
                        string stepText = Convert.ToString(StepSize);
                        if (stepText == EmbeddedStrings.ReadString(17677))
                        {
                            ErrorCount = 8;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(17646))
                        {
                            ErrorCount = 7;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(24200))
                        {
                            ErrorCount = 6;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(24985))
                        {
                            ErrorCount = 4;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(60272))
                        {
                            ErrorCount = 3;
                        }
                    }
                    else if (ConfigFileName == EmbeddedStrings.ReadString(76515))
                    {
                        // The same mapping for other text lengths, each value one higher: for
                        // example, 8 becomes 9 and 3 becomes 4.
                        string stepText = Convert.ToString(StepSize);
                        if (stepText == EmbeddedStrings.ReadString(17677))
                        {
                            ErrorCount = 9;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(17646))
                        {
                            ErrorCount = 8;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(24200))
                        {
                            ErrorCount = 7;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(24985))
                        {
                            ErrorCount = 5;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(60272))
                        {
                            ErrorCount = 4;
                        }
                    }
                    else if (ConfigFileName == EmbeddedStrings.ReadString(76524) && (frequencyBox.TextLength == 9))
                    {
                        // The second mode sets SampleCount with the same values, testing the
                        // length of frequencyBox.
                        string stepText = Convert.ToString(StepSize);
                        if (stepText == EmbeddedStrings.ReadString(17677))
                        {
                            SampleCount = 8;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(17646))
                        {
                            SampleCount = 7;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(24200))
                        {
                            SampleCount = 6;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(24985))
                        {
                            SampleCount = 4;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(60272))
                        {
                            SampleCount = 3;
                        }
                    }
                    else if (ConfigFileName == EmbeddedStrings.ReadString(76524))
                    {
                        // The 9-character case has already been taken, so each value here is one
                        // higher than there.
                        string stepText = Convert.ToString(StepSize);
                        if (stepText == EmbeddedStrings.ReadString(17677))
                        {
                            SampleCount = 9;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(17646))
                        {
                            SampleCount = 8;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(24200))
                        {
                            SampleCount = 7;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(24985))
                        {
                            SampleCount = 5;
                        }
                        else if (stepText == EmbeddedStrings.ReadString(60272))
                        {
                            SampleCount = 4;
                        }
                    }

                    //画面処理
                    if (ConfigFileName == EmbeddedStrings.ReadString(76515))
                    {
                        // ErrorCount and SampleCount are set above before the delta is dispatched
                        // by mode.
                        ApplyFrequencyWheelStep(delta);
                    }
                    else if (ConfigFileName == EmbeddedStrings.ReadString(76524))
                    {
                        ApplyVfoWheelStep(delta);
                    }
                    else if (ConfigFileName == EmbeddedStrings.ReadString(76533))
                    {
                        // In the third mode, delta is sent directly as a command, but only while
                        // rtButton or vfoAButton is drawn in activeColor.
                        if ((rtButton.ForeColor == activeColor) ||
                            (vfoAButton.ForeColor == activeColor))
                        {
                            // Zero counts as non-negative. The magnitude is padded to four digits,
                            // so delta −37 sends the negative prefix, then 0037, then the suffix;
                            // PadLeft never shortens, so magnitudes above 9999 keep all their
                            // digits.
                            if (0 <= delta)
                                radioLink.SendCommand(EmbeddedStrings.ReadString(75606) + Convert.ToString(Math.Abs(delta)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);  //0付き場合と符号付きの場合で分ける
                            else
                                radioLink.SendCommand(EmbeddedStrings.ReadString(75611) + Convert.ToString(Math.Abs(delta)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);  //0付き場合と符号付きの場合で分ける
                        }
                    }
                }
            }
        }
        // Received No.9
        private void InvokeFrame(byte[] data)
        {
            // When called from another thread, this re-invokes itself on the UI thread through
            // Invoke and waits for that call to return.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<byte[]>(InvokeFrame), new object[] { data });
            }
        }
        #endregion
    }
}
