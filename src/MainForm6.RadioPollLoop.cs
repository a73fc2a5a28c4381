/*
 * Runs the form's radio polling loop on whichever thread calls RunMainLoop. It waits until
 * isClosing2 turns true, runs the startup macro once, then repeats a long, fixed series of
 * radioLink.SendCommand queries for as long as IsActive stays true. Each pass first starts, at
 * most once per latch flag, a thread and a timer handler for each connected aux port. It then
 * sends any write queued in k3WriteCommand or k3WriteModeCommand, and then reads settings, storing
 * each reply that carries the expected marker in a field and handing it to a UI update method. The
 * frequency, txSet and meter reads recur throughout the pass, so they refresh more often than the
 * rest. A timeout silently abandons the rest of a pass, while other exceptions are logged to a
 * size-capped file and counted, and the loop stops itself after more than 20 counted errors.
 */
using System;
using System.IO;
using System.Timers;
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm6 : Form, IRecordStore {

        /// <summary>
        /// Blocks the calling thread until isClosing2 becomes true, then polls until IsActive is
        /// false at the top of a pass. Exceptions caught inside a pass do not end the method; the
        /// next pass simply begins.
        /// </summary>
        public void RunMainLoop() {
            // The flag is rechecked every HundredMultiplier milliseconds (Thread.Sleep takes
            // milliseconds), so start-up can trail the flag change by up to one interval. Some
            // other thread must set isClosing2 to true, or this method never leaves the wait.
            while (!isClosing2) {
                System.Threading.Thread.Sleep(HundredMultiplier);
            }

            // Both pending-write slots are set to the sentinel string that each pass compares
            // against; any other value in a slot counts as a command waiting to be sent. Setting
            // them here discards anything queued before the loop got this far.
            k3WriteCommand = EmbeddedStrings.ReadString(23807); k3WriteModeCommand = EmbeddedStrings.ReadString(23807);

            // to prevent message flooding
            var errorCount = 0;

            // Runs once per call, before the startup macro and before any query, so the macro and
            // the first poll both see the reset buttons.
            ResetModeButtons();

            // execute the startup macro
            if (!string.IsNullOrEmpty(ElmeLix.Properties.Settings.Default.StartupMacro))
                SetFormat(ElmeLix.Properties.Settings.Default.StartupMacro);

            // Each pass runs top to bottom: aux-port starters, pending writes, the query series, a
            // 50 ms pause and the title update. IsActive is tested only between passes, so
            // clearing it from elsewhere takes effect once the current pass finishes or fails.
            while (IsActive) {
                // All six aux-port blocks follow one pattern: when radioLink reports the port
                // connected and its latch flag is false, an Elapsed handler is attached to a
                // timer, a new thread is started on a poll method, and the latch is set. These
                // blocks sit outside the try, so an exception here leaves RunMainLoop instead of
                // being logged and counted.
                if (radioLink.IsAuxPortConnected == true) {
                    if (isConnected == false) {
                        // Only the handler is attached; this method never enables refreshTimer, so
                        // the handler fires only if other code starts the timer. Because += adds
                        // another subscription each time, clearing the latch elsewhere and coming
                        // back here would make the handler run twice per tick.
                        refreshTimer.Elapsed += new ElapsedEventHandler(OnReportTimerElapsed2);

                        // The latch is set after Start, so the flag becomes true only once the
                        // thread has been launched; this method never clears it, so a port that
                        // drops and reconnects does not get a second thread unless other code
                        // resets isConnected.
                        logThread = new System.Threading.Thread(PollAuxPort4);
                        logThread.Start();

                        // set latch to ensure only one priority thread is running
                        isConnected = true;
                    }
                }
                // Second port: pollTimer gets OnTimerElapsed and scanThread runs PollAuxPort3,
                // latched by isPttOn. Each port pairs its own timer, handler, thread field, method
                // and flag, so a change to one block means keeping all six of its names
                // consistent.
                if (radioLink.IsAuxPort2Connected == true) {
                    if (isPttOn == false) {
                        pollTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed);

                        scanThread = new System.Threading.Thread(PollAuxPort3);
                        scanThread.Start();

                        // set latch to ensure only one priority thread is running
                        isPttOn = true;
                    }
                }
                // Third port: blinkTimer gets OnTimerElapsed2 and exportThread runs PollAuxPort2,
                // latched by isScanning.
                if (radioLink.IsAuxPort3Connected == true) {
                    if (isScanning == false) {
                        blinkTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed2);

                        exportThread = new System.Threading.Thread(PollAuxPort2);
                        exportThread.Start();

                        // set latch to ensure only one priority thread is running
                        isScanning = true;
                    }
                }
                // Fourth port: autoSaveTimer gets OnTick and calibrationThread runs PollAuxPort,
                // latched by isMuted.
                if (radioLink.IsAuxPort4Connected == true) {
                    if (isMuted == false) {
                        autoSaveTimer.Elapsed += new ElapsedEventHandler(OnTick);

                        calibrationThread = new System.Threading.Thread(PollAuxPort);
                        calibrationThread.Start();

                        // set latch to ensure only one priority thread is running
                        isMuted = true;
                    }
                }
                // Fifth port: timeoutTimer gets OnReportTimerElapsed and alarmThread runs
                // RunAuxPollLoop, latched by isRefreshing.
                if (radioLink.IsAuxPort5Connected == true) {
                    if (isRefreshing == false) {
                        timeoutTimer.Elapsed += new ElapsedEventHandler(OnReportTimerElapsed);

                        alarmThread = new System.Threading.Thread(RunAuxPollLoop);
                        alarmThread.Start();

                        // set latch to ensure only one priority thread is running
                        isRefreshing = true;
                    }
                }
                // Sixth port: statusTimer gets OnPollTimerElapsed and backgroundThread runs
                // AuxPort6Worker, latched by isInitialized.
                if (radioLink.IsAuxPort6Connected == true) {
                    if (isInitialized == false) {
                        statusTimer.Elapsed += new ElapsedEventHandler(OnPollTimerElapsed);

                        backgroundThread = new System.Threading.Thread(AuxPort6Worker);
                        backgroundThread.Start();

                        // set latch to ensure only one priority thread is running
                        isInitialized = true;
                    }
                }

                // Declared outside the try so the catch block can append the last value it held to
                // the log entry.
                string response;
                // Scratch value for the text-to-number-to-text round trip used by every frequency
                // read in the pass.
                double frequency = 0;
                // Pending writes go out before any query in the pass, so a value queued by other
                // code has been sent before the reads below report the radio's state.
                response = k3WriteCommand;
                try {
                if (response != EmbeddedStrings.ReadString(23807))
                {
                    // Writes pass true as SendCommand's second argument, while every query below
                    // passes false. The reply to a write is kept in response but not checked.
                    response = radioLink.SendCommand(response, true);
                    // The slot returns to the sentinel only after SendCommand returns; if the send
                    // throws, this line is skipped and the same command goes out again on the next
                    // pass.
                    k3WriteCommand = EmbeddedStrings.ReadString(23807);
                }
                // The mode write uses the same queue-once rule and comes second, so when both
                // slots are filled in one pass, k3WriteCommand's command is sent first.
                response = k3WriteModeCommand;
                if (response != EmbeddedStrings.ReadString(23807))
                {
                    response = radioLink.SendCommand(response, true);
                    k3WriteModeCommand = EmbeddedStrings.ReadString(23807);
                }

                    // Frequency-read pattern, repeated throughout the pass: the reply must contain
                    // the ReadString(40905) marker, and Substring(2, 9) takes characters 2 to 10
                    // as the value. Contains accepts the marker anywhere, but the fixed offsets
                    // assume a two-character lead; a matching reply shorter than 11 characters
                    // makes Substring throw ArgumentOutOfRangeException, which the general catch
                    // logs and counts.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40905))) {
                        response = response.Substring(2, 9);
                        // The nine raw characters are compared with the last ones accepted, so
                        // ShowPrimaryValue runs only when the value changes and not on every read.
                        if (faFrequency != response) {
                            faFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowPrimaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        // A reply holding the ReadString(52364) string leads to
                        // radioLink.ClearBuffers; this branch follows most queries below. A reply
                        // that matches neither string is ignored, and the stored field keeps its
                        // previous value.
                        radioLink.ClearBuffers();
                    }

                    // The second frequency goes through the same offsets, change check and round
                    // trip, but into fbFrequency and ShowSecondaryValue.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (response.Contains(EmbeddedStrings.ReadString(42166))) {
                        response = response.Substring(2, 9);
                        if (fbFrequency != response) {
                            fbFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowSecondaryValue(response);
                        }
                    } else {
                        // Unlike the other error branches, this one needs the whole reply to equal
                        // the ReadString(52364) string rather than merely contain it, so a longer
                        // reply that holds it does not call ClearBuffers here.
                        if (response == EmbeddedStrings.ReadString(52364)) {
                            radioLink.ClearBuffers();
                        }
                    }

                    // This query is sent only while CurrentMode equals ReadString(19780); many
                    // reads below test the same value, mostly negated, so they run only in the
                    // other modes.
                    if (CurrentMode == EmbeddedStrings.ReadString(19780)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67704), false);
                        if (response.Contains(EmbeddedStrings.ReadString(67711))) {
                            // The whole reply is stored, and no error branch follows, so a reply
                            // without the marker is dropped without calling ClearBuffers.
                            vsVFOSelect = response;
                            UpdateConnectionIcons(response);
                        }
                    }

                    // The txSet pattern, repeated throughout the pass: for a reply containing the
                    // ReadString(40213) marker, the single character at index 2 goes to
                    // SetMainButtonState and the full reply is kept in txSet. A matching reply of
                    // three characters or fewer makes Substring(2, 1) throw into the general
                    // catch.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40213))) {
                        txSet = response;
                        SetMainButtonState(response.Substring(2, 1));
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // The same query is sent again straight away with identical handling, so txSet
                    // ends up holding the second reply.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40213))) {
                        txSet = response;
                        SetMainButtonState(response.Substring(2, 1));
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // Meter pattern, repeated throughout: while IsMainToggled is false, the
                    // ReadString(52512) reply goes to smSMeter. While it is true, the
                    // ReadString(52355) query is read in modes other than ReadString(19780), and
                    // PollMeters is called in that mode instead.
                    if (!IsMainToggled) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52521))) {
                            smSMeter = response;
                            UpdateProgressBars(response);
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    } else {
                        if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                            // UpdateProgressBars is fed by both the smSMeter query and this one,
                            // depending on IsMainToggled, so it receives replies carrying either
                            // marker.
                            response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                                UpdateProgressBars(response);
                            } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                                radioLink.ClearBuffers();
                            }
                        } else
                            PollMeters();
                    }

                    // This reply goes only to UpdatePanelSelection; of the repeats of this query,
                    // only a later one also stores it, in meterType.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52110), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52117))) {
                        UpdatePanelSelection(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // Sent regardless of IsMainToggled in modes other than ReadString(19780), so
                    // when IsMainToggled is true in such a mode, the same query is sent twice in
                    // this stretch, with only the panel read between.
                    if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                            UpdateProgressBars(response);
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    }

                    // oiOppositeBandInfo is only stored; no update method is called with it.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51605), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51612))) {
                        oiOppositeBandInfo = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // When the mode reply differs from mdCached, characters 2 and 3 become mdMode,
                    // which picks the contour branch further down in this and later passes. An
                    // unchanged reply skips both the Substring and UpdateChannelPanels.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51626))) {
                        if (response != mdCached) {
                            mdCached = response;
                            // mdMode keeps its value between passes, so until a first accepted
                            // mode reply arrives, the contour check below works with whatever
                            // value the field started with.
                            mdMode = response.Substring(2, 2);
                            UpdateChannelPanels(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40213))) {
                        txSet = response;
                        SetMainButtonState(response.Substring(2, 1));
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // UpdateStatusButton is called before AntennaTunerStatus is assigned, so
                    // anything inside it that reads AntennaTunerStatus still sees the previous
                    // reply.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51638), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51645))) {
                        UpdateStatusButton(response);
                        AntennaTunerStatus = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // The update method again runs before the field is assigned; agAudio holds the
                    // reply only after UpdateRightSlider2 returns.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51650), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51659))) {
                        UpdateRightSlider2(response);
                        agAudio = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // Here the field is assigned first and UpdateToneVisibility runs second, the
                    // reverse of the two reads above.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51664), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51673))) {
                        bcAutoNotch = response;
                        UpdateToneVisibility(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // The frequency pair recurs between groups of other queries, so a frequency
                    // change shows on screen after a few queries rather than after a whole pass.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40905))) {
                        response = response.Substring(2, 9);
                        if (faFrequency != response) {
                            faFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowPrimaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (response.Contains(EmbeddedStrings.ReadString(42166))) {
                        response = response.Substring(2, 9);
                        if (fbFrequency != response) {
                            fbFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowSecondaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51678), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51685))) {
                        biBreakIn = response;
                        // biBreakIn is stored before SetControlHighlight receives the same reply.
                        SetControlHighlight(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // This query and the next share the ReadString(51701) marker and both call
                    // UpdateSelectionState, storing their replies in separate fields.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51690), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51701))) {
                        bpManualNotch = response;
                        UpdateSelectionState(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // bpManualNotchLevel set here can be overwritten in the same pass by the
                    // mode-specific read just below, whose replies go through UpdateSelectionState
                    // as well.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51706), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51701))) {
                        bpManualNotchLevel = response;
                        UpdateSelectionState(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // At most one of four pairings of CurrentMode (ReadString(20266) or
                    // ReadString(20245)) with defaultCatPrefix picks which of two queries is sent;
                    // if none matches, nothing is sent. The reply counts only if it contains
                    // ReadString(51583) and is exactly 6 characters long, and there is no error
                    // branch.
                    if (CurrentMode == EmbeddedStrings.ReadString(20266) && defaultCatPrefix == EmbeddedStrings.ReadString(52755)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67716), false);
                        if (response.Contains(EmbeddedStrings.ReadString(51583)) && response.Length == 6) {
                            bpManualNotchLevel = response;
                            UpdateSelectionState(response);
                        }
                    } else if (CurrentMode == EmbeddedStrings.ReadString(20266) && defaultCatPrefix == EmbeddedStrings.ReadString(52766)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67729), false);
                        if (response.Contains(EmbeddedStrings.ReadString(51583)) && response.Length == 6) {
                            bpManualNotchLevel = response;
                            UpdateSelectionState(response);
                        }
                    } else if (CurrentMode == EmbeddedStrings.ReadString(20245) && defaultCatPrefix == EmbeddedStrings.ReadString(53143)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67716), false);
                        if (response.Contains(EmbeddedStrings.ReadString(51583)) && response.Length == 6) {
                            bpManualNotchLevel = response;
                            UpdateSelectionState(response);
                        }
                    } else if (CurrentMode == EmbeddedStrings.ReadString(20245) && defaultCatPrefix == EmbeddedStrings.ReadString(53154)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67729), false);
                        if (response.Contains(EmbeddedStrings.ReadString(51583)) && response.Length == 6) {
                            bpManualNotchLevel = response;
                            UpdateSelectionState(response);
                        }
                    }

                    // A reply holding ReadString(51767) is stored in coContourAPF and shown; if it
                    // also holds ReadString(51772), a follow-up query is sent and its reply shown
                    // as well.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51767))) {
                        coContourAPF = response;
                        UpdateContourApf(response);
                        // The follow-up reply is passed to UpdateContourApf without any marker or
                        // error check.
                        if (response.Contains(EmbeddedStrings.ReadString(51772))) {
                            response = radioLink.SendCommand(EmbeddedStrings.ReadString(51789), false);
                            UpdateContourApf(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }
                    // Decided by mdMode from the mode reply above or an earlier pass: either of
                    // two values sends a second contour query, and any other value clears the tone
                    // display. The inner query has no error branch, so an unmatched reply there is
                    // ignored.
                    if (mdMode == EmbeddedStrings.ReadString(23448) || mdMode == EmbeddedStrings.ReadString(23468)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(51800), false);
                        if (response.Contains(EmbeddedStrings.ReadString(51767))) {
                            coContourAPF = response;
                            // A reply with the ReadString(51767) marker overwrites coContourAPF
                            // from the first contour read, so the field ends up holding the reply
                            // of this second query.
                            UpdateContourApf(response);
                            if (response.Contains(EmbeddedStrings.ReadString(51811))) {
                                response = radioLink.SendCommand(EmbeddedStrings.ReadString(51828), false);
                                UpdateContourApf(response);
                            }
                        }
                    } else {
                        // Called on every pass in which mdMode matches neither value, not only
                        // when it changes, with the same ReadString(67742) argument that
                        // UpdateTitle gets at the end of the pass.
                        ClearToneDisplay(EmbeddedStrings.ReadString(67742));
                    }

                    // Same four-way choice as the block above, but the reply must be exactly 8
                    // characters. Query ReadString(67729), which that block sent for prefixes
                    // ReadString(52766) and ReadString(53154) under a 6-character rule, is sent
                    // here for ReadString(52755) and ReadString(53143); the other two prefixes get
                    // ReadString(67753).
                    if (CurrentMode == EmbeddedStrings.ReadString(20266) && defaultCatPrefix == EmbeddedStrings.ReadString(52755)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67729), false);
                        if (response.Contains(EmbeddedStrings.ReadString(51583)) && response.Length == 8) {
                            SetFrequencyStep(response);
                        }
                    } else if (CurrentMode == EmbeddedStrings.ReadString(20266) && defaultCatPrefix == EmbeddedStrings.ReadString(52766)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67753), false);
                        if (response.Contains(EmbeddedStrings.ReadString(51583)) && response.Length == 8) {
                            SetFrequencyStep(response);
                        }
                    } else if (CurrentMode == EmbeddedStrings.ReadString(20245) && defaultCatPrefix == EmbeddedStrings.ReadString(53143)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67729), false);
                        if (response.Contains(EmbeddedStrings.ReadString(51583)) && response.Length == 8) {
                            SetFrequencyStep(response);
                        }
                    } else if (CurrentMode == EmbeddedStrings.ReadString(20245) && defaultCatPrefix == EmbeddedStrings.ReadString(53154)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67753), false);
                        if (response.Contains(EmbeddedStrings.ReadString(51583)) && response.Length == 8) {
                            SetFrequencyStep(response);
                        }
                    }

                    // A third four-way choice: any reply containing ReadString(51583) goes to
                    // SetNumericValue, with no length rule and no error branch.
                    if (CurrentMode == EmbeddedStrings.ReadString(20266) && defaultCatPrefix == EmbeddedStrings.ReadString(52755)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67766), false);
                        if (response.Contains(EmbeddedStrings.ReadString(51583))) {
                            SetNumericValue(response);
                        }
                    } else if (CurrentMode == EmbeddedStrings.ReadString(20266) && defaultCatPrefix == EmbeddedStrings.ReadString(52766)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67779), false);
                        if (response.Contains(EmbeddedStrings.ReadString(51583))) {
                            SetNumericValue(response);
                        }
                    } else if (CurrentMode == EmbeddedStrings.ReadString(20245) && defaultCatPrefix == EmbeddedStrings.ReadString(53143)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67766), false);
                        if (response.Contains(EmbeddedStrings.ReadString(51583))) {
                            SetNumericValue(response);
                        }
                    } else if (CurrentMode == EmbeddedStrings.ReadString(20245) && defaultCatPrefix == EmbeddedStrings.ReadString(53154)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67779), false);
                        if (response.Contains(EmbeddedStrings.ReadString(51583))) {
                            SetNumericValue(response);
                        }
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51839), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51846))) {
                        cwSideTone = response;
                        // cwSideTone is assigned before UpdateModeButton receives the reply.
                        UpdateModeButton(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // Third frequency pair in the pass; unchanged values call neither display
                    // method, so these repeats cost radio traffic but no redraw.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40905))) {
                        response = response.Substring(2, 9);
                        if (faFrequency != response) {
                            faFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowPrimaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (response.Contains(EmbeddedStrings.ReadString(42166))) {
                        response = response.Substring(2, 9);
                        if (fbFrequency != response) {
                            fbFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowSecondaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40213))) {
                        txSet = response;
                        SetMainButtonState(response.Substring(2, 1));
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // In this repeat, the smSMeter reply is both stored and shown.
                    if (!IsMainToggled) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52521))) {
                            smSMeter = response;
                            UpdateProgressBars(response);
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    } else {
                        if (CurrentMode != EmbeddedStrings.ReadString(19780))
                        {
                            // In this repeat, the ReadString(52355) query has no ClearBuffers
                            // branch, so a reply without the marker is just ignored.
                            response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                                UpdateProgressBars(response);
                            }
                        }
                        else
                            PollMeters();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52110), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52117))) {
                        UpdatePanelSelection(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                            UpdateProgressBars(response);
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    }

                    // This repeat of the ReadString(51605) query stores nothing; its reply is used
                    // only for the ClearBuffers check, which requires the ReadString(51612) marker
                    // to be missing.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51605), false);
                    if (!response.Contains(EmbeddedStrings.ReadString(51612)) && response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // fsFastStep is only stored; in ReadString(19780) mode the query isn't sent
                    // and the field keeps its old value.
                    if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(51865), false);
                        if (response.Contains(EmbeddedStrings.ReadString(51872))) {
                            fsFastStep = response;
                        }
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51877), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51884))) {
                        // UpdateItemVisibility gets the reply before ftSplit is assigned.
                        UpdateItemVisibility(response);
                        ftSplit = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // Unlike most reads, any reply without the marker, including one with the
                    // ReadString(52364) string, resets Agc to the fixed ReadString(51903) value
                    // and skips ClearBuffers. A timeout thrown by SendCommand skips the
                    // assignment, so Agc then keeps its previous value.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51889), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51898))) {
                        UpdateModeButton2(response);
                        Agc = response;
                    } else {
                        Agc = EmbeddedStrings.ReadString(51903);
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40905))) {
                        response = response.Substring(2, 9);
                        if (faFrequency != response) {
                            faFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowPrimaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (response.Contains(EmbeddedStrings.ReadString(42166))) {
                        response = response.Substring(2, 9);
                        if (fbFrequency != response) {
                            fbFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowSecondaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40213))) {
                        txSet = response;
                        SetMainButtonState(response.Substring(2, 1));
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // This repeat stores smSMeter without calling UpdateProgressBars, so the bars
                    // are not redrawn from this read; the repeats of the meter block differ in
                    // this.
                    if (!IsMainToggled) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52521))) {
                            smSMeter = response;
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    } else {
                        if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                            response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                                UpdateProgressBars(response);
                            } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                                radioLink.ClearBuffers();
                            }
                        }
                        else
                            PollMeters();
                    }

                    // ifGeneralInfo is read four times per pass, and each accepted reply is passed
                    // to UpdateChannel.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51912), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51919))) {
                        ifGeneralInfo = response;
                        UpdateChannel(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // The same reply goes into both isIFShift and isIFSubShift, so the two fields
                    // hold the same text after every accepted read.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51940), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51949))) {
                        isIFShift = response;
                        isIFSubShift = response;
                        UpdateCounterDisplay(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51954), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51961))) {
                        // ApplyStyleByFlag runs before krKeyer is assigned.
                        ApplyStyleByFlag(response);
                        krKeyer = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40905))) {
                        response = response.Substring(2, 9);
                        if (faFrequency != response) {
                            faFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowPrimaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (response.Contains(EmbeddedStrings.ReadString(42166))) {
                        response = response.Substring(2, 9);
                        if (fbFrequency != response) {
                            fbFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowSecondaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40213))) {
                        txSet = response;
                        SetMainButtonState(response.Substring(2, 1));
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    if (!IsMainToggled) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52521))) {
                            smSMeter = response;
                            UpdateProgressBars(response);
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    } else {
                        if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                            response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                                UpdateProgressBars(response);
                            }
                        }
                        else
                            PollMeters();
                    }

                    // The frequency pair is read again after only the txSet and meter queries, so
                    // these two values are sampled most often in this part of the pass.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40905))) {
                        response = response.Substring(2, 9);
                        if (faFrequency != response) {
                            faFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowPrimaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (response.Contains(EmbeddedStrings.ReadString(42166))) {
                        response = response.Substring(2, 9);
                        if (fbFrequency != response) {
                            fbFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowSecondaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // A second ifGeneralInfo read; an identical reply is still passed to
                    // UpdateChannel, as this read has no change check.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51912), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51919))) {
                        ifGeneralInfo = response;
                        UpdateChannel(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40213))) {
                        txSet = response;
                        SetMainButtonState(response.Substring(2, 1));
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    if (!IsMainToggled) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52521))) {
                            smSMeter = response;
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    } else {
                        if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                            response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                                UpdateProgressBars(response);
                            } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                                radioLink.ClearBuffers();
                            }
                        }
                        else
                            PollMeters();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52016), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52023))) {
                        // UpdateSecondaryProgress receives the reply before kpKeyerPitch is set.
                        UpdateSecondaryProgress(response);
                        kpKeyerPitch = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52028), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52035))) {
                        // UpdateProgressValue receives the reply before ksKeyerSpeed is set.
                        UpdateProgressValue(response);
                        ksKeyerSpeed = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40905))) {
                        response = response.Substring(2, 9);
                        if (faFrequency != response) {
                            faFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowPrimaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (response.Contains(EmbeddedStrings.ReadString(42166))) {
                        response = response.Substring(2, 9);
                        if (fbFrequency != response) {
                            fbFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowSecondaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40213))) {
                        txSet = response;
                        SetMainButtonState(response.Substring(2, 1));
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    if (!IsMainToggled) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52521))) {
                            smSMeter = response;
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    } else {
                        if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                            response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                                UpdateProgressBars(response);
                            } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                                radioLink.ClearBuffers();
                            }
                        }
                        else
                            PollMeters();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52040), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52047))) {
                        lkLock = response;
                        // lkLock is stored before UpdateVisibilityFlags runs.
                        UpdateVisibilityFlags(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // Like Agc, mgMicGain falls back to a fixed value, ReadString(52064), on any
                    // reply without the marker, and no ClearBuffers call is made.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52052), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52059))) {
                        SetProgressValue(response);
                        mgMicGain = response;
                    } else {
                        mgMicGain = EmbeddedStrings.ReadString(52064);
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40905))) {
                        response = response.Substring(2, 9);
                        if (faFrequency != response) {
                            faFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowPrimaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (response.Contains(EmbeddedStrings.ReadString(42166))) {
                        response = response.Substring(2, 9);
                        if (fbFrequency != response) {
                            fbFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowSecondaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40213))) {
                        txSet = response;
                        SetMainButtonState(response.Substring(2, 1));
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    if (!IsMainToggled) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52521))) {
                            smSMeter = response;
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    } else {
                        if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                            response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                                UpdateProgressBars(response);
                            } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                                radioLink.ClearBuffers();
                            }
                        }
                        else
                            PollMeters();
                    }

                    // This query and the next share the ReadString(52084) marker and
                    // UpdateCheckState, so that method receives the status reply first and then
                    // the level reply.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52075), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52084))) {
                        mlMonitorStatus = response;
                        UpdateCheckState(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52089), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52084))) {
                        mlMonitorLevel = response;
                        UpdateCheckState(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52098), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52105))) {
                        mxMoxStatus = response;
                        // mxMoxStatus is stored before ProcessEmptyStatus receives the reply.
                        ProcessEmptyStatus(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // This repeat of the ReadString(52110) query is the one that also stores the
                    // reply in meterType; the others only call UpdatePanelSelection.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52110), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52117))) {
                        meterType = response;
                        UpdatePanelSelection(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40905))) {
                        response = response.Substring(2, 9);
                        if (faFrequency != response) {
                            faFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowPrimaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (response.Contains(EmbeddedStrings.ReadString(42166))) {
                        response = response.Substring(2, 9);
                        if (fbFrequency != response) {
                            fbFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowSecondaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51912), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51919))) {
                        ifGeneralInfo = response;
                        UpdateChannel(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40213))) {
                        txSet = response;
                        SetMainButtonState(response.Substring(2, 1));
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // Nested differently: the ReadString(52355)/PollMeters fallback sits in the
                    // else of the smSMeter reply check, so it runs only when IsMainToggled is
                    // false and the reply matched neither string. When IsMainToggled is true,
                    // nothing is read here.
                    if (!IsMainToggled) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52521))) {
                            smSMeter = response;
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                        else {
                            if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                                response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                                if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                                    UpdateProgressBars(response);
                                } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                                    radioLink.ClearBuffers();
                                }
                            } else
                                PollMeters();
                        }
                    }

                    // Skipped in ReadString(19780) mode; otherwise an accepted reply goes into
                    // both naNarrowStatus and naSubNarrowStatus before UpdateOptionButton.
                    if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52122), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52131))) {
                            naNarrowStatus = response;
                            naSubNarrowStatus = response;
                            UpdateOptionButton(response);
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52136), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52145))) {
                        nbStatus = response;
                        // nbStatus is stored first; UpdateCheckBoxFromFlag then receives the same
                        // reply.
                        UpdateCheckBoxFromFlag(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // The accepted reply is kept in nlLevel and copied into nbNoiseBlankerLevel,
                    // so both fields hold the same text.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52150), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52159))) {
                        nlLevel = response;
                        nbNoiseBlankerLevel = nlLevel;
                        UpdateTrackValue(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52164), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52173))) {
                        nrNoiseReductionStatus = response;
                        // nrNoiseReductionStatus is stored before UpdateSecondCheckBox runs.
                        UpdateSecondCheckBox(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40905))) {
                        response = response.Substring(2, 9);
                        if (faFrequency != response) {
                            faFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowPrimaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (response.Contains(EmbeddedStrings.ReadString(42166))) {
                        response = response.Substring(2, 9);
                        if (fbFrequency != response) {
                            fbFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowSecondaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52178), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52187))) {
                        UpdateProfileButton(response);
                        // UpdateProfileButton runs before osRepeaterOffset is assigned.
                        osRepeaterOffset = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(67792), false);
                    if (response.Contains(EmbeddedStrings.ReadString(67801))) {
                        // UpdateStatus runs before ctRepeaterTone is assigned.
                        UpdateStatus(response);
                        ctRepeaterTone = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // cn00Response is only stored; the next query shares its ReadString(67817)
                    // marker but fills cn01Response, and is skipped in ReadString(19780) mode.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
                    if (response.Contains(EmbeddedStrings.ReadString(67817))) {
                        cn00Response = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67822), false);
                        if (response.Contains(EmbeddedStrings.ReadString(67817))) {
                            cn01Response = response;
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40213))) {
                        txSet = response;
                        SetMainButtonState(response.Substring(2, 1));
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    if (!IsMainToggled) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52521))) {
                            smSMeter = response;
                            // In this repeat, smSMeter is stored and shown.
                            UpdateProgressBars(response);
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    } else {
                        if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                            response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                                UpdateProgressBars(response);
                            } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                                radioLink.ClearBuffers();
                            }
                        }
                        else
                            PollMeters();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52110), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52117))) {
                        UpdatePanelSelection(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // This ReadString(52355) read has no ClearBuffers branch, so a reply without
                    // the marker is ignored.
                    if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                            UpdateProgressBars(response);
                        }
                    }

                    // UpdateSecondaryStatus runs before PreAmp is assigned.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52201))) {
                        UpdateSecondaryStatus(response);
                        PreAmp = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // pbPlayBack is only stored; no update method is called with it.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52206), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52215))) {
                        pbPlayBack = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52220), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52227))) {
                        // UpdateLevelSlider runs before pcRequestPowerOut is assigned.
                        UpdateLevelSlider(response);
                        pcRequestPowerOut = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52232), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52239))) {
                        // UpdateCenterSlider runs before plProcessorLevel is assigned.
                        UpdateCenterSlider(response);
                        plProcessorLevel = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // This query and the next share the ReadString(52253) marker and
                    // UpdateEnableState, storing in prProcessorStatus and prEqualizerStatus in
                    // that order.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52244), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52253))) {
                        UpdateEnableState(response);
                        prProcessorStatus = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52258), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52253))) {
                        UpdateEnableState(response);
                        prEqualizerStatus = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40905))) {
                        response = response.Substring(2, 9);
                        if (faFrequency != response) {
                            faFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowPrimaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (response.Contains(EmbeddedStrings.ReadString(42166))) {
                        response = response.Substring(2, 9);
                        if (fbFrequency != response) {
                            fbFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowSecondaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51912), false);
                    if (response.Contains(EmbeddedStrings.ReadString(51919))) {
                        ifGeneralInfo = response;
                        UpdateChannel(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40213))) {
                        txSet = response;
                        SetMainButtonState(response.Substring(2, 1));
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // Same nesting as the earlier block: the fallback runs only when IsMainToggled
                    // is false and the reply matched neither string, and nothing is read when
                    // IsMainToggled is true.
                    if (!IsMainToggled) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52521))) {
                            smSMeter = response;
                            UpdateProgressBars(response);
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                        else {
                            if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                                response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                                if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                                    UpdateProgressBars(response);
                                } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                                    radioLink.ClearBuffers();
                                }
                            } else
                                PollMeters();
                        }
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52267), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52276))) {
                        UpdateMainStatus(response);
                        // UpdateMainStatus runs before raAttenuator is assigned.
                        raAttenuator = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52281), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52290))) {
                        UpdateLeftSlider(response);
                        // UpdateLeftSlider runs before rgRFGain is assigned.
                        rgRFGain = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // RadioInformation keeps any reply that holds ReadString(52304).
                    // SetStatusVisible is called only when the whole reply equals
                    // ReadString(52309), and it is called again on every pass where that is true.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52295), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52304))) {
                        RadioInformation = response;
                        if (RadioInformation == EmbeddedStrings.ReadString(52309)) {
                            SetStatusVisible(EmbeddedStrings.ReadString(52309));
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52318), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52327))) {
                        nrNoiseReductionLevel = response;
                        // nrNoiseReductionLevel is stored before UpdateLevelValue runs.
                        UpdateLevelValue(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40905))) {
                        response = response.Substring(2, 9);
                        if (faFrequency != response) {
                            faFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowPrimaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (response.Contains(EmbeddedStrings.ReadString(42166))) {
                        response = response.Substring(2, 9);
                        if (fbFrequency != response) {
                            fbFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowSecondaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52110), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52117))) {
                        UpdatePanelSelection(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                            UpdateProgressBars(response);
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    }

                    // Outside ReadString(19780) mode, the clarifier state comes from two separate
                    // queries; in that mode it comes from one combined ReadString(52445) reply.
                    if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52421), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52428))) {
                            // rsRadioStatus is only stored, and neither this query nor the next
                            // has an error branch.
                            rsRadioStatus = response;
                        }
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52433), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52440))) {
                            UpdateClarifier(response);
                            rtClarifierStatus = response;
                        }
                    } else {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52445), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52458))) {
                            // rtClarifierStatus is rebuilt as the ReadString(52440) text plus the
                            // single character at index 5 of the reply; for the reply abcdefgh
                            // that is f. A matching reply shorter than 6 characters throws into
                            // the general catch. UpdateClarifier gets the whole combined reply
                            // here, but the plain ReadString(52433) reply in the other modes.
                            rtClarifierStatus = EmbeddedStrings.ReadString(52440) + response.Substring(5, 1);
                            UpdateClarifier(response);
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40905))) {
                        response = response.Substring(2, 9);
                        if (faFrequency != response) {
                            faFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowPrimaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (response.Contains(EmbeddedStrings.ReadString(42166))) {
                        response = response.Substring(2, 9);
                        if (fbFrequency != response) {
                            fbFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowSecondaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // scScan is only stored, as is sdQSKDelay just below.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52463), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52470))) {
                        scScan = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52475), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52482))) {
                        sdQSKDelay = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // shWidth falls back to the fixed ReadString(52501) value on any reply without
                    // the marker, with no ClearBuffers call.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52487), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52496))) {
                        UpdateBandwidth(response);
                        shWidth = response;
                    } else {
                        shWidth = EmbeddedStrings.ReadString(52501);
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40213))) {
                        txSet = response;
                        SetMainButtonState(response.Substring(2, 1));
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    if (!IsMainToggled) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52521))) {
                            smSMeter = response;
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    } else {
                        if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                            response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                                UpdateProgressBars(response);
                            } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                                radioLink.ClearBuffers();
                            }
                        }
                        else
                            PollMeters();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52526), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52535))) {
                        sqSquelch = response;
                        // sqSquelch is stored before UpdatePageSlider runs.
                        UpdatePageSlider(response);
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52540), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52547))) {
                        // UpdateCompactButton runs before tsTXWStatus is assigned.
                        UpdateCompactButton(response);
                        tsTXWStatus = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40905))) {
                        response = response.Substring(2, 9);
                        if (faFrequency != response) {
                            faFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowPrimaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
                    if (response.Contains(EmbeddedStrings.ReadString(42166))) {
                        response = response.Substring(2, 9);
                        if (fbFrequency != response) {
                            fbFrequency = response;
                            frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ShowSecondaryValue(response);
                        }
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
                    if (response.Contains(EmbeddedStrings.ReadString(40213))) {
                        txSet = response;
                        SetMainButtonState(response.Substring(2, 1));
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // In this repeat, when IsMainToggled is false and the mode is not
                    // ReadString(19780), a ReadString(52552) query follows the smSMeter read, and
                    // its reply is only stored in ulUnlockPLLStatus.
                    if (!IsMainToggled) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52521))) {
                            smSMeter = response;
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                        if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                            response = radioLink.SendCommand(EmbeddedStrings.ReadString(52552), false);
                            if (response.Contains(EmbeddedStrings.ReadString(52559))) {
                                ulUnlockPLLStatus = response;
                            } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                                radioLink.ClearBuffers();
                            }
                        }
                    } else {
                        if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                            response = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                            if (response.Contains(EmbeddedStrings.ReadString(52341))) {
                                UpdateProgressBars(response);
                            } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                                radioLink.ClearBuffers();
                            }
                        }
                        else
                            PollMeters();
                    }

                    // The three vox queries all feed UpdateToggleButton2, each with its own
                    // marker, so it receives the status, gain and delay replies in that order.
                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52564), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52571))) {
                        UpdateToggleButton2(response);
                        voxStatus = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52576), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52583))) {
                        UpdateToggleButton2(response);
                        voxGain = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    response = radioLink.SendCommand(EmbeddedStrings.ReadString(52588), false);
                    if (response.Contains(EmbeddedStrings.ReadString(52595))) {
                        UpdateToggleButton2(response);
                        voxDelay = response;
                    } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                        radioLink.ClearBuffers();
                    }

                    // Outside ReadString(19780) mode, only a reply of exactly 3 characters that
                    // contains ReadString(52607) is accepted.
                    if (CurrentMode != EmbeddedStrings.ReadString(19780)) {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52600), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52607)) && response.Length == 3) {
                            RefreshGeneralInfo(response);
                            xtClarifierStatus = response;
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    } else {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(52445), false);
                        if (response.Contains(EmbeddedStrings.ReadString(52458))) {
                            // Reads the same combined ReadString(52445) query as the clarifier
                            // branch above, but takes the character at index 6 after the
                            // ReadString(52607) text, so the reply must have at least 7
                            // characters; for abcdefgh that is g.
                            xtClarifierStatus = EmbeddedStrings.ReadString(52607) + response.Substring(6, 1);
                            RefreshGeneralInfo(response);
                        } else if (response.Contains(EmbeddedStrings.ReadString(52364))) {
                            radioLink.ClearBuffers();
                        }
                    }

                    // Both reads run only when the ConnectionType setting equals
                    // ReadString(51021); otherwise sculanSpan and sculanMode keep their current
                    // values.
                    if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                    {
                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67833), false);
                        // A reply of 4 characters or fewer is skipped, so a short or empty reply
                        // neither throws nor counts as an error.
                        if (response.Length > 4 && response.Substring(3, 1) == EmbeddedStrings.ReadString(23813)) {
                            // The character at index 4 picks the span; the ten recognised codes
                            // give 1, 2, 5, 10, 20, 50, 100, 200, 500 or 1000, and any other code
                            // leaves sculanSpan unchanged.
                            string spanCode = response.Substring(4, 1);
                            if (spanCode == EmbeddedStrings.ReadString(23807)) {
                                sculanSpan = 1;
                            } else if (spanCode == EmbeddedStrings.ReadString(17677)) {
                                sculanSpan = 2;
                            } else if (spanCode == EmbeddedStrings.ReadString(17654)) {
                                sculanSpan = 5;
                            } else if (spanCode == EmbeddedStrings.ReadString(17680)) {
                                sculanSpan = 10;
                            } else if (spanCode == EmbeddedStrings.ReadString(23810)) {
                                sculanSpan = 20;
                            } else if (spanCode == EmbeddedStrings.ReadString(23813)) {
                                // This code is the same string the guard requires at index 3, so a
                                // reply whose characters 3 and 4 both equal it gives a span of 50.
                                sculanSpan = 50;
                            } else if (spanCode == EmbeddedStrings.ReadString(17651)) {
                                sculanSpan = 100;
                            } else if (spanCode == EmbeddedStrings.ReadString(23816)) {
                                sculanSpan = 200;
                            } else if (spanCode == EmbeddedStrings.ReadString(23819)) {
                                sculanSpan = 500;
                            } else if (spanCode == EmbeddedStrings.ReadString(23822)) {
                                sculanSpan = 1000;
                            }
                        }

                        response = radioLink.SendCommand(EmbeddedStrings.ReadString(67844), false);
                        // Unlike the span, the mode is always set once this guard passes: any code
                        // other than the three listed sets sculanMode to ReadString(52131).
                        if (response.Length > 4 && response.Substring(3, 1) == EmbeddedStrings.ReadString(17651)) {
                            string modeCode = response.Substring(4, 1);
                            if (modeCode == EmbeddedStrings.ReadString(23810)) {
                                sculanMode = EmbeddedStrings.ReadString(54165);
                            } else if (modeCode == EmbeddedStrings.ReadString(23816)) {
                                sculanMode = EmbeddedStrings.ReadString(54203);
                            } else if (modeCode == EmbeddedStrings.ReadString(23822)) {
                                sculanMode = EmbeddedStrings.ReadString(54216);
                            } else {
                                sculanMode = EmbeddedStrings.ReadString(52131);
                            }
                        }
                    }

                    // The 50 ms pause sits inside the try, so a pass that ends in an exception
                    // skips it and the next pass starts at once. Timeouts are not counted, so a
                    // steady run of timeouts repeats passes back to back without ever reaching the
                    // error limit.
                    System.Threading.Thread.Sleep(50);

                    // Runs at the end of every completed pass with the same ReadString(67742)
                    // value that clears the tone display.
                    UpdateTitle(EmbeddedStrings.ReadString(67742));
                } catch (System.TimeoutException) {
                    // do nothing on timeout, elements will stay equal to previous value
                } catch (Exception ex) {
                    // An exception whose stack trace contains ReadString(67855) is neither logged
                    // nor counted, so it never brings the loop closer to stopping.
                    if (!ex.StackTrace.Contains(EmbeddedStrings.ReadString(67855))) {
                        // Logging and counting happen only while IsActive is still true, so a
                        // failure in a pass that ends after IsActive was cleared elsewhere does
                        // not add to errorCount.
                        if (IsActive) {
                            string dataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                            // The ReadString(52612) text is appended straight onto the folder
                            // path, so it has to supply its own leading separator.
                            string logPath = dataFolder + EmbeddedStrings.ReadString(52612);

                            try {
                                if (System.IO.File.Exists(logPath)) {
                                    // 10485760 bytes is 10 × 1024 × 1024, that is 10 MiB. A larger
                                    // log is deleted and the append below starts a new one, so the
                                    // file can exceed that size by at most the entry being
                                    // written.
                                    if (new FileInfo(logPath).Length > 10485760) {
                                        System.IO.File.Delete(logPath);
                                    }
                                }

                                // FileMode.Append creates the file when it is missing, so deleting it
                                // above is fine. Closing the writer also closes this stream. When the
                                // log cannot be written, the entry is skipped and the loop carries on.
                                using (System.IO.FileStream stream = System.IO.File.Open(logPath, FileMode.Append)) {
                                    StreamWriter writer = new StreamWriter(stream);

                                    // Entry layout: a lead-in string, local time from
                                    // DateTime.Now, the message, the stack trace and finally
                                    // response. response holds whatever was last assigned before
                                    // the throw: a raw reply, a nine-character frequency
                                    // substring, the reformatted frequency, or a pending write
                                    // command.
                                    writer.WriteLine(EmbeddedStrings.ReadString(52665) + Convert.ToString(System.DateTime.Now) + EmbeddedStrings.ReadString(52674) + ex.Message + EmbeddedStrings.ReadString(17024) + ex.StackTrace + EmbeddedStrings.ReadString(52691) + response);
                                    writer.Close();
                                }
                            } catch (System.IO.IOException) {
                            } catch (System.UnauthorizedAccessException) {
                            }

                            // count number of errors
                            errorCount++;
                        }

                        // errorCount is never reset in RunMainLoop, so the limit counts failures
                        // over the whole run rather than in a row: the 21st counted failure calls
                        // ShowErrorAndReset with an empty string and clears IsActive.
                        if (errorCount > 20) {
                            // to prevent message flooding attempt to close all connections
                            ShowErrorAndReset("");
                            // With IsActive false, the while test fails and RunMainLoop returns;
                            // this method doesn't stop the aux-port threads it started.
                            IsActive = false;
                        }
                    }
                }

            }

        }
    }
}
