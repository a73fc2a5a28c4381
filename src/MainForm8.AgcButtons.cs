/*
 * Two click handlers step a status button through a ring of five labels read from EmbeddedStrings,
 * and the button's own Text is the only record of the current step. Each click matches the current
 * label, shows the next one and sends the matching command through radioLink.SendCommand. It then
 * stores a value in Agc or gtSubAGC and, when the SpeechEnable setting is on, speaks an
 * announcement. OnModeButtonClick drives PrimaryStatusButton and writes Agc. OnSubModeButtonClick
 * drives SecondaryStatusButton, writing Agc under three listed modes and gtSubAGC otherwise. Text
 * that matches no label leaves everything unchanged.
 */
using System;
using ElmeLix;
using System.Windows.Forms;

namespace RadioControl {
public partial class MainForm8:Form, IRecordStore {
/// <summary>
/// Acts only when isSecondaryMode is false, so in secondary mode a click on this button does
/// nothing. Example: with the button showing label 70492, one click shows 70503, sends command
/// 70968 and sets Agc to 70979.
/// </summary>
private void OnModeButtonClick(object sender, EventArgs e) {
	if(!isSecondaryMode) {
		// Only an exact match with one of the five labels advances the ring. Any other text falls
		// through every branch, and the click then sends nothing and changes nothing.
		string current = PrimaryStatusButton.Text;

		if(current == EmbeddedStrings.ReadString(70492)) {
			PrimaryStatusButton.Text = EmbeddedStrings.ReadString(70503);
			PrimaryStatusButton.ForeColor = activeColor;
			PrimaryStatusButton.ForeColor = activeColor;
			string txstring4 = radioLink.SendCommand(EmbeddedStrings.ReadString(70968), true);
			Agc = EmbeddedStrings.ReadString(70979);
			// Speech runs last, after the button, the radio command and Agc are already updated,
			// so turning SpeechEnable off changes nothing else. CancelSpeech is called before each
			// Speak.
			if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129875));
			}
		}

		else if(current == EmbeddedStrings.ReadString(70503)) {
			PrimaryStatusButton.Text = EmbeddedStrings.ReadString(70514);
			PrimaryStatusButton.ForeColor = activeColor;
			string txstring5 = radioLink.SendCommand(EmbeddedStrings.ReadString(70988), true);
			Agc = EmbeddedStrings.ReadString(70999);
			if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129910));
			}
		}

		else if(current == EmbeddedStrings.ReadString(70514)) {
			PrimaryStatusButton.Text = EmbeddedStrings.ReadString(70525);
			PrimaryStatusButton.ForeColor = activeColor;
			string txstring6 = radioLink.SendCommand(EmbeddedStrings.ReadString(71008), true);
			Agc = EmbeddedStrings.ReadString(71019);
			if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129949));
			}
		}

		else if(current == EmbeddedStrings.ReadString(70525)) {
			PrimaryStatusButton.Text = EmbeddedStrings.ReadString(70536);
			PrimaryStatusButton.ForeColor = activeColor;
			string txstring7 = radioLink.SendCommand(EmbeddedStrings.ReadString(71028), true);
			Agc = EmbeddedStrings.ReadString(71039);
			if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129840));
			}
		}

		else if(current == EmbeddedStrings.ReadString(70536)) {
			// The fifth label wraps back to the first, 70492. This is the only step that sets
			// inactiveColor, so the colour shows whether the ring sits at its starting label.
			PrimaryStatusButton.Text = EmbeddedStrings.ReadString(70492);
			PrimaryStatusButton.ForeColor = inactiveColor;
			string txstring8 = radioLink.SendCommand(EmbeddedStrings.ReadString(71048), true);
			Agc = EmbeddedStrings.ReadString(51903);
			if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129984));
			}
		}
  }
}

