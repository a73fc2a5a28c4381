/*
 * Relays data between radioLink and a device on radioLink.auxPort4 as a loop that runs while
 * IsActive is true. Each pass rereads four auto-report switches and a rate from the application
 * settings. If any switch is on, the loop pushes the chosen cached values out at that rate;
 * otherwise it blocks for one line from auxPort4 and answers it. Most requests are answered from
 * fields cached on the form, some are first passed to radioLink.SendCommand, and unmatched lines
 * go through SendCommand unchanged. Field-based replies share one suffix string, and an exception
 * ends the loop only once radioLink reports its port closed.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ElmeLix;

namespace RadioControl
{
	public partial class MainForm8 : Form, IRecordStore
	{
		/// <summary>
		/// Blocking loop for a worker thread, since Thread.Sleep and the blocking ReadLine would
		/// stall any thread that calls it. It returns only when IsActive is false at the top of a
		/// pass, or when an exception is caught while radioLink.IsPortOpen is false.
		/// </summary>
		public void RunAuxPollLoop()
		{
			// IsActive is tested once per pass, so a pass that is blocked in ReadLine or sleeping
			// sees a change only after that call returns.
			while (IsActive)
			{
				// The settings are read again on every pass, so switching auto reports on or off
				// while the loop runs takes effect on the next cycle.
				bool m = ElmeLix.Properties.Settings.Default.Aux4AutoVFOA;
				bool ac = ElmeLix.Properties.Settings.Default.Aux4AutoVFOB;
				bool ad = ElmeLix.Properties.Settings.Default.Aux4AutoBand;
				bool ae = ElmeLix.Properties.Settings.Default.Aux4AutoInf;
				// Aux4AutoRate is the extra pause in milliseconds after each push cycle. It is
				// handed straight to Thread.Sleep further down.
				int af = Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux4AutoRate);
				try
				{
					{
						// While radioLink reports its port closed, nothing is read or written; the
						// pass ends and the while condition is tested again at once.
						if (radioLink.IsPortOpen)
						{
							// The OR of the four switches picks the mode. Any switch on selects
							// push mode (case true), in which nothing is read from auxPort4. All
							// switches off selects request mode (default), which answers one
							// incoming line per pass.
							switch (m | ac | ad | ae)
							{
								case true:
									{
										// Enabled items are written in a fixed order: faFrequency,
										// fbFrequency, bnBand, ifGeneralInfo. Each write is
										// followed by DelayMilliseconds of sleep so consecutive
										// writes are spaced apart.
										if (m)
										{
											// The A frequency gets the same prefix and suffix used
											// when the matching request is answered in request
											// mode, so pushed and polled replies have the same
											// form.
											radioLink.auxPort4.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
											Thread.Sleep(DelayMilliseconds);
										}
										if (ac)
										{
											// The B frequency likewise matches the request-mode
											// reply for fbFrequency.
											radioLink.auxPort4.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
											Thread.Sleep(DelayMilliseconds);
										}
										if (ad)
										{
											// Band and general info are sent as their cached text
											// plus the suffix, with no prefix.
											radioLink.auxPort4.Write(bnBand + EmbeddedStrings.ReadString(18086));
											Thread.Sleep(DelayMilliseconds);
										}
										if (ae)
										{
											radioLink.auxPort4.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
											Thread.Sleep(DelayMilliseconds);
										}
										// Example: with only the A-frequency and band switches on,
										// DelayMilliseconds at 100 and a rate of 500, one cycle
										// sleeps 100 + 100 + 500 = 700 ms, plus the time spent
										// writing.
										Thread.Sleep(af);
										break;
									}

								default:
									{
										// ReadLine blocks until a whole line arrives; if the port
										// has a read timeout and it expires, the exception goes to
										// the catch below and the next pass starts. The shared
										// suffix is appended to what ReadLine returns, so every
										// comparison below, and the text forwarded in the default
										// branch, includes that suffix.
										var e = radioLink.auxPort4.ReadLine() + EmbeddedStrings.ReadString(18086);
										// Each case is guarded by string equality and the guards
										// are tested top to bottom. When two guards match the same
										// text, the earlier case wins. Most cases answer from a
										// cached field and send nothing to the radio.
										switch (e)
										{
											// Answered with one fixed string; no suffix is added.
											case var _ when e == EmbeddedStrings.ReadString(68480):
												radioLink.auxPort4.Write(EmbeddedStrings.ReadString(51034));
												break;

											// This guard matches exactly the text the previous
											// case writes. If that text arrives here, it is
											// dropped: there is no reply and it is not forwarded.
											case var _ when e == EmbeddedStrings.ReadString(51034):
												break;

											// This request and the next are handled the same way.
											// They only start AlarmTimer and write nothing back.
											case var _ when e == EmbeddedStrings.ReadString(68487):
												{
													// The Enabled check leaves an already running timer
													// untouched, so repeated requests do not restart it.
													if (!AlarmTimer.Enabled)
													{
														AlarmTimer.Enabled = true;
														AlarmTimer.Start();
													}
													break;
												}

											case var _ when e == EmbeddedStrings.ReadString(68496):
												{
													if (!AlarmTimer.Enabled)
													{
														AlarmTimer.Enabled = true;
														AlarmTimer.Start();
													}
													break;
												}

											case var _ when e == EmbeddedStrings.ReadString(51638):
												// From here on, a typical case writes one cached
												// field plus the suffix and does not contact the
												// radio.
												radioLink.auxPort4.Write(AtuStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51650):
												radioLink.auxPort4.Write(agAudio + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68505):
												radioLink.auxPort4.Write(anAntenna + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51664):
												radioLink.auxPort4.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51678):
												radioLink.auxPort4.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51690):
												radioLink.auxPort4.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51706):
												radioLink.auxPort4.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
												break;

											// A fixed reply with no suffix appended, unlike the
											// field-based replies.
											case var _ when e == EmbeddedStrings.ReadString(68514):
												radioLink.auxPort4.Write(EmbeddedStrings.ReadString(68960));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51756):
												radioLink.auxPort4.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51789):
												radioLink.auxPort4.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51800):
												radioLink.auxPort4.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51839):
												radioLink.auxPort4.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(67792):
												radioLink.auxPort4.Write(ctcssTone + EmbeddedStrings.ReadString(18086));
												break;

											// Built the same way as the push-mode A-frequency
											// write, so an explicit request returns the same text
											// the auto report sends.
											case var _ when e == EmbeddedStrings.ReadString(51851):
												radioLink.auxPort4.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51858):
												radioLink.auxPort4.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68521):
												radioLink.auxPort4.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51865):
												radioLink.auxPort4.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51877):
												{
													// When isAltMode is set, every occurrence of one
													// substring in ftSplit is replaced before sending.
													// ftSplit itself is unchanged because Replace
													// returns a new string.
													if (isAltMode)
													{
														var ar = ftSplit.Replace(EmbeddedStrings.ReadString(131390), EmbeddedStrings.ReadString(51884));
														radioLink.auxPort4.Write(ar + EmbeddedStrings.ReadString(18086));
													}
													else
													{
														radioLink.auxPort4.Write(ftSplit + EmbeddedStrings.ReadString(18086));
													}
													break;
												}

											case var _ when e == EmbeddedStrings.ReadString(51889):
												radioLink.auxPort4.Write(Agc + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52726):
												{
													// The reply depends on CurrentMode. Three mode
													// values each get a fixed string, and any other
													// value gets a fourth. None of the four has the
													// suffix appended.
													switch (CurrentMode)
													{
														case var _ when CurrentMode == EmbeddedStrings.ReadString(42068):
															radioLink.auxPort4.Write(EmbeddedStrings.ReadString(68971));
															break;

														case var _ when CurrentMode == EmbeddedStrings.ReadString(68986):
															radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69015));
															break;

														case var _ when CurrentMode == EmbeddedStrings.ReadString(42041):
															radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69030));
															break;

														default:
															radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69090));
															break;
													}
													break;
												}

											case var _ when e == EmbeddedStrings.ReadString(51912):
												radioLink.auxPort4.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51940):
												radioLink.auxPort4.Write(isIFShift + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52016):
												radioLink.auxPort4.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51954):
												radioLink.auxPort4.Write(krKeyer + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52028):
												radioLink.auxPort4.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52040):
												radioLink.auxPort4.Write(lkLock + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51617):
												radioLink.auxPort4.Write(mdCached + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52052):
												radioLink.auxPort4.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
												break;

											// Two different request texts share one reply,
											// mlMonitorStatus.
											case var _ when e == EmbeddedStrings.ReadString(52075):
											case var _ when e == EmbeddedStrings.ReadString(52089):
												radioLink.auxPort4.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52098):
												radioLink.auxPort4.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52122):
												radioLink.auxPort4.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52136):
												radioLink.auxPort4.Write(nbStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52150):
												radioLink.auxPort4.Write(nlLevel + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52164):
												radioLink.auxPort4.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51605):
												radioLink.auxPort4.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52192):
												radioLink.auxPort4.Write(PreAmp + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52206):
												radioLink.auxPort4.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68537):
												// A fixed string is written without the suffix.
												radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69105));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52220):
												radioLink.auxPort4.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
												break;

											// Two request texts are both answered with
											// plProcessorLevel.
											case var _ when e == EmbeddedStrings.ReadString(68546):
											case var _ when e == EmbeddedStrings.ReadString(68555):
												radioLink.auxPort4.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
												break;

											// Two request texts are both answered with
											// prProcessorStatus.
											case var _ when e == EmbeddedStrings.ReadString(68564):
											case var _ when e == EmbeddedStrings.ReadString(52244):
												radioLink.auxPort4.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52258):
												radioLink.auxPort4.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68593):
												radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69121));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52267):
												radioLink.auxPort4.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68600):
												radioLink.auxPort4.Write(rfRoofingFilter + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52281):
												radioLink.auxPort4.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52318):
												radioLink.auxPort4.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52295):
												// These requests are first sent to the radio through
												// SendCommand, then the loop pauses for a fixed 50
												// ms. The reply is built from the cached
												// RadioInformation field, not from the value
												// SendCommand returns.
												string sp = radioLink.SendCommand(EmbeddedStrings.ReadString(52295), true);
												Thread.Sleep(50);
												radioLink.auxPort4.Write(RadioInformation0 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68675):
												string st = radioLink.SendCommand(EmbeddedStrings.ReadString(68675), true);
												Thread.Sleep(50);
												radioLink.auxPort4.Write(RadioInformation1 + EmbeddedStrings.ReadString(18086));

												break;

											case var _ when e == EmbeddedStrings.ReadString(68684):
												string ta = radioLink.SendCommand(EmbeddedStrings.ReadString(68684), true);
												Thread.Sleep(50);
												radioLink.auxPort4.Write(RadioInformation2 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68693):
												// Same pattern as above; here SendCommand's return
												// value is discarded directly.
												radioLink.SendCommand(EmbeddedStrings.ReadString(68693), true);
												Thread.Sleep(50);
												radioLink.auxPort4.Write(RadioInformation3 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68702):
												string tn = radioLink.SendCommand(EmbeddedStrings.ReadString(68702), true);
												Thread.Sleep(50);
												radioLink.auxPort4.Write(RadioInformation4 + EmbeddedStrings.ReadString(18086));

												break;

											case var _ when e == EmbeddedStrings.ReadString(68711):
												radioLink.SendCommand(EmbeddedStrings.ReadString(68711), true);
												Thread.Sleep(50);
												radioLink.auxPort4.Write(RadioInformation5 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68720):
												string tz = radioLink.SendCommand(EmbeddedStrings.ReadString(68720), true);
												Thread.Sleep(50);
												radioLink.auxPort4.Write(RadioInformation6 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68729):
												string ue = radioLink.SendCommand(EmbeddedStrings.ReadString(68729), true);
												Thread.Sleep(50);
												radioLink.auxPort4.Write(RadioInformation7 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(211150):
												// The last request of this group follows the same
												// pattern and replies with RadioInformation8.
												string ul = radioLink.SendCommand(EmbeddedStrings.ReadString(211150), true);
												Thread.Sleep(50);
												radioLink.auxPort4.Write(RadioInformation8 + EmbeddedStrings.ReadString(18086));

												break;

											case var _ when e == EmbeddedStrings.ReadString(52332):
												// ReadMeter0 through ReadMeter9 each answer one
												// meter request from their cached field, with no
												// call to the radio.
												radioLink.auxPort4.Write(ReadMeter0 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52346):
												radioLink.auxPort4.Write(ReadMeter1 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52355):
												radioLink.auxPort4.Write(ReadMeter2 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52367):
												radioLink.auxPort4.Write(ReadMeter3 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52376):
												radioLink.auxPort4.Write(ReadMeter4 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52385):
												radioLink.auxPort4.Write(ReadMeter5 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52394):
												radioLink.auxPort4.Write(ReadMeter6 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52403):
												radioLink.auxPort4.Write(ReadMeter7 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52412):
												radioLink.auxPort4.Write(ReadMeter8 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(211159):
												radioLink.auxPort4.Write(ReadMeter9 + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52421):
												radioLink.auxPort4.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52433):
												radioLink.auxPort4.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52463):
												radioLink.auxPort4.Write(scScan + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52475):
												radioLink.auxPort4.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52487):
												radioLink.auxPort4.Write(shWidth + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52512):
												radioLink.auxPort4.Write(smSMeter + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52526):
												radioLink.auxPort4.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52540):
												radioLink.auxPort4.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(51631):
												radioLink.auxPort4.Write(txSet + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52552):
												radioLink.auxPort4.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52588):
												radioLink.auxPort4.Write(voxDelay + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52576):
												radioLink.auxPort4.Write(voxGain + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(67704):
												radioLink.auxPort4.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52564):
												radioLink.auxPort4.Write(voxStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(52600):
												radioLink.auxPort4.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68747):
												// The Sub-named fields answer a second set of
												// requests in the same way as their main
												// counterparts above.
												radioLink.auxPort4.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68756):
												radioLink.auxPort4.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68765):
												radioLink.auxPort4.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68774):
												radioLink.auxPort4.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68785):
												radioLink.auxPort4.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68796):
												radioLink.auxPort4.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68807):
												radioLink.auxPort4.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68818):
												radioLink.auxPort4.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68829):
												radioLink.auxPort4.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68838):
												radioLink.auxPort4.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68847):
												radioLink.auxPort4.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68856):
												radioLink.auxPort4.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68865):
												radioLink.auxPort4.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68874):
												radioLink.auxPort4.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68883):
												radioLink.auxPort4.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68892):
												radioLink.auxPort4.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68901):
												radioLink.auxPort4.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(211573):
												radioLink.auxPort4.Write(rfSubRoofingFilter + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68910):
												radioLink.auxPort4.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68919):
												radioLink.auxPort4.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68928):
												radioLink.auxPort4.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68937):
												radioLink.auxPort4.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68946):
												radioLink.auxPort4.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
												break;

											case var _ when e == EmbeddedStrings.ReadString(68955):
												// A fixed string is written with no suffix.
												radioLink.auxPort4.Write(EmbeddedStrings.ReadString(69130));
												break;

											case var _ when e == EmbeddedStrings.ReadString(131383):
												// Answers with ftSplit unchanged; the isAltMode
												// replacement used in the other split case is not
												// applied here.
												radioLink.auxPort4.Write(ftSplit + EmbeddedStrings.ReadString(18086));
												break;

											// Lines that match no case arrive here. Unless they
											// are filtered out, they are passed to the radio.
											default:
												{
													// Lines containing this substring are dropped:
													// nothing is forwarded and nothing is written back.
													if (e.Contains(EmbeddedStrings.ReadString(69135)))
													{
														break;
													}
													else
													{
														// The rewrite happens only when both radioLink flags
														// are set and the line contains the A-frequency
														// prefix with a total length, suffix included, of 11
														// or 12 characters. Lines of any other length pass
														// through unchanged.
														if (radioLink.NeedsFrequencyRewrite)
														{
															if (radioLink.FrequencyRewriteEnabled)
															{
																if (e.Contains(EmbeddedStrings.ReadString(40905)) && e.Length == 11)
																{
																	// Replace changes every occurrence of the substring
																	// in the line, not only the first one.
																	e = e.Replace(EmbeddedStrings.ReadString(54775), EmbeddedStrings.ReadString(54778));
																}
																else if (e.Contains(EmbeddedStrings.ReadString(40905)) && e.Length == 12)
																{
																	e = e.Replace(EmbeddedStrings.ReadString(54775), EmbeddedStrings.ReadString(54778));
																}
															}
														}
														// A line containing this substring with a total
														// length of exactly 9 or 6 is forwarded and then
														// answered with returnedEXData after
														// DelayMilliseconds. Other lengths fall through to
														// the branches below.
														if (e.Contains(EmbeddedStrings.ReadString(51583)) && e.Length == 9)
														{
															var acd = radioLink.SendCommand(e, true);
															Thread.Sleep(DelayMilliseconds);
															// The reply comes from returnedEXData, not from acd,
															// the value SendCommand returned.
															radioLink.auxPort4.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
															// e is cleared here and is not read again before the
															// next ReadLine replaces it.
															e = "";
														}
														else if (e.Contains(EmbeddedStrings.ReadString(51583)) && e.Length == 6)
														{
															var acf = radioLink.SendCommand(e, true);
															Thread.Sleep(DelayMilliseconds);
															radioLink.auxPort4.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
															e = "";
														}
														else if (e.Contains(EmbeddedStrings.ReadString(40213)) && ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
														{
															// This branch is taken only when the ConnectionType
															// setting equals one specific value. Inside it, only
															// two exact texts trigger an action, QueryPower or
															// PowerOn. Any other line that reaches this branch
															// is neither forwarded nor answered.
															if (e == EmbeddedStrings.ReadString(40800))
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
															// Final fallback: the line, including any frequency
															// rewrite, is sent to the radio, and nothing is
															// written back on auxPort4.
															var acs = radioLink.SendCommand(e, true);
														}
													}

													break;
												}
										}

										break;
									}
							}
						}
					}
				}
				catch (Exception)
				{
					// Every exception is caught here. The loop ends only if radioLink's port is
					// closed; otherwise the next pass starts at once, which also covers read
					// timeouts while waiting for a request.
					if (!radioLink.IsPortOpen)
					{
						return;
					}
				}
				finally
				{
				}
			}
		}
	}
}
