/*
 * Handles selection changes in combo boxes, one handler per grid cell from 25 to 57. Each handler
 * does nothing while suppressEvents is true. Otherwise it turns the combo box choice into text and
 * builds a command from a group prefix field, a per-cell string read from EmbeddedStrings, that
 * value and a closing string. It passes the command to deviceLink.ApplyFilter, then writes the
 * same value into the cell with the number in its name via deviceLink.SetCellText. Handlers differ
 * only in the prefix field, whether they use the item text or the zero-based index, and the
 * zero-pad width.
 */
using System;

namespace RadioControl{

public partial class CommandForm : System.Windows.Forms.Form
{
 /// <summary>
 /// Uses the selected item's text, left-padded with zeros to four characters: an item "7" becomes
 /// "0007", while "12345" stays as it is because PadLeft never shortens a string. A null
 /// SelectedItem throws on ToString, so an item must be selected when this runs.
 /// </summary>
 void OnPrimaryItemPad4Code25(
 object sender, System.EventArgs args)
 {
  // While suppressEvents is true the handler neither sends a command nor touches the cell. A combo
  // box changed from code with the flag set therefore leaves both the device and the grid alone.
  if(suppressEvents){ 
return; }
 // The cast throws InvalidCastException if this handler is wired to anything other than a
 // ComboBox.
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedItem.ToString();
 // The command is the prefix, then the string read with 17641, the padded value, and the string
 // read with 18086. That last string closes every command in this file.
 deviceLink.
ApplyFilter(frequencyCommandPrefix + EmbeddedStrings
.ReadString(17641) + m.PadLeft(4, '0') + EmbeddedStrings
.ReadString(18086));
 // Runs after ApplyFilter, so if that call throws the cell keeps its old text. On success the cell
 // gets exactly the padded value that was sent.
 deviceLink.
SetCellText(25, m.PadLeft(4, '0'));
}

