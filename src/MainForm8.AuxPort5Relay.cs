/*
 * Bridges a second serial port (auxPort5) to the radio link by looping for as long as IsActive
 * stays true. It re-reads the Aux5 settings on each pass. When any auto flag is on, it pushes the
 * selected cached values out of the aux port at a fixed rate. Otherwise it blocks for one incoming
 * line and then does one of three things: answers it from the form's cached fields, forwards it to
 * the radio first and then answers, or relays it to the radio unchanged. The cached fields are
 * only read here. Because the method uses blocking ReadLine and Thread.Sleep, it holds the calling
 * thread for the whole session.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

namespace RadioControl {
	public partial class MainForm8 : System.Windows.Forms.Form, IRecordStore {
		/// <summary>
		/// Runs until IsActive goes false, or until an exception is caught while radioLink reports
		/// its port closed. Each pass does either one round of automatic messages or the handling
		/// of one received line, never both.
		/// </summary>
		public void PollAuxPort()  
		{
			// Holds the received line with entry 18086 appended. The frequency-rewrite step below
			// can reassign it before the line is forwarded.
			string e;
			// Flags and the rate are read inside the loop, so a settings change takes effect on
			// the next pass without restarting the polling.
			while(IsActive)  
			{	
				bool includeVFOA = ElmeLix.Properties.Settings.Default.Aux5AutoVFOA;
				bool includeVFOB = ElmeLix.Properties.Settings.Default.Aux5AutoVFOB;
				bool includeLCDBand = ElmeLix.Properties.Settings.Default.Aux5AutoBand;
				bool includeIF = ElmeLix.Properties.Settings.Default.Aux5AutoInf;
				// This conversion runs before the try block, so anything it throws is outside the
				// reach of the catch at the bottom of the loop.
				int autoMessageRate = Convert.ToInt32(ElmeLix.Properties.Settings.Default.Aux5AutoRate);
				
				try    
				{	
					// When the radio link is not open, the whole pass is skipped and the loop
					// moves straight to its next pass, re-reading the settings.
					if (radioLink.IsPortOpen) 
					{						
						// While any auto flag is set, the aux port is only written to. No ReadLine
						// happens, so incoming requests are not answered until every auto flag is
						// cleared.
						if (includeVFOA || includeVFOB || includeLCDBand || includeIF)							
						{								
							if (includeVFOA)								
							{									
								// Uses the same prefix, field and suffix as the on-request VFO A
								// reply further down, so polled and requested messages have
								// identical form.
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));									
								// Spaces consecutive writes so that each auto message leaves the
								// port separately before the next one is queued.
								Thread.Sleep(DelayMilliseconds);								
							}									
							if (includeVFOB)								
							{									
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));									
								Thread.Sleep(DelayMilliseconds);								
							} 								
							if (includeLCDBand)								
							{									
								radioLink.auxPort5.Write(bnBand + EmbeddedStrings.ReadString(18086));									
								Thread.Sleep(DelayMilliseconds);								
							}								
							if (includeIF)								
							{									
								radioLink.auxPort5.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));									
								Thread.Sleep(DelayMilliseconds);								
							}								
							
							// Pause between rounds in milliseconds. For example, with a rate of
							// 1000 and two flags on, one pass takes two DelayMilliseconds pauses
							// plus 1000 ms.
							Thread.Sleep(autoMessageRate);							
						}						
						else						
						{							
							// ReadLine blocks until a line arrives or the port's read timeout
							// throws, which the catch below absorbs. The appended entry 18086 is
							// the same suffix added to every reply, so each comparison below is
							// against the whole line plus that suffix.
							e = radioLink.auxPort5.ReadLine() + EmbeddedStrings.ReadString(18086);							
							
							// The branches below are checked in order and the first match wins.
							// Most of them answer straight from a cached field without querying
							// the radio, so a reply is only as current as that field.
							if (e == EmbeddedStrings.ReadString(68480))
							{
								// Key 68480 is answered with entry 51034. A line equal to 51034 is
								// matched by the next, empty branch, so it is neither answered nor
								// forwarded to the radio.
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(51034));
							}
							else if (e == EmbeddedStrings.ReadString(51034))
							{
							}
							else if (e == EmbeddedStrings.ReadString(68487))
							{
								// Two different keys share this action. The timer is started only
								// if it is not already enabled, so repeated requests leave a
								// running alarm untouched.
								if (!AlarmTimer.Enabled)									
								{										
									AlarmTimer.Enabled = true;
									AlarmTimer.Start();								
								}
							}
							else if (e == EmbeddedStrings.ReadString(68496))
							{
								if (!AlarmTimer.Enabled)									
								{										
									AlarmTimer.Enabled = true;
									AlarmTimer.Start();								
								}
							}
							else if (e == EmbeddedStrings.ReadString(51638))
							{
								// Each of these replies is the named field plus the suffix. If a
								// field is null, concatenation yields just the suffix, not an
								// exception.
								radioLink.auxPort5.Write(AtuStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51650))
							{
								radioLink.auxPort5.Write(agAudio + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68505))
							{
								radioLink.auxPort5.Write(anAntenna + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51664))
							{
								radioLink.auxPort5.Write(bcAutoNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51678))
							{
								radioLink.auxPort5.Write(biBreakIn + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51690))
							{
								radioLink.auxPort5.Write(bpManualNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51706))
							{
								radioLink.auxPort5.Write(bpManualNotchLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68514))
							{
								// Some keys get a fixed reply, namely the whole table entry,
								// written as is with no suffix appended here.
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(68960));
							}
							else if (e == EmbeddedStrings.ReadString(51756))
							{
								radioLink.auxPort5.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51789))
							{
								radioLink.auxPort5.Write(coContourLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51800))
							{
								radioLink.auxPort5.Write(coContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51839))
							{
								radioLink.auxPort5.Write(cwSideTone + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(67792))
							{
								radioLink.auxPort5.Write(ctcssTone + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51851))
							{
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(40905) + faFrequency + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51858))
							{
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(42166) + fbFrequency + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68521))
							{
								radioLink.auxPort5.Write(frFunctionRX + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51865))
							{
								radioLink.auxPort5.Write(fsFastStep + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51877))
							{
								// In alternate mode, every occurrence of entry 131390 in ftSplit
								// is replaced with entry 51884 before sending. ftSplit itself is
								// left unchanged because strings are immutable.
								if (isAltMode) 									
								{										
									string modifiedFT = ftSplit.Replace(EmbeddedStrings.ReadString(131390), EmbeddedStrings.ReadString(51884));										
									radioLink.auxPort5.Write(modifiedFT + EmbeddedStrings.ReadString(18086));
								} 									
								else									
								{										
									radioLink.auxPort5.Write(ftSplit + EmbeddedStrings.ReadString(18086));
								}
							}
							else if (e == EmbeddedStrings.ReadString(51889))
							{
								radioLink.auxPort5.Write(Agc + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52726))
							{
								// The reply is chosen by CurrentMode. Three specific modes each
								// get their own fixed entry, and any other mode, including null,
								// falls through to entry 69090.
								if (CurrentMode == EmbeddedStrings.ReadString(42068))									
								{										
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(68971));
								}									
								else if(CurrentMode == EmbeddedStrings.ReadString(68986))									
								{										
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69015));									
								}									
								else if(CurrentMode == EmbeddedStrings.ReadString(42041))									
								{										
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69030));
								}									
								else									
								{										
									radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69090));
								}
							}
							else if (e == EmbeddedStrings.ReadString(51912))
							{
								radioLink.auxPort5.Write(ifGeneralInfo + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51940))
							{
								radioLink.auxPort5.Write(isIFShift + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52016))
							{
								radioLink.auxPort5.Write(kpKeyerPitch + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51954))
							{
								radioLink.auxPort5.Write(krKeyer + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52028))
							{
								radioLink.auxPort5.Write(ksKeyerSpeed + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52040))
							{
								radioLink.auxPort5.Write(lkLock + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51617))
							{
								radioLink.auxPort5.Write(mdCached + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52052))
							{
								radioLink.auxPort5.Write(mgMicGain + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52075) || e == EmbeddedStrings.ReadString(52089))
							{
								radioLink.auxPort5.Write(mlMonitorStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52098))
							{
								radioLink.auxPort5.Write(mxMoxStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52122))
							{
								radioLink.auxPort5.Write(naNarrowStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52136))
							{
								radioLink.auxPort5.Write(nbStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52150))
							{
								radioLink.auxPort5.Write(nlLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52164))
							{
								radioLink.auxPort5.Write(nrNoiseReductionStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51605))
							{
								radioLink.auxPort5.Write(oiOppositeBandInfo + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52192))
							{
								radioLink.auxPort5.Write(PreAmp + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52206))
							{
								radioLink.auxPort5.Write(pbPlayBack + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68537))
							{
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69105));
							}
							else if (e == EmbeddedStrings.ReadString(52220))
							{
								radioLink.auxPort5.Write(pcRequestPowerOut + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68546) || e == EmbeddedStrings.ReadString(68555))
							{
								radioLink.auxPort5.Write(plProcessorLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68564))
							{
								radioLink.auxPort5.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52244))
							{
								radioLink.auxPort5.Write(prProcessorStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52258))
							{
								radioLink.auxPort5.Write(prEqualizerStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68593))
							{
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69121));
							}
							else if (e == EmbeddedStrings.ReadString(52267))
							{
								radioLink.auxPort5.Write(raAttenuator + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68600))
							{
								radioLink.auxPort5.Write(rfRoofingFilter + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52281))
							{
								radioLink.auxPort5.Write(rgRFGain + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52318))
							{
								radioLink.auxPort5.Write(nrNoiseReductionLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52295))
							{
								// For these keys the line is first sent to the radio, and the
								// cached RadioInformation field is replied after a 50 ms pause.
								// The reply reflects whatever that field holds once the pause
								// ends.
								radioLink.SendCommand(EmbeddedStrings.ReadString(52295), true);
								// A fixed 50 ms gives the radio's answer time to update the field
								// before it is read. A slower answer leaves the previous value in
								// the reply.
								Thread.Sleep(50);
								radioLink.auxPort5.Write(RadioInformation0 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68675))
							{
								radioLink.SendCommand(EmbeddedStrings.ReadString(68675), true);
								Thread.Sleep(50);
								radioLink.auxPort5.Write(RadioInformation1 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68684))
							{
								radioLink.SendCommand(EmbeddedStrings.ReadString(68684), true);
								Thread.Sleep(50);
								radioLink.auxPort5.Write(RadioInformation2 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68693))
							{
								radioLink.SendCommand(EmbeddedStrings.ReadString(68693), true);
								Thread.Sleep(50);
								radioLink.auxPort5.Write(RadioInformation3 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68702))
							{
								radioLink.SendCommand(EmbeddedStrings.ReadString(68702), true);
								Thread.Sleep(50);
								radioLink.auxPort5.Write(RadioInformation4 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68711))
							{
								radioLink.SendCommand(EmbeddedStrings.ReadString(68711), true);
								Thread.Sleep(50);
								radioLink.auxPort5.Write(RadioInformation5 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68720))
							{
								radioLink.SendCommand(EmbeddedStrings.ReadString(68720), true);
								Thread.Sleep(50);
								radioLink.auxPort5.Write(RadioInformation6 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68729))
							{
								radioLink.SendCommand(EmbeddedStrings.ReadString(68729), true);
								Thread.Sleep(50);
								radioLink.auxPort5.Write(RadioInformation7 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(211150))
							{
								radioLink.SendCommand(EmbeddedStrings.ReadString(211150), true);
								Thread.Sleep(50);
								radioLink.auxPort5.Write(RadioInformation8 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52332))
							{
								// Meter keys answer from ReadMeter fields without contacting the
								// radio, unlike the RadioInformation keys above.
								radioLink.auxPort5.Write(ReadMeter0 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52346))
							{
								radioLink.auxPort5.Write(ReadMeter1 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52355))
							{
								radioLink.auxPort5.Write(ReadMeter2 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52367))
							{
								radioLink.auxPort5.Write(ReadMeter3 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52376))
							{
								radioLink.auxPort5.Write(ReadMeter4 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52385))
							{
								radioLink.auxPort5.Write(ReadMeter5 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52394))
							{
								radioLink.auxPort5.Write(ReadMeter6 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52403))
							{
								radioLink.auxPort5.Write(ReadMeter7 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52412))
							{
								radioLink.auxPort5.Write(ReadMeter8 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(211159))
							{
								radioLink.auxPort5.Write(ReadMeter9 + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52421))
							{
								radioLink.auxPort5.Write(rsRadioStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52433))
							{
								radioLink.auxPort5.Write(rtClarifierStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52463))
							{
								radioLink.auxPort5.Write(scScan + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52475))
							{
								radioLink.auxPort5.Write(sdQSKDelay + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52487))
							{
								radioLink.auxPort5.Write(shWidth + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52512))
							{
								radioLink.auxPort5.Write(smSMeter + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52526))
							{
								radioLink.auxPort5.Write(sqSquelch + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52540))
							{
								radioLink.auxPort5.Write(tsTXWStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(51631))
							{
								radioLink.auxPort5.Write(txSet + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52552))
							{
								radioLink.auxPort5.Write(ulUnlockPLLStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52588))
							{
								radioLink.auxPort5.Write(voxDelay + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52576))
							{
								radioLink.auxPort5.Write(voxGain + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(67704))
							{
								radioLink.auxPort5.Write(vsVFOSelect + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52564))
							{
								radioLink.auxPort5.Write(voxStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(52600))
							{
								radioLink.auxPort5.Write(xtClarifierStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68747))
							{
								// From here the branches answer from the Sub-named fields, the
								// counterparts of the fields used above.
								radioLink.auxPort5.Write(agSubAudio + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68756))
							{
								radioLink.auxPort5.Write(anSubAntenna + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68765))
							{
								radioLink.auxPort5.Write(bcSubAutoNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68774))
							{
								radioLink.auxPort5.Write(bpSubManualNotch + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68785))
							{
								radioLink.auxPort5.Write(bpSubManualNotchLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68796))
							{
								radioLink.auxPort5.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68807))
							{
								radioLink.auxPort5.Write(coSubContourLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68818))
							{
								radioLink.auxPort5.Write(coSubContourAPF + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68829))
							{
								radioLink.auxPort5.Write(gtSubAGC + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68838))
							{
								radioLink.auxPort5.Write(isIFSubShift + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68847))
							{
								radioLink.auxPort5.Write(mdSubCached + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68856))
							{
								radioLink.auxPort5.Write(naSubNarrowStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68865))
							{
								radioLink.auxPort5.Write(nbSubStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68874))
							{
								radioLink.auxPort5.Write(nlSubLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68883))
							{
								radioLink.auxPort5.Write(nrNoiseReductionSubStatus + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68892))
							{
								radioLink.auxPort5.Write(paSubPreAmp + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68901))
							{
								radioLink.auxPort5.Write(raSubAttenuator + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(211573))
							{
								radioLink.auxPort5.Write(rfSubRoofingFilter + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68910))
							{
								radioLink.auxPort5.Write(rgSubRFGain + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68919))
							{
								radioLink.auxPort5.Write(nrNoiseReductionSubLevel + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68928))
							{
								radioLink.auxPort5.Write(shSubWidth + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68937))
							{
								radioLink.auxPort5.Write(smSubSMeter + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68946))
							{
								radioLink.auxPort5.Write(sqSubSquelch + EmbeddedStrings.ReadString(18086));
							}
							else if (e == EmbeddedStrings.ReadString(68955))
							{
								radioLink.auxPort5.Write(EmbeddedStrings.ReadString(69130));
							}
							else if (e == EmbeddedStrings.ReadString(131383))
							{
								// Key 131383 replies with ftSplit unmodified whatever isAltMode
								// is, unlike the key handled at the earlier split branch.
								radioLink.auxPort5.Write(ftSplit + EmbeddedStrings.ReadString(18086));
							}
							else						
							{							
								// A line containing entry 69135 that matched no key above is
								// dropped: it is neither answered nor forwarded.
								if (e.Contains(EmbeddedStrings.ReadString(69135)))							
								{								
								}							
								else							
								{ 								
									// The rewrite applies only when radioLink needs it and has it
									// enabled. The line must also contain entry 40905 and be
									// exactly 11 characters long, counting the appended suffix.
									if (radioLink.NeedsFrequencyRewrite)								
									{									
										if (radioLink.FrequencyRewriteEnabled)									
										{										
											if (e.Contains(EmbeddedStrings.ReadString(40905)) && e.Length == 11)										
											{										
												// Replaces every occurrence of entry 54775 with
												// entry 54778. The result is then tested below and
												// forwarded in place of the received text.
												e = e.Replace(EmbeddedStrings.ReadString(54775), EmbeddedStrings.ReadString(54778));										
											}									
										}									
									}
									
									// Lines containing entry 51583 with a length of 9 or 6, suffix
									// included, are sent to the radio. After DelayMilliseconds,
									// the current returnedEXData is written back on the aux port.
									if (e.Contains(EmbeddedStrings.ReadString(51583)) && e.Length == 9)									
									{									
										// The forwarded text still carries the appended suffix,
										// because SendCommand receives e exactly as it was built
										// above.
										radioLink.SendCommand(e, true);                        
										Thread.Sleep(DelayMilliseconds);									
										// The reply is whatever returnedEXData holds after the
										// pause, so it depends on the radio's answer having
										// arrived in that time.
										radioLink.auxPort5.Write(returnedEXData + EmbeddedStrings.ReadString(18086));									
										e = "";								
									}									
									else if (e.Contains(EmbeddedStrings.ReadString(51583)) && e.Length == 6)									
									{									
										radioLink.SendCommand(e, true);                        
										Thread.Sleep(DelayMilliseconds);									
										radioLink.auxPort5.Write(returnedEXData + EmbeddedStrings.ReadString(18086));
										e = "";								
									}									
									else if (e.Contains(EmbeddedStrings.ReadString(40213)) && ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))									
									{									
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
										// Any line that reaches here is relayed verbatim to the
										// radio, with no reply written on the aux port.
										radioLink.SendCommand(e, true);									
									}								
								}							
							}						
						}					
					}			
				} 			
				catch (Exception)			
				{				
					// Every exception, including a read timeout, is absorbed. Polling ends only if
					// the radio port is closed at that moment; otherwise the loop starts a fresh
					// pass.
					if (!radioLink.IsPortOpen)				
					{					
						// Not connected			
						return;				
					}			
				}		
			}	
		}
	}
}
