/*
 * Turns a meter reading string into values on the form's bar gauges and secondary gauges, using
 * scale factors chosen by the current mode. ApplyReading first moves itself onto the UI thread. It
 * then picks one mode branch from CurrentMode and isAltMode, reads a selector and a three-digit
 * level from fixed positions in the string, and runs two switches. The first switch scales the
 * level onto the bar for that selector. The second uses channelCode or meterType to decide which
 * secondary gauge gets the reading. Each branch copies the level into rawLevel before scaling, so
 * the second switch starts from the unscaled number.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm8 : Form
	{
		/// <summary>
		/// Can be called from any thread. A reading whose selector matches no case leaves every
		/// gauge unchanged, because both switches in every branch act only on known selectors.
		/// </summary>
		private void ApplyReading(string reading)
		{
			// Invoke runs this same method on the UI thread, where InvokeRequired is false, and
			// blocks the caller until it returns. Without it the gauge setters would run off the
			// control's thread.
			if (InvokeRequired)
				Invoke(new Action<string>(ApplyReading), reading);
			else
			{
				// The branches are tried in order. When isAltMode is true, every mode that fails
				// this first test and is not the mode of the third test lands in the second
				// branch. So the fourth and fifth tests are reached only while isAltMode is false.
				if (CurrentMode == EmbeddedStrings.ReadString(54332))
				{
					Double level = Convert.ToDouble(reading.Substring(3, 3));
					Double rawLevel = level;

					// reading is overwritten with the selector here. Every later comparison,
					// including those in the second switch, therefore tests only that one
					// character.
					reading = reading.Substring(2, 1);
					switch (reading)
					{
						case "S":
							// level is a Double, so the division is not truncated. A level of 128
							// gives 128 × 24 / 255 × 0.95 ≈ 11.45, and the top value 255 gives
							// 22.8.
							level = level * 24 / 255 * 0.95;
							SignalGauge12.Value = level;
							AngularGauge1.Value = level;
							break;
						case "x":
							level = level * 24 / 255 * 0.95;
							SignalGauge8.Value = level;
							GaugeThree.Value = level;
							break;
						case "C":
							// The compression level is scaled over 224 rather than 255, with a
							// factor picked by band: below 69, 69 to 111, 112 to 159, and 160 or
							// more. For example, 100 falls in the second band and gives 100 × 24 /
							// 224 × 0.8 ≈ 8.57. The result jumps at band edges: 68 gives about
							// 6.19, but 69 gives about 5.91.
							if (level < 69)
							{
								level = level * 24 / 224 * 0.85;
								SignalGauge7.Value = level;
								GaugeFive.Value = level;
							}
							else if ((level >= 69) && (level < 112))
							{
								level = level * 24 / 224 * 0.8;
								SignalGauge7.Value = level;
								GaugeFive.Value = level;
							}
							else if ((level >= 112) && (level < 160))
							{
								level = level * 24 / 224 * 0.75;
								SignalGauge7.Value = level;
								GaugeFive.Value = level;
							}
							else
							{
								level = level * 24 / 224 * 0.8;
								SignalGauge7.Value = level;
								GaugeFive.Value = level;
							}
							break;
						case "M":
							// Only in this mode is the ALC level multiplied by 4.4 instead of
							// being scaled over 255, so 50 becomes 220 on both gauges.
							SignalGauge11.Value = level * 4.4;
							GaugeFour.Value = level * 4.4;
							break;
						case "c":
							level = level * 24 / 255 * 0.95;
							SignalGauge9.Value = level;
							GaugeOne.Value = level;
							break;
						case "o":
							level = level * 24 / 255 * 1.1;
							SignalGauge10.Value = level;
							GaugeTwo.Value = level;
							break;
					}

					// In this branch the first switch has already written the secondary gauge for
					// every selector. Each case here recomputes it from rawLevel with the same
					// factor, so it writes the value that gauge already holds.
					switch (channelCode)
					{
						case "SWR":
							if (reading == "c")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeOne.Value = rawLevel;
							}
							break;
						case "ALC":
							if (reading == "M")
								GaugeFour.Value = rawLevel * 4.4;
							break;
						case "COMP":
							if (reading == "C")
							{
								if (rawLevel < 69)
								{
									rawLevel = rawLevel * 24 / 224 * 0.85;
									GaugeFive.Value = rawLevel;
								}
								else if ((rawLevel >= 69) && (rawLevel < 112))
								{
									rawLevel = rawLevel * 24 / 224 * 0.8;
									GaugeFive.Value = rawLevel;
								}
								else if ((rawLevel >= 112) && (rawLevel < 160))
								{
									rawLevel = rawLevel * 24 / 224 * 0.75;
									GaugeFive.Value = rawLevel;
								}
								else
								{
									rawLevel = rawLevel * 24 / 224 * 0.8;
									GaugeFive.Value = rawLevel;
								}
							}
							break;
						case "PWR":
							if (reading == "S")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								AngularGauge1.Value = rawLevel;
							}
							break;
						case "VOLT":
							if (reading == "o")
							{
								rawLevel = rawLevel * 24 / 255 * 1.1;
								GaugeTwo.Value = rawLevel;
							}
							break;
						case "CURR":
							if (reading == "x")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeThree.Value = rawLevel;
							}
							break;
					}
				}
				else if (isAltMode && CurrentMode != EmbeddedStrings.ReadString(148357))
				{
					// Parsing and selector layout are the same as in the branch above; only some
					// factors differ. The compression bands use 0.7, 0.75, 0.7 and 0.8, the o
					// selector uses 0.95, and M is not scaled.
					Double level = Convert.ToDouble(reading.Substring(3, 3));
					Double rawLevel = level;

					reading = reading.Substring(2, 1);
					switch (reading)
					{
						case "S":
							level = level * 24 / 255 * 0.95;
							SignalGauge12.Value = level;
							AngularGauge1.Value = level;
							break;
						case "x":
							level = level * 24 / 255 * 0.95;
							SignalGauge8.Value = level;
							GaugeThree.Value = level;
							break;
						case "C":
							if (level < 69)
							{
								level = level * 24 / 224 * 0.7;
								SignalGauge7.Value = level;
								GaugeFive.Value = level;
							}
							else if ((level >= 69) && (level < 112))
							{
								level = level * 24 / 224 * 0.75;
								SignalGauge7.Value = level;
								GaugeFive.Value = level;
							}
							else if ((level >= 112) && (level < 160))
							{
								level = level * 24 / 224 * 0.7;
								SignalGauge7.Value = level;
								GaugeFive.Value = level;
							}
							else
							{
								level = level * 24 / 224 * 0.8;
								SignalGauge7.Value = level;
								GaugeFive.Value = level;
							}
							break;
						case "M":
							// The ALC level goes to both gauges unscaled, so digits 050 show as
							// 50.
							SignalGauge11.Value = level;
							GaugeFour.Value = level;
							break;
						case "c":
							level = level * 24 / 255 * 0.95;
							SignalGauge9.Value = level;
							GaugeOne.Value = level;
							break;
						case "o":
							level = level * 24 / 255 * 0.95;
							SignalGauge10.Value = level;
							GaugeTwo.Value = level;
							break;
					}
					// As in the first branch, the factors here match the first switch case by
					// case, so this switch rewrites the secondary gauge with the value it already
					// holds.
					switch (channelCode)
					{
						case "SWR":
							if (reading == "c")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeOne.Value = rawLevel;
							}
							break;
						case "ALC":
							if (reading == "M")
								GaugeFour.Value = rawLevel;
							break;
						case "COMP":
							if (reading == "C")
							{
								if (rawLevel < 69)
								{
									rawLevel = rawLevel * 24 / 224 * 0.7;
									GaugeFive.Value = rawLevel;
								}
								else if ((rawLevel >= 69) && (rawLevel < 112))
								{
									rawLevel = rawLevel * 24 / 224 * 0.75;
									GaugeFive.Value = rawLevel;
								}
								else if ((rawLevel >= 112) && (rawLevel < 160))
								{
									rawLevel = rawLevel * 24 / 224 * 0.7;
									GaugeFive.Value = rawLevel;
								}
								else
								{
									// The top band uses 0.8, as the first switch in this branch
									// does, so the secondary gauge shows the same number as the bar.
									rawLevel = rawLevel * 24 / 224 * 0.8;
									GaugeFive.Value = rawLevel;
								}
							}
							break;
						case "PWR":
							if (reading == "S")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								AngularGauge1.Value = rawLevel;
							}
							break;
						case "VOLT":
							if (reading == "o")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeTwo.Value = rawLevel;
							}
							break;
						case "CURR":
							if (reading == "x")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeThree.Value = rawLevel;
							}
							break;
					}
				}
				else if (CurrentMode == EmbeddedStrings.ReadString(148357))
				{
					// This branch is reached whatever isAltMode is, because the second branch
					// excludes this mode. Compression bands use 0.85, 0.8, 0.8 and 0.9, and the o
					// selector uses 1.25.
					Double level = Convert.ToDouble(reading.Substring(3, 3));
					Double rawLevel = level;

					reading = reading.Substring(2, 1);
					switch (reading)
					{
						case "S":
							level = level * 24 / 255 * 0.95;
							SignalGauge12.Value = level;
							AngularGauge1.Value = level;
							break;
						case "x":
							level = level * 24 / 255 * 0.95;
							SignalGauge8.Value = level;
							GaugeThree.Value = level;
							break;
						case "C":
							if (level < 69)
							{
								level = level * 24 / 224 * 0.85;
								SignalGauge7.Value = level;
								GaugeFive.Value = level;
							}
							else if ((level >= 69) && (level < 112))
							{
								level = level * 24 / 224 * 0.8;
								SignalGauge7.Value = level;
								GaugeFive.Value = level;
							}
							else if ((level >= 112) && (level < 160))
							{
								level = level * 24 / 224 * 0.8;
								SignalGauge7.Value = level;
								GaugeFive.Value = level;
							}
							else
							{
								level = level * 24 / 224 * 0.9;
								SignalGauge7.Value = level;
								GaugeFive.Value = level;
							}
							break;
						case "M":
							SignalGauge11.Value = level;
							GaugeFour.Value = level;
							break;
						case "c":
							level = level * 24 / 255 * 0.95;
							SignalGauge9.Value = level;
							GaugeOne.Value = level;
							break;
						case "o":
							// A level of 255 here gives 255 × 24 / 255 × 1.25 = 30, above the 24
							// that the formula reaches without a factor.
							level = level * 24 / 255 * 1.25;
							SignalGauge10.Value = level;
							GaugeTwo.Value = level;
							break;
					}

					// The second switch uses this mode's own COMP and VOLT factors from the first
					// switch, so the secondary gauge shows the same number as the bar.
					switch (channelCode)
					{
						case "SWR":
							if (reading == "c")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeOne.Value = rawLevel;
							}
							break;
						case "ALC":
							if (reading == "M")
								GaugeFour.Value = rawLevel;
							break;
						case "COMP":
							if (reading == "C")
							{
								if (rawLevel < 69)
								{
									rawLevel = rawLevel * 24 / 224 * 0.85;
									GaugeFive.Value = rawLevel;
								}
								else if ((rawLevel >= 69) && (rawLevel < 112))
								{
									rawLevel = rawLevel * 24 / 224 * 0.8;
									GaugeFive.Value = rawLevel;
								}
								else if ((rawLevel >= 112) && (rawLevel < 160))
								{
									rawLevel = rawLevel * 24 / 224 * 0.8;
									GaugeFive.Value = rawLevel;
								}
								else
								{
									rawLevel = rawLevel * 24 / 224 * 0.9;
									GaugeFive.Value = rawLevel;
								}
							}
							break;
						case "PWR":
							if (reading == "S")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								AngularGauge1.Value = rawLevel;
							}
							break;
						case "VOLT":
							if (reading == "o")
							{
								rawLevel = rawLevel * 24 / 255 * 1.25;
								GaugeTwo.Value = rawLevel;
							}
							break;
						case "CURR":
							if (reading == "x")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeThree.Value = rawLevel;
							}
							break;
					}
				}
				else if (CurrentMode == EmbeddedStrings.ReadString(42041))
				{
					// This branch is reached only while isAltMode is false. Here the first switch
					// moves the bars only. A secondary gauge changes only through the second
					// switch, when meterType names the meter this reading's selector belongs to,
					// so readings for other meters leave their secondary gauges alone.
					Double level = Convert.ToDouble(reading.Substring(3, 3));
					Double rawLevel = level;
					reading = reading.Substring(2, 1);
					switch (reading)
					{
						case "S":
							level = level * 24 / 255 * 0.95;
							SignalGauge12.Value = level;
							break;
						case "x":
							level = level * 24 / 255 * 0.95;
							SignalGauge8.Value = level;
							break;
						case "C":
							if (level < 69)
							{
								level = level * 24 / 224 * 0.7;
								SignalGauge7.Value = level;
							}
							else if ((level >= 69) && (level < 112))
							{
								level = level * 24 / 224 * 0.75;
								SignalGauge7.Value = level;
							}
							else if ((level >= 112) && (level < 160))
							{
								level = level * 24 / 224 * 0.7;
								SignalGauge7.Value = level;
							}
							else
							{
								level = level * 24 / 224 * 0.75;
								SignalGauge7.Value = level;
							}
							break;
						case "M":
							SignalGauge11.Value = level;
							break;
						case "c":
							level = level * 24 / 255 * 0.95;
							SignalGauge9.Value = level;
							break;
						case "o":
							level = level * 24 / 255 * 0.95;
							SignalGauge10.Value = level;
							break;
					}
					// This branch and the two after it switch on meterType, while the first three
					// switch on channelCode. Every case here uses the same factor as the matching
					// bar above, including the 0.7, 0.75, 0.7, 0.75 compression bands.
					switch (meterType)
					{
						case "SWR":
							if (reading == "c")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeOne.Value = rawLevel;
							}
							break;
						case "ALC":
							if (reading == "M")
								GaugeFour.Value = rawLevel;
							break;
						case "COMP":
							if (reading == "C")
							{
								if (rawLevel < 69)
								{
									rawLevel = rawLevel * 24 / 224 * 0.7;
									GaugeFive.Value = rawLevel;
								}
								else if ((rawLevel >= 69) && (rawLevel < 112))
								{
									rawLevel = rawLevel * 24 / 224 * 0.75;
									GaugeFive.Value = rawLevel;
								}
								else if ((rawLevel >= 112) && (rawLevel < 160))
								{
									rawLevel = rawLevel * 24 / 224 * 0.7;
									GaugeFive.Value = rawLevel;
								}
								else
								{
									rawLevel = rawLevel * 24 / 224 * 0.75;
									GaugeFive.Value = rawLevel;
								}
							}
							break;
						case "PWR":
							if (reading == "S")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								AngularGauge1.Value = rawLevel;
							}
							break;
						case "VOLT":
							if (reading == "o")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeTwo.Value = rawLevel;
							}
							break;
						case "CURR":
							if (reading == "x")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeThree.Value = rawLevel;
							}
							break;
					}
				}
				else if (CurrentMode == EmbeddedStrings.ReadString(42112))
				{
					// This mode uses a longer layout: a two-character selector at indexes 2 and 3,
					// and the level at indexes 4 to 6. The reading therefore needs at least seven
					// characters, or Substring throws.
					Double level = Convert.ToDouble(reading.Substring(4, 3));
					Double rawLevel = level;
					reading = reading.Substring(2, 2);
					switch (reading)
					{
						// The two-letter selectors map to bars as follows: FN to SignalGauge12, FB
						// to SignalGauge8, AP to the banded SignalGauge7, CS to SignalGauge11
						// unscaled, Pr to SignalGauge9, and Sq to SignalGauge10.
						case "FN":
							level = level * 24 / 255 * 0.95;
							SignalGauge12.Value = level;
							break;
						case "FB":
							level = level * 24 / 255 * 0.95;
							SignalGauge8.Value = level;
							break;
						case "AP":
							if (level < 69)
							{
								level = level * 24 / 224 * 0.7;
								SignalGauge7.Value = level;
							}
							else if ((level >= 69) && (level < 112))
							{
								level = level * 24 / 224 * 0.75;
								SignalGauge7.Value = level;
							}
							else if ((level >= 112) && (level < 160))
							{
								level = level * 24 / 224 * 0.7;
								SignalGauge7.Value = level;
							}
							else
							{
								level = level * 24 / 224 * 0.75;
								SignalGauge7.Value = level;
							}
							break;
						case "CS":
							SignalGauge11.Value = level;
							break;
						case "Pr":
							level = level * 24 / 255 * 0.95;
							SignalGauge9.Value = level;
							break;
						case "Sq":
							level = level * 24 / 255 * 0.95;
							SignalGauge10.Value = level;
							break;
					}
					// The switch below rescales from rawLevel, because the first switch has
					// already scaled level.
					switch (meterType)
					{
						// Here the meter names pair with selectors differently from the other
						// branches. SWR takes the banded AP level onto GaugeFive, COMP takes Sq
						// onto GaugeTwo, VOLT takes Pr onto GaugeOne, PWR takes FN, and CURR takes
						// FB. Apart from CS, each case reuses its bar's factor.
						case "SWR":
							if (reading == "AP")
							{
								if (rawLevel < 69)
								{
									rawLevel = rawLevel * 24 / 224 * 0.7;
									GaugeFive.Value = rawLevel;
								}
								else if ((rawLevel >= 69) && (rawLevel < 112))
								{
									rawLevel = rawLevel * 24 / 224 * 0.75;
									GaugeFive.Value = rawLevel;
								}
								else if ((rawLevel >= 112) && (rawLevel < 160))
								{
									rawLevel = rawLevel * 24 / 224 * 0.7;
									GaugeFive.Value = rawLevel;
								}
								else
								{
									rawLevel = rawLevel * 24 / 224 * 0.75;
									GaugeFive.Value = rawLevel;
								}
							}
							break;
						case "COMP":
							if (reading == "Sq")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeTwo.Value = rawLevel;
							}
							break;
						case "PWR":
							if (reading == "FN")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								AngularGauge1.Value = rawLevel;
							}
							break;
						case "VOLT":
							if (reading == "Pr")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeOne.Value = rawLevel;
							}
							break;
						case "CURR":
							if (reading == "FB")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeThree.Value = rawLevel;
							}
							break;
						// The default case runs for any meterType not listed, and acts only on a
						// CS reading. It writes rawLevel × 24 / 255 to GaugeFour.
						default:
							if (reading == "CS")
							{
								// ALC has no case in this switch, so it is one of the meterType
								// values that reach here. With no 0.95 factor, a CS level of 255
								// reaches exactly 24 on GaugeFour, while SignalGauge11 shows the
								// same reading unscaled as 255.
								rawLevel = rawLevel * 24 / 255;
								GaugeFour.Value = rawLevel;
							}
							break;
					}

				}
				else
				{
					// This is the fallback for any mode that no earlier test matched. It is
					// reached only while isAltMode is false, and it uses the single-letter layout
					// with no band splitting.
					Double level = Convert.ToDouble(reading.Substring(3, 3));
					Double rawLevel = level;
					reading = reading.Substring(2, 1);
					switch (reading)
					{
						case "S":
							// S and o use plain 24 / 255 with no extra factor, so 255 reads
							// exactly 24. x and c keep the 0.95 factor and top out at 22.8.
							level = level * 24 / 255;
							SignalGauge12.Value = level;
							break;
						case "x":
							level = level * 24 / 255 * 0.95;
							SignalGauge8.Value = level;
							break;
						case "C":
							// Compression is scaled by 22 over 255 with no bands, so 255 maps to
							// 22 and 128 to about 11.04.
							level = level * 22 / 255;
							SignalGauge7.Value = level;
							break;
						case "M":
							SignalGauge11.Value = level;
							break;
						case "c":
							level = level * 24 / 255 * 0.95;
							SignalGauge9.Value = level;
							break;
						case "o":
							level = level * 24 / 255;
							SignalGauge10.Value = level;
							break;
					}
					// Each case here uses the same factor as the matching bar above, so the
					// selected secondary gauge shows the same number as its bar.
					switch (meterType)
					{
						case "SWR":
							if (reading == "c")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeOne.Value = rawLevel;
							}
							break;
						case "ALC":
							if (reading == "M")
								GaugeFour.Value = rawLevel;
							break;
						case "COMP":
							if (reading == "C")
							{
								rawLevel = rawLevel * 22 / 255;
								GaugeFive.Value = rawLevel;
							}
							break;
						case "PWR":
							if (reading == "S")
							{
								rawLevel = rawLevel * 24 / 255;
								AngularGauge1.Value = rawLevel;
							}
							break;
						case "VOLT":
							if (reading == "o")
							{
								rawLevel = rawLevel * 24 / 255;
								GaugeTwo.Value = rawLevel;
							}
							break;
						case "CURR":
							if (reading == "x")
							{
								rawLevel = rawLevel * 24 / 255 * 0.95;
								GaugeThree.Value = rawLevel;
							}
							break;
					}
				}
			}
		}
	}
}
