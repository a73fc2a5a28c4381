/*
 * Reads the whole reported state of a connected radio over radioLink in one pass and shapes the
 * main form's controls to the detected model. SyncRadioState runs an optional update check,
 * detects the model and shows a splash form. It then picks one of several model branches that set
 * connection state, reconfigure controls and fill DetailTable and FilterTable, and sends a long
 * fixed sequence of queries. Each reply is usually checked for an expected marker before it is
 * cached in a field and, for many, passed to an Update or Apply method that moves a control.
 * CurrentMode, isConnected and IsCompact are read throughout, so values set early decide which
 * later queries run and how replies are parsed.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Speech.Synthesis;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RadioControl
{
	public partial class MainForm4 : Form, IRecordStore
	{
		/// <summary>
		/// Reads every setting the connected radio reports and shapes the form's controls to the
		/// detected model. Any exception ends the sequence at the failing step, so the remaining
		/// queries are skipped, though the splash form is still closed. When IsActive is set, the
		/// failure is appended to a log file.
		/// </summary>
		private void SyncRadioState()
		{
			// Holds the latest reply from radioLink. The catch block writes it at the end of the
			// log entry, so after a failure the log shows the reply being handled. When a parse
			// step has already cut it, as with the 8-character frequency slice, the log shows that
			// cut text instead. When SendCommand itself throws, text still holds the previous
			// reply.
			string text = "";
			try
			{
				// When the saved AutoUpdateCheck setting is on, IsDirty is set before
				// PerformClick, so the flag is already true when the button's Click handlers run.
				// PerformClick raises Click on this thread before the sync goes on, and only when
				// the button can be selected, that is enabled and visible.
				if (ElmeLix.Properties.Settings.Default.AutoUpdateCheck)
				{
					IsDirty = true;
					updateCheckButton.PerformClick();
				}
				// Scratch value for the numeric round trip of frequency strings below; each
				// conversion overwrites it, and nothing is carried from one to the next.
				double num = 0.0;
				// Called before the splash form is shown and before CurrentMode is first compared,
				// so every model test below sees the result of this step.
				DetectRadioModel();
				// The splash form is kept in a field so both the success path and the catch block
				// can close it. DoEvents lets pending window messages, including the splash's
				// first paint, be handled before the blocking queries start. The 250 ms pause then
				// holds the thread before the first query.
				splashForm = new SplashForm();
				splashForm.Show();
				Application.DoEvents();
				Thread.Sleep(250);
				// Pending application settings are written out before the first radio query, so a
				// later failure in the sync does not prevent that save.
				ElmeLix.Properties.Settings.Default.Save();
				// Defaults for the repeater tone, CTCSS tone and repeater offset fields, so each
				// holds a value even when the matching reply later in the sequence lacks its
				// marker. ctcssTone is reset again at the tone step for every model.
				ctRepeaterTone = EmbeddedStrings.ReadString(69245);
				ctcssTone = EmbeddedStrings.ReadString(210937);
				osRepeaterOffset = EmbeddedStrings.ReadString(69179);
				// For the model matched by string 148357, isConnected is set first, then the
				// controls are configured and the settings applied, and only then are both tables
				// filled, one query per row. Setting isConnected here later picks the longer reply
				// offsets and skips every query guarded by !isConnected.
				if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					isConnected = true;
					ConfigureForModel(CurrentMode);
					ApplyRadioSettings(CurrentMode);
					for (int i = 0; i < DetailTable.Rows.Count; i++)
					{
						// Each query is built from the prefix at 51583, the row's key in column 0
						// and the suffix at 18086, and the reply goes to column 1 of the same row.
						// With no rows, nothing is sent.
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(DetailTable.Rows[i][0]) + EmbeddedStrings.ReadString(18086), false);
						// The first 8 characters of the reply are treated as an echoed header and
						// dropped; the rest is stored as the row's value. A reply shorter than 8
						// characters leaves the row's value as it was, and the sync goes on.
						if (text.Length >= 8)
							DetailTable.Rows[i][1] = text.Substring(8, text.Length - 8);
					}
					// FilterTable is read the same way, with the same 8-character header rule,
					// after every DetailTable row, so the detail queries always go out first.
					for (int j = 0; j < FilterTable.Rows.Count; j++)
					{
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(FilterTable.Rows[j][0]) + EmbeddedStrings.ReadString(18086), false);
						if (text.Length >= 8)
							FilterTable.Rows[j][1] = text.Substring(8, text.Length - 8);
					}
					// The splash closes once both tables are read; the success path calls Close on
					// it again after the last query.
					splashForm.Close();
				}
				else if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328) || CurrentMode == EmbeddedStrings.ReadString(54332))
				{
					// The three models matched here get the same sequence as the branch above:
					// isConnected set, model configured, settings applied, then both tables
					// filled. 54332 is one of them, so it also reaches its own control-layout
					// block further down.
					isConnected = true;
					ConfigureForModel(CurrentMode);
					ApplyRadioSettings(CurrentMode);
					// Same per-row query and column layout as the other branch; rows are visited
					// in table order from index 0.
					for (int k = 0; k < DetailTable.Rows.Count; k++)
					{
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(DetailTable.Rows[k][0]) + EmbeddedStrings.ReadString(18086), false);
						if (text.Length >= 8)
							DetailTable.Rows[k][1] = text.Substring(8, text.Length - 8);
					}
					for (int l = 0; l < FilterTable.Rows.Count; l++)
					{
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(51583) + Convert.ToString(FilterTable.Rows[l][0]) + EmbeddedStrings.ReadString(18086), false);
						if (text.Length >= 8)
							FilterTable.Rows[l][1] = text.Substring(8, text.Length - 8);
					}
					splashForm.Close();
				}
				else if (IsAutoRefresh)
				{
					// Any other model is only reconfigured, and only when IsAutoRefresh is true.
					// isConnected is not touched and neither table is read, so both tables keep
					// the values they had.
					ConfigureForModel(CurrentMode);
					ApplyRadioSettings(CurrentMode);
				}
				// Control layout for model 54332. It runs after that model's ConfigureForModel
				// call above, so these are the values left on the controls. Sliders get explicit
				// ranges with MouseWheelBarPartitions matching the span, for example delaySlider 0
				// to 33 with 33 partitions and shiftSlider -60 to 60 with 120. Several buttons and
				// the volume, tone and squelch sliders are disabled.
				if (CurrentMode == EmbeddedStrings.ReadString(54332))
				{
					statusLabel2.Text = EmbeddedStrings.ReadString(79747);
					isIFShift = EmbeddedStrings.ReadString(210952);
					isIFSubShift = EmbeddedStrings.ReadString(210971);
					bandTextBox.Enabled = false;
					powerButton.Enabled = false;
					// MainSlider and the level, gain, third, fourth, processor and contrast
					// sliders take their maximum from ScaleFactor or LargeStep, so their ranges
					// follow those members rather than numbers written here. levelSlider starts at
					// 5, not 0.
					MainSlider.Maximum = ScaleFactor;
					MainSlider.MouseWheelBarPartitions = ScaleFactor;
					levelSlider.Minimum = 5;
					levelSlider.Maximum = LargeStep;
					levelSlider.MouseWheelBarPartitions = LargeStep;
					gainSlider.Maximum = LargeStep;
					gainSlider.MouseWheelBarPartitions = LargeStep;
					ThirdSlider.Maximum = LargeStep;
					ThirdSlider.MouseWheelBarPartitions = LargeStep;
					ThirdSlider.Minimum = 0;
					FourthSlider.Minimum = 0;
					FourthSlider.Maximum = LargeStep;
					FourthSlider.MouseWheelBarPartitions = LargeStep;
					delaySlider.Minimum = 0;
					delaySlider.Maximum = 33;
					delaySlider.MouseWheelBarPartitions = 33;
					ProcessorSlider.Minimum = 0;
					ProcessorSlider.Maximum = LargeStep;
					ProcessorSlider.MouseWheelBarPartitions = LargeStep;
					// notchSlider runs from 1 to 320, a span of 319, which is the partition count
					// given.
					notchSlider.Minimum = 1;
					notchSlider.Maximum = 320;
					notchSlider.MouseWheelBarPartitions = 319;
					menuOption1.Text = EmbeddedStrings.ReadString(17646);
					menuOption2.Text = EmbeddedStrings.ReadString(23960);
					menuOption3.Text = EmbeddedStrings.ReadString(24200);
					menuOption4.Text = EmbeddedStrings.ReadString(63149);
					antennaButton03.ContextMenuStrip = antennaContextMenu;
					channel1Bar.Max = 256.0;
					menuOption5.Text = EmbeddedStrings.ReadString(85420);
					menuOption6.Text = EmbeddedStrings.ReadString(17646);
					toggleButton.Text = EmbeddedStrings.ReadString(75466);
					optionButton.Enabled = false;
					TxWButton.Enabled = true;
					ksKeyerSpeed = EmbeddedStrings.ReadString(210990);
					firstButton.Text = EmbeddedStrings.ReadString(129204);
					secondButton.Text = EmbeddedStrings.ReadString(129307);
					thirdButton.Enabled = false;
					sixthButton.Visible = false;
					thirdButton.Enabled = false;
					fourthButton.Text = EmbeddedStrings.ReadString(24810);
					// shiftSlider is centred, with its value reset to 0 in a range of -60 to 60.
					// bandwidthSlider is reset to 12 in a range of 0 to 23.
					shiftSlider.Minimum = -60;
					shiftSlider.Maximum = 60;
					shiftSlider.Value = 0;
					shiftSlider.MouseWheelBarPartitions = 120;
					languageButton.Text = EmbeddedStrings.ReadString(79147);
					bandwidthSlider.Minimum = 0;
					bandwidthSlider.Maximum = 23;
					bandwidthSlider.Value = 12;
					bandwidthSlider.MouseWheelBarPartitions = 23;
					VolumeSlider.Enabled = false;
					ToneSlider.Enabled = false;
					SquelchSlider.Enabled = false;
					// SubModeButton is shown and enabled but drawn with the Popup flat style in
					// inactiveColor; EnableSlidersButton is hidden for this model.
					SubModeButton.Visible = true;
					EnableSlidersButton.Visible = false;
					SubModeButton.FlatStyle = FlatStyle.Popup;
					SubModeButton.ForeColor = inactiveColor;
					SubModeButton.Enabled = true;
					contrastSlider.Maximum = LargeStep;
					contrastSlider.MouseWheelBarPartitions = LargeStep;
				}
				// Layout for model 148357, which sets isConnected to true once more. It differs
				// from the 54332 layout mainly in the level slider (0 to 6), the enabled volume,
				// tone and squelch sliders, 0 to 255 ranges for contrast and squelch, and first to
				// fifth buttons that are all disabled.
				if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					isConnected = true;
					statusLabel2.Text = EmbeddedStrings.ReadString(79747);
					isIFShift = EmbeddedStrings.ReadString(210952);
					isIFSubShift = EmbeddedStrings.ReadString(210971);
					bandTextBox.Enabled = false;
					powerButton.Enabled = false;
					MainSlider.Maximum = ScaleFactor;
					MainSlider.MouseWheelBarPartitions = ScaleFactor;
					EnableCheckBox.Visible = true;
					NoiseReductionCheckBox.Visible = true;
					levelSlider.Minimum = 0;
					levelSlider.Maximum = 6;
					levelSlider.MouseWheelBarPartitions = 95;
					gainSlider.Maximum = LargeStep;
					gainSlider.MouseWheelBarPartitions = LargeStep;
					ThirdSlider.Maximum = LargeStep;
					ThirdSlider.MouseWheelBarPartitions = LargeStep;
					ThirdSlider.Minimum = 0;
					FourthSlider.Minimum = 0;
					FourthSlider.Maximum = LargeStep;
					FourthSlider.MouseWheelBarPartitions = LargeStep;
					delaySlider.Minimum = 0;
					delaySlider.Maximum = 33;
					delaySlider.MouseWheelBarPartitions = 33;
					ProcessorSlider.Minimum = 0;
					ProcessorSlider.Maximum = LargeStep;
					ProcessorSlider.MouseWheelBarPartitions = LargeStep;
					notchSlider.Minimum = 1;
					notchSlider.Maximum = 320;
					notchSlider.MouseWheelBarPartitions = 319;
					menuOption1.Text = EmbeddedStrings.ReadString(17677);
					menuOption2.Text = EmbeddedStrings.ReadString(23813);
					menuOption3.Text = EmbeddedStrings.ReadString(17646);
					menuOption4.Text = EmbeddedStrings.ReadString(211001);
					antennaButton03.ContextMenuStrip = antennaContextMenu;
					channel1Bar.Max = 256.0;
					menuOption5.Text = EmbeddedStrings.ReadString(85420);
					menuOption6.Text = EmbeddedStrings.ReadString(17646);
					toggleButton.Text = EmbeddedStrings.ReadString(75466);
					optionButton.Enabled = false;
					TxWButton.Enabled = true;
					ksKeyerSpeed = EmbeddedStrings.ReadString(210990);
					firstButton.Enabled = false;
					secondButton.Enabled = false;
					thirdButton.Enabled = false;
					sixthButton.Visible = false;
					thirdButton.Enabled = false;
					fourthButton.Enabled = false;
					fifthButton.Enabled = false;
					resultLabel.Visible = false;
					shiftSlider.Minimum = -60;
					shiftSlider.Maximum = 60;
					shiftSlider.Value = 0;
					shiftSlider.MouseWheelBarPartitions = 120;
					languageButton.Text = EmbeddedStrings.ReadString(79147);
					bandwidthSlider.Minimum = 0;
					bandwidthSlider.Maximum = 23;
					bandwidthSlider.Value = 12;
					bandwidthSlider.MouseWheelBarPartitions = 23;
					// This second assignment to languageButton.Text, from string 211012, is the
					// one left in place for this model.
					languageButton.Text = EmbeddedStrings.ReadString(211012);
					VolumeSlider.Enabled = true;
					ToneSlider.Enabled = true;
					SquelchSlider.Enabled = true;
					SubModeButton.Visible = true;
					EnableSlidersButton.Visible = true;
					SubModeButton.FlatStyle = FlatStyle.Popup;
					SubModeButton.ForeColor = inactiveColor;
					SubModeButton.Enabled = true;
					contrastSlider.Maximum = 255;
					contrastSlider.MouseWheelBarPartitions = 255;
					SquelchSlider.Maximum = 255;
					SquelchSlider.MouseWheelBarPartitions = 255;
					bandTextBox.Enabled = false;
					powerButton.Enabled = false;
					// AuxSlider spans 0 to ScaleFactor with 11 wheel partitions. rangeLabel is
					// moved to the fixed point (143, 96) in its parent's coordinates before its
					// text is set, and the rt and xt labels are hidden.
					AuxSlider.Minimum = 0;
					AuxSlider.Maximum = ScaleFactor;
					AuxSlider.MouseWheelBarPartitions = 11;
					rangeLabel.Location = new Point(143, 96);
					rangeLabel.Text = EmbeddedStrings.ReadString(211019);
					rtLabel.Visible = false;
					xtLabel.Visible = false;
					// When the saved VoicePlayBackEnabled setting is off, all five voice play
					// buttons are disabled. When it is on, they are left as they were and are not
					// enabled here.
					if (!ElmeLix.Properties.Settings.Default.VoicePlayBackEnabled)
					{
						voicePlayButton1.Enabled = false;
						voicePlayButton2.Enabled = false;
						voicePlayButton3.Enabled = false;
						voicePlayButton4.Enabled = false;
						voicePlayButton5.Enabled = false;
					}
				}
				// The chain from here covers 148301, 148328, 42041 and 42112, and at most one of
				// these four blocks runs. Model 148301 gets the same slider ranges as 54332 but
				// leaves bandTextBox as it was, disables TxWButton, relabels thirdButton and
				// enables spectrumVfoMenuItem.
				if (CurrentMode == EmbeddedStrings.ReadString(148301))
				{
					statusLabel2.Text = EmbeddedStrings.ReadString(79747);
					isIFShift = EmbeddedStrings.ReadString(210952);
					isIFSubShift = EmbeddedStrings.ReadString(210971);
					powerButton.Enabled = false;
					MainSlider.Maximum = ScaleFactor;
					MainSlider.MouseWheelBarPartitions = ScaleFactor;
					levelSlider.Minimum = 5;
					levelSlider.Maximum = LargeStep;
					levelSlider.MouseWheelBarPartitions = LargeStep;
					gainSlider.Maximum = LargeStep;
					gainSlider.MouseWheelBarPartitions = LargeStep;
					ThirdSlider.Maximum = LargeStep;
					ThirdSlider.MouseWheelBarPartitions = LargeStep;
					ThirdSlider.Minimum = 0;
					FourthSlider.Minimum = 0;
					FourthSlider.Maximum = LargeStep;
					FourthSlider.MouseWheelBarPartitions = LargeStep;
					delaySlider.Minimum = 0;
					delaySlider.Maximum = 33;
					delaySlider.MouseWheelBarPartitions = 33;
					ProcessorSlider.Minimum = 0;
					ProcessorSlider.Maximum = LargeStep;
					ProcessorSlider.MouseWheelBarPartitions = LargeStep;
					notchSlider.Minimum = 1;
					notchSlider.Maximum = 320;
					notchSlider.MouseWheelBarPartitions = 319;
					menuOption1.Text = EmbeddedStrings.ReadString(17646);
					menuOption2.Text = EmbeddedStrings.ReadString(23960);
					menuOption3.Text = EmbeddedStrings.ReadString(24200);
					menuOption4.Text = EmbeddedStrings.ReadString(63149);
					antennaButton03.ContextMenuStrip = antennaContextMenu;
					channel1Bar.Max = 256.0;
					menuOption5.Text = EmbeddedStrings.ReadString(85420);
					menuOption6.Text = EmbeddedStrings.ReadString(17646);
					toggleButton.Text = EmbeddedStrings.ReadString(75466);
					optionButton.Enabled = false;
					TxWButton.Enabled = false;
					ksKeyerSpeed = EmbeddedStrings.ReadString(210990);
					firstButton.Text = EmbeddedStrings.ReadString(129204);
					secondButton.Text = EmbeddedStrings.ReadString(129307);
					thirdButton.Text = EmbeddedStrings.ReadString(129404);
					sixthButton.Visible = false;
					shiftSlider.Minimum = -60;
					shiftSlider.Maximum = 60;
					shiftSlider.Value = 0;
					shiftSlider.MouseWheelBarPartitions = 120;
					languageButton.Text = EmbeddedStrings.ReadString(79147);
					bandwidthSlider.Minimum = 0;
					bandwidthSlider.Maximum = 23;
					bandwidthSlider.Value = 12;
					bandwidthSlider.MouseWheelBarPartitions = 23;
					spectrumVfoMenuItem.Enabled = true;
				}
				else if (CurrentMode == EmbeddedStrings.ReadString(148328))
				{
					// Model 148328 is laid out like 148301, but levelSlider runs 5 to 200 with 200
					// partitions, the menu labels differ, and five scale labels are moved and
					// relabelled. Left and Top are pixel offsets within each label's parent.
					statusLabel2.Text = EmbeddedStrings.ReadString(79747);
					isIFShift = EmbeddedStrings.ReadString(210952);
					isIFSubShift = EmbeddedStrings.ReadString(210971);
					powerButton.Enabled = false;
					MainSlider.Maximum = ScaleFactor;
					MainSlider.MouseWheelBarPartitions = ScaleFactor;
					levelSlider.Minimum = 5;
					levelSlider.Maximum = 200;
					levelSlider.MouseWheelBarPartitions = 200;
					gainSlider.Maximum = LargeStep;
					gainSlider.MouseWheelBarPartitions = LargeStep;
					ThirdSlider.Maximum = LargeStep;
					ThirdSlider.MouseWheelBarPartitions = LargeStep;
					ThirdSlider.Minimum = 0;
					FourthSlider.Minimum = 0;
					FourthSlider.Maximum = LargeStep;
					FourthSlider.MouseWheelBarPartitions = LargeStep;
					delaySlider.Minimum = 0;
					delaySlider.Maximum = 33;
					delaySlider.MouseWheelBarPartitions = 33;
					ProcessorSlider.Minimum = 0;
					ProcessorSlider.Maximum = LargeStep;
					ProcessorSlider.MouseWheelBarPartitions = LargeStep;
					notchSlider.Minimum = 1;
					notchSlider.Maximum = 320;
					notchSlider.MouseWheelBarPartitions = 319;
					menuOption1.Text = EmbeddedStrings.ReadString(17626);
					menuOption2.Text = EmbeddedStrings.ReadString(24200);
					menuOption3.Text = EmbeddedStrings.ReadString(24631);
					menuOption4.Text = EmbeddedStrings.ReadString(26298);
					scaleLabel1.Left = 160;
					scaleLabel1.Top = 19;
					scaleLabel2.Left = 28;
					scaleLabel2.Top = 9;
					scaleLabel3.Left = 65;
					scaleLabel2.Text = EmbeddedStrings.ReadString(55814);
					scaleLabel3.Text = EmbeddedStrings.ReadString(23813);
					scaleLabel4.Text = EmbeddedStrings.ReadString(211040);
					scaleLabel5.Text = EmbeddedStrings.ReadString(17646);
					scaleLabel1.Text = EmbeddedStrings.ReadString(17636);
					antennaButton03.ContextMenuStrip = antennaContextMenu;
					channel1Bar.Max = 256.0;
					menuOption5.Text = EmbeddedStrings.ReadString(23960);
					menuOption6.Text = EmbeddedStrings.ReadString(17616);
					toggleButton.Text = EmbeddedStrings.ReadString(75466);
					optionButton.Enabled = false;
					TxWButton.Enabled = false;
					ksKeyerSpeed = EmbeddedStrings.ReadString(210990);
					firstButton.Text = EmbeddedStrings.ReadString(129204);
					secondButton.Text = EmbeddedStrings.ReadString(129307);
					thirdButton.Text = EmbeddedStrings.ReadString(129404);
					sixthButton.Visible = false;
					shiftSlider.Minimum = -60;
					shiftSlider.Maximum = 60;
					shiftSlider.Value = 0;
					shiftSlider.MouseWheelBarPartitions = 120;
					languageButton.Text = EmbeddedStrings.ReadString(79147);
					bandwidthSlider.Minimum = 0;
					bandwidthSlider.Maximum = 23;
					bandwidthSlider.Value = 12;
					bandwidthSlider.MouseWheelBarPartitions = 23;
				}
				else if (CurrentMode == EmbeddedStrings.ReadString(42041))
				{
					// Model 42041 uses fixed 0 to 255 ranges and a delay range of 20 to 5000, with
					// no wheel partitions set. channel1Bar.Max is 128 rather than the 256 used for
					// the models above.
					MainSlider.Maximum = 255;
					levelSlider.Minimum = 0;
					levelSlider.Maximum = 255;
					gainSlider.Maximum = 255;
					ThirdSlider.Maximum = 255;
					ThirdSlider.Minimum = 0;
					FourthSlider.Minimum = 0;
					FourthSlider.Maximum = 255;
					delaySlider.Minimum = 20;
					delaySlider.Maximum = 5000;
					ProcessorSlider.Minimum = 0;
					ProcessorSlider.Maximum = 255;
					menuOption1.Text = EmbeddedStrings.ReadString(17626);
					menuOption2.Text = EmbeddedStrings.ReadString(24200);
					menuOption3.Text = EmbeddedStrings.ReadString(24631);
					menuOption4.Text = EmbeddedStrings.ReadString(26298);
					antennaButton03.ContextMenuStrip = antennaContextMenu;
					channel1Bar.Max = 128.0;
					menuOption5.Text = EmbeddedStrings.ReadString(23960);
					menuOption6.Text = EmbeddedStrings.ReadString(17616);
					toggleButton.Text = EmbeddedStrings.ReadString(75466);
				}
				else if (CurrentMode == EmbeddedStrings.ReadString(42112))
				{
					// Model 42112 uses the same fixed ranges, and its menu labels depend on
					// IsConnecting. Whichever set is chosen, menuOption5 and menuOption6 end with
					// strings 23960 and 17616, since both are set again after the if. SecondSlider
					// tops out at 15 and bandwidthSlider spans 0 to 31.
					MainSlider.Maximum = 255;
					levelSlider.Minimum = 0;
					levelSlider.Maximum = 255;
					gainSlider.Maximum = 255;
					ThirdSlider.Maximum = 255;
					ThirdSlider.Minimum = 0;
					FourthSlider.Minimum = 0;
					FourthSlider.Maximum = 255;
					delaySlider.Minimum = 20;
					delaySlider.Maximum = 5000;
					ProcessorSlider.Minimum = 0;
					ProcessorSlider.Maximum = 255;
					menuItemPanel5.Enabled = false;
					if (IsConnecting)
					{
						menuOption1.Text = EmbeddedStrings.ReadString(17616);
						menuOption2.Text = EmbeddedStrings.ReadString(24631);
						menuOption3.Text = EmbeddedStrings.ReadString(24775);
						menuOption4.Text = EmbeddedStrings.ReadString(24810);
						menuOption5.Text = EmbeddedStrings.ReadString(23960);
						menuOption6.Text = EmbeddedStrings.ReadString(17616);
					}
					else
					{
						menuOption1.Text = EmbeddedStrings.ReadString(17626);
						menuOption2.Text = EmbeddedStrings.ReadString(24200);
						menuOption3.Text = EmbeddedStrings.ReadString(24631);
						menuOption4.Text = EmbeddedStrings.ReadString(26298);
						menuOption5.Text = EmbeddedStrings.ReadString(23960);
						menuOption6.Text = EmbeddedStrings.ReadString(17616);
					}
					antennaButton03.ContextMenuStrip = antennaContextMenu;
					channel1Bar.Max = 128.0;
					menuOption5.Text = EmbeddedStrings.ReadString(23960);
					menuOption6.Text = EmbeddedStrings.ReadString(17616);
					SecondSlider.Maximum = 15;
					fourthButton.Enabled = false;
					fifthButton.Enabled = false;
					bandwidthSlider.Minimum = 0;
					bandwidthSlider.Maximum = 31;
					toggleButton.Text = EmbeddedStrings.ReadString(75466);
				}
				// For models 42068 and 42139, the only slider change in this method is that the
				// volume, tone and squelch sliders are disabled.
				if (CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(42139))
				{
					VolumeSlider.Enabled = false;
					ToneSlider.Enabled = false;
					SquelchSlider.Enabled = false;
				}
				// Runs after every model block has set its menu and button texts.
				LoadChannelMenuText();
				// For these four models a command is sent with the second argument true, and its
				// reply is discarded. The closing step at the end of the sync sends the same
				// command for them and for 148357.
				if (CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112) || CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(131395), true);
				}
				// IsCompact is false when reply 68521 contains either of two markers and true
				// otherwise, which includes an empty reply. Its value decides below whether
				// sub-band replies update the display, and the dual-receiver block for 42068 and
				// 42139 flips it while reading the other side.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(68521), false);
				if (text.Contains(EmbeddedStrings.ReadString(211047)) || text.Contains(EmbeddedStrings.ReadString(211054)))
				{
					IsCompact = false;
				}
				else
				{
					IsCompact = true;
				}
				// The VFO query at 67704 appears in three blocks. A model that matches more than
				// one test sends it once per match; 148328 matches the last two.
				// ApplySubbandSelection only receives replies that contain marker 67711.
				if (CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(67704), false);
					if (text.Contains(EmbeddedStrings.ReadString(67711)))
					{
						ApplySubbandSelection(text);
					}
				}
				if (CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(67704), false);
					if (text.Contains(EmbeddedStrings.ReadString(67711)))
					{
						ApplySubbandSelection(text);
					}
				}
				if (CurrentMode == EmbeddedStrings.ReadString(54178) || CurrentMode == EmbeddedStrings.ReadString(148328))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(67704), false);
					if (text.Contains(EmbeddedStrings.ReadString(67711)))
					{
						ApplySubbandSelection(text);
					}
				}
				// For these five models the saved ZinSpot setting replaces the toggleButton text
				// set in the layout blocks. For 54332, 148301 and 148328, the label from string
				// 75466 therefore does not stay.
				if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068) || CurrentMode == EmbeddedStrings.ReadString(54332) || CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
				{
					toggleButton.Text = ElmeLix.Properties.Settings.Default.ZinSpot;
				}
				// Model 148357 reads the character at index 2 without first checking the reply's
				// content. A reply shorter than three characters makes Substring throw, and the
				// catch block ends the sync. When that character matches string 17654, IsMuted is
				// set and the first four menu labels are replaced.
				if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(52220), false);
					if (text.Substring(2, 1) == EmbeddedStrings.ReadString(17654))
					{
						IsMuted = true;
						menuOption1.Text = EmbeddedStrings.ReadString(17646);
						menuOption2.Text = EmbeddedStrings.ReadString(23960);
						menuOption3.Text = EmbeddedStrings.ReadString(24200);
						menuOption4.Text = EmbeddedStrings.ReadString(63149);
					}
					else
					{
						IsMuted = false;
					}
				}
				// The opposite-band reply is only cached here. It is queried again further down,
				// where its digits are parsed.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51605), false);
				if (text.Contains(EmbeddedStrings.ReadString(51612)))
				{
					oiOppositeBandInfo = text;
				}
				// mdMode takes the two characters at indexes 2 and 3 of the reply. A reply that
				// has the marker but fewer than four characters throws.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), false);
				if (text.Contains(EmbeddedStrings.ReadString(51626)))
				{
					mdCached = text;
					mdMode = text.Substring(2, 2);
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51631), false);
				if (text.Contains(EmbeddedStrings.ReadString(40213)))
				{
					txSet = text;
				}
				// For this and many queries below, the reply must contain a marker before the
				// field is cached and the update method is called. Otherwise both are skipped and
				// the field keeps its previous value.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51638), false);
				if (text.Contains(EmbeddedStrings.ReadString(51645)))
				{
					UpdateToggleButton(text);
					AntennaTuner = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51650), false);
				if (text.Contains(EmbeddedStrings.ReadString(51659)))
				{
					UpdateFrequency(text);
					agAudio = text;
				}
				// Skipped for model 148357; that model's sub-receiver antenna query is skipped
				// further down as well.
				if (CurrentMode != EmbeddedStrings.ReadString(148357))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(68505), false);
					if (text.Contains(EmbeddedStrings.ReadString(211061)))
					{
						UpdateAntennaStatus(text);
						anAntenna = text;
					}
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51664), false);
				if (text.Contains(EmbeddedStrings.ReadString(51673)))
				{
					bcAutoNotch = text;
					ApplyWarningVisibility(text);
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51678), false);
				if (text.Contains(EmbeddedStrings.ReadString(51685)))
				{
					biBreakIn = text;
					ApplyStatusButtonStyle(text);
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51690), false);
				if (text.Contains(EmbeddedStrings.ReadString(51701)))
				{
					bpManualNotch = text;
					HandleMessage(text);
				}
				if (CurrentMode != EmbeddedStrings.ReadString(148357))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(51706), false);
					if (text.Contains(EmbeddedStrings.ReadString(51701)))
					{
						bpManualNotchLevel = text;
						HandleMessage(text);
					}
				}
				// For 148357, two clarifier replies are passed to ApplyClarifierStatus with no
				// marker check, in order, so the second reply is applied last.
				if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(52445), false);
					ApplyClarifierStatus(text);
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(211066), false);
					ApplyClarifierStatus(text);
				}
				// Models other than 148357 reset ctcssTone to string 211079 before asking, so a
				// reply without marker 67817 leaves that value rather than the start default.
				// 148357 resets it to the start default and then also reads a sub tone into
				// ctcssSubTone, which only this model sets here.
				if (CurrentMode != EmbeddedStrings.ReadString(148357))
				{
					ctcssTone = EmbeddedStrings.ReadString(211079);
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(211090), false);
					if (text.Contains(EmbeddedStrings.ReadString(67817)))
					{
						ctcssTone = text;
					}
				}
				else
				{
					ctcssTone = EmbeddedStrings.ReadString(210937);
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(67806), false);
					if (text.Contains(EmbeddedStrings.ReadString(67817)))
					{
						ctcssTone = text;
					}
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(211099), false);
					if (text.Contains(EmbeddedStrings.ReadString(67817)))
					{
						ctcssSubTone = text;
					}
				}
				// The three contour fields get defaults first. Only coContourAPF takes the reply,
				// and only when it contains marker 51767. One of two follow-up queries is then
				// sent, depending on which of two further markers the reply contains.
				coContourAPF = EmbeddedStrings.ReadString(51717);
				coContourLevel = EmbeddedStrings.ReadString(51730);
				coAPFLevel = EmbeddedStrings.ReadString(51743);
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51756), false);
				if (text.Contains(EmbeddedStrings.ReadString(51767)))
				{
					coContourAPF = text;
					if (text.Contains(EmbeddedStrings.ReadString(211110)))
					{
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(51789), false);
					}
					else if (text.Contains(EmbeddedStrings.ReadString(211123)))
					{
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(51800), false);
					}
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51839), false);
				if (text.Contains(EmbeddedStrings.ReadString(51846)))
				{
					cwSideTone = text;
					UpdateToggleButton2(text);
				}
				// The frequency is the 8 characters from index 2. Converting to double and back
				// drops leading zeros, so a slice of 00014250 becomes 14250. A reply with the
				// marker but fewer than 10 characters, or a slice that is not a number, throws and
				// ends the sync in the catch block.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51851), false);
				if (text.Contains(EmbeddedStrings.ReadString(40905)))
				{
					text = text.Substring(2, 8);
					faFrequency = text;
					num = Convert.ToDouble(text);
					text = num.ToString();
					UpdateFrequencyDisplay(text);
				}
				// The second frequency is parsed the same way into fbFrequency. The opposite-band
				// parse that follows can overwrite it.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51858), false);
				if (text.Contains(EmbeddedStrings.ReadString(42166)))
				{
					text = text.Substring(2, 8);
					fbFrequency = text;
					num = Convert.ToDouble(text);
					text = num.ToString();
					UpdateSecondaryFrequency(text);
				}
				// frFunctionRX and HandleModeChange get this reply now. The same query runs again
				// near the end, after the sub-receiver reads.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(68521), false);
				if (text.Contains(EmbeddedStrings.ReadString(211136)))
				{
					frFunctionRX = text;
					HandleModeChange(text);
				}
				// Parses the opposite-band reply with offsets that depend on the model and the
				// connection state: 9 digits from offset 5 when connected, otherwise 8, and for
				// the first model 9 digits from offset 7. The mode character moves from 21 to 20
				// in the same way.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51605), false);
				if (text.Contains(EmbeddedStrings.ReadString(51612)))
				{
					oiOppositeBandInfo = text;
					string text2;
					if (CurrentMode != EmbeddedStrings.ReadString(148357))
					{
						if (isConnected)
						{
							text2 = text.Substring(5, 9);
						}
						else
						{
							text2 = text.Substring(5, 8);
						}
						fbFrequency = text2;
						num = Convert.ToDouble(text2);
						text2 = num.ToString();
						UpdateSecondaryFrequency(text2);
						if (isConnected)
						{
							text2 = text.Substring(21, 1);
						}
						else
						{
							text2 = text.Substring(20, 1);
						}
						// The cached sub mode is one of two prefixes plus the single mode
						// character: 42068 and 42139 use string 72249, and every other model
						// reaching here uses string 156095.
						if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
						{
							mdSubCached = EmbeddedStrings.ReadString(72249) + text2;
						}
						else
						{
							mdSubCached = EmbeddedStrings.ReadString(156095) + text2;
						}
						// The display is updated from the sub mode only while IsCompact is true.
						// If the character at index 3 of mdSubCached matches either of two
						// strings, naSubNarrowStatus is set to string 211141; otherwise it keeps
						// its value.
						if (IsCompact)
						{
							UpdateDisplay(mdSubCached);
							if (mdSubCached.Substring(3, 1) == EmbeddedStrings.ReadString(54778) || mdSubCached.Substring(3, 1) == EmbeddedStrings.ReadString(54784))
							{
								naSubNarrowStatus = EmbeddedStrings.ReadString(211141);
							}
						}
						oiOppositeBandInfo = text;
					}
					else
					{
						// Model 148357 always uses the 9-digit slice from index 7, the mode
						// character at index 21 and the 156095 prefix, whatever isConnected holds.
						text2 = text.Substring(7, 9);
						fbFrequency = text2;
						num = Convert.ToDouble(text2);
						text2 = num.ToString();
						UpdateSecondaryFrequency(text2);
						text2 = text.Substring(21, 1);
						mdSubCached = EmbeddedStrings.ReadString(156095) + text2;
						if (IsCompact)
						{
							UpdateDisplay(mdSubCached);
							if (mdSubCached.Substring(3, 1) == EmbeddedStrings.ReadString(54778) || mdSubCached.Substring(3, 1) == EmbeddedStrings.ReadString(54784))
							{
								naSubNarrowStatus = EmbeddedStrings.ReadString(211141);
							}
						}
					}
				}
				if (CurrentMode != EmbeddedStrings.ReadString(148357))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(51865), false);
					if (text.Contains(EmbeddedStrings.ReadString(51872)))
					{
						fsFastStep = text;
					}
				}
				// Model 54332 skips this split query. It reads split with a different command
				// further down and accepts only a 3-character reply.
				if (CurrentMode != EmbeddedStrings.ReadString(54332))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(51877), false);
					if (text.Contains(EmbeddedStrings.ReadString(51884)))
					{
						UpdateSplitButton(text);
						ftSplit = text;
					}
				}
				// When the AGC reply lacks its marker, AgcMode falls back to string 51903 instead
				// of keeping an older value.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51889), false);
				if (text.Contains(EmbeddedStrings.ReadString(51898)))
				{
					UpdateFirstStatus(text);
					AgcMode = text;
				}
				else
				{
					AgcMode = EmbeddedStrings.ReadString(51903);
				}
				// Where the memory flag sits depends on model and link state: index 22 when
				// connected and not 148357, index 23 for 148357, and index 21 otherwise. When the
				// flag matches string 23807 the channel label is hidden. Otherwise the three
				// characters from index 2 become the memory channel.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51912), false);
				if (text.Contains(EmbeddedStrings.ReadString(51919)))
				{
					if (isConnected && CurrentMode != EmbeddedStrings.ReadString(148357))
					{
						ifGeneralInfo = text;
						if (ifGeneralInfo.Substring(22, 1) == EmbeddedStrings.ReadString(23807))
						{
							channelLabel.Visible = false;
						}
						else
						{
							channelLabel.Visible = true;
							// mcMemoryChannel is prefix 51924 plus three characters. The label
							// shows string 51929 followed by the three characters from index 2 of
							// mcMemoryChannel.
							mcMemoryChannel = EmbeddedStrings.ReadString(51924) + text.Substring(2, 3);
							MemoryChannelLabel.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 3);
						}
					}
					else if (CurrentMode == EmbeddedStrings.ReadString(148357))
					{
						ifGeneralInfo = text;
						if (ifGeneralInfo.Substring(23, 1) == EmbeddedStrings.ReadString(23807))
						{
							channelLabel.Visible = false;
						}
						else if (text.Substring(24, 1) == EmbeddedStrings.ReadString(151769))
						{
							// 148357 also hides the label when the character at index 24 matches
							// string 151769.
							channelLabel.Visible = false;
						}
						else
						{
							channelLabel.Visible = true;
							mcMemoryChannel = EmbeddedStrings.ReadString(51924) + text.Substring(2, 3);
							MemoryChannelLabel.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 3);
						}
					}
					else
					{
						ifGeneralInfo = text;
						if (ifGeneralInfo.Substring(21, 1) == EmbeddedStrings.ReadString(23807))
						{
							channelLabel.Visible = false;
						}
						else
						{
							channelLabel.Visible = true;
							mcMemoryChannel = EmbeddedStrings.ReadString(51924) + text.Substring(2, 3);
							MemoryChannelLabel.Text = EmbeddedStrings.ReadString(51929) + mcMemoryChannel.Substring(2, 3);
						}
					}
				}
				// The IF shift reply fills both the main and the sub shift field; a sub-receiver
				// reply may replace the sub field later.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51940), false);
				if (text.Contains(EmbeddedStrings.ReadString(51949)))
				{
					isIFShift = text;
					isIFSubShift = text;
					UpdateIfShift(text);
				}
				if (CurrentMode != EmbeddedStrings.ReadString(148357))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(51954), false);
					if (text.Contains(EmbeddedStrings.ReadString(51961)))
					{
						UpdateModeButton(text);
						krKeyer = text;
					}
				}
				// Sent for every model. For models other than 148357 this is the second keyer
				// query, and its reply is the one left in krKeyer.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51954), false);
				if (text.Contains(EmbeddedStrings.ReadString(51961)))
				{
					UpdateModeButton(text);
					krKeyer = text;
				}
				// Five keyer message slots are read with five commands, all checked against the
				// same marker 51975. A slot keeps its old value when its reply lacks the marker.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51966), false);
				if (text.Contains(EmbeddedStrings.ReadString(51975)))
				{
					km1Message = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51980), false);
				if (text.Contains(EmbeddedStrings.ReadString(51975)))
				{
					km2Message = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51989), false);
				if (text.Contains(EmbeddedStrings.ReadString(51975)))
				{
					km3Message = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(51998), false);
				if (text.Contains(EmbeddedStrings.ReadString(51975)))
				{
					km4Message = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52007), false);
				if (text.Contains(EmbeddedStrings.ReadString(51975)))
				{
					km5Message = text;
				}
				// The pitch and speed replies move the second and first sliders. ksKeyerSpeed,
				// preset by some layout blocks, is replaced only when the reply has marker 52035.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52016), false);
				if (text.Contains(EmbeddedStrings.ReadString(52023)))
				{
					ApplySecondSliderValue(text);
					kpKeyerPitch = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52028), false);
				if (text.Contains(EmbeddedStrings.ReadString(52035)))
				{
					ApplyFirstSliderValue(text);
					ksKeyerSpeed = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52040), false);
				if (text.Contains(EmbeddedStrings.ReadString(52047)))
				{
					lkLock = text;
					UpdateIndicators(text);
				}
				// Mic gain falls back to string 52064 when the marker is missing.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52052), false);
				if (text.Contains(EmbeddedStrings.ReadString(52059)))
				{
					ApplyFourthSliderValue(text);
					mgMicGain = text;
				}
				else
				{
					mgMicGain = EmbeddedStrings.ReadString(52064);
				}
				// Status and level use different commands but the same marker 52084 and the same
				// UpdateOptionState call, so the level reply is applied last.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52075), false);
				if (text.Contains(EmbeddedStrings.ReadString(52084)))
				{
					mlMonitorStatus = text;
					UpdateOptionState(text);
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52089), false);
				if (text.Contains(EmbeddedStrings.ReadString(52084)))
				{
					mlMonitorLevel = text;
					UpdateOptionState(text);
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52098), false);
				if (text.Contains(EmbeddedStrings.ReadString(52105)))
				{
					mxMoxStatus = text;
					UpdateStatusButton(text);
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52110), false);
				if (text.Contains(EmbeddedStrings.ReadString(52117)))
				{
					meterType = text;
					ShowPage(text);
				}
				// The narrow reply fills both the main and the sub narrow field, replacing any
				// value the opposite-band parse set above. The button is updated only for models
				// other than 148357.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52122), false);
				if (text.Contains(EmbeddedStrings.ReadString(52131)))
				{
					naNarrowStatus = text;
					naSubNarrowStatus = text;
					if (CurrentMode != EmbeddedStrings.ReadString(148357))
					{
						UpdateLanguageButton(text);
					}
				}
				if (CurrentMode != EmbeddedStrings.ReadString(148357))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(52136), false);
					if (text.Contains(EmbeddedStrings.ReadString(52145)))
					{
						nbStatus = text;
						UpdateChannelState(text);
					}
				}
				// One reply fills both nlLevel and nbNoiseBlankerLevel before it drives
				// MainSlider.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52150), false);
				if (text.Contains(EmbeddedStrings.ReadString(52159)))
				{
					nlLevel = text;
					nbNoiseBlankerLevel = text;
					UpdateMainSlider(text);
				}
				if (CurrentMode != EmbeddedStrings.ReadString(148357))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(52164), false);
					if (text.Contains(EmbeddedStrings.ReadString(52173)))
					{
						nrNoiseReductionStatus = text;
						UpdateSliderCheckBox(text);
					}
				}
				// Sent for every model, after the query above that is sent only for models other
				// than 148357. nrNoiseReductionStatus ends with this reply when it has the marker.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52164), false);
				if (text.Contains(EmbeddedStrings.ReadString(52173)))
				{
					nrNoiseReductionStatus = text;
					UpdateSliderCheckBox(text);
				}
				// For 148357 a matching reply is ignored and osRepeaterOffset is set back to the
				// start default, string 69179; other models store the reply.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52178), false);
				if (text.Contains(EmbeddedStrings.ReadString(52187)))
				{
					if (CurrentMode == EmbeddedStrings.ReadString(148357))
					{
						osRepeaterOffset = EmbeddedStrings.ReadString(69179);
					}
					else
					{
						osRepeaterOffset = text;
					}
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(67792), false);
				if (text.Contains(EmbeddedStrings.ReadString(67801)))
				{
					ctRepeaterTone = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52192), false);
				if (text.Contains(EmbeddedStrings.ReadString(52201)))
				{
					UpdateStatusText(text);
					PreAmp = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52206), false);
				if (text.Contains(EmbeddedStrings.ReadString(52215)))
				{
					pbPlayBack = text;
				}
				// This time the reply is checked for marker 52227 before index 2 is read, unlike
				// the 148357-only check earlier. The same mute rule and labels apply, and for
				// 148357 this second check is the one that decides IsMuted.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52220), false);
				if (text.Contains(EmbeddedStrings.ReadString(52227)))
				{
					if (text.Substring(2, 1) == EmbeddedStrings.ReadString(17654))
					{
						IsMuted = true;
						menuOption1.Text = EmbeddedStrings.ReadString(17646);
						menuOption2.Text = EmbeddedStrings.ReadString(23960);
						menuOption3.Text = EmbeddedStrings.ReadString(24200);
						menuOption4.Text = EmbeddedStrings.ReadString(63149);
					}
					else
					{
						IsMuted = false;
					}
					UpdateSliderValue(text);
					pcRequestPowerOut = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52232), false);
				if (text.Contains(EmbeddedStrings.ReadString(52239)))
				{
					SetOffsetSlider(text);
					plProcessorLevel = text;
				}
				// 42068 and 42139 read processor and equalizer with two commands. Every other
				// model uses one command and copies its reply into both fields.
				if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(52244), false);
					if (text.Contains(EmbeddedStrings.ReadString(52253)))
					{
						UpdateModeButtons(text);
						prProcessorStatus = text;
					}
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(52258), false);
					if (text.Contains(EmbeddedStrings.ReadString(52253)))
					{
						UpdateModeButtons(text);
						prEqualizerStatus = text;
					}
				}
				else
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(68564), false);
					if (text.Contains(EmbeddedStrings.ReadString(52253)))
					{
						UpdateModeButtons(text);
						prProcessorStatus = text;
						prEqualizerStatus = text;
					}
				}
				// Attenuator and roofing filter are read only for models other than 148357.
				if (CurrentMode != EmbeddedStrings.ReadString(148357))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(52267), false);
					if (text.Contains(EmbeddedStrings.ReadString(52276)))
					{
						UpdateStatus(text);
						raAttenuator = text;
					}
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(68600), false);
					if (text.Contains(EmbeddedStrings.ReadString(79015)))
					{
						ApplyChoice(text);
						rfRoofingFilter = text;
					}
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52281), false);
				if (text.Contains(EmbeddedStrings.ReadString(52290)))
				{
					UpdateBandSliders(text);
					rgRFGain = text;
				}
				// Runs only while isConnected is false. The first two model branches set it to
				// true, so models 148357, 148301, 148328 and 54332 never send these
				// radio-information queries. Other models send them unless isConnected was already
				// true before this call.
				if (!isConnected)
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(52295), false);
					if (text.Contains(EmbeddedStrings.ReadString(52304)))
					{
						riRadioInformation_0 = text;
						// SetStatusVisible is called only when the whole reply equals string
						// 52309, not when it merely contains the marker.
						if (riRadioInformation_0 == EmbeddedStrings.ReadString(52309))
						{
							SetStatusVisible(EmbeddedStrings.ReadString(52309));
						}
					}
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(68675), false);
					if (text.Contains(EmbeddedStrings.ReadString(52304)))
					{
						riRadioInformation_1 = text;
					}
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(68684), false);
					if (text.Contains(EmbeddedStrings.ReadString(52304)))
					{
						riRadioInformation_2 = text;
					}
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(68693), false);
					if (text.Contains(EmbeddedStrings.ReadString(52304)))
					{
						riRadioInformation_3 = text;
					}
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(68702), false);
					if (text.Contains(EmbeddedStrings.ReadString(52304)))
					{
						riRadioInformation_4 = text;
					}
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(68711), false);
					if (text.Contains(EmbeddedStrings.ReadString(52304)))
					{
						riRadioInformation_5 = text;
					}
					// 42112 reads information slots 0 to 5 only; the other models here also read
					// slots 6 to 8.
					if (CurrentMode != EmbeddedStrings.ReadString(42112))
					{
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68720), false);
						if (text.Contains(EmbeddedStrings.ReadString(52304)))
						{
							riRadioInformation_6 = text;
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68729), false);
						if (text.Contains(EmbeddedStrings.ReadString(52304)))
						{
							riRadioInformation_7 = text;
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(211150), false);
						if (text.Contains(EmbeddedStrings.ReadString(52304)))
						{
							riRadioInformation_8 = text;
						}
					}
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52318), false);
				if (text.Contains(EmbeddedStrings.ReadString(52327)))
				{
					nrNoiseReductionLevel = text;
					UpdateNoiseReductionLevel(text);
				}
				// Ten meter slots are read in order. Only slot 0 drives UpdateGauges; the rest are
				// only cached.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52332), false);
				if (text.Contains(EmbeddedStrings.ReadString(52341)))
				{
					UpdateGauges(text);
					rmReadMeter_0 = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52346), false);
				if (text.Contains(EmbeddedStrings.ReadString(52341)))
				{
					rmReadMeter_1 = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52355), false);
				if (text.Contains(EmbeddedStrings.ReadString(52341)))
				{
					rmReadMeter_2 = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52367), false);
				if (text.Contains(EmbeddedStrings.ReadString(52341)))
				{
					rmReadMeter_3 = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52376), false);
				if (text.Contains(EmbeddedStrings.ReadString(52341)))
				{
					rmReadMeter_4 = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52385), false);
				if (text.Contains(EmbeddedStrings.ReadString(52341)))
				{
					rmReadMeter_5 = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52394), false);
				if (text.Contains(EmbeddedStrings.ReadString(52341)))
				{
					rmReadMeter_6 = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52403), false);
				if (text.Contains(EmbeddedStrings.ReadString(52341)))
				{
					rmReadMeter_7 = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52412), false);
				if (text.Contains(EmbeddedStrings.ReadString(52341)))
				{
					rmReadMeter_8 = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(211159), false);
				if (text.Contains(EmbeddedStrings.ReadString(52341)))
				{
					rmReadMeter_9 = text;
				}
				// Models other than 148357 cache the radio status and the clarifier reply. 148357
				// uses a different clarifier command and falls back to string 72086 when the
				// marker is missing.
				if (CurrentMode != EmbeddedStrings.ReadString(148357))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(52421), false);
					if (text.Contains(EmbeddedStrings.ReadString(52428)))
					{
						rsRadioStatus = text;
					}
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(52433), false);
					if (text.Contains(EmbeddedStrings.ReadString(52440)))
					{
						UpdateClarifierState(text);
						rtClarifierStatus = text;
					}
				}
				else
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(52445), false);
					if (text.Contains(EmbeddedStrings.ReadString(52458)))
					{
						UpdateClarifierState(text);
						rtClarifierStatus = text;
					}
					else
					{
						rtClarifierStatus = EmbeddedStrings.ReadString(72086);
					}
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52463), false);
				if (text.Contains(EmbeddedStrings.ReadString(52470)))
				{
					scScan = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52475), false);
				if (text.Contains(EmbeddedStrings.ReadString(52482)))
				{
					sdQSKDelay = text;
				}
				// Width falls back to string 52501 when the marker is missing.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52487), false);
				if (text.Contains(EmbeddedStrings.ReadString(52496)))
				{
					SetBandWidth(text);
					shWidth = text;
				}
				else
				{
					shWidth = EmbeddedStrings.ReadString(52501);
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52512), false);
				if (text.Contains(EmbeddedStrings.ReadString(52521)))
				{
					smSMeter = text;
				}
				// The squelch reply drives SetNarrowValue; the sub squelch reply further down
				// drives SetWideValue instead.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52526), false);
				if (text.Contains(EmbeddedStrings.ReadString(52535)))
				{
					sqSquelch = text;
					SetNarrowValue(text);
				}
				// Runs only for the connection type matched by string 51021. The reply must be
				// longer than 4 characters and have string 23813 at index 3. The character at
				// index 4 then picks the span from the steps 1, 2, 5, 10, 20, 50, 100, 200, 500
				// and 1000. For example, a character matching string 17680 sets sculanSpan to
				// 10.0, and a character matching none of them leaves it unchanged.
				if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(67833), false);
					if (text.Length > 4 && text.Substring(3, 1) == EmbeddedStrings.ReadString(23813))
					{
						string key = text.Substring(4, 1);
						if (key == EmbeddedStrings.ReadString(23807))
						{
							sculanSpan = 1.0;
						}
						else if (key == EmbeddedStrings.ReadString(17677))
						{
							sculanSpan = 2.0;
						}
						else if (key == EmbeddedStrings.ReadString(17654))
						{
							sculanSpan = 5.0;
						}
						else if (key == EmbeddedStrings.ReadString(17680))
						{
							sculanSpan = 10.0;
						}
						else if (key == EmbeddedStrings.ReadString(23810))
						{
							sculanSpan = 20.0;
						}
						else if (key == EmbeddedStrings.ReadString(23813))
						{
							sculanSpan = 50.0;
						}
						else if (key == EmbeddedStrings.ReadString(17651))
						{
							sculanSpan = 100.0;
						}
						else if (key == EmbeddedStrings.ReadString(23816))
						{
							sculanSpan = 200.0;
						}
						else if (key == EmbeddedStrings.ReadString(23819))
						{
							sculanSpan = 500.0;
						}
						else if (key == EmbeddedStrings.ReadString(23822))
						{
							sculanSpan = 1000.0;
						}
					}
					// The mode reply needs string 17651 at index 3. Index 4 then maps string 23807
					// to 54165, 17677 to 54203, 17654 to 54216, and any other character to string
					// 52131, so sculanMode is always set once the index-3 test passes.
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(67844), false);
					if (text.Length > 4 && text.Substring(3, 1) == EmbeddedStrings.ReadString(17651))
					{
						string key2;
						if ((key2 = text.Substring(4, 1)) != null)
						{
							if (!(key2 == EmbeddedStrings.ReadString(23807)))
							{
								if (!(key2 == EmbeddedStrings.ReadString(17677)))
								{
									if (key2 == EmbeddedStrings.ReadString(17654))
									{
										sculanMode = EmbeddedStrings.ReadString(54216);
									}
									else
									{
										sculanMode = EmbeddedStrings.ReadString(52131);
									}
								}
								else
								{
									sculanMode = EmbeddedStrings.ReadString(54203);
								}
							}
							else
							{
								sculanMode = EmbeddedStrings.ReadString(54165);
							}
						}
					}
				}
				// TX status is read only while isConnected is false.
				if (!isConnected)
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(52540), false);
					if (text.Contains(EmbeddedStrings.ReadString(52547)))
					{
						SetBandButtonStyle(text);
						tsTXWStatus = text;
					}
				}
				if (CurrentMode != EmbeddedStrings.ReadString(148357))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(52552), false);
					if (text.Contains(EmbeddedStrings.ReadString(52559)))
					{
						ulUnlockPLLStatus = text;
					}
				}
				if (!isConnected)
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(211168), false);
					if (text.Contains(EmbeddedStrings.ReadString(211177)))
					{
						SetVisualFilter(text);
					}
				}
				// VFO select is read for every model and passed to HandleModeChange, the same
				// handler that takes the function reply.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(67704), false);
				if (text.Contains(EmbeddedStrings.ReadString(67711)))
				{
					HandleModeChange(text);
					vsVFOSelect = text;
				}
				// Three vox settings go through SetControlState in the order status, gain, delay,
				// so the delay reply is applied last.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52564), false);
				if (text.Contains(EmbeddedStrings.ReadString(52571)))
				{
					SetControlState(text);
					voxStatus = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52576), false);
				if (text.Contains(EmbeddedStrings.ReadString(52583)))
				{
					SetControlState(text);
					voxGain = text;
				}
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(52588), false);
				if (text.Contains(EmbeddedStrings.ReadString(52595)))
				{
					SetControlState(text);
					voxDelay = text;
				}
				// The XT clarifier reply is accepted only when it has the marker and is exactly 3
				// characters long. 148357 gets string 72203 without a query.
				if (CurrentMode != EmbeddedStrings.ReadString(148357))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(52600), false);
					if (text.Contains(EmbeddedStrings.ReadString(52607)) && text.Length == 3)
					{
						UpdateXtClarifier(text);
						xtClarifierStatus = text;
					}
				}
				else
				{
					xtClarifierStatus = EmbeddedStrings.ReadString(72203);
				}
				if (CurrentMode == EmbeddedStrings.ReadString(54332))
				{
					text = radioLink.SendCommand(EmbeddedStrings.ReadString(131383), false);
					if (text.Contains(EmbeddedStrings.ReadString(131390)) && text.Length == 3)
					{
						UpdateSplitButton(text);
						ftSplit = text;
					}
				}
				// Dual-receiver read for 42068 and 42139. It switches to the side that IsCompact
				// does not currently mark, reads mode, width, IF shift and AGC for it, then
				// switches back. IsCompact is flipped with each switch command, so it ends with
				// the value it had on entry; for example, false becomes true for the reads and
				// then false again.
				if (CurrentMode == EmbeddedStrings.ReadString(42139) || CurrentMode == EmbeddedStrings.ReadString(42068))
				{
					if (!IsCompact)
					{
						// When reading the sub side, the replies fill mdSubCached, mdSubMode,
						// shSubWidth, isIFSubShift and gtSubAGC.
						radioLink.SendCommand(EmbeddedStrings.ReadString(211182), true);
						IsCompact = true;
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), false);
						if (text.Contains(EmbeddedStrings.ReadString(51626)))
						{
							mdSubCached = text;
							mdSubMode = text.Substring(2, 2);
							UpdateDisplay(text);
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(52487), false);
						if (text.Contains(EmbeddedStrings.ReadString(52496)))
						{
							SetBandWidth(text);
							shSubWidth = text;
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(51940), false);
						if (text.Contains(EmbeddedStrings.ReadString(51949)))
						{
							isIFSubShift = text;
							UpdateIfShift(text);
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(51889), false);
						if (text.Contains(EmbeddedStrings.ReadString(51898)))
						{
							UpdateFirstStatus(text);
							gtSubAGC = text;
						}
						radioLink.SendCommand(EmbeddedStrings.ReadString(68528), true);
						IsCompact = false;
					}
					else
					{
						// When reading the main side, the same four replies fill mdCached, mdMode,
						// shWidth, isIFShift and AgcMode, replacing the values read earlier in the
						// sync.
						string left = radioLink.SendCommand(EmbeddedStrings.ReadString(68528), true);
						IsCompact = false;
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(51617), false);
						if (text.Contains(EmbeddedStrings.ReadString(51626)))
						{
							mdCached = text;
							mdMode = text.Substring(2, 2);
							UpdateDisplay(text);
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(52487), false);
						if (text.Contains(EmbeddedStrings.ReadString(52496)))
						{
							SetBandWidth(text);
							shWidth = text;
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(51940), false);
						if (text.Contains(EmbeddedStrings.ReadString(51949)))
						{
							isIFShift = text;
							UpdateIfShift(text);
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(51889), false);
						if (text.Contains(EmbeddedStrings.ReadString(51898)))
						{
							UpdateFirstStatus(text);
							AgcMode = text;
						}
						string text3 = radioLink.SendCommand(EmbeddedStrings.ReadString(211182), true);
						IsCompact = true;
					}
				}
				else if (CurrentMode == EmbeddedStrings.ReadString(54332))
				{
					// For 54332 the VFO reply is compared as a whole with string 211191, and on a
					// match command 71059 is sent. The split reply is then passed to
					// UpdateSplitButton without any check.
					string text4 = radioLink.SendCommand(EmbeddedStrings.ReadString(67704), false);
					if (text4 == EmbeddedStrings.ReadString(211191))
					{
						radioLink.SendCommand(EmbeddedStrings.ReadString(71059), true);
					}
					text4 = radioLink.SendCommand(EmbeddedStrings.ReadString(131383), false);
					UpdateSplitButton(text4);
				}
				else
				{
					// Sub-receiver read for the five models listed. Most sub replies are checked
					// against the same marker as their main counterpart and cached in the matching
					// Sub field, and many also drive the same update method as the main reply.
					if (CurrentMode == EmbeddedStrings.ReadString(148357) || CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112) || CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
					{
						// Sub audio is read both before and after the command at 131395, and the
						// later matching reply is the one left in agSubAudio.
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(211450), false);
						if (text.Contains(EmbeddedStrings.ReadString(51659)))
						{
							UpdateFrequencyDigits(text);
							agSubAudio = text;
						}
						radioLink.SendCommand(EmbeddedStrings.ReadString(131395), true);
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68847), false);
						if (text.Contains(EmbeddedStrings.ReadString(51626)))
						{
							mdSubCached = text;
							mdSubMode = text.Substring(2, 2);
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68747), false);
						if (text.Contains(EmbeddedStrings.ReadString(51659)))
						{
							UpdateFrequencyDigits(text);
							agSubAudio = text;
						}
						if (CurrentMode != EmbeddedStrings.ReadString(148357))
						{
							text = radioLink.SendCommand(EmbeddedStrings.ReadString(68756), false);
							if (text.Contains(EmbeddedStrings.ReadString(211061)))
							{
								UpdateAntennaStatus(text);
								anSubAntenna = text;
							}
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68765), false);
						if (text.Contains(EmbeddedStrings.ReadString(51673)))
						{
							bcSubAutoNotch = text;
							ApplyWarningVisibility(text);
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68774), false);
						if (text.Contains(EmbeddedStrings.ReadString(51701)))
						{
							bpSubManualNotch = text;
							HandleMessage(text);
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68785), false);
						if (text.Contains(EmbeddedStrings.ReadString(51701)))
						{
							bpSubManualNotchLevel = text;
							HandleMessage(text);
						}
						// The sub contour fields get defaults as on the main side. Only
						// coSubContourAPF takes the reply, and one of two follow-up queries is
						// sent depending on its content.
						coSubContourAPF = EmbeddedStrings.ReadString(211459);
						coSubContourLevel = EmbeddedStrings.ReadString(211472);
						coSubAPFLevel = EmbeddedStrings.ReadString(211485);
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68796), false);
						if (text.Contains(EmbeddedStrings.ReadString(51767)))
						{
							coSubContourAPF = text;
							if (text.Contains(EmbeddedStrings.ReadString(211498)))
							{
								text = radioLink.SendCommand(EmbeddedStrings.ReadString(68807), false);
							}
							else if (text.Contains(EmbeddedStrings.ReadString(211511)))
							{
								text = radioLink.SendCommand(EmbeddedStrings.ReadString(68818), false);
							}
						}
						// Sub AGC falls back to the same string 51903 as the main AGC, and is
						// shown through UpdateSecondStatus rather than UpdateFirstStatus.
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68829), false);
						if (text.Contains(EmbeddedStrings.ReadString(51898)))
						{
							UpdateSecondStatus(text);
							gtSubAGC = text;
						}
						else
						{
							gtSubAGC = EmbeddedStrings.ReadString(51903);
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68838), false);
						if (text.Contains(EmbeddedStrings.ReadString(51949)))
						{
							isIFSubShift = text;
							UpdateIfShift(text);
						}
						// While isConnected is false, two visual filter replies checked against
						// marker 211537 are read here, and a third, checked against 211177,
						// follows after the squelch.
						if (!isConnected)
						{
							text = radioLink.SendCommand(EmbeddedStrings.ReadString(211524), false);
							if (text.Contains(EmbeddedStrings.ReadString(211537)))
							{
								SetVisualFilter(text);
							}
							text = radioLink.SendCommand(EmbeddedStrings.ReadString(211542), false);
							if (text.Contains(EmbeddedStrings.ReadString(211537)))
							{
								SetVisualFilter(text);
							}
						}
						if (CurrentMode != EmbeddedStrings.ReadString(148357))
						{
							text = radioLink.SendCommand(EmbeddedStrings.ReadString(68856), false);
							if (text.Contains(EmbeddedStrings.ReadString(52131)))
							{
								naSubNarrowStatus = text;
								UpdateLanguageButton(text);
							}
							text = radioLink.SendCommand(EmbeddedStrings.ReadString(68865), false);
							if (text.Contains(EmbeddedStrings.ReadString(52145)))
							{
								nbSubStatus = text;
								UpdateChannelState(text);
							}
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68874), false);
						if (text.Contains(EmbeddedStrings.ReadString(52159)))
						{
							nlSubLevel = text;
							nbSubNoiseBlankerLevel = text;
							UpdateMainSlider(text);
						}
						if (CurrentMode != EmbeddedStrings.ReadString(148357))
						{
							text = radioLink.SendCommand(EmbeddedStrings.ReadString(68883), false);
							if (text.Contains(EmbeddedStrings.ReadString(52173)))
							{
								nrNoiseReductionSubStatus = text;
								UpdateSliderCheckBox(text);
							}
						}
						// Unlike the main offset, the sub offset reply is stored for 148357 too.
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(211555), false);
						if (text.Contains(EmbeddedStrings.ReadString(52187)))
						{
							osSubRepeaterOffset = text;
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(211564), false);
						if (text.Contains(EmbeddedStrings.ReadString(67801)))
						{
							ctSubRepeaterTone = text;
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68892), false);
						if (text.Contains(EmbeddedStrings.ReadString(52201)))
						{
							UpdateStatusText(text);
							paSubPreAmp = text;
						}
						if (CurrentMode != EmbeddedStrings.ReadString(148357))
						{
							text = radioLink.SendCommand(EmbeddedStrings.ReadString(68901), false);
							if (text.Contains(EmbeddedStrings.ReadString(52276)))
							{
								UpdateStatus(text);
								raSubAttenuator = text;
							}
							text = radioLink.SendCommand(EmbeddedStrings.ReadString(211573), false);
							if (text.Contains(EmbeddedStrings.ReadString(79015)))
							{
								ApplyChoice(text);
								rfSubRoofingFilter = text;
							}
						}
						// The sub RF gain goes to UpdateTrimSlider rather than to the main side's
						// UpdateBandSliders.
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68910), false);
						if (text.Contains(EmbeddedStrings.ReadString(52290)))
						{
							UpdateTrimSlider(text);
							rgSubRFGain = text;
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68919), false);
						if (text.Contains(EmbeddedStrings.ReadString(52327)))
						{
							nrNoiseReductionSubLevel = text;
							UpdateNoiseReductionLevel(text);
						}
						// When IsCompact is false, it is set to true only around the width
						// handling and then set back to false. Either way, a reply without marker
						// 52496 leaves shSubWidth at string 211582.
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68928), false);
						if (!IsCompact)
						{
							IsCompact = true;
							if (text.Contains(EmbeddedStrings.ReadString(52496)))
							{
								SetBandWidth(text);
								shSubWidth = text;
							}
							else
							{
								shSubWidth = EmbeddedStrings.ReadString(211582);
							}
							IsCompact = false;
						}
						else
						{
							if (text.Contains(EmbeddedStrings.ReadString(52496)))
							{
								SetBandWidth(text);
								shSubWidth = text;
							}
							else
							{
								shSubWidth = EmbeddedStrings.ReadString(211582);
							}
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68937), false);
						if (text.Contains(EmbeddedStrings.ReadString(52521)))
						{
							smSubSMeter = text;
						}
						text = radioLink.SendCommand(EmbeddedStrings.ReadString(68946), false);
						if (text.Contains(EmbeddedStrings.ReadString(52535)))
						{
							sqSubSquelch = text;
							SetWideValue(text);
						}
						if (!isConnected)
						{
							text = radioLink.SendCommand(EmbeddedStrings.ReadString(211593), false);
							if (text.Contains(EmbeddedStrings.ReadString(211177)))
							{
								SetVisualFilter(text);
							}
						}
					}
				}
				// Final function query. While IsCompact is true, the secondary frequency is parsed
				// again from the cached oiOppositeBandInfo, with the same model and isConnected
				// offsets as the earlier parse. If that field is null or too short, the call
				// throws and the catch block ends the sync.
				text = radioLink.SendCommand(EmbeddedStrings.ReadString(68521), false);
				if (text.Contains(EmbeddedStrings.ReadString(211136)))
				{
					frFunctionRX = text;
					HandleModeChange(text);
					if (IsCompact)
					{
						string text5;
						if (CurrentMode != EmbeddedStrings.ReadString(148357))
						{
							if (isConnected)
							{
								text5 = oiOppositeBandInfo.Substring(5, 9);
							}
							else
							{
								text5 = oiOppositeBandInfo.Substring(5, 8);
							}
						}
						else
						{
							text5 = oiOppositeBandInfo.Substring(7, 9);
						}
						text5 = Convert.ToDouble(text5).ToString();
						UpdateSecondaryFrequency(text5);
					}
				}
				// The closing command depends on the model: 131395 for the five models given a
				// sub-receiver read, 68528 for all others. Both replies are discarded.
				if (CurrentMode == EmbeddedStrings.ReadString(148357) || CurrentMode == EmbeddedStrings.ReadString(42041) || CurrentMode == EmbeddedStrings.ReadString(42112) || CurrentMode == EmbeddedStrings.ReadString(148301) || CurrentMode == EmbeddedStrings.ReadString(148328))
				{
					radioLink.SendCommand(EmbeddedStrings.ReadString(131395), true);
				}
				else
				{
					string text6 = radioLink.SendCommand(EmbeddedStrings.ReadString(68528), true);
				}
				splashForm.Close();
				// These closing steps run when every query succeeded. After an exception the catch
				// block closes the splash, sets IsClosing and restores the opacity and volume.
				IsClosing = true;
				// For the connection type matched by string 51021, form opacity is set to 1.0 and
				// the audio output volume to 1f.
				if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
				{
					Opacity = 1.0;
					radioLink.AudioOutput.Volume = 1f;
				}
			}
			catch (Exception ex)
			{
				// splashForm may still be null here, because the exception can come from the
				// update check or model detection before the splash form is assigned.
				if (splashForm != null)
				{
					splashForm.Close();
				}
				IsClosing = true;
				if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
				{
					Opacity = 1.0;
					radioLink.AudioOutput.Volume = 1f;
				}
				if (IsActive)
				{
					// The log sits under the machine-wide application data folder. The rest of the
					// path, string 52612, is joined by plain concatenation, not Path.Combine.
					string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
					string text7 = folderPath + EmbeddedStrings.ReadString(52612);
					// Without the log's file name (a hidden text) the path is the folder itself,
					// which cannot be appended to; the entry is then dropped.
					if (Directory.Exists(text7))
						return;
					if (File.Exists(text7))
					{
						long length = new FileInfo(text7).Length;
						// A log larger than 10485760 bytes (10 MiB) is deleted before writing, so
						// the new entry starts a fresh file. A file of exactly 10485760 bytes is
						// kept.
						if (length > 10485760L)
						{
							File.Delete(text7);
						}
					}
					// FileMode.Append creates the file when it is missing and places each write at
					// its end.
					using (FileStream stream = File.Open(text7, FileMode.Append))
					{
						// Closing the writer flushes the buffered entry into the file before the
						// using block ends.
						StreamWriter streamWriter = new StreamWriter(stream);
						// One line is written per failure: a prefix, the local time converted with
						// the current culture, the exception message, the stack trace and finally
						// the last reply held in text, joined by three separator strings.
						streamWriter.WriteLine(EmbeddedStrings.ReadString(52665) + Convert.ToString(DateTime.Now) + EmbeddedStrings.ReadString(52674) + ex.Message + EmbeddedStrings.ReadString(17024) + ex.StackTrace + EmbeddedStrings.ReadString(52691) + text);
						streamWriter.Close();
					}
				}
			}
		}
	}
}
