/*
 * Sends per-slot text values to the radio over radioLink, choosing one of two command layouts by
 * comparing ActiveMode with a single stored mode string. In every other mode, each setter sends a
 * shared command prefix, then Channel plus a fixed offset padded to three digits, then the value
 * and a shared terminator. In the matching mode, each setter sends its own prefix, the value and
 * the terminator. It then copies the value into column 1 of the ChannelList row whose index equals
 * that offset. The vfo argument picks between two offset groups, and two private lookups turn keys
 * into stored strings with a shared fallback.
 */
using System;
using System.Windows.Forms;

namespace RadioControl {
	public partial class MainForm9 : Form, IRecordStore
	{
		/// <summary>
		/// A vfo that exactly matches the compared string uses offset 1; any other vfo, null
		/// included, uses offset DigitCount. So the second target here follows DigitCount instead
		/// of a fixed number as in the other setters.
		/// </summary>
		public void AppendNote(string value, string vfo)
		{
			// Only the matching mode writes into ChannelList; in every other mode these writes
			// leave the table unchanged.
			if (ActiveMode != EmbeddedStrings.ReadString(19780))
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					// Example: Channel 7 gives 7 + 1 = 8, sent as "008". A sum of 1000 or more
					// keeps all its digits, because PadLeft only adds zeros and never trims.
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 1).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					// Example: Channel 20 with DigitCount 10 gives the slot text "030".
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + DigitCount).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(75262) + value + EmbeddedStrings.ReadString(18086), true);
					// Rows[1] must already exist in ChannelList or this assignment throws; column
					// 1 keeps the value just sent for this slot.
					ChannelList.Rows[1][1] = value;
				}
				else
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(75279) + value + EmbeddedStrings.ReadString(18086), true);
					// The row index is DigitCount, the same number used as the offset in the other
					// mode, so DigitCount must stay below the table's row count.
					ChannelList.Rows[DigitCount][1] = value;
				}
			}
		}

		/// <summary>
		/// Same layout as AppendNote with offsets 2 and 11; in the matching mode those numbers are
		/// also the ChannelList row indexes.
		/// </summary>
		public void InsertBefore(string value, string vfo)
		{
			if (ActiveMode != EmbeddedStrings.ReadString(19780))
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 2).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					// Example: Channel 0 yields "011", while Channel 995 yields "1006", which is
					// four characters long.
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 11).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(75296) + value + EmbeddedStrings.ReadString(18086), true);
					ChannelList.Rows[2][1] = value;
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(75313) + value + EmbeddedStrings.ReadString(18086), true);
					ChannelList.Rows[11][1] = value;
				}
			}
		}

		/// <summary>
		/// Offsets 3 and 12, used both for the slot number and the ChannelList row.
		/// </summary>
		public void SetPrefixText(string value, string vfo)
		{
			if (ActiveMode != EmbeddedStrings.ReadString(19780))
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 3).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 12).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(75194) + value + EmbeddedStrings.ReadString(18086), true);
					ChannelList.Rows[3][1] = value;
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(75211) + value + EmbeddedStrings.ReadString(18086), true);
					ChannelList.Rows[12][1] = value;
				}
			}
		}

		/// <summary>
		/// Offsets 4 and 13. Across all setters the matching vfo covers offsets 1 to 8, and the
		/// other covers 11 to 17 plus DigitCount. Changing one offset therefore means changing its
		/// row index in the same method.
		/// </summary>
		public void AppendLine(string value, string vfo)
		{
			if (ActiveMode != EmbeddedStrings.ReadString(19780))
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 4).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 13).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(75330) + value + EmbeddedStrings.ReadString(18086), true);
					ChannelList.Rows[4][1] = value;
				}
				else
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(75347) + value + EmbeddedStrings.ReadString(18086), true);
					ChannelList.Rows[13][1] = value;
				}
			}
		}

		/// <summary>
		/// Offsets 5 and 14, with the same pairing of slot number and row index.
		/// </summary>
		public void InsertAfter(string value, string vfo)
		{
			if (ActiveMode != EmbeddedStrings.ReadString(19780))
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 5).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 14).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(75364) + value + EmbeddedStrings.ReadString(18086), true);
					ChannelList.Rows[5][1] = value;
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(75381) + value + EmbeddedStrings.ReadString(18086), true);
					ChannelList.Rows[14][1] = value;
				}
			}
		}

		/// <summary>
		/// Offsets 6 and 15; the matching-mode prefixes are specific to this setter, like in every
		/// other setter.
		/// </summary>
		public void SetSuffix(string value, string vfo)
		{
			if (ActiveMode != EmbeddedStrings.ReadString(19780))
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 6).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 15).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(75228) + value + EmbeddedStrings.ReadString(18086), true);
					ChannelList.Rows[6][1] = value;
				}
				else
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(75245) + value + EmbeddedStrings.ReadString(18086), true);
					ChannelList.Rows[15][1] = value;
				}
			}
		}

		/// <summary>
		/// Offsets 7 and 16, following the same two-branch pattern.
		/// </summary>
		public void AppendText(string value, string vfo)
		{
			if (ActiveMode != EmbeddedStrings.ReadString(19780))
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 7).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 16).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(75398) + value + EmbeddedStrings.ReadString(18086), true);
					ChannelList.Rows[7][1] = value;
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(75415) + value + EmbeddedStrings.ReadString(18086), true);
					ChannelList.Rows[16][1] = value;
				}
			}
		}

		/// <summary>
		/// Offsets 8 and 17. Row 17 is the highest fixed row, so ChannelList needs at least 18 rows
		/// for the matching mode with the second vfo path.
		/// </summary>
		public void InsertValue(
			string value,
			string vfo
		)
		{
			if (ActiveMode != EmbeddedStrings.ReadString(19780))
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 8).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(Channel + 17).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
				}
			}
			else
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(75432) + value + EmbeddedStrings.ReadString(18086), true);
					ChannelList.Rows[8][1] = value;
				}
				else
				{
					string response = radioLink.SendCommand(EmbeddedStrings.ReadString(75449) + value + EmbeddedStrings.ReadString(18086), true);
					ChannelList.Rows[17][1] = value;
				}
			}
		}

		/// <summary>
		/// Turns a key into a stored string by exact ordinal comparison against eight known keys,
		/// with the first match winning. A null or unknown key returns the same default as the
		/// first listed key, so callers cannot tell those cases apart.
		/// </summary>
		private string MapPrimaryKey(string key)
		{
			string result = EmbeddedStrings.ReadString(11053);
			if (key == EmbeddedStrings.ReadString(53300))
				result = EmbeddedStrings.ReadString(11053);
			else if (key == EmbeddedStrings.ReadString(23438))
				result = EmbeddedStrings.ReadString(24200);
			else if (key == EmbeddedStrings.ReadString(23443))
				result = EmbeddedStrings.ReadString(24631);
			else if (key == EmbeddedStrings.ReadString(23448))
				result = EmbeddedStrings.ReadString(11177);
			else if (key == EmbeddedStrings.ReadString(23453))
				result = EmbeddedStrings.ReadString(24775);
			else if (key == EmbeddedStrings.ReadString(23458))
				result = EmbeddedStrings.ReadString(24810);
			else if (key == EmbeddedStrings.ReadString(23463))
				result = EmbeddedStrings.ReadString(24845);
			else if (key == EmbeddedStrings.ReadString(23468))
				result = EmbeddedStrings.ReadString(24880);
			return result;
		}

		/// <summary>
		/// Accepts the same eight keys as MapPrimaryKey plus two more, but returns a different set
		/// of results. For the second key, it returns the same stored string that MapPrimaryKey
		/// gives for its last key. Null or unknown keys fall back to the shared default.
		/// </summary>
		private string MapSecondaryKey(string key)
		{
			string result = EmbeddedStrings.ReadString(11053);
			if (key == EmbeddedStrings.ReadString(53300))
				result = EmbeddedStrings.ReadString(11053);
			else if (key == EmbeddedStrings.ReadString(23438))
				result = EmbeddedStrings.ReadString(24880);
			else if (key == EmbeddedStrings.ReadString(23443))
				result = EmbeddedStrings.ReadString(24915);
			else if (key == EmbeddedStrings.ReadString(23448))
				result = EmbeddedStrings.ReadString(24950);
			else if (key == EmbeddedStrings.ReadString(23453))
				result = EmbeddedStrings.ReadString(24985);
			else if (key == EmbeddedStrings.ReadString(23458))
				result = EmbeddedStrings.ReadString(25030);
			else if (key == EmbeddedStrings.ReadString(23463))
				result = EmbeddedStrings.ReadString(25075);
			else if (key == EmbeddedStrings.ReadString(23468))
				result = EmbeddedStrings.ReadString(25120);
			else if (key == EmbeddedStrings.ReadString(23473))
				result = EmbeddedStrings.ReadString(25165);
			else if (key == EmbeddedStrings.ReadString(23478))
				result = EmbeddedStrings.ReadString(25210);
			// The result is the default unless one of the ten listed keys matched exactly.
			return result;
		}
	}
}
