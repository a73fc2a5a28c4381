/*
 * Handles the main form's keys and menu commands and turns them into radio commands. F1–F8 replay
 * stored macros through SetFormat, F9/F10 retune by tuningStep, the keypad plus and minus keys
 * change that step, and Space can send a fixed command. The six view handlers bring one panel to
 * the front and keep one menu item checked, then send one of two commands chosen by CurrentMode.
 * The remaining handlers set scope menu items from a setting, start processes, or pass fixed
 * strings to SetPrefix or radioLink.SendCommand. State is shared through radioLink, CurrentMode,
 * currentTask, tuningStep and the application settings.
 */
using System;
using System.Windows.Forms;


namespace RadioControl {
	public partial class MainForm6:System.Windows.Forms.Form,RadioControl.IRecordStore{
		
		
		
		
		/// <summary>
		/// Key handler built as one if/else-if chain on e.KeyCode, so at most one branch runs per
		/// key press. The Space branch is last and is reached only when the key matched nothing
		/// above it.
		/// </summary>
		private void HandleFunctionKeys(object sender,System.Windows.Forms.KeyEventArgs e){
			
			
			
			if (e.KeyCode==System.Windows.Forms.Keys.F1){
				
				
				try{
					string m=ElmeLix.Properties.Settings.Default.F1Macro;
					// A macro is sent only when its last character equals the ReadString(18086)
					// text. An empty macro makes Substring(-1,1) throw
					// ArgumentOutOfRangeException, and a null one throws NullReferenceException.
					// The empty catch swallows both, so the key does nothing.
					if (m.Substring(m.Length-1,1)==EmbeddedStrings.ReadString(18086)){
						
						this.SetFormat(m);
						
						
					}
					
				}
				
				
				catch (System.Exception){
					
					
				}
				
				
				
			}
			
			
			
			
			
			else if (e.KeyCode==System.Windows.Forms.Keys.F2){
				
				
				// F2 through F8 repeat the F1 pattern, each reading its own macro setting. None of
				// the macro branches sets e.Handled.
				try{
					string af=ElmeLix.Properties.Settings.Default.F2Macro;
					if (af.Substring(af.Length-1,1)==EmbeddedStrings.ReadString(18086)){
						
						this.SetFormat(af);
						
						
					}
					
				}
				
				
				catch (System.Exception){
					
					
				}
				
				
				
			}
			
			
			
			
			
			else if (e.KeyCode==System.Windows.Forms.Keys.F3){
				
				
				try{
					string aj=ElmeLix.Properties.Settings.Default.F3Macro;
					if (aj.Substring(aj.Length-1,1)==EmbeddedStrings.ReadString(18086)){
						
						this.SetFormat(aj);
						
						
					}
					
				}
				
				
				catch (System.Exception){
					
					
				}
				
				
				
			}
			
			
			
			
			
			else if (e.KeyCode==System.Windows.Forms.Keys.F4){
				
				
				
				try{
					string an=ElmeLix.Properties.Settings.Default.F4Macro;
					if (an.Substring(an.Length-1,1)==EmbeddedStrings.ReadString(18086)){
						
						this.SetFormat(an);
						
						
					}
					
				}
				
				
				catch (System.Exception){
					
					
				}
				
				
				
			}
			
			
			
			
			
			else if (e.KeyCode==System.Windows.Forms.Keys.F5){
				
				
				try{
					string ar=ElmeLix.Properties.Settings.Default.F5Macro;
					if (ar.Substring(ar.Length-1,1)==EmbeddedStrings.ReadString(18086)){
						
						this.SetFormat(ar);
						
						
					}
					
				}
				
				
				catch (System.Exception){
					
					
				}
				
				
				
			}
			
			
			
			
			
			else if (e.KeyCode==System.Windows.Forms.Keys.F6){
				
				
				try{
					string av=ElmeLix.Properties.Settings.Default.F6Macro;
					if (av.Substring(av.Length-1,1)==EmbeddedStrings.ReadString(18086)){
						
						this.SetFormat(av);
						
						
					}
					
				}
				
				
				catch (System.Exception){
					
					
				}
				
				
				
			}
			
			
			
			
			
			else if (e.KeyCode==System.Windows.Forms.Keys.F7){
				
				
				try{
					string az=ElmeLix.Properties.Settings.Default.F7Macro;
					if (az.Substring(az.Length-1,1)==EmbeddedStrings.ReadString(18086)){
						
						this.SetFormat(az);
						
						
					}
					
					
				}
				
				
				catch (System.Exception){
					
					
				}
				
				
				
			}
			
			
			
			
			
			else if (e.KeyCode==System.Windows.Forms.Keys.F8){
				
				
				try{
					string bd=ElmeLix.Properties.Settings.Default.F8Macro;
					if (bd.Substring(bd.Length-1,1)==EmbeddedStrings.ReadString(18086)){
						
						this.SetFormat(bd);
						
						
					}
					
					
				}
				
				
				catch (System.Exception){
					
					
				}
				
				
				
			}
			
			
			
			
			
			else if (e.KeyCode==System.Windows.Forms.Keys.F9){
				
				
				double bh=System.Convert.ToDouble(FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596),""))-tuningStep;
				// Left-pads with zeros to nine characters, so 7073000 becomes "007073000". PadLeft
				// never shortens, so a longer result is sent as is.
				string bi=System.Convert.ToString(bh).PadLeft(9,'0');
				
