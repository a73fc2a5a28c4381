/*
 * Relays a text command protocol between the auxPort4 port on radioLink and the radio, in one
 * long-running loop that continues while IsActive is true. Push mode is chosen whenever any of
 * four settings flags is on. In that mode it writes cached VFO, band and info strings out of the
 * port on a timed cycle and reads nothing. Otherwise it reads one line per pass, answers
 * recognised requests from fields of the form or from fixed strings, and forwards everything else
 * to the radio through radioLink.SendCommand, with special handling for swapped VFOs and power
 * commands. An exception ends the method only if the port has closed, so transient read or write
 * errors just start the next pass.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;

namespace RadioControl
{
    public partial class MainForm4 : System.Windows.Forms.Form, IRecordStore
    {
        /// <summary>
        /// Occupies the calling thread until it returns. It returns normally when IsActive is false
        /// at the top of a pass, and also from the catch block when an exception coincides with a
        /// closed port. This method only reads the form's cached fields such as faFrequency or
        /// mdCached and never assigns them. The one piece of state it changes is keyerTimer, so any
        /// freshness of a reply depends on other code keeping those fields current.
        /// </summary>
        public void PollAuxPort()
        {
            // IsActive is tested once per pass. A pass can be held in ReadLine, in the sleeps, or
            // in the radio round trips, so clearing the flag takes effect only after the current
            // pass finishes.
            while (IsActive)
            {
                // All four flags and the rate are read again on every pass, so a settings change
                // applies from the next pass without restarting the loop.
                bool autoVfoA = ElmeLix.Properties.Settings.Default.Aux4AutoVFOA;
                bool autoVfoB = ElmeLix.Properties.Settings.Default.Aux4AutoVFOB;
                bool autoBand = ElmeLix.Properties.Settings.Default.Aux4AutoBand;
                bool autoInfo = ElmeLix.Properties.Settings.Default.Aux4AutoInf;
                // autoRate is the extra pause, in milliseconds, added after a full push cycle on
                // top of the per-write LargeStep pauses.
                int autoRate = System.Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux4AutoRate);
                try
                {
                    // With the port closed, nothing is read or written in this pass and the loop
                    // goes straight to its next check of IsActive.
                    if (radioLink.IsPortOpen)
                    {
                        // A single true flag puts the whole pass in push mode. The read branch
                        // below is skipped, so incoming lines are not consumed while any push flag
                        // is set.
                        if (autoVfoA | autoVfoB | autoBand | autoInfo)
                        {
                            if (autoVfoA)
                            {
                                // The reply has the form prefix + faFrequency + the shared suffix.
                                // The on-demand VFO A reply further down builds the same shape, so
                                // the two should be changed together.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                                // Each push write is followed by a LargeStep pause, so the enabled
                                // messages go out in a fixed order: VFO A, VFO B, band, info.
                                System.Threading.Thread.Sleep(LargeStep);
                            }
                            if (autoVfoB)
                            {
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                                System.Threading.Thread.Sleep(LargeStep);
                            }
                            if (autoBand)
                            {
                                radioLink.auxPort4.Write(bnBand + EmbeddedStrings.ReadString(18086));
                                System.Threading.Thread.Sleep(LargeStep);
                            }
                            if (autoInfo)
                            {
                                radioLink.auxPort4.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                                System.Threading.Thread.Sleep(LargeStep);
                            }
                            // With, say, VFO A and band enabled, one cycle takes two writes, then
                            // 2 × LargeStep, then autoRate. With autoRate at 500, the cycle lasts
                            // 2 × LargeStep + 500 ms before the next pass re-reads the settings.
                            System.Threading.Thread.Sleep(autoRate);
                        }
                        else
                        {
                            // The shared suffix is appended before any comparison. Every request
                            // constant below must therefore include it to match, and the == test
                            // is an exact, case-sensitive ordinal comparison of the whole line.
                            string received = radioLink.auxPort4.ReadLine() + EmbeddedStrings.ReadString(18086);
                            // command is only used for matching. received is the copy that the
                            // fall-through branch may rewrite and forward, so the two can differ
                            // only inside that final else.
                            string command = received;
                            // The chain is tested top to bottom and the first equal constant wins,
                            // so each incoming line produces at most one action. A request string
                            // listed twice would only ever reach its first branch.
                            if (command == EmbeddedStrings.ReadString(68480))
                            {
                                // The fixed reply written here is the same string tested by the
                                // next branch. If that string comes back in as a request, it is
                                // swallowed there instead of reaching the radio through the final
                                // else.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(51034));
                            }
                            else if (command == EmbeddedStrings.ReadString(51034))
                            {
                            }
                            else if (command == EmbeddedStrings.ReadString(68487) || command == EmbeddedStrings.ReadString(68496))
                            {
                                // Either of the two request strings starts keyerTimer only when it
                                // is not already enabled. Repeated requests leave a running timer
                                // as it is, and nothing in this method ever stops it.
                                if (!keyerTimer.Enabled)
                                {
                                    keyerTimer.Enabled = true;
                                    keyerTimer.Start();
                                }
                            }
                            else if (command == EmbeddedStrings.ReadString(51638))
                            {
                                // From here on, most branches answer straight from a cached field
                                // plus the suffix without contacting the radio. Such a reply is
                                // only as current as the field at the moment of the request.
                                radioLink.auxPort4.Write(AntennaTuner + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51650))
                            {
                                radioLink.auxPort4.Write(agAudio + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68505))
                            {
                                radioLink.auxPort4.Write(anAntenna + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51664))
                            {
                                radioLink.auxPort4.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51678))
                            {
                                radioLink.auxPort4.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51690))
                            {
                                radioLink.auxPort4.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51706))
                            {
                                radioLink.auxPort4.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68514))
                            {
                                // A fixed constant is written as is, without the shared suffix
                                // that the field-based replies append.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(68960));
                            }
                            else if (command == EmbeddedStrings.ReadString(51756) || command == EmbeddedStrings.ReadString(51800))
                            {
                                // Two different request strings share this reply. The two-string
                                // pattern recurs for the monitor, processor-level, processor and
                                // coSubContourAPF replies.
                                radioLink.auxPort4.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51789))
                            {
                                radioLink.auxPort4.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51839))
                            {
                                radioLink.auxPort4.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(67792))
                            {
                                radioLink.auxPort4.Write(ctcssTone + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51851))
                            {
                                // This builds the same prefix + faFrequency + suffix reply that
                                // push mode sends, here given on request.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51858))
                            {
                                // This mirrors the VFO A reply, using the other prefix and
                                // fbFrequency.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68521))
                            {
                                radioLink.auxPort4.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51865))
                            {
                                radioLink.auxPort4.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51877))
                            {
                                // The reply depends on isConnected. When it is true, ftSplit is
                                // rewritten before sending, and when it is false, ftSplit goes out
                                // unchanged.
                                if (isConnected)
                                {
                                    // Replace swaps every occurrence of the first string in
                                    // ftSplit for the second. If the first string does not occur,
                                    // the reply equals ftSplit, and ftSplit itself is not
                                    // modified.
                                    string splitReply = ftSplit.Replace(EmbeddedStrings.ReadString(131390), EmbeddedStrings.ReadString(51884));
                                    radioLink.auxPort4.Write(splitReply + EmbeddedStrings.ReadString(18086));
                                }
                                else
                                {
                                    // When not connected, ftSplit is sent as stored.
                                    radioLink.auxPort4.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                                }
                            }
                            else if (command == EmbeddedStrings.ReadString(51889))
                            {
                                radioLink.auxPort4.Write(AgcMode + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52726))
                            {
                                // CurrentMode is compared against three constants in order, and
                                // each match selects its own fixed reply. These replies carry no
                                // appended suffix.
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
                                else
                                {
                                    // This is the fallback reply for any CurrentMode that matches
                                    // none of the three constants, including an unexpected or
                                    // empty value.
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69090));
                                }
                            }
                            else if (command == EmbeddedStrings.ReadString(51912))
                            {
                                // This gives the same reply that push mode sends when its info
                                // flag is on.
                                radioLink.auxPort4.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51940))
                            {
                                radioLink.auxPort4.Write(isIFShift + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52016))
                            {
                                radioLink.auxPort4.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51954))
                            {
                                radioLink.auxPort4.Write(krKeyer + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52028))
                            {
                                radioLink.auxPort4.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52040))
                            {
                                radioLink.auxPort4.Write(lkLock + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51617))
                            {
                                radioLink.auxPort4.Write(mdCached + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52052))
                            {
                                radioLink.auxPort4.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52075) || command == EmbeddedStrings.ReadString(52089))
                            {
                                // Two request strings map to mlMonitorStatus.
                                radioLink.auxPort4.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52098))
                            {
                                radioLink.auxPort4.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52122))
                            {
                                radioLink.auxPort4.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52136))
                            {
                                radioLink.auxPort4.Write(nbStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52150))
                            {
                                radioLink.auxPort4.Write(nlLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52164))
                            {
                                radioLink.auxPort4.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51605))
                            {
                                radioLink.auxPort4.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52192))
                            {
                                radioLink.auxPort4.Write(PreAmp + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52206))
                            {
                                radioLink.auxPort4.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68537))
                            {
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69105));
                            }
                            else if (command == EmbeddedStrings.ReadString(52220))
                            {
                                radioLink.auxPort4.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68546) || command == EmbeddedStrings.ReadString(68555))
                            {
                                // Two request strings map to plProcessorLevel.
                                radioLink.auxPort4.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68564) || command == EmbeddedStrings.ReadString(52244))
                            {
                                // Two request strings map to prProcessorStatus. The next branch
                                // answers a different request from prEqualizerStatus.
                                radioLink.auxPort4.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52258))
                            {
                                radioLink.auxPort4.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68593))
                            {
                                // This is another fixed reply with no suffix appended.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69121));
                            }
                            else if (command == EmbeddedStrings.ReadString(52267))
                            {
                                radioLink.auxPort4.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68600))
                            {
                                radioLink.auxPort4.Write(rfRoofingFilter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52281))
                            {
                                radioLink.auxPort4.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52318))
                            {
                                radioLink.auxPort4.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52295))
                            {
                                // Unlike the cached-field branches, the request is first sent to
                                // the radio with the same string. After a 50 ms pause,
                                // riRadioInformation_0 is read and returned, so the reply holds
                                // whatever that field contains at that moment.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(52295), true);
                                // The fixed 50 ms wait separates the radio query from reading the
                                // field. It is shorter than the LargeStep pause used elsewhere.
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort4.Write(riRadioInformation_0 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68675))
                            {
                                // The same query, 50 ms pause and reply sequence repeats for each
                                // riRadioInformation_ index up to _8. Each request string is both
                                // the matched line and the command sent to the radio.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68675), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort4.Write(riRadioInformation_1 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68684))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68684), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort4.Write(riRadioInformation_2 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68693))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68693), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort4.Write(riRadioInformation_3 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68702))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68702), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort4.Write(riRadioInformation_4 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68711))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68711), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort4.Write(riRadioInformation_5 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68720))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68720), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort4.Write(riRadioInformation_6 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68729))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68729), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort4.Write(riRadioInformation_7 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(211150))
                            {
                                // This is the last of the query-then-reply cases. It uses
                                // riRadioInformation_8.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(211150), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort4.Write(riRadioInformation_8 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52332))
                            {
                                // The meter replies rmReadMeter_0 to rmReadMeter_9 come from
                                // cached fields only. Unlike the riRadioInformation_ branches
                                // above, the radio is not queried first.
                                radioLink.auxPort4.Write(rmReadMeter_0 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52346))
                            {
                                radioLink.auxPort4.Write(rmReadMeter_1 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52355))
                            {
                                radioLink.auxPort4.Write(rmReadMeter_2 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52367))
                            {
                                radioLink.auxPort4.Write(rmReadMeter_3 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52376))
                            {
                                radioLink.auxPort4.Write(rmReadMeter_4 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52385))
                            {
                                radioLink.auxPort4.Write(rmReadMeter_5 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52394))
                            {
                                radioLink.auxPort4.Write(rmReadMeter_6 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52403))
                            {
                                radioLink.auxPort4.Write(rmReadMeter_7 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52412))
                            {
                                radioLink.auxPort4.Write(rmReadMeter_8 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(211159))
                            {
                                // The tenth meter field is matched by a request constant from a
                                // different range than the other nine.
                                radioLink.auxPort4.Write(rmReadMeter_9 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52421))
                            {
                                radioLink.auxPort4.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52433))
                            {
                                radioLink.auxPort4.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52463))
                            {
                                radioLink.auxPort4.Write(scScan + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52475))
                            {
                                radioLink.auxPort4.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52487))
                            {
                                radioLink.auxPort4.Write(shWidth + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52512))
                            {
                                radioLink.auxPort4.Write(smSMeter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52526))
                            {
                                radioLink.auxPort4.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52540))
                            {
                                radioLink.auxPort4.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(51631))
                            {
                                // txSet is returned as cached. A request matching this constant is
                                // not forwarded, so it does not reach the radio through the final
                                // else.
                                radioLink.auxPort4.Write(txSet + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52552))
                            {
                                radioLink.auxPort4.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52588))
                            {
                                radioLink.auxPort4.Write(voxDelay + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52576))
                            {
                                radioLink.auxPort4.Write(voxGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(67704))
                            {
                                // vsVFOSelect is returned from its field. This branch does not
                                // take part in the VFO swap rewriting done in the fall-through
                                // branch.
                                radioLink.auxPort4.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52564))
                            {
                                radioLink.auxPort4.Write(voxStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(52600))
                            {
                                radioLink.auxPort4.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68747))
                            {
                                // The following run of branches uses separate fields whose names
                                // carry Sub, alongside the earlier ones. Each is answered from its
                                // field plus the suffix.
                                radioLink.auxPort4.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68756))
                            {
                                radioLink.auxPort4.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68765))
                            {
                                radioLink.auxPort4.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68774))
                            {
                                radioLink.auxPort4.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68785))
                            {
                                radioLink.auxPort4.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68796) || command == EmbeddedStrings.ReadString(68818))
                            {
                                // Two request strings map to coSubContourAPF.
                                radioLink.auxPort4.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68807))
                            {
                                radioLink.auxPort4.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68829))
                            {
                                // This reply comes from gtSubAGC, not AgcMode, which answers a
                                // different request above.
                                radioLink.auxPort4.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68838))
                            {
                                radioLink.auxPort4.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68847))
                            {
                                radioLink.auxPort4.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68856))
                            {
                                radioLink.auxPort4.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68865))
                            {
                                radioLink.auxPort4.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68874))
                            {
                                radioLink.auxPort4.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68883))
                            {
                                radioLink.auxPort4.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68892))
                            {
                                radioLink.auxPort4.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68901))
                            {
                                radioLink.auxPort4.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(211573))
                            {
                                radioLink.auxPort4.Write(rfSubRoofingFilter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68910))
                            {
                                radioLink.auxPort4.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68919))
                            {
                                radioLink.auxPort4.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68928))
                            {
                                radioLink.auxPort4.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68937))
                            {
                                radioLink.auxPort4.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68946))
                            {
                                radioLink.auxPort4.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (command == EmbeddedStrings.ReadString(68955))
                            {
                                // This is a fixed reply with no suffix appended.
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else if (command == EmbeddedStrings.ReadString(131383))
                            {
                                // This request returns ftSplit unchanged whatever isConnected is,
                                // unlike the earlier split branch, which rewrites it when
                                // connected.
                                radioLink.auxPort4.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                            }
                            else
                            {
                                // Lines matching no request constant end up here. The VFO rewrite
                                // applies only when swapping is both enabled and active on
                                // radioLink.
                                if (radioLink.SwapVfoEnabled)
                                {
                                    if (radioLink.SwapVfoActive)
                                    {
                                        // The lengths tested include the suffix appended at read
                                        // time. Lines of length 11 and 12 get the same
                                        // replacement, and other lengths pass through unchanged.
                                        if (received.Contains(EmbeddedStrings.ReadString(40905)) && received.Length == 11)
                                        {
                                            // Replace rewrites every occurrence of the first
                                            // string in received. command keeps the original text.
                                            received = received.Replace(EmbeddedStrings.ReadString(54775), EmbeddedStrings.ReadString(54778));
                                        }
                                        else if (received.Contains(EmbeddedStrings.ReadString(40905)) && received.Length == 12)
                                        {
                                            received = received.Replace(EmbeddedStrings.ReadString(54775), EmbeddedStrings.ReadString(54778));
                                        }
                                    }
                                }
                                // A line containing this string is dropped entirely, with nothing
                                // forwarded and nothing written back.
                                if (!received.Contains(EmbeddedStrings.ReadString(69135)))
                                {
                                    // The length 6 or 9 check also counts the appended suffix.
                                    // Matching lines go to the radio, and the reply is
                                    // returnedEXData as it stands after a LargeStep pause.
                                    if (received.Contains(EmbeddedStrings.ReadString(51583)) && (received.Length == 9 || received.Length == 6))
                                    {
                                        radioLink.SendCommand(received, true);
                                        System.Threading.Thread.Sleep(LargeStep);
                                        // returnedEXData is not cleared here. If nothing updates
                                        // it within the pause, the previous value is sent again.
                                        radioLink.auxPort4.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (received.Contains(EmbeddedStrings.ReadString(40213)) && ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                                    {
                                        // In this case only two exact strings act, calling
                                        // QueryPower or PowerOn. Any other line matching the same
                                        // test under this connection type is neither forwarded nor
                                        // answered.
                                        if (received == EmbeddedStrings.ReadString(40800))
                                        {
                                            radioLink.QueryPower();
                                        }
                                        if (received == EmbeddedStrings.ReadString(40791))
                                        {
                                            radioLink.PowerOn();
                                        }
                                    }
                                    else
                                    {
                                        // The line is forwarded with its appended suffix and any
                                        // swap rewrite included. No reply is written to auxPort4
                                        // for it here.
                                        radioLink.SendCommand(received, true);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                    // An exception from reading, writing or a radio call abandons the rest of the
                    // pass. The method stops only if the port is no longer open; otherwise the
                    // exception is discarded and the loop continues.
                    if (!radioLink.IsPortOpen)
                    {
                        return;
                    }
                }
            }
        }
    }
}
