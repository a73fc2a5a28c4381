/*
 * Fills the radio menu form's pages with values read from the radio and switches between those
 * pages. Each Load method raises suppressEvents, reads numbered items through connection.GetSlice,
 * converts each string into an index, a number or text for one control, and lowers the flag again
 * in a finally block. The tab click handlers bring one panel to the front, call a loader, and
 * restyle their row of tab buttons with highlightColor and dimColor, which LoadColorScheme takes
 * from the skin palette. On closing, SaveWindowPlacement commits the connection and stores the
 * window's position and size in the application settings.
 */
namespace RadioControl
{
    public partial class RadioMenuForm3 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the VFO page from menu items 73 to 88 on the radio, with suppressEvents held true
        /// throughout. An exception from a read or a conversion still resets it at the end.
        /// </summary>
        private void LoadVfoSettings()
        {
            // The flag is raised before any control is touched and only the finally block lowers
            // it, so any read added to this method, or any early return, has to stay inside the
            // try.
            suppressEvents = true;
            try
            {

            // ResetText clears the box first, because assigning SelectedText replaces only the
            // current selection; without the reset the read value could be inserted into the old
            // text instead of replacing it.
            combo95.ResetText();
            string value = connection.GetSlice(73, 1);
            combo95.SelectedText = value;
            combo94.ResetText();
            value = connection.GetSlice(74, 1);
            combo94.SelectedText = value;
            combo93.ResetText();
            value = connection.GetSlice(75, 1);
            combo93.SelectedText = value;
            combo60.ResetText();
            value = connection.GetSlice(76, 1);
            combo60.SelectedText = value;
            combo56.ResetText();
            value = connection.GetSlice(77, 1);
            combo56.SelectedText = value;
            combo55.ResetText();
            value = connection.GetSlice(78, 1);
            combo55.SelectedText = value;

            value = connection.GetSlice(79, 1);
            // These combos take the reading as a zero-based position, so "2" selects the third
            // entry. Non-numeric text makes Convert.ToInt32 throw FormatException, and a number at
            // or past the item count makes the SelectedIndex setter throw
            // ArgumentOutOfRangeException; either one ends the method and skips every later read.
            combo57.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(80, 1);
            combo61.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(81, 1);
            combo62.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(82, 1);
            combo63.SelectedIndex = System.Convert.ToInt32(value);

            // combo54 goes back to the text style of reading, between two runs of index reads, so
            // item 83 is shown as its raw string rather than as a list position.
            combo54.ResetText();
            value = connection.GetSlice(83, 1);
            combo54.SelectedText = value;
            value = connection.GetSlice(84, 1);
            combo98.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(85, 1);
            combo58.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(86, 1);
            combo59.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(87, 1);
            combo65.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(88, 1);
            combo64.SelectedIndex = System.Convert.ToInt32(value);

            }
            finally
            {
                suppressEvents = false;
            }
        }

        private void LoadSquelchSettings()
        {
            // Same guarded pattern as LoadVfoSettings, covering items 89 to 93.
            suppressEvents = true;
            try
            {
            string value = connection.GetSlice(89, 1);
            combo68.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(90, 1);
            combo69.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(91, 1);
            combo67.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(92, 1);
            combo66.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(93, 1);
            // ToDecimal parses with the current culture, and the NumericUpDown Value setter throws
            // ArgumentOutOfRangeException if the result falls outside the control's Minimum to
            // Maximum range.
            numeric1.Value = System.Convert.ToDecimal(value);
            }
            finally
            {
                suppressEvents = false;
            }
        }

        private void LoadToneSettings()
        {
            // Same guarded pattern for items 94 to 96, all of them read as list positions.
            suppressEvents = true;
            try
            {
            string value = connection.GetSlice(94, 1);
            combo101.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(95, 1);
            combo71.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(96, 1);
            combo70.SelectedIndex = System.Convert.ToInt32(value);
            }
            finally
            {
                suppressEvents = false;
            }
        }

        private void LoadMemorySettings()
        {
            // Same guarded pattern for items 97 to 102: four list positions, then two text values.
            suppressEvents = true;
            try
            {
            string value = connection.GetSlice(97, 1);
            combo72.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(98, 1);
            combo100.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(99, 1);
            combo99.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(100, 1);
            combo75.SelectedIndex = System.Convert.ToInt32(value);

            combo74.ResetText();
            value = connection.GetSlice(101, 1);
            // combo74 gets the whole Text property set, while combo73 below has its reading
            // inserted through SelectedText after the reset.
            combo74.Text = value;
            combo73.ResetText();
            value = connection.GetSlice(102, 1);
            combo73.SelectedText = value;
            }
            finally
            {
                suppressEvents = false;
            }
        }

