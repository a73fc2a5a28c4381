namespace RadioControl {
    using System;
    
    
    public partial class MainForm8 : System.Windows.Forms.Form, IRecordStore {

        public string GetPrefix(string receiver) {
            string result = "";
            if (isAltMode) {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = channelIndex2 + 2 - 1;
                    result = System.Convert.ToString(StatusTable.Rows[rowIndex][1]);
                }
                else {
                    int rowIndex = channelIndex2 + 11 - 1;
                    result = System.Convert.ToString(StatusTable.Rows[rowIndex][1]);
                }
                return result;
            }
            else {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = channelIndex2 + 2 - 1;
                    string tag = System.Convert.ToString(StatusTable.Rows[rowIndex][9]);
                    result = EmbeddedStrings.ReadString(51583) + System.Convert.ToString(channelIndex2 + 2).PadLeft(3, '0') + tag;
                }
                else {
                    int rowIndex = channelIndex2 + 11 - 1;
                    string tag = System.Convert.ToString(StatusTable.Rows[rowIndex][9]);
                    result = EmbeddedStrings.ReadString(51583) + System.Convert.ToString(channelIndex2 + 11).PadLeft(3, '0') + tag;
                }
                return result.Substring(5, 2);
            }
        }
        
        public string GetFooter(string receiver) {
            string result = "";
            if (isAltMode) {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = channelIndex2 + 3 - 1;
                    result = System.Convert.ToString(StatusTable.Rows[rowIndex][1]);
                }
                else {
                    int rowIndex = channelIndex2 + 12 - 1;
                    result = System.Convert.ToString(StatusTable.Rows[rowIndex][1]);
                }
                return GetStatusLabel(result);
            }
            else {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = channelIndex2 + 3 - 1;
                    string tag = System.Convert.ToString(StatusTable.Rows[rowIndex][9]);
                    result = EmbeddedStrings.ReadString(51583) + System.Convert.ToString(channelIndex2 + 3).PadLeft(3, '0') + tag;
                }
                else {
                    int rowIndex = channelIndex2 + 12 - 1;
                    string tag = System.Convert.ToString(StatusTable.Rows[rowIndex][9]);
                    result = EmbeddedStrings.ReadString(51583) + System.Convert.ToString(channelIndex2 + 12).PadLeft(3, '0') + tag;
                }
                return GetStatusLabel(result.Substring(5, 2));
            }
        }
        
        public string GetHint(string receiver) {
            string result = "";
            if (isAltMode) {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = channelIndex2 + 4 - 1;
                    result = System.Convert.ToString(StatusTable.Rows[rowIndex][1]);
                }
                else {
                    int rowIndex = channelIndex2 + 13 - 1;
                    result = System.Convert.ToString(StatusTable.Rows[rowIndex][1]);
                }
                return result;
            }
            else {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = channelIndex2 + 4 - 1;
                    string tag = System.Convert.ToString(StatusTable.Rows[rowIndex][9]);
                    result = EmbeddedStrings.ReadString(51583) + System.Convert.ToString(channelIndex2 + 4).PadLeft(3, '0') + tag;
                }
                else {
                    int rowIndex = channelIndex2 + 13 - 1;
                    string tag = System.Convert.ToString(StatusTable.Rows[rowIndex][9]);
                    result = EmbeddedStrings.ReadString(51583) + System.Convert.ToString(channelIndex2 + 13).PadLeft(3, '0') + tag;
                }
                return result.Substring(5, 3);
            }
        }
        
        public string GetSuffix(string receiver) {
            string result = "";
            if (isAltMode) {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = channelIndex2 + 5 - 1;
                    result = System.Convert.ToString(StatusTable.Rows[rowIndex][1]);
                }
                else {
                    int rowIndex = channelIndex2 + 14 - 1;
                    result = System.Convert.ToString(StatusTable.Rows[rowIndex][1]);
                }
                return result;
            }
            else {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = channelIndex2 + 5 - 1;
                    string tag = System.Convert.ToString(StatusTable.Rows[rowIndex][9]);
                    result = EmbeddedStrings.ReadString(51583) + System.Convert.ToString(channelIndex2 + 5).PadLeft(3, '0') + tag;
                }
                else {
                    int rowIndex = channelIndex2 + 14 - 1;
                    string tag = System.Convert.ToString(StatusTable.Rows[rowIndex][9]);
                    result = EmbeddedStrings.ReadString(51583) + System.Convert.ToString(channelIndex2 + 14).PadLeft(3, '0') + tag;
                }
                return result.Substring(5, 2);
            }
        }
        
        public string GetCaption(string receiver) {
            string result = "";
            if (isAltMode) {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = channelIndex2 + 6 - 1;
                    result = System.Convert.ToString(StatusTable.Rows[rowIndex][1]);
                }
                else {
                    int rowIndex = channelIndex2 + 15 - 1;
                    result = System.Convert.ToString(StatusTable.Rows[rowIndex][1]);
                }
                return GetModeLabel(result);
            }
            else {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = channelIndex2 + 6 - 1;
                    string tag = System.Convert.ToString(StatusTable.Rows[rowIndex][9]);
                    result = EmbeddedStrings.ReadString(51583) + System.Convert.ToString(channelIndex2 + 6).PadLeft(3, '0') + tag;
                }
                else {
                    int rowIndex = channelIndex2 + 15 - 1;
                    string tag = System.Convert.ToString(StatusTable.Rows[rowIndex][9]);
                    result = EmbeddedStrings.ReadString(51583) + System.Convert.ToString(channelIndex2 + 15).PadLeft(3, '0') + tag;
                }
                return GetModeLabel(result.Substring(5, 2));
            }
        }
        
        public string GetAlias(string receiver) {
            string result = "";
            if (isAltMode) {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = channelIndex2 + 7 - 1;
                    result = System.Convert.ToString(StatusTable.Rows[rowIndex][1]);
                }
                else {
                    int rowIndex = channelIndex2 + 16 - 1;
                    result = System.Convert.ToString(StatusTable.Rows[rowIndex][1]);
                }
                return result;
            }
            else {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = channelIndex2 + 7 - 1;
                    string tag = System.Convert.ToString(StatusTable.Rows[rowIndex][9]);
                    result = EmbeddedStrings.ReadString(51583) + System.Convert.ToString(channelIndex2 + 7).PadLeft(3, '0') + tag;
                }
                else {
                    int rowIndex = channelIndex2 + 16 - 1;
                    string tag = System.Convert.ToString(StatusTable.Rows[rowIndex][9]);
                    result = EmbeddedStrings.ReadString(51583) + System.Convert.ToString(channelIndex2 + 16).PadLeft(3, '0') + tag;
                }
                return result.Substring(5, 3);
            }
        }
        
        public string GetHelpText(string receiver) {
            string result = "";
            if (isAltMode) {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = channelIndex2 + 8 - 1;
                    result = System.Convert.ToString(StatusTable.Rows[rowIndex][1]);
                }
                else {
                    int rowIndex = channelIndex2 + 17 - 1;
                    result = System.Convert.ToString(StatusTable.Rows[rowIndex][1]);
                }
                return result;
            }
            else {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    int rowIndex = channelIndex2 + 8 - 1;
                    string tag = System.Convert.ToString(StatusTable.Rows[rowIndex][9]);
                    result = EmbeddedStrings.ReadString(51583) + System.Convert.ToString(channelIndex2 + 8).PadLeft(3, '0') + tag;
                }
                else {
                    int rowIndex = channelIndex2 + 17 - 1;
                    string tag = System.Convert.ToString(StatusTable.Rows[rowIndex][9]);
                    result = EmbeddedStrings.ReadString(51583) + System.Convert.ToString(channelIndex2 + 17).PadLeft(3, '0') + tag;
                }
                return result.Substring(5, 2);
            }
        }
        
        public void SetAlias(string alias, string receiver) {
            if ((CurrentMode == EmbeddedStrings.ReadString(148301)) 
                        || (CurrentMode == EmbeddedStrings.ReadString(148328))) {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75262) 
                                    + (alias + EmbeddedStrings.ReadString(18086)), true);
                    StatusTable.Rows[0][1] = alias;
                }
                else {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75279) 
                                    + (alias + EmbeddedStrings.ReadString(18086)), true);
                    StatusTable.Rows[9][1] = alias;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(148357)) {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(231607) 
                                    + (alias + EmbeddedStrings.ReadString(18086)), true);
                    StatusTable.Rows[0][1] = alias;
                }
                else {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(231624) 
                                    + (alias + EmbeddedStrings.ReadString(18086)), true);
                    StatusTable.Rows[9][1] = alias;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(54332)) {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75160) 
                                    + (alias + EmbeddedStrings.ReadString(18086)), true);
                    StatusTable.Rows[0][1] = alias;
                }
                else {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75177) 
                                    + (alias + EmbeddedStrings.ReadString(18086)), true);
                    StatusTable.Rows[9][1] = alias;
                }
            }
            else {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) 
                                    + (System.Convert.ToString(channelIndex2).PadLeft(3, '0') + (alias + EmbeddedStrings.ReadString(18086))), true);
                    System.Threading.Thread.Sleep(DelayMilliseconds);
                    string readBack = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) 
                                    + (System.Convert.ToString(channelIndex2).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086)), true);
                }
                else {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) 
                                    + (System.Convert.ToString((channelIndex2 + 9)).PadLeft(3, '0') + (alias + EmbeddedStrings.ReadString(18086))), true);
                    System.Threading.Thread.Sleep(DelayMilliseconds);
                    string readBack = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) 
                                    + (System.Convert.ToString((channelIndex2 + 9)).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086)), true);
                }
            }
        }
        
        public void AppendNote(string note, string receiver) {
            if ((CurrentMode == EmbeddedStrings.ReadString(148301)) 
                        || (CurrentMode == EmbeddedStrings.ReadString(148328))) {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75296) 
                                    + (note + EmbeddedStrings.ReadString(18086)), true);
                    StatusTable.Rows[1][1] = note;
                }
                else {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75313) 
                                    + (note + EmbeddedStrings.ReadString(18086)), true);
                    StatusTable.Rows[ChannelCount][1] = note;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(148357)) {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(231709) 
                                    + (note + EmbeddedStrings.ReadString(18086)), true);
                    StatusTable.Rows[1][1] = note;
                }
                else {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(231726) 
                                    + (note + EmbeddedStrings.ReadString(18086)), true);
                    StatusTable.Rows[ChannelCount][1] = note;
                }
            }
            else if (CurrentMode == EmbeddedStrings.ReadString(54332)) {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(75262) 
                                    + (note + EmbeddedStrings.ReadString(18086)), true);
                    StatusTable.Rows[1][1] = note;
                }
                else {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(75279) 
                                    + (note + EmbeddedStrings.ReadString(18086)), true);
                    StatusTable.Rows[ChannelCount][1] = note;
                }
            }
            else {
                if (receiver == EmbeddedStrings.ReadString(75151)) {
                    string reply = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) 
                                    + (System.Convert.ToString((channelIndex2 + 1)).PadLeft(3, '0') + (note + EmbeddedStrings.ReadString(18086))), true);
                    System.Threading.Thread.Sleep(DelayMilliseconds);
                    string readBack = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) 
                                    + (System.Convert.ToString((channelIndex2 + 1)).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086)), true);
                }
                else {
                    radioLink.SendCommand(EmbeddedStrings.ReadString(51583) 
                                    + (System.Convert.ToString((channelIndex2 + ChannelCount)).PadLeft(3, '0') + (note + EmbeddedStrings.ReadString(18086))), true);
                    System.Threading.Thread.Sleep(DelayMilliseconds);
                    string readBack = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) 
                                    + (System.Convert.ToString((channelIndex2 + ChannelCount)).PadLeft(3, '0') + EmbeddedStrings.ReadString(18086)), true);
                }
            }
        }
    }
}
