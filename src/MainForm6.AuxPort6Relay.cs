/*
 * Runs a background loop that serves a program attached to the auxiliary port, answering its
 * semicolon-terminated text commands mostly from values this form already holds. Each pass
 * re-reads four auto flags and a rate from the settings. If any flag is on, the loop only pushes
 * the chosen values out on a timer and never reads. Otherwise it blocks on one incoming line and
 * answers it. Most replies are cached fields with a trailing semicolon, while the live RM cases
 * and any unmatched command go to the radio through radioLink.SendCommand. The loop ends when
 * IsActive turns false, or when an exception is caught after the port has closed.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Properties = ElmeLix.Properties;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        // Aux Port 6 ***
        public void AuxPort6Worker()
        {
            // Loop in the background while active
            while (IsActive)
            {
                // Holds the received command with a semicolon appended. It is the key for every
                // case below and the text forwarded to the radio in the fallback branches.
                string e;
                // Receives the radio's reply in the live RM cases before it is echoed, with a
                // semicolon added, to the aux port.
                string m;

                // The four flags and the rate are read again on every pass, so a settings change
                // takes effect on the next pass without restarting the worker.
                bool ac = Properties.Settings.Default.Aux6AutoVFOA;
                bool ad = Properties.Settings.Default.Aux6AutoVFOB;
                bool ae = Properties.Settings.Default.Aux6AutoBand;
                bool af = Properties.Settings.Default.Aux6AutoInf;
                // Pause in milliseconds after each full round of pushed values. Convert.ToInt32
                // turns the stored setting into the int that Thread.Sleep takes.
                int ag = Convert.ToInt32(Properties.Settings.Default.Aux6AutoRate);

                // On exception bail from loop if the port has closed
                try
                {
                    // While the port is closed nothing is read or written, and the loop simply
                    // tests again on its next pass.
                    if (radioLink.IsPortOpen)
                    {
                        // If any polling sets are active...
                        if (ac | ad | ae | af)
                        {
                            // Push mode writes each enabled value in the fixed order VFO A, VFO B,
                            // band, info, with a HundredMultiplier pause after each write. FA and
                            // FB get their prefix added here, while the band and info fields are
                            // written as stored.
                            if (ac) { radioLink.auxPort6.Write("FA" + faFrequency + ";"); Thread.Sleep(HundredMultiplier); }
                            if (ad) { radioLink.auxPort6.Write("FB" + fbFrequency + ";"); Thread.Sleep(HundredMultiplier); }
                            if (ae) { radioLink.auxPort6.Write(bnBand + ";"); Thread.Sleep(HundredMultiplier); }
                            if (af) { radioLink.auxPort6.Write(ifGeneralInfo + ";"); Thread.Sleep(HundredMultiplier); }
                            // The rate pause ends every round, even when only one flag is set.
                            // With all four flags on and a rate of 500, one round lasts four
                            // HundredMultiplier pauses plus 500 ms. No line is read from the aux
                            // port in this mode, so incoming commands are not answered until every
                            // flag is off.
                            Thread.Sleep(ag);
                        }
                        else
                        {
                            // Whatever ReadLine returns gets a semicolon appended, so a line read
                            // as FA becomes FA; and matches the case below. ReadLine blocks this
                            // thread until a line arrives. A failed read lands in the catch at the
                            // bottom.
                            e = radioLink.auxPort6.ReadLine() + ";";
                            // Repond to a command received on auxPort6

                            switch (e)
                            {
                                // Answered with a fixed embedded reply rather than a cached field.
                                // NA002; just below is matched and given no reply.
                                case "NA001;":
                                    radioLink.auxPort6.Write(EmbeddedStrings.ReadString(51034));
                                    break;
                                case "NA002;":
                                    break;
                                // AB; and BA; send no reply. Each starts the auto-save timer only
                                // if it is not already enabled, so a repeat while the timer runs
                                // changes nothing.
                                case "AB;":
                                    if (!autoSaveTimer.Enabled)
                                    {
                                        autoSaveTimer.Enabled = true;
                                        autoSaveTimer.Start();
                                    }
                                    break;
                                case "BA;":
                                    if (!autoSaveTimer.Enabled)
                                    {
                                        autoSaveTimer.Enabled = true;
                                        autoSaveTimer.Start();
                                    }
                                    break;
                                // From here on, the query cases write a cached field plus a
                                // semicolon and never touch the radio. Each answer is only as
                                // fresh as the last value stored in that field.
                                case "AC;":
                                    radioLink.auxPort6.Write(AntennaTunerStatus + ";");
                                    break;
                                case "AG;":
                                    radioLink.auxPort6.Write(agAudio + ";");
                                    break;
                                case "AN;":
                                    radioLink.auxPort6.Write(anAntenna + ";");
                                    break;
                                case "BC;":
                                    radioLink.auxPort6.Write(bcAutoNotch + ";");
                                    break;
                                case "BI;":
                                    radioLink.auxPort6.Write(biBreakIn + ";");
                                    break;
                                case "BP;":
                                    radioLink.auxPort6.Write(bpManualNotch + ";");
                                    break;
                                // Matching is on the full text, so BP0001; gets the notch level
                                // while bare BP; gets the notch setting. Any other BP variant
                                // falls to the default branch.
                                case "BP0001;":
                                    radioLink.auxPort6.Write(bpManualNotchLevel + ";");
                                    break;
                                // Always answered with the fixed text CA001;, whatever state is
                                // held.
                                case "CA;":
                                    radioLink.auxPort6.Write("CA001;");
                                    break;

                                // CH; and CH01; both return coContourAPF, while CH00; returns the
                                // contour level.
                                case "CH;":
                                    radioLink.auxPort6.Write(coContourAPF + ";");
                                    break;
                                case "CH00;":
                                    radioLink.auxPort6.Write(coContourLevel + ";");
                                    break;
                                case "CH01;":
                                    radioLink.auxPort6.Write(coContourAPF + ";");
                                    break;
                                case "CN;":
                                    radioLink.auxPort6.Write(cwSideTone + ";");
                                    break;
                                case "CT;":
                                    radioLink.auxPort6.Write(ctRepeaterTone + ";");
                                    break;
                                case "CN00;":
                                    radioLink.auxPort6.Write(cn00Response + ";");
                                    break;
                                case "CN01;":
                                    radioLink.auxPort6.Write(cn01Response + ";");
                                    break;
                                // These are the same FA and FB replies as push mode, built the
                                // same way by adding the prefix to the stored frequency.
                                case "FA;":
                                    radioLink.auxPort6.Write("FA" + faFrequency + ";");
                                    break;
                                case "FB;":
                                    radioLink.auxPort6.Write("FB" + fbFrequency + ";");
                                    break;
                                case "FR;":
                                    radioLink.auxPort6.Write(frFunctionRX + ";");
                                    break;
                                // KS; is matched exactly and gets no reply.
                                case "KS;":
                                    break;
                                case "FT;":
                                    radioLink.auxPort6.Write(ftSplit + ";");
                                    break;
                                case "GT0;":
                                    radioLink.auxPort6.Write(Agc + ";");
                                    break;
                                // The reply depends on CurrentMode, checked top to bottom so the
                                // first match wins. The first, second and fifth comparisons get
                                // literal replies, and the third and fourth get embedded replies.
                                // Any other mode, including a null or empty one, gets KP65;.
                                case "KP;":
                                    if (CurrentMode == "FTX-1")
                                    {
                                        radioLink.auxPort6.Write("KP48;");
                                    }
                                    else if (CurrentMode == "New-1")
                                    {
                                        radioLink.auxPort6.Write("KP85;");
                                    }
                                    else if (CurrentMode == "FT-950")
                                    {
                                        radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69030));
                                    }
                                    else if (CurrentMode == "FT-991")
                                    {
                                        radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69045));
                                    }
                                    else if (CurrentMode == EmbeddedStrings.ReadString(20245))
                                    {
                                        radioLink.auxPort6.Write("KP45;");
                                    }
                                    else
                                    {
                                        radioLink.auxPort6.Write("KP65;");
                                    }
                                    break;
                                case "IF;":
                                    radioLink.auxPort6.Write(ifGeneralInfo + ";");
                                    break;
                                // Only the exact text IS+9999; is answered here. Any other IS form
                                // reaches the default branch.
                                case "IS+9999;":
                                    radioLink.auxPort6.Write(isIFShift + ";");
                                    break;
                                case "LK0;":
                                    radioLink.auxPort6.Write(lkLock + ";");
                                    break;
                                case "MD0;":
                                    radioLink.auxPort6.Write(mdCached + ";");
                                    break;
                                case "MG;":
                                    radioLink.auxPort6.Write(mgMicGain + ";");
                                    break;
                                case "ML;":
                                    radioLink.auxPort6.Write(mlMonitorStatus + ";");
                                    break;
                                case "MX;":
                                    radioLink.auxPort6.Write(mxMoxStatus + ";");
                                    break;
                                case "NB0;":
                                    radioLink.auxPort6.Write(nbStatus + ";");
                                    break;
                                case "NL0;":
                                    radioLink.auxPort6.Write(nlLevel + ";");
                                    break;
                                case "NR0;":
                                    radioLink.auxPort6.Write(nrNoiseReductionStatus + ";");
                                    break;
                                case "OI;":
                                    radioLink.auxPort6.Write(oiOppositeBandInfo + ";");
                                    break;
                                // A key such as PA;PA; matches only when ReadLine returns PA;PA,
                                // that is, when the command arrived twice in one line.
                                case "PA;PA;":
                                    radioLink.auxPort6.Write(PreAmp + ";");
                                    break;
                                case "PB;":
                                    radioLink.auxPort6.Write(pbPlayBack + ";");
                                    break;
                                case "PR;PR;":
                                    radioLink.auxPort6.Write(prProcessorStatus + ";");
                                    break;
                                case "PR1;PR1;":
                                    radioLink.auxPort6.Write(prEqualizerStatus + ";");
                                    break;
                                case "RF1;":
                                    radioLink.auxPort6.Write(raAttenuator + ";");
                                    break;
                                case "RG;":
                                    radioLink.auxPort6.Write(rgRFGain + ";");
                                    break;
                                case "RL;":
                                    radioLink.auxPort6.Write(nrNoiseReductionLevel + ";");
                                    break;
                                case "RI0;":
                                    radioLink.auxPort6.Write(RadioInformation + ";");
                                    break;
                                case "RI1;":
                                    radioLink.auxPort6.Write(RadioInformation1 + ";");
                                    break;
                                case "RI2;":
                                    radioLink.auxPort6.Write(RadioInformation2 + ";");
                                    break;
                                case "RI3;":
                                    radioLink.auxPort6.Write(RadioInformation3 + ";");
                                    break;
                                case "RI4;":
                                    radioLink.auxPort6.Write(RadioInformation4 + ";");
                                    break;
                                case "RI5;":
                                    radioLink.auxPort6.Write(RadioInformation5 + ";");
                                    break;
                                case "RI6;":
                                    radioLink.auxPort6.Write(RadioInformation6 + ";");
                                    break;
                                case "RI7;":
                                    radioLink.auxPort6.Write(RadioInformation7 + ";");
                                    break;
                                case "RI8;":
                                    radioLink.auxPort6.Write(riRadioInformation_A + ";");
                                    break;
                                // RM0; and RM1; reply from cached meter fields, while the RM cases
                                // below query the radio live.
                                case "RM0;":
                                    radioLink.auxPort6.Write(ReadMeter0 + ";");
                                    break;
                                case "RM1;":
                                    radioLink.auxPort6.Write(ReadMeter1 + ";");
                                    break;
                                // This is live pass-through. The same command goes to the radio
                                // with false as the second argument, and the reply plus a
                                // semicolon is written straight back. Because the call waits on
                                // the radio, the next aux line is not read until it returns.
                                case "RM;":
                                    m = radioLink.SendCommand("RM;", false);
                                    radioLink.auxPort6.Write(m + ";");
                                    break;
                                // Unlike RM1; above, which is answered from cache, the doubled
                                // form sends an embedded command to the radio and relays its
                                // answer.
                                case "RM1;RM1;":
                                    m = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), false);
                                    radioLink.auxPort6.Write(m + ";");
                                    break;
                                case "RM2;":
                                    m = radioLink.SendCommand("RM2;", false);
                                    radioLink.auxPort6.Write(m + ";");
                                    break;
                                case "RM3;":
                                    m = radioLink.SendCommand("RM3;", false);
                                    radioLink.auxPort6.Write(m + ";");
                                    break;
                                case "RM4;":
                                    m = radioLink.SendCommand("RM4;", false);
                                    radioLink.auxPort6.Write(m + ";");
                                    break;
                                case "RM5;":
                                    m = radioLink.SendCommand("RM5;", false);
                                    radioLink.auxPort6.Write(m + ";");
                                    break;
                                case "RM6;":
                                    m = radioLink.SendCommand("RM6;", false);
                                    radioLink.auxPort6.Write(m + ";");
                                    break;
                                case "RS0;":
                                    radioLink.auxPort6.Write(rsRadioStatus + ";");
                                    break;
                                case "RT0;":
                                    radioLink.auxPort6.Write(rtClarifierStatus + ";");
                                    break;
                                case "SC0;":
                                    radioLink.auxPort6.Write(scScan + ";");
                                    break;
                                case "SD0000;":
                                    radioLink.auxPort6.Write(sdQSKDelay + ";");
                                    break;
                                case "SH0000;":
                                    radioLink.auxPort6.Write(shWidth + ";");
                                    break;
                                case "SM0;":
                                    radioLink.auxPort6.Write(smSMeter + ";");
                                    break;
                                case "SQ0;":
                                    radioLink.auxPort6.Write(sqSquelch + ";");
                                    break;
                                case "TS;":
                                    radioLink.auxPort6.Write(tsTXWStatus + ";");
                                    break;
                                case "TX;":
                                    radioLink.auxPort6.Write(txSet + ";");
                                    break;
                                case "UL;":
                                    radioLink.auxPort6.Write(ulUnlockPLLStatus + ";");
                                    break;
                                case "VD;":
                                    radioLink.auxPort6.Write(voxDelay + ";");
                                    break;
                                case "VG;":
                                    radioLink.auxPort6.Write(voxGain + ";");
                                    break;
                                case "VS0;":
                                    radioLink.auxPort6.Write(vsVFOSelect + ";");
                                    break;
                                case "VX0;":
                                    radioLink.auxPort6.Write(voxStatus + ";");
                                    break;
                                case "XT0;":
                                    radioLink.auxPort6.Write(xtClarifierStatus + ";");
                                    break;

                                // Sub 
                                case "AG1;":
                                    radioLink.auxPort6.Write(agSubAudio + ";");
                                    break;

                                case "AN1;":
                                    radioLink.auxPort6.Write(anSubAntenna + ";");
                                    break;

                                case "BC1;":
                                    radioLink.auxPort6.Write(bcSubAutoNotch + ";");
                                    break;

                                // BP0101; maps to the sub notch and BP0100; to the sub notch
                                // level. The main-side BP cases above use different keys.
                                case "BP0101;":
                                    radioLink.auxPort6.Write(bpSubManualNotch + ";");
                                    break;

                                case "BP0100;":
                                    radioLink.auxPort6.Write(bpSubManualNotchLevel + ";");
                                    break;

                                case "CH1;":
                                    radioLink.auxPort6.Write(coSubContourAPF + ";");
                                    break;

                                // The colon forms CH1:00; and CH1:01; are matched exactly as
                                // written. CH1; and CH1:01; both return coSubContourAPF.
                                case "CH1:00;":
                                    radioLink.auxPort6.Write(coSubContourLevel + ";");
                                    break;

                                case "CH1:01;":
                                    radioLink.auxPort6.Write(coSubContourAPF + ";");
                                    break;

                                case "GT1;":
                                    radioLink.auxPort6.Write(gtSubAGC + ";");
                                    break;

                                case "IS1;":
                                    radioLink.auxPort6.Write(isIFSubShift + ";");
                                    break;

                                case "MD1;":
                                    radioLink.auxPort6.Write(mdSubCached + ";");
                                    break;

                                case "NB1;":
                                    radioLink.auxPort6.Write(nbSubStatus + ";");
                                    break;

                                case "NL1;":
                                    radioLink.auxPort6.Write(nlSubLevel + ";");
                                    break;

                                case "NR1;":
                                    radioLink.auxPort6.Write(nrNoiseReductionSubStatus + ";");
                                    break;

                                // As with the main PA case, this key matches only a doubled PA1
                                // read as one line.
                                case "PA1;PA1;":
                                    radioLink.auxPort6.Write(paSubPreAmp + ";");
                                    break;

                                case "RA1;":
                                    radioLink.auxPort6.Write(raSubAttenuator + ";");
                                    break;

                                case "RG1;":
                                    radioLink.auxPort6.Write(rgSubRFGain + ";");
                                    break;

                                case "RL0;":
                                    radioLink.auxPort6.Write(nrNoiseReductionSubLevel + ";");
                                    break;

                                case "SH1;":
                                    radioLink.auxPort6.Write(shSubWidth + ";");
                                    break;

                                case "SM1;":
                                    radioLink.auxPort6.Write(smSubSMeter + ";");
                                    break;

                                case "SQ1;":
                                    radioLink.auxPort6.Write(sqSubSquelch + ";");
                                    break;

                                // Keys kept as embedded text cannot be case labels, so they are
                                // compared one at a time in order, and the first equal comparison
                                // answers. A remaining command containing RI is neither answered
                                // nor forwarded. Whatever is still unmatched after the
                                // memory-channel and keying tests is forwarded to the radio.
                                default:
                                    // Further commands answered from cached state
                                    if (e == EmbeddedStrings.ReadString(51865))
                                    {
                                        // Each comparison calls EmbeddedStrings.ReadString again.
                                        // A command that reaches the final else has therefore been
                                        // compared against every key in turn.
                                        radioLink.auxPort6.Write(fsFastStep + ";");
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52016))
                                    {
                                        radioLink.auxPort6.Write(kpKeyerPitch + ";");
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51954))
                                    {
                                        radioLink.auxPort6.Write(krKeyer + ";");
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52028))
                                    {
                                        radioLink.auxPort6.Write(ksKeyerSpeed + ";");
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52075) || e == EmbeddedStrings.ReadString(52089))
                                    {
                                        // Two distinct commands both return mlMonitorStatus, the
                                        // same field the ML; case uses.
                                        radioLink.auxPort6.Write(mlMonitorStatus + ";");
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52122))
                                    {
                                        radioLink.auxPort6.Write(naNarrowStatus + ";");
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68537))
                                    {
                                        radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69105));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52220))
                                    {
                                        radioLink.auxPort6.Write(pcRequestPowerOut + ";");
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68546) || e == EmbeddedStrings.ReadString(68555))
                                    {
                                        radioLink.auxPort6.Write(plProcessorLevel + ";");
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68564) || e == EmbeddedStrings.ReadString(52244))
                                    {
                                        // prProcessorStatus also answers PR;PR; above, so three
                                        // spellings get this same reply.
                                        radioLink.auxPort6.Write(prProcessorStatus + ";");
                                    }
                                    // Pass on to the radio only in the listed modes
                                    else if (e == EmbeddedStrings.ReadString(68571) || e == EmbeddedStrings.ReadString(68582))
                                    {
                                        // The command is sent to the radio only when mdMode equals
                                        // one of seven embedded values. In any other mode it is
                                        // dropped. In either case nothing is written back to the
                                        // aux port.
                                        if (mdMode == EmbeddedStrings.ReadString(23438)
                                            || mdMode == EmbeddedStrings.ReadString(23443)
                                            || mdMode == EmbeddedStrings.ReadString(23453)
                                            || mdMode == EmbeddedStrings.ReadString(23458)
                                            || mdMode == EmbeddedStrings.ReadString(39811)
                                            || mdMode == EmbeddedStrings.ReadString(39821)
                                            || mdMode == EmbeddedStrings.ReadString(69116))
                                        {
                                            radioLink.SendCommand(e, true);
                                        }
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68593))
                                    {
                                        radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69121));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68600)
                                        || e == EmbeddedStrings.ReadString(68609)
                                        || e == EmbeddedStrings.ReadString(68620)
                                        || e == EmbeddedStrings.ReadString(68631)
                                        || e == EmbeddedStrings.ReadString(68642)
                                        || e == EmbeddedStrings.ReadString(68653)
                                        || e == EmbeddedStrings.ReadString(68664)
                                        || e == EmbeddedStrings.ReadString(68955))
                                    {
                                        // Eight different commands share this one fixed embedded
                                        // reply.
                                        radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69130));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68856))
                                    {
                                        radioLink.auxPort6.Write(naSubNarrowStatus + ";");
                                    }
                                    else if (e.Contains("RI"))
                                    {

                                    }
                                    // Read Current Memory Channel
                                    else if (e.Contains("MC") && e.Length == 6 && CurrentMode == EmbeddedStrings.ReadString(20245))
                                    {
                                        // A six-character MC command, under the mode string
                                        // compared above, is sent to the radio and its reply is
                                        // relayed with a semicolon.
                                        string n3 = radioLink.SendCommand(e, false);
                                        radioLink.auxPort6.Write(n3 + ";");
                                        e = "";
                                    }
                                    // Request Memory Channel - ON
                                    else if (e.Contains("MC") && e.Length == 9 && CurrentMode == "FTDX-10")
                                    {
                                        // A nine-character MC command is relayed the same way, but
                                        // only under a different mode string. MC commands of any
                                        // other length, or in other modes, fall through to the
                                        // final else and are forwarded with no reply.
                                        string n = radioLink.SendCommand(e, false);
                                        radioLink.auxPort6.Write(n + ";");
                                        e = "";
                                    }
                                    // Radio Keying
                                    else if (e.Contains("KY") && Properties.Settings.Default.ConnectionType == "Aux_Port")
                                    {
                                        // Keying is handled here only when the connection type
                                        // setting is Aux_Port. KY1; switches transmit on, KY0;
                                        // switches it off, and any other KY text is ignored. With
                                        // another connection type, KY commands skip this branch
                                        // and are forwarded by the final else.
                                        if (e == "KY1;")
                                        {
                                            radioLink.TransmitOn();
                                        }
                                        if (e == "KY0;")
                                        {
                                            radioLink.TransmitOff();
                                        }
                                    }
                                    else
                                    {
                                        // This is the fallback for every command nothing above
                                        // claimed. The VFO rewrite applies only when swapping is
                                        // both enabled and currently active, and only to
                                        // 11-character commands containing FA.
                                        if (radioLink.SwapVfoEnabled)
                                        {
                                            if (radioLink.SwapVfoActive)
                                            {
                                                if (e.Contains("FA") && e.Length == 11)
                                                {
                                                    // Replace changes only text that contains 00FA. For
                                                    // example, FA14074000; has 11 characters but no
                                                    // 00FA, so it is forwarded unchanged.
                                                    e = e.Replace("00FA", EmbeddedStrings.ReadString(54778));
                                                }

                                            }
                                        }

                                        // The command is sent with true as the second argument, as
                                        // in the mode-gated pass-through. Whatever the radio
                                        // returns is not relayed, so the aux client gets no reply
                                        // for forwarded commands.
                                        string v = radioLink.SendCommand(e, true);
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception from a read, write or radio call is caught here. If the port
                    // is still open the loop goes on to its next pass, and only a closed port ends
                    // the worker this way.
                    if (!radioLink.IsPortOpen)
                    {
                        // Error on close of port
                        return;
                    }
                }
            }
        }
    }
}
