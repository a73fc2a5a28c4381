/*
 * Runs a blocking loop that connects an auxiliary port to the radio connection held in radioLink.
 * On each pass it rereads the auto-report settings. If any of them is on, it pushes frequency,
 * band, info or a composed status line out of the aux port at a set rate, and it reads nothing
 * from that port. If all are off, it reads one line, matches it against a long list of fixed
 * request strings and answers from values the form already holds; a few requests go to the radio
 * before the answer, and any unmatched line is passed on to the radio with no reply. The loop ends
 * when IsActive goes false, or when an exception occurs while the port is closed.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Does not return until IsActive is false or the port is found closed after an exception.
        /// It blocks the calling thread with sleeps and port reads for its whole life, so a caller
        /// on the form's UI thread would stall the form.
        /// </summary>
        public void PollAuxPort3()
        {
            // Holds the last received line with the string from id 18086 appended, so every exact
            // comparison below is made against text that includes that suffix.
            string e;
            // IsActive is checked only at the top of each pass, so clearing it takes effect only
            // after the current sleeps or the current read have finished.
            while ( IsActive )
            {
                // The five auto flags and the rate are reread from the settings on every pass, so
                // a change in the settings applies on the next pass without restarting the loop.
                var ac = ElmeLix.Properties.Settings.Default.Aux1AutoVFOA;
                var ad = ElmeLix.Properties.Settings.Default.Aux1AutoVFOB;
                var ae = ElmeLix.Properties.Settings.Default.Aux1AutoBand;
                var af = ElmeLix.Properties.Settings.Default.Aux1AutoInf;
                var ag = ElmeLix.Properties.Settings.Default.AutoSDA100;
                // Pause in milliseconds after each auto pass, used as the Thread.Sleep argument at
                // the end of the auto branch.
                var ah = Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux1AutoRate);

                // Any exception thrown inside this block, from a write, a read, a Substring or a
                // radio call, is caught by the handler at the end, which either ends the method or
                // lets the loop carry on.
                try
                {
                    // When the radio link reports its port closed, the pass does nothing at all,
                    // and the loop goes straight back to its IsActive check.
                    if (radioLink.IsPortOpen)
                    {
                        // Auto mode and request mode exclude each other. While any of the five
                        // flags is set, ReadLine is never called, so incoming requests are not
                        // read or answered until every flag is cleared.
                        if (ac || ad || ae || af || ag)
                        {
                            // Each enabled push is written in a fixed order: VFO A, VFO B, band,
                            // info, then the composed status line.
                            if (ac)
                            {
                                // Same text as the reply to the VFO A request further down, so a
                                // listener sees one format whether the value was pushed or asked
                                // for.
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                                // The pause after each write spaces the pushes apart. For example,
                                // with three flags on, DelayMilliseconds at 100 and a rate of 500,
                                // one pass takes about 100 + 100 + 100 + 500 = 800 ms plus the
                                // write time.
                                System.Threading.Thread.Sleep(DelayMilliseconds);
                            }

                            if (ad)
                            {
                                // VFO B counterpart of the push above, with its own prefix. It
                                // matches the reply to the VFO B request below.
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                                System.Threading.Thread.Sleep(DelayMilliseconds);
                            }

                            if (ae)
                            {
                                // bnBand is sent exactly as held, with only the suffix added. The
                                // info push below works the same way with ifGeneralInfo.
                                radioLink.auxPort.Write(bnBand + EmbeddedStrings.ReadString(18086));
                                System.Threading.Thread.Sleep(DelayMilliseconds);
                            }

                            if (af)
                            {
                                // Same text as the reply to the info request in the request chain.
                                radioLink.auxPort.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                                System.Threading.Thread.Sleep(DelayMilliseconds);
                            }

                            if (ag)
                            {
                                // Builds one line from fixed pieces, the A frequency left-padded
                                // with zeros to 11 characters, and the second character of mdMode.
                                // For example, a frequency text of 14074000 becomes 00014074000,
                                // and a text already 11 or more characters long is left as it is.
                                // An mdMode shorter than two characters makes Substring throw, and
                                // the catch at the end then handles the pass.
                                String auxOF = EmbeddedStrings.ReadString(51919) + faFrequency.PadLeft(11, '0') + EmbeddedStrings.ReadString(68432) + mdMode.Substring(1, 1) + EmbeddedStrings.ReadString(68465);
                                // Unlike the other pushes, no DelayMilliseconds pause follows this
                                // write; the rate sleep below comes straight after it.
                                radioLink.auxPort.Write(auxOF + EmbeddedStrings.ReadString(18086));
                            }

                            // Sets the push rate. After all enabled pushes are written, the loop
                            // waits this many milliseconds before rereading the settings and
                            // starting the next pass.
                            System.Threading.Thread.Sleep(ah);

                        }
                        else
                        {
                            // Blocks until the port delivers a line. Any exception from the read
                            // skips the rest of the pass and goes to the catch. The suffix is
                            // appended so that the line can be compared directly with stored
                            // request strings that end in it.
                            e = radioLink.auxPort.ReadLine() + EmbeddedStrings.ReadString(18086);
                            // The chain checks exact matches first and the Contains tests last,
                            // and the first branch that matches wins. A line equal to one of the
                            // fixed strings is therefore never handled by the substring branches,
                            // so where a new entry is placed in the chain changes which branch
                            // receives a line.
                            if (e == EmbeddedStrings.ReadString(68480))
                            {
                                // Answers this request with a fixed string. A line equal to that
                                // same fixed string matches the empty branch that follows and gets
                                // no reply.
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(51034));
                            }
                            else if (e == EmbeddedStrings.ReadString(51034))
                            {
                            }
                            else if (e == EmbeddedStrings.ReadString(68487) || e == EmbeddedStrings.ReadString(68496))
                            {
                                // Two request strings turn the poll timer on only when it is off.
                                // When the timer is already running nothing is changed, so
                                // repeated requests do not restart it, and no reply is written for
                                // either request.
                                if (PollTimer.Enabled == false)
                                {
                                    // Enabled is set and Start is then called as well, both only
                                    // on the path where the timer was found disabled.
                                    PollTimer.Enabled = true;
                                    PollTimer.Start();
                                }
                            }
                            else if (e == EmbeddedStrings.ReadString(51638))
                            {
                                // From here on, most branches follow one pattern: match a request,
                                // then write the matching field with the suffix added, without
                                // contacting the radio and without changing the field.
                                radioLink.auxPort.Write(AtuStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51650))
                            {
                                // The audio reply; its sub-receiver counterpart, agSubAudio, has
                                // its own request near the end of the chain.
                                radioLink.auxPort.Write(agAudio + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68505))
                            {
                                radioLink.auxPort.Write(anAntenna + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51664))
                            {
                                radioLink.auxPort.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51678))
                            {
                                radioLink.auxPort.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51690) || e == EmbeddedStrings.ReadString(263689))
                            {
                                // Either of two request strings gets this reply. Several later
                                // branches also accept one of two request strings for a single
                                // reply.
                                radioLink.auxPort.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51706) || e == EmbeddedStrings.ReadString(263698))
                            {
                                // Like the branch above, either of two request strings gets the
                                // notch level reply.
                                radioLink.auxPort.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68514))
                            {
                                // A fixed reply written as stored, with no suffix added, so it
                                // ends with whatever the stored string holds. The other fixed
                                // replies below are written the same way.
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(68960));
                            }
                            else if (e == EmbeddedStrings.ReadString(51756) || e == EmbeddedStrings.ReadString(51800))
                            {
                                // Either of two request strings gets the contour reply; the
                                // contour level has its own request below.
                                radioLink.auxPort.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51789))
                            {
                                radioLink.auxPort.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51839))
                            {
                                radioLink.auxPort.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(67792))
                            {
                                radioLink.auxPort.Write(ctcssTone + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51851))
                            {
                                // Same reply as the auto VFO A push at the top of the loop.
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51858))
                            {
                                // Same reply as the auto VFO B push.
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68521))
                            {
                                radioLink.auxPort.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51865))
                            {
                                radioLink.auxPort.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51877))
                            {
                                // With isAltMode set, one stored substring in ftSplit is replaced
                                // before the reply is sent. The held ftSplit is not changed,
                                // because Replace returns a new string.
                                if (isAltMode)
                                {
                                    var bv = ftSplit.Replace(EmbeddedStrings.ReadString(131390), EmbeddedStrings.ReadString(51884));
                                    radioLink.auxPort.Write(bv + EmbeddedStrings.ReadString(18086));

                                }
                                else
                                {
                                    // Without isAltMode, ftSplit goes out unchanged, the same as
                                    // the separate split request near the end of the chain.
                                    radioLink.auxPort.Write(ftSplit + EmbeddedStrings.ReadString(18086));

                                }
                            }
                            else if (e == EmbeddedStrings.ReadString(51889))
                            {
                                radioLink.auxPort.Write(Agc + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52726))
                            {
                                // The reply is chosen from CurrentMode. Each of four known mode
                                // values maps to its own fixed reply, and any other value, null
                                // included, falls through to the default reply at the end.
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
                                else if (CurrentMode == EmbeddedStrings.ReadString(19780))
                                {
                                    radioLink.auxPort.Write(EmbeddedStrings.ReadString(69075));
                                }
                                else
                                {
                                    radioLink.auxPort.Write(EmbeddedStrings.ReadString(69090));
                                }
                            }
                            else if (e == EmbeddedStrings.ReadString(51912))
                            {
                                // Same reply as the auto info push at the top of the loop.
                                radioLink.auxPort.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51940))
                            {
                                radioLink.auxPort.Write(isIFShift + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52016))
                            {
                                radioLink.auxPort.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51954))
                            {
                                radioLink.auxPort.Write(krKeyer + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52028))
                            {
                                radioLink.auxPort.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52040))
                            {
                                radioLink.auxPort.Write(lkLock + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51617))
                            {
                                // This reply uses mdCached, while the composed auto status line
                                // above takes its character from mdMode.
                                radioLink.auxPort.Write(mdCached + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52052))
                            {
                                radioLink.auxPort.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52075) || e == EmbeddedStrings.ReadString(52089))
                            {
                                // Either of two request strings gets the monitor reply.
                                radioLink.auxPort.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52098))
                            {
                                radioLink.auxPort.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52122))
                            {
                                radioLink.auxPort.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52136))
                            {
                                radioLink.auxPort.Write(nbStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52150))
                            {
                                radioLink.auxPort.Write(nlLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52164))
                            {
                                radioLink.auxPort.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51605))
                            {
                                radioLink.auxPort.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52192))
                            {
                                radioLink.auxPort.Write(PreAmp + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52206))
                            {
                                radioLink.auxPort.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68537))
                            {
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(69105));
                            }
                            else if (e == EmbeddedStrings.ReadString(52220))
                            {
                                radioLink.auxPort.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68546) || e == EmbeddedStrings.ReadString(68555))
                            {
                                // Either of two request strings gets the processor level reply,
                                // and the branch below pairs two more for processor status.
                                radioLink.auxPort.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68564) || e == EmbeddedStrings.ReadString(52244))
                            {
                                radioLink.auxPort.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52258))
                            {
                                // This request answers from prEqualizerStatus, a different field
                                // from the processor status branch above.
                                radioLink.auxPort.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68593))
                            {
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(69121));
                            }
                            else if (e == EmbeddedStrings.ReadString(52267))
                            {
                                radioLink.auxPort.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68600))
                            {
                                radioLink.auxPort.Write(rfRoofingFilter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52281))
                            {
                                radioLink.auxPort.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52318))
                            {
                                // This request answers from nrNoiseReductionLevel, separate from
                                // the noise reduction status request earlier in the chain.
                                radioLink.auxPort.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52295))
                            {
                                // Unlike the cached replies, each of these nine requests is first
                                // passed to the radio, and after a fixed 50 ms pause the matching
                                // RadioInformation field is relayed. The pause here is fixed and
                                // does not use DelayMilliseconds.
                                radioLink.SendCommand(EmbeddedStrings.ReadString(52295), true);
                                // The reply holds whatever the field contains once this pause
                                // ends.
                                System.Threading.Thread.Sleep(50);
                                // The value written is the field, not the return value of
                                // SendCommand.
                                radioLink.auxPort.Write(RadioInformation0 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68675))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68675), true);
                                System.Threading.Thread.Sleep(50);
                                // The same send, wait and relay sequence is repeated for
                                // RadioInformation1 through RadioInformation8, each with its own
                                // request string.
                                radioLink.auxPort.Write(RadioInformation1 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68684))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68684), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort.Write(RadioInformation2 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68693))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68693), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort.Write(RadioInformation3 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68702))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68702), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort.Write(RadioInformation4 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68711))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68711), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort.Write(RadioInformation5 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68720))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68720), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort.Write(RadioInformation6 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68729))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(68729), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort.Write(RadioInformation7 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(211150))
                            {
                                radioLink.SendCommand(EmbeddedStrings.ReadString(211150), true);
                                System.Threading.Thread.Sleep(50);
                                radioLink.auxPort.Write(RadioInformation8 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52332))
                            {
                                // The ten meter requests answer straight from ReadMeter0 through
                                // ReadMeter9, without sending anything to the radio first.
                                radioLink.auxPort.Write(ReadMeter0 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52346))
                            {
                                radioLink.auxPort.Write(ReadMeter1 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52355))
                            {
                                radioLink.auxPort.Write(ReadMeter2 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52367))
                            {
                                radioLink.auxPort.Write(ReadMeter3 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52376))
                            {
                                radioLink.auxPort.Write(ReadMeter4 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52385))
                            {
                                radioLink.auxPort.Write(ReadMeter5 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52394))
                            {
                                radioLink.auxPort.Write(ReadMeter6 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52403))
                            {
                                radioLink.auxPort.Write(ReadMeter7 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52412))
                            {
                                radioLink.auxPort.Write(ReadMeter8 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(211159))
                            {
                                radioLink.auxPort.Write(ReadMeter9 + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52421))
                            {
                                // The remaining main-receiver requests answer from their cached
                                // fields, each with the suffix added.
                                radioLink.auxPort.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52433))
                            {
                                radioLink.auxPort.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52463))
                            {
                                radioLink.auxPort.Write(scScan + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52475))
                            {
                                radioLink.auxPort.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52487))
                            {
                                radioLink.auxPort.Write(shWidth + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52512))
                            {
                                radioLink.auxPort.Write(smSMeter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52526))
                            {
                                radioLink.auxPort.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52540))
                            {
                                radioLink.auxPort.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(51631))
                            {
                                radioLink.auxPort.Write(txSet + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52552))
                            {
                                radioLink.auxPort.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52588))
                            {
                                radioLink.auxPort.Write(voxDelay + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52576))
                            {
                                radioLink.auxPort.Write(voxGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(67704))
                            {
                                radioLink.auxPort.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52564))
                            {
                                radioLink.auxPort.Write(voxStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(52600))
                            {
                                radioLink.auxPort.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68747))
                            {
                                // The sub-receiver requests that start here mirror the main ones
                                // above, each answering from its own Sub field.
                                radioLink.auxPort.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68756))
                            {
                                radioLink.auxPort.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68765))
                            {
                                radioLink.auxPort.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68774))
                            {
                                radioLink.auxPort.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68785))
                            {
                                radioLink.auxPort.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68796) || e == EmbeddedStrings.ReadString(68818))
                            {
                                // Either of two request strings gets the sub contour reply, as
                                // with the main contour branch.
                                radioLink.auxPort.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68807))
                            {
                                radioLink.auxPort.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68829))
                            {
                                radioLink.auxPort.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68838))
                            {
                                radioLink.auxPort.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68847))
                            {
                                radioLink.auxPort.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68856))
                            {
                                radioLink.auxPort.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68865))
                            {
                                radioLink.auxPort.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68874))
                            {
                                radioLink.auxPort.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68883))
                            {
                                radioLink.auxPort.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68892))
                            {
                                radioLink.auxPort.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68901))
                            {
                                radioLink.auxPort.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(211573))
                            {
                                radioLink.auxPort.Write(rfSubRoofingFilter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68910))
                            {
                                radioLink.auxPort.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68919))
                            {
                                radioLink.auxPort.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68928))
                            {
                                radioLink.auxPort.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68937))
                            {
                                radioLink.auxPort.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68946))
                            {
                                radioLink.auxPort.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e == EmbeddedStrings.ReadString(68955))
                            {
                                // Another fixed reply written without the suffix.
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(69130));
                            }
                            else if (e == EmbeddedStrings.ReadString(131383))
                            {
                                // This request always gets the unmodified ftSplit, whatever the
                                // isAltMode setting.
                                radioLink.auxPort.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e.Contains(EmbeddedStrings.ReadString(69135)))
                            {
                            }
                            else if (e.Contains(EmbeddedStrings.ReadString(51583)) && e.Length == 9)
                            {
                                // A line containing the 69135 text was already dropped by the
                                // empty branch just before this one. Lines that contain the 51583
                                // text and are exactly 9 characters long, suffix included, are
                                // sent to the radio, and after DelayMilliseconds the
                                // returnedEXData field is relayed back.
                                radioLink.SendCommand(e, true);
                                System.Threading.Thread.Sleep(DelayMilliseconds);
                                radioLink.auxPort.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e.Contains(EmbeddedStrings.ReadString(51583)) && e.Length == 6)
                            {
                                // Same handling for a total length of 6. Lines with that text and
                                // any other length fall through to the branches below, and usually
                                // reach the final else.
                                radioLink.SendCommand(e, true);
                                System.Threading.Thread.Sleep(DelayMilliseconds);
                                radioLink.auxPort.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
                            }
                            else if (e.Contains(EmbeddedStrings.ReadString(40213)) && ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                            {
                                // Applies only when the ConnectionType setting equals the 51021
                                // string; under any other connection type, these lines go to the
                                // final else and are sent as commands. The two tests are separate
                                // ifs, so a line that contains the 40213 text but equals neither
                                // string is neither sent nor answered.
                                if (e == EmbeddedStrings.ReadString(40800))
                                {
                                    // Only the radioLink power call runs here. Nothing is written
                                    // back to the aux port.
                                    radioLink.QueryPower();
                                }
                                if (e == EmbeddedStrings.ReadString(40791))
                                {
                                    // The power-on call likewise sends no reply.
                                    radioLink.PowerOn();
                                }

                            }
                            else
                            {
                                // Send any other commands
                                radioLink.SendCommand(e, true);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Every exception is absorbed here. The method ends only if the port is closed
                    // at that moment; otherwise the next pass begins at once, with the settings
                    // reread.
                    if (radioLink.IsPortOpen == false)
                        return;

                }
                
            }
        }
    }
}
