/*
 * Turns radio meter replies into gauge values and sets the style of the mode button on the form.
 * ProcessPrimaryReadings and ProcessSecondaryReadings each pick a query command from a selector
 * string (primaryReadCode or VersionText). They send it through radioLink and pass a reply only if
 * it contains the substring expected for that command. UpdateGauges and UpdateSecondaryGauges then
 * take a three-digit raw value from characters 3 to 5 of the reply, scale it and write it to one
 * gauge. Every UI-touching method re-invokes itself on the form's thread when called from another
 * thread.
 */
using System;
using System.Windows.Forms;
using Mitov.InstrumentLab;

namespace RadioControl
{
	public partial class MainForm9 : System.Windows.Forms.Form, IRecordStore
	{
		/// <summary>
		/// Chooses the button's colour, flat style and text from the current ActiveMode, mdMode and
		/// substrings of status; the first matching status substring wins.
		/// </summary>
		public void UpdateStatusButton(string status)
		{
			// When called off the UI thread, Invoke blocks until the same method has run with the
			// same status on the UI thread, then this call returns without doing anything else.
			if (InvokeRequired)
			{
				object[] args = new object[1] { status };
				Invoke(new Action<string>(UpdateStatusButton), args);
				return;
			}
			// The two outer branches test nearly the same set of mdMode values, differing only in
			// the fourth string, and map status to different texts.
			if (ActiveMode != EmbeddedStrings.ReadString(19780))
			{
				if (mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69116))
				{
					// Sets the active style first, so a status matching none of the substrings
					// below leaves the button active with its previous text unchanged.
					ModeButton.ForeColor = activeColor;
					ModeButton.FlatStyle = FlatStyle.Standard;
					if (status.Contains(EmbeddedStrings.ReadString(69245)))
					{
						ModeButton.ForeColor = inactiveColor;
						ModeButton.FlatStyle = FlatStyle.Popup;
						ModeButton.Text = EmbeddedStrings.ReadString(53505);
					}
					else if (status.Contains(EmbeddedStrings.ReadString(69254)))
					{
						ModeButton.ForeColor = activeColor;
						ModeButton.FlatStyle = FlatStyle.Standard;
						ModeButton.Text = EmbeddedStrings.ReadString(69263);
					}
					else if (status.Contains(EmbeddedStrings.ReadString(69282)))
					{
						ModeButton.ForeColor = activeColor;
						ModeButton.FlatStyle = FlatStyle.Standard;
						ModeButton.Text = EmbeddedStrings.ReadString(53551);
					}
					else if (status.Contains(EmbeddedStrings.ReadString(69291)))
					{
						ModeButton.ForeColor = activeColor;
						ModeButton.FlatStyle = FlatStyle.Standard;
						ModeButton.Text = EmbeddedStrings.ReadString(69300);
					}
					else if (status.Contains(EmbeddedStrings.ReadString(69315)))
					{
						ModeButton.ForeColor = activeColor;
						ModeButton.FlatStyle = FlatStyle.Standard;
						ModeButton.Text = EmbeddedStrings.ReadString(53593);
					}
				}
				else
				{
					// With an mdMode outside the listed set, status is ignored and only the
					// inactive style is applied; the text is left as it was.
					ModeButton.ForeColor = inactiveColor;
					ModeButton.FlatStyle = FlatStyle.Popup;
				}
			}
			else if (mdMode == EmbeddedStrings.ReadString(23453) || mdMode == EmbeddedStrings.ReadString(39806) || mdMode == EmbeddedStrings.ReadString(39811) || mdMode == EmbeddedStrings.ReadString(69240))
			{
				// This branch recognises only three status substrings, and the second gives a
				// different text than the matching case above.
				ModeButton.ForeColor = activeColor;
				ModeButton.FlatStyle = FlatStyle.Standard;
				if (status.Contains(EmbeddedStrings.ReadString(69245)))
				{
					ModeButton.ForeColor = inactiveColor;
					ModeButton.FlatStyle = FlatStyle.Popup;
					ModeButton.Text = EmbeddedStrings.ReadString(53505);
				}
				else if (status.Contains(EmbeddedStrings.ReadString(69254)))
				{
					ModeButton.ForeColor = activeColor;
					ModeButton.FlatStyle = FlatStyle.Standard;
					ModeButton.Text = EmbeddedStrings.ReadString(69324);
				}
				else if (status.Contains(EmbeddedStrings.ReadString(69282)))
				{
					ModeButton.ForeColor = activeColor;
					ModeButton.FlatStyle = FlatStyle.Standard;
					ModeButton.Text = EmbeddedStrings.ReadString(53551);
				}
			}
			else
			{
				ModeButton.ForeColor = inactiveColor;
				ModeButton.FlatStyle = FlatStyle.Popup;
			}
		}