				// The padded number is wrapped between two fixed strings. The closing one is the
				// same ReadString(18086) text that the macro keys require at the end of a macro.
				radioLink.SendCommand(EmbeddedStrings.ReadString(40905)+bi+EmbeddedStrings.ReadString(18086),true);
				
				
				
				// Marking the event handled keeps the form from processing F9 further.
				e.Handled=true;
				
				
				
			}
			
			
			
			
			
			else if (e.KeyCode==System.Windows.Forms.Keys.F10){
				
				
				// Same as F9 but adds one tuningStep. For example, 7074000 with a step of 1000
				// becomes 7075000 and is sent as "007075000".
				double bk=System.Convert.ToDouble(FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596),""))+tuningStep;
				string bl=System.Convert.ToString(bk).PadLeft(9,'0');
				
				
				
				radioLink.SendCommand(EmbeddedStrings.ReadString(40905)+bl+EmbeddedStrings.ReadString(18086),true);
				
				
				e.Handled=true;
				
				
				
				
			}
			
			
			
			
			
			else if (e.KeyCode==System.Windows.Forms.Keys.Add){
				
				
				
				// Chooses the next step by comparing the step's string form, not its number,
				// against fixed strings. The match therefore depends on Convert.ToString's
				// formatting, and a step matching none of them stays unchanged.
				string bn=System.Convert.ToString(tuningStep);
				
				
				// Each matched text sets a larger value: CodeLength, HundredMultiplier, then the
				// literals 1000 and 10000. A step whose text matches none of the four, such as
				// 10000 if it matches none, is left as it is.
				if (bn==EmbeddedStrings.ReadString(17677)){
					tuningStep=CodeLength;
				}
				
				
				else if (bn==EmbeddedStrings.ReadString(17646)){
					tuningStep=HundredMultiplier;
				}
				
				
				else if (bn==EmbeddedStrings.ReadString(24200)){
					tuningStep=1000;
				}
				
				
				else if (bn==EmbeddedStrings.ReadString(24985)){
					tuningStep=10000;
				}
				
				
				e.Handled=true;
				
				
				
				
			}
			
			
			
			
			
			else if (e.KeyCode==System.Windows.Forms.Keys.Subtract){
				
				
				
				string bp=System.Convert.ToString(tuningStep);
				
				
				// When the step's text equals ReadString(17677), Subtract leaves the step
				// unchanged. In Add, that same text is the one that moves the step up to
				// CodeLength.
				if (bp!=EmbeddedStrings.ReadString(17677)){
					
					
					// Mirrors Add one step down: these texts map back to defaultStep, CodeLength,
					// HundredMultiplier and 1000. Unmatched text again leaves the step alone.
					if (bp==EmbeddedStrings.ReadString(17646)){
						tuningStep=defaultStep;
					}
					
					
					else if (bp==EmbeddedStrings.ReadString(24200)){
						tuningStep=CodeLength;
					}
					
					
					else if (bp==EmbeddedStrings.ReadString(24985)){
						tuningStep=HundredMultiplier;
					}
					
					
					else if (bp==EmbeddedStrings.ReadString(60272)){
						tuningStep=1000;
					}
					
					
				}
				
				
				
				// Set even when no step changed, so the minus key is consumed whenever it arrives
				// here.
				e.Handled=true;
				
				
				
				
			}
			
			
			
			
			
			
			else if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit){
				
				
				
				
				
				// The SpaceBarTransmit setting is checked before the key code. With the setting
				// off, Space falls through unhandled like any other unmatched key.
				if (e.KeyCode==System.Windows.Forms.Keys.Space){
					
					// Sends a fixed command and then shows MainButtonIcon. This handler never
					// hides it again.
					radioLink.SendCommand(EmbeddedStrings.ReadString(18089),true);
					
					
					MainButtonIcon.Visible=true;
					
					
					e.Handled=true;
					
					
				}
				
				
				
				
			}
			
			
			
		}
		
		
		
		
		
		
		
		
		/// <summary>
		/// Sets the enabled state of the scope-rate menu items from the K3Scope setting. A value
		/// that matches none of the three strings leaves every item's enabled state as it was.
		/// </summary>
		private void UpdateScopeControls2(object sender,System.EventArgs e){
			
			
			
			string m=ElmeLix.Properties.Settings.Default.K3Scope;
			
			
			// The first two matched values give the same result: the three rate items and
			// DisplayMenuItem are enabled and defaultRateItem is disabled.
			if (m==EmbeddedStrings.ReadString(72960)){
				Rate44100Item.Enabled=true;
				DisplayMenuItem.Enabled=true;
				Rate96000Item.Enabled=true;
				Rate192000Item.Enabled=true;
				defaultRateItem.Enabled=false;
			}
			
			
			else if (m==EmbeddedStrings.ReadString(51065)){
				Rate44100Item.Enabled=true;
				DisplayMenuItem.Enabled=true;
				Rate96000Item.Enabled=true;
				Rate192000Item.Enabled=true;
				defaultRateItem.Enabled=false;
			}
			
			
			else if (m==EmbeddedStrings.ReadString(51070)){
				// The third value gives the opposite state: only defaultRateItem remains enabled.
				Rate44100Item.Enabled=false;
				DisplayMenuItem.Enabled=false;
				Rate96000Item.Enabled=false;
				Rate192000Item.Enabled=false;
				defaultRateItem.Enabled=true;
			}
			
			
			
			
		}
		
		
		
		
		
		private void OpenHelpLink(object sender,System.EventArgs e){
			
			
			
			
			
			
			// Passes a fixed embedded string to Process.Start. There is no catch here, so a start
			// failure propagates out of the handler.
			System.Diagnostics.Process m=System.Diagnostics.Process.Start(EmbeddedStrings.ReadString(73996));
			
			
		}
		
		
		
		
		
		
		
		private void OpenWebsite2(object sender,System.EventArgs e){
			
			
			
			// Same as OpenHelpLink, with a different embedded string.
			System.Diagnostics.Process.Start(EmbeddedStrings.ReadString(74073));
			
			
			
		}
		
		
		
		
		
		
		/// <summary>
		/// Brings outputPanel to the front and checks copyMenuItem while clearing the other five.
		/// ShowViewTwo to ShowViewSix follow the same shape, each with its own panel, menu item and
		/// pair of commands.
		/// </summary>
		private void ShowViewOne(object sender,System.EventArgs e){
			
			
			outputPanel.BringToFront();
			
			
			// All six items are set explicitly in each view handler, so exactly the item for the
			// visible panel ends up checked, whatever was checked before.
			copyMenuItem.Checked=true;
			
			
			deleteMenuItem.Checked=false;
			
			
			menuItemE.Checked=false;
			
			
			cutMenuItem.Checked=false;
			
			
			menuItemD.Checked=false;
			
			
			menuItemF.Checked=false;
			
			
			
			
			// Which command to send depends on whether CurrentMode differs from ReadString(19780).
			// Only the matching branch changes currentTask and the settings.
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				
				
				radioLink.SendCommand(EmbeddedStrings.ReadString(74170),true);
				
				
				
			}
			
			
			
			
			
			
			else{
				
				
				
				
				
				radioLink.SendCommand(EmbeddedStrings.ReadString(74179),true);
				
				
				
				
				
				// currentTask and the ActiveRightMeter setting receive the same string, so the
				// in-memory choice and the stored setting agree.
				currentTask=EmbeddedStrings.ReadString(69372);
				
				
				ElmeLix.Properties.Settings.Default.ActiveRightMeter=EmbeddedStrings.ReadString(69372);
				
				
			}
			
			
			
			
			
		}
		
		
		
		
		
		/// <summary>
		/// Second view: gaugePanel with deleteMenuItem. In the matching-mode branch it stores
		/// ReadString(69363).
		/// </summary>
		private void ShowViewTwo(object sender,System.EventArgs e){
			
			
			gaugePanel.BringToFront();
			
			
			copyMenuItem.Checked=false;
			
			
			deleteMenuItem.Checked=true;
			
			
			menuItemE.Checked=false;
			
			
			cutMenuItem.Checked=false;
			
			
			menuItemD.Checked=false;
			
			
			menuItemF.Checked=false;
			
			
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				
				
				radioLink.SendCommand(EmbeddedStrings.ReadString(74190),true);
				
				
				
				
			}
			
			
			
			
			
			
			else{
				
				
				
				
				
				radioLink.SendCommand(EmbeddedStrings.ReadString(74199),true);
				
				
				
				
				
				currentTask=EmbeddedStrings.ReadString(69363);
				
				
				ElmeLix.Properties.Settings.Default.ActiveRightMeter=EmbeddedStrings.ReadString(69363);
				
				
			}
			
			
			
			
			
		}
		
		
		
		
		
		/// <summary>
		/// Third view: panelE with menuItemE. In the matching-mode branch it stores
		/// ReadString(69386).
		/// </summary>
		private void ShowViewThree(object sender,System.EventArgs e){
			
			
			panelE.BringToFront();
			
			
			copyMenuItem.Checked=false;
			
			
			deleteMenuItem.Checked=false;
			
			
			menuItemE.Checked=true;
			
			
			cutMenuItem.Checked=false;
			
			
			menuItemD.Checked=false;
			
			
			menuItemF.Checked=false;
			
			
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				
				
				radioLink.SendCommand(EmbeddedStrings.ReadString(74210),true);
				
				
				
				
			}
			
			
			
			
			
			
			else{
				
				
				
				
				
				radioLink.SendCommand(EmbeddedStrings.ReadString(74219),true);
				
				
				
				
				
				currentTask=EmbeddedStrings.ReadString(69386);
				
				
				ElmeLix.Properties.Settings.Default.ActiveRightMeter=EmbeddedStrings.ReadString(69386);
				
				
			}
			
			
			
			
		}
		
		
		
		
		
		
		/// <summary>
		/// Fourth view: outputActionPanel with cutMenuItem. In the matching-mode branch it stores
		/// ReadString(69352).
		/// </summary>
		private void ShowViewFour(object sender,System.EventArgs e){
			
			
			
			outputActionPanel.BringToFront();
			
			
			copyMenuItem.Checked=false;
			
			
			deleteMenuItem.Checked=false;
			
			
			menuItemE.Checked=false;
			
			
			cutMenuItem.Checked=true;
			
			
			menuItemD.Checked=false;
			
			
			menuItemF.Checked=false;
			
			
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				
				
				radioLink.SendCommand(EmbeddedStrings.ReadString(74230),true);
				
			}
			
			
			
			
			
			
			else{
				
				
				radioLink.SendCommand(EmbeddedStrings.ReadString(74239),true);
				
				
				
				
				
				currentTask=EmbeddedStrings.ReadString(69352);
				
				
				ElmeLix.Properties.Settings.Default.ActiveRightMeter=EmbeddedStrings.ReadString(69352);
				
				
			}
			
			
		}
		
		
		
		
		
		
		/// <summary>
		/// Fifth view: inputGroupPanel with menuItemD. In the matching-mode branch it stores
		/// ReadString(69379).
		/// </summary>
		private void ShowViewFive(object sender,System.EventArgs e){
			
			
			
			inputGroupPanel.BringToFront();
			
			
			copyMenuItem.Checked=false;
			
			
			deleteMenuItem.Checked=false;
			
			
			menuItemE.Checked=false;
			
			
			cutMenuItem.Checked=false;
			
			
			menuItemD.Checked=true;
			
			
			menuItemF.Checked=false;
			
			
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				
				
				radioLink.SendCommand(EmbeddedStrings.ReadString(74250),true);
				
				
			}
			
			
			
			
			
			
			else{
				
				
				
				
				
				radioLink.SendCommand(EmbeddedStrings.ReadString(74259),true);
				
				
				
				currentTask=EmbeddedStrings.ReadString(69379);
				
				
				ElmeLix.Properties.Settings.Default.ActiveRightMeter=EmbeddedStrings.ReadString(69379);
				
				
			}
			
			
		}
		
		
		
		
		/// <summary>
		/// Sixth view: inputFooterPanel with menuItemF. In the matching-mode branch it stores
		/// ReadString(69391).
		/// </summary>
		private void ShowViewSix(object sender,System.EventArgs e){
			
			
			inputFooterPanel.BringToFront();
			
			
			copyMenuItem.Checked=false;
			
			
			deleteMenuItem.Checked=false;
			
			
			menuItemE.Checked=false;
			
			
			cutMenuItem.Checked=false;
			
			
			menuItemD.Checked=false;
			
			
			menuItemF.Checked=true;
			
			
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				
				
				radioLink.SendCommand(EmbeddedStrings.ReadString(74270),true);
				
				
				
				
				
				
			}
			
			
			
			
			
			
			else{
				
				
				
				
				
				radioLink.SendCommand(EmbeddedStrings.ReadString(74279),true);
				
				
				
				
				currentTask=EmbeddedStrings.ReadString(69391);
				
				
				ElmeLix.Properties.Settings.Default.ActiveRightMeter=EmbeddedStrings.ReadString(69391);
				
				
			}
			
			
		}
		
		
		
		
		
		/// <summary>
		/// SendPanelCommand1 to SendPanelCommand10 each pass one of two fixed strings to SetPrefix,
		/// chosen by the same CurrentMode test the view handlers use. They touch no menu or panel
		/// state.
		/// </summary>
		private void SendPanelCommand1(object sender,System.EventArgs e){
			
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(62435));
				
				
				
				
			}
			
			
			
			
			
			else{
				
				
				
				
				
				// The branch where CurrentMode equals ReadString(19780) uses strings read at
				// offsets 7 apart from 74290 up to 74353, one per handler.
				this.SetPrefix(EmbeddedStrings.ReadString(74290));
				
				
				
				
			}
			
			
			
			
		}
		
		
		
		
		
		
		private void SendPanelCommand2(object sender,System.EventArgs e){
			
			
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(62578));
				
				
				
			}
			
			
			
			
			
			else{
				
				
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(74297));
				
				
				
			}
			
			
			
		}
		
		
		
		
		
		private void SendPanelCommand3(object sender,System.EventArgs e){
			
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(24698));
				
				
				
			}
			
			
			
			
			
			else{
				
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(74304));
				
				
				
			}
			
			
			
		}
		
		
		
		
		
		private void SendPanelCommand4(object sender,System.EventArgs e){
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(62791));
				
				
				
			}
			
			
			
			
			
			else{
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(74311));
				
				
				
			}
			
			
			
		}
		
		
		
		
		
		private void SendPanelCommand5(object sender,System.EventArgs e){
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(62892));
				
				
				
			}
			
			
			
			
			
			else{
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(74318));
				
				
				
			}
			
			
			
		}
		
		
		
		
		
		private void SendPanelCommand6(object sender,System.EventArgs e){
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(62971));
				
				
				
			}
			
			
			
			
			
			else{
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(74325));
				
				
				
			}
			
			
			
		}
		
		
		
		
		
		
		private void SendPanelCommand7(object sender,System.EventArgs e){
			
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(63036));
				
				
				
				
			}
			
			
			
			
			
			else{
				
				
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(74332));
				
				
				
				
			}
			
			
			
			
		}
		
		
		
		
		
		
		private void SendPanelCommand8(object sender,System.EventArgs e){
			
			
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(63149));
				
				
				
				
			}
			
			
			
			
			
			else{
				
				
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(74339));
				
				
				
				
			}
			
			
			
			
		}
		
		
		
		
		private void SendPanelCommand9(object sender,System.EventArgs e){
			
			
			
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(60620));
				
				
				
				
			}
			
			
			
			
			
			else{
				
				
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(74346));
				
				
				
				
			}
			
			
			
		}
		
		
		
		
		
		
		private void SendPanelCommand10(object sender,System.EventArgs e){
			
			
			
			if (CurrentMode!=EmbeddedStrings.ReadString(19780)){
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(63256));
				
				
				
			}
			
			
			
			
			
			else{
				
				
				
				this.SetPrefix(EmbeddedStrings.ReadString(74353));
				
				
				
			}
			
			
			
		}
		
		
		
		
		
		
		/// <summary>
		/// SendQueryOne to SendQueryThree each send a single fixed string through radioLink with no
		/// mode check and no state change.
		/// </summary>
		private void SendQueryOne(object sender,System.EventArgs e){
			
			
			
			
			
			
			radioLink.SendCommand(EmbeddedStrings.ReadString(74360),true);
			
			
			
			
			
		}
		
		
		
		
		
		private void SendQueryTwo(object sender,System.EventArgs e){
			
			
			
			radioLink.SendCommand(EmbeddedStrings.ReadString(74373),true);
			
			
			
			
		}
		
		
		
		
		
		
		private void SendQueryThree(object sender,System.EventArgs e){
			
			
			// Third query, read from ReadString(74386). Like the other two, it ignores sender and
			// e.
			radioLink.SendCommand(EmbeddedStrings.ReadString(74386),true);
			
			
		}
		
		

	}


}
