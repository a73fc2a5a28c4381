/*
 * Runs a loop that links the radio connection to a second auxiliary port, in one of two modes
 * chosen afresh on every pass from user settings. When any of four auto flags is set, it pushes
 * selected cached values (faFrequency, fbFrequency, bnBand, ifGeneralInfo) out of
 * radioLink.auxPort2 at a set rate and reads nothing from that port. When no flag is set, it reads
 * one line per pass and answers it. Most requests are answered from fields the form already holds,
 * some with fixed strings, some by asking the radio through SendCommand and relaying its reply,
 * and the rest are forwarded to the radio. A forwarded line carrying the faFrequency prefix also
 * refreshes that field and the display, and the loop ends when IsActive is false or when an
 * exception is caught after radioLink reports its port closed.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
public partial class MainForm6 : Form, IRecordStore {
    /// <summary>
    /// Blocks the calling thread for as long as it runs, because every pass either sleeps or waits
    /// in ReadLine. It returns nothing, and all of its output goes to radioLink.auxPort2. It reads
    /// and writes form state such as the cached fields, faFrequency and pollTimer from whichever
    /// thread calls it.
    /// </summary>
    public void PollAuxPort3() {
        // IsActive is tested only at the top of each pass. Clearing it therefore takes effect only
        // after the current sleeps or the pending read return. The only other way out of the loop
        // is the break in the catch.
        while (IsActive) {
            string e, m;
            // The four auto flags and the rate are read from settings again on every pass. A
            // change to any of them switches between pushing and answering from the next pass on,
            // without restarting the loop.
            bool ac = ElmeLix.Properties.Settings.Default.Aux2AutoVFOA;
            bool ad = ElmeLix.Properties.Settings.Default.Aux2AutoVFOB;
            bool ae = ElmeLix.Properties.Settings.Default.Aux2AutoBand;
            bool af = ElmeLix.Properties.Settings.Default.Aux2AutoInf;
            // ag is used below as the Thread.Sleep argument after a push cycle, so it counts
            // milliseconds. For example, a stored value of 500 gives a half-second wait after the
            // last push write of each pass.
            int ag = Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux2AutoRate);
            try {
                // Both branches run only while radioLink reports its port open. The check is made
                // on radioLink, not on auxPort2 itself, so the aux port is used whenever the radio
                // link says it is open.
                if (radioLink.IsPortOpen) {
                               // Any one of the four flags selects push mode. In that mode no pass
                               // reads from auxPort2, so requests arriving on that port wait
                               // unanswered until all four flags are off again.
                               if((ac==true)||(ad==true)||(ae==true)||(af==true))
                               {
                                    // Push writes go out in a fixed order: faFrequency,
                                    // fbFrequency, bnBand, then ifGeneralInfo. Each is sent only
                                    // when its own flag is set and is followed by a pause of
                                    // HundredMultiplier milliseconds. For example, with only the
                                    // first and third flags on, one pass sends two lines, sleeps
                                    // twice for HundredMultiplier, then sleeps ag.
                                    if (ac == true)
                                    {
                                            // This uses the same reply format the read branch uses
                                            // for the matching request: a prefix constant, the
                                            // cached faFrequency, and the terminator. The cached
                                            // value is sent exactly as stored, including any
                                            // leading zeros that the display copy drops.
                                            radioLink.auxPort2.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                                            Thread.Sleep(HundredMultiplier);
                                    }
                                    if (ad == true)
                                    {
                                            // This is like the faFrequency line, but with its own
                                            // prefix constant and fbFrequency. This method never
                                            // assigns fbFrequency, so the pushed value is whatever
                                            // was last stored in it.
                                            radioLink.auxPort2.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                                            Thread.Sleep(HundredMultiplier);
                                    }
                                    if (ae == true)
                                    {
                                            // bnBand here, and ifGeneralInfo below, are sent with
                                            // no prefix, only the terminator appended. Each field
                                            // must already hold its complete reply text.
                                            radioLink.auxPort2.Write(bnBand + EmbeddedStrings.ReadString(18086));
                                            Thread.Sleep(HundredMultiplier);
                                    }
                                    if (af == true)
                                    {
                                            radioLink.auxPort2.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                                            Thread.Sleep(HundredMultiplier);
                                    }

                                    // This final pause of ag milliseconds runs once per pass,
                                    // after all enabled writes. With a rate of 0, passes follow
                                    // each other with only the per-write HundredMultiplier pauses
                                    // between them.
                                    Thread.Sleep(ag);
                                }
                               else
                               {
                                    // One request line is read per pass. The terminator string is
                                    // appended to what ReadLine returns, so every comparison below
                                    // matches e with that terminator on its end, and the length
                                    // tests further down count it too. A read that throws skips
                                    // the rest of the pass and lands in the catch.
                                    e = radioLink.auxPort2.ReadLine() + EmbeddedStrings.ReadString(18086);
                                    // The chain is tested top to bottom and stops at its first
                                    // match. Exact matches in this chain always win over the
                                    // Contains tests in the final else, and only a line matching
                                    // none of them reaches that else.
                                    if (e == EmbeddedStrings.ReadString(68480))
                                    {
                                        // The reply written here is the same constant that the
                                        // very next test ignores. If that reply comes back in as a
                                        // request, it is dropped rather than answered.
                                        radioLink.auxPort2.Write(EmbeddedStrings.ReadString(51034));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51034) || e == EmbeddedStrings.ReadString(68528))
                                    {
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68487) || e == EmbeddedStrings.ReadString(68496))
                                    {
                                        // pollTimer is enabled and started only when it is not
                                        // already running, so repeated requests of either kind
                                        // don't restart it. Nothing in this method stops it again.
                                        if (!pollTimer.Enabled)
                                        {
                                            pollTimer.Enabled = true;
                                            pollTimer.Start();
                                        }
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51638))
                                    {
                                        // From here on, most requests are answered from a field
                                        // the form already holds, without asking the radio. The
                                        // reply is the field's current text plus the terminator,
                                        // so a stale or empty field goes out as it is.
                                        radioLink.auxPort2.Write(AntennaTunerStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51650))
                                    {
                                        radioLink.auxPort2.Write(agAudio + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68505))
                                    {
                                        radioLink.auxPort2.Write(anAntenna + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51664))
                                    {
                                        radioLink.auxPort2.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51678))
                                    {
                                        radioLink.auxPort2.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51690))
                                    {
                                        radioLink.auxPort2.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51706))
                                    {
                                        radioLink.auxPort2.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68514))
                                    {
                                        // A fixed reply like this one is written as the constant
                                        // alone. No terminator is appended here, unlike the
                                        // replies built from fields.
                                        radioLink.auxPort2.Write(EmbeddedStrings.ReadString(68960));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51756) || e == EmbeddedStrings.ReadString(51800))
                                    {
                                        // Two different request strings map to the same field, so
                                        // both get an identical answer.
                                        radioLink.auxPort2.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51789))
                                    {
                                        radioLink.auxPort2.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51839))
                                    {
                                        radioLink.auxPort2.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(67792))
                                    {
                                        radioLink.auxPort2.Write(ctRepeaterTone + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(67806))
                                    {
                                        radioLink.auxPort2.Write(cn00Response + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(67822))
                                    {
                                        radioLink.auxPort2.Write(cn01Response + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51851))
                                    {
                                        // This is the same text the push branch sends for its
                                        // first flag, so a polled answer and a pushed line have
                                        // one format.
                                        radioLink.auxPort2.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51858))
                                    {
                                        // This is the polled counterpart of the fbFrequency push,
                                        // with its own prefix and the terminator.
                                        radioLink.auxPort2.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68521))
                                    {
                                        radioLink.auxPort2.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51865))
                                    {
                                        radioLink.auxPort2.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51877))
                                    {
                                        radioLink.auxPort2.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51889))
                                    {
                                        radioLink.auxPort2.Write(Agc + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52726))
                                    {
                                        // Here the reply depends on CurrentMode, which is matched
                                        // against six constants in order. Any other value falls to
                                        // the last fixed reply. Every branch writes its constant
                                        // as it is, with no terminator appended.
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
                                        else if (CurrentMode == EmbeddedStrings.ReadString(20266))
                                        {
                                            radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69045));
                                        }
                                        else if (CurrentMode == EmbeddedStrings.ReadString(20245))
                                        {
                                            radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69060));
                                        }
                                        else if (CurrentMode == EmbeddedStrings.ReadString(19780))
                                        {
                                            radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69075));
                                        }
                                        else
                                        {
                                            radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69090));
                                        }
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51912))
                                    {
                                        radioLink.auxPort2.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51940))
                                    {
                                        radioLink.auxPort2.Write(isIFShift + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52016))
                                    {
                                        radioLink.auxPort2.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51954))
                                    {
                                        radioLink.auxPort2.Write(krKeyer + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52028))
                                    {
                                        radioLink.auxPort2.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52040))
                                    {
                                        radioLink.auxPort2.Write(lkLock + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51617))
                                    {
                                        radioLink.auxPort2.Write(mdCached + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52052))
                                    {
                                        radioLink.auxPort2.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52075) || e == EmbeddedStrings.ReadString(52089))
                                    {
                                        // Two request strings share this one field and its reply.
                                        radioLink.auxPort2.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52098))
                                    {
                                        radioLink.auxPort2.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52122))
                                    {
                                        radioLink.auxPort2.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52136))
                                    {
                                        radioLink.auxPort2.Write(nbStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52150))
                                    {
                                        radioLink.auxPort2.Write(nlLevel + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52164))
                                    {
                                        radioLink.auxPort2.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51605))
                                    {
                                        radioLink.auxPort2.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52192))
                                    {
                                        radioLink.auxPort2.Write(PreAmp + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52206))
                                    {
                                        radioLink.auxPort2.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68537))
                                    {
                                        // This is another fixed reply, written without an appended
                                        // terminator.
                                        radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69105));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52220))
                                    {
                                        radioLink.auxPort2.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68546) || e == EmbeddedStrings.ReadString(68555))
                                    {
                                        radioLink.auxPort2.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68564) || e == EmbeddedStrings.ReadString(52244))
                                    {
                                        radioLink.auxPort2.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52258))
                                    {
                                        radioLink.auxPort2.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68571) || e == EmbeddedStrings.ReadString(68582))
                                    {
                                        // The request is forwarded to the radio only when mdMode
                                        // equals one of these seven constants, and otherwise it is
                                        // dropped. In either case nothing is written back on
                                        // auxPort2, because the SendCommand result is not used.
                                        if (mdMode == EmbeddedStrings.ReadString(23438) || mdMode == EmbeddedStrings.ReadString(23443)
                                            || mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(23458)
                                            || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(39821)
                                            || mdMode == EmbeddedStrings.ReadString(69116))
                                        {
                                            // This call passes true as SendCommand's second
                                            // argument. In this method, every call whose result is
                                            // relayed to auxPort2 passes false, and every call
                                            // whose result is not relayed passes true.
                                            radioLink.SendCommand(e, true);
                                        }
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68593))
                                    {
                                        // This is a fixed reply with no terminator appended, like
                                        // the other constant-only answers.
                                        radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69121));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52267))
                                    {
                                        radioLink.auxPort2.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68600) || e == EmbeddedStrings.ReadString(68609)
                                        || e == EmbeddedStrings.ReadString(68620) || e == EmbeddedStrings.ReadString(68631)
                                        || e == EmbeddedStrings.ReadString(68642) || e == EmbeddedStrings.ReadString(68653)
                                        || e == EmbeddedStrings.ReadString(68664) || e == EmbeddedStrings.ReadString(68955))
                                    {
                                        radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69130));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52281))
                                    {
                                        radioLink.auxPort2.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52318))
                                    {
                                        radioLink.auxPort2.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52295))
                                    {
                                        // RadioInformation through RadioInformation7, and
                                        // riRadioInformation_A, are each tied to exactly one
                                        // request string. Each reply is that field's text plus the
                                        // terminator.
                                        radioLink.auxPort2.Write(RadioInformation + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68675))
                                    {
                                        radioLink.auxPort2.Write(RadioInformation1 + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68684))
                                    {
                                        radioLink.auxPort2.Write(RadioInformation2 + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68693))
                                    {
                                        radioLink.auxPort2.Write(RadioInformation3 + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68702))
                                    {
                                        radioLink.auxPort2.Write(RadioInformation4 + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68711))
                                    {
                                        radioLink.auxPort2.Write(RadioInformation5 + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68720))
                                    {
                                        radioLink.auxPort2.Write(RadioInformation6 + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68729))
                                    {
                                        radioLink.auxPort2.Write(RadioInformation7 + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68738))
                                    {
                                        radioLink.auxPort2.Write(riRadioInformation_A + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52332))
                                    {
                                        radioLink.auxPort2.Write(ReadMeter0 + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52346))
                                    {
                                        radioLink.auxPort2.Write(ReadMeter1 + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52355) || e == EmbeddedStrings.ReadString(52367)
                                        || e == EmbeddedStrings.ReadString(52376) || e == EmbeddedStrings.ReadString(52385)
                                        || e == EmbeddedStrings.ReadString(52394) || e == EmbeddedStrings.ReadString(52403)
                                        || e == EmbeddedStrings.ReadString(52412))
                                    {
                                        // These queries are answered with whatever
                                        // SendCommand returns, plus the terminator. They are
                                        // not served from a cached field.
                                        m = radioLink.SendCommand(e, false);
                                        radioLink.auxPort2.Write(m + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52421))
                                    {
                                        radioLink.auxPort2.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52433))
                                    {
                                        radioLink.auxPort2.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52463))
                                    {
                                        radioLink.auxPort2.Write(scScan + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52475))
                                    {
                                        radioLink.auxPort2.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52487))
                                    {
                                        radioLink.auxPort2.Write(shWidth + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52512))
                                    {
                                        radioLink.auxPort2.Write(smSMeter + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52526))
                                    {
                                        radioLink.auxPort2.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52540))
                                    {
                                        radioLink.auxPort2.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(51631))
                                    {
                                        // Apart from faFrequency, this method assigns none of the
                                        // fields it answers from. Their contents come from
                                        // whatever else stores into them.
                                        radioLink.auxPort2.Write(txSet + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52552))
                                    {
                                        radioLink.auxPort2.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52588))
                                    {
                                        radioLink.auxPort2.Write(voxDelay + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52576))
                                    {
                                        radioLink.auxPort2.Write(voxGain + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(67704))
                                    {
                                        radioLink.auxPort2.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52564))
                                    {
                                        radioLink.auxPort2.Write(voxStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(52600))
                                    {
                                        radioLink.auxPort2.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68747))
                                    {
                                        // From here on, requests map to a second set of fields
                                        // whose names carry Sub. They are answered the same way,
                                        // with the field text plus the terminator.
                                        radioLink.auxPort2.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68756))
                                    {
                                        radioLink.auxPort2.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68765))
                                    {
                                        radioLink.auxPort2.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68774))
                                    {
                                        radioLink.auxPort2.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68785))
                                    {
                                        radioLink.auxPort2.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68796) || e == EmbeddedStrings.ReadString(68818))
                                    {
                                        // Again, two request strings share one field and get the
                                        // same reply.
                                        radioLink.auxPort2.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68807))
                                    {
                                        radioLink.auxPort2.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68829))
                                    {
                                        radioLink.auxPort2.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68838))
                                    {
                                        radioLink.auxPort2.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68847))
                                    {
                                        radioLink.auxPort2.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68856))
                                    {
                                        radioLink.auxPort2.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68865))
                                    {
                                        radioLink.auxPort2.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68874))
                                    {
                                        radioLink.auxPort2.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68883))
                                    {
                                        radioLink.auxPort2.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68892))
                                    {
                                        radioLink.auxPort2.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68901))
                                    {
                                        radioLink.auxPort2.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68910))
                                    {
                                        radioLink.auxPort2.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68919))
                                    {
                                        radioLink.auxPort2.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68928))
                                    {
                                        radioLink.auxPort2.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68937))
                                    {
                                        radioLink.auxPort2.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
                                    }
                                    else if (e == EmbeddedStrings.ReadString(68946))
                                    {
                                        // This is the last exact match in the chain. After it,
                                        // only the Contains-based and length-based tests in the
                                        // else block remain.
                                        radioLink.auxPort2.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
                                    }
                                    else
                                    {
                                        // Contains matches the constant anywhere in the line, not
                                        // only as the whole line. Any such line is dropped here
                                        // before the other tests run, so it is never forwarded,
                                        // even if it would also satisfy a later test.
                                        if (e.Contains(EmbeddedStrings.ReadString(69135)))
                                        {
                                        }
                                        else if (e.Contains(EmbeddedStrings.ReadString(51583)) && e.Length == 6 && CurrentMode == EmbeddedStrings.ReadString(20245))
                                        {
                                            // This branch is reached when the line contains the
                                            // constant tested above, is exactly 6 characters long
                                            // counting the appended terminator, and CurrentMode
                                            // equals one particular constant. The radio's reply is
                                            // relayed back with the terminator appended.
                                            string ae3 = radioLink.SendCommand(e, false);
                                            radioLink.auxPort2.Write(ae3 + EmbeddedStrings.ReadString(18086));
                                            e = "";
                                        }
                                        else if (e.Contains(EmbeddedStrings.ReadString(51583)) && e.Length == 9 && CurrentMode == EmbeddedStrings.ReadString(19780))
                                        {
                                            // This is the same test with length 9 and a different
                                            // CurrentMode constant. A 9-character line in the
                                            // first branch's mode, or a 6-character line in this
                                            // one's, matches neither branch and goes on to the
                                            // later tests.
                                            string ae4 = radioLink.SendCommand(e, false);
                                            radioLink.auxPort2.Write(ae4 + EmbeddedStrings.ReadString(18086));
                                            e = "";
                                        }
                                        else
                                        if (e.Contains(EmbeddedStrings.ReadString(40213)) && ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                                        {
                                            // This is reached only when the line contains the
                                            // constant tested above and the ConnectionType setting
                                            // equals one given constant. Only two exact values
                                            // then do anything, one calling QueryPower and the
                                            // other PowerOn. Any other such line is neither
                                            // answered nor forwarded, and neither call writes a
                                            // reply on auxPort2.
                                            if(e == EmbeddedStrings.ReadString(40800))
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
                                            // Everything else is passed on to the radio through
                                            // SendCommand. When the passed-on text is a VFO A
                                            // command, the local cache and display are updated
                                            // too, so the next query is answered with the new
                                            // value.
                                            string aca = radioLink.SendCommand(e, true);
                                            // The test uses the same constant that prefixes
                                            // faFrequency in replies. The cache update that
                                            // follows reads fixed character positions, so it
                                            // relies on that prefix sitting at the very start of
                                            // the line.
                                            if (e.Contains(EmbeddedStrings.ReadString(40905)))
                                            {
                                                // This takes the 9 characters after the 2-character
                                                // prefix as the frequency, less a trailing
                                                // terminator when only eight digits came, and
                                                // stores them as the cached faFrequency. The line
                                                // must be at least 11
                                                // characters long, or Substring throws into the
                                                // catch below. For example, "FA014074000;" gives
                                                // "014074000".
                                                faFrequency = e.Substring(2, 9).TrimEnd(EmbeddedStrings.ReadString(18086).ToCharArray());
                                                e = Convert.ToDouble(faFrequency).ToString();
                                                ShowPrimaryValue(e);
                                            }
                                        }
                                    }
                               }
                }
            }
            catch (Exception) {
                // Every exception raised inside a pass ends up here. While radioLink still reports
                // its port open, the loop goes straight on to the next pass, with no pause and
                // nothing recorded. Once radioLink reports the port closed, the break ends the
                // method. For example, a failing read with the port still open is followed at once
                // by another read.
                if (!radioLink.IsPortOpen) {
                    break;
                }
            }
        }
    }
}
}
