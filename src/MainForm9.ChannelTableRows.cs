/*
 * Builds and maintains a DataTable of radio memory channels by sending MR commands over radioLink
 * and slicing each reply at fixed character offsets. LoadAllRows creates the ten columns and adds
 * one row per channel in order, so row index is channel minus one. UpdateRow relies on that index,
 * while RefreshRow finds the row by its CHANNEL value. All three decode the reply the same way,
 * and LoadAllRows must run first so the columns and rows exist.
 */
using System;
using System.Data;


namespace RadioControl
{
	public partial class MainForm9 : global::System.Windows.Forms.Form, IRecordStore
	{
		/// <summary>
		/// Reads channels 1 through ChannelCount minus one. It sends an MR command for each channel
		/// and an MW command only when the MR reply is non-empty. The outer catch swallows any
		/// failure, including the DuplicateNameException that Columns.Add throws when the columns
		/// already exist, so a second call on the same table adds no rows.
		/// </summary>
		private void LoadAllRows(string request)
		{
			try
			{
				string text;
				string text3;
				string recordIndex;
				DataColumn channelColumn = MemoryTable.Columns.Add("CHANNEL");
				MemoryTable.Columns.Add("FROM FREQ");
				MemoryTable.Columns.Add("TO FREQ");
				DataColumn fromOffsetColumn = MemoryTable.Columns.Add("FROM OFFSET");
				DataColumn toOffsetColumn = MemoryTable.Columns.Add("TO OFFSET");
				DataColumn modeColumn = MemoryTable.Columns.Add("MODE");
				MemoryTable.Columns.Add("FROM-TX-TONE");
				MemoryTable.Columns.Add("TO-TX-TONE");
				DataColumn fromRxToneColumn = MemoryTable.Columns.Add("FROM-RX-TONE");
				MemoryTable.Columns.Add("TO-RX-TONE");
				for (int num = 1; num < ChannelCount; num++)
				{
					text3 = Convert.ToString(num).PadLeft(3, '0');
					text = radioLink.SendCommand("MR" + text3 + ";", false);
					// An empty reply still gets a row holding only the channel number, so row
					// position stays channel minus one, which UpdateRow relies on. A reply too
					// short or malformed to read gets the same row, and the next channel is read.
					try
					{
					if (text != "")
					{
						recordIndex = Convert.ToString(num).PadLeft(3, '0');
						// Worked example: the nine-digit field 014250000 trims to 14250000. The
						// dot then goes before the last three digits, giving 14250.000, and that
						// nine-character result gets a comma after two digits: 14,250.000.
						string text2 = text.Substring(5, 9).TrimStart(new char[]
						{
							'0'
						});
						// A reply whose frequency field is all zeros trims to fewer than three
						// characters, so Insert throws here and the channel gets a row holding
						// only its number.
						text2 = text2.Insert(text2.Length - 3, ".");
						// The tested lengths include the dot, so 8 means four digits before it. A
						// length matching none of the three tests gets no comma.
						if (text2.Length == 8)
						{
							text2 = text2.Insert(1, ",");
						}
						else if (text2.Length == 9)
						{
							text2 = text2.Insert(2, ",");
						}
						else if (text2.Length == DigitCount)
						{
							text2 = text2.Insert(3, ",");
						}
						string modeText = text.Substring(21, 1);
						modeText = MapLabel(modeText);
						// A code pair other than the four listed stays as its raw two digits.
						string text4 = text.Substring(19, 2);
						if (text4 == "01")
						{
							text4 = "+RPT     ";
						}
						else if (text4 == "10")
						{
							text4 = "RPT     ";
						}
						else if (text4 == "11")
						{
							text4 = "M-SCAN  ";
						}
						else if (text4 == "00")
						{
							text4 = "        ";
						}
						string text5 = text.Substring(14, 5);
						string text6 = text.Substring(22, 1);
						// Every value except 1 becomes Off here, unlike the character-26 field
						// below, which keeps unlisted values raw.
						if (text6 == "1")
						{
							text6 = "On ";
						}
						else
						{
							text6 = "Off";
						}
						string text7 = text.Substring(23, 1);
						if (text7 == "1")
						{
							text7 = "Tx";
						}
						else if (text7 == "2")
						{
							text7 = "TnSQ";
						}
						else if (text7 == "3")
						{
							text7 = "Tn*";
						}
						else if (text7 == "0")
						{
							text7 = "Tn";
						}
						else if (text7 == EmbeddedStrings.ReadString(23810))
						{
							text7 = EmbeddedStrings.ReadString(53593);
						}
						string text8 = text.Substring(24, 2);
						string text9 = text.Substring(26, 1);
						if (text9 == "1")
						{
							text9 = "On ";
						}
						else if (text9 == "2")
						{
							text9 = "Off";
						}
						else if (text9 == "3")
						{
							text9 = "Off";
						}
						// The MW reply supplies the twelve characters at offset 6, and twelve
						// spaces become an empty string. A reply shorter than 18 characters
						// throws, and the channel gets the number-only row.
						string text10 = radioLink.SendCommand("MW" + text3 + ";", false);
						if (text10.Substring(6, 12) == "            ")
						{
							text10 = "";
						}
						else
						{
							text10 = text10.Substring(6, 12);
						}
						// Values go in by position: the number, the MW text, the formatted
						// frequency, and so on. This add is the last step, so a parse failure
						// never leaves a partial row beside the fallback row.
						DataRow dataRow = MemoryTable.Rows.Add(new object[]
						{
							recordIndex,
							text10,
							text2,
							modeText,
							text4,
							text5,
							text6,
							text7,
							text8,
							text9
						});
					}
					else
					{
						recordIndex = Convert.ToString(num).PadLeft(3, '0');
						DataRow dataRow3 = MemoryTable.Rows.Add(new object[]{
							recordIndex
						});
					}
					}
					catch (Exception)
					{
						MemoryTable.Rows.Add(new object[]{
							text3
						});
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Overwrites columns 2 to 9 of the row at channel minus one, leaving the number and MW
		/// text alone. The channel is sent exactly as passed, without padding. There is no catch,
		/// so a short reply, a non-numeric channel or a missing row throws to the caller.
		/// </summary>
		private void UpdateRow(string channel)
		{
			string text;
			int index = Convert.ToInt32(channel) - 1;
			text = radioLink.SendCommand("MR" + channel + ";", false);
			string text2 = text.Substring(5, 9).TrimStart(new char[]
			{
				'0'
			});
			text2 = text2.Insert(text2.Length - 3, ".");
			if (text2.Length == 8)
			{
				text2 = text2.Insert(1, ",");
			}
			else if (text2.Length == 9)
			{
				text2 = text2.Insert(2, ",");
			}
			else if (text2.Length == DigitCount)
			{
				text2 = text2.Insert(3, ",");
			}
			MemoryTable.Rows[index][2] = text2;
			string text3 = text.Substring(21, 1);
			text3 = MapLabel(text3);
			MemoryTable.Rows[index][3] = text3;
			string text4 = text.Substring(19, 2);
			if (text4 == "01")
			{
				text4 = "+RPT     ";
			}
			else if (text4 == "10")
			{
				text4 = "RPT     ";
			}
			else if (text4 == "11")
			{
				text4 = "M-SCAN  ";
			}
			else if (text4 == "00")
			{
				text4 = "        ";
			}
			MemoryTable.Rows[index][4] = text4;
			string text5 = text.Substring(14, 5);
			MemoryTable.Rows[index][5] = text5;
			string text6 = text.Substring(22, 1);
			if (text6 == "1")
			{
				text6 = "On ";
			}
			else
			{
				text6 = "Off";
			}
			MemoryTable.Rows[index][6] = text6;
			// Column 8 here does not come from reply characters 24 and 25. It comes from an
			// embedded string for type 1, from cn00Response for types 2 and 3, and from
			// cn01Response for the last two branches. An unmatched type leaves column 8 unchanged.
			string text7 = text.Substring(23, 1);
			if (text7 == "1")
			{
				text7 = "Tx";
				MemoryTable.Rows[index][8] = EmbeddedStrings.ReadString(53708);
			}
			else if (text7 == "2")
			{
				text7 = "TnSQ";
				MemoryTable.Rows[index][8] = cn00Response.Substring(4, 3);
			}
			else if (text7 == "3")
			{
				text7 = "Tn*";
				MemoryTable.Rows[index][8] = cn00Response.Substring(4, 3);
			}
			else if (text7 == "0")
			{
				text7 = "Tn";
				MemoryTable.Rows[index][8] = cn01Response.Substring(4, 3);
			}
			else if (text7 == EmbeddedStrings.ReadString(23810))
			{
				text7 = EmbeddedStrings.ReadString(53593);
				MemoryTable.Rows[index][8] = cn01Response.Substring(4, 3);
			}
			MemoryTable.Rows[index][7] = text7;
			string text9 = text.Substring(26, 1);
			if (text9 == "1")
			{
				text9 = "On ";
			}
			else if (text9 == "2")
			{
				text9 = "Off";
			}
			else if (text9 == "3")
			{
				text9 = "Off";
			}
			MemoryTable.Rows[index][9] = text9;
		}

		/// <summary>
		/// Rewrites the row found by its CHANNEL value, then AcceptChanges marks that row
		/// unchanged. Any failure is swallowed, including array[0] throwing when no row matches.
		/// </summary>
		private void RefreshRow(string channel)
		{
			try
			{
				string text;
				string text3;
				text3 = Convert.ToString(channel).PadLeft(3, '0');
				text = radioLink.SendCommand("MR" + text3 + ";", false);
				if (text != "")
				{
					channel = Convert.ToString(channel).PadLeft(3, '0');
					string text2 = text.Substring(5, 9).TrimStart(new char[]
					{
						'0'
					});
					text2 = text2.Insert(text2.Length - 3, ".");
					if (text2.Length == 8)
					{
						text2 = text2.Insert(1, ",");
					}
					else if (text2.Length == 9)
					{
						text2 = text2.Insert(2, ",");
					}
					else if (text2.Length == DigitCount)
					{
						text2 = text2.Insert(3, ",");
					}
					string modeText = text.Substring(21, 1);
					modeText = MapLabel(modeText);
					string text5 = text.Substring(19, 2);
					if (text5 == "01")
					{
						text5 = "+RPT     ";
					}
					else if (text5 == "10")
					{
						text5 = "RPT     ";
					}
					else if (text5 == "11")
					{
						text5 = "M-SCAN  ";
					}
					else if (text5 == "00")
					{
						text5 = "        ";
					}
					string text7 = text.Substring(14, 5);
					string text8b = text.Substring(22, 1);
					if (text8b == "1")
					{
						text8b = "On ";
					}
					else
					{
						text8b = "Off";
					}
					string text8 = text.Substring(23, 1);
					if (text8 == "1")
					{
						text8 = "Tx";
					}
					else if (text8 == "2")
					{
						text8 = "TnSQ";
					}
					else if (text8 == "3")
					{
						text8 = "Tn*";
					}
					else if (text8 == "0")
					{
						text8 = "Tn";
					}
					else if (text8 == EmbeddedStrings.ReadString(23810))
					{
						text8 = EmbeddedStrings.ReadString(53593);
					}
					string text9 = text.Substring(24, 2);
					string text10 = text.Substring(26, 1);
					if (text10 == "1")
					{
						text10 = "On ";
					}
					else if (text10 == "2")
					{
						text10 = "Off";
					}
					else if (text10 == "3")
					{
						text10 = "Off";
					}
					// The names written here are the columns LoadAllRows fills at the same
					// positions. FROM FREQ, which holds the MW text, is not touched.
					DataRow[] array = MemoryTable.Select("CHANNEL=" + channel);
					array[0]["TO FREQ"] = text2;
					array[0]["FROM OFFSET"] = modeText;
					array[0]["TO OFFSET"] = text5;
					array[0]["MODE"] = text7;
					array[0]["FROM-TX-TONE"] = text8b;
					array[0]["TO-TX-TONE"] = text8;
					array[0]["FROM-RX-TONE"] = text9;
					array[0]["TO-RX-TONE"] = text10;
					array[0].AcceptChanges();
				}
				else
				{
					channel = Convert.ToString(channel).PadLeft(3, '0');
					// An empty reply appends a new number-only row at the table's end. The
					// existing row for this channel is left as it was.
					DataRow dataRow = MemoryTable.Rows.Add(new object[]{
						channel
					});
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