        private void LoadLevelSettings()
        {
            // Same guarded pattern for items 103 to 113, mixing numeric boxes and list positions.
            suppressEvents = true;
            try
            {
            string value = connection.GetSlice(103, 1);
            numeric4.Value = System.Convert.ToDecimal(value);
            value = connection.GetSlice(104, 1);
            combo104.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(105, 1);
            numeric9.Value = System.Convert.ToDecimal(value);
            value = connection.GetSlice(106, 1);
            numeric8.Value = System.Convert.ToDecimal(value);
            value = connection.GetSlice(107, 1);
            numeric2.Value = System.Convert.ToDecimal(value);
            value = connection.GetSlice(108, 1);
            numeric7.Value = System.Convert.ToDecimal(value);
            value = connection.GetSlice(109, 1);
            numeric6.Value = System.Convert.ToDecimal(value);
            value = connection.GetSlice(110, 1);
            // This reading goes through ToInt32 and is widened to decimal implicitly, so "7" gives
            // 7m, but text with a fraction such as "1.5" throws FormatException here, where the
            // ToDecimal lines above would accept it.
            numeric3.Value = System.Convert.ToInt32(value);
            value = connection.GetSlice(111, 1);
            numeric5.Value = System.Convert.ToInt32(value);
            value = connection.GetSlice(112, 1);
            combo77.SelectedIndex = System.Convert.ToInt32(value);
            value = connection.GetSlice(113, 1);
            combo76.SelectedIndex = System.Convert.ToInt32(value);
            }
            finally
            {
                suppressEvents = false;
            }
        }

        private void OnVfoTabClick(object sender, System.EventArgs e)
        {
            // BringToFront raises panel1 above its siblings so that it is the panel on view.
            // PerformClick then raises button5's Click event as if the user had pressed it, and
            // only after that does LoadFirstGroup run.
            panel1.BringToFront();
            button5.PerformClick();
            LoadFirstGroup();
        }

        private void OnSquelchTabClick(object sender, System.EventArgs e)
        {
            panel9.BringToFront();
            button7.PerformClick();
            // This handler refills through LoadVfoSettings, the same loader OnLevelTabClick calls,
            // so items 73 to 88 are read again on every click.
            LoadVfoSettings();
        }

        private void OnToneTabClick(object sender, System.EventArgs e)
        {
            panel11.BringToFront();
            button9.PerformClick();
            LoadToneSettings();
        }

