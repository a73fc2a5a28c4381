/*
 * Loads and saves colour skins as XML and applies their colours to the form's preview controls.
 * The skin is one table of two string columns, one row per setting. SaveSkin writes the rows in a
 * fixed order and LoadSkin reads them back by row index, so the two must keep the same layout: row
 * 0 type, 1 panel back, 2 and 3 tagged text colours, 4 button text, 5 title, 6 button back, 7
 * text, 8 header, 9 thumb. The isDirty2 and closeConfirmed flags carry state from the open and
 * save handlers to OnFormClosing, which decides whether to prompt before the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace RadioControl
{
    public partial class ColorSchemeForm: Form
    {
        /// <summary>
        /// Loads a skin file and pushes each of its colours into the preview controls and the
        /// colour boxes. The file is fully checked first, so a bad file shows a message and leaves
        /// the controls as ResetControls left them.
        /// </summary>
        private void LoadSkin(String path)
        {

            // ResetControls runs before anything is read, so a file that fails the checks still
            // leaves the form in its reset state.
            ResetControls();
            isLoading = true;
            DataTable skinTable;

            DataSet ddsCurrent;
            try
            {
                ddsCurrent = new DataSet();
                // ReadXml infers the schema from the file. The table is then looked up by name,
                // and a missing table makes skinTable null, so the next access throws into the
                // catch.
                System.Data.XmlReadMode ord = ddsCurrent.ReadXml(path);
                skinTable = ddsCurrent.Tables[EmbeddedStrings.ReadString(107801)];

                // The read of row 6 checks the expected column, and each colour row from 1 to 9 is
                // parsed once. A missing table, too few rows, an unparsable colour or an unreadable
                // file all land in the catch, and nothing is applied.
                String checkValue = skinTable.Rows[6][EmbeddedStrings.ReadString(67598)].ToString();
                for (int i = 1; i <= 9; i++)
                {
                    ColorTranslator.FromHtml(skinTable.Rows[i][EmbeddedStrings.ReadString(67598)].ToString());
                }

            }
            catch (Exception)
            {
                MessageBox.Show(EmbeddedStrings.ReadString(108166));
                return;
            }

            // Keeps only the text after the last backslash. For "C:\skins\dark.xml" the last
            // backslash is at index 8, so Substring(9, 17 - 8 - 1) gives "dark.xml". A path
            // without a backslash has LastIndexOf -1, so the whole path is kept.
            FileNameTextBox.Text = path.Substring(path.LastIndexOf('\\') + 1, path.Length - path.LastIndexOf('\\') - 1);


            String buttonBackText = skinTable.Rows[6][EmbeddedStrings.ReadString(67598)].ToString();
            // FromHtml accepts "#RRGGBB" and known colour names. Every colour row has already
            // been parsed once inside the try above.
            Color buttonBackColor = ColorTranslator.FromHtml(buttonBackText);
            // The colour box shows the name that GetKnownColorName returns for the parsed colour,
            // not the raw text from the file.
            buttonBackText = GetKnownColorName(buttonBackColor);
            ButtonBackColorBox.SelectedText = buttonBackText;

            foreach (Panel panel in ContentPanel.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    if (control is Button)
                    {
                        // The background image is cleared so the new back colour is not hidden
                        // behind it.
                        control.BackgroundImage = null;

                        control.BackColor = buttonBackColor;
                    }
                }
            }

            String panelBackText = skinTable.Rows[1][EmbeddedStrings.ReadString(67598)].ToString();
            Color panelBackColor = ColorTranslator.FromHtml(panelBackText);
            panelBackText = GetKnownColorName(panelBackColor);
            PanelBackColorBox.SelectedText = panelBackText;

            foreach (Panel panel in ContentPanel.Controls)
            {
                // Each child of ContentPanel is cast to Panel by the foreach, and only those get
                // the panel colour.
                if (panel != null)
                {
                    panel.BackColor = panelBackColor;
                }

            }

            // Each byte channel, 0 to 255, fits the spinner as an int. The spinners hold the panel
            // colour that SaveSkin later writes back as row 1.
            redNumeric.Value = (int)Convert.ToInt16(panelBackColor.R);
            greenNumeric.Value = (int)Convert.ToInt16(panelBackColor.G);
            blueNumeric.Value = (int)Convert.ToInt16(panelBackColor.B);

            String tagText = skinTable.Rows[2][EmbeddedStrings.ReadString(67598)].ToString();
            Color tagColor = ColorTranslator.FromHtml(tagText);
            tagText = GetKnownColorName(tagColor);
            TagTextColorBox.SelectedText = tagText;

            foreach (Panel panel in ContentPanel.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    // Controls are matched by their string Tag. This loop and the next one use two
                    // different tag strings, so rows 2 and 3 colour two separate groups of labels.
                    if ((string)control.Tag == EmbeddedStrings.ReadString(8351))
                    {
                        control.ForeColor = tagColor;
                    }
                }
            }

            String taggedText = skinTable.Rows[3][EmbeddedStrings.ReadString(67598)].ToString();
            Color taggedColor = ColorTranslator.FromHtml(taggedText);
            taggedText = GetKnownColorName(taggedColor);
            TaggedTextColorBox.SelectedText = taggedText;

            foreach (Panel panel in ContentPanel.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    if ((string)control.Tag == EmbeddedStrings.ReadString(2410))
                    {
                        control.ForeColor = taggedColor;
                    }
                }
            }

            String buttonForeText = skinTable.Rows[4][EmbeddedStrings.ReadString(67598)].ToString();
            Color buttonForeColor = ColorTranslator.FromHtml(buttonForeText);
            buttonForeText = GetKnownColorName(buttonForeColor);
            ButtonForeColorBox.SelectedText = buttonForeText;

            foreach (Panel panel in ContentPanel.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    if (control is Button)
                    {
                        control.ForeColor = buttonForeColor;
                    }
                }
            }


            String titleText = skinTable.Rows[5][EmbeddedStrings.ReadString(67598)].ToString();
            Color titleColor = ColorTranslator.FromHtml(titleText);
            titleText = GetKnownColorName(titleColor);

            // The title colour goes straight to TitleButton, and SaveSkin reads it back from that
            // button's ForeColor.
            TitleButton.ForeColor = titleColor;
            TitleColorBox.SelectedText = titleText;

            String textColorText = skinTable.Rows[7][EmbeddedStrings.ReadString(67598)].ToString();
            Color textColor = ColorTranslator.FromHtml(textColorText);
            textColorText = GetKnownColorName(textColor);
            // Row 7 colours both text boxes. SaveSkin reads this colour back from SkinPathTextBox.
            SkinPathTextBox.ForeColor = textColor;
            PreviewTextBox.ForeColor = textColor;
            TextColorBox.SelectedText = textColorText;

            String headerText = skinTable.Rows[8][EmbeddedStrings.ReadString(67598)].ToString();
            Color headerColor = ColorTranslator.FromHtml(headerText);
            headerText = GetKnownColorName(headerColor);
            HeaderColorBox.SelectedText = headerText;

            // isDirty is held true only while the three header spinners are set, so any
            // ValueChanged handlers those assignments raise run while the flag is set. It is
            // cleared straight after.
            isDirty = true;
            
            HeaderRedUpDown.Value = (int)Convert.ToInt16(headerColor.R);
            HeaderGreenUpDown.Value = (int)Convert.ToInt16(headerColor.G);
            HeaderBlueUpDown.Value = (int)Convert.ToInt16(headerColor.B);
            isDirty = false;
			
			foreach (Panel panel in ContentPanel.Controls)
			{
                foreach (Control control in panel.Controls)
                {
                    ColorSlider.ColorSlider slider = control as ColorSlider.ColorSlider;

                    if (slider != null)
                    {
                        // Sliders whose tag does not match keep a fixed grey bar and show the
                        // header colour only on the elapsed part. The matching sliders take the
                        // header colour on the whole bar.
                        if ((string)slider.Tag != EmbeddedStrings.ReadString(53485))
                        {

                            slider.ElapsedInnerColor = headerColor;
                            slider.ElapsedPenColorBottom = headerColor;
                            slider.ElapsedPenColorTop = headerColor;

                            slider.BarInnerColor = Color.LightGray;
                            // These two fixed RGB values are used for every slider whose tag does
                            // not match, whatever skin is loaded.
                            slider.BarPenColorBottom = Color.FromArgb(87, 94, 110);
                            slider.BarPenColorTop = Color.FromArgb(55, 60, 74);
                        }
                        else
                        {
                            slider.ElapsedInnerColor = headerColor;
                            slider.ElapsedPenColorBottom = headerColor;
                            slider.ElapsedPenColorTop = headerColor;

                            slider.BarInnerColor = headerColor;
                            slider.BarPenColorBottom = headerColor;
                            slider.BarPenColorTop = headerColor;
                        }
                    }

                }
			}	
			
			

            String thumbText = skinTable.Rows[9][EmbeddedStrings.ReadString(67598)].ToString();
            Color thumbColor = ColorTranslator.FromHtml(thumbText);
            thumbText = GetKnownColorName(thumbColor);
            ThumbColorBox.SelectedText = thumbText;

            foreach (Panel panel in ContentPanel.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    ColorSlider.ColorSlider slider = control as ColorSlider.ColorSlider;

                    if (slider != null)
                    {
                        // Both thumb colours get the same value, so the thumb is drawn in one
                        // colour.
                        slider.ThumbInnerColor = thumbColor;
                        slider.ThumbOuterColor = thumbColor;
                    }
                }
            }

            // Same bracketing as for the header spinners: isDirty is true only while the thumb
            // spinners change.
            isDirty = true;

            ThumbRedUpDown.Value = (int)Convert.ToInt16(thumbColor.R);
            ThumbGreenUpDown.Value = (int)Convert.ToInt16(thumbColor.G);
            ThumbBlueUpDown.Value = (int)Convert.ToInt16(thumbColor.B);
            isDirty = false;

            String skinType = skinTable.Rows[0][EmbeddedStrings.ReadString(67598)].ToString();
            // Row 0 picks the skin type. The two known values go through PerformClick so the radio
            // buttons' click handling runs. Any other value only sets DefaultSkinRadio.Checked,
            // with no click.
            if (skinType == EmbeddedStrings.ReadString(107810))
            {
                LightSkinRadio.PerformClick();
            }
            else if (skinType == EmbeddedStrings.ReadString(107825))
            {
                DarkSkinRadio.PerformClick();
            }
            else
            {
                DefaultSkinRadio.Checked = true;
            }
            

            

            StandardSkinRadio.Checked = true;


            

            // isLoading is reset once loading is done, so later user edits are not taken for load
            // updates.
            isLoading = false;

        }




        /// <summary>
        /// Sets isDirty2 before the dialog opens, so the close prompt is armed even if the user
        /// then cancels or the load fails.
        /// </summary>
        private void OnOpenSkinClick(object sender, EventArgs e)
        {
            isDirty2 = true;
            String file = "";

            OpenFileDialog op = new OpenFileDialog();
            op.Filter = EmbeddedStrings.ReadString(108257);
            op.Title = EmbeddedStrings.ReadString(108280);
            op.RestoreDirectory = true;

            // The dialog starts in the user's Personal folder plus a fixed subfolder string, the
            // same start folder SaveSkin uses.
            op.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + EmbeddedStrings.ReadString(14618);
            DialogResult dr = op.ShowDialog();


            if (dr == DialogResult.Cancel)
            {
                return;
            }

            // A dialog that returns without Cancel but with no file name shows a message and loads
            // nothing.
            if (op.FileName == "")
            {
                MessageBox.Show(EmbeddedStrings.ReadString(108303));
                return;
            }



            file = op.FileName;

            LoadSkin(file);





        }

        /// <summary>
        /// Writes the current colours to a file chosen by the user. It only goes ahead on Yes, and
        /// clears isDirty2 first, whichever button is chosen.
        /// </summary>
        private void SaveSkin(object sender, EventArgs e)
        {
            

            isDirty2 = false;
            String file = "";

            DialogResult dlgresult = MessageBox.Show(EmbeddedStrings.ReadString(108356), EmbeddedStrings.ReadString(107997), MessageBoxButtons.YesNoCancel);

            switch (dlgresult)
            {
                case DialogResult.Yes:
                    // The Skin setting is changed before a file is picked. If the save dialog then
                    // returns no name, the setting stays changed and nothing is written.
                    ElmeLix.Properties.Settings.Default.Skin = EmbeddedStrings.ReadString(107854);
                    SaveFileDialog sfdialog2 = new SaveFileDialog();
                    sfdialog2.Filter = EmbeddedStrings.ReadString(108257);
                    sfdialog2.Title = EmbeddedStrings.ReadString(108280);
                    sfdialog2.RestoreDirectory = true;
                    sfdialog2.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + EmbeddedStrings.ReadString(14618);
                    DialogResult dResult2 = sfdialog2.ShowDialog();
                    // Closing the save dialog without choosing a file leaves FileName empty, which
                    // ends the method here.
                    if (sfdialog2.FileName != "")
                    {
                        file = sfdialog2.FileName;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case DialogResult.No:
                    return;
                case DialogResult.Cancel:
                    return;
            }



            // The table and value-column names match the ones LoadSkin looks up, so a saved file
            // can be read back.
            DataTable skinTable = new DataTable(EmbeddedStrings.ReadString(107801));

            skinTable.Columns.Add(EmbeddedStrings.ReadString(108441), typeof(String));
            skinTable.Columns.Add(EmbeddedStrings.ReadString(67598), typeof(String));

            // The type row is written only when one of these three radios is checked. It fills row
            // 0, which LoadSkin reads as the skin type.
            if (DefaultSkinRadio.Checked)
            {
                DataRow d1 = skinTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(108458), EmbeddedStrings.ReadString(703) });
            }
            else if (LightSkinRadio.Checked)
            {
                skinTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(108458), EmbeddedStrings.ReadString(107810) });
            }
            else if (DarkSkinRadio.Checked)
            {
                DataRow d3 = skinTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(108458), EmbeddedStrings.ReadString(107825) });
            }


            


            // The panel colour comes from the red, green and blue spinners, not from a panel. Each
            // channel is formatted with the same format string, and the three are joined behind a
            // fixed prefix so the result can be read back by ColorTranslator.FromHtml.
            Color col = Color.FromArgb(Convert.ToInt16(redNumeric.Value), Convert.ToInt16(greenNumeric.Value), Convert.ToInt16(blueNumeric.Value));
            string hex = col.R.ToString(EmbeddedStrings.ReadString(108475)) + col.G.ToString(EmbeddedStrings.ReadString(108475)) + col.B.ToString(EmbeddedStrings.ReadString(108475));
            skinTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(108480), EmbeddedStrings.ReadString(12178) + hex });







            // Rows 2 to 7 are read back from the preview controls that LoadSkin coloured. ToHtml
            // gives a colour name or "#RRGGBB", and FromHtml accepts both on load.
            DataRow d4 = skinTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(108501), ColorTranslator.ToHtml(BodyLabel.ForeColor) });

            DataRow d5 = skinTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(108522), ColorTranslator.ToHtml(HeadingLabel.ForeColor) });

            DataRow d6 = skinTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(108547), ColorTranslator.ToHtml(SubtitleButton.ForeColor) });

            DataRow d7 = skinTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(108586), ColorTranslator.ToHtml(TitleButton.ForeColor) });

            DataRow d11 = skinTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(108621), ColorTranslator.ToHtml(ColorPreviewButton.BackColor) });

            DataRow d8 = skinTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(108664), ColorTranslator.ToHtml(SkinPathTextBox.ForeColor) });

            // The header and thumb colours are rebuilt from their spinners, like the panel colour,
            // and fill rows 8 and 9.
            col = Color.FromArgb(Convert.ToInt16(HeaderRedUpDown.Value), Convert.ToInt16(HeaderGreenUpDown.Value), Convert.ToInt16(HeaderBlueUpDown.Value));
            hex = col.R.ToString(EmbeddedStrings.ReadString(108475)) + col.G.ToString(EmbeddedStrings.ReadString(108475)) + col.B.ToString(EmbeddedStrings.ReadString(108475));
            skinTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(108681), EmbeddedStrings.ReadString(12178) + hex });

            col = Color.FromArgb(Convert.ToInt16(ThumbRedUpDown.Value), Convert.ToInt16(ThumbGreenUpDown.Value), Convert.ToInt16(ThumbBlueUpDown.Value));
            hex = col.R.ToString(EmbeddedStrings.ReadString(108475)) + col.G.ToString(EmbeddedStrings.ReadString(108475)) + col.B.ToString(EmbeddedStrings.ReadString(108475));
            DataRow d9 = skinTable.Rows.Add(new object[] { EmbeddedStrings.ReadString(108708), EmbeddedStrings.ReadString(12178) + hex });


            // The table is wrapped in a named DataSet so WriteXml writes the layout that ReadXml
            // in LoadSkin expects.
            DataSet ds = new DataSet(EmbeddedStrings.ReadString(108747));
            ds.Tables.Add(skinTable);
            try
            {
                ds.WriteXml(file);

                // The saved path and the short file name are updated only after WriteXml returns.
                // If the write throws, both are left as they were.
                ElmeLix.Properties.Settings.Default.SkinFilePath = file;
                FileNameTextBox.Text = file.Substring(file.LastIndexOf('\\') + 1, file.Length - file.LastIndexOf('\\') - 1);
                

            }
            catch (Exception)
            {
                
            }

            

        }

        /// <summary>
        /// Prompts on close only when isDirty2 is set and the user has not already chosen to
        /// discard. Yes stores the skin choice in the settings, No lets the close go on without
        /// saving, and Cancel keeps the form open.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (isDirty2 == false)
            {
                return;
            }

            // closeConfirmed stops the prompt from showing a second time once the user has
            // answered No.
            if (closeConfirmed == true)
            {
                return;
            }

            DialogResult dlgresult = MessageBox.Show(EmbeddedStrings.ReadString(108784), EmbeddedStrings.ReadString(108811), MessageBoxButtons.YesNoCancel);

            switch (dlgresult)
            {
                case DialogResult.No:
                    closeConfirmed = true;
                    break;

                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;

                case DialogResult.Yes:
                    // The Skin setting is chosen from whichever of the three radios is checked.
                    // With none checked, the fallback value is stored and ResetSkinButton is
                    // clicked.
                    if (CustomSkinRadio.Checked)
                    {
                        ElmeLix.Properties.Settings.Default.Skin = EmbeddedStrings.ReadString(107786);
                    }
                    else if (AltSkinRadio.Checked)
                    {
                        ElmeLix.Properties.Settings.Default.Skin = EmbeddedStrings.ReadString(107767);
                    }
                    else if (ClassicSkinRadio.Checked)
                    {
                        ElmeLix.Properties.Settings.Default.Skin = EmbeddedStrings.ReadString(107748);
                    }
                    else
                    {
                        ElmeLix.Properties.Settings.Default.Skin = EmbeddedStrings.ReadString(107854);
                        ResetSkinButton.PerformClick();
                    }

                    
                    // Settings are saved to storage only here, on the Yes path.
                    ElmeLix.Properties.Settings.Default.Save();
                    break;
            }
           
            
        }

        private void OnOpenLinkClick(object sender, EventArgs e)
        {
            try
            {
                // Hands the embedded string to Process.Start. Any exception is caught and ignored,
                // so a failed start leaves the form as it was.
                System.Diagnostics.Process.Start(EmbeddedStrings.ReadString(108830));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
