/*
 * Turns meter reply strings into gauge readings and turns a two-digit selection reply into the
 * highlighted button on the form. Both public methods do nothing while the form is inactive, and
 * when called off the UI thread they re-run themselves on it through Invoke. ProcessReading
 * chooses a target gauge from CurrentMode, the third character of txSet, the reply's own
 * characters and meterType. It then writes a value to that gauge, in most branches scaled from a
 * three-digit raw count. ApplyModeSelection first calls ApplyButtonStyles and then gives one
 * button activeColor and the standard flat style.
 */
using Mitov.InstrumentLab;
using System;
using System.Windows.Forms;

namespace RadioControl
{
  public partial class MainForm8 : Form, IRecordStore
  {
    /// <summary>
    /// Fields are read by position: index 2 is a one-character flag and indices 3 to 5 hold the raw
    /// count, except in one mode where the count sits at indices 4 to 6.
    /// </summary>
    public void ProcessReading(string reading)
    {
      if (IsActive)
      {
        // Invoke is synchronous, so the calling thread waits while the UI thread runs the nested
        // call, which checks IsActive and InvokeRequired again.
        if (InvokeRequired)
        {
          Invoke(new Action<string>(ProcessReading), new object[]
          {
            reading
          });
        }
        else if (CurrentMode == EmbeddedStrings.ReadString(42041))
        {
          string ad = reading.Substring(2, 1);
          double ae = Convert.ToDouble(reading.Substring(3, 3));

          // When the third character of txSet matches this string, the else branch sends the value
          // to GaugeSix and skips every meterType gauge.
          if (txSet.Substring(2, 1) != EmbeddedStrings.ReadString(23807))
          {
            if (meterType == EmbeddedStrings.ReadString(69440))
            {
              // Raw counts are scaled so that 255 maps to 24 before the 0.95 factor; for example
              // 128 gives 128 * 24 / 255 = 12.05, then 11.44.
              ae = ae * 24.0 / 255.0 * 0.95;
              ((ExternalAngularGauge)GaugeOne).Value = ae;
            }
            else if (meterType == EmbeddedStrings.ReadString(69447))
            {
              ((ExternalAngularGauge)GaugeFour).Value = ae;
            }
            else if (meterType == EmbeddedStrings.ReadString(69454))
            {
              // This meter type uses 224 as full scale, with a factor chosen by the raw band: 50
              // gives 5.36 * 0.70 = 3.75 and 100 gives 10.71 * 0.75 = 8.04. The band limits 69,
              // 112 and 160 are compared with the unscaled count.
              if (ae < 69)
              {
                ae = (ae * 24.0 / 224.0) * 0.70; // El mínimo siempre al subir
                ((ExternalAngularGauge)GaugeFive).Value = ae;
              }
              else if (ae >= 69 && ae < 112)
              {
                ae = ((ae * 24.0) / 224.0) * 0.75; // Mejora intermedia al subir
                ((ExternalAngularGauge)GaugeFive).Value = ae;
              }
              else if (ae >= 112 && ae < 160)
              {
                ae = ((ae * 24.0) / 224.0) * 0.70; // Mejores resultados ALC estable
                ((ExternalAngularGauge)GaugeFive).Value = ae;
              }
              else
              {
                ae = ((ae * 24.0) / 224.0) * 0.75; // Mejora media washout
                ((ExternalAngularGauge)GaugeFive).Value = ae;
              }
            }
            else if (meterType == EmbeddedStrings.ReadString(69461))
            {
              ae = ae * 24.0 / 255.0 * 0.95;
              ((ExternalAngularGauge)AngularGauge1).Value = ae;
            }
            else if (meterType == EmbeddedStrings.ReadString(69468))
            {
              ae = ae * 24.0 / 255.0 * 0.95;
              ((ExternalAngularGauge)GaugeTwo).Value = ae;
            }
            else if (meterType == EmbeddedStrings.ReadString(69475))
            {
              ae = ae * 24.0 / 255.0 * 0.95;
              ((ExternalAngularGauge)GaugeThree).Value = ae;
            }
          }
          else
          {
            ae = ae * 24.0 / 255.0 * 0.95;
            ((ExternalAngularGauge)GaugeSix).Value = ae;
            // The scaled GaugeSix value is also stored in elapsedSeconds, so that field follows
            // whatever this method last wrote here.
            elapsedSeconds = ae;
          }
        }
        else if (CurrentMode == EmbeddedStrings.ReadString(42112))
        {
          // Only this mode wraps parsing in a try block, and the empty catch means a short or
          // non-numeric reading leaves every gauge unchanged.
          try
          {
            // In this mode the three-digit count starts one character later, at index 4, so the
            // reply must be at least seven characters long.
            double al = Convert.ToDouble(reading.Substring(4, 3));
            if (txSet.Substring(2, 1) != EmbeddedStrings.ReadString(23807))
            {
              // Character 3 of the reply is compared with the same string used for the txSet test.
              // Only a match routes the value by meterType; any other value falls through to
              // GaugeFour, scaled without the 0.95 factor.
              if (reading.Substring(3, 1) == EmbeddedStrings.ReadString(23807))
              {
                // In this mode meter types are mapped to gauges differently from the first branch:
                // the 224-based banded scaling goes to GaugeFive for this type rather than
                // GaugeOne.
                if (meterType == EmbeddedStrings.ReadString(69440))
                {
                  if (al < 69)
                  {
                    al = ((al * 24.0) / 224.0) * 0.70; // El mínimo siempre al subir
                    ((ExternalAngularGauge)GaugeFive).Value = al;
                  }
                  else if (al >= 69 && al < 112)
                  {
                    al = ((al * 24.0) / 224.0) * 0.75; // Mejora intermedia al subir
                    ((ExternalAngularGauge)GaugeFive).Value = al;
                  }
                  else if (al >= 112 && al < 160)
                  {
                    al = ((al * 24.0) / 224.0) * 0.70; // Mejores resultados ALC estable
                    ((ExternalAngularGauge)GaugeFive).Value = al;
                  }
                  else
                  {
                    al = ((al * 24.0) / 224.0) * 0.75; // Mejora media washout
                    ((ExternalAngularGauge)GaugeFive).Value = al;
                  }
                }
                else if (meterType == EmbeddedStrings.ReadString(69454))
                {
                  al = al * 24.0 / 255.0 * 0.95;
                  ((ExternalAngularGauge)GaugeTwo).Value = al;
                }
                else if (meterType == EmbeddedStrings.ReadString(69461))
                {
                  al = al * 24.0 / 255.0 * 0.95;
                  ((ExternalAngularGauge)AngularGauge1).Value = al;
                }
                else if (meterType == EmbeddedStrings.ReadString(69468))
                {
                  al = al * 24.0 / 255.0 * 0.95;
                  ((ExternalAngularGauge)GaugeOne).Value = al;
                }
              }
              else
              {
                al = al * 24.0 / 255.0;
                ((ExternalAngularGauge)GaugeFour).Value = al;
              }
            }
            else
            {
              // Only a reply whose two characters at indices 2 and 3 match updates GaugeSix. All
              // six other gauges are then set to zero whatever that test gives.
              if (reading.Substring(2, 2) == EmbeddedStrings.ReadString(53300))
              {
                al = al * 24.0 / 255.0 * 0.95;
                ((ExternalAngularGauge)GaugeSix).Value = al;
              }
              ((ExternalAngularGauge)GaugeOne).Value = 0.0;
              ((ExternalAngularGauge)GaugeFour).Value = 0.0;
              ((ExternalAngularGauge)GaugeFive).Value = 0.0;
              ((ExternalAngularGauge)AngularGauge1).Value = 0.0;
              ((ExternalAngularGauge)GaugeTwo).Value = 0.0;
              ((ExternalAngularGauge)GaugeThree).Value = 0.0;
            }
          }
          catch (Exception)
          {
          }
        }
        else if (CurrentMode == EmbeddedStrings.ReadString(148357))
        {
          // This mode ignores meterType and the flag at index 2, and always writes the scaled
          // count to GaugeSix and elapsedSeconds.
          string ad = reading.Substring(2, 1);
          double aw = Convert.ToDouble(reading.Substring(3, 3));

          // Both arms apply the same 0.95 factor, so a count of 200 yields 200 * 24 / 255 * 0.95 =
          // 17.88 either way.
          if (aw > 120)
          {
            aw = aw * 24.0 / 255.0 * 0.95;
          }
          else
          {
            aw = aw * 24.0 / 255.0 * 0.95;
          }
          ((ExternalAngularGauge)GaugeSix).Value = aw;
          elapsedSeconds = aw;
        }
        else
        {
          // Every other mode reads the flag at index 2 to choose between GaugeSix and a gauge
          // picked by meterType.
          string ad = reading.Substring(2, 1);
          double aw = Convert.ToDouble(reading.Substring(3, 3));

          if (ad == EmbeddedStrings.ReadString(23807)) // TX
          {
            if (CurrentMode == EmbeddedStrings.ReadString(54332))
            {
              if (aw > 120)
              {
                aw = aw * 24.0 / 255.0 * 0.95;
              }
              else
              {
                // In this mode, counts of 120 or below use 1.05 instead of 0.95, so 100 gives 9.41
                // * 1.05 = 9.88.
                aw = aw * 24.0 / 255.0 * 1.05;
              }
              ((ExternalAngularGauge)GaugeSix).Value = aw;
              elapsedSeconds = aw;
            }
            else
            {
              aw = aw * 24.0 / 255.0 * 0.95;
              ((ExternalAngularGauge)GaugeSix).Value = aw;
              elapsedSeconds = aw;
            }
          }
          else
          {
            // Unlike the first mode, GaugeFive, AngularGauge1 and GaugeTwo here use 255 as full
            // scale with no extra factor. GaugeFour receives the raw count unscaled.
            if (meterType == EmbeddedStrings.ReadString(69440))
            {
              aw = aw * 24.0 / 255.0 * 0.95;
              ((ExternalAngularGauge)GaugeOne).Value = aw;
            }
            else if (meterType == EmbeddedStrings.ReadString(69447))
            {
              ((ExternalAngularGauge)GaugeFour).Value = aw;
            }
            else if (meterType == EmbeddedStrings.ReadString(69454))
            {
              aw = aw * 24.0 / 255.0;
              ((ExternalAngularGauge)GaugeFive).Value = aw;
            }
            else if (meterType == EmbeddedStrings.ReadString(69461))
            {
              aw = aw * 24.0 / 255.0;
              ((ExternalAngularGauge)AngularGauge1).Value = aw;
            }
            else if (meterType == EmbeddedStrings.ReadString(69468))
            {
              aw = aw * 24.0 / 255.0;
              ((ExternalAngularGauge)GaugeTwo).Value = aw;
            }
            else if (meterType == EmbeddedStrings.ReadString(69475))
            {
              aw = aw * 24.0 / 255.0 * 0.95;
              ((ExternalAngularGauge)GaugeThree).Value = aw;
            }
          }
        }
      }
    }

