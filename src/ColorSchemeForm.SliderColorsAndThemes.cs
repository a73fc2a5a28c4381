/*
 * Event handlers that recolor the form's preview: the panels inside ContentPanel, two text boxes,
 * two title buttons and several ColorSlider controls. Named-color handlers read a color name from
 * a text box through Color.FromName, and RGB handlers build a color from three NumericUpDown
 * values. Each handler that changes colors also sets isDirty2 to true. The RGB and refresh
 * handlers do nothing while isDirty is true. The two theme handlers reset the form first, then
 * walk ContentPanel's panels in several passes, where a later pass overrides an earlier one for
 * the same control and property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace RadioControl
{
    public partial class ColorSchemeForm : Form
	{
		/// <summary>
		/// Gives every panel in ContentPanel the same back color, built from the three numeric
		/// boxes. Convert.ToInt16 rounds the decimal to the nearest integer, with halves going to
		/// the even neighbour, so 127.5 becomes 128 and 128.5 also becomes 128. Color.FromArgb
		/// throws if a component ends up outside 0 to 255.
		/// </summary>
		private void ApplyPanelColorFromSliders(
			object sender,
			EventArgs e
		)
		{
			isDirty2 = true;
			var red = System.Convert.ToInt16(redNumeric.Value);
			var green = System.Convert.ToInt16(greenNumeric.Value);
			var blue = System.Convert.ToInt16(blueNumeric.Value);
			// The foreach cast needs each child of ContentPanel to be a Panel; any other control
			// type there throws InvalidCastException.
			foreach (System.Windows.Forms.Panel panel in ContentPanel.Controls)
			{
				if (panel != null)
				{
					panel.BackColor = Color.FromArgb(red, green, blue);
					
				}
			}
		}
		
		private void ApplyNamedForeColorToPair(
			object sender,
			EventArgs e
		)
		{
			isDirty2 = true;
			// Clicking StandardSkinRadio first lets its click handlers run, so the fore colors set
			// below are applied after them.
			StandardSkinRadio.PerformClick();
			// An unrecognized name gives a Color with all components zero rather than an
			// exception.
			var color = Color.FromName(TextColorBox.Text);
			SkinPathTextBox.ForeColor = color;
			PreviewTextBox.ForeColor = color;
		}
		
		/// <summary>
		/// Same pattern as ApplyNamedForeColorToPair, but the name comes from TitleColorBox and
		/// only TitleButton is recolored.
		/// </summary>
		private void ApplyNamedForeColorToLabel(
			object sender,
			EventArgs e
		)
		{
			isDirty2 = true;
			StandardSkinRadio.PerformClick();
			var color = Color.FromName(TitleColorBox.Text);
			TitleButton.ForeColor = color;
		}
		
		/// <summary>
		/// Reruns ApplyCustomColors and sets isDirty2, but only while isDirty is false; with
		/// isDirty true the event is ignored entirely.
		/// </summary>
		private void RefreshThemeIfUnlocked(object sender, EventArgs e)
		{
			if (!isDirty)
			{
				isDirty2 = true;
				ApplyCustomColors();
			}
			
		}
		
		/// <summary>
		/// Same gate and action as RefreshThemeIfUnlocked.
		/// </summary>
		private void ReapplyThemeIfUnlocked(object sender, EventArgs e)
		{
			if (!isDirty)
			{
				isDirty2 = true;
				ApplyCustomColors();
			}
			
		}
		
		/// <summary>
		/// Same gate and action as RefreshThemeIfUnlocked.
		/// </summary>
		private void ResetThemeIfUnlocked(object sender, EventArgs e)
		{
			if (!isDirty)
			{
				isDirty2 = true;
			    ApplyCustomColors();
			}
			
		}
		
		/// <summary>
		/// Colors the slider tracks with a named color. middleSlider gets it only on its elapsed
		/// part and keeps a fixed light gray bar with dark pens, while borderSlider and leftSlider
		/// are colored along their whole length.
		/// </summary>
		private void ApplyNamedColorToSliders(
			object sender,
			EventArgs e
		)
		{
			isDirty2 = true;
			var color = Color.FromName(HeaderColorBox.Text);
			middleSlider.ElapsedInnerColor = color;
			middleSlider.ElapsedPenColorBottom = color;
			middleSlider.ElapsedPenColorTop = color;
			middleSlider.BarInnerColor = Color.LightGray;
			middleSlider.BarPenColorBottom = Color.FromArgb(87, 94, 110);
			middleSlider.BarPenColorTop = Color.FromArgb(55, 60, 74);
			borderSlider.ElapsedInnerColor = color;
			borderSlider.ElapsedPenColorBottom = color;
			borderSlider.ElapsedPenColorTop = color;
			borderSlider.BarInnerColor = color;
			borderSlider.BarPenColorBottom = color;
			borderSlider.BarPenColorTop = color;
			leftSlider.ElapsedInnerColor = color;
			leftSlider.ElapsedPenColorBottom = color;
			leftSlider.ElapsedPenColorTop = color;
			leftSlider.BarInnerColor = color;
			leftSlider.BarPenColorBottom = color;
			leftSlider.BarPenColorTop = color;
			// ApplyNamedColorToThumbs also writes these fields, so they hold the components of
			// whichever named color was applied last; an unknown name stores zeros.
			redValue = color.R;
			greenValue = color.G;
			blueValue = color.B;
			// Setting Value raises the up-down's ValueChanged event, and throws
			// ArgumentOutOfRangeException if the component lies outside its Minimum and Maximum.
			HeaderRedUpDown.Value = color.R;
			HeaderGreenUpDown.Value = color.G;
			HeaderBlueUpDown.Value = color.B;
		}
		
		/// <summary>
		/// Colors the thumbs of the same three sliders with a named color and copies its components
		/// into the thumb up-downs, as ApplyNamedColorToSliders does for the header up-downs.
		/// </summary>
		private void ApplyNamedColorToThumbs(
			object sender,
			EventArgs e
		)
		{
			isDirty2 = true;
			var color = Color.FromName(ThumbColorBox.Text);
			middleSlider.ThumbInnerColor = color;
			middleSlider.ThumbOuterColor = color;
			borderSlider.ThumbInnerColor = color;
			borderSlider.ThumbOuterColor = color;
			leftSlider.ThumbInnerColor = color;
			leftSlider.ThumbOuterColor = color;
			redValue = color.R;
			greenValue = color.G;
			blueValue = color.B;
			ThumbRedUpDown.Value = color.R;
			ThumbGreenUpDown.Value = color.G;
			ThumbBlueUpDown.Value = color.B;
		}
		
		/// <summary>
		/// Builds one color from the thumb up-downs and gives it to both thumb colors of five
		/// sliders, including textSlider and bottomSlider, which the named-color handlers leave
		/// alone.
		/// </summary>
		private void ApplyThumbRgbToSliders(
			object sender,
			EventArgs e
		)
		{
			if (!isDirty)
			{
				isDirty2 = true;
				var red = System.Convert.ToInt16(ThumbRedUpDown.Value);
				var green = System.Convert.ToInt16(ThumbGreenUpDown.Value);
				var blue = System.Convert.ToInt16(ThumbBlueUpDown.Value);
				middleSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				middleSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
				textSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				textSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
				bottomSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				bottomSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
				borderSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				borderSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
				leftSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				leftSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
			}
			
		}
		
		/// <summary>
		/// Does the same work as ApplyThumbRgbToSliders: it reads only the thumb up-downs and
		/// recolors only thumbs.
		/// </summary>
		private void ApplyThumbRgbToTrack(
			object sender,
			EventArgs e
		)
		{
			if (!isDirty)
			{
				isDirty2 = true;
				var red = System.Convert.ToInt16(ThumbRedUpDown.Value);
				var green = System.Convert.ToInt16(ThumbGreenUpDown.Value);
				var blue = System.Convert.ToInt16(ThumbBlueUpDown.Value);
				middleSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				middleSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
				textSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				textSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
				bottomSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				bottomSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
				borderSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				borderSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
				leftSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				leftSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
			}
			
		}
		
		/// <summary>
		/// Does the same work as ApplyThumbRgbToSliders under the same isDirty gate.
		/// </summary>
		private void ApplyThumbRgbToBar(
			object sender,
			EventArgs e
		)
		{
			if (!isDirty)
			{
				isDirty2 = true;
				var red = System.Convert.ToInt16(ThumbRedUpDown.Value);
				var green = System.Convert.ToInt16(ThumbGreenUpDown.Value);
				var blue = System.Convert.ToInt16(ThumbBlueUpDown.Value);
				middleSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				middleSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
				textSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				textSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
				bottomSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				bottomSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
				borderSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				borderSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
				leftSlider.ThumbInnerColor = Color.FromArgb(red, green, blue);
				leftSlider.ThumbOuterColor = Color.FromArgb(red, green, blue);
			}
			
		}
		
		/// <summary>
		/// Dark preset: resets the form, selects DefaultSkinRadio, then recolors ContentPanel's
		/// panels in passes.
		/// </summary>
		private void ApplyDarkTheme(
			object sender,
			EventArgs e
		)
		{
			isDirty2 = true;
			// DisableControls and ResetControls run before any color is set here, so the preset
			// colors below replace whatever they change.
			DisableControls();
			ResetControls();
			DefaultSkinRadio.Checked = true;
			// isLoading is set false only after ResetControls and the radio change, so anything
			// they trigger runs before it is cleared.
			isLoading = false;
			foreach (System.Windows.Forms.Panel panel in ContentPanel.Controls)
			{
				if (panel != null)
				{
					panel.BackColor = Color.Black;
					
				}
			}
			// Clears button background images, such as the stretched image the light preset sets,
			// and gives buttons a gray back color. The form's own BackgroundImage is also cleared,
			// but only when some panel holds a button.
			foreach (System.Windows.Forms.Panel panel in ContentPanel.Controls)
			{
				foreach (System.Windows.Forms.Control control in panel.Controls)
				{
					if (control is System.Windows.Forms.Button)
					{
						BackgroundImage = null;
						control.BackgroundImage = null;
						control.BackColor = Color.Gainsboro;
					}
					
				}
			}
			// Each pass visits only the direct children of each panel. The string cast throws
			// InvalidCastException if a Tag holds a non-string object; a null Tag simply doesn't
			// match.
			foreach (System.Windows.Forms.Panel panel in ContentPanel.Controls)
			{
				foreach (System.Windows.Forms.Control control in panel.Controls)
				{
					if ((string) control.Tag == EmbeddedStrings.ReadString(2410))
					{
						control.ForeColor = Color.White;
					}
					
				}
			}
			foreach (System.Windows.Forms.Panel panel in ContentPanel.Controls)
			{
				foreach (System.Windows.Forms.Control control in panel.Controls)
				{
					if ((string) control.Tag == EmbeddedStrings.ReadString(8351))
					{
						control.ForeColor = Color.Gold;
					}
					
				}
			}
			// This pass runs after the tag passes, so a button whose Tag matched either string
			// ends up with black text.
			foreach (System.Windows.Forms.Panel panel in ContentPanel.Controls)
			{
				foreach (System.Windows.Forms.Control control in panel.Controls)
				{
					if (control is System.Windows.Forms.Button)
					{
					    control.ForeColor = Color.Black;
					}
					
				}
			}
			foreach (System.Windows.Forms.Panel panel in ContentPanel.Controls)
			{
				foreach (System.Windows.Forms.Control control in panel.Controls)
				{
					// The as cast gives null for controls that are not sliders, and those are
					// skipped.
					var slider = control as ColorSlider.ColorSlider;
					if (slider != null)
					{
						// Sliders whose Tag differs from this string get a gray bar with an
						// AliceBlue elapsed part, while a matching slider gets AliceBlue along its
						// whole bar. Both kinds get DodgerBlue thumbs.
						if ((string) slider.Tag != EmbeddedStrings.ReadString(53485))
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
			// These are set after the panel passes, so these four controls keep these colors even
			// if a pass above recolored them.
			SkinPathTextBox.ForeColor = Color.Gold;
			PreviewTextBox.ForeColor = Color.Gold;
			TitleButton.ForeColor = Color.Red;
			SubtitleButton.ForeColor = Color.Black;
		}
		
		/// <summary>
		/// Light preset with the same pass structure as ApplyDarkTheme. Here LightSkinRadio is
		/// checked before DisableControls and ResetControls run, and buttons get a stretched image
		/// instead of having it cleared.
		/// </summary>
		private void ApplyLightTheme(
			object sender,
			EventArgs e
		)
		{
			isDirty2 = true;
			LightSkinRadio.Checked = true;
			DisableControls();
			ResetControls();
			isLoading = false;
			foreach (System.Windows.Forms.Panel panel in ContentPanel.Controls)
			{
				if (panel != null)
				{
					panel.BackColor = Color.Black;
					
				}
			}
			foreach (System.Windows.Forms.Panel panel in ContentPanel.Controls)
			{
				foreach (System.Windows.Forms.Control control in panel.Controls)
				{
					if ((string) control.Tag == EmbeddedStrings.ReadString(8351))
					{
						control.ForeColor = Color.Gold;
					}
					
				}
			}
			foreach (System.Windows.Forms.Panel panel in ContentPanel.Controls)
			{
				foreach (System.Windows.Forms.Control control in panel.Controls)
				{
					if ((string) control.Tag == EmbeddedStrings.ReadString(2410))
					{
						control.ForeColor = Color.White;
					}
					
				}
			}
			foreach (System.Windows.Forms.Panel panel in ContentPanel.Controls)
			{
				foreach (System.Windows.Forms.Control control in panel.Controls)
				{
					if (control is System.Windows.Forms.Button)
					{
						control.BackgroundImage = ImageResources.blueSky;
						control.BackgroundImageLayout = ImageLayout.Stretch;
						control.BackColor = Color.Gainsboro;
						
					}
					
				}
			}
			// ControlLight overrides any white or gold that the tag passes gave a button, because
			// this pass comes later.
			foreach (System.Windows.Forms.Panel panel in ContentPanel.Controls)
			{
				foreach (System.Windows.Forms.Control control in panel.Controls)
				{
					if (control is System.Windows.Forms.Button)
					{
					    control.ForeColor = System.Drawing.SystemColors.ControlLight;
					}
					
				}
			}
			foreach (System.Windows.Forms.Panel panel in ContentPanel.Controls)
			{
				foreach (System.Windows.Forms.Control control in panel.Controls)
				{
					var slider = control as ColorSlider.ColorSlider;
					if (slider != null)
					{
						// Non-matching sliders use the color built from 99, 130, 208 for the thumb
						// and elapsed part over the fixed gray bar. A matching slider has its
						// whole bar in that color with DodgerBlue thumbs.
						if ((string) slider.Tag != EmbeddedStrings.ReadString(53485))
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
			// These are set after the panel passes, so these final colors hold for these four
			// controls.
			SkinPathTextBox.ForeColor = Color.Gold;
			PreviewTextBox.ForeColor = Color.Gold;
			SubtitleButton.ForeColor = Color.White;
			TitleButton.ForeColor = Color.Gold;
		}
	}
}