 /// <summary>
 /// Sends the zero-based SelectedIndex without padding: the third entry gives "2". With nothing
 /// selected the index is -1, so "-1" is both sent and shown.
 /// </summary>
 void OnPrimaryIndexCode26(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(frequencyCommandPrefix + EmbeddedStrings
.ReadString(23488) + m + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(26, m);
}

 /// <summary>
 /// Pads the item text to three characters, so "5" becomes "005".
 /// </summary>
 void OnPrimaryItemPad3Code27(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedItem.ToString();
 deviceLink.
ApplyFilter(frequencyCommandPrefix + EmbeddedStrings
.ReadString(23493) + m.PadLeft(3, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(27, m.PadLeft(3, '0'));
}

 /// <summary>
 /// Like cell 26 this sends the raw index, so the width varies with the choice: index 0 goes out as
 /// "0" and index 10 as "10".
 /// </summary>
 void OnPrimaryIndexCode28(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(frequencyCommandPrefix + EmbeddedStrings
.ReadString(17636) + m + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(28, m);
}

 /// <summary>
 /// From here the handlers prefix commands with secondaryPrefix and write cells 29 to 42. Apart
 /// from the prefix, each step is the same as in the handlers above.
 /// </summary>
 void OnSecondaryItemPad4Code29(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedItem.ToString();
 deviceLink.
ApplyFilter(secondaryPrefix + EmbeddedStrings
.ReadString(23438) + m.PadLeft(4, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(29, m.PadLeft(4, '0'));
}

 void OnSecondaryItemPad4Code30(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedItem.ToString();
 deviceLink.
ApplyFilter(secondaryPrefix + EmbeddedStrings
.ReadString(23443) + m.PadLeft(4, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(30, m.PadLeft(4, '0'));
}

 void OnSecondaryItemPad4Code31(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedItem.ToString();
 deviceLink.
ApplyFilter(secondaryPrefix + EmbeddedStrings
.ReadString(23448) + m.PadLeft(4, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(31, m.PadLeft(4, '0'));
}

 /// <summary>
 /// Pads the index to two digits: index 3 becomes "03" and index 12 stays "12". Index -1 stays "-1"
 /// because it is already two characters long.
 /// </summary>
 void OnSecondaryIndexPad2Code32(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(secondaryPrefix + EmbeddedStrings
.ReadString(23453) + m.PadLeft(2, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(32, m.PadLeft(2, '0'));
}

 /// <summary>
 /// Sends the raw index, so index 3 goes out as "3", not "03" as in the neighbouring handlers for
 /// cells 32 and 34.
 /// </summary>
 void OnSecondaryIndexCode33(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(secondaryPrefix + EmbeddedStrings
.ReadString(23458) + m + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(33, m);
}

 void OnSecondaryIndexPad2Code34(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(secondaryPrefix + EmbeddedStrings
.ReadString(23463) + m.PadLeft(2, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(34, m.PadLeft(2, '0'));
}

 void OnSecondaryIndexCode35(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(secondaryPrefix + EmbeddedStrings
.ReadString(23468) + m + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(35, m);
}

 void OnSecondaryIndexCode36(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(secondaryPrefix + EmbeddedStrings
.ReadString(23473) + m + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(36, m);
}

 /// <summary>
 /// Pads the item text to three characters, so "9" becomes "009". Cell 53 reads the same string,
 /// 23478, but sends the raw index.
 /// </summary>
 void OnSecondaryItemPad3Code37(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedItem.ToString();
 deviceLink.
ApplyFilter(secondaryPrefix + EmbeddedStrings
.ReadString(23478) + m.PadLeft(3, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(37, m.PadLeft(3, '0'));
}

 void OnSecondaryIndexCode38(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(secondaryPrefix + EmbeddedStrings
.ReadString(17646) + m + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(38, m);
}

 /// <summary>
 /// Pads the item to four characters. Cell 55 reads the same string, 23483, but pads only to three.
 /// </summary>
 void OnSecondaryItemPad4Code39(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedItem.ToString();
 deviceLink.
ApplyFilter(secondaryPrefix + EmbeddedStrings
.ReadString(23483) + m.PadLeft(4, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(39, m.PadLeft(4, '0'));
}

 void OnSecondaryIndexCode40(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 // Reads the same string as the handler for cell 25 (17641), but uses secondaryPrefix and the
 // unpadded index. The two commands therefore differ in both prefix and value format.
 deviceLink.
ApplyFilter(secondaryPrefix + EmbeddedStrings
.ReadString(17641) + m + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(40, m);
}

 void OnSecondaryItemPad3Code41(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedItem.ToString();
 deviceLink.
ApplyFilter(secondaryPrefix + EmbeddedStrings
.ReadString(23488) + m.PadLeft(3, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(41, m.PadLeft(3, '0'));
}

 void OnSecondaryIndexCode42(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(secondaryPrefix + EmbeddedStrings
.ReadString(23493) + m + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(42, m);
}

 /// <summary>
 /// From here the handlers use inputPrefix and write cells 45 to 57. For cells 45 to 47 the middle
 /// strings (23438, 23443, 23448) match those of cells 29 to 31, so only the prefix tells those
 /// commands apart.
 /// </summary>
 void OnTertiaryItemPad4Code45(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedItem.ToString();
 deviceLink.
ApplyFilter(inputPrefix + EmbeddedStrings
.ReadString(23438) + m.PadLeft(4, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(45, m.PadLeft(4, '0'));
}

 void OnTertiaryItemPad4Code46(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedItem.ToString();
 deviceLink.
ApplyFilter(inputPrefix + EmbeddedStrings
.ReadString(23443) + m.PadLeft(4, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(46, m.PadLeft(4, '0'));
}

 void OnTertiaryItemPad4Code47(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedItem.ToString();
 deviceLink.
ApplyFilter(inputPrefix + EmbeddedStrings
.ReadString(23448) + m.PadLeft(4, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(47, m.PadLeft(4, '0'));
}

 /// <summary>
 /// Reads 23453 as cell 32 does, but sends the index unpadded: index 3 gives "3" here and "03"
 /// there.
 /// </summary>
 void OnTertiaryIndexCode48(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(inputPrefix + EmbeddedStrings
.ReadString(23453) + m + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(48, m);
}

 /// <summary>
 /// Two-digit padding here matches cell 34, which reads the same string, 23463, under
 /// secondaryPrefix.
 /// </summary>
 void OnTertiaryIndexPad2Code50(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(inputPrefix + EmbeddedStrings
.ReadString(23463) + m.PadLeft(2, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(50, m.PadLeft(2, '0'));
}

 void OnTertiaryIndexCode51(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(inputPrefix + EmbeddedStrings
.ReadString(23468) + m + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(51, m);
}

 /// <summary>
 /// Cell 36 reads the same string, 23473, and sends the raw index. This handler instead pads the
 /// index to two digits, so index 4 goes out as "04".
 /// </summary>
 void OnTertiaryIndexPad2Code52(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(inputPrefix + EmbeddedStrings
.ReadString(23473) + m.PadLeft(2, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(52, m.PadLeft(2, '0'));
}

 void OnTertiaryIndexCode53(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(inputPrefix + EmbeddedStrings
.ReadString(23478) + m + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(53, m);
}

 void OnTertiaryIndexCode54(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(inputPrefix + EmbeddedStrings
.ReadString(17646) + m + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(54, m);
}

 /// <summary>
 /// Reads 23483, the string that cell 39 pads to four characters. Here the item is padded to three,
 /// so "42" becomes "042" rather than "0042".
 /// </summary>
 void OnTertiaryItemPad3Code55(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedItem.ToString();
 deviceLink.
ApplyFilter(inputPrefix + EmbeddedStrings
.ReadString(23483) + m.PadLeft(3, '0') + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(55, m.PadLeft(3, '0'));
}

 void OnTertiaryIndexCode56(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(inputPrefix + EmbeddedStrings
.ReadString(17641) + m + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(56, m);
}

 /// <summary>
 /// Sends the raw index with the string 23488. Cell 26 reads the same string under
 /// frequencyCommandPrefix and also sends the raw index, while cell 41 pads the item text to three
 /// characters.
 /// </summary>
 void OnTertiaryIndexCode57(
 object sender, System.EventArgs args)
 {
  if(suppressEvents){ 
return; }
 System.Windows.Forms.ComboBox e = 
 (System.Windows.Forms.ComboBox)sender; string m = e.
 SelectedIndex.ToString();
 deviceLink.
ApplyFilter(inputPrefix + EmbeddedStrings
.ReadString(23488) + m + EmbeddedStrings
.ReadString(18086));
 deviceLink.
SetCellText(57, m);
}

}
}
