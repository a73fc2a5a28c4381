/*
 * Runs a polling loop that relays radio state over an auxiliary port of radioLink. On each pass it
 * first re-reads the auto-report settings. If any of them is set, the loop pushes the chosen
 * values at a fixed rate and never reads the port. Otherwise it blocks for one incoming command
 * and matches it against a long chain of known request strings. A matched command is answered from
 * a value cached on the form, from a fixed string, or by forwarding it to the radio through
 * SendCommand; an unmatched command falls to fallback rules that mostly forward it to the radio,
 * and a forwarded command carrying the VFO A prefix also updates faFrequency and the display.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Loops until IsActive is false, sleeping with Thread.Sleep and blocking on port reads, so
        /// it holds whichever thread calls it for the whole session. The loop also ends when an
        /// exception is caught while the port is closed. A form stays responsive only if its UI
        /// thread is not the one running this method.
        /// </summary>
        public void PollAuxPort4()
        {
            // Holds the latest command read from the aux port, with the string from key 18086
            // appended. The fallback branches may later overwrite it with an emptied or
            // reformatted value.
            string pData;
            // Holds the radio's answer when a request is forwarded with SendCommand(…, false) and
            // then relayed back on the aux port.
            string reply;

            // IsActive is tested only once per pass. Clearing it stops the loop only after the
            // current pass finishes, including any blocking read or sleep in progress.
            while (IsActive)
            {
                // All five flags are re-read from settings on every pass, so a change takes effect
                // at the next pass without restarting the loop.
                bool aux1AutoVFOA = Settings.Default.Aux1AutoVFOA;
                bool aux1AutoVFOB = Settings.Default.Aux1AutoVFOB;
                bool aux1AutoBand = Settings.Default.Aux1AutoBand;
                bool aux1AutoInf = Settings.Default.Aux1AutoInf;
                bool autoSDA100 = Settings.Default.AutoSDA100;

                // This parse runs before the try block. A setting that Convert.ToInt32 cannot
                // parse therefore throws out of this method and is not handled by the catch below.
                int aux1Rate = Convert.ToInt32(Settings.Default.Aux1AutoRate);

                // Every exception raised inside this block is caught below. The loop keeps running
                // afterwards unless the port has closed by then.
                try
                {
                    // When the port is not open the pass does nothing, and the loop simply checks
                    // IsActive and the port again.
                    if (radioLink.IsPortOpen)
                    {
                        // Auto-report mode and request/answer mode never run in the same pass.
                        // While any of these flags is set the port is only written to, and
                        // incoming commands are not read until all five flags are cleared.
                        if (aux1AutoVFOA || aux1AutoVFOB || aux1AutoBand || aux1AutoInf || autoSDA100)
                        {
                            // Enabled reports go out in a fixed order: faFrequency, fbFrequency,
                            // bnBand, ifGeneralInfo, then the combined message. Each is followed
                            // by the string from key 18086, the same suffix every reply in this
                            // method ends with.
                            if (aux1AutoVFOA)
                            {
                                // This uses the same prefix and layout as the reply sent further
                                // down when the matching request arrives. A listener therefore
                                // sees one format whether the value was pushed or polled.
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                                // Pauses HundredMultiplier milliseconds after each report so
                                // consecutive writes are spaced apart. With all five reports
                                // enabled this adds four such pauses before the aux1Rate wait,
                                // because the combined message has none of its own.
                                Thread.Sleep(HundredMultiplier);
                            }
                            if (aux1AutoVFOB)
                            {
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                                Thread.Sleep(HundredMultiplier);
                            }
                            if (aux1AutoBand)
                            {
                                radioLink.auxPort.Write(bnBand + EmbeddedStrings.ReadString(18086));
                                Thread.Sleep(HundredMultiplier);
                            }
                            if (aux1AutoInf)
                            {
                                radioLink.auxPort.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                                Thread.Sleep(HundredMultiplier);
                            }
                            if (autoSDA100)
                            {
                                // PadLeft widens faFrequency to 11 characters with leading zeros,
                                // so "7074000" becomes "00007074000"; a value already 11 or more
                                // characters long is left as is. Substring(1, 1) takes only the
                                // character at index 1 of mdMode. If mdMode is shorter than two
                                // characters it throws, the catch swallows the exception, and the
                                // aux1Rate wait for this pass is skipped.
                                string value = EmbeddedStrings.ReadString(51919) + faFrequency.PadLeft(11, '0') + EmbeddedStrings.ReadString(68432) + mdMode.Substring(1, 1) + EmbeddedStrings.ReadString(68465);

                                // Unlike the four reports above, this write has no pause after it;
                                // the aux1Rate wait follows directly.
                                radioLink.auxPort.Write(value + EmbeddedStrings.ReadString(18086));
                            }

                            // Sets the cycle period on top of the per-report pauses. For example,
                            // aux1Rate 500 with only faFrequency and bnBand enabled gives about
                            // 500 + 2 × HundredMultiplier milliseconds per cycle.
                            Thread.Sleep(aux1Rate);
                        }
                        else
                        {
                            // The string from key 18086 is appended to what ReadLine returns, so
                            // the exact comparisons below must match command strings that include
                            // that suffix. Any exception raised by the read goes to the catch
                            // below and skips the rest of this pass.
                            pData = radioLink.auxPort.ReadLine() + EmbeddedStrings.ReadString(18086);

                            // Every test in this chain is a case-sensitive ordinal == comparison,
                            // checked from top to bottom. The first match wins, so a string listed
                            // twice reaches only its first branch.
                            if (pData == EmbeddedStrings.ReadString(68480))
                            {
                                // The string written here is the one the next branch matches and
                                // ignores. If it is received back, the loop sends no answer to it.
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(51034));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51034))
                            {
                            }
                            else if (pData == EmbeddedStrings.ReadString(68487) || pData == EmbeddedStrings.ReadString(68496))
                            {
                                // The timer is started only if it is not already enabled, so
                                // repeated requests do not restart it. Nothing is written back to
                                // the aux port for these two request strings.
                                if (!refreshTimer.Enabled)
                                {
                                    refreshTimer.Enabled = true;
                                    refreshTimer.Start();
                                }
                            }
                            else if (pData == EmbeddedStrings.ReadString(51638))
                            {
                                // From here most branches answer from a field held by the form
                                // plus the suffix, without querying the radio. Such a reply is
                                // only as current as the last value stored in that field.
                                radioLink.auxPort.Write(AntennaTunerStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51650))
                            {
                                radioLink.auxPort.Write(agAudio + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68505))
                            {
                                radioLink.auxPort.Write(anAntenna + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51664))
                            {
                                radioLink.auxPort.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51678))
                            {
                                radioLink.auxPort.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51690))
                            {
                                radioLink.auxPort.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51706))
                            {
                                radioLink.auxPort.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68514))
                            {
                                // This branch answers with a fixed string taken from the embedded
                                // table, not with a stored field value.
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(68960));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51756) || pData == EmbeddedStrings.ReadString(51800))
                            {
                                // Two different request strings share this answer from
                                // coContourAPF.
                                radioLink.auxPort.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51789))
                            {
                                radioLink.auxPort.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51839))
                            {
                                radioLink.auxPort.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(67792))
                            {
                                radioLink.auxPort.Write(ctRepeaterTone + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(67806))
                            {
                                radioLink.auxPort.Write(cn00Response + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(67822))
                            {
                                radioLink.auxPort.Write(cn01Response + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51851))
                            {
                                // Gives the same reply as the faFrequency auto report above, here
                                // sent only on request.
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51858))
                            {
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68521))
                            {
                                radioLink.auxPort.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68528))
                            {
                            }
                            else if (pData == EmbeddedStrings.ReadString(51865))
                            {
                                radioLink.auxPort.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51877))
                            {
                                radioLink.auxPort.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51889))
                            {
                                radioLink.auxPort.Write(Agc + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52726))
                            {
                                // The reply depends on CurrentMode. Six known values each map to
                                // their own fixed reply, and any other value, null included, gets
                                // the fallback reply at the end of this chain.
                                if (CurrentMode == EmbeddedStrings.ReadString(42068))
                                {
                                    radioLink.auxPort.Write(EmbeddedStrings.ReadString(68971));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(68986))
                                {
                                    radioLink.auxPort.Write(EmbeddedStrings.ReadString(69015));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(42041))
                                {
                                    radioLink.auxPort.Write(EmbeddedStrings.ReadString(69030));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(20266))
                                {
                                    radioLink.auxPort.Write(EmbeddedStrings.ReadString(69045));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(20245))
                                {
                                    radioLink.auxPort.Write(EmbeddedStrings.ReadString(69060));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(19780))
                                {
                                    radioLink.auxPort.Write(EmbeddedStrings.ReadString(69075));
                                }
                                else
                                {
                                    radioLink.auxPort.Write(EmbeddedStrings.ReadString(69090));
                                }
                            }
                            else if (pData == EmbeddedStrings.ReadString(51912))
                            {
                                radioLink.auxPort.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51940))
                            {
                                radioLink.auxPort.Write(isIFShift + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52016))
                            {
                                radioLink.auxPort.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51954))
                            {
                                radioLink.auxPort.Write(krKeyer + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52028))
                            {
                                radioLink.auxPort.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52040))
                            {
                                radioLink.auxPort.Write(lkLock + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51617))
                            {
                                radioLink.auxPort.Write(mdCached + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52052))
                            {
                                radioLink.auxPort.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52075) || pData == EmbeddedStrings.ReadString(52089))
                            {
                                radioLink.auxPort.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52098))
                            {
                                radioLink.auxPort.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52122))
                            {
                                radioLink.auxPort.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52136))
                            {
                                radioLink.auxPort.Write(nbStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52150))
                            {
                                radioLink.auxPort.Write(nlLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52164))
                            {
                                radioLink.auxPort.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51605))
                            {
                                radioLink.auxPort.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52192))
                            {
                                radioLink.auxPort.Write(PreAmp + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52206))
                            {
                                radioLink.auxPort.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68537))
                            {
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(69105));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52220))
                            {
                                radioLink.auxPort.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68546) || pData == EmbeddedStrings.ReadString(68555))
                            {
                                radioLink.auxPort.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68564) || pData == EmbeddedStrings.ReadString(52244))
                            {
                                radioLink.auxPort.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52258))
                            {
                                radioLink.auxPort.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68571) || pData == EmbeddedStrings.ReadString(68582))
                            {
                                // The request is forwarded to the radio only when mdMode equals
                                // one of the seven listed values. For any other mode it is
                                // dropped, and nothing is written back.
                                if (mdMode == EmbeddedStrings.ReadString(23438) ||
                                    mdMode == EmbeddedStrings.ReadString(23443) ||
                                    mdMode == EmbeddedStrings.ReadString(23453) ||
                                    mdMode == EmbeddedStrings.ReadString(23458) ||
                                    mdMode == EmbeddedStrings.ReadString(39811) ||
                                    mdMode == EmbeddedStrings.ReadString(39821) ||
                                    mdMode == EmbeddedStrings.ReadString(69116))
                                {
                                    // The return value of SendCommand is discarded, so this branch
                                    // writes no reply on the aux port.
                                    radioLink.SendCommand(pData, true);
                                }
                            }
                            else if (pData == EmbeddedStrings.ReadString(68593))
                            {
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(69121));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52267))
                            {
                                radioLink.auxPort.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68600) ||
                                     pData == EmbeddedStrings.ReadString(68609) ||
                                     pData == EmbeddedStrings.ReadString(68620) ||
                                     pData == EmbeddedStrings.ReadString(68631) ||
                                     pData == EmbeddedStrings.ReadString(68642) ||
                                     pData == EmbeddedStrings.ReadString(68653) ||
                                     pData == EmbeddedStrings.ReadString(68664) ||
                                     pData == EmbeddedStrings.ReadString(68955))
                            {
                                // Eight different request strings share this single fixed reply.
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52281))
                            {
                                radioLink.auxPort.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52318))
                            {
                                radioLink.auxPort.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52295))
                            {
                                // Each request in this run maps to its own field:
                                // RadioInformation, RadioInformation1 through RadioInformation7,
                                // and riRadioInformation_A.
                                radioLink.auxPort.Write(RadioInformation + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68675))
                            {
                                radioLink.auxPort.Write(RadioInformation1 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68684))
                            {
                                radioLink.auxPort.Write(RadioInformation2 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68693))
                            {
                                radioLink.auxPort.Write(RadioInformation3 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68702))
                            {
                                radioLink.auxPort.Write(RadioInformation4 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68711))
                            {
                                radioLink.auxPort.Write(RadioInformation5 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68720))
                            {
                                radioLink.auxPort.Write(RadioInformation6 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68729))
                            {
                                radioLink.auxPort.Write(RadioInformation7 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68738))
                            {
                                radioLink.auxPort.Write(riRadioInformation_A + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52332))
                            {
                                radioLink.auxPort.Write(ReadMeter0 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52346))
                            {
                                radioLink.auxPort.Write(ReadMeter1 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52355) ||
                                     pData == EmbeddedStrings.ReadString(52367) ||
                                     pData == EmbeddedStrings.ReadString(52376) ||
                                     pData == EmbeddedStrings.ReadString(52385) ||
                                     pData == EmbeddedStrings.ReadString(52394) ||
                                     pData == EmbeddedStrings.ReadString(52403) ||
                                     pData == EmbeddedStrings.ReadString(52412))
                            {
                                // These seven request strings are passed to the radio with the
                                // false flag, and the string SendCommand returns is relayed back
                                // with the suffix. Unlike the cached answers above, this reply
                                // comes from the radio at request time.
                                reply = radioLink.SendCommand(pData, false);
                                radioLink.auxPort.Write(reply + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52421))
                            {
                                radioLink.auxPort.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52433))
                            {
                                radioLink.auxPort.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52463))
                            {
                                radioLink.auxPort.Write(scScan + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52475))
                            {
                                radioLink.auxPort.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52487))
                            {
                                radioLink.auxPort.Write(shWidth + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52512))
                            {
                                radioLink.auxPort.Write(smSMeter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52526))
                            {
                                radioLink.auxPort.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52540))
                            {
                                radioLink.auxPort.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(51631))
                            {
                                radioLink.auxPort.Write(txSet + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52552))
                            {
                                radioLink.auxPort.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52588))
                            {
                                radioLink.auxPort.Write(voxDelay + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52576))
                            {
                                radioLink.auxPort.Write(voxGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(67704))
                            {
                                radioLink.auxPort.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52564))
                            {
                                radioLink.auxPort.Write(voxStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(52600))
                            {
                                radioLink.auxPort.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68747))
                            {
                                // From here the requests are answered from the fields whose names
                                // carry Sub. These branches work the same way as the ones above
                                // that use the fields without Sub.
                                radioLink.auxPort.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68756))
                            {
                                radioLink.auxPort.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68765))
                            {
                                radioLink.auxPort.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68774))
                            {
                                radioLink.auxPort.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68785))
                            {
                                radioLink.auxPort.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68796) || pData == EmbeddedStrings.ReadString(68818))
                            {
                                radioLink.auxPort.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68807))
                            {
                                radioLink.auxPort.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68829))
                            {
                                radioLink.auxPort.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68838))
                            {
                                radioLink.auxPort.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68847))
                            {
                                radioLink.auxPort.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68856))
                            {
                                radioLink.auxPort.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68865))
                            {
                                radioLink.auxPort.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68874))
                            {
                                radioLink.auxPort.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68883))
                            {
                                radioLink.auxPort.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68892))
                            {
                                radioLink.auxPort.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68901))
                            {
                                radioLink.auxPort.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68910))
                            {
                                radioLink.auxPort.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68919))
                            {
                                radioLink.auxPort.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68928))
                            {
                                radioLink.auxPort.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68937))
                            {
                                radioLink.auxPort.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (pData == EmbeddedStrings.ReadString(68946))
                            {
                                // This is the last exact match. An unmatched command that contains
                                // the string from key 69135 is then dropped with no reply, and
                                // every other unmatched command goes to the fallback rules that
                                // follow.
                                radioLink.auxPort.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (!pData.Contains(EmbeddedStrings.ReadString(69135)))
                            {
                                // Both length checks apply to pData with the terminator added back
                                // on, so each branch catches one specific length of command and
                                // only in one specific CurrentMode. Such commands are answered
                                // through SendCommand rather than just forwarded.
                                if (pData.Contains(EmbeddedStrings.ReadString(51583)) && pData.Length == 6 && CurrentMode == EmbeddedStrings.ReadString(20245))
                                {
                                    // The radio's answer is relayed back with the suffix, as in
                                    // the seven forwarded requests handled above.
                                    reply = radioLink.SendCommand(pData, false);
                                    radioLink.auxPort.Write(reply + EmbeddedStrings.ReadString(18086));
                                    // Emptying pData changes nothing later in this pass, because
                                    // nothing below reads it, and the next ReadLine replaces it.
                                    pData = "";
                                }
                                else if (pData.Contains(EmbeddedStrings.ReadString(51583)) && pData.Length == 9 && CurrentMode == EmbeddedStrings.ReadString(19780))
                                {
                                    reply = radioLink.SendCommand(pData, false);
                                    radioLink.auxPort.Write(reply + EmbeddedStrings.ReadString(18086));
                                    pData = "";
                                }
                                else if (pData.Contains(EmbeddedStrings.ReadString(40213)) && Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                                {
                                    // Only two exact commands act in this branch, and they are
                                    // tested independently rather than as else-if. Any other
                                    // command that passes the key 40213 and ConnectionType test
                                    // stops here, so it is neither answered nor forwarded.
                                    if (pData == EmbeddedStrings.ReadString(40800))
                                    {
                                        // Power queries and power-on go through radioLink's own
                                        // methods instead of SendCommand.
                                        radioLink.QueryPower();
                                    }

                                    if (pData == EmbeddedStrings.ReadString(40791))
                                    {
                                        radioLink.PowerOn();
                                    }
                                }
                                else
                                {
                                    // The command is forwarded with the true flag and the return
                                    // value ignored, so nothing is written back to the aux port.
                                    radioLink.SendCommand(pData, true);

                                    // A forwarded command carrying the prefix from key 40905 also
                                    // updates the cached faFrequency. That is the same prefix the
                                    // faFrequency replies and reports use.
                                    if (pData.Contains(EmbeddedStrings.ReadString(40905)))
                                    {
                                        // Takes characters 2 through 10, so pData must be at least
                                        // 11 characters long or Substring throws. TrimEnd strips
                                        // any trailing characters that appear in the suffix
                                        // string. For example, if those nine characters are
                                        // "014074000", faFrequency becomes "014074000" with its
                                        // leading zero kept.
                                        faFrequency = pData.Substring(2, 9).TrimEnd(EmbeddedStrings.ReadString(18086).ToCharArray());
                                        pData = Convert.ToDouble(faFrequency).ToString();
                                        // The display receives the parsed number text, while
                                        // faFrequency keeps the raw nine-character form used by
                                        // the replies and reports above.
                                        ShowPrimaryValue(pData);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // After any failure the rest of the pass is abandoned. The loop stops only if
                    // the port is no longer open; otherwise the next pass starts at once.
                    if (!radioLink.IsPortOpen)
                    {
                        // The return ends the loop without changing IsActive.
                        return;
                    }
                }
            }
        }
    }
}
