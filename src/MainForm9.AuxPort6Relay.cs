/*
 * Relays a control link between auxPort6 and the radio behind radioLink, in a loop that repeats
 * while IsActive is true. Each pass rereads four Aux6 auto flags and a rate from Settings. If any
 * flag is set, the pass pushes selected cached values out of auxPort6 and reads nothing; otherwise
 * it reads one line and answers it. Most answers come from fields of this form that hold the
 * radio's last known values, some are fixed strings, and a few come from sending the request
 * through radioLink.SendCommand and relaying what it returns. Unmatched lines are forwarded to the
 * radio, and exceptions are swallowed while the port stays open.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Properties;

namespace RadioControl
{
	public partial class MainForm9 : Form, IRecordStore
	{
		/// <summary>
		/// Returns only when IsActive is false at the top of a pass or when an exception occurs
		/// while radioLink reports the port closed, so it blocks its calling thread for as long as
		/// the relay runs.
		/// </summary>
		public void ProcessAuxPort()
		{
			// IsActive is checked once per pass, so clearing it takes effect only after the
			// current write, sleep or read has finished.
			while (IsActive)
			{
				// text and reply are declared inside the loop, so nothing read in one pass carries
				// into the next.
				string text;
				string reply;
				// Settings are read again on every pass, so changing any Aux6 auto option takes
				// effect on the next pass without restarting the loop.
				bool aux6AutoVFOA = Settings.Default.Aux6AutoVFOA;
				bool aux6AutoVFOB = Settings.Default.Aux6AutoVFOB;
				bool aux6AutoBand = Settings.Default.Aux6AutoBand;
				bool aux6AutoInf = Settings.Default.Aux6AutoInf;
				// The rate is converted to an int and used as the pause in milliseconds after each
				// auto batch; a setting of 500 gives Thread.Sleep(500).
				int aux6AutoRate = Convert.ToInt32(Settings.Default.Aux6AutoRate);
				try
				{
					// While radioLink reports the port closed, a pass does nothing and the loop
					// goes straight to its next IsActive check.
					if (radioLink.IsPortOpen)
					{
						// Auto mode and request mode exclude each other: with any auto flag set,
						// auxPort6 is only written and never read, so incoming requests go
						// unanswered until every flag is cleared.
						if (aux6AutoVFOA || aux6AutoVFOB || aux6AutoBand || aux6AutoInf)
						{
							// Enabled items are written in the fixed order aux6AutoVFOA,
							// aux6AutoVFOB, aux6AutoBand, aux6AutoInf, with ChannelCount used as a
							// pause in milliseconds after each write.
							if (aux6AutoVFOA)
							{
								// This is the same string written in answer to ReadString(51851),
								// so an auto push and an answered request look alike on the port.
								radioLink.auxPort6.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
								Thread.Sleep(ChannelCount);
							}
							if (aux6AutoVFOB)
							{
								// fbFrequency gets its own prefix, matching the answer to
								// ReadString(51858).
								radioLink.auxPort6.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
								Thread.Sleep(ChannelCount);
							}
							if (aux6AutoBand)
							{
								// bnBand and, below, ifGeneralInfo are written with only the
								// terminator added and no prefix, unlike the two frequency pushes.
								radioLink.auxPort6.Write(bnBand + EmbeddedStrings.ReadString(18086));
								Thread.Sleep(ChannelCount);
							}
							if (aux6AutoInf)
							{
								radioLink.auxPort6.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
								Thread.Sleep(ChannelCount);
							}
							// Example: with all four flags on, ChannelCount at 50 and a rate of
							// 500, one pass takes about 4 × 50 + 500 = 700 milliseconds.
							Thread.Sleep(aux6AutoRate);
						}
						else
						{
							// ReadString(18086) is appended to the line, so every comparison below
							// is against the line with that string on its end, and the lengths
							// tested later (6, 9 and 11) include it.
							text = radioLink.auxPort6.ReadLine() + EmbeddedStrings.ReadString(18086);
							// Each request is matched by exact, case-sensitive string equality in
							// the order below, and only the first matching branch runs.
							if (text == EmbeddedStrings.ReadString(68480))
							{
								// The fixed reply written here is the same string that the next
								// branch accepts without replying.
								radioLink.auxPort6.Write(EmbeddedStrings.ReadString(51034));
							}
							else if (text == EmbeddedStrings.ReadString(51034))
							{
								// Acknowledged without a reply.
							}
							else if (text == EmbeddedStrings.ReadString(68487) || text == EmbeddedStrings.ReadString(68496))
							{
								// The Enabled check stops a running PollTimer from being started
								// again when either of these two requests repeats.
								if (!PollTimer.Enabled)
								{
									PollTimer.Enabled = true;
									PollTimer.Start();
								}
							}
							else if (text == EmbeddedStrings.ReadString(51638))
							{
								// Most branches answer from a field holding the radio's last known
								// value plus the terminator, without contacting the radio, so a
								// reply is only as fresh as the field it reads.
								radioLink.auxPort6.Write(AntennaTuner + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51650))
							{
								radioLink.auxPort6.Write(agAudio + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68505))
							{
								radioLink.auxPort6.Write(anAntenna + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51664))
							{
								radioLink.auxPort6.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51678))
							{
								radioLink.auxPort6.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51690))
							{
								radioLink.auxPort6.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51706))
							{
								radioLink.auxPort6.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68514))
							{
								// A fixed reply that does not depend on any radio state and is
								// written with nothing appended.
								radioLink.auxPort6.Write(EmbeddedStrings.ReadString(68960));
							}
							else if (text == EmbeddedStrings.ReadString(51756))
							{
								// The requests ReadString(51756) and ReadString(51800) both answer
								// with coContourAPF, and the sub pair ReadString(68796) and
								// ReadString(68818) both answer with coSubContourAPF.
								radioLink.auxPort6.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51789))
							{
								radioLink.auxPort6.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51800))
							{
								radioLink.auxPort6.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51839))
							{
								radioLink.auxPort6.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(67792))
							{
								radioLink.auxPort6.Write(ctRepeaterTone + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(67806))
							{
								radioLink.auxPort6.Write(cn00Response + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(67822))
							{
								radioLink.auxPort6.Write(cn01Response + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51851))
							{
								radioLink.auxPort6.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51858))
							{
								radioLink.auxPort6.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68521))
							{
								radioLink.auxPort6.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68528))
							{
								// Acknowledged without a reply.
							}
							else if (text == EmbeddedStrings.ReadString(51865))
							{
								radioLink.auxPort6.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51877))
							{
								radioLink.auxPort6.Write(ftSplit + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51889))
							{
								radioLink.auxPort6.Write(Agc + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52726))
							{
								// The reply is picked by comparing ActiveMode with six strings,
								// each mapped to its own fixed reply; any other ActiveMode, null
								// included, gets ReadString(69090).
								if (ActiveMode == EmbeddedStrings.ReadString(42068))
								{
									radioLink.auxPort6.Write(EmbeddedStrings.ReadString(68971));
								}
								else if (ActiveMode == EmbeddedStrings.ReadString(68986))
								{
									radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69015));
								}
								else if (ActiveMode == EmbeddedStrings.ReadString(42041))
								{
									radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69030));
								}
								else if (ActiveMode == EmbeddedStrings.ReadString(20266))
								{
									radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69045));
								}
								else if (ActiveMode == EmbeddedStrings.ReadString(20245))
								{
									radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69060));
								}
								else if (ActiveMode == EmbeddedStrings.ReadString(19780))
								{
									radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69075));
								}
								else
								{
									radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69090));
								}
							}
							else if (text == EmbeddedStrings.ReadString(51912))
							{
								radioLink.auxPort6.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51940))
							{
								radioLink.auxPort6.Write(isIFShift + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52016))
							{
								radioLink.auxPort6.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51954))
							{
								radioLink.auxPort6.Write(krKeyer + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52028))
							{
								radioLink.auxPort6.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52040))
							{
								radioLink.auxPort6.Write(lkLock + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51617))
							{
								// mdCached answers this request, while the separate mdMode field
								// decides which requests further down are forwarded.
								radioLink.auxPort6.Write(mdCached + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52052))
							{
								radioLink.auxPort6.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52075) || text == EmbeddedStrings.ReadString(52089))
							{
								// Two different requests share the mlMonitorStatus reply.
								radioLink.auxPort6.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52098))
							{
								radioLink.auxPort6.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52122))
							{
								radioLink.auxPort6.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52136))
							{
								radioLink.auxPort6.Write(nbStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52150))
							{
								radioLink.auxPort6.Write(nlLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52164))
							{
								radioLink.auxPort6.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51605))
							{
								radioLink.auxPort6.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52192))
							{
								radioLink.auxPort6.Write(PreAmp + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52206))
							{
								radioLink.auxPort6.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68537))
							{
								radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69105));
							}
							else if (text == EmbeddedStrings.ReadString(52220))
							{
								radioLink.auxPort6.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68546) || text == EmbeddedStrings.ReadString(68555))
							{
								// Two requests share plProcessorLevel, and the next two branches
								// both answer with prProcessorStatus.
								radioLink.auxPort6.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68564))
							{
								radioLink.auxPort6.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52244))
							{
								radioLink.auxPort6.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52258))
							{
								radioLink.auxPort6.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68571))
							{
								// The request is forwarded to the radio only when mdMode equals
								// one of seven strings, and otherwise it is dropped; in both cases
								// nothing is written back to auxPort6.
								if (mdMode == EmbeddedStrings.ReadString(23438) || mdMode == EmbeddedStrings.ReadString(23443) || mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(23458) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(39821) || mdMode == EmbeddedStrings.ReadString(69116))
								{
									radioLink.SendCommand(EmbeddedStrings.ReadString(68571), true);
								}
							}
							else if (text == EmbeddedStrings.ReadString(68582))
							{
								// Same seven-value mdMode gate as the previous branch, applied to
								// a different request.
								if (mdMode == EmbeddedStrings.ReadString(23438) || mdMode == EmbeddedStrings.ReadString(23443) || mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(23458) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(39821) || mdMode == EmbeddedStrings.ReadString(69116))
								{
									radioLink.SendCommand(EmbeddedStrings.ReadString(68582), true);
								}
							}
							else if (text == EmbeddedStrings.ReadString(68593))
							{
								radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69121));
							}
							else if (text == EmbeddedStrings.ReadString(52267))
							{
								radioLink.auxPort6.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68600) || text == EmbeddedStrings.ReadString(68609) || text == EmbeddedStrings.ReadString(68620) || text == EmbeddedStrings.ReadString(68631) || text == EmbeddedStrings.ReadString(68642) || text == EmbeddedStrings.ReadString(68653) || text == EmbeddedStrings.ReadString(68664))
							{
								radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69130));
							}
							else if (text == EmbeddedStrings.ReadString(52281))
							{
								radioLink.auxPort6.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52318))
							{
								radioLink.auxPort6.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52295))
							{
								// RadioInformation0 to RadioInformation7 and riRadioInformation_A
								// each answer their own request from the stored value.
								radioLink.auxPort6.Write(RadioInformation0 + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68675))
							{
								radioLink.auxPort6.Write(RadioInformation1 + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68684))
							{
								radioLink.auxPort6.Write(RadioInformation2 + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68693))
							{
								radioLink.auxPort6.Write(RadioInformation3 + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68702))
							{
								radioLink.auxPort6.Write(RadioInformation4 + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68711))
							{
								radioLink.auxPort6.Write(RadioInformation5 + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68720))
							{
								radioLink.auxPort6.Write(RadioInformation6 + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68729))
							{
								radioLink.auxPort6.Write(RadioInformation7 + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68738))
							{
								radioLink.auxPort6.Write(riRadioInformation_A + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52332))
							{
								radioLink.auxPort6.Write(ReadMeter0 + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52346))
							{
								radioLink.auxPort6.Write(ReadMeter1 + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52355))
							{
								// These seven requests are not answered from fields: each is
								// passed to SendCommand and the returned string is relayed with
								// the terminator. In this method SendCommand's second argument is
								// false wherever its return value is relayed and true wherever the
								// return is discarded.
								reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
								radioLink.auxPort6.Write(reply + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52367))
							{
								reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), false);
								radioLink.auxPort6.Write(reply + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52376))
							{
								reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), false);
								radioLink.auxPort6.Write(reply + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52385))
							{
								reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), false);
								radioLink.auxPort6.Write(reply + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52394))
							{
								reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52394), false);
								radioLink.auxPort6.Write(reply + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52403))
							{
								reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), false);
								radioLink.auxPort6.Write(reply + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52412))
							{
								reply = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), false);
								radioLink.auxPort6.Write(reply + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52421))
							{
								radioLink.auxPort6.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52433))
							{
								radioLink.auxPort6.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52463))
							{
								radioLink.auxPort6.Write(scScan + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52475))
							{
								radioLink.auxPort6.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52487))
							{
								radioLink.auxPort6.Write(shWidth + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52512))
							{
								radioLink.auxPort6.Write(smSMeter + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52526))
							{
								radioLink.auxPort6.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52540))
							{
								radioLink.auxPort6.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(51631))
							{
								radioLink.auxPort6.Write(txSet + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52552))
							{
								radioLink.auxPort6.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52588))
							{
								radioLink.auxPort6.Write(voxDelay + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52576))
							{
								radioLink.auxPort6.Write(voxGain + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(67704))
							{
								radioLink.auxPort6.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52564))
							{
								radioLink.auxPort6.Write(voxStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(52600))
							{
								radioLink.auxPort6.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68747))
							{
								// From here to the last named request, each request maps to a
								// field with Sub in its name and is answered the same way as its
								// counterpart above.
								radioLink.auxPort6.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68756))
							{
								radioLink.auxPort6.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68765))
							{
								radioLink.auxPort6.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68774))
							{
								radioLink.auxPort6.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68785))
							{
								radioLink.auxPort6.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68796))
							{
								radioLink.auxPort6.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68807))
							{
								radioLink.auxPort6.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68818))
							{
								radioLink.auxPort6.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68829))
							{
								radioLink.auxPort6.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68838))
							{
								radioLink.auxPort6.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68847))
							{
								radioLink.auxPort6.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68856))
							{
								radioLink.auxPort6.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68865))
							{
								radioLink.auxPort6.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68874))
							{
								radioLink.auxPort6.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68883))
							{
								radioLink.auxPort6.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68892))
							{
								radioLink.auxPort6.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68901))
							{
								radioLink.auxPort6.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68910))
							{
								radioLink.auxPort6.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68919))
							{
								radioLink.auxPort6.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68928))
							{
								radioLink.auxPort6.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68937))
							{
								radioLink.auxPort6.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68946))
							{
								radioLink.auxPort6.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
							}
							else if (text == EmbeddedStrings.ReadString(68955))
							{
								// Same fixed reply as the seven-request group that shares
								// ReadString(69130).
								radioLink.auxPort6.Write(EmbeddedStrings.ReadString(69130));
							}
							else
							{
								// Unmatched text arrives here. When both radioLink flags are set
								// and the text contains ReadString(40905) and is 11 characters
								// long with its terminator, one substring is replaced before any
								// forwarding.
								if (radioLink.KenwoodToYaesu && radioLink.RTXInvertFrequency)
								{
									if (text.Contains(EmbeddedStrings.ReadString(40905)) && text.Length == 11)
									{
										text = text.Replace(EmbeddedStrings.ReadString(54775), EmbeddedStrings.ReadString(54778));
									}
								}
								// Text containing ReadString(69135) is dropped here, with no
								// forwarding and no reply.
								if (!text.Contains(EmbeddedStrings.ReadString(69135)))
								{
									// Text containing ReadString(51583) has the radio's reply
									// relayed only at length 6 under one ActiveMode or at length 9
									// under another; at any other length or mode it falls through
									// to the later branches.
									if (text.Contains(EmbeddedStrings.ReadString(51583)) && text.Length == 6 && ActiveMode == EmbeddedStrings.ReadString(20245))
									{
										// The radio's reply is relayed with the terminator added,
										// as in the fixed-request round trips above.
										string item = radioLink.SendCommand(text, false);
										radioLink.auxPort6.Write(item + EmbeddedStrings.ReadString(18086));
									}
									else if (text.Contains(EmbeddedStrings.ReadString(51583)) && text.Length == 9 && ActiveMode == EmbeddedStrings.ReadString(19780))
									{
										string item2 = radioLink.SendCommand(text, false);
										radioLink.auxPort6.Write(item2 + EmbeddedStrings.ReadString(18086));
									}
									else if (text.Contains(EmbeddedStrings.ReadString(40213)) && Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
									{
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
										// Everything else is sent to the radio and the return
										// value is discarded, so the requester gets no answer on
										// auxPort6.
										radioLink.SendCommand(text, true);
										if (text.Contains(EmbeddedStrings.ReadString(40905)))
										{
											// Example: for an 11-character text, Substring(2, 9)
											// takes characters 2 through 10 and TrimEnd strips
											// terminator characters from the end. A shorter text
											// throws before faFrequency is assigned, after the
											// text has already been forwarded, and the catch below
											// absorbs the exception.
											faFrequency = text.Substring(2, 9).TrimEnd(EmbeddedStrings.ReadString(18086).ToCharArray());
											text = Convert.ToDouble(faFrequency).ToString();
											ShowMeasurementValue(text);
										}
									}
								}
							}
						}
					}
				}
				catch (Exception)
				{
					// Every exception from the pass lands here. If radioLink still reports the
					// port open, the exception is discarded and the loop continues; otherwise the
					// method returns and the relay stops, with IsActive left unchanged.
					if (!radioLink.IsPortOpen)
					{
						return;
					}
				}
			}
		}
	}
}
