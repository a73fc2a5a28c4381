/*
 * Relays radio state between the radio link and a second auxiliary serial port, in a loop that
 * runs until IsActive turns false. Each pass rereads four auto-send settings. If any of them is
 * on, the loop pushes the chosen cached values out of auxPort2 and then waits for the configured
 * rate. If all four are off, it blocks reading one line from auxPort2 and answers it. Known lines
 * are answered from cached fields of the form, a few only after sending the same line to the radio
 * first, and unknown lines are forwarded to the radio through radioLink.SendCommand. An exception
 * ends the method only when radioLink reports its port closed.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm4 : Form, IRecordStore {
        /// <summary>
        /// Runs until IsActive is false or the catch below returns, so it holds its calling thread
        /// for that whole time.
        /// </summary>
        public void ProcessAuxCommands() {
            // IsActive is checked only at the top of each pass, so a pass already waiting in
            // ReadLine must finish or fail before the loop sees the change.
            while (IsActive) {
                // All four flags are read anew on every pass, so a change to these settings takes
                // effect on the next pass without restarting the loop.
                bool aux2VFOA = ElmeLix.Properties.Settings.Default.Aux2AutoVFOA;
                bool aux2VFOB = ElmeLix.Properties.Settings.Default.Aux2AutoVFOB;
                bool aux2Band = ElmeLix.Properties.Settings.Default.Aux2AutoBand;
                bool aux2IFandMC = ElmeLix.Properties.Settings.Default.Aux2AutoInf;

                // The rate is a millisecond count for the Thread.Sleep that ends a push pass. This
                // conversion sits before the try, so a setting value that Convert.ToInt32 rejects
                // leaves the method as an exception instead of being caught below.
                int aux2UpdateRate = Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux2AutoRate);


                try
                {
                    // The check is on radioLink.IsPortOpen, not on auxPort2 itself; while it is
                    // false nothing is read or written and the loop goes straight round again.
                    if (radioLink.IsPortOpen == true)
                    {
                        // Push mode and answer mode exclude each other: while any of the four
                        // flags is on, auxPort2 is never read, so lines sent to it are not
                        // answered or forwarded until all four flags are off again.
                        if (aux2VFOA || aux2VFOB || aux2Band || aux2IFandMC)
                        {
                            // Each flag is tested on its own, so any combination is allowed and
                            // the values always go out in the same order: VFO A, VFO B, band, then
                            // the info value.
                            if (aux2VFOA == true) 
                            {
                                // Every pushed value ends with the same suffix string from id
                                // 18086 that every built reply in this method carries; the VFO
                                // values also get a prefix, while the band and info values are
                                // sent with no prefix.
                                radioLink.auxPort2.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                                // LargeStep spaces the writes apart; with all four flags on, one
                                // pass costs four LargeStep waits plus aux2UpdateRate.
                                Thread.Sleep(LargeStep);
                            }

                            if (aux2VFOB == true) 
                            {
                                radioLink.auxPort2.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                                Thread.Sleep(LargeStep);
                            }

                            if (aux2Band == true) 
                            {
                                // bnBand is written as it stands, with only the suffix added.
                                radioLink.auxPort2.Write(bnBand + EmbeddedStrings.ReadString(18086));
                                Thread.Sleep(LargeStep);
                            }

                            if (aux2IFandMC == true) 
                            {
                                // The same ifGeneralInfo text is also the reply to a polled
                                // request further down, so pushed and polled copies look alike on
                                // the port.
                                radioLink.auxPort2.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                                Thread.Sleep(LargeStep);
                            }
                            // Example: with only VFO A on, and if LargeStep were 100 and the rate
                            // 500, the frequency would go out roughly every 600 ms.
                            Thread.Sleep(aux2UpdateRate);
                        }
                        else 
                        {
                            // ReadLine waits for the port's NewLine and returns the text without
                            // it; the shared suffix is appended so that the equality tests below
                            // compare the line with that suffix included, and the length tests in
                            // the fallback count it too.
                            string auxLine = 
                                radioLink.auxPort2.ReadLine() + EmbeddedStrings.ReadString(18086);

                            // auxCommand feeds the exact-match chain and auxLine the fallback
                            // tests at the end; both hold the same text.
                            string auxCommand = auxLine;

                            // Matching uses string ==, which is exact and case-sensitive, tested
                            // top to bottom, so only the first matching branch handles a line and
                            // a line with extra spaces or a different case falls through to the
                            // fallback at the end.
                            if (auxCommand == EmbeddedStrings.ReadString(68480))
                            {
                                // This reply is written exactly as stored, with no suffix
                                // appended, like the other fixed replies in this chain. The empty
                                // branch for that same string just below keeps it from falling
                                // through to the final forward to the radio.
                                radioLink.auxPort2.Write(EmbeddedStrings.ReadString(51034));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51034))
                            {
                                // nothing is sent back for this command
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68487) || auxCommand == EmbeddedStrings.ReadString(68496))
                            {
                                // Either of two command strings lands here. The timer is started
                                // only when it is not already enabled, so repeated lines do not
                                // restart it, and no reply is written back for them.
                                if (!frequencyTimer.Enabled)
                                {
                                    frequencyTimer.Enabled = true;
                                    frequencyTimer.Start();
                                }
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51638))
                            {
                                // From here most branches answer by writing one cached field plus
                                // the suffix; the field is read when the line arrives, so the
                                // reply carries whatever value was last stored in it, with no
                                // request to the radio.
                                radioLink.auxPort2.Write(AntennaTuner + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51650))
                            {
                                radioLink.auxPort2.Write(agAudio + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68505))
                            {
                                radioLink.auxPort2.Write(anAntenna + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51664))
                            {
                                radioLink.auxPort2.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51678))
                            {
                                radioLink.auxPort2.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51690))
                            {
                                radioLink.auxPort2.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51706))
                            {
                                radioLink.auxPort2.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68514))
                            {
                                // Fixed reply taken from the string table, not from any field, and
                                // sent without the suffix.
                                radioLink.auxPort2.Write(EmbeddedStrings.ReadString(68960));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51756) || auxCommand == EmbeddedStrings.ReadString(51800))
                            {
                                // Two different command strings share this branch and both get the
                                // coContourAPF reply.
                                radioLink.auxPort2.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51789))
                            {
                                radioLink.auxPort2.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(67792))
                            {
                                radioLink.auxPort2.Write(ctcssTone + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51839))
                            {
                                radioLink.auxPort2.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51851))
                            {
                                // Same text as the VFO A push above, prefix included, so a polled
                                // reply matches a pushed one.
                                radioLink.auxPort2.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51858))
                            {
                                radioLink.auxPort2.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68521))
                            {
                                radioLink.auxPort2.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51865))
                            {
                                radioLink.auxPort2.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51877))
                            {
                                // When isConnected is true, one substring of ftSplit is replaced
                                // before sending; ftSplit itself stays as it was, because Replace
                                // returns a new string.
                                if (isConnected)
                                {
                                    string aux2 = ftSplit.Replace(EmbeddedStrings.ReadString(131390), EmbeddedStrings.ReadString(51884));
                                    radioLink.auxPort2.Write(aux2
                                        + EmbeddedStrings.ReadString(18086));
                                }
                                else 
                                {
                                    // Otherwise ftSplit is sent unchanged, which is also what the
                                    // branch near the end of the chain always does.
                                    radioLink.auxPort2.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                                }
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51889))
                            {
                                radioLink.auxPort2.Write(AgcMode + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52726))
                            {
                                // The reply is picked from CurrentMode: three specific values each
                                // get their own stored reply, and any other value, null included,
                                // gets the last one.
                                if (CurrentMode == EmbeddedStrings.ReadString(42068)) 
                                {
                                    radioLink.auxPort2.Write(EmbeddedStrings.ReadString(68971));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(68986)) 
                                {
                                    radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69015));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(42041)) 
                                {
                                    radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69030));
                                }
                                else 
                                {
                                    radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69090));
                                }
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51912))
                            {
                                radioLink.auxPort2.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51940))
                            {
                                radioLink.auxPort2.Write(isIFShift + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52016))
                            {
                                radioLink.auxPort2.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51954))
                            {
                                radioLink.auxPort2.Write(krKeyer + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52028))
                            {
                                radioLink.auxPort2.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52040))
                            {
                                radioLink.auxPort2.Write(lkLock + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51617))
                            {
                                // mdCached is returned from the cache only; nothing is sent to the
                                // radio for this line.
                                radioLink.auxPort2.Write(mdCached + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52052))
                            {
                                radioLink.auxPort2.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52075) || auxCommand == EmbeddedStrings.ReadString(52089))
                            {
                                // Two command strings share this branch and get the same
                                // mlMonitorStatus reply.
                                radioLink.auxPort2.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52098))
                            {
                                radioLink.auxPort2.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52122))
                            {
                                radioLink.auxPort2.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52136))
                            {
                                radioLink.auxPort2.Write(nbStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52150))
                            {
                                radioLink.auxPort2.Write(nlLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52164))
                            {
                                radioLink.auxPort2.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51605))
                            {
                                radioLink.auxPort2.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52192))
                            {
                                radioLink.auxPort2.Write(PreAmp + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52206))
                            {
                                radioLink.auxPort2.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68537))
                            {
                                radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69105));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52220))
                            {
                                radioLink.auxPort2.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68546) || auxCommand == EmbeddedStrings.ReadString(68555))
                            {
                                // Either of two command strings gets the plProcessorLevel reply;
                                // the branch below pairs two more strings with prProcessorStatus
                                // in the same way.
                                radioLink.auxPort2.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68564) || auxCommand == EmbeddedStrings.ReadString(52244))
                            {
                                radioLink.auxPort2.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52258))
                            {
                                radioLink.auxPort2.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68593))
                            {
                                radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69121));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52267))
                            {
                                radioLink.auxPort2.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68600))
                            {
                                radioLink.auxPort2.Write(rfRoofingFilter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52281))
                            {
                                radioLink.auxPort2.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52318))
                            {
                                radioLink.auxPort2.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52295))
                            {
                                // Unlike the plain cache replies, these numbered branches first
                                // pass the same command to the radio, wait 50 ms, and only then
                                // answer from the matching riRadioInformation field. The field is
                                // read after the wait whether or not the radio has answered, so a
                                // slow answer leaves the earlier value in the reply.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(52295), true);
                                Thread.Sleep(50);
                                radioLink.auxPort2.Write(riRadioInformation_0 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68675))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68675), true);
                                Thread.Sleep(50);
                                radioLink.auxPort2.Write(riRadioInformation_1 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68684))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68684), true);
                                Thread.Sleep(50);
                                radioLink.auxPort2.Write(riRadioInformation_2 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68693))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68693), true);
                                Thread.Sleep(50);
                                radioLink.auxPort2.Write(riRadioInformation_3 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68702))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68702), true);
                                Thread.Sleep(50);
                                radioLink.auxPort2.Write(riRadioInformation_4 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68711))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68711), true);
                                Thread.Sleep(50);
                                radioLink.auxPort2.Write(riRadioInformation_5 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68720))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68720), true);
                                Thread.Sleep(50);
                                radioLink.auxPort2.Write(riRadioInformation_6 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68729))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68729), true);
                                Thread.Sleep(50);
                                radioLink.auxPort2.Write(riRadioInformation_7 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(211150))
                            {
                                // Id 211150 follows the same send, wait and reply steps as the
                                // branches above, using riRadioInformation_8.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(211150), true);
                                Thread.Sleep(50);
                                radioLink.auxPort2.Write(riRadioInformation_8 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52332))
                            {
                                // The meter branches are plain cache replies with no request to
                                // the radio; each returns the last stored rmReadMeter value for
                                // its index, 0 through 9.
                                radioLink.auxPort2.Write(rmReadMeter_0 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52346))
                            {
                                radioLink.auxPort2.Write(rmReadMeter_1 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52355))
                            {
                                radioLink.auxPort2.Write(rmReadMeter_2 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52367))
                            {
                                radioLink.auxPort2.Write(rmReadMeter_3 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52376))
                            {
                                radioLink.auxPort2.Write(rmReadMeter_4 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52385))
                            {
                                radioLink.auxPort2.Write(rmReadMeter_5 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52394))
                            {
                                radioLink.auxPort2.Write(rmReadMeter_6 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52403))
                            {
                                radioLink.auxPort2.Write(rmReadMeter_7 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52412))
                            {
                                radioLink.auxPort2.Write(rmReadMeter_8 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(211159))
                            {
                                radioLink.auxPort2.Write(rmReadMeter_9 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52421))
                            {
                                radioLink.auxPort2.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52433))
                            {
                                radioLink.auxPort2.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52463))
                            {
                                radioLink.auxPort2.Write(scScan + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52475))
                            {
                                radioLink.auxPort2.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52487))
                            {
                                radioLink.auxPort2.Write(shWidth + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52512))
                            {
                                radioLink.auxPort2.Write(smSMeter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52526))
                            {
                                radioLink.auxPort2.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52540))
                            {
                                radioLink.auxPort2.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(51631))
                            {
                                // txSet is replied as stored; this line does not change it.
                                radioLink.auxPort2.Write(txSet + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52552))
                            {
                                radioLink.auxPort2.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52588))
                            {
                                radioLink.auxPort2.Write(voxDelay + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52576))
                            {
                                radioLink.auxPort2.Write(voxGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(67704))
                            {
                                radioLink.auxPort2.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52564))
                            {
                                radioLink.auxPort2.Write(voxStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(52600))
                            {
                                radioLink.auxPort2.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
                            }
                            // ============= sub receiver
                            else if (auxCommand == EmbeddedStrings.ReadString(68747))
                            {
                                // The sub receiver branches mirror the main ones above, each
                                // answering from its own field with no request to the radio.
                                radioLink.auxPort2.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68756))
                            {
                                radioLink.auxPort2.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68765))
                            {
                                radioLink.auxPort2.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68774))
                            {
                                radioLink.auxPort2.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68785))
                            {
                                radioLink.auxPort2.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68796) || auxCommand == EmbeddedStrings.ReadString(68818))
                            {
                                // Two command strings share this branch and both get the
                                // coSubContourAPF reply.
                                radioLink.auxPort2.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68807))
                            {
                                radioLink.auxPort2.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68829))
                            {
                                radioLink.auxPort2.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68838))
                            {
                                radioLink.auxPort2.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68847))
                            {
                                radioLink.auxPort2.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68856))
                            {
                                radioLink.auxPort2.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68865))
                            {
                                radioLink.auxPort2.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68874))
                            {
                                radioLink.auxPort2.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68883))
                            {
                                radioLink.auxPort2.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68892))
                            {
                                radioLink.auxPort2.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68901))
                            {
                                radioLink.auxPort2.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(211573))
                            {
                                radioLink.auxPort2.Write(rfSubRoofingFilter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68910))
                            {
                                radioLink.auxPort2.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68919))
                            {
                                radioLink.auxPort2.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68928))
                            {
                                radioLink.auxPort2.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68937))
                            {
                                radioLink.auxPort2.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68946))
                            {
                                radioLink.auxPort2.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(68955))
                            {
                                // Fixed reply from the string table, sent without the suffix.
                                radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else if (auxCommand == EmbeddedStrings.ReadString(131383))
                            {
                                // This ftSplit reply never applies the isConnected substitution
                                // done in the branch earlier in the chain.
                                radioLink.auxPort2.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                            }
                            else
                            {
                                // Only lines that matched no branch above reach here. A line
                                // containing the id 69135 string is dropped, neither answered nor
                                // forwarded, and because this test comes first it wins even when a
                                // later test would also match.
                                if (auxLine.Contains(EmbeddedStrings.ReadString(69135))) 
                                {
                                    //do nothing. Ignore anything that has this in a response
                                }
                                else if (auxLine.Contains(EmbeddedStrings.ReadString(51583)) && auxLine.Length == 9) 
                                {
                                    // A line that contains the id 51583 string and is 9 characters
                                    // long, suffix included, goes to the radio, and after
                                    // LargeStep the reply comes from returnedEXData. The
                                    // 6-character case below does the same, and any other length
                                    // falls through to the later tests.
                                    radioLink.SendCommand(auxLine, true);
                                    Thread.Sleep(LargeStep);
                                    // returnedEXData is read after the wait whether or not the
                                    // radio has answered yet, so a slow answer can leave the
                                    // previous value in this reply.
                                    radioLink.auxPort2.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
                                }
                                else if (auxLine.Contains(EmbeddedStrings.ReadString(51583)) && auxLine.Length == 6) 
                                {
                                    radioLink.SendCommand(auxLine, true);
                                    Thread.Sleep(LargeStep);
                                    // Same reply step as the 9-character case; the two branches
                                    // differ only in the length they accept.
                                    radioLink.auxPort2.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
                                }
                                else if (auxLine.Contains(EmbeddedStrings.ReadString(40213)) && ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021)) 
                                {
                                    // This branch applies only when the line holds the id 40213
                                    // string and the ConnectionType setting equals the id 51021
                                    // string. The line itself is never forwarded here, and a line
                                    // that equals neither exact string below is dropped with no
                                    // reply.
                                    if (auxLine == EmbeddedStrings.ReadString(40800))
                                    {
                                        // This exact line calls QueryPower on radioLink instead of
                                        // sending the text.
                                        radioLink.QueryPower();
                                    }
                                    if (auxLine == EmbeddedStrings.ReadString(40791))
                                    {
                                        // The other exact line calls PowerOn on radioLink instead
                                        // of sending the text.
                                        radioLink.PowerOn();
                                    }
                                }
                                else 
                                {
                                    // Every other line goes to the radio unchanged, suffix
                                    // included, and nothing is written back to auxPort2 from this
                                    // branch.
                                    radioLink.SendCommand(auxLine, true);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception from the pass lands here, including a ReadLine timeout if
                    // auxPort2 has one set. The method returns only when radioLink reports its
                    // port closed; otherwise the loop goes on with the next pass and the failed
                    // line gets no reply.
                    if (radioLink.IsPortOpen == false) 
                    {
                        // Returning ends the relay loop even while IsActive is still true, so no
                        // more lines are relayed until the method is called again.
                        return;
                    }
                }
            }

        }
    }
}
