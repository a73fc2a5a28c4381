/*
 * Clears and rescales the spectrum display and switches a command link on or off for this form.
 * RecalculateDisplay empties the sample buffer and the third scope channel. When a refresh is
 * pending, it derives bins per pixel from the zoomed X span, the plot width and a divisor chosen
 * by sampling rate, then sets the first channel link's line width and caps displayLimit. Connect2
 * and Disconnect2 toggle isAgcEnabled and send one of two commands, chosen by the configured
 * connection type. The form-closed handler calls Disconnect2 only while autoSweeping is set.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using System.Drawing.Drawing2D;
using Mitov.PlotLab;
using System.Drawing.Imaging;
using System.Linq;
using Microsoft.Win32;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {
        private void RecalculateDisplay(object sender, EventArgs e)
        {
            // buffersReady is dropped during the clear, so code that checks the flag, as this
            // method does, treats the buffers as busy until it is raised again.
            if (buffersReady)
            {
                buffersReady = false;
                Array.Clear(sampleBuffer, 0, sampleBuffer.Length);
                SpectrumScope.Channels[2].Data.Clear();
                buffersReady = true;
            }

            clearWaterfallPending = true;
            if (refreshPending)
            {
                // The control width less 78 pixels is taken as the plotting width.
                double plotWidth = (double)SpectrumScope.Size.Width - 78;
                // The zoom range is scaled by 1000, so a zoom from 0 to 96 gives a span of 96000.
                double spanHz = ((double)SpectrumScope.XAxis.Zooming.Max - (double)SpectrumScope.XAxis.Zooming.Min) * 1000d;
                double binsPerPixel = 0d;

                if (samplingRate == 3072000d)
                {
                    // Example: a span of 96000 divided by 187.5 gives 512 bins, and a plot width
                    // of 922 gives about 0.555 bins per pixel. A zero span makes binsPerPixel
                    // zero, so the width falls back to 2; for a positive BufferLength the quotient
                    // is then infinite, and the cap applies.
                    binsPerPixel = spanHz / 187.5 / plotWidth;

                    if (binsPerPixel > 0 && binsPerPixel < 1)
                    {
                        // With fewer bins than pixels, the line widens as bins spread out. At
                        // 0.555, 1/0.555 + 1 is about 2.8, and Convert.ToInt32 rounds that to 3.
                        SpectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / binsPerPixel + 1);
                    }
                    else
                    {
                        SpectrumScope.ChannelLinks[0].Width = 2;
                    }

                    // The cap is 16384 at this rate and at 250000 and 192000, 8192 at 96000, and
                    // 4096 at 48000 and at any other rate.
                    if ((BufferLength / binsPerPixel) > 16384)
                    {
                        displayLimit = 16384;
                    }
                    else
                    {
                        displayLimit = BufferLength / binsPerPixel;
                    }
                }
                else if (samplingRate == 250000)
                {
                    binsPerPixel = spanHz / 15.285789 / plotWidth;

                    if (binsPerPixel > 0 && binsPerPixel < 1)
                    {
                        SpectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / binsPerPixel + 1);
                    }
                    else
                    {
                        SpectrumScope.ChannelLinks[0].Width = 2;
                    }

                    if ((BufferLength / binsPerPixel) > 16384)
                    {
                        displayLimit = 16384;
                    }
                    else
                    {
                        displayLimit = BufferLength / binsPerPixel;
                    }
                }
                else if (samplingRate == 192000)
                {
                    binsPerPixel = spanHz / 11.71875 / plotWidth;

                    if (binsPerPixel > 0 && binsPerPixel < 1)
                    {
                        SpectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / binsPerPixel + 1);
                    }
                    else
                    {
                        SpectrumScope.ChannelLinks[0].Width = 2;
                    }

                    if ((BufferLength / binsPerPixel) > 16384)
                    {
                        displayLimit = 16384;
                    }
                    else
                    {
                        displayLimit = BufferLength / binsPerPixel;
                    }
                }
                else if (samplingRate == 96000)
                {
                    // The 192000, 96000 and 48000 branches share the 11.71875 divisor and differ
                    // only in their cap.
                    binsPerPixel = spanHz / 11.71875 / plotWidth;

                    if (binsPerPixel > 0 && binsPerPixel < 1)
                    {
                        SpectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / binsPerPixel + 1);
                    }
                    else
                    {
                        SpectrumScope.ChannelLinks[0].Width = 2;
                    }

                    if ((BufferLength / binsPerPixel) > 8192)
                    {
                        displayLimit = 8192;
                    }
                    else
                    {
                        displayLimit = BufferLength / binsPerPixel;
                    }
                }
                else if (samplingRate == 48000)
                {
                    binsPerPixel = spanHz / 11.71875 / plotWidth;

                    if (binsPerPixel > 0 && binsPerPixel < 1)
                    {
                        SpectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / binsPerPixel + 1);
                    }
                    else
                    {
                        SpectrumScope.ChannelLinks[0].Width = 2;
                    }

                    if ((BufferLength / binsPerPixel) > 4096)
                    {
                        displayLimit = 4096;
                    }
                    else
                    {
                        displayLimit = BufferLength / binsPerPixel;
                    }
                }
                else
                {
                    // Any sampling rate not matched above uses the 10.7666 divisor.
                    binsPerPixel = spanHz / 10.7666 / plotWidth;

                    if (binsPerPixel > 0 && binsPerPixel < 1)
                    {
                        SpectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / binsPerPixel + 1);
                    }
                    else
                    {
                        SpectrumScope.ChannelLinks[0].Width = 2;
                    }

                    if ((BufferLength / binsPerPixel) > 4096)
                    {
                        displayLimit = 4096;
                    }
                    else
                    {
                        displayLimit = BufferLength / binsPerPixel;
                    }
                }
                clearWaterfallPending = true;
            }
            // The pending flag is cleared whether or not it was set, so a rescale runs once for
            // each time the flag is raised.
            refreshPending = false;

            if (buffersReady)
            {
                buffersReady = false;
                // Only the first displayLimit entries are cleared, rounded by Convert.ToInt32. A
                // zero or negative limit clears nothing, and the limit must not exceed
                // sampleBuffer's length.
                Array.Clear(sampleBuffer, 0, displayLimit > 0 ? Convert.ToInt32(displayLimit) : 0);
                SpectrumScope.Channels[2].Data.Clear();
                buffersReady = true;
            }
        }

        private void Connect2()
        {
            // Repeated calls send the command only once, until Disconnect2 clears the flag.
            if (isAgcEnabled || link == null)
            {
                return;
            }
            isAgcEnabled = true;

            // For the connection type matched here, TransmitState is activated before its command
            // is sent.
            if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
            {
                TransmitState.Active = true;

                link.SendCommand(EmbeddedStrings.ReadString(40800), true);
            }
            else
            {
                link.SendCommand(EmbeddedStrings.ReadString(18089), true);
            }
        }

        private void Disconnect2()
        {
            if (!isAgcEnabled)
            {
                return;
            }
            // The flag is cleared before the link check, so it resets even when there is no link.
            isAgcEnabled = false;

            if (link == null)
                return;
            if (ElmeLix.Properties.Settings.Default.ConnectionType == EmbeddedStrings.ReadString(51021))
            {
                try
                {
                    // Send failures are ignored, and the finally block deactivates TransmitState
                    // even if the command throws.
                    link.SendCommand(EmbeddedStrings.ReadString(40791), true);
                }
                catch { }
                finally
                {
                    TransmitState.Active = false;
                }
            }
            else
            {
                try
                {
                    link.SendCommand(EmbeddedStrings.ReadString(18206), true);
                }
                catch { }
            }
        }

        private void OnFormClosed(object sender, EventArgs e)
        {
            if (autoSweeping)
            {
                Disconnect2();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not on the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
