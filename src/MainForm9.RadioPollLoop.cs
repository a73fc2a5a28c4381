/*
 * Polls a radio through radioLink in a loop that copies each reply into cached fields and form
 * controls. Each pass first starts a worker thread and timer handler for any newly connected
 * auxiliary port and sends any pending command. It then runs a fixed sequence of queries. A reply
 * is used only if it contains its expected marker, and the 52364 marker triggers ClearBuffers
 * instead. The faFrequency, fbFrequency and txSet queries each run fourteen times per pass, so
 * they refresh far more often than the rest. Timeouts restart the pass, other errors go to a
 * size-capped log file, and the twenty-first counted error stops the loop.
 */
namespace RadioControl
{
    using System;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Runs on the calling thread until IsActive turns false. The while condition is only read
        /// between passes, so clearing IsActive lets the current pass run to its end or to its
        /// first exception. Outside the ConnectionType branch the loop has no delay of its own, so
        /// how long the SendCommand calls take sets how often a pass repeats. Every UI update
        /// method below is called directly from this thread; this method does no marshalling of its
        /// own.
        /// </summary>
        public void RunControlLoop()
        {
            // k3WriteCommand and k3WriteModeCommand each hold at most one pending command. Any
            // value other than the 23807 string is sent at the start of the next pass, and the
            // field is then set back to that string. Resetting both here discards anything left in
            // them before the loop starts, so nothing stale is sent on the first pass.
            k3WriteCommand = EmbeddedStrings.ReadString(23807);
            k3WriteModeCommand = EmbeddedStrings.ReadString(23807);
            // Counts logged errors for the whole life of this call. This local is never reset
            // after a successful pass, so twenty-one errors spread over a long session end the
            // loop just as twenty-one in a row would.
            int errorCount = 0;
            // Label colours are reset once, before any worker thread is started or any query is
            // sent.
            this.ResetLabelColors();
            // A null or empty StartupMacro setting skips SetFormat. Otherwise the macro is applied
            // once, before the first pass, and not again when ports connect later.
            if (!string.IsNullOrEmpty(ElmeLix.Properties.Settings.Default.StartupMacro))
            {
                this.SetFormat(ElmeLix.Properties.Settings.Default.StartupMacro);
            }
            // Each pass has two parts: starting workers for ports that have become connected, then
            // the guarded query sequence that talks to the radio.
            while (this.IsActive)
            {
                // Each of the six auxiliary ports follows the same pattern. When radioLink reports
                // the port connected and its flag is still false, a handler is attached to its
                // timer, a new thread is started on its loop method and the flag is set. This
                // method only ever sets these flags to true, so a port's thread is started at most
                // once while its flag stays set. None of the timers is started here.
                if (this.radioLink.IsAuxPortConnected && !this.isPolling)
                {
                    // The handler is attached before the thread is created. If creating or
                    // starting the thread throws, the handler stays attached while isPolling is
                    // still false.
                    RefreshTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimerElapsed4);
                    this.ReadThread = new Thread(new ThreadStart(this.PollAuxPort2));
                    // Thread creation and start, and the IsAuxPortConnected checks, sit outside
                    // the try block below. An exception here is neither logged nor counted, and it
                    // leaves RunControlLoop itself.
                    this.ReadThread.Start();
                    // The flag is set only after Start returns. Only this thread runs this check,
                    // so the next pass sees the flag set and skips the block.
                    this.isPolling = true;
                }
                // The six port checks are independent of each other. Several ports that connect in
                // the same pass each get their worker started in that pass, in this order.
                if (this.radioLink.IsAuxPort2Connected && !this.isRefreshing)
                {
                    AlarmTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimerElapsed2);
                    this.WriteThread = new Thread(new ThreadStart(this.PollAuxPort));
                    this.WriteThread.Start();
                    this.isRefreshing = true;
                }
                // isSaving guards the third port's worker in the same way. Nothing in this method
                // clears it.
                if (this.radioLink.IsAuxPort3Connected && !this.isSaving)
                {
                    LogTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimerElapsed5);
                    this.AlarmThread = new Thread(new ThreadStart(this.RunAuxPollLoop));
                    this.AlarmThread.Start();
                    this.isSaving = true;
                }
                // For the fourth port the guard flag is isConnected. It is set only by this block
                // within this method and is read nowhere else here.
                if (this.radioLink.IsAuxPort4Connected && !this.isConnected)
                {
                    PollTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimerElapsed3);
                    this.LogThread = new Thread(new ThreadStart(this.ProcessAuxLoop));
                    this.LogThread.Start();
                    this.isConnected = true;
                }
                // The fifth port's worker is CalibrationThread running RunAuxLoop, guarded by
                // isUpdatingUi.
                if (this.radioLink.IsAuxPort5Connected && !this.isUpdatingUi)
                {
                    TrendTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimerElapsed);
                    this.CalibrationThread = new Thread(new ThreadStart(this.RunAuxLoop));
                    this.CalibrationThread.Start();
                    this.isUpdatingUi = true;
                }
                // After this last port check the pass moves on to the queries even if no port is
                // connected; the query sequence does not depend on any of the six flags.
                if (this.radioLink.IsAuxPort6Connected && !this.isSwitching)
                {
                    ExportTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnPollTimerElapsed);
                    this.ExportThread = new Thread(new ThreadStart(this.ProcessAuxPort));
                    this.ExportThread.Start();
                    this.isSwitching = true;
                }
                // frequency is reset to zero each pass. It only takes a value when a changed
                // faFrequency or fbFrequency slice is converted.
                string reply;
                double frequency = 0d;
                // reply is loaded with the pending command before the send. If SendCommand throws
                // while sending it, the log entry written by the handler therefore shows the
                // command text as the last reply.
                reply = k3WriteCommand;
                // The whole pass is guarded. A TimeoutException from any query is dropped without
                // logging or counting, and the next pass starts again from the top. Every other
                // exception goes to the handler at 2055. Either way the rest of the current pass
                // is skipped, so a query that keeps failing starves every query listed after it.
                try
                {
                // The pending command is sent with SendCommand's second argument true, unlike
                // every query in the pass, which passes false. Its reply is not examined: reply is
                // overwritten straight away by the second field's value.
                if (reply != EmbeddedStrings.ReadString(23807))
                {
                    reply = this.radioLink.SendCommand(reply, true);
                    // The field is reset only after SendCommand returns. If the send throws, the
                    // field keeps its command and the command is sent again at the start of the
                    // next pass.
                    k3WriteCommand = EmbeddedStrings.ReadString(23807);
                }
                // The mode command is sent after the first one, so when both are pending in the
                // same pass they reach the radio in this order.
                reply = k3WriteModeCommand;
                if (reply != EmbeddedStrings.ReadString(23807))
                {
                    reply = this.radioLink.SendCommand(reply, true);
                    k3WriteModeCommand = EmbeddedStrings.ReadString(23807);
                }
                    // First faFrequency reading of the pass. The reply is accepted when it
                    // contains the 40905 marker anywhere, but the value is always cut from index 2
                    // for 9 characters. A matching reply shorter than 11 characters therefore
                    // throws ArgumentOutOfRangeException and ends the pass through the general
                    // handler.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40905)))
                    {
                        // Worked example: a reply of "ab012345678;" gives the slice "012345678".
                        // faFrequency caches that raw slice, so an unchanged reading skips both
                        // the conversion and the UI call.
                        reply = reply.Substring(2, 9);
                        if (faFrequency != reply)
                        {
                            faFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowMeasurementValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        // The 52364 marker is checked only after the expected marker has failed.
                        // ClearBuffers is called on radioLink and the cached reading keeps its
                        // previous value. This else-if form follows most queries below.
                        this.radioLink.ClearBuffers();
                    }
                    // fbFrequency goes through the same slice, cache and convert steps as
                    // faFrequency, but ends in ShowFormattedValue instead of ShowMeasurementValue.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(42166)))
                    {
                        reply = reply.Substring(2, 9);
                        if (fbFrequency != reply)
                        {
                            fbFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowFormattedValue(reply);
                        }
                    }
                    else
                    {
                        // In this first fbFrequency block the buffers are cleared only when the
                        // whole reply equals the 52364 string. The later fbFrequency blocks use
                        // Contains, which also matches a reply that merely includes it.
                        if (reply == EmbeddedStrings.ReadString(52364))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    // This query is sent only when ActiveMode equals the 19780 string. The reply
                    // is cached in vsVFOSelect before ToggleDisplayPanels runs, and a reply
                    // without the marker is dropped without a buffer clear.
                    if (ActiveMode == EmbeddedStrings.ReadString(19780))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67704), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(67711)))
                        {
                            vsVFOSelect = reply;
                            this.ToggleDisplayPanels(reply);
                        }
                    }
                    // UpdateStatusIndicator receives only the single character at index 2: for
                    // "ab1;" it gets "1". A matching reply shorter than 3 characters throws and
                    // ends the pass. txSet caches the whole reply.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40213)))
                    {
                        txSet = reply;
                        this.UpdateStatusIndicator(reply.Substring(2, 1));
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // This second, back-to-back txSet query repeats the first exactly. The reply
                    // from whichever of the two matches last is the one left in txSet and shown.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40213)))
                    {
                        txSet = reply;
                        this.UpdateStatusIndicator(reply.Substring(2, 1));
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // The meter reading depends on isInitialized, which this method reads but
                    // never changes. When it is false, the smSMeter query runs and its reply goes
                    // to UpdateGauges. When it is true, the 52355 query is used outside the 19780
                    // mode. In that mode no query is sent from here and only the two Process
                    // methods run.
                    if (!this.isInitialized)
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52521)))
                        {
                            smSMeter = reply;
                            this.UpdateGauges(reply);
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    else
                    {
                        if (ActiveMode != EmbeddedStrings.ReadString(19780))
                        {
                            reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                            {
                                this.UpdateGauges(reply);
                            }
                            else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                            {
                                this.radioLink.ClearBuffers();
                            }
                            // ProcessSecondaryReadings runs whether or not the 52355 reply
                            // matched.
                            this.ProcessSecondaryReadings();
                        }
                        else
                        {
                            this.ProcessSecondaryReadings();
                            // In the 19780 mode the secondary readings are processed before the
                            // primary ones.
                            this.ProcessPrimaryReadings();
                        }
                    }
                    // ShowModePanel gets the whole reply. This query recurs several times in the
                    // pass, and only one occurrence further down also caches the reply in
                    // meterType.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52110), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52117)))
                    {
                        this.ShowModePanel(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Outside the 19780 mode the 52355 query is sent again here whatever
                    // isInitialized holds. When isInitialized is true it therefore goes out twice
                    // within a few queries.
                    if (ActiveMode != EmbeddedStrings.ReadString(19780))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                        {
                            this.UpdateGauges(reply);
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    // oiOppositeBandInfo is only cached; no UI method receives this reply in this
                    // method.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51605), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51612)))
                    {
                        oiOppositeBandInfo = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // The mode reply is compared as a whole with mdCached, so UpdateToneButtons
                    // runs only when something in it has changed. mdMode keeps just the two
                    // characters from index 2, for example "12" from "ab12;", and the later mode
                    // check reads it.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51617), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51626)))
                    {
                        if (reply != mdCached)
                        {
                            mdCached = reply;
                            mdMode = reply.Substring(2, 2);
                            this.UpdateToneButtons(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40213)))
                    {
                        txSet = reply;
                        this.UpdateStatusIndicator(reply.Substring(2, 1));
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // UpdateStatusLabel2 runs before AntennaTuner is assigned. If it throws,
                    // AntennaTuner keeps the previous reply and the pass ends.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51638), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51645)))
                    {
                        this.UpdateStatusLabel2(reply);
                        AntennaTuner = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // ApplyMemoryChannel receives the reply before agAudio caches it, in the same
                    // order as the AntennaTuner block above.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51650), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51659)))
                    {
                        this.ApplyMemoryChannel(reply);
                        agAudio = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // bcAutoNotch is cached before UpdateSquelchButton runs, the reverse of the
                    // two blocks above.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51664), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51673)))
                    {
                        bcAutoNotch = reply;
                        this.UpdateSquelchButton(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Second faFrequency and fbFrequency reading of the pass. The caches compare
                    // raw slices, so these calls touch the UI only when a value has changed since
                    // its last reading.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40905)))
                    {
                        reply = reply.Substring(2, 9);
                        if (faFrequency != reply)
                        {
                            faFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowMeasurementValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(42166)))
                    {
                        reply = reply.Substring(2, 9);
                        if (fbFrequency != reply)
                        {
                            fbFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowFormattedValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // biBreakIn is cached before UpdateModeButton receives the reply.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51678), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51685)))
                    {
                        biBreakIn = reply;
                        this.UpdateModeButton(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // The bpManualNotch and bpManualNotchLevel queries accept the same 51701
                    // marker and both end in UpdateToneCheckBoxes. One pass can therefore update
                    // the check boxes twice in a row with different replies.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51690), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51701)))
                    {
                        bpManualNotch = reply;
                        this.UpdateToneCheckBoxes(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51706), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51701)))
                    {
                        bpManualNotchLevel = reply;
                        this.UpdateToneCheckBoxes(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Four ActiveMode and Band pairs choose between the 67716 and 67729 queries:
                    // for either mode, the first band of its pair uses 67716 and the second uses
                    // 67729. The reply must contain 51583 and be exactly 6 characters long. It
                    // then replaces the bpManualNotchLevel value cached above. Any other pair
                    // sends nothing, and a mismatch in this block never clears the buffers.
                    if ((ActiveMode == EmbeddedStrings.ReadString(20266)) && (this.Band == EmbeddedStrings.ReadString(52755)))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67716), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51583)) && (reply.Length == 6))
                        {
                            bpManualNotchLevel = reply;
                            this.UpdateToneCheckBoxes(reply);
                        }
                    }
                    else if ((ActiveMode == EmbeddedStrings.ReadString(20266)) && (this.Band == EmbeddedStrings.ReadString(52766)))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67729), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51583)) && (reply.Length == 6))
                        {
                            bpManualNotchLevel = reply;
                            this.UpdateToneCheckBoxes(reply);
                        }
                    }
                    else if ((ActiveMode == EmbeddedStrings.ReadString(20245)) && (this.Band == EmbeddedStrings.ReadString(53143)))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67716), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51583)) && (reply.Length == 6))
                        {
                            bpManualNotchLevel = reply;
                            this.UpdateToneCheckBoxes(reply);
                        }
                    }
                    else if ((ActiveMode == EmbeddedStrings.ReadString(20245)) && (this.Band == EmbeddedStrings.ReadString(53154)))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67729), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51583)) && (reply.Length == 6))
                        {
                            bpManualNotchLevel = reply;
                            this.UpdateToneCheckBoxes(reply);
                        }
                    }
                    // coContourAPF is cached and applied. When the reply also contains 51772, a
                    // follow-up 51789 query is sent and its reply goes to ApplyStatusReport with
                    // no marker check.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51756), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51767)))
                    {
                        coContourAPF = reply;
                        this.ApplyStatusReport(reply);
                        if (reply.Contains(EmbeddedStrings.ReadString(51772)))
                        {
                            reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51789), false);
                            this.ApplyStatusReport(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // mdMode was set earlier in this pass, or in an earlier pass if this pass's
                    // mode reply did not match. For the 23448 and 23468 modes a second contour
                    // query runs, with the same 51767 marker and its own 51811 follow-up. For any
                    // other mode ClearSecondaryDisplay is called instead, on every pass.
                    if ((mdMode == EmbeddedStrings.ReadString(23448)) || (mdMode == EmbeddedStrings.ReadString(23468)))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51800), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51767)))
                        {
                            coContourAPF = reply;
                            this.ApplyStatusReport(reply);
                            if (reply.Contains(EmbeddedStrings.ReadString(51811)))
                            {
                                reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51828), false);
                                this.ApplyStatusReport(reply);
                            }
                        }
                    }
                    else
                    {
                        this.ClearSecondaryDisplay(EmbeddedStrings.ReadString(67742));
                    }
                    // The same four mode and band pairs now expect an 8-character reply for
                    // SetDcsCode. Here the first band of each pair uses 67729 and the second uses
                    // 67753. The 67729 query appears in both tables: the length test sends its
                    // 6-character replies to UpdateToneCheckBoxes and its 8-character ones to
                    // SetDcsCode.
                    if ((ActiveMode == EmbeddedStrings.ReadString(20266)) && (this.Band == EmbeddedStrings.ReadString(52755)))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67729), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51583)) && (reply.Length == 8))
                        {
                            this.SetDcsCode(reply);
                        }
                    }
                    else if ((ActiveMode == EmbeddedStrings.ReadString(20266)) && (this.Band == EmbeddedStrings.ReadString(52766)))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67753), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51583)) && (reply.Length == 8))
                        {
                            this.SetDcsCode(reply);
                        }
                    }
                    else if ((ActiveMode == EmbeddedStrings.ReadString(20245)) && (this.Band == EmbeddedStrings.ReadString(53143)))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67729), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51583)) && (reply.Length == 8))
                        {
                            this.SetDcsCode(reply);
                        }
                    }
                    else if ((ActiveMode == EmbeddedStrings.ReadString(20245)) && (this.Band == EmbeddedStrings.ReadString(53154)))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67753), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51583)) && (reply.Length == 8))
                        {
                            this.SetDcsCode(reply);
                        }
                    }
                    // A third table over the same pairs sends 67766 for the first band and 67779
                    // for the second. It has no length check, so any reply containing 51583
                    // reaches SetVolumeLevel.
                    if ((ActiveMode == EmbeddedStrings.ReadString(20266)) && (this.Band == EmbeddedStrings.ReadString(52755)))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67766), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51583)))
                        {
                            this.SetVolumeLevel(reply);
                        }
                    }
                    else if ((ActiveMode == EmbeddedStrings.ReadString(20266)) && (this.Band == EmbeddedStrings.ReadString(52766)))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67779), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51583)))
                        {
                            this.SetVolumeLevel(reply);
                        }
                    }
                    else if ((ActiveMode == EmbeddedStrings.ReadString(20245)) && (this.Band == EmbeddedStrings.ReadString(53143)))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67766), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51583)))
                        {
                            this.SetVolumeLevel(reply);
                        }
                    }
                    else if ((ActiveMode == EmbeddedStrings.ReadString(20245)) && (this.Band == EmbeddedStrings.ReadString(53154)))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67779), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51583)))
                        {
                            this.SetVolumeLevel(reply);
                        }
                    }
                    // cwSideTone is cached before SetIndicatorStyle receives the reply.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51839), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51846)))
                    {
                        cwSideTone = reply;
                        this.SetIndicatorStyle(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Third frequency pair of the pass, followed by txSet and the meter block
                    // again.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40905)))
                    {
                        reply = reply.Substring(2, 9);
                        if (faFrequency != reply)
                        {
                            faFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowMeasurementValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(42166)))
                    {
                        reply = reply.Substring(2, 9);
                        if (fbFrequency != reply)
                        {
                            fbFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowFormattedValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40213)))
                    {
                        txSet = reply;
                        this.UpdateStatusIndicator(reply.Substring(2, 1));
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Same meter choice as before. In this copy, a 52355 reply without its marker,
                    // outside the 19780 mode, does not clear the buffers even if it carries 52364.
                    if (!this.isInitialized)
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52521)))
                        {
                            smSMeter = reply;
                            this.UpdateGauges(reply);
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    else
                    {
                        if (ActiveMode != EmbeddedStrings.ReadString(19780))
                        {
                            reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                            {
                                this.UpdateGauges(reply);
                            }
                            this.ProcessSecondaryReadings();
                        }
                        else
                        {
                            this.ProcessSecondaryReadings();
                            this.ProcessPrimaryReadings();
                        }
                    }
                    // The mode panel and, outside the 19780 mode, the 52355 meter query repeat
                    // exactly as earlier in the pass.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52110), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52117)))
                    {
                        this.ShowModePanel(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    if (ActiveMode != EmbeddedStrings.ReadString(19780))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                        {
                            this.UpdateGauges(reply);
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    // The 51605 query is sent again but its reply is not cached this time. The
                    // combined test clears the buffers only for a reply that lacks 51612 and
                    // contains 52364, the same outcome as the else-if form used elsewhere.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51605), false);
                    if (!reply.Contains(EmbeddedStrings.ReadString(51612)) && reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Outside the 19780 mode fsFastStep and ftSplit are read. In that mode ftSplit
                    // is read together with stSplit from the 131383 query. The fsFastStep query
                    // and both queries in the 19780 branch have no ClearBuffers branch.
                    if (ActiveMode != EmbeddedStrings.ReadString(19780))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51865), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51872)))
                        {
                            fsFastStep = reply;
                        }
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51877), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51884)))
                        {
                            this.UpdatePrefixStyle(reply);
                            ftSplit = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    else
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51877), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(51884)))
                        {
                            this.UpdatePrefixStyle(reply);
                            ftSplit = reply;
                        }
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(131383), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(131390)))
                        {
                            this.UpdateAltPrefixStyle(reply);
                            stSplit = reply;
                        }
                    }
                    // Agc falls back to the 51903 string whenever the reply lacks the 51898
                    // marker, including a 52364 reply, and no buffer clear follows.
                    // UpdateStatusLabel3 is skipped then, so Agc and the value UpdateStatusLabel3
                    // last received can differ until a matching reply arrives.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51889), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51898)))
                    {
                        this.UpdateStatusLabel3(reply);
                        Agc = reply;
                    }
                    else
                    {
                        Agc = EmbeddedStrings.ReadString(51903);
                    }
                    // Fourth frequency pair, then txSet and another meter block.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40905)))
                    {
                        reply = reply.Substring(2, 9);
                        if (faFrequency != reply)
                        {
                            faFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowMeasurementValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(42166)))
                    {
                        reply = reply.Substring(2, 9);
                        if (fbFrequency != reply)
                        {
                            fbFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowFormattedValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40213)))
                    {
                        txSet = reply;
                        this.UpdateStatusIndicator(reply.Substring(2, 1));
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // In this copy of the meter block the smSMeter reply is cached but not passed
                    // to UpdateGauges. With isInitialized false, the gauges change only at the
                    // copies that call it.
                    if (!this.isInitialized)
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52521)))
                        {
                            smSMeter = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    else
                    {
                        if (ActiveMode != EmbeddedStrings.ReadString(19780))
                        {
                            reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                            {
                                this.UpdateGauges(reply);
                            }
                            else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                            {
                                this.radioLink.ClearBuffers();
                            }
                            this.ProcessSecondaryReadings();
                        }
                        else
                        {
                            this.ProcessSecondaryReadings();
                            this.ProcessPrimaryReadings();
                        }
                    }
                    // ifGeneralInfo is cached and handed to UpdateChannelState. This query runs
                    // three more times later in the pass.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51912), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51919)))
                    {
                        ifGeneralInfo = reply;
                        this.UpdateChannelState(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // isIFShift and isIFSubShift both receive the same reply string before
                    // SetFrequencyDisplay runs.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51940), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51949)))
                    {
                        isIFShift = reply;
                        isIFSubShift = reply;
                        this.SetFrequencyDisplay(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // UpdateKeyerButton runs before krKeyer is cached.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51954), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51961)))
                    {
                        this.UpdateKeyerButton(reply);
                        krKeyer = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Fifth frequency pair. The next pair follows after only txSet and one meter
                    // block.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40905)))
                    {
                        reply = reply.Substring(2, 9);
                        if (faFrequency != reply)
                        {
                            faFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowMeasurementValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(42166)))
                    {
                        reply = reply.Substring(2, 9);
                        if (fbFrequency != reply)
                        {
                            fbFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowFormattedValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40213)))
                    {
                        txSet = reply;
                        this.UpdateStatusIndicator(reply.Substring(2, 1));
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // This meter copy does pass smSMeter to UpdateGauges when isInitialized is
                    // false.
                    if (!this.isInitialized)
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52521)))
                        {
                            smSMeter = reply;
                            this.UpdateGauges(reply);
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    else
                    {
                        if (ActiveMode != EmbeddedStrings.ReadString(19780))
                        {
                            reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                            {
                                this.UpdateGauges(reply);
                            }
                            this.ProcessSecondaryReadings();
                        }
                        else
                        {
                            this.ProcessSecondaryReadings();
                            this.ProcessPrimaryReadings();
                        }
                    }
                    // Sixth frequency pair, followed by the second ifGeneralInfo reading.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40905)))
                    {
                        reply = reply.Substring(2, 9);
                        if (faFrequency != reply)
                        {
                            faFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowMeasurementValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(42166)))
                    {
                        reply = reply.Substring(2, 9);
                        if (fbFrequency != reply)
                        {
                            fbFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowFormattedValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51912), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51919)))
                    {
                        ifGeneralInfo = reply;
                        this.UpdateChannelState(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40213)))
                    {
                        txSet = reply;
                        this.UpdateStatusIndicator(reply.Substring(2, 1));
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Here smSMeter is cached without an UpdateGauges call.
                    if (!this.isInitialized)
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52521)))
                        {
                            smSMeter = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    else
                    {
                        if (ActiveMode != EmbeddedStrings.ReadString(19780))
                        {
                            reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                            {
                                this.UpdateGauges(reply);
                            }
                            else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                            {
                                this.radioLink.ClearBuffers();
                            }
                            this.ProcessSecondaryReadings();
                        }
                        else
                        {
                            this.ProcessSecondaryReadings();
                            this.ProcessPrimaryReadings();
                        }
                    }
                    // The keyer pitch and speed replies each go to their setter first and are
                    // cached afterwards.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52016), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52023)))
                    {
                        this.SetKeyerPitch(reply);
                        kpKeyerPitch = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52028), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52035)))
                    {
                        this.SetKeyerSpeed(reply);
                        ksKeyerSpeed = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Seventh frequency pair, then txSet and a meter block in which smSMeter is
                    // again only cached.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40905)))
                    {
                        reply = reply.Substring(2, 9);
                        if (faFrequency != reply)
                        {
                            faFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowMeasurementValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(42166)))
                    {
                        reply = reply.Substring(2, 9);
                        if (fbFrequency != reply)
                        {
                            fbFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowFormattedValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40213)))
                    {
                        txSet = reply;
                        this.UpdateStatusIndicator(reply.Substring(2, 1));
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    if (!this.isInitialized)
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52521)))
                        {
                            smSMeter = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    else
                    {
                        if (ActiveMode != EmbeddedStrings.ReadString(19780))
                        {
                            reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                            {
                                this.UpdateGauges(reply);
                            }
                            else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                            {
                                this.radioLink.ClearBuffers();
                            }
                            this.ProcessSecondaryReadings();
                        }
                        else
                        {
                            this.ProcessSecondaryReadings();
                            this.ProcessPrimaryReadings();
                        }
                    }
                    // lkLock is cached before UpdateLockLabels receives the reply.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52040), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52047)))
                    {
                        lkLock = reply;
                        this.UpdateLockLabels(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52052), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52059)))
                    {
                        this.SetMicGain(reply);
                        mgMicGain = reply;
                    }
                    else
                    {
                        // On a mismatch mgMicGain falls back to the 52064 default. SetMicGain
                        // is not called and the buffers are not cleared.
                        mgMicGain = EmbeddedStrings.ReadString(52064);
                    }
                    // Eighth frequency pair, followed by txSet and another meter block.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40905)))
                    {
                        reply = reply.Substring(2, 9);
                        if (faFrequency != reply)
                        {
                            faFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowMeasurementValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(42166)))
                    {
                        reply = reply.Substring(2, 9);
                        if (fbFrequency != reply)
                        {
                            fbFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowFormattedValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40213)))
                    {
                        txSet = reply;
                        this.UpdateStatusIndicator(reply.Substring(2, 1));
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    if (!this.isInitialized)
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52521)))
                        {
                            smSMeter = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    else
                    {
                        if (ActiveMode != EmbeddedStrings.ReadString(19780))
                        {
                            reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                            {
                                this.UpdateGauges(reply);
                            }
                            else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                            {
                                this.radioLink.ClearBuffers();
                            }
                            this.ProcessSecondaryReadings();
                        }
                        else
                        {
                            this.ProcessSecondaryReadings();
                            this.ProcessPrimaryReadings();
                        }
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52075), false);
                    // The status query here and the level query at 1075 both accept the 52084
                    // marker and both drive UpdateMonitorState. When both match, the level reply is
                    // the last one applied.
                    if (reply.Contains(EmbeddedStrings.ReadString(52084)))
                    {
                        mlMonitorStatus = reply;
                        this.UpdateMonitorState(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52089), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52084)))
                    {
                        mlMonitorLevel = reply;
                        this.UpdateMonitorState(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // mxMoxStatus is cached and the reply is passed to EnsureUiThread.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52098), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52105)))
                    {
                        mxMoxStatus = reply;
                        this.EnsureUiThread(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // This occurrence of the 52110 query is the one that caches its reply in
                    // meterType before ShowModePanel runs.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52110), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52117)))
                    {
                        meterType = reply;
                        this.ShowModePanel(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Ninth frequency pair, then the third ifGeneralInfo reading and txSet.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40905)))
                    {
                        reply = reply.Substring(2, 9);
                        if (faFrequency != reply)
                        {
                            faFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowMeasurementValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(42166)))
                    {
                        reply = reply.Substring(2, 9);
                        if (fbFrequency != reply)
                        {
                            fbFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowFormattedValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51912), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51919)))
                    {
                        ifGeneralInfo = reply;
                        this.UpdateChannelState(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40213)))
                    {
                        txSet = reply;
                        this.UpdateStatusIndicator(reply.Substring(2, 1));
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Here the 52355 path sits inside the !isInitialized branch as its last else.
                    // It runs only when isInitialized is false and the smSMeter reply carries
                    // neither marker. With isInitialized true, this block sends nothing.
                    if (!this.isInitialized)
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52521)))
                        {
                            smSMeter = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                        else
                        {
                            if (ActiveMode != EmbeddedStrings.ReadString(19780))
                            {
                                reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                                if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                                {
                                    this.UpdateGauges(reply);
                                }
                                else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                                {
                                    this.radioLink.ClearBuffers();
                                }
                                this.ProcessSecondaryReadings();
                            }
                            else
                            {
                                this.ProcessSecondaryReadings();
                                this.ProcessPrimaryReadings();
                            }
                        }
                    }
                    // Both branches send the 52122 query and handle it identically, so ActiveMode
                    // does not change the outcome. naNarrowStatus and naSubNarrowStatus receive
                    // the same reply.
                    if (ActiveMode != EmbeddedStrings.ReadString(19780))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52122), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52131)))
                        {
                            naNarrowStatus = reply;
                            naSubNarrowStatus = reply;
                            this.SetStatusIndicator(reply);
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    else
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52122), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52131)))
                        {
                            naNarrowStatus = reply;
                            naSubNarrowStatus = reply;
                            this.SetStatusIndicator(reply);
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    // nbStatus is cached before UpdateNoiseBlanker receives the reply.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52136), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52145)))
                    {
                        nbStatus = reply;
                        this.UpdateNoiseBlanker(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // The 52150 reply is cached in both nlLevel and nbNoiseBlankerLevel before
                    // SetNoiseBlankerLevel runs.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52150), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52159)))
                    {
                        nlLevel = reply;
                        nbNoiseBlankerLevel = reply;
                        this.SetNoiseBlankerLevel(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // nrNoiseReductionStatus is cached and passed to UpdateNoiseReduction; the
                    // matching level query comes later in the pass.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52164), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52173)))
                    {
                        nrNoiseReductionStatus = reply;
                        this.UpdateNoiseReduction(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Tenth frequency pair.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40905)))
                    {
                        reply = reply.Substring(2, 9);
                        if (faFrequency != reply)
                        {
                            faFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowMeasurementValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(42166)))
                    {
                        reply = reply.Substring(2, 9);
                        if (fbFrequency != reply)
                        {
                            fbFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowFormattedValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // UpdateStatusLabel runs before osRepeaterOffset is cached, and
                    // UpdateStatusButton before ctRepeaterTone.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52178), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52187)))
                    {
                        this.UpdateStatusLabel(reply);
                        osRepeaterOffset = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67792), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(67801)))
                    {
                        this.UpdateStatusButton(reply);
                        ctRepeaterTone = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // cn00Response and, outside the 19780 mode, cn01Response are only cached, and
                    // both accept the 67817 marker.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(67817)))
                    {
                        cn00Response = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    if (ActiveMode != EmbeddedStrings.ReadString(19780))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(67817)))
                        {
                            cn01Response = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    // txSet and the meter block run again between the repeater queries and the
                    // mode panel.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40213)))
                    {
                        txSet = reply;
                        this.UpdateStatusIndicator(reply.Substring(2, 1));
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    if (!this.isInitialized)
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52521)))
                        {
                            smSMeter = reply;
                            this.UpdateGauges(reply);
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    else
                    {
                        if (ActiveMode != EmbeddedStrings.ReadString(19780))
                        {
                            reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                            {
                                this.UpdateGauges(reply);
                            }
                            else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                            {
                                this.radioLink.ClearBuffers();
                            }
                            this.ProcessSecondaryReadings();
                        }
                        else
                        {
                            this.ProcessSecondaryReadings();
                            this.ProcessPrimaryReadings();
                        }
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52110), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52117)))
                    {
                        this.ShowModePanel(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Unlike the other standalone 52355 queries, this one has no ClearBuffers
                    // branch.
                    if (ActiveMode != EmbeddedStrings.ReadString(19780))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                        {
                            this.UpdateGauges(reply);
                        }
                    }
                    // UpdateCodeLabel receives the reply before PreAmp is cached.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52192), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52201)))
                    {
                        this.UpdateCodeLabel(reply);
                        PreAmp = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // pbPlayBack is only cached; no UI method receives it here.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52206), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52215)))
                    {
                        pbPlayBack = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // SetSliderValue runs before pcRequestPowerOut is cached, and SetLevelValue
                    // before plProcessorLevel.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52220), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52227)))
                    {
                        this.SetSliderValue(reply);
                        pcRequestPowerOut = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52232), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52239)))
                    {
                        this.SetLevelValue(reply);
                        plProcessorLevel = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // The processor and equalizer queries share the 52253 marker and both go
                    // through ApplyToggleState; only the field they fill differs.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52244), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52253)))
                    {
                        this.ApplyToggleState(reply);
                        prProcessorStatus = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52258), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52253)))
                    {
                        this.ApplyToggleState(reply);
                        prEqualizerStatus = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Eleventh frequency pair, then the last ifGeneralInfo reading and txSet.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40905)))
                    {
                        reply = reply.Substring(2, 9);
                        if (faFrequency != reply)
                        {
                            faFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowMeasurementValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(42166)))
                    {
                        reply = reply.Substring(2, 9);
                        if (fbFrequency != reply)
                        {
                            fbFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowFormattedValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51912), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(51919)))
                    {
                        ifGeneralInfo = reply;
                        this.UpdateChannelState(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40213)))
                    {
                        txSet = reply;
                        this.UpdateStatusIndicator(reply.Substring(2, 1));
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Same nested layout as the earlier block of this kind: the 52355 path runs
                    // only when isInitialized is false and the smSMeter reply matches neither
                    // marker. With isInitialized true, nothing is sent here.
                    if (!this.isInitialized)
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52521)))
                        {
                            smSMeter = reply;
                            this.UpdateGauges(reply);
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                        else
                        {
                            if (ActiveMode != EmbeddedStrings.ReadString(19780))
                            {
                                reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                                if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                                {
                                    this.UpdateGauges(reply);
                                }
                                else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                                {
                                    this.radioLink.ClearBuffers();
                                }
                                this.ProcessSecondaryReadings();
                            }
                            else
                            {
                                this.ProcessSecondaryReadings();
                                this.ProcessPrimaryReadings();
                            }
                        }
                    }
                    // UpdateLabelStyle runs before raAttenuator is cached, and
                    // SetRtOffsetFromStatus before rgRFGain.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52267), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52276)))
                    {
                        this.UpdateLabelStyle(reply);
                        raAttenuator = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52281), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52290)))
                    {
                        this.SetRtOffsetFromStatus(reply);
                        rgRFGain = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // RadioInformation0 takes any reply containing 52304. UpdateAlertVisibility is
                    // called only when the whole reply equals the 52309 string, so any other
                    // matching reply is cached without a UI call.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52295), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52304)))
                    {
                        RadioInformation0 = reply;
                        if (RadioInformation0 == EmbeddedStrings.ReadString(52309))
                        {
                            this.UpdateAlertVisibility(EmbeddedStrings.ReadString(52309));
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Outside the 19780 mode six more queries run, each accepting the same 52304
                    // marker. They fill RadioInformation3 to RadioInformation7 and
                    // riRadioInformation_A, and none of these replies reaches a UI method here.
                    if (ActiveMode != EmbeddedStrings.ReadString(19780))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(68693), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52304)))
                        {
                            RadioInformation3 = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(68702), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52304)))
                        {
                            RadioInformation4 = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(68711), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52304)))
                        {
                            RadioInformation5 = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(68720), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52304)))
                        {
                            RadioInformation6 = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(68729), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52304)))
                        {
                            RadioInformation7 = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(68738), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52304)))
                        {
                            riRadioInformation_A = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    // nrNoiseReductionLevel is cached before SetNoiseReductionLevel receives the
                    // reply.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52318), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52327)))
                    {
                        nrNoiseReductionLevel = reply;
                        this.SetNoiseReductionLevel(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Twelfth frequency pair, then the mode panel and the 52355 query again.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40905)))
                    {
                        reply = reply.Substring(2, 9);
                        if (faFrequency != reply)
                        {
                            faFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowMeasurementValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(42166)))
                    {
                        reply = reply.Substring(2, 9);
                        if (fbFrequency != reply)
                        {
                            fbFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowFormattedValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52110), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52117)))
                    {
                        this.ShowModePanel(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    if (ActiveMode != EmbeddedStrings.ReadString(19780))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                        {
                            this.UpdateGauges(reply);
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    // Outside the 19780 mode, rsRadioStatus and rtClarifierStatus come from two
                    // separate queries, and neither clears the buffers on a mismatch. In the 19780
                    // mode one 52445 query feeds rtClarifierStatus: the 52440 prefix plus the
                    // reply's character at index 5, "X" for "abcdeXY;". UpdateXtClarifier still
                    // receives the full reply.
                    if (ActiveMode != EmbeddedStrings.ReadString(19780))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52421), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52428)))
                        {
                            rsRadioStatus = reply;
                        }
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52433), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52440)))
                        {
                            this.UpdateXtClarifier(reply);
                            rtClarifierStatus = reply;
                        }
                    }
                    else
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52445), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52458)))
                        {
                            // Substring(5, 1) needs at least 6 characters; a shorter matching
                            // reply throws and ends the pass.
                            rtClarifierStatus = EmbeddedStrings.ReadString(52440) + reply.Substring(5, 1);
                            this.UpdateXtClarifier(reply);
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    // Thirteenth frequency pair.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40905)))
                    {
                        reply = reply.Substring(2, 9);
                        if (faFrequency != reply)
                        {
                            faFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowMeasurementValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(42166)))
                    {
                        reply = reply.Substring(2, 9);
                        if (fbFrequency != reply)
                        {
                            fbFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowFormattedValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // scScan and sdQSKDelay are only cached; no UI method receives either reply
                    // here.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52463), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52470)))
                    {
                        scScan = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52475), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52482)))
                    {
                        sdQSKDelay = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // shWidth falls back to the 52501 string whenever the marker is missing, and
                    // UpdateBandwidth is skipped then. As with Agc, no buffer clear follows a
                    // mismatch.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52487), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52496)))
                    {
                        this.UpdateBandwidth(reply);
                        shWidth = reply;
                    }
                    else
                    {
                        shWidth = EmbeddedStrings.ReadString(52501);
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40213)))
                    {
                        txSet = reply;
                        this.UpdateStatusIndicator(reply.Substring(2, 1));
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    if (!this.isInitialized)
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52521)))
                        {
                            smSMeter = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    else
                    {
                        if (ActiveMode != EmbeddedStrings.ReadString(19780))
                        {
                            reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                            {
                                this.UpdateGauges(reply);
                            }
                            else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                            {
                                this.radioLink.ClearBuffers();
                            }
                            this.ProcessSecondaryReadings();
                        }
                        else
                        {
                            this.ProcessSecondaryReadings();
                            this.ProcessPrimaryReadings();
                        }
                    }
                    // sqSquelch is cached before UpdateFrequency receives the reply.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52526), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52535)))
                    {
                        sqSquelch = reply;
                        this.UpdateFrequency(reply);
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // ApplyStopButtonStyle runs before tsTXWStatus is cached.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52540), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52547)))
                    {
                        this.ApplyStopButtonStyle(reply);
                        tsTXWStatus = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Fourteenth and last frequency pair of the pass, followed by the last txSet
                    // reading.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40905)))
                    {
                        reply = reply.Substring(2, 9);
                        if (faFrequency != reply)
                        {
                            faFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowMeasurementValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(42166)))
                    {
                        reply = reply.Substring(2, 9);
                        if (fbFrequency != reply)
                        {
                            fbFrequency = reply;
                            frequency = Convert.ToDouble(reply);
                            reply = frequency.ToString();
                            this.ShowFormattedValue(reply);
                        }
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(40213)))
                    {
                        txSet = reply;
                        this.UpdateStatusIndicator(reply.Substring(2, 1));
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // In this last meter block, the !isInitialized branch also queries
                    // ulUnlockPLLStatus outside the 19780 mode. That query is sent nowhere else in
                    // the pass.
                    if (!this.isInitialized)
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52521)))
                        {
                            smSMeter = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                        if (ActiveMode != EmbeddedStrings.ReadString(19780))
                        {
                            reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52552), false);
                            if (reply.Contains(EmbeddedStrings.ReadString(52559)))
                            {
                                ulUnlockPLLStatus = reply;
                            }
                            else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                            {
                                this.radioLink.ClearBuffers();
                            }
                        }
                    }
                    else
                    {
                        if (ActiveMode != EmbeddedStrings.ReadString(19780))
                        {
                            reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (reply.Contains(EmbeddedStrings.ReadString(52341)))
                            {
                                this.UpdateGauges(reply);
                            }
                            else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                            {
                                this.radioLink.ClearBuffers();
                            }
                            this.ProcessSecondaryReadings();
                        }
                        else
                        {
                            this.ProcessSecondaryReadings();
                            this.ProcessPrimaryReadings();
                        }
                    }
                    // The three vox replies each go to UpdateControlState before being cached. The
                    // control therefore receives status, gain and delay in that order.
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52564), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52571)))
                    {
                        this.UpdateControlState(reply);
                        voxStatus = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52576), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52583)))
                    {
                        this.UpdateControlState(reply);
                        voxGain = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52588), false);
                    if (reply.Contains(EmbeddedStrings.ReadString(52595)))
                    {
                        this.UpdateControlState(reply);
                        voxDelay = reply;
                    }
                    else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                    {
                        this.radioLink.ClearBuffers();
                    }
                    // Outside the 19780 mode, the xtClarifierStatus reply must contain 52607 and
                    // be exactly 3 characters long. In the 19780 mode the 52445 query used for
                    // rtClarifierStatus is sent again. xtClarifierStatus becomes the 52607 prefix
                    // plus the character at index 6, "Y" for "abcdeXY;", next to the index-5
                    // character taken for rtClarifierStatus.
                    if (ActiveMode != EmbeddedStrings.ReadString(19780))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52600), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52607)) && (reply.Length == 3))
                        {
                            this.UpdateRtClarifier(reply);
                            xtClarifierStatus = reply;
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    else
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(52445), false);
                        if (reply.Contains(EmbeddedStrings.ReadString(52458)))
                        {
                            xtClarifierStatus = EmbeddedStrings.ReadString(52607) + reply.Substring(6, 1);
                            this.UpdateRtClarifier(reply);
                        }
                        else if (reply.Contains(EmbeddedStrings.ReadString(52364)))
                        {
                            this.radioLink.ClearBuffers();
                        }
                    }
                    // The span and mode queries run only when the ConnectionType setting equals
                    // the 51021 string. The setting is read on every pass, so a change to its
                    // in-memory value takes effect on the next pass.
                    if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                    {
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67833), false);
                        // No prefix check precedes these Substring calls. A reply shorter than
                        // five characters is skipped rather than thrown and logged as an error.
                        if (reply.Length > 4 && reply.Substring(3, 1) == EmbeddedStrings.ReadString(23813))
                        {
                            // The character at index 4 picks sculanSpan from a 1, 2, 5 series
                            // running from 1 to 1000. A code not in the list leaves sculanSpan at
                            // its previous value.
                            string spanCode = reply.Substring(4, 1);
                            if (spanCode == EmbeddedStrings.ReadString(23807))
                            {
                                sculanSpan = 1d;
                            }
                            else if (spanCode == EmbeddedStrings.ReadString(17677))
                            {
                                sculanSpan = 2d;
                            }
                            else if (spanCode == EmbeddedStrings.ReadString(17654))
                            {
                                sculanSpan = 5d;
                            }
                            else if (spanCode == EmbeddedStrings.ReadString(17680))
                            {
                                sculanSpan = 10d;
                            }
                            else if (spanCode == EmbeddedStrings.ReadString(23810))
                            {
                                sculanSpan = 20d;
                            }
                            else if (spanCode == EmbeddedStrings.ReadString(23813))
                            {
                                sculanSpan = 50d;
                            }
                            else if (spanCode == EmbeddedStrings.ReadString(17651))
                            {
                                sculanSpan = 100d;
                            }
                            else if (spanCode == EmbeddedStrings.ReadString(23816))
                            {
                                sculanSpan = 200d;
                            }
                            else if (spanCode == EmbeddedStrings.ReadString(23819))
                            {
                                sculanSpan = 500d;
                            }
                            else if (spanCode == EmbeddedStrings.ReadString(23822))
                            {
                                sculanSpan = 1000d;
                            }
                        }
                        // The mode reply uses the same index 3 and index 4 layout with a different
                        // check character. Three codes map to named modes. Any other code sets
                        // sculanMode to the 52131 fallback string instead of keeping the old
                        // value, unlike the span mapping above.
                        reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(67844), false);
                        if (reply.Length > 4 && reply.Substring(3, 1) == EmbeddedStrings.ReadString(17651))
                        {
                            string modeCode = reply.Substring(4, 1);
                            if (modeCode == EmbeddedStrings.ReadString(23810))
                            {
                                sculanMode = EmbeddedStrings.ReadString(54165);
                            }
                            else if (modeCode == EmbeddedStrings.ReadString(23816))
                            {
                                sculanMode = EmbeddedStrings.ReadString(54203);
                            }
                            else if (modeCode == EmbeddedStrings.ReadString(23822))
                            {
                                sculanMode = EmbeddedStrings.ReadString(54216);
                            }
                            else
                            {
                                sculanMode = EmbeddedStrings.ReadString(52131);
                            }
                        }
                        // In the 19780 mode a final 131648 query is sent, and its reply is not
                        // examined.
                        if (ActiveMode == EmbeddedStrings.ReadString(19780))
                        {
                            reply = this.radioLink.SendCommand(EmbeddedStrings.ReadString(131648), false);
                        }
                        // This 50 ms pause is the only sleep in the loop, and it happens only on
                        // this ConnectionType branch. Other connection types start the next pass
                        // at once.
                        Thread.Sleep(50);
                    }
                    // UpdateTitle receives the same 67742 string that ClearSecondaryDisplay uses,
                    // once per completed pass. A pass that ends in an exception skips it.
                    this.UpdateTitle(EmbeddedStrings.ReadString(67742));
                }
                catch (TimeoutException)
                {
                }
                catch (Exception exception)
                {
                    // Exceptions whose stack trace contains the 67855 string are neither logged
                    // nor counted, so they can recur without limit and never stop the loop.
                    if (!exception.StackTrace.Contains(EmbeddedStrings.ReadString(67855)))
                    {
                        // Logging and counting happen only while IsActive is set. Once it has been
                        // cleared, errors from the rest of the pass are dropped and the loop exits
                        // at its next check.
                        if (this.IsActive)
                        {
                            // The 52612 file name is joined to the CommonApplicationData path by
                            // plain concatenation, so any directory separator has to come from
                            // that string.
                            string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                            string logFile = path + EmbeddedStrings.ReadString(52612);
                            try
                            {
                                if (File.Exists(logFile))
                                {
                                    // The cap is 10485760 bytes, 10 × 1024 × 1024. A file of
                                    // exactly that size is kept. One byte more and it is deleted
                                    // before this entry is written, so the entry starts a fresh
                                    // file. The check runs before the write, so the file can grow
                                    // past the cap by one entry.
                                    long length = new FileInfo(logFile).Length;
                                    if (length > 10485760L)
                                    {
                                        File.Delete(logFile);
                                    }
                                }
                                // FileMode.Append creates the file when it is missing, which covers
                                // the first error and the first error after a deletion. The open needs
                                // write access to that shared folder. When the log cannot be written,
                                // the entry is skipped and the loop carries on polling.
                                using (FileStream stream = File.Open(logFile, FileMode.Append))
                                {
                                    StreamWriter writer = new StreamWriter(stream);
                                    writer.WriteLine(EmbeddedStrings.ReadString(52665) + Convert.ToString(DateTime.Now) + EmbeddedStrings.ReadString(52674) + exception.Message + EmbeddedStrings.ReadString(17024) + exception.StackTrace + EmbeddedStrings.ReadString(52691) + reply);
                                    // Closing the writer flushes it and closes the file stream
                                    // too; the using block then disposes a stream that is already
                                    // closed.
                                    writer.Close();
                                }
                            }
                            catch (IOException)
                            {
                            }
                            catch (UnauthorizedAccessException)
                            {
                            }
                            // An error is counted after the attempt to write its entry, and only
                            // while the loop is active.
                            errorCount++;
                        }
                        // This check runs for every caught error, counted or not. With errorCount
                        // starting at zero, the twenty-first counted error raises it to 21 and
                        // triggers ShowErrorAndRetry.
                        if (errorCount > 20)
                        {
                            this.ShowErrorAndRetry(EmbeddedStrings.ReadString(0x2bf5));
                            // Clearing IsActive ends the while loop at its next check, and
                            // RunControlLoop returns. This method does not stop the worker threads
                            // started above.
                            this.IsActive = false;
                        }
                    }
                }
            }
        }
    }
}
