/*
 * Serves a client on auxPort3 for as long as IsActive stays true, in one of two modes chosen
 * afresh on each pass from the Aux3 settings. When any auto flag is set, the loop pushes the
 * chosen values out at a fixed pace and reads nothing. Otherwise it reads one line, matches it
 * against a long list of known requests, and writes a reply. Most replies come straight from
 * fields on the form, a few are fixed strings, and some requests are first passed to radioLink
 * through SendCommand with a short pause before replying. Anything unmatched is forwarded to
 * radioLink, and exceptions are swallowed while the port stays open but end the loop once it is
 * closed.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
public partial class MainForm4 : Form, IRecordStore
{
  /// <summary>
  /// Returns only when IsActive is false at the top of a pass, or when an exception is caught while
  /// the port reports closed. It blocks the calling thread the whole time, inside ReadLine and the
  /// Thread.Sleep calls.
  /// </summary>
  public void RunAuxPortLoop()
  {
    while (IsActive)
    {
      // The settings are read again on every pass, so changing an auto flag or the rate takes
      // effect at the next iteration without restarting the loop.
      var autoVfoA = Settings.Default.Aux3AutoVFOA;
      var autoVfoB = Settings.Default.Aux3AutoVFOB;
      var autoBand = Settings.Default.Aux3AutoBand;
      var autoInfo = Settings.Default.Aux3AutoInf;
      // This conversion sits outside the try block, so an exception it throws is not handled by
      // the catch below and leaves the method.
      var autoRate = Convert.ToInt32(Settings.Default.Aux3AutoRate);

      try
      {
        // With the port closed the pass ends at once and control returns to the IsActive check;
        // nothing is read or written until the port reports open again.
        if (!radioLink.IsPortOpen)
        {
          continue;
        }

        // The single | on bools evaluates all four locals and gives the same result as ||. While
        // any flag is set the request branch below is never reached, so lines the client sends are
        // not read.
        if (autoVfoA | autoVfoB | autoBand | autoInfo)
        {
          if (autoVfoA)
          {
            // Frames the VFO A frequency with a fixed prefix and the shared suffix, the same frame
            // the request-driven VFO A reply uses, so a client sees identical text either way.
            radioLink.auxPort3.Write(EmbeddedStrings.ReadString(40905) + faFrequency +
                                     EmbeddedStrings.ReadString(18086));
            // Each pushed value is followed by its own LargeStep pause, so the writes in one pass
            // are spaced apart rather than sent back to back.
            Thread.Sleep(LargeStep);
          }

          if (autoVfoB)
          {
            radioLink.auxPort3.Write(EmbeddedStrings.ReadString(42166) + fbFrequency +
                                     EmbeddedStrings.ReadString(18086));
            Thread.Sleep(LargeStep);
          }

          if (autoBand)
          {
            // Band and general info go out as the field value plus suffix, with no prefix added
            // here, unlike the two frequency pushes.
            radioLink.auxPort3.Write(bnBand + EmbeddedStrings.ReadString(18086));
            Thread.Sleep(LargeStep);
          }

          if (autoInfo)
          {
            radioLink.auxPort3.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
            Thread.Sleep(LargeStep);
          }

          // Per-pass timing example: with VFO A and Band enabled and autoRate 500, a pass takes
          // two LargeStep pauses plus 500 ms. With autoRate 0 only the per-write pauses remain.
          Thread.Sleep(autoRate);
          // Skips the request-reading branch, so auto mode never answers requests.
          continue;
        }

        // ReadLine blocks until a full line arrives and drops the port's NewLine, so a ReadLine
        // timeout ends up in the catch below. The suffix appended here is the same one attached to
        // the field replies, and every case below compares against the request in this suffixed
        // form.
        var request = radioLink.auxPort3.ReadLine() + EmbeddedStrings.ReadString(18086);
        // The guards are tried top to bottom and the first match wins. Each guard calls ReadString
        // again on every request, so a request near the end is checked against every earlier
        // string first.
        switch (request)
        {
          case var _ when request == EmbeddedStrings.ReadString(68480):

            // Answers with the exact string that the next case matches, and writes it without
            // adding the suffix.
            radioLink.auxPort3.Write(EmbeddedStrings.ReadString(51034));
            break;

          // A request equal to that string gets no reply and nothing is sent to radioLink.
          case var _ when request == EmbeddedStrings.ReadString(51034):

            break;

          case var _ when request == EmbeddedStrings.ReadString(68487):

            // Two different requests share this body. The Enabled check leaves an already running
            // modeTimer untouched, so repeated requests do not restart it.
            if (!modeTimer.Enabled)
            {
              modeTimer.Enabled = true;
              modeTimer.Start();
            }

            break;

          case var _ when request == EmbeddedStrings.ReadString(68496):

            if (!modeTimer.Enabled)
            {
              modeTimer.Enabled = true;
              modeTimer.Start();
            }

            break;

          // From here most cases share one shape: the field's value plus the suffix is written
          // back, and nothing is sent to radioLink. Such an answer is only as current as the field
          // is when the request arrives.
          case var _ when request == EmbeddedStrings.ReadString(51638):

            radioLink.auxPort3.Write(AntennaTuner + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51650):

            radioLink.auxPort3.Write(agAudio + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68505):

            radioLink.auxPort3.Write(anAntenna + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51664):

            radioLink.auxPort3.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51678):

            radioLink.auxPort3.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51690):

            radioLink.auxPort3.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51706):

            radioLink.auxPort3.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68514):

            // Fixed replies like this one are written exactly as ReadString returns them, with no
            // suffix appended.
            radioLink.auxPort3.Write(EmbeddedStrings.ReadString(68960));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51756):

            radioLink.auxPort3.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51789):

            radioLink.auxPort3.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51800):

            // Replies with coContourAPF, the same field the first contour case uses; two different
            // requests share it here.
            radioLink.auxPort3.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51839):

            radioLink.auxPort3.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(67792):

            radioLink.auxPort3.Write(ctcssTone + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51851):

            // Uses the same prefix-field-suffix frame as the auto VFO A push, and the B case below
            // mirrors it with fbFrequency.
            radioLink.auxPort3.Write(EmbeddedStrings.ReadString(40905) + faFrequency +
                                     EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51858):

            radioLink.auxPort3.Write(EmbeddedStrings.ReadString(42166) + fbFrequency +
                                     EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68521):

            radioLink.auxPort3.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51865):

            radioLink.auxPort3.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51877):

            // When isConnected is true, one substring of ftSplit is replaced before sending.
            // Otherwise ftSplit is sent unchanged, with the suffix in both cases.
            if (isConnected)
            {
              var splitReply = ftSplit.Replace(EmbeddedStrings.ReadString(131390),
                EmbeddedStrings.ReadString(51884));
              radioLink.auxPort3.Write(splitReply + EmbeddedStrings.ReadString(18086));
            }
            else
            {
              radioLink.auxPort3.Write(ftSplit + EmbeddedStrings.ReadString(18086));
            }

            break;

          case var _ when request == EmbeddedStrings.ReadString(51889):

            radioLink.auxPort3.Write(AgcMode + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52726):

            // Maps CurrentMode onto one of four fixed replies by exact comparison. Any value that
            // matches none of the three strings, including null, gets the last reply, so every
            // request of this kind is answered.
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

          case var _ when request == EmbeddedStrings.ReadString(51912):

            radioLink.auxPort3.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51940):

            radioLink.auxPort3.Write(isIFShift + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52016):

            radioLink.auxPort3.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51954):

            radioLink.auxPort3.Write(krKeyer + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52028):

            radioLink.auxPort3.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52040):

            radioLink.auxPort3.Write(lkLock + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51617):

            radioLink.auxPort3.Write(mdCached + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52052):

            radioLink.auxPort3.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
            break;

          // Two stacked guards share one body, so either request returns mlMonitorStatus.
          case var _ when request == EmbeddedStrings.ReadString(52075):
          case var _ when request == EmbeddedStrings.ReadString(52089):

            radioLink.auxPort3.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52098):

            radioLink.auxPort3.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52122):

            radioLink.auxPort3.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52136):

            radioLink.auxPort3.Write(nbStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52150):

            radioLink.auxPort3.Write(nlLevel + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52164):

            radioLink.auxPort3.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51605):

            radioLink.auxPort3.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52192):

            radioLink.auxPort3.Write(PreAmp + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52206):

            radioLink.auxPort3.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68537):

            radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69105));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52220):

            radioLink.auxPort3.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
            break;

          // Stacked guards again: both requests are answered with plProcessorLevel.
          case var _ when request == EmbeddedStrings.ReadString(68546):
          case var _ when request == EmbeddedStrings.ReadString(68555):

            radioLink.auxPort3.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68564):

            radioLink.auxPort3.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52244):

            // This request also gets prProcessorStatus, as the earlier processor case does.
            radioLink.auxPort3.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52258):

            radioLink.auxPort3.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68593):

            radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69121));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52267):

            radioLink.auxPort3.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68600):

            radioLink.auxPort3.Write(rfRoofingFilter + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52281):

            radioLink.auxPort3.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52318):

            radioLink.auxPort3.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
            break;

          // These nine cases differ from the rest. The request is first sent to radioLink, and
          // after a fixed 50 ms pause the matching riRadioInformation field is written back.
          // Nothing here checks that the field changed during the pause, so the client gets
          // whatever value it holds at that moment.
          case var _ when request == EmbeddedStrings.ReadString(52295):

            // The guard guarantees request equals this string, so the line forwarded is the one
            // just received, suffix included.
            radioLink.SendCommand(EmbeddedStrings.ReadString(52295), true);
            Thread.Sleep(50);
            radioLink.auxPort3.Write(riRadioInformation_0 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68675):

            radioLink.SendCommand(EmbeddedStrings.ReadString(68675), true);
            Thread.Sleep(50);
            radioLink.auxPort3.Write(riRadioInformation_1 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68684):

            radioLink.SendCommand(EmbeddedStrings.ReadString(68684), true);
            Thread.Sleep(50);
            radioLink.auxPort3.Write(riRadioInformation_2 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68693):

            radioLink.SendCommand(EmbeddedStrings.ReadString(68693), true);
            Thread.Sleep(50);
            radioLink.auxPort3.Write(riRadioInformation_3 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68702):

            radioLink.SendCommand(EmbeddedStrings.ReadString(68702), true);
            Thread.Sleep(50);
            radioLink.auxPort3.Write(riRadioInformation_4 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68711):

            radioLink.SendCommand(EmbeddedStrings.ReadString(68711), true);
            Thread.Sleep(50);
            radioLink.auxPort3.Write(riRadioInformation_5 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68720):

            radioLink.SendCommand(EmbeddedStrings.ReadString(68720), true);
            Thread.Sleep(50);
            radioLink.auxPort3.Write(riRadioInformation_6 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68729):

            radioLink.SendCommand(EmbeddedStrings.ReadString(68729), true);
            Thread.Sleep(50);
            radioLink.auxPort3.Write(riRadioInformation_7 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(211150):

            // The last of the forwarded cases; its field and string key follow the same pattern as
            // the eight before it.
            radioLink.SendCommand(EmbeddedStrings.ReadString(211150), true);
            Thread.Sleep(50);
            radioLink.auxPort3.Write(riRadioInformation_8 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52332):

            // The read-meter cases answer from rmReadMeter_0 through rmReadMeter_9 only. Unlike
            // the forwarded cases above, they never send anything to radioLink.
            radioLink.auxPort3.Write(rmReadMeter_0 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52346):

            radioLink.auxPort3.Write(rmReadMeter_1 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52355):

            radioLink.auxPort3.Write(rmReadMeter_2 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52367):

            radioLink.auxPort3.Write(rmReadMeter_3 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52376):

            radioLink.auxPort3.Write(rmReadMeter_4 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52385):

            radioLink.auxPort3.Write(rmReadMeter_5 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52394):

            radioLink.auxPort3.Write(rmReadMeter_6 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52403):

            radioLink.auxPort3.Write(rmReadMeter_7 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52412):

            radioLink.auxPort3.Write(rmReadMeter_8 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(211159):

            radioLink.auxPort3.Write(rmReadMeter_9 + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52421):

            // Everything from here to the sub cases goes back to plain field replies.
            radioLink.auxPort3.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52433):

            radioLink.auxPort3.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52463):

            radioLink.auxPort3.Write(scScan + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52475):

            radioLink.auxPort3.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52487):

            radioLink.auxPort3.Write(shWidth + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52512):

            radioLink.auxPort3.Write(smSMeter + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52526):

            radioLink.auxPort3.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52540):

            radioLink.auxPort3.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(51631):

            radioLink.auxPort3.Write(txSet + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52552):

            radioLink.auxPort3.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52588):

            radioLink.auxPort3.Write(voxDelay + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52576):

            radioLink.auxPort3.Write(voxGain + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(67704):

            radioLink.auxPort3.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52564):

            radioLink.auxPort3.Write(voxStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(52600):

            radioLink.auxPort3.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68747):

            // The sub cases mirror the main ones above, each answered from the matching Sub field
            // with the shared suffix. No radio traffic happens.
            radioLink.auxPort3.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68756):

            radioLink.auxPort3.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68765):

            radioLink.auxPort3.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68774):

            radioLink.auxPort3.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68785):

            radioLink.auxPort3.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68796):

            radioLink.auxPort3.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68807):

            radioLink.auxPort3.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68818):

            // Like the main contour pair, this sub request is answered with coSubContourAPF, the
            // same field as the first sub contour case.
            radioLink.auxPort3.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68829):

            radioLink.auxPort3.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68838):

            radioLink.auxPort3.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68847):

            radioLink.auxPort3.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68856):

            radioLink.auxPort3.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68865):

            radioLink.auxPort3.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68874):

            radioLink.auxPort3.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68883):

            radioLink.auxPort3.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68892):

            radioLink.auxPort3.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68901):

            radioLink.auxPort3.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(211573):

            radioLink.auxPort3.Write(rfSubRoofingFilter + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68910):

            radioLink.auxPort3.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68919):

            radioLink.auxPort3.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68928):

            radioLink.auxPort3.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68937):

            radioLink.auxPort3.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68946):

            radioLink.auxPort3.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
            break;

          case var _ when request == EmbeddedStrings.ReadString(68955):

            // Another fixed reply written exactly as ReadString returns it, with no suffix added.
            radioLink.auxPort3.Write(EmbeddedStrings.ReadString(69130));
            break;

          case var _ when request == EmbeddedStrings.ReadString(131383):

            // Returns ftSplit unchanged whatever isConnected is, unlike the earlier split case,
            // which rewrites it when connected.
            radioLink.auxPort3.Write(ftSplit + EmbeddedStrings.ReadString(18086));
            break;

          // Requests no case matched land here. The tests below are substring and length checks on
          // the suffixed request, applied in order.
          default:

            // A request containing this string gets no reply and is not forwarded.
            if (request.Contains(EmbeddedStrings.ReadString(69135)))
            {
              break;
            }

            // Length counts the appended suffix as well. Only suffixed lengths of exactly 9 or 6
            // take these two branches, and both do the same thing: forward, wait LargeStep, and
            // reply with returnedEXData. A request with this substring at any other length falls
            // through to the checks that follow.
            if (request.Contains(EmbeddedStrings.ReadString(51583)) && request.Length == 9)
            {
              radioLink.SendCommand(request, true);
              Thread.Sleep(LargeStep);
              radioLink.auxPort3.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
            }
            else if (request.Contains(EmbeddedStrings.ReadString(51583)) && request.Length == 6)
            {
              // Same handling as the length-9 branch. The reply is whatever returnedEXData holds
              // after the pause; nothing confirms it came from this request.
              radioLink.SendCommand(request, true);
              Thread.Sleep(LargeStep);
              radioLink.auxPort3.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
            }
            else if (request.Contains(EmbeddedStrings.ReadString(40213)) &&
                     Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
            {
              // Reached only when ConnectionType equals the given setting string. Only these two
              // exact requests cause an action; any other request in this branch is neither
              // answered nor forwarded.
              if (request == EmbeddedStrings.ReadString(40800))
              {
                // Calls QueryPower in place of forwarding the raw request.
                radioLink.QueryPower();
              }

              if (request == EmbeddedStrings.ReadString(40791))
              {
                // Calls PowerOn in place of forwarding the raw request. The two checks are
                // independent ifs, but a request can equal only one of the strings.
                radioLink.PowerOn();
              }
            }
            else
            {
              // Any remaining request is passed to radioLink as received, suffix included. The
              // client gets no reply from this loop.
              radioLink.SendCommand(request, true);
            }

            break;
        }
      }
      catch (Exception)
      {
        // Every exception type is caught here, including ReadLine timeouts and write failures. If
        // the port is still open the pass is dropped and the loop continues, so a failed request
        // gets no reply.
        if (!radioLink.IsPortOpen)
        {
          // Leaves the while loop, ending the method even if IsActive is still true.
          break;
        }
      }
    }
  }
}

}
