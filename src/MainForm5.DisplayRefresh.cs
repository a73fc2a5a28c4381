/*
 * Refreshes the form's controls from two text values. An amount and a level are parsed as doubles,
 * and scale2Max picks one of eighteen stages, each setting the stage slider, a stored description
 * and baseRate. The amount and level then update scale1Zero3, maxRate, their text boxes and their
 * sliders. RedrawThirdCurve is called at the end, after every field and control here has been set.
 * Both values are parsed before any control changes, so bad text stops the refresh with the
 * controls untouched.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;



namespace RadioControl
{
    public partial class MainForm5 : System.Windows.Forms.Form
    {

		/// <summary>
		/// scale2Max, amount, level, baseRate, scale1Zero3 and maxRate are fields of the form, so
		/// the values written here outlive this call and are shared with the rest of the class.
		/// </summary>
		private void RefreshDisplay()
            {

                scale2Max = 1500;
                amount = Convert.ToDouble(GetFormatText());
		        level = Convert.ToDouble(GetDescriptionText());

            //--------------------------------
            if (scale2Max == 1500)
            {
                // Each block maps scale2Max, in steps of 100, to stage index (scale2Max - 1500) /
                // 100. The blocks are separate ifs testing distinct values, so at most one runs,
                // and a value off this grid leaves the stage slider, description and baseRate as
                // they were.
                StageTrackBar.Value =0;
                descriptionBox.Text = EmbeddedStrings.ReadString(25210);

                baseRate = 3600;
            }

             //--------------------------------
            if (scale2Max == 1600)
            {
                StageTrackBar.Value = 1;
                descriptionBox.Text = EmbeddedStrings.ReadString(25255);

                baseRate = 3750;
            }

            //--------------------------------
            if (scale2Max == 1700)
            {
                // Example: scale2Max 1700 gives stage 2 and baseRate 3800. The base rates rise
                // unevenly (3600, 3750, 3800 and so on), so they come from this table rather than
                // from a formula on the stage.
                StageTrackBar.Value = 2;
                descriptionBox.Text = EmbeddedStrings.ReadString(25300);
                baseRate = 3800;
            }


            //--------------------------------
            if (scale2Max == 1800)
            {
                StageTrackBar.Value =3;
                descriptionBox.Text = EmbeddedStrings.ReadString(7132);

                baseRate = 3850;
            }



            //--------------------------------
            if (scale2Max == 1900)
            {
                StageTrackBar.Value = 4;
                descriptionBox.Text = EmbeddedStrings.ReadString(25372);
                baseRate = 3900;
            }


            //--------------------------------
            if (scale2Max == 2000)
            {
                StageTrackBar.Value = 5;
                descriptionBox.Text = EmbeddedStrings.ReadString(25417);

                baseRate = 4000;
            }


            //--------------------------------
            if (scale2Max == 2100)
            {
                StageTrackBar.Value =6;
                descriptionBox.Text = EmbeddedStrings.ReadString(25462);

                baseRate = 4100;
            }


            //--------------------------------
            if (scale2Max == 2200)
            {
                StageTrackBar.Value = 7;
                descriptionBox.Text = EmbeddedStrings.ReadString(25507);
                baseRate = 4160;
            }

            //--------------------------------
            if (scale2Max == 2300)
            {
                StageTrackBar.Value =8;
                descriptionBox.Text = EmbeddedStrings.ReadString(25552);
                baseRate = 4200;
            }

            //--------------------------------
            if (scale2Max == 2400)
            {
                StageTrackBar.Value = 9;
                descriptionBox.Text = EmbeddedStrings.ReadString(25597);
                baseRate = 4225;
            }

            //--------------------------------
            if (scale2Max == 2500)
            {
                StageTrackBar.Value = 10;
                descriptionBox.Text = EmbeddedStrings.ReadString(25642);
                baseRate = 4250;
            }


            //--------------------------------
            if (scale2Max == 2600)
            {
                StageTrackBar.Value =11;
                descriptionBox.Text = EmbeddedStrings.ReadString(25687);
                baseRate = 4300;
            }


            //--------------------------------
            if (scale2Max == 2700)
            {
                StageTrackBar.Value = 12;
                descriptionBox.Text = EmbeddedStrings.ReadString(25732);
                baseRate = 4350;
            }



            //--------------------------------
            if (scale2Max == 2800)
            {
                StageTrackBar.Value = 13;
                descriptionBox.Text = EmbeddedStrings.ReadString(25777);
                baseRate = 4380;
            }

            //--------------------------------
            if (scale2Max == 2900)
            {
                StageTrackBar.Value = 14;
                descriptionBox.Text = EmbeddedStrings.ReadString(26628);
                baseRate = 4420;
            }

            //--------------------------------
            if (scale2Max == 3000)
            {
                StageTrackBar.Value = 15;
                descriptionBox.Text = EmbeddedStrings.ReadString(25822);
                baseRate = 4450;
            }

            //--------------------------------
            if (scale2Max == 3100)
            {
                StageTrackBar.Value = 16;
                descriptionBox.Text = EmbeddedStrings.ReadString(25867);
                baseRate = 4510;
            }

            //--------------------------------
            if (scale2Max == 3200)
            {
                StageTrackBar.Value = 17;
                descriptionBox.Text = EmbeddedStrings.ReadString(25912);
                baseRate = 4560;
            }


            //=========================
            scale1Zero3 = amount * multiplier;//BPF=freq * filter_factor

            //--------------------------------
            amountBox.Text = Convert.ToString(amount);
            // Convert.ToInt32 rounds half to even, so an amount of 12.5 puts the slider at 12
            // while the text box shows 12.5. A value outside the slider's Minimum..Maximum makes
            // the Value setter throw ArgumentOutOfRangeException.
            AmountTrackBar.Value = Convert.ToInt32(amount);

            //-----------------------
            maxRate = 600 + (10 - level) * 140;
            //------------------------

            firstChannelBoxB.Text = Convert.ToString(level);
            // The level slider runs inverted, so level 3 gives slider position 7. maxRate, set
            // just above, falls by 140 per level step: level 0 gives 2000, level 5 gives 1300 and
            // level 10 gives 600.
            LevelTrackBar.Value = 10 - Convert.ToInt32(level);
            //============
            RedrawThirdCurve();
        }
    }
}
