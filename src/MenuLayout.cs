using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Builds the pages of the radio menu editors (CommandForm, RadioMenuForm, RadioMenuForm3),
    /// whose designer layout is not in the project. Each editor is a front page with one button a
    /// group, and a panel a group with a row of page buttons over stacked pages; a page holds the
    /// menu controls its loader fills, three to a row.
    /// </summary>
    internal static class MenuLayout
    {
        private const int ColumnWidth = 160;
        private const int RowHeight = 27;
        private const int ButtonRowHeight = 30;

        /// <summary>
        /// A menu list that sends its selection through changed. A list read by its position
        /// holds one entry a position the menu's value field can carry (choices), each showing
        /// the position it sends; a list read by its text holds none and shows the stored value.
        /// </summary>
        internal static ComboBox Combo(EventHandler changed, int choices = 0)
        {
            var combo = new ComboBox { Width = ColumnWidth - 10 };
            for (int i = 0; i < choices; i++)
                combo.Items.Add(Convert.ToString(i));
            if (changed != null)
                combo.SelectedIndexChanged += changed;
            return combo;
        }

        internal static NumericUpDown Spin(EventHandler changed)
        {
            var spin = new NumericUpDown { Width = ColumnWidth - 10 };
            if (changed != null)
                spin.ValueChanged += changed;
            return spin;
        }

        internal static Button Button(EventHandler click)
        {
            var button = new Button { Width = 95, FlatStyle = FlatStyle.Popup };
            button.Click += click;
            return button;
        }

        internal static Panel Panel() => new Panel { Dock = DockStyle.Fill };

        /// <summary>
        /// Puts the buttons in a row along the top of the panel and the pages below them, one on
        /// top of the other, each filling the rest of the panel.
        /// </summary>
        internal static void Group(Panel panel, Button[] buttons, params Panel[] pages)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Location = new Point(3 + i * (buttons[i].Width + 3), 3);
                panel.Controls.Add(buttons[i]);
            }
            foreach (Panel page in pages)
            {
                page.Dock = DockStyle.None;
                page.Location = new Point(0, ButtonRowHeight);
                page.Size = new Size(panel.Width, panel.Height - ButtonRowHeight);
                page.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                panel.Controls.Add(page);
            }
        }

        internal static void Page(Panel page, params Control[] controls)
        {
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].Location = new Point(6 + (i % 3) * ColumnWidth, 6 + (i / 3) * RowHeight);
                page.Controls.Add(controls[i]);
            }
        }
    }
}
