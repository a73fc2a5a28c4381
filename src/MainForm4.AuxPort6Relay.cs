/*
 * Runs a blocking loop that relays between radioLink.auxPort6 and the radio for as long as
 * IsActive stays true. Each pass rereads the Aux6 settings. If any of the four auto flags is set,
 * the pass pushes the chosen cached values out of auxPort6 on a timed cycle. Otherwise it reads
 * one line, answers known requests from fields on this form, and forwards any other line to the
 * radio through radioLink.SendCommand. Replies are a field or fixed string followed by the
 * ReadString(18086) suffix, and the first key in the else-if chain that equals the line decides
 * the action.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Blocks the calling thread until IsActive turns false or an exception arrives while the
        /// radio port is closed. Both ReadLine and the Thread.Sleep calls hold the thread, so a
        /// caller that needs to stay responsive has to run this on a separate thread.
        /// </summary>
        public void PollAuxPort2()
        {
            // strField takes the return value of SendCommand in the EX branches, but nothing
            // later in the loop reads it.
            string incomingData = "", strField;
            // IsActive is checked only at the top of each pass. Clearing it stops the loop only
            // after the current ReadLine returns or the current sleeps end.
            while (IsActive)
            {
                // The Aux6 options are read again on every pass. A settings change made while the
                // loop runs takes effect on the next pass without calling the method again.
                bool AutoVFOA = ElmeLix.Properties.Settings.Default.Aux6AutoVFOA;
                bool AutoVFOB = ElmeLix.Properties.Settings.Default.Aux6AutoVFOB;
                bool AutoBand = ElmeLix.Properties.Settings.Default.Aux6AutoBand;
                bool AutoInf = ElmeLix.Properties.Settings.Default.Aux6AutoInf;
                // AutoRate is the extra pause in milliseconds after each auto batch. For example,
                // with AutoVFOA and AutoBand on, AutoRate 500 and a LargeStep of 100, one pass
                // writes two lines and sleeps 100 + 100 + 500 = 700 ms before the next pass.
                int AutoRate = System.Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux6AutoRate);

                // Everything that touches a port sits inside this try. A failed read, write or
                // SendCommand ends only the current pass, and the catch below decides whether the
                // loop goes on.
                try
                {
                    // When the radio port is closed, nothing is read from or written to either
                    // side. The loop goes straight to its next pass and reads the settings again.
                    if (radioLink.IsPortOpen)
                    {
                        // Auto mode and request mode exclude each other. While any of the four
                        // flags is set, nothing is read from auxPort6, so incoming lines there are
                        // neither answered nor forwarded to the radio.
                        if (AutoVFOA || AutoVFOB || AutoBand || AutoInf)
                        {
                            if (AutoVFOA)
                            {
                                // The VFO A value is wrapped in the ReadString(40905) prefix and
                                // the suffix. This matches the reply the request branch further
                                // down builds for the same value, so both paths emit the same
                                // format.
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                                // A LargeStep pause follows each write. With several flags on,
                                // consecutive lines are spaced apart instead of being written back
                                // to back.
                                System.Threading.Thread.Sleep(LargeStep);
                            }
                            if (AutoVFOB)
                            {
                                // Same shape as the VFO A write, but with the ReadString(42166)
                                // prefix and fbFrequency.
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                                System.Threading.Thread.Sleep(LargeStep);
                            }
                            if (AutoBand)
                            {
                                // bnBand is written with only the suffix and no prefix, so the
                                // field's own content forms the whole body of the line.
                                radioLink.auxPort6.Write(bnBand + EmbeddedStrings.ReadString(18086));
                                System.Threading.Thread.Sleep(LargeStep);
                            }
                            if (AutoInf)
                            {
                                // ifGeneralInfo is sent in the same form as the reply to the
                                // ReadString(51912) request below.
                                radioLink.auxPort6.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                                System.Threading.Thread.Sleep(LargeStep);
                            }
                            // Runs once per batch after all flagged writes. An AutoRate of 0
                            // leaves only the LargeStep pauses between passes.
                            System.Threading.Thread.Sleep(AutoRate);
                        }
                        else
                        {
                            // Reads one line and appends the ReadString(18086) suffix. Every key
                            // compared below and the lengths 11, 9 and 6 tested in the fallback
                            // therefore count that suffix. A failed read throws into the catch at
                            // the end of the loop.
                            incomingData = radioLink.auxPort6.ReadLine() + EmbeddedStrings.ReadString(18086);

                            // Both names refer to the same string at first. The keyed branches
                            // compare validteStringInput. Only the fallback changes incomingData,
                            // and only in its own copy, so the keyed comparisons never see the
                            // swapped text.
                            string validteStringInput = incomingData;

                            // The comparison uses == on strings, which is an exact, case-sensitive
                            // match of the whole line including the suffix. A line that differs by
                            // a single character, such as an extra space, matches no key and
                            // reaches the fallback, which forwards it to the radio.
                            if (validteStringInput == EmbeddedStrings.ReadString(68480))
                            {
                                // The reply written here is ReadString(51034), which is also the
                                // key of the next branch. A line equal to that string gets no
                                // reply and is not forwarded.
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(51034));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51034))
                            {
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68487) || validteStringInput == EmbeddedStrings.ReadString(68496))
                            {
                                // The timer is started only if it is not already enabled. Repeated
                                // requests while it runs leave it running and do not restart its
                                // interval. Two different keys lead here.
                                if (!keyerTimer.Enabled)
                                {
                                    keyerTimer.Enabled = true;
                                    keyerTimer.Start();
                                }
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51638))
                            {
                                // This is the common pattern for most branches below: reply with a
                                // cached field plus the suffix, without contacting the radio. The
                                // reply carries whatever AntennaTuner held at that moment, because
                                // nothing in this method refreshes it.
                                radioLink.auxPort6.Write(AntennaTuner + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51650))
                            {
                                radioLink.auxPort6.Write(agAudio + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68505))
                            {
                                radioLink.auxPort6.Write(anAntenna + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51664))
                            {
                                radioLink.auxPort6.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51678))
                            {
                                radioLink.auxPort6.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51690))
                            {
                                radioLink.auxPort6.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51706))
                            {
                                radioLink.auxPort6.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68514))
                            {
                                // This key answers with the fixed string ReadString(68960) rather
                                // than with a field, so the reply does not change at runtime.
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(68960));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51756) || validteStringInput == EmbeddedStrings.ReadString(51800))
                            {
                                // Two keys share this branch and both get coContourAPF.
                                // ReadString(51789), checked next, answers with coContourLevel
                                // instead.
                                radioLink.auxPort6.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51789))
                            {
                                radioLink.auxPort6.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51839))
                            {
                                radioLink.auxPort6.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(67792))
                            {
                                radioLink.auxPort6.Write(ctcssTone + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51851))
                            {
                                // This reply is identical in format to the AutoVFOA write, with
                                // the ReadString(40905) prefix, faFrequency and the suffix.
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51858))
                            {
                                // This is the VFO B counterpart of the branch above, using the
                                // ReadString(42166) prefix and fbFrequency.
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68521))
                            {
                                radioLink.auxPort6.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51865))
                            {
                                radioLink.auxPort6.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51877))
                            {
                                // The split reply depends on isConnected. Only in the connected
                                // case is the text rewritten before it is sent.
                                if (isConnected)
                                {
                                    // string.Replace returns a new string and leaves ftSplit
                                    // unchanged. Every occurrence of ReadString(131390) is
                                    // replaced, not only the first. If there is none, txt2 equals
                                    // ftSplit.
                                    string txt2 = ftSplit.Replace(EmbeddedStrings.ReadString(131390), EmbeddedStrings.ReadString(51884));
                                    radioLink.auxPort6.Write(txt2 + EmbeddedStrings.ReadString(18086));
                                }
                                else
                                {
                                    radioLink.auxPort6.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                                }
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51889))
                            {
                                radioLink.auxPort6.Write(AgcMode + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52726))
                            {
                                // The reply is chosen by exact equality of CurrentMode against
                                // three strings. Any other value, including null, gets the
                                // ReadString(69090) reply in the else branch.
                                if (CurrentMode == EmbeddedStrings.ReadString(42068))
                                {
                                    radioLink.auxPort6.Write(EmbeddedStrings.ReadString(68971));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(68986))
                                {
                                    radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69015));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(42041))
                                {
                                    radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69030));
                                }
                                else
                                {
                                    radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69090));
                                }
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51912))
                            {
                                // This is the same reply that AutoInf pushes in auto mode.
                                radioLink.auxPort6.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51940))
                            {
                                radioLink.auxPort6.Write(isIFShift + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52016))
                            {
                                radioLink.auxPort6.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51954))
                            {
                                radioLink.auxPort6.Write(krKeyer + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52028))
                            {
                                radioLink.auxPort6.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52040))
                            {
                                radioLink.auxPort6.Write(lkLock + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51617))
                            {
                                // The reply uses mdCached, the stored mode value, so the answer
                                // reflects the last value written to that field.
                                radioLink.auxPort6.Write(mdCached + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52052))
                            {
                                radioLink.auxPort6.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52075) || validteStringInput == EmbeddedStrings.ReadString(52089))
                            {
                                radioLink.auxPort6.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52098))
                            {
                                radioLink.auxPort6.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52122))
                            {
                                radioLink.auxPort6.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52136))
                            {
                                radioLink.auxPort6.Write(nbStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52150))
                            {
                                radioLink.auxPort6.Write(nlLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52164))
                            {
                                radioLink.auxPort6.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51605))
                            {
                                radioLink.auxPort6.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52192))
                            {
                                radioLink.auxPort6.Write(PreAmp + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52206))
                            {
                                radioLink.auxPort6.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68537))
                            {
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69105));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52220))
                            {
                                radioLink.auxPort6.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68546) || validteStringInput == EmbeddedStrings.ReadString(68555))
                            {
                                radioLink.auxPort6.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68564) || validteStringInput == EmbeddedStrings.ReadString(52244))
                            {
                                radioLink.auxPort6.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52258))
                            {
                                radioLink.auxPort6.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68593))
                            {
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69121));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52267))
                            {
                                radioLink.auxPort6.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68600))
                            {
                                radioLink.auxPort6.Write(rfRoofingFilter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52281))
                            {
                                radioLink.auxPort6.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52318))
                            {
                                radioLink.auxPort6.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52295))
                            {
                                // Unlike the cached-field branches, the ReadString(52295) through
                                // ReadString(211150) branches first forward the same key to the
                                // radio with SendCommand, then reply from a riRadioInformation
                                // field. The return value of SendCommand is not used.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(52295), true);
                                // The fixed 50 ms pause, shorter than or independent of LargeStep,
                                // sits between the forward and the read of riRadioInformation_0.
                                // The reply carries whatever the field holds once the pause ends.
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(riRadioInformation_0 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68675))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68675), true);
                                System.Threading.Thread.Sleep(50);
                                // Same pattern as index 0: key ReadString(68675), reply from
                                // riRadioInformation_1.
                                radioLink.auxPort6.Write(riRadioInformation_1 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68684))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68684), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(riRadioInformation_2 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68693))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68693), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(riRadioInformation_3 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68702))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68702), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(riRadioInformation_4 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68711))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68711), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(riRadioInformation_5 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68720))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68720), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(riRadioInformation_6 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68729))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68729), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(riRadioInformation_7 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(211150))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(211150), true);
                                System.Threading.Thread.Sleep(50);
                                // The last of the nine riRadioInformation branches, indices 0
                                // through 8, each with its own key.
                                radioLink.auxPort6.Write(riRadioInformation_8 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52332))
                            {
                                // The meter branches, rmReadMeter_0 through rmReadMeter_9, answer
                                // only from cached fields. Unlike the riRadioInformation branches,
                                // they never send the request to the radio.
                                radioLink.auxPort6.Write(rmReadMeter_0 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52346))
                            {
                                radioLink.auxPort6.Write(rmReadMeter_1 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52355))
                            {
                                radioLink.auxPort6.Write(rmReadMeter_2 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52367))
                            {
                                radioLink.auxPort6.Write(rmReadMeter_3 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52376))
                            {
                                radioLink.auxPort6.Write(rmReadMeter_4 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52385))
                            {
                                radioLink.auxPort6.Write(rmReadMeter_5 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52394))
                            {
                                radioLink.auxPort6.Write(rmReadMeter_6 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52403))
                            {
                                radioLink.auxPort6.Write(rmReadMeter_7 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52412))
                            {
                                radioLink.auxPort6.Write(rmReadMeter_8 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(211159))
                            {
                                radioLink.auxPort6.Write(rmReadMeter_9 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52421))
                            {
                                // Single-value replies resume here, one cached field per key.
                                radioLink.auxPort6.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52433))
                            {
                                radioLink.auxPort6.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52463))
                            {
                                radioLink.auxPort6.Write(scScan + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52475))
                            {
                                radioLink.auxPort6.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52487))
                            {
                                radioLink.auxPort6.Write(shWidth + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52512))
                            {
                                radioLink.auxPort6.Write(smSMeter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52526))
                            {
                                radioLink.auxPort6.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52540))
                            {
                                radioLink.auxPort6.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(51631))
                            {
                                // txSet is returned like the other cached values, with no call to
                                // the radio.
                                radioLink.auxPort6.Write(txSet + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52552))
                            {
                                radioLink.auxPort6.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52588))
                            {
                                radioLink.auxPort6.Write(voxDelay + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52576))
                            {
                                radioLink.auxPort6.Write(voxGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(67704))
                            {
                                radioLink.auxPort6.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52564))
                            {
                                radioLink.auxPort6.Write(voxStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(52600))
                            {
                                radioLink.auxPort6.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68747))
                            {
                                // The keys from here on map to the Sub-named fields. They are
                                // separate keys from the main ones above, so each request reads
                                // only its own field.
                                radioLink.auxPort6.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68756))
                            {
                                radioLink.auxPort6.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68765))
                            {
                                radioLink.auxPort6.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68774))
                            {
                                radioLink.auxPort6.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68785))
                            {
                                radioLink.auxPort6.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68796) || validteStringInput == EmbeddedStrings.ReadString(68818))
                            {
                                radioLink.auxPort6.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68807))
                            {
                                radioLink.auxPort6.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68829))
                            {
                                radioLink.auxPort6.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68838))
                            {
                                radioLink.auxPort6.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68847))
                            {
                                radioLink.auxPort6.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68856))
                            {
                                radioLink.auxPort6.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68865))
                            {
                                radioLink.auxPort6.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68874))
                            {
                                radioLink.auxPort6.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68883))
                            {
                                radioLink.auxPort6.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68892))
                            {
                                radioLink.auxPort6.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68901))
                            {
                                radioLink.auxPort6.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(211573))
                            {
                                radioLink.auxPort6.Write(rfSubRoofingFilter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68910))
                            {
                                radioLink.auxPort6.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68919))
                            {
                                radioLink.auxPort6.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68928))
                            {
                                radioLink.auxPort6.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68937))
                            {
                                radioLink.auxPort6.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68946))
                            {
                                radioLink.auxPort6.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(68955))
                            {
                                // This answers with the fixed string ReadString(69130) rather than
                                // a field.
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else if (validteStringInput == EmbeddedStrings.ReadString(131383))
                            {
                                // This key also returns ftSplit, but without the isConnected
                                // rewrite applied by the ReadString(51877) branch, so it always
                                // sends the raw field.
                                radioLink.auxPort6.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                            }
                            else
                            {
                                // Reached only when no key matched exactly. The VFO swap below
                                // therefore never touches the exact-match requests handled above.
                                if (radioLink.SwapVfoEnabled)
                                {
                                    if (radioLink.SwapVfoActive)
                                    {
                                        // Both swap flags must be set. The line must contain
                                        // ReadString(40905) anywhere and be exactly 11 characters
                                        // long, a length that includes the appended suffix.
                                        if (incomingData.Contains(EmbeddedStrings.ReadString(40905)) && incomingData.Length == 11)
                                        {
                                            // Replace changes every occurrence of
                                            // ReadString(54775), not just the first. The changed
                                            // string is what the checks below test and what is
                                            // forwarded to the radio.
                                            incomingData = incomingData.Replace(EmbeddedStrings.ReadString(54775), EmbeddedStrings.ReadString(54778));
                                        }
                                    }
                                }

                                // This check comes first, so a line containing ReadString(69135)
                                // anywhere is dropped even if it also contains ReadString(51583).
                                // Such a line is neither forwarded nor answered.
                                if (incomingData.Contains(EmbeddedStrings.ReadString(69135)))
                                {
                                }
                                else if (incomingData.Contains(EmbeddedStrings.ReadString(51583)) && incomingData.Length == 9)
                                {
                                    // Contains matches ReadString(51583) anywhere in the line, and
                                    // only total lengths 9 and 6 (suffix included) take these two
                                    // branches. For example, a 7-character line containing that
                                    // key falls through to the final forward and gets no
                                    // returnedEXData reply.
                                    strField = radioLink.SendCommand(incomingData, true);
                                    System.Threading.Thread.Sleep(LargeStep);
                                    // The reply is returnedEXData read after the LargeStep pause,
                                    // not the value SendCommand returned. It carries whatever that
                                    // field holds when the pause ends.
                                    radioLink.auxPort6.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
                                    incomingData = "";
                                }
                                else if (incomingData.Contains(EmbeddedStrings.ReadString(51583)) && incomingData.Length == 6)
                                {
                                    // Same handling as the 9-character case, for a 6-character
                                    // line.
                                    strField = radioLink.SendCommand(incomingData, true);
                                    System.Threading.Thread.Sleep(LargeStep);
                                    radioLink.auxPort6.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
                                    incomingData = "";
                                }
                                else if (incomingData.Contains(EmbeddedStrings.ReadString(40213)) && ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                                {
                                    // Within this branch only two exact values act. Any other line
                                    // containing ReadString(40213) gets no call, no forward and no
                                    // reply.
                                    if (incomingData == EmbeddedStrings.ReadString(40800))
                                    {
                                        // QueryPower is called instead of passing the line through
                                        // SendCommand.
                                        radioLink.QueryPower();
                                    }
                                    if (incomingData == EmbeddedStrings.ReadString(40791))
                                    {
                                        // This is a separate if, not an else-if, yet at most one
                                        // of the two calls runs because incomingData cannot equal
                                        // two different strings at once.
                                        radioLink.PowerOn();
                                    }
                                }
                                else
                                {
                                    // Any other line, possibly swapped above, goes to the radio
                                    // with the true flag. Nothing is written back to auxPort6
                                    // here.
                                    radioLink.SendCommand(incomingData, true);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // If the radio port is still open, the loop starts its next pass immediately.
                    // If it has closed, the method returns even while IsActive is still true, and
                    // the relay stays stopped until PollAuxPort2 is called again.
                    if (!radioLink.IsPortOpen)
                    {
                        return;
                    }
                }
            }
        }
    }
}
