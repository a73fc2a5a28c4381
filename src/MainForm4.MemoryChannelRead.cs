/*
 * Fills LayoutTable with one row per memory slot by sending a query for each slot over radioLink
 * and cutting each text reply into fixed-position fields. LoadPages runs three passes in order.
 * The first covers a numbered range whose size and number width depend on CurrentMode, the second
 * reads slots two at a time under a shared pair counter, and the third covers a short range
 * starting at 118. A reply that differs from one fixed reply string becomes a full row of display
 * labels; a matching reply gives a row with just the slot label.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4: Form, IRecordStore
	{
		/// <summary>
		/// The source argument is not read; what gets queried depends only on CurrentMode,
		/// isConnected and LargeStep. Rows are appended to LayoutTable in query order, so row order
		/// matches slot order across all three passes.
		/// </summary>
		private void LoadPages(string source)
		{
			// Any exception inside the passes, such as a Substring past the end of a short reply,
			// lands in the empty catch below. The load then stops there and keeps the rows already
			// added.
			try
			{
				string response, channelNumber, channelLabel;
				// Counts the slot pairs in the second pass and is shared by both labels of a pair;
				// it goes up once per pair, not per slot.
				int pairIndex = 1;
				// Ten columns are added on every call, in the order the row arrays below fill
				// them. Rows built from shorter arrays leave the trailing columns empty.
				LayoutTable.Columns.Add(EmbeddedStrings.ReadString(53165));
				LayoutTable.Columns.Add(EmbeddedStrings.ReadString(50457));
				LayoutTable.Columns.Add(EmbeddedStrings.ReadString(53180));
				LayoutTable.Columns.Add(EmbeddedStrings.ReadString(7116));
				LayoutTable.Columns.Add(EmbeddedStrings.ReadString(53199));
				LayoutTable.Columns.Add(EmbeddedStrings.ReadString(53232));
				LayoutTable.Columns.Add(EmbeddedStrings.ReadString(53257));
				LayoutTable.Columns.Add(EmbeddedStrings.ReadString(53262));
				LayoutTable.Columns.Add(EmbeddedStrings.ReadString(53273));
				LayoutTable.Columns.Add(EmbeddedStrings.ReadString(53282));

				// The upper bound is exclusive. In the CurrentMode that sets it to 500, slots 1 to
				// 499 are read; otherwise slots 1 to LargeStep − 1 are read.
				int channelCount = LargeStep;
				if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					channelCount = 500;
				}
				int lastChannel;
				for (int channel = 1; channel < channelCount; channel ++)
				{
					// The slot number is zero-padded to the width the command expects: channel 7
					// becomes 00007 in the wide mode and 007 otherwise.
					if (CurrentMode == EmbeddedStrings.ReadString(148357))
					{
						channelNumber = Convert.ToString(channel).PadLeft(5, '0');
					}
					else
					{
						channelNumber = Convert.ToString(channel).PadLeft(3, '0');
					}
					// Only a connected link outside the wide mode uses the first command prefix;
					// the wide mode and a disconnected link both use the second one.
					if (isConnected && CurrentMode != EmbeddedStrings.ReadString(148357))
						response = radioLink.SendCommand(EmbeddedStrings.ReadString(53295) + channelNumber + EmbeddedStrings.ReadString(18086), false);
					else
						response = radioLink.SendCommand(EmbeddedStrings.ReadString(53678) + channelNumber + EmbeddedStrings.ReadString(18086), false);
					// Any reply other than this one string is parsed at fixed offsets. A reply
					// shorter than the last offset read throws, and the catch ends the load.
					if (response != EmbeddedStrings.ReadString(52364))
					{
						channelLabel = channelNumber;
						string frequency;
						// Three reply layouts exist. In the wide mode every field sits two
						// characters further right than in the connected layout. The connected
						// layout's frequency field is 9 digits against 8 in the plain layout, so
						// each later field there sits one further right: mode is at 23, 21 and 20.
						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							frequency = response.Substring(7, 9).TrimStart('0');
						else if (isConnected)
							frequency = response.Substring(5, 9).TrimStart('0');
						else
							frequency = response.Substring(5, 8).TrimStart('0');
						// Leading zeros are trimmed before separators go in. A 9-digit field
						// 014250000 trims to 14250000, and the first separator goes before the
						// last three digits, after 14250. An all-zero field or one with fewer than
						// three digits left makes this Insert index negative; it throws and the
						// catch ends the load.
						frequency = frequency.Insert(frequency.Length - 3, EmbeddedStrings.ReadString(17596));
						// The length is tested after the first insert, so the position of the
						// second separator depends on the digit count left after trimming and on
						// the first inserted string. Lengths that match none of the three tests
						// keep only one separator.
						if (frequency.Length == 8)
							frequency = frequency.Insert(1, EmbeddedStrings.ReadString(17593));
						else if (frequency.Length == 9)
							frequency = frequency.Insert(2, EmbeddedStrings.ReadString(17593));
						else if (frequency.Length == ScaleFactor)
							frequency = frequency.Insert(3, EmbeddedStrings.ReadString(17593));
						string mode;
						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							mode = response.Substring(23, 1);
						else if (isConnected)
							mode = response.Substring(21, 1);
						else
							mode = response.Substring(20, 1);
						// LabelFromCode turns the one-character mode code into its display text.
						mode = this.LabelFromCode(mode);
						string clarifierState;
						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							clarifierState = response.Substring(21, 2);
						else if (isConnected)
							clarifierState = response.Substring(19, 2);
						else
							clarifierState = response.Substring(18, 2);
						// Four two-character codes are mapped to labels; any other code is shown
						// as read.
						if (clarifierState == EmbeddedStrings.ReadString(53300))
							clarifierState = EmbeddedStrings.ReadString(53305);
						else if (clarifierState == EmbeddedStrings.ReadString(17646))
							clarifierState = EmbeddedStrings.ReadString(53352);
						else if (clarifierState == EmbeddedStrings.ReadString(23438))
							clarifierState = EmbeddedStrings.ReadString(53397);
						else if (clarifierState == EmbeddedStrings.ReadString(23483))
							clarifierState = EmbeddedStrings.ReadString(53442);
						string clarifierOffset;
						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							clarifierOffset = response.Substring(16, 5);
						else if (isConnected)
							clarifierOffset = response.Substring(14, 5);
						else
							clarifierOffset = response.Substring(13, 5);
						// The channel type is read from the field just after the mode, following
						// the same layout shifts as the other fields.
						string channelType;
						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							channelType = response.Substring(24, 1);
						else if (isConnected)
							channelType = response.Substring(22, 1);
						else
							channelType = response.Substring(21, 1);
						// Binary mapping: one code gives the first label, and every other
						// character, including unexpected ones, gives the second.
						channelType = ((channelType == EmbeddedStrings.ReadString(23807)) ? EmbeddedStrings.ReadString(53485) : EmbeddedStrings.ReadString(53492));
						string toneMode;
						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							toneMode = response.Substring(25, 1);
						else if (isConnected)
							toneMode = response.Substring(23, 1);
						else
							toneMode = response.Substring(22, 1);
						// Five tone codes have labels; an unmatched code stays as the raw
						// character.
						if (toneMode == EmbeddedStrings.ReadString(23807))
							toneMode = EmbeddedStrings.ReadString(53505);
						else if (toneMode == EmbeddedStrings.ReadString(17677))
							toneMode = EmbeddedStrings.ReadString(53524);
						else if (toneMode == EmbeddedStrings.ReadString(17680))
							toneMode = EmbeddedStrings.ReadString(53570);
						else if (toneMode == EmbeddedStrings.ReadString(17654))
							toneMode = EmbeddedStrings.ReadString(53551);
						else if (toneMode == EmbeddedStrings.ReadString(23810))
							toneMode = EmbeddedStrings.ReadString(53593);
						string reservedField;
						// This two-character field is stored unmapped in its column.
						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							reservedField = response.Substring(26, 2);
						else if (isConnected)
							reservedField = response.Substring(24, 2);
						else
							reservedField = response.Substring(23, 2);
						string shift;
						if (CurrentMode == EmbeddedStrings.ReadString(148357))
							shift = response.Substring(28, 1);
						else if (isConnected)
							shift = response.Substring(26, 1);
						else
							shift = response.Substring(25, 1);
						// Three shift codes are mapped; anything else is shown raw.
						if (shift == EmbeddedStrings.ReadString(23807))
							shift = EmbeddedStrings.ReadString(53608);
						else if (shift == EmbeddedStrings.ReadString(17677))
							shift = EmbeddedStrings.ReadString(53623);
						else if (shift == EmbeddedStrings.ReadString(17654))
							shift = EmbeddedStrings.ReadString(53644);
						string tag = "";
						// The wide-mode reply carries no tag text, so a second query with the
						// other prefix is sent for the same slot, and 12 characters from offset 7
						// of that reply are used. If that reply equals the fixed string, the tag
						// stays empty.
						if (CurrentMode == EmbeddedStrings.ReadString(148357))
						{
							string tagResponse = radioLink.SendCommand(EmbeddedStrings.ReadString(53295) + channelNumber + EmbeddedStrings.ReadString(18086), false);
							if (tagResponse != EmbeddedStrings.ReadString(52364))
								tag = tagResponse.Substring(7, 12);
						}
						else if (isConnected)
						{
							// The connected layout holds the 12-character tag right after the
							// shift field. The disconnected layout has none, so the tag column
							// stays empty.
							tag = response.Substring(28, 12);
						}
						LayoutTable.Rows.Add(new object[]	{channelLabel, tag, frequency, mode, clarifierState, clarifierOffset, channelType, toneMode, reservedField, shift});
					}
					else
					{
						channelLabel = channelNumber;
						// Only the label is stored, leaving the other nine columns empty for this
						// slot.
						LayoutTable.Rows.Add(new object[]	{channelLabel});
					}
				}
				// Starting at LargeStep and stepping by 2, each pass reads slot pmsChannel and
				// slot pmsChannel + 1 and labels both with the same pairIndex, told apart by two
				// different suffixes. The slot number is sent unpadded and always with the second
				// prefix.
				for (int pmsChannel = LargeStep; pmsChannel < 118; pmsChannel += 2)
				{
					response = radioLink.SendCommand(EmbeddedStrings.ReadString(53678) + Convert.ToString(pmsChannel) + EmbeddedStrings.ReadString(18086), false);
					if (response != EmbeddedStrings.ReadString(52364))
					{
						channelLabel = EmbeddedStrings.ReadString(53667) + Convert.ToString(pairIndex) + EmbeddedStrings.ReadString(53672);
						string frequency;
						// Only the frequency width follows isConnected in this pass and the next
						// one; the other fields are read at fixed offsets. Only result lengths 8
						// and 9 get the second separator.
						if (isConnected)
						{
							frequency = response.Substring(5, 9).TrimStart('0');
						}
						else
						{
							frequency = response.Substring(5, 8).TrimStart('0');
						}
						frequency = frequency.Insert(frequency.Length - 3, EmbeddedStrings.ReadString(17596));
						if (frequency.Length == 8)
						{
							frequency = frequency.Insert(1, EmbeddedStrings.ReadString(17593));
						}
						else if (frequency.Length == 9)
						{
							frequency = frequency.Insert(2, EmbeddedStrings.ReadString(17593));
						}
						// The first slot of a pair fills just six columns: label, empty tag,
						// frequency, mode, clarifier state and offset.
						string mode = response.Substring(20, 1);
						mode = this.LabelFromCode(mode);
						string clarifierState = response.Substring(18, 2);
						if (clarifierState == EmbeddedStrings.ReadString(53300))
						{
							clarifierState = EmbeddedStrings.ReadString(53305);
						}
						else if (clarifierState == EmbeddedStrings.ReadString(17646))
						{
							clarifierState = EmbeddedStrings.ReadString(53352);
						}
						else if (clarifierState == EmbeddedStrings.ReadString(23438))
						{
							clarifierState = EmbeddedStrings.ReadString(53397);
						}
						else if (clarifierState == EmbeddedStrings.ReadString(23483))
						{
							clarifierState = EmbeddedStrings.ReadString(53442);
						}
						string clarifierOffset = response.Substring(13, 5);
						LayoutTable.Rows.Add(new object[]	{channelLabel, "", frequency, mode, clarifierState, clarifierOffset});
					}
					else
					{
						channelLabel = EmbeddedStrings.ReadString(53667) + Convert.ToString(pairIndex) + EmbeddedStrings.ReadString(53672);
						LayoutTable.Rows.Add(new object[]	{channelLabel});
					}
					// Second slot of the pair, same query with the number one higher.
					response = radioLink.SendCommand(EmbeddedStrings.ReadString(53678) + Convert.ToString(pmsChannel + 1) + EmbeddedStrings.ReadString(18086), false);
					if (response != EmbeddedStrings.ReadString(52364))
					{
						// Its label uses the same pairIndex as the first slot but the other
						// suffix.
						channelLabel = EmbeddedStrings.ReadString(53667) + Convert.ToString(pairIndex) + EmbeddedStrings.ReadString(53675);
						string frequency;
						if (isConnected)
						{
							frequency = response.Substring(5, 9).TrimStart('0');
						}
						else
						{
							frequency = response.Substring(5, 8).TrimStart('0');
						}
						frequency = frequency.Insert(frequency.Length - 3, EmbeddedStrings.ReadString(17596));
						if (frequency.Length == 8)
						{
							frequency = frequency.Insert(1, EmbeddedStrings.ReadString(17593));
						}
						else if (frequency.Length == 9)
						{
							frequency = frequency.Insert(2, EmbeddedStrings.ReadString(17593));
						}
						string mode = response.Substring(20, 1);
						mode = this.LabelFromCode(mode);
						string clarifierState = response.Substring(18, 2);
						if (clarifierState == EmbeddedStrings.ReadString(53300))
						{
							clarifierState = EmbeddedStrings.ReadString(53305);
						}
						else if (clarifierState == EmbeddedStrings.ReadString(17646))
						{
							clarifierState = EmbeddedStrings.ReadString(53352);
						}
						else if (clarifierState == EmbeddedStrings.ReadString(23438))
						{
							clarifierState = EmbeddedStrings.ReadString(53397);
						}
						else if (clarifierState == EmbeddedStrings.ReadString(23483))
						{
							clarifierState = EmbeddedStrings.ReadString(53442);
						}
						string clarifierOffset = response.Substring(13, 5);
						string channelType = response.Substring(21, 1);
						if (channelType == EmbeddedStrings.ReadString(23807))
						{
							channelType = EmbeddedStrings.ReadString(53485);
						}
						else
						{
							channelType = EmbeddedStrings.ReadString(53492);
						}
						string toneMode = response.Substring(22, 1);
						if (toneMode == EmbeddedStrings.ReadString(23807))
						{
							toneMode = EmbeddedStrings.ReadString(53505);
						}
						else if (toneMode == EmbeddedStrings.ReadString(17677))
						{
							toneMode = EmbeddedStrings.ReadString(53524);
						}
						else if (toneMode == EmbeddedStrings.ReadString(17680))
						{
							toneMode = EmbeddedStrings.ReadString(53570);
						}
						else if (toneMode == EmbeddedStrings.ReadString(17654))
						{
							toneMode = EmbeddedStrings.ReadString(53551);
						}
						else if (toneMode == EmbeddedStrings.ReadString(23810))
						{
							toneMode = EmbeddedStrings.ReadString(53593);
						}
						string shift = response.Substring(25, 1);
						if (shift == EmbeddedStrings.ReadString(23807))
						{
							shift = EmbeddedStrings.ReadString(53608);
						}
						else if (shift == EmbeddedStrings.ReadString(17677))
						{
							shift = EmbeddedStrings.ReadString(53623);
						}
						else if (shift == EmbeddedStrings.ReadString(17654))
						{
							shift = EmbeddedStrings.ReadString(53644);
						}
						// The second slot fills all ten columns, with a fixed string in the
						// reserved column instead of a value read from the reply.
						LayoutTable.Rows.Add(new object[]	{channelLabel, "", frequency, mode, clarifierState, clarifierOffset, channelType, toneMode, EmbeddedStrings.ReadString(53300), shift});
					}
					else
					{
						channelLabel = EmbeddedStrings.ReadString(53667) + Convert.ToString(pairIndex) + EmbeddedStrings.ReadString(53675);
						LayoutTable.Rows.Add(new object[]	{channelLabel});
					}
					pairIndex ++;
				}
				lastChannel = 0;
				// Two CurrentMode values stop the last pass at 127, reading 10 slots; any other
				// mode reads up to 130, 13 slots.
				if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
				{
					lastChannel = 128;
				}
				else
				{
					lastChannel = 131;
				}
				// The last pass parses each reply like the second slot of a pair, but labels rows
				// with the zero-padded slot number.
				for (int channel = 118; channel < lastChannel; channel ++)
				{
					channelNumber = Convert.ToString(channel).PadLeft(3, '0');
					response = radioLink.SendCommand(EmbeddedStrings.ReadString(53678) + channelNumber + EmbeddedStrings.ReadString(18086), false);
					if (response != EmbeddedStrings.ReadString(52364))
					{
						channelLabel = Convert.ToString(channel).PadLeft(3, '0');
						string frequency;
						if (isConnected)
						{
							frequency = response.Substring(5, 9).TrimStart('0');
						}
						else
						{
							frequency = response.Substring(5, 8).TrimStart('0');
						}
						frequency = frequency.Insert(frequency.Length - 3, EmbeddedStrings.ReadString(17596));
						if (frequency.Length == 8)
						{
							frequency = frequency.Insert(1, EmbeddedStrings.ReadString(17593));
						}
						else if (frequency.Length == 9)
						{
							frequency = frequency.Insert(2, EmbeddedStrings.ReadString(17593));
						}
						string mode = response.Substring(20, 1);
						mode = this.LabelFromCode(mode);
						string clarifierState = response.Substring(18, 2);
						if (clarifierState == EmbeddedStrings.ReadString(53300))
						{
							clarifierState = EmbeddedStrings.ReadString(53305);
						}
						else if (clarifierState == EmbeddedStrings.ReadString(17646))
						{
							clarifierState = EmbeddedStrings.ReadString(53352);
						}
						else if (clarifierState == EmbeddedStrings.ReadString(23438))
						{
							clarifierState = EmbeddedStrings.ReadString(53397);
						}
						else if (clarifierState == EmbeddedStrings.ReadString(23483))
						{
							clarifierState = EmbeddedStrings.ReadString(53442);
						}
						string clarifierOffset = response.Substring(13, 5);
						string channelType = response.Substring(21, 1);
						if (channelType == EmbeddedStrings.ReadString(23807))
						{
							channelType = EmbeddedStrings.ReadString(53485);
						}
						else
						{
							channelType = EmbeddedStrings.ReadString(53492);
						}
						string toneMode = response.Substring(22, 1);
						if (toneMode == EmbeddedStrings.ReadString(23807))
						{
							toneMode = EmbeddedStrings.ReadString(53505);
						}
						else if (toneMode == EmbeddedStrings.ReadString(17677))
						{
							toneMode = EmbeddedStrings.ReadString(53524);
						}
						else if (toneMode == EmbeddedStrings.ReadString(17680))
						{
							toneMode = EmbeddedStrings.ReadString(53570);
						}
						else if (toneMode == EmbeddedStrings.ReadString(17654))
						{
							toneMode = EmbeddedStrings.ReadString(53551);
						}
						else if (toneMode == EmbeddedStrings.ReadString(23810))
						{
							toneMode = EmbeddedStrings.ReadString(53593);
						}
						string shift = response.Substring(25, 1);
						if (shift == EmbeddedStrings.ReadString(23807))
						{
							shift = EmbeddedStrings.ReadString(53608);
						}
						else if (shift == EmbeddedStrings.ReadString(17677))
						{
							shift = EmbeddedStrings.ReadString(53623);
						}
						else if (shift == EmbeddedStrings.ReadString(17654))
						{
							shift = EmbeddedStrings.ReadString(53644);
						}
						// Same ten-column row as the paired pass, with the fixed reserved value.
						LayoutTable.Rows.Add(new object[]	{channelLabel, "", frequency, mode, clarifierState, clarifierOffset, channelType, toneMode, EmbeddedStrings.ReadString(53300), shift});
					}
					else
					{
						channelLabel = Convert.ToString(channel).PadLeft(3, '0');
						LayoutTable.Rows.Add(new object[]	{channelLabel});
					}
				}
			}
			catch (Exception)
			{}
		}
	}
}
