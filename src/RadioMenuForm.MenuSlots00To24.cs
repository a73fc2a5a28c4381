/*
 * Restores the radio menu window's saved position on load, moving it to a fixed point when the
 * saved point is unusable, and lowers the spin box limits for one model. Twenty-five selection
 * handlers, slots 0 to 24, each turn a combo box choice into one command string for the
 * IRecordStore given to the constructor. Each handler also writes the same value into the cell
 * with its slot number. A command is a prefix field, a per-slot fragment, the formatted value and
 * a shared closing fragment. Slots 0 to 15 use memoryCommandPrefix, and slots 16 to 24 use
 * firstPrefix with the fragments of slots 0 to 8. Every handler returns early while suppressEvents
 * is true.
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class RadioMenuForm : Form
    {
        /// <summary>
        /// Holds the store passed to the constructor. Every slot handler calls ApplyFilter and
        /// SetCellText on it once past the suppressEvents check, so it must be set by then.
        /// </summary>
        private IRecordStore client = null;
        /// <summary>
        /// Leading part of the commands sent by slots 0 to 15.
        /// </summary>
        private string memoryCommandPrefix = EmbeddedStrings.ReadString(33998);
        /// <summary>
        /// Leading part of the commands sent by slots 16 to 24, which reuse the fragments of slots
        /// 0 to 8 in order.
        /// </summary>
        private string firstPrefix = EmbeddedStrings.ReadString(34011);
        private string commandTemplate2 = EmbeddedStrings.ReadString(34024);
        private string commandTemplate3 = EmbeddedStrings.ReadString(34037);
        private string commandTemplate4 = EmbeddedStrings.ReadString(34050);
        private string commandTemplate5 = EmbeddedStrings.ReadString(34063);
        private string commandTemplate6 = EmbeddedStrings.ReadString(34076);
        private string cellPrefix = EmbeddedStrings.ReadString(34089);
        private string commandTemplate8 = EmbeddedStrings.ReadString(34102);
        private string commandTemplate9 = EmbeddedStrings.ReadString(34115);
        private string commandTemplate10 = EmbeddedStrings.ReadString(34128);
        private string commandTemplate11 = EmbeddedStrings.ReadString(34141);
        private string commandTemplate12 = EmbeddedStrings.ReadString(34154);
        /// <summary>
        /// While true, each slot handler returns before building a command, so selection changes
        /// made in that time neither reach the store nor update a cell.
        /// </summary>
        private bool suppressEvents = false;
        private IContainer components = null;

        /// <summary>
        /// Builds the designer controls first, then keeps the store for the handlers.
        /// </summary>
        public RadioMenuForm(IRecordStore store)
        {
            InitializeComponent();
            client = store;
        }

        /// <summary>
        /// Returns true as soon as the point lies strictly inside the bounds of any attached
        /// screen. Because the Left and Top tests are strict, a point on those edges counts as off
        /// screen. For a screen at 0,0 sized 1920 by 1080, (0,0) fails X &gt; Left and returns
        /// false, while (1,1) returns true. Right and Bottom already lie outside a Rectangle.
        /// </summary>
        private bool IsOnScreen(System.Drawing.Point point)
        {
            foreach (var screen in Screen.AllScreens)
            {
                if (
                    point.X < screen.Bounds.Right &&
                    point.X > screen.Bounds.Left &&
                    point.Y > screen.Bounds.Top &&
                    point.Y < screen.Bounds.Bottom
                    )
                    return true;
            }
            return false;
        }
        private void OnFormLoad(object sender, EventArgs e)
        {

            int x = ElmeLix.Properties.Settings.Default.YaesuRadioMenuXPosition;
            int y = ElmeLix.Properties.Settings.Default.YaesuRadioMenuYPosition;
            // If either saved coordinate is -32000, both are replaced with 20,20. The single |
            // evaluates both comparisons, which changes nothing for plain int tests.
            if (x == -32000 | y == -32000)
            {
                x = 20;
                y = 20;
            }
            Point location = new Point(x, y);
            // The chosen point is used only if it is strictly inside some screen. Otherwise the
            // form goes to 100,100 without that point being checked, so a saved (0,0) also ends up
            // at 100,100.
            bool onScreen = IsOnScreen(location);
            if (onScreen == true)
            {
                Location = location;
            }
            else
            {
                x = 100;
                y = 100;
                location = new Point(x, y);
                Location = location;
            }
            string model = ElmeLix.Properties.Settings.Default.ModelOfYaesu;
            // Only when the saved model text equals this stored model name are the maxima lowered
            // to 100, 100 and 25. For any other model the designer limits stay.
            if (model == EmbeddedStrings.ReadString(23419))
            {
                offsetSpin.Maximum = new decimal(100);
                frequencySpin.Maximum = new decimal(100);
                channelSpin.Maximum = new decimal(25);
            }
        }

        /// <summary>
        /// Slot 0 left-pads the selected item's text with zeros to three characters, so "7" gives
        /// "007" and "123" stays "123". A longer text passes unchanged. The same padded text goes
        /// into the command and into cell 0. With nothing selected, SelectedItem is null and the
        /// ToString call throws.
        /// </summary>
        private void OnSetting0Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                // Command order: prefix, slot fragment, value, then the closing fragment shared by
                // every slot.
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(23438) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
                client.SetCellText(0, value.PadLeft(3, '0'));
                return;
            }
        }
        /// <summary>
        /// Slot 1 works like slot 0, with its own fragment, three-digit padding and cell 1.
        /// </summary>
        private void OnSetting1Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(23443) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
                client.SetCellText(1, value.PadLeft(3, '0'));
                return;
            }
        }
        /// <summary>
        /// Slot 2 uses three-digit padding and writes cell 2.
        /// </summary>
        private void OnSetting2Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(23448) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
                client.SetCellText(2, value.PadLeft(3, '0'));
                return;
            }
        }
        /// <summary>
        /// Slot 3 switches to four-digit padding, so "12" becomes "0012" in both the command and
        /// cell 3.
        /// </summary>
        private void OnSetting3Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(23453) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
                client.SetCellText(3, value.PadLeft(4, '0'));
                return;
            }
        }
        /// <summary>
        /// Slot 4 uses four-digit padding and writes cell 4.
        /// </summary>
        private void OnSetting4Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(23458) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
                client.SetCellText(4, value.PadLeft(4, '0'));
                return;
            }
        }
        /// <summary>
        /// Slot 5 uses four-digit padding and writes cell 5.
        /// </summary>
        private void OnSetting5Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(23463) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
                client.SetCellText(5, value.PadLeft(4, '0'));
                return;
            }
        }
        /// <summary>
        /// Slot 6 sends the zero-based position of the selection, not its text. The third entry
        /// gives "2" with no padding, so the order of the combo's items decides the value. With
        /// nothing selected, SelectedIndex is -1 and "-1" is sent and written to cell 6.
        /// </summary>
        private void OnSetting6Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedIndex.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(23468) + value + EmbeddedStrings.ReadString(18086));
                client.SetCellText(6, value);
                return;
            }
        }
        /// <summary>
        /// Slot 7 sends the selected item's text exactly as shown, with no padding, to the command
        /// and to cell 7.
        /// </summary>
        private void OnSetting7Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(23473) + value + EmbeddedStrings.ReadString(18086));
                client.SetCellText(7, value);
                return;
            }
        }
        /// <summary>
        /// Slot 8 sends the selection index as decimal text and writes it to cell 8.
        /// </summary>
        private void OnSetting8Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedIndex.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(23478) + value + EmbeddedStrings.ReadString(18086));
                client.SetCellText(8, value);
                return;
            }
        }
        /// <summary>
        /// Slot 9 sends the selection index and writes cell 9. The command is built the same way as
        /// its neighbours'.
        /// </summary>
        private void OnSetting9Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedIndex.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(17646) + value + EmbeddedStrings.ReadString(18086));
                client.SetCellText(9, value);
                return;
            }
        }
        /// <summary>
        /// Slot 10 goes back to item text padded to three digits, for example "45" becoming "045",
        /// in the command and cell 10.
        /// </summary>
        private void OnSetting10Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(23483) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
                client.SetCellText(10, value.PadLeft(3, '0'));
                return;
            }
        }
        /// <summary>
        /// Slot 11 sends the selection index and writes cell 11.
        /// </summary>
        private void OnSetting11Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedIndex.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(17641) + value + EmbeddedStrings.ReadString(18086));
                client.SetCellText(11, value);
                return;
            }
        }
        /// <summary>
        /// Slot 12 sends the selection index and writes cell 12.
        /// </summary>
        private void OnSetting12Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedIndex.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(23488) + value + EmbeddedStrings.ReadString(18086));
                client.SetCellText(12, value);
                return;
            }
        }
        /// <summary>
        /// Slot 13 sends the selection index and writes cell 13.
        /// </summary>
        private void OnSetting13Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedIndex.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(23493) + value + EmbeddedStrings.ReadString(18086));
                client.SetCellText(13, value);
                return;
            }
        }
        /// <summary>
        /// Slot 14 sends item text padded to three digits and writes cell 14.
        /// </summary>
        private void OnSetting14Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(17636) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
                client.SetCellText(14, value.PadLeft(3, '0'));
                return;
            }
        }
        /// <summary>
        /// Slot 15 sends the selection index and writes cell 15. It is the last slot built on
        /// memoryCommandPrefix.
        /// </summary>
        private void OnSetting15Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedIndex.ToString();
                client.ApplyFilter(memoryCommandPrefix + EmbeddedStrings.ReadString(23498) + value + EmbeddedStrings.ReadString(18086));
                client.SetCellText(15, value);
                return;
            }
        }
        /// <summary>
        /// Slot 16 is the first slot built on firstPrefix. It reuses slot 0's fragment and
        /// three-digit padding, so choosing "5" sends firstPrefix, that fragment, "005" and the
        /// closing fragment, and writes "005" to cell 16.
        /// </summary>
        private void OnSetting16Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23438) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
                client.SetCellText(16, value.PadLeft(3, '0'));
                return;
            }
        }
        /// <summary>
        /// Slot 17 mirrors slot 1 under firstPrefix, with three-digit padding and cell 17.
        /// </summary>
        private void OnSetting17Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23443) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
                client.SetCellText(17, value.PadLeft(3, '0'));
                return;
            }
        }
        /// <summary>
        /// Slot 18 mirrors slot 2 under firstPrefix, with three-digit padding and cell 18.
        /// </summary>
        private void OnSetting18Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23448) + value.PadLeft(3, '0') + EmbeddedStrings.ReadString(18086));
                client.SetCellText(18, value.PadLeft(3, '0'));
                return;
            }
        }
        /// <summary>
        /// Slot 19 mirrors slot 3 under firstPrefix, with four-digit padding and cell 19.
        /// </summary>
        private void OnSetting19Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23453) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
                client.SetCellText(19, value.PadLeft(4, '0'));
                return;
            }
        }
        /// <summary>
        /// Slot 20 mirrors slot 4 under firstPrefix, with four-digit padding and cell 20.
        /// </summary>
        private void OnSetting20Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23458) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
                client.SetCellText(20, value.PadLeft(4, '0'));
                return;
            }
        }
        /// <summary>
        /// Slot 21 mirrors slot 5 under firstPrefix, with four-digit padding and cell 21.
        /// </summary>
        private void OnSetting21Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedItem.ToString();
                client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23463) + value.PadLeft(4, '0') + EmbeddedStrings.ReadString(18086));
                client.SetCellText(21, value.PadLeft(4, '0'));
                return;
            }
        }
        /// <summary>
        /// Slot 22 mirrors slot 6 under firstPrefix: it sends the selection index and writes cell
        /// 22.
        /// </summary>
        private void OnSetting22Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedIndex.ToString();
                client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23468) + value + EmbeddedStrings.ReadString(18086));
                client.SetCellText(22, value);
                return;
            }
        }
        /// <summary>
        /// Slot 23 shares slot 7's fragment but sends the selection index rather than the item
        /// text. For a list whose third entry reads "10", slot 7 sends "10" while slot 23 sends
        /// "2".
        /// </summary>
        private void OnSetting23Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedIndex.ToString();
                client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23473) + value + EmbeddedStrings.ReadString(18086));
                client.SetCellText(23, value);
                return;
            }
        }
        /// <summary>
        /// Slot 24 mirrors slot 8 under firstPrefix: it sends the selection index and writes cell
        /// 24, the highest slot here.
        /// </summary>
        private void OnSetting24Changed(object sender, EventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            else
            {
                ComboBox comboBox = (ComboBox)sender;
                string value = comboBox.SelectedIndex.ToString();
                client.ApplyFilter(firstPrefix + EmbeddedStrings.ReadString(23478) + value + EmbeddedStrings.ReadString(18086));
                client.SetCellText(24, value);
                return;
            }
        }
    }
}
