/*
 * Runs a long-lived loop that serves requests arriving on `radioLink.auxPort5`, for as long as
 * `IsActive` stays true, and blocks the calling thread while it does. On each pass it rereads the
 * Aux5 settings and picks one of two modes. In auto mode, when any auto flag is set, it pushes the
 * selected cached values at a fixed rate and reads nothing from the port. In request mode it reads
 * one line, answers known requests from cached fields or fixed resource strings, and passes
 * anything unrecognised on to the radio through `radioLink`. An exception ends the method only if
 * the radio port is closed by then; otherwise the loop carries on.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
	public partial class MainForm4 : Form, IRecordStore
	{
		public void PollAuxPort3()
		{
			// Holds the current line for the local `Is` function. It is assigned at 63, before any
			// comparison in that pass.
			string request = null;

			// Uses exact, case-sensitive equality on the whole line, including the suffix added at
			// 62, so partial or differently cased requests never match.
			bool Is(int id)
			{
				return request == EmbeddedStrings.ReadString(id);
			}

			// Appends the same suffix string (18086) that is added to incoming lines. Writes that
			// bypass `Reply` (67, 110, 163 and others) send their resource string without this
			// suffix.
			void Reply(string value)
			{
				radioLink.auxPort5.Write(value + EmbeddedStrings.ReadString(18086));
			}

			while (IsActive)
			{
				// The settings are read on every pass, so a change made while the loop runs takes
				// effect on the next iteration.
				bool autoVfoA = Settings.Default.Aux5AutoVFOA;
				bool autoVfoB = Settings.Default.Aux5AutoVFOB;
				bool autoBand = Settings.Default.Aux5AutoBand;
				bool autoInfo = Settings.Default.Aux5AutoInf;
				// `autoRate` is used as a millisecond delay for `Thread.Sleep` after each auto
				// cycle.
				int autoRate = Convert.ToInt32(Settings.Default.Aux5AutoRate);
				try
				{
					// While the port is closed, nothing is read or written and the loop simply
					// checks again.
					if (radioLink.IsPortOpen)
					{
						// Auto mode and request mode exclude each other: while any auto flag is
						// set, incoming lines are never read.
						if (autoVfoA | autoVfoB | autoBand | autoInfo)
						{
							// The enabled items are sent in a fixed order: VFO A, VFO B, band,
							// then info, with a `LargeStep` pause after each. For example, with
							// VFO A and info enabled and `autoRate` 500, one cycle takes about
							// 2×`LargeStep`+500 ms.
							if (autoVfoA)
							{
								// Uses the same prefix and field as the request reply at 130, so a
								// pushed value and an answered value look identical.
								Reply(EmbeddedStrings.ReadString(40905) + faFrequency);
								Thread.Sleep(LargeStep);
							}
							if (autoVfoB)
							{
								Reply(EmbeddedStrings.ReadString(42166) + fbFrequency);
								Thread.Sleep(LargeStep);
							}
							if (autoBand)
							{
								Reply(bnBand);
								Thread.Sleep(LargeStep);
							}
							if (autoInfo)
							{
								Reply(ifGeneralInfo);
								Thread.Sleep(LargeStep);
							}
							Thread.Sleep(autoRate);
						}
						else
						{
							// `ReadLine` strips the line ending, so the suffix is added back;
							// resource strings are compared against the line in that form.
							string text = radioLink.auxPort5.ReadLine() + EmbeddedStrings.ReadString(18086);
							request = text;

							// Because matching is exact equality on the whole line, the order of
							// these checks does not change which branch a given line reaches. An
							// unmatched line goes to the final `else`.
							if (Is(68480))
							{
								// Answers with a fixed resource string, written raw, without the
								// `Reply` suffix.
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(51034));
							}
							else if (Is(51034))
							{
							}
							else if (Is(68487) || Is(68496))
							{
								// The timer is started only when it is not already running, so
								// repeated requests do not restart it.
								if (!keyerTimer.Enabled)
								{
									keyerTimer.Enabled = true;
									keyerTimer.Start();
								}
							}
							else if (Is(51638))
							{
								// Most branches answer from a cached field without contacting the
								// radio; the reply is whatever value the field holds when the line
								// arrives.
								Reply(AntennaTuner);
							}
							else if (Is(51650))
							{
								Reply(agAudio);
							}
							else if (Is(68505))
							{
								Reply(anAntenna);
							}
							else if (Is(51664))
							{
								Reply(bcAutoNotch);
							}
							else if (Is(51678))
							{
								Reply(biBreakIn);
							}
							else if (Is(51690))
							{
								Reply(bpManualNotch);
							}
							else if (Is(51706))
							{
								Reply(bpManualNotchLevel);
							}
							else if (Is(68514))
							{
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(68960));
							}
							else if (Is(51756) || Is(51800))
							{
								Reply(coContourAPF);
							}
							else if (Is(51789))
							{
								Reply(coContourLevel);
							}
							else if (Is(51839))
							{
								Reply(cwSideTone);
							}
							else if (Is(67792))
							{
								Reply(ctcssTone);
							}
							else if (Is(51851))
							{
								Reply(EmbeddedStrings.ReadString(40905) + faFrequency);
							}
							else if (Is(51858))
							{
								Reply(EmbeddedStrings.ReadString(42166) + fbFrequency);
							}
							else if (Is(68521))
							{
								Reply(frFunctionRX);
							}
							else if (Is(51865))
							{
								Reply(fsFastStep);
							}
							else if (Is(51877))
							{
								// When `isConnected` is true, every occurrence of one substring in
								// `ftSplit` is replaced before sending; otherwise `ftSplit` is
								// sent unchanged.
								if (isConnected)
								{
									Reply(ftSplit.Replace(EmbeddedStrings.ReadString(131390), EmbeddedStrings.ReadString(51884)));
								}
								else
								{
									Reply(ftSplit);
								}
							}
							else if (Is(51889))
							{
								Reply(AgcMode);
							}
							else if (Is(52726))
							{
								// `CurrentMode` is checked against three resource strings. Any
								// other value, including null, gets the fallback written at 175.
								if (CurrentMode == EmbeddedStrings.ReadString(42068))
								{
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(68971));
								}
								else if (CurrentMode == EmbeddedStrings.ReadString(68986))
								{
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69015));
								}
								else if (CurrentMode == EmbeddedStrings.ReadString(42041))
								{
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69030));
								}
								else
								{
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69090));
								}
							}
							else if (Is(51912))
							{
								Reply(ifGeneralInfo);
							}
							else if (Is(51940))
							{
								Reply(isIFShift);
							}
							else if (Is(52016))
							{
								Reply(kpKeyerPitch);
							}
							else if (Is(51954))
							{
								Reply(krKeyer);
							}
							else if (Is(52028))
							{
								Reply(ksKeyerSpeed);
							}
							else if (Is(52040))
							{
								Reply(lkLock);
							}
							else if (Is(51617))
							{
								Reply(mdCached);
							}
							else if (Is(52052))
							{
								Reply(mgMicGain);
							}
							else if (Is(52075) || Is(52089))
							{
								Reply(mlMonitorStatus);
							}
							else if (Is(52098))
							{
								Reply(mxMoxStatus);
							}
							else if (Is(52122))
							{
								Reply(naNarrowStatus);
							}
							else if (Is(52136))
							{
								Reply(nbStatus);
							}
							else if (Is(52150))
							{
								Reply(nlLevel);
							}
							else if (Is(52164))
							{
								Reply(nrNoiseReductionStatus);
							}
							else if (Is(51605))
							{
								Reply(oiOppositeBandInfo);
							}
							else if (Is(52192))
							{
								Reply(PreAmp);
							}
							else if (Is(52206))
							{
								Reply(pbPlayBack);
							}
							else if (Is(68537))
							{
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69105));
							}
							else if (Is(52220))
							{
								Reply(pcRequestPowerOut);
							}
							else if (Is(68546) || Is(68555))
							{
								Reply(plProcessorLevel);
							}
							else if (Is(68564) || Is(52244))
							{
								Reply(prProcessorStatus);
							}
							else if (Is(52258))
							{
								Reply(prEqualizerStatus);
							}
							else if (Is(68593))
							{
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69121));
							}
							else if (Is(52267))
							{
								Reply(raAttenuator);
							}
							else if (Is(68600))
							{
								Reply(rfRoofingFilter);
							}
							else if (Is(52281))
							{
								Reply(rgRFGain);
							}
							else if (Is(52318))
							{
								Reply(nrNoiseReductionLevel);
							}
							else if (Is(52295))
							{
								// These requests are first forwarded to the radio, then the loop
								// waits 50 ms and replies with the matching field. If that field
								// has not been updated within 50 ms, its previous value is sent.
								radioLink.SendCommand(request, true);
								Thread.Sleep(50);
								Reply(riRadioInformation_0);
							}
							else if (Is(68675))
							{
								radioLink.SendCommand(request, true);
								Thread.Sleep(50);
								Reply(riRadioInformation_1);
							}
							else if (Is(68684))
							{
								radioLink.SendCommand(request, true);
								Thread.Sleep(50);
								Reply(riRadioInformation_2);
							}
							else if (Is(68693))
							{
								radioLink.SendCommand(request, true);
								Thread.Sleep(50);
								Reply(riRadioInformation_3);
							}
							else if (Is(68702))
							{
								radioLink.SendCommand(request, true);
								Thread.Sleep(50);
								Reply(riRadioInformation_4);
							}
							else if (Is(68711))
							{
								radioLink.SendCommand(request, true);
								Thread.Sleep(50);
								Reply(riRadioInformation_5);
							}
							else if (Is(68720))
							{
								radioLink.SendCommand(request, true);
								Thread.Sleep(50);
								Reply(riRadioInformation_6);
							}
							else if (Is(68729))
							{
								radioLink.SendCommand(request, true);
								Thread.Sleep(50);
								Reply(riRadioInformation_7);
							}
							else if (Is(211150))
							{
								radioLink.SendCommand(request, true);
								Thread.Sleep(50);
								Reply(riRadioInformation_8);
							}
							else if (Is(52332))
							{
								// Unlike the radio-information requests above, meter requests are
								// answered straight from cached fields, with no forwarding.
								Reply(rmReadMeter_0);
							}
							else if (Is(52346))
							{
								Reply(rmReadMeter_1);
							}
							else if (Is(52355))
							{
								Reply(rmReadMeter_2);
							}
							else if (Is(52367))
							{
								Reply(rmReadMeter_3);
							}
							else if (Is(52376))
							{
								Reply(rmReadMeter_4);
							}
							else if (Is(52385))
							{
								Reply(rmReadMeter_5);
							}
							else if (Is(52394))
							{
								Reply(rmReadMeter_6);
							}
							else if (Is(52403))
							{
								Reply(rmReadMeter_7);
							}
							else if (Is(52412))
							{
								Reply(rmReadMeter_8);
							}
							else if (Is(211159))
							{
								Reply(rmReadMeter_9);
							}
							else if (Is(52421))
							{
								Reply(rsRadioStatus);
							}
							else if (Is(52433))
							{
								Reply(rtClarifierStatus);
							}
							else if (Is(52463))
							{
								Reply(scScan);
							}
							else if (Is(52475))
							{
								Reply(sdQSKDelay);
							}
							else if (Is(52487))
							{
								Reply(shWidth);
							}
							else if (Is(52512))
							{
								Reply(smSMeter);
							}
							else if (Is(52526))
							{
								Reply(sqSquelch);
							}
							else if (Is(52540))
							{
								Reply(tsTXWStatus);
							}
							else if (Is(51631))
							{
								Reply(txSet);
							}
							else if (Is(52552))
							{
								Reply(ulUnlockPLLStatus);
							}
							else if (Is(52588))
							{
								Reply(voxDelay);
							}
							else if (Is(52576))
							{
								Reply(voxGain);
							}
							else if (Is(67704))
							{
								Reply(vsVFOSelect);
							}
							else if (Is(52564))
							{
								Reply(voxStatus);
							}
							else if (Is(52600))
							{
								Reply(xtClarifierStatus);
							}
							else if (Is(68747))
							{
								Reply(agSubAudio);
							}
							else if (Is(68756))
							{
								Reply(anSubAntenna);
							}
							else if (Is(68765))
							{
								Reply(bcSubAutoNotch);
							}
							else if (Is(68774))
							{
								Reply(bpSubManualNotch);
							}
							else if (Is(68785))
							{
								Reply(bpSubManualNotchLevel);
							}
							else if (Is(68796) || Is(68818))
							{
								Reply(coSubContourAPF);
							}
							else if (Is(68807))
							{
								Reply(coSubContourLevel);
							}
							else if (Is(68829))
							{
								Reply(gtSubAGC);
							}
							else if (Is(68838))
							{
								Reply(isIFSubShift);
							}
							else if (Is(68847))
							{
								Reply(mdSubCached);
							}
							else if (Is(68856))
							{
								Reply(naSubNarrowStatus);
							}
							else if (Is(68865))
							{
								Reply(nbSubStatus);
							}
							else if (Is(68874))
							{
								Reply(nlSubLevel);
							}
							else if (Is(68883))
							{
								Reply(nrNoiseReductionSubStatus);
							}
							else if (Is(68892))
							{
								Reply(paSubPreAmp);
							}
							else if (Is(68901))
							{
								Reply(raSubAttenuator);
							}
							else if (Is(211573))
							{
								Reply(rfSubRoofingFilter);
							}
							else if (Is(68910))
							{
								Reply(rgSubRFGain);
							}
							else if (Is(68919))
							{
								Reply(nrNoiseReductionSubLevel);
							}
							else if (Is(68928))
							{
								Reply(shSubWidth);
							}
							else if (Is(68937))
							{
								Reply(smSubSMeter);
							}
							else if (Is(68946))
							{
								Reply(sqSubSquelch);
							}
							else if (Is(68955))
							{
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69130));
							}
							else if (Is(131383))
							{
								Reply(ftSplit);
							}
							else
							{
								// Applies only to unmatched lines, and only when swap is both
								// enabled and active.
								if (radioLink.SwapVfoEnabled && radioLink.SwapVfoActive)
								{
									// The length of 11 counts the suffix added at 62.
									if (text.Contains(EmbeddedStrings.ReadString(40905)) && text.Length == 11)
									{
										// Replaces every occurrence of string 54775 with string
										// 54778, and the rewritten line then goes through the
										// forwarding checks below.
										text = text.Replace(EmbeddedStrings.ReadString(54775), EmbeddedStrings.ReadString(54778));
									}
								}
								// Any line containing string 69135 is dropped: it is neither
								// forwarded nor answered.
								if (!text.Contains(EmbeddedStrings.ReadString(69135)))
								{
									// Lines containing string 51583 with a length of 9 or 6,
									// suffix included, are forwarded. After a `LargeStep` pause,
									// whatever `returnedEXData` holds at that moment is sent back.
									if (text.Contains(EmbeddedStrings.ReadString(51583)) && (text.Length == 9 || text.Length == 6))
									{
										radioLink.SendCommand(text, true);
										Thread.Sleep(LargeStep);
										Reply(returnedEXData);
									}
									else if (text.Contains(EmbeddedStrings.ReadString(40213)) && Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
									{
										// Applies only when the connection type setting equals
										// string 51021. Only these two exact lines trigger an
										// action; other lines containing string 40213 are
										// discarded under that connection type.
										if (text == EmbeddedStrings.ReadString(40800))
										{
											radioLink.QueryPower();
										}
										if (text == EmbeddedStrings.ReadString(40791))
										{
											radioLink.PowerOn();
										}
									}
									else
									{
										// Every other line is forwarded to the radio, and this
										// loop writes no reply for it.
										radioLink.SendCommand(text, true);
									}
								}
							}
						}
					}
				}
				catch (Exception)
				{
					// An exception thrown while the port is still open is swallowed and the next
					// pass begins. If the port has closed, the method returns and polling stops
					// until it is called again.
					if (!radioLink.IsPortOpen)
					{
						return;
					}
				}
			}
		}
	}
}
