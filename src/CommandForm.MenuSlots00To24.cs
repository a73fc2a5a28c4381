/*
 * Turns combo-box choices on this form into text commands sent through an IRecordStore, and copies
 * each chosen value into a numbered cell. On load, the form restores its saved position and falls
 * back to fixed coordinates when that point lies on no screen. For one stored model it also lowers
 * three numeric limits. The 25 slot handlers (0 to 24) share one shape: they do nothing while
 * suppressEvents is set, format the selection, call ApplyFilter with prefix + slot code + value +
 * a common suffix, then call SetCellText with their own slot number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceProcess;

namespace RadioControl
{
    public partial class CommandForm : Form
    {
        /// <summary>
        /// Store that receives every command and cell update. It stays null until the constructor
        /// assigns it, and every handler dereferences it without a check, so a handler firing
        /// before construction finishes would throw.
        /// </summary>
        private IRecordStore deviceLink = null;

        /// <summary>
        /// Field initializers run before the constructor body, so all of these prefixes are read
        /// from EmbeddedStrings once per form instance. Slots 0–13 build their commands on
        /// menuCommandPrefix, and slots 14–24 build theirs on frequencyCommandPrefix.
        /// </summary>
        private string menuCommandPrefix = EmbeddedStrings.ReadString(33998);
        private string frequencyCommandPrefix = EmbeddedStrings.ReadString(34011);
        private string secondaryPrefix = EmbeddedStrings.ReadString(34024);
        private string inputPrefix = EmbeddedStrings.ReadString(34037);
        private string outputPrefix = EmbeddedStrings.ReadString(34050);
        private string levelPrefix = EmbeddedStrings.ReadString(34063);
        private string mutePrefix = EmbeddedStrings.ReadString(34076);
        private string groupOnePrefix = EmbeddedStrings.ReadString(34089);
        private string groupTwoPrefix = EmbeddedStrings.ReadString(34102);
        private string groupThreePrefix = EmbeddedStrings.ReadString(34115);
        private string groupFourPrefix = EmbeddedStrings.ReadString(34128);
        private string groupFivePrefix = EmbeddedStrings.ReadString(34141);
        private string agcPrefix = EmbeddedStrings.ReadString(34154);
        /// <summary>
        /// While true, every slot handler returns at once. Changing a combo box then sends no
        /// command and leaves its cell untouched, so the flag must be cleared again for user
        /// changes to take effect.
        /// </summary>
        private bool suppressEvents = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first, and the store is attached only afterwards.
        /// </summary>
        public CommandForm(IRecordStore ownerForm)
        {
            InitializeComponent();

            deviceLink = ownerForm;
        }

        /// <summary>
        /// Returns true when the point lies strictly inside the bounds of any attached screen,
        /// checking screens one by one and stopping at the first match.
        /// </summary>
        private bool IsPointOnScreen(System.Drawing.Point p)
        {
            foreach (var screen in Screen.AllScreens)
            {
                // The comparisons are strict, so a point exactly on an edge does not count. For
                // example, (0,0) on a screen whose Left and Top are 0 fails p.X > 0 on that
                // screen.
                if (p.X < screen.Bounds.Right
                    && p.X > screen.Bounds.Left
                    && p.Y > screen.Bounds.Top
                    && p.Y < screen.Bounds.Bottom)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Positions the form from the saved settings and then adjusts the numeric limits for the
        /// configured model; the form's position is set whichever branch runs.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            int xPos = ElmeLix.Properties.Settings.Default.YaesuRadioMenuXPosition;
            int yPos = ElmeLix.Properties.Settings.Default.YaesuRadioMenuYPosition;
            // A saved coordinate of -32000 on either axis replaces both coordinates with (20,20)
            // before the on-screen test. The single | evaluates both comparisons, which gives the
            // same result as || here.
            if (xPos == -32000 | yPos == -32000)
            {
                xPos = 20;
                yPos = 20;
            }
  
            Point topLeft = new Point(xPos, yPos);

            // A saved point that lies on no screen is not used; the form goes to a second fixed
            // fallback instead.
            bool isItOk = IsPointOnScreen(topLeft);
            if (isItOk)
            {
                     Location = topLeft;
            }
            else
            {
                // The fallback is (100,100). It is assigned without being checked against the
                // screens.
                xPos = 100;
                yPos = 100;
                topLeft = new Point(xPos, yPos);
                Location = topLeft;
            }           


            // The model setting is compared by exact string equality, so case or spacing
            // differences leave the designer's maximums in place.
            string yaesuRadioModel = ElmeLix.Properties.Settings.Default.ModelOfYaesu;

            // For this one model, the caps on three numeric up-downs become 100, 100 and 25. Every
            // other model keeps whatever maxima the controls already had.
            if( yaesuRadioModel == EmbeddedStrings.ReadString(23419))
            {
                NumericUpDown05.Maximum = 100;
                NumericUpDown04.Maximum = 100;
                NumericUpDown03.Maximum = 25;
            }
        }

        /// <summary>
        /// Slot 0 handler. It follows the common pattern: guard, format, send the command, then
        /// update cell 0.
        /// </summary>
        private void OnMenuItem0Changed(object sender, EventArgs e)
        {
            // The guard comes before the cast, so a suppressed change never reads the selection.
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            // Uses the item's text, left-padded with zeros to four characters. An item "5" becomes
            // "0005". PadLeft never truncates, so "12345" stays five characters. If no item is
            // selected, SelectedItem is null and ToString throws.
            string selectedValue = comboBox.SelectedItem.ToString().PadLeft(4, '0');
            // The command is the prefix, the slot's code string, the formatted value and the
            // suffix shared by all handlers, joined in that order.
            deviceLink.ApplyFilter(menuCommandPrefix + EmbeddedStrings.ReadString(23438) + selectedValue + EmbeddedStrings.ReadString(18086));
            // The cell receives exactly the formatted string that was sent, padding included, and
            // only after ApplyFilter returns.
            deviceLink.SetCellText(0, selectedValue);
        }

        /// <summary>
        /// Slot 1 handler. It uses the same four-digit item formatting as slot 0 but a different
        /// code string.
        /// </summary>
        private void OnMenuItem1Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedItem.ToString().PadLeft(4, '0');
            deviceLink.ApplyFilter(menuCommandPrefix + EmbeddedStrings.ReadString(23443) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(1, selectedValue);
        }

        private void OnMenuItem2Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedItem.ToString().PadLeft(4, '0');
            deviceLink.ApplyFilter(menuCommandPrefix + EmbeddedStrings.ReadString(23448) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(2, selectedValue);
        }

        /// <summary>
        /// Slot 3 sends the selected position rather than the item text.
        /// </summary>
        private void OnMenuItem3Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            // The index is padded to two characters: index 3 gives "03" and index 12 gives "12".
            // With no selection the index is -1, which is already two characters, so "-1" is sent.
            string selectedValue = comboBox.SelectedIndex.ToString().PadLeft(2, '0');
            deviceLink.ApplyFilter(menuCommandPrefix + EmbeddedStrings.ReadString(23453) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(3, selectedValue);
        }

        /// <summary>
        /// Slot 4 sends the raw selected index.
        /// </summary>
        private void OnMenuItem4Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            // No padding is applied, so index 7 is sent as "7" and index 10 as "10".
            string selectedValue = comboBox.SelectedIndex.ToString();
            deviceLink.ApplyFilter(menuCommandPrefix + EmbeddedStrings.ReadString(23458) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(4, selectedValue);
        }

        private void OnMenuItem5Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedIndex.ToString().PadLeft(2, '0');
            deviceLink.ApplyFilter(menuCommandPrefix + EmbeddedStrings.ReadString(23463) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(5, selectedValue);
        }

        private void OnMenuItem6Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedIndex.ToString();
            deviceLink.ApplyFilter(menuCommandPrefix + EmbeddedStrings.ReadString(23468) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(6, selectedValue);
        }

        private void OnMenuItem7Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedIndex.ToString();
            deviceLink.ApplyFilter(menuCommandPrefix + EmbeddedStrings.ReadString(23473) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(7, selectedValue);
        }

        /// <summary>
        /// Slot 8 pads the item text to three characters rather than four.
        /// </summary>
        private void OnMenuItem8Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            // An item "42" becomes "042".
            string selectedValue = comboBox.SelectedItem.ToString().PadLeft(3, '0');
            deviceLink.ApplyFilter(menuCommandPrefix + EmbeddedStrings.ReadString(23478) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(8, selectedValue);
        }

        /// <summary>
        /// Slot 9 sends the raw index, using a code string from a different range than its
        /// neighbours.
        /// </summary>
        private void OnMenuItem9Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedIndex.ToString();
            // Slot 11 and slot 23 also take their code strings from this lower range.
            deviceLink.ApplyFilter(menuCommandPrefix + EmbeddedStrings.ReadString(17646) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(9, selectedValue);
        }

        private void OnMenuItem10Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedIndex.ToString();
            deviceLink.ApplyFilter(menuCommandPrefix + EmbeddedStrings.ReadString(23483) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(10, selectedValue);
        }

        private void OnMenuItem11Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedIndex.ToString();
            // As with slot 9, the value is the unpadded index.
            deviceLink.ApplyFilter(menuCommandPrefix + EmbeddedStrings.ReadString(17641) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(11, selectedValue);
        }

        private void OnMenuItem12Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedItem.ToString().PadLeft(3, '0');
            deviceLink.ApplyFilter(menuCommandPrefix + EmbeddedStrings.ReadString(23488) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(12, selectedValue);
        }

        private void OnMenuItem13Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedIndex.ToString();
            deviceLink.ApplyFilter(menuCommandPrefix + EmbeddedStrings.ReadString(23493) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(13, selectedValue);
        }

        /// <summary>
        /// Slots 14 to 24 repeat slots 0 to 10 one for one: the same code strings, the same
        /// formatting rules and the same order. They differ only in using frequencyCommandPrefix
        /// and writing to cells 14 to 24.
        /// </summary>
        private void OnMenuItem14Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedItem.ToString().PadLeft(4, '0');
            // Same code string and four-digit padding as slot 0, now under the frequency prefix;
            // item "5" sends "0005" and writes it to cell 14.
            deviceLink.ApplyFilter(frequencyCommandPrefix + EmbeddedStrings.ReadString(23438) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(14, selectedValue);
        }

        private void OnMenuItem15Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedItem.ToString().PadLeft(4, '0');
            deviceLink.ApplyFilter(frequencyCommandPrefix + EmbeddedStrings.ReadString(23443) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(15, selectedValue);
        }

        private void OnMenuItem16Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedItem.ToString().PadLeft(4, '0');
            deviceLink.ApplyFilter(frequencyCommandPrefix + EmbeddedStrings.ReadString(23448) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(16, selectedValue);
        }

        /// <summary>
        /// Two-digit index formatting, as in slot 3; index 3 sends "03" to cell 17.
        /// </summary>
        private void OnMenuItem17Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedIndex.ToString().PadLeft(2, '0');
            deviceLink.ApplyFilter(frequencyCommandPrefix + EmbeddedStrings.ReadString(23453) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(17, selectedValue);
        }

        private void OnMenuItem18Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedIndex.ToString();
            deviceLink.ApplyFilter(frequencyCommandPrefix + EmbeddedStrings.ReadString(23458) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(18, selectedValue);
        }

        /// <summary>
        /// Mirrors slot 5: the index is padded to two digits, with frequencyCommandPrefix as the
        /// prefix.
        /// </summary>
        private void OnMenuItem19Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedIndex.ToString().PadLeft(2, '0');
            deviceLink.ApplyFilter(frequencyCommandPrefix + EmbeddedStrings.ReadString(23463) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(19, selectedValue);
        }

        private void OnMenuItem20Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedIndex.ToString();
            deviceLink.ApplyFilter(frequencyCommandPrefix + EmbeddedStrings.ReadString(23468) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(20, selectedValue);
        }

        private void OnMenuItem21Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedIndex.ToString();
            deviceLink.ApplyFilter(frequencyCommandPrefix + EmbeddedStrings.ReadString(23473) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(21, selectedValue);
        }

        /// <summary>
        /// Mirrors slot 8: the item text is padded to three digits, and the result is written to
        /// cell 22.
        /// </summary>
        private void OnMenuItem22Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedItem.ToString().PadLeft(3, '0');
            deviceLink.ApplyFilter(frequencyCommandPrefix + EmbeddedStrings.ReadString(23478) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(22, selectedValue);
        }

        private void OnMenuItem23Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            string selectedValue = comboBox.SelectedIndex.ToString();
            deviceLink.ApplyFilter(frequencyCommandPrefix + EmbeddedStrings.ReadString(17646) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(23, selectedValue);
        }

        /// <summary>
        /// The last slot mirrors slot 10, sending the unpadded index.
        /// </summary>
        private void OnMenuItem24Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
                return;
            ComboBox comboBox = (ComboBox)sender;
            // Index 9 is sent as "9" and then stored in cell 24.
            string selectedValue = comboBox.SelectedIndex.ToString();
            deviceLink.ApplyFilter(frequencyCommandPrefix + EmbeddedStrings.ReadString(23483) + selectedValue + EmbeddedStrings.ReadString(18086));
            deviceLink.SetCellText(24, selectedValue);
        }
    }
}
