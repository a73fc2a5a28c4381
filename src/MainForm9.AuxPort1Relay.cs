/*
 * Bridges a secondary port to the radio on a worker loop, as one method of the main form. Each
 * pass re-reads the Aux1 settings. If any automatic flag is on, it pushes cached values out of the
 * port on a timer. Otherwise it reads one request and looks it up in a long chain. A matched
 * request gets a cached field, a fixed reply, a forwarded radio response or nothing. An unmatched
 * request is sent to the radio, and a frequency-setting request also updates faFrequency.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {
        /// <summary>
        /// Runs until IsActive turns false, or until an exception arrives while the radio port is
        /// closed, so it must be called on its own thread. It sends replies through
        /// radioLink.auxPort and forwards requests through radioLink.SendCommand.
        /// </summary>
        public void PollAuxPort2()
        {
            // Every literal is fetched by numeric id, so each comparison and reply below is a
            // lookup rather than an inline string.
            string Text(int id) => EmbeddedStrings.ReadString(id);

            // Appends the string with id 18086 to every reply; branches that call auxPort.Write
            // directly send their text without it.
            void Reply(string value) => radioLink.auxPort.Write(value + Text(18086));

            // Returns true on the first id whose string equals the request exactly, and false when
            // none match or no ids are given.
            bool Matches(string request, params int[] ids)
            {
                foreach (var id in ids)
                {
                    if (request == Text(id))
                        return true;
                }
                return false;
            }

            // Gates the two meter requests: only these seven mdMode values let the request reach
            // the radio.
            bool IsModeForMeterQuery() =>
                mdMode == Text(23438) || mdMode == Text(23443) || mdMode == Text(23453) ||
                mdMode == Text(23458) || mdMode == Text(39811) || mdMode == Text(39821) ||
                mdMode == Text(69116);

            // IsActive is checked once per pass, so a stop takes effect after the current read,
            // push cycle or sleep finishes.
            while (IsActive)
            {
                // Settings are read again on every pass, so toggling an Aux1 option in the UI
                // changes behaviour on the next iteration without a restart.
                var settings = ElmeLix.Properties.Settings.Default;
                bool autoVfoA = settings.Aux1AutoVFOA;
                bool autoVfoB = settings.Aux1AutoVFOB;
                bool autoBand = settings.Aux1AutoBand;
                bool autoInfo = settings.Aux1AutoInf;
                bool autoAmplifier = settings.AutoSDA100;
                // Convert.ToInt32 throws on a non-numeric rate, and the catch below then either
                // ends the loop or retries it.
                int autoRate = Convert.ToInt32(settings.Aux1AutoRate);

                try
                {
                    // With the radio port closed, the loop goes straight back to the IsActive
                    // check without sleeping or reading.
                    if (!radioLink.IsPortOpen)
                        continue;

                    // In automatic mode the port is never read: the loop only pushes data, so
                    // incoming requests go unanswered until every auto flag is cleared.
                    if (autoVfoA | autoVfoB | autoBand | autoInfo | autoAmplifier)
                    {
                        if (autoVfoA)
                        {
                            Reply(Text(40905) + faFrequency);
                            // Each push is followed by a pause of ChannelCount milliseconds before
                            // the next one is written.
                            Thread.Sleep(ChannelCount);
                        }
                        if (autoVfoB)
                        {
                            Reply(Text(42166) + fbFrequency);
                            Thread.Sleep(ChannelCount);
                        }
                        if (autoBand)
                        {
                            Reply(bnBand);
                            Thread.Sleep(ChannelCount);
                        }
                        if (autoInfo)
                        {
                            Reply(ifGeneralInfo);
                            Thread.Sleep(ChannelCount);
                        }
                        if (autoAmplifier)
                        {
                            // faFrequency is left-padded with zeros to 11 characters, so
                            // "14074000" becomes "00014074000". Only the second character of
                            // mdMode is used, so mdMode must be at least two characters long or
                            // Substring throws.
                            string amplifierData = Text(51919) + faFrequency.PadLeft(11, '0') + Text(68432) + mdMode.Substring(1, 1) + Text(68465);
                            Reply(amplifierData);
                        }
                        // autoRate milliseconds is the interval between whole push cycles; the
                        // amplifier push has no ChannelCount pause of its own.
                        Thread.Sleep(autoRate);
                        continue;
                    }

                    // The suffix is appended so the request can be compared with looked-up strings
                    // that end in the same suffix. Because the chain is an if/else-if, the first
                    // matching branch wins, and an id listed again further down is never reached.
                    string request = radioLink.auxPort.ReadLine() + Text(18086);

                    if (Matches(request, 68480))
                        radioLink.auxPort.Write(Text(51034));
                    else if (Matches(request, 51034, 68521, 68528))
                    {
                        // These requests get no reply.
                    }
                    else if (Matches(request, 68487, 68496))
                    {
                        // The timer is started only if it is idle, so repeated requests don't
                        // restart it.
                        if (!RefreshTimer.Enabled)
                        {
                            RefreshTimer.Enabled = true;
                            RefreshTimer.Start();
                        }
                    }
                    else if (Matches(request, 51638)) Reply(AntennaTuner);
                    else if (Matches(request, 51650)) Reply(agAudio);
                    else if (Matches(request, 68505)) Reply(anAntenna);
                    else if (Matches(request, 51664)) Reply(bcAutoNotch);
                    else if (Matches(request, 51678)) Reply(biBreakIn);
                    else if (Matches(request, 51690)) Reply(bpManualNotch);
                    else if (Matches(request, 51706)) Reply(bpManualNotchLevel);
                    else if (Matches(request, 68514)) radioLink.auxPort.Write(Text(68960));
                    else if (Matches(request, 51756, 51800)) Reply(coContourAPF);
                    else if (Matches(request, 51789)) Reply(coContourLevel);
                    else if (Matches(request, 51839)) Reply(cwSideTone);
                    else if (Matches(request, 67792)) Reply(ctRepeaterTone);
                    else if (Matches(request, 67806)) Reply(cn00Response);
                    else if (Matches(request, 67822)) Reply(cn01Response);
                    else if (Matches(request, 51851)) Reply(Text(40905) + faFrequency);
                    else if (Matches(request, 51858)) Reply(Text(42166) + fbFrequency);
                    else if (Matches(request, 51865)) Reply(fsFastStep);
                    else if (Matches(request, 51877)) Reply(ftSplit);
                    else if (Matches(request, 51889)) Reply(Agc);
                    else if (Matches(request, 52726))
                    {
                        // Maps ActiveMode to one of six fixed replies, and any other value falls
                        // through to the reply with id 69090. These writes bypass Reply, so no
                        // suffix is added.
                        if (ActiveMode == Text(42068))
                            radioLink.auxPort.Write(Text(68971));
                        else if (ActiveMode == Text(68986))
                            radioLink.auxPort.Write(Text(69015));
                        else if (ActiveMode == Text(42041))
                            radioLink.auxPort.Write(Text(69030));
                        else if (ActiveMode == Text(20266))
                            radioLink.auxPort.Write(Text(69045));
                        else if (ActiveMode == Text(20245))
                            radioLink.auxPort.Write(Text(69060));
                        else if (ActiveMode == Text(19780))
                            radioLink.auxPort.Write(Text(69075));
                        else
                            radioLink.auxPort.Write(Text(69090));
                    }
                    else if (Matches(request, 51912)) Reply(ifGeneralInfo);
                    else if (Matches(request, 51940)) Reply(isIFShift);
                    else if (Matches(request, 52016)) Reply(kpKeyerPitch);
                    else if (Matches(request, 51954)) Reply(krKeyer);
                    else if (Matches(request, 52028)) Reply(ksKeyerSpeed);
                    else if (Matches(request, 52040)) Reply(lkLock);
                    else if (Matches(request, 51617)) Reply(mdCached);
                    else if (Matches(request, 52052)) Reply(mgMicGain);
                    else if (Matches(request, 52075, 52089)) Reply(mlMonitorStatus);
                    else if (Matches(request, 52098)) Reply(mxMoxStatus);
                    else if (Matches(request, 52122)) Reply(naNarrowStatus);
                    else if (Matches(request, 52136)) Reply(nbStatus);
                    else if (Matches(request, 52150)) Reply(nlLevel);
                    else if (Matches(request, 52164)) Reply(nrNoiseReductionStatus);
                    else if (Matches(request, 51605)) Reply(oiOppositeBandInfo);
                    else if (Matches(request, 52192)) Reply(PreAmp);
                    else if (Matches(request, 52206)) Reply(pbPlayBack);
                    else if (Matches(request, 68537)) radioLink.auxPort.Write(Text(69105));
                    else if (Matches(request, 52220)) Reply(pcRequestPowerOut);
                    else if (Matches(request, 68546, 68555)) Reply(plProcessorLevel);
                    else if (Matches(request, 68564, 52244)) Reply(prProcessorStatus);
                    else if (Matches(request, 52258)) Reply(prEqualizerStatus);
                    else if (Matches(request, 68571))
                    {
                        // The return value is discarded, so the requester gets nothing back on
                        // this port; in other modes the request is dropped silently.
                        if (IsModeForMeterQuery())
                            radioLink.SendCommand(Text(68571), true);
                    }
                    else if (Matches(request, 68582))
                    {
                        if (IsModeForMeterQuery())
                            radioLink.SendCommand(Text(68582), true);
                    }
                    else if (Matches(request, 68593)) radioLink.auxPort.Write(Text(69121));
                    else if (Matches(request, 52267)) Reply(raAttenuator);
                    else if (Matches(request, 68600, 68609, 68620, 68631, 68642, 68653, 68664, 68955))
                        radioLink.auxPort.Write(Text(69130));
                    else if (Matches(request, 52281)) Reply(rgRFGain);
                    else if (Matches(request, 52318)) Reply(nrNoiseReductionLevel);
                    else if (Matches(request, 52295)) Reply(RadioInformation0);
                    else if (Matches(request, 68675)) Reply(RadioInformation1);
                    else if (Matches(request, 68684)) Reply(RadioInformation2);
                    else if (Matches(request, 68693)) Reply(RadioInformation3);
                    else if (Matches(request, 68702)) Reply(RadioInformation4);
                    else if (Matches(request, 68711)) Reply(RadioInformation5);
                    else if (Matches(request, 68720)) Reply(RadioInformation6);
                    else if (Matches(request, 68729)) Reply(RadioInformation7);
                    else if (Matches(request, 68738)) Reply(riRadioInformation_A);
                    else if (Matches(request, 52332)) Reply(ReadMeter0);
                    else if (Matches(request, 52346)) Reply(ReadMeter1);
                    else if (Matches(request, 52355, 52367, 52376, 52385, 52394, 52403, 52412))
                    {
                        // These requests are passed to the radio unchanged, suffix included, and
                        // the radio's answer is relayed back through Reply.
                        string response = radioLink.SendCommand(request, false);
                        Reply(response);
                    }
                    else if (Matches(request, 52421)) Reply(rsRadioStatus);
                    else if (Matches(request, 52433)) Reply(rtClarifierStatus);
                    else if (Matches(request, 52463)) Reply(scScan);
                    else if (Matches(request, 52475)) Reply(sdQSKDelay);
                    else if (Matches(request, 52487)) Reply(shWidth);
                    else if (Matches(request, 52512)) Reply(smSMeter);
                    else if (Matches(request, 52526)) Reply(sqSquelch);
                    else if (Matches(request, 52540)) Reply(tsTXWStatus);
                    else if (Matches(request, 51631)) Reply(txSet);
                    else if (Matches(request, 52552)) Reply(ulUnlockPLLStatus);
                    else if (Matches(request, 52588)) Reply(voxDelay);
                    else if (Matches(request, 52576)) Reply(voxGain);
                    else if (Matches(request, 67704)) Reply(vsVFOSelect);
                    else if (Matches(request, 52564)) Reply(voxStatus);
                    else if (Matches(request, 52600)) Reply(xtClarifierStatus);
                    else if (Matches(request, 68747)) Reply(agSubAudio);
                    else if (Matches(request, 68756)) Reply(anSubAntenna);
                    else if (Matches(request, 68765)) Reply(bcSubAutoNotch);
                    else if (Matches(request, 68774)) Reply(bpSubManualNotch);
                    else if (Matches(request, 68785)) Reply(bpSubManualNotchLevel);
                    else if (Matches(request, 68796, 68818)) Reply(coSubContourAPF);
                    else if (Matches(request, 68807)) Reply(coSubContourLevel);
                    else if (Matches(request, 68829)) Reply(gtSubAGC);
                    else if (Matches(request, 68838)) Reply(isIFSubShift);
                    else if (Matches(request, 68847)) Reply(mdSubCached);
                    else if (Matches(request, 68856)) Reply(naSubNarrowStatus);
                    else if (Matches(request, 68865)) Reply(nbSubStatus);
                    else if (Matches(request, 68874)) Reply(nlSubLevel);
                    else if (Matches(request, 68883)) Reply(nrNoiseReductionSubStatus);
                    else if (Matches(request, 68892)) Reply(paSubPreAmp);
                    else if (Matches(request, 68901)) Reply(raSubAttenuator);
                    else if (Matches(request, 68910)) Reply(rgSubRFGain);
                    else if (Matches(request, 68919)) Reply(nrNoiseReductionSubLevel);
                    else if (Matches(request, 68928)) Reply(shSubWidth);
                    else if (Matches(request, 68937)) Reply(smSubSMeter);
                    else if (Matches(request, 68946)) Reply(sqSubSquelch);
                    else if (request.Contains(Text(69135)))
                    {
                        // Ignored request.
                    }
                    else if (request.Contains(Text(51583)) && request.Length == 6 && ActiveMode == Text(20245))
                    {
                        // The length test counts the appended suffix, and the branch also requires
                        // a matching ActiveMode. A request that fails either test drops to the
                        // later branches and is forwarded with no reply.
                        string response = radioLink.SendCommand(request, false);
                        Reply(response);
                    }
                    else if (request.Contains(Text(51583)) && request.Length == 9 && ActiveMode == Text(19780))
                    {
                        // Same relay as the previous branch, but for the longer request form and a
                        // different ActiveMode.
                        string response = radioLink.SendCommand(request, false);
                        Reply(response);
                    }
                    else if (request.Contains(Text(40213)) && settings.ConnectionType == Text(51021))
                    {
                        // These power requests are handled only for one ConnectionType value. Both
                        // checks run independently, and any other request containing the same text
                        // is consumed here without a reply.
                        if (request == Text(40800))
                            radioLink.QueryPower();
                        if (request == Text(40791))
                            radioLink.PowerOn();
                    }
                    else
                    {
                        // Any unmatched request is forwarded to the radio, and its result is not
                        // relayed back to this port.
                        radioLink.SendCommand(request, true);
                        if (request.Contains(Text(40905)))
                        {
                            // Takes 9 characters starting at index 2 and trims trailing suffix
                            // characters. faFrequency is assigned before parsing, so it keeps the
                            // raw slice even if the parse then fails.
                            faFrequency = request.Substring(2, 9).TrimEnd(Text(18086).ToCharArray());
                            // Parsing through double drops the leading zeros: "014074000" becomes
                            // 14074000 and is shown as "14074000". Non-numeric text throws, and
                            // the catch handles it.
                            string frequency = Convert.ToDouble(faFrequency).ToString();
                            ShowMeasurementValue(frequency);
                        }
                    }
                }
                catch (Exception)
                {
                    // Every exception is swallowed. The loop ends only if the radio port has
                    // closed; otherwise the next pass starts at once.
                    if (!radioLink.IsPortOpen)
                        return;
                }
            }
        }
    }
}
