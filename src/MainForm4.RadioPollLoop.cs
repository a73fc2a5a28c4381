/*
 * Runs the radio's polling session. It waits until IsClosing is true, clears the six channel bars
 * and both queued write commands, and sends a start-up batch of queries through radioLink, adding
 * extra queries chosen by CurrentMode and isConnected. If a StartupMacro setting exists, it
 * applies it through SetFormat. While IsActive is true it then loops: it starts each worker thread
 * and timer handler for a connected aux port once, sends any queued k3WriteCommand or
 * k3WriteModeCommand, reads at most one reply, and dispatches that reply by its first two
 * characters into cached string fields, LayoutTable rows and UI update methods. Several branches
 * send follow-up queries whose replies come back through the same loop on later passes. A
 * TimeoutException only clears the title; other exceptions are logged to a size-capped file and
 * counted, and the 21st counted one ends the loop.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm4 : System.Windows.Forms.Form, IRecordStore {
        public void RunRadioPollLoop()
        {
            // This first loop blocks until IsClosing becomes true, checking again every LargeStep
            // milliseconds. Nothing after it runs until then, including the start-up queries.
            while (!IsClosing)
            {
                Thread.Sleep(LargeStep);
            }

            // Both queued write slots are set to the id 23807 string, the value the poll loop
            // compares against to decide whether a slot holds a command. Starting with that value
            // means the first pass sends neither slot.
            k3WriteCommand = EmbeddedStrings.ReadString(23807);
            k3WriteModeCommand = EmbeddedStrings.ReadString(23807);

            int errorCount = 0;
            // The six bars are zeroed before any reply arrives, so they start from zero rather
            // than from earlier values.
            channel2Bar.Value = 0;
            channel4Bar.Value = 0;
            channel3Bar.Value = 0;
            channel6Bar.Value = 0;
            alternateBar.Value = 0;
            channel1Bar.Value = 0;

            RefreshControlStates();

            // The start-up queries go out one after another, each with true as the second
            // argument. None of their return values is kept here, so their replies are only seen
            // when the poll loop reads and dispatches them. Ids 68487 and 51912 are each sent
            // twice in this batch.
            radioLink.SendCommand(EmbeddedStrings.ReadString(68487), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51638), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(68487), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51605), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51678), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(52564), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51631), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(52433), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(52600), true);

            // frFunctionRX is seeded with the id 211047 string before the remaining queries. A
            // later reply with the id 211136 prefix overwrites it with the radio's own reply.
            frFunctionRX = EmbeddedStrings.ReadString(211047);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51889), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(67704), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(211168), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(68521), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51617), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(211090), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(52220), true);
            radioLink.SendCommand(EmbeddedStrings.ReadString(51877), true);

            // Modes 42041 and 42112 share these four queries, and each then adds three of its own
            // below. Modes 42068 and 42139 get a different three. Any other mode gets only the
            // common batch plus the isConnected and 148301/148328 blocks.
            if (CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(68847), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(211542), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(211524), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(68829), true);
            }

            if (CurrentMode == EmbeddedStrings.ReadString(42041))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(67766), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(67729), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(67779), true);
            }

            if (CurrentMode == EmbeddedStrings.ReadString(42112))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(226780), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(209170), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(226793), true);
            }

            if (CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(42139))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(226806), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(226819), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(209194), true);
            }

            // With isConnected true, three more queries go out. Id 68847 is also in the
            // 42041/42112 block, so in those modes it is sent twice.
            if (isConnected)
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(52244), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(52258), true);
                radioLink.SendCommand(EmbeddedStrings.ReadString(68847), true);
            }

            if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
            {
                radioLink.SendCommand(EmbeddedStrings.ReadString(226832), true);
            }

            // A non-empty StartupMacro is passed to SetFormat once, after every start-up query has
            // gone out and before polling begins. A null or empty setting is skipped.
            if (!string.IsNullOrEmpty(ElmeLix.Properties.Settings.Default.StartupMacro))
            {
                SetFormat(ElmeLix.Properties.Settings.Default.StartupMacro);
            }

            // Each pass does five things in order: start any per-port worker threads not yet
            // started, send queued write commands, read at most one reply, dispatch that reply by
            // prefix, and send the periodic id 51912 query when more than a second has passed. The
            // loop ends once IsActive is false, including after the error limit at the bottom is
            // reached.
            while (IsActive)
            {
                // Each block pairs a port's connection flag with its own guard flag. The guard is
                // set after the thread starts, so later passes skip the block while the guard
                // stays true. If a guard were cleared, the next pass would attach the same timer
                // handler a second time.
                if (radioLink.IsAuxPort4Connected && !IsSyncing)
                {
                    // This block only subscribes the handler and starts the thread; statusTimer is
                    // not started in this method.
                    statusTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed3);
                    meterThread = new Thread(new ThreadStart(PollAuxPort4));
                    meterThread.Start();
                    IsSyncing = true;
                }
                // Port 2 gets ProcessAuxCommands on frequencyThread, guarded by IsPaused, with
                // OnReportTimerElapsed attached to frequencyTimer.
                if (radioLink.IsAuxPort2Connected && !IsPaused)
                {
                    frequencyTimer.Elapsed += new ElapsedEventHandler(OnReportTimerElapsed);
                    frequencyThread = new Thread(new ThreadStart(ProcessAuxCommands));
                    frequencyThread.Start();
                    IsPaused = true;
                }
                // Port 3 gets RunAuxPortLoop on modeThread, guarded by IsRefreshing, with
                // OnTimerElapsed4 attached to modeTimer.
                if (radioLink.IsAuxPort3Connected && !IsRefreshing)
                {
                    modeTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed4);
                    modeThread = new Thread(new ThreadStart(RunAuxPortLoop));
                    modeThread.Start();
                    IsRefreshing = true;
                }
                // Port 4 is checked a second time under its own guard, so a connected port 4 ends
                // up with two threads, meterThread and keyerThread, each started once.
                if (radioLink.IsAuxPort4Connected && !IsLoading)
                {
                    keyerTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed2);
                    keyerThread = new Thread(new ThreadStart(PollAuxPort));
                    keyerThread.Start();
                    IsLoading = true;
                }
                // Port 3 likewise gets a second thread, powerThread, beside modeThread, guarded
                // separately by IsSaving.
                if (radioLink.IsAuxPort3Connected && !IsSaving)
                {
                    powerTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed);
                    powerThread = new Thread(new ThreadStart(PollAuxPort3));
                    powerThread.Start();
                    IsSaving = true;
                }
                // Port 2 also gets a second thread, scopeThread, beside frequencyThread, guarded
                // separately by IsWaiting.
                if (radioLink.IsAuxPort2Connected && !IsWaiting)
                {
                    scopeTimer.Elapsed += new ElapsedEventHandler(OnPollTimerElapsed2);
                    scopeThread = new Thread(new ThreadStart(PollAuxPort2));
                    scopeThread.Start();
                    IsWaiting = true;
                }

                string oResponse;
                // frequencyValue is reset to 0 on each pass. The branches for ids 40905, 42166,
                // 51919 and 51612 overwrite it with a parsed frequency before using it.
                double frequencyValue = 0;

                // A queued command is sent only when its slot differs from the id 23807 string.
                // The slot is reset to that string right after, so a stored command goes out
                // exactly once. SendCommand's return value replaces oResponse, and if no bytes are
                // waiting below, that returned value is what gets dispatched.
                oResponse = k3WriteCommand;
                try
                {
                if (oResponse != EmbeddedStrings.ReadString(23807))
                {
                    oResponse = radioLink.SendCommand(oResponse, true);
                    k3WriteCommand = EmbeddedStrings.ReadString(23807);
                }
                // The mode slot follows the same send-once rule and runs after the first slot.
                // When both slots hold commands, this one's reply overwrites the first reply in
                // oResponse.
                oResponse = k3WriteModeCommand;
                if (oResponse != EmbeddedStrings.ReadString(23807))
                {
                    oResponse = radioLink.SendCommand(oResponse, true);
                    k3WriteModeCommand = EmbeddedStrings.ReadString(23807);
                }

                    // If more than two bytes are waiting, one ReadResponse replaces oResponse.
                    // Otherwise the loop sleeps ScaleFactor milliseconds, and dispatch runs on
                    // whatever oResponse already holds: either the id 23807 string from the mode
                    // slot or the reply of a command just sent. Any read reply that contains the
                    // id 51583 string anywhere is kept in returnedEXData before dispatch.
                    if (radioLink.BytesToRead() > 2)
                    {
                        oResponse = radioLink.ReadResponse();
                        if (oResponse.Contains(EmbeddedStrings.ReadString(51583)))
                        {
                            returnedEXData = oResponse;
                        }
                    }
                    else
                    {
                        // Sleeping only when fewer than three bytes are waiting keeps a quiet
                        // radio from turning the loop into a busy spin. A pass that did read a
                        // reply goes straight on to dispatch.
                        Thread.Sleep(ScaleFactor);
                    }

                    string reading_from_port = "";

                    // While IsFirstRun is true, every pass appends one line to a file under
                    // CommonApplicationData: the current time, the id 226892 string, then
                    // oResponse. This happens whether oResponse was just read or left over from
                    // the send step. FileMode.Append creates the file when missing, and closing
                    // the writer flushes the line.
                    if (IsFirstRun)
                    {
                        string logloc = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                        using (FileStream fs = File.Open(logloc + EmbeddedStrings.ReadString(226841), FileMode.Append))
                        {
                            StreamWriter m_streamWriter = new StreamWriter(fs);
                            m_streamWriter.WriteLine(Convert.ToString(DateTime.Now) + EmbeddedStrings.ReadString(226892) + oResponse);
                            m_streamWriter.Close();
                        }
                    }

                    // Replies equal to the id 226921 string, or two characters or shorter, skip
                    // dispatch. Since the length is above two, Substring(0, 2) and Substring(2, 1)
                    // always stay in range. Branches that read index 3 or later can still throw on
                    // a short reply; that lands in the outer catch and counts toward errorCount.
                    if (oResponse != EmbeddedStrings.ReadString(226921) & oResponse.Length > 2)
                    { //if i can usefully split off the first 2 letters, do it

                        // The two-character prefix is tested against one id string per branch, and
                        // only the first match is handled. A reply matching none falls through,
                        // leaving only UpdateTitle and the timer check for this pass.
                        reading_from_port = oResponse.Substring(0, 2);
                        if (reading_from_port == EmbeddedStrings.ReadString(51645))
                        {
                            // For prefix id 51645, the whole reply goes to UpdateToggleButton and
                            // is cached in AntennaTuner, with no mode or side selection.
                            UpdateToggleButton(oResponse);
                            AntennaTuner = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51659))
                        {
                            // In modes 42139 and 42068 IsCompact chooses the side: false stores
                            // into agAudio, true into agSubAudio, and UpdateFrequency runs either
                            // way. In other modes the third character decides: id 23807 picks
                            // agAudio, id 17677 picks agSubAudio. Any other character leaves both
                            // fields untouched and skips UpdateFrequency. Many branches below
                            // repeat this two-way rule.
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                {
                                    UpdateFrequency(oResponse);
                                    agAudio = oResponse;
                                }
                                else
                                {
                                    UpdateFrequency(oResponse);
                                    agSubAudio = oResponse;
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    UpdateFrequency(oResponse);
                                    agAudio = oResponse;
                                }
                                else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                {
                                    UpdateFrequency(oResponse);
                                    agSubAudio = oResponse;
                                }
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(211061))
                        {
                            // For prefix id 211061 both arms of the mode test are identical.
                            // IsCompact alone picks anAntenna or anSubAntenna, and
                            // UpdateAntennaStatus runs in every case.
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                {
                                    UpdateAntennaStatus(oResponse);
                                    anAntenna = oResponse;
                                }
                                else
                                {
                                    UpdateAntennaStatus(oResponse);
                                    anSubAntenna = oResponse;
                                }
                            }
                            else
                            {
                                if (!IsCompact)
                                {
                                    UpdateAntennaStatus(oResponse);
                                    anAntenna = oResponse;
                                }
                                else
                                {
                                    UpdateAntennaStatus(oResponse);
                                    anSubAntenna = oResponse;
                                }
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51673))
                        {
                            // Prefix id 51673 uses IsCompact in modes 42139 and 42068. In other
                            // modes the third character must agree with IsCompact: non-compact
                            // accepts only id 23807 and compact only id 17677. A reply for the
                            // other side is ignored, and ApplyWarningVisibility is not called for
                            // it.
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                {
                                    ApplyWarningVisibility(oResponse);
                                    bcAutoNotch = oResponse;
                                }
                                else
                                {
                                    ApplyWarningVisibility(oResponse);
                                    bcSubAutoNotch = oResponse;
                                }
                            }
                            else
                            {
                                if (!IsCompact)
                                {
                                    if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                    {
                                        ApplyWarningVisibility(oResponse);
                                        bcAutoNotch = oResponse;
                                    }
                                }
                                else
                                {
                                    if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                    {
                                        ApplyWarningVisibility(oResponse);
                                        bcSubAutoNotch = oResponse;
                                    }
                                }
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51685))
                        {
                            // For prefix id 51685, ApplyStatusButtonStyle sees the reply before it
                            // is cached in biBreakIn. No side selection applies.
                            ApplyStatusButtonStyle(oResponse);
                            biBreakIn = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51701))
                        {
                            // Prefix id 51701 reads the fourth character, so a three-character
                            // reply throws here. IsCompact picks the Sub pair of fields. Within
                            // each pair, id 23807 picks the plain notch field and any other
                            // character picks the Level field. HandleMessage runs in all four
                            // cases.
                            if (!IsCompact)
                            {
                                if (oResponse.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    HandleMessage(oResponse);
                                    bpManualNotch = oResponse;
                                }
                                else
                                {
                                    HandleMessage(oResponse);
                                    bpManualNotchLevel = oResponse;
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    HandleMessage(oResponse);
                                    bpSubManualNotch = oResponse;
                                }
                                else
                                {
                                    HandleMessage(oResponse);
                                    bpSubManualNotchLevel = oResponse;
                                }
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(67817))
                        {
                            // Prefix id 67817 is only cached. The memory-row branch later takes
                            // two characters from index 3 of ctcssTone, so that branch needs it to
                            // hold at least five characters.
                            ctcssTone = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51767))
                        {
                            // With isConnected true, prefix id 51767 only goes to UpdateDisplay2.
                            // Otherwise both IsCompact arms are identical. The fourth character
                            // (id 23807, 17677 or 17654) chooses which of coContourAPF,
                            // coContourLevel or coAPFLevel is cached and which status string is
                            // shown. UpdateDisplay2 runs even when no character matches.
                            if (isConnected) {
                                UpdateDisplay2(oResponse);
                            }
                            else
                            {
                                if (!IsCompact)
                                {
                                    if (oResponse.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
                                    {
                                        coContourAPF = oResponse;
                                        StatusText = EmbeddedStrings.ReadString(11053);
                                    }
                                    else if (oResponse.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
                                    {
                                        coContourLevel = oResponse;
                                        StatusText = EmbeddedStrings.ReadString(69707);
                                    }
                                    else if (oResponse.Substring(3, 1) == EmbeddedStrings.ReadString(17654))
                                    {
                                        coAPFLevel = oResponse;
                                        StatusText = EmbeddedStrings.ReadString(79803);
                                    }
                                    UpdateDisplay2(oResponse);
                                }
                                else
                                {
                                    if (oResponse.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
                                    {
                                        coContourAPF = oResponse;
                                        StatusText = EmbeddedStrings.ReadString(11053);
                                    }
                                    else if (oResponse.Substring(3, 1) == EmbeddedStrings.ReadString(17677))
                                    {
                                        coContourLevel = oResponse;
                                        StatusText = EmbeddedStrings.ReadString(69707);
                                    }
                                    else if (oResponse.Substring(3, 1) == EmbeddedStrings.ReadString(17654))
                                    {
                                        coAPFLevel = oResponse;
                                        StatusText = EmbeddedStrings.ReadString(79803);
                                    }
                                    UpdateDisplay2(oResponse);
                                }
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51846))
                        {
                            // For prefix id 51846, UpdateToggleButton2 sees the reply, then
                            // cwSideTone caches it, with no side selection.
                            UpdateToggleButton2(oResponse);
                            cwSideTone = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51583))
                        {
                            // Prefix id 51583 is routed three ways. Mode 54332 hands the reply to
                            // HandleMessage only if it contains id 227073. With isConnected, the
                            // two substring checks are independent, so one reply can update both
                            // sliders. Otherwise ApplyParameterValue always runs, and the
                            // mode-specific tests follow inside their own try block.
                            if (CurrentMode == EmbeddedStrings.ReadString(54332))
                            {
                                if (oResponse.Contains(EmbeddedStrings.ReadString(227073)))
                                {
                                    HandleMessage(oResponse);
                                }
                            }
                            else if (isConnected)
                            {
                                if (oResponse.Contains(EmbeddedStrings.ReadString(227090)))
                                {
                                    UpdateSecondarySlider(oResponse);
                                }
                                if (oResponse.Contains(EmbeddedStrings.ReadString(227107)))
                                {
                                    UpdateAuxSlider(oResponse);
                                }
                            }
                            else
                            {
                                ApplyParameterValue(oResponse);
                                // Exceptions inside this block are swallowed by the empty catch,
                                // so they never reach the outer handler or count toward
                                // errorCount. Each of the three chains stops at its first match.
                                // Modes 42068 and 42139 test the same substrings in every chain.
                                try
                                {
                                    if (CurrentMode == EmbeddedStrings.ReadString(42041) && oResponse.Contains(EmbeddedStrings.ReadString(76356)))
                                        HandleMessage(oResponse);
                                    else if (CurrentMode == EmbeddedStrings.ReadString(42112) && oResponse.Contains(EmbeddedStrings.ReadString(227124)))
                                        HandleMessage(oResponse);
                                    else if (CurrentMode == EmbeddedStrings.ReadString(42068) && oResponse.Contains(EmbeddedStrings.ReadString(209183)))
                                        HandleMessage(oResponse);
                                    else if (CurrentMode == EmbeddedStrings.ReadString(42139) && oResponse.Contains(EmbeddedStrings.ReadString(209183)))
                                        HandleMessage(oResponse);

                                    // In this chain and the next, mode 42112 has two tests. The
                                    // later one (id 227157 here, id 209159 below) only matches
                                    // when the earlier substring is absent, so a reply containing
                                    // both causes a single call.
                                    if (CurrentMode == EmbeddedStrings.ReadString(42041) && oResponse.Contains(EmbeddedStrings.ReadString(76395)))
                                        UpdateAuxSlider(oResponse);
                                    else if (CurrentMode == EmbeddedStrings.ReadString(42112) && oResponse.Contains(EmbeddedStrings.ReadString(227135)))
                                        UpdateAuxSlider(oResponse);
                                    else if (CurrentMode == EmbeddedStrings.ReadString(42068) && oResponse.Contains(EmbeddedStrings.ReadString(227146)))
                                        UpdateAuxSlider(oResponse);
                                    else if (CurrentMode == EmbeddedStrings.ReadString(42139) && oResponse.Contains(EmbeddedStrings.ReadString(227146)))
                                        UpdateAuxSlider(oResponse);
                                    else if (CurrentMode == EmbeddedStrings.ReadString(42112) && oResponse.Contains(EmbeddedStrings.ReadString(227157)))
                                        UpdateAuxSlider(oResponse);

                                    if (CurrentMode == EmbeddedStrings.ReadString(42041) && oResponse.Contains(EmbeddedStrings.ReadString(76367)))
                                        UpdateSecondarySlider(oResponse);
                                    else if (CurrentMode == EmbeddedStrings.ReadString(42112) && oResponse.Contains(EmbeddedStrings.ReadString(227168)))
                                        UpdateSecondarySlider(oResponse);
                                    else if (CurrentMode == EmbeddedStrings.ReadString(42068) && oResponse.Contains(EmbeddedStrings.ReadString(227179)))
                                        UpdateSecondarySlider(oResponse);
                                    else if (CurrentMode == EmbeddedStrings.ReadString(42139) && oResponse.Contains(EmbeddedStrings.ReadString(227179)))
                                        UpdateSecondarySlider(oResponse);
                                    else if (CurrentMode == EmbeddedStrings.ReadString(42112) && oResponse.Contains(EmbeddedStrings.ReadString(209159)))
                                        UpdateSecondarySlider(oResponse);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(40905))
                        {
                            // For prefix id 40905, when rtClarifierStatus equals the id 69889
                            // string the frequency display is left unchanged. This is the same
                            // test the id 51919 branch uses to show the clarifier offset.
                            // Otherwise ExtractFrequencyA's text is cached raw in faFrequency,
                            // then converted to double and back, which drops leading zeros:
                            // "014074000" becomes "14074000". Non-numeric text throws
                            // FormatException into the outer catch.
                            if (rtClarifierStatus != EmbeddedStrings.ReadString(69889))
                            {
                                oResponse = ExtractFrequencyA(oResponse);
                                faFrequency = oResponse;
                                frequencyValue = Convert.ToDouble(oResponse);
                                oResponse = frequencyValue.ToString();
                                UpdateFrequencyDisplay(oResponse);
                            }
                            // BuildFrequencyCommands runs even when the display update above was
                            // skipped.
                            BuildFrequencyCommands();
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(42166))
                        {
                            // Prefix id 42166 has no clarifier test. ExtractFrequencyB's text is
                            // cached raw in fbFrequency, its zero-stripped form goes to
                            // UpdateSecondaryFrequency, and the frequency commands are rebuilt.
                            oResponse = ExtractFrequencyB(oResponse);
                            fbFrequency = oResponse;
                            frequencyValue = Convert.ToDouble(oResponse);
                            oResponse = frequencyValue.ToString();
                            UpdateSecondaryFrequency(oResponse);
                            BuildFrequencyCommands();
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(211136))
                        {
                            // Prefix id 211136 replaces the seeded frFunctionRX, calls
                            // HandleModeChange, and at once sends three follow-up queries. When
                            // the third character is id 17654 or 17680, it also sends four more,
                            // the same ids that open the 20-id list in the id 67711 branch. Their
                            // replies return through this loop on later passes.
                            frFunctionRX = oResponse;
                            HandleModeChange(oResponse);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51789), true);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51800), true);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51756), true);
                            if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17654) || oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17680))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68747), true);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68910), true);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68946), true);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68756), true);
                            }
                            // In compact layout, the secondary frequency is refreshed from the
                            // last cached opposite-band reply. The frequency field starts at
                            // index 5, 9 digits when isConnected and 8 otherwise, or 9 digits at
                            // index 7 in mode 148357, and is parsed as in the reply's own handling.
                            // oiOppositeBandInfo must already hold a reply that long, or Substring
                            // throws.
                            if (IsCompact)
                            {
                                string subFrequency;
                                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                                {
                                    if (isConnected)
                                        subFrequency = oiOppositeBandInfo.Substring(5, 9);
                                    else
                                        subFrequency = oiOppositeBandInfo.Substring(5, 8);
                                }
                                else
                                {
                                    subFrequency = oiOppositeBandInfo.Substring(7, 9);
                                }
                                UpdateSecondaryFrequency(Convert.ToDouble(subFrequency).ToString());
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51872))
                        {
                            // Prefix id 51872 is only cached in fsFastStep.
                            fsFastStep = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51884))
                        {
                            // Prefix ids 51884 and 131390 both feed UpdateSplitButton and ftSplit;
                            // only this one also rebuilds the frequency commands.
                            UpdateSplitButton(oResponse);
                            ftSplit = oResponse;
                            BuildFrequencyCommands();
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51898))
                        {
                            // UpdateFirstStatus runs on every prefix id 51898 reply before a side
                            // is chosen, so it sees replies for both sides. Modes 42139 and 42068
                            // choose by IsCompact. Other modes choose by the third character,
                            // where anything other than id 23807 goes to gtSubAGC.
                            UpdateFirstStatus(oResponse);
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                    AgcMode = oResponse;
                                else
                                    gtSubAGC = oResponse;
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                    AgcMode = oResponse;
                                else
                                    gtSubAGC = oResponse;
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51919))
                        {
                            // Prefix id 51919 replies are accepted only at one exact length, which
                            // fixes every field offset: 27 characters with isConnected outside
                            // mode 148357, 29 in mode 148357, and 26 without isConnected. Replies
                            // of any other length are dropped without notice. The exact length
                            // keeps every fixed Substring below in range.
                            if (isConnected)
                            {
                                if (CurrentMode != EmbeddedStrings.ReadString(148357))
                                {
                                    if (oResponse.Substring(0, 2) == EmbeddedStrings.ReadString(51919) && oResponse.Length == 27)
                                    {
                                        // In the 27-character form, characters 2 to 4 are the
                                        // memory channel, appended to id 51924. Characters 5 to 13
                                        // are the frequency, 14 to 18 the offset, and 21 the mode
                                        // character. For example, a mode character "2" pads to
                                        // "02", so mdMode is "02" and mdCached is the id 51626
                                        // string followed by "02".
                                        ifGeneralInfo = oResponse;
                                        mcMemoryChannel = EmbeddedStrings.ReadString(51924) + oResponse.Substring(2, 3);
                                        faFrequency = oResponse.Substring(5, 9);
                                        frequencyValue = Convert.ToDouble(faFrequency);
                                        if (rtClarifierStatus == EmbeddedStrings.ReadString(69889) || xtClarifierStatus == EmbeddedStrings.ReadString(69882))
                                        {
                                            // The offset is used only when rtClarifierStatus
                                            // equals id 69889 or xtClarifierStatus equals id
                                            // 69882. The five characters are parsed as a double
                                            // for SetValueDisplay, then converted to int: "00100"
                                            // gives 100.0 and then 100. Otherwise
                                            // clarifierOffsetValue keeps its previous value.
                                            double clarifierOffset = Convert.ToDouble(oResponse.Substring(14, 5));
                                            SetValueDisplay(clarifierOffset);
                                            clarifierOffsetValue = Convert.ToInt32(clarifierOffset);
                                        }
                                        string frequencyText = frequencyValue.ToString();
                                        UpdateFrequencyDisplay(frequencyText);
                                        mdCached = EmbeddedStrings.ReadString(51626) + oResponse.Substring(21, 1).PadLeft(2, '0');
                                        mdMode = oResponse.Substring(21, 1).PadLeft(2, '0');
                                        UpdateDisplay(mdCached);
                                        ifGeneralInfo = oResponse;
                                        UpdateChannelDisplay(oResponse);
                                    }
                                }
                                else
                                {
                                    // The 29-character form has a five-digit channel (2 to 6),
                                    // which shifts every later field two places right: frequency 7
                                    // to 15, offset 16 to 20, mode character 23.
                                    if (oResponse.Substring(0, 2) == EmbeddedStrings.ReadString(51919) && oResponse.Length == 29)
                                    {
                                        ifGeneralInfo = oResponse;
                                        mcMemoryChannel = EmbeddedStrings.ReadString(51924) + oResponse.Substring(2, 5);
                                        faFrequency = oResponse.Substring(7, 9);
                                        frequencyValue = Convert.ToDouble(faFrequency);
                                        if (rtClarifierStatus == EmbeddedStrings.ReadString(69889) || xtClarifierStatus == EmbeddedStrings.ReadString(69882))
                                        {
                                            double clarifierOffset = Convert.ToDouble(oResponse.Substring(16, 5));
                                            SetValueDisplay(clarifierOffset);
                                            clarifierOffsetValue = Convert.ToInt32(clarifierOffset);
                                        }
                                        string frequencyText = frequencyValue.ToString();
                                        UpdateFrequencyDisplay(frequencyText);
                                        mdCached = EmbeddedStrings.ReadString(51626) + oResponse.Substring(23, 1).PadLeft(2, '0');
                                        mdMode = oResponse.Substring(23, 1).PadLeft(2, '0');
                                        UpdateDisplay(mdCached);
                                        ifGeneralInfo = oResponse;
                                        UpdateChannelDisplay(oResponse);
                                    }
                                }
                            }
                            else
                            {
                                // Without isConnected, the channel has three digits and the
                                // frequency eight (5 to 12). The offset starts at 13 and the mode
                                // character sits at 20, one place left of the 27-character form.
                                // This branch does not test for mode 148357.
                                if (oResponse.Substring(0, 2) == EmbeddedStrings.ReadString(51919) && oResponse.Length == 26)
                                {
                                    ifGeneralInfo = oResponse;
                                    mcMemoryChannel = EmbeddedStrings.ReadString(51924) + oResponse.Substring(2, 3);
                                    faFrequency = oResponse.Substring(5, 8);
                                    frequencyValue = Convert.ToDouble(faFrequency);
                                    if (rtClarifierStatus == EmbeddedStrings.ReadString(69889) || xtClarifierStatus == EmbeddedStrings.ReadString(69882))
                                    {
                                        double clarifierOffset = Convert.ToDouble(oResponse.Substring(13, 5));
                                        SetValueDisplay(clarifierOffset);
                                        clarifierOffsetValue = Convert.ToInt32(clarifierOffset);
                                    }
                                    string frequencyText = frequencyValue.ToString();
                                    UpdateFrequencyDisplay(frequencyText);
                                    mdCached = EmbeddedStrings.ReadString(51626) + oResponse.Substring(20, 1).PadLeft(2, '0');
                                    mdMode = oResponse.Substring(20, 1).PadLeft(2, '0');
                                    UpdateDisplay(mdCached);
                                    ifGeneralInfo = oResponse;
                                    UpdateChannelDisplay(oResponse);
                                }
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51949))
                        {
                            // Prefix id 51949 extends the IsCompact rule to mode 54332. In other
                            // modes, a third character other than id 23807 goes to isIFSubShift.
                            // UpdateIfShift runs in every case.
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
                            {
                                if (!IsCompact)
                                    isIFShift = oResponse;
                                else
                                    isIFSubShift = oResponse;
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                    isIFShift = oResponse;
                                else
                                    isIFSubShift = oResponse;
                            }
                            UpdateIfShift(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(211537))
                        {
                            // Prefix id 211537, like id 211177 further down, only calls
                            // SetVisualFilter; nothing is cached.
                            SetVisualFilter(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51975))
                        {
                            // Prefix id 51975 replies are filed by content. The first of ids
                            // 20003, 20010, 20017, 20024 and 20031 found anywhere in the reply
                            // picks km1Message to km5Message. A reply containing none of them is
                            // dropped.
                            if (oResponse.Contains(EmbeddedStrings.ReadString(20003)))
                                km1Message = oResponse;
                            else if (oResponse.Contains(EmbeddedStrings.ReadString(20010)))
                                km2Message = oResponse;
                            else if (oResponse.Contains(EmbeddedStrings.ReadString(20017)))
                                km3Message = oResponse;
                            else if (oResponse.Contains(EmbeddedStrings.ReadString(20024)))
                                km4Message = oResponse;
                            else if (oResponse.Contains(EmbeddedStrings.ReadString(20031)))
                                km5Message = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52023))
                        {
                            // The four prefixes ids 52023, 51961, 52035 and 52047 each cache the
                            // reply and pass it to one update method, with no side selection.
                            kpKeyerPitch = oResponse;
                            ApplySecondSliderValue(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51961))
                        {
                            krKeyer = oResponse;
                            UpdateModeButton(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52035))
                        {
                            ksKeyerSpeed = oResponse;
                            ApplyFirstSliderValue(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52047))
                        {
                            lkLock = oResponse;
                            UpdateIndicators(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51626))
                        {
                            // Every prefix id 51626 reply is stored on radioLink as
                            // LastModeResponse before any test. In modes 42139, 42068 and 54332,
                            // IsCompact picks mdSubCached or mdCached. Elsewhere the third
                            // character picks, and a character matching neither id updates no
                            // cache and no display.
                            radioLink.LastModeResponse = oResponse;
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
                            {
                                if (IsCompact)
                                {
                                    mdSubCached = oResponse;
                                    BuildFrequencyCommands();
                                    UpdateDisplay(mdSubCached);
                                }
                                else
                                {
                                    mdCached = oResponse;
                                    UpdateDisplay(mdCached);
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                {
                                    mdSubCached = oResponse;
                                    BuildFrequencyCommands();
                                    UpdateDisplay(mdSubCached);
                                }
                                else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    mdCached = oResponse;
                                    BuildFrequencyCommands();
                                    UpdateDisplay(mdCached);
                                }
                            }
                            // Two queries follow every id 51626 reply, plus two more when the
                            // fourth character is id 17680. A three-character reply throws at that
                            // test, after the first two queries have gone out.
                            // BuildFrequencyCommands then runs again, including on paths that
                            // already called it above.
                            radioLink.SendCommand(EmbeddedStrings.ReadString(52122), true);
                            radioLink.SendCommand(EmbeddedStrings.ReadString(52487), true);
                            if (oResponse.Substring(3, 1) == EmbeddedStrings.ReadString(17680))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(51954), true);
                                radioLink.SendCommand(EmbeddedStrings.ReadString(52028), true);
                            }
                            BuildFrequencyCommands();
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52059))
                        {
                            // For prefix id 52059, ApplyFourthSliderValue runs, then mgMicGain
                            // caches the reply.
                            ApplyFourthSliderValue(oResponse);
                            mgMicGain = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52084))
                        {
                            // For prefix id 52084, a third character of id 23807 goes to
                            // mlMonitorStatus and anything else to mlMonitorLevel.
                            // UpdateOptionState sees both kinds.
                            if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                            {
                                mlMonitorStatus = oResponse;
                            }
                            else
                            {
                                mlMonitorLevel = oResponse;
                            }
                            UpdateOptionState(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(53295) || reading_from_port == EmbeddedStrings.ReadString(53678))
                        {
                            // Prefixes 53295 and 53678 fill a LayoutTable row. In mode 148357, a
                            // 53295 reply only sets the name column (index 1) from twelve
                            // characters at index 7. Its channel digits 2 to 6, minus one, give
                            // the row, so "00001" writes row 0. A row number outside the table
                            // throws into the outer catch.
                            if (oResponse.Substring(0, 2) == EmbeddedStrings.ReadString(53295) && CurrentMode == EmbeddedStrings.ReadString(148357))
                            {
                                string mr_memloc = oResponse.Substring(2, 5);
                                int mr_mem = Convert.ToInt32(mr_memloc) - 1; //index start at 0 so we subtract 1 here.
                                LayoutTable.Rows[mr_mem][1] = oResponse.Substring(7, 12);
                            }
                            else
                            {
                                // Every other case decodes a full memory entry. Mode 148357 uses a
                                // five-digit channel, so its fields sit two places right of the
                                // isConnected form. The isConnected form in turn sits one place
                                // right of the eight-digit-frequency form used without
                                // isConnected.
                                string mr_memloc;
                                int mr_mem;
                                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                                {
                                    mr_memloc = oResponse.Substring(2, 5);
                                    mr_mem = Convert.ToInt32(mr_memloc) - 1; //index start at 0 so we subtract 1 here.
                                }
                                else
                                {
                                    mr_memloc = oResponse.Substring(2, 3);
                                    mr_mem = Convert.ToInt32(mr_memloc) - 1; //index start at 0 so we subtract 1 here.
                                }
                                string mr_readingspot;
                                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                                    mr_readingspot = oResponse.Substring(7, 9);
                                else if (isConnected)
                                    mr_readingspot = oResponse.Substring(5, 9);
                                else
                                    mr_readingspot = oResponse.Substring(5, 8);
                                // Parsing the digits as int drops leading zeros; nine digits are
                                // at most 999,999,999, which fits in int. The id 17596 string is
                                // inserted three characters from the end: "014074000" becomes
                                // "14074000", and the insert falls between "14074" and "000". A
                                // second string, id 17593, is inserted at index 1, 2 or 3 when the
                                // result's length is 8, 9 or ScaleFactor. Any other length gets no
                                // second insert.
                                int mr_readingspot_conversion = Convert.ToInt32(mr_readingspot);
                                mr_readingspot = Convert.ToString(mr_readingspot_conversion);
                                mr_readingspot = mr_readingspot.Insert(mr_readingspot.Length - 3, EmbeddedStrings.ReadString(17596));
                                if (mr_readingspot.Length == 8)
                                    mr_readingspot = mr_readingspot.Insert(1, EmbeddedStrings.ReadString(17593));
                                else if (mr_readingspot.Length == 9)
                                    mr_readingspot = mr_readingspot.Insert(2, EmbeddedStrings.ReadString(17593));
                                else if (mr_readingspot.Length == ScaleFactor)
                                    mr_readingspot = mr_readingspot.Insert(3, EmbeddedStrings.ReadString(17593));
                                string mr_readingspot2;
                                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                                    mr_readingspot2 = oResponse.Substring(23, 1);
                                else if (isConnected)
                                    mr_readingspot2 = oResponse.Substring(21, 1);
                                else
                                    mr_readingspot2 = oResponse.Substring(20, 1);
                                // The one-character mode field goes through LabelFromCode. The
                                // two-character field read next is translated through four fixed
                                // id pairs, and a value matching none is stored unchanged.
                                mr_readingspot2 = LabelFromCode(mr_readingspot2);
                                string mr_readingspot3;
                                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                                    mr_readingspot3 = oResponse.Substring(21, 2);
                                else if (isConnected)
                                    mr_readingspot3 = oResponse.Substring(19, 2);
                                else
                                    mr_readingspot3 = oResponse.Substring(18, 2);

                                if (mr_readingspot3 == EmbeddedStrings.ReadString(53300))
                                    mr_readingspot3 = EmbeddedStrings.ReadString(53305);
                                else if (mr_readingspot3 == EmbeddedStrings.ReadString(17646))
                                    mr_readingspot3 = EmbeddedStrings.ReadString(53352);
                                else if (mr_readingspot3 == EmbeddedStrings.ReadString(23438))
                                    mr_readingspot3 = EmbeddedStrings.ReadString(53397);
                                else if (mr_readingspot3 == EmbeddedStrings.ReadString(23483))
                                    mr_readingspot3 = EmbeddedStrings.ReadString(53442);

                                string mr_readingspot4;
                                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                                    mr_readingspot4 = oResponse.Substring(16, 5);
                                else if (isConnected)
                                    mr_readingspot4 = oResponse.Substring(14, 5);
                                else
                                    mr_readingspot4 = oResponse.Substring(13, 5);
                                // These five values are written to columns by name; the later ones
                                // use numeric column indexes. The five-character offset field is
                                // stored exactly as read, without parsing.
                                LayoutTable.Rows[mr_mem][EmbeddedStrings.ReadString(53165)] = mr_memloc;
                                LayoutTable.Rows[mr_mem][EmbeddedStrings.ReadString(53180)] = mr_readingspot;
                                LayoutTable.Rows[mr_mem][EmbeddedStrings.ReadString(7116)] = mr_readingspot2;
                                LayoutTable.Rows[mr_mem][EmbeddedStrings.ReadString(53199)] = mr_readingspot3;
                                LayoutTable.Rows[mr_mem][EmbeddedStrings.ReadString(53232)] = mr_readingspot4;

                                string mr_readingspot6;
                                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                                    mr_readingspot6 = oResponse.Substring(24, 1);
                                else if (isConnected)
                                    mr_readingspot6 = oResponse.Substring(22, 1);
                                else
                                    mr_readingspot6 = oResponse.Substring(21, 1);
                                // This column always receives one of two strings: id 53485 when
                                // the character is the id 23807 string, and id 53492 for any other
                                // character.
                                mr_readingspot6 = mr_readingspot6 == EmbeddedStrings.ReadString(23807) ? EmbeddedStrings.ReadString(53485) : EmbeddedStrings.ReadString(53492);
                                LayoutTable.Rows[mr_mem][6] = mr_readingspot6;

                                string mr_readingspot7;
                                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                                    mr_readingspot7 = oResponse.Substring(25, 1);
                                else if (isConnected)
                                    mr_readingspot7 = oResponse.Substring(23, 1);
                                else
                                    mr_readingspot7 = oResponse.Substring(22, 1);
                                // Five codes map to display strings, and any other character is
                                // stored as read. Column 8 then takes two characters from the last
                                // cached ctcssTone rather than from this reply, so it reflects the
                                // most recent tone reply seen.
                                if (mr_readingspot7 == EmbeddedStrings.ReadString(23807))
                                    mr_readingspot7 = EmbeddedStrings.ReadString(53505);
                                else if (mr_readingspot7 == EmbeddedStrings.ReadString(17677))
                                    mr_readingspot7 = EmbeddedStrings.ReadString(53524);
                                else if (mr_readingspot7 == EmbeddedStrings.ReadString(17654))
                                    mr_readingspot7 = EmbeddedStrings.ReadString(53551);
                                else if (mr_readingspot7 == EmbeddedStrings.ReadString(17680))
                                    mr_readingspot7 = EmbeddedStrings.ReadString(53570);
                                else if (mr_readingspot7 == EmbeddedStrings.ReadString(23810))
                                    mr_readingspot7 = EmbeddedStrings.ReadString(53593);
                                LayoutTable.Rows[mr_mem][7] = mr_readingspot7;
                                LayoutTable.Rows[mr_mem][8] = ctcssTone.Substring(3, 2);
                                string mr_readingspot9;
                                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                                    mr_readingspot9 = oResponse.Substring(28, 1);
                                else if (isConnected)
                                    mr_readingspot9 = oResponse.Substring(26, 1);
                                else
                                    mr_readingspot9 = oResponse.Substring(25, 1);
                                // Three codes map to display strings, and any other character is
                                // kept as read.
                                if (mr_readingspot9 == EmbeddedStrings.ReadString(23807))
                                    mr_readingspot9 = EmbeddedStrings.ReadString(53608);
                                else if (mr_readingspot9 == EmbeddedStrings.ReadString(17677))
                                    mr_readingspot9 = EmbeddedStrings.ReadString(53623);
                                else if (mr_readingspot9 == EmbeddedStrings.ReadString(17654))
                                    mr_readingspot9 = EmbeddedStrings.ReadString(53644);
                                LayoutTable.Rows[mr_mem][9] = mr_readingspot9;
                                //index 1 - mem name
                                if (CurrentMode == EmbeddedStrings.ReadString(148357))
                                {
                                    // In mode 148357 the name comes from a direct query. The row
                                    // number plus one is re-padded to five digits (row 4 gives
                                    // "00005") and framed by ids 53295 and 18086. Unlike the other
                                    // calls here, this passes false and uses SendCommand's
                                    // returned string. Unless that string equals id 52364, twelve
                                    // characters from index 7 become the name. With isConnected,
                                    // the name is already in the reply at 28 to 39; without it,
                                    // the name column is left as it was.
                                    string mr_memloc1 = System.Convert.ToString(mr_mem + 1).PadLeft(5, '0');
                                    string read_str = radioLink.SendCommand(EmbeddedStrings.ReadString(53295) + mr_memloc1 + EmbeddedStrings.ReadString(18086), false);
                                    if (read_str != EmbeddedStrings.ReadString(52364)) LayoutTable.Rows[mr_mem][1] = read_str.Substring(7, 12);
                                }
                                else if (isConnected)
                                {
                                    LayoutTable.Rows[mr_mem][1] = oResponse.Substring(28, 12);
                                }
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52117))
                        {
                            // Prefix ids 52117 and 52105 each cache the reply and hand it to one
                            // update method, with no side selection.
                            meterType = oResponse;
                            ShowPage(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52105))
                        {
                            mxMoxStatus = oResponse;
                            UpdateStatusButton(oResponse); // update the button
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52131))
                        {
                            // Prefix id 52131 follows the same rule as id 51673. Outside modes
                            // 42139 and 42068, the third character must agree with IsCompact or
                            // the reply is ignored.
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                { //main dial
                                    UpdateLanguageButton(oResponse);
                                    naNarrowStatus = oResponse;
                                }
                                else
                                { //sub dial
                                    UpdateLanguageButton(oResponse);
                                    naSubNarrowStatus = oResponse;
                                }
                            }
                            else
                            {
                                if (!IsCompact)
                                { //main dial
                                    if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                    {
                                        UpdateLanguageButton(oResponse);
                                        naNarrowStatus = oResponse;
                                    }
                                }
                                else
                                { //sub dial
                                    if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                    {
                                        UpdateLanguageButton(oResponse);
                                        naSubNarrowStatus = oResponse;
                                    }
                                }
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52145))
                        {
                            // Prefixes 52145, 52159, 52173 and 52327 share one rule. In modes
                            // 42139 and 42068, IsCompact picks the field. Elsewhere, two
                            // independent third-character tests pick it, so a character matching
                            // neither updates no field. The update method after the tests runs in
                            // every case.
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                { //main dial
                                    nbStatus = oResponse;
                                }
                                else
                                { //sub dial
                                    nbSubStatus = oResponse;
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    nbStatus = oResponse;
                                }
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                {
                                    nbSubStatus = oResponse;
                                }
                            }
                            UpdateChannelState(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52159))
                        {
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                {
                                    nbNoiseBlankerLevel = oResponse;
                                }
                                else
                                {
                                    nbSubNoiseBlankerLevel = oResponse;
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    nbNoiseBlankerLevel = oResponse;
                                }
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                {
                                    nbSubNoiseBlankerLevel = oResponse;
                                }
                            }
                            UpdateMainSlider(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52173))
                        {
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                {
                                    nrNoiseReductionStatus = oResponse;
                                }
                                else
                                {
                                    nrNoiseReductionSubStatus = oResponse;
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    nrNoiseReductionStatus = oResponse;
                                }
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                {
                                    nrNoiseReductionSubStatus = oResponse;
                                }
                            }
                            UpdateSliderCheckBox(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52327))
                        {
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                {
                                    nrNoiseReductionLevel = oResponse;
                                }
                                else
                                {
                                    nrNoiseReductionSubLevel = oResponse;
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    nrNoiseReductionLevel = oResponse;
                                }
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                {
                                    nrNoiseReductionSubLevel = oResponse;
                                }
                            }
                            UpdateNoiseReductionLevel(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(51612))
                        {
                            // Prefix id 51612 is cached whole in oiOppositeBandInfo, which the
                            // compact path of the id 211136 branch later slices. The frequency is
                            // read at the same offsets as in the id 51919 forms, cached raw in
                            // fbFrequency, and shown with leading zeros dropped. The mode
                            // character is then appended to an id string to form mdSubCached, and
                            // the display follows it only when IsCompact.
                            oiOppositeBandInfo = oResponse;
                            string bandValue;
                            if (CurrentMode != EmbeddedStrings.ReadString(148357))
                            {
                                if (isConnected)
                                {
                                    bandValue = oResponse.Substring(5, 9);
                                    fbFrequency = bandValue;
                                    frequencyValue = Convert.ToDouble(bandValue);
                                    bandValue = frequencyValue.ToString();
                                    UpdateSecondaryFrequency(bandValue);
                                    // bandValue is reused: after holding the frequency, it holds
                                    // the one mode character, at index 21 here and index 20 in the
                                    // eight-digit form below.
                                    bandValue = oResponse.Substring(21, 1);
                                }
                                else
                                {
                                    bandValue = oResponse.Substring(5, 8);
                                    fbFrequency = bandValue;
                                    frequencyValue = Convert.ToDouble(bandValue);
                                    bandValue = frequencyValue.ToString();
                                    UpdateSecondaryFrequency(bandValue);
                                    bandValue = oResponse.Substring(20, 1);
                                }

                                // Modes 42139 and 42068 put the id 72249 string before the mode
                                // character; every other mode uses id 156095.
                                if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                                    mdSubCached = EmbeddedStrings.ReadString(72249) + bandValue;
                                else
                                    mdSubCached = EmbeddedStrings.ReadString(156095) + bandValue;
                                if (IsCompact) UpdateDisplay(mdSubCached);
                                oiOppositeBandInfo = oResponse;
                            }
                            else
                            {
                                // Mode 148357 always uses the id 156095 prefix and reads the mode
                                // character at index 23.
                                bandValue = oResponse.Substring(7, 9);
                                fbFrequency = bandValue;
                                frequencyValue = Convert.ToDouble(bandValue);
                                bandValue = frequencyValue.ToString();
                                UpdateSecondaryFrequency(bandValue);
                                bandValue = oResponse.Substring(23, 1);
                                mdSubCached = EmbeddedStrings.ReadString(156095) + bandValue;
                                if (IsCompact) UpdateDisplay(mdSubCached);
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52187))
                        {
                            // Outside modes 42139 and 42068, prefixes 52187 and 67801 use if/else
                            // on the third character, so any character other than id 23807 goes to
                            // the Sub field.
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                { //main dial
                                    osRepeaterOffset = oResponse;
                                }
                                else
                                { //sub dial
                                    osSubRepeaterOffset = oResponse;
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    osRepeaterOffset = oResponse;
                                }
                                else
                                {
                                    osSubRepeaterOffset = oResponse;
                                }
                            }
                            // UpdatePrimaryModeButton runs for every id 52187 reply, whichever
                            // field was chosen.
                            UpdatePrimaryModeButton(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(67801))
                        {
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                {
                                    ctRepeaterTone = oResponse;
                                }
                                else
                                {
                                    ctSubRepeaterTone = oResponse;
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    ctRepeaterTone = oResponse;
                                }
                                else
                                {
                                    ctSubRepeaterTone = oResponse;
                                }
                            }
                            UpdateSecondaryModeButton(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52201))
                        {
                            // In mode 148357, prefix id 52201 stores the reply in both PreAmp and
                            // paSubPreAmp. Other modes follow the IsCompact rule or the two-test
                            // rule. UpdateStatusText runs in every case.
                            if (CurrentMode == EmbeddedStrings.ReadString(148357))
                            {
                                PreAmp = oResponse;
                                paSubPreAmp = oResponse;
                            }
                            else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                {
                                    PreAmp = oResponse;
                                }
                                else
                                {
                                    paSubPreAmp = oResponse;
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    PreAmp = oResponse;
                                }
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                {
                                    paSubPreAmp = oResponse;
                                }
                            }
                            UpdateStatusText(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52215))
                        {
                            // Prefix id 52215 is only cached in pbPlayBack.
                            pbPlayBack = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52227))
                        {
                            // For prefix id 52227, IsMuted becomes true only when the third
                            // character is id 17654 and false for every other reply. It is set
                            // before UpdateSliderValue runs.
                            if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17654))
                            {
                                IsMuted = true;
                            }
                            else
                            {
                                IsMuted = false;
                            }
                            UpdateSliderValue(oResponse);
                            pcRequestPowerOut = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52239))
                        {
                            // For prefix id 52239, the reply is cached in plProcessorLevel and
                            // passed to SetOffsetSlider, with no side selection.
                            plProcessorLevel = oResponse;
                            SetOffsetSlider(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52253))
                        {
                            // For prefix id 52253, a third character of id 23807 goes to
                            // prProcessorStatus and anything else to prEqualizerStatus.
                            // UpdateModeButtons sees both kinds.
                            if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                            {
                                prProcessorStatus = oResponse;
                            }
                            else
                            {
                                prEqualizerStatus = oResponse;
                            }
                            UpdateModeButtons(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52276))
                        {
                            // Prefixes 52276, 79015 and 52290 follow the IsCompact rule or the
                            // two-test rule; 52276 also applies IsCompact in mode 54332.
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
                            {
                                if (!IsCompact)
                                {
                                    raAttenuator = oResponse;
                                }
                                else
                                {
                                    raSubAttenuator = oResponse;
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    raAttenuator = oResponse;
                                }
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                {
                                    raSubAttenuator = oResponse;
                                }
                            }
                            UpdateStatus(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(79015))
                        {
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                { //main dial
                                    rfRoofingFilter = oResponse;
                                }
                                else
                                { //sub dial
                                    rfSubRoofingFilter = oResponse;
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    rfRoofingFilter = oResponse;
                                }
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                {
                                    rfSubRoofingFilter = oResponse;
                                }
                            }
                            ApplyChoice(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52290))
                        {
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                { //main dial
                                    rgRFGain = oResponse;
                                }
                                else
                                { //sub dial
                                    rgSubRFGain = oResponse;
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    rgRFGain = oResponse;
                                }
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                {
                                    rgSubRFGain = oResponse;
                                }
                            }
                            UpdateBandSliders(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52304))
                        {
                            // Prefix id 52304 is dispatched again on its first three characters,
                            // among nine ids, each cached in its own riRadioInformation field. A
                            // reply matching none of them is dropped.
                            string ri_rm_read = oResponse.Substring(0, 3);
                            if (ri_rm_read == EmbeddedStrings.ReadString(227388))
                            {
                                riRadioInformation_0 = oResponse;
                                // SetStatusVisible is called only when the whole reply equals id
                                // 52309, not when it merely starts with it.
                                if (riRadioInformation_0 == EmbeddedStrings.ReadString(52309)) {
                                    SetStatusVisible(EmbeddedStrings.ReadString(52309));
                                }
                            }
                            else if (ri_rm_read == EmbeddedStrings.ReadString(227395))
                            {
                                riRadioInformation_1 = oResponse;
                                UpdateModeIndicator(oResponse);
                            }
                            else if (ri_rm_read == EmbeddedStrings.ReadString(227402))
                            {
                                riRadioInformation_2 = oResponse;
                            }
                            else if (ri_rm_read == EmbeddedStrings.ReadString(227409))
                            {
                                riRadioInformation_3 = oResponse;
                            }
                            else if (ri_rm_read == EmbeddedStrings.ReadString(227416))
                            {
                                riRadioInformation_4 = oResponse;
                            }
                            else if (ri_rm_read == EmbeddedStrings.ReadString(227423))
                            {
                                riRadioInformation_5 = oResponse;
                                // In mode 42041, a four-character prefix of id 227451 or 227460
                                // sets the active state to the id 23807 or id 17677 string. The
                                // next id uses 227469 and 227478 the same way. This is the same
                                // call the id 40213 branch makes with its third character. A
                                // three-character reply throws at this test.
                                if (CurrentMode == EmbeddedStrings.ReadString(42041))
                                {
                                    if (oResponse.Substring(0, 4) == EmbeddedStrings.ReadString(227451))
                                    {
                                        SetActiveState(EmbeddedStrings.ReadString(23807));
                                    }
                                    if (oResponse.Substring(0, 4) == EmbeddedStrings.ReadString(227460))
                                    {
                                        SetActiveState(EmbeddedStrings.ReadString(17677));
                                    }
                                }
                            }
                            else if (ri_rm_read == EmbeddedStrings.ReadString(227430))
                            {
                                riRadioInformation_6 = oResponse;
                                if (CurrentMode == EmbeddedStrings.ReadString(42041))
                                {
                                    if (oResponse.Substring(0, 4) == EmbeddedStrings.ReadString(227469))
                                    {
                                        SetActiveState(EmbeddedStrings.ReadString(23807));
                                    }
                                    if (oResponse.Substring(0, 4) == EmbeddedStrings.ReadString(227478))
                                    {
                                        SetActiveState(EmbeddedStrings.ReadString(17677));
                                    }
                                }
                            }
                            else if (ri_rm_read == EmbeddedStrings.ReadString(227437))
                            {
                                riRadioInformation_7 = oResponse;
                            }
                            else if (ri_rm_read == EmbeddedStrings.ReadString(227444))
                            {
                                riRadioInformation_8 = oResponse;
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52341))
                        {
                            // For prefix id 52341 without isConnected, UpdateGauges sees every
                            // reply and the third character picks one of nine rmReadMeter fields
                            // (0 to 8). With isConnected and IsLocked false, only UpdateGauges
                            // runs and nothing is cached. With IsLocked true, UpdateGauges is
                            // skipped, a tenth slot (rmReadMeter_9, id 23822) is used, and slots 3
                            // to 9 also go to UpdateProgressBars.
                            if (!isConnected)
                            {
                                UpdateGauges(oResponse);
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                    rmReadMeter_0 = oResponse;
                                else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                    rmReadMeter_1 = oResponse;
                                else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17654))
                                    rmReadMeter_2 = oResponse;
                                else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17680))
                                    rmReadMeter_3 = oResponse;
                                else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23810))
                                    rmReadMeter_4 = oResponse;
                                else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23813))
                                    rmReadMeter_5 = oResponse;
                                else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17651))
                                    rmReadMeter_6 = oResponse;
                                else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23816))
                                    rmReadMeter_7 = oResponse;
                                else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23819))
                                    rmReadMeter_8 = oResponse;
                            }
                            else
                            {
                                if (!IsLocked)
                                {
                                    UpdateGauges(oResponse);
                                }
                                else
                                {
                                    if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                    {
                                        rmReadMeter_0 = oResponse;
                                    }
                                    else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                    {
                                        rmReadMeter_1 = oResponse;
                                    }
                                    else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17654))
                                    {
                                        rmReadMeter_2 = oResponse;
                                    }
                                    else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17680))
                                    {
                                        rmReadMeter_3 = oResponse;
                                        UpdateProgressBars(oResponse);
                                    }
                                    else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23810))
                                    {
                                        rmReadMeter_4 = oResponse;
                                        UpdateProgressBars(oResponse);
                                    }
                                    else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23813))
                                    {
                                        rmReadMeter_5 = oResponse;
                                        UpdateProgressBars(oResponse);
                                    }
                                    else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17651))
                                    {
                                        rmReadMeter_6 = oResponse;
                                        UpdateProgressBars(oResponse);
                                    }
                                    else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23816))
                                    {
                                        rmReadMeter_7 = oResponse;
                                        UpdateProgressBars(oResponse);
                                    }
                                    else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23819))
                                    {
                                        rmReadMeter_8 = oResponse;
                                        UpdateProgressBars(oResponse);
                                    }
                                    else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23822))
                                    {
                                        rmReadMeter_9 = oResponse;
                                        UpdateProgressBars(oResponse);
                                    }
                                }
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52428))
                        {
                            // Prefix id 52428 is only cached in rsRadioStatus.
                            rsRadioStatus = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52440))
                        {
                            // UpdateClarifierState runs before rtClarifierStatus is replaced, so
                            // during that call the field still holds the previous reply.
                            // rtClarifierStatus then controls the id 40905 display update and the
                            // clarifier offset in the id 51919 branch.
                            UpdateClarifierState(oResponse);
                            rtClarifierStatus = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52470))
                        {
                            scScan = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52496))
                        {
                            // Prefix id 52496 follows the IsCompact rule in modes 42139, 42068 and
                            // 54332 and the two-test rule elsewhere. SetBandWidth runs every time.
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332))
                            {
                                if (!IsCompact)
                                { //main dial
                                    shWidth = oResponse;
                                }
                                else
                                { //sub dial
                                    shSubWidth = oResponse;
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    shWidth = oResponse;
                                }
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                {
                                    shSubWidth = oResponse;
                                }
                            }
                            SetBandWidth(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52521))
                        {
                            // Prefix id 52521 is only cached in smSMeter.
                            smSMeter = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52535))
                        {
                            // Prefix id 52535 has three rules. Modes 42139 and 42068 choose by
                            // IsCompact and call SetNarrowValue. Mode 148357 uses if/else on the
                            // third character and sends the two sides to different setters,
                            // SetNarrowValue or SetWideValue. Other modes use two independent
                            // tests and always call SetNarrowValue.
                            if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                if (!IsCompact)
                                { //main dial
                                    sqSquelch = oResponse;
                                }
                                else
                                { //sub dial
                                    sqSubSquelch = oResponse;
                                }
                                SetNarrowValue(oResponse);
                            }
                            else if (CurrentMode == EmbeddedStrings.ReadString(148357))
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    sqSquelch = oResponse;
                                    SetNarrowValue(oResponse);
                                }
                                else
                                {
                                    sqSubSquelch = oResponse;
                                    SetWideValue(oResponse);
                                }
                            }
                            else
                            {
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                                {
                                    sqSquelch = oResponse;
                                }
                                if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(17677))
                                {
                                    sqSubSquelch = oResponse;
                                }
                                SetNarrowValue(oResponse);
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(227063))
                        {
                            // Prefix id 227063 only acts when the third character is id 23807 and
                            // the fourth is id 23813. The fifth character then picks sculanSpan
                            // from 1, 2, 5, 10, 20, 50, 100, 200, 500 and 1000, one value per id
                            // in the order tested. An unlisted fifth character leaves sculanSpan
                            // unchanged.
                            if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                            {
                                //added for spectrum screen
                                if (oResponse.Substring(3, 1) == EmbeddedStrings.ReadString(23813))
                                {
                                    string scopeSpan = oResponse.Substring(4, 1);
                                    if (scopeSpan == EmbeddedStrings.ReadString(23807))
                                        sculanSpan = 1;
                                    else if (scopeSpan == EmbeddedStrings.ReadString(17677))
                                        sculanSpan = 2;
                                    else if (scopeSpan == EmbeddedStrings.ReadString(17654))
                                        sculanSpan = 5;
                                    else if (scopeSpan == EmbeddedStrings.ReadString(17680))
                                        sculanSpan = 10;
                                    else if (scopeSpan == EmbeddedStrings.ReadString(23810))
                                        sculanSpan = 20;
                                    else if (scopeSpan == EmbeddedStrings.ReadString(23813))
                                        sculanSpan = 50;
                                    else if (scopeSpan == EmbeddedStrings.ReadString(17651))
                                        sculanSpan = 100;
                                    else if (scopeSpan == EmbeddedStrings.ReadString(23816))
                                        sculanSpan = 200;
                                    else if (scopeSpan == EmbeddedStrings.ReadString(23819))
                                        sculanSpan = 500;
                                    else if (scopeSpan == EmbeddedStrings.ReadString(23822))
                                        sculanSpan = 1000;
                                }
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(131390))
                        {
                            // Unlike the id 51884 branch, this one does not rebuild the frequency
                            // commands.
                            UpdateSplitButton(oResponse);
                            ftSplit = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52547))
                        {
                            // For prefix id 52547, SetBandButtonStyle runs, then tsTXWStatus
                            // caches the reply.
                            SetBandButtonStyle(oResponse);
                            tsTXWStatus = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(40213))
                        {
                            // For prefix id 40213, txSet caches the whole reply, but
                            // SetActiveState receives only its third character.
                            txSet = oResponse;
                            SetActiveState(oResponse.Substring(2, 1));
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52559))
                        {
                            // Prefix id 52559 is only cached in ulUnlockPLLStatus.
                            ulUnlockPLLStatus = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52595))
                        {
                            // Prefixes 52595, 52583 and 52571 each call SetControlState and cache
                            // the reply in a separate vox field.
                            SetControlState(oResponse);
                            voxDelay = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(211177))
                        {
                            SetVisualFilter(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52583))
                        {
                            SetControlState(oResponse);
                            voxGain = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(67711))
                        {
                            // Prefix id 67711 triggers a batch of follow-up queries chosen by
                            // mode. Mode 54332 sends 23 ids. Modes 42139 and 42068, or a third
                            // character of id 23807, send the first 21 of those. Otherwise a
                            // separate list of 20 ids is sent. The replies are dispatched on later
                            // passes, each updating its own field.
                            ApplySubbandSelection(oResponse);
                            vsVFOSelect = oResponse;
                            int[] queryIds;
                            if (CurrentMode == EmbeddedStrings.ReadString(54332))
                            {
                                queryIds = new int[] { 51650, 52281, 52526, 68505, 52267, 52192, 51940, 51690, 51706, 68600, 51664, 52164, 52318, 52136, 52150, 51756, 51789, 52122, 52487, 51617, 51889, 51912, 51605 };
                            }
                            else if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
                            {
                                queryIds = new int[] { 51650, 52281, 52526, 68505, 52267, 52192, 51940, 51690, 51706, 68600, 51664, 52164, 52318, 52136, 52150, 51756, 51789, 52122, 52487, 51617, 51889 };
                            }
                            else if (oResponse.Substring(2, 1) == EmbeddedStrings.ReadString(23807))
                            {
                                queryIds = new int[] { 51650, 52281, 52526, 68505, 52267, 52192, 51940, 51690, 51706, 68600, 51664, 52164, 52318, 52136, 52150, 51756, 51789, 52122, 52487, 51617, 51889 };
                            }
                            else
                            {
                                queryIds = new int[] { 68747, 68910, 68946, 68756, 68901, 68892, 68838, 68774, 68785, 211573, 68765, 68883, 68919, 68865, 68874, 68796, 68807, 68856, 68928, 68829 };
                            }
                            // Ids are sent in array order within this pass. If one send throws,
                            // the outer catch takes over and the rest of the list is not sent for
                            // this reply.
                            foreach (int queryId in queryIds)
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(queryId), true);
                            }
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52571))
                        {
                            SetControlState(oResponse);
                            voxStatus = oResponse;
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(227068))
                        {
                            // Prefix id 227068 only updates the gauge button; nothing is cached.
                            UpdateGaugeButton(oResponse);
                        }
                        else if (reading_from_port == EmbeddedStrings.ReadString(52607))
                        {
                            // Prefix id 52607 caches xtClarifierStatus and immediately sends id
                            // 51912, the same query the timer below sends, without waiting for the
                            // one-second interval.
                            UpdateXtClarifier(oResponse);
                            xtClarifierStatus = oResponse;
                            radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
                        }
                    }

                    // This runs on every pass that gets through dispatch without an exception,
                    // whether or not the reply matched a prefix.
                    UpdateTitle("");

                    // ResponseTimer's elapsed time only grows while it runs; Reset followed by
                    // Start begins a new interval. Because this check sits inside the try, a pass
                    // that throws skips it, and the periodic id 51912 query waits for the next
                    // pass without an exception.
                    if (ResponseTimer.ElapsedMilliseconds > 1000)
                    { //prevent rapid activity checking
                        radioLink.SendCommand(EmbeddedStrings.ReadString(51912), true);
                        ResponseTimer.Reset();
                        ResponseTimer.Start();
                    }
                }
                catch (TimeoutException)
                {
                    // A TimeoutException is neither logged nor counted toward errorCount.
                    UpdateTitle("");
                }
                catch (Exception ex)
                {
                    // Any other exception whose stack trace contains the id 67855 string is
                    // ignored entirely: not logged and not counted. All other exceptions are
                    // logged and counted only while IsActive is true.
                    if (!ex.StackTrace.Contains(EmbeddedStrings.ReadString(67855)))
                    {
                        if (IsActive)
                        {
                            string logloc = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                            // The log path is the CommonApplicationData folder followed by the id
                            // 52612 string. Each entry joins the time, the exception message, its
                            // stack trace and oResponse with fixed strings, so the reply being
                            // handled is kept with the error.
                            string filePath = logloc + EmbeddedStrings.ReadString(52612);
                            try
                            {
                                if (File.Exists(filePath))
                                { //check if log file is bigger than 10MB
                                    // 10485760 bytes is 10 × 1024 × 1024. A larger file is deleted
                                    // before the append, so the log starts again from empty
                                    // instead of being trimmed. IO and access errors while
                                    // checking, deleting or writing are swallowed, so a failed
                                    // write does not end the loop.
                                    long length = new FileInfo(filePath).Length;
                                    if (length > 10485760L) File.Delete(filePath);
                                }
                                using (FileStream fs = File.Open(filePath, FileMode.Append))
                                {
                                    StreamWriter m_streamWriter = new StreamWriter(fs);
                                    m_streamWriter.WriteLine(EmbeddedStrings.ReadString(52665) + Convert.ToString(DateTime.Now) + EmbeddedStrings.ReadString(52674) + ex.Message + EmbeddedStrings.ReadString(17024) + ex.StackTrace + EmbeddedStrings.ReadString(52691) + oResponse);
                                    m_streamWriter.Close();
                                }
                            }
                            catch (IOException)
                            {
                            }
                            catch (UnauthorizedAccessException)
                            {
                            }
                            // errorCount is increased for each exception seen while active, even
                            // when its log entry could not be written.
                            errorCount++;
                        }

                        // errorCount is never reset in this method, so the limit counts exceptions
                        // across the whole run. The 21st counted exception calls ShowErrorAndReset
                        // and clears IsActive, which ends the while loop after this pass.
                        if (errorCount > 20)
                        {
                            ShowErrorAndReset("");
                            IsActive = false;
                        }
                    }
                }
            }
        }
    }
}
