/*
 * Runs a polling loop, for as long as IsActive stays true, that services the auxPort of radioLink.
 * When any of five auto options in the application settings is on, each pass writes the selected
 * cached radio values out on that port and then waits Aux1AutoRate milliseconds. When all five are
 * off, each pass reads one line from the port and handles it in one of several ways: it replies
 * from a cached field, sends a fixed reply, passes the line to the radio through SendCommand,
 * starts statusTimer, or calls the power methods. Apart from starting statusTimer, the method only
 * reads shared form state such as faFrequency, mdMode and the riRadioInformation and rmReadMeter
 * fields.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {
        /// <summary>
        /// Blocks its caller for the whole life of the loop, because each pass either sleeps or
        /// waits inside ReadLine. It returns in only two ways: IsActive is false when the loop
        /// condition is tested, or an exception is caught at a moment when radioLink.IsPortOpen
        /// reports false. Most replies end with the string read at 18086. The fixed replies are
        /// written exactly as stored, with nothing appended.
        /// </summary>
        public void PollAuxPort4()
        {
            // Declared outside the loop and overwritten by every ReadLine, so a value never
            // carries from one pass into the handling of the next line.
            string input;

            // The condition is checked once per pass only. A pass that is waiting in ReadLine or
            // sleeping does not see IsActive change until that call returns or throws, so stopping
            // can lag by one read or one full push cycle.
            while (IsActive == true)
            {
                // All five flags are read from settings again on every pass. Changing an option
                // switches between push mode and request mode starting with the next pass, with no
                // restart needed. These reads sit outside the try, so any failure here is not
                // handled by the catch at the bottom.
                bool autoVFOAActive = ElmeLix.Properties.Settings.Default.Aux1AutoVFOA;
                bool autoVFOBActive = ElmeLix.Properties.Settings.Default.Aux1AutoVFOB;
                bool autoBandActive = ElmeLix.Properties.Settings.Default.Aux1AutoBand;
                bool autoInfoActive = ElmeLix.Properties.Settings.Default.Aux1AutoInf;
                // This flag controls only the padded-frequency message built further down. It
                // still counts toward putting the pass into push mode, just like the four Aux1
                // flags.
                bool autoSDA00Active = ElmeLix.Properties.Settings.Default.AutoSDA100;
                // Sets the pause, in milliseconds, at the end of each push pass. The conversion
                // runs outside the try. If Convert.ToInt32 rejects the stored value, the exception
                // leaves this method and is not swallowed by the catch below.
                int autoRate = (Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux1AutoRate));

                // Covers every port write, every ReadLine, every SendCommand and each string
                // operation in both modes. A failure anywhere in a pass jumps straight to the
                // catch, and the rest of that pass, including any remaining sleeps, is skipped.
                try
                {
                    // When the link reports the port closed, the pass does nothing. The loop then
                    // returns to its top, reads the settings again and checks again, without
                    // writing, reading or sleeping.
                    if (radioLink.IsPortOpen == true)
                    {
                        // The single bar operators evaluate all five locals. Because these are
                        // plain booleans, the result is the same as with ||. If even one flag is
                        // true, the pass is a push pass and nothing is read from the port. Only
                        // when all five are false does the request branch read input.
                        if (autoVFOAActive | autoVFOBActive | autoBandActive | autoInfoActive | autoSDA00Active)
                        {
                            // The push messages always go out in a fixed order when enabled: VFO
                            // A, VFO B, band, info, then the padded frequency message. Each of the
                            // first four is followed by a LargeStep sleep, so a peer receives them
                            // spaced apart instead of as one burst.
                            if (autoVFOAActive == true)
                            {
                                // Uses the same prefix 40905, faFrequency and suffix as the reply
                                // to the 51851 request in the switch below, so a pushed VFO A
                                // value looks exactly like a polled one.
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                                // Each enabled message adds one LargeStep to the pass. For
                                // example, with VFO A, VFO B and info on, if LargeStep were 100
                                // and autoRate 500, a pass would take about 3×100 + 500 = 800 ms
                                // plus write time.
                                System.Threading.Thread.Sleep(LargeStep);
                            }
                            if (autoVFOBActive == true)
                            {
                                // Mirrors the VFO A push, using prefix 42166 and fbFrequency. It
                                // matches the reply sent for the 51858 request.
                                radioLink.auxPort.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                                System.Threading.Thread.Sleep(LargeStep);
                            }
                            if (autoBandActive == true)
                            {
                                // bnBand is sent with no prefix, so the cached field itself must
                                // already hold the complete message body.
                                radioLink.auxPort.Write(bnBand + EmbeddedStrings.ReadString(18086));
                                System.Threading.Thread.Sleep(LargeStep);
                            }
                            if (autoInfoActive == true)
                            {
                                // ifGeneralInfo is sent as is, the same form as the reply to the
                                // 51912 request.
                                radioLink.auxPort.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                                System.Threading.Thread.Sleep(LargeStep);
                            }

                            // This message is built fresh on every pass from faFrequency and
                            // mdMode, instead of being taken from a single cached field.
                            if (autoSDA00Active == true)
                            {
                                // PadLeft(11, '0') widens the frequency to exactly 11 characters;
                                // for example, "14074000" becomes "00014074000". A value already
                                // 11 or more characters long is left unchanged.
                                // mdMode.Substring(1, 1) takes the second character only, so
                                // mdMode must hold at least two characters. A shorter or null
                                // mdMode throws, and the catch then skips the autoRate pause for
                                // that pass.
                                string formattedFreq = EmbeddedStrings.ReadString(51919) + faFrequency.PadLeft(11, '0') + EmbeddedStrings.ReadString(68432) + mdMode.Substring(1, 1) + EmbeddedStrings.ReadString(68465);
                                // Unlike the other four push messages, this one has no LargeStep
                                // sleep after it. The autoRate sleep below follows immediately.
                                radioLink.auxPort.Write(formattedFreq + EmbeddedStrings.ReadString(18086));
                            }

                            // Paces the whole push cycle. With autoRate 1000, the selected values
                            // repeat about once a second plus the LargeStep pauses. Thread.Sleep
                            // treats 0 as a yield and -1 as an infinite wait, and it throws for
                            // other negative values; that exception would be caught below.
                            System.Threading.Thread.Sleep(autoRate);
                        }
                        else
                        {

                            // ReadLine waits until a full line arrives and returns it without the
                            // line terminator. The suffix read at 18086 is then appended, so every
                            // case below is compared against the line plus that suffix, and so is
                            // the text forwarded to the radio in the default branch. Whatever
                            // ReadLine throws goes to the catch; while the port is still open, the
                            // loop simply reads again.
                            input = radioLink.auxPort.ReadLine() + EmbeddedStrings.ReadString(18086);

                            // Each case uses a when guard that compares the whole line for
                            // equality. The guards are tested from the top down, and the first
                            // match wins. Every guard calls EmbeddedStrings.ReadString afresh, so
                            // a line that matches nothing costs one lookup per case before it
                            // reaches default.
                            switch (input)
                            {
                                // This request gets a fixed reply, the string at 51034, written
                                // with no suffix appended.
                                case string _ when input == EmbeddedStrings.ReadString(68480):
                                    {
                                        radioLink.auxPort.Write(EmbeddedStrings.ReadString(51034));
                                        break;
                                    }

                                // This is the same string that the case above sends back. If the
                                // peer echoes it, the line is matched here and silently dropped,
                                // instead of falling to default and being forwarded to the radio
                                // through SendCommand.
                                case string _ when input == EmbeddedStrings.ReadString(51034):
                                    {
                                        break;
                                    }

                                // Sends no reply. It only makes sure statusTimer is running, and
                                // the Enabled check stops an already running timer from being
                                // started again.
                                case string _ when input == EmbeddedStrings.ReadString(68487):
                                    {
                                        if (!statusTimer.Enabled)
                                        {
                                            statusTimer.Enabled = true;
                                            statusTimer.Start();
                                        }
                                        break;
                                    }

                                // A second request string with the same effect as the one above:
                                // it starts statusTimer if it is stopped and sends nothing back.
                                case string _ when input == EmbeddedStrings.ReadString(68496):
                                    {
                                        if (!statusTimer.Enabled)
                                        {
                                            statusTimer.Enabled = true;
                                            statusTimer.Start();
                                        }
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51638):
                                    {
                                        // From here on, most cases follow one pattern. The request
                                        // is answered straight from a cached form field plus the
                                        // suffix, and the radio is not queried, so the reply
                                        // reflects whatever value that field held when the line
                                        // arrived.
                                        radioLink.auxPort.Write(AntennaTuner + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51650):
                                    {
                                        radioLink.auxPort.Write(agAudio + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68505):
                                    {
                                        radioLink.auxPort.Write(anAntenna + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51664):
                                    {
                                        radioLink.auxPort.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51678):
                                    {
                                        radioLink.auxPort.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51690):
                                    {
                                        radioLink.auxPort.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51706):
                                    {
                                        // This case replies with bpManualNotchLevel, a field
                                        // separate from the bpManualNotch used in the case above,
                                        // so the two requests can return different values.
                                        radioLink.auxPort.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68514):
                                    {
                                        // This request is answered with the fixed string at 68960,
                                        // written exactly as stored, with no suffix and no cached
                                        // field.
                                        radioLink.auxPort.Write(EmbeddedStrings.ReadString(68960));
                                        
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51756):
                                    {
                                        // Answered from coContourAPF; the 51800 request below also
                                        // replies with coContourAPF, while the 51789 request
                                        // replies with coContourLevel.
                                        radioLink.auxPort.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51789):
                                    {
                                        radioLink.auxPort.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51800):
                                    {
                                        radioLink.auxPort.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51839):
                                    {
                                        radioLink.auxPort.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                // Sends back ctcssTone unchanged. Like the other cached replies,
                                // this request is not forwarded to the radio.
                                case string _ when input == EmbeddedStrings.ReadString(67792):
                                    {
                                        radioLink.auxPort.Write(ctcssTone + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51851):
                                    {
                                        // Produces the same text as the VFO A push message: prefix
                                        // 40905, then faFrequency, then the suffix.
                                        radioLink.auxPort.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51858):
                                    {
                                        // Produces the same text as the VFO B push message: prefix
                                        // 42166, then fbFrequency, then the suffix.
                                        radioLink.auxPort.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68521):
                                    {
                                        radioLink.auxPort.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51865):
                                    {
                                        radioLink.auxPort.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51877):
                                    {
                                        // The split reply depends on isConnected. When it is true,
                                        // the cached text is rewritten before it is sent.
                                        // Otherwise ftSplit goes out as is.
                                        if (isConnected == true)
                                        {
                                            // String.Replace returns a new string, so ftSplit
                                            // itself is unchanged. Every occurrence of the 131390
                                            // string becomes the 51884 string, and if there is
                                            // none, the text passes through untouched. A null
                                            // ftSplit throws here and ends the pass through the
                                            // catch.
                                            string tempToken = ftSplit.Replace(EmbeddedStrings.ReadString(131390), EmbeddedStrings.ReadString(51884));
                                            radioLink.auxPort.Write(tempToken + EmbeddedStrings.ReadString(18086));
                                        }
                                        else
                                        {
                                            // Sends ftSplit unmodified. This matches what the
                                            // 131383 request near the end of the switch always
                                            // sends, whatever isConnected holds.
                                            radioLink.auxPort.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                                        }
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51889):
                                    {
                                        radioLink.auxPort.Write(AgcMode + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52726):
                                    {
                                        // Picks one of four fixed replies by comparing CurrentMode
                                        // against three stored strings in turn. Any other value,
                                        // including null (string equality with null is just
                                        // false), gets the reply at 69090. None of the four
                                        // replies has the suffix appended.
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
                                        else
                                        {
                                            radioLink.auxPort.Write(EmbeddedStrings.ReadString(69090));
                                        }
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51912):
                                    {
                                        // Sends the same ifGeneralInfo text that the info push
                                        // message uses, so a polled reply and a pushed one are
                                        // identical.
                                        radioLink.auxPort.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51940):
                                    {
                                        radioLink.auxPort.Write(isIFShift + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52016):
                                    {
                                        radioLink.auxPort.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51954):
                                    {
                                        radioLink.auxPort.Write(krKeyer + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52028):
                                    {
                                        radioLink.auxPort.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52040):
                                    {
                                        radioLink.auxPort.Write(lkLock + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51617):
                                    {
                                        // Replies with mdCached, a different field from the mdMode
                                        // that the padded push message reads its second character
                                        // from.
                                        radioLink.auxPort.Write(mdCached + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52052):
                                    {
                                        radioLink.auxPort.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                // Two different request strings share this one handler through
                                // stacked case labels. Either one is answered with
                                // mlMonitorStatus.
                                case string _ when input == EmbeddedStrings.ReadString(52075):
                                case string _ when input == EmbeddedStrings.ReadString(52089):
                                    {
                                        radioLink.auxPort.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52098):
                                    {
                                        radioLink.auxPort.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52122):
                                    {
                                        radioLink.auxPort.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52136):
                                    {
                                        radioLink.auxPort.Write(nbStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52150):
                                    {
                                        radioLink.auxPort.Write(nlLevel + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52164):
                                    {
                                        radioLink.auxPort.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51605):
                                    {
                                        radioLink.auxPort.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52192):
                                    {
                                        radioLink.auxPort.Write(PreAmp + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52206):
                                    {
                                        radioLink.auxPort.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68537):
                                    {
                                        radioLink.auxPort.Write(EmbeddedStrings.ReadString(69105));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52220):
                                    {
                                        // Answered from the cached pcRequestPowerOut field. The
                                        // request is not passed to the radio.
                                        radioLink.auxPort.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                // Two request strings, 68546 and 68555, both reply with
                                // plProcessorLevel.
                                case string _ when input == EmbeddedStrings.ReadString(68546):
                                case string _ when input == EmbeddedStrings.ReadString(68555):
                                    {
                                        radioLink.auxPort.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                // This request and the 52244 request below both reply with
                                // prProcessorStatus; prEqualizerStatus is used only for the 52258
                                // request.
                                case string _ when input == EmbeddedStrings.ReadString(68564):
                                    {
                                        radioLink.auxPort.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52244):
                                    {
                                        radioLink.auxPort.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52258):
                                    {
                                        radioLink.auxPort.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68593):
                                    {
                                        // Another fixed reply, the string at 69121, written as
                                        // stored with no cached field behind it.
                                        radioLink.auxPort.Write(EmbeddedStrings.ReadString(69121));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52267):
                                    {
                                        radioLink.auxPort.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68600):
                                    {
                                        radioLink.auxPort.Write(rfRoofingFilter + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52281):
                                    {
                                        radioLink.auxPort.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52318):
                                    {
                                        radioLink.auxPort.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52295):
                                    {
                                        // Unlike the cached-only cases, this request is first
                                        // passed through to the radio with SendCommand. The method
                                        // then waits a fixed 50 ms and replies from
                                        // riRadioInformation_0, not from the value SendCommand
                                        // returned. That returned value is kept only in a local
                                        // that nothing reads.
                                        string ignoreout = radioLink.SendCommand(EmbeddedStrings.ReadString(52295), true);
                                        System.Threading.Thread.Sleep(50);
                                        // The reply reads the field after the pause, so it carries
                                        // whatever riRadioInformation_0 holds at that moment.
                                        radioLink.auxPort.Write(riRadioInformation_0 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(68675):
                                    {
                                        // This case follows the same pass-through, 50 ms wait and
                                        // cached-reply steps as above for riRadioInformation_1.
                                        // Here the SendCommand result is not stored at all, which
                                        // has the same effect.
                                        radioLink.SendCommand(EmbeddedStrings.ReadString(68675), true);
                                        System.Threading.Thread.Sleep(50);
                                        radioLink.auxPort.Write(riRadioInformation_1 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(68684):
                                    {
                                        string ignoreData2 = radioLink.SendCommand(EmbeddedStrings.ReadString(68684), true);
                                        System.Threading.Thread.Sleep(50);
                                        radioLink.auxPort.Write(riRadioInformation_2 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(68693):
                                    {
                                        string ignoreData3 = radioLink.SendCommand(EmbeddedStrings.ReadString(68693), true);
                                        System.Threading.Thread.Sleep(50);
                                        radioLink.auxPort.Write(riRadioInformation_3 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(68702):
                                    {
                                        string ignoreData4 = radioLink.SendCommand(EmbeddedStrings.ReadString(68702), true);
                                        System.Threading.Thread.Sleep(50);
                                        radioLink.auxPort.Write(riRadioInformation_4 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(68711):
                                    {
                                        string ignoreData5 = radioLink.SendCommand(EmbeddedStrings.ReadString(68711), true);
                                        System.Threading.Thread.Sleep(50);
                                        radioLink.auxPort.Write(riRadioInformation_5 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(68720):
                                    {
                                        radioLink.SendCommand(EmbeddedStrings.ReadString(68720), true);
                                        System.Threading.Thread.Sleep(50);
                                        radioLink.auxPort.Write(riRadioInformation_6 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(68729):
                                    {
                                        string igrDAta = radioLink.SendCommand(EmbeddedStrings.ReadString(68729), true);
                                        System.Threading.Thread.Sleep(50);
                                        radioLink.auxPort.Write(riRadioInformation_7 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(211150):
                                    {
                                        // The last of nine radio-information cases, indexes 0
                                        // through 8. Each one forwards its exact request text to
                                        // the radio before replying from its own
                                        // riRadioInformation field.
                                        string ig6 = radioLink.SendCommand(EmbeddedStrings.ReadString(211150), true);
                                        System.Threading.Thread.Sleep(50);
                                        radioLink.auxPort.Write(riRadioInformation_8 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }


                                case string _ when input == EmbeddedStrings.ReadString(52332):
                                    {
                                        // The ten meter requests, indexes 0 through 9, differ from
                                        // the radio-information group. They are answered only from
                                        // their rmReadMeter fields, with no pass-through to the
                                        // radio and no pause.
                                        radioLink.auxPort.Write(rmReadMeter_0 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(52346):
                                    {
                                        radioLink.auxPort.Write(rmReadMeter_1 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(52355):
                                    {
                                        radioLink.auxPort.Write(rmReadMeter_2 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(52367):
                                    {
                                        radioLink.auxPort.Write(rmReadMeter_3 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(52376):
                                    {
                                        radioLink.auxPort.Write(rmReadMeter_4 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(52385):
                                    {
                                        radioLink.auxPort.Write(rmReadMeter_5 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(52394):
                                    {
                                        radioLink.auxPort.Write(rmReadMeter_6 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(52403):
                                    {
                                        radioLink.auxPort.Write(rmReadMeter_7 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(52412):
                                    {
                                        radioLink.auxPort.Write(rmReadMeter_8 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }
                                case string _ when input == EmbeddedStrings.ReadString(211159):
                                    {
                                        radioLink.auxPort.Write(rmReadMeter_9 + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52421):
                                    {
                                        // Sends the cached rsRadioStatus text plus the suffix.
                                        radioLink.auxPort.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52433):
                                    {
                                        radioLink.auxPort.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52463):
                                    {
                                        radioLink.auxPort.Write(scScan + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52475):
                                    {
                                        radioLink.auxPort.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52487):
                                    {
                                        radioLink.auxPort.Write(shWidth + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52512):
                                    {
                                        radioLink.auxPort.Write(smSMeter + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52526):
                                    {
                                        radioLink.auxPort.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52540):
                                    {
                                        radioLink.auxPort.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(51631):
                                    {
                                        radioLink.auxPort.Write(txSet + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52552):
                                    {
                                        radioLink.auxPort.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52588):
                                    {
                                        radioLink.auxPort.Write(voxDelay + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52576):
                                    {
                                        radioLink.auxPort.Write(voxGain + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(67704):
                                    {
                                        radioLink.auxPort.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52564):
                                    {
                                        radioLink.auxPort.Write(voxStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(52600):
                                    {
                                        radioLink.auxPort.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68747):
                                    {
                                        // From here the Sub cases mirror the main-side ones above:
                                        // agSubAudio, anSubAntenna and so on each answer from
                                        // their own cached Sub field. The main and sub values are
                                        // kept in separate fields.
                                        radioLink.auxPort.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68756):
                                    {
                                        radioLink.auxPort.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68765):
                                    {
                                        radioLink.auxPort.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68774):
                                    {
                                        radioLink.auxPort.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68785):
                                    {
                                        radioLink.auxPort.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68796):
                                    {
                                        // Answered from coSubContourAPF, which the 68818 request
                                        // below also uses, while 68807 replies with
                                        // coSubContourLevel.
                                        radioLink.auxPort.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68807):
                                    {
                                        radioLink.auxPort.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68818):
                                    {
                                        radioLink.auxPort.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68829):
                                    {
                                        radioLink.auxPort.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68838):
                                    {
                                        radioLink.auxPort.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68847):
                                    {
                                        radioLink.auxPort.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68856):
                                    {
                                        radioLink.auxPort.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68865):
                                    {
                                        radioLink.auxPort.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68874):
                                    {
                                        radioLink.auxPort.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68883):
                                    {
                                        radioLink.auxPort.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68892):
                                    {
                                        radioLink.auxPort.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68901):
                                    {
                                        radioLink.auxPort.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(211573):
                                    {
                                        radioLink.auxPort.Write(rfSubRoofingFilter + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68910):
                                    {
                                        radioLink.auxPort.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68919):
                                    {
                                        radioLink.auxPort.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68928):
                                    {
                                        radioLink.auxPort.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68937):
                                    {
                                        radioLink.auxPort.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68946):
                                    {
                                        radioLink.auxPort.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                case string _ when input == EmbeddedStrings.ReadString(68955):
                                    {
                                        // A final fixed reply, the string at 69130, written as
                                        // stored.
                                        radioLink.auxPort.Write(EmbeddedStrings.ReadString(69130));
                                        break;
                                    }


                                case string _ when input == EmbeddedStrings.ReadString(131383):
                                    {
                                        // Always sends ftSplit unmodified. Unlike the 51877
                                        // request, this one has no isConnected check and no
                                        // replacement.
                                        radioLink.auxPort.Write(ftSplit + EmbeddedStrings.ReadString(18086));
                                        break;
                                    }

                                           


                                // Handles every line that no case matched. The checks run in order
                                // and only the first that applies takes effect. A line containing
                                // the 69135 string is dropped. Lines containing 51583 with a total
                                // length of 9 or 6 go to the radio and get a reply. Lines
                                // containing 40213 may trigger power calls. Anything else is
                                // forwarded to the radio with no reply.
                                default:
                                    {
                                        // This branch is empty on purpose: a line containing the
                                        // 69135 string is neither forwarded nor answered. Because
                                        // this test comes first, such a line is dropped even if it
                                        // would also match a later test.
                                        if (input.Contains(EmbeddedStrings.ReadString(69135)))
                                        {
                                        }
                                        else if (input.Contains(EmbeddedStrings.ReadString(51583)) & input.Length == 9)
                                        {
                                            // The length counts the appended suffix, so only the
                                            // two exact lengths, 9 and 6, take this path. A line
                                            // containing 51583 with any other length falls through
                                            // to the later checks. The SendCommand result is
                                            // ignored, and the reply comes from the shared
                                            // returnedEXData field instead.
                                            string tempInput = radioLink.SendCommand(input, true);
                                            // Waits LargeStep between the pass-through and the
                                            // reply, whereas the radio-information cases wait only
                                            // 50 ms.
                                            System.Threading.Thread.Sleep(LargeStep);
                                            // Sends returnedEXData as it stands after the pause.
                                            // If that field has not changed in time, the peer
                                            // receives the previous value.
                                            radioLink.auxPort.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
                                            input = "";

                                        } else if (input.Contains(EmbeddedStrings.ReadString(51583)) & input.Length == 6)
                                        {
                                            // This is the length-6 twin of the branch above, with
                                            // the same forward, pause and reply from
                                            // returnedEXData.
                                            string tempInput = radioLink.SendCommand(input, true);
                                            System.Threading.Thread.Sleep(LargeStep);
                                            radioLink.auxPort.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
                                            input = "";

                                        }

                                        else if (input.Contains(EmbeddedStrings.ReadString(40213)) && ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
                                        {

                                            // This branch runs only when the line contains 40213
                                            // and the ConnectionType setting equals the 51021
                                            // string; with any other connection type such lines
                                            // fall through to the generic forward below. Inside,
                                            // only two exact lines do anything: 40800 calls
                                            // QueryPower and 40791 calls PowerOn. Any other line
                                            // containing 40213 is dropped without reply.
                                            if (input == EmbeddedStrings.ReadString(40800))
                                            {
                                                radioLink.QueryPower();
                                            }

                                            // This is a separate if, not an else-if. Both exact
                                            // comparisons are tested, but one line can match at
                                            // most one of them.
                                            if (input == EmbeddedStrings.ReadString(40791))
                                            {
                                                radioLink.PowerOn();
                                            }
                                        }
                                        else
                                        {
                                            // Any line that nothing above claimed is passed
                                            // straight to the radio. Its result is discarded and
                                            // nothing is written back on the aux port.
                                            string ignoreData = radioLink.SendCommand(input, true); ;

                                        }
                                        break;
                                    }

                            }

                        }

                    }


                }
                catch (Exception ex)
                {
                    // Every exception from the pass lands here, whatever its type. If the port is
                    // still reported open, the error is dropped and the next pass starts at once,
                    // so a failing read or write is retried. If the port is reported closed, the
                    // loop is left.
                    if (radioLink.IsPortOpen == false)
                    {
                        // Leaves the while loop and so returns from PollAuxPort4. This and a false
                        // IsActive are the only two ways the method returns.
                        break;
                    }
                }
            }


        }


    }
}