		/// <summary>
		/// Does nothing when primaryReadCode equals the sentinel string; an unmatched code also
		/// sends no command.
		/// </summary>
		private void ProcessPrimaryReadings()
		{
			if (!(primaryReadCode != EmbeddedStrings.ReadString(69339)))
			{
				return;
			}
			string readCode = primaryReadCode;
			if (readCode == EmbeddedStrings.ReadString(69352))
			{
				// The reply must contain the expected substring before it reaches UpdateGauges, so
				// replies without it are dropped without a gauge update.
				string text2 = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), false);
				if (text2.Contains(EmbeddedStrings.ReadString(69398)))
				{
					UpdateGauges(text2);
					// Only this selector value also records the reply in LastMeter5Reading, and
					// only after UpdateGauges has returned.
					LastMeter5Reading = text2;
				}
			}
			else if (readCode == EmbeddedStrings.ReadString(69363))
			{
				string text5 = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), false);
				if (text5.Contains(EmbeddedStrings.ReadString(69405)))
				{
					UpdateGauges(text5);
				}
			}
			else if (readCode == EmbeddedStrings.ReadString(69372))
			{
				string text9 = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), false);
				if (text9.Contains(EmbeddedStrings.ReadString(69412)))
				{
					UpdateGauges(text9);
				}
			}
			else if (readCode == EmbeddedStrings.ReadString(69379))
			{
				string text8 = radioLink.SendCommand(EmbeddedStrings.ReadString(52394), false);
				if (text8.Contains(EmbeddedStrings.ReadString(69419)))
				{
					UpdateGauges(text8);
				}
			}
			else if (readCode == EmbeddedStrings.ReadString(69386))
			{
				string text4 = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), false);
				if (text4.Contains(EmbeddedStrings.ReadString(69426)))
				{
					UpdateGauges(text4);
				}
			}
			else if (readCode == EmbeddedStrings.ReadString(69391))
			{
				string text7 = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), false);
				if (text7.Contains(EmbeddedStrings.ReadString(69433)))
				{
					UpdateGauges(text7);
				}
			}
		}

		/// <summary>
		/// Mirrors ProcessPrimaryReadings with the same codes, commands and reply checks, but
		/// selects on VersionText and feeds UpdateSecondaryGauges.
		/// </summary>
		private void ProcessSecondaryReadings()
		{
			if (!(VersionText != EmbeddedStrings.ReadString(69339)))
			{
				return;
			}
			string readCode = VersionText;
			if (readCode == EmbeddedStrings.ReadString(69352))
			{
				string text2 = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), false);
				if (text2.Contains(EmbeddedStrings.ReadString(69398)))
				{
					UpdateSecondaryGauges(text2);
					LastMeter5Reading = text2;
				}
			}
			else if (readCode == EmbeddedStrings.ReadString(69363))
			{
				string text5 = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), false);
				if (text5.Contains(EmbeddedStrings.ReadString(69405)))
				{
					UpdateSecondaryGauges(text5);
				}
			}
			else if (readCode == EmbeddedStrings.ReadString(69372))
			{
				string text9 = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), false);
				if (text9.Contains(EmbeddedStrings.ReadString(69412)))
				{
					UpdateSecondaryGauges(text9);
				}
			}
			else if (readCode == EmbeddedStrings.ReadString(69379))
			{
				string text8 = radioLink.SendCommand(EmbeddedStrings.ReadString(52394), false);
				if (text8.Contains(EmbeddedStrings.ReadString(69419)))
				{
					UpdateSecondaryGauges(text8);
				}
			}
			else if (readCode == EmbeddedStrings.ReadString(69386))
			{
				string text4 = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), false);
				if (text4.Contains(EmbeddedStrings.ReadString(69426)))
				{
					UpdateSecondaryGauges(text4);
				}
			}
			else if (readCode == EmbeddedStrings.ReadString(69391))
			{
				string text7 = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), false);
				if (text7.Contains(EmbeddedStrings.ReadString(69433)))
				{
					UpdateSecondaryGauges(text7);
				}
			}
		}

		/// <summary>
		/// Selects the target gauge by VersionText again rather than from the reply itself, so the
		/// selector must not change between the send and this call.
		/// </summary>
		private void UpdateSecondaryGauges(string reading)
		{
			// Returns before marshalling, so an inactive form does not take a round trip to the UI
			// thread.
			if (!IsActive)
			{
				return;
			}
			if (InvokeRequired)
			{
				object[] args = new object[1] { reading };
				Invoke(new Action<string>(UpdateSecondaryGauges), args);
				return;
			}
			double num = Convert.ToDouble(reading.Substring(3, 3));
			string readCode = VersionText;
			if (readCode == EmbeddedStrings.ReadString(69352))
			{
				// Maps the 0 to 255 raw range onto 0 to 24, e.g. 128 gives 128 × 24 / 255 ≈ 12.05.
				num = num * 24.0 / 255.0;
				((ExternalAngularGauge)ReadingGauge2).Value = num;
			}
			else if (readCode == EmbeddedStrings.ReadString(69363))
			{
				// Applies the same 24/255 mapping followed by a 0.95 factor, so 255 gives 22.8 and
				// 128 gives about 11.45.
				num = num * 24.0 / 255.0 * 0.95;
				((ExternalAngularGauge)ReadingGauge4).Value = num;
			}
			else if (readCode == EmbeddedStrings.ReadString(69372))
			{
				((ExternalAngularGauge)ReadingGauge6).Value = num;
			}
			else if (readCode == EmbeddedStrings.ReadString(69379))
			{
				num = num * 24.0 / 255.0;
				((ExternalAngularGauge)ReadingGauge7).Value = num;
			}
			else if (readCode == EmbeddedStrings.ReadString(69386))
			{
				num = num * 24.0 / 255.0;
				((ExternalAngularGauge)ReadingGauge5).Value = num;
			}
			else if (readCode == EmbeddedStrings.ReadString(69391))
			{
				num = num * 24.0 / 255.0 * 0.95;
				((ExternalAngularGauge)ReadingGauge3).Value = num;
			}
		}

		/// <summary>
		/// Routes a reply to one gauge. When ActiveMode differs from the reference string, the
		/// target comes from meterType; otherwise it comes from the character at index 2 of the
		/// reply.
		/// </summary>
		public void UpdateGauges(string reading)
		{
			if (!IsActive)
			{
				return;
			}
			// Same blocking re-invoke as UpdateStatusButton; it sits after the IsActive check.
			if (InvokeRequired)
			{
				object[] args = new object[1] { reading };
				Invoke(new Action<string>(UpdateGauges), args);
				return;
			}
			// Both halves share the same index-2 test for ReadingGauge1, which is honoured even
			// before isInitialized is set.
			if (ActiveMode != EmbeddedStrings.ReadString(19780))
			{
				// The character at index 2 here only decides the ReadingGauge1 case; the other
				// gauges are chosen by meterType.
				string text2 = reading.Substring(2, 1);
				double num2 = Convert.ToDouble(reading.Substring(3, 3));
				if (text2 == EmbeddedStrings.ReadString(23807))
				{
					num2 = num2 * 24.0 / 255.0 * 0.95;
					((ExternalAngularGauge)ReadingGauge1).Value = num2;
				}
				else if (isInitialized)
				{
					// Each meterType value feeds exactly one gauge, and only three of them also
					// keep the raw reply in a LastMeter field.
					string type = meterType;
					if (type == EmbeddedStrings.ReadString(69440))
					{
						// With the 0.95 factor, raw 200 becomes 200 × 24 / 255 × 0.95 ≈ 17.88.
						num2 = num2 * 24.0 / 255.0 * 0.95;
						((ExternalAngularGauge)Gauge1).Value = num2;
						LastMeter3Reading = reading;
					}
					else if (type == EmbeddedStrings.ReadString(69447))
					{
						((ExternalAngularGauge)Gauge5).Value = num2;
						LastMeter4Reading = reading;
					}
					else if (type == EmbeddedStrings.ReadString(69454))
					{
						// Without the 0.95 factor, raw 200 becomes about 18.82.
						num2 = num2 * 24.0 / 255.0;
						((ExternalAngularGauge)Gauge3).Value = num2;
						LastMeter5Reading = reading;
					}
					else if (type == EmbeddedStrings.ReadString(69461))
					{
						num2 = num2 * 24.0 / 255.0;
						((ExternalAngularGauge)Gauge4).Value = num2;
					}
					else if (type == EmbeddedStrings.ReadString(69468))
					{
						num2 = num2 * 24.0 / 255.0;
						((ExternalAngularGauge)TrendGauge).Value = num2;
					}
					else if (type == EmbeddedStrings.ReadString(69475))
					{
						num2 = num2 * 24.0 / 255.0 * 0.95;
						((ExternalAngularGauge)Gauge2).Value = num2;
					}
				}
				else
				{
					((ExternalAngularGauge)Gauge1).Value = 0.0;
					((ExternalAngularGauge)Gauge5).Value = 0.0;
					((ExternalAngularGauge)Gauge3).Value = 0.0;
					((ExternalAngularGauge)Gauge4).Value = 0.0;
					((ExternalAngularGauge)TrendGauge).Value = 0.0;
					((ExternalAngularGauge)Gauge2).Value = 0.0;
				}
				// Returns so the index-2 routing below runs only when ActiveMode equals the
				// reference string.
				return;
			}
			string text7 = reading.Substring(2, 1);
			double num7 = Convert.ToDouble(reading.Substring(3, 3));
			if (text7 == EmbeddedStrings.ReadString(23807))
			{
				num7 = num7 * 24.0 / 255.0 * 0.95;
				((ExternalAngularGauge)ReadingGauge1).Value = num7;
				// This half alone copies the scaled ReadingGauge1 value into frequencyOffset
				// before returning.
				frequencyOffset = num7;
				return;
			}
			// Before initialisation every reply other than the ReadingGauge1 case zeroes all six
			// gauges instead of updating one.
			if (isInitialized)
			{
				if (text7 == EmbeddedStrings.ReadString(17680))
				{
					num7 = num7 * 24.0 / 255.0 * 0.95;
					((ExternalAngularGauge)Gauge1).Value = num7;
					LastMeter3Reading = reading;
				}
				else if (text7 == EmbeddedStrings.ReadString(23810))
				{
					// Uses a 0 to 125 range, unlike the other gauges, so raw 255 gives 125 and raw
					// 102 gives 50.
					num7 = num7 * 125.0 / 255.0;
					((ExternalAngularGauge)Gauge5).Value = num7;
					LastMeter4Reading = reading;
				}
				else if (text7 == EmbeddedStrings.ReadString(23813))
				{
					num7 = num7 * 24.0 / 255.0;
					((ExternalAngularGauge)Gauge3).Value = num7;
					LastMeter5Reading = reading;
				}
				else if (text7 == EmbeddedStrings.ReadString(17651))
				{
					num7 = num7 * 24.0 / 255.0;
					((ExternalAngularGauge)Gauge4).Value = num7;
				}
				else if (text7 == EmbeddedStrings.ReadString(23816))
				{
					num7 = num7 * 24.0 / 255.0;
					((ExternalAngularGauge)TrendGauge).Value = num7;
				}
				else if (text7 == EmbeddedStrings.ReadString(23819))
				{
					num7 = num7 * 24.0 / 255.0 * 0.95;
					((ExternalAngularGauge)Gauge2).Value = num7;
				}
				// An unrecognised index-2 character leaves all gauges and the stored readings
				// unchanged.
				return;
			}
			((ExternalAngularGauge)Gauge1).Value = 0.0;
			((ExternalAngularGauge)Gauge5).Value = 0.0;
			((ExternalAngularGauge)Gauge3).Value = 0.0;
			((ExternalAngularGauge)Gauge4).Value = 0.0;
			((ExternalAngularGauge)TrendGauge).Value = 0.0;
			((ExternalAngularGauge)Gauge2).Value = 0.0;
		}
	}
}
