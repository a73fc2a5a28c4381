/*
 * Runs a loop that serves a second auxiliary serial port, `radioLink.auxPort2`, from the form's
 * cached radio state and from the radio link. Each pass rereads the Aux2 settings. If any auto
 * flag is set, the pass pushes the cached VFO A, VFO B, band or info text out of the port.
 * Otherwise it reads one line from the port and answers it in one of three ways: from a cached
 * field, with a fixed string, or by forwarding it through `radioLink.SendCommand` and relaying the
 * reply. The only form state it changes is `faFrequency`, `AlarmTimer`, the measurement display
 * and the radio's transmit state. The loop holds the calling thread until `IsActive` turns false
 * or the port is found closed after an exception.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm9 : Form, IRecordStore
	{
		/// <summary>
		/// Blocks until `IsActive` is false or an exception occurs while `radioLink.IsPortOpen` is
		/// false, because it sleeps and reads from the port inside the loop. It returns nothing;
		/// all of its output goes to the aux port, the radio link or the form.
		/// </summary>
		public void PollAuxPort()
		{
			// `IsActive` is checked only at the top of each pass, so clearing it takes effect
			// after the current sleep or blocking read finishes.
			while (IsActive)
			{
				string command, reply;
				// The settings are read again on every pass, so a change to any Aux2 flag or to
				// the rate switches behaviour from the next pass on without a restart.
				bool autoVfoA = ElmeLix.Properties.Settings.Default.Aux2AutoVFOA;
				bool autoVfoB = ElmeLix.Properties.Settings.Default.Aux2AutoVFOB;
				bool autoBand = ElmeLix.Properties.Settings.Default.Aux2AutoBand;
				bool autoInfo = ElmeLix.Properties.Settings.Default.Aux2AutoInf;
				// This conversion sits before the try block, so its result applies to the whole
				// pass. It is used only as the pause, in milliseconds, after a batch of auto
				// writes.
				int autoRate = Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux2AutoRate);
				try
				{
					// When the port is not open, the pass does nothing and the loop rechecks at
					// once. The catch below cannot end the method here, because nothing inside the
					// try throws.
					if (radioLink.IsPortOpen)
					{
						// Push mode and request mode exclude each other. While any one of the four
						// auto flags is on, nothing is read from `auxPort2`, so incoming requests
						// go unanswered until every flag is off.
						if (autoVfoA | autoVfoB | autoBand | autoInfo)
						{
							// Every pushed line is the cached text plus the common suffix from key
							// 18086. VFO A and VFO B also get their own leading strings, the same
							// ones used when they are requested in request mode.
							if (autoVfoA)
							{
								radioLink.auxPort2.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
								// `ChannelCount` is used here as a millisecond pause between
								// consecutive writes. Each enabled item adds one such pause.
								Thread.Sleep(ChannelCount);
							}

							if (autoVfoB)
							{
								radioLink.auxPort2.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
								Thread.Sleep(ChannelCount);
							}

							if (autoBand)
							{
								// The band and info pushes send their cached fields as they are,
								// with no leading string.
								radioLink.auxPort2.Write(bnBand + EmbeddedStrings.ReadString(18086));
								Thread.Sleep(ChannelCount);
							}

							if (autoInfo)
							{
								radioLink.auxPort2.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
								Thread.Sleep(ChannelCount);
							}
							// Example timing: with VFO A and the band enabled and `autoRate` of
							// 500, one pass writes two lines, pauses twice for `ChannelCount`,
							// then waits 500 ms. It therefore takes 2×`ChannelCount` + 500 ms plus
							// write time.
							Thread.Sleep(autoRate);
						}
						else
						{
							// `ReadLine` blocks until a full line arrives and returns it without
							// the port's newline. The suffix from key 18086 is then appended, and
							// both the exact comparisons and any forwarded command use that
							// suffixed text. A read timeout or port error goes to the catch below.
							command = radioLink.auxPort2.ReadLine() + EmbeddedStrings.ReadString(18086);
							// Every test in this chain is an exact whole-string match except the
							// final `Contains` branches, so at most one branch runs for each line.
							// Commands that match nothing reach the forwarding logic at the end.
							if (command == EmbeddedStrings.ReadString(68480))
							{
								// A fixed reply from the string table, written without the key
								// 18086 suffix that most cached-field replies add.
								radioLink.auxPort2.Write(EmbeddedStrings.ReadString(51034));
							}
							else if (command == EmbeddedStrings.ReadString(51034))
							{
								// No reply is sent.
							}
							else if (command == EmbeddedStrings.ReadString(68487))
							{
								// The timer is started only if it is not already enabled, so
								// repeated requests do not restart it. Both this command and the
								// next one take the same action.
								if (!AlarmTimer.Enabled)
								{
									AlarmTimer.Enabled = true;
									AlarmTimer.Start();
								}
							}
							else if (command == EmbeddedStrings.ReadString(68496))
							{
								if (!AlarmTimer.Enabled)
								{
									AlarmTimer.Enabled = true;
									AlarmTimer.Start();
								}
							}
							else if (command == EmbeddedStrings.ReadString(51638))
							{
								// Most branches from here on answer from a field cached on the
								// form and never query the radio. The reply is the field plus the
								// key 18086 suffix; a null field yields only the suffix, because
								// C# string concatenation treats null as empty.
								radioLink.auxPort2.Write(AntennaTuner + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51650))
							{
								radioLink.auxPort2.Write(agAudio + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68505))
							{
								radioLink.auxPort2.Write(anAntenna + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51664))
							{
								radioLink.auxPort2.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51678))
							{
								radioLink.auxPort2.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51690))
							{
								radioLink.auxPort2.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51706))
							{
								radioLink.auxPort2.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68514))
							{
								// Answered with a constant from the string table rather than with
								// any live or cached state.
								radioLink.auxPort2.Write(EmbeddedStrings.ReadString(68960));
							}
							else if (command == EmbeddedStrings.ReadString(51756))
							{
								radioLink.auxPort2.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51789))
							{
								radioLink.auxPort2.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51800))
							{
								radioLink.auxPort2.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51839))
							{
								radioLink.auxPort2.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(67792))
							{
								radioLink.auxPort2.Write(ctRepeaterTone + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(67806))
							{
								radioLink.auxPort2.Write(cn00Response + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(67822))
							{
								radioLink.auxPort2.Write(cn01Response + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51851))
							{
								// A request for VFO A or VFO B gets the same prefixed, suffixed
								// text that the auto push at the top of the loop sends.
								radioLink.auxPort2.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51858))
							{
								radioLink.auxPort2.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68521))
							{
								radioLink.auxPort2.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68528))
							{
								// No reply is sent.
							}
							else if (command == EmbeddedStrings.ReadString(51865))
							{
								radioLink.auxPort2.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51877))
							{
								radioLink.auxPort2.Write(ftSplit + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51889))
							{
								radioLink.auxPort2.Write(Agc + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52726))
							{
								// The reply depends on `ActiveMode`: six known mode strings each
								// select their own fixed reply, and any other value, including
								// null, gets the reply from key 69090. None of these replies has
								// the suffix appended.
								if (ActiveMode == EmbeddedStrings.ReadString(42068))
								{
									radioLink.auxPort2.Write(EmbeddedStrings.ReadString(68971));
								}
								else if (ActiveMode == EmbeddedStrings.ReadString(68986))
								{
									radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69015));
								}
								else if (ActiveMode == EmbeddedStrings.ReadString(42041))
								{
									radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69030));
								}
								else if (ActiveMode == EmbeddedStrings.ReadString(20266))
								{
									radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69045));
								}
								else if (ActiveMode == EmbeddedStrings.ReadString(20245))
								{
									radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69060));
								}
								else if (ActiveMode == EmbeddedStrings.ReadString(19780))
								{
									radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69075));
								}
								else
								{
									radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69090));
								}
							}
							else if (command == EmbeddedStrings.ReadString(51912))
							{
								radioLink.auxPort2.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51940))
							{
								radioLink.auxPort2.Write(isIFShift + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52016))
							{
								radioLink.auxPort2.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51954))
							{
								radioLink.auxPort2.Write(krKeyer + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52028))
							{
								radioLink.auxPort2.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52040))
							{
								radioLink.auxPort2.Write(lkLock + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51617))
							{
								radioLink.auxPort2.Write(mdCached + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52052))
							{
								radioLink.auxPort2.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52075) || command == EmbeddedStrings.ReadString(52089))
							{
								radioLink.auxPort2.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52098))
							{
								radioLink.auxPort2.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52122))
							{
								radioLink.auxPort2.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52136))
							{
								radioLink.auxPort2.Write(nbStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52150))
							{
								radioLink.auxPort2.Write(nlLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52164))
							{
								radioLink.auxPort2.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51605))
							{
								radioLink.auxPort2.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52192))
							{
								radioLink.auxPort2.Write(PreAmp + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52206))
							{
								radioLink.auxPort2.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68537))
							{
								radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69105));
							}
							else if (command == EmbeddedStrings.ReadString(52220))
							{
								radioLink.auxPort2.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68546) || command == EmbeddedStrings.ReadString(68555))
							{
								radioLink.auxPort2.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68564))
							{
								radioLink.auxPort2.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52244))
							{
								radioLink.auxPort2.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52258))
							{
								radioLink.auxPort2.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68571))
							{
								// The command is forwarded to the radio only when `mdMode` equals
								// one of seven listed strings. Otherwise it is dropped with no
								// reply on the aux port.
								if (mdMode == EmbeddedStrings.ReadString(23438) || mdMode == EmbeddedStrings.ReadString(23443) || mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(23458) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(39821) || mdMode == EmbeddedStrings.ReadString(69116))
								{
									// This forwards the fixed table string rather than the
									// received text. It uses `true` as the second argument and
									// discards the result, as every `SendCommand(..., true)` call
									// in this method does.
									radioLink.SendCommand(EmbeddedStrings.ReadString(68571), true);
								}
							}
							else if (command == EmbeddedStrings.ReadString(68582))
							{
								if (mdMode == EmbeddedStrings.ReadString(23438) || mdMode == EmbeddedStrings.ReadString(23443) || mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(23458) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(39821) || mdMode == EmbeddedStrings.ReadString(69116))
								{
									radioLink.SendCommand(EmbeddedStrings.ReadString(68582), true);
								}
							}
							else if (command == EmbeddedStrings.ReadString(68593))
							{
								radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69121));
							}
							else if (command == EmbeddedStrings.ReadString(52267))
							{
								radioLink.auxPort2.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68600) || command == EmbeddedStrings.ReadString(68609) || command == EmbeddedStrings.ReadString(68620) || command == EmbeddedStrings.ReadString(68631) || command == EmbeddedStrings.ReadString(68642) || command == EmbeddedStrings.ReadString(68653) || command == EmbeddedStrings.ReadString(68664))
							{
								radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69130));
							}
							else if (command == EmbeddedStrings.ReadString(52281))
							{
								radioLink.auxPort2.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52318))
							{
								radioLink.auxPort2.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52295))
							{
								radioLink.auxPort2.Write(RadioInformation0 + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68675))
							{
								radioLink.auxPort2.Write(RadioInformation1 + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68684))
							{
								radioLink.auxPort2.Write(RadioInformation2 + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68693))
							{
								radioLink.auxPort2.Write(RadioInformation3 + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68702))
							{
								radioLink.auxPort2.Write(RadioInformation4 + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68711))
							{
								radioLink.auxPort2.Write(RadioInformation5 + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68720))
							{
								radioLink.auxPort2.Write(RadioInformation6 + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68729))
							{
								radioLink.auxPort2.Write(RadioInformation7 + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68738))
							{
								radioLink.auxPort2.Write(riRadioInformation_A + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52332))
							{
								radioLink.auxPort2.Write(ReadMeter0 + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52346))
							{
								radioLink.auxPort2.Write(ReadMeter1 + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52355))
							{
								// Unlike the cached-field branches, these seven requests query the
								// radio live with `SendCommand(..., false)`. The returned text is
								// relayed with the suffix appended, so the aux client waits as
								// long as the radio link takes to answer.
								reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
								radioLink.auxPort2.Write(reply + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52367))
							{
								reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), false);
								radioLink.auxPort2.Write(reply + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52376))
							{
								reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), false);
								radioLink.auxPort2.Write(reply + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52385))
							{
								reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), false);
								radioLink.auxPort2.Write(reply + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52394))
							{
								reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52394), false);
								radioLink.auxPort2.Write(reply + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52403))
							{
								reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), false);
								radioLink.auxPort2.Write(reply + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52412))
							{
								reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), false);
								radioLink.auxPort2.Write(reply + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52421))
							{
								// Cached status fields resume here; what they hold depends
								// entirely on how the rest of the form updates them.
								radioLink.auxPort2.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52433))
							{
								radioLink.auxPort2.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52463))
							{
								radioLink.auxPort2.Write(scScan + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52475))
							{
								radioLink.auxPort2.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52487))
							{
								radioLink.auxPort2.Write(shWidth + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52512))
							{
								radioLink.auxPort2.Write(smSMeter + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52526))
							{
								radioLink.auxPort2.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52540))
							{
								radioLink.auxPort2.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(51631))
							{
								radioLink.auxPort2.Write(txSet + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52552))
							{
								radioLink.auxPort2.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52588))
							{
								radioLink.auxPort2.Write(voxDelay + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52576))
							{
								radioLink.auxPort2.Write(voxGain + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(67704))
							{
								radioLink.auxPort2.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52564))
							{
								radioLink.auxPort2.Write(voxStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(52600))
							{
								radioLink.auxPort2.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68747))
							{
								// This block mirrors the main receiver branches above, answering
								// from the fields whose names contain Sub instead.
								radioLink.auxPort2.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68756))
							{
								radioLink.auxPort2.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68765))
							{
								radioLink.auxPort2.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68774))
							{
								radioLink.auxPort2.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68785))
							{
								radioLink.auxPort2.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68796))
							{
								radioLink.auxPort2.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68807))
							{
								radioLink.auxPort2.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68818))
							{
								radioLink.auxPort2.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68829))
							{
								radioLink.auxPort2.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68838))
							{
								radioLink.auxPort2.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68847))
							{
								radioLink.auxPort2.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68856))
							{
								radioLink.auxPort2.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68865))
							{
								radioLink.auxPort2.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68874))
							{
								radioLink.auxPort2.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68883))
							{
								radioLink.auxPort2.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68892))
							{
								radioLink.auxPort2.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68901))
							{
								radioLink.auxPort2.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68910))
							{
								radioLink.auxPort2.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68919))
							{
								radioLink.auxPort2.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68928))
							{
								radioLink.auxPort2.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68937))
							{
								radioLink.auxPort2.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68946))
							{
								radioLink.auxPort2.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
							}
							else if (command == EmbeddedStrings.ReadString(68955))
							{
								radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69130));
							}
							else if (!command.Contains(EmbeddedStrings.ReadString(69135)))
							{
								// Lengths include the appended suffix. A line containing the key
								// 51583 string is queried live only when it is exactly 6
								// characters and `ActiveMode` equals key 20245, or exactly 9
								// characters and `ActiveMode` equals key 19780. Any other length
								// or mode sends it down the generic forwarding path instead.
								if (command.Contains(EmbeddedStrings.ReadString(51583)) && command.Length == 6 && ActiveMode == EmbeddedStrings.ReadString(20245))
								{
									reply = radioLink.SendCommand(command, false);
									radioLink.auxPort2.Write(reply + EmbeddedStrings.ReadString(18086));
								}
								else if (command.Contains(EmbeddedStrings.ReadString(51583)) && command.Length == 9 && ActiveMode == EmbeddedStrings.ReadString(19780))
								{
									reply = radioLink.SendCommand(command, false);
									radioLink.auxPort2.Write(reply + EmbeddedStrings.ReadString(18086));
								}
								else if (command.Contains(EmbeddedStrings.ReadString(40213)) && ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
								{
									// These two ifs test exact equality, so at most one of
									// `TransmitOn` and `TransmitOff` runs for a given line.
									if (command == EmbeddedStrings.ReadString(40800))
									{
										radioLink.TransmitOn();
									}

									if (command == EmbeddedStrings.ReadString(40791))
									{
										radioLink.TransmitOff();
									}
								}
								else
								{
									// Any other command is forwarded to the radio without replying
									// on the aux port. Only commands containing the VFO A prefix
									// also update the local cache.
									radioLink.SendCommand(command, true);
									if (command.Contains(EmbeddedStrings.ReadString(40905)))
									{
										// This assumes the two-character command prefix is
										// followed by nine frequency digits, or by eight and the
										// terminator, which is trimmed off; a shorter command
										// makes Substring throw into the catch, and faFrequency
										// stays as it was. For example, a prefix followed by
										// 014074000 caches "014074000", which converts to 14074000
										// for the display.
										faFrequency = command.Substring(2, 9).TrimEnd(EmbeddedStrings.ReadString(18086).ToCharArray());
										command = Convert.ToDouble(faFrequency).ToString();
										ShowMeasurementValue(command);
									}
								}
							}
						}
					}
				}
				catch (Exception)
				{
					// Every exception raised inside the try is caught here, including read
					// timeouts, write errors and parse failures. If the port is still open, the
					// loop simply starts its next pass; a pass that threw sends no reply for the
					// line it was handling.
					if (!radioLink.IsPortOpen)
					{
						// Along with `IsActive` becoming false, this is the only way the method
						// ends: an exception seen while the port is closed stops polling for good,
						// and nothing restarts it from here.
						return;
					}
				}
			}
		}
	}
}
