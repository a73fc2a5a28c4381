using System;
using System.Windows.Forms;
using ElmeLix;

namespace RadioControl
{
	public partial class MainForm8 : Form, IRecordStore
	{
		/// <summary>
		/// Sends the clarifier slider's new position to the radio, shows it in FrequencyTextBox and
		/// can speak it aloud. The command prefix is picked by mode, by sign and, in one mode, by
		/// isSecondaryMode.
		/// </summary>
		private void OnClarifierScrolled(object sender, ScrollEventArgs args)
		{
			// Holds the last sent offset before any branch overwrites it, so the relative branch
			// below can work out how far the slider moved.
			int e = clarifierOffsetValue;
			int m;
			// In this mode the absolute slider value is sent, with a separate prefix for each
			// sign.
			if (CurrentMode == EmbeddedStrings.ReadString(148357))
			{
				if (isSecondaryMode == false)
				{
					if(clarifierSlider.Value >= 0)
					{
						// PadLeft gives at least four digits, so 37 becomes "0037".
						string af = Convert.ToString(clarifierSlider.Value);
						string ag = EmbeddedStrings.ReadString(75616);
						ag = ag + af.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086);
						radioLink.SendCommand(ag, true);
						FrequencyTextBox.Text = Convert.ToString(clarifierSlider.Value);
						clarifierOffsetValue = clarifierSlider.Value;
					}
					else
					{
						// The sign lives in the prefix, so only the magnitude is sent: -120 is
						// sent as "0120".
						string ah = Convert.ToString(Math.Abs(clarifierSlider.Value));
						string ai = EmbeddedStrings.ReadString(75629);
						ai = ai + ah.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086);
						string bk = radioLink.SendCommand(ai, true);
						FrequencyTextBox.Text = Convert.ToString(clarifierSlider.Value);
						clarifierOffsetValue = clarifierSlider.Value;
					};
				}
				else 
				{
					if(clarifierSlider.Value >= 0)
					{
						string ak = Convert.ToString(clarifierSlider.Value);
						string al = EmbeddedStrings.ReadString(233344);
						al = al + ak.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086);
						radioLink.SendCommand(al, true);
						FrequencyTextBox.Text = Convert.ToString(clarifierSlider.Value);
						clarifierOffsetValue = clarifierSlider.Value;
					}
					else 
					{
						string am = Convert.ToString(Math.Abs(clarifierSlider.Value));
						string an = EmbeddedStrings.ReadString(233357);
						an = an + am.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086);
						string ce = radioLink.SendCommand(an, true);
						FrequencyTextBox.Text = Convert.ToString(clarifierSlider.Value);
						clarifierOffsetValue = clarifierSlider.Value;
					};
				};
			}
			else 
			{
				// Every other mode sends the change since the last send. For example, going from
				// 50 to 30 gives m = 20 with the second prefix.
				if(clarifierSlider.Value - e >= 0) 
				{
						m = Math.Abs(clarifierSlider.Value - e);
						radioLink.SendCommand(EmbeddedStrings.ReadString(75606) + Convert.ToString(Math.Abs(m)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
						FrequencyTextBox.Text = Convert.ToString(clarifierSlider.Value);
						// Storing the new value here makes the next change relative to this
						// position.
						clarifierOffsetValue = clarifierSlider.Value;
				}
				else 
				{
					m = Math.Abs(clarifierSlider.Value - e);
					radioLink.SendCommand(EmbeddedStrings.ReadString(75611) + Convert.ToString(Math.Abs(m)).PadLeft(4, '0') + EmbeddedStrings.ReadString(18086), true);
					FrequencyTextBox.Text = Convert.ToString(clarifierSlider.Value);
					clarifierOffsetValue = clarifierSlider.Value;
				};
			};
			if (ElmeLix.Properties.Settings.Default.SpeechEnable)
			{
				// Stops the current announcement first, so quick scrolling does not pile up stale
				// values.
				SpeechAnnouncer.CancelSpeech();
				if (clarifierSlider.Value < 0)
				{
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(233370) + Convert.ToString(clarifierSlider.Value) + EmbeddedStrings.ReadString(136172));

				}
				else
				{
					SpeechAnnouncer.Speak(EmbeddedStrings.ReadString(233419) + Convert.ToString(clarifierSlider.Value) + EmbeddedStrings.ReadString(136172));
				};
			};
		}
	}
}
