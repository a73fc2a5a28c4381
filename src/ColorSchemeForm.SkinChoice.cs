/*
 * Sets up the skin choices on ColorSchemeForm and carries a picked skin into the preview controls
 * and the saved settings. Load disables the custom colour editors, clears them and applies the
 * green palette. The grey, blue and no-skin handlers restyle the buttons inside each panel of
 * ContentPanel. The custom handler turns the editors on and fills them from the preview's current
 * colours. ApplyCustomColors pushes the header RGB values onto the five sliders, and Apply may
 * store the chosen skin name in the application settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ColorSchemeForm : Form
    {
        /// <summary>
        /// Starts in the dark/green state: the dark radio is checked, the editors are locked and
        /// blank, and the green palette is painted onto ContentPanel.
        /// </summary>
        private void HandleFormLoad(object sender, EventArgs e)
        {

            isDirty2 = true;
            // Clearing isLoading lets the next HandleCustomSkinSelected call fill the editors;
            // that handler sets the flag and returns early while it is set.
            isLoading = false;
            
            // Set Default skin
            DarkSkinRadio.Checked = true;
            // Disabling comes before ResetControls so the editors are already locked when their
            // values are zeroed and their text is cleared.
            DisableControls();

            ResetControls();
            Color[] colors = new Color[2] ;         
            // ApplyGreenSkin returns an array whose first two entries are kept as the gradient
            // start and end colours.
            colors = SkinPalette.ApplyGreenSkin(ContentPanel);
            gradientStartColor = colors[0];
            gradientEndColor = colors[1];

            // These foreground colours are set after the palette is applied, so they override any
            // colour it gave these controls.
            SkinPathTextBox.ForeColor = Color.GreenYellow;
            PreviewTextBox.ForeColor = Color.GreenYellow;
            SubtitleButton.ForeColor = Color.White;
            TitleButton.ForeColor = Color.GreenYellow;
        }
        /// <summary>
        /// Returns the buttons to plain Gainsboro with no image and unlocks ButtonBackColorBox,
        /// since a solid back colour is visible again.
        /// </summary>
        private void HandleNoSkinSelected(object sender, EventArgs e)
        {   
            isDirty2 = true;
            // PerformClick raises StandardSkinRadio's Click event, so its handler runs before the
            // buttons are restyled here.
            StandardSkinRadio.PerformClick();
            ButtonBackColorBox.Enabled = true;

            // Set Default skin
            foreach (Panel panel in ContentPanel.Controls)
                foreach (Control ctl in panel.Controls)
                    if (ctl is Button)
                    {
                        // The image must be cleared or it would cover the Gainsboro back colour.
                        // Only buttons that sit directly inside a panel are changed; deeper nested
                        // buttons are not.
                        ctl.BackgroundImage = null;
                        ctl.BackColor = Color.Gainsboro;
                    }
           
        }

        /// <summary>
        /// Stretches a grey gradient image over each button and locks ButtonBackColorBox, because
        /// the image hides any back colour.
        /// </summary>
        private void HandleGreySkinSelected(object sender, EventArgs e)
        {
            
            isDirty2 = true;
            StandardSkinRadio.PerformClick();
            // DarkSkinRadio is checked after the click on StandardSkinRadio, so it ends up checked
            // regardless of what that click's handler changed.
            DarkSkinRadio.Checked = true;
            ButtonBackColorBox.Enabled = false;

            // The foreach casts every child of ContentPanel to Panel, so a child of any other type
            // would throw InvalidCastException.
            foreach (Panel panel in ContentPanel.Controls)
                foreach (Control ctl in panel.Controls)
                    if (ctl is Button)
                    {
                        // set Grey skin
                        ctl.BackgroundImage = ImageResources.greyGradient;
                        ctl.BackgroundImageLayout = ImageLayout.Stretch;
                    }

        }

        /// <summary>
        /// Same flow as the grey skin but with the blueSky image. ButtonBackColorBox keeps whatever
        /// enabled state it already had.
        /// </summary>
        private void HandleBlueSkinSelected(object sender, EventArgs e)
        {
           
            isDirty2 = true;
            StandardSkinRadio.PerformClick();

            foreach (Panel panel in ContentPanel.Controls)
                foreach (Control ctl in panel.Controls)
                    if (ctl is Button)
                    {
                        // set BlueSky background image
                        ctl.BackgroundImage = ImageResources.blueSky;
                        ctl.BackgroundImageLayout = ImageLayout.Stretch;
                    }
        }

        /// <summary>
        /// Unlocks the editors and loads them with the colours the preview currently shows. The
        /// isLoading guard lets this run once, and later calls return at once until HandleFormLoad
        /// clears the flag.
        /// </summary>
        private void HandleCustomSkinSelected(object sender, EventArgs e)
        {
            if (isLoading) return;
            isLoading = true;
            EnableControls();
            bool bc = StandardSkinRadio.Checked;
            // Resetting first matters because SelectedText inserts at the selection, so without
            // emptying Text the colour names would be added to the old text.
            ResetControls();

            // Get color and refresh apllication
            redNumeric.Value = bottomPanel.BackColor.R;
            greenNumeric.Value = bottomPanel.BackColor.G;
            blueNumeric.Value = bottomPanel.BackColor.B;
            // ToKnownColor gives 0 for a colour that was not made from a known colour, and the box
            // then shows "0" rather than a name.
            TagTextColorBox.SelectedText = statusLabel.ForeColor.ToKnownColor().ToString();
            TaggedTextColorBox.SelectedText = foreColorLabel2.ForeColor.ToKnownColor().ToString();
            TextColorBox.SelectedText = SkinPathTextBox.ForeColor.ToKnownColor().ToString();
            ButtonForeColorBox.SelectedText = SubtitleButton.ForeColor.ToKnownColor().ToString();
            TitleColorBox.SelectedText = TitleButton.ForeColor.ToKnownColor().ToString();
            // bottomSlider stands for every slider: its elapsed colour fills the Header RGB boxes
            // and its thumb colour fills the Thumb RGB boxes.
            ButtonBackColorBox.SelectedText = TitleButton.BackColor.ToKnownColor().ToString();

            // Get Bar color 
            byte R = bottomSlider.ElapsedInnerColor.R;
            byte G = bottomSlider.ElapsedInnerColor.G;
            byte B = bottomSlider.ElapsedInnerColor.B;

            // Set Bar color 
            HeaderRedUpDown.Value = R;
            HeaderGreenUpDown.Value = G;
            HeaderBlueUpDown.Value = B;

            // Get Thumb color
            R = bottomSlider.ThumbInnerColor.R;
            G = bottomSlider.ThumbInnerColor.G;
            B = bottomSlider.ThumbInnerColor.B;

            // Set Thumb color
            ThumbRedUpDown.Value = R;
            ThumbGreenUpDown.Value = G;
            ThumbBlueUpDown.Value = B;
        
            }

        /// <summary>
        /// Enables the same set of editors that DisableControls locks; keep the two lists matching
        /// when an editor is added.
        /// </summary>
        private void EnableControls()
        {
            PanelBackColorBox.Enabled = true;
            redNumeric.Enabled = true;
            greenNumeric.Enabled = true;
            blueNumeric.Enabled = true;
            TagTextColorBox.Enabled = true;
            TaggedTextColorBox.Enabled = true;
            ButtonForeColorBox.Enabled = true;
            TitleColorBox.Enabled = true;         
            ButtonBackColorBox.Enabled = true;
            TextColorBox.Enabled = true;
            HeaderColorBox.Enabled = true;
            HeaderRedUpDown.Enabled = true;
            HeaderGreenUpDown.Enabled = true;
            HeaderBlueUpDown.Enabled = true;
            ThumbColorBox.Enabled = true;
            ThumbRedUpDown.Enabled = true;
            ThumbGreenUpDown.Enabled = true;
            ThumbBlueUpDown.Enabled = true;
        }

        /// <summary>
        /// FileNameTextBox is not in this list, so it stays usable while the other editors are
        /// locked.
        /// </summary>
        private void DisableControls()
        {
            PanelBackColorBox.Enabled = false;
            redNumeric.Enabled = false;
            greenNumeric.Enabled = false;
            blueNumeric.Enabled = false;
            TagTextColorBox.Enabled = false;
            TaggedTextColorBox.Enabled = false;
            ButtonForeColorBox.Enabled = false;
            TitleColorBox.Enabled = false;           
            ButtonBackColorBox.Enabled = false;
            TextColorBox.Enabled = false;
            HeaderColorBox.Enabled = false;
            HeaderRedUpDown.Enabled = false;
            HeaderGreenUpDown.Enabled = false;
            HeaderBlueUpDown.Enabled = false;
            ThumbColorBox.Enabled = false;
            ThumbRedUpDown.Enabled = false;
            ThumbGreenUpDown.Enabled = false;
            ThumbBlueUpDown.Enabled = false;
        }

        /// <summary>
        /// Reads one RGB from the Header up-downs and paints all five sliders with it; the Thumb
        /// up-downs are not read here.
        /// </summary>
        private void ApplyCustomColors()
        {
            // Color.FromArgb throws ArgumentException if any value lies outside 0–255, so the
            // up-downs must stay within that range.
            short R = (short)HeaderRedUpDown.Value,
                 G = (short)HeaderGreenUpDown.Value,
                 B = (short)HeaderBlueUpDown.Value;
            

            // Bar Color
            middleSlider.ElapsedInnerColor = Color.FromArgb((int)R, (int)G, (int)B);
            middleSlider.ElapsedPenColorBottom = Color.FromArgb((int)R, (int)G, (int)B);
            middleSlider.ElapsedPenColorTop = Color.FromArgb((int)R, (int)G, (int)B);
            // Middle, text and bottom sliders get the custom colour only for the elapsed part; the
            // rest of the track stays light grey with fixed dark edge pens.
            middleSlider.BarInnerColor = Color.LightGray;
            middleSlider.BarPenColorBottom = Color.FromArgb(87, 94, 110);
            middleSlider.BarPenColorTop = Color.FromArgb(55, 60, 74);

            textSlider.ElapsedInnerColor = Color.FromArgb((int)R, (int)G, (int)B);
            textSlider.ElapsedPenColorBottom = Color.FromArgb((int)R, (int)G, (int)B);
            textSlider.ElapsedPenColorTop = Color.FromArgb((int)R, (int)G, (int)B);
            textSlider.BarInnerColor = Color.LightGray;
            textSlider.BarPenColorBottom = Color.FromArgb(87, 94, 110);
            textSlider.BarPenColorTop = Color.FromArgb(55, 60, 74);


            bottomSlider.ElapsedInnerColor = Color.FromArgb((int)R, (int)G, (int)B);
            bottomSlider.ElapsedPenColorBottom = Color.FromArgb((int)R, (int)G, (int)B);
            bottomSlider.ElapsedPenColorTop = Color.FromArgb((int)R, (int)G, (int)B);
            bottomSlider.BarInnerColor = Color.LightGray;
            bottomSlider.BarPenColorBottom = Color.FromArgb(87, 94, 110);
            bottomSlider.BarPenColorTop = Color.FromArgb(55, 60, 74);


            //Thumb
            borderSlider.ElapsedInnerColor = Color.FromArgb((int)R, (int)G, (int)B);
            borderSlider.ElapsedPenColorBottom = Color.FromArgb((int)R, (int)G, (int)B);
            borderSlider.ElapsedPenColorTop = Color.FromArgb((int)R, (int)G, (int)B);
            // Border and left sliders take the custom colour on the remaining bar as well, so the
            // whole track is one colour.
            borderSlider.BarInnerColor = Color.FromArgb((int)R, (int)G, (int)B);
            borderSlider.BarPenColorBottom = Color.FromArgb((int)R, (int)G, (int)B);
            borderSlider.BarPenColorTop = Color.FromArgb((int)R, (int)G, (int)B);

            leftSlider.ElapsedInnerColor = Color.FromArgb((int)R, (int)G, (int)B);
            leftSlider.ElapsedPenColorBottom = Color.FromArgb((int)R, (int)G, (int)B);
            leftSlider.ElapsedPenColorTop = Color.FromArgb((int)R, (int)G, (int)B);
            leftSlider.BarInnerColor = Color.FromArgb((int)R, (int)G, (int)B);
            leftSlider.BarPenColorBottom = Color.FromArgb((int)R, (int)G, (int)B);
            leftSlider.BarPenColorTop = Color.FromArgb((int)R, (int)G, (int)B);
        }

        /// <summary>
        /// Blanks every editor, including FileNameTextBox, and zeroes all nine RGB up-downs.
        /// </summary>
        private void ResetControls()
        {
            FileNameTextBox.Text = "";
            PanelBackColorBox.Text = "";

            redNumeric.Value = 0;
            greenNumeric.Value = 0;
            blueNumeric.Value = 0;
            TagTextColorBox.Text = "";
            TaggedTextColorBox.Text = "";
            ButtonForeColorBox.Text = "";
            TitleColorBox.Text = "";
            ButtonBackColorBox.Text = "";
            TextColorBox.Text = "";
            HeaderColorBox.Text = "";

            HeaderRedUpDown.Value = 0;
            HeaderGreenUpDown.Value = 0;
            HeaderBlueUpDown.Value = 0;
            ThumbColorBox.Text = "";

            ThumbRedUpDown.Value = 0;
            ThumbGreenUpDown.Value = 0;
            ThumbBlueUpDown.Value = 0;
        }

        /// <summary>
        /// Looks for a named colour with the same ARGB value by checking every KnownColor; there is
        /// no early exit, so if several match, the last one in enum order wins.
        /// </summary>
        private string GetKnownColorName(Color searchColor)
        {
            string s = "";
            foreach (object obj in Enum.GetValues(typeof(KnownColor)))
            {
                KnownColor kc = (KnownColor)obj;
                Color color = Color.FromKnownColor(kc);
                // Comparing ToArgb includes alpha, so opaque (255,0,0) can match Red but the same
                // colour at alpha 128 cannot.
                if (searchColor.ToArgb().Equals(color.ToArgb()))
                    s = color.Name;
            }
            // With no match, the result is the literal text "Not Found", never an empty string.
            if (s == "") s = "Not Found";
            return s;
        }

        /// <summary>
        /// Only the first checked radio is handled, in the order Custom, Alt, Classic, Standard.
        /// isDirty2 is cleared even when no radio is checked.
        /// </summary>
        private void HandleApplyClicked(object sender, EventArgs e)
        {   
            isDirty2 = false;
            //apply settings
            if (CustomSkinRadio.Checked) { 
                // Only Yes stores a value: Custom saves "Colorful", Alt saves "Aqua", Classic
                // saves "Classic". No and Cancel leave the settings untouched.
                switch (MessageBox.Show("Do you want to use this as the default skin for future launches?", "Save skin setting", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        ElmeLix.Properties.Settings.Default.Skin = "Colorful";
                        ElmeLix.Properties.Settings.Default.Save();
                        break;
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        break;
                }
                }
            else if (AltSkinRadio.Checked)
            {
                switch (MessageBox.Show("Do you want to use this as the default skin for future launches?", "Save skin setting", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        ElmeLix.Properties.Settings.Default.Skin = "Aqua";
                        ElmeLix.Properties.Settings.Default.Save();
                        break;
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        break;
                }
                  
            }
            else if (ClassicSkinRadio.Checked)
            {
                switch (MessageBox.Show("Do you want to use this as the default skin for future launches?", "Save skin setting", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        ElmeLix.Properties.Settings.Default.Skin = "Classic";
                        ElmeLix.Properties.Settings.Default.Save();
                        break;
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        break;
                }

            }
            else if (StandardSkinRadio.Checked)
            {
                // The standard skin is saved without a prompt: ResetSkinButton's Click handler
                // runs first, then the current settings are written.
                ResetSkinButton.PerformClick();
                ElmeLix.Properties.Settings.Default.Save();
            }
        }    
    } 
} 
