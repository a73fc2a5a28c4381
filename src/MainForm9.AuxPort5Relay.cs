/*
 * Relays the radio's state to a second serial port, auxPort5 on radioLink, from a loop that runs
 * for as long as IsActive holds. On each pass it does one of two things: it pushes VFO, band and
 * info strings at a timed rate, or it reads one request line and answers it. Most answers come
 * from status fields of the form, not from a fresh query to the radio. Some requests are passed to
 * the radio through radioLink.SendCommand, and only some of those replies are sent back to the aux
 * port. The loop shares radioLink, the cached status fields, ActiveMode, mdMode, faFrequency and
 * PollTimer with the rest of the partial MainForm9 class, so values other code writes there are
 * what the aux side sees.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Represents the main form of the ElmeLix application.
    /// </summary>
    public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore
    {
        #region Methods

        /// <summary>
        /// Blocks the calling thread for as long as it runs. It returns only when IsActive is false
        /// at the top of a pass, or when an exception is caught while the radio port is closed.
        /// Exceptions that arise inside the try are swallowed, so a failed write or read does not
        /// end the loop while the port stays open.
        /// </summary>
        public void RunAuxLoop()
        {
            // IsActive is checked only here, once per pass. Clearing it stops the loop only after
            // the current blocking read or sleep returns and the pass finishes.
            while (IsActive)
            {
                String received;
                String meterReply;
                // The four auto flags and the rate are read from settings on every pass, so a
                // change to them takes effect on the next pass without restarting the loop.
                var autoVfoA = ElmeLix.Properties.Settings.Default.Aux5AutoVFOA;
                var autoVfoB = ElmeLix.Properties.Settings.Default.Aux5AutoVFOB;
                var autoBand = ElmeLix.Properties.Settings.Default.Aux5AutoBand;
                var autoInfo = ElmeLix.Properties.Settings.Default.Aux5AutoInf;
                // The rate is parsed outside the try. A setting that Convert.ToInt32 cannot parse
                // throws here and leaves RunAuxLoop instead of being swallowed by the catch below.
                var autoRate=Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux5AutoRate);

                try
                {
                    // When the radio port is not open, the pass does nothing and the loop goes
                    // straight back to the IsActive check.
                    if (radioLink.IsPortOpen)
                    {
                        // Push mode and answer mode exclude each other. While any one of the four
                        // auto flags is set, the aux port is never read, so requests from that
                        // side go unanswered until all four flags are off.
                        if (autoVfoA || autoVfoB || autoBand || autoInfo)
                        {
                            if (autoVfoA)
                            {
                                // The cached VFO A frequency is framed between the "FA" prefix and
                                // the ';' terminator, the same form the "FA;" case answers with.
                                radioLink.auxPort5.Write("FA" + faFrequency + ";");
                                // ChannelCount is used as a pause in milliseconds after each
                                // pushed string. Example: with VFO A and VFO B on, ChannelCount 50
                                // and a rate of 1000, one push cycle takes about 50 + 50 + 1000 =
                                // 1100 ms plus write time.
                                System.Threading.Thread.Sleep(ChannelCount);
                            }
                            if (autoVfoB)
                            {
                                radioLink.auxPort5.Write("FB" + fbFrequency + ";");
                                System.Threading.Thread.Sleep(ChannelCount);
                            }
                            if (autoBand)
                            {

                                // Unlike the FA and FB pushes, bnBand and ifGeneralInfo get no
                                // prefix here. They are written as stored with only ';' appended,
                                // so whatever sets these fields decides the full text the aux side
                                // receives.
                                radioLink.auxPort5.Write(bnBand + ";");
                                System.Threading.Thread.Sleep(ChannelCount);
                            }
                            if (autoInfo)
                            {

                                radioLink.auxPort5.Write(ifGeneralInfo + ";");
                                System.Threading.Thread.Sleep(ChannelCount);
                            }

                            // This is the pause between push cycles, taken once after all enabled
                            // strings have been written. A rate of 0 makes Thread.Sleep return at
                            // once.
                            System.Threading.Thread.Sleep(autoRate);
                        }

                        else
                        {
                            // The appended ';' makes the received text match the ';'-terminated
                            // keys used by the cases below. If this read throws, control goes to
                            // the catch, which ends the loop only when the radio port is closed.
                            received = radioLink.auxPort5.ReadLine()+";";
                            string s = received;
                            // Requests are matched by exact text, including the parameter digits.
                            // For example, "AG;" and "AG0;" are different cases that answer from
                            // different fields. Text that matches no constant case falls to the
                            // default branch.
                            switch (s)
                            {

                                case "AC;":
                                    // Most cases answer from a form field with ';' appended and do
                                    // not contact the radio, so the reply is only as current as
                                    // the last update of that field elsewhere in the class.
                                    radioLink.auxPort5.Write(AntennaTuner + ";");
                                    break;
                                case "AG;":
                                    radioLink.auxPort5.Write(agAudio + ";");
                                    break;
                                case "AN;":
                                    radioLink.auxPort5.Write(anAntenna + ";");
                                    break;
                                case "BC;":
                                    radioLink.auxPort5.Write(bcAutoNotch + ";");
                                    break;
                                case "BI;":
                                    radioLink.auxPort5.Write(biBreakIn + ";");
                                    break;
                                case "BP;":
                                    radioLink.auxPort5.Write(bpManualNotch + ";");
                                    break;
                                case "BP00;":
                                    radioLink.auxPort5.Write(bpManualNotchLevel + ";");
                                    break;
                                case "BS;":
                                    // Fixed replies read from EmbeddedStrings are written as
                                    // returned, without an appended ';'.
                                    radioLink.auxPort5.Write(EmbeddedStrings.ReadString(68960));
                                    break;
                                case "CA0;":
                                    radioLink.auxPort5.Write(coContourAPF + ";");
                                    break;
                                case "CA1;":
                                    radioLink.auxPort5.Write(coContourLevel + ";");
                                    break;
                                case "CA2;":
                                    radioLink.auxPort5.Write(coContourAPF + ";");
                                    break;
                                case "CS;":
                                    radioLink.auxPort5.Write(cwSideTone + ";");
                                    break;
                                case "CT;":
                                    radioLink.auxPort5.Write(ctRepeaterTone + ";");
                                    break;
                                case "CN00;":
                                    radioLink.auxPort5.Write(cn00Response + ";");
                                    break;
                                case "CN01;":
                                    radioLink.auxPort5.Write(cn01Response + ";");
                                    break;
                                case "FA;":
                                    // This replies in the same "FA" + frequency + ';' form that
                                    // the push mode uses, so a polled answer and a pushed one look
                                    // alike.
                                    radioLink.auxPort5.Write("FA" + faFrequency + ";");
                                    break;
                                case "FB;":
                                    radioLink.auxPort5.Write("FB" + fbFrequency + ";");
                                    break;
                                case "FR;":
                                    radioLink.auxPort5.Write(frFunctionRX + ";");
                                    break;
                                // "FS;" is consumed and gets no reply.
                                case "FS;":
                                    break;
                                case "FT;":
                                    radioLink.auxPort5.Write(ftSplit + ";");
                                    break;
                                case "FA011;":
                                    radioLink.auxPort5.Write(fsFastStep + ";");
                                    break;
                                case "GT;":
                                    radioLink.auxPort5.Write(Agc + ";");
                                    break;
                                case "ID;":
                                    // The reply identifies the active mode. Four literal mode
                                    // names and two names read from EmbeddedStrings map in order
                                    // to ID021 through ID026. Any other ActiveMode value,
                                    // including null, is answered with "ID020;".
                                    if (ActiveMode == "SDX")
                                    {
                                        radioLink.auxPort5.Write("ID021;");
                                    }
                                    else if (ActiveMode == "FTDX-5000")
                                    {
                                        radioLink.auxPort5.Write("ID022;");
                                    }
                                    else if (ActiveMode == "FTDX10")
                                    {
                                        radioLink.auxPort5.Write("ID023;");
                                    }
                                    else if (ActiveMode == "FTDX101D")
                                    {
                                        radioLink.auxPort5.Write("ID024;");
                                    }
                                    else if (ActiveMode == EmbeddedStrings.ReadString(20245))
                                    {
                                        radioLink.auxPort5.Write("ID025;");
                                    }
                                    else if (ActiveMode == EmbeddedStrings.ReadString(19780))
                                    {
                                        radioLink.auxPort5.Write("ID026;");
                                    }
                                    else
                                    {
                                        radioLink.auxPort5.Write("ID020;");
                                    }
                                    break;
                                case "IF;":
                                    radioLink.auxPort5.Write(ifGeneralInfo + ";");
                                    break;
                                case "IS;":
                                    radioLink.auxPort5.Write(isIFShift + ";");
                                    break;
                                case "KP;":
                                    radioLink.auxPort5.Write(kpKeyerPitch + ";");
                                    break;
                                case "KR;":
                                    radioLink.auxPort5.Write(krKeyer + ";");
                                    break;
                                case "KS;":
                                    radioLink.auxPort5.Write(ksKeyerSpeed + ";");
                                    break;
                                case "LK;":
                                    radioLink.auxPort5.Write(lkLock + ";");
                                    break;
                                case "MC;":
                                    radioLink.auxPort5.Write(mdCached + ";");
                                    break;
                                case "MG;":
                                    radioLink.auxPort5.Write(mgMicGain + ";");
                                    break;
                                case "ML;":
                                    radioLink.auxPort5.Write(mlMonitorStatus + ";");
                                    break;
                                case "MX;":
                                    radioLink.auxPort5.Write(mxMoxStatus + ";");
                                    break;
                                case "NA0;":
                                    radioLink.auxPort5.Write(naNarrowStatus + ";");
                                    break;
                                case "NB0;":
                                    radioLink.auxPort5.Write(nbStatus + ";");
                                    break;
                                case "NL0;":
                                    radioLink.auxPort5.Write(nlLevel + ";");
                                    break;
                                case "NR0;":
                                    radioLink.auxPort5.Write(nrNoiseReductionStatus + ";");
                                    break;
                                case "OI;":
                                    radioLink.auxPort5.Write(oiOppositeBandInfo + ";");
                                    break;
                                case "PA0;":
                                    radioLink.auxPort5.Write(PreAmp + ";");
                                    break;
                                case "PB0;":
                                    radioLink.auxPort5.Write(pbPlayBack + ";");
                                    break;
                                case "PC020;":
                                    radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69105));
                                    break;
                                case "PC021;":
                                    radioLink.auxPort5.Write(pcRequestPowerOut + ";");
                                    break;
                                case "PL0;":
                                    radioLink.auxPort5.Write(plProcessorLevel + ";");
                                    break;
                                case "PR0;":
                                    radioLink.auxPort5.Write(prProcessorStatus + ";");
                                    break;
                                case "PR1;":
                                    radioLink.auxPort5.Write(prProcessorStatus + ";");
                                    break;
                                case "PR2;":
                                    radioLink.auxPort5.Write(prEqualizerStatus + ";");
                                    break;
                                case "RA00;":
                                    if ((mdMode == "0") || (mdMode == "1") || (mdMode == "4") || (mdMode == "5") || (mdMode == "C") || (mdMode == "D") || (mdMode == EmbeddedStrings.ReadString(69116)))
                                    {
                                        // The radio's reply is kept in a local and is not written
                                        // back to the aux port.
                                        var reply = radioLink.SendCommand("RA00;", true);
                                    }
                                    break;
                                case "RA01;":
                                    if ((mdMode == "0") || (mdMode == "1") || (mdMode == "4") || (mdMode == "5") || (mdMode == "C") || (mdMode == "D") || (mdMode == EmbeddedStrings.ReadString(69116)))
                                    {
                                        // This uses the same mode gate as "RA00;". The reply from
                                        // the radio is not relayed to the aux side.
                                        var reply = radioLink.SendCommand("RA01;", true);
                                    }
                                    break;
                                case "RA;":
                                    radioLink.auxPort5.Write(raAttenuator + ";");
                                    break;
                                case "RA020;":
                                    radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69130));
                                    break;

                                case "RG0;":
                                    radioLink.auxPort5.Write(rgRFGain + ";");
                                    break;
                                case "RL0;":
                                    radioLink.auxPort5.Write(nrNoiseReductionLevel + ";");
                                    break;
                                case "RI0;":
                                    radioLink.auxPort5.Write(RadioInformation0 + ";");
                                    break;
                                case "RI1;":
                                    radioLink.auxPort5.Write(RadioInformation1 + ";");
                                    break;
                                case "RI2;":
                                    radioLink.auxPort5.Write(RadioInformation2 + ";");
                                    break;
                                case "RI3;":
                                    radioLink.auxPort5.Write(RadioInformation3 + ";");
                                    break;
                                case "RI4;":
                                    radioLink.auxPort5.Write(RadioInformation4 + ";");
                                    break;
                                case "RI5;":
                                    radioLink.auxPort5.Write(RadioInformation5 + ";");
                                    break;
                                case "RI6;":
                                    radioLink.auxPort5.Write(RadioInformation6 + ";");
                                    break;
                                case "RI7;":
                                    radioLink.auxPort5.Write(RadioInformation7 + ";");
                                    break;
                                case "RI8;":
                                    radioLink.auxPort5.Write(riRadioInformation_A + ";");
                                    break;

                                case "RM0;":
                                    // ReadMeter0 and ReadMeter1 are answered from fields. Other
                                    // meter requests in the default branch are forwarded to the
                                    // radio live.
                                    radioLink.auxPort5.Write(ReadMeter0 + ";");
                                    break;

                                case "RM1;":
                                    radioLink.auxPort5.Write(ReadMeter1 + ";");
                                    break;
                                case "RS;":
                                    radioLink.auxPort5.Write(rsRadioStatus + ";");
                                    break;
                                case "RT0;":
                                    radioLink.auxPort5.Write(rtClarifierStatus + ";");
                                    break;
                                case "SC;":
                                    radioLink.auxPort5.Write(scScan + ";");
                                    break;
                                case "SD0;":
                                    radioLink.auxPort5.Write(sdQSKDelay + ";");
                                    break;
                                case "SH0;":
                                    radioLink.auxPort5.Write(shWidth + ";");
                                    break;
                                case "SM0;":
                                    radioLink.auxPort5.Write(smSMeter + ";");
                                    break;
                                case "SQ0;":
                                    radioLink.auxPort5.Write(sqSquelch + ";");
                                    break;
                                case "TS0;":
                                    radioLink.auxPort5.Write(tsTXWStatus + ";");
                                    break;
                                case "TXW000;":
                                    radioLink.auxPort5.Write(txSet + ";");
                                    break;
                                case "UL0;":
                                    radioLink.auxPort5.Write(ulUnlockPLLStatus + ";");
                                    break;
                                case "VD021;":
                                    radioLink.auxPort5.Write(voxDelay + ";");
                                    break;
                                case "VG021;":
                                    radioLink.auxPort5.Write(voxGain + ";");
                                    break;
                                case "VS;":
                                    radioLink.auxPort5.Write(vsVFOSelect + ";");
                                    break;
                                case "VX;":
                                    radioLink.auxPort5.Write(voxStatus + ";");
                                    break;
                                case "XT0;":
                                    radioLink.auxPort5.Write(xtClarifierStatus + ";");
                                    break;
                                case "AG0;":
                                    radioLink.auxPort5.Write(agSubAudio + ";");
                                    break;
                                case "AN0;":
                                    radioLink.auxPort5.Write(anSubAntenna + ";");
                                    break;
                                case "BC0;":
                                    radioLink.auxPort5.Write(bcSubAutoNotch + ";");
                                    break;
                                case "BP0;":
                                    radioLink.auxPort5.Write(bpSubManualNotch + ";");
                                    break;
                                case "BP010;":
                                    radioLink.auxPort5.Write(bpSubManualNotchLevel + ";");
                                    break;
                                case "CA00;":
                                    radioLink.auxPort5.Write(coSubContourAPF + ";");
                                    break;
                                case "CA01;":
                                    radioLink.auxPort5.Write(coSubContourLevel + ";");
                                    break;
                                case "CA02;":
                                    radioLink.auxPort5.Write(coSubContourAPF + ";");
                                    break;
                                case "GT0;":
                                    radioLink.auxPort5.Write(gtSubAGC + ";");
                                    break;
                                case "IS0;":
                                    radioLink.auxPort5.Write(isIFSubShift + ";");
                                    break;
                                case "MD0;":
                                    radioLink.auxPort5.Write(mdSubCached + ";");
                                    break;
                                case "NA00;":
                                    radioLink.auxPort5.Write(naSubNarrowStatus + ";");
                                    break;
                                case "NB00;":
                                    radioLink.auxPort5.Write(nbSubStatus + ";");
                                    break;
                                case "NL00;":
                                    radioLink.auxPort5.Write(nlSubLevel + ";");
                                    break;
                                case "NR00;":
                                    radioLink.auxPort5.Write(nrNoiseReductionSubStatus + ";");
                                    break;
                                case "PA00;":
                                    radioLink.auxPort5.Write(paSubPreAmp + ";");
                                    break;
                                case "RA000;":
                                    radioLink.auxPort5.Write(raSubAttenuator + ";");
                                    break;
                                case "RG00;":
                                    radioLink.auxPort5.Write(rgSubRFGain + ";");
                                    break;
                                case "RL00;":
                                    radioLink.auxPort5.Write(nrNoiseReductionSubLevel + ";");
                                    break;
                                case "SH00;":
                                    radioLink.auxPort5.Write(shSubWidth + ";");
                                    break;
                                case "SQ00;":
                                    radioLink.auxPort5.Write(sqSubSquelch + ";");
                                    break;
                                case "XT;":
                                    radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69130));
                                    break;
                                // These comparisons use strings that EmbeddedStrings returns, so
                                // they cannot be constant case labels. They are tested in order,
                                // and the first match decides what happens.
                                default:
                                    // A request equal to the string read at 68480 is answered with
                                    // the string read at 51034. The next test consumes a line
                                    // equal to that reply text, so it is not forwarded to the
                                    // radio.
                                    if (s == EmbeddedStrings.ReadString(68480))
                                    {
                                        radioLink.auxPort5.Write(EmbeddedStrings.ReadString(51034));
                                    }
                                    else if (s == EmbeddedStrings.ReadString(51034))
                                    {
                                    }
                                    else if (s == EmbeddedStrings.ReadString(68487) || s == EmbeddedStrings.ReadString(68496))
                                    {
                                        // The timer is enabled and started only if it is not
                                        // already enabled. A repeated request therefore leaves a
                                        // running timer alone.
                                        if (!PollTimer.Enabled)
                                        {
                                            PollTimer.Enabled = true;
                                            PollTimer.Start();
                                        }
                                    }
                                    else if (s == EmbeddedStrings.ReadString(52075) || s == EmbeddedStrings.ReadString(52089))
                                    {
                                        // These two alternate request forms get the same monitor
                                        // status reply as "ML;".
                                        radioLink.auxPort5.Write(mlMonitorStatus + ";");
                                    }
                                    else if (s == EmbeddedStrings.ReadString(68546) || s == EmbeddedStrings.ReadString(68555))
                                    {
                                        radioLink.auxPort5.Write(plProcessorLevel + ";");
                                    }
                                    else if (s == EmbeddedStrings.ReadString(68600) || s == EmbeddedStrings.ReadString(68609) || s == EmbeddedStrings.ReadString(68620) || s == EmbeddedStrings.ReadString(68631) || s == EmbeddedStrings.ReadString(68642) || s == EmbeddedStrings.ReadString(68653) || s == EmbeddedStrings.ReadString(68664))
                                    {
                                        // Seven request forms share the same fixed reply that
                                        // "RA020;" and "XT;" use.
                                        radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69130));
                                    }
                                    else if (s == EmbeddedStrings.ReadString(52355) || s == EmbeddedStrings.ReadString(52367) || s == EmbeddedStrings.ReadString(52376) || s == EmbeddedStrings.ReadString(52385) || s == EmbeddedStrings.ReadString(52394) || s == EmbeddedStrings.ReadString(52403) || s == EmbeddedStrings.ReadString(52412))
                                    {
                                        // Meter requests in this group are sent to the radio with
                                        // false as the second argument, and the radio's answer is
                                        // relayed with ';' appended. This differs from the
                                        // true-argument calls, whose replies are not relayed.
                                        meterReply = radioLink.SendCommand(s, false);
                                        radioLink.auxPort5.Write(meterReply + ";");
                                    }
                                    else if (s == EmbeddedStrings.ReadString(68937))
                                    {
                                        // This answers from smSubSMeter rather than smSMeter,
                                        // which answers "SM0;".
                                        radioLink.auxPort5.Write(smSubSMeter + ";");
                                    }
                                    else
                                    {
                                        // With frequency inversion turned on, an 11-character FA
                                        // set has a "00" at the head of its frequency replaced
                                        // with "14"; the other frequency digits are kept.
                                        if (radioLink.KenwoodToYaesu)
                                        {
                                            // The frequency rewrite below only changes the local
                                            // copy of the request. It happens before the checks
                                            // that decide whether the request is forwarded and
                                            // whether faFrequency is updated.
                                            if (radioLink.RTXInvertFrequency)
                                            {
                                                if (s.Contains("FA") && s.Length == 11)
                                                {
                                                    s = s.Substring(0, 2) + s.Substring(2, 2).Replace("00", "14") + s.Substring(4);
                                                }
                                            }
                                        }
                                        // Any request still unmatched at this point that contains
                                        // an uppercase P is consumed silently. It is neither
                                        // answered nor forwarded to the radio.
                                        if (s.Contains("P"))
                                        {

                                        }
                                        else
                                        {
                                            // A request containing the string read at 51583 is
                                            // forwarded and its reply relayed only under two
                                            // conditions. It must be 6 characters long in the mode
                                            // read at 20245, or 9 characters long in the mode read
                                            // at 19780 (checked next). In any other mode or length
                                            // it continues down the chain.
                                            if (s.Contains(EmbeddedStrings.ReadString(51583)) && s.Length == 6 && ActiveMode == EmbeddedStrings.ReadString(20245))
                                            {
                                                var reply = radioLink.SendCommand(s, false);
                                                radioLink.auxPort5.Write(reply + ";");
                                                // Clearing s here affects only the local copy. The
                                                // break that follows ends handling of this request.
                                                s = "";
                                            }
                                            else
                                            {
                                                if (s.Contains(EmbeddedStrings.ReadString(51583)) && s.Length == 9 && ActiveMode == EmbeddedStrings.ReadString(19780))
                                                {
                                                    var reply = radioLink.SendCommand(s, false);
                                                    radioLink.auxPort5.Write(reply + ";");
                                                    s = "";
                                                }
                                                else
                                                {
                                                    // When the connection type setting is "Auxiliary", a
                                                    // request containing the string read at 40213 is
                                                    // handled locally by the two exact matches below and
                                                    // is never sent through SendCommand. Any other text
                                                    // containing that string is dropped.
                                                    if (s.Contains(EmbeddedStrings.ReadString(40213)) && (ElmeLix.Properties.Settings.Default.ConnectionType == "Auxiliary"))
                                                    {
                                                        if (s == "PS;")
                                                        {
                                                            radioLink.QueryPower();
                                                        }
                                                        if (s == "PS1;")
                                                        {
                                                            radioLink.PowerOn();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Everything that reaches this line is passed to the
                                                        // radio with true as the second argument. The
                                                        // radio's reply is not written back to the aux port.
                                                        var reply = radioLink.SendCommand(s, true);
                                                        // Only the outgoing text updates the cached VFO A
                                                        // frequency here, not the radio's reply. That cached
                                                        // value is what later "FA;" requests and the VFO A
                                                        // push return.
                                                        if (s.Contains("FA"))
                                                        {
                                                            // This takes up to nine characters after "FA" and
                                                            // drops a trailing ';'. Example: "FA14074000;" gives
                                                            // "14074000;" and then "14074000". A request shorter
                                                            // than 11 characters makes Substring throw, and the
                                                            // catch swallows that exception.
                                                            faFrequency = s.Substring(2, 9).TrimEnd(';');
                                                            // Converting through a double strips leading zeros.
                                                            // Example: a cached "014074000" becomes 14074000 and
                                                            // is passed to ShowMeasurementValue as "14074000". A
                                                            // value that is not numeric throws before the
                                                            // display call.
                                                            s = Convert.ToDouble(faFrequency).ToString(); 
                                                            ShowMeasurementValue(s);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is swallowed. If the radio port has closed, the method returns
                    // and the loop ends; otherwise the loop continues with the next pass.
                    if (!radioLink.IsPortOpen) return;
                }
                finally
                {

                }
            }
        }

        #endregion
    }
}
