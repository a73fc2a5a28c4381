/*
 * Sends four per-vfo settings to the radio and turns status and code strings into display text.
 * Each of the four setters branches on isConnected. When it is set, the setter sends one command
 * whose prefix depends on CurrentMode and on the vfo, then copies the value into column 1 of a
 * DetailTable row. When it is not set, the setter sends an indexed command carrying the value,
 * waits LargeStep, and sends the same index again with no value. Row numbers and index offsets
 * follow one layout, with the second vfo nine places after the first. The two translators are
 * lookups that fall back to one default string.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.Speech.Synthesis;

namespace RadioControl
{
	public partial class MainForm4 : Form, IRecordStore
	{
		/// <summary>
		/// Any vfo that does not equal the text at key 75151 takes the second branch, so an
		/// unexpected vfo string writes the second slot (row 14, offset 14) and is not rejected.
		/// </summary>
		public void InsertAfter(string value, string vfo)
		{
			if (isConnected)
			{
				// CurrentMode must equal the text at key 148357 exactly to pick the first prefix
				// pair; every other mode falls through to the second pair.
				if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					if (vfo == EmbeddedStrings.ReadString(75151))
					{
						// The command is the prefix, the raw value, then the terminator at key
						// 18086, which every command here shares; the value is neither checked nor
						// padded.
						radioLink.SendCommand(EmbeddedStrings.ReadString(231811) + value + EmbeddedStrings.ReadString(18086), true);
						// DetailTable changes only after SendCommand returns, and only on the
						// connected path; rows 5 and 14 hold this setting for the two vfo choices.
						DetailTable.Rows[5][1] = value;
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(231828) + value + EmbeddedStrings.ReadString(18086), true);
						DetailTable.Rows[14][1] = value;
					}
				}
				else if (vfo == EmbeddedStrings.ReadString(75151))
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(75228) + value + EmbeddedStrings.ReadString(18086), true);
					DetailTable.Rows[5][1] = value;
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(75245) + value + EmbeddedStrings.ReadString(18086), true);
					DetailTable.Rows[14][1] = value;
				}
			}
			else
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					// The index is PollIntervalMs plus the same offset as the connected row
					// number, zero-padded to three digits: with PollIntervalMs at 100 the index is
					// "105", with 0 it is "005"; a sum above 999 is not cut, so the index grows
					// past three characters.
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 5).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
					// This pause sits between the write and the follow-up command, and it blocks
					// the calling thread for LargeStep.
					Thread.Sleep(LargeStep);
					// The same index goes out again with no value after the pause; nothing on this
					// path updates DetailTable, so the table can differ from what was sent.
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 5).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 14).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
					Thread.Sleep(LargeStep);
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 14).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
		}

		/// <summary>
		/// This setter has the same structure as InsertAfter, with different prefixes, DetailTable
		/// rows 6 and 15, and index offsets 6 and 15.
		/// </summary>
		public void SetSuffix(string value, string vfo)
		{
			if (isConnected)
			{
				if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					if (vfo == EmbeddedStrings.ReadString(75151))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(231675) + value + EmbeddedStrings.ReadString(18086), true);
						DetailTable.Rows[6][1] = value;
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(231692) + value + EmbeddedStrings.ReadString(18086), true);
						DetailTable.Rows[15][1] = value;
					}
				}
				else if (vfo == EmbeddedStrings.ReadString(75151))
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(75398) + value + EmbeddedStrings.ReadString(18086), true);
					DetailTable.Rows[6][1] = value;
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(75415) + value + EmbeddedStrings.ReadString(18086), true);
					DetailTable.Rows[15][1] = value;
				}
			}
			else
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					// With PollIntervalMs at 100, the first vfo uses index "106" here and the
					// second vfo uses "115".
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 6).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
					Thread.Sleep(LargeStep);
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 6).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 15).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
					Thread.Sleep(LargeStep);
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 15).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
		}

		/// <summary>
		/// This setter has the same structure, with rows 7 and 16 and offsets 7 and 16; its
		/// parameter is named text but is handled like the other setters' value.
		/// </summary>
		public void AppendText(string text, string vfo)
		{
			if (isConnected)
			{
				if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					if (vfo == EmbeddedStrings.ReadString(75151))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(231845) + text + EmbeddedStrings.ReadString(18086), true);
						DetailTable.Rows[7][1] = text;
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(231862) + text + EmbeddedStrings.ReadString(18086), true);
						DetailTable.Rows[16][1] = text;
					}
				}
				else if (vfo == EmbeddedStrings.ReadString(75151))
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(75432) + text + EmbeddedStrings.ReadString(18086), true);
					DetailTable.Rows[7][1] = text;
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(75449) + text + EmbeddedStrings.ReadString(18086), true);
					DetailTable.Rows[16][1] = text;
				}
			}
			else
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 7).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
					Thread.Sleep(LargeStep);
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 7).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 16).PadLeft(3, '0') + text + EmbeddedStrings.ReadString(18086), true);
					Thread.Sleep(LargeStep);
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 16).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
		}

		/// <summary>
		/// This setter has the same structure, with rows 8 and 17 and offsets 8 and 17.
		/// </summary>
		public void InsertValue(string value, string vfo)
		{
			if (isConnected)
			{
				if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					if (vfo == EmbeddedStrings.ReadString(75151))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(231879) + value + EmbeddedStrings.ReadString(18086), true);
						DetailTable.Rows[8][1] = value;
					}
					else
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(231896) + value + EmbeddedStrings.ReadString(18086), true);
						DetailTable.Rows[17][1] = value;
					}
				}
				else if (vfo == EmbeddedStrings.ReadString(75151))
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(75177) + value + EmbeddedStrings.ReadString(18086), true);
					DetailTable.Rows[8][1] = value;
				}
				else
				{
					// This case takes its prefix from key 231913, which sits in the same key range
					// as the matching-mode prefixes, while the other setters' non-matching-mode
					// prefixes come from the 75xxx range; changing one group of prefixes does not
					// cover this one.
					radioLink.SendCommand(EmbeddedStrings.ReadString(231913) + value + EmbeddedStrings.ReadString(18086), true);
					DetailTable.Rows[17][1] = value;
				}
			}
			else
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 8).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
					Thread.Sleep(LargeStep);
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 8).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 17).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
					Thread.Sleep(LargeStep);
					radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(PollIntervalMs + 17).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
				}
			}
		}

		/// <summary>
		/// The lookup starts with the default text at key 11053, switches on the key's hash, and
		/// replaces the result only when the key also equals that case's string, so another string
		/// with the same hash still gets the default.
		/// </summary>
		private string TranslateStatus(string code)
		{
			string result = EmbeddedStrings.ReadString(11053);
			string key = code;
			uint hash = Fnv1aHash.ComputeHash(key);
			switch (hash)
			{
				// A key equal to the text at 23468 hashes to 451766088 and returns the text at
				// 24880; a key that is not one of the eight listed keeps the default.
				case 451766088u:
					if (key == EmbeddedStrings.ReadString(23468))
					{
						result = EmbeddedStrings.ReadString(24880);
					}
					break;
				case 468543707u:
					if (key == EmbeddedStrings.ReadString(23463))
					{
						result = EmbeddedStrings.ReadString(24845);
					}
					break;
				case 485321326u:
					if (key == EmbeddedStrings.ReadString(23458))
					{
						result = EmbeddedStrings.ReadString(24810);
					}
					break;
				case 502098945u:
					if (key == EmbeddedStrings.ReadString(23453))
					{
						result = EmbeddedStrings.ReadString(24775);
					}
					break;
				case 518876564u:
					if (key == EmbeddedStrings.ReadString(23448))
					{
						result = EmbeddedStrings.ReadString(11177);
					}
					break;
				case 535654183u:
					if (key == EmbeddedStrings.ReadString(23443))
					{
						result = EmbeddedStrings.ReadString(24631);
					}
					break;
				case 552431802u:
					if (key == EmbeddedStrings.ReadString(23438))
					{
						result = EmbeddedStrings.ReadString(24200);
					}
					break;
				// This case maps to the same default text, so it returns exactly what an unknown
				// key would.
				case 569209421u:
					if (key == EmbeddedStrings.ReadString(53300))
					{
						result = EmbeddedStrings.ReadString(11053);
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// TranslateCode uses the same hash-then-compare lookup over the same eight keys plus two
		/// more, 23478 and 23473; shared keys map to different text, for example the key at 23438
		/// gives 24880 here but 24200 in TranslateStatus, so the two methods are not
		/// interchangeable.
		/// </summary>
		private string TranslateCode(string code)
		{
			string result = EmbeddedStrings.ReadString(11053);
			string key = code;
			uint hash = Fnv1aHash.ComputeHash(key);
			switch (hash)
			{
				case 418210850u:
					if (key == EmbeddedStrings.ReadString(23478))
					{
						result = EmbeddedStrings.ReadString(25210);
					}
					break;
				case 434988469u:
					if (key == EmbeddedStrings.ReadString(23473))
					{
						result = EmbeddedStrings.ReadString(25165);
					}
					break;
				case 451766088u:
					if (key == EmbeddedStrings.ReadString(23468))
					{
						result = EmbeddedStrings.ReadString(25120);
					}
					break;
				case 468543707u:
					if (key == EmbeddedStrings.ReadString(23463))
					{
						result = EmbeddedStrings.ReadString(25075);
					}
					break;
				case 485321326u:
					if (key == EmbeddedStrings.ReadString(23458))
					{
						result = EmbeddedStrings.ReadString(25030);
					}
					break;
				case 502098945u:
					if (key == EmbeddedStrings.ReadString(23453))
					{
						result = EmbeddedStrings.ReadString(24985);
					}
					break;
				case 518876564u:
					if (key == EmbeddedStrings.ReadString(23448))
					{
						result = EmbeddedStrings.ReadString(24950);
					}
					break;
				case 535654183u:
					if (key == EmbeddedStrings.ReadString(23443))
					{
						result = EmbeddedStrings.ReadString(24915);
					}
					break;
				case 552431802u:
					if (key == EmbeddedStrings.ReadString(23438))
					{
						result = EmbeddedStrings.ReadString(24880);
					}
					break;
				// As in TranslateStatus, this key gives the default text explicitly, so callers
				// cannot tell it apart from an unmatched key.
				case 569209421u:
					if (key == EmbeddedStrings.ReadString(53300))
					{
						result = EmbeddedStrings.ReadString(11053);
					}
					break;
			}
			return result;
		}
	}
}
