/*
 * Relays traffic between a client on radioLink.auxPort2 and the radio for as long as the form is
 * active. PollAuxCommands loops in one of two modes. With any of four auto settings on, it pushes
 * frequency, band or info values out at a set rate. Otherwise it reads one line from auxPort2 and
 * answers known queries from values cached on the form. A few queries are first forwarded to the
 * radio, and lines that match no query are passed to the radio through SendCommand. Settings are
 * re-read on every pass, and an exception ends the loop only once the port has closed.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm8 : System.Windows.Forms.Form, IRecordStore
	{
		/// <summary>
		/// Blocks its caller for as long as the loop runs, with Thread.Sleep calls between writes,
		/// so calling it on the UI thread would freeze the form for that whole time.
		/// </summary>
		public void PollAuxCommands()
		{
			// Holds the received line plus the ReadString(18086) suffix; the fallback checks at
			// the end test this variable, while the chain of equality tests uses the copy text2.
			string text;
			// IsActive is checked only at the top of each pass, so a pass that is blocked in a
			// read or a Sleep finishes before the loop sees it turn false.
			while (this.IsActive)
			{
				// The four auto flags and the rate are read from settings on every pass, so
				// changing them takes effect on the next iteration without restarting the loop.
				bool flag = ElmeLix.Properties.Settings.Default.Aux2AutoVFOA;
				bool flag2 = ElmeLix.Properties.Settings.Default.Aux2AutoVFOB;
				bool flag3 = ElmeLix.Properties.Settings.Default.Aux2AutoBand;
				bool flag4 = ElmeLix.Properties.Settings.Default.Aux2AutoInf;
				// Aux2AutoRate is the pause in milliseconds after each auto batch. This conversion
				// sits outside the try, so a setting that Convert.ToInt32 cannot parse throws out
				// of the method instead of being caught below.
				int num = Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux2AutoRate);
				try
				{
					// While the radio is disconnected, nothing is read or written. The loop keeps
					// spinning with no sleep until IsPortOpen becomes true or IsActive becomes
					// false.
					if (this.radioLink.IsPortOpen)
					{
						// Auto mode and query mode exclude each other: while any flag is set,
						// nothing is read from auxPort2 on that pass, so incoming query lines go
						// unanswered until every flag is cleared.
						if (flag || flag2 || flag3 || flag4)
						{
							if (flag)
							{
								// The VFO A, VFO B and info pushes use the same prefix, field and
								// suffix as the replies to the matching queries further down, so a
								// client sees the same text either way; each write is followed by
								// a DelayMilliseconds pause that spaces the writes out.
								this.radioLink.auxPort2.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
								Thread.Sleep(DelayMilliseconds);
							}
							if (flag2)
							{
								this.radioLink.auxPort2.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
								Thread.Sleep(DelayMilliseconds);
							}
							if (flag3)
							{
								// No query branch below answers with bnBand, so the band value
								// reaches auxPort2 only through this auto push.
								this.radioLink.auxPort2.Write(bnBand + EmbeddedStrings.ReadString(18086));
								Thread.Sleep(DelayMilliseconds);
							}
							if (flag4)
							{
								this.radioLink.auxPort2.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
								Thread.Sleep(DelayMilliseconds);
							}
							// Example: with VFO A and VFO B on, DelayMilliseconds at 100 and a
							// rate of 1000, one batch takes about 100 + 100 + 1000 = 1200 ms
							// before the next pass starts.
							Thread.Sleep(num);
						}
						else
						{
							// Appending the ReadString(18086) suffix puts the received line into
							// the same form as the keys it is compared against below, and it
							// matches the suffix that most replies end with.
							text = this.radioLink.auxPort2.ReadLine() + EmbeddedStrings.ReadString(18086);
							string text2 = text;
							// The comparisons are exact, ordinal string equality tested top to
							// bottom, and the first match wins, so a key listed in two branches
							// only ever reaches the first one.
							if (text2 == EmbeddedStrings.ReadString(68480))
							{
								// The reply written here is the same string as the key of the
								// next, empty branch, so if that text comes back in on auxPort2 it
								// is matched and ignored instead of falling through to
								// SendCommand.
								this.radioLink.auxPort2.Write(EmbeddedStrings.ReadString(51034));
							}
							else if (text2 == EmbeddedStrings.ReadString(51034))
							{
							}
							else if (text2 == EmbeddedStrings.ReadString(68487) || text2 == EmbeddedStrings.ReadString(68496))
							{
								// Either of the two keys starts RefreshTimer; a timer that is
								// already enabled is left alone, so repeated requests do not touch
								// it again.
								if (!RefreshTimer.Enabled)
								{
									RefreshTimer.Enabled = true;
									RefreshTimer.Start();
								}
							}
							else if (text2 == EmbeddedStrings.ReadString(51638))
							{
								// Most answers below follow one pattern: the current value of a
								// field on the form plus the shared suffix, written straight to
								// auxPort2 without querying the radio, so a reply is only as fresh
								// as that field.
								this.radioLink.auxPort2.Write(AtuStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51650))
							{
								this.radioLink.auxPort2.Write(agAudio + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68505))
							{
								this.radioLink.auxPort2.Write(anAntenna + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51664))
							{
								this.radioLink.auxPort2.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51678))
							{
								this.radioLink.auxPort2.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51690))
							{
								this.radioLink.auxPort2.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51706))
							{
								this.radioLink.auxPort2.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68514))
							{
								// A few keys, such as this one, get a fixed ReadString reply that
								// is written as is, with no suffix appended.
								this.radioLink.auxPort2.Write(EmbeddedStrings.ReadString(68960));
							}
							else if (text2 == EmbeddedStrings.ReadString(51756))
							{
								this.radioLink.auxPort2.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51789))
							{
								this.radioLink.auxPort2.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51800))
							{
								this.radioLink.auxPort2.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51839))
							{
								this.radioLink.auxPort2.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(67792))
							{
								this.radioLink.auxPort2.Write(ctcssTone + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51851))
							{
								this.radioLink.auxPort2.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51858))
							{
								this.radioLink.auxPort2.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68521))
							{
								this.radioLink.auxPort2.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51865))
							{
								this.radioLink.auxPort2.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51877))
							{
								// With isAltMode set, a Replace on ftSplit produces the text that
								// is sent; ftSplit itself is unchanged because string.Replace
								// returns a new string. The 131383 key near the end sends ftSplit
								// unaltered in either mode.
								if (this.isAltMode)
								{
									string split = ftSplit.Replace(EmbeddedStrings.ReadString(131390), EmbeddedStrings.ReadString(51884));
									this.radioLink.auxPort2.Write(split + EmbeddedStrings.ReadString(18086));
								}
								else
								{
									this.radioLink.auxPort2.Write(ftSplit + EmbeddedStrings.ReadString(18086));
								}
							}
							else if (text2 == EmbeddedStrings.ReadString(51889))
							{
								this.radioLink.auxPort2.Write(Agc + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52726))
							{
								// The reply depends on CurrentMode: three exact mode values each
								// map to their own fixed string, and any other value gets the
								// fallback written in the last branch.
								if (CurrentMode == EmbeddedStrings.ReadString(42068))
								{
									this.radioLink.auxPort2.Write(EmbeddedStrings.ReadString(68971));
								}
								else if (CurrentMode == EmbeddedStrings.ReadString(68986))
								{
									this.radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69015));
								}
								else if (CurrentMode == EmbeddedStrings.ReadString(42041))
								{
									this.radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69030));
								}
								else
								{
									this.radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69090));
								}
							}
							else if (text2 == EmbeddedStrings.ReadString(51912))
							{
								this.radioLink.auxPort2.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51940))
							{
								this.radioLink.auxPort2.Write(isIFShift + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52016))
							{
								this.radioLink.auxPort2.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51954))
							{
								this.radioLink.auxPort2.Write(krKeyer + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52028))
							{
								this.radioLink.auxPort2.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52040))
							{
								this.radioLink.auxPort2.Write(lkLock + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51617))
							{
								this.radioLink.auxPort2.Write(mdCached + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52052))
							{
								this.radioLink.auxPort2.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52075) || text2 == EmbeddedStrings.ReadString(52089))
							{
								this.radioLink.auxPort2.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52098))
							{
								this.radioLink.auxPort2.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52122))
							{
								this.radioLink.auxPort2.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52136))
							{
								this.radioLink.auxPort2.Write(nbStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52150))
							{
								this.radioLink.auxPort2.Write(nlLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52164))
							{
								this.radioLink.auxPort2.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51605))
							{
								this.radioLink.auxPort2.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52192))
							{
								this.radioLink.auxPort2.Write(PreAmp + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52206))
							{
								this.radioLink.auxPort2.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68537))
							{
								this.radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69105));
							}
							else if (text2 == EmbeddedStrings.ReadString(52220))
							{
								this.radioLink.auxPort2.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68546) || text2 == EmbeddedStrings.ReadString(68555))
							{
								this.radioLink.auxPort2.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68564))
							{
								this.radioLink.auxPort2.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52244))
							{
								this.radioLink.auxPort2.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52258))
							{
								this.radioLink.auxPort2.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68593))
							{
								this.radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69121));
							}
							else if (text2 == EmbeddedStrings.ReadString(52267))
							{
								this.radioLink.auxPort2.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68600))
							{
								this.radioLink.auxPort2.Write(rfRoofingFilter + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52281))
							{
								this.radioLink.auxPort2.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52318))
							{
								this.radioLink.auxPort2.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52295))
							{
								// The nine RadioInformation keys are first sent on to the radio,
								// and after a fixed 50 ms wait the matching RadioInformation field
								// is relayed. The reply is whatever that field holds when the wait
								// ends, and each such request stalls this loop for at least 50 ms.
								this.radioLink.SendCommand(EmbeddedStrings.ReadString(52295), true);
								Thread.Sleep(50);
								this.radioLink.auxPort2.Write(RadioInformation0 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68675))
							{
								this.radioLink.SendCommand(EmbeddedStrings.ReadString(68675), true);
								Thread.Sleep(50);
								this.radioLink.auxPort2.Write(RadioInformation1 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68684))
							{
								this.radioLink.SendCommand(EmbeddedStrings.ReadString(68684), true);
								Thread.Sleep(50);
								this.radioLink.auxPort2.Write(RadioInformation2 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68693))
							{
								this.radioLink.SendCommand(EmbeddedStrings.ReadString(68693), true);
								Thread.Sleep(50);
								this.radioLink.auxPort2.Write(RadioInformation3 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68702))
							{
								this.radioLink.SendCommand(EmbeddedStrings.ReadString(68702), true);
								Thread.Sleep(50);
								this.radioLink.auxPort2.Write(RadioInformation4 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68711))
							{
								this.radioLink.SendCommand(EmbeddedStrings.ReadString(68711), true);
								Thread.Sleep(50);
								this.radioLink.auxPort2.Write(RadioInformation5 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68720))
							{
								this.radioLink.SendCommand(EmbeddedStrings.ReadString(68720), true);
								Thread.Sleep(50);
								this.radioLink.auxPort2.Write(RadioInformation6 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68729))
							{
								this.radioLink.SendCommand(EmbeddedStrings.ReadString(68729), true);
								Thread.Sleep(50);
								this.radioLink.auxPort2.Write(RadioInformation7 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(211150))
							{
								this.radioLink.SendCommand(EmbeddedStrings.ReadString(211150), true);
								Thread.Sleep(50);
								this.radioLink.auxPort2.Write(RadioInformation8 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52332))
							{
								// Unlike the RadioInformation keys, meter keys are answered from
								// the ReadMeter fields alone, with no request sent to the radio
								// first.
								this.radioLink.auxPort2.Write(ReadMeter0 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52346))
							{
								this.radioLink.auxPort2.Write(ReadMeter1 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52355))
							{
								this.radioLink.auxPort2.Write(ReadMeter2 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52367))
							{
								this.radioLink.auxPort2.Write(ReadMeter3 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52376))
							{
								this.radioLink.auxPort2.Write(ReadMeter4 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52385))
							{
								this.radioLink.auxPort2.Write(ReadMeter5 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52394))
							{
								this.radioLink.auxPort2.Write(ReadMeter6 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52403))
							{
								this.radioLink.auxPort2.Write(ReadMeter7 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52412))
							{
								this.radioLink.auxPort2.Write(ReadMeter8 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(211159))
							{
								this.radioLink.auxPort2.Write(ReadMeter9 + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52421))
							{
								this.radioLink.auxPort2.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52433))
							{
								this.radioLink.auxPort2.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52463))
							{
								this.radioLink.auxPort2.Write(scScan + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52475))
							{
								this.radioLink.auxPort2.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52487))
							{
								this.radioLink.auxPort2.Write(shWidth + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52512))
							{
								this.radioLink.auxPort2.Write(smSMeter + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52526))
							{
								this.radioLink.auxPort2.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52540))
							{
								this.radioLink.auxPort2.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(51631))
							{
								this.radioLink.auxPort2.Write(txSet + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52552))
							{
								this.radioLink.auxPort2.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52588))
							{
								this.radioLink.auxPort2.Write(voxDelay + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52576))
							{
								this.radioLink.auxPort2.Write(voxGain + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(67704))
							{
								this.radioLink.auxPort2.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52564))
							{
								this.radioLink.auxPort2.Write(voxStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(52600))
							{
								this.radioLink.auxPort2.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68747))
							{
								// From here on the keys are answered from the Sub fields, each
								// with its own field and the same suffix, following the same
								// pattern as the keys above.
								this.radioLink.auxPort2.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68756))
							{
								this.radioLink.auxPort2.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68765))
							{
								this.radioLink.auxPort2.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68774))
							{
								this.radioLink.auxPort2.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68785))
							{
								this.radioLink.auxPort2.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68796))
							{
								this.radioLink.auxPort2.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68807))
							{
								this.radioLink.auxPort2.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68818))
							{
								this.radioLink.auxPort2.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68829))
							{
								this.radioLink.auxPort2.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68838))
							{
								this.radioLink.auxPort2.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68847))
							{
								this.radioLink.auxPort2.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68856))
							{
								this.radioLink.auxPort2.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68865))
							{
								this.radioLink.auxPort2.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68874))
							{
								this.radioLink.auxPort2.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68883))
							{
								this.radioLink.auxPort2.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68892))
							{
								this.radioLink.auxPort2.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68901))
							{
								this.radioLink.auxPort2.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(211573))
							{
								this.radioLink.auxPort2.Write(rfSubRoofingFilter + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68910))
							{
								this.radioLink.auxPort2.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68919))
							{
								this.radioLink.auxPort2.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68928))
							{
								this.radioLink.auxPort2.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68937))
							{
								this.radioLink.auxPort2.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68946))
							{
								this.radioLink.auxPort2.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
							}
							else if (text2 == EmbeddedStrings.ReadString(68955))
							{
								this.radioLink.auxPort2.Write(EmbeddedStrings.ReadString(69130));
							}
							else if (text2 == EmbeddedStrings.ReadString(131383))
							{
								// This key returns ftSplit with no isAltMode rewrite, unlike the
								// 51877 branch.
								this.radioLink.auxPort2.Write(ftSplit + EmbeddedStrings.ReadString(18086));
							}
							else if (!text.Contains(EmbeddedStrings.ReadString(69135)))
							{
								// Only lines that matched no key reach here, and any line
								// containing the ReadString(69135) text is dropped with no reply
								// and nothing forwarded. The lengths tested below include the
								// appended suffix: with a suffix of n characters, the received
								// line was 9 − n or 6 − n characters long.
								if (text.Contains(EmbeddedStrings.ReadString(51583)) && text.Length == 9)
								{
									// The whole line, suffix included, goes to the radio; after
									// DelayMilliseconds the returnedEXData field is relayed,
									// whatever it holds at that moment.
									this.radioLink.SendCommand(text, true);
									Thread.Sleep(DelayMilliseconds);
									this.radioLink.auxPort2.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
								}
								else if (text.Contains(EmbeddedStrings.ReadString(51583)) && text.Length == 6)
								{
									// Handled the same way as the 9-character case; only the
									// length tested differs.
									this.radioLink.SendCommand(text, true);
									Thread.Sleep(DelayMilliseconds);
									this.radioLink.auxPort2.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
								}
								else if (text.Contains(EmbeddedStrings.ReadString(40213)) && ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
								{
									// Only two exact texts act here, one calling QueryPower and
									// one calling PowerOn. Any other line containing the
									// ReadString(40213) text while the connection type matches is
									// dropped, neither forwarded nor answered. With another
									// connection type, such lines fall through to the SendCommand
									// below.
									if (text == EmbeddedStrings.ReadString(40800))
									{
										this.radioLink.QueryPower();
									}
									if (text == EmbeddedStrings.ReadString(40791))
									{
										this.radioLink.PowerOn();
									}
								}
								else
								{
									// Any remaining line is passed to the radio unchanged, and
									// nothing is written back on auxPort2 for it.
									this.radioLink.SendCommand(text, true);
								}
							}
						}
					}
				}
				catch (Exception)
				{
					// An exception while the port is still open is swallowed, and the loop goes on
					// to its next pass. Once IsPortOpen is false, the method returns and polling
					// ends for good, even if IsActive is still true.
					if (!this.radioLink.IsPortOpen)
					{
						return;
					}
				}
			}
		}
	}
}
