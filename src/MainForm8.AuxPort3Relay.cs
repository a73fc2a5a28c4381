/*
 * Relays radio state between a device on radioLink.auxPort3 and the radio, looping on one thread
 * for as long as IsActive holds. Each pass rereads the Aux3 settings and then picks one of two
 * modes. If any auto flag is set, the pass pushes the selected cached values out and sleeps.
 * Otherwise it reads one incoming line and matches it against a fixed set of strings; most matches
 * are answered from MainForm8 fields without touching the radio, some are forwarded through
 * radioLink.SendCommand first, and anything unmatched goes to the default branch. Exceptions
 * inside a pass are swallowed, and the method returns only when IsActive turns false or an
 * exception occurs while the port is closed.
 */
using System;
using System.Threading;

namespace RadioControl
{
    partial class MainForm8
    {
        /// <summary>
        /// Blocks the calling thread until the loop ends, so it has to run on a thread other than
        /// the form's UI thread. Each loop pass runs either the push mode or the request/answer
        /// mode, never both.
        /// </summary>
        public void PollAuxPort2() // LorneVex Aux3
        {
            String line;

            // IsActive is checked only at the top of each pass. A pass blocked in ReadLine or a
            // Sleep does not see it change until that call returns.
            while (IsActive)
            {
                // The settings are read again on every pass, so a change to them takes effect on
                // the next pass without restarting this loop.
                Boolean autoVfoA = ElmeLix.Properties.Settings.Default.Aux3AutoVFOA;
                Boolean autoVfoB = ElmeLix.Properties.Settings.Default.Aux3AutoVFOB;
                Boolean autoBand = ElmeLix.Properties.Settings.Default.Aux3AutoBand;
                Boolean autoInfo = ElmeLix.Properties.Settings.Default.Aux3AutoInf;
                // This conversion runs outside the try below. If it throws, the exception leaves
                // the method and ends the loop instead of being swallowed by the catch.
                Int32 autoRate = Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux3AutoRate);

                try
                {
                    // When the port is not open, the pass does nothing and the loop checks
                    // IsActive and the settings again straight away.
                    if (radioLink.IsPortOpen)
                    {
                        // Any one auto flag puts the pass into push mode. In that mode nothing is
                        // read from auxPort3, so requests from the device go unanswered until
                        // every auto flag is off again.
                        if (autoVfoA == true || autoVfoB == true || autoBand == true || autoInfo == true)
                        {

                            if (autoVfoA == true)
                            {
                                // The VFO A push uses the same prefix, field and suffix as the
                                // reply to the matching request further down. A device gets
                                // identical text whether it asked for the value or received it
                                // automatically.
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));

                                // Each enabled push is followed by this pause, so consecutive
                                // writes to the port are spaced by DelayMilliseconds.
                                Thread.Sleep(DelayMilliseconds);
                            }
                            if (autoVfoB == true)
                            {
                                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));

                                Thread.Sleep(DelayMilliseconds);
                            }
                            if (autoBand == true)
                            {
                                // Unlike the two frequency pushes, the band and general-info
                                // pushes carry no prefix. The field's text is sent as-is, followed
                                // by the suffix.
                                radioLink.auxPort3.Write(bnBand + EmbeddedStrings.ReadString(18086));

                                Thread.Sleep(DelayMilliseconds);
                            }
                            if (autoInfo == true)
                            {
                                radioLink.auxPort3.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));

