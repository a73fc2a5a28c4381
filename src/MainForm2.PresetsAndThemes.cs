/*
 * Manages two stored band-filter presets and the visual themes of the band and header button
 * panels, plus log clearing, a space-bar handler and disposal. A band button counts as selected
 * only by its ForeColor equalling SelectedColor. SavePreset reads the selection from those colors,
 * and ApplyPreset writes it back as colors. The theme methods reset button colors and reassign
 * idleColor and SelectedColor, the shared state both preset methods depend on. Presets and the
 * choice of active preset are persisted as strings and flags in application settings.
 */
using System;
using System.Media;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace RadioControl
{
	public partial class MainForm2 : System.Windows.Forms.Form, ICommandEncoder
	{
		private void SavePreset(string presetName)
		{
			string checkString = "";
			if(band160mButton.ForeColor == SelectedColor) {
				checkString = EmbeddedStrings.ReadString(17599);
			}
			if(band80mButton.ForeColor == SelectedColor) {
				// The first selected band stores one form of its token, and each later band stores
				// a second form read from a different offset. If only 80m and 40m are selected,
				// 80m is written in its first form and 40m in its second.
				if (checkString != "")
				{
					checkString += EmbeddedStrings.ReadString(18098);
				}
				else
				{
					checkString = EmbeddedStrings.ReadString(17606);
				}
			}
			if(band60mButton.ForeColor == SelectedColor) {
				if (checkString != "")
				{
					checkString += EmbeddedStrings.ReadString(18105);
				}
				else
				{
					checkString = EmbeddedStrings.ReadString(17611);
				}
			}
			if(band40mButton.ForeColor == SelectedColor) {
				if (checkString != "")
				{
					checkString += EmbeddedStrings.ReadString(18112);
				}
				else
				{
					checkString = EmbeddedStrings.ReadString(17616);
				}
			}
			if(band30mButton.ForeColor == SelectedColor) {
				if (checkString != "")
				{
					checkString += EmbeddedStrings.ReadString(18119);
				}
				else
				{
					checkString = EmbeddedStrings.ReadString(17621);
				}
			}
			if(band20mButton.ForeColor == SelectedColor) {
				if (checkString != "")
				{
					checkString += EmbeddedStrings.ReadString(18126);
				}
				else
				{
					checkString = EmbeddedStrings.ReadString(17626);
				}
			}
			// addButton sits in the band sequence between 20m and 15m and is saved and restored
			// exactly like a band button.
			if(addButton.ForeColor == SelectedColor) {
				if (checkString != "")
				{
					checkString += EmbeddedStrings.ReadString(18133);
				}
				else
				{
					checkString = EmbeddedStrings.ReadString(17631);
				}
			}
			if(band15mButton.ForeColor == SelectedColor) {
				if (checkString != "")
				{
					checkString += EmbeddedStrings.ReadString(18140);
				}
				else
				{
					checkString = EmbeddedStrings.ReadString(17636);
				}
			}
			if(band12mButton.ForeColor == SelectedColor) {
				if (checkString != "")
				{
					checkString += EmbeddedStrings.ReadString(18147);
				}
				else
				{
					checkString = EmbeddedStrings.ReadString(17641);
				}
			}
			if(band10mButton.ForeColor == SelectedColor) {
				if (checkString != "")
				{
					checkString += EmbeddedStrings.ReadString(18154);
				}
				else
				{
					checkString = EmbeddedStrings.ReadString(17646);
				}
			}
			if(band6mButton.ForeColor == SelectedColor) {
				if (checkString != "")
				{
					checkString += EmbeddedStrings.ReadString(18161);
				}
				else
				{
					checkString = EmbeddedStrings.ReadString(17651);
				}
			}
			if(bandVhfButton.ForeColor == SelectedColor) {
				if (checkString != "")
				{
					checkString += EmbeddedStrings.ReadString(18166);
				}
				else
				{
					checkString = EmbeddedStrings.ReadString(17703);
				}
			}
			// Any name other than the preset-one name, including an unknown one, writes preset II.
			if (presetName == EmbeddedStrings.ReadString(15143)) {
				ElmeLix.Properties.Settings.Default.BandFilterPresetI = checkString;
			} else {
				ElmeLix.Properties.Settings.Default.BandFilterPresetII = checkString;
			}
			// Persisting here lets the preset survive a restart; without Save the change lives
			// only in memory.
			ElmeLix.Properties.Settings.Default.Save();
		}
		
		private void OnPresetOneClick(object sender, EventArgs e)
		{
			if (ElmeLix.Properties.Settings.Default.BandFilterPresetI != "") {
				bandAllButton.ForeColor = idleColor;
				bandAllButton.FlatStyle = FlatStyle.Popup;
				ApplyPreset(EmbeddedStrings.ReadString(15143));
				bandP1Button.ForeColor = SelectedColor;
				bandP1Button.FlatStyle = FlatStyle.Standard;
				bandP2Button.ForeColor = idleColor;
				bandP2Button.FlatStyle = FlatStyle.Popup;
				ElmeLix.Properties.Settings.Default.BandFilterP1Selected = true;
				ElmeLix.Properties.Settings.Default.BandFilterP2Selected = false;
				ElmeLix.Properties.Settings.Default.Save();
			}
		}
		
		/// <summary>
		/// Mirrors preset one for preset II. After either click exactly one of the two selected
		/// flags is true.
		/// </summary>
		private void OnPresetTwoClick(object sender, EventArgs e)
		{
			if (ElmeLix.Properties.Settings.Default.BandFilterPresetII != "") {
				bandAllButton.ForeColor = idleColor;
				bandAllButton.FlatStyle = FlatStyle.Popup;
				ApplyPreset(EmbeddedStrings.ReadString(15146));
				bandP2Button.ForeColor = SelectedColor;
				bandP2Button.FlatStyle = FlatStyle.Standard;
				bandP1Button.ForeColor = idleColor;
				bandP1Button.FlatStyle = FlatStyle.Popup;
				ElmeLix.Properties.Settings.Default.BandFilterP1Selected = false;
				ElmeLix.Properties.Settings.Default.BandFilterP2Selected = true;
				ElmeLix.Properties.Settings.Default.Save();
			}
		}
		
		/// <summary>
		/// Restores each band button by searching the stored string for that band's first-form
		/// token. A found token gives SelectedColor and Standard style; a missing one gives
		/// idleColor and Popup style. Every listed button therefore ends in one of the two states,
		/// whatever it showed before. Matching is by Contains rather than by splitting the string,
		/// so the order of tokens does not matter.
		/// </summary>
		private void ApplyPreset(string presetName)
		{
			string checkString = "";
			if (presetName == EmbeddedStrings.ReadString(15143)) {
				checkString = ElmeLix.Properties.Settings.Default.BandFilterPresetI;
			} else {
				checkString = ElmeLix.Properties.Settings.Default.BandFilterPresetII;
			}
			if(checkString.Contains(EmbeddedStrings.ReadString(17599))) {
				band160mButton.ForeColor = SelectedColor;
				band160mButton.FlatStyle = FlatStyle.Standard;
				// Removing the matched 160m token means later Contains checks run on the shortened
				// text and cannot match characters that belonged to it. Only the 160m and 60m
				// branches do this.
				checkString = checkString.Replace(EmbeddedStrings.ReadString(17599), "");
			} else {
				band160mButton.ForeColor = idleColor;
				band160mButton.FlatStyle = FlatStyle.Popup;
			}
			if(checkString.Contains(EmbeddedStrings.ReadString(17606))) {
				band80mButton.ForeColor = SelectedColor;
				band80mButton.FlatStyle = FlatStyle.Standard;
			} else {
				band80mButton.ForeColor = idleColor;
				band80mButton.FlatStyle = FlatStyle.Popup;
			}
			if(checkString.Contains(EmbeddedStrings.ReadString(17611))) {
				band60mButton.ForeColor = SelectedColor;
				band60mButton.FlatStyle = FlatStyle.Standard;
				checkString = checkString.Replace(EmbeddedStrings.ReadString(17611), "");
			} else {
				band60mButton.ForeColor = idleColor;
				band60mButton.FlatStyle = FlatStyle.Popup;
			}
			if(checkString.Contains(EmbeddedStrings.ReadString(17616))) {
				band40mButton.ForeColor = SelectedColor;
				band40mButton.FlatStyle = FlatStyle.Standard;
			} else {
				band40mButton.ForeColor = idleColor;
				band40mButton.FlatStyle = FlatStyle.Popup;
			}
			if(checkString.Contains(EmbeddedStrings.ReadString(17621))) {
				band30mButton.ForeColor = SelectedColor;
				band30mButton.FlatStyle = FlatStyle.Standard;
			} else {
				band30mButton.ForeColor = idleColor;
				band30mButton.FlatStyle = FlatStyle.Popup;
			}
			if(checkString.Contains(EmbeddedStrings.ReadString(17626))) {
				band20mButton.ForeColor = SelectedColor;
				band20mButton.FlatStyle = FlatStyle.Standard;
			} else {
				band20mButton.ForeColor = idleColor;
				band20mButton.FlatStyle = FlatStyle.Popup;
			}
			if(checkString.Contains(EmbeddedStrings.ReadString(17631))) {
				addButton.ForeColor = SelectedColor;
				addButton.FlatStyle = FlatStyle.Standard;
			} else {
				addButton.ForeColor = idleColor;
				addButton.FlatStyle = FlatStyle.Popup;
			}
			if(checkString.Contains(EmbeddedStrings.ReadString(17636))) {
				band15mButton.ForeColor = SelectedColor;
				band15mButton.FlatStyle = FlatStyle.Standard;
			} else {
				band15mButton.ForeColor = idleColor;
				band15mButton.FlatStyle = FlatStyle.Popup;
			}
			if(checkString.Contains(EmbeddedStrings.ReadString(17641))) {
				band12mButton.ForeColor = SelectedColor;
				band12mButton.FlatStyle = FlatStyle.Standard;
			} else {
				band12mButton.ForeColor = idleColor;
				band12mButton.FlatStyle = FlatStyle.Popup;
			}
			if(checkString.Contains(EmbeddedStrings.ReadString(17646))) {
				band10mButton.ForeColor = SelectedColor;
				band10mButton.FlatStyle = FlatStyle.Standard;
			} else {
				band10mButton.ForeColor = idleColor;
				band10mButton.FlatStyle = FlatStyle.Popup;
			}
			if(checkString.Contains(EmbeddedStrings.ReadString(17651))) {
				band6mButton.ForeColor = SelectedColor;
				band6mButton.FlatStyle = FlatStyle.Standard;
			} else {
				band6mButton.ForeColor = idleColor;
				band6mButton.FlatStyle = FlatStyle.Popup;
			}
			if(checkString.Contains(EmbeddedStrings.ReadString(17703))) {
				bandVhfButton.ForeColor = SelectedColor;
				bandVhfButton.FlatStyle = FlatStyle.Standard;
			} else {
				bandVhfButton.ForeColor = idleColor;
				bandVhfButton.FlatStyle = FlatStyle.Popup;
			}
		}
		
		/// <summary>
		/// Resets the band and header buttons to a plain Gainsboro background with no image. It
		/// then sets black text with red marking the selection.
		/// </summary>
		private void ApplyDefaultColors() {
			
			foreach (Control item in bandPanel.Controls) {
				if (item is Button) {
					item.BackgroundImage = null;
					item.BackColor = Color.Gainsboro;
				}
			}
			
			foreach (Control item in headerPanel.Controls) {
				if (item is Button) {
					item.BackgroundImage = null;
					item.BackColor = Color.Gainsboro;
				}
			}
			
			// Controls whose Tag equals the embedded marker get Gold, but the later loops recolor
			// every Button. Gold therefore survives only on tagged controls that are not Buttons.
			// A Tag that is not a string makes the cast throw.
			foreach (Control item in bandPanel.Controls) {
				if( (string) item.Tag == EmbeddedStrings.ReadString(8351)) {
					item.ForeColor = Color.Gold;
				}
			}
			
			foreach (Control item in bandPanel.Controls) {
				if((string) item.Tag == EmbeddedStrings.ReadString(8351)) {
					item.ForeColor = Color.Gold;
				}
			}

			foreach (Control item in bandPanel.Controls) {
				if (item is Button) {
					item.ForeColor = Color.Black;
				}
			}
			
			foreach (Control item in headerPanel.Controls) {
				if (item is Button) {
					item.ForeColor = Color.Black;
				}
			}

			// After the loops every button's ForeColor equals the new idleColor. No band reads as
			// selected to SavePreset until a preset or selection is applied again.
			idleColor = Color.Black;
			SelectedColor = Color.Red;
		}

		
		
		
        /// <summary>
        /// Follows the same sequence as the defaults but stretches the blueSky image over each
        /// button in both panels. Button text is drawn white and the selection is marked in gold.
        /// Unlike the defaults, the Gold tag loops here cover both panels.
        /// </summary>
        private void ApplyBlueSkyTheme() {
			
			foreach (Control item in bandPanel.Controls) {
				if (item is Button) {
					item.BackgroundImage = ImageResources.blueSky;
					item.BackgroundImageLayout = ImageLayout.Stretch;
					item.BackColor = Color.Gainsboro;
				}
			}
			
			foreach (Control item in headerPanel.Controls) {
				if (item is Button) {
					item.BackgroundImage = ImageResources.blueSky;
					item.BackgroundImageLayout = ImageLayout.Stretch;
					item.BackColor = Color.Gainsboro;
				}
			}
			
			foreach (Control item in bandPanel.Controls) {
				if( (string) item.Tag == EmbeddedStrings.ReadString(8351)) {
					item.ForeColor = Color.Gold;
				}
			}
			
			foreach (Control item in headerPanel.Controls) {
				if((string) item.Tag == EmbeddedStrings.ReadString(8351)) {
					item.ForeColor = Color.Gold;
				}
			}

			foreach (Control item in bandPanel.Controls) {
				if (item is Button) {
					item.ForeColor = Color.White;
				}
			}
			
			foreach (Control item in headerPanel.Controls) {
				if (item is Button) {
					item.ForeColor = Color.White;
				}
			}
			
			idleColor = Color.White;
			SelectedColor = Color.Gold;
		}
		
		
		/// <summary>
		/// Follows the same sequence with the greyGradient image and white text. GreenYellow marks
		/// the selection, so a selected band looks different from the tagged Gold controls.
		/// </summary>
		private void ApplyGreyTheme() {
			
			foreach (Control item in bandPanel.Controls) {
				if (item is Button) {
					item.BackgroundImage = ImageResources.greyGradient;
					item.BackgroundImageLayout = ImageLayout.Stretch;
					item.BackColor = Color.Gainsboro;
				}
			}
			
			foreach (Control item in headerPanel.Controls) {
				if (item is Button) {
					item.BackgroundImage = ImageResources.greyGradient;
					item.BackgroundImageLayout = ImageLayout.Stretch;
					item.BackColor = Color.Gainsboro;
				}
			}
			
			foreach (Control item in bandPanel.Controls) {
				if((string) item.Tag == EmbeddedStrings.ReadString(8351)) {
					item.ForeColor = Color.Gold;
				}
			}
			
			foreach (Control item in headerPanel.Controls) {
				if((string) item.Tag == EmbeddedStrings.ReadString(8351)) {
					item.ForeColor = Color.Gold;
				}
			}
			
			foreach (Control item in bandPanel.Controls) {
				if (item is Button) {
					item.ForeColor = Color.White;
				}
			}
			
			foreach (Control item in headerPanel.Controls) {
				if (item is Button) {
					item.ForeColor = Color.White;
				}
			}
			
			SelectedColor = Color.GreenYellow;
			idleColor = Color.White;
		}
		
		
		/// <summary>
		/// Encodes an embedded command as ASCII and writes it to clusterStream, and only then
		/// clears LogTable's rows. Any exception is swallowed. A failed write therefore leaves the
		/// table unchanged and shows no error.
		/// </summary>
		private void ClearLog(object sender, EventArgs e)
		{
			try {
				byte[] toSend = System.Text.Encoding.ASCII.GetBytes(EmbeddedStrings.ReadString(18175));
				clusterStream.Write(toSend, 0, toSend.Length);
				LogTable.Rows.Clear();
			}
			catch (System.Exception) {
			}
		}
		
		
		/// <summary>
		/// Acts only when the SpaceBarTransmit setting is on and the key is Space; it then passes
		/// an embedded string to configStore.ApplyFilter. Any other key, or the setting being off,
		/// leaves the event alone.
		/// </summary>
		private void OnSpaceBarKeyDown(object sender, KeyEventArgs e)
		{
			if (ElmeLix.Properties.Settings.Default.SpaceBarTransmit) {
				if(e.KeyCode == Keys.Space) {
					configStore.ApplyFilter(EmbeddedStrings.ReadString(18206));
				}
			}
		}
		

		/// <summary>
		/// When disposing is true, releases the designer components container. It then lets the
		/// base Form release its own resources in either case.
		/// </summary>
		protected override void Dispose(System.Boolean disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
