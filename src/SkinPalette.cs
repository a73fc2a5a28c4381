/*
 * Recolors a window's panels and their child controls according to the skin chosen in the
 * application settings, and returns four colors to the caller. GetSkinColors compares the Skin
 * setting with three stored names and dispatches to ApplyGreenSkin, ApplySkyBlueSkin or
 * ApplyDefaultSkin. Any other value makes it load the XML file at SkinFilePath through
 * ApplySkinFile. Each Apply method walks the direct children of the given panel and then their
 * children, setting panel backgrounds, button images and colors, the foreground of controls whose
 * Tag matches one of two strings, and ColorSlider colors. When loading the file fails, the Skin
 * setting is reset and saved, so later calls use the default skin.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Holds no fields. The methods act only on the controls under the panel passed in, and
    /// GetSkinColors also reads and may rewrite the saved settings.
    /// </summary>
    static class SkinPalette
    {
        /// <summary>
        /// Applies the current skin and returns its four colors. The three built-in branches need
        /// an exact string match with Settings.Default.Skin, so any other value goes to the file
        /// branch, including one that differs only in case.
        /// </summary>
        public static Color[] GetSkinColors(Panel parentPanel)     /// Colors
        {
            Color[] colors = new Color[4];
            if (ElmeLix.Properties.Settings.Default.Skin == EmbeddedStrings.ReadString(107748))
            {
                colors = ApplyGreenSkin(parentPanel);
            }
            else if (ElmeLix.Properties.Settings.Default.Skin == EmbeddedStrings.ReadString(107767))
            {
                colors = ApplySkyBlueSkin(parentPanel);
            }
            else if (ElmeLix.Properties.Settings.Default.Skin == EmbeddedStrings.ReadString(107786))
                colors = ApplyDefaultSkin(parentPanel);
            else
            {
                String skinFilePath = ElmeLix.Properties.Settings.Default.SkinFilePath;
                try
                {
                    // The file is opened here only to check that the table named by string 107801
                    // exists and has a row 6 with the column named by string 67598. A missing
                    // table leaves table null and throws NullReferenceException, and a shorter
                    // table throws IndexOutOfRangeException; the catch below handles both.
                    System.Data.DataSet dataSet = new System.Data.DataSet();
                    System.Data.XmlReadMode readMode = dataSet.ReadXml(skinFilePath);
                    System.Data.DataTable table = dataSet.Tables[EmbeddedStrings.ReadString(107801)];
                    String checkColor = table.Rows[6][EmbeddedStrings.ReadString(67598)].ToString();
                    // ApplySkinFile runs inside the same try. An exception it throws, such as text
                    // ColorTranslator.FromHtml cannot parse, also reaches the catch below, and the
                    // default skin is then painted over whatever the file had already set.
                    colors = ApplySkinFile(parentPanel, skinFilePath);
                    // Null means ApplySkinFile could not read the table. The setting is reset to
                    // the default name and saved, so the next call takes the default branch
                    // instead of opening the file again.
                    if (colors == null)
                    {
                        ElmeLix.Properties.Settings.Default.Skin = EmbeddedStrings.ReadString(107786);
                        ElmeLix.Properties.Settings.Default.Save();
                        colors = ApplyDefaultSkin(parentPanel);
                    }
                }
                catch (Exception)
                {
                    // Same recovery as for a null result. Because the reset is saved, a broken
                    // skin file is tried once and then ignored until the Skin setting is changed
                    // again.
                    ElmeLix.Properties.Settings.Default.Skin = EmbeddedStrings.ReadString(107786);
                    ElmeLix.Properties.Settings.Default.Save();
                    colors = ApplyDefaultSkin(parentPanel);
                }
            }
            // Copies the colors into a fresh array of four. Every built-in skin returns exactly
            // four entries, and a null from ApplySkinFile has already been replaced above, so
            // these indexes stay in range.
            Color[] result = new Color[4];
            result[0] = colors[0];
            result[1] = colors[1];
            result[2] = colors[2];
            result[3] = colors[3];
            return result;
        }
        /// <summary>
        /// Paints the fixed green skin and returns GreenYellow, White, GreenYellow, GreenYellow.
        /// Each foreach casts every direct child of parentPanel to Panel, so the panel is expected
        /// to hold only Panel children, and only one level below those panels is visited.
        /// </summary>
        public static Color[] ApplyGreenSkin(Panel parentPanel)     /// Green
        {
            Color[] colors;
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Background
                if (panel != null)
                    panel.BackColor = Color.Black;
            }
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Titles foreground
                foreach (Control control in panel.Controls)
                {
                    // An untagged control gives a null string here, which fails the comparison and
                    // leaves its color unchanged.
                    if ((String)control.Tag == EmbeddedStrings.ReadString(8351))
                    {
                        control.ForeColor = Color.Gold;
                    }
                }
            }
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Items foreground
                foreach (Control control in panel.Controls)
                {
                    if ((String)control.Tag == EmbeddedStrings.ReadString(2410))
                    {
                        control.ForeColor = Color.White;
                    }
                }
            }
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Button background
                foreach (Control control in panel.Controls)
                {
                    if (control is Button)
                    {
                        ((Button)control).BackgroundImage = (System.Drawing.Image)ImageResources.greyGradient;
                        ((Button)control).BackgroundImageLayout = ImageLayout.Stretch;
                        ((Button)control).BackColor = Color.Gainsboro;
                    }
                }
            }

            // This loop runs after the Tag loops, so a Button carrying either Tag still ends with
            // white text.
            foreach (Panel panel in parentPanel.Controls)
            {
                /// All button foregrounds forced to white
                foreach (Control control in panel.Controls)
                {
                    if (control is Button)
                    {
                        control.ForeColor = Color.White;
                    }
                }
            }
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Color sliders - Trackbar
                foreach (Control control in panel.Controls)
                {
                    // The as cast yields null for every other control type, so non-slider children
                    // are skipped.
                    ColorSlider.ColorSlider slider = control as ColorSlider.ColorSlider;
                    if (slider != null)
                    {
                        // Sliders whose Tag differs from string 53485 get a green thumb over a
                        // light grey bar. Matching sliders have their bar and elapsed part all
                        // dark grey, so only the green thumb stands out.
                        if ((String)slider.Tag != EmbeddedStrings.ReadString(53485))
                        {
                            slider.ThumbInnerColor = Color.Green;
                            slider.ThumbOuterColor = Color.Green;
                            slider.ElapsedInnerColor = Color.DarkGray;
                            slider.ElapsedPenColorBottom = Color.DarkGray;
                            slider.ElapsedPenColorTop = Color.DarkGray;
                            slider.BarInnerColor = Color.LightGray;
                            slider.BarPenColorBottom = Color.FromArgb(87, 94, 110);
                            slider.BarPenColorTop = Color.FromArgb(55, 60, 74);
                        }
                        else
                        {
                            slider.ElapsedInnerColor = Color.DarkGray;
                            slider.ElapsedPenColorBottom = Color.DarkGray;
                            slider.ElapsedPenColorTop = Color.DarkGray;
                            slider.BarInnerColor = Color.DarkGray;
                            slider.BarPenColorBottom = Color.DarkGray;
                            slider.BarPenColorTop = Color.DarkGray;
                            slider.ThumbInnerColor = Color.Green;
                            slider.ThumbOuterColor = Color.Green;
                        }
                    }                  
                }
            }
            // No control is painted with these colors here; they go back through GetSkinColors to
            // its caller. In every skin, slot 1 equals the button text color.
            colors = new Color[4];
            colors[0] = Color.GreenYellow;
            colors[1] = Color.White;
            colors[2] = Color.GreenYellow;
            colors[3] = Color.GreenYellow;

            return colors;
        }
        /// <summary>
        /// Paints the default skin. GetSkinColors also uses it whenever a skin file fails. Buttons
        /// lose any background image so their Gainsboro BackColor shows, which removes images set
        /// earlier by the green or sky blue skin or by a skin file.
        /// </summary>
        public static Color[] ApplyDefaultSkin(Panel parentPanel)     /// Default
        {
            Color[] colors;
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Background
                if (panel != null)
                    panel.BackColor = Color.Black;
            }
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Button background
                foreach (Control control in panel.Controls)
                {
                    if (control is Button)
                    {
                        control.BackgroundImage = null;
                        control.BackColor = Color.Gainsboro;
                    }
                }
            }
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Items foreground
                foreach (Control control in panel.Controls)
                {
                    if ((String)control.Tag == EmbeddedStrings.ReadString(2410))
                    {
                        control.ForeColor = Color.White;
                    }
                }
            }
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Titles foreground
                foreach (Control control in panel.Controls)
                {
                    if ((String)control.Tag == EmbeddedStrings.ReadString(8351))
                    {
                        control.ForeColor = Color.Gold;
                    }
                }
            }
            // This loop comes after the Tag loops, so buttons end with black text even when their
            // Tag matched the items or titles string.
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Button foreground
                foreach (Control control in panel.Controls)
                {
                    if (control is Button)
                    {
                        control.ForeColor = Color.Black;
                    }
                }
            }
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Color sliders - Trackbar
                foreach (Control control in panel.Controls)
                {
                    ColorSlider.ColorSlider slider = control as ColorSlider.ColorSlider;
                    if (slider != null)
                    {
                        // Sliders without the string 53485 get a DodgerBlue thumb and an AliceBlue
                        // elapsed part over a grey bar. Matching sliders are AliceBlue along the
                        // whole bar.
                        if ((String)slider.Tag != EmbeddedStrings.ReadString(53485))
                        {
                            slider.ThumbInnerColor = Color.DodgerBlue;
                            slider.ThumbOuterColor = Color.DodgerBlue;
                            slider.ElapsedInnerColor = Color.AliceBlue;
                            slider.ElapsedPenColorBottom = Color.AliceBlue;
                            slider.ElapsedPenColorTop = Color.AliceBlue;
                            slider.BarInnerColor = Color.LightGray;
                            slider.BarPenColorBottom = Color.FromArgb(87, 94, 110);
                            slider.BarPenColorTop = Color.FromArgb(55, 60, 74);
                        }
                        else
                        {
                            slider.ElapsedInnerColor = Color.AliceBlue;
                            slider.ElapsedPenColorBottom = Color.AliceBlue;
                            slider.ElapsedPenColorTop = Color.AliceBlue;
                            slider.BarInnerColor = Color.AliceBlue;
                            slider.BarPenColorBottom = Color.AliceBlue;
                            slider.BarPenColorTop = Color.AliceBlue;
                            slider.ThumbInnerColor = Color.DodgerBlue;
                            slider.ThumbOuterColor = Color.DodgerBlue;
                        }
                    }
                }
            }
            // Returns Red, Black, Gold, Gold. Slot 1 matches the black button text set above.
            colors = new Color[4];
            colors[0] = Color.Red;
            colors[1] = Color.Black;
            colors[2] = Color.Gold;
            colors[3] = Color.Gold;

            return colors;
        }
        /// <summary>
        /// Uses the same steps as ApplyGreenSkin, with the stretched blueSky image behind buttons
        /// and the RGB 99,130,208 blue on sliders. Returns Gold, White, Gold, Gold.
        /// </summary>
        public static Color[] ApplySkyBlueSkin(Panel parentPanel)     /// Sky blue
        {
            Color[] colors;
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Background
                if (panel != null)
                    panel.BackColor = Color.Black;
            }
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Titles foreground
                foreach (Control control in panel.Controls)
                {
                    if ((String)control.Tag == EmbeddedStrings.ReadString(8351))
                    {
                        control.ForeColor = Color.Gold;
                    }
                }
            }
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Items foreground
                foreach (Control control in panel.Controls)
                {
                    if ((String)control.Tag == EmbeddedStrings.ReadString(2410))
                    {
                        control.ForeColor = Color.White;
                    }
                }
            }
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Button background
                foreach (Control control in panel.Controls)
                {
                    if (control is Button)
                    {
                        ((Button)control).BackgroundImage = (System.Drawing.Image)ImageResources.blueSky;
                        ((Button)control).BackgroundImageLayout = ImageLayout.Stretch;
                        ((Button)control).BackColor = Color.Gainsboro;
                    }
                }
            }

            foreach (Panel panel in parentPanel.Controls)
            {
                /// All button foregrounds forced to white
                foreach (Control control in panel.Controls)
                {
                    if (control is Button)
                    {
                        control.ForeColor = Color.White;
                    }
                }
            }
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Color sliders - Trackbar
                foreach (Control control in panel.Controls)
                {
                    ColorSlider.ColorSlider slider = control as ColorSlider.ColorSlider;
                    if (slider != null)
                    {
                        // Sliders without the string 53485 get the blue thumb and elapsed part on
                        // a grey bar. Matching sliders are blue along the bar with a DodgerBlue
                        // thumb.
                        if ((String)slider.Tag != EmbeddedStrings.ReadString(53485))
                        {
                            slider.ThumbInnerColor = Color.FromArgb(99, 130, 208);
                            slider.ThumbOuterColor = Color.FromArgb(99, 130, 208);
                            slider.ElapsedInnerColor = Color.FromArgb(99, 130, 208);
                            slider.ElapsedPenColorBottom = Color.FromArgb(99, 130, 208);
                            slider.ElapsedPenColorTop = Color.FromArgb(99, 130, 208);
                            slider.BarInnerColor = Color.LightGray;
                            slider.BarPenColorBottom = Color.FromArgb(87, 94, 110);
                            slider.BarPenColorTop = Color.FromArgb(55, 60, 74);
                        }
                        else
                        {
                            slider.ElapsedInnerColor = Color.FromArgb(99, 130, 208);
                            slider.ElapsedPenColorBottom = Color.FromArgb(99, 130, 208);
                            slider.ElapsedPenColorTop = Color.FromArgb(99, 130, 208);
                            slider.BarInnerColor = Color.FromArgb(99, 130, 208);
                            slider.BarPenColorBottom = Color.FromArgb(99, 130, 208);
                            slider.BarPenColorTop = Color.FromArgb(99, 130, 208);
                            slider.ThumbInnerColor = Color.DodgerBlue;
                            slider.ThumbOuterColor = Color.DodgerBlue;
                        }
                    }
                }
            }
            colors = new Color[4];
            colors[0] = Color.Gold;
            colors[1] = Color.White;
            colors[2] = Color.Gold;
            colors[3] = Color.Gold;

            return colors;
        }
        /// <summary>
        /// Applies a skin described by an XML file. Each row of the table named by string 107801
        /// holds, in the column named by string 67598, a color text, or a button style for row 0.
        /// Row 0 picks the button image, row 6 the button back color, row 1 panel backgrounds, row
        /// 2 titles, row 3 items, row 4 button text, row 8 sliders and row 9 slider thumbs. Rows 5
        /// and 7 only feed the returned array. Returns null when the table cannot be read.
        /// </summary>
        public static Color[] ApplySkinFile(Panel parentPanel, String skinFilePath)
        {
            // On success this is replaced by the table from the file. The empty instance is never
            // read, because a failure returns early.
            System.Data.DataTable table = new System.Data.DataTable();

            /// Try to read the skins path
            try
            {
                System.Data.DataSet dataSet = new System.Data.DataSet();
                dataSet.ReadXml(skinFilePath);
                table = dataSet.Tables[EmbeddedStrings.ReadString(107801)];
                String checkColor = table.Rows[6][EmbeddedStrings.ReadString(67598)].ToString();
            }
            catch (Exception)
            {
                // Only failures inside this try give null. Errors in later rows throw to the
                // caller instead.
                return null;
            }

            // Row 6 is applied first, before the style branch below. The plain-style branch
            // also uses the row 6 BackColor.
            String colorText = table.Rows[6][EmbeddedStrings.ReadString(67598)].ToString();
            // ColorTranslator.FromHtml turns text such as "#1E90FF" into a Color with red 30,
            // green 144 and blue 255. It throws on text it cannot parse.
            Color color = ColorTranslator.FromHtml(colorText);

            foreach (Panel panel in parentPanel.Controls)
            {
                /// Button buttons background
                foreach (Control control in panel.Controls)
                {
                    if (control is Button)
                    {
                        control.BackgroundImage = null;
                        control.BackColor = color;
                    }
                }
            }

            String buttonStyle = table.Rows[0][EmbeddedStrings.ReadString(67598)].ToString();
            // Row 0 is compared with two stored strings. The first puts the stretched blueSky
            // image on buttons, the second the stretched grey gradient, and any other value leaves
            // plain buttons. In the image branches, BackColor keeps the row 6 color set in the
            // loop above.
            if (buttonStyle == EmbeddedStrings.ReadString(107810))
            {
                foreach (Panel panel in parentPanel.Controls)
                {
                    /// Button background
                    foreach (Control control in panel.Controls)
                    {
                        if (control is Button)
                        {
                            ((Button)control).BackgroundImage = (System.Drawing.Image)ImageResources.blueSky;
                            ((Button)control).BackgroundImageLayout = ImageLayout.Stretch;
                        }
                    }
                }
            }
            else if (buttonStyle == EmbeddedStrings.ReadString(107825))
            {
                foreach (Panel panel in parentPanel.Controls)
                {
                    /// Button background
                    foreach (Control control in panel.Controls)
                    {
                        if (control is Button)
                        {
                            ((Button)control).BackgroundImage = (System.Drawing.Image)ImageResources.greyGradient;
                            ((Button)control).BackgroundImageLayout = ImageLayout.Stretch;
                        }
                    }
                }
            }
            else
            {
                // Repeats the row 6 assignment made above, so plain buttons end exactly as that
                // first loop left them.
                foreach (Panel panel in parentPanel.Controls)
                {
                    /// Button background
                    foreach (Control control in panel.Controls)
                    {
                        if (control is Button)
                        {
                            control.BackgroundImage = null;
                            control.BackColor = color;
                        }
                    }
                }
            }

            // Row 1 colors every direct child panel, after the buttons inside them were set.
            colorText = table.Rows[1][EmbeddedStrings.ReadString(67598)].ToString();
            color = ColorTranslator.FromHtml(colorText);
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Background
                if (panel != null)
                    panel.BackColor = color;
            }

            // Row 2 colors controls whose Tag equals string 8351, the same Tag the built-in skins
            // paint gold.
            colorText = table.Rows[2][EmbeddedStrings.ReadString(67598)].ToString();
            color = ColorTranslator.FromHtml(colorText);
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Titles foreground
                foreach (Control control in panel.Controls)
                {
                    if ((String)control.Tag == EmbeddedStrings.ReadString(8351))
                    {
                        control.ForeColor = color;
                    }
                }
            }

            // Row 3 colors controls whose Tag equals string 2410, the Tag the built-in skins paint
            // white.
            colorText = table.Rows[3][EmbeddedStrings.ReadString(67598)].ToString();
            color = ColorTranslator.FromHtml(colorText);
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Items foreground
                foreach (Control control in panel.Controls)
                {
                    if ((String)control.Tag == EmbeddedStrings.ReadString(2410))
                    {
                        control.ForeColor = color;
                    }
                }
            }

            // Slot 0 takes row 5, which no control in this method is painted with.
            Color[] colors = new Color[4];
            colorText = table.Rows[5][EmbeddedStrings.ReadString(67598)].ToString();
            color = ColorTranslator.FromHtml(colorText);
            colors[0] = color;

            // Row 4 becomes the button text and slot 1. Buttons are painted after the Tag loops,
            // so a tagged button still ends with the row 4 color.
            colorText = table.Rows[4][EmbeddedStrings.ReadString(67598)].ToString();
            color = ColorTranslator.FromHtml(colorText);
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Button forground
                foreach (Control control in panel.Controls)
                {
                    if (control is Button)
                    {
                        control.ForeColor = color;
                    }
                }
            }

            // Slots 2 and 3 are set here but overwritten by row 7 just below. For example, row 4
            // "White" and row 7 "Gold" return the row 5 color, then White, Gold, Gold.
            colors[1] = color;
            colors[2] = color;
            colors[3] = color;

            // Rows 7 to 9 lie beyond the row 6 check. A file with only seven to nine rows throws
            // at the first missing row, after earlier rows were already applied. GetSkinColors
            // catches that and applies the default skin.
            colorText = table.Rows[7][EmbeddedStrings.ReadString(67598)].ToString();
            color = ColorTranslator.FromHtml(colorText);
            colors[2] = color;
            colors[3] = color;

            // Row 8 colors sliders with the same two Tag cases as the built-in skins. The thumb
            // colors set here are replaced for every slider by row 9 in the next loop.
            colorText = table.Rows[8][EmbeddedStrings.ReadString(67598)].ToString();
            color = ColorTranslator.FromHtml(colorText);
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Color sliders - Trackbar
                foreach (Control control in panel.Controls)
                {
                    ColorSlider.ColorSlider slider = control as ColorSlider.ColorSlider;
                    if (slider != null)
                    {
                        if ((String)slider.Tag != EmbeddedStrings.ReadString(53485))
                        {
                            slider.ThumbInnerColor = color;
                            slider.ThumbOuterColor = color;
                            slider.ElapsedInnerColor = color;
                            slider.ElapsedPenColorBottom = color;
                            slider.ElapsedPenColorTop = color;
                            slider.BarInnerColor = Color.LightGray;
                            slider.BarPenColorBottom = Color.FromArgb(87, 94, 110);
                            slider.BarPenColorTop = Color.FromArgb(55, 60, 74);
                        }
                        else
                        {
                            slider.ElapsedInnerColor = color;
                            slider.ElapsedPenColorBottom = color;
                            slider.ElapsedPenColorTop = color;
                            slider.BarInnerColor = color;
                            slider.BarPenColorBottom = color;
                            slider.BarPenColorTop = color;
                            slider.ThumbInnerColor = color;
                            slider.ThumbOuterColor = color;
                        }
                    }
                }
            }

            // Row 9 sets the thumbs of every slider whatever its Tag, so a thumb always shows row
            // 9 and never row 8.
            colorText = table.Rows[9][EmbeddedStrings.ReadString(67598)].ToString();
            color = ColorTranslator.FromHtml(colorText);
            foreach (Panel panel in parentPanel.Controls)
            {
                /// Color sliders - Trackbar thumbs
                foreach (Control control in panel.Controls)
                {
                    ColorSlider.ColorSlider slider = control as ColorSlider.ColorSlider;
                    if (slider != null)
                    {
                        slider.ThumbInnerColor = color;
                        slider.ThumbOuterColor = color;
                    }
                }
            }


            // GetSkinColors copies these four colors into its own array before returning them.
            return colors;
        }
    }
}
