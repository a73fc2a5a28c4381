/*
 * Relays a radio's state to a device on a second serial port (auxPort5), either by pushing cached
 * values on a timer or by answering that device's requests one line at a time. RunAuxPollLoop is
 * meant to run on its own thread, since it blocks on ReadLine and Thread.Sleep, and it keeps going
 * while IsActive is true. Most replies come from the form's cached state fields, which other code
 * must keep current. Requests that cannot be answered from the cache are forwarded to the radio
 * through radioLink.SendCommand, and some of those replies are written back to auxPort5.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl {
	public partial class MainForm6:Form,IRecordStore {
		/// <summary>
		/// Each pass does one push cycle or handles one request. Any exception while the port is
		/// still open is swallowed and the loop continues. The method returns once IsActive is
		/// false or an exception occurs after the port has closed.
		/// </summary>
		public void RunAuxPollLoop() {
			// Settings are read again on every pass, so changing the auto flags or the rate takes
			// effect on the next cycle without restarting the loop.
			while(IsActive) {
				bool autoVfoA=ElmeLix.Properties.Settings.Default.Aux5AutoVFOA;
				bool autoVfoB=ElmeLix.Properties.Settings.Default.Aux5AutoVFOB;
				bool autoBand=ElmeLix.Properties.Settings.Default.Aux5AutoBand;
				bool autoInfo=ElmeLix.Properties.Settings.Default.Aux5AutoInf;
				// This conversion runs before the try block, so a setting that does not convert to
				// an int throws out of the method instead of reaching the catch below.
				int autoRate=Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux5AutoRate);
				try {
					// When the port is closed, no branch runs, and the loop goes straight to its
					// next pass.
					if(radioLink.IsPortOpen) {
						// Any one enabled flag switches the port into push mode. In push mode
						// auxPort5 is never read, so requests from the device go unanswered until
						// every flag is cleared.
						if(autoVfoA|autoVfoB|autoBand|autoInfo) {
							if(autoVfoA) {
								// Frames the cached VFO A frequency with the same prefix and
								// terminator as the reply to a VFO A request further down, so the
								// device sees identical data in push and request modes.
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(40905)+faFrequency+EmbeddedStrings.ReadString(18086));
								// Pauses between consecutive writes, so frames are not sent back
								// to back.
								Thread.Sleep(HundredMultiplier);
							}

							// VFO B is framed like VFO A but with its own prefix, matching the VFO
							// B request reply below.
							if(autoVfoB) {
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(42166)+fbFrequency+EmbeddedStrings.ReadString(18086));
								Thread.Sleep(HundredMultiplier);
							}

							if(autoBand) {
								// The band value is sent with only the terminator appended and no
								// prefix.
								radioLink.auxPort5.Write(bnBand+EmbeddedStrings.ReadString(18086));
								Thread.Sleep(HundredMultiplier);
							}

							if(autoInfo) {
								// Sends the cached general-info value, the same payload used to
								// answer the matching request below.
								radioLink.auxPort5.Write(ifGeneralInfo+EmbeddedStrings.ReadString(18086));
								Thread.Sleep(HundredMultiplier);
							}

							// Sets the cycle length. With VFO A and band enabled, one cycle takes
							// two write pauses of HundredMultiplier plus autoRate milliseconds.
							// With autoRate at 0, the only delay is those per-write pauses.
							Thread.Sleep(autoRate);
						} else {
							// ReadLine blocks until the device sends a full line and removes the
							// port's newline. Appending the terminator makes request match the
							// exact stored strings below, and the length checks further down count
							// that terminator.
							string request=radioLink.auxPort5.ReadLine()+EmbeddedStrings.ReadString(18086);
							// Branches are tried in order and the first match wins. Exact-equality
							// tests come first, and the Contains-based tests come last, so a
							// request that exactly equals a listed string never reaches the
							// substring checks.
							if(request==EmbeddedStrings.ReadString(68480)) {
								// Some requests are answered with a fixed reply string and not
								// with cached state.
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(51034));
							} else if(request==EmbeddedStrings.ReadString(51034)||request==EmbeddedStrings.ReadString(68528)) {
								// no reply
							} else if(request==EmbeddedStrings.ReadString(68487)||request==EmbeddedStrings.ReadString(68496)) {
								// Starts the auto-save timer only if it is not already running.
								// Repeated requests of either form leave it as it is.
								if(!autoSaveTimer.Enabled) {
									autoSaveTimer.Enabled=true;
									autoSaveTimer.Start();
								}
							} else if(request==EmbeddedStrings.ReadString(51638)) {
								// The cached-value replies below all share one pattern: write the
								// field followed by the terminator. If a field has not been set
								// yet, whatever it currently holds is what gets sent.
								radioLink.auxPort5.Write(AntennaTunerStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51650)) {
								radioLink.auxPort5.Write(agAudio+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68505)) {
								radioLink.auxPort5.Write(anAntenna+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51664)) {
								radioLink.auxPort5.Write(bcAutoNotch+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51678)) {
								radioLink.auxPort5.Write(biBreakIn+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51690)) {
								radioLink.auxPort5.Write(bpManualNotch+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51706)) {
								radioLink.auxPort5.Write(bpManualNotchLevel+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68514)) {
								// A fixed reply, written without the terminator, like the other
								// literal replies here.
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(68960));
							} else if(request==EmbeddedStrings.ReadString(51756)||request==EmbeddedStrings.ReadString(51800)) {
								// Two different request strings share the same cached reply.
								radioLink.auxPort5.Write(coContourAPF+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51789)) {
								radioLink.auxPort5.Write(coContourLevel+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51839)) {
								radioLink.auxPort5.Write(cwSideTone+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(67792)) {
								radioLink.auxPort5.Write(ctRepeaterTone+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(67806)) {
								radioLink.auxPort5.Write(cn00Response+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(67822)) {
								radioLink.auxPort5.Write(cn01Response+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51851)) {
								// The answer to a VFO A request uses the same framing as the VFO A
								// push frame above.
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(40905)+faFrequency+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51858)) {
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(42166)+fbFrequency+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68521)) {
								radioLink.auxPort5.Write(frFunctionRX+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51865)) {
								radioLink.auxPort5.Write(fsFastStep+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51877)) {
								radioLink.auxPort5.Write(ftSplit+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51889)) {
								radioLink.auxPort5.Write(Agc+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52726)) {
								// The mode reply is chosen by comparing CurrentMode against six
								// known values, each with its own fixed reply string. Any other
								// mode, including null, gets the fallback reply in the else
								// branch.
								if(CurrentMode==EmbeddedStrings.ReadString(42068)) {
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(68971));
								} else if(CurrentMode==EmbeddedStrings.ReadString(68986)) {
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69015));
								} else if(CurrentMode==EmbeddedStrings.ReadString(42041)) {
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69030));
								} else if(CurrentMode==EmbeddedStrings.ReadString(20266)) {
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69045));
								} else if(CurrentMode==EmbeddedStrings.ReadString(20245)) {
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69060));
								} else if(CurrentMode==EmbeddedStrings.ReadString(19780)) {
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69075));
								} else {
									// This fallback covers every CurrentMode value not matched
									// above.
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69090));
								}
							} else if(request==EmbeddedStrings.ReadString(51912)) {
								radioLink.auxPort5.Write(ifGeneralInfo+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51940)) {
								radioLink.auxPort5.Write(isIFShift+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52016)) {
								radioLink.auxPort5.Write(kpKeyerPitch+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51954)) {
								radioLink.auxPort5.Write(krKeyer+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52028)) {
								radioLink.auxPort5.Write(ksKeyerSpeed+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52040)) {
								radioLink.auxPort5.Write(lkLock+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51617)) {
								// Replies from the cached mode field mdCached and not from mdMode.
								// The branch below tests mdMode.
								radioLink.auxPort5.Write(mdCached+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52052)) {
								radioLink.auxPort5.Write(mgMicGain+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52075)||request==EmbeddedStrings.ReadString(52089)) {
								radioLink.auxPort5.Write(mlMonitorStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52098)) {
								radioLink.auxPort5.Write(mxMoxStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52122)) {
								radioLink.auxPort5.Write(naNarrowStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52136)) {
								radioLink.auxPort5.Write(nbStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52150)) {
								radioLink.auxPort5.Write(nlLevel+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52164)) {
								radioLink.auxPort5.Write(nrNoiseReductionStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51605)) {
								radioLink.auxPort5.Write(oiOppositeBandInfo+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52192)) {
								radioLink.auxPort5.Write(PreAmp+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52206)) {
								radioLink.auxPort5.Write(pbPlayBack+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68537)) {
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69105));
							} else if(request==EmbeddedStrings.ReadString(52220)) {
								radioLink.auxPort5.Write(pcRequestPowerOut+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68546)||request==EmbeddedStrings.ReadString(68555)) {
								radioLink.auxPort5.Write(plProcessorLevel+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68564)||request==EmbeddedStrings.ReadString(52244)) {
								radioLink.auxPort5.Write(prProcessorStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52258)) {
								radioLink.auxPort5.Write(prEqualizerStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68571)||request==EmbeddedStrings.ReadString(68582)) {
								// Either request form is forwarded to the radio only when mdMode
								// equals one of seven listed values. In every other mode the
								// request is dropped and nothing is written back.
								bool modeMatches=mdMode==EmbeddedStrings.ReadString(23438)||mdMode==EmbeddedStrings.ReadString(23443)||mdMode==EmbeddedStrings.ReadString(23453)||mdMode==EmbeddedStrings.ReadString(23458)||mdMode==EmbeddedStrings.ReadString(39811)||mdMode==EmbeddedStrings.ReadString(39821)||mdMode==EmbeddedStrings.ReadString(69116);
								if(modeMatches) {
									// The forwarded result is not read here, so the device gets no
									// reply from this branch.
									radioLink.SendCommand(request,true);
								}
							} else if(request==EmbeddedStrings.ReadString(68593)) {
								// A fixed reply with no cached data.
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69121));
							} else if(request==EmbeddedStrings.ReadString(52267)) {
								radioLink.auxPort5.Write(raAttenuator+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68600)||request==EmbeddedStrings.ReadString(68609)||request==EmbeddedStrings.ReadString(68620)||request==EmbeddedStrings.ReadString(68631)||request==EmbeddedStrings.ReadString(68642)||request==EmbeddedStrings.ReadString(68653)||request==EmbeddedStrings.ReadString(68664)||request==EmbeddedStrings.ReadString(68955)) {
								// All eight of these request strings get the same fixed reply.
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69130));
							} else if(request==EmbeddedStrings.ReadString(52281)) {
								radioLink.auxPort5.Write(rgRFGain+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52318)) {
								radioLink.auxPort5.Write(nrNoiseReductionLevel+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52295)) {
								radioLink.auxPort5.Write(RadioInformation+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68675)) {
								radioLink.auxPort5.Write(RadioInformation1+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68684)) {
								radioLink.auxPort5.Write(RadioInformation2+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68693)) {
								radioLink.auxPort5.Write(RadioInformation3+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68702)) {
								radioLink.auxPort5.Write(RadioInformation4+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68711)) {
								radioLink.auxPort5.Write(RadioInformation5+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68720)) {
								radioLink.auxPort5.Write(RadioInformation6+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68729)) {
								radioLink.auxPort5.Write(RadioInformation7+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68738)) {
								radioLink.auxPort5.Write(riRadioInformation_A+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52332)) {
								radioLink.auxPort5.Write(ReadMeter0+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52346)) {
								radioLink.auxPort5.Write(ReadMeter1+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52355)||request==EmbeddedStrings.ReadString(52367)||request==EmbeddedStrings.ReadString(52376)||request==EmbeddedStrings.ReadString(52385)||request==EmbeddedStrings.ReadString(52394)||request==EmbeddedStrings.ReadString(52403)||request==EmbeddedStrings.ReadString(52412)) {
								// These requests are not cached. They are sent to the radio with
								// false as the second argument, and the returned string is relayed
								// back to the device with the terminator added.
								string reply=radioLink.SendCommand(request,false);
								// If SendCommand returns null, string concatenation treats it as
								// empty, so only the terminator is written.
								radioLink.auxPort5.Write(reply+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52421)) {
								radioLink.auxPort5.Write(rsRadioStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52433)) {
								radioLink.auxPort5.Write(rtClarifierStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52463)) {
								radioLink.auxPort5.Write(scScan+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52475)) {
								radioLink.auxPort5.Write(sdQSKDelay+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52487)) {
								radioLink.auxPort5.Write(shWidth+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52512)) {
								radioLink.auxPort5.Write(smSMeter+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52526)) {
								radioLink.auxPort5.Write(sqSquelch+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52540)) {
								radioLink.auxPort5.Write(tsTXWStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(51631)) {
								radioLink.auxPort5.Write(txSet+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52552)) {
								radioLink.auxPort5.Write(ulUnlockPLLStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52588)) {
								radioLink.auxPort5.Write(voxDelay+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52576)) {
								radioLink.auxPort5.Write(voxGain+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(67704)) {
								radioLink.auxPort5.Write(vsVFOSelect+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52564)) {
								radioLink.auxPort5.Write(voxStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(52600)) {
								radioLink.auxPort5.Write(xtClarifierStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68747)) {
								radioLink.auxPort5.Write(agSubAudio+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68756)) {
								radioLink.auxPort5.Write(anSubAntenna+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68765)) {
								radioLink.auxPort5.Write(bcSubAutoNotch+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68774)) {
								radioLink.auxPort5.Write(bpSubManualNotch+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68785)) {
								radioLink.auxPort5.Write(bpSubManualNotchLevel+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68796)||request==EmbeddedStrings.ReadString(68818)) {
								radioLink.auxPort5.Write(coSubContourAPF+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68807)) {
								radioLink.auxPort5.Write(coSubContourLevel+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68829)) {
								radioLink.auxPort5.Write(gtSubAGC+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68838)) {
								radioLink.auxPort5.Write(isIFSubShift+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68847)) {
								radioLink.auxPort5.Write(mdSubCached+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68856)) {
								radioLink.auxPort5.Write(naSubNarrowStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68865)) {
								radioLink.auxPort5.Write(nbSubStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68874)) {
								radioLink.auxPort5.Write(nlSubLevel+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68883)) {
								radioLink.auxPort5.Write(nrNoiseReductionSubStatus+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68892)) {
								radioLink.auxPort5.Write(paSubPreAmp+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68901)) {
								radioLink.auxPort5.Write(raSubAttenuator+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68910)) {
								radioLink.auxPort5.Write(rgSubRFGain+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68919)) {
								radioLink.auxPort5.Write(nrNoiseReductionSubLevel+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68928)) {
								radioLink.auxPort5.Write(shSubWidth+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68937)) {
								radioLink.auxPort5.Write(smSubSMeter+EmbeddedStrings.ReadString(18086));
							} else if(request==EmbeddedStrings.ReadString(68946)) {
								radioLink.auxPort5.Write(sqSubSquelch+EmbeddedStrings.ReadString(18086));
							} else if(request.Contains(EmbeddedStrings.ReadString(69135))) {
								// ignored
							} else if(request.Contains(EmbeddedStrings.ReadString(51583))&&request.Length==6&&CurrentMode==EmbeddedStrings.ReadString(20245)) {
								// Forwarded only when the request, terminator included, is exactly
								// 6 characters and CurrentMode matches. Otherwise it falls through
								// to the later branches.
								string reply=radioLink.SendCommand(request,false);
								radioLink.auxPort5.Write(reply+EmbeddedStrings.ReadString(18086));
							} else if(request.Contains(EmbeddedStrings.ReadString(51583))&&request.Length==9&&CurrentMode==EmbeddedStrings.ReadString(19780)) {
								// Same substring as the branch above, but for 9-character requests
								// in a different CurrentMode. The two branches differ only in that
								// length and mode pair.
								string reply=radioLink.SendCommand(request,false);
								radioLink.auxPort5.Write(reply+EmbeddedStrings.ReadString(18086));
							} else if(request.Contains(EmbeddedStrings.ReadString(40213))&&ElmeLix.Properties.Settings.Default.ConnectionType==EmbeddedStrings.ReadString(51021)) {
								// Inside this branch, a request equal to neither exact string
								// matches no inner test and produces no action and no reply.
								if(request==EmbeddedStrings.ReadString(40800)) {
									radioLink.QueryPower();
								}

								if(request==EmbeddedStrings.ReadString(40791)) {
									radioLink.PowerOn();
								}
							} else {
								// Swapping is rewritten only when both flags are set. Either flag
								// being false forwards the request unchanged.
								if(radioLink.SwapVfoEnabled) {
									if(radioLink.SwapVfoActive) {
										// Only requests containing the VFO A prefix with a total
										// length of 11 or 12, terminator included, are rewritten.
										// Every other request passes through unchanged.
										if(request.Contains(EmbeddedStrings.ReadString(40905))&&(request.Length==11||request.Length==12)) {
											// Replace changes every occurrence of the first string
											// in the request, not only the first one.
											request=request.Replace(EmbeddedStrings.ReadString(54775),EmbeddedStrings.ReadString(54778));
										}
									}
								}

								// The catch-all path forwards anything not handled above to the
								// radio and discards the result, so the device gets no reply.
								radioLink.SendCommand(request,true);
							}
						}
					}
				} catch(Exception) {
					// An exception while the port is still open, such as from a failed write or
					// read, is ignored, and the loop tries again on the next pass.
					if(!radioLink.IsPortOpen) {
						// A closed port at the time of an exception ends the loop, so a port
						// closed from outside stops this method.
						return;
					}
				}
			}
		}
	}
}
