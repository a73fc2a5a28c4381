/*
 * Bridges a client on auxiliary serial port 4 to the radio link: it either pushes selected radio
 * state to the client on a timer or answers lines the client sends. Each pass of the loop re-reads
 * the Aux4 settings. If any auto flag is set, the pass writes the chosen values and sleeps.
 * Otherwise it blocks on one line from the port and matches it against a long table of fixed
 * command strings. Most matches reply from a field on this form, a few reply with fixed text, and
 * some are passed to radioLink.SendCommand. Unmatched lines go to the default branch, which can
 * rewrite them, drop them, trigger power calls or forward them to the radio. Any exception is
 * swallowed unless the port has dropped, in which case the method returns.
 */
using System;
using System.Linq;
using System.Speech.Synthesis;
using System.Threading;
using System.Windows.Forms;
using NAudio.Wave;
using ElmeLix.Properties;
using System.Security.Cryptography;
using System.IO.Ports;
using System.Resources;
using System.ServiceProcess;

namespace RadioControl
{
    public partial class MainForm9 : Form, IRecordStore
    {

        /// <summary>
        /// Returns only when IsActive is false at the top of a pass or when an exception is caught
        /// after the port has disconnected, so whatever calls it stays inside it for the whole
        /// session. After a return on disconnect, nothing here restarts the loop; the method has to
        /// be called again.
        /// </summary>
        public void ProcessAuxLoop()
        {
            // IsActive is checked only between passes. A pass blocked in ReadLine below will not
            // notice the flag until a line arrives or the read throws.
            while (IsActive)
            {
                // Both locals are declared inside the loop, so every pass starts with fresh
                // values. Nothing assigned to them carries over to the next line from the client.
                string receiveCAT;
                string formattedFrequency;

                // Check if any auto-update settings are enabled
                bool isAux4AutoVFOA = ElmeLix.Properties.Settings.Default.Aux4AutoVFOA;
                // The flags are read from Settings.Default on every pass, so a change to the Aux4
                // auto options takes effect on the next pass without restarting the loop.
                bool isAux4AutoVFOB = ElmeLix.Properties.Settings.Default.Aux4AutoVFOB;
                bool isAux4AutoBand = ElmeLix.Properties.Settings.Default.Aux4AutoBand;
                bool isAux4AutoInf = ElmeLix.Properties.Settings.Default.Aux4AutoInf;
                // This conversion sits outside the try block. A setting value that Convert.ToInt32
                // rejects throws out of ProcessAuxLoop instead of reaching the catch at the
                // bottom.
                int aux4AutoRate = Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux4AutoRate);


                // Everything that touches auxPort4 or radioLink is inside this try. A failed read,
                // write, parse or substring ends only the current pass, unless the port is found
                // disconnected in the catch.
                try
                {

                    // When the port is closed, nothing inside this block runs and the loop does
                    // not sleep. The loop keeps re-checking IsAuxPort4Connected with no delay until the
                    // port opens or IsActive turns false.
                    if (radioLink.IsAuxPort4Connected)
                    {
                        // Auto mode takes priority over answering the client. While any of the
                        // four flags is true, the else branch never runs, and lines the client
                        // sends are not read or processed by this loop.
                        if (isAux4AutoVFOA || isAux4AutoVFOB || isAux4AutoBand || isAux4AutoInf)
                        {
                            // The VFO A push uses the same prefix, faFrequency field and suffix as
                            // the reply to query 51851 further down. A client sees the same text
                            // whether it polls or is pushed.
                            if (isAux4AutoVFOA)
                            {
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                                // The pause after each push is ChannelCount milliseconds. It
                                // separates consecutive writes, so enabling more flags lengthens
                                // each cycle by one such pause per enabled flag.
                                Thread.Sleep(ChannelCount);
                            }
                            if (isAux4AutoVFOB)
                            {
                                radioLink.auxPort4.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                                Thread.Sleep(ChannelCount);
                            }
                            if (isAux4AutoBand)
                            {
                                // Unlike the two frequency pushes, the band and info pushes send
                                // the field as stored with only the suffix appended; no prefix
                                // string is added.
                                radioLink.auxPort4.Write(bnBand + EmbeddedStrings.ReadString(18086));
                                Thread.Sleep(ChannelCount);
                            }
                            if (isAux4AutoInf)
                            {
                                radioLink.auxPort4.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                                Thread.Sleep(ChannelCount);
                            }
                            // The cycle period is the sum of the per-write pauses and this rate.
                            // Example: VFO A and band enabled, ChannelCount of 20 and Aux4AutoRate
                            // of 500 give 20 + 20 + 500 = 540 ms of sleep per cycle, plus the time
                            // the two writes take.
                            Thread.Sleep(aux4AutoRate);
                        }
                        else
                        {
                            // ReadLine blocks until the port delivers a full line or its read
                            // timeout expires. A timeout throws and is handled by the catch. The
                            // ReadString(18086) suffix is appended before matching, so every case
                            // string below has to include that suffix to ever match.
                            receiveCAT = radioLink.auxPort4.ReadLine() + EmbeddedStrings.ReadString(18086);

                            // The guards are tested top to bottom and the first true one wins.
                            // Each guard calls ReadString again, so the table costs one string
                            // lookup per case tried. If two keys ever produced the same string,
                            // only the earlier case would run.
                            switch (receiveCAT)
                            {
                                // This query is answered at once with the fixed text
                                // ReadString(51034), without contacting the radio. The text is
                                // written exactly as stored, with no suffix added.
                                case string s when s == EmbeddedStrings.ReadString(68480):
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(51034));
                                    break;
                                // A line equal to the fixed reply above is consumed with no answer
                                // and nothing forwarded. If the client echoes that reply back, it
                                // does not fall through to the default branch and reach the radio.
                                case string s when s == EmbeddedStrings.ReadString(51034):
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68487):
                                    // The timer is switched on only if it is not already enabled,
                                    // so a running timer is left alone. Nothing is written back to
                                    // the client for this query.
                                    if (PollTimer.Enabled == false)
                                    {
                                        PollTimer.Enabled = true;
                                        PollTimer.Start();
                                    }
                                    break;
                                // Same effect as the previous case under a second query string.
                                // Either line starts the poll timer, and neither produces a reply.
                                case string s when s == EmbeddedStrings.ReadString(68496):
                                    if (PollTimer.Enabled == false)
                                    {
                                        PollTimer.Enabled = true;
                                        PollTimer.Start();
                                    }
                                    break;
                                // From here, most cases answer from a field on this form instead
                                // of asking the radio. The reply is whatever the field holds at
                                // that moment, followed by the suffix. A stale field therefore
                                // gives a stale answer.
                                case string s when s == EmbeddedStrings.ReadString(51638):
                                    // AC Set
                                    radioLink.auxPort4.Write(AntennaTuner + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51650):
                                    // AG Set
                                    radioLink.auxPort4.Write(agAudio + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68505):
                                    // AN Set
                                    radioLink.auxPort4.Write(anAntenna + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51664):
                                    // BC Set
                                    radioLink.auxPort4.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51678):
                                    // BI Set
                                    radioLink.auxPort4.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51690):
                                    // BP Set
                                    radioLink.auxPort4.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51706):
                                    // BP Sub Set
                                    radioLink.auxPort4.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                // This query gets the fixed text ReadString(68960), written as
                                // stored without the suffix that field-based replies append.
                                case string s when s == EmbeddedStrings.ReadString(68514):
                                    // CNT Set
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(68960));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51756):
                                    // CO Set
                                    radioLink.auxPort4.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51789):
                                    // CO Sub Set
                                    radioLink.auxPort4.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                // This query string differs from the CO case above, but the reply
                                // comes from the same coContourAPF field. Both queries always
                                // return identical text.
                                case string s when s == EmbeddedStrings.ReadString(51800):
                                    // CO Pass Band Tun
                                    radioLink.auxPort4.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51839):
                                    // CW Set
                                    radioLink.auxPort4.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(67792):
                                    // CT Set
                                    radioLink.auxPort4.Write(ctRepeaterTone + EmbeddedStrings.ReadString(18086));
                                    break;
                                // The two cn responses are separate fields chosen by separate
                                // query strings. Each is sent with the suffix appended, and
                                // nothing is forwarded to the radio.
                                case string s when s == EmbeddedStrings.ReadString(67806):
                                    radioLink.auxPort4.Write(cn00Response + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(67822):
                                    radioLink.auxPort4.Write(cn01Response + EmbeddedStrings.ReadString(18086));
                                    break;
                                // faFrequency is also rewritten by the default branch when a
                                // forwarded line contains the ReadString(40905) marker. After the
                                // client sets VFO A that way, this query returns the value the
                                // client just sent.
                                case string s when s == EmbeddedStrings.ReadString(51851):
                                    // FA Rad Freq A Set
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51858):
                                    // FB Rad Freq B Set
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68521):
                                    // FR Set
                                    radioLink.auxPort4.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
                                    break;
                                // This line is consumed with no reply and nothing forwarded, so it
                                // never reaches the default branch.
                                case string s when s == EmbeddedStrings.ReadString(68528):
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51865):
                                    // FS Set
                                    radioLink.auxPort4.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51877):
                                    // FT Set
                                    radioLink.auxPort4.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51889):
                                    // GT Set
                                    radioLink.auxPort4.Write(Agc + EmbeddedStrings.ReadString(18086));
                                    break;
                                // The reply is chosen by comparing ActiveMode with six stored mode
                                // strings in order. The first equal one selects its fixed reply,
                                // written without a suffix.
                                case string s when s == EmbeddedStrings.ReadString(52726):
                                    if (ActiveMode == EmbeddedStrings.ReadString(42068))
                                    {
                                        radioLink.auxPort4.Write(EmbeddedStrings.ReadString(68971));
                                    }
                                    else if (ActiveMode == EmbeddedStrings.ReadString(68986))
                                    {
                                        radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69015));
                                    }
                                    else if (ActiveMode == EmbeddedStrings.ReadString(42041))
                                    {
                                        radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69030));
                                    }
                                    else if (ActiveMode == EmbeddedStrings.ReadString(20266))
                                    {
                                        radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69045));
                                    }
                                    else if (ActiveMode == EmbeddedStrings.ReadString(20245))
                                    {
                                        radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69060));
                                    }
                                    else if (ActiveMode == EmbeddedStrings.ReadString(19780))
                                    {
                                        radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69075));
                                    }
                                    else
                                    {
                                        // Any ActiveMode that matches none of the six strings,
                                        // including null, gets this fixed reply, so the query is
                                        // always answered.
                                        radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69090));
                                    }
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51912):
                                    // IF Set
                                    radioLink.auxPort4.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51940):
                                    // IS Set
                                    radioLink.auxPort4.Write(isIFShift + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52016):
                                    // KP Set
                                    radioLink.auxPort4.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51954):
                                    // KR Set
                                    radioLink.auxPort4.Write(krKeyer + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52028):
                                    // KS Set
                                    radioLink.auxPort4.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52040):
                                    // LK Set
                                    radioLink.auxPort4.Write(lkLock + EmbeddedStrings.ReadString(18086));
                                    break;
                                // The mode query answers from mdCached, not mdMode. mdMode is the
                                // field the two conditional cases further down compare against.
                                case string s when s == EmbeddedStrings.ReadString(51617):
                                    // MD Set
                                    radioLink.auxPort4.Write(mdCached + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52052):
                                    // MG Set
                                    radioLink.auxPort4.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52075):
                                    // ML Set
                                    radioLink.auxPort4.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                // This second ML query string returns the same mlMonitorStatus
                                // field as the case above it, not a separate sub-receiver value.
                                case string s when s == EmbeddedStrings.ReadString(52089):
                                    // ML Sub Set
                                    radioLink.auxPort4.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52098):
                                    // MX Set
                                    radioLink.auxPort4.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52122):
                                    // NA Set
                                    radioLink.auxPort4.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52136):
                                    // NB Set
                                    radioLink.auxPort4.Write(nbStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52150):
                                    // NL Set
                                    radioLink.auxPort4.Write(nlLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52164):
                                    // NR Set
                                    radioLink.auxPort4.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51605):
                                    // OI Set
                                    radioLink.auxPort4.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52192):
                                    // PA Set
                                    radioLink.auxPort4.Write(PreAmp + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52206):
                                    // PB Set
                                    radioLink.auxPort4.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
                                    break;
                                // Another fixed reply, ReadString(69105), written as stored with
                                // no suffix.
                                case string s when s == EmbeddedStrings.ReadString(68537):
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69105));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52220):
                                    //PC Set
                                    radioLink.auxPort4.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
                                    break;
                                // This case and the next are two query strings that both return
                                // plProcessorLevel, so both always give the same answer.
                                case string s when s == EmbeddedStrings.ReadString(68546):
                                    radioLink.auxPort4.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68555):
                                    radioLink.auxPort4.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                // This case and the PR case after it both reply with
                                // prProcessorStatus. The PR Sub case replies with
                                // prEqualizerStatus instead.
                                case string s when s == EmbeddedStrings.ReadString(68564):
                                    radioLink.auxPort4.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52244):
                                    // PR Set
                                    radioLink.auxPort4.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52258):
                                    //PR Sub Set
                                    radioLink.auxPort4.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68571):
                                    // The formatted result of this call is stored in a local and
                                    // never written back. The effect that matters is only what
                                    // SendCommand does with true as its second argument, and
                                    // this happens only when mdMode matches one of the listed
                                    // modes.
                                    if (mdMode == EmbeddedStrings.ReadString(23438) || mdMode == EmbeddedStrings.ReadString(23443) || mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(23458) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(39821) || mdMode == EmbeddedStrings.ReadString(69116))
                                    {
                                        formattedFrequency = radioLink.SendCommand(EmbeddedStrings.ReadString(68571), true);
                                    }
                                    break;
                                // Same rule as the previous case for query 68582: the line reaches
                                // the radio with true only when mdMode equals one of the seven
                                // listed strings. Otherwise the line is dropped, and the client
                                // gets no reply either way.
                                case string s when s == EmbeddedStrings.ReadString(68582):
                                    if (mdMode == EmbeddedStrings.ReadString(23438) || mdMode == EmbeddedStrings.ReadString(23443) || mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(23458) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(39821) || mdMode == EmbeddedStrings.ReadString(69116))
                                    {
                                        formattedFrequency = radioLink.SendCommand(EmbeddedStrings.ReadString(68582), true);
                                    }
                                    break;
                                // Fixed reply ReadString(69121), written without the suffix.
                                case string s when s == EmbeddedStrings.ReadString(68593):
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69121));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52267):
                                    // RA Set
                                    radioLink.auxPort4.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
                                    break;
                                // Eight query strings in this table share the one fixed reply
                                // ReadString(69130): the seven consecutive cases starting here and
                                // the last case of the switch.
                                case string s when s == EmbeddedStrings.ReadString(68600):
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69130));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68609):
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69130));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68620):
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69130));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68631):
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69130));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68642):
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69130));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68653):
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69130));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68664):
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69130));
                                    break;
                                // The RG case reads rgRFGain, while RL further down reads
                                // nrNoiseReductionLevel. The reply field does not always follow
                                // the two-letter label in the comment.
                                case string s when s == EmbeddedStrings.ReadString(52281):
                                    // RG Set
                                    radioLink.auxPort4.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52318):
                                    // RL Set
                                    radioLink.auxPort4.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52295):
                                    // RI Set
                                    radioLink.auxPort4.Write(RadioInformation0 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68675):
                                    radioLink.auxPort4.Write(RadioInformation1 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68684):
                                    radioLink.auxPort4.Write(RadioInformation2 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68693):
                                    radioLink.auxPort4.Write(RadioInformation3 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68702):
                                    radioLink.auxPort4.Write(RadioInformation4 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68711):
                                    radioLink.auxPort4.Write(RadioInformation5 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68720):
                                    radioLink.auxPort4.Write(RadioInformation6 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68729):
                                    radioLink.auxPort4.Write(RadioInformation7 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68738):
                                    radioLink.auxPort4.Write(riRadioInformation_A + EmbeddedStrings.ReadString(18086));
                                    break;
                                // The two meter queries return ReadMeter0 and ReadMeter1 from this
                                // form with the suffix, without a round trip to the radio.
                                case string s when s == EmbeddedStrings.ReadString(52332):
                                    radioLink.auxPort4.Write(ReadMeter0 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52346):
                                    radioLink.auxPort4.Write(ReadMeter1 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52355):
                                    // These queries are passed to SendCommand with false as
                                    // the second argument, and its return value is sent back to
                                    // the client. The reply comes from the link and not from a
                                    // cached field on this form.
                                    formattedFrequency = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                                    radioLink.auxPort4.Write(formattedFrequency + EmbeddedStrings.ReadString(18086));
                                    break;
                                // This and the following cases repeat the pattern of the one
                                // above: the query text is read again, passed to SendCommand with
                                // false, and the returned string plus the suffix goes to the
                                // client.
                                case string s when s == EmbeddedStrings.ReadString(52367):
                                    formattedFrequency = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), false);
                                    radioLink.auxPort4.Write(formattedFrequency + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52376):
                                    formattedFrequency = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), false);
                                    radioLink.auxPort4.Write(formattedFrequency + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52385):
                                    formattedFrequency = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), false);
                                    radioLink.auxPort4.Write(formattedFrequency + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52394):
                                    formattedFrequency = radioLink.SendCommand(EmbeddedStrings.ReadString(52394), false);
                                    radioLink.auxPort4.Write(formattedFrequency + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52403):
                                    formattedFrequency = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), false);
                                    radioLink.auxPort4.Write(formattedFrequency + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52412):
                                    formattedFrequency = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), false);
                                    radioLink.auxPort4.Write(formattedFrequency + EmbeddedStrings.ReadString(18086));
                                    break;
                                // From here back to field replies, answered from cached state on
                                // this form with the suffix appended.
                                case string s when s == EmbeddedStrings.ReadString(52421):
                                    // RS Set
                                    radioLink.auxPort4.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52433):
                                    // RT Set
                                    radioLink.auxPort4.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52463):
                                    // SC Set
                                    radioLink.auxPort4.Write(scScan + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52475):
                                    // SD Set
                                    radioLink.auxPort4.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52487):
                                    // SH Set
                                    radioLink.auxPort4.Write(shWidth + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52512):
                                    // SM Set
                                    radioLink.auxPort4.Write(smSMeter + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52526):
                                    // SQ Set
                                    radioLink.auxPort4.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52540):
                                    //TS Set
                                    radioLink.auxPort4.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(51631):
                                    // TX Set
                                    radioLink.auxPort4.Write(txSet + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52552):
                                    // UL Set
                                    radioLink.auxPort4.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52588):
                                    // VD Set
                                    radioLink.auxPort4.Write(voxDelay + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52576):
                                    // VG Set
                                    radioLink.auxPort4.Write(voxGain + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(67704):
                                    // VS Set
                                    radioLink.auxPort4.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52564):
                                    // VX Set
                                    radioLink.auxPort4.Write(voxStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(52600):
                                    // XT Set
                                    radioLink.auxPort4.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                // The cases from here to the end of the switch answer sub-receiver
                                // queries from the matching Sub fields, again with the suffix
                                // appended.
                                case string s when s == EmbeddedStrings.ReadString(68747):
                                    radioLink.auxPort4.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68756):
                                    radioLink.auxPort4.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68765):
                                    radioLink.auxPort4.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68774):
                                    radioLink.auxPort4.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68785):
                                    radioLink.auxPort4.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68796):
                                    radioLink.auxPort4.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68807):
                                    radioLink.auxPort4.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                // Like the main-receiver pair earlier, this query and the one two
                                // cases above it both return coSubContourAPF.
                                case string s when s == EmbeddedStrings.ReadString(68818):
                                    radioLink.auxPort4.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68829):
                                    radioLink.auxPort4.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68838):
                                    radioLink.auxPort4.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68847):
                                    radioLink.auxPort4.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68856):
                                    radioLink.auxPort4.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68865):
                                    radioLink.auxPort4.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68874):
                                    radioLink.auxPort4.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68883):
                                    radioLink.auxPort4.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68892):
                                    radioLink.auxPort4.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68901):
                                    radioLink.auxPort4.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68910):
                                    radioLink.auxPort4.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68919):
                                    radioLink.auxPort4.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68928):
                                    radioLink.auxPort4.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68937):
                                    radioLink.auxPort4.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
                                    break;
                                case string s when s == EmbeddedStrings.ReadString(68946):
                                    radioLink.auxPort4.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
                                    break;
                                // Last table entry. It shares the fixed reply ReadString(69130)
                                // with the seven consecutive cases earlier.
                                case string s when s == EmbeddedStrings.ReadString(68955):
                                    radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69130));
                                    break;
                                // Lines that match no table entry are handled in four steps. The
                                // line may first be rewritten. It is then tested against four
                                // conditions in order, and only the first matching condition acts.
                                default:
                                    // The rewrite happens only when both link flags are true, and
                                    // it changes receiveCAT itself. Every later test in this
                                    // branch, and the text forwarded to the radio, sees the
                                    // rewritten line.
                                    if (radioLink.KenwoodToYaesu)
                                    {
                                        if (radioLink.RTXInvertFrequency)
                                        {
                                            // The length counts the appended suffix. Only lines of
                                            // exactly 11 or 12 characters that contain the
                                            // ReadString(40905) marker are rewritten, and Replace
                                            // changes every occurrence of ReadString(54775) in the
                                            // line, not just the first.
                                            if (receiveCAT.Contains(EmbeddedStrings.ReadString(40905)) && receiveCAT.Length == 11)
                                            {
                                                receiveCAT = receiveCAT.Replace(EmbeddedStrings.ReadString(54775), EmbeddedStrings.ReadString(54778));
                                            }
                                            else if (receiveCAT.Contains(EmbeddedStrings.ReadString(40905)) && receiveCAT.Length == 12)
                                            {
                                                // Performs the same replacement as the 11-character
                                                // branch. Lines of any other length with the marker
                                                // pass through unchanged.
                                                receiveCAT = receiveCAT.Replace(EmbeddedStrings.ReadString(54775), EmbeddedStrings.ReadString(54778));
                                            }
                                        }
                                    }

                                    // A line containing ReadString(69135) is dropped here. It gets
                                    // no reply, and the checks after this one are skipped.
                                    if (receiveCAT.Contains(EmbeddedStrings.ReadString(69135)))
                                    {
                                    }
                                    else if (receiveCAT.Contains(EmbeddedStrings.ReadString(51583)) && receiveCAT.Length == 6 && ActiveMode == EmbeddedStrings.ReadString(20245))
                                    {
                                        // Only a 6-character line containing ReadString(51583),
                                        // arriving while ActiveMode equals ReadString(20245),
                                        // takes this path. The radio's reply from SendCommand with
                                        // false is relayed to the client with the suffix.
                                        formattedFrequency = radioLink.SendCommand(receiveCAT, false);
                                        radioLink.auxPort4.Write(formattedFrequency + EmbeddedStrings.ReadString(18086));
                                        // Clearing the line has no effect after the break.
                                        // receiveCAT is declared again on the next pass and is not
                                        // read after this point.
                                        receiveCAT = "";
                                    }
                                    else if (receiveCAT.Contains(EmbeddedStrings.ReadString(51583)) && receiveCAT.Length == 9 && ActiveMode == EmbeddedStrings.ReadString(19780))
                                    {
                                        // Same handling as the 6-character case, for 9-character
                                        // lines while ActiveMode equals ReadString(19780). Any
                                        // other length or mode falls through to the next test.
                                        formattedFrequency = radioLink.SendCommand(receiveCAT, false);
                                        radioLink.auxPort4.Write(formattedFrequency + EmbeddedStrings.ReadString(18086));
                                        receiveCAT = "";
                                    }
                                    else if (receiveCAT.Contains(EmbeddedStrings.ReadString(40213)) && ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                                    {
                                        // Within this branch, only the two exact lines below do
                                        // anything. Any other line containing ReadString(40213) is
                                        // dropped while ConnectionType matches, and is not
                                        // forwarded to the radio.
                                        if (receiveCAT == EmbeddedStrings.ReadString(40800))
                                        {
                                            // QueryPower and PowerOn are each triggered by their
                                            // own exact line. If both comparisons are ever true,
                                            // both pulses fire.
                                            radioLink.QueryPower();
                                        }
                                        if (receiveCAT == EmbeddedStrings.ReadString(40791))
                                        {
                                            // Runs only for an exact match. This method writes
                                            // nothing to the client afterwards, whatever PowerOn
                                            // does.
                                            radioLink.PowerOn();
                                        }
                                    }
                                    else
                                    {
                                        // Any other line is forwarded through SendCommand
                                        // with true. Its return value is not written back to the
                                        // client.
                                        formattedFrequency = radioLink.SendCommand(receiveCAT, true);
                                        if (receiveCAT.Contains(EmbeddedStrings.ReadString(40905)))
                                        { faFrequency = receiveCAT.Substring(2, 9).TrimEnd(EmbeddedStrings.ReadString(18086).ToCharArray()); receiveCAT = Convert.ToDouble(faFrequency).ToString(); ShowMeasurementValue(receiveCAT); }
                                    }
                                    // Every path through the default branch ends here. The loop
                                    // then goes back to re-read settings and wait for the next
                                    // line.
                                    break;
                            }
                        }
                    }
                }
                catch (Exception)
                {

                    // Every exception is swallowed. While the port still reports connected, the
                    // loop simply starts another pass, for example after a read timeout. Once it
                    // reports disconnected, the method returns even if IsActive is still true.
                    if (radioLink.IsAuxPort4Connected == false) return;
                }

            }
        }
    }
}