        private void OnModeTabClick(object sender, System.EventArgs e)
        {
            panel2.BringToFront();
            // The loader runs before the buttons are restyled, so if it throws, the panel has
            // already changed but the previously highlighted button still looks selected.
            LoadFirstGroup();

            // Exactly one of button1 to button5 gets highlightColor with the Standard style, and
            // the other four get dimColor with Popup. The four handlers below repeat this with the
            // highlight moved, so adding a button to this row means updating all five handlers.
            button5.ForeColor = highlightColor;
            button5.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            button4.ForeColor = dimColor;
            button4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button3.ForeColor = dimColor;
            button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button2.ForeColor = dimColor;
            button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button1.ForeColor = dimColor;
            button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void OnFunctionTabClick(object sender, System.EventArgs e)
        {
            panel3.BringToFront();
            // Same pattern, with button4 highlighted once LoadSecondGroup returns.
            LoadSecondGroup();

            button5.ForeColor = dimColor;
            button5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button4.ForeColor = highlightColor;
            button4.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            button3.ForeColor = dimColor;
            button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button2.ForeColor = dimColor;
            button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button1.ForeColor = dimColor;
            button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void OnScanTabClick(object sender, System.EventArgs e)
        {
            panel4.BringToFront();
            // Same pattern, with button3 highlighted once LoadThirdGroup returns.
            LoadThirdGroup();

            button5.ForeColor = dimColor;
            button5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button4.ForeColor = dimColor;
            button4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button3.ForeColor = highlightColor;
            button3.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            button2.ForeColor = dimColor;
            button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button1.ForeColor = dimColor;
            button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void OnMemoryTabClick(object sender, System.EventArgs e)
        {
            panel5.BringToFront();
            // Same pattern, with button2 highlighted once LoadFourthGroup returns.
            LoadFourthGroup();

            button5.ForeColor = dimColor;
            button5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button4.ForeColor = dimColor;
            button4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button3.ForeColor = dimColor;
            button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button2.ForeColor = highlightColor;
            button2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            button1.ForeColor = dimColor;
            button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void OnSettingsTabClick(object sender, System.EventArgs e)
        {
            panel6.BringToFront();
            // Same pattern, with button1 highlighted once LoadFifthGroup returns.
            LoadFifthGroup();

            button5.ForeColor = dimColor;
            button5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button4.ForeColor = dimColor;
            button4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button3.ForeColor = dimColor;
            button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button2.ForeColor = dimColor;
            button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button1.ForeColor = highlightColor;
            button1.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        }

        /// <summary>
        /// Empty body, so raising this event changes nothing on the form.
        /// </summary>
        private void OnPlaceholderClickOne(object sender, System.EventArgs e)
        {
        }

        private void OnPlaceholderClickTwo(object sender, System.EventArgs e)
        {
        }

        private void OnLevelTabClick(object sender, System.EventArgs e)
        {
            panel7.BringToFront();
            LoadVfoSettings();

            // button7 and button6 form a two-button row that is styled the same way as button1 to
            // button5, with one highlighted and the other dimmed.
            button7.ForeColor = highlightColor;
            button7.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            button6.ForeColor = dimColor;
            button6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void OnMeterTabClick(object sender, System.EventArgs e)
        {
            panel8.BringToFront();
            // LoadSquelchSettings reads items 89 to 93 again on every click, so the controls show
            // the radio's current values instead of any edits left unsaved.
            LoadSquelchSettings();

            button7.ForeColor = dimColor;
            button7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button6.ForeColor = highlightColor;
            button6.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        }

        private void OnPlaceholderClickThree(object sender, System.EventArgs e)
        {
        }

        private void OnCallTabClick(object sender, System.EventArgs e)
        {
            panel10.BringToFront();
            LoadToneSettings();

            // button9, button10 and button11 form a three-button row, and each of its three
            // handlers leaves only its own button in highlightColor.
            button9.ForeColor = highlightColor;
            button9.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            button10.ForeColor = dimColor;
            button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button11.ForeColor = dimColor;
            button11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void OnDisplayTabClick(object sender, System.EventArgs e)
        {
            panel13.BringToFront();
            // LoadLevelSettings reads all eleven items from 103 to 113 before the row is restyled.
            LoadLevelSettings();

            button9.ForeColor = dimColor;
            button9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button10.ForeColor = dimColor;
            button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button11.ForeColor = highlightColor;
            button11.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        }

        private void OnMiscTabClick(object sender, System.EventArgs e)
        {
            panel12.BringToFront();
            LoadMemorySettings();

            button9.ForeColor = dimColor;
            button9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            button10.ForeColor = highlightColor;
            button10.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            button11.ForeColor = dimColor;
            button11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void OnBannerOneClick(object sender, System.EventArgs e)
        {
            // All three banner handlers only raise panel15; they load nothing and leave every tab
            // button's style as it was.
            panel15.BringToFront();
        }

        private void OnBannerTwoClick(object sender, System.EventArgs e)
        {
            panel15.BringToFront();
        }

        private void OnBannerThreeClick(object sender, System.EventArgs e)
        {
            panel15.BringToFront();
        }

        private void SaveWindowPlacement(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Commit runs before anything else, so if it throws, none of the window placement
            // below is saved.
            connection.Commit();

            // A minimized window reports an off-screen location and its minimized size, so
            // restoring it to Normal first makes the stored X, Y, width and height describe a
            // window that can be reopened where it was.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }

            ElmeLix.Properties.Settings.Default.YaesuRadioMenuXPosition = this.Location.X;
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuYPosition = this.Location.Y;
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuWidth = this.Width;
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuHeight = this.Height;
            // Save writes the four settings out; without it the assignments above live only in
            // memory and are lost when the program exits.
            ElmeLix.Properties.Settings.Default.Save();
        }

        private void LoadColorScheme(object sender, System.EventArgs e)
        {
            System.Drawing.Color[] colors = new System.Drawing.Color[4];
            // GetSkinColors replaces the array created above. Only its first two entries are used,
            // so the returned array must hold at least two colors or the indexing throws
            // IndexOutOfRangeException.
            colors = SkinPalette.GetSkinColors(panel14);
            highlightColor = colors[0];
            dimColor = colors[1];
        }

        protected override void Dispose(bool disposing)
        {
            // Standard Windows Forms pattern: the components container is released only on an
            // explicit Dispose call, not from a finalizer, and the base class is always disposed
            // last.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
