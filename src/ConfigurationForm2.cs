/*
 * Configuration window that reads and changes the state of the SpectrumForm passed to its
 * constructor, and loads saved application settings into its controls. The constructor seeds the
 * frequency box from the controller's BaseOffset and copies the DC correction alpha and band key.
 * LoadBandEdges, an event handler, fills a low/high pair of boxes for each band by splitting a
 * saved string at a separator. It then enables or disables the audio and bit-depth controls
 * depending on the controller's sampling rate, and restores several check boxes. The other
 * handlers send user changes straight back to the controller (IQ swap, display offset, plot
 * colours), and closing the form clears the controller's ConfigFormOpen flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mitov.PlotLab;
using Mitov.SignalLab;
using System.Drawing.Text;
using System.Globalization;

namespace RadioControl
{
	public partial class ConfigurationForm2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The SpectrumForm this window configures, set in the constructor. Every handler below
		/// reads or writes its members, so it must be non-null before any event fires.
		/// </summary>
		SpectrumForm controller;
		/// <summary>
		/// Closed from OnFormClosing when CloseOnExit is true.
		/// </summary>
		SdrSettingsForm highRateForm;
		/// <summary>
		/// Set once in the constructor from controller.BandKey.
		/// </summary>
		public string CurrentBand;
		public bool AutoStartEnabled = false;
		/// <summary>
		/// When true, closing this form also closes highRateForm.
		/// </summary>
		public bool CloseOnExit = false;
		Color activeColor;
		Color secondaryColor;
		/// <summary>
		/// Holds 0.999 only until the constructor replaces it with the saved DC_Correction_Alpha
		/// setting.
		/// </summary>
		public double DcCorrectionAlpha = 0.999;
		private String radioMode=EmbeddedStrings.ReadString(105393);

		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.Button audioButton;
		private System.Windows.Forms.Panel bandEdgePanel;
		private System.Windows.Forms.Label frequencyLabel;
		private System.Windows.Forms.NumericUpDown frequencyInput;
		private System.Windows.Forms.Button frequencyButton;
		private System.Windows.Forms.Panel spectrumPanel;
		private System.Windows.Forms.Button spectrumLineButton;
		private System.Windows.Forms.Label spectrumLineLabel;
		private System.Windows.Forms.Button spectrumFillButton;
		private System.Windows.Forms.Button infoButton;
		private System.Windows.Forms.Label bandLabelA;
		private System.Windows.Forms.Label bandLabelB;
		private System.Windows.Forms.Label bandLabelC;
		private System.Windows.Forms.Button bandButtonA;
		private System.Windows.Forms.Label bandLabelD;
		private System.Windows.Forms.Button bandButtonB;
		private System.Windows.Forms.Label bandLabelE;
		private System.Windows.Forms.Button bandButtonC;
		private System.Windows.Forms.Button bandButtonD;
		private System.Windows.Forms.Button bandButtonE;
		private System.Windows.Forms.Button bandButtonF;
		private System.Windows.Forms.Label bandLabelF;
		private System.Windows.Forms.Label bandLabelG;
		private System.Windows.Forms.Label bandLabelH;
		private System.Windows.Forms.Label bandLabelI;
		private System.Windows.Forms.Panel bandPanel;
		private System.Windows.Forms.NumericUpDown bandEdge10mHigh;
		private System.Windows.Forms.NumericUpDown bandEdge10mLow;
		private System.Windows.Forms.NumericUpDown bandEdge15mHigh;
		private System.Windows.Forms.NumericUpDown bandEdge15mLow;
		private System.Windows.Forms.NumericUpDown bandEdge20mHigh;
		private System.Windows.Forms.NumericUpDown bandEdge20mLow;
		private System.Windows.Forms.NumericUpDown bandEdge6mHigh;
		private System.Windows.Forms.NumericUpDown bandEdge6mLow;
		private System.Windows.Forms.NumericUpDown bandEdge12mHigh;
		private System.Windows.Forms.NumericUpDown bandEdge12mLow;
		private System.Windows.Forms.NumericUpDown bandEdge17mHigh;
		private System.Windows.Forms.NumericUpDown bandEdge17mLow;
		private System.Windows.Forms.NumericUpDown bandEdge30mHigh;
		private System.Windows.Forms.NumericUpDown bandEdge30mLow;
		private System.Windows.Forms.NumericUpDown bandEdge40mHigh;
		private System.Windows.Forms.NumericUpDown bandEdge40mLow;
		private System.Windows.Forms.NumericUpDown bandEdge60mHigh;
		private System.Windows.Forms.NumericUpDown bandEdge60mLow;
		private System.Windows.Forms.NumericUpDown bandEdge80mHigh;
		private System.Windows.Forms.NumericUpDown bandEdge80mLow;
		private System.Windows.Forms.NumericUpDown bandEdge160mHigh;
		private System.Windows.Forms.NumericUpDown bandEdge160mLow;
		private System.Windows.Forms.Button bandResetButton;
		private System.Windows.Forms.Label bandInfoLabelA;
		private System.Windows.Forms.Label bandInfoLabelB;
		private System.Windows.Forms.Label bandInfoLabelC;
		private System.Windows.Forms.Label bandInfoLabelD;
		private System.Windows.Forms.Label bandInfoLabelE;
		private System.Windows.Forms.Label bandInfoLabelF;
		private System.Windows.Forms.Label bandInfoLabelG;
		private System.Windows.Forms.Label bandInfoLabelH;
		private System.Windows.Forms.Label bandInfoLabelI;
		private System.Windows.Forms.Label bandInfoLabelJ;
		private System.Windows.Forms.Label bandInfoLabelK;
		private System.Windows.Forms.Label bandInfoLabelL;
		private System.Windows.Forms.Label bandInfoLabelM;
		private System.Windows.Forms.Label bandInfoLabelN;
		private System.Windows.Forms.Label bandInfoLabelO;
		private System.Windows.Forms.Label bandInfoLabelP;
		private System.Windows.Forms.Label bandInfoLabelQ;
		private System.Windows.Forms.Label bandInfoLabelR;
		private System.Windows.Forms.Label bandInfoLabelS;
		private System.Windows.Forms.Label bandInfoLabelT;
		private System.Windows.Forms.Label bandInfoLabelU;
		private System.Windows.Forms.Label bandInfoLabelV;
		private System.Windows.Forms.Label bandInfoLabelW;
		private System.Windows.Forms.Label bandInfoLabelX;
		private System.Windows.Forms.Label bandInfoLabelY;
		private System.Windows.Forms.Label bandInfoLabelZ;
		private System.Windows.Forms.Label bandInfoLabelAa;
		private System.Windows.Forms.Label bandInfoLabelAb;
		private System.Windows.Forms.Label bandInfoLabelAc;
		private System.Windows.Forms.Label bandInfoLabelAd;
		private System.Windows.Forms.Label bandInfoLabelAe;
		private System.Windows.Forms.Label bandInfoLabelAf;
		private System.Windows.Forms.Label bandInfoLabelAg;
		private System.Windows.Forms.Label bandInfoLabelAh;
		private System.Windows.Forms.Label bandInfoLabelAi;
		public System.Windows.Forms.CheckBox EightBitCheck;
		public System.Windows.Forms.CheckBox SixteenBitCheck;
		private System.Windows.Forms.Label bandwidthLabel;
		private System.Windows.Forms.NumericUpDown bandEdgeWidthBox;
		private System.Windows.Forms.Button resetBandEdgesButton;
		private System.Windows.Forms.Label bandEdgeWidthLabel;
		private System.Windows.Forms.Panel networkPanel;
		public System.Windows.Forms.CheckBox ContinuousCheck;
		public System.Windows.Forms.CheckBox SpotsOnlyCheck;
		private System.Windows.Forms.Label spotsLabel;
		private System.Windows.Forms.Button connectButton;
		private System.Windows.Forms.Button disconnectButton;
		private System.Windows.Forms.Label connectionLabel;
		public System.Windows.Forms.CheckBox ShowFlagCheck;
		public System.Windows.Forms.CheckBox ShowVfoBOnlyInSplitCheck;
		private System.Windows.Forms.Panel serialPanel;
		private System.ComponentModel.IContainer components=null;

		/// <summary>
		/// InitializeComponent must run before anything else here, because the designer fields such
		/// as frequencyInput are null until it creates them.
		/// </summary>
		public ConfigurationForm2(SpectrumForm controller)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.controller = controller;
			// The box shows the offset multiplied by 1000, and OnFrequencyChanged divides by 1000
			// on the way back. For example, a BaseOffset of 1.5 shows as 1500. NumericUpDown
			// throws if the scaled value falls outside its Minimum/Maximum.
			frequencyInput.Value = System.Convert.ToDecimal(controller.BaseOffset * 1000, System.Globalization.CultureInfo.InvariantCulture);
			DcCorrectionAlpha = ElmeLix.Properties.Settings.Default.DC_Correction_Alpha;

			// A copy taken at construction; later band changes on the controller do not update it
			// here.
			CurrentBand = controller.BandKey;
        }

        private System.Windows.Forms.Panel audioPanel;
        private System.Windows.Forms.Panel connectedPanel;
        private System.Windows.Forms.Label ipAddressLabel;
        private System.Windows.Forms.Button splitButton;
        public System.Windows.Forms.CheckBox IqOutCheckBox;
        public System.Windows.Forms.CheckBox PassbandTrackCheck;
        private System.Windows.Forms.Label trackBarLabel;
        private System.Windows.Forms.TrackBar gainTrackBar;
        private System.Windows.Forms.Button passbandButton;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.RadioButton antennaThreeRadio;
        private System.Windows.Forms.RadioButton antennaTwoRadio;
        private System.Windows.Forms.RadioButton antennaOneRadio;
        private System.Windows.Forms.Label vfoLabel;

		/// <summary>
		/// Copies the check box state into controller.IqSwapped, then calls UpdatePinRouting. The
		/// flag must be set first so the routing is rebuilt with the new swap setting.
		/// </summary>
		void ApplyShowFlag(object sender, System.Windows.Forms.MouseEventArgs args)
		{
			if(ShowFlagCheck.Checked)
			{
				controller.IqSwapped = true;
			}
			else
			{
				controller.IqSwapped = false;
			}
			controller.UpdatePinRouting();
		}

		/// <summary>
		/// Hands capture-device selection entirely to the controller.
		/// </summary>
		void OnRefreshClick(object sender, System.EventArgs args)
		{
			controller.SelectCaptureDevice();
		}

		/// <summary>
		/// Each BandEdgeXXm setting holds "low, separator, high" as one string in invariant-culture
		/// number format. IndexOf finds the separator, Substring(0, e) gives the low edge and the
		/// text after it gives the high edge. For example, a setting of 1800, a one-character
		/// separator and 2000 gives e = 4, low = 1800, then e = 5 and high = 2000. If the separator
		/// is absent, IndexOf returns -1 and Substring throws ArgumentOutOfRangeException, so every
		/// band string must contain it.
		/// </summary>
		void LoadBandEdges(object sender, System.EventArgs args)
		{
			//Set band edge values
			int e = 0;

			//C160m
			e = ElmeLix.Properties.Settings.Default.BandEdge160m.IndexOf(EmbeddedStrings.ReadString(23513));
			bandEdge160mLow.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge160m.Substring(0, e), System.Globalization.CultureInfo.InvariantCulture);
			// Advancing by exactly one character skips the separator, so the separator is assumed
			// to be a single character. A longer one would leave its tail at the start of the
			// high-edge text and make the conversion fail.
			++e;
			bandEdge160mHigh.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge160m.Substring(e), System.Globalization.CultureInfo.InvariantCulture);

			//C80m
			e = ElmeLix.Properties.Settings.Default.BandEdge80m.IndexOf(EmbeddedStrings.ReadString(23513));
			bandEdge80mLow.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge80m.Substring(0, e), System.Globalization.CultureInfo.InvariantCulture);
			++e;
			bandEdge80mHigh.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge80m.Substring(e), System.Globalization.CultureInfo.InvariantCulture);

			//C60m
			e = ElmeLix.Properties.Settings.Default.BandEdge60m.IndexOf(EmbeddedStrings.ReadString(23513));
			bandEdge60mLow.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge60m.Substring(0, e), System.Globalization.CultureInfo.InvariantCulture);
			++e;
			bandEdge60mHigh.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge60m.Substring(e), System.Globalization.CultureInfo.InvariantCulture);

			//C40m
			e = ElmeLix.Properties.Settings.Default.BandEdge40m.IndexOf(EmbeddedStrings.ReadString(23513));
			bandEdge40mLow.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge40m.Substring(0, e), System.Globalization.CultureInfo.InvariantCulture);
			++e;
			bandEdge40mHigh.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge40m.Substring(e), System.Globalization.CultureInfo.InvariantCulture);

			//C30m
			e = ElmeLix.Properties.Settings.Default.BandEdge30m.IndexOf(EmbeddedStrings.ReadString(23513));
			bandEdge30mLow.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge30m.Substring(0, e), System.Globalization.CultureInfo.InvariantCulture);
			++e;
			bandEdge30mHigh.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge30m.Substring(e), System.Globalization.CultureInfo.InvariantCulture);

			//C20m
			e = ElmeLix.Properties.Settings.Default.BandEdge20m.IndexOf(EmbeddedStrings.ReadString(23513));
			bandEdge20mLow.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge20m.Substring(0, e), System.Globalization.CultureInfo.InvariantCulture);
			++e;
			bandEdge20mHigh.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge20m.Substring(e), System.Globalization.CultureInfo.InvariantCulture);

			//C17m
			e = ElmeLix.Properties.Settings.Default.BandEdge17m.IndexOf(EmbeddedStrings.ReadString(23513));
			bandEdge17mLow.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge17m.Substring(0, e), System.Globalization.CultureInfo.InvariantCulture);
			++e;
			bandEdge17mHigh.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge17m.Substring(e), System.Globalization.CultureInfo.InvariantCulture);

			//C15m
			e = ElmeLix.Properties.Settings.Default.BandEdge15m.IndexOf(EmbeddedStrings.ReadString(23513));
			bandEdge15mLow.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge15m.Substring(0, e), System.Globalization.CultureInfo.InvariantCulture);
			++e;
			bandEdge15mHigh.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge15m.Substring(e), System.Globalization.CultureInfo.InvariantCulture);

			//C12m
			e = ElmeLix.Properties.Settings.Default.BandEdge12m.IndexOf(EmbeddedStrings.ReadString(23513));
			bandEdge12mLow.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge12m.Substring(0, e), System.Globalization.CultureInfo.InvariantCulture);
			++e;
			bandEdge12mHigh.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge12m.Substring(e), System.Globalization.CultureInfo.InvariantCulture);

			//C10m
			e = ElmeLix.Properties.Settings.Default.BandEdge10m.IndexOf(EmbeddedStrings.ReadString(23513));
			bandEdge10mLow.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge10m.Substring(0, e), System.Globalization.CultureInfo.InvariantCulture);
			++e;
			bandEdge10mHigh.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge10m.Substring(e), System.Globalization.CultureInfo.InvariantCulture);

			//C6m
			e = ElmeLix.Properties.Settings.Default.BandEdge6m.IndexOf(EmbeddedStrings.ReadString(23513));
			bandEdge6mLow.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge6m.Substring(0, e), System.Globalization.CultureInfo.InvariantCulture);
			++e;
			bandEdge6mHigh.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdge6m.Substring(e), System.Globalization.CultureInfo.InvariantCulture);

			// For either of these two sampling rates the IQ-swap, bit-depth and audio controls are
			// disabled and the status and connect texts are switched. At any other rate they are
			// enabled and the saved bit depth is restored.
			if ((controller.samplingRate == 2000000) || (controller.samplingRate == 250000))
			{
				ShowFlagCheck.Enabled = false;
				SixteenBitCheck.Enabled = false;
				EightBitCheck.Enabled = false;
				audioButton.Enabled = false;
				statusLabel.Text = EmbeddedStrings.ReadString(258441);
				connectButton.Text = EmbeddedStrings.ReadString(51070);
			}
			else
			{
				ShowFlagCheck.Enabled = true;
				SixteenBitCheck.Enabled = true;
				EightBitCheck.Enabled = true;
				audioButton.Enabled = true;
				statusLabel.Text = EmbeddedStrings.ReadString(258474);
				connectButton.Text = EmbeddedStrings.ReadString(258487);

				//Set A/D Bits
				int bit = ElmeLix.Properties.Settings.Default.AudioBits;
				if (bit == 16)
				{
					SixteenBitCheck.Checked = true;
					EightBitCheck.Checked = false;
				}
				else
				{
					SixteenBitCheck.Checked = false;
					EightBitCheck.Checked = true;
				}
			}

			//Set BandEdge Widths
			bandEdgeWidthBox.Value = System.Convert.ToDecimal(ElmeLix.Properties.Settings.Default.BandEdgeWidth, System.Globalization.CultureInfo.InvariantCulture);

			// SpotsOnly and Continuous are set as a mutually exclusive pair from one boolean
			// setting.
			if (ElmeLix.Properties.Settings.Default.SpotsOnly)
			{
				SpotsOnlyCheck.Checked = true;
				ContinuousCheck.Checked = false;
			}
			else
			{
				SpotsOnlyCheck.Checked = false;
				ContinuousCheck.Checked = true;
			}

			if (ElmeLix.Properties.Settings.Default.ShowVFOBOnlyInSplit)
			{
				ShowVfoBOnlyInSplitCheck.Checked = true;
			}
			else
			{
				ShowVfoBOnlyInSplitCheck.Checked = false;
			}

			//IQ Stream Output
			IqOutCheckBox.Checked = ElmeLix.Properties.Settings.Default.IqOutEnable;

			//Ethernet Connection Type
			if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
			{
				connectedPanel.BringToFront();

				passbandButton.Enabled = false;
				gainTrackBar.Enabled = false;
				PassbandTrackCheck.Enabled = false;
				antennaOneRadio.Enabled = false;
				antennaTwoRadio.Enabled = false;
				antennaThreeRadio.Enabled = false;
				IqOutCheckBox.Enabled = false;
				splitButton.Enabled = false;
			}
		}

		/// <summary>
		/// Clears controller.ConfigFormOpen and then calls UpdateBandMarkers, so the controller
		/// redraws its markers knowing this window is gone. highRateForm is closed only when
		/// CloseOnExit was set.
		/// </summary>
		void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs args)
		{
			controller.ConfigFormOpen = false;
			controller.UpdateBandMarkers();
			if (CloseOnExit)
			{
				highRateForm.Close();
			}
		}

		void OnFrequencyChanged(object sender, System.EventArgs args)
		{
			// Inverse of the constructor's scaling: 1500 in the box becomes a DisplayOffset of
			// 1.5. The division is done in decimal before converting to double. The value goes to
			// DisplayOffset, not BaseOffset.
			controller.DisplayOffset = System.Convert.ToDouble(frequencyInput.Value / 1000, System.Globalization.CultureInfo.InvariantCulture);
		}

		void OnInfoClick(object sender, System.EventArgs args)
		{
			// Opens a new non-modal AboutForm2 on every click, so repeated clicks open several
			// windows.
			AboutForm2 af = new AboutForm2();
			af.Show();
		}

		void OnSpectrumLineColorClick(object sender, System.EventArgs args)
		{
			// The dialog always opens on Gold, not on the channel's current colour.
			ColorDialog colorDialog1 = new ColorDialog();
			colorDialog1.AllowFullOpen = true;
			colorDialog1.AnyColor = true;
			colorDialog1.SolidColorOnly = false;
			colorDialog1.Color = Color.Gold;

			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				string strColor;
				// The colour's 32-bit ARGB value is formatted with an embedded format string.
				// Substring(2, 6) then keeps characters 2 to 7, so the formatted text must be at
				// least eight characters long or Substring throws.
				strColor = colorDialog1.Color.ToArgb().ToString(EmbeddedStrings.ReadString(12175));
				strColor = strColor.Substring(2, 6);
				// The prefixed six-character string is used twice: it is saved in SpectrumColor
				// and parsed by ColorTranslator.FromHtml. The saved and displayed colours
				// therefore always come from the same text.
				strColor = EmbeddedStrings.ReadString(12178) + strColor;
				ElmeLix.Properties.Settings.Default.SpectrumColor = strColor;
				((Mitov.PlotLab.DisplayChannel)controller.PlotScope.Channels[0]).Color = System.Drawing.ColorTranslator.FromHtml(strColor);
            }
		}

		void OnSpectrumFillColorClick(object sender, System.EventArgs args)
		{
			// Same conversion as the line-colour handler, but it starts on Goldenrod and the
			// result goes to SpectrumFillColor and the fill brush.
			ColorDialog colorDialog1 = new ColorDialog();
			colorDialog1.AllowFullOpen = true;
			colorDialog1.AnyColor = true;
			colorDialog1.SolidColorOnly = false;
			colorDialog1.Color = Color.Goldenrod;

			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				string strColor;
				strColor = colorDialog1.Color.ToArgb().ToString(EmbeddedStrings.ReadString(12175));
				strColor = strColor.Substring(2, 6);
				strColor = EmbeddedStrings.ReadString(12178) + strColor;
				ElmeLix.Properties.Settings.Default.SpectrumFillColor = strColor;

                // The fill is drawn through the first channel link's brush, not the channel
                // itself. Changing the brush colour updates the plot without reloading settings.
                controller.PlotScope.ChannelLinks[0].Brush.Color = System.Drawing.ColorTranslator.FromHtml(strColor);
            }
		}

	}
}
