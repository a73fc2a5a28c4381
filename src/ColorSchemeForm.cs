/*
 * Builds a form for editing a colour scheme. The constructor fills nine combo boxes with names of
 * Color's properties, and handlers recolour the controls in ContentPanel's child panels, either
 * from a name picked in a box or from red, green and blue values in three NumericUpDown controls.
 * ApplySavedSkin reads the saved Skin setting. It then either clicks a preset skin radio button
 * and calls DisableControls, or loads a skin file from the saved path. Every colour handler sets
 * isDirty2, and ApplySavedSkin and ResetUpdatingFlag clear it. Most colour handlers first click
 * StandardSkinRadio, moving the selection off any preset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
namespace RadioControl
{
	public partial class ColorSchemeForm : System.Windows.Forms.Form
	{
		public ColorSchemeForm()
		{
			// InitializeComponent must run first: the loop below adds items to the combo boxes it
			// creates, and before it they are null.
			this.InitializeComponent();
			// Reflects over the public properties of System.Drawing.Color and keeps those whose
			// name differs from one embedded string and whose property type's full name equals
			// another, so the list is built at run time.
			foreach (PropertyInfo property in typeof(System.Drawing.Color).GetProperties())
			{
				if (property.Name != EmbeddedStrings.ReadString(113092))
				{
					bool isColorProperty = property.PropertyType.FullName == EmbeddedStrings.ReadString(113115);
					if (isColorProperty)
					{
						// Each kept name goes into all nine boxes in the same order. A handler
						// later turns the chosen text back into a colour with Color.FromName.
						this.TagTextColorBox.Items.Add(property.Name);
						this.TaggedTextColorBox.Items.Add(property.Name);
						this.PanelBackColorBox.Items.Add(property.Name);
						this.ButtonForeColorBox.Items.Add(property.Name);
						this.TitleColorBox.Items.Add(property.Name);
						this.TextColorBox.Items.Add(property.Name);
						this.ButtonBackColorBox.Items.Add(property.Name);
						this.HeaderColorBox.Items.Add(property.Name);
						this.ThumbColorBox.Items.Add(property.Name);
					}
				}
			}
		}

		/// <summary>
		/// Matches the saved Skin setting against four embedded strings in turn; the first match
		/// wins and later ones are not checked. A preset match calls PerformClick, which raises the
		/// radio button's Click event as a user click would, then calls DisableControls. The fourth
		/// match loads the file at SkinFilePath. If none match, nothing is applied.
		/// </summary>
		private void ApplySavedSkin(object sender, EventArgs e)
		{
			bool useCustomSkin = ElmeLix.Properties.Settings.Default.Skin == EmbeddedStrings.ReadString(107786);
			if (useCustomSkin)
			{
				this.CustomSkinRadio.PerformClick();
				this.DisableControls();
			}
			else
			{
				bool useAltSkin = ElmeLix.Properties.Settings.Default.Skin == EmbeddedStrings.ReadString(107767);
				if (useAltSkin)
				{
					this.AltSkinRadio.PerformClick();
					this.DisableControls();
				}
				else
				{
					bool useClassicSkin = ElmeLix.Properties.Settings.Default.Skin == EmbeddedStrings.ReadString(107748);
					if (useClassicSkin)
					{
						this.ClassicSkinRadio.PerformClick();
						this.DisableControls();
					}
					else
					{
						bool useSkinFile = ElmeLix.Properties.Settings.Default.Skin == EmbeddedStrings.ReadString(107854);
						if (useSkinFile)
						{
							this.LoadSkin(ElmeLix.Properties.Settings.Default.SkinFilePath);
						}
					}
				}
			}
			// Cleared after the clicks and LoadSkin have run, so whatever they set in between, the
			// form starts with isDirty2 false.
			this.isDirty2 = false;
		}

		/// <summary>
		/// Clears the edit flag without touching any colours, marking the current state as
		/// unchanged.
		/// </summary>
		private void ResetUpdatingFlag(object sender, EventArgs e)
		{
			this.isDirty2 = false;
		}

		/// <summary>
		/// Sets the text colour of each control, one level inside ContentPanel's child panels,
		/// whose Tag equals an embedded string. The colour is the one named in TagTextColorBox.
		/// </summary>
		private void ApplyControlForeColor(object sender, EventArgs e)
		{
			this.isDirty2 = true;
			// Clicking StandardSkinRadio first moves the radio selection off any preset once a
			// colour is edited by hand.
			this.StandardSkinRadio.PerformClick();
			// Color.FromName does not throw for an unknown or empty name. It returns a colour
			// whose ARGB value is zero, and that colour is applied as is.
			Color color = System.Drawing.Color.FromName(this.TagTextColorBox.Text);
			foreach (object obj in this.ContentPanel.Controls)
			{
				// Each direct child of ContentPanel must be a Panel, because the cast throws
				// InvalidCastException for any other control. Only one level of nesting is
				// searched.
				System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)obj;
				foreach (object obj2 in panel.Controls)
				{
					Control control = (Control)obj2;
					// The cast requires Tag to be a string or null. A null Tag compares unequal
					// and is skipped, while any other type throws InvalidCastException.
					bool hasTag = (string)control.Tag == EmbeddedStrings.ReadString(8351);
					if (hasTag)
					{
						control.ForeColor = color;
					}
				}
			}
		}

		/// <summary>
		/// Same walk as ApplyControlForeColor, but it reads TaggedTextColorBox and matches a
		/// different embedded Tag string. The two handlers therefore recolour separate sets of
		/// controls as long as those strings differ.
		/// </summary>
		private void ApplyLabelForeColor(object sender, EventArgs e)
		{
			this.isDirty2 = true;
			this.StandardSkinRadio.PerformClick();
			Color color = System.Drawing.Color.FromName(this.TaggedTextColorBox.Text);
			foreach (object obj in this.ContentPanel.Controls)
			{
				System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)obj;
				foreach (object obj2 in panel.Controls)
				{
					Control control = (Control)obj2;
					bool hasTag = (string)control.Tag == EmbeddedStrings.ReadString(2410);
					if (hasTag)
					{
						control.ForeColor = color;
					}
				}
			}
		}

		/// <summary>
		/// Paints the child panels themselves rather than their contents, and does not click
		/// StandardSkinRadio as the text handlers do.
		/// </summary>
		private void ApplyPanelBackColor(object sender, EventArgs e)
		{
			this.isDirty2 = true;
			Color color = System.Drawing.Color.FromName(this.PanelBackColorBox.Text);
			foreach (object obj in this.ContentPanel.Controls)
			{
				System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)obj;
				bool isPanel = panel != null;
				if (isPanel)
				{
					panel.BackColor = color;
				}
			}
			// Copies the chosen colour's channels into the decimal fields and the three numerics,
			// keeping the RGB editor in step with the named choice. For example, a colour with
			// R=255, G=165, B=0 sets the numerics to 255, 165 and 0, and an unknown name gives 0,
			// 0, 0. Setting Value raises ValueChanged only when the number actually changes.
			this.redValue = (decimal)color.R;
			this.greenValue = (decimal)color.G;
			this.blueValue = (decimal)color.B;
			this.redNumeric.Value = (decimal)color.R;
			this.greenNumeric.Value = (decimal)color.G;
			this.blueNumeric.Value = (decimal)color.B;
		}

		/// <summary>
		/// Sets BackColor on every Button one level inside ContentPanel's panels. The is test also
		/// matches subclasses of Button.
		/// </summary>
		private void ApplyButtonBackColor(object sender, EventArgs e)
		{
			this.isDirty2 = true;
			this.StandardSkinRadio.PerformClick();
			Color color = System.Drawing.Color.FromName(this.ButtonBackColorBox.Text);
			foreach (object obj in this.ContentPanel.Controls)
			{
				System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)obj;
				foreach (object obj2 in panel.Controls)
				{
					Control control = (Control)obj2;
					bool isButton = control is System.Windows.Forms.Button;
					if (isButton)
					{
						control.BackColor = color;
					}
				}
			}
		}

		/// <summary>
		/// Like ApplyButtonBackColor but for ForeColor, and it leaves out the buttons of skipPanel.
		/// While skipPanel is null, no panel is excluded.
		/// </summary>
		private void ApplyButtonForeColor(object sender, EventArgs e)
		{
			this.isDirty2 = true;
			this.StandardSkinRadio.PerformClick();
			Color color = System.Drawing.Color.FromName(this.ButtonForeColorBox.Text);
			foreach (object obj in this.ContentPanel.Controls)
			{
				System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)obj;
				bool isNotSkipPanel = panel != this.skipPanel;
				if (isNotSkipPanel)
				{
					foreach (object obj2 in panel.Controls)
					{
						Control control = (Control)obj2;
						bool isButton = control is System.Windows.Forms.Button;
						if (isButton)
						{
							control.ForeColor = color;
						}
					}
				}
				// Runs once per child panel, skipPanel included. So SubtitleButton takes the
				// colour whenever ContentPanel has at least one child, and keeps its old colour
				// when there are none.
				this.SubtitleButton.ForeColor = color;
			}
		}

		/// <summary>
		/// Builds a colour from the three numerics and sets it as BackColor of every child panel,
		/// the RGB counterpart of ApplyPanelBackColor. It leaves the combo box text and the decimal
		/// fields unchanged.
		/// </summary>
		private void ApplyCustomArgb(object sender, EventArgs e)
		{
			this.isDirty2 = true;
			// Convert.ToInt16 rounds a fractional decimal to the nearest whole number, with halves
			// going to the even one: 12.5 gives 12 and 13.5 gives 14. Color.FromArgb then throws
			// ArgumentException for any channel outside 0 to 255, so the numerics must stay in
			// that range.
			short red = Convert.ToInt16(this.redNumeric.Value);
			short green = Convert.ToInt16(this.greenNumeric.Value);
			short blue = Convert.ToInt16(this.blueNumeric.Value);
			foreach (object obj in this.ContentPanel.Controls)
			{
				System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)obj;
				bool isPanel = panel != null;
				if (isPanel)
				{
					panel.BackColor = System.Drawing.Color.FromArgb((int)red, (int)green, (int)blue);
				}
			}
		}

		/// <summary>
		/// Same body as ApplyCustomArgb, so both give the same panel colour for the same numeric
		/// values.
		/// </summary>
		private void ApplyCustomArgbAgain(object sender, EventArgs e)
		{
			this.isDirty2 = true;
			short red = Convert.ToInt16(this.redNumeric.Value);
			short green = Convert.ToInt16(this.greenNumeric.Value);
			short blue = Convert.ToInt16(this.blueNumeric.Value);
			foreach (object obj in this.ContentPanel.Controls)
			{
				System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)obj;
				bool isPanel = panel != null;
				if (isPanel)
				{
					panel.BackColor = System.Drawing.Color.FromArgb((int)red, (int)green, (int)blue);
				}
			}
		}

		/// <summary>
		/// Set by every colour handler and cleared by ApplySavedSkin and ResetUpdatingFlag. It is
		/// true only after an edit made since the last load or reset.
		/// </summary>
		private bool isDirty2 = false;

		private bool closeConfirmed = false;

		private bool isLoading = false;

		private bool isDirty = false;

		private IContainer components = null;

		/// <summary>
		/// Together with greenValue and blueValue, holds the channels of the last colour picked in
		/// PanelBackColorBox, as written by ApplyPanelBackColor.
		/// </summary>
		private decimal redValue;

		private decimal greenValue;

		private decimal blueValue;

		private Color gradientStartColor;

		private Color gradientEndColor;

		/// <summary>
		/// Panel whose buttons ApplyButtonForeColor leaves unchanged.
		/// </summary>
		private System.Windows.Forms.Panel skipPanel;

		private System.Windows.Forms.Button TitleButton;

		/// <summary>
		/// Gets the button text colour directly in ApplyButtonForeColor, apart from the scan for
		/// Button controls.
		/// </summary>
		private System.Windows.Forms.Button SubtitleButton;

		private System.Windows.Forms.ComboBox ButtonForeColorBox;

		private System.Windows.Forms.Label foreColorLabel;

		private System.Windows.Forms.ComboBox TitleColorBox;

		private System.Windows.Forms.Label backColorLabel;

		private System.Windows.Forms.ComboBox ButtonBackColorBox;

		private System.Windows.Forms.Label buttonColorLabel;

		private ColorSlider.ColorSlider textSlider;

		private System.Windows.Forms.Label foreColorLabel2;

		private System.Windows.Forms.CheckBox enableCheckBox;

		private System.Windows.Forms.Label sizeLabel;

		private System.Windows.Forms.Label HeadingLabel;

		private ColorSlider.ColorSlider middleSlider;

		private System.Windows.Forms.ComboBox TaggedTextColorBox;

		private System.Windows.Forms.NumericUpDown greenNumeric;

		private System.Windows.Forms.Label greenLabel;

		/// <summary>
		/// Together with greenNumeric and blueNumeric, read by both ApplyCustomArgb methods and
		/// written by ApplyPanelBackColor.
		/// </summary>
		private System.Windows.Forms.NumericUpDown redNumeric;

		private System.Windows.Forms.Label redLabel;

		private System.Windows.Forms.ComboBox TagTextColorBox;

		private ColorSlider.ColorSlider bottomSlider;

		/// <summary>
		/// Every colour handler walks its direct children and casts each one to Panel, so only
		/// Panel controls may be placed here.
		/// </summary>
		private System.Windows.Forms.Panel ContentPanel;

		private System.Windows.Forms.Panel bottomPanel;

		private System.Windows.Forms.Label opacityLabel;

		private System.Windows.Forms.Label fontLabel;

		private System.Windows.Forms.ComboBox PanelBackColorBox;

		private System.Windows.Forms.Label borderLabel;

		private System.Windows.Forms.Label blueLabel;

		private System.Windows.Forms.NumericUpDown blueNumeric;

		private System.Windows.Forms.ComboBox TextColorBox;

		private System.Windows.Forms.Label menuLabel;

		private System.Windows.Forms.Panel menuPanel;

		private System.Windows.Forms.Button saveButton;

		private System.Windows.Forms.Button loadButton;

		private System.Windows.Forms.Button resetButton;

		private System.Windows.Forms.Button exportButton;

		private System.Windows.Forms.Label statusLabel;

		private System.Windows.Forms.Button importButton;

		private System.Windows.Forms.Button dialogButton;

		private System.Windows.Forms.Button clearButton;

		private System.Windows.Forms.Button undoButton;

		private System.Windows.Forms.Button redoButton;

		private System.Windows.Forms.Button copyButton;

		private System.Windows.Forms.Button pasteButton;

		private System.Windows.Forms.Button cutButton;

		private System.Windows.Forms.Button selectButton;

		private System.Windows.Forms.Button defaultButton;

		private System.Windows.Forms.Button closeButton;

		private System.Windows.Forms.Panel sidePanel;

		private ColorSlider.ColorSlider leftSlider;

		private ColorSlider.ColorSlider borderSlider;

		private System.Windows.Forms.Button firstPresetButton;

		private System.Windows.Forms.Button secondPresetButton;

		private System.Windows.Forms.Button thirdPresetButton;

		public System.Windows.Forms.Button PresetButton1;

		public System.Windows.Forms.Button PresetButton2;

		public System.Windows.Forms.Button PresetButton3;

		public System.Windows.Forms.Button PresetButton4;

		public System.Windows.Forms.Button PresetButton5;

		private System.Windows.Forms.Label hintLabel;

		private System.Windows.Forms.Button openButton;

		private System.Windows.Forms.Button saveAsButton;

		private System.Windows.Forms.Button pickButton;

		private System.Windows.Forms.Button browseButton;

		private System.Windows.Forms.Button helpButton;

		private System.Windows.Forms.Label titleLabel;

		private System.Windows.Forms.Label versionLabel;

		private System.Windows.Forms.Label nameLabel;

		private System.Windows.Forms.TextBox PreviewTextBox;

		public System.Windows.Forms.TextBox SkinPathTextBox;

		private System.Windows.Forms.Panel fileBarPanel;

		private System.Windows.Forms.Button browseFileButton;

		private System.Windows.Forms.TextBox FileNameTextBox;

		private System.Windows.Forms.Button ResetSkinButton;

		private System.Windows.Forms.Button cancelButton;

		private System.Windows.Forms.Button confirmButton;

		private System.Windows.Forms.Label pathLabel;

		private System.Windows.Forms.Panel radioPanelOne;

		private System.Windows.Forms.RadioButton DarkSkinRadio;

		private System.Windows.Forms.RadioButton LightSkinRadio;

		private System.Windows.Forms.RadioButton DefaultSkinRadio;

		private System.Windows.Forms.Label radioLabel;

		private System.Windows.Forms.Panel radioPanelTwo;

		private System.Windows.Forms.RadioButton ClassicSkinRadio;

		/// <summary>
		/// Clicked by the text and button colour handlers, so any hand edit of those colours
		/// selects this option.
		/// </summary>
		private System.Windows.Forms.RadioButton StandardSkinRadio;

		private System.Windows.Forms.RadioButton AltSkinRadio;

		private System.Windows.Forms.RadioButton CustomSkinRadio;

		private System.Windows.Forms.Label radioTitleLabel;

		private System.Windows.Forms.Panel spinPanel;

		private System.Windows.Forms.Label widthLabel;

		private System.Windows.Forms.Label heightLabel;

		private System.Windows.Forms.NumericUpDown ThumbBlueUpDown;

		private System.Windows.Forms.NumericUpDown ThumbGreenUpDown;

		private System.Windows.Forms.NumericUpDown ThumbRedUpDown;

		/// <summary>
		/// Filled by the constructor with the same property names, in the same order, as the other
		/// eight colour boxes.
		/// </summary>
		private System.Windows.Forms.ComboBox ThumbColorBox;

		private System.Windows.Forms.Label fontSizeLabel;

		private System.Windows.Forms.Label marginLabel;

		private System.Windows.Forms.Label spacingLabel;

		private System.Windows.Forms.NumericUpDown HeaderBlueUpDown;

		private System.Windows.Forms.NumericUpDown HeaderGreenUpDown;

		private System.Windows.Forms.NumericUpDown HeaderRedUpDown;

		private System.Windows.Forms.ComboBox HeaderColorBox;

		private System.Windows.Forms.Label styleLabel;

		private System.Windows.Forms.Panel footerPanel;

		public System.Windows.Forms.Button OkButton;

		private System.Windows.Forms.Label footerLabel;

		private System.Windows.Forms.Button resetAllButton;

		public System.Windows.Forms.Button ApplyAllButton;

		private System.Windows.Forms.Button exportAllButton;

		private System.Windows.Forms.Button importAllButton;

		public System.Windows.Forms.Button PrintButton;

		private System.Windows.Forms.Button previewButton;

		private System.Windows.Forms.Panel toolbarPanel;

		private System.Windows.Forms.Button toolOneButton;

		private System.Windows.Forms.Button toolTwoButton;

		private System.Windows.Forms.Button toolThreeButton;

		private System.Windows.Forms.Button toolFourButton;

		private System.Windows.Forms.Button toolFiveButton;

		private System.Windows.Forms.Label toolbarLabel;

		private System.Windows.Forms.Button toolSixButton;

		private System.Windows.Forms.Button toolSevenButton;

		private System.Windows.Forms.Button toolEightButton;

		private System.Windows.Forms.Button toolNineButton;

		private System.Windows.Forms.Button toolTenButton;

		private System.Windows.Forms.Button toolElevenButton;

		private System.Windows.Forms.Panel contentPanel;

		private System.Windows.Forms.Button ColorPreviewButton;

		private System.Windows.Forms.Label BodyLabel;

		private System.Windows.Forms.ToolStripMenuItem fileMenuItem;

		private System.Windows.Forms.ToolStripMenuItem editMenuItem;

		private System.Windows.Forms.ToolStripMenuItem viewMenuItem;

		private System.Windows.Forms.ToolStripMenuItem helpMenuItem;

		private System.Windows.Forms.ToolStripMenuItem colorMenuItem;

		private System.Windows.Forms.ToolStripMenuItem resetMenuItem;

		private System.Windows.Forms.ToolStripMenuItem saveMenuItem;

		private System.Windows.Forms.ToolStripMenuItem loadMenuItem;

		private System.Windows.Forms.ToolStripMenuItem exitMenuItem;

		private System.Windows.Forms.ToolStripMenuItem newMenuItem;

		private System.Windows.Forms.ToolStripMenuItem copyMenuItem;

		private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;

		private System.Windows.Forms.ContextMenuStrip presetContextMenu;

		private System.Windows.Forms.ToolStripMenuItem presetOpenMenuItem;

		private System.Windows.Forms.ToolStripMenuItem presetDeleteMenuItem;

		private System.Windows.Forms.ContextMenuStrip paletteContextMenu;

		private System.Windows.Forms.ToolStripMenuItem paletteAddMenuItem;

		private System.Windows.Forms.ToolStripMenuItem paletteRemoveMenuItem;

		private System.Windows.Forms.ColorDialog colorDialog;

		private System.Windows.Forms.ToolStripMenuItem darkMenuItem;

		private System.Windows.Forms.ToolStripMenuItem lightMenuItem;

		private System.Windows.Forms.ToolStripMenuItem classicMenuItem;

		private System.Windows.Forms.ToolStripMenuItem compactMenuItem;

		private System.Windows.Forms.ToolStripMenuItem wideMenuItem;

		private System.Windows.Forms.ToolStripMenuItem tallMenuItem;

		private System.Windows.Forms.ToolStripMenuItem defaultMenuItem;

		private System.Windows.Forms.ContextMenuStrip sliderContextMenu;

		private System.Windows.Forms.ToolStripMenuItem sliderMinMenuItem;

		private System.Windows.Forms.ToolStripMenuItem sliderMaxMenuItem;

		private System.Windows.Forms.ToolStripMenuItem sliderResetMenuItem;

		private System.Windows.Forms.ToolStripMenuItem sliderCopyMenuItem;

		private System.Windows.Forms.ToolStripMenuItem sliderPasteMenuItem;

		private System.Windows.Forms.ToolStripMenuItem sliderInvertMenuItem;

		private System.Windows.Forms.ToolStripMenuItem sliderSnapMenuItem;

		private System.Windows.Forms.ToolStripMenuItem sliderLockMenuItem;

		private System.Windows.Forms.ToolStripMenuItem sliderFlipMenuItem;

		private System.Windows.Forms.ToolStripMenuItem sliderRotateMenuItem;

		private System.Windows.Forms.ToolStripMenuItem sliderHideMenuItem;

		private System.Windows.Forms.ToolStripMenuItem sliderShowMenuItem;

		private System.Windows.Forms.ContextMenuStrip gridContextMenu;
	}
}
