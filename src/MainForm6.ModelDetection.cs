/*
 * DetectModel sends a query over radioLink and picks CurrentMode and the saved Yaesu model from
 * the reply. In two of its branches a second command's reply then sets defaultCatPrefix, bankIndex
 * and isAutoScanEnabled, or disables two menu items and shows a message. UpdateStatusFrames
 * rebuilds ifGeneralInfo and oiOppositeBandInfo from the frequencies, clarifier state and cached
 * modes.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm6 : Form, IRecordStore
	{
		private void DetectModel()
		{
			radioLink.ClearBuffers();
			string e;
			e = radioLink.SendCommand(EmbeddedStrings.ReadString(52726), false);
			if (e.Contains(EmbeddedStrings.ReadString(52733)))
			{
				CurrentMode = EmbeddedStrings.ReadString(20266);
				ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(39944);
				e = radioLink.SendCommand(EmbeddedStrings.ReadString(52742), false);
				// A reply of exactly six characters selects bank 121. Otherwise a reply containing
				// the probe text selects 119, and anything else turns auto scan off.
				if (e.Length == 6)
				{
					defaultCatPrefix = EmbeddedStrings.ReadString(52755);
					bankIndex = 121;
					isAutoScanEnabled = true;
				}
				else if (e.Contains(EmbeddedStrings.ReadString(52364)))
				{
					defaultCatPrefix = EmbeddedStrings.ReadString(52766);
					bankIndex = 119;
					isAutoScanEnabled = true;
				}
				else
				{
					radioMenuItem.Enabled = false;
					exitMenuItem.Enabled = false;
					MessageBox.Show(EmbeddedStrings.ReadString(52777));
					isAutoScanEnabled = false;
				}
			}
			else if (e.Contains(EmbeddedStrings.ReadString(53123)))
			{
				CurrentMode = EmbeddedStrings.ReadString(19780);
				ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(53132);
				// This branch sends no second command, so defaultCatPrefix and isAutoScanEnabled
				// keep their earlier values.
				bankIndex = 1;
			}
			else
			{
				CurrentMode = EmbeddedStrings.ReadString(20245);
				ElmeLix.Properties.Settings.Default.ModelOfYaesu = EmbeddedStrings.ReadString(39944);
				e = radioLink.SendCommand(EmbeddedStrings.ReadString(52742), false);
				if (e.Length == 6)
				{
					defaultCatPrefix = EmbeddedStrings.ReadString(53143);
					bankIndex = 121;
					isAutoScanEnabled = true;
				}
				else if (e.Contains(EmbeddedStrings.ReadString(52364)))
				{
					defaultCatPrefix = EmbeddedStrings.ReadString(53154);
					bankIndex = 119;
					isAutoScanEnabled = true;
				}
				else
				{
					radioMenuItem.Enabled = false;
					exitMenuItem.Enabled = false;
					DialogResult bk;
					bk = MessageBox.Show(EmbeddedStrings.ReadString(52777));
					isAutoScanEnabled = false;
				}
			}
		}

		public void UpdateStatusFrames()
		{
			string pw;
			string m = "";
			string ac = "";
			// The offset's sign is written as a separate string and its magnitude as four padded
			// digits, so -25 gives the negative string followed by "0025".
			if (clarifierOffsetValue < 0)
			{
				pw = EmbeddedStrings.ReadString(23513);
			}
			else
			{
				pw = EmbeddedStrings.ReadString(23516);
			}

			// Frequencies are zero-padded to eight digits, for example "7074000" becomes
			// "07074000". The Substring calls need the clarifier strings at least 3 characters,
			// the mode caches 4 and the info strings 26, or they throw
			// ArgumentOutOfRangeException.
			m = m 
				+ faFrequency.PadLeft(8, '0') 
				+ pw 
				+ rtClarifierStatus.Substring(2, 1)
				+ xtClarifierStatus.Substring(2, 1)
				+ Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0')
				+ mdCached.Substring(3, 1)
				+ ifGeneralInfo.Substring(21, 5);
			// Characters 21 to 25 were read from the old string above, before this assignment
			// replaces it.
			ifGeneralInfo = ifGeneralInfo.Substring(0, 5) + m;

			ac = ac
				 + fbFrequency.PadLeft(8, '0') 
				 + pw 
				 + rtClarifierStatus.Substring(2, 1)
				 + xtClarifierStatus.Substring(2, 1)
				 + Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0') 
				 + mdSubCached.Substring(3, 1) 
				 + oiOppositeBandInfo.Substring(21, 5);
			oiOppositeBandInfo = oiOppositeBandInfo.Substring(0, 5) + ac;
		}
	}
}
