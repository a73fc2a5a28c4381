/*
 * Runs a loop that links the auxiliary channel radioLink.auxPort3 to the radio state that
 * MainForm6 keeps in its fields. Each pass re-reads four Aux3Auto flags and a rate from
 * Settings.Default. If any flag is set, the pass pushes the selected cached values out on auxPort3
 * and sleeps. Otherwise it reads one line and does one of four things: answers it from a cached
 * field, answers with a fixed string, relays a live reply obtained through radioLink.SendCommand,
 * or forwards the line to the radio. The loop repeats while IsActive is true, and an exception
 * ends it only if the radio port has closed by then.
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
        /// Blocks its caller for as long as IsActive stays true, so it has to be started on a
        /// thread that may sit in Thread.Sleep and in reads. It reads many cached fields of the
        /// form, and it also writes faFrequency, which the auto push and the 51851 reply both use.
        /// </summary>
        public void PollAuxPort2()
        {
            while (IsActive)
            {
                // e holds the incoming line with the suffix at 18086 appended. m holds a reply
                // returned by SendCommand in the live-query branches.
                string e, m;
                // The flags are read again on every pass, so changing an Aux3Auto setting takes
                // effect on the next iteration without restarting the loop.
                bool ac = Settings.Default.Aux3AutoVFOA;
                bool ad = Settings.Default.Aux3AutoVFOB;
                bool ae = Settings.Default.Aux3AutoBand;
                bool af = Settings.Default.Aux3AutoInf;
                // Aux3AutoRate is the pause in milliseconds after a full auto round, which
                // Thread.Sleep uses below. The conversion runs before the try block, so a value
                // Convert.ToInt32 cannot parse throws out of the method and is not caught.
                int ag = Convert.ToInt32(Settings.Default.Aux3AutoRate);
                try
                {
                    // While the radio port is closed, nothing is read or written: the pass does
                    // nothing and the while condition is checked again.
                    if (radioLink.IsPortOpen)
                    {
                        // Auto push and request relay exclude each other. With any of the four
                        // flags set, auxPort3 is never read in this pass, so lines arriving on it
                        // get no answer until all four flags are cleared.
                        if (ac || ad || ae || af)
                        {
                            // The enabled items are written in a fixed order: faFrequency,
                            // fbFrequency, bnBand, ifGeneralInfo, each followed by a pause of
                            // HundredMultiplier ms. For example, with all four flags set and
                            // Aux3AutoRate at 500, one round lasts four HundredMultiplier pauses
                            // plus 500 ms.
                            if (ac)
                            {
                                // The frame is the prefix at 40905, then the cached faFrequency,
                                // then the suffix at 18086. The relay branch for request 51851
                                // builds the same frame, and the fallback branch near the end
                                // refreshes faFrequency from forwarded lines.
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                                Thread.Sleep(HundredMultiplier);
                            }

                            if (ad)
                            {
                                // Built the same way as the frame above, but with the prefix at
                                // 42166 and fbFrequency. It matches the reply to request 51858.
                                // fbFrequency is only read in this file and is never updated here.
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                                Thread.Sleep(HundredMultiplier);
                            }

                            if (ae)
                            {
                                // Unlike the two frequency writes, the band and info values get no
                                // prefix here, only the suffix.
                                radioLink.auxPort3.Write(bnBand + EmbeddedStrings.ReadString(18086));
                                Thread.Sleep(HundredMultiplier);
                            }

                            if (af)
                            {
                                radioLink.auxPort3.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                                Thread.Sleep(HundredMultiplier);
                            }

                            // Thread.Sleep throws for negative values other than -1. Such an
                            // exception lands in the catch below, and the loop goes on while the
                            // port stays open.
                            Thread.Sleep(ag);
                        }
                        else
                        {
                            // One line is read from auxPort3 and the suffix at 18086 is appended.
                            // Every equality test below therefore compares against the full line
                            // including that suffix, and the length tests further down count the
                            // suffix characters too.
                            e = radioLink.auxPort3.ReadLine() + EmbeddedStrings.ReadString(18086);
                            // The chain is tested top to bottom and the first exact,
                            // case-sensitive match wins. A line that matches nothing reaches the
                            // final else, which drops it, relays it as a live query, or forwards
                            // it to the radio.
                            if (e == EmbeddedStrings.ReadString(68480))
                            {
                                // Answers 68480 with the fixed string 51034. The empty branch just
                                // below catches a received 51034, so that line stops there instead
                                // of reaching the fallback that forwards to the radio.
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(51034));
                            }
                            else if (e == EmbeddedStrings.ReadString(51034))
                            {
                            }
                            else if (e == EmbeddedStrings.ReadString(68487))
                            {
                                // Requests 68487 and 68496 do nothing except switch blinkTimer on.
                                // The Enabled check keeps repeated lines from calling Start again
                                // while the timer already runs. Nothing is written back to
                                // auxPort3 for either request.
                                if (!blinkTimer.Enabled)
                                {
                                    blinkTimer.Enabled = true;
                                    blinkTimer.Start();
                                }
                            }
                            else if (e == EmbeddedStrings.ReadString(68496))
                            {
                                if (!blinkTimer.Enabled)
                                {
                                    blinkTimer.Enabled = true;
                                    blinkTimer.Start();
                                }
                            }
                            else if (e == EmbeddedStrings.ReadString(51638))
                            {
                                // From here most branches answer a query from a field cached on
                                // the form plus the suffix, without contacting the radio. The
                                // answer is only as fresh as the last update of that field made
                                // elsewhere.
                                radioLink.auxPort3.Write(AntennaTunerStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51650))
                            {
                                radioLink.auxPort3.Write(agAudio + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68505))
                            {
                                radioLink.auxPort3.Write(anAntenna + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51664))
                            {
                                radioLink.auxPort3.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51678))
                            {
                                radioLink.auxPort3.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51690))
                            {
                                radioLink.auxPort3.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51706))
                            {
                                radioLink.auxPort3.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68514))
                            {
                                // Answered with the fixed string at 68960 instead of a field, so
                                // this reply does not change with radio state.
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(68960));
                            }
                            else if (e == EmbeddedStrings.ReadString(51756))
                            {
                                // Requests 51756 and 51800 are both answered with coContourAPF,
                                // while 51789 gets coContourLevel.
                                radioLink.auxPort3.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51789))
                            {
                                radioLink.auxPort3.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51800))
                            {
                                radioLink.auxPort3.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51839))
                            {
                                radioLink.auxPort3.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(67792))
                            {
                                radioLink.auxPort3.Write(ctRepeaterTone + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(67806))
                            {
                                // cn00Response and cn01Response are kept separately, and each
                                // answers only its own request string.
                                radioLink.auxPort3.Write(cn00Response + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(67822))
                            {
                                radioLink.auxPort3.Write(cn01Response + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51851))
                            {
                                // Same frame as the auto-push write for faFrequency, so a client
                                // sees the same text whether it polls or receives pushes.
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51858))
                            {
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68521))
                            {
                                // The branch right after this one, for 68528, is empty, so that
                                // line is neither answered nor forwarded to the radio.
                                radioLink.auxPort3.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68528))
                            {
                            }
                            else if (e == EmbeddedStrings.ReadString(51865))
                            {
                                radioLink.auxPort3.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51877))
                            {
                                radioLink.auxPort3.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51889))
                            {
                                radioLink.auxPort3.Write(Agc + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52726))
                            {
                                // The reply to 52726 depends on CurrentMode. Each of six known
                                // mode strings maps to its own fixed reply, and any other value,
                                // null included, gets the reply at 69090. This reply is worked out
                                // from CurrentMode, while request 51617 further down returns the
                                // separate mdCached field.
                                if (CurrentMode == EmbeddedStrings.ReadString(42068))
                                {
                                    radioLink.auxPort3.Write(EmbeddedStrings.ReadString(68971));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(68986))
                                {
                                    radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69015));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(42041))
                                {
                                    radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69030));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(20266))
                                {
                                    radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69045));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(20245))
                                {
                                    radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69060));
                                }
                                else if (CurrentMode == EmbeddedStrings.ReadString(19780))
                                {
                                    radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69075));
                                }
                                else
                                {
                                    radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69090));
                                }
                            }
                            else if (e == EmbeddedStrings.ReadString(51912))
                            {
                                // The same ifGeneralInfo value is pushed by the auto loop when
                                // Aux3AutoInf is set. Here it goes out only on request.
                                radioLink.auxPort3.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51940))
                            {
                                radioLink.auxPort3.Write(isIFShift + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52016))
                            {
                                radioLink.auxPort3.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51954))
                            {
                                radioLink.auxPort3.Write(krKeyer + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52028))
                            {
                                radioLink.auxPort3.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52040))
                            {
                                radioLink.auxPort3.Write(lkLock + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51617))
                            {
                                radioLink.auxPort3.Write(mdCached + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52052))
                            {
                                radioLink.auxPort3.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52075))
                            {
                                // Requests 52075 and 52089 both return mlMonitorStatus.
                                radioLink.auxPort3.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52089))
                            {
                                radioLink.auxPort3.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52098))
                            {
                                radioLink.auxPort3.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52122))
                            {
                                radioLink.auxPort3.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52136))
                            {
                                radioLink.auxPort3.Write(nbStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52150))
                            {
                                radioLink.auxPort3.Write(nlLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52164))
                            {
                                radioLink.auxPort3.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51605))
                            {
                                radioLink.auxPort3.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52192))
                            {
                                radioLink.auxPort3.Write(PreAmp + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52206))
                            {
                                radioLink.auxPort3.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68537))
                            {
                                // Another fixed reply, the string at 69105, which does not depend
                                // on any field.
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69105));
                            }
                            else if (e == EmbeddedStrings.ReadString(52220))
                            {
                                radioLink.auxPort3.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68546))
                            {
                                // Requests 68546 and 68555 both return plProcessorLevel. The next
                                // two branches, for 68564 and 52244, both return
                                // prProcessorStatus. prEqualizerStatus has its own request, 52258.
                                radioLink.auxPort3.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68555))
                            {
                                radioLink.auxPort3.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68564))
                            {
                                radioLink.auxPort3.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52244))
                            {
                                radioLink.auxPort3.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52258))
                            {
                                radioLink.auxPort3.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68571))
                            {
                                // Request 68571 is not answered locally. It is passed to the radio
                                // with SendCommand(..., true) only when mdMode equals one of the
                                // seven listed strings, and is dropped otherwise. No reply is
                                // written to auxPort3 in either case, and the SendCommand result
                                // is thrown away.
                                if (mdMode == EmbeddedStrings.ReadString(23438) ||
                                    mdMode == EmbeddedStrings.ReadString(23443) ||
                                    mdMode == EmbeddedStrings.ReadString(23453) ||
                                    mdMode == EmbeddedStrings.ReadString(23458) ||
                                    mdMode == EmbeddedStrings.ReadString(39811) ||
                                    mdMode == EmbeddedStrings.ReadString(39821) ||
                                    mdMode == EmbeddedStrings.ReadString(69116))
                                {
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68571), true);
                                }
                            }
                            else if (e == EmbeddedStrings.ReadString(68582))
                            {
                                // Uses the same seven-value mdMode gate as the branch above for
                                // request 68582. The list is written out twice, so a change to the
                                // allowed modes has to be made in both places to keep them alike.
                                if (mdMode == EmbeddedStrings.ReadString(23438) ||
                                    mdMode == EmbeddedStrings.ReadString(23443) ||
                                    mdMode == EmbeddedStrings.ReadString(23453) ||
                                    mdMode == EmbeddedStrings.ReadString(23458) ||
                                    mdMode == EmbeddedStrings.ReadString(39811) ||
                                    mdMode == EmbeddedStrings.ReadString(39821) ||
                                    mdMode == EmbeddedStrings.ReadString(69116))
                                {
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68582), true);
                                }
                            }
                            else if (e == EmbeddedStrings.ReadString(68593))
                            {
                                // Fixed reply at 69121, sent whatever the radio state.
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69121));
                            }
                            else if (e == EmbeddedStrings.ReadString(52267))
                            {
                                radioLink.auxPort3.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68600))
                            {
                                // Seven request strings here, 68600 through 68664, and 68955
                                // further down, all receive the same fixed string at 69130.
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else if (e == EmbeddedStrings.ReadString(68609))
                            {
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else if (e == EmbeddedStrings.ReadString(68620))
                            {
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else if (e == EmbeddedStrings.ReadString(68631))
                            {
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else if (e == EmbeddedStrings.ReadString(68642))
                            {
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else if (e == EmbeddedStrings.ReadString(68653))
                            {
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else if (e == EmbeddedStrings.ReadString(68664))
                            {
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else if (e == EmbeddedStrings.ReadString(52281))
                            {
                                radioLink.auxPort3.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52318))
                            {
                                radioLink.auxPort3.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52295))
                            {
                                // Each of the nine requests from 52295 through 68738 maps to its
                                // own cached field: RadioInformation, RadioInformation1 to
                                // RadioInformation7, and riRadioInformation_A.
                                radioLink.auxPort3.Write(RadioInformation + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68675))
                            {
                                radioLink.auxPort3.Write(RadioInformation1 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68684))
                            {
                                radioLink.auxPort3.Write(RadioInformation2 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68693))
                            {
                                radioLink.auxPort3.Write(RadioInformation3 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68702))
                            {
                                radioLink.auxPort3.Write(RadioInformation4 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68711))
                            {
                                radioLink.auxPort3.Write(RadioInformation5 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68720))
                            {
                                radioLink.auxPort3.Write(RadioInformation6 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68729))
                            {
                                radioLink.auxPort3.Write(RadioInformation7 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68738))
                            {
                                radioLink.auxPort3.Write(riRadioInformation_A + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52332))
                            {
                                // Meter requests 52332 and 52346 are answered from ReadMeter0 and
                                // ReadMeter1 as cached, not read live from the radio.
                                radioLink.auxPort3.Write(ReadMeter0 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52346))
                            {
                                radioLink.auxPort3.Write(ReadMeter1 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52355))
                            {
                                // Unlike the cached branches, the seven requests from 52355
                                // through 52412 go to the radio every time. SendCommand with false
                                // returns the radio's reply, which is relayed with the suffix
                                // appended. If SendCommand throws, the write is skipped and the
                                // catch below decides whether the loop goes on.
                                m = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                                radioLink.auxPort3.Write(m + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52367))
                            {
                                m = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), false);
                                radioLink.auxPort3.Write(m + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52376))
                            {
                                m = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), false);
                                radioLink.auxPort3.Write(m + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52385))
                            {
                                m = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), false);
                                radioLink.auxPort3.Write(m + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52394))
                            {
                                m = radioLink.SendCommand(EmbeddedStrings.ReadString(52394), false);
                                radioLink.auxPort3.Write(m + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52403))
                            {
                                m = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), false);
                                radioLink.auxPort3.Write(m + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52412))
                            {
                                m = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), false);
                                radioLink.auxPort3.Write(m + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52421))
                            {
                                // Back to cached answers. The status, clarifier, scan, delay,
                                // width, meter, squelch and VOX requests below read fields without
                                // contacting the radio.
                                radioLink.auxPort3.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52433))
                            {
                                radioLink.auxPort3.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52463))
                            {
                                radioLink.auxPort3.Write(scScan + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52475))
                            {
                                radioLink.auxPort3.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52487))
                            {
                                radioLink.auxPort3.Write(shWidth + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52512))
                            {
                                radioLink.auxPort3.Write(smSMeter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52526))
                            {
                                radioLink.auxPort3.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52540))
                            {
                                radioLink.auxPort3.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51631))
                            {
                                radioLink.auxPort3.Write(txSet + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52552))
                            {
                                radioLink.auxPort3.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52588))
                            {
                                radioLink.auxPort3.Write(voxDelay + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52576))
                            {
                                radioLink.auxPort3.Write(voxGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(67704))
                            {
                                // vsVFOSelect is answered from cache like the others, so it shows
                                // the last VFO selection stored on the form.
                                radioLink.auxPort3.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52564))
                            {
                                radioLink.auxPort3.Write(voxStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52600))
                            {
                                radioLink.auxPort3.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68747))
                            {
                                // The branches from 68747 through 68946 answer from the fields
                                // whose names carry Sub, the counterparts of the main fields
                                // above. Requests 68796 and 68818 both return coSubContourAPF.
                                radioLink.auxPort3.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68756))
                            {
                                radioLink.auxPort3.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68765))
                            {
                                radioLink.auxPort3.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68774))
                            {
                                radioLink.auxPort3.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68785))
                            {
                                radioLink.auxPort3.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68796))
                            {
                                radioLink.auxPort3.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68807))
                            {
                                radioLink.auxPort3.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68818))
                            {
                                radioLink.auxPort3.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68829))
                            {
                                // gtSubAGC answers request 68829. The main-side AGC request 51889
                                // above answers from Agc.
                                radioLink.auxPort3.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68838))
                            {
                                radioLink.auxPort3.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68847))
                            {
                                radioLink.auxPort3.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68856))
                            {
                                radioLink.auxPort3.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68865))
                            {
                                radioLink.auxPort3.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68874))
                            {
                                radioLink.auxPort3.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68883))
                            {
                                radioLink.auxPort3.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68892))
                            {
                                radioLink.auxPort3.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68901))
                            {
                                radioLink.auxPort3.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68910))
                            {
                                radioLink.auxPort3.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68919))
                            {
                                radioLink.auxPort3.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68928))
                            {
                                radioLink.auxPort3.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68937))
                            {
                                radioLink.auxPort3.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68946))
                            {
                                radioLink.auxPort3.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68955))
                            {
                                // Gets the same fixed string at 69130 as the seven requests listed
                                // further up.
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else
                            {
                                // A line that contains the string at 69135 anywhere is dropped
                                // before any other fallback test. It never reaches the radio, even
                                // if it would also match a later rule.
                                if (e.Contains(EmbeddedStrings.ReadString(69135)))
                                {
                                }
                                else
                                if (e.Contains(EmbeddedStrings.ReadString(51583)) && e.Length == 6 && CurrentMode == EmbeddedStrings.ReadString(20245))
                                {
                                    // A line containing 51583 is relayed as a live query only when
                                    // its total length, suffix included, is 6 and CurrentMode
                                    // equals the string at 20245. The radio's reply goes back with
                                    // the suffix appended. The next branch does the same for
                                    // length 9 with CurrentMode at 19780. A line containing 51583
                                    // that fits neither case falls through to the later tests.
                                    string faFrequency1 = radioLink.SendCommand(e, false);
                                    radioLink.auxPort3.Write(faFrequency1 + EmbeddedStrings.ReadString(18086));
                                    e = "";
                                }
                                else if (e.Contains(EmbeddedStrings.ReadString(51583)) && e.Length == 9 && CurrentMode == EmbeddedStrings.ReadString(19780))
                                {
                                    string fbFrequency1 = radioLink.SendCommand(e, false);
                                    radioLink.auxPort3.Write(fbFrequency1 + EmbeddedStrings.ReadString(18086));
                                    e = "";
                                }
                                else
                                if (e.Contains(EmbeddedStrings.ReadString(40213)) && Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                                {
                                    // Only when ConnectionType equals the string at 51021 are
                                    // lines containing 40213 handled by radioLink's own methods
                                    // instead of being forwarded. A line exactly equal to 40800
                                    // calls QueryPower, and one exactly equal to 40791 calls
                                    // PowerOn. Any other such line is dropped, and nothing is
                                    // written back to auxPort3. Under any other connection type
                                    // these lines go to the forwarding branch.
                                    if (e == EmbeddedStrings.ReadString(40800))
                                    {
                                        radioLink.QueryPower();
                                    }

                                    if (e == EmbeddedStrings.ReadString(40791))
                                    {
                                        radioLink.PowerOn();
                                    }
                                }
                                else
                                {
                                    // Everything else is forwarded to the radio as received,
                                    // suffix included, with SendCommand(e, true). Its return value
                                    // is not used and auxPort3 gets no reply.
                                    radioLink.SendCommand(e, true);
                                    // When the forwarded line contains the prefix at 40905, the
                                    // one used with faFrequency above, the form's faFrequency is
                                    // updated too. Later auto pushes and 51851 replies then carry
                                    // the new value.
                                    if (e.Contains(EmbeddedStrings.ReadString(40905)))
                                    {
                                        // Takes the nine characters starting at index 2, then
                                        // trims any trailing characters that appear in the suffix
                                        // string. For example, a line whose characters 2 to 10 are
                                        // 014074000 stores 014074000. A line shorter than 11
                                        // characters makes Substring throw, the catch absorbs it,
                                        // and faFrequency keeps its old value.
                                        faFrequency = e.Substring(2, 9).TrimEnd(EmbeddedStrings.ReadString(18086).ToCharArray());
                                        e = Convert.ToDouble(faFrequency).ToString();
                                        ShowPrimaryValue(e);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception from a pass lands here. If the radio port has closed, the
                    // method returns and the loop ends. Otherwise the exception is dropped and the
                    // next pass begins by checking IsActive again.
                    if (radioLink.IsPortOpen == false) return;
                }
            }
        }
    }
}
