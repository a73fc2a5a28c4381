/*
 * Builds text commands for a radio from rows of LayoutTable and from cached status strings, and
 * sends each one through radioLink.SendCommand. Channel numbers arrive as strings, and wherever a
 * method reads LayoutTable it uses the channel number minus one as the row index, so channel "1"
 * reads row 0. SetPrefix selects a channel. LogMessage assembles a memory command from faFrequency
 * and the cached clarifier, tone and offset strings. ShowMessage assembles one from a table row's
 * stored fields. Each of these picks its command layout from CurrentMode and isConnected, and
 * OpenFile sends a command and keeps a copy in one of five message fields chosen by its third
 * character.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IRecordStore
    {


        /// <summary>
        /// Channels from LargeStep to 117 inclusive are tuned by frequency and tone read from the
        /// table, then fixed at memory 117. Any other channel is recalled by number, followed by
        /// the fixed FL, MT0 and MC0 commands.
        /// </summary>
        public void SetPrefix(string channel)
        {
            int rowIndex;
            // channel must parse as an integer, or Convert.ToInt32 throws FormatException. Only
            // the upper branch uses rowIndex.
            rowIndex = Convert.ToInt32(channel) - 1;

            if (Convert.ToInt32(channel) >= LargeStep & Convert.ToInt32(channel) <= 117)
            {
                string frequency = Convert.ToString(LayoutTable.Rows[rowIndex]["channelFreq"]);
                // Both separators are removed, so "145.500" becomes "145500", which the padding
                // below turns into "FA00145500;".
                frequency = frequency.Replace(".", "");
                frequency = frequency.Replace(",", "");

                string frequencyReply = radioLink.SendCommand("FA" + frequency.PadLeft(8, '0') + ";", true);

                string tone = Convert.ToString(LayoutTable.Rows[rowIndex]["toneFreq"]);
                // The stored label is swapped for the code returned by CodeFromLabel before it
                // goes into the EX command.
                tone = CodeFromLabel(tone);
                string toneReply = radioLink.SendCommand("EX03121" + tone + ";", true);

                string filterReply = radioLink.SendCommand("FL0030100330100;", true);
                string tagReply = radioLink.SendCommand("MT117;", true);
                string channelReply = radioLink.SendCommand("MC117;", true);
            }
            else
            {
                // The padding width depends on the mode. Channel "5" gives "MC0000005;" with six
                // digits, or "MC0005;" with three.
                if (CurrentMode == "FT-991")
                {
                    channel = "MC0" + channel.PadLeft(6, '0') + ";";
                }
                else
                {
                    channel = "MC0" + channel.PadLeft(3, '0') + ";";
                }


                string selectReply = radioLink.SendCommand(channel, true);
                // Pauses the calling thread for LargeStep milliseconds between selecting the
                // channel and sending the commands that follow.
                Thread.Sleep(LargeStep);
                radioLink.SendCommand("FL0030100330100;", true);
                string tagReply = radioLink.SendCommand("MT0;", true);
                string recallReply = radioLink.SendCommand("MC0;", true);
            }
        }

        /// <summary>
        /// The command prefix and the extra fields appended depend on CurrentMode and isConnected,
        /// and after the main command an MT command carrying the channel is always sent.
        /// </summary>
        public void LogMessage(string channel)
        {
            string toneMode = "X3";
            string clarifierTxRx;
            // A zero offset is not negative, so it takes X31. An offset of 250 gives X31 with
            // "0250".
            if (clarifierOffsetValue < 0)
            {
                clarifierTxRx = "X30";
            }
            else
            {
                clarifierTxRx = "X31";
            }

            // Only the magnitude is padded: -5 becomes "0005". The sign is carried separately,
            // by X30 or X31 above.
            string clarifierDirection = Convert.ToString(Math.Abs(clarifierOffsetValue)).PadLeft(4, '0');
            // Each cached status string must be long enough for its Substring, or
            // ArgumentOutOfRangeException is thrown.
            string rxClarifier = rtClarifierStatus.Substring(2, 1);
            string txClarifier = xtClarifierStatus.Substring(2, 1);
            string clarifierStatus = mdCached.Substring(3, 1);
            
            // This choice overwrites the initial "X3", so the earlier assignment only matters if
            // neither branch runs.
            if (CurrentMode == "FT-991")
            {
                toneMode = "XX"; 
            }
            else
            {
                toneMode = "X3"; 
            }
            string TRepeaterTone = ctRepeaterTone.Substring(3, 1);
            string TCSSTone = ctcssTone.Substring(3, 2);
            string shift = osRepeaterOffset.Substring(3, 1);

            // Only a channel string containing 'P' reaches the switch. A matching label is
            // replaced by its one-character code, and any other string passes through unchanged.
            if (channel.Contains('P'))
            {
                switch (channel)
                {
                    case "P-LSB":
                        channel = "8";
                        break;

                    case "P0/MWVFO":
                        channel = "K";
                        break;

                    case "+1MHz":
                        channel = "A";
                        break;

                    case "P160/37":
                        channel = "N";
                        break;

                    case "-1MHz":
                        channel = "B";
                        break;

                    case "MR SET":
                        channel = "O";
                        break;

                    case "P+10/5kHz":
                        channel = "C";
                        break;

                    case "TAG":
                        channel = "P";
                        break;

                    case "P-10/5kHz":
                        channel = "D";
                        break;

                    case "FM-W":
                        channel = "Q";
                        break;

                    case "MIC UP":
                        channel = "E";
                        break;

                    case "MC-REC":
                        channel = "R";
                        break;

                    case "MIC DWN":
                        channel = "F";
                        break;

                    case "MC-PLAY":
                        channel = "S";
                        break;

                    case "NB 1":
                        channel = "w";
                        break;

                    case "MC-MENU":
                        channel = "T";
                        break;

                    case "NB 2":
                        channel = "y";
                        break;

                    case "NR1":
                        channel = "z";
                        break;

                    default:
                        break;
                }

            }


            // For these two modes the two tone characters taken from ctcssTone are discarded and
            // replaced with "00".
            if (CurrentMode == "FT-2800M" || CurrentMode == "FT-1900E")
            {
                TCSSTone = "00";
            }

            
            // The branches are tested in order: connected and not the DX101 mode first, then the
            // DX101 mode whether or not it is connected, then everything else.
            if (isConnected && CurrentMode != "FT-DX101")
            {

                // At this point channel must parse as an integer; the table row is that number
                // minus one.
                int i = Convert.ToInt32(channel) - 1;
                string toneFrequency = Convert.ToString(LayoutTable.Rows[i]["toneFreq2"]).PadRight(12, ' ');
                
                // Unlike the other branches, the tone text goes inside this command, after a "0"
                // and right-padded with spaces to 12 characters.
                var command = "MP0" + channel + faFrequency + clarifierTxRx + clarifierDirection + rxClarifier + txClarifier + clarifierStatus + toneMode + TRepeaterTone + TCSSTone + shift + "0" + toneFrequency + ";";
                string sendData = radioLink.SendCommand(command, true);


                string tagReply = radioLink.SendCommand("MT" + channel + ";", true);

            }
            else if (CurrentMode == "FT-DX101")
            {
                int i = Convert.ToInt32(channel) - 1;

                string toneFrequency = Convert.ToString(LayoutTable.Rows[i]["toneFreq2"]).PadRight(12, ' ');

                // Here the tone text is left out of the command and sent separately in the MT
                // command that follows.
                string command = "MP" + channel + faFrequency + clarifierTxRx + clarifierDirection + rxClarifier + txClarifier + clarifierStatus + toneMode + TRepeaterTone + TCSSTone + shift + ";";
                string sendData = radioLink.SendCommand(command, true);

                string tagCommand = radioLink.SendCommand("MT" + channel + toneFrequency + ";", true);
                string MCCommand = radioLink.SendCommand("MC" + channel + ";", true);
                // A final MT with the channel alone follows the MC command, and then the parent
                // form's grid is rebound.
                radioLink.SendCommand("MT" + channel + ";", true);
                ((FrequencyForm)(object)parentForm).RebindGrid();
            }
            else
            {
                // This branch sends neither the extra "0" nor any tone text.
                var command = "MP" + channel + faFrequency + clarifierTxRx + clarifierDirection + rxClarifier + txClarifier + clarifierStatus + toneMode + TRepeaterTone + TCSSTone + shift + ";";
                string sendData = radioLink.SendCommand(command, true);
                
                string MCCommand = radioLink.SendCommand("MT" + channel + ";", true);
            }

        }

        /// <summary>
        /// Writes one memory from the fields of its table row, appended in a fixed order, with the
        /// command prefix and terminator chosen per mode.
        /// </summary>
        public void ShowMessage(string channel)
        {
            string command;
            int i = 0;
            double frequency;
            string flag, toneCode, toneLabel, width, offset;

            string toneStatus;
            i = Convert.ToInt32(channel) - 1;
            string channelFreq = Convert.ToString(LayoutTable.Rows[i]["channelFreq"]);
            // An empty frequency skips the whole method, so nothing is sent.
            if (channelFreq == "") { }
            else
            {
                channelFreq = channelFreq.Replace(".", "");
                // "145.500" becomes "145500", and times 1000 gives 145500000, which
                // Convert.ToString writes as nine digits.
                frequency = (Convert.ToDouble(channelFreq, CultureInfo.InvariantCulture)) * 1000;

                if (isConnected && CurrentMode != "FT-DX101")
                {
                    // Channel "12" with that frequency gives "MC0012145500000".
                    command = "MC0" + channel.PadLeft(3, '0') + Convert.ToString(frequency).PadLeft(9, '0');
                }
                else if (CurrentMode == "FT-DX101")
                {
                    command = "MC" + channel.PadLeft(5, '0') + Convert.ToString(frequency).PadLeft(9, '0');
                }
                else
                {
                    command = "MC" + channel.PadLeft(3, '0') + Convert.ToString(frequency).PadLeft(8,'0');
                }

                command = command + Convert.ToString(LayoutTable.Rows[i]["toneFreqSet"]);

                toneStatus = Convert.ToString(LayoutTable.Rows[i]["toneFreq"]);
                // The first flag letter depends on characters 8–9 of the label, and the second on
                // characters 19–20 or 20–21. The label must be long enough for these Substring
                // calls.
                if (toneStatus.Substring(8, 2) == "TO")
                {
                    flag = "I";
                    flag = flag + (toneStatus.Substring(19, 2) == "TO" ? "I" : "N");
                }
                else
                {
                    flag = "N";
                    flag = flag + (toneStatus.Substring(20, 2) == "TO" ? "I" : "N");
                }

                command = command + flag;

                toneLabel = Convert.ToString(LayoutTable.Rows[i]["toneFreq"]);
                toneCode = CodeFromLabel(toneLabel);
                command = command + toneCode;

                width = Convert.ToString(LayoutTable.Rows[i]["toneFreq3"]);
                // Any value other than "Narrow", including an empty one, is sent as W.
                width = width == "Narrow" ? "N" : "W";
                command = command + width;

                offset = Convert.ToString(LayoutTable.Rows[i]["toneFreq4"]);

                // An unrecognised offset, like an unrecognised skip value below, is sent as N.
                if (offset == "Simplex") flag = "0";
                else if (offset == "Up") flag = "1";
                else if (offset == "Down") flag = "2";
                else if (offset == "ARS") flag = "3";
                else flag = "N";
                command = command + flag;

                command = command + Convert.ToString(LayoutTable.Rows[i]["toneFreq5"]);

                string skip = Convert.ToString(LayoutTable.Rows[i]["toneFreq6"]);
                if (skip == "Off") flag = "0";
                else if (skip == "On") flag = "1";
                else flag = "N";
                command = command + flag;

                // Only the connected branch adds "0" and the padded tone text; the DX101 branch
                // sends the tone text in a following MT command.
                if (isConnected && CurrentMode != "FT-DX101")
                {
                    string toneFrequency = Convert.ToString(LayoutTable.Rows[i]["toneFreq2"]).PadRight(12, ' ');
                    command = command + "0" + toneFrequency + ";";
                    string MCMPModeCommand = radioLink.SendCommand(command, true);
                }
                else if (CurrentMode == "FT-DX101")
                {
                    string MCMPModeCommand = radioLink.SendCommand(command + ";", true);
                    string toneFrequency = Convert.ToString(LayoutTable.Rows[i]["toneFreq2"]).PadRight(12, ' ');
                    string MTMPModeCommand = radioLink.SendCommand("MT0" + channel.PadLeft(5, '0') + toneFrequency + ";", true);
                }
                else
                {
                    string MCMPModeCommand = radioLink.SendCommand(command + ";", true);
                }
            }
        }

        /// <summary>
        /// Reloads the channel menu text through LoadChannelMenuText.
        /// </summary>
        public void Rollback()
        {
            LoadChannelMenuText();
        }

        public void Close2()
        {
            IsPowerOn = false;
        }

        /// <summary>
        /// The command is sent with ";" appended, but the stored copy is kept without it.
        /// </summary>
        public void OpenFile(string command)
        {
            string reply = radioLink.SendCommand(command + ";", true);
            // A command whose third character is '3' is stored in km3Message. Any other character
            // stores nothing, although the command has already been sent.
            string symbol = command.Substring(2, 1);
            switch (symbol)
            {
                case "1":
                    km1Message = command;
                    break;

                case "2":
                    km2Message = command;
                    break;

                case "3":
                    km3Message = command;
                    break;

                case "4":
                    km4Message = command;
                    break;

                case "5":
                    km5Message = command;
                    break;
            }
        }
    }
}
