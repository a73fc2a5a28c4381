namespace RadioControl
{
    public partial class CommandForm : System.Windows.Forms.Form
    {
        private void ShowFirstMenu(object sender, System.EventArgs e)
        {
            Panel08.BringToFront();
            LoadDisplayOptions();
            Button10.ForeColor = SecondaryColor;
            Button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button09.ForeColor = SecondaryColor;
            Button09.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button08.ForeColor = SecondaryColor;
            Button08.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button07.ForeColor = SecondaryColor;
            Button07.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button06.ForeColor = SecondaryColor;
            Button06.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button05.ForeColor = PrimaryColor;
            Button05.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            Button04.ForeColor = SecondaryColor;
            Button04.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }
        private void ShowSecondMenu(object sender, System.EventArgs e)
        {
            Panel09.BringToFront();
            LoadAudioOptions();
            Button10.ForeColor = SecondaryColor;
            Button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button09.ForeColor = SecondaryColor;
            Button09.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button08.ForeColor = SecondaryColor;
            Button08.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button07.ForeColor = SecondaryColor;
            Button07.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button06.ForeColor = SecondaryColor;
            Button06.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button05.ForeColor = SecondaryColor;
            Button05.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button04.ForeColor = PrimaryColor;
            Button04.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        }
        private void ShowThirdMenu(object sender, System.EventArgs e)
        {
            Panel10.BringToFront();
            LoadNetworkOptions();
            Button13.ForeColor = PrimaryColor;
            Button13.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            Button12.ForeColor = SecondaryColor;
            Button12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button11.ForeColor = SecondaryColor;
            Button11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }
        private void ShowFourthMenu(object sender, System.EventArgs e)
        {
            Panel11.BringToFront();
            LoadInputOptions();
            Button13.ForeColor = SecondaryColor;
            Button13.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button12.ForeColor = PrimaryColor;
            Button12.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            Button11.ForeColor = SecondaryColor;
            Button11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }
        private void ShowFifthMenu(object sender, System.EventArgs e)
        {
            Panel12.BringToFront();
            LoadPrinterOptions();
            Button13.ForeColor = SecondaryColor;
            Button13.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button12.ForeColor = SecondaryColor;
            Button12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button11.ForeColor = PrimaryColor;
            Button11.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        }
        private void ShowSixthMenu(object sender, System.EventArgs e)
        {
            Panel14.BringToFront();
            LoadStorageOptions();
            Button15.ForeColor = PrimaryColor;
            Button15.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            Button16.ForeColor = SecondaryColor;
            Button16.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button17.ForeColor = SecondaryColor;
            Button17.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }
        private void ShowSeventhMenu(object sender, System.EventArgs e)
        {
            Panel17.BringToFront();
            LoadTimingOptions();
            Button15.ForeColor = SecondaryColor;
            Button15.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button16.ForeColor = SecondaryColor;
            Button16.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button17.ForeColor = PrimaryColor;
            Button17.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        }
        private void ShowEighthMenu(object sender, System.EventArgs e)
        {
            Panel16.BringToFront();
            LoadSecurityOptions();
            Button15.ForeColor = SecondaryColor;
            Button15.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Button16.ForeColor = PrimaryColor;
            Button16.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            Button17.ForeColor = SecondaryColor;
            Button17.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }
        private void ShowBasePanelFromFirst(object sender, System.EventArgs e)
        {
            Panel01.BringToFront();
        }
        private void ShowBasePanelFromSecond(object sender, System.EventArgs e)
        {
            Panel01.BringToFront();
        }
        private void ShowBasePanelFromThird(object sender, System.EventArgs e)
        {
            Panel01.BringToFront();
        }
        private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            deviceLink.Commit();
            if (WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuXPosition = Location.X;
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuYPosition = Location.Y;
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuWidth = this.Width;
            ElmeLix.Properties.Settings.Default.YaesuRadioMenuHeight = this.Height;
            ElmeLix.Properties.Settings.Default.Save();
        }
        private void OnFormLoad2(object sender, System.EventArgs e)
        {
            System.Drawing.Color[] colors = new System.Drawing.Color[4];
            colors = SkinPalette.GetSkinColors(Panel18);
            PrimaryColor = colors[0];
            SecondaryColor = colors[1];
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
