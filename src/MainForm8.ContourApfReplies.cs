/*
 * Keeps a filter checkbox, level slider and level label in step with text commands and replies
 * from the radio, and sometimes sends a follow-up command through radioLink. ApplyDeviceCommand
 * first moves onto the UI thread, then picks one of two parsing schemes from isAltMode,
 * isSecondaryMode, CurrentMode and the cached mdCached/mdSubCached values. The alternate scheme
 * matches whole commands or tokens and remembers the active filter state in lastResponse, or in
 * pendingCommandText on the secondary path. The other scheme reads fixed character positions and
 * can take the start-up level from the coContourLevel or coAPFLevel fields.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using NAudio;
using NAudio.Wave;
namespace RadioControl
{
public partial class MainForm8:System.Windows.Forms.Form,IRecordStore{
#region "Events"
/// <summary>
/// Either one of two slider setups ends up active, or the filter is shown as off. The chosen state
/// is stored as a marker string (ReadString 69707, 79803 or 11053), so that later level replies are
/// applied only when they match the active setup.
/// </summary>
private void ApplyDeviceCommand(string command){
// Invoke blocks until the UI thread has run the re-entrant call. On that call InvokeRequired is
// false, so control falls through to the parsing branches below.
if(this.InvokeRequired){
object bw=this.Invoke(new System.Action<string>(ApplyDeviceCommand),new object[]{command});
} else if(isAltMode){
// The primary path and one particular secondary CurrentMode share the lastResponse-based handling.
// Every other secondary mode goes to the mdSubCached/pendingCommandText block further down.
if(!isSecondaryMode||CurrentMode==EmbeddedStrings.ReadString(54332)){
// Only these two cached modes offer the second (0..50) slider setup. Other modes get just the
// ChannelCount..3200 setup in the fallback block.
if(mdCached==EmbeddedStrings.ReadString(69500)||mdCached==EmbeddedStrings.ReadString(69536)){
// Turning on the first setup reconfigures the slider before sending the follow-up command. The new
// state is recorded in lastResponse so that later replies containing token 76282 are accepted.
if(command==EmbeddedStrings.ReadString(51772)){
filterLevelLabel.Visible=true;
filterCheckBox.Checked=true;
filterCheckBox.Text=EmbeddedStrings.ReadString(80057);
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=ChannelCount;
filterLevelSlider.Maximum=3200;
filterLevelSlider.MouseWheelBarPartitions=64;
string reply=radioLink.SendCommand(EmbeddedStrings.ReadString(51789),true);
lastResponse=EmbeddedStrings.ReadString(69707);
} else if(command==EmbeddedStrings.ReadString(51811)){
filterLevelLabel.Visible=true;
filterCheckBox.Checked=true;
filterCheckBox.Text=EmbeddedStrings.ReadString(79803);
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=0;
filterLevelSlider.Maximum=50;
filterLevelSlider.MouseWheelBarPartitions=50;
radioLink.SendCommand(EmbeddedStrings.ReadString(51828),true);
lastResponse=EmbeddedStrings.ReadString(79803);
}else if(command==EmbeddedStrings.ReadString(227968)){
if(lastResponse==EmbeddedStrings.ReadString(69707)){
filterLevelLabel.Visible=true;
filterCheckBox.Checked=true;
filterCheckBox.Text=EmbeddedStrings.ReadString(80057);
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=ChannelCount;
filterLevelSlider.Maximum=3200;
filterLevelSlider.MouseWheelBarPartitions=64;
string reply=radioLink.SendCommand(EmbeddedStrings.ReadString(51789),true);
lastResponse=EmbeddedStrings.ReadString(69707);
} else {
filterCheckBox.Text=EmbeddedStrings.ReadString(130306);
filterLevelSlider.Enabled=false;
filterCheckBox.Checked=false;
lastResponse=EmbeddedStrings.ReadString(11053);
filterLevelLabel.Visible=false;
}
}else {
// These two combinations do nothing on purpose: they repeat the setup that is already active.
// Without these empty branches they would fall through to the final else and switch the filter
// off.
if(command==EmbeddedStrings.ReadString(227985)&&lastResponse==EmbeddedStrings.ReadString(79803)){
} else if(command==EmbeddedStrings.ReadString(51772)&&lastResponse==EmbeddedStrings.ReadString(69707)){
} else if(command.Contains(EmbeddedStrings.ReadString(76282))){
if(lastResponse==EmbeddedStrings.ReadString(69707)){
filterLevelSlider.Value=System.Convert.ToInt32(command.Substring(4,4));
string levelText=System.Convert.ToString(filterLevelSlider.Value)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
}
} else if(command.Contains(EmbeddedStrings.ReadString(76347))){
// A level for the second setup is ignored unless lastResponse shows that setup is active, so a
// stray reply cannot move a slider configured for the other range.
if(lastResponse==EmbeddedStrings.ReadString(79803)){
filterLevelSlider.Value=System.Convert.ToInt32(command.Substring(4,4));
// The label shows a derived value rather than the raw slider position: a position of 30 reads as
// 30*ChannelCount-250, followed by the unit suffix.
string levelText=System.Convert.ToString(filterLevelSlider.Value*ChannelCount-250)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
}
} else {
filterCheckBox.Text=EmbeddedStrings.ReadString(130306);
filterLevelSlider.Enabled=false;
filterCheckBox.Checked=false;
lastResponse=EmbeddedStrings.ReadString(11053);
filterLevelLabel.Visible=false;
}
}
}else {
// Modes other than the two cached ones support only the first setup. A command meant for the
// second setup lands in the else below and switches the filter off.
if(command==EmbeddedStrings.ReadString(51772)){
filterLevelLabel.Visible=true;
filterCheckBox.Checked=true;
filterCheckBox.Text=EmbeddedStrings.ReadString(80057);
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=ChannelCount;
filterLevelSlider.Maximum=3200;
filterLevelSlider.MouseWheelBarPartitions=64;
string reply=radioLink.SendCommand(EmbeddedStrings.ReadString(51789),true);
lastResponse=EmbeddedStrings.ReadString(69707);
}else if(command.Contains(EmbeddedStrings.ReadString(76282))){
if(lastResponse==EmbeddedStrings.ReadString(69707)){
filterLevelSlider.Value=System.Convert.ToInt32(command.Substring(4,4));
string levelText=System.Convert.ToString(filterLevelSlider.Value)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
}
} else {
filterCheckBox.Text=EmbeddedStrings.ReadString(130306);
filterLevelSlider.Enabled=false;
filterCheckBox.Checked=false;
lastResponse=EmbeddedStrings.ReadString(11053);
filterLevelLabel.Visible=false;
}
}
} else {
// This block mirrors the one above but uses different command strings and mdSubCached, and it
// keeps its state in pendingCommandText instead of lastResponse. The two state fields are
// therefore independent, and each path must read only its own.
if(mdSubCached==EmbeddedStrings.ReadString(228002)||mdSubCached==EmbeddedStrings.ReadString(228011)){
if(command==EmbeddedStrings.ReadString(228020)){
filterLevelLabel.Visible=true;
filterCheckBox.Checked=true;
filterCheckBox.Text=EmbeddedStrings.ReadString(80057);
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=ChannelCount;
filterLevelSlider.Maximum=3200;
filterLevelSlider.MouseWheelBarPartitions=64;
string reply=radioLink.SendCommand(EmbeddedStrings.ReadString(68807),true);
pendingCommandText=EmbeddedStrings.ReadString(69707);
} else if(command==EmbeddedStrings.ReadString(228037)){
filterLevelLabel.Visible=true;
filterCheckBox.Checked=true;
filterCheckBox.Text=EmbeddedStrings.ReadString(79803);
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=0;
filterLevelSlider.Maximum=50;
filterLevelSlider.MouseWheelBarPartitions=50;
string reply=radioLink.SendCommand(EmbeddedStrings.ReadString(228054),true);
pendingCommandText=EmbeddedStrings.ReadString(79803);
}else if(command==EmbeddedStrings.ReadString(228065)){
if(pendingCommandText==EmbeddedStrings.ReadString(69707)){
filterLevelLabel.Visible=true;
filterCheckBox.Checked=true;
filterCheckBox.Text=EmbeddedStrings.ReadString(80057);
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=ChannelCount;
filterLevelSlider.Maximum=3200;
filterLevelSlider.MouseWheelBarPartitions=64;
radioLink.SendCommand(EmbeddedStrings.ReadString(68807),true);
pendingCommandText=EmbeddedStrings.ReadString(69707);
} else {
filterCheckBox.Text=EmbeddedStrings.ReadString(130306);
filterLevelSlider.Enabled=false;
filterCheckBox.Checked=false;
pendingCommandText=EmbeddedStrings.ReadString(11053);
filterLevelLabel.Visible=false;
}
}else {
// As above, repeating the active setup is swallowed here so that it does not reach the reset
// branch.
if(command==EmbeddedStrings.ReadString(228082)&&pendingCommandText==EmbeddedStrings.ReadString(79803)){
} else if(command==EmbeddedStrings.ReadString(228020)&&pendingCommandText==EmbeddedStrings.ReadString(69707)){
} else if(command.Contains(EmbeddedStrings.ReadString(228099))){
if(pendingCommandText==EmbeddedStrings.ReadString(69707)){
filterLevelSlider.Value=System.Convert.ToInt32(command.Substring(4,4));
string levelText=System.Convert.ToString(filterLevelSlider.Value)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
}
} else if(command.Contains(EmbeddedStrings.ReadString(228108))){
if(pendingCommandText==EmbeddedStrings.ReadString(79803)){
filterLevelSlider.Value=System.Convert.ToInt32(command.Substring(4,4));
// Same derivation as the primary path: position times ChannelCount minus 250.
string levelText=System.Convert.ToString(filterLevelSlider.Value*ChannelCount-250)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
}
} else {
filterCheckBox.Text=EmbeddedStrings.ReadString(130306);
filterLevelSlider.Enabled=false;
filterCheckBox.Checked=false;
pendingCommandText=EmbeddedStrings.ReadString(11053);
filterLevelLabel.Visible=false;
}
}
}else {
// Only the first setup and its level replies are handled here. Anything else resets the filter and
// pendingCommandText.
if(command==EmbeddedStrings.ReadString(228020)){
filterLevelLabel.Visible=true;
filterCheckBox.Checked=true;
filterCheckBox.Text=EmbeddedStrings.ReadString(80057);
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=ChannelCount;
filterLevelSlider.Maximum=3200;
filterLevelSlider.MouseWheelBarPartitions=64;
string reply=radioLink.SendCommand(EmbeddedStrings.ReadString(68807),true);
pendingCommandText=EmbeddedStrings.ReadString(69707);
}else if(command.Contains(EmbeddedStrings.ReadString(228099))){
if(pendingCommandText==EmbeddedStrings.ReadString(69707)){
filterLevelSlider.Value=System.Convert.ToInt32(command.Substring(4,4));
string levelText=System.Convert.ToString(filterLevelSlider.Value)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
}
} else {
filterCheckBox.Text=EmbeddedStrings.ReadString(130306);
filterLevelSlider.Enabled=false;
filterCheckBox.Checked=false;
pendingCommandText=EmbeddedStrings.ReadString(11053);
filterLevelLabel.Visible=false;
}
}
}
} else {
// Non-alternate scheme: the command is read by position. The character at index 2 selects whether
// the reply applies, index 3 gives the kind of reply, and indexes 4 and 5 hold a two-character
// value.
if(!isSecondaryMode){
if(command.Substring(2,1)==EmbeddedStrings.ReadString(23807)){
// levelType 23807 chooses between off, first setup and second setup. The other two levelType
// values only carry a new level and do not touch the checkbox or the state marker.
string levelType=command.Substring(3,1);
if(levelType==EmbeddedStrings.ReadString(23807)){
// Off clears the label text instead of hiding it, unlike the alternate scheme, which hides the
// label.
if(command.Substring(4,2)==EmbeddedStrings.ReadString(53300)){
filterCheckBox.Checked=false;
filterCheckBox.Text=EmbeddedStrings.ReadString(130306);
filterLevelSlider.Enabled=false;
filterLevelLabel.Text="";
lastResponse=EmbeddedStrings.ReadString(11053);
} else if(command.Substring(4,2)==EmbeddedStrings.ReadString(23438)){
filterCheckBox.Checked=true;
filterCheckBox.Text=EmbeddedStrings.ReadString(80057);
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=1;
filterLevelSlider.Maximum=40;
filterLevelSlider.MouseWheelBarPartitions=39;
filterLevelSlider.Value=System.Convert.ToInt32(coContourLevel.Substring(4,2));
// The readout is the position times DelayMilliseconds. For example, "05" gives 5*DelayMilliseconds
// followed by the unit suffix.
string levelText=System.Convert.ToString(filterLevelSlider.Value*DelayMilliseconds)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
lastResponse=EmbeddedStrings.ReadString(69707);
} else if(command.Substring(4,2)==EmbeddedStrings.ReadString(23443)){
filterCheckBox.Checked=true;
filterCheckBox.Text=EmbeddedStrings.ReadString(79803);
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=-25;
filterLevelSlider.Maximum=25;
filterLevelSlider.MouseWheelBarPartitions=50;
// The two digits run from 00 to 50 and are shifted down by 25 to fit the slider's -25..25 range.
// "00" gives -25, "25" gives 0 and "50" gives 25.
filterLevelSlider.Value=System.Convert.ToInt32(coAPFLevel.Substring(4,2))-25;
// Unlike the alternate scheme there is no -250 offset here: the readout is simply the centred
// position times ChannelCount.
string levelText=System.Convert.ToString(filterLevelSlider.Value*ChannelCount)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
lastResponse=EmbeddedStrings.ReadString(79803);
}
} else if(levelType==EmbeddedStrings.ReadString(17677)){
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=1;
filterLevelSlider.Maximum=40;
filterLevelSlider.MouseWheelBarPartitions=39;
filterLevelSlider.Value=System.Convert.ToInt32(command.Substring(4,2));
string levelText=System.Convert.ToString(filterLevelSlider.Value*DelayMilliseconds)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
} else if(levelType==EmbeddedStrings.ReadString(17654)){
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=-25;
filterLevelSlider.Maximum=25;
filterLevelSlider.MouseWheelBarPartitions=50;
filterLevelSlider.Value=System.Convert.ToInt32(command.Substring(4,2))-25;
string levelText=System.Convert.ToString(filterLevelSlider.Value*ChannelCount)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
}
}
} else {
// In these two CurrentMode values the character at index 2 is not checked at all. Every reply of
// this shape is applied, whatever that character holds.
if(CurrentMode==EmbeddedStrings.ReadString(42139)||CurrentMode==EmbeddedStrings.ReadString(42068)){
string levelType=command.Substring(3,1);
if(levelType==EmbeddedStrings.ReadString(23807)){
if(command.Substring(4,2)==EmbeddedStrings.ReadString(53300)){
filterCheckBox.Checked=false;
filterCheckBox.Text=EmbeddedStrings.ReadString(130306);
filterLevelSlider.Enabled=false;
filterLevelLabel.Text="";
lastResponse=EmbeddedStrings.ReadString(11053);
} else if(command.Substring(4,2)==EmbeddedStrings.ReadString(23438)){
filterCheckBox.Checked=true;
filterCheckBox.Text=EmbeddedStrings.ReadString(80057);
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=1;
filterLevelSlider.Maximum=40;
filterLevelSlider.MouseWheelBarPartitions=39;
filterLevelSlider.Value=System.Convert.ToInt32(coContourLevel.Substring(4,2));
string levelText=System.Convert.ToString(filterLevelSlider.Value*DelayMilliseconds)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
lastResponse=EmbeddedStrings.ReadString(69707);
} else if(command.Substring(4,2)==EmbeddedStrings.ReadString(23443)){
filterCheckBox.Checked=true;
filterCheckBox.Text=EmbeddedStrings.ReadString(79803);
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=-25;
filterLevelSlider.Maximum=25;
filterLevelSlider.MouseWheelBarPartitions=50;
// Here lastResponse is set before the label is built; the result is the same as in the primary
// branch, where the order is reversed.
filterLevelSlider.Value=System.Convert.ToInt32(coAPFLevel.Substring(4,2))-25;
lastResponse=EmbeddedStrings.ReadString(79803);
string levelText=System.Convert.ToString(filterLevelSlider.Value*ChannelCount)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
}
} else if(levelType==EmbeddedStrings.ReadString(17677)){
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=1;
filterLevelSlider.Maximum=40;
filterLevelSlider.MouseWheelBarPartitions=39;
filterLevelSlider.Value=System.Convert.ToInt32(command.Substring(4,2));
string levelText=System.Convert.ToString(filterLevelSlider.Value*DelayMilliseconds)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
} else if(levelType==EmbeddedStrings.ReadString(17654)){
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=-25;
filterLevelSlider.Maximum=25;
filterLevelSlider.MouseWheelBarPartitions=50;
filterLevelSlider.Value=System.Convert.ToInt32(command.Substring(4,2))-25;
string levelText=System.Convert.ToString(filterLevelSlider.Value*ChannelCount)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
}
} else {
// In every other secondary mode the reply is accepted only when index 2 holds the 17677 string
// rather than the 23807 string checked on the primary path.
if(command.Substring(2,1)==EmbeddedStrings.ReadString(17677)){
string levelType=command.Substring(3,1);
if(levelType==EmbeddedStrings.ReadString(23807)){
if(command.Substring(4,2)==EmbeddedStrings.ReadString(53300)){
filterCheckBox.Checked=false;
filterCheckBox.Text=EmbeddedStrings.ReadString(130306);
filterLevelSlider.Enabled=false;
filterLevelLabel.Text="";
lastResponse=EmbeddedStrings.ReadString(11053);
} else if(command.Substring(4,2)==EmbeddedStrings.ReadString(23438)){
filterCheckBox.Checked=true;
filterCheckBox.Text=EmbeddedStrings.ReadString(80057);
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=1;
filterLevelSlider.Maximum=40;
filterLevelSlider.MouseWheelBarPartitions=39;
filterLevelSlider.Value=System.Convert.ToInt32(coContourLevel.Substring(4,2));
string levelText=System.Convert.ToString(filterLevelSlider.Value*DelayMilliseconds)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
lastResponse=EmbeddedStrings.ReadString(69707);
} else if(command.Substring(4,2)==EmbeddedStrings.ReadString(23443)){
filterCheckBox.Checked=true;
filterCheckBox.Text=EmbeddedStrings.ReadString(79803);
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=-25;
filterLevelSlider.Maximum=25;
filterLevelSlider.MouseWheelBarPartitions=50;
filterLevelSlider.Value=System.Convert.ToInt32(coAPFLevel.Substring(4,2))-25;
lastResponse=EmbeddedStrings.ReadString(79803);
string levelText=System.Convert.ToString(filterLevelSlider.Value*ChannelCount)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
}
} else if(levelType==EmbeddedStrings.ReadString(17677)){
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=1;
filterLevelSlider.Maximum=40;
filterLevelSlider.MouseWheelBarPartitions=39;
filterLevelSlider.Value=System.Convert.ToInt32(command.Substring(4,2));
string levelText=System.Convert.ToString(filterLevelSlider.Value*DelayMilliseconds)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
} else if(levelType==EmbeddedStrings.ReadString(17654)){
filterLevelSlider.Enabled=true;
filterLevelSlider.Minimum=-25;
filterLevelSlider.Maximum=25;
// Same -25..25 mapping as above: the raw two digits minus 25 become the slider position, and the
// label shows that position times ChannelCount.
filterLevelSlider.MouseWheelBarPartitions=50;
filterLevelSlider.Value=System.Convert.ToInt32(command.Substring(4,2))-25;
string levelText=System.Convert.ToString(filterLevelSlider.Value*ChannelCount)+EmbeddedStrings.ReadString(69702);
filterLevelLabel.Text=levelText;
}
}
}
}
}
}
#endregion
}
}
