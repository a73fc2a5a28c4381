/*
 * Relays a text command protocol between an auxiliary port and the radio: RunAuxPollLoop2 loops
 * while IsActive, and on each pass either pushes stored radio values out of radioLink.auxPort6 at
 * a configured rate, or reads one incoming line and answers it. Which of the two runs is decided
 * again on every pass from four Aux6 auto settings, so incoming lines are not read at all while
 * any of them is on. Known query lines are answered from members of MainForm8 that hold radio
 * state, a few are first sent on through radioLink.SendCommand, and any other line is forwarded to
 * the radio, in some cases rewritten first. An exception ends the loop only when radioLink reports
 * the port closed.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Blocks the calling thread for as long as it runs, through the read and the Thread.Sleep
        /// calls below. It returns only when IsActive is false at the top of a pass, or when an
        /// exception is caught while the port is closed.
        /// </summary>
        public void RunAuxPollLoop2()
        {
            #region SetupVariables
            // Holds the current incoming line with a ';' appended. The fallback branches below may
            // replace it with a rewritten copy before it is forwarded.
            string datain;
            #endregion

            // IsActive is tested once per pass. Clearing it stops the loop only after the current
            // pass finishes, including any wait in the read or in the sleeps below.
            while (IsActive == true)
            {
                // The four auto flags and the rate are read from the settings at the start of
                // every pass. A change to them takes effect on the next pass without restarting
                // the loop.
                bool rollUpAutoVFOA = ElmeLix.Properties.Settings.Default.Aux6AutoVFOA;
                bool rollUpAutoVFOB = ElmeLix.Properties.Settings.Default.Aux6AutoVFOB;
                bool rollUpAutoBand = ElmeLix.Properties.Settings.Default.Aux6AutoBand;
                bool rollUpAutoInf = ElmeLix.Properties.Settings.Default.Aux6AutoInf;
                // This conversion runs before the try block. A rate setting that Convert.ToInt32
                // cannot convert throws out of the method instead of reaching the catch below.
                int rollUpRate = Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux6AutoRate);

                // Covers every port read, port write and SendCommand call in the pass. See the
                // catch at the end for what ends the loop.
                try
                {
                    // When the port is not open, nothing is read or written and the loop goes
                    // straight to its next pass.
                    if (radioLink.IsPortOpen)
                    {
                        #region AutoRollUp
                        #region Roll Up True
                        // The non-short-circuit '|' is harmless here because all four operands are
                        // plain bools. If any flag is set, this pass only sends data and never
                        // reads, so a query arriving on the aux port waits until every flag is off
                        // again.
                        if (rollUpAutoVFOA == true | rollUpAutoVFOB == true | rollUpAutoBand == true | rollUpAutoInf == true)
                        {
                            if (rollUpAutoVFOA == true)
                            {
                                // The VFO A frame is the embedded prefix, then faFrequency, then
                                // ';'. This is the same text the VFO A query branch further down
                                // writes, so a listener sees the same frame whether it asked or
                                // not.
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(40905) + faFrequency + ";");
                                // DelayMilliseconds separates consecutive writes within one
                                // roll-up pass. Each enabled item adds one such pause.
                                System.Threading.Thread.Sleep(DelayMilliseconds);
                            }

                            if (rollUpAutoVFOB == true)
                            {
                                // Built like the VFO A frame, but with its own prefix and
                                // fbFrequency.
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + ";");
                                System.Threading.Thread.Sleep(DelayMilliseconds);
                            }

                            if (rollUpAutoBand == true)
                            {
                                // The band and general-info items are written as the stored value
                                // plus ';', with no prefix added here.
                                radioLink.auxPort6.Write(bnBand + ";");
                                System.Threading.Thread.Sleep(DelayMilliseconds);
                            }

                            if (rollUpAutoInf == true)
                            {
                                radioLink.auxPort6.Write(ifGeneralInfo + ";");
                                System.Threading.Thread.Sleep(DelayMilliseconds);
                            }

                            // The pause between passes is the rate plus one DelayMilliseconds per
                            // enabled item. For example, with two flags on, a delay of 20 and a
                            // rate of 200, one full pass takes about 240 ms, plus the time the
                            // writes themselves take.
                            System.Threading.Thread.Sleep(rollUpRate);
                        }
                        #endregion
                        #region Commands RX
                        else
                        {
                            // Reached only when all four auto flags are off. The line is returned
                            // without its terminator and ';' is appended, so every command string
                            // below is matched with a trailing ';' included.
                            datain = radioLink.auxPort6.ReadLine() + ";";

                            // Branches are tested in order with exact, case-sensitive string
                            // equality, and the first match wins. Each key is fetched from
                            // EmbeddedStrings.ReadString at the moment it is compared. A line that
                            // matches none of them reaches the forwarding block at the end.
                            if (datain == EmbeddedStrings.ReadString(68480))
                            {
                                // The reply written here is also the key of the next branch, whose
                                // body is empty. If that same text later arrives on the port, it
                                // is absorbed there instead of falling through to be forwarded to
                                // the radio.
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(51034));
                            }
                            else if (datain == EmbeddedStrings.ReadString(51034))
                            {
                            }
                            else if (datain == EmbeddedStrings.ReadString(68487))
                            {
                                // The timer is started only when it is not already enabled, so
                                // repeated alarm lines leave a running timer alone. Nothing is
                                // written back to the port for this command.
                                if (!AlarmTimer.Enabled)
                                {
                                    AlarmTimer.Enabled = true;
                                    AlarmTimer.Start();
                                }
                            }
                            else if (datain == EmbeddedStrings.ReadString(68496))
                            {
                                // A second key with the same handling as the branch above: it
                                // starts AlarmTimer if it is not already running and sends no
                                // reply.
                                if (!AlarmTimer.Enabled)
                                {
                                    AlarmTimer.Enabled = true;
                                    AlarmTimer.Start();
                                }
                            }
                            else if (datain == EmbeddedStrings.ReadString(51638))
                            {
                                // Most branches from here on follow one pattern: the reply is a
                                // stored member plus ';', written without contacting the radio.
                                // Each reply is only as current as that member was when the line
                                // arrived.
                                radioLink.auxPort6.Write(AtuStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51650))
                            {
                                radioLink.auxPort6.Write(agAudio + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68505))
                            {
                                radioLink.auxPort6.Write(anAntenna + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51664))
                            {
                                radioLink.auxPort6.Write(bcAutoNotch + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51678))
                            {
                                radioLink.auxPort6.Write(biBreakIn + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51690))
                            {
                                radioLink.auxPort6.Write(bpManualNotch + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51706))
                            {
                                radioLink.auxPort6.Write(bpManualNotchLevel + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68514))
                            {
                                // Some queries get a fixed reply taken straight from
                                // EmbeddedStrings, written as stored with no ';' added here. The
                                // radio's actual state plays no part in these replies.
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(68960));
                            }
                            else if (datain == EmbeddedStrings.ReadString(51756))
                            {
                                radioLink.auxPort6.Write(coContourAPF + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51789))
                            {
                                radioLink.auxPort6.Write(coContourLevel + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51800))
                            {
                                radioLink.auxPort6.Write(coContourAPF + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51839))
                            {
                                radioLink.auxPort6.Write(cwSideTone + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(67792))
                            {
                                radioLink.auxPort6.Write(ctcssTone + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51851))
                            {
                                // Gives the same VFO A and VFO B frames as the auto roll-up, so
                                // polled and pushed values have the same shape.
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(40905) + faFrequency + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51858))
                            {
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68521))
                            {
                                radioLink.auxPort6.Write(frFunctionRX + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51865))
                            {
                                radioLink.auxPort6.Write(fsFastStep + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51877))
                            {
                                // When isAltMode is set, the split reply is a copy of ftSplit in
                                // which every occurrence of one embedded string is replaced by
                                // another. ftSplit itself is left unchanged, because Replace
                                // returns a new string.
                                if (isAltMode)
                                {
                                    string split = ftSplit.Replace(EmbeddedStrings.ReadString(131390), EmbeddedStrings.ReadString(51884));
                                    radioLink.auxPort6.Write(split + ";");
                                }
                                else
                                {
                                    radioLink.auxPort6.Write(ftSplit + ";");
                                }
                            }
                            else if (datain == EmbeddedStrings.ReadString(51889))
                            {
                                radioLink.auxPort6.Write(Agc + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52726))
                            {
                                // The reply depends only on CurrentMode. Three exact mode strings
                                // each select their own fixed reply, and any other mode, including
                                // an empty one, gets the reply in the final else.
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
                            else if (datain == EmbeddedStrings.ReadString(51912))
                            {
                                radioLink.auxPort6.Write(ifGeneralInfo + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51940))
                            {
                                radioLink.auxPort6.Write(isIFShift + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52016))
                            {
                                radioLink.auxPort6.Write(kpKeyerPitch + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51954))
                            {
                                radioLink.auxPort6.Write(krKeyer + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52028))
                            {
                                radioLink.auxPort6.Write(ksKeyerSpeed + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52040))
                            {
                                radioLink.auxPort6.Write(lkLock + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51617))
                            {
                                // The main and Sub members are separate, so queries for the two
                                // receivers below are answered from different stored values even
                                // when the replies are built the same way.
                                radioLink.auxPort6.Write(mdCached + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52052))
                            {
                                radioLink.auxPort6.Write(mgMicGain + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52075))
                            {
                                radioLink.auxPort6.Write(mlMonitorStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52089))
                            {
                                radioLink.auxPort6.Write(mlMonitorStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52098))
                            {
                                radioLink.auxPort6.Write(mxMoxStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52122))
                            {
                                radioLink.auxPort6.Write(naNarrowStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52136))
                            {
                                radioLink.auxPort6.Write(nbStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52150))
                            {
                                radioLink.auxPort6.Write(nlLevel + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52164))
                            {
                                radioLink.auxPort6.Write(nrNoiseReductionStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51605))
                            {
                                radioLink.auxPort6.Write(oiOppositeBandInfo + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52192))
                            {
                                radioLink.auxPort6.Write(PreAmp + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52206))
                            {
                                radioLink.auxPort6.Write(pbPlayBack + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68537))
                            {
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69105));
                            }
                            else if (datain == EmbeddedStrings.ReadString(52220))
                            {
                                radioLink.auxPort6.Write(pcRequestPowerOut + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68546))
                            {
                                radioLink.auxPort6.Write(plProcessorLevel + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68555))
                            {
                                radioLink.auxPort6.Write(plProcessorLevel + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68564))
                            {
                                radioLink.auxPort6.Write(prProcessorStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52244))
                            {
                                radioLink.auxPort6.Write(prProcessorStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52258))
                            {
                                radioLink.auxPort6.Write(prEqualizerStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68593))
                            {
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69121));
                            }
                            else if (datain == EmbeddedStrings.ReadString(52267))
                            {
                                radioLink.auxPort6.Write(raAttenuator + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68600))
                            {
                                radioLink.auxPort6.Write(rfRoofingFilter + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52281))
                            {
                                radioLink.auxPort6.Write(rgRFGain + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52318))
                            {
                                radioLink.auxPort6.Write(nrNoiseReductionLevel + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52295))
                            {
                                // Unlike the cached replies above, each radio-information query is
                                // first sent to the radio through SendCommand. After a fixed 50 ms
                                // pause, the aux port gets RadioInformation0 plus ';'. The reply
                                // is whatever that member holds after the pause, not the value
                                // SendCommand returns.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(52295), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(RadioInformation0 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68675))
                            {
                                // The same forward-then-wait-50-ms pattern applies to each
                                // numbered RadioInformation query below, and each index answers
                                // from its own numbered member.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68675), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(RadioInformation1 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68684))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68684), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(RadioInformation2 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68693))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68693), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(RadioInformation3 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68702))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68702), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(RadioInformation4 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68711))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68711), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(RadioInformation5 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68720))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68720), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(RadioInformation6 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68729))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68729), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(RadioInformation7 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(211150))
                            {
                                // This key pairs with RadioInformation8 in the same way as the
                                // lower indexes, with the same 50 ms pause.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(211150), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort6.Write(RadioInformation8 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52332))
                            {
                                // The meter queries, indexes 0 to 9, are not forwarded to the
                                // radio. Each one is answered straight from its stored ReadMeter
                                // member.
                                radioLink.auxPort6.Write(ReadMeter0 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52346))
                            {
                                radioLink.auxPort6.Write(ReadMeter1 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52355))
                            {
                                radioLink.auxPort6.Write(ReadMeter2 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52367))
                            {
                                radioLink.auxPort6.Write(ReadMeter3 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52376))
                            {
                                radioLink.auxPort6.Write(ReadMeter4 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52385))
                            {
                                radioLink.auxPort6.Write(ReadMeter5 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52394))
                            {
                                radioLink.auxPort6.Write(ReadMeter6 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52403))
                            {
                                radioLink.auxPort6.Write(ReadMeter7 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52412))
                            {
                                radioLink.auxPort6.Write(ReadMeter8 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(211159))
                            {
                                radioLink.auxPort6.Write(ReadMeter9 + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52421))
                            {
                                // From here to the Sub group, every match is answered straight
                                // from stored status members, in the same cached-reply pattern.
                                radioLink.auxPort6.Write(rsRadioStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52433))
                            {
                                radioLink.auxPort6.Write(rtClarifierStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52463))
                            {
                                radioLink.auxPort6.Write(scScan + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52475))
                            {
                                radioLink.auxPort6.Write(sdQSKDelay + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52487))
                            {
                                radioLink.auxPort6.Write(shWidth + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52512))
                            {
                                radioLink.auxPort6.Write(smSMeter + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52526))
                            {
                                radioLink.auxPort6.Write(sqSquelch + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52540))
                            {
                                radioLink.auxPort6.Write(tsTXWStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(51631))
                            {
                                radioLink.auxPort6.Write(txSet + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52552))
                            {
                                radioLink.auxPort6.Write(ulUnlockPLLStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52588))
                            {
                                radioLink.auxPort6.Write(voxDelay + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52576))
                            {
                                radioLink.auxPort6.Write(voxGain + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(67704))
                            {
                                radioLink.auxPort6.Write(vsVFOSelect + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52564))
                            {
                                radioLink.auxPort6.Write(voxStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(52600))
                            {
                                radioLink.auxPort6.Write(xtClarifierStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68747))
                            {
                                // The Sub group mirrors the main-receiver queries above. Each of
                                // these keys is answered from its own Sub member, so the two
                                // receivers do not share state.
                                radioLink.auxPort6.Write(agSubAudio + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68756))
                            {
                                radioLink.auxPort6.Write(anSubAntenna + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68765))
                            {
                                radioLink.auxPort6.Write(bcSubAutoNotch + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68774))
                            {
                                radioLink.auxPort6.Write(bpSubManualNotch + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68785))
                            {
                                radioLink.auxPort6.Write(bpSubManualNotchLevel + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68796))
                            {
                                radioLink.auxPort6.Write(coSubContourAPF + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68807))
                            {
                                radioLink.auxPort6.Write(coSubContourLevel + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68818))
                            {
                                radioLink.auxPort6.Write(coSubContourAPF + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68829))
                            {
                                radioLink.auxPort6.Write(gtSubAGC + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68838))
                            {
                                radioLink.auxPort6.Write(isIFSubShift + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68847))
                            {
                                radioLink.auxPort6.Write(mdSubCached + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68856))
                            {
                                radioLink.auxPort6.Write(naSubNarrowStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68865))
                            {
                                radioLink.auxPort6.Write(nbSubStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68874))
                            {
                                radioLink.auxPort6.Write(nlSubLevel + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68883))
                            {
                                radioLink.auxPort6.Write(nrNoiseReductionSubStatus + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68892))
                            {
                                radioLink.auxPort6.Write(paSubPreAmp + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68901))
                            {
                                radioLink.auxPort6.Write(raSubAttenuator + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(211573))
                            {
                                radioLink.auxPort6.Write(rfSubRoofingFilter + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68910))
                            {
                                radioLink.auxPort6.Write(rgSubRFGain + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68919))
                            {
                                radioLink.auxPort6.Write(nrNoiseReductionSubLevel + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68928))
                            {
                                radioLink.auxPort6.Write(shSubWidth + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68937))
                            {
                                radioLink.auxPort6.Write(smSubSMeter + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68946))
                            {
                                radioLink.auxPort6.Write(sqSubSquelch + ";");
                            }
                            else if (datain == EmbeddedStrings.ReadString(68955))
                            {
                                // Another fixed reply, taken from EmbeddedStrings and written as
                                // stored, with no ';' added.
                                radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else if (datain == EmbeddedStrings.ReadString(131383))
                            {
                                // This key answers with the raw ftSplit value. The isAltMode
                                // substitution used by the other split query is not applied here.
                                radioLink.auxPort6.Write(ftSplit + ";");
                            }
                            else if (!datain.Contains(EmbeddedStrings.ReadString(69135)))
                            {
                                #region Split
                                // The rewrite happens only when radioLink reports that it is both
                                // needed and enabled. If either flag is false, the line is
                                // forwarded exactly as received.
                                if (radioLink.NeedsFrequencyRewrite && radioLink.FrequencyRewriteEnabled)
                                {
                                    // Only lines that carry the same prefix used for VFO A frames
                                    // above, and that are exactly 11 characters long, are
                                    // rewritten. The length counts the appended ';', so the line
                                    // read from the port was 10 characters.
                                    if (datain.Contains(EmbeddedStrings.ReadString(40905)) && datain.Length == 11)
                                    {
                                        // Replace swaps every occurrence of the first embedded
                                        // string for the second anywhere in the line, not just the
                                        // first one. The rewritten line then goes through the
                                        // checks below like any other.
                                        datain = datain.Replace(EmbeddedStrings.ReadString(54775), EmbeddedStrings.ReadString(54778));
                                    }
                                }

                                // A line carrying this marker is handled here when it is 9
                                // characters long, counting the appended ';' (8 characters read).
                                // It is forwarded to the radio, the loop waits DelayMilliseconds,
                                // and then returnedEXData plus ';' is written back. The reply is
                                // whatever that member holds after the wait, not the string
                                // SendCommand returns.
                                if (datain.Contains(EmbeddedStrings.ReadString(51583)) && datain.Length == 9)
                                {
                                    string way = radioLink.SendCommand(datain, true);
                                    System.Threading.Thread.Sleep(DelayMilliseconds);
                                    radioLink.auxPort6.Write(returnedEXData + ";");
                                    // Clearing datain has no effect on later passes, because the
                                    // next pass assigns datain a fresh line before it is used.
                                    datain = "";
                                }
                                else if (datain.Contains(EmbeddedStrings.ReadString(51583)) && datain.Length == 6)
                                {
                                    // The same marker at 6 characters (5 read plus ';') gets
                                    // identical handling. A line with the marker but any other
                                    // length falls through to the checks below.
                                    string ds = radioLink.SendCommand(datain, true);
                                    System.Threading.Thread.Sleep(DelayMilliseconds);
                                    radioLink.auxPort6.Write(returnedEXData + ";");
                                    datain = "";
                                }
                                else if (datain.Contains(EmbeddedStrings.ReadString(40213)) && ElmeLix.Properties.Settings.Default.ConnectionType == "USB_2_COM_SINGLE")
                                {
                                    // The two exact-match checks are independent of each other. A
                                    // line that has the marker but equals neither string is
                                    // neither forwarded nor answered.
                                    if (datain == EmbeddedStrings.ReadString(40800))
                                    {
                                        // A power query is handed to radioLink.QueryPower instead
                                        // of being forwarded as text, and nothing is written back
                                        // to the aux port here.
                                        radioLink.QueryPower();
                                    }

                                    if (datain == EmbeddedStrings.ReadString(40791))
                                    {
                                        // A power-on line calls radioLink.PowerOn instead of being
                                        // forwarded as text.
                                        radioLink.PowerOn();
                                    }
                                }
                                else
                                {
                                    // Every remaining line is forwarded to the radio as it stands,
                                    // including any rewrite made above. Nothing is written back to
                                    // the aux port from this branch.
                                    string pf = radioLink.SendCommand(datain, true);
                                }
                                #endregion
                            }
                        }
                        #endregion
                        #endregion
                    }
                }
                catch (Exception)
                {
                    #region Exeption
                    // Any exception from the reads, writes or sends in this pass ends up here.
                    // When the port is still open, the exception is discarded and the loop
                    // continues with a new pass that reads the settings again.
                    if (!radioLink.IsPortOpen)
                    {
                        // A closed port ends RunAuxPollLoop2 completely. Relaying resumes only if
                        // the method is called again.
                        return;
                    }
                    #endregion
                }
            }
        }
    }
}
