/*
 * Copies settings read from the device into the form's controls, with one method per panel, and
 * switches which panel and which of five header buttons look active. Each Apply method raises
 * suppressEvents, then reads a fixed run of menu numbers in ascending order with
 * device.ReadMenuValue(n, 1). Each reply goes to a combo box as text, to a combo box as a
 * SelectedIndex, or to a NumericUpDown as its Value. Reads and writes alternate, so if a read or
 * conversion fails, earlier controls are already updated, later ones are untouched, and the
 * exception leaves the method. The tab handlers bring a panel to the front, click a button in code
 * and then call a fill or defaults method.
 */
namespace RadioControl
{
    public partial class ConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills panel one from menus 36 through 51, one control per menu number. Free-text combos
        /// get the reply string as it is, and list combos treat it as a zero-based item index.
        /// </summary>
        private void ApplyPanelOneTexts()
        {
            // Raised for the whole fill so that handlers checking suppressEvents can tell these
            // assignments from user edits; the finally below clears it even when a read throws.
            suppressEvents = true;
            try
            {
            // ResetText empties the combo first, so the SelectedText assignment that follows
            // becomes the whole text. Without it, the reply could be spliced into whatever the box
            // showed before.
            comboBox095.ResetText();
            // Every call in this file passes 1 as the second argument. Within a panel, the first
            // argument rises with each control filled.
            string value = device.ReadMenuValue(36, 1);
            comboBox095.SelectedText = value;
            comboBox094.ResetText();
            value = device.ReadMenuValue(37, 1);
            comboBox094.SelectedText = value;
            comboBox093.ResetText();
            value = device.ReadMenuValue(38, 1);
            comboBox093.SelectedText = value;
            comboBox031.ResetText();
            value = device.ReadMenuValue(39, 1);
            comboBox031.SelectedText = value;
            comboBox029.ResetText();
            value = device.ReadMenuValue(40, 1);
            comboBox029.SelectedText = value;
            comboBox028.ResetText();
            value = device.ReadMenuValue(41, 1);
            comboBox028.SelectedText = value;
            // From here some menus hold an index rather than text, so a reply of "2" selects the
            // third item. Convert.ToInt32 throws FormatException on non-numeric text. An index at
            // or past the item count makes SelectedIndex throw ArgumentOutOfRangeException. Either
            // one stops the fill at that control.
            value = device.ReadMenuValue(42, 1);
            comboBox030.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(43, 1);
            comboBox032.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(44, 1);
            comboBox033.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(45, 1);
            comboBox034.SelectedIndex = System.Convert.ToInt32(value);
            // Text combos and index combos are interleaved, so each control's write style has to
            // stay matched to the form its menu value arrives in.
            comboBox025.ResetText();
            value = device.ReadMenuValue(46, 1);
            comboBox025.SelectedText = value;
            comboBox106.ResetText();
            value = device.ReadMenuValue(47, 1);
            comboBox106.SelectedText = value;
            value = device.ReadMenuValue(48, 1);
            comboBox118.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(49, 1);
            comboBox024.SelectedIndex = System.Convert.ToInt32(value);
            comboBox026.ResetText();
            value = device.ReadMenuValue(50, 1);
            comboBox026.SelectedText = value;
            value = device.ReadMenuValue(51, 1);
            comboBox027.SelectedIndex = System.Convert.ToInt32(value);
            }
            finally
            {
                // The flag is set to false rather than restored to its earlier value. A caller
                // that had already raised suppressEvents finds it cleared when this returns, and
                // the same holds for every Apply method here.
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Fills panel two from menus 57 through 73 and then 75. Six text combos come first, then
        /// index combos, with comboBox108 the one text combo among them.
        /// </summary>
        private void ApplyPanelTwoTexts()
        {
            suppressEvents = true;
            try
            {
            comboBox092.ResetText();
            string value = device.ReadMenuValue(57, 1);
            comboBox092.SelectedText = value;
            comboBox091.ResetText();
            value = device.ReadMenuValue(58, 1);
            comboBox091.SelectedText = value;
            comboBox090.ResetText();
            value = device.ReadMenuValue(59, 1);
            comboBox090.SelectedText = value;
            comboBox044.ResetText();
            value = device.ReadMenuValue(60, 1);
            comboBox044.SelectedText = value;
            comboBox041.ResetText();
            value = device.ReadMenuValue(61, 1);
            comboBox041.SelectedText = value;
            comboBox040.ResetText();
            value = device.ReadMenuValue(62, 1);
            comboBox040.SelectedText = value;
            value = device.ReadMenuValue(63, 1);
            comboBox042.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(64, 1);
            comboBox045.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(65, 1);
            comboBox046.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(66, 1);
            comboBox047.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(67, 1);
            comboBox037.SelectedIndex = System.Convert.ToInt32(value);
            comboBox108.ResetText();
            value = device.ReadMenuValue(68, 1);
            comboBox108.SelectedText = value;
            value = device.ReadMenuValue(69, 1);
            comboBox036.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(70, 1);
            comboBox043.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(71, 1);
            comboBox038.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(72, 1);
            comboBox107.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(73, 1);
            comboBox039.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(75, 1);
            comboBox035.SelectedIndex = System.Convert.ToInt32(value);

            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Fills panel three from menus 77 through 89, then 91 and 92. The first six combos take
        /// text and the remaining nine take an item index.
        /// </summary>
        private void ApplyPanelThreeTexts()
        {
            suppressEvents = true;
            try
            {
            comboBox098.ResetText();
            string value = device.ReadMenuValue(77, 1);
            comboBox098.SelectedText = value;
            comboBox097.ResetText();
            value = device.ReadMenuValue(78, 1);
            comboBox097.SelectedText = value;
            comboBox096.ResetText();
            value = device.ReadMenuValue(79, 1);
            comboBox096.SelectedText = value;
            comboBox054.ResetText();
            value = device.ReadMenuValue(80, 1);
            comboBox054.SelectedText = value;
            comboBox051.ResetText();
            value = device.ReadMenuValue(81, 1);
            comboBox051.SelectedText = value;
            comboBox050.ResetText();
            value = device.ReadMenuValue(82, 1);
            comboBox050.SelectedText = value;
            value = device.ReadMenuValue(83, 1);
            comboBox052.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(84, 1);
            comboBox055.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(85, 1);
            comboBox056.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(86, 1);
            comboBox057.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(87, 1);
            comboBox049.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(88, 1);
            comboBox110.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(89, 1);
            comboBox109.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(91, 1);
            comboBox053.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(92, 1);
            comboBox048.SelectedIndex = System.Convert.ToInt32(value);

            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Fills panel four from menus 94 through 106 and 108 through 113. Eight combos take text,
        /// including comboBox059 and comboBox111 midway, and the other eleven take an item index.
        /// </summary>
        private void ApplyPanelFourTexts()
        {
            suppressEvents = true;
            try
            {
            comboBox101.ResetText();
            string value = device.ReadMenuValue(94, 1);
            comboBox101.SelectedText = value;
            comboBox100.ResetText();
            value = device.ReadMenuValue(95, 1);
            comboBox100.SelectedText = value;
            comboBox099.ResetText();
            value = device.ReadMenuValue(96, 1);
            comboBox099.SelectedText = value;
            comboBox065.ResetText();
            value = device.ReadMenuValue(97, 1);
            comboBox065.SelectedText = value;
            comboBox061.ResetText();
            value = device.ReadMenuValue(98, 1);
            comboBox061.SelectedText = value;
            comboBox060.ResetText();
            value = device.ReadMenuValue(99, 1);
            comboBox060.SelectedText = value;
            value = device.ReadMenuValue(100, 1);
            comboBox062.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(101, 1);
            comboBox066.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(102, 1);
            comboBox067.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(103, 1);
            comboBox068.SelectedIndex = System.Convert.ToInt32(value);
            comboBox059.ResetText();
            value = device.ReadMenuValue(104, 1);
            comboBox059.SelectedText = value;
            comboBox111.ResetText();
            value = device.ReadMenuValue(105, 1);
            comboBox111.SelectedText = value;
            value = device.ReadMenuValue(106, 1);
            comboBox112.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(108, 1);
            comboBox063.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(109, 1);
            comboBox064.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(110, 1);
            comboBox058.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(111, 1);
            comboBox071.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(112, 1);
            comboBox070.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(113, 1);
            comboBox069.SelectedIndex = System.Convert.ToInt32(value);

            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Fills panel five from menus 114 to 118, setting four index combos and then one
        /// NumericUpDown.
        /// </summary>
        private void ApplyPanelFiveValues()
        {
            suppressEvents = true;
            try
            {
            string value = device.ReadMenuValue(114, 1);
            comboBox074.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(115, 1);
            comboBox075.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(116, 1);
            comboBox073.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(117, 1);
            comboBox072.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(118, 1);
            // Convert.ToDecimal parses the reply with the current culture, so "25" becomes 25m.
            // Empty or non-numeric text throws FormatException. A number outside
            // numericUpDown001's Minimum to Maximum range makes the Value setter throw
            // ArgumentOutOfRangeException.
            numericUpDown001.Value = System.Convert.ToDecimal(value);

            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Fills panel six from menus 119 to 122, setting three index combos and then one text
        /// combo.
        /// </summary>
        private void ApplyPanelSixTexts()
        {
            suppressEvents = true;
            try
            {
            string value = device.ReadMenuValue(119, 1);
            comboBox116.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(120, 1);
            comboBox077.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(121, 1);
            comboBox115.SelectedIndex = System.Convert.ToInt32(value);
            comboBox076.ResetText();
            value = device.ReadMenuValue(122, 1);
            comboBox076.SelectedText = value;

            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Fills panel seven from menus 124 to 129, setting four index combos and then two text
        /// combos.
        /// </summary>
        private void ApplyPanelSevenTexts()
        {
            suppressEvents = true;
            try
            {
            string value = device.ReadMenuValue(124, 1);
            comboBox078.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(125, 1);
            comboBox114.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(126, 1);
            comboBox113.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(127, 1);
            comboBox081.SelectedIndex = System.Convert.ToInt32(value);
            comboBox080.ResetText();
            value = device.ReadMenuValue(128, 1);
            comboBox080.SelectedText = value;
            comboBox079.ResetText();
            value = device.ReadMenuValue(129, 1);
            comboBox079.SelectedText = value;

            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Fills panel eight from menus 130 to 135. The first four replies go into NumericUpDowns,
        /// so each must parse as a decimal inside that control's range, and the last two are combo
        /// item indexes.
        /// </summary>
        private void ApplyPanelEightValues()
        {
            suppressEvents = true;
            try
            {
            // Replies for channelUpDown, bandUpDown, numericUpDown002 and memoryUpDown all go
            // through Convert.ToDecimal. A failure at any one of them leaves that control and the
            // ones after it showing their old values.
            string value = device.ReadMenuValue(130, 1);
            channelUpDown.Value = System.Convert.ToDecimal(value);
            value = device.ReadMenuValue(131, 1);
            bandUpDown.Value = System.Convert.ToDecimal(value);
            value = device.ReadMenuValue(132, 1);
            numericUpDown002.Value = System.Convert.ToDecimal(value);
            value = device.ReadMenuValue(133, 1);
            memoryUpDown.Value = System.Convert.ToDecimal(value);
            value = device.ReadMenuValue(134, 1);
            comboBox083.SelectedIndex = System.Convert.ToInt32(value);
            value = device.ReadMenuValue(135, 1);
            comboBox082.SelectedIndex = System.Convert.ToInt32(value);

            }
            finally
            {
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Runs when the first tab is selected. It puts panelHeader above its sibling controls,
        /// raises AlphaButton's Click as if the user had pressed it, and then applies the first
        /// defaults.
        /// </summary>
        private void OnFirstTabSelected(object sender, System.EventArgs e)
        {
            panelHeader.BringToFront();
            // PerformClick runs whatever handlers are attached to AlphaButton's Click event, and
            // they finish before ApplyFirstDefaults starts.
            AlphaButton.PerformClick();
            ApplyFirstDefaults();

        }

        /// <summary>
        /// Second tab: brings panel008 forward, clicks GolfButton in code, then loads panel four
        /// from the device. Each selection of this tab therefore re-reads menus 94 to 113.
        /// </summary>
        private void OnSecondTabSelected(object sender, System.EventArgs e)
        {
            panel008.BringToFront();
            GolfButton.PerformClick();
            ApplyPanelFourTexts();

        }

        /// <summary>
        /// Third tab: brings panel010 forward, clicks HotelButton in code, then re-reads menus 119
        /// to 122 into panel six.
        /// </summary>
        private void OnThirdTabSelected(object sender, System.EventArgs e)
        {
            panel010.BringToFront();
            HotelButton.PerformClick();
            ApplyPanelSixTexts();

        }

        /// <summary>
        /// Shows panelFooter and applies the first defaults, then marks AlphaButton as the active
        /// one of the five header buttons. AlphaButton gets activeColor with Standard style, while
        /// the other four get colorSecondary with Popup style.
        /// </summary>
        private void HighlightFirstTab(object sender, System.EventArgs e)
        {
            panelFooter.BringToFront();
            ApplyFirstDefaults();

            // Each highlight method restyles all five buttons, not only the one that was active
            // before, so the result does not depend on earlier state. A new header button would
            // have to be added to every such method to keep exactly one button marked active.
            AlphaButton.ForeColor = activeColor;
            AlphaButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            BravoButton.ForeColor = colorSecondary;
            BravoButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            CharlieButton.ForeColor = colorSecondary;
            CharlieButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            DeltaButton.ForeColor = colorSecondary;
            DeltaButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            EchoButton.ForeColor = colorSecondary;
            EchoButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        /// <summary>
        /// Works like HighlightFirstTab but brings panel002 forward, applies the second defaults
        /// and marks BravoButton as the active button.
        /// </summary>
        private void HighlightSecondTab(object sender, System.EventArgs e)
        {
            panel002.BringToFront();
            ApplySecondDefaults();
            // AlphaButton is reset to colorSecondary with Popup style here, so switching from the
            // first tab to the second leaves only BravoButton marked active.
            AlphaButton.ForeColor = colorSecondary;
            AlphaButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            BravoButton.ForeColor = activeColor;
            BravoButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            CharlieButton.ForeColor = colorSecondary;
            CharlieButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            DeltaButton.ForeColor = colorSecondary;
            DeltaButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            EchoButton.ForeColor = colorSecondary;
            EchoButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }
    }
}
