/*
 * Turns selections in a set of combo boxes into text commands for deviceLink and copies each
 * chosen value into its own numbered cell. Every handler returns at once while suppressEvents is
 * set, so code can fill or reset the boxes without sending anything. Otherwise a handler reads the
 * box's SelectedIndex or SelectedItem as a string and zero-pads some of them. It then builds a
 * command from a group prefix field, an embedded string fetched by key, the value and a closing
 * string fetched by key 18086, and passes that to ApplyFilter. Finally it writes the same value
 * with SetCellText, using cells 58 through 87 in handler order.
 */
using System.Windows.Forms;
namespace RadioControl{public partial class CommandForm:Form{
/// <summary>
/// Index-based handlers send the zero-based position rather than the shown text, so the third entry
/// goes out as "2". A cleared box reports -1, which is sent as "-1". ApplyFilter runs before
/// SetCellText, so if it throws, the cell keeps its old text.
/// </summary>
void OnInputIndexChanged(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(inputPrefix+EmbeddedStrings.ReadString(23493)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(58,m);}
 /// <summary>
 /// Item-based handlers send the displayed text padded to three digits: item "7" becomes "007" in
 /// both the command and cell 59. Text of three or more characters passes unchanged. A null
 /// SelectedItem makes ToString throw before anything is sent.
 /// </summary>
 void OnInputItemChanged(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedItem.ToString();deviceLink.ApplyFilter(inputPrefix+EmbeddedStrings.ReadString(17636)+m.PadLeft(3,'0')+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(59,m.PadLeft(3,'0'));}
 /// <summary>
 /// Same shape as the first input handler but with its own embedded key, and it writes cell 60.
 /// </summary>
 void OnInputSecondaryIndexChanged(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(inputPrefix+EmbeddedStrings.ReadString(23498)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(60,m);}
 /// <summary>
 /// The first three output handlers pad the item text to four digits, so "25" becomes "0025" and
 /// "12345" stays as it is. They differ only in embedded key and in cells 61, 62 and 63.
 /// </summary>
 void OnOutputItemChangedFirst(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedItem.ToString();deviceLink.ApplyFilter(outputPrefix+EmbeddedStrings.ReadString(23438)+m.PadLeft(4,'0')+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(61,m.PadLeft(4,'0'));}
 void OnOutputItemChangedSecond(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedItem.ToString();deviceLink.ApplyFilter(outputPrefix+EmbeddedStrings.ReadString(23443)+m.PadLeft(4,'0')+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(62,m.PadLeft(4,'0'));}
 void OnOutputItemChangedThird(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedItem.ToString();deviceLink.ApplyFilter(outputPrefix+EmbeddedStrings.ReadString(23448)+m.PadLeft(4,'0')+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(63,m.PadLeft(4,'0'));}
 /// <summary>
 /// Plain index values, with no padding, go to cells 64 and 65.
 /// </summary>
 void OnOutputIndexChangedFirst(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(outputPrefix+EmbeddedStrings.ReadString(23453)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(64,m);}
 void OnOutputIndexChangedSecond(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(outputPrefix+EmbeddedStrings.ReadString(23458)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(65,m);}
 /// <summary>
 /// PadLeft(2) makes index 3 into "03" and leaves 12 as "12". A cleared box's "-1" already has two
 /// characters, so it is sent unpadded.
 /// </summary>
 void OnOutputIndexPaddedChangedFirst(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(outputPrefix+EmbeddedStrings.ReadString(23463)+m.PadLeft(2,'0')+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(66,m.PadLeft(2,'0'));}
 /// <summary>
 /// Unpadded index, cell 67. The handlers around it alternate between padded and plain forms, so
 /// each one's width must be checked on its own.
 /// </summary>
 void OnOutputIndexChangedThird(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(outputPrefix+EmbeddedStrings.ReadString(23468)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(67,m);}
 /// <summary>
 /// Two-digit padding again, as in the first padded index handler, writing cell 68.
 /// </summary>
 void OnOutputIndexPaddedChangedSecond(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(outputPrefix+EmbeddedStrings.ReadString(23473)+m.PadLeft(2,'0')+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(68,m.PadLeft(2,'0'));}
 void OnOutputIndexChangedFourth(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(outputPrefix+EmbeddedStrings.ReadString(23478)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(69,m);}
 /// <summary>
 /// Uses a key from the 176xx range instead of the 234xx series, paired with cell 70.
 /// </summary>
 void OnOutputIndexChangedFifth(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(outputPrefix+EmbeddedStrings.ReadString(17646)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(70,m);}
 /// <summary>
 /// The only output handler that pads item text to three digits rather than four, writing cell 71.
 /// </summary>
 void OnOutputItemPaddedChangedFourth(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedItem.ToString();deviceLink.ApplyFilter(outputPrefix+EmbeddedStrings.ReadString(23483)+m.PadLeft(3,'0')+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(71,m.PadLeft(3,'0'));}
 void OnOutputIndexChangedSixth(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(outputPrefix+EmbeddedStrings.ReadString(17641)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(72,m);}
 void OnOutputIndexChangedSeventh(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(outputPrefix+EmbeddedStrings.ReadString(23488)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(73,m);}
 /// <summary>
 /// Shares embedded key 23493 with the first input handler, so the two commands differ only by the
 /// prefix field. Writes cell 74.
 /// </summary>
 void OnOutputIndexChangedEighth(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(outputPrefix+EmbeddedStrings.ReadString(23493)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(74,m);}
 /// <summary>
 /// The level handlers reuse keys 23438 through 23453 from the output handlers, stepping by 5, so
 /// only levelPrefix sets their commands apart. They write cells 75 to 78.
 /// </summary>
 void OnLevelIndexChangedFirst(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(levelPrefix+EmbeddedStrings.ReadString(23438)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(75,m);}
 void OnLevelIndexChangedSecond(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(levelPrefix+EmbeddedStrings.ReadString(23443)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(76,m);}
 void OnLevelIndexChangedThird(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(levelPrefix+EmbeddedStrings.ReadString(23448)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(77,m);}
 void OnLevelIndexChangedFourth(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(levelPrefix+EmbeddedStrings.ReadString(23453)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(78,m);}
 /// <summary>
 /// The one level handler that sends item text, padded to three digits, using key 23458 and cell
 /// 79.
 /// </summary>
 void OnLevelItemPaddedChanged(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedItem.ToString();deviceLink.ApplyFilter(levelPrefix+EmbeddedStrings.ReadString(23458)+m.PadLeft(3,'0')+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(79,m.PadLeft(3,'0'));}
 /// <summary>
 /// Six mute handlers send unpadded indexes with keys 23438 to 23463 and write cells 80 to 85.
 /// </summary>
 void OnMuteIndexChangedFirst(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(mutePrefix+EmbeddedStrings.ReadString(23438)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(80,m);}
 void OnMuteIndexChangedSecond(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(mutePrefix+EmbeddedStrings.ReadString(23443)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(81,m);}
 void OnMuteIndexChangedThird(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(mutePrefix+EmbeddedStrings.ReadString(23448)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(82,m);}
 void OnMuteIndexChangedFourth(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(mutePrefix+EmbeddedStrings.ReadString(23453)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(83,m);}
 void OnMuteIndexChangedFifth(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(mutePrefix+EmbeddedStrings.ReadString(23458)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(84,m);}
 /// <summary>
 /// The last mute handler. Its key, 23463, is the one the first padded output handler uses, but
 /// here the index is not padded.
 /// </summary>
 void OnMuteIndexChangedSixth(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedIndex.ToString();deviceLink.ApplyFilter(mutePrefix+EmbeddedStrings.ReadString(23463)+m+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(85,m);}
 /// <summary>
 /// These two handlers pad the item text to four digits and join it to groupOnePrefix. "5" becomes
 /// "0005" in the command and in cell 86.
 /// </summary>
 void OnPresetItemPaddedChangedFirst(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedItem.ToString();deviceLink.ApplyFilter(groupOnePrefix+EmbeddedStrings.ReadString(23438)+m.PadLeft(4,'0')+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(86,m.PadLeft(4,'0'));}
 /// <summary>
 /// Same as the previous handler with the next key in the series, writing cell 87, the last cell
 /// any handler here uses.
 /// </summary>
 void OnPresetItemPaddedChangedSecond(object sender,System.EventArgs eventArgs)
 {if(suppressEvents)return;ComboBox e=(ComboBox)sender;string m=e.SelectedItem.ToString();deviceLink.ApplyFilter(groupOnePrefix+EmbeddedStrings.ReadString(23443)+m.PadLeft(4,'0')+EmbeddedStrings.ReadString(18086));deviceLink.SetCellText(87,m.PadLeft(4,'0'));}}}
