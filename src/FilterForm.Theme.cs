/*
 * Themes the filter form's button area: child panels get a black background, tagged controls get a
 * gold or white text color, buttons get a stretched gradient with white text, and the active and
 * inactive highlight colors get defaults. LoadPaletteColors is an event handler that swaps those
 * two highlight colors for ones SkinPalette returns for buttonPanel. Dispose releases the designer
 * components before the base form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Drawing.Drawing2D;

namespace RadioControl
{
    public partial class FilterForm : Form
    {
        #region Set Theme Colors

        private void ApplyTheme() // Set color theme colors
        {
            // Each child of buttonPanel is cast to Panel, so any other control type there throws
            // InvalidCastException.
            foreach (Panel panel in buttonPanel.Controls)
            {
                if (panel != null)
                    panel.BackColor = Color.Black;
            }
            foreach (Panel panel in buttonPanel.Controls)
            {
                foreach (Control ctrl in panel.Controls)
                {
                    // A Tag that is not a string throws on the cast, while a null Tag simply fails
                    // the match and keeps its color.
                    if ((string)ctrl.Tag == EmbeddedStrings.ReadString(0x208f))
                    {
                        ctrl.ForeColor = Color.Gold;
                    }
                }
            }
            foreach (Panel panel in buttonPanel.Controls)
            {
                foreach (Control ctrl in panel.Controls)
                {
                    if ((string)ctrl.Tag == EmbeddedStrings.ReadString(0x962))
                    {
                        ctrl.ForeColor = Color.White;
                    }
                }
            }
            foreach (Panel panel in buttonPanel.Controls)
            {
                foreach (Control ctrl in panel.Controls)
                {
                    if (ctrl is Button)
                    {
                        ctrl.BackgroundImage = ImageResources.greyGradient;
                        ctrl.BackgroundImageLayout = ImageLayout.Stretch;
                        ctrl.BackColor = Color.Gainsboro;
                    }
                }
            }
            // This pass runs after the tag passes, so a gold-tagged Button still ends with white
            // text.
            foreach (Panel panel in buttonPanel.Controls)
            {
                foreach (Control ctrl in panel.Controls)
                {
                    if (ctrl is Button)
                    {
                        ctrl.ForeColor = Color.White;
                    }
                }
            }
            // These defaults hold until LoadPaletteColors replaces them.
            activeColor = Color.GreenYellow;
            inactiveColor = Color.White;
        }

        private void LoadPaletteColors(object sender, EventArgs e)
        {
            var colors = new Color[4];
            colors = SkinPalette.GetSkinColors(buttonPanel);
            // Index 0 is the active color and index 1 the inactive one, so the returned array
            // needs at least two entries.
            activeColor = colors[0];
            inactiveColor = colors[1];
        }
        #endregion

        #region Clean-up

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
