/*
 * Bridges a third auxiliary port to the radio, running as a polling loop for as long as IsActive
 * holds. Each pass rereads the Aux3 settings and picks one of two modes. When any auto flag is
 * set, it pushes cached VFO A, VFO B, band and general info strings out of the port on a timer and
 * never reads from it. Otherwise it reads one request line and answers it, mostly from fields of
 * this form that hold the last known radio values, sometimes from a fixed string, sometimes by
 * asking the radio through radioLink and relaying its reply, and it forwards anything unmatched to
 * the radio as is. All port traffic goes through radioLink.auxPort3, and the common suffix string
 * is appended to each reply built from a field or from a radio reply.
 */
#pragma warning disable
namespace RadioControl {
  public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore {
    /// <summary>
    /// The loop blocks on Thread.Sleep and on port reads, so it has to run off this form's UI
    /// thread for the form to stay responsive.
    /// </summary>
    public void RunAuxPollLoop() {
      // IsActive is tested only at the top of each pass, so after it turns false the loop still
      // finishes the current sleep, read or radio call before it ends.
      while (IsActive) {
        string request;
        string reply;
        // The settings are read anew on each pass, so changing an auto flag or the rate takes
        // effect on the next pass without restarting the loop. These reads sit before the try
        // block, so an exception from them, such as an AutoRate value that Convert.ToInt32 cannot
        // convert, leaves the method instead of reaching the handler below.
        bool autoVfoA = ElmeLix.Properties.Settings.Default.Aux3AutoVFOA;
        bool autoVfoB = ElmeLix.Properties.Settings.Default.Aux3AutoVFOB;
        bool autoBand = ElmeLix.Properties.Settings.Default.Aux3AutoBand;
        bool autoInfo = ElmeLix.Properties.Settings.Default.Aux3AutoInf;
        // autoRate is the pause in milliseconds after one full round of auto pushes. With AutoRate
        // 500 and all four flags on, one round takes 500 ms plus four sleeps of ChannelCount
        // milliseconds.
        int autoRate = System.Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux3AutoRate);
        // Any exception thrown inside, whether from port I/O, from radioLink or from parsing a
        // request, goes to the catch at the end, which decides whether the loop goes on.
        try {
          // While the port is closed, nothing is read or written on this pass and the loop starts
          // its next pass at once.
          if (radioLink.IsPortOpen) {
            // In auto mode the port is used for output only, so incoming requests are not read
            // while any of the four flags is set.
            if (autoVfoA || autoVfoB || autoBand || autoInfo) {
              // Each enabled value goes out as its own write, followed by a sleep of ChannelCount
              // milliseconds that spaces it from the next one. The order is fixed: VFO A, VFO B,
              // band, then general info.
              if (autoVfoA) {
                // The VFO A frequency is framed with the same prefix and suffix used when
                // answering a VFO A request further down, so the pushed and the requested forms
                // are identical.
                radioLink.auxPort3.Write((
                    EmbeddedStrings.ReadString(40905) + faFrequency
                     + EmbeddedStrings.ReadString(18086)));
                System.Threading.Thread.Sleep(ChannelCount);
              }
              
              // Same framing as VFO A, but with the VFO B prefix and fbFrequency.
              if (autoVfoB) {
                radioLink.auxPort3.Write((
                    EmbeddedStrings.ReadString(42166) + fbFrequency
                     + EmbeddedStrings.ReadString(18086)));
                System.Threading.Thread.Sleep(ChannelCount);
              }
              
              if (autoBand) {
                // bnBand is sent as stored, with only the suffix added and no prefix string in
                // front.
                radioLink.auxPort3.Write(bnBand + EmbeddedStrings.ReadString(18086));
                System.Threading.Thread.Sleep(ChannelCount);
              }
              
              if (autoInfo) {
                // ifGeneralInfo likewise gets only the suffix.
                radioLink.auxPort3.Write((
                    ifGeneralInfo + EmbeddedStrings.ReadString(18086)));
                System.Threading.Thread.Sleep(ChannelCount);
              }
              
              // There is one pause after all the enabled values, not one per value, and it sets
              // how often a full round repeats.
              System.Threading.Thread.Sleep(autoRate);
            }
            else {
              // The suffix is appended to what ReadLine returns. Every exact comparison below
              // therefore matches against the request with its suffix, and the Length tests
              // further down count the suffix too.
              request = radioLink.auxPort3.ReadLine()
                + EmbeddedStrings.ReadString(18086);
              // Requests are tried in order and the first matching branch wins. The exact matches
              // take precedence over the Contains tests near the end and over the final forwarding
              // branch.
              if (request == EmbeddedStrings.ReadString(68480)) {
                // A fixed reply is written as stored, with no suffix added. If this same string
                // comes in as a request, it matches the next branch, which does nothing, so it is
                // neither answered nor forwarded.
                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(51034));
              }
              else if (request == EmbeddedStrings.ReadString(51034)) {
              }
              else if (request == EmbeddedStrings.ReadString(68487)) {
                // Two requests only start LogTimer and send nothing back. The Enabled check leaves
                // a timer that is already running untouched.
                if (!LogTimer.Enabled) {
                  LogTimer.Enabled = true;
                  LogTimer.Start();
                }
              }
              else if (request == EmbeddedStrings.ReadString(68496)) {
                if (!LogTimer.Enabled) {
                  LogTimer.Enabled = true;
                  LogTimer.Start();
                }
              }
              else if (request == EmbeddedStrings.ReadString(51638)) {
                // From here on, most branches answer from a cached field of this form without
                // contacting the radio. Such a reply is only as current as whatever last updated
                // that field.
                radioLink.auxPort3.Write(AntennaTuner + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51650)) {
                radioLink.auxPort3.Write(agAudio + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68505)) {
                radioLink.auxPort3.Write(anAntenna + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51664)) {
                radioLink.auxPort3.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51678)) {
                radioLink.auxPort3.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51690)) {
                radioLink.auxPort3.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51706)) {
                radioLink.auxPort3.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68514)) {
                // This request gets a fixed string rather than a cached value, again with no
                // suffix added.
                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(68960));
              }
              else if (request == EmbeddedStrings.ReadString(51756)) {
                radioLink.auxPort3.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51789)) {
                radioLink.auxPort3.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51800)) {
                radioLink.auxPort3.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51839)) {
                radioLink.auxPort3.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(67792)) {
                radioLink.auxPort3.Write(ctRepeaterTone + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(67806)) {
                // The cn00 and cn01 requests each have their own cached response field.
                radioLink.auxPort3.Write(cn00Response + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(67822)) {
                radioLink.auxPort3.Write(cn01Response + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51851)) {
                // A VFO A query is answered with the same prefix, faFrequency and suffix framing
                // that the auto push uses; VFO B mirrors it with fbFrequency.
                radioLink.auxPort3.Write((
                    EmbeddedStrings.ReadString(40905) + faFrequency
                     + EmbeddedStrings.ReadString(18086)));
              }
              else if (request == EmbeddedStrings.ReadString(51858)) {
                radioLink.auxPort3.Write((
                    EmbeddedStrings.ReadString(42166) + fbFrequency
                     + EmbeddedStrings.ReadString(18086)));
              }
              else if (request == EmbeddedStrings.ReadString(68521)) {
                // The request matched right after this one is matched only to be dropped: it gets
                // no reply and is not forwarded to the radio.
                radioLink.auxPort3.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68528)) {
              }
              else if (request == EmbeddedStrings.ReadString(51865)) {
                radioLink.auxPort3.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51877)) {
                radioLink.auxPort3.Write(ftSplit + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51889)) {
                radioLink.auxPort3.Write(Agc + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52726)) {
                // The reply depends on ActiveMode. Six known modes each map to their own fixed
                // string, and any other value, including null (string == handles null), gets the
                // fallback string at the end.
                if (ActiveMode == EmbeddedStrings.ReadString(42068)) {
                  radioLink.auxPort3.Write(EmbeddedStrings.ReadString(68971));
                }
                else if (ActiveMode == EmbeddedStrings.ReadString(68986)) {
                  radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69015));
                }
                else if (ActiveMode == EmbeddedStrings.ReadString(42041)) {
                  radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69030));
                }
                else if (ActiveMode == EmbeddedStrings.ReadString(20266)) {
                  radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69045));
                }
                else if (ActiveMode == EmbeddedStrings.ReadString(20245)) {
                  radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69060));
                }
                else if (ActiveMode == EmbeddedStrings.ReadString(19780)) {
                  radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69075));
                }
                else {
                  // This fallback covers every ActiveMode value outside the six listed above.
                  radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69090));
                }
              }
              else if (request == EmbeddedStrings.ReadString(51912)) {
                radioLink.auxPort3.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51940)) {
                radioLink.auxPort3.Write(isIFShift + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52016)) {
                radioLink.auxPort3.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51954)) {
                radioLink.auxPort3.Write(krKeyer + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52028)) {
                radioLink.auxPort3.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52040)) {
                radioLink.auxPort3.Write(lkLock + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51617)) {
                // Mode requests are answered from mdCached, not from ActiveMode, so the
                // mode-dependent branch above and this one read different fields.
                radioLink.auxPort3.Write(mdCached + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52052)) {
                radioLink.auxPort3.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52075)) {
                radioLink.auxPort3.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52089)) {
                radioLink.auxPort3.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52098)) {
                radioLink.auxPort3.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52122)) {
                radioLink.auxPort3.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52136)) {
                radioLink.auxPort3.Write(nbStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52150)) {
                radioLink.auxPort3.Write(nlLevel + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52164)) {
                radioLink.auxPort3.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51605)) {
                radioLink.auxPort3.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52192)) {
                radioLink.auxPort3.Write(PreAmp + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52206)) {
                radioLink.auxPort3.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68537)) {
                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69105));
              }
              else if (request == EmbeddedStrings.ReadString(52220)) {
                radioLink.auxPort3.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68546)) {
                radioLink.auxPort3.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68555)) {
                radioLink.auxPort3.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68564)) {
                radioLink.auxPort3.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52244)) {
                radioLink.auxPort3.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52258)) {
                radioLink.auxPort3.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68571)) {
                // The request is forwarded to the radio only while mdMode equals one of seven
                // listed values. In any other mode it is dropped with no reply. This test uses
                // mdMode, unlike the ActiveMode checks elsewhere.
                if (mdMode == EmbeddedStrings.ReadString(23438) || mdMode == EmbeddedStrings.ReadString(23443)
                    || mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(23458)
                    || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(39821)
                    || mdMode == EmbeddedStrings.ReadString(69116)) {
                  // SendCommand gets the flag true and its return value is ignored, so nothing
                  // goes back out of the port for this request.
                  radioLink.SendCommand(EmbeddedStrings.ReadString(68571), true);
                }
              }
              else if (request == EmbeddedStrings.ReadString(68582)) {
                if (mdMode == EmbeddedStrings.ReadString(23438) || mdMode == EmbeddedStrings.ReadString(23443)
                    || mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(23458)
                    || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(39821)
                    || mdMode == EmbeddedStrings.ReadString(69116)) {
                  // This is the same mdMode gate and the same no-reply forwarding as the branch
                  // above, for a second request string.
                  radioLink.SendCommand(EmbeddedStrings.ReadString(68582), true);
                }
              }
              else if (request == EmbeddedStrings.ReadString(68593)) {
                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69121));
              }
              else if (request == EmbeddedStrings.ReadString(52267)) {
                radioLink.auxPort3.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68600) || request == EmbeddedStrings.ReadString(68609)
                  || request == EmbeddedStrings.ReadString(68620) || request == EmbeddedStrings.ReadString(68631)
                  || request == EmbeddedStrings.ReadString(68642) || request == EmbeddedStrings.ReadString(68653)
                  || request == EmbeddedStrings.ReadString(68664)) {
                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69130));
              }
              else if (request == EmbeddedStrings.ReadString(52281)) {
                radioLink.auxPort3.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52318)) {
                radioLink.auxPort3.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52295)) {
                // RadioInformation0 through RadioInformation7, plus riRadioInformation_A, answer a
                // family of requests, each from its own cached field.
                radioLink.auxPort3.Write(RadioInformation0 + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68675)) {
                radioLink.auxPort3.Write(RadioInformation1 + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68684)) {
                radioLink.auxPort3.Write(RadioInformation2 + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68693)) {
                radioLink.auxPort3.Write(RadioInformation3 + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68702)) {
                radioLink.auxPort3.Write(RadioInformation4 + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68711)) {
                radioLink.auxPort3.Write(RadioInformation5 + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68720)) {
                radioLink.auxPort3.Write(RadioInformation6 + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68729)) {
                radioLink.auxPort3.Write(RadioInformation7 + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68738)) {
                radioLink.auxPort3.Write(riRadioInformation_A + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52332)) {
                // Both meter requests are answered from the ReadMeter0 and ReadMeter1 caches, not
                // by querying the radio.
                radioLink.auxPort3.Write(ReadMeter0 + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52346)) {
                radioLink.auxPort3.Write(ReadMeter1 + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52355)) {
                // These requests have no cache. Each is sent to the radio with the flag false, and
                // the string SendCommand returns is written back with the suffix. If that return
                // is null, the concatenation still sends the suffix alone. The next request on
                // this port is not read until SendCommand returns.
                reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
                radioLink.auxPort3.Write(reply + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52367)) {
                reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), false);
                radioLink.auxPort3.Write(reply + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52376)) {
                reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), false);
                radioLink.auxPort3.Write(reply + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52385)) {
                reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), false);
                radioLink.auxPort3.Write(reply + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52394)) {
                reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52394), false);
                radioLink.auxPort3.Write(reply + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52403)) {
                reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), false);
                radioLink.auxPort3.Write(reply + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52412)) {
                reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), false);
                radioLink.auxPort3.Write(reply + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52421)) {
                // From here the answers come from cached status fields again.
                radioLink.auxPort3.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52433)) {
                radioLink.auxPort3.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52463)) {
                radioLink.auxPort3.Write(scScan + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52475)) {
                radioLink.auxPort3.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52487)) {
                radioLink.auxPort3.Write(shWidth + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52512)) {
                radioLink.auxPort3.Write(smSMeter + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52526)) {
                radioLink.auxPort3.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52540)) {
                radioLink.auxPort3.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(51631)) {
                radioLink.auxPort3.Write(txSet + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52552)) {
                radioLink.auxPort3.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52588)) {
                radioLink.auxPort3.Write(voxDelay + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52576)) {
                radioLink.auxPort3.Write(voxGain + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(67704)) {
                radioLink.auxPort3.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52564)) {
                radioLink.auxPort3.Write(voxStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(52600)) {
                radioLink.auxPort3.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68747)) {
                // These are the sub-receiver counterparts of the earlier main-receiver fields:
                // each request reads its own Sub-named cache.
                radioLink.auxPort3.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68756)) {
                radioLink.auxPort3.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68765)) {
                radioLink.auxPort3.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68774)) {
                radioLink.auxPort3.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68785)) {
                radioLink.auxPort3.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68796)) {
                radioLink.auxPort3.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68807)) {
                radioLink.auxPort3.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68818)) {
                radioLink.auxPort3.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68829)) {
                radioLink.auxPort3.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68838)) {
                radioLink.auxPort3.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68847)) {
                radioLink.auxPort3.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68856)) {
                radioLink.auxPort3.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68865)) {
                radioLink.auxPort3.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68874)) {
                radioLink.auxPort3.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68883)) {
                radioLink.auxPort3.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68892)) {
                radioLink.auxPort3.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68901)) {
                radioLink.auxPort3.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68910)) {
                radioLink.auxPort3.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68919)) {
                radioLink.auxPort3.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68928)) {
                radioLink.auxPort3.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68937)) {
                radioLink.auxPort3.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68946)) {
                radioLink.auxPort3.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
              }
              else if (request == EmbeddedStrings.ReadString(68955)) {
                // This is the same fixed reply that the seven-request branch above gives.
                radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69130));
              }
              else if (request.Contains(EmbeddedStrings.ReadString(69135))) {
              }
              else if (request.Contains(EmbeddedStrings.ReadString(51583))
                   && request.Length == 6 && ActiveMode == EmbeddedStrings.ReadString(20245)) {
                // Any request containing the marker tested just before this branch is dropped
                // outright, whatever else it holds. A request containing the next marker is
                // relayed to the radio and its reply written back only when its length, suffix
                // included, is exactly 6 and ActiveMode has the one value checked here.
                reply = radioLink.SendCommand(request, false);
                radioLink.auxPort3.Write(reply + EmbeddedStrings.ReadString(18086));
                request = "";
              }
              else if (request.Contains(EmbeddedStrings.ReadString(51583)) && request.Length == 9
                   && ActiveMode == EmbeddedStrings.ReadString(19780)) {
                // This is the same relay with an accepted length of 9 and a different required
                // mode. One marker therefore serves two request sizes, each tied to its own mode.
                // A mismatch in length or mode falls through to the branches below.
                reply = radioLink.SendCommand(request, false);
                radioLink.auxPort3.Write(reply + EmbeddedStrings.ReadString(18086));
                request = "";
              }
              else if (request.Contains(EmbeddedStrings.ReadString(40213))
                   && ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021)) {
                // This branch applies only while ConnectionType has the one value checked above.
                // Two exact requests call QueryPower or PowerOn, and nothing is written back. Any
                // other request containing the marker is dropped under that connection type. Under
                // any other connection type, such requests reach the forwarding branch instead.
                if (request == EmbeddedStrings.ReadString(40800)) {
                  radioLink.QueryPower();
                }
                
                if (request == EmbeddedStrings.ReadString(40791)) {
                  radioLink.PowerOn();
                }
              }
              else {
                // Every request that matches nothing above is forwarded verbatim, suffix included,
                // with the flag true, and no reply is relayed to the port.
                radioLink.SendCommand(request, true);
                // When a forwarded request contains the VFO A prefix, the cached faFrequency is
                // taken from it, so later queries and auto pushes report the new value.
                if (request.Contains(EmbeddedStrings.ReadString(40905))) {
                  // This takes the nine characters at positions 2 through 10 and trims any suffix
                  // characters from their end. "XX014074000" plus the suffix gives "014074000". A
                  // request shorter than 11 characters makes Substring throw, and the catch
                  // absorbs it.
                  faFrequency = request.Substring(2, 9).TrimEnd(EmbeddedStrings.ReadString(18086).ToCharArray());
                  request = System.Convert.ToDouble(faFrequency).ToString();
                  // The normalized number, not the raw faFrequency text, is what gets shown.
                  ShowMeasurementValue(request);
                }
              }
            }
          }
        }
        catch (System.Exception) {
          // An exception ends the method only if the port is closed by then. While the port stays
          // open, the failed request is dropped and the loop carries on with its next pass.
          if (!radioLink.IsPortOpen) {
            return;
          }
        }
      }
    }
  }
}
