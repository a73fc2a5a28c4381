/*
 * Loads stored settings into this form's controls, one value per call to client.GetSlice; the
 * first argument is the setting number and every call asks for a length of 1. Each PopulateSection
 * method sets suppressEvents, fills a fixed group of settings, and clears the flag in a finally
 * block. A setting is handled in one of three ways: written as plain text, parsed as an integer
 * list position, or parsed as a decimal for a spin control. The three tab handlers bring a panel
 * forward, click that panel's first inner button, and then either reset time controls or reload
 * that tab's section.
 */
namespace RadioControl {
public partial class  RadioMenuForm
 : System.Windows.Forms.Form {
/// <summary>
/// Loads settings 33 through 48. If a slice is not an integer string, such as "x", Convert.ToInt32
/// throws FormatException and the exception leaves the method. The controls after that point keep
/// their old contents, and only the reset in finally still runs.
/// </summary>
private void  PopulateSection1 (){
            // suppressEvents stays true until the end, so handlers that check it ignore the
            // changes made while loading. If any ReadValue or conversion below throws, the flag
            // is still reset.
            this. suppressEvents=true;
            try
            {
            // The control is cleared first because SelectedText replaces only the current
            // selection. Once the text is empty, the fetched string becomes the whole content
            // instead of being inserted next to the old value. Every ResetText and SelectedText
            // pair below relies on this.
            this. setting33Box.ResetText();
            string pageName = client. GetSlice (33,1);
            this. setting33Box.SelectedText = pageName;
            this. setting34Box.ResetText();
            pageName = client. GetSlice (34,1);
            this. setting34Box.SelectedText = pageName;
            this. setting35Box.ResetText();
            pageName = client. GetSlice (35,1);
            this. setting35Box.SelectedText = pageName;
            this. setting36Box.ResetText();
            pageName = client. GetSlice (36,1);
            this. setting36Box.SelectedText = pageName;
            this. setting37Box.ResetText();
            pageName = client. GetSlice (37,1);
            this. setting37Box.SelectedText = pageName;
            this. setting38Box.ResetText();
            pageName = client. GetSlice (38,1);
            this. setting38Box.SelectedText = pageName;
            pageName = client. GetSlice (39,1);
            // The slice is read as a zero-based position, so "2" selects the third entry.
            // Convert.ToInt32 accepts surrounding whitespace and returns 0 for a null string, so a
            // null slice selects the first entry.
            this. setting39Box.SelectedIndex = System.Convert.ToInt32(pageName);
            pageName = client. GetSlice (40,1);
            this. setting40Box.SelectedIndex = System.Convert.ToInt32(pageName);
            pageName = client. GetSlice (41,1);
            this. setting41Box.SelectedIndex = System.Convert.ToInt32(pageName);
            pageName = client. GetSlice (42,1);
            this. setting42Box.SelectedIndex = System.Convert.ToInt32(pageName);
            this. setting43Box.ResetText();
            pageName = client. GetSlice (43,1);
            this. setting43Box.SelectedText = pageName;
            pageName = client. GetSlice (44,1);
            this. setting44Box.SelectedIndex = System.Convert.ToInt32(pageName);
            this. setting45Box.ResetText();
            pageName = client. GetSlice (45,1);
            this. setting45Box.SelectedText = pageName;
            pageName = client. GetSlice (46,1);
            this. setting46Box.SelectedIndex = System.Convert.ToInt32(pageName);
            this. setting47Box.ResetText();
            pageName = client. GetSlice (47,1);
            this. setting47Box.SelectedText = pageName;
            pageName = client. GetSlice (48,1);
            this. setting48Box.SelectedIndex = System.Convert.ToInt32(pageName);
            }
            finally
            {
                this. suppressEvents=false;
            }
            }
/// <summary>
/// Loads settings 54 to 60 and 62 to 71. Settings 54 to 59 and 66 are text, and the rest are list
/// positions.
/// </summary>
private void  PopulateSection2() {
            // The flag is a single bool, not a counter, so these methods must not be called from
            // inside one another. The inner call's finally would clear the flag while the outer
            // call is still loading.
            this. suppressEvents=true;
            try
            {
            this. setting54Box.ResetText();
            string pageName = client. GetSlice (54,1);
            this. setting54Box.SelectedText = pageName;
            this. setting55Box.ResetText();
            pageName = client. GetSlice (55,1);
            this. setting55Box.SelectedText = pageName;
            this. setting56Box.ResetText();
            pageName = client. GetSlice (56,1);
            this. setting56Box.SelectedText = pageName;
            this. setting57Box.ResetText();
            pageName = client. GetSlice (57,1);
            this. setting57Box.SelectedText = pageName;
            this. setting58Box.ResetText();
            pageName = client. GetSlice (58,1);
            this. setting58Box.SelectedText = pageName;
            this. setting59Box.ResetText();
            pageName = client. GetSlice (59,1);
            this. setting59Box.SelectedText = pageName;
            pageName = client. GetSlice (60,1);
            this. setting60Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (62,1);
            this. setting62Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (63,1);
            this. setting63Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (64,1);
            this. setting64Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (65,1);
            this. setting65Box.SelectedIndex = System.Convert.ToInt32(pageName);
            this. setting66Box.ResetText();
            pageName = client. GetSlice (66,1);
            this. setting66Box.SelectedText = pageName;
            pageName = client. GetSlice (67,1);
            this. setting67Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (68,1);
            this. setting68Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (69,1);
            this. setting69Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (70,1);
            this. setting70Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (71,1);
            this. setting71Box.SelectedIndex = System.Convert.ToInt32(pageName);
            }
            finally
            {
                this. suppressEvents=false;
            }
}
/// <summary>
/// Loads settings 72 to 87. Settings 72 to 77 and 84 are text, and the rest are list positions.
/// Controls are filled in fetch order, so a failed conversion at, say, setting 80 leaves settings
/// 80 to 87 showing whatever they held before.
/// </summary>
private void  PopulateSection3() {
            this. suppressEvents=true;
            try
            {
            this. setting72Box.ResetText();
            string pageName = client. GetSlice (72,1);
            this. setting72Box.SelectedText = pageName;
            this. setting73Box.ResetText();
            pageName = client. GetSlice (73,1);
            this. setting73Box.SelectedText = pageName;
            this. setting74Box.ResetText();
            pageName = client. GetSlice (74,1);
            this. setting74Box.SelectedText = pageName;
            this. setting75Box.ResetText();
            pageName = client. GetSlice (75,1);
            this. setting75Box.SelectedText = pageName;
            this. setting76Box.ResetText();
            pageName = client. GetSlice (76,1);
            this. setting76Box.SelectedText = pageName;
            this. setting77Box.ResetText();
            pageName = client. GetSlice (77,1);
            this. setting77Box.SelectedText = pageName;
            pageName = client. GetSlice (78,1);
            this. setting78Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (79,1);
            this. setting79Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (80,1);
            this. setting80Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (81,1);
            this. setting81Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (82,1);
            this. setting82Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (83,1);
            this. setting83Box.SelectedIndex = System.Convert.ToInt32(pageName);
            this. setting84Box.ResetText();
            pageName = client. GetSlice (84,1);
            this. setting84Box.SelectedText = pageName;
            pageName = client. GetSlice (85,1);
            this. setting85Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (86,1);
            this. setting86Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (87,1);
            this. setting87Box.SelectedIndex = System.Convert.ToInt32(pageName);
            }
            finally
            {
                this. suppressEvents=false;
            }
}
/// <summary>
/// Loads settings 88 to 92: four list positions, then one text value. The text control for 92 is
/// only cleared and refilled after all four integer conversions succeed.
/// </summary>
private void  PopulateSection4() {
            this. suppressEvents=true;
            try
            {
            string pageName = client. GetSlice (88,1);
            this. setting88Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (89,1);
            this. setting89Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (90,1);
            this. setting90Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (91,1);
            this. setting91Box.SelectedIndex = System.Convert.ToInt32(pageName);
            this. setting92Box.ResetText();
            pageName = client. GetSlice (92,1);
            this. setting92Box.SelectedText = pageName;
            }
            finally
            {
                this. suppressEvents=false;
            }
}
/// <summary>
/// Loads settings 93 to 98, all of them list positions. No control here is text, so none needs the
/// ResetText step.
/// </summary>
private void  PopulateSection5() {
            this. suppressEvents=true;
            try
            {
            string pageName = client. GetSlice (93,1);
            this. setting93Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (94,1);
            this. setting94Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (95,1);
            this. setting95Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (96,1);
            this. setting96Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (97,1);
            this. setting97Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (98,1);
            this. setting98Box.SelectedIndex = System.Convert.ToInt32(pageName);
            }
            finally
            {
                this. suppressEvents=false;
            }
}
/// <summary>
/// Loads settings 99 to 116. Settings 99 to 104 and 109 are text, and the rest are list positions.
/// OnTab2Click calls this every time that tab is opened, so whatever these controls showed is
/// replaced by the values GetSlice returns at that moment.
/// </summary>
private void  PopulateSection6() {
            this. suppressEvents=true;
            try
            {
            this. setting99Box.ResetText();
            string pageName = client. GetSlice (99,1);
            this. setting99Box.SelectedText = pageName;
            this. setting100Box.ResetText();
            pageName = client. GetSlice (100,1);
            this. setting100Box.SelectedText = pageName;
            this. setting101Box.ResetText();
            pageName = client. GetSlice (101,1);
            this. setting101Box.SelectedText = pageName;
            this. setting102Box.ResetText();
            pageName = client. GetSlice (102,1);
            this. setting102Box.SelectedText = pageName;
            this. setting103Box.ResetText();
            pageName = client. GetSlice (103,1);
            this. setting103Box.SelectedText = pageName;
            this. setting104Box.ResetText();
            pageName = client. GetSlice (104,1);
            this. setting104Box.SelectedText = pageName;
            pageName = client. GetSlice (105,1);
            this. setting105Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (106,1);
            this. setting106Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (107,1);
            this. setting107Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (108,1);
            this. setting108Box.SelectedIndex = System.Convert.ToInt32(pageName);
            this. setting109Box.ResetText();
            pageName = client. GetSlice (109,1);
            this. setting109Box.SelectedText = pageName;
pageName = client. GetSlice (110,1);
            this. setting110Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (111,1);
            this. setting111Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (112,1);
            this. setting112Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (113,1);
            this. setting113Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (114,1);
            this. setting114Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (115,1);
            this. setting115Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (116,1);
            this. setting116Box.SelectedIndex = System.Convert.ToInt32(pageName);
            }
            finally
            {
                this. suppressEvents=false;
            }
}
/// <summary>
/// Loads settings 117 to 121: three list positions, one text value and one decimal for a spin
/// control.
/// </summary>
private void  PopulateSection7() {
            this. suppressEvents=true;
            try
            {
            string pageName = client. GetSlice (117,1);
            this. setting117Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (118,1);
            this. setting118Box.SelectedIndex = System.Convert.ToInt32(pageName);
            this. setting119Box.ResetText();
            pageName = client. GetSlice (119,1);
            this. setting119Box.SelectedText = pageName;
pageName = client. GetSlice (120,1);
            this. setting120Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (121,1);
            // Convert.ToDecimal parses with the current culture. "1.5" reads as 1.5 where the
            // decimal separator is a period, but where it is a comma the period counts as a group
            // separator and the result is 15. A null slice yields 0.
            this. setting121Spin.Value = System.Convert.ToDecimal(pageName);
            }
            finally
            {
                this. suppressEvents=false;
            }
}
/// <summary>
/// Fills only section8Box, from setting 110. PopulateSection6 writes that same setting number into
/// setting110Box, so both controls show the one stored value each time they are loaded.
/// </summary>
private void  PopulateSection8() {
            this. suppressEvents=true;
            try
            {
// The string is parsed like the other list positions: "0" selects the first entry, and a
// non-integer slice throws before the control changes.
string pageName = client. GetSlice (110,1);
            this. section8Box.SelectedIndex = System.Convert.ToInt32(pageName);
            }
            finally
            {
                this. suppressEvents=false;
            }
}
/// <summary>
/// Reads setting 127 first, then 123 and 124, then the text setting 137. This order decides which
/// controls are already filled if one conversion throws partway through.
/// </summary>
private void  PopulateSection9() {
            this. suppressEvents=true;
            try
            {
            // If this first conversion fails, none of the four controls in this section is
            // touched.
            string pageName = client. GetSlice (127,1);
            this. setting127Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (123,1);
            this. setting123Box.SelectedIndex = System.Convert.ToInt32(pageName);
pageName = client. GetSlice (124,1);
            this. setting124Box.SelectedIndex = System.Convert.ToInt32(pageName);
            this. setting137Box.ResetText();
            pageName = client. GetSlice (137,1);
            this. setting137Box.SelectedText = pageName;
            }
            finally
            {
                this. suppressEvents=false;
            }
}
/// <summary>
/// Loads settings 141 to 144: one list position, two text values, then another list position.
/// </summary>
private void  PopulateSection10() {
            this. suppressEvents=true;
            try
            {
            string pageName = client. GetSlice (141,1);
            this. setting141Box.SelectedIndex = System.Convert.ToInt32(pageName);
            this. setting142Box.ResetText();
            pageName = client. GetSlice (142,1);
            this. setting142Box.SelectedText = pageName;
            this. setting143Box.ResetText();
            pageName = client. GetSlice (143,1);
            this. setting143Box.SelectedText = pageName;
pageName = client. GetSlice (144,1);
            this. setting144Box.SelectedIndex = System.Convert.ToInt32(pageName);
            }
            finally
            {
                this. suppressEvents=false;
            }
}
/// <summary>
/// Loads settings 145 to 151. The first four are decimals for spin controls: offset, frequency,
/// setting 147 and channel. After them come a list position, a text value and another list
/// position.
/// </summary>
private void  PopulateSection11() {
            this. suppressEvents=true;
            try
            {
string pageName = client. GetSlice (145,1);
            // The four spin assignments run in fetch order, 145 to 148. A failure at any one of
            // them skips every later control in this section, including the list at 149 and the
            // text at 150.
            this. offsetSpin.Value = System.Convert.ToDecimal(pageName);
pageName = client. GetSlice (146,1);
            this. frequencySpin.Value = System.Convert.ToDecimal(pageName);
pageName = client. GetSlice (147,1);
            this. setting147Spin.Value = System.Convert.ToDecimal(pageName);
pageName = client. GetSlice (148,1);
            this. channelSpin.Value = System.Convert.ToDecimal(pageName);
pageName = client. GetSlice (149,1);
            // Setting 149 is parsed with Convert.ToInt32 rather than ToDecimal. A slice such as
            // "1.0", which a spin control would accept, throws FormatException here.
            this. setting149Box.SelectedIndex = System.Convert.ToInt32(pageName);
            this. setting150Box.ResetText();
            pageName = client. GetSlice (150,1);
            this. setting150Box.SelectedText = pageName;
pageName = client. GetSlice (151,1);
            this. setting151Box.SelectedIndex = System.Convert.ToInt32(pageName);
            }
            finally
            {
                this. suppressEvents=false;
            }
}
/// <summary>
/// BringToFront moves tab1Panel to the top of its siblings' z-order, so it is the panel seen where
/// they overlap. PerformClick raises the first button's Click synchronously, so its handlers finish
/// before ResetTimeControls runs.
/// </summary>
private void  OnTab1Click (object sender, System.EventArgs e) {
            this. tab1Panel.BringToFront();
            // suppressEvents is not set around this click, so handlers that check the flag react
            // to it normally.
            this. firstTabButton.PerformClick();
ResetTimeControls();}
/// <summary>
/// The same steps run for the second tab. PopulateSection6 runs last, after the sub-button's click
/// handlers, so the values it loads for settings 99 to 116 are the ones left showing.
/// </summary>
private void  OnTab2Click (object sender, System.EventArgs e) {
            this. tab2Panel.BringToFront();
            this. firstSubTabButton.PerformClick();
PopulateSection6();}
/// <summary>
/// The same steps run for the third tab. PopulateSection9 then reloads settings 127, 123, 124 and
/// 137 after the lower button's click handlers have finished.
/// </summary>
private void  OnTab3Click (object sender, System.EventArgs e) {
            this. tab3Panel.BringToFront();
            this. firstLowerTabButton.PerformClick();
PopulateSection9();}
}

}
