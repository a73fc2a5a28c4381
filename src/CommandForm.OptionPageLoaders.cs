/*
 * Loads device settings into the option pages of the command form and switches which page is
 * shown. Each Load method reads a fixed run of menu items from deviceLink, one GetSlice call per
 * item, and writes each value into one control: as free text in a combo box, as a combo box index,
 * or as a NumericUpDown value. Every loader shares the suppressEvents flag, raising it for the
 * whole read and lowering it in a finally block. The panel handlers bring a panel to the front and
 * then load its values. The highlight handlers also restyle seven tab buttons so only the chosen
 * one looks active.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class CommandForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the general page from menu items 61 to 74, read one at a time in order; any read
        /// that throws stops the rest, and suppressEvents is still set back to false.
        /// </summary>
        private void LoadGeneralOptions()
        {
            // Raised first so the SelectedIndex and SelectedText changes below are not taken as
            // user edits; every loader clears it again when it ends, even if a read throws.
            suppressEvents = true;
            try
            {
            // Free-text items are written by clearing the box first and then setting SelectedText.
            // Because the box is empty at that point, it ends up holding only the read value.
            // Without the reset, the value would be spliced into whatever text and selection the
            // box already had.
            ComboBox68.ResetText();
            string e = deviceLink.GetSlice(61, 1);
            ComboBox68.SelectedText = e;
            ComboBox64.ResetText();
            e = deviceLink.GetSlice(62, 1);
            ComboBox64.SelectedText = e;
            ComboBox63.ResetText();
            e = deviceLink.GetSlice(63, 1);
            ComboBox63.SelectedText = e;
            e = deviceLink.GetSlice(64, 1);
            // Index items must be whole numbers within the box's item range. Convert.ToInt32
            // throws FormatException on text such as "a", and an index past the last item (for
            // example 4 in a four-item list) throws ArgumentOutOfRangeException. Either one ends
            // the load at this line. A value of -1 clears the selection.
            ComboBox59.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(65, 1);
            ComboBox72.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(66, 1);
            ComboBox65.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(67, 1);
            ComboBox69.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(68, 1);
            ComboBox70.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(69, 1);
            ComboBox71.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(70, 1);
            ComboBox66.SelectedIndex = System.Convert.ToInt32(e);
            ComboBox62.ResetText();
            e = deviceLink.GetSlice(71, 1);
            ComboBox62.SelectedText = e;
            e = deviceLink.GetSlice(72, 1);
            ComboBox60.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(73, 1);
            ComboBox67.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(74, 1);
            ComboBox61.SelectedIndex = System.Convert.ToInt32(e);
            }
            finally
            {
                // The exception itself is not caught here, so it still reaches the caller, but
                // only after the flag is lowered.
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Reads items 75 to 79 in order. Items 75 to 78 go in as indexes into ComboBox77 down to
        /// ComboBox74, and item 79 goes in as free text for ComboBox73.
        /// </summary>
        private void LoadDisplayOptions()
        {
            suppressEvents = true;
            try
            {
            string e = deviceLink.GetSlice(75, 1);
            ComboBox77.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(76, 1);
            ComboBox76.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(77, 1);
            ComboBox75.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(78, 1);
            ComboBox74.SelectedIndex = System.Convert.ToInt32(e);
            // Same clear-then-insert pattern as the other free-text boxes, so ComboBox73 shows
            // only item 79.
            ComboBox73.ResetText();
            e = deviceLink.GetSlice(79, 1);
            ComboBox73.SelectedText = e;
            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Reads items 80 to 85, all as indexes, into ComboBox83 down to ComboBox78. A bad value at
        /// any item means no later item is read, and the boxes after it keep their old selections.
        /// </summary>
        private void LoadAudioOptions()
        {
            suppressEvents = true;
            try
            {
            string e = deviceLink.GetSlice(80, 1);
            ComboBox83.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(81, 1);
            ComboBox82.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(82, 1);
            ComboBox81.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(83, 1);
            ComboBox80.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(84, 1);
            ComboBox79.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(85, 1);
            ComboBox78.SelectedIndex = System.Convert.ToInt32(e);
            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Reads items 86 to 102 in order. Items 86, 87, 88 and 94 are free text, and the rest are
        /// indexes. Control numbers do not follow item order (item 97 goes to ComboBox101 and item
        /// 98 to ComboBox84), so match each item to its control by reading the pair.
        /// </summary>
        private void LoadNetworkOptions()
        {
            suppressEvents = true;
            try
            {
            ComboBox93.ResetText();
            string e = deviceLink.GetSlice(86, 1);
            ComboBox93.SelectedText = e;
            ComboBox88.ResetText();
            e = deviceLink.GetSlice(87, 1);
            ComboBox88.SelectedText = e;
            ComboBox87.ResetText();
            e = deviceLink.GetSlice(88, 1);
            ComboBox87.SelectedText = e;
            e = deviceLink.GetSlice(89, 1);
            ComboBox89.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(90, 1);
            ComboBox94.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(91, 1);
            ComboBox95.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(92, 1);
            ComboBox96.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(93, 1);
            ComboBox90.SelectedIndex = System.Convert.ToInt32(e);
            // Item 94 is the only free-text value in the middle of the index run. Like the others,
            // it is cleared before insertion.
            ComboBox85.ResetText();
            e = deviceLink.GetSlice(94, 1);
            ComboBox85.SelectedText = e;
            e = deviceLink.GetSlice(95, 1);
            ComboBox91.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(96, 1);
            ComboBox92.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(97, 1);
            ComboBox101.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(98, 1);
            ComboBox84.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(99, 1);
            ComboBox100.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(100, 1);
            ComboBox86.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(101, 1);
            ComboBox98.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(102, 1);
            ComboBox97.SelectedIndex = System.Convert.ToInt32(e);
            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Reads items 103 to 109. Items 103 to 106 and 108 are indexes, item 107 is free text for
        /// ComboBox103, and item 109 is the only numeric value, set last.
        /// </summary>
        private void LoadInputOptions()
        {
            suppressEvents = true;
            try
            {
            string e = deviceLink.GetSlice(103, 1);
            ComboBox104.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(104, 1);
            ComboBox105.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(105, 1);
            ComboBox107.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(106, 1);
            ComboBox106.SelectedIndex = System.Convert.ToInt32(e);
            ComboBox103.ResetText();
            e = deviceLink.GetSlice(107, 1);
            ComboBox103.SelectedText = e;
            e = deviceLink.GetSlice(108, 1);
            ComboBox102.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(109, 1);
            // Convert.ToDecimal parses with the current culture, so whether "1.5" or "1,5" is
            // accepted depends on the machine's decimal separator. NumericUpDown01 throws
            // ArgumentOutOfRangeException for any value outside its Minimum to Maximum range.
            NumericUpDown01.Value = System.Convert.ToDecimal(e);
            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Reads the single item 110 as an index into ComboBox99. Any failure leaves the box's old
        /// selection in place.
        /// </summary>
        private void LoadPrinterOptions()
        {
            suppressEvents = true;
            try
            {
            string e = deviceLink.GetSlice(110, 1);
            ComboBox99.SelectedIndex = System.Convert.ToInt32(e);
            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Reads items 111 to 115 as indexes into ComboBox113 down to ComboBox109. It then reads
        /// item 128 as free text, so items 116 to 127 are not read by this method.
        /// </summary>
        private void LoadStorageOptions()
        {
            suppressEvents = true;
            try
            {
            string e = deviceLink.GetSlice(111, 1);
            ComboBox113.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(112, 1);
            ComboBox112.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(113, 1);
            ComboBox111.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(114, 1);
            ComboBox110.SelectedIndex = System.Convert.ToInt32(e);
            e = deviceLink.GetSlice(115, 1);
            ComboBox109.SelectedIndex = System.Convert.ToInt32(e);
            // The item number jumps from 115 to 128 here; keep that pairing if entries are added
            // or moved.
            ComboBox108.ResetText();
            e = deviceLink.GetSlice(128, 1);
            ComboBox108.SelectedText = e;
            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Reads items 129 to 133. Items 129 and 133 are indexes for ComboBox118 and ComboBox114.
        /// Items 130 to 132 are free text for ComboBox117, ComboBox116 and ComboBox115, each
        /// cleared before insertion.
        /// </summary>
        private void LoadSecurityOptions()
        {
            suppressEvents = true;
            try
            {
            string e = deviceLink.GetSlice(129, 1);
            ComboBox118.SelectedIndex = System.Convert.ToInt32(e);
            ComboBox117.ResetText();
            e = deviceLink.GetSlice(130, 1);
            ComboBox117.SelectedText = e;
            ComboBox116.ResetText();
            e = deviceLink.GetSlice(131, 1);
            ComboBox116.SelectedText = e;
            ComboBox115.ResetText();
            e = deviceLink.GetSlice(132, 1);
            ComboBox115.SelectedText = e;
            e = deviceLink.GetSlice(133, 1);
            ComboBox114.SelectedIndex = System.Convert.ToInt32(e);
            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Reads items 134 to 140. The first four are numeric values set on NumericUpDown05, 04, 02
        /// and 03 in that order. Items 138 and 140 are indexes, and item 139 is free text for
        /// ComboBox120.
        /// </summary>
        private void LoadTimingOptions()
        {
            suppressEvents = true;
            try
            {
            string e = deviceLink.GetSlice(134, 1);
            // Each numeric value must lie inside that control's Minimum to Maximum range, or the
            // setter throws and the remaining timing items are not read.
            NumericUpDown05.Value = System.Convert.ToDecimal(e);
            e = deviceLink.GetSlice(135, 1);
            NumericUpDown04.Value = System.Convert.ToDecimal(e);
            e = deviceLink.GetSlice(136, 1);
            NumericUpDown02.Value = System.Convert.ToDecimal(e);
            e = deviceLink.GetSlice(137, 1);
            NumericUpDown03.Value = System.Convert.ToDecimal(e);
            e = deviceLink.GetSlice(138, 1);
            ComboBox121.SelectedIndex = System.Convert.ToInt32(e);
            ComboBox120.ResetText();
            e = deviceLink.GetSlice(139, 1);
            ComboBox120.SelectedText = e;
            e = deviceLink.GetSlice(140, 1);
            ComboBox119.SelectedIndex = System.Convert.ToInt32(e);
            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Panel02 is raised first. Button10's Click handlers then run synchronously through
        /// PerformClick, and only after they return is LoadGroupOneSettings called. PerformClick
        /// raises no Click when Button10 cannot be selected, for example when it is disabled or
        /// hidden.
        /// </summary>
        private void OpenGeneralPanel(object sender, System.EventArgs e)
        {
            Panel02.BringToFront();
            Button10.PerformClick();
            LoadGroupOneSettings();
        }

        /// <summary>
        /// Same order as the general panel: raise Panel13, then click Button13 synchronously, then
        /// fill the page from items 86 to 102. A failed read leaves the panel raised with partly
        /// updated boxes.
        /// </summary>
        private void OpenNetworkPanel(object sender, System.EventArgs e)
        {
            Panel13.BringToFront();
            Button13.PerformClick();
            LoadNetworkOptions();
        }

        /// <summary>
        /// Raises Panel15, clicks Button15, then fills the page from items 111 to 115 and 128
        /// through LoadStorageOptions.
        /// </summary>
        private void OpenStoragePanel(object sender, System.EventArgs e)
        {
            Panel15.BringToFront();
            Button15.PerformClick();
            LoadStorageOptions();
        }

        /// <summary>
        /// Panel03 is raised and LoadGroupOneSettings runs before any restyling. If loading throws,
        /// the exception leaves the handler and the buttons keep their previous styles. Otherwise
        /// Button10 gets PrimaryColor with Standard style, while Button04 to Button09 get
        /// SecondaryColor with Popup.
        /// </summary>
        private void HighlightButtonOne(object sender, System.EventArgs e)
        {
            Panel03.BringToFront();
            LoadGroupOneSettings();
            Button10.ForeColor = PrimaryColor;
            Button10.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            Button09.ForeColor = SecondaryColor;
            Button09.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button08.ForeColor = SecondaryColor;
            Button08.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button07.ForeColor = SecondaryColor;
            Button07.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button06.ForeColor = SecondaryColor;
            Button06.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button05.ForeColor = SecondaryColor;
            Button05.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button04.ForeColor = SecondaryColor;
            Button04.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        /// <summary>
        /// Same pattern as the first highlight handler, with Panel04 and LoadGroupTwoSettings.
        /// Button09 is the active button, and the other six get SecondaryColor and Popup.
        /// </summary>
        private void HighlightButtonTwo(object sender, System.EventArgs e)
        {
            Panel04.BringToFront();
            LoadGroupTwoSettings();
            Button10.ForeColor = SecondaryColor;
            Button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button09.ForeColor = PrimaryColor;
            Button09.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            Button08.ForeColor = SecondaryColor;
            Button08.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button07.ForeColor = SecondaryColor;
            Button07.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button06.ForeColor = SecondaryColor;
            Button06.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button05.ForeColor = SecondaryColor;
            Button05.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button04.ForeColor = SecondaryColor;
            Button04.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        /// <summary>
        /// Raises Panel05 and calls LoadGroupThreeSettings before restyling. Button08 becomes the
        /// active button.
        /// </summary>
        private void HighlightButtonThree(object sender, System.EventArgs e)
        {
            Panel05.BringToFront();
            LoadGroupThreeSettings();
            Button10.ForeColor = SecondaryColor;
            Button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button09.ForeColor = SecondaryColor;
            Button09.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button08.ForeColor = PrimaryColor;
            Button08.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            Button07.ForeColor = SecondaryColor;
            Button07.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button06.ForeColor = SecondaryColor;
            Button06.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button05.ForeColor = SecondaryColor;
            Button05.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button04.ForeColor = SecondaryColor;
            Button04.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        /// <summary>
        /// Raises Panel06 and calls LoadGroupFourSettings before restyling. Button07 becomes the
        /// active button, and the rest are reset to the inactive look.
        /// </summary>
        private void HighlightButtonFour(object sender, System.EventArgs e)
        {
            Panel06.BringToFront();
            LoadGroupFourSettings();
            Button10.ForeColor = SecondaryColor;
            Button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button09.ForeColor = SecondaryColor;
            Button09.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button08.ForeColor = SecondaryColor;
            Button08.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button07.ForeColor = PrimaryColor;
            Button07.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            Button06.ForeColor = SecondaryColor;
            Button06.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button05.ForeColor = SecondaryColor;
            Button05.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button04.ForeColor = SecondaryColor;
            Button04.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        /// <summary>
        /// Panel07 is filled by LoadGeneralOptions (items 61 to 74) before restyling, so a bad item
        /// there skips the button update. Button06 becomes the active button.
        /// </summary>
        private void HighlightButtonFive(object sender, System.EventArgs e)
        {
            Panel07.BringToFront();
            LoadGeneralOptions();
            Button10.ForeColor = SecondaryColor;
            Button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button09.ForeColor = SecondaryColor;
            Button09.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button08.ForeColor = SecondaryColor;
            Button08.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button07.ForeColor = SecondaryColor;
            Button07.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button06.ForeColor = PrimaryColor;
            Button06.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            Button05.ForeColor = SecondaryColor;
            Button05.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button04.ForeColor = SecondaryColor;
            Button04.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }
    }
}