    /// <summary>
    /// Expects the selection number as two digits at indices 2 and 3 of the response.
    /// </summary>
    public void ApplyModeSelection(string response)
    {
      if (IsActive)
      {
        if (InvokeRequired)
        {
          Invoke(new Action<string>(ApplyModeSelection), new object[]
          {
            response
          });
        }
        else
        {
          // A non-numeric pair makes Convert.ToInt32 throw, and there is no catch here.
          int m = Convert.ToInt32(response.Substring(2, 2));

          // ApplyButtonStyles runs before the switch, so any styling it applies is in place before
          // one button is marked.
          ApplyButtonStyles();
          // Codes 11 and 12, and any code above 14, match no case, so no button receives
          // activeColor from this call. Codes 0 to 3 map to the Mid buttons, 4 to 10 to Low0
          // through Low6, and 13 and 14 to High2 and High3.
          switch (m)
          {
            case 0:
              BandButtonMid0.ForeColor = activeColor;
              BandButtonMid0.FlatStyle = FlatStyle.Standard;
              break;
            case 1:
              BandButtonMid1.ForeColor = activeColor;
              BandButtonMid1.FlatStyle = FlatStyle.Standard;
              break;
            case 2:
              BandButtonMid2.ForeColor = activeColor;
              BandButtonMid2.FlatStyle = FlatStyle.Standard;
              break;
            case 3:
              BandButtonMid3.ForeColor = activeColor;
              BandButtonMid3.FlatStyle = FlatStyle.Standard;
              break;
            case 4:
              BandButtonLow0.ForeColor = activeColor;
              BandButtonLow0.FlatStyle = FlatStyle.Standard;
              break;
            case 5:
              BandButtonLow1.ForeColor = activeColor;
              BandButtonLow1.FlatStyle = FlatStyle.Standard;

              break;
            case 6:
              BandButtonLow2.ForeColor = activeColor;
              BandButtonLow2.FlatStyle = FlatStyle.Standard;

              break;
            case 7:
              BandButtonLow3.ForeColor = activeColor;
              BandButtonLow3.FlatStyle = FlatStyle.Standard;

              break;
            case 8:
              BandButtonLow4.ForeColor = activeColor;
              BandButtonLow4.FlatStyle = FlatStyle.Standard;
              break;
            case 9:
              BandButtonLow5.ForeColor = activeColor;
              BandButtonLow5.FlatStyle = FlatStyle.Standard;

              break;
            case 10:
              BandButtonLow6.ForeColor = activeColor;
              BandButtonLow6.FlatStyle = FlatStyle.Standard;

              break;
            case 13:
              BandButtonHigh2.ForeColor = activeColor;
              BandButtonHigh2.FlatStyle = FlatStyle.Standard;

              break;
            case 14:
              BandButtonHigh3.ForeColor = activeColor;
              BandButtonHigh3.FlatStyle = FlatStyle.Standard;

              break;
          }
        }
      }
    }
  }
}