/// <summary>
/// CurrentMode is checked first and picks which of two rings runs. isSecondaryMode or the
/// alertButton colour then decides whether anything happens.
/// </summary>
private void OnSubModeButtonClick(object sender, EventArgs e) {
// In these three modes the secondary button repeats the primary ring, with the same labels,
// commands and Agc values. It runs only while isSecondaryMode is true, and otherwise the click is
// ignored.
if(CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332)) {
	if(isSecondaryMode) {
		string current = SecondaryStatusButton.Text;

		if(current == EmbeddedStrings.ReadString(70492)) {
			SecondaryStatusButton.Text = EmbeddedStrings.ReadString(70503);
			SecondaryStatusButton.ForeColor = activeColor;
			string txstring4 = radioLink.SendCommand(EmbeddedStrings.ReadString(70968), true);
			Agc = EmbeddedStrings.ReadString(70979);
			if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129875));
			}
		}

		else if(current == EmbeddedStrings.ReadString(70503)) {
			SecondaryStatusButton.Text = EmbeddedStrings.ReadString(70514);
			SecondaryStatusButton.ForeColor = activeColor;
			string txstring5 = radioLink.SendCommand(EmbeddedStrings.ReadString(70988), true);
			Agc = EmbeddedStrings.ReadString(70999);
			if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129910));
			}
		}

		else if(current == EmbeddedStrings.ReadString(70514)) {
			SecondaryStatusButton.Text = EmbeddedStrings.ReadString(70525);
			SecondaryStatusButton.ForeColor = activeColor;
			string txstring6 = radioLink.SendCommand(EmbeddedStrings.ReadString(71008), true);
			Agc = EmbeddedStrings.ReadString(71019);
			if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129949));
			}
		}

		else if(current == EmbeddedStrings.ReadString(70525)) {
			SecondaryStatusButton.Text = EmbeddedStrings.ReadString(70536);
			SecondaryStatusButton.ForeColor = activeColor;
			string txstring7 = radioLink.SendCommand(EmbeddedStrings.ReadString(71028), true);
			Agc = EmbeddedStrings.ReadString(71039);
			if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129840));
			}
		}

		else if(current == EmbeddedStrings.ReadString(70536)) {
			// As in the primary ring, the wrap step returns to 70492 with inactiveColor. This one
			// speaks string 264761 rather than 129984.
			SecondaryStatusButton.Text = EmbeddedStrings.ReadString(70492);
			SecondaryStatusButton.ForeColor = inactiveColor;
			string txstring8 = radioLink.SendCommand(EmbeddedStrings.ReadString(71048), true);
			Agc = EmbeddedStrings.ReadString(51903);
			if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
				SpeechAnnouncer.CancelSpeech();
				SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(264761));
			}
		}
  }
} else {
// Outside the three modes, nothing changes while alertButton is drawn in inactiveColor. Because
// the gate reads that button's colour, whatever recolours alertButton also enables or blocks this
// ring.
if(alertButton.ForeColor == inactiveColor) {
return;
}
// This ring uses its own command set starting at 229770 and writes gtSubAGC, leaving Agc
// untouched. It cycles the same five labels on SecondaryStatusButton, so both secondary rings
// share one button's text as their position.
string subCurrent = SecondaryStatusButton.Text;

if(subCurrent == EmbeddedStrings.ReadString(70492)) {
SecondaryStatusButton.Text = EmbeddedStrings.ReadString(70503);
SecondaryStatusButton.ForeColor = activeColor;
string txstring0 = radioLink.SendCommand(EmbeddedStrings.ReadString(229770), true);
gtSubAGC = EmbeddedStrings.ReadString(230639);
if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
SpeechAnnouncer.CancelSpeech();
SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129875));
}
}

else if(subCurrent == EmbeddedStrings.ReadString(70503)) {
SecondaryStatusButton.Text = EmbeddedStrings.ReadString(70514);
SecondaryStatusButton.ForeColor = activeColor;
string txstring1 = radioLink.SendCommand(EmbeddedStrings.ReadString(230648), true);
gtSubAGC = EmbeddedStrings.ReadString(230659);
if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
SpeechAnnouncer.CancelSpeech();
SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129910));
}
}

else if(subCurrent == EmbeddedStrings.ReadString(70514)) {
SecondaryStatusButton.Text = EmbeddedStrings.ReadString(70525);
SecondaryStatusButton.ForeColor = activeColor;
string txstring2 = radioLink.SendCommand(EmbeddedStrings.ReadString(230668), true);
gtSubAGC = EmbeddedStrings.ReadString(230679);
if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
SpeechAnnouncer.CancelSpeech();
SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129949));
}
}

else if(subCurrent == EmbeddedStrings.ReadString(70525)) {
// Example: at label 70525 a click shows 70536, sends command 230688 and sets gtSubAGC to 211287.
SecondaryStatusButton.Text = EmbeddedStrings.ReadString(70536);
SecondaryStatusButton.ForeColor = activeColor;
string txstring3 = radioLink.SendCommand(EmbeddedStrings.ReadString(230688), true);
gtSubAGC = EmbeddedStrings.ReadString(211287);
if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
SpeechAnnouncer.CancelSpeech();
SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(129840));
}
}

else if(subCurrent == EmbeddedStrings.ReadString(70536)) {
// Wrapping back to 70492 resets the colour to inactiveColor, as in the other rings. This step
// speaks announcement 132845.
SecondaryStatusButton.Text = EmbeddedStrings.ReadString(70492);
SecondaryStatusButton.ForeColor = inactiveColor;
radioLink.SendCommand(EmbeddedStrings.ReadString(230699), true);
gtSubAGC = EmbeddedStrings.ReadString(230710);
if(ElmeLix.Properties.Settings.Default.SpeechEnable) {
SpeechAnnouncer.CancelSpeech();
SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(132845));
}
}
}
}

	}
}
