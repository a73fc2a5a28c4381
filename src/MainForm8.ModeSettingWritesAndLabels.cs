/*
 * Sends a setting value to the radio for one of two VFOs and mirrors it into StatusTable, with the
 * command chosen by comparing CurrentMode against strings read from EmbeddedStrings. Each of the
 * three write methods has three mode branches that send a prefix, the value and a terminator, then
 * store the value in a fixed row: 6/15, 7/16 or 8/17 for the first and second VFO. In any other
 * mode they instead write a numbered item built from channelIndex2, sleep DelayMilliseconds, then
 * send the same item without a value and leave StatusTable unchanged. Two lookups map short codes
 * to label strings.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{	
	public partial class MainForm8 : Form, IRecordStore
    {
        /// <summary>
        /// Writes the value for the first or second VFO, picking one of four command layouts from
        /// the current mode; the radio's replies are kept in locals and never read.
        /// </summary>
        public void SetSuffix(string value, string vfo)
		{
		  // Reading CurrentMode once keeps every branch below working from the same mode even if
		  // the property changes during the call.
		  string mode = CurrentMode;       

          // Plain == is an ordinal, case-sensitive comparison, and both mode strings here share
          // one pair of commands; a null or unrecognised mode falls through to the numbered-item
          // branch at the end.
          if (mode == EmbeddedStrings.ReadString(148301) || mode == EmbeddedStrings.ReadString(148328)) 
			{
				// Only an exact match selects the first VFO; any other vfo text, including null,
				// goes to the else branch and is treated as the second.
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(75398) + value + EmbeddedStrings.ReadString(18086), true);
					// Second-VFO rows sit nine below the first-VFO rows (6 and 15 here), and the
					// same spacing holds in the other two methods.
					StatusTable.Rows[6][1] = value;
				}
				else
				{
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(75415) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[15][1] = value;
				}
			}

			else

			if (mode == EmbeddedStrings.ReadString(148357)) 
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					// The prefixes for this mode differ from the first branch, but the terminator
					// read at 18086 is appended in every command of the document.
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(231675) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[6][1] = value;
				}
				else
				{
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(231692) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[15][1] = value;
				}
			}

			else 
			if (mode == EmbeddedStrings.ReadString(54332))
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					// This prefix is the same one the first mode branch uses for the first VFO, so
					// editing that embedded string changes both commands.
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(75228) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[6][1] = value;
				}
				else
				{
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(75245) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[15][1] = value;
				}
			}
			else
			{
               // The fallback addresses an item by number instead of by a per-mode prefix:
               // channelIndex2 plus 6 for the first VFO or plus 15 for the second, matching the
               // StatusTable row indices used above.
               if (vfo == EmbeddedStrings.ReadString(75151)) {
                 // With channelIndex2 = 40 the item is 46, padded to "046"; PadLeft only adds
                 // zeros, so sums of 1000 or more produce four digits.
                 string result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 6).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                     // The sleep blocks the calling thread for DelayMilliseconds between the write
                     // and the follow-up command.
                     Thread.Sleep(DelayMilliseconds);
                     // Same item number with no value after it; the reply is stored in a local and
                     // not used, and StatusTable is not updated in this branch.
                     string resultXX = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 6).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                    }
                else {
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 15).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                     Thread.Sleep(DelayMilliseconds);

                     string resultף = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 15).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);     
				}
			}
		}

        /// <summary>
        /// Follows the same mode and VFO dispatch as SetSuffix but writes StatusTable rows 7 and
        /// 16, and in the fallback uses item offsets 7 and 16.
        /// </summary>
        public void AppendText(string value, string vfo)
        {
			string mode = CurrentMode;
           
           if (mode == EmbeddedStrings.ReadString(148301) || mode == EmbeddedStrings.ReadString(148328)) 
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(75432) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[7][1] = value;
				}
				else
				{
					// Here the reply is discarded outright rather than assigned.
					radioLink.SendCommand(EmbeddedStrings.ReadString(75449) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[16][1] = value;
				}
			}

			else

			if (mode == EmbeddedStrings.ReadString(148357)) 
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(231845) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[7][1] = value;
				}
				else
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(231862) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[16][1] = value;
				}
			}
			else 
            if (mode == EmbeddedStrings.ReadString(54332))
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					// These two prefixes are the ones SetSuffix sends in its first mode branch, so
					// the same command text serves different settings depending on mode.
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(75398) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[7][1] = value;
				}
				else
				{
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(75415) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[16][1] = value;
				}
			}
           else
            {
                if (vfo == EmbeddedStrings.ReadString(75151)) {

                    // Example: channelIndex2 = 40 gives item 47, sent as "047" followed by the
                    // value.
                    string result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 7).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);

                    Thread.Sleep(DelayMilliseconds);

                    string result1 = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 7).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else {

                    string result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 16).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);

                    Thread.Sleep(DelayMilliseconds);

                    string result1 = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 16).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);

                }
                
            }

        }
        /// <summary>
        /// Writes StatusTable rows 8 and 17 and uses fallback item offsets 8 and 17; otherwise it
        /// mirrors the two methods above.
        /// </summary>
        public void InsertValue(string value, string vfo)
        {
			string mode = CurrentMode;

           if (mode == EmbeddedStrings.ReadString(148301) || mode == EmbeddedStrings.ReadString(148328))
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(75177) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[8][1] = value;
				}
				else
				{
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(231913) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[17][1] = value;
				}
			}

			else
			if (mode == EmbeddedStrings.ReadString(148357)) 
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(231879) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[8][1] = value;
				}
				else
				{
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(231896) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[17][1] = value;
				}
			}
			else 
			if (mode == EmbeddedStrings.ReadString(54332))
			{
				if (vfo == EmbeddedStrings.ReadString(75151))
				{
					// These prefixes are the ones AppendText sends in its first mode branch,
					// repeating the cross-mode reuse seen in the other methods.
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(75432) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[8][1] = value;
				}
				else
				{
					string result = radioLink.SendCommand(EmbeddedStrings.ReadString(75449) + value + EmbeddedStrings.ReadString(18086), true);
					StatusTable.Rows[17][1] = value;
				}
			}
           else
            {

                if (vfo == EmbeddedStrings.ReadString(75151)) {

                    // This branch ignores both replies entirely; the second VFO below assigns them
                    // to unused locals.
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 8).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                    Thread.Sleep(DelayMilliseconds);

                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 8).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
                else {
                    string result = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 17).PadLeft(3, '0') + value + EmbeddedStrings.ReadString(18086), true);
                    Thread.Sleep(DelayMilliseconds);

                    string result12 = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(channelIndex2 + 17).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086), true);
                }
               
            }
        }
		/// <summary>
		/// Maps a code to a label through a fixed chain of string comparisons; the first match
		/// wins.
		/// </summary>
		private string GetStateLabel(string code)
		{
			// The result starts as the default label, so any unmatched code, null included,
			// returns that default.
			string BufferRequest = EmbeddedStrings.ReadString(11053);
			string key = code;
			// This match assigns the same string as the default, so it changes nothing but keeps
			// the code listed beside the others.
			if (key == EmbeddedStrings.ReadString(53300))
				BufferRequest = EmbeddedStrings.ReadString(11053);
			else if (key == EmbeddedStrings.ReadString(23438))
				BufferRequest = EmbeddedStrings.ReadString(24200);
			else if (key == EmbeddedStrings.ReadString(23443))
				BufferRequest = EmbeddedStrings.ReadString(24631);
			else if (key == EmbeddedStrings.ReadString(23448))
				BufferRequest = EmbeddedStrings.ReadString(11177);
			else if (key == EmbeddedStrings.ReadString(23453))
				BufferRequest = EmbeddedStrings.ReadString(24775);
			else if (key == EmbeddedStrings.ReadString(23458))
				BufferRequest = EmbeddedStrings.ReadString(24810);
			else if (key == EmbeddedStrings.ReadString(23463))
				BufferRequest = EmbeddedStrings.ReadString(24845);
			else if (key == EmbeddedStrings.ReadString(23468))
				BufferRequest = EmbeddedStrings.ReadString(24880);
			// Seven codes map to their own labels; the last one returns the same string that
			// GetStatusLabel returns for its first non-default code.
			return BufferRequest;
		}

        /// <summary>
        /// Uses the same code set as GetStateLabel plus two more and returns a different set of
        /// labels, with the same default for unmatched or null codes.
        /// </summary>
        private string GetStatusLabel(string code)
        {
            string BufferRequest = EmbeddedStrings.ReadString(11053);
            string key = code;
            if (key == EmbeddedStrings.ReadString(53300))
                BufferRequest = EmbeddedStrings.ReadString(11053);
            else if (key == EmbeddedStrings.ReadString(23438))
                BufferRequest = EmbeddedStrings.ReadString(24880);
            else if (key == EmbeddedStrings.ReadString(23443))
                BufferRequest = EmbeddedStrings.ReadString(24915);
            else if (key == EmbeddedStrings.ReadString(23448))
                BufferRequest = EmbeddedStrings.ReadString(24950);
            else if (key == EmbeddedStrings.ReadString(23453))
                BufferRequest = EmbeddedStrings.ReadString(24985);
            else if (key == EmbeddedStrings.ReadString(23458))
                BufferRequest = EmbeddedStrings.ReadString(25030);
            else if (key == EmbeddedStrings.ReadString(23463))
                BufferRequest = EmbeddedStrings.ReadString(25075);
            else if (key == EmbeddedStrings.ReadString(23468))
                BufferRequest = EmbeddedStrings.ReadString(25120);
            else if (key == EmbeddedStrings.ReadString(23473))
                BufferRequest = EmbeddedStrings.ReadString(25165);
            else if (key == EmbeddedStrings.ReadString(23478))
                BufferRequest = EmbeddedStrings.ReadString(25210);
            // The returned string comes straight from EmbeddedStrings, with nothing added or
            // trimmed.
            return BufferRequest;
        }
    }
}
