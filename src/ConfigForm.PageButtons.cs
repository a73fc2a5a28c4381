/*
 * Switches the pages of a settings window, loads its two highlight colors and saves its window
 * bounds when it closes. Each selection handler raises one menu panel to the top of the z-order,
 * fills it through an Apply method, then restyles one button group so that exactly one button has
 * activeColor with Standard style and the rest have colorSecondary with Popup. There are three
 * button groups: Alpha to Echo, Golf and Foxtrot, and Hotel to Juliet. LoadColorScheme must run
 * before any handler, because the handlers read activeColor and colorSecondary.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Drawing;
using Newtonsoft.Json.Linq;
using ElmeLix.Properties;
#nullable disable
namespace RadioControl
{
  public partial class ConfigForm : Form
  {
    /// <summary>
    /// Shows MenuPanelOne and marks Charlie as the selected button of the first group. In this
    /// file, Alpha and Bravo are only ever given the inactive style.
    /// </summary>
    private void OnPanelOneSelected(
      object sender,
      EventArgs e)
    {
      // BringToFront puts this panel above its siblings in the z-order, so it covers whichever
      // panel was shown before.
      this.MenuPanelOne.BringToFront();
      this.ApplyPanelOneTexts();
      this.AlphaButton.ForeColor = this.colorSecondary;
      this.AlphaButton.FlatStyle = FlatStyle.Popup;
      this.BravoButton.ForeColor = this.colorSecondary;
      this.BravoButton.FlatStyle = FlatStyle.Popup;
      this.CharlieButton.ForeColor = this.activeColor;
      this.CharlieButton.FlatStyle = FlatStyle.Standard;
      this.DeltaButton.ForeColor = this.colorSecondary;
      this.DeltaButton.FlatStyle = FlatStyle.Popup;
      this.EchoButton.ForeColor = this.colorSecondary;
      this.EchoButton.FlatStyle = FlatStyle.Popup;
    }

    /// <summary>
    /// Same pattern as the handler above: shows MenuPanelTwo and highlights Delta.
    /// </summary>
    private void OnPanelTwoSelected(
      object sender,
      EventArgs e)
    {
      this.MenuPanelTwo.BringToFront();
      this.ApplyPanelTwoTexts();
      this.AlphaButton.ForeColor = this.colorSecondary;
      this.AlphaButton.FlatStyle = FlatStyle.Popup;
      this.BravoButton.ForeColor = this.colorSecondary;
      this.BravoButton.FlatStyle = FlatStyle.Popup;
      this.CharlieButton.ForeColor = this.colorSecondary;
      this.CharlieButton.FlatStyle = FlatStyle.Popup;
      this.DeltaButton.ForeColor = this.activeColor;
      this.DeltaButton.FlatStyle = FlatStyle.Standard;
      this.EchoButton.ForeColor = this.colorSecondary;
      this.EchoButton.FlatStyle = FlatStyle.Popup;
    }

    /// <summary>
    /// Shows MenuPanelThree and highlights Echo, the last button of the first group.
    /// </summary>
    private void OnPanelThreeSelected(
      object sender,
      EventArgs e)
    {
      this.MenuPanelThree.BringToFront();
      this.ApplyPanelThreeTexts();
      this.AlphaButton.ForeColor = this.colorSecondary;
      this.AlphaButton.FlatStyle = FlatStyle.Popup;
      this.BravoButton.ForeColor = this.colorSecondary;
      this.BravoButton.FlatStyle = FlatStyle.Popup;
      this.CharlieButton.ForeColor = this.colorSecondary;
      this.CharlieButton.FlatStyle = FlatStyle.Popup;
      this.DeltaButton.ForeColor = this.colorSecondary;
      this.DeltaButton.FlatStyle = FlatStyle.Popup;
      this.EchoButton.ForeColor = this.activeColor;
      this.EchoButton.FlatStyle = FlatStyle.Standard;
    }

    private void OnPanelFourSelected(
      object sender,
      EventArgs e)
    {
    }

    private void OnPanelFiveSelected(
      object sender,
      EventArgs e)
    {
    }

    /// <summary>
    /// Handles the Golf and Foxtrot group. This handler shows MenuPanelFour, so handler numbers and
    /// panel numbers do not match.
    /// </summary>
    private void OnPanelSixSelected(
      object sender,
      EventArgs e)
    {
      this.MenuPanelFour.BringToFront();
      this.ApplyPanelFourTexts();
      this.GolfButton.ForeColor = this.activeColor;
      this.GolfButton.FlatStyle = FlatStyle.Standard;
      this.FoxtrotButton.ForeColor = this.colorSecondary;
      this.FoxtrotButton.FlatStyle = FlatStyle.Popup;
    }

    /// <summary>
    /// Shows MenuPanelFive and fills it through ApplyPanelFiveValues, then moves the highlight from
    /// Golf to Foxtrot.
    /// </summary>
    private void OnPanelSevenSelected(
      object sender,
      EventArgs e)
    {
      this.MenuPanelFive.BringToFront();
      this.ApplyPanelFiveValues();
      this.GolfButton.ForeColor = this.colorSecondary;
      this.GolfButton.FlatStyle = FlatStyle.Popup;
      this.FoxtrotButton.ForeColor = this.activeColor;
      this.FoxtrotButton.FlatStyle = FlatStyle.Standard;
    }

    private void OnPanelEightSelected(
      object sender,
      EventArgs e)
    {
    }

    /// <summary>
    /// Handles the Hotel, India and Juliet group, starting with Hotel on MenuPanelSix.
    /// </summary>
    private void OnPanelNineSelected(
      object sender,
      EventArgs e)
    {
      this.MenuPanelSix.BringToFront();
      this.ApplyPanelSixTexts();
      this.HotelButton.ForeColor = this.activeColor;
      this.HotelButton.FlatStyle = FlatStyle.Standard;
      this.IndiaButton.ForeColor = this.colorSecondary;
      this.IndiaButton.FlatStyle = FlatStyle.Popup;
      this.JulietButton.ForeColor = this.colorSecondary;
      this.JulietButton.FlatStyle = FlatStyle.Popup;
    }

    /// <summary>
    /// Shows MenuPanelEight, not MenuPanelSeven, and highlights Juliet.
    /// </summary>
    private void OnPanelTenSelected(
      object sender,
      EventArgs e)
    {
      this.MenuPanelEight.BringToFront();
      this.ApplyPanelEightValues();
      this.HotelButton.ForeColor = this.colorSecondary;
      this.HotelButton.FlatStyle = FlatStyle.Popup;
      this.IndiaButton.ForeColor = this.colorSecondary;
      this.IndiaButton.FlatStyle = FlatStyle.Popup;
      this.JulietButton.ForeColor = this.activeColor;
      this.JulietButton.FlatStyle = FlatStyle.Standard;
    }

    private void OnPanelElevenSelected(
      object sender,
      EventArgs e)
    {
      this.MenuPanelSeven.BringToFront();
      this.ApplyPanelSevenTexts();
      this.HotelButton.ForeColor = this.colorSecondary;
      this.HotelButton.FlatStyle = FlatStyle.Popup;
      this.IndiaButton.ForeColor = this.activeColor;
      this.IndiaButton.FlatStyle = FlatStyle.Standard;
      this.JulietButton.ForeColor = this.colorSecondary;
      this.JulietButton.FlatStyle = FlatStyle.Popup;
    }

    /// <summary>
    /// The three overlay handlers only raise OverlayPanel above the menu panels. They leave the
    /// button styles alone, so the highlighted button stays as it was.
    /// </summary>
    private void OnOverlayShownOne(
      object sender,
      EventArgs e)
    {
      this.OverlayPanel.BringToFront();
    }

    private void OnOverlayShownTwo(
      object sender,
      EventArgs e)
    {
      this.OverlayPanel.BringToFront();
    }

    private void OnOverlayShownThree(
      object sender,
      EventArgs e)
    {
      this.OverlayPanel.BringToFront();
    }

    /// <summary>
    /// Runs as the form is closing. It calls device.Commit first, then stores the window position
    /// and size in user settings.
    /// </summary>
    private void SaveSettingsOnClose(
      object sender,
      FormClosingEventArgs e)
    {
      this.device.Commit();
      // Restoring a minimized window first means the saved position and size are those of the
      // normal window, not of its minimized form.
      if (this.WindowState == FormWindowState.Minimized)
        this.WindowState = FormWindowState.Normal;
      Settings.Default.YaesuRadioMenuXPosition = this.Location.X;
      Settings.Default.YaesuRadioMenuYPosition = this.Location.Y;
      Settings.Default.YaesuRadioMenuWidth = this.Width;
      Settings.Default.YaesuRadioMenuHeight = this.Height;
      // Without Save, the values above last only for this session.
      Settings.Default.Save();
    }

    /// <summary>
    /// Reads the two highlight colors from the skin palette for ColorSourcePanel.
    /// </summary>
    private void LoadColorScheme(
      object sender,
      EventArgs e)
    {
      Color[] colors = new Color[4];
      // The returned array replaces the four-element array created above. It needs at least two
      // entries: index 0 becomes the highlight color and index 1 the color for the other buttons.
      colors = SkinPalette.GetSkinColors(this.ColorSourcePanel);
      this.activeColor = colors[0];
      this.colorSecondary = colors[1];
    }

    protected override void Dispose(bool disposing)
    {
      // components is disposed only when disposing is true, that is, when Dispose is called
      // explicitly and not during finalization.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }
  }
}