                                Thread.Sleep(DelayMilliseconds);
                            }
                            // A full push pass takes roughly one DelayMilliseconds per enabled
                            // flag plus autoRate. For example, with VFO A and band on,
                            // DelayMilliseconds at 20 and autoRate at 500, one pass lasts at least
                            // 20 + 20 + 500 = 540 ms. A value Thread.Sleep rejects, such as a
                            // negative number other than -1, throws; the catch swallows it, and
                            // the loop carries on while the port is open.
                            Thread.Sleep(autoRate);
                        }
                        else
                        {
                            // The suffix is appended to whatever ReadLine returns. Every case
                            // string below is therefore compared with the suffix included, and any
                            // line forwarded to the radio also carries it.
                            line = radioLink.auxPort3.ReadLine() + EmbeddedStrings.ReadString(18086);
                            // The guards are tested in order and the first match wins. If two
                            // ReadString values were equal, only the earlier case could ever run.
                            switch (line)
                            {
                                // This request is answered with a fixed string rather than a field
                                // value.
                                case var _ when line == EmbeddedStrings.ReadString(68480):
                                    radioLink.auxPort3.Write(EmbeddedStrings.ReadString(51034));
                                    break;

                                // The string this port sends in reply to the case above is itself
                                // recognised and ignored when it arrives as input. It therefore
                                // never reaches the default branch and is not forwarded to the
                                // radio.
                                case var _ when line == EmbeddedStrings.ReadString(51034):
                                    break;
                                // This input sends no reply. It only starts UpdateTimer, and only
                                // if the timer is not already enabled, so a timer that is already
                                // running is left alone.
                                case var _ when line == EmbeddedStrings.ReadString(68487):
                                    if (!UpdateTimer.Enabled)
                                    {
                                        UpdateTimer.Enabled = true;
                                        UpdateTimer.Start();
                                    }
                                    break;
                                // A second input with the same effect as the case above:
                                // UpdateTimer is started if needed, and nothing is written back.
                                case var _ when line == EmbeddedStrings.ReadString(68496):
                                    if (!UpdateTimer.Enabled)
                                    {
                                        UpdateTimer.Enabled = true;
                                        UpdateTimer.Start();
                                    }
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51638):
                                    // Most cases follow this pattern: write the cached field's
                                    // current value plus the suffix. The radio is not queried, so
                                    // the answer is only as fresh as the last time the field was
                                    // updated elsewhere.
                                    radioLink.auxPort3.Write(AtuStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51650):
                                    radioLink.auxPort3.Write(agAudio + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68505):
                                    radioLink.auxPort3.Write(anAntenna + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51664):
                                    radioLink.auxPort3.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51678):
                                    radioLink.auxPort3.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51690):
                                    radioLink.auxPort3.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51706):
                                    radioLink.auxPort3.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                // A fixed reply string is written with no field and no separate
                                // suffix appended.
                                case var _ when line == EmbeddedStrings.ReadString(68514):
                                    radioLink.auxPort3.Write(EmbeddedStrings.ReadString(68960));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51756):
                                    radioLink.auxPort3.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51789):
                                    radioLink.auxPort3.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                // This request gets the same field, coContourAPF, as the request
                                // matched a few cases above.
                                case var _ when line == EmbeddedStrings.ReadString(51800):
                                    radioLink.auxPort3.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51839):
                                    radioLink.auxPort3.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(67792):
                                    radioLink.auxPort3.Write(ctcssTone + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51851):
                                    // This is the same text as the VFO A push in auto mode: the
                                    // prefix from 40905, then faFrequency, then the suffix.
                                    radioLink.auxPort3.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51858):
                                    // The VFO B counterpart of the VFO A case above: the prefix
                                    // from 42166, then fbFrequency, then the suffix.
                                    radioLink.auxPort3.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68521):
                                    radioLink.auxPort3.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51865):
                                    radioLink.auxPort3.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51877):
                                    // In alt mode the reply is a modified copy of ftSplit. Replace
                                    // returns a new string, so the stored ftSplit field is left
                                    // unchanged for other readers.
                                    if (isAltMode)
                                    {
                                        String altSplit = ftSplit.Replace(EmbeddedStrings.ReadString(131390), EmbeddedStrings.ReadString(51884));
                                        radioLink.auxPort3.Write(altSplit + EmbeddedStrings.ReadString(18086));
                                    }
                                    else
                                    {
                                        radioLink.auxPort3.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                                    }
                                    break;
                                // Answered from the Agc field. The sub-receiver equivalent further
                                // down uses gtSubAGC.
                                case var _ when line == EmbeddedStrings.ReadString(51889):
                                    radioLink.auxPort3.Write(Agc + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52726):
                                    // The reply is chosen by comparing CurrentMode against three
                                    // stored strings, with one fixed fallback reply for any other
                                    // value, including null. None of these replies appends the
                                    // suffix separately.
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
                                    else
                                    {
                                        radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69090));
                                    }
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51912):
                                    radioLink.auxPort3.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51940):
                                    radioLink.auxPort3.Write(isIFShift + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52016):
                                    radioLink.auxPort3.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51954):
                                    radioLink.auxPort3.Write(krKeyer + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52028):
                                    radioLink.auxPort3.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52040):
                                    radioLink.auxPort3.Write(lkLock + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51617):
                                    // Answered from mdCached. The sub-receiver counterpart in the
                                    // block further down uses mdSubCached.
                                    radioLink.auxPort3.Write(mdCached + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52052):
                                    radioLink.auxPort3.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
                                    break;
                                // Two different inputs fall through to one body and get the same
                                // mlMonitorStatus reply.
                                case var _ when line == EmbeddedStrings.ReadString(52075):
                                case var _ when line == EmbeddedStrings.ReadString(52089):
                                    radioLink.auxPort3.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52098):
                                    radioLink.auxPort3.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52122):
                                    radioLink.auxPort3.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52136):
                                    radioLink.auxPort3.Write(nbStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52150):
                                    radioLink.auxPort3.Write(nlLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52164):
                                    radioLink.auxPort3.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51605):
                                    radioLink.auxPort3.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52192):
                                    radioLink.auxPort3.Write(PreAmp + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52206):
                                    radioLink.auxPort3.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
                                    break;
                                // Another request answered with a fixed string, not a field value.
                                case var _ when line == EmbeddedStrings.ReadString(68537):
                                    radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69105));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52220):
                                    radioLink.auxPort3.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
                                    break;
                                // Two inputs share this body and both get plProcessorLevel.
                                case var _ when line == EmbeddedStrings.ReadString(68546):
                                case var _ when line == EmbeddedStrings.ReadString(68555):
                                    radioLink.auxPort3.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                // This input and the one in the next case both get
                                // prProcessorStatus.
                                case var _ when line == EmbeddedStrings.ReadString(68564):
                                    radioLink.auxPort3.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52244):
                                    radioLink.auxPort3.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52258):
                                    radioLink.auxPort3.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                // Fixed reply, no field value.
                                case var _ when line == EmbeddedStrings.ReadString(68593):
                                    radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69121));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52267):
                                    radioLink.auxPort3.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68600):
                                    radioLink.auxPort3.Write(rfRoofingFilter + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52281):
                                    radioLink.auxPort3.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52318):
                                    radioLink.auxPort3.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52295):
                                    // Unlike the cached-field cases, this one forwards the same
                                    // request to the radio first. It then waits a fixed 50 ms, not
                                    // DelayMilliseconds, and writes whatever RadioInformation0
                                    // holds at that moment.
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(52295), true);
                                    Thread.Sleep(50);
                                    radioLink.auxPort3.Write(RadioInformation0 + EmbeddedStrings.ReadString(18086));
                                    break;
                                // Cases for RadioInformation1 through RadioInformation8 repeat the
                                // same pattern as the RadioInformation0 case: forward the request,
                                // pause 50 ms, then reply from the numbered field.
                                case var _ when line == EmbeddedStrings.ReadString(68675):
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68675), true);
                                    Thread.Sleep(50);
                                    radioLink.auxPort3.Write(RadioInformation1 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68684):
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68684), true);
                                    Thread.Sleep(50);
                                    radioLink.auxPort3.Write(RadioInformation2 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68693):
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68693), true);
                                    Thread.Sleep(50);
                                    radioLink.auxPort3.Write(RadioInformation3 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68702):
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68702), true);
                                    Thread.Sleep(50);
                                    radioLink.auxPort3.Write(RadioInformation4 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68711):
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68711), true);
                                    Thread.Sleep(50);
                                    radioLink.auxPort3.Write(RadioInformation5 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68720):
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68720), true);
                                    Thread.Sleep(50);
                                    radioLink.auxPort3.Write(RadioInformation6 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68729):
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(68729), true);
                                    Thread.Sleep(50);
                                    radioLink.auxPort3.Write(RadioInformation7 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(211150):
                                    radioLink.SendCommand(EmbeddedStrings.ReadString(211150), true);
                                    Thread.Sleep(50);
                                    radioLink.auxPort3.Write(RadioInformation8 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52332):
                                    // The meter requests, ReadMeter0 through ReadMeter9, are
                                    // answered straight from their cached fields. Unlike the
                                    // RadioInformation cases, nothing is sent to the radio first.
                                    radioLink.auxPort3.Write(ReadMeter0 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52346):
                                    radioLink.auxPort3.Write(ReadMeter1 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52355):
                                    radioLink.auxPort3.Write(ReadMeter2 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52367):
                                    radioLink.auxPort3.Write(ReadMeter3 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52376):
                                    radioLink.auxPort3.Write(ReadMeter4 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52385):
                                    radioLink.auxPort3.Write(ReadMeter5 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52394):
                                    radioLink.auxPort3.Write(ReadMeter6 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52403):
                                    radioLink.auxPort3.Write(ReadMeter7 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52412):
                                    radioLink.auxPort3.Write(ReadMeter8 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(211159):
                                    radioLink.auxPort3.Write(ReadMeter9 + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52421):
                                    // Answered from rsRadioStatus with the usual suffix.
                                    radioLink.auxPort3.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52433):
                                    radioLink.auxPort3.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52463):
                                    radioLink.auxPort3.Write(scScan + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52475):
                                    radioLink.auxPort3.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52487):
                                    // The main receiver's width reply. The sub-receiver version
                                    // further down uses shSubWidth.
                                    radioLink.auxPort3.Write(shWidth + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52512):
                                    radioLink.auxPort3.Write(smSMeter + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52526):
                                    radioLink.auxPort3.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52540):
                                    radioLink.auxPort3.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(51631):
                                    // Answered from txSet, with no radio query.
                                    radioLink.auxPort3.Write(txSet + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52552):
                                    radioLink.auxPort3.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52588):
                                    radioLink.auxPort3.Write(voxDelay + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52576):
                                    radioLink.auxPort3.Write(voxGain + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(67704):
                                    // Answered from vsVFOSelect.
                                    radioLink.auxPort3.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52564):
                                    radioLink.auxPort3.Write(voxStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(52600):
                                    radioLink.auxPort3.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68747):
                                    // From here to the fixed-reply case near the end, each request
                                    // is answered from a Sub-named field. These mirror the main
                                    // receiver cases above and use the same write-plus-suffix
                                    // pattern.
                                    radioLink.auxPort3.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68756):
                                    radioLink.auxPort3.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68765):
                                    radioLink.auxPort3.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68774):
                                    radioLink.auxPort3.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68785):
                                    radioLink.auxPort3.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68796):
                                    radioLink.auxPort3.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68807):
                                    radioLink.auxPort3.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68818):
                                    // This request gets coSubContourAPF, the same field as the sub
                                    // contour request two cases above.
                                    radioLink.auxPort3.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68829):
                                    radioLink.auxPort3.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68838):
                                    radioLink.auxPort3.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68847):
                                    radioLink.auxPort3.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68856):
                                    radioLink.auxPort3.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68865):
                                    radioLink.auxPort3.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68874):
                                    radioLink.auxPort3.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68883):
                                    radioLink.auxPort3.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68892):
                                    radioLink.auxPort3.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68901):
                                    radioLink.auxPort3.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(211573):
                                    radioLink.auxPort3.Write(rfSubRoofingFilter + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68910):
                                    radioLink.auxPort3.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68919):
                                    radioLink.auxPort3.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68928):
                                    radioLink.auxPort3.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68937):
                                    radioLink.auxPort3.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68946):
                                    radioLink.auxPort3.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(68955):
                                    // Fixed reply, no field value.
                                    radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69130));
                                    break;
                                case var _ when line == EmbeddedStrings.ReadString(131383):
                                    // Unlike the alt-mode-aware split case above, this input
                                    // always gets ftSplit unmodified, whatever isAltMode is.
                                    radioLink.auxPort3.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                                    break;
                                default:
                                    // Lines containing this string are swallowed here. No reply is
                                    // written and nothing is forwarded, because the final else is
                                    // never reached for them.
                                    if (line.Contains(EmbeddedStrings.ReadString(69135)))
                                    {
                                    }
                                    else if (line.Contains(EmbeddedStrings.ReadString(51583)) && line.Length == 9)
                                    {
                                        // The whole line, suffix included, is sent to the radio.
                                        // The reply written afterwards is whatever returnedEXData
                                        // holds after the pause.
                                        radioLink.SendCommand(line, true);
                                        Thread.Sleep(DelayMilliseconds);
                                        radioLink.auxPort3.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
                                        line = "";
                                    }
                                    else if (line.Contains(EmbeddedStrings.ReadString(51583)) && line.Length == 6)
                                    {
                                        // Same handling as the length-9 branch: forward the line,
                                        // wait DelayMilliseconds, then reply with returnedEXData.
                                        radioLink.SendCommand(line, true);
                                        Thread.Sleep(DelayMilliseconds);
                                        radioLink.auxPort3.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
                                        line = "";
                                    }
                                    else if (line.Contains(EmbeddedStrings.ReadString(40213)) && ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                                    {
                                        // Only two exact lines do anything here: one calls
                                        // QueryPower and the other calls PowerOn. Any other line
                                        // reaching this branch is dropped without a reply or a
                                        // forward.
                                        if (line == EmbeddedStrings.ReadString(40800))
                                        {
                                            radioLink.QueryPower();
                                        }
                                        if (line == EmbeddedStrings.ReadString(40791))
                                        {
                                            radioLink.PowerOn();
                                        }
                                    }
                                    else
                                    {
                                        // Every line nothing above handled is forwarded to the
                                        // radio, suffix included, with no reply written to
                                        // auxPort3.
                                        radioLink.SendCommand(line, true);
                                    }
                                    break;
                            }
                        }

                    }
                }
                catch (Exception)
                {
                    // A closed port is the exit condition after a failure. The method returns and
                    // the loop stops even while IsActive is still true.
                    if (!radioLink.IsPortOpen)
                    {
                        return;
                    }
                }
            }
        }
    }
}
