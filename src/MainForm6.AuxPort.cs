/*
 * Runs a bridge between a second serial link and the radio. While IsActive holds, each pass
 * rereads the Aux4 settings and, if the radio port is open, works in one of two modes. If any auto
 * flag is set, it pushes cached state out of auxPort4 on a timer and reads nothing. Otherwise it
 * reads one command line and answers it: from cached fields, with a fixed reply, by a live query
 * to the radio whose answer is relayed back, by keying the transmitter, or by forwarding the
 * command to the radio unanswered.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Blocks the calling thread for as long as it runs. It returns only when IsActive is false
        /// at the loop check, or when an exception is caught while the radio port is closed. Every
        /// wait inside it is a Thread.Sleep on this same thread.
        /// </summary>
        public void PollAuxPort()
        {
            // IsActive is tested only between passes. A pass that is sleeping, or waiting inside
            // ReadLine, finishes that work before the loop can end.
            while (IsActive)
            {
                // The settings are reread on every pass, so a change takes effect on the next pass
                // without a restart. These reads sit before the try block, so an exception from
                // them is not handled by the catch below and ends the method.
                bool autoVfoA = ElmeLix.Properties.Settings.Default.Aux4AutoVFOA;
                bool autoVfoB = ElmeLix.Properties.Settings.Default.Aux4AutoVFOB;
                bool autoBand = ElmeLix.Properties.Settings.Default.Aux4AutoBand;
                bool autoInfo = ElmeLix.Properties.Settings.Default.Aux4AutoInf;
                // autoRate is the extra wait in milliseconds after a round of pushes. It is
                // converted from the stored setting on every pass, whatever type that setting
                // holds.
                int autoRate = Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux4AutoRate);
                try
                {
                    // While the radio link is down, nothing is read or written and the loop goes
                    // straight to its next pass. It does not wait first, so it keeps polling
                    // IsPortOpen.
                    if (radioLink.IsPortOpen)
                    {
                        // The terminator is appended to nearly every reply below and to each
                        // incoming line. It is fetched once per pass, so every write in a pass
                        // uses the same value.
                        string terminator = EmbeddedStrings.ReadString(18086);
                        // Any one auto flag switches the pass into push mode, and in that mode
                        // auxPort4 is never read. Commands arriving on the aux side are serviced
                        // only while all four flags are off.
                        if (autoVfoA | autoVfoB | autoBand | autoInfo)
                        {
                            // Each enabled push is followed by its own HundredMultiplier sleep,
                            // and the round ends with autoRate. Example: with VFO A and band set
                            // and autoRate 1000, a pass writes two lines, sleeps HundredMultiplier
                            // after each one, and then sleeps 1000 ms.
                            if (autoVfoA)
                            {
                                // The VFO A push uses the same prefix and cached frequency as the
                                // query reply further down, so a polling peer and a pushed-to peer
                                // see the same text.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(40905) + faFrequency + terminator);
                                Thread.Sleep(HundredMultiplier);
                            }
                            if (autoVfoB)
                            {
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + terminator);
                                Thread.Sleep(HundredMultiplier);
                            }
                            if (autoBand)
                            {
                                // The band and general-info pushes write the cached strings as
                                // they are, with no prefix, followed by the terminator.
                                radioLink.auxPort4.Write(bnBand + terminator);
                                Thread.Sleep(HundredMultiplier);
                            }
                            if (autoInfo)
                            {
                                radioLink.auxPort4.Write(ifGeneralInfo + terminator);
                                Thread.Sleep(HundredMultiplier);
                            }
                            // This sleep happens only in push mode. In query mode the pace is set
                            // by how fast lines arrive on auxPort4.
                            Thread.Sleep(autoRate);
                        }
                        else
                        {
                            // The terminator is added to the line that was read, so every equality
                            // and length test below is made against the full string, terminator
                            // included.
                            string command = radioLink.auxPort4.ReadLine() + terminator;
                            // reply is assigned only in the branches that query the radio live and
                            // relay its answer. The other branches write cached or fixed text
                            // directly.
                            string reply;

                            // These two commands are taken up here with no reply and no
                            // forwarding. Matching them early keeps them out of the final else,
                            // which would otherwise pass them to the radio.
                            if (command == EmbeddedStrings.ReadString(51034) || command == EmbeddedStrings.ReadString(68528))
                            {
                            }
                            else if (command == EmbeddedStrings.ReadString(68480))
                            {
                                // The fixed reply is the same embedded string as the first command
                                // ignored on the branch above. No terminator is appended here.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(51034));
                            }
                            else if (command == EmbeddedStrings.ReadString(68487) || command == EmbeddedStrings.ReadString(68496))
                            {
                                // The timer is started only if it is not already running, so
                                // repeated commands of this kind do not restart its interval.
                                // Either of the two command strings has the same effect, and no
                                // reply is written.
                                if (!autoSaveTimer.Enabled)
                                {
                                    autoSaveTimer.Enabled = true;
                                    autoSaveTimer.Start();
                                }
                            }
                            else if (command == EmbeddedStrings.ReadString(51638))
                            {
                                // From here, most branches answer from a field of the form plus
                                // the terminator. The reply is whatever value was last stored;
                                // this method does not query the radio for it and does not update
                                // these fields.
                                radioLink.auxPort4.Write(AntennaTunerStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51650))
                            {
                                radioLink.auxPort4.Write(agAudio + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68505))
                            {
                                radioLink.auxPort4.Write(anAntenna + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51664))
                            {
                                radioLink.auxPort4.Write(bcAutoNotch + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51678))
                            {
                                radioLink.auxPort4.Write(biBreakIn + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51690))
                            {
                                radioLink.auxPort4.Write(bpManualNotch + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51706))
                            {
                                radioLink.auxPort4.Write(bpManualNotchLevel + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68514))
                            {
                                // A fixed embedded reply, written without the terminator appended.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(68960));
                            }
                            else if (command == EmbeddedStrings.ReadString(51756) || command == EmbeddedStrings.ReadString(51800))
                            {
                                // Two different command strings share the contour reply. Later
                                // pairs that feed the same field work the same way.
                                radioLink.auxPort4.Write(coContourAPF + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51789))
                            {
                                radioLink.auxPort4.Write(coContourLevel + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51839))
                            {
                                radioLink.auxPort4.Write(cwSideTone + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(67792))
                            {
                                radioLink.auxPort4.Write(ctRepeaterTone + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(67806))
                            {
                                // The two cn replies each come from their own cached field and
                                // differ only in which field is written.
                                radioLink.auxPort4.Write(cn00Response + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(67822))
                            {
                                radioLink.auxPort4.Write(cn01Response + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51851))
                            {
                                // Same prefix and field as the VFO A push in auto mode, but sent
                                // only when a peer asks for it.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(40905) + faFrequency + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51858))
                            {
                                // Mirrors the VFO A branch using the VFO B prefix and fbFrequency.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68521))
                            {
                                radioLink.auxPort4.Write(frFunctionRX + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51865))
                            {
                                radioLink.auxPort4.Write(fsFastStep + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51877))
                            {
                                radioLink.auxPort4.Write(ftSplit + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51889))
                            {
                                radioLink.auxPort4.Write(Agc + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52726))
                            {
                                // The reply is chosen by comparing CurrentMode against six
                                // embedded values in order, and the first match wins. Any other
                                // mode, including a null CurrentMode, gets the fallback reply at
                                // the end. None of these fixed replies has the terminator
                                // appended.
                                if (CurrentMode == EmbeddedStrings.ReadString(42068))
                                {
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(68971));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(68986))
                                {
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69015));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(42041))
                                {
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69030));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(20266))
                                {
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69045));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(20245))
                                {
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69060));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(19780))
                                {
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69075));
                                }
                                else
                                {
                                    // Fallback for every CurrentMode not matched above, so this
                                    // command is answered in all cases.
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69090));
                                }
                            }
                            else if (command == EmbeddedStrings.ReadString(51912))
                            {
                                // Same cached general-info text that the auto-info push sends.
                                radioLink.auxPort4.Write(ifGeneralInfo + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51940))
                            {
                                radioLink.auxPort4.Write(isIFShift + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52016))
                            {
                                radioLink.auxPort4.Write(kpKeyerPitch + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51954))
                            {
                                radioLink.auxPort4.Write(krKeyer + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52028))
                            {
                                radioLink.auxPort4.Write(ksKeyerSpeed + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52040))
                            {
                                radioLink.auxPort4.Write(lkLock + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51617))
                            {
                                // This answers from mdCached, a separate field from CurrentMode,
                                // which the mode-dependent branch above compares against.
                                radioLink.auxPort4.Write(mdCached + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52052))
                            {
                                radioLink.auxPort4.Write(mgMicGain + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52075) || command == EmbeddedStrings.ReadString(52089))
                            {
                                radioLink.auxPort4.Write(mlMonitorStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52098))
                            {
                                radioLink.auxPort4.Write(mxMoxStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52122))
                            {
                                radioLink.auxPort4.Write(naNarrowStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52136))
                            {
                                radioLink.auxPort4.Write(nbStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52150))
                            {
                                radioLink.auxPort4.Write(nlLevel + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52164))
                            {
                                radioLink.auxPort4.Write(nrNoiseReductionStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51605))
                            {
                                radioLink.auxPort4.Write(oiOppositeBandInfo + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52192))
                            {
                                radioLink.auxPort4.Write(PreAmp + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52206))
                            {
                                radioLink.auxPort4.Write(pbPlayBack + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68537))
                            {
                                // A fixed embedded reply with no terminator.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69105));
                            }
                            else if (command == EmbeddedStrings.ReadString(52220))
                            {
                                radioLink.auxPort4.Write(pcRequestPowerOut + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68546) || command == EmbeddedStrings.ReadString(68555))
                            {
                                radioLink.auxPort4.Write(plProcessorLevel + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68564) || command == EmbeddedStrings.ReadString(52244))
                            {
                                radioLink.auxPort4.Write(prProcessorStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52258))
                            {
                                radioLink.auxPort4.Write(prEqualizerStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68571))
                            {
                                // The command is forwarded only when mdMode equals one of seven
                                // embedded values. Otherwise nothing is sent to the radio and
                                // nothing is written back, so the peer gets no answer either way.
                                // This test uses mdMode, not CurrentMode.
                                bool modeMatches = mdMode == EmbeddedStrings.ReadString(23438) || mdMode == EmbeddedStrings.ReadString(23443) || mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(23458) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(39821) || mdMode == EmbeddedStrings.ReadString(69116);
                                if (modeMatches)
                                {
                                    // The second argument is true and the return value is dropped,
                                    // so no answer reaches the aux peer. The branches that pass
                                    // false relay the reply instead.
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68571), true);
                                }
                            }
                            else if (command == EmbeddedStrings.ReadString(68582))
                            {
                                // Uses the same seven-value mode test as the branch above, for a
                                // second command, and likewise forwards the command itself only
                                // when a value matches.
                                bool modeMatches = mdMode == EmbeddedStrings.ReadString(23438) || mdMode == EmbeddedStrings.ReadString(23443) || mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(23458) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(39821) || mdMode == EmbeddedStrings.ReadString(69116);
                                if (modeMatches)
                                {
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68582), true);
                                }
                            }
                            else if (command == EmbeddedStrings.ReadString(68593))
                            {
                                // A fixed embedded reply with no terminator.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69121));
                            }
                            else if (command == EmbeddedStrings.ReadString(52267))
                            {
                                radioLink.auxPort4.Write(raAttenuator + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68600) || command == EmbeddedStrings.ReadString(68609) || command == EmbeddedStrings.ReadString(68620) || command == EmbeddedStrings.ReadString(68631) || command == EmbeddedStrings.ReadString(68642) || command == EmbeddedStrings.ReadString(68653) || command == EmbeddedStrings.ReadString(68664) || command == EmbeddedStrings.ReadString(68955))
                            {
                                // Eight different command strings all receive this one fixed
                                // reply, written without the terminator.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else if (command == EmbeddedStrings.ReadString(52281))
                            {
                                radioLink.auxPort4.Write(rgRFGain + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52318))
                            {
                                radioLink.auxPort4.Write(nrNoiseReductionLevel + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52295))
                            {
                                // Each RadioInformation field answers its own command, with no
                                // shared logic between them. The A-suffixed field further down is
                                // a separate value.
                                radioLink.auxPort4.Write(RadioInformation + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68675))
                            {
                                radioLink.auxPort4.Write(RadioInformation1 + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68684))
                            {
                                radioLink.auxPort4.Write(RadioInformation2 + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68693))
                            {
                                radioLink.auxPort4.Write(RadioInformation3 + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68702))
                            {
                                radioLink.auxPort4.Write(RadioInformation4 + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68711))
                            {
                                radioLink.auxPort4.Write(RadioInformation5 + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68720))
                            {
                                radioLink.auxPort4.Write(RadioInformation6 + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68729))
                            {
                                radioLink.auxPort4.Write(RadioInformation7 + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68738))
                            {
                                radioLink.auxPort4.Write(riRadioInformation_A + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52332))
                            {
                                // Meter readings are served from cache like the other fields here.
                                // They are not sampled fresh from the radio.
                                radioLink.auxPort4.Write(ReadMeter0 + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52346))
                            {
                                radioLink.auxPort4.Write(ReadMeter1 + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52355))
                            {
                                // These seven commands are sent to the radio with false, and its
                                // returned string is relayed with the terminator. The peer gets a
                                // live answer here, not a cached one. The command is re-read from
                                // the embedded table, not taken from the incoming line, though the
                                // two are equal by the test above.
                                reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                                radioLink.auxPort4.Write(reply + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52367))
                            {
                                reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), false);
                                radioLink.auxPort4.Write(reply + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52376))
                            {
                                reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), false);
                                radioLink.auxPort4.Write(reply + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52385))
                            {
                                reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), false);
                                radioLink.auxPort4.Write(reply + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52394))
                            {
                                reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52394), false);
                                radioLink.auxPort4.Write(reply + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52403))
                            {
                                reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), false);
                                radioLink.auxPort4.Write(reply + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52412))
                            {
                                reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), false);
                                radioLink.auxPort4.Write(reply + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52421))
                            {
                                // Back to cached-field replies. The remaining main-receiver status
                                // fields follow the same pattern as before.
                                radioLink.auxPort4.Write(rsRadioStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52433))
                            {
                                radioLink.auxPort4.Write(rtClarifierStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52463))
                            {
                                radioLink.auxPort4.Write(scScan + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52475))
                            {
                                radioLink.auxPort4.Write(sdQSKDelay + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52487))
                            {
                                radioLink.auxPort4.Write(shWidth + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52512))
                            {
                                radioLink.auxPort4.Write(smSMeter + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52526))
                            {
                                radioLink.auxPort4.Write(sqSquelch + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52540))
                            {
                                radioLink.auxPort4.Write(tsTXWStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(51631))
                            {
                                radioLink.auxPort4.Write(txSet + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52552))
                            {
                                radioLink.auxPort4.Write(ulUnlockPLLStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52588))
                            {
                                // The VOX delay and gain branches test their keys in the order
                                // written, and each returns only its own field.
                                radioLink.auxPort4.Write(voxDelay + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52576))
                            {
                                radioLink.auxPort4.Write(voxGain + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(67704))
                            {
                                radioLink.auxPort4.Write(vsVFOSelect + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52564))
                            {
                                radioLink.auxPort4.Write(voxStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(52600))
                            {
                                radioLink.auxPort4.Write(xtClarifierStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68747))
                            {
                                // A second block of branches follows the same cached pattern but
                                // reads the Sub-named fields. Each has its own command string,
                                // separate from the main set above.
                                radioLink.auxPort4.Write(agSubAudio + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68756))
                            {
                                radioLink.auxPort4.Write(anSubAntenna + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68765))
                            {
                                radioLink.auxPort4.Write(bcSubAutoNotch + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68774))
                            {
                                radioLink.auxPort4.Write(bpSubManualNotch + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68785))
                            {
                                radioLink.auxPort4.Write(bpSubManualNotchLevel + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68796) || command == EmbeddedStrings.ReadString(68818))
                            {
                                radioLink.auxPort4.Write(coSubContourAPF + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68807))
                            {
                                radioLink.auxPort4.Write(coSubContourLevel + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68829))
                            {
                                radioLink.auxPort4.Write(gtSubAGC + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68838))
                            {
                                radioLink.auxPort4.Write(isIFSubShift + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68847))
                            {
                                radioLink.auxPort4.Write(mdSubCached + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68856))
                            {
                                radioLink.auxPort4.Write(naSubNarrowStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68865))
                            {
                                radioLink.auxPort4.Write(nbSubStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68874))
                            {
                                radioLink.auxPort4.Write(nlSubLevel + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68883))
                            {
                                radioLink.auxPort4.Write(nrNoiseReductionSubStatus + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68892))
                            {
                                radioLink.auxPort4.Write(paSubPreAmp + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68901))
                            {
                                radioLink.auxPort4.Write(raSubAttenuator + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68910))
                            {
                                radioLink.auxPort4.Write(rgSubRFGain + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68919))
                            {
                                radioLink.auxPort4.Write(nrNoiseReductionSubLevel + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68928))
                            {
                                radioLink.auxPort4.Write(shSubWidth + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68937))
                            {
                                radioLink.auxPort4.Write(smSubSMeter + terminator);
                            }
                            else if (command == EmbeddedStrings.ReadString(68946))
                            {
                                radioLink.auxPort4.Write(sqSubSquelch + terminator);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(69135)))
                            {
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(51583)) && command.Length == 6 && CurrentMode == EmbeddedStrings.ReadString(20245))
                            {
                                reply = radioLink.SendCommand(command, false);
                                radioLink.auxPort4.Write(reply + terminator);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(51583)) && command.Length == 9 && CurrentMode == EmbeddedStrings.ReadString(19780))
                            {
                                reply = radioLink.SendCommand(command, false);
                                radioLink.auxPort4.Write(reply + terminator);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(40213)) && ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                            {
                                if (command == EmbeddedStrings.ReadString(40800))
                                {
                                    // The two checks are independent ifs, not else-if. Since the
                                    // command cannot equal both strings, at most one of them runs.
                                    radioLink.TransmitOn();
                                }
                                if (command == EmbeddedStrings.ReadString(40791))
                                {
                                    radioLink.TransmitOff();
                                }
                            }
                            else
                            {
                                // With both swap flags set, a command containing the VFO A prefix
                                // that is 11 or 12 characters long, terminator included, has every
                                // occurrence of one embedded substring replaced by another before
                                // it is forwarded. Commands of other lengths are sent unchanged.
                                if (radioLink.SwapVfoEnabled && radioLink.SwapVfoActive)
                                {
                                    if (command.Contains(EmbeddedStrings.ReadString(40905)) && (command.Length == 11 || command.Length == 12))
                                    {
                                        command = command.Replace(EmbeddedStrings.ReadString(54775), EmbeddedStrings.ReadString(54778));
                                    }
                                }
                                // Every command not matched above ends up here, and is sent with
                                // true with its result dropped. The aux peer gets no reply for it
                                // from this method.
                                radioLink.SendCommand(command, true);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception raised in the pass lands here, including one from ReadLine or
                    // a write. If the radio port is closed, the method returns and polling stops.
                    // If it is open, the exception is dropped and the next pass starts at once,
                    // with no delay.
                    if (!radioLink.IsPortOpen)
                    {
                        return;
                    }
                }
            }
        }
    }
}
