/*
 * Sets up the radio configuration window's saved position and model-dependent limits, and turns
 * menu combo box changes into device commands. Every selection handler follows one path: it
 * returns early while suppressEvents is set, builds a command from a prefix, a per-slot key
 * string, the chosen value and a shared trailer, passes it to device.ApplyFilter, and then writes
 * the value into the device's cell at the handler's slot index. Handlers for slots 0 to 16 use
 * primaryCommandPrefix, while slots 19 to 29 use primaryRoot with the same key strings as slots 0
 * to 10. Values come either from the selected item's text, zero-padded to width 3 or 4, or from
 * the zero-based selected index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{

    public partial class ConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Restores the window position from saved settings and adjusts the upper limits of the
        /// three up-down controls for one model. The position falls back twice: first if a saved
        /// coordinate is the value -32000, then if IsPointOnScreen rejects the resulting point.
        /// </summary>
        void ApplyStoredLayout(object sender, EventArgs e)
        {
            int x = ElmeLix.Properties.Settings.Default.YaesuRadioMenuXPosition;
            int y = ElmeLix.Properties.Settings.Default.YaesuRadioMenuYPosition;
            // If either coordinate is -32000, both are replaced, so a saved (-32000, 400) becomes
            // (20, 20), not (20, 400). The single | evaluates both comparisons, which makes no
            // difference here.
            if ((x == -32000) | (y == -32000)) { x = 20; y = 20; }
            Point location = new Point(x, y);
            bool onScreen = IsPointOnScreen(location);
            // A point that passes the -32000 check can still be off every screen, so in that case
            // the window is placed at (100, 100).
            if (onScreen) { Location = location; }
            else { x = 100; y = 100; location = new Point(x, y); 
				Location = location; }
            string model = ElmeLix.Properties.Settings.Default.ModelOfYaesu;
            // Only when the saved model text equals this stored string are the channel and band
            // maxima raised to 100 and the memory maximum set to 25. For any other model the
            // maxima keep whatever values they already had.
            if (model == EmbeddedStrings.ReadString(23419)) { channelUpDown.Maximum = 100; bandUpDown.Maximum = 100; memoryUpDown.Maximum=25; }
        }

        /// <summary>
        /// Slot 0 handler. Its command key is shared with slot 19, and the value is sent and shown
        /// as three digits.
        /// </summary>
        void OnPrimarySetting0Changed(object sender, EventArgs e)
        {
            // While suppressEvents is true, a selection change neither sends a command nor updates
            // the cell. Code that fills the combo boxes can set it first so that its own changes
            // are not sent back to the device.
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            // Relies on an item being selected, because ToString is called on SelectedItem
            // directly.
            string value = combo.SelectedItem.ToString();
            // The command is the prefix, then the slot key, then the padded value, then the
            // trailer string. For example, an item text of "5" becomes "005". PadLeft never
            // shortens text, so "1234" would be sent unchanged.
            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(23438) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            // The cell receives the same padded text that was sent, so the display matches the
            // command.
            device.SetCellText(0, value.PadLeft(3, '0'));
        }

        void OnPrimarySetting1Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();
            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(23443) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(1, value.PadLeft(3, '0'));
        }


        void OnPrimarySetting2Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();

            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(23448) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(2, value.PadLeft(3, '0'));
        }
        void OnPrimarySetting3Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();

            // Slots 3 to 5 pad to four digits, so item text "12" is sent and shown as "0012".
            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(23453) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(3, value.PadLeft(4, '0'));
        }
        void OnPrimarySetting4Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();

            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(23458) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(4, value.PadLeft(4, '0'));
        }
        void OnPrimarySetting5Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();

            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(23463) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(5, value.PadLeft(4, '0'));
        }
        void OnPrimarySetting6Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            // From slot 6 on, some handlers send the zero-based position in the list rather than
            // the item text. The list order therefore defines which value the device receives.
            string value = combo.SelectedIndex.ToString();
            // The index is padded to two digits only in the command, so index 3 is sent as "03"
            // while the cell shows "3".
            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(23468) + value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(6, value);
        }
        void OnPrimarySetting7Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedIndex.ToString();
            // Here the index is sent without padding, so the tenth entry is sent as "9" and the
            // eleventh as "10".
            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(23473) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(7, value);
        }
        void OnPrimarySetting8Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedIndex.ToString();
            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(23478) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(8, value);
        }
        void OnPrimarySetting9Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedIndex.ToString();
            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(17646) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(9, value);
        }
        void OnPrimarySetting10Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();
            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(23483) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(10, value.PadLeft(3, '0'));
        }
        void OnPrimarySetting11Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();

            // This slot sends the padded text, for example "007", but the next line stores the
            // unpadded "7" in the cell.
            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(17641) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(11, value);
        }
        void OnPrimarySetting12Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedIndex.ToString();
            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(23488) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(12, value);
        }
        void OnPrimarySetting13Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedIndex.ToString();
            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(23493) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(13, value);
        }
        void OnPrimarySetting14Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();
            // Uses the same three-digit padding for both the command and cell 14.
            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(17636) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(14, value.PadLeft(3, '0'));
        }
        void OnPrimarySetting15Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();

            // As in slot 11, the cell receives the raw item text while the command carries the
            // three-digit form.
            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(23498) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(15, value);
        }
        void OnPrimarySetting16Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedIndex.ToString();
            // Slot 16 is the last one with primaryCommandPrefix. Slots 17 and 18 have no handler
            // here.
            device.ApplyFilter(primaryCommandPrefix + EmbeddedStrings.ReadString(17631) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(16, value);
        }
        /// <summary>
        /// Slots 19 to 29 repeat slots 0 to 10 in order. Each one reuses the matching key string
        /// and padding, with the cell index raised by 19.
        /// </summary>
        void OnSecondarySetting19Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();
            // Only the prefix differs from slot 0. The same key, padded value and trailer follow
            // primaryRoot.
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(23438) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(19, value.PadLeft(3, '0'));
        }
        void OnSecondarySetting20Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(23443) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(20, value.PadLeft(3, '0'));
        }


        void OnSecondarySetting21Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();

            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(23448) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(21, value.PadLeft(3, '0'));
        }
        void OnSecondarySetting22Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();
            // Four-digit padding as in slot 3. Item text "7" is sent and shown as "0007".
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(23453) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(22, value.PadLeft(4, '0'));
        }
        void OnSecondarySetting23Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(23458) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(23, value.PadLeft(4, '0'));
        }
        void OnSecondarySetting24Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(23463) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(24, value.PadLeft(4, '0'));
        }
        void OnSecondarySetting25Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedIndex.ToString();
            // As in slot 6, the command carries the two-digit index, for example "04", and the
            // cell gets "4".
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(23468) + value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(25, value);
        }
        void OnSecondarySetting26Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedIndex.ToString();
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(23473) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(26, value);
        }
        void OnSecondarySetting27Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedIndex.ToString();
            // Unlike slot 8, which shares its key, this slot pads the index to two digits in the
            // command, so index 1 is sent as "01". The cell still receives "1".
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(23478) + value.PadLeft(2, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(27, value);
        }
        void OnSecondarySetting28Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedIndex.ToString();
            // Same key as slot 9, with the index sent unpadded.
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(17646) + value + EmbeddedStrings.ReadString(18086));
            device.SetCellText(28, value);
        }
        void OnSecondarySetting29Changed(object sender, EventArgs e)
        {
            if (suppressEvents) { return; }
            ComboBox combo = (ComboBox)sender;
            string value = combo.SelectedItem.ToString();
            // Mirrors slot 10. Item text "45" is sent as "045" and shown in cell 29 as "045".
            device.ApplyFilter(primaryRoot + EmbeddedStrings.ReadString(23483) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
            device.SetCellText(29, value.PadLeft(3, '0'));
        }
    }
}
