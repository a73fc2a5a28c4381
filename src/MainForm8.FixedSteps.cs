/*
 * Moves the frequency by a fixed step of 1000, 3000, 5000 or 10000 in either direction, with one
 * click handler per step. Each handler reads the number in FrequencyBox, applies its step and
 * builds one command string, which it sends through radioLink.SendCommand with true as the second
 * argument. Every handler makes the same choice of command prefix and pad width: CurrentMode
 * first, then isAltMode, then neither, each split again by the value of ftSplit. No handler writes
 * the new value back to FrequencyBox, so the box keeps its old text until something else updates
 * it.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm8 : Form, IRecordStore
	{
		/// <summary>
		/// Raises the frequency by 1000. The other seven handlers repeat this branch layout and
		/// change only the step and its sign.
		/// </summary>
		private void Add1000Click(object sender, EventArgs e)
		{
			string textFreq = FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
			double newFreq = Convert.ToDouble(textFreq) + 1000.0;
			// A whole-number double prints with no decimal part, so 14075000.0 becomes "14075000".
			// A fractional value would keep its decimal separator inside the command.
			string str = Convert.ToString(newFreq);
			// The CurrentMode test comes first, and both of its sends pad the frequency to nine
			// digits.
			if (CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				// This test compares ftSplit with a different embedded string from the one the
				// isAltMode and default branches use, and a match selects a prefix that only this
				// branch sends.
				if (ftSplit == EmbeddedStrings.ReadString(131733))
				{
					// PadLeft(9, '0') adds leading zeros up to nine characters, so "14075000" goes
					// out as "014075000". A value that is already nine or more characters long is
					// sent unchanged. The trailing embedded string is the same in every send.
					string command = radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					// When ftSplit does not match, every branch uses this same prefix, so those
					// sends differ only in pad width.
					string command = radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (isAltMode)
			{
				// isAltMode is checked only when CurrentMode did not match, so the CurrentMode
				// branch wins when both conditions hold.
				if (ftSplit == EmbeddedStrings.ReadString(70624))
				{
					// Shares its prefix with the default split send but pads to nine digits, like
					// the CurrentMode branch.
					string command2 = radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string command2 = radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (ftSplit == EmbeddedStrings.ReadString(70624))
			{
				// The default branch pads only to eight digits. "14075000" is sent as it is, while
				// "7075000" becomes "07075000".
				string command3 = radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
			else
			{
				// Same prefix as the other non-split sends, with eight-digit padding.
				string command3 = radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
		}

		/// <summary>
		/// Same branches and padding as Add1000Click, with a step of 3000.
		/// </summary>
		private void Add3000Click(object sender, EventArgs e)
		{
			string textFreq = FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
			// Example: 14074000 plus 3000 gives 14077000. It is sent as "014077000" in the
			// nine-digit branches and as "14077000" in the eight-digit default.
			double newFreq = Convert.ToDouble(textFreq) + 3000.0;
			string str = Convert.ToString(newFreq);
			if (CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				if (ftSplit == EmbeddedStrings.ReadString(131733))
				{
					this.radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string command = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (isAltMode)
			{
				if (ftSplit == EmbeddedStrings.ReadString(70624))
				{
					string command2 = radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string command2 = radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (ftSplit == EmbeddedStrings.ReadString(70624))
			{
				this.radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
			else
			{
				string command3 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
		}

		/// <summary>
		/// Same branches and padding as Add1000Click, with a step of 5000.
		/// </summary>
		private void Add5000Click(object sender, EventArgs e)
		{
			string textFreq = FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
			// Example: 7000000 plus 5000 gives 7005000. It is sent as "007005000" with nine-digit
			// padding and as "07005000" with eight.
			double newFreq = Convert.ToDouble(textFreq) + 5000.0;
			string str = Convert.ToString(newFreq);
			if (CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				if (ftSplit == EmbeddedStrings.ReadString(131733))
				{
					string command = this.radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string command = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (isAltMode)
			{
				if (ftSplit == EmbeddedStrings.ReadString(70624))
				{
					this.radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string command2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (ftSplit == EmbeddedStrings.ReadString(70624))
			{
				string command3 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
			else
			{
				string command3 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
		}

		/// <summary>
		/// Same branches and padding as Add1000Click, with a step of 10000.
		/// </summary>
		private void Add10000Click(object sender, EventArgs e)
		{
			string textFreq = FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
			// Example: 14074000 plus 10000 gives 14084000, which is sent as "014084000" or
			// "14084000" depending on the branch.
			double newFreq = Convert.ToDouble(textFreq) + 10000.0;
			string str = Convert.ToString(newFreq);
			if (CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				if (ftSplit == EmbeddedStrings.ReadString(131733))
				{
					this.radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string command = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (isAltMode)
			{
				if (ftSplit == EmbeddedStrings.ReadString(70624))
				{
					this.radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string command2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (ftSplit == EmbeddedStrings.ReadString(70624))
			{
				string command3 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
			else
			{
				string command3 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
		}

		/// <summary>
		/// Lowers the frequency by 1000, using the same branches and padding as the raising
		/// handlers.
		/// </summary>
		private void Subtract1000Click(object sender, EventArgs e)
		{
			string textFreq = FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
			// Nothing here checks for a lower bound. A result below zero prints with a leading
			// minus sign, and PadLeft puts its zeros in front of that sign, so -500 becomes
			// "0000-500" in the eight-digit branch.
			double newFreq = Convert.ToDouble(textFreq) - 1000.0;
			string str = Convert.ToString(newFreq);
			if (CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				if (ftSplit == EmbeddedStrings.ReadString(131733))
				{
					string command = this.radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string command = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (isAltMode)
			{
				if (ftSplit == EmbeddedStrings.ReadString(70624))
				{
					string command2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string command2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (ftSplit == EmbeddedStrings.ReadString(70624))
			{
				string command3 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
			else
			{
				string command3 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
		}

		/// <summary>
		/// Lowers the frequency by 3000, with the same branch choice as Subtract1000Click.
		/// </summary>
		private void Subtract3000Click(object sender, EventArgs e)
		{
			string textFreq = FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
			// Example: 14074000 minus 3000 gives 14071000, which is sent as "014071000" in the
			// nine-digit branches or "14071000" in the default.
			double newFreq = Convert.ToDouble(textFreq) - 3000.0;
			string str = Convert.ToString(newFreq);
			if (CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				if (ftSplit == EmbeddedStrings.ReadString(131733))
				{
					this.radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string command = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (isAltMode)
			{
				if (ftSplit == EmbeddedStrings.ReadString(70624))
				{
					this.radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string command2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (ftSplit == EmbeddedStrings.ReadString(70624))
			{
				string command3 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
			else
			{
				string command3 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
		}

		/// <summary>
		/// Lowers the frequency by 5000, with the same branch choice as Subtract1000Click.
		/// </summary>
		private void Subtract5000Click(object sender, EventArgs e)
		{
			string textFreq = FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
			// Example: 3000 minus 5000 gives -2000, which nine-digit padding turns into
			// "0000-2000".
			double newFreq = Convert.ToDouble(textFreq) - 5000.0;
			string str = Convert.ToString(newFreq);
			if (CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				if (ftSplit == EmbeddedStrings.ReadString(131733))
				{
					string command = this.radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string command = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (isAltMode)
			{
				if (ftSplit == EmbeddedStrings.ReadString(70624))
				{
					this.radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (ftSplit == EmbeddedStrings.ReadString(70624))
			{
				string command2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
			else
			{
				string command2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
		}

		/// <summary>
		/// Lowers the frequency by 10000, with the same branch choice as Subtract1000Click.
		/// </summary>
		private void Subtract10000Click(object sender, EventArgs e)
		{
			string textFreq = FrequencyBox.Text.Replace(EmbeddedStrings.ReadString(17596), "");
			// The handler rereads the box each time it runs. Two clicks made before the box is
			// refreshed both start from the same displayed value and send the same frequency, not
			// one that is two steps away.
			double newFreq = Convert.ToDouble(textFreq) - 10000.0;
			string str = Convert.ToString(newFreq);
			if (CurrentMode == EmbeddedStrings.ReadString(54332))
			{
				if (ftSplit == EmbeddedStrings.ReadString(131733))
				{
					this.radioLink.SendCommand(EmbeddedStrings.ReadString(231534) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string command = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (isAltMode)
			{
				if (ftSplit == EmbeddedStrings.ReadString(70624))
				{
					this.radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else if (ftSplit == EmbeddedStrings.ReadString(70624))
			{
				string command2 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(231547) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
			else
			{
				// In the default branch with no split match, the eight-digit value is sent with
				// the shared non-split prefix.
				string command3 = this.radioLink.SendCommand(EmbeddedStrings.ReadString(42166) + str.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086), true);
			}
		}
	}
}
