/*
 * Shows a filter value taken from the owner form's vfFilter text, places itself beside the owner,
 * and on each plus or minus click sends a command through the owner and moves the local value by
 * 9.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl {
    public partial class AdjustmentForm: Form {

        System.Drawing.Color skinColorPrimary;
        System.Drawing.Color skinColorSecondary;

        MainForm8 mainForm = null;
        /// <summary>
        /// Starts at 127 until the Shown handler replaces it with the parsed vfFilter value.
        /// </summary>
        int filterValue = 127;

        public AdjustmentForm(MainForm8 owner)
        {
            InitializeComponent();
            mainForm = owner;
        }

        //************************************************

        void AdjustmentForm_Shown(object sender, System.EventArgs e2)
        { 
          Color[] e = new Color [4];
          e = SkinPalette.GetSkinColors(panel2);
          skinColorPrimary = e[0];
          skinColorSecondary = e[1];

          StartPosition = FormStartPosition.Manual;
          // With the owner at (100, 50), this form opens at (410, 150).
          this.Left = mainForm.Location.X + 310;
          this.Top = mainForm.Location.Y + 100;

          // Reads the three characters at index 4; a shorter or non-numeric string throws here.
          filterValue = Convert.ToInt32(MainForm8.vfFilter.Substring(4,3));
          textBoxFilter.Text = Convert.ToString(filterValue);

        }

        //************************************************

        void buttonFilterMinus_Click(object sender, System.EventArgs e)
        {
          textBoxFilter.Text = Convert.ToString(filterValue);
          mainForm.SendCommand2(EmbeddedStrings.ReadString(33049));
          // After the command is sent, the value drops by 9, e.g. 127 becomes 118.
          textBoxFilter.Text = Convert.ToString(filterValue - 9);
          filterValue -= 9;
        }

        //************************************************

        void buttonFilterPlus_Click(object sender, System.EventArgs e)
        {
          textBoxFilter.Text = Convert.ToString(filterValue);
          mainForm.SendCommand2(EmbeddedStrings.ReadString(127966));
          textBoxFilter.Text = Convert.ToString(filterValue + 9);
          filterValue += 9;
        }
    }
}
