namespace RadioControl
{
    partial class RadioMenuForm
    {
        private void ShowMainMenu(object sender, System.EventArgs e)
        {
            mainMenuPanel.BringToFront();
            ResetTimeControls();
            firstTabButton.ForeColor = activeColor;
            firstTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            secondTabButton.ForeColor = inactiveColor;
            secondTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            thirdTabButton.ForeColor = inactiveColor;
            thirdTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            fourthTabButton.ForeColor = inactiveColor;
            fourthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            fifthTabButton.ForeColor = inactiveColor;
            fifthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sixthTabButton.ForeColor = inactiveColor;
            sixthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            seventhTabButton.ForeColor = inactiveColor;
            seventhTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void ShowVfoMenu(object sender, System.EventArgs e)
        {
            vfoMenuPanel.BringToFront();
            ResetDateControls();
            firstTabButton.ForeColor = inactiveColor;
            firstTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            secondTabButton.ForeColor = activeColor;
            secondTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            thirdTabButton.ForeColor = inactiveColor;
            thirdTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            fourthTabButton.ForeColor = inactiveColor;
            fourthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            fifthTabButton.ForeColor = inactiveColor;
            fifthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sixthTabButton.ForeColor = inactiveColor;
            sixthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            seventhTabButton.ForeColor = inactiveColor;
            seventhTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void ShowMemoryMenu(object sender, System.EventArgs e)
        {
            memoryMenuPanel.BringToFront();
            PopulateSection1();
            firstTabButton.ForeColor = inactiveColor;
            firstTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            secondTabButton.ForeColor = inactiveColor;
            secondTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            thirdTabButton.ForeColor = activeColor;
            thirdTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            fourthTabButton.ForeColor = inactiveColor;
            fourthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            fifthTabButton.ForeColor = inactiveColor;
            fifthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sixthTabButton.ForeColor = inactiveColor;
            sixthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            seventhTabButton.ForeColor = inactiveColor;
            seventhTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void ShowScanMenu(object sender, System.EventArgs e)
        {
            scanMenuPanel.BringToFront();
            PopulateSection2();
            firstTabButton.ForeColor = inactiveColor;
            firstTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            secondTabButton.ForeColor = inactiveColor;
            secondTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            thirdTabButton.ForeColor = inactiveColor;
            thirdTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            fourthTabButton.ForeColor = activeColor;
            fourthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            fifthTabButton.ForeColor = inactiveColor;
            fifthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sixthTabButton.ForeColor = inactiveColor;
            sixthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            seventhTabButton.ForeColor = inactiveColor;
            seventhTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void ShowToneMenu(object sender, System.EventArgs e)
        {
            toneMenuPanel.BringToFront();
            PopulateSection3();
            firstTabButton.ForeColor = inactiveColor;
            firstTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            secondTabButton.ForeColor = inactiveColor;
            secondTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            thirdTabButton.ForeColor = inactiveColor;
            thirdTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            fourthTabButton.ForeColor = inactiveColor;
            fourthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            fifthTabButton.ForeColor = activeColor;
            fifthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            sixthTabButton.ForeColor = inactiveColor;
            sixthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            seventhTabButton.ForeColor = inactiveColor;
            seventhTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void ShowSettingsMenu(object sender, System.EventArgs e)
        {
            settingsMenuPanel.BringToFront();
            PopulateSection4();
            firstTabButton.ForeColor = inactiveColor;
            firstTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            secondTabButton.ForeColor = inactiveColor;
            secondTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            thirdTabButton.ForeColor = inactiveColor;
            thirdTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            fourthTabButton.ForeColor = inactiveColor;
            fourthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            fifthTabButton.ForeColor = inactiveColor;
            fifthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sixthTabButton.ForeColor = activeColor;
            sixthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            seventhTabButton.ForeColor = inactiveColor;
            seventhTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void ShowDisplayMenu(object sender, System.EventArgs e)
        {
            displayMenuPanel.BringToFront();
            PopulateSection5();
            firstTabButton.ForeColor = inactiveColor;
            firstTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            secondTabButton.ForeColor = inactiveColor;
            secondTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            thirdTabButton.ForeColor = inactiveColor;
            thirdTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            fourthTabButton.ForeColor = inactiveColor;
            fourthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            fifthTabButton.ForeColor = inactiveColor;
            fifthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            sixthTabButton.ForeColor = inactiveColor;
            sixthTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            seventhTabButton.ForeColor = activeColor;
            seventhTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        }

        private void ShowFirstSubMenu(object sender, System.EventArgs e)
        {
            firstSubMenuPanel.BringToFront();
            PopulateSection6();
            firstSubTabButton.ForeColor = activeColor;
            firstSubTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            secondSubTabButton.ForeColor = inactiveColor;
            secondSubTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            thirdSubTabButton.ForeColor = inactiveColor;
            thirdSubTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void ShowSecondSubMenu(object sender, System.EventArgs e)
        {
            secondSubMenuPanel.BringToFront();
            PopulateSection7();
            firstSubTabButton.ForeColor = inactiveColor;
            firstSubTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            secondSubTabButton.ForeColor = activeColor;
            secondSubTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            thirdSubTabButton.ForeColor = inactiveColor;
            thirdSubTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void ShowThirdSubMenu(object sender, System.EventArgs e)
        {
            thirdSubMenuPanel.BringToFront();
            PopulateSection8();
            firstSubTabButton.ForeColor = inactiveColor;
            firstSubTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            secondSubTabButton.ForeColor = inactiveColor;
            secondSubTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            thirdSubTabButton.ForeColor = activeColor;
            thirdSubTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        }

        private void ShowFirstLowerMenu(object sender, System.EventArgs e)
        {
            firstLowerMenuPanel.BringToFront();
            PopulateSection9();
            firstLowerTabButton.ForeColor = activeColor;
            firstLowerTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            secondLowerTabButton.ForeColor = inactiveColor;
            secondLowerTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            thirdLowerTabButton.ForeColor = inactiveColor;
            thirdLowerTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void ShowSecondLowerMenu(object sender, System.EventArgs e)
        {
            secondLowerMenuPanel.BringToFront();
            PopulateSection11();
            firstLowerTabButton.ForeColor = inactiveColor;
            firstLowerTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            secondLowerTabButton.ForeColor = inactiveColor;
            secondLowerTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            thirdLowerTabButton.ForeColor = activeColor;
            thirdLowerTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        }

        private void ShowThirdLowerMenu(object sender, System.EventArgs e)
        {
            thirdLowerMenuPanel.BringToFront();
            PopulateSection10();
            firstLowerTabButton.ForeColor = inactiveColor;
            firstLowerTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            secondLowerTabButton.ForeColor = activeColor;
            secondLowerTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            thirdLowerTabButton.ForeColor = inactiveColor;
            thirdLowerTabButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        private void ShowFooterFromFirstButton(object sender, System.EventArgs e)
        {
            footerPanel.BringToFront();
        }

        private void ShowFooterFromSecondButton(object sender, System.EventArgs e)
        {
            footerPanel.BringToFront();
        }

        private void ShowFooterFromThirdButton(object sender, System.EventArgs e)
        {
            footerPanel.BringToFront();
        }

        private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            client.Commit();
            if (WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuXPosition = Location.X;
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuYPosition = Location.Y;
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuWidth = Width;
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuHeight = Height;
            ElmeLix.Properties.Settings.Default.Save();
        }

        private void LoadColors(object sender, System.EventArgs e)
        {
            System.Drawing.Color[] colors = new System.Drawing.Color[4];

            colors = SkinPalette.GetSkinColors(colorSourcePanel);

            activeColor = colors[0];
            inactiveColor = colors[1];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
