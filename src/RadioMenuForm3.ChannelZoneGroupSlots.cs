/*
 * Turns selections in channel, zone, bank, stage, group and unit controls into text commands, one
 * event handler per control. Each handler returns at once while suppressEvents is set. Otherwise
 * it reads the sender's selected index, selected item text or numeric value and formats it as a
 * fixed-width or unpadded string. It sends prefix + EmbeddedStrings.ReadString(key) + value +
 * carriage return through connection.ApplyFilter. It then passes the same formatted value, without
 * prefix or terminator, to connection.SetCellText under a slot number that is unique to that
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;

namespace RadioControl
{
    public partial class RadioMenuForm3 : Form
    {
        /// <summary>
        /// Sends the selected item's text, not its position, so the list entries must be the
        /// literal values to transmit, padded to four digits.
        /// </summary>
        void SendChannelName(object sender, EventArgs e)
        {
            // While suppressEvents is true nothing is sent and the cell is left as it was; every
            // handler in this class starts with the same check.
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            // SelectedItem is null when no entry is chosen, and ToString on it then throws before
            // anything is sent.
            string cmd = vf.SelectedItem.ToString();
            // PadLeft only widens, so "37" becomes "0037" while "12345" goes out unchanged. The
            // key 23458 used here is also read by SendZoneValue and SendGroupSignedItem, each
            // behind a different prefix.
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(23458) + cmd.PadLeft(4, '0') + '\r');
            // Slot 77 receives exactly the padded value that was sent, so the cell and the
            // transmitted command stay in step.
            connection.SetCellText(77, cmd.PadLeft(4, '0'));
        }

 //----------  SendChannelAlias
        
        void SendChannelAlias(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedItem.ToString();
            // Key 23463 is also used by SendGroupItemPadded behind groupPrefix.
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(23463) + cmd.PadLeft(4, '0') + '\r');
            connection.SetCellText(78, cmd.PadLeft(4, '0'));
        }

 

//-----  SendChannelIndex 

        void SendChannelIndex(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            // SelectedIndex is zero-based, so the third entry sends "2", padded to "02". With
            // nothing selected it is -1, and PadLeft(2) leaves "-1" as is because it is already
            // two characters long.
            string cmd = vf.SelectedIndex.ToString();
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(23468) + cmd.PadLeft(2, '0') + '\r');
            connection.SetCellText(79, cmd.PadLeft(2, '0'));
        }

//-------- SendChannelIndexRaw

        void SendChannelIndexRaw(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            // Unpadded, so the width follows the index: entry 3 sends "3" and entry 10 sends "10".
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(23473) + cmd + '\r');
            connection.SetCellText(80, cmd);

        }
 //--------------- SendChannelIndexPadded

        void SendChannelIndexPadded(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            // Same two-digit padding as SendChannelIndex, but with key 23478 and slot 81.
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(23478) + cmd.PadLeft(2, '0') + '\r');
            connection.SetCellText(81, cmd.PadLeft(2, '0'));
        }

//------------------  SendChannelOrdinal
        void SendChannelOrdinal(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            // Key 17646 comes from a different numeric range than its neighbours. As with every
            // key here, only the text it returns matters to the command.
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(17646) + cmd + '\r');
            connection.SetCellText(82, cmd);
        }
 //-----------   SendChannelItemPadded3

        void SendChannelItemPadded3(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedItem.ToString();
            // Three-digit form of the item text: "7" becomes "007" and "42" becomes "042".
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(23483) + cmd.PadLeft(3, '0') + '\r');
            connection.SetCellText(83, cmd.PadLeft(3, '0'));

        }

 //--------  SendChannelIndexSeven
        
        void SendChannelIndexSeven(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            // Sends the raw index with key 17641, which SendStagePadded also uses behind
            // resourceText11.
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(17641) + cmd + '\r');
            connection.SetCellText(84, cmd);

        }


 //-----   SendChannelIndexEight
        
        void SendChannelIndexEight(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            // Same layout as SendChannelIndexRaw, with key 23493 and slot 85.
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(23493) + cmd + '\r');
            connection.SetCellText(85, cmd);


        }
  //-----------   SendChannelIndexNine
        
        void SendChannelIndexNine(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            // Key 17636, slot 86.
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(17636) + cmd + '\r');
            connection.SetCellText(86, cmd);
        }

//------------     SendChannelIndexTen
        
        void SendChannelIndexTen(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            // Key 23498, slot 87.
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(23498) + cmd + '\r');
            connection.SetCellText(87, cmd);

        }
//-------------    SendChannelIndexEleven

        void SendChannelIndexEleven(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            // Key 17631, slot 88. This is the last of the channel handlers, which occupy slots 77
            // through 88.
            connection.ApplyFilter(channelPrefix + EmbeddedStrings.ReadString(17631) + cmd + '\r');
            connection.SetCellText(88, cmd);
        }
//--------------  SendZoneIndex
        void SendZoneIndex(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            // Zone handlers switch the prefix to resourceText9 but reuse keys 23438–23458. Bank,
            // stage, group and unit handlers reuse the same keys under their own prefixes.
            connection.ApplyFilter(resourceText9 + EmbeddedStrings.ReadString(23438) + cmd + '\r');
            connection.SetCellText(89, cmd);
        }

        //---------------  SendZoneIndexRaw
        void SendZoneIndexRaw(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText9 + EmbeddedStrings.ReadString(23443) + cmd + '\r');
            connection.SetCellText(90, cmd);
        }

 //-----------        SendZoneIndexPadded
        void SendZoneIndexPadded(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            // Two-digit padding of the index, so index 4 sends "04".
            connection.ApplyFilter(resourceText9 + EmbeddedStrings.ReadString(23448) + cmd.PadLeft(2, '0') + '\r');
            connection.SetCellText(91, cmd.PadLeft(2, '0'));
        }


 //-----------        SendZoneOrdinal
        void SendZoneOrdinal(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText9 + EmbeddedStrings.ReadString(23453) + cmd + '\r');
            connection.SetCellText(92, cmd);
        }

 //---------------  SendZoneValue       
        void SendZoneValue(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            NumericUpDown vf = (NumericUpDown)sender;
            // Value is a decimal, and its ToString follows the current culture. A whole number
            // like 25 gives "25", padded to "0025". A fractional value keeps its decimal separator
            // and is padded as a whole string.
            string cmd = vf.Value.ToString();
            connection.ApplyFilter(resourceText9 + EmbeddedStrings.ReadString(23458) + cmd.PadLeft(4, '0') + '\r');
            connection.SetCellText(93, cmd.PadLeft(4, '0'));
        }

        void SendBankIndex(object sender, EventArgs e) 
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            // Bank writes slot 110, outside the 77–105 run used by the other handlers.
            connection.ApplyFilter(bankPrefix + EmbeddedStrings.ReadString(23438) + cmd + '\r');
            connection.SetCellText(110, cmd);
        }

        void SendStageIndex(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            // Stage handlers use the resourceText11 prefix with keys 23448, 23453 and 17641.
            connection.ApplyFilter(resourceText11 + EmbeddedStrings.ReadString(23448) + cmd + '\r');
            connection.SetCellText(94, cmd);
        }

        void SendStageOrdinal(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText11 + EmbeddedStrings.ReadString(23453) + cmd + '\r');
            connection.SetCellText(95, cmd);
        }

        void SendStagePadded(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            connection.ApplyFilter(resourceText11 + EmbeddedStrings.ReadString(17641) + cmd.PadLeft(2, '0') + '\r');
            // Index 7 sends "07". Indexes from 10 up pass through at their natural width.
            connection.SetCellText(96, cmd.PadLeft(2, '0'));
        }

///----------- SendGroupIndex
        void SendGroupIndex(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            // Group handlers use groupPrefix with keys 23438 through 23463, in slots 97 to 102.
            connection.ApplyFilter(groupPrefix + EmbeddedStrings.ReadString(23438) + cmd + '\r');
            connection.SetCellText(97, cmd);
        }

 //----------- SendGroupIndexLocal
        void SendGroupIndexLocal(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            connection.ApplyFilter(groupPrefix + EmbeddedStrings.ReadString(23443) + cmd + '\r');
            connection.SetCellText(98, cmd);
        }
 //------------ SendGroupOrdinal
        void SendGroupOrdinal(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            connection.ApplyFilter(groupPrefix + EmbeddedStrings.ReadString(23448) + cmd + '\r');
            connection.SetCellText(99, cmd);
        }

//--------------- SendGroupOrdinalAlt
        void SendGroupOrdinalAlt(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            connection.ApplyFilter(groupPrefix + EmbeddedStrings.ReadString(23453) + cmd + '\r');
            connection.SetCellText(100, cmd);
        }

 // -------SendGroupSignedItem
        void SendGroupSignedItem(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            // The item text must parse as an Int32 for the sign test below. Text such as "abc"
            // makes Convert.ToInt32 throw before anything is sent.
            string cmd = vf.SelectedItem.ToString(); ;
            string sign;
            // If the value is negative, convert to absolute (positive) value
            if (Convert.ToInt32(cmd) < 0)
            {
                // The sign is held apart so that padding applies to the digits only; padding "-5"
                // directly would give "-5", not "-05".
                sign = "-";
                // Removes just the first character, the minus sign, leaving the magnitude digits:
                // "-12" becomes "12".
                cmd = cmd.Remove(0, 1);
            }
            else
            {
                sign = "+";
            }
            // The command always carries an explicit sign: "5" sends "+05", "-5" sends "-05", and
            // "-123" sends "-123" because three digits need no padding.
            connection.ApplyFilter(groupPrefix + EmbeddedStrings.ReadString(23458) + sign + cmd.PadLeft(2, '0') + '\r');
            // A negative value keeps its minus sign in the table, so "-5" leaves "-05" and "5"
            // leaves "05".
            connection.SetCellText(101, (sign == "-" ? sign : "") + cmd.PadLeft(2, '0'));

        }
 // -------SendGroupItemPadded
        void SendGroupItemPadded(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedItem.ToString();
            // Item text padded to two digits: "3" sends "03".
            connection.ApplyFilter(groupPrefix + EmbeddedStrings.ReadString(23463) + cmd.PadLeft(2, '0') + '\r');
            connection.SetCellText(102, cmd.PadLeft(2, '0'));
        }

//-----SendUnitValue
        void SendUnitValue(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            NumericUpDown vf = (NumericUpDown)sender;
            string cmd = vf.Value.ToString();
            // Unit handlers use the resourceText13 prefix. The numeric value is padded to three
            // digits, so 9 sends "009".
            connection.ApplyFilter(resourceText13 + EmbeddedStrings.ReadString(23438) + cmd.PadLeft(3, '0') + '\r');
            connection.SetCellText(103, cmd.PadLeft(3, '0'));
        }

 //------SendUnitIndex
        void SendUnitIndex(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            ComboBox vf = (ComboBox)sender;
            string cmd = vf.SelectedIndex.ToString();
            // Raw zero-based index with no padding, written to slot 104.
            connection.ApplyFilter(resourceText13 + EmbeddedStrings.ReadString(23443) + cmd + '\r');
            connection.SetCellText(104, cmd);
            
            
        }

 //----SendUnitValueAlt
        void SendUnitValueAlt(object sender, EventArgs e)
        {
            if (suppressEvents) return;
            NumericUpDown vf = (NumericUpDown)sender;
            string cmd = vf.Value.ToString();
            // Same three-digit formatting as SendUnitValue but with key 23448 and slot 105, so two
            // numeric controls can feed separate unit commands.
            connection.ApplyFilter(resourceText13 + EmbeddedStrings.ReadString(23448) + cmd.PadLeft(3, '0') + '\r');
            connection.SetCellText(105, cmd.PadLeft(3, '0'));

        }
    }
}
