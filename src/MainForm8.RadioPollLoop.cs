/*
 * Runs the form's long-lived exchange with the device through radioLink. It waits for a start
 * flag, sends a fixed batch of queries plus some that depend on the mode, and then loops until
 * IsActive turns false. On each pass it starts any auxiliary-port worker whose port has just
 * connected and flushes two pending write-command fields. It then reads at most one buffered reply
 * and dispatches it on its first two characters. Each branch caches the raw reply in a form field
 * and passes it to a UI update method; some branches also send follow-up queries. CurrentMode,
 * isAltMode, isSecondaryMode and isBlinking are shared with the rest of the form and decide field
 * offsets and main-versus-sub storage. Unexpected exceptions are appended to a size-capped log
 * file and counted, and too many of them end the loop.
 */
using System;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm8: Form, IRecordStore {
        /// <summary>
        /// Blocks its caller until IsActive becomes false. Nothing is sent before isUpdating is
        /// set. After that the startup queries go out once, and every later pass runs inside the
        /// while loop. The reply to a query is not awaited at the point it is sent. Any reply that
        /// shows up in the input buffer is handled later by the prefix dispatch, together with
        /// everything else that arrives.
        /// </summary>
        public void PollRadioResponses() {
            // This is a sleep-and-recheck wait, not a signal. Once isUpdating is set, the work
            // below can start up to one DelayMilliseconds interval late.
            while(!isUpdating) {
                Thread.Sleep(DelayMilliseconds);
            }
            // The string with id 23807 is the "nothing pending" marker for both write-command
            // fields. The loop sends a field only while it differs from this marker, and resets it
            // to the marker right after sending, so each queued command goes out once. Assigning
            // the marker here discards anything queued before the loop started.
            k3WriteCommand = EmbeddedStrings.ReadString(23807);
            k3WriteModeCommand = EmbeddedStrings.ReadString(23807);
            int errorCount = 0;
            // Button colours are refreshed before any query is sent, so the first replies land on
            // controls that are already in their base state.
            UpdateButtonColors();
            // This starts the startup query batch. Return values are ignored here. Inside the
            // loop, by contrast, the text returned for a pending write command can reach the
            // dispatcher. The first query is sent again two sends later, after a pause of
            // DelayMilliseconds.
            radioLink.SendCommand(EmbeddedStrings.ReadString(68487), true);
            Thread.Sleep(DelayMilliseconds);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51638), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(68487), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51605), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51678), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(52564), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51631), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(52433), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(52600), true);
            // frFunctionRX gets a preset value before the rest of the queries go out. The branch
            // that matches prefix 211136 replaces it once a real reply arrives.
            frFunctionRX = EmbeddedStrings.ReadString(211047);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51889), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(67704), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(211168), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(68521), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(211090), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(52220), true);
            // The mode strings with ids 42041 and 42112 share four extra queries, and each then
            // adds three of its own in the two blocks below. The pair 42068/42139 gets a separate
            // set of three. That same pair is what later sets dualReceiver.
            if(CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(68847), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(211542), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(211524), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(68829), true);
            }
            if(CurrentMode == EmbeddedStrings.ReadString(42041)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(67766), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(67729), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(67779), true);
            }
            if(CurrentMode == EmbeddedStrings.ReadString(42112)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(226780), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(209170), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(226793), true);
            }
            if(CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(42139)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(226806), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(226819), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(209194), true);
            }
            // isAltMode adds five more queries. One of them (id 68847) is also in the 42041/42112
            // block, so in those modes it can be sent twice during startup.
            if(isAltMode) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(52244), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(52258), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(68847), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(51877), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(131383), true);
            }
            // The mode with id 148357 is the one that later sets extendedFormat. It and the two
            // modes checked just before it each get one extra startup query.
            if(CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(226832), true);
            }
            if(CurrentMode == EmbeddedStrings.ReadString(148357)) {
                radioLink.SendCommand(EmbeddedStrings.ReadString(131395), true);
            }
            // A non-empty StartupMacro setting is applied through SetFormat once, after the
            // startup queries and before the first pass of the loop. An empty or null setting is
            // skipped.
            if(!string.IsNullOrEmpty(ElmeLix.Properties.Settings.Default.StartupMacro)) {
                SetFormat(ElmeLix.Properties.Settings.Default.StartupMacro);
            }
            // Each pass does four things in order: start newly connected aux-port workers, send
            // pending writes, read or wait, then dispatch. Clearing IsActive ends the loop only
            // after the current pass finishes.
            while(IsActive) {
                // Each of the six blocks below starts one thread and attaches one timer Elapsed
                // handler the first time its aux port reports connected. The flag set at the end
                // of the block is the started-once guard. As long as it stays true, the handler is
                // attached and the thread created only once. If the flag is cleared while the port
                // is still connected, the next pass adds the handler again, so it fires once per
                // subscription on each tick.
                if(radioLink.IsAuxPortConnected && !portOpened) {
                    PollTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed3);
                    WorkerThread2 = new Thread(new ThreadStart(PollAuxPort3));
                    WorkerThread2.Start();
                    portOpened = true;
                }
                if(radioLink.IsAuxPort2Connected && !isConnected) {
                    RefreshTimer.Elapsed += new ElapsedEventHandler(OnReportTimerElapsed);
                    WorkerThread3 = new Thread(new ThreadStart(PollAuxCommands));
                    WorkerThread3.Start();
                    isConnected = true;
                }
                // isTransmitting, isReceiving, isTuning and isSwitching are read in this method
                // only as the started-once guards for the third to sixth aux-port workers.
                if(radioLink.IsAuxPort3Connected && !isTransmitting) {
                    UpdateTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed5);
                    WorkerThread4 = new Thread(new ThreadStart(PollAuxPort2));
                    WorkerThread4.Start();
                    isTransmitting = true;
                }
                if(radioLink.IsAuxPort4Connected && !isReceiving) {
                    AlarmTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed2);
                    WorkerThread5 = new Thread(new ThreadStart(RunAuxPollLoop));
                    WorkerThread5.Start();
                    isReceiving = true;
                }
                if(radioLink.IsAuxPort5Connected && !isTuning) {
                    BlinkTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed);
                    WorkerThread6 = new Thread(new ThreadStart(PollAuxPort));
                    WorkerThread6.Start();
                    isTuning = true;
                }
                if(radioLink.IsAuxPort6Connected && !isSwitching) {
                    TimeoutTimer.Elapsed += new ElapsedEventHandler(OnBlinkTick);
                    WorkerThread7 = new Thread(new ThreadStart(RunAuxPollLoop2));
                    WorkerThread7.Start();
                    isSwitching = true;
                }
                // The text returned by this first send is discarded: response is reassigned from
                // k3WriteModeCommand immediately afterwards.
                string response = k3WriteCommand;
                try {
                if(response != EmbeddedStrings.ReadString(23807)) {
                    response = radioLink.SendCommand(response, true);
                    k3WriteCommand = EmbeddedStrings.ReadString(23807);
                }
                // After this step, response holds either the text returned for the second pending
                // command or the marker itself. If no reply is buffered, that value is what the
                // dispatcher below examines.
                response = k3WriteModeCommand;
                if(response != EmbeddedStrings.ReadString(23807)) {
                    response = radioLink.SendCommand(response, true);
                    k3WriteModeCommand = EmbeddedStrings.ReadString(23807);
                }
                    // More than 2 waiting bytes is the threshold for reading a reply. With 2 or
                    // fewer, the pass sleeps ChannelCount milliseconds instead of reading, and
                    // dispatch runs on whatever response already holds.
                    if(radioLink.BytesToRead() > 2) {
                        response = radioLink.ReadResponse();
                        // A read reply that merely contains the string with id 51583 is stored in
                        // returnedEXData even when it does not begin with it. When it does begin
                        // with it, the matching prefix branch stores it again.
                        if(response.Contains(EmbeddedStrings.ReadString(51583))) {
                            returnedEXData = response;
                        }
                    } else {
                        Thread.Sleep(ChannelCount);
                    }
                    // Requiring a length above 2 guarantees that the two-character prefix and the
                    // one-character selector exist. Branches then take longer fixed-offset
                    // substrings without checking the length. A reply too short for them throws
                    // ArgumentOutOfRangeException, which the outer catch logs and counts. The
                    // string with id 226921 is never dispatched.
                    if(response != EmbeddedStrings.ReadString(226921) && response.Length > 2) {
                        string prefix = response.Substring(0, 2);
                        // selector is the third character. In most branches, a selector equal to
                        // the string with id 23807 means main-side state and one equal to 17677
                        // means sub-side state.
                        string selector = response.Substring(2, 1);
                        // In the two dualReceiver modes, main or sub storage follows
                        // isSecondaryMode instead of the selector. extendedFormat switches the
                        // branches that check it to the longer layout, which uses 5-digit channel
                        // numbers.
                        bool dualReceiver = CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068);
                        bool extendedFormat = CurrentMode == EmbeddedStrings.ReadString(148357);
                        if(prefix == EmbeddedStrings.ReadString(263219)) {
                            string channelField = response.Substring(2, 3);
                            string frequencyField = response.Substring(5, 9);
                        } else if(prefix == EmbeddedStrings.ReadString(51645)) {
                            UpdateToggleButton(response);
                            AtuStatus = response;
                        } else if(prefix == EmbeddedStrings.ReadString(51659)) {
                            // In dualReceiver modes every reply updates the gain display.
                            // Otherwise only the two known selector values are handled, and a
                            // reply with any other selector is dropped without a UI update.
                            if(dualReceiver) {
                                UpdateGainLevel(response);
                                if(!isSecondaryMode) {
                                    agAudio = response;
                                } else {
                                    agSubAudio = response;
                                }
                            } else if(selector == EmbeddedStrings.ReadString(23807)) {
                                UpdateGainLevel(response);
                                agAudio = response;
                            } else if(selector == EmbeddedStrings.ReadString(17677)) {
                                UpdateGainLevel(response);
                                agSubAudio = response;
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(211061)) {
                            // Storage here follows only isSecondaryMode, whatever the mode or
                            // selector. SetRxAntennaState receives every reply.
                            SetRxAntennaState(response);
                            if(!isSecondaryMode) {
                                anAntenna = response;
                            } else {
                                anSubAntenna = response;
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(51673)) {
                            // Outside dualReceiver modes, a reply is applied only when its
                            // selector matches the side currently shown. That means the main
                            // selector while isSecondaryMode is false and the sub selector while
                            // it is true. Mismatched replies change neither the fields nor the
                            // button.
                            if(dualReceiver) {
                                UpdateSubAntennaButton(response);
                                if(!isSecondaryMode) {
                                    bcAutoNotch = response;
                                } else {
                                    bcSubAutoNotch = response;
                                }
                            } else if(!isSecondaryMode) {
                                if(selector == EmbeddedStrings.ReadString(23807)) {
                                    UpdateSubAntennaButton(response);
                                    bcAutoNotch = response;
                                }
                            } else if(selector == EmbeddedStrings.ReadString(17677)) {
                                UpdateSubAntennaButton(response);
                                bcSubAutoNotch = response;
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(51685)) {
                            UpdateTxButton(response);
                            biBreakIn = response;
                        } else if(prefix == EmbeddedStrings.ReadString(51701)) {
                            // The fourth character decides which of the two stored values on the
                            // current side this reply replaces. ApplyMessage receives every reply
                            // of this prefix, whichever field is written.
                            bool notchSwitch = response.Substring(3, 1) == EmbeddedStrings.ReadString(23807);
                            ApplyMessage(response);
                            if(!isSecondaryMode) {
                                if(notchSwitch) {
                                    bpManualNotch = response;
                                } else {
                                    bpManualNotchLevel = response;
                                }
                            } else {
                                if(notchSwitch) {
                                    bpSubManualNotch = response;
                                } else {
                                    bpSubManualNotchLevel = response;
                                }
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(67817)) {
                            ctcssTone = response;
                        } else if(prefix == EmbeddedStrings.ReadString(51767)) {
                            // In isAltMode the reply goes only to ApplyDeviceCommand. Otherwise
                            // its fourth character selects one of three cached fields and sets a
                            // matching lastResponse value. ApplyDeviceCommand runs even when the
                            // character matches none of the three, and in that case the fields and
                            // lastResponse stay unchanged.
                            if(isAltMode) {
                                ApplyDeviceCommand(response);
                            } else {
                                string contourItem = response.Substring(3, 1);
                                if(contourItem == EmbeddedStrings.ReadString(23807)) {
                                    coContourAPF = response;
                                    lastResponse = EmbeddedStrings.ReadString(11053);
                                } else if(contourItem == EmbeddedStrings.ReadString(17677)) {
                                    coContourLevel = response;
                                    lastResponse = EmbeddedStrings.ReadString(69707);
                                } else if(contourItem == EmbeddedStrings.ReadString(17654)) {
                                    coAPFLevel = response;
                                    lastResponse = EmbeddedStrings.ReadString(79803);
                                }
                                ApplyDeviceCommand(response);
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(51846)) {
                            ApplyPrimaryButtonStyle2(response);
                            cwSideTone = response;
                        } else if(prefix == EmbeddedStrings.ReadString(51583)) {
                            returnedEXData = response;
                            if(CurrentMode == EmbeddedStrings.ReadString(54332)) {
                                if(response.Contains(EmbeddedStrings.ReadString(227073))) {
                                    ApplyMessage(response);
                                }
                            } else if(isAltMode) {
                                if(response.Contains(EmbeddedStrings.ReadString(227090))) {
                                    SetRed(response);
                                }
                                if(response.Contains(EmbeddedStrings.ReadString(227107))) {
                                    SetGreen(response);
                                }
                            } else {
                                ApplyCodeToTable(response);
                                // Any exception from these three checks is swallowed here. It is
                                // not written to the log file and does not count toward
                                // errorCount.
                                try {
                                    // Modes 42068 and 42139 test the same substring in the message
                                    // check and also share one substring in the green check and
                                    // one in the red check.
                                    if(CurrentMode == EmbeddedStrings.ReadString(42041) && response.Contains(EmbeddedStrings.ReadString(76356))) {
                                        ApplyMessage(response);
                                    } else if(CurrentMode == EmbeddedStrings.ReadString(42112) && response.Contains(EmbeddedStrings.ReadString(227124))) {
                                        ApplyMessage(response);
                                    } else if(CurrentMode == EmbeddedStrings.ReadString(42068) && response.Contains(EmbeddedStrings.ReadString(209183))) {
                                        ApplyMessage(response);
                                    } else if(CurrentMode == EmbeddedStrings.ReadString(42139) && response.Contains(EmbeddedStrings.ReadString(209183))) {
                                        ApplyMessage(response);
                                    }
                                    // Mode 42112 has two candidate substrings for green and two
                                    // for red. Because these are else-if chains, the second
                                    // candidate is tested only when the first is not found.
                                    if(CurrentMode == EmbeddedStrings.ReadString(42041) && response.Contains(EmbeddedStrings.ReadString(76395))) {
                                        SetGreen(response);
                                    } else if(CurrentMode == EmbeddedStrings.ReadString(42112) && response.Contains(EmbeddedStrings.ReadString(227135))) {
                                        SetGreen(response);
                                    } else if(CurrentMode == EmbeddedStrings.ReadString(42068) && response.Contains(EmbeddedStrings.ReadString(227146))) {
                                        SetGreen(response);
                                    } else if(CurrentMode == EmbeddedStrings.ReadString(42139) && response.Contains(EmbeddedStrings.ReadString(227146))) {
                                        SetGreen(response);
                                    } else if(CurrentMode == EmbeddedStrings.ReadString(42112) && response.Contains(EmbeddedStrings.ReadString(227157))) {
                                        SetGreen(response);
                                    }
                                    if(CurrentMode == EmbeddedStrings.ReadString(42041) && response.Contains(EmbeddedStrings.ReadString(76367))) {
                                        SetRed(response);
                                    } else if(CurrentMode == EmbeddedStrings.ReadString(42112) && response.Contains(EmbeddedStrings.ReadString(227168))) {
                                        SetRed(response);
                                    } else if(CurrentMode == EmbeddedStrings.ReadString(42068) && response.Contains(EmbeddedStrings.ReadString(227179))) {
                                        SetRed(response);
                                    } else if(CurrentMode == EmbeddedStrings.ReadString(42139) && response.Contains(EmbeddedStrings.ReadString(227179))) {
                                        SetRed(response);
                                    } else if(CurrentMode == EmbeddedStrings.ReadString(42112) && response.Contains(EmbeddedStrings.ReadString(209159))) {
                                        SetRed(response);
                                    }
                                } catch(Exception) {
                                }
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(40905)) {
                            // While rtClarifierStatus equals the string with id 69889, the
                            // frequency in this reply is neither stored nor displayed.
                            // BuildInfoFrames still runs for every reply of this prefix.
                            if(rtClarifierStatus != EmbeddedStrings.ReadString(69889)) {
                                response = ExtractVfoAFrequency(response);
                                faFrequency = response;
                                // The round trip through double removes leading zeros; for
                                // example, extracted text "00014074000" becomes 14074000 and is
                                // then passed on as "14074000". Non-numeric text throws
                                // FormatException, which the outer catch logs and counts.
                                // faFrequency keeps the unconverted text.
                                double frequency = Convert.ToDouble(response);
                                response = frequency.ToString();
                                ApplyPrimaryFrequency(response);
                            }
                            BuildInfoFrames();
                        } else if(prefix == EmbeddedStrings.ReadString(52458)) {
                            // Both clarifier status fields get this reply. The parsing branch for
                            // prefix 51919 later reads both of them to decide whether to read its
                            // offset field. The query with id 51912 is then sent again; the same
                            // query is sent at startup, after the reply handled in the branch for
                            // prefix 52607, and by the idle check at the end of the pass.
                            UpdateStatus(response);
                            rtClarifierStatus = response;
                            xtClarifierStatus = response;
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
                        } else if(prefix == EmbeddedStrings.ReadString(42166)) {
                            // Applies the same zero-stripping conversion as the primary frequency
                            // branch above, but always. This branch has no clarifier condition.
                            response = ExtractVfoBFrequency(response);
                            fbFrequency = response;
                            double frequency = Convert.ToDouble(response);
                            response = frequency.ToString();
                            ApplySecondaryFrequency(response);
                            BuildInfoFrames();
                        } else if(prefix == EmbeddedStrings.ReadString(211136)) {
                            frFunctionRX = response;
                            // After the reply is stored and applied, three follow-up queries are
                            // sent. Selector values 17654 or 17680 add four more.
                            ApplyCommand(response);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                            if(selector == EmbeddedStrings.ReadString(17654) || selector == EmbeddedStrings.ReadString(17680)) {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68747), true);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68910), true);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68946), true);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68756), true);
                            }
                            // While isSecondaryMode is set, the sub frequency is re-applied from
                            // the cached oiOppositeBandInfo. The offsets are the same as in the
                            // branch that stores that cache: 5/9 in isAltMode, 5/8 in the standard
                            // layout and 7/9 in extendedFormat. A cache that is null or too short
                            // throws, and the outer catch handles it.
                            if(isSecondaryMode) {
                                if(!extendedFormat) {
                                    if(isAltMode) {
                                        ApplySecondaryFrequency(oiOppositeBandInfo.Substring(5, 9));
                                    } else {
                                        ApplySecondaryFrequency(oiOppositeBandInfo.Substring(5, 8));
                                    }
                                } else {
                                    ApplySecondaryFrequency(oiOppositeBandInfo.Substring(7, 9));
                                }
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(51872)) {
                            fsFastStep = response;
                        } else if(prefix == EmbeddedStrings.ReadString(51884)) {
                            // UpdateMemoryButton and ftSplit are also updated by the branch for
                            // prefix 131390, which does not call BuildInfoFrames.
                            UpdateMemoryButton(response);
                            ftSplit = response;
                            BuildInfoFrames();
                        } else if(prefix == EmbeddedStrings.ReadString(51898)) {
                            UpdateDetailButton(response);
                            // Unlike most selector-driven branches, any selector other than the
                            // main value is stored as sub AGC here, instead of being dropped.
                            if(dualReceiver) {
                                if(!isSecondaryMode) {
                                    Agc = response;
                                } else {
                                    gtSubAGC = response;
                                }
                            } else if(selector == EmbeddedStrings.ReadString(23807)) {
                                Agc = response;
                            } else {
                                gtSubAGC = response;
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(51919)) {
                            // There are three fixed layouts. Standard replies are 26 characters: a
                            // 3-digit channel at 2, an 8-digit frequency at 5, a 5-character
                            // offset at 13 and the mode at 20. isAltMode replies are 27
                            // characters, with a 9-digit frequency that moves each later field one
                            // place right. isAltMode with extendedFormat gives 29 characters, with
                            // a 5-digit channel, frequency at 7, offset at 16 and mode at 23.
                            // Without isAltMode, extendedFormat has no effect here.
                            int expectedLength, channelLength, frequencyStart, frequencyLength, offsetStart, modeIndex;
                            if(isAltMode) {
                                if(!extendedFormat) {
                                    expectedLength = 27; channelLength = 3; frequencyStart = 5; frequencyLength = 9; offsetStart = 14; modeIndex = 21;
                                } else {
                                    expectedLength = 29; channelLength = 5; frequencyStart = 7; frequencyLength = 9; offsetStart = 16; modeIndex = 23;
                                }
                            } else {
                                expectedLength = 26; channelLength = 3; frequencyStart = 5; frequencyLength = 8; offsetStart = 13; modeIndex = 20;
                            }
                            // A reply whose length differs from the layout's expected length is
                            // ignored completely, so a partly received record cannot overwrite
                            // cached state.
                            if(response.Substring(0, 2) == EmbeddedStrings.ReadString(51919) && response.Length == expectedLength) {
                                ifGeneralInfo = response;
                                // mcMemoryChannel is the channel digits after a fixed prefix: 3
                                // digits in the standard and isAltMode layouts, 5 with
                                // extendedFormat.
                                mcMemoryChannel = EmbeddedStrings.ReadString(51924) + response.Substring(2, channelLength);
                                faFrequency = response.Substring(frequencyStart, frequencyLength);
                                double frequency = Convert.ToDouble(faFrequency);
                                // The offset field is parsed only when either clarifier status
                                // field holds its matching value. Otherwise ShowValue is not
                                // called and clarifierOffsetValue keeps its previous number.
                                if(rtClarifierStatus == EmbeddedStrings.ReadString(69889) || xtClarifierStatus == EmbeddedStrings.ReadString(69882)) {
                                    // Takes five characters from offsetStart; for example, "00150"
                                    // gives 150.0, which is shown through ShowValue and stored as
                                    // the int 150 in clarifierOffsetValue.
                                    double offset = Convert.ToDouble(response.Substring(offsetStart, 5));
                                    ShowValue(offset);
                                    clarifierOffsetValue = Convert.ToInt32(offset);
                                }
                                // Unlike the reply with prefix 40905, this path applies the
                                // frequency whatever the clarifier state is, after removing
                                // leading zeros in the same way.
                                ApplyPrimaryFrequency(frequency.ToString());
                                // The one-character mode is padded to two digits ("2" becomes
                                // "02") and given the same prefix that the mode-reply branch
                                // matches. RefreshButtonStyles therefore receives it in the same
                                // form as a direct mode reply.
                                mdCached = EmbeddedStrings.ReadString(51626) + response.Substring(modeIndex, 1).PadLeft(2, '0');
                                mdMode = response.Substring(modeIndex, 1).PadLeft(2, '0');
                                RefreshButtonStyles(mdCached);
                                ifGeneralInfo = response;
                                UpdateChannelDisplay(response);
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(51949)) {
                            // Mode 54332 is treated like the dualReceiver modes here. Outside
                            // those modes, any selector other than the main value is stored as the
                            // sub shift.
                            if(dualReceiver || CurrentMode == EmbeddedStrings.ReadString(54332)) {
                                if(!isSecondaryMode) {
                                    isIFShift = response;
                                } else {
                                    isIFSubShift = response;
                                }
                            } else if(selector == EmbeddedStrings.ReadString(23807)) {
                                isIFShift = response;
                            } else {
                                isIFSubShift = response;
                            }
                            UpdateStepSlider(response);
                        } else if(prefix == EmbeddedStrings.ReadString(211537)) {
                            UpdateOptionBoxes(response);
                        } else if(prefix == EmbeddedStrings.ReadString(51975)) {
                            // The first matching substring wins. A reply containing none of the
                            // five leaves all five message fields unchanged.
                            if(response.Contains(EmbeddedStrings.ReadString(20003))) {
                                km1Message = response;
                            } else if(response.Contains(EmbeddedStrings.ReadString(20010))) {
                                km2Message = response;
                            } else if(response.Contains(EmbeddedStrings.ReadString(20017))) {
                                km3Message = response;
                            } else if(response.Contains(EmbeddedStrings.ReadString(20024))) {
                                km4Message = response;
                            } else if(response.Contains(EmbeddedStrings.ReadString(20031))) {
                                km5Message = response;
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(52023)) {
                            kpKeyerPitch = response;
                            UpdateSecondSlider(response);
                        } else if(prefix == EmbeddedStrings.ReadString(51961)) {
                            krKeyer = response;
                            UpdateButtonStyle(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52035)) {
                            ksKeyerSpeed = response;
                            UpdateKeyerSpeedSlider(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52047)) {
                            lkLock = response;
                            UpdateLockState(response);
                        } else if(prefix == EmbeddedStrings.ReadString(51626)) {
                            // radioLink.LastModeResponse receives every mode reply before any
                            // filtering. Mode 54332 follows the dualReceiver rule. In the selector
                            // path only the main and sub values update a cache. BuildInfoFrames
                            // runs inside those branches and again at the end, so one reply can
                            // trigger it twice.
                            radioLink.LastModeResponse = response;
                            if(dualReceiver || CurrentMode == EmbeddedStrings.ReadString(54332)) {
                                if(isSecondaryMode) {
                                    mdSubCached = response;
                                    BuildInfoFrames();
                                    RefreshButtonStyles(mdSubCached);
                                } else {
                                    mdCached = response;
                                    RefreshButtonStyles(mdCached);
                                }
                            } else if(selector == EmbeddedStrings.ReadString(17677)) {
                                mdSubCached = response;
                                BuildInfoFrames();
                                RefreshButtonStyles(mdSubCached);
                            } else if(selector == EmbeddedStrings.ReadString(23807)) {
                                mdCached = response;
                                BuildInfoFrames();
                                RefreshButtonStyles(mdCached);
                            }
                            // Two follow-up queries follow every mode reply. Two more follow when
                            // the fourth character equals the string with id 17680.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(52122), true);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
                            if(response.Substring(3, 1) == EmbeddedStrings.ReadString(17680)) {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51954), true);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(52028), true);
                            }
                            BuildInfoFrames();
                        } else if(prefix == EmbeddedStrings.ReadString(52059)) {
                            UpdateVolume(response);
                            mgMicGain = response;
                        } else if(prefix == EmbeddedStrings.ReadString(52084)) {
                            // The main selector value updates the status field and every other
                            // value updates the level field. UpdateThreshold receives each reply
                            // either way.
                            if(selector == EmbeddedStrings.ReadString(23807)) {
                                mlMonitorStatus = response;
                            } else {
                                mlMonitorLevel = response;
                            }
                            UpdateThreshold(response);
                        } else if(prefix == EmbeddedStrings.ReadString(53295) || prefix == EmbeddedStrings.ReadString(53678)) {
                            // Two prefixes share this branch. An extendedFormat reply with prefix
                            // 53295 carries only a channel tag: a 5-digit channel at 2 and a
                            // 12-character name at 7, written to column 1 of that channel's row.
                            // Every other reply is a full channel record, with offsets chosen
                            // first by extendedFormat, then by isAltMode, then by the standard
                            // layout.
                            if(response.Substring(0, 2) == EmbeddedStrings.ReadString(53295) && extendedFormat) {
                                // Channel numbers are 1-based and rows are 0-based, so "00001"
                                // becomes row 0.
                                int tagRow = Convert.ToInt32(response.Substring(2, 5)) - 1;
                                ChannelTable2.Rows[tagRow][1] = response.Substring(7, 12);
                            } else {
                                string channelText = extendedFormat ? response.Substring(2, 5) : response.Substring(2, 3);
                                int rowIndex = Convert.ToInt32(channelText) - 1;
                                string frequencyText;
                                if(extendedFormat) frequencyText = response.Substring(7, 9);
                                else if(isAltMode) frequencyText = response.Substring(5, 9);
                                else frequencyText = response.Substring(5, 8);
                                // Parsing to int removes leading zeros. Nine digits at most is
                                // 999,999,999, well under the int maximum of 2,147,483,647, so
                                // every layout fits.
                                int frequencyValue = Convert.ToInt32(frequencyText);
                                frequencyText = Convert.ToString(frequencyValue);
                                // The first insertion goes before the last three digits; for
                                // example, "7074000" becomes "7074", the inserted text, then
                                // "000". The second insertion goes after the first 1, 2 or 3
                                // characters, depending on whether the new total length is 8, 9 or
                                // ChannelCount. Any other length gets no second insertion.
                                frequencyText = frequencyText.Insert(frequencyText.Length - 3, EmbeddedStrings.ReadString(17596));
                                if(frequencyText.Length == 8) frequencyText = frequencyText.Insert(1, EmbeddedStrings.ReadString(17593));
                                else if(frequencyText.Length == 9) frequencyText = frequencyText.Insert(2, EmbeddedStrings.ReadString(17593));
                                else if(frequencyText.Length == ChannelCount) frequencyText = frequencyText.Insert(3, EmbeddedStrings.ReadString(17593));
                                string modeText;
                                if(extendedFormat) modeText = response.Substring(23, 1);
                                else if(isAltMode) modeText = response.Substring(21, 1);
                                else modeText = response.Substring(20, 1);
                                modeText = ExpandCode(modeText);
                                string clarifierText;
                                if(extendedFormat) clarifierText = response.Substring(21, 2);
                                else if(isAltMode) clarifierText = response.Substring(19, 2);
                                else clarifierText = response.Substring(18, 2);
                                // The four known two-character codes are replaced with display
                                // text. Any other code is written to the table unchanged.
                                if(clarifierText == EmbeddedStrings.ReadString(53300)) clarifierText = EmbeddedStrings.ReadString(53305);
                                else if(clarifierText == EmbeddedStrings.ReadString(17646)) clarifierText = EmbeddedStrings.ReadString(53352);
                                else if(clarifierText == EmbeddedStrings.ReadString(23438)) clarifierText = EmbeddedStrings.ReadString(53397);
                                else if(clarifierText == EmbeddedStrings.ReadString(23483)) clarifierText = EmbeddedStrings.ReadString(53442);
                                string offsetText;
                                if(extendedFormat) offsetText = response.Substring(16, 5);
                                else if(isAltMode) offsetText = response.Substring(14, 5);
                                else offsetText = response.Substring(13, 5);
                                // The first five values go into columns looked up by name. The
                                // flag, tone, ctcss and shift values below use fixed column
                                // indexes 6 to 9, and the tag uses column 1.
                                ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(53165)] = channelText;
                                ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(53180)] = frequencyText;
                                ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(7116)] = modeText;
                                ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(53199)] = clarifierText;
                                ChannelTable2.Rows[rowIndex][EmbeddedStrings.ReadString(53232)] = offsetText;
                                string memoryFlag;
                                if(extendedFormat) memoryFlag = response.Substring(24, 1);
                                else if(isAltMode) memoryFlag = response.Substring(22, 1);
                                else memoryFlag = response.Substring(21, 1);
                                // The string with id 23807 gives one display value. Every other
                                // character, including unexpected ones, gives the second.
                                memoryFlag = memoryFlag == EmbeddedStrings.ReadString(23807) ? EmbeddedStrings.ReadString(53485) : EmbeddedStrings.ReadString(53492);
                                ChannelTable2.Rows[rowIndex][6] = memoryFlag;
                                string toneText;
                                if(extendedFormat) toneText = response.Substring(25, 1);
                                else if(isAltMode) toneText = response.Substring(23, 1);
                                else toneText = response.Substring(22, 1);
                                // Five tone codes have display text. Any other character is stored
                                // as it came.
                                if(toneText == EmbeddedStrings.ReadString(23807)) toneText = EmbeddedStrings.ReadString(53505);
                                else if(toneText == EmbeddedStrings.ReadString(17677)) toneText = EmbeddedStrings.ReadString(53524);
                                else if(toneText == EmbeddedStrings.ReadString(17654)) toneText = EmbeddedStrings.ReadString(53551);
                                else if(toneText == EmbeddedStrings.ReadString(17680)) toneText = EmbeddedStrings.ReadString(53570);
                                else if(toneText == EmbeddedStrings.ReadString(23810)) toneText = EmbeddedStrings.ReadString(53593);
                                ChannelTable2.Rows[rowIndex][7] = toneText;
                                // ctcssTone must already hold a reply of at least five characters.
                                // Null or shorter text throws here, which leaves this row with
                                // only its earlier columns updated and sends the exception to the
                                // outer catch.
                                ChannelTable2.Rows[rowIndex][8] = ctcssTone.Substring(3, 2);
                                string shiftText;
                                if(extendedFormat) shiftText = response.Substring(28, 1);
                                else if(isAltMode) shiftText = response.Substring(26, 1);
                                else shiftText = response.Substring(25, 1);
                                // Three shift codes are translated. Any other character is stored
                                // as it came.
                                if(shiftText == EmbeddedStrings.ReadString(23807)) shiftText = EmbeddedStrings.ReadString(53608);
                                else if(shiftText == EmbeddedStrings.ReadString(17677)) shiftText = EmbeddedStrings.ReadString(53623);
                                else if(shiftText == EmbeddedStrings.ReadString(17654)) shiftText = EmbeddedStrings.ReadString(53644);
                                ChannelTable2.Rows[rowIndex][9] = shiftText;
                                // With extendedFormat, the name is fetched by a separate query
                                // that passes false and uses the channel padded to five digits
                                // (row 0 becomes "00001"). A reply other than the string with id
                                // 52364 supplies the 12-character name at 7. isAltMode records
                                // carry the name at 28, so they must be at least 40 characters
                                // long. Standard records leave column 1 untouched.
                                if(extendedFormat) {
                                    string channelTag = Convert.ToString(rowIndex + 1).PadLeft(5, '0');
                                    string tagReply = radioLink.SendCommand(EmbeddedStrings.ReadString(53295) + channelTag + EmbeddedStrings.ReadString(18086), false);
                                    if(tagReply != EmbeddedStrings.ReadString(52364)) ChannelTable2.Rows[rowIndex][1] = tagReply.Substring(7, 12);
                                } else if(isAltMode) {
                                    ChannelTable2.Rows[rowIndex][1] = response.Substring(28, 12);
                                }
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(52117)) {
                            meterType = response;
                            ShowPanel(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52105)) {
                            mxMoxStatus = response;
                            RelayUpdate(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52131)) {
                            // The same side-matching rule applies as in the branch that stores
                            // bcAutoNotch. Outside dualReceiver modes, a reply for the side not
                            // shown is dropped without a UI update.
                            if(dualReceiver) {
                                UpdateSecondaryButton(response);
                                if(!isSecondaryMode) {
                                    naNarrowStatus = response;
                                } else {
                                    naSubNarrowStatus = response;
                                }
                            } else if(!isSecondaryMode) {
                                if(selector == EmbeddedStrings.ReadString(23807)) {
                                    UpdateSecondaryButton(response);
                                    naNarrowStatus = response;
                                }
                            } else if(selector == EmbeddedStrings.ReadString(17677)) {
                                UpdateSecondaryButton(response);
                                naSubNarrowStatus = response;
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(52145)) {
                            // Outside dualReceiver modes the two selector tests run independently,
                            // so a selector matching neither leaves both fields unchanged.
                            // UpdateVolumeControls runs for every reply. The next three branches
                            // follow this same pattern with their own fields and UI method.
                            if(dualReceiver) {
                                if(!isSecondaryMode) {
                                    nbStatus = response;
                                } else {
                                    nbSubStatus = response;
                                }
                            } else {
                                if(selector == EmbeddedStrings.ReadString(23807)) {
                                    nbStatus = response;
                                }
                                if(selector == EmbeddedStrings.ReadString(17677)) {
                                    nbSubStatus = response;
                                }
                            }
                            UpdateVolumeControls(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52159)) {
                            if(dualReceiver) {
                                if(!isSecondaryMode) {
                                    nbNoiseBlankerLevel = response;
                                } else {
                                    nbSubNoiseBlankerLevel = response;
                                }
                            } else {
                                if(selector == EmbeddedStrings.ReadString(23807)) {
                                    nbNoiseBlankerLevel = response;
                                }
                                if(selector == EmbeddedStrings.ReadString(17677)) {
                                    nbSubNoiseBlankerLevel = response;
                                }
                            }
                            UpdateVolumeSlider(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52173)) {
                            if(dualReceiver) {
                                if(!isSecondaryMode) {
                                    nrNoiseReductionStatus = response;
                                } else {
                                    nrNoiseReductionSubStatus = response;
                                }
                            } else {
                                if(selector == EmbeddedStrings.ReadString(23807)) {
                                    nrNoiseReductionStatus = response;
                                }
                                if(selector == EmbeddedStrings.ReadString(17677)) {
                                    nrNoiseReductionSubStatus = response;
                                }
                            }
                            UpdateRepeatControls(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52327)) {
                            if(dualReceiver) {
                                if(!isSecondaryMode) {
                                    nrNoiseReductionLevel = response;
                                } else {
                                    nrNoiseReductionSubLevel = response;
                                }
                            } else {
                                if(selector == EmbeddedStrings.ReadString(23807)) {
                                    nrNoiseReductionLevel = response;
                                }
                                if(selector == EmbeddedStrings.ReadString(17677)) {
                                    nrNoiseReductionSubLevel = response;
                                }
                            }
                            UpdateLevelSlider(response);
                        } else if(prefix == EmbeddedStrings.ReadString(51612)) {
                            // The frequency offsets match the parsing branch for prefix 51919. The
                            // mode character at 21, 20 or 23 becomes mdSubCached, prefixed with
                            // the string with id 72249 in dualReceiver modes and 156095 otherwise.
                            // extendedFormat always uses 156095. fbFrequency keeps the padded
                            // text, while the display receives the value with leading zeros
                            // removed.
                            oiOppositeBandInfo = response;
                            string value;
                            if(!extendedFormat) {
                                if(isAltMode) {
                                    value = response.Substring(5, 9);
                                    fbFrequency = value;
                                    ApplySecondaryFrequency(Convert.ToDouble(value).ToString());
                                    value = response.Substring(21, 1);
                                } else {
                                    value = response.Substring(5, 8);
                                    fbFrequency = value;
                                    ApplySecondaryFrequency(Convert.ToDouble(value).ToString());
                                    value = response.Substring(20, 1);
                                }
                                if(dualReceiver) {
                                    mdSubCached = EmbeddedStrings.ReadString(72249) + value;
                                } else {
                                    mdSubCached = EmbeddedStrings.ReadString(156095) + value;
                                }
                                // Button styles follow the sub mode only while the secondary side
                                // is shown. Otherwise the cache is updated without any visible
                                // change.
                                if(isSecondaryMode) {
                                    RefreshButtonStyles(mdSubCached);
                                }
                                oiOppositeBandInfo = response;
                            } else {
                                value = response.Substring(7, 9);
                                fbFrequency = value;
                                ApplySecondaryFrequency(Convert.ToDouble(value).ToString());
                                value = response.Substring(23, 1);
                                mdSubCached = EmbeddedStrings.ReadString(156095) + value;
                                if(isSecondaryMode) {
                                    RefreshButtonStyles(mdSubCached);
                                }
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(52187)) {
                            // Outside dualReceiver modes, any selector other than the main value
                            // is stored as the sub offset. The repeater-tone branch below uses the
                            // same rule.
                            if(dualReceiver) {
                                if(!isSecondaryMode) {
                                    osRepeaterOffset = response;
                                } else {
                                    osSubRepeaterOffset = response;
                                }
                            } else if(selector == EmbeddedStrings.ReadString(23807)) {
                                osRepeaterOffset = response;
                            } else {
                                osSubRepeaterOffset = response;
                            }
                            UpdateToneButton(response);
                        } else if(prefix == EmbeddedStrings.ReadString(67801)) {
                            if(dualReceiver) {
                                if(!isSecondaryMode) {
                                    ctRepeaterTone = response;
                                } else {
                                    ctSubRepeaterTone = response;
                                }
                            } else if(selector == EmbeddedStrings.ReadString(23807)) {
                                ctRepeaterTone = response;
                            } else {
                                ctSubRepeaterTone = response;
                            }
                            UpdateModeButton(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52201)) {
                            // With extendedFormat, one reply sets both the main and the sub preamp
                            // fields whatever its selector.
                            if(extendedFormat) {
                                PreAmp = response;
                                paSubPreAmp = response;
                            } else if(dualReceiver) {
                                if(!isSecondaryMode) {
                                    PreAmp = response;
                                } else {
                                    paSubPreAmp = response;
                                }
                            } else {
                                if(selector == EmbeddedStrings.ReadString(23807)) {
                                    PreAmp = response;
                                }
                                if(selector == EmbeddedStrings.ReadString(17677)) {
                                    paSubPreAmp = response;
                                }
                            }
                            UpdateStatusButton(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52215)) {
                            pbPlayBack = response;
                        } else if(prefix == EmbeddedStrings.ReadString(52227)) {
                            // Every reply of this prefix recomputes hasPendingUpdate. It is true
                            // only when the selector equals the string with id 17654, so any other
                            // selector clears it.
                            hasPendingUpdate = selector == EmbeddedStrings.ReadString(17654);
                            UpdateSlider(response);
                            pcRequestPowerOut = response;
                        } else if(prefix == EmbeddedStrings.ReadString(52239)) {
                            plProcessorLevel = response;
                            UpdateProcessorLevel(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52253)) {
                            // The main selector value goes to the processor status and any other
                            // value to the equalizer status.
                            if(selector == EmbeddedStrings.ReadString(23807)) {
                                prProcessorStatus = response;
                            } else {
                                prEqualizerStatus = response;
                            }
                            UpdateProcessorStatus(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52276)) {
                            // Mode 54332 follows the dualReceiver rule here, as it does in the
                            // branches for shift, mode and width.
                            if(dualReceiver || CurrentMode == EmbeddedStrings.ReadString(54332)) {
                                if(!isSecondaryMode) {
                                    raAttenuator = response;
                                } else {
                                    raSubAttenuator = response;
                                }
                            } else {
                                if(selector == EmbeddedStrings.ReadString(23807)) {
                                    raAttenuator = response;
                                }
                                if(selector == EmbeddedStrings.ReadString(17677)) {
                                    raSubAttenuator = response;
                                }
                            }
                            ApplyStatus(response);
                        } else if(prefix == EmbeddedStrings.ReadString(79015)) {
                            if(dualReceiver) {
                                if(!isSecondaryMode) {
                                    rfRoofingFilter = response;
                                } else {
                                    rfSubRoofingFilter = response;
                                }
                            } else {
                                if(selector == EmbeddedStrings.ReadString(23807)) {
                                    rfRoofingFilter = response;
                                }
                                if(selector == EmbeddedStrings.ReadString(17677)) {
                                    rfSubRoofingFilter = response;
                                }
                            }
                            UpdateButtonStates(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52290)) {
                            if(dualReceiver) {
                                if(!isSecondaryMode) {
                                    rgRFGain = response;
                                } else {
                                    rgSubRFGain = response;
                                }
                            } else {
                                if(selector == EmbeddedStrings.ReadString(23807)) {
                                    rgRFGain = response;
                                }
                                if(selector == EmbeddedStrings.ReadString(17677)) {
                                    rgSubRFGain = response;
                                }
                            }
                            UpdateSecondLevel(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52304)) {
                            // Replies are told apart by their first three characters. Only the
                            // keys stored in RadioInformation0, 1, 5 and 6 trigger further
                            // actions. The others are only cached.
                            string infoKey = response.Substring(0, 3);
                            if(infoKey == EmbeddedStrings.ReadString(227388)) {
                                RadioInformation0 = response;
                                if(RadioInformation0 == EmbeddedStrings.ReadString(52309)) {
                                    SetStatusVisible(EmbeddedStrings.ReadString(52309));
                                }
                            } else if(infoKey == EmbeddedStrings.ReadString(227395)) {
                                RadioInformation1 = response;
                                RefreshDisplay(response);
                            } else if(infoKey == EmbeddedStrings.ReadString(227402)) {
                                RadioInformation2 = response;
                            } else if(infoKey == EmbeddedStrings.ReadString(227409)) {
                                RadioInformation3 = response;
                            } else if(infoKey == EmbeddedStrings.ReadString(227416)) {
                                RadioInformation4 = response;
                            } else if(infoKey == EmbeddedStrings.ReadString(227423)) {
                                RadioInformation5 = response;
                                // Only in mode 42041, the first four characters are compared with
                                // two values. The matching one sets the status indicator to the
                                // main or sub selector string.
                                if(CurrentMode == EmbeddedStrings.ReadString(42041)) {
                                    if(response.Substring(0, 4) == EmbeddedStrings.ReadString(227451)) {
                                        SetStatusIndicator(EmbeddedStrings.ReadString(23807));
                                    }
                                    if(response.Substring(0, 4) == EmbeddedStrings.ReadString(227460)) {
                                        SetStatusIndicator(EmbeddedStrings.ReadString(17677));
                                    }
                                }
                            } else if(infoKey == EmbeddedStrings.ReadString(227430)) {
                                RadioInformation6 = response;
                                if(CurrentMode == EmbeddedStrings.ReadString(42041)) {
                                    if(response.Substring(0, 4) == EmbeddedStrings.ReadString(227469)) {
                                        SetStatusIndicator(EmbeddedStrings.ReadString(23807));
                                    }
                                    if(response.Substring(0, 4) == EmbeddedStrings.ReadString(227478)) {
                                        SetStatusIndicator(EmbeddedStrings.ReadString(17677));
                                    }
                                }
                            } else if(infoKey == EmbeddedStrings.ReadString(227437)) {
                                RadioInformation7 = response;
                            } else if(infoKey == EmbeddedStrings.ReadString(227444)) {
                                RadioInformation8 = response;
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(52341)) {
                            // While isBlinking is false, ProcessReading handles every meter reply
                            // and nothing is cached. Otherwise the selector picks one of ten
                            // ReadMeter fields. Only ReadMeter3 to ReadMeter9 are also passed to
                            // ApplyReading, and ReadMeter0 to ReadMeter2 are only stored.
                            if(!isBlinking) {
                                ProcessReading(response);
                            } else if(selector == EmbeddedStrings.ReadString(23807)) {
                                ReadMeter0 = response;
                            } else if(selector == EmbeddedStrings.ReadString(17677)) {
                                ReadMeter1 = response;
                            } else if(selector == EmbeddedStrings.ReadString(17654)) {
                                ReadMeter2 = response;
                            } else if(selector == EmbeddedStrings.ReadString(17680)) {
                                ReadMeter3 = response;
                                ApplyReading(response);
                            } else if(selector == EmbeddedStrings.ReadString(23810)) {
                                ReadMeter4 = response;
                                ApplyReading(response);
                            } else if(selector == EmbeddedStrings.ReadString(23813)) {
                                ReadMeter5 = response;
                                ApplyReading(response);
                            } else if(selector == EmbeddedStrings.ReadString(17651)) {
                                ReadMeter6 = response;
                                ApplyReading(response);
                            } else if(selector == EmbeddedStrings.ReadString(23816)) {
                                ReadMeter7 = response;
                                ApplyReading(response);
                            } else if(selector == EmbeddedStrings.ReadString(23819)) {
                                ReadMeter8 = response;
                                ApplyReading(response);
                            } else if(selector == EmbeddedStrings.ReadString(23822)) {
                                ReadMeter9 = response;
                                ApplyReading(response);
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(52428)) {
                            rsRadioStatus = response;
                        } else if(prefix == EmbeddedStrings.ReadString(52440)) {
                            UpdateRxClarifierStatus(response);
                            rtClarifierStatus = response;
                        } else if(prefix == EmbeddedStrings.ReadString(52470)) {
                            scScan = response;
                        } else if(prefix == EmbeddedStrings.ReadString(52496)) {
                            if(dualReceiver || CurrentMode == EmbeddedStrings.ReadString(54332)) {
                                if(!isSecondaryMode) {
                                    shWidth = response;
                                } else {
                                    shSubWidth = response;
                                }
                            } else {
                                if(selector == EmbeddedStrings.ReadString(23807)) {
                                    shWidth = response;
                                }
                                if(selector == EmbeddedStrings.ReadString(17677)) {
                                    shSubWidth = response;
                                }
                            }
                            ApplyBandUpdate(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52521)) {
                            smSMeter = response;
                        } else if(prefix == EmbeddedStrings.ReadString(52535)) {
                            // dualReceiver modes always call SetFrequencyValue. extendedFormat
                            // sends the main selector value to SetFrequencyValue and any other
                            // value to SetSecondaryValue as sub squelch. The standard layout
                            // always calls SetFrequencyValue, even when the selector matches
                            // neither field.
                            if(dualReceiver) {
                                if(!isSecondaryMode) {
                                    sqSquelch = response;
                                } else {
                                    sqSubSquelch = response;
                                }
                                SetFrequencyValue(response);
                            } else if(extendedFormat) {
                                if(selector == EmbeddedStrings.ReadString(23807)) {
                                    sqSquelch = response;
                                    SetFrequencyValue(response);
                                } else {
                                    sqSubSquelch = response;
                                    SetSecondaryValue(response);
                                }
                            } else {
                                if(selector == EmbeddedStrings.ReadString(23807)) {
                                    sqSquelch = response;
                                }
                                if(selector == EmbeddedStrings.ReadString(17677)) {
                                    sqSubSquelch = response;
                                }
                                SetFrequencyValue(response);
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(131390)) {
                            UpdateMemoryButton(response);
                            ftSplit = response;
                        } else if(prefix == EmbeddedStrings.ReadString(52547)) {
                            ApplyPrimaryButtonStyle(response);
                            tsTXWStatus = response;
                        } else if(prefix == EmbeddedStrings.ReadString(40213)) {
                            txSet = response;
                            // The selector character itself is passed on. In the branch for prefix
                            // 52304, the same method is called with the main and sub selector
                            // strings.
                            SetStatusIndicator(selector);
                        } else if(prefix == EmbeddedStrings.ReadString(52559)) {
                            ulUnlockPLLStatus = response;
                        } else if(prefix == EmbeddedStrings.ReadString(52595)) {
                            ApplyStatusUpdate(response);
                            voxDelay = response;
                        } else if(prefix == EmbeddedStrings.ReadString(211177)) {
                            ApplyFilterStyle(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52583)) {
                            ApplyStatusUpdate(response);
                            voxGain = response;
                        } else if(prefix == EmbeddedStrings.ReadString(67711)) {
                            SetModeFromCode(response);
                            vsVFOSelect = response;
                            // The query list depends on mode and side. Mode 54332 gets 23 queries.
                            // dualReceiver modes, or a main-side selector, get the first 21 of
                            // those. Any other selector gets a separate list of 20 sub-side
                            // queries. All of them go out in sequence before the next reply is
                            // read.
                            int[] queries;
                            if(CurrentMode == EmbeddedStrings.ReadString(54332)) {
                                queries = new[] { 51650, 52281, 52526, 68505, 52267, 52192, 51940, 51690, 51706, 68600, 51664, 52164, 52318, 52136, 52150, 51756, 51789, 52122, 52487, 51617, 51889, 51912, 51605 };
                            } else if(dualReceiver || selector == EmbeddedStrings.ReadString(23807)) {
                                queries = new[] { 51650, 52281, 52526, 68505, 52267, 52192, 51940, 51690, 51706, 68600, 51664, 52164, 52318, 52136, 52150, 51756, 51789, 52122, 52487, 51617, 51889 };
                            } else {
                                queries = new[] { 68747, 68910, 68946, 68756, 68901, 68892, 68838, 68774, 68785, 211573, 68765, 68883, 68919, 68865, 68874, 68796, 68807, 68856, 68928, 68829 };
                            }
                            foreach(int queryId in queries) {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(queryId), true);
                            }
                        } else if(prefix == EmbeddedStrings.ReadString(52571)) {
                            ApplyStatusUpdate(response);
                            voxStatus = response;
                        } else if(prefix == EmbeddedStrings.ReadString(227068)) {
                            UpdateGaugeStatus(response);
                        } else if(prefix == EmbeddedStrings.ReadString(52607)) {
                            // Unlike the branch for prefix 52458, only xtClarifierStatus is
                            // updated here. The same query with id 51912 is then sent again.
                            UpdateTxClarifierStatus(response);
                            xtClarifierStatus = response;
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
                        } else if(prefix == EmbeddedStrings.ReadString(227063)) {
                            // When the fourth character equals the string with id 23813, the fifth
                            // character maps to a span in the 1-2-5 sequence from 1 to 1000. A
                            // main selector sets sculanSpan and a sub selector sets
                            // sculanSpanVFOB. An unknown code leaves the span unchanged.
                            if(selector == EmbeddedStrings.ReadString(23807) && response.Substring(3, 1) == EmbeddedStrings.ReadString(23813)) {
                                string spanCode = response.Substring(4, 1);
                                if(spanCode == EmbeddedStrings.ReadString(23807)) sculanSpan = 1d;
                                else if(spanCode == EmbeddedStrings.ReadString(17677)) sculanSpan = 2d;
                                else if(spanCode == EmbeddedStrings.ReadString(17654)) sculanSpan = 5d;
                                else if(spanCode == EmbeddedStrings.ReadString(17680)) sculanSpan = 10d;
                                else if(spanCode == EmbeddedStrings.ReadString(23810)) sculanSpan = 20d;
                                else if(spanCode == EmbeddedStrings.ReadString(23813)) sculanSpan = 50d;
                                else if(spanCode == EmbeddedStrings.ReadString(17651)) sculanSpan = 100d;
                                else if(spanCode == EmbeddedStrings.ReadString(23816)) sculanSpan = 200d;
                                else if(spanCode == EmbeddedStrings.ReadString(23819)) sculanSpan = 500d;
                                else if(spanCode == EmbeddedStrings.ReadString(23822)) sculanSpan = 1000d;
                            }
                            // When the fourth character equals the string with id 17651 and the
                            // selector is the main value, sculanMode is set, but only in modes
                            // 54178 and 19780. Each of those two modes maps a different set of
                            // codes, and both fall back to the string with id 52131.
                            if(selector == EmbeddedStrings.ReadString(23807) && response.Substring(3, 1) == EmbeddedStrings.ReadString(17651)) {
                                if(CurrentMode == EmbeddedStrings.ReadString(54178)) {
                                    string scopeCode = response.Substring(4, 1);
                                    if(scopeCode == EmbeddedStrings.ReadString(17680)) sculanMode = EmbeddedStrings.ReadString(54165);
                                    else if(scopeCode == EmbeddedStrings.ReadString(17651)) sculanMode = EmbeddedStrings.ReadString(54203);
                                    else if(scopeCode == EmbeddedStrings.ReadString(23822)) sculanMode = EmbeddedStrings.ReadString(54216);
                                    else sculanMode = EmbeddedStrings.ReadString(52131);
                                } else if(CurrentMode == EmbeddedStrings.ReadString(19780)) {
                                    string scopeCode = response.Substring(4, 1);
                                    if(scopeCode == EmbeddedStrings.ReadString(23810)) sculanMode = EmbeddedStrings.ReadString(54165);
                                    else if(scopeCode == EmbeddedStrings.ReadString(23816)) sculanMode = EmbeddedStrings.ReadString(54203);
                                    else if(scopeCode == EmbeddedStrings.ReadString(23822)) sculanMode = EmbeddedStrings.ReadString(54216);
                                    else sculanMode = EmbeddedStrings.ReadString(52131);
                                }
                            }
                            if(selector == EmbeddedStrings.ReadString(17677) && response.Substring(3, 1) == EmbeddedStrings.ReadString(23813)) {
                                string spanCode = response.Substring(4, 1);
                                if(spanCode == EmbeddedStrings.ReadString(23807)) sculanSpanVFOB = 1d;
                                else if(spanCode == EmbeddedStrings.ReadString(17677)) sculanSpanVFOB = 2d;
                                else if(spanCode == EmbeddedStrings.ReadString(17654)) sculanSpanVFOB = 5d;
                                else if(spanCode == EmbeddedStrings.ReadString(17680)) sculanSpanVFOB = 10d;
                                else if(spanCode == EmbeddedStrings.ReadString(23810)) sculanSpanVFOB = 20d;
                                else if(spanCode == EmbeddedStrings.ReadString(23813)) sculanSpanVFOB = 50d;
                                else if(spanCode == EmbeddedStrings.ReadString(17651)) sculanSpanVFOB = 100d;
                                else if(spanCode == EmbeddedStrings.ReadString(23816)) sculanSpanVFOB = 200d;
                                else if(spanCode == EmbeddedStrings.ReadString(23819)) sculanSpanVFOB = 500d;
                                else if(spanCode == EmbeddedStrings.ReadString(23822)) sculanSpanVFOB = 1000d;
                            }
                        }
                    }
                    // The title is cleared on every pass that finishes without an exception. A
                    // timeout clears it as well.
                    UpdateTitle("");
                    // idleTimer is restarted only here. After more than 1000 ms since its last
                    // restart, the query with id 51912 is sent again, so it goes out about once a
                    // second however busy the dispatch is. A pass that throws skips this check.
                    if(idleTimer.ElapsedMilliseconds > 1000L) {
                        radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
                        idleTimer.Reset();
                        idleTimer.Start();
                    }
                } catch(TimeoutException) {
                    // Timeouts are neither logged nor counted toward errorCount.
                    UpdateTitle("");
                } catch(Exception ex) {
                    // An exception whose stack trace contains the string with id 67855 is ignored
                    // completely: it is not logged, not counted and not checked against the limit.
                    if(!ex.StackTrace.Contains(EmbeddedStrings.ReadString(67855))) {
                        // Logging and counting happen only while IsActive holds, so exceptions
                        // raised after shutdown has begun do not add to errorCount.
                        if(IsActive) {
                            string dataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                            // The file name string is appended straight to the folder path, so any
                            // separator between them has to be part of that string.
                            string logPath = dataFolder + EmbeddedStrings.ReadString(52612);
                            try {
                                if(File.Exists(logPath)) {
                                    long logSize = new FileInfo(logPath).Length;
                                    // 10485760 is 10 × 1024 × 1024 bytes. Above that size the file
                                    // is deleted, and the Append open below then starts a new one.
                                    if(logSize > 10485760L) {
                                        File.Delete(logPath);
                                    }
                                }
                                // FileMode.Append creates the file when it is missing. Closing the
                                // writer flushes the line and closes the stream before the using
                                // block disposes it again.
                                using(FileStream logStream = File.Open(logPath, FileMode.Append)) {
                                    StreamWriter writer = new StreamWriter(logStream);
                                    // Each entry holds the local time in the current culture's
                                    // format, the message, the stack trace and the response being
                                    // handled when the exception was thrown.
                                    writer.WriteLine(EmbeddedStrings.ReadString(52665) + Convert.ToString(DateTime.Now) + EmbeddedStrings.ReadString(52674) + ex.Message + EmbeddedStrings.ReadString(17024) + ex.StackTrace + EmbeddedStrings.ReadString(52691) + response);
                                    writer.Close();
                                }
                            } catch(IOException) {
                            } catch(UnauthorizedAccessException) {
                            }
                            // errorCount is a local that nothing in this method resets, so it
                            // counts logged exceptions since the method started, not consecutive
                            // ones.
                            errorCount++;
                        }
                        // The 21st counted exception calls ShowErrorAndReconnect and clears
                        // IsActive, so the loop exits when the while condition is next checked.
                        if(errorCount > 20) {
                            ShowErrorAndReconnect("");
                            IsActive = false;
                        }
                    }
                }
            }
        }
    }
}
