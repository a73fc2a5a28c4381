using System;

using System.Drawing;

using System.Windows.Forms;

using System.Drawing.Imaging;

namespace RadioControl
{
    /// <summary>
    /// Tool window that draws the most recent spectrum frame over a labelled grid. Frames arrive on
    /// any thread through HandleBinsUpdated; all drawing happens in the PictureBox paint handler on
    /// the UI thread.
    /// </summary>
    public class WaveformForm : Form
    {
        // Display constants
        private const int DISPLAY_WIDTH = 850;
        /// <summary>
        /// Margins in pixels around the plot rectangle. The left margin holds the Y labels drawn 36
        /// px to the left of the plot, and the bottom margin holds the X labels.
        /// </summary>
        private const int LEFT_MARGIN = 40;
        private const int RIGHT_MARGIN = 10;
        private const int BOTTOM_MARGIN = 30;
        private const int TOP_MARGIN = 10;
        
        // Colors
        private static readonly Color backgroundColor = Color.FromArgb(10, 10, 20);
        private static readonly Color gridColor = Color.FromArgb(40, 60, 40);
        private static readonly Color textColor = Color.FromArgb(120, 140, 120);
        private static readonly Color spectrumColor = Color.FromArgb(0, 220, 80);
        /// <summary>
        /// Alpha 30 keeps the fill under the trace faint, so the dotted grid drawn earlier stays
        /// visible through it.
        /// </summary>
        private static readonly Color spectrumFill = Color.FromArgb(30, 0, 220, 80);
        
        // Controls
        private PictureBox pictureBox;
        private Label titleLabel;
        
        // Data storage
        private byte[] lastFrameA;
        /// <summary>
        /// Frames for the second VFO are cached here and only count towards hiding the waiting
        /// notice. The paint handler never draws them as a trace.
        /// </summary>
        private byte[] lastFrameB;
        
        // Bitmap for waterfall display
        private Bitmap waterfallBitmap;
        
        // Lock for thread safety
        private readonly object frameLock = new object();
        
        // Initialize the form
        public WaveformForm()
        {
            this.Text = "Yaesu FT-991A Real-time Panadapter Display";
            this.Size = new Size(900, 300);
            this.MinimumSize = new Size(500, 200);
            this.BackColor = backgroundColor;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            
            // Add labels
            titleLabel = new Label
            {
                Text = "Yaesu FT-991A Real-time Panadapter",
                ForeColor = textColor,
                BackColor = Color.Transparent,
                Font = new Font("Consolas", 8, FontStyle.Regular),
                AutoSize = true,
                Location = new Point(44, 12)
            };
            
            // Create panel for drawing
            pictureBox = new PictureBox
            {
                Dock = DockStyle.Fill,
                BackColor = backgroundColor
            };
            
            // Set up paint event
            pictureBox.Paint += PictureBox_Paint;
            
            // Add resize handler
            pictureBox.Resize += (sender, e) =>
            {
                RecalculateDrawingArea();
                pictureBox.Invalidate();
            };
            
            // Add controls
            this.Controls.Add(pictureBox);
            this.Controls.Add(titleLabel);
            // The label is added after the picture box, so BringToFront keeps it drawn above the
            // filled picture box.
            titleLabel.BringToFront();
            
            // Cleanup resources
            this.FormClosing += (sender, e) =>
            {
                // Unsubscribing stops handlers from invalidating a closed form. This only has an
                // effect if the form was subscribed to SpectrumReceived elsewhere.
                TransmitState.SpectrumReceived -= HandleBinsUpdated;
                if (waterfallBitmap != null)
                {
                    waterfallBitmap.Dispose();
                    waterfallBitmap = null;
                }
            };
        }
        
        private void RecalculateDrawingArea()
        {
            // Trigger bitmap regeneration with new sizes if needed
            if (waterfallBitmap != null)
            {
                // Dropping the buffer forces the paint handler to allocate one at the new size.
                // The paint handler also compares sizes, so this is a second guard.
                waterfallBitmap.Dispose();
                waterfallBitmap = null;
            }
        }
        
        // Handler for spectrum frame updates
        public void HandleBinsUpdated(object sender, SpectrumUpdateEventArgs sf)
        {
            // Store the frame data with thread safety
            lock (frameLock)
            {
                // Store the correct VFO data in separate caches to prevent overwrites
                if (sf.Vfo == ToggleState.Off)
                {
                    // The bins are cloned so a later change to the event's array cannot alter a
                    // cached frame while paint reads it.
                    lastFrameA = (byte[])sf.Bins.Clone();
                }
                else
                {
                    lastFrameB = (byte[])sf.Bins.Clone();
                }
            }
            
            // Request redraw on UI thread
            if (pictureBox.InvokeRequired)
            {
                // BeginInvoke does not block the producer thread while it waits for the UI thread.
                // Invalidate only queues a repaint, so bursts of frames merge into fewer paints.
                pictureBox.BeginInvoke(new Action(() =>
                {
                    pictureBox.Invalidate();
                }));
            }
            else
            {
                pictureBox.Invalidate();
            }
        }
        
        // Draw the spectrum using the last frame data
        private void PictureBox_Paint(object sender, PaintEventArgs e)
        {
            // These are the full client size. The plot rectangle is this size minus the margins,
            // so for example 850x260 gives an 800x220 plot.
            int width = pictureBox.Width;  // Panadapter trace area width
            int height = pictureBox.Height;  // Panadapter trace area height
            
            // Don't draw if dimensions are unrealistic
            if (width < 10 || height < 10)
                return;
            
            // Prepare the drawing bitmap
            if (waterfallBitmap == null || waterfallBitmap.Width != width || waterfallBitmap.Height != height)
            {
                if (waterfallBitmap != null)
                    waterfallBitmap.Dispose();
                    
                // Premultiplied ARGB draws faster onto the screen than plain ARGB, and no
                // per-pixel alpha is needed in the final copy.
                waterfallBitmap = new Bitmap(width, height, PixelFormat.Format32bppPArgb);
            }
            
            // Get current frame snapshot 
            byte[] frameDataA;
            byte[] frameDataB;
            // Copies are taken under the lock so that drawing works on stable arrays while new
            // frames keep arriving.
            lock (frameLock)
            {
                frameDataA = lastFrameA != null ? (byte[])lastFrameA.Clone() : null;
                frameDataB = lastFrameB != null ? (byte[])lastFrameB.Clone() : null;
            }
            
            // Create graphics for drawing
            using (var g = Graphics.FromImage(waterfallBitmap))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                // The whole frame is redrawn every paint, so nothing from the previous trace
                // remains.
                g.Clear(backgroundColor);
                
                // Calculate area for main display
                int specWidth = width - LEFT_MARGIN - RIGHT_MARGIN;
                int specHeight = height - TOP_MARGIN - BOTTOM_MARGIN;
                Rectangle specArea = new Rectangle(LEFT_MARGIN, TOP_MARGIN, specWidth, specHeight);
                
                // Draw the grid and axes
                DrawGridAndAxes(g, specArea);
                
                // Draw spectrum fill and line 
                if (frameDataA != null)
                    DrawSpectrum(g, specArea, frameDataA, spectrumColor, spectrumFill);
                    
                // Draw the axes and grid lines on top
                DrawAxes(g, specArea);
                
                // Add information text
                if (frameDataA == null && frameDataB == null)
                {
                    DrawNoDataMessage(g, specArea);
                }
            }
            
            // Copy bitmap to screen
            e.Graphics.DrawImageUnscaled(waterfallBitmap, 0, 0);
        }
        
        // Draw grid lines and axis labels
        private void DrawGridAndAxes(Graphics g, Rectangle area)
        {
            using (Pen gridPen = new Pen(gridColor, 1.0f))
            using (Brush labelBrush = new SolidBrush(textColor))
            using (Font labelFont = new Font("Consolas", 7.5f))
            {
                // Inner grid
                gridPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                
                // Draw Y-axis grid lines (dB)
                for (int i = 0; i <= 255; i += 32)
                {
                    // Values grow downward, so 0 sits at the top edge. For a 220 px plot, i=128
                    // gives y = top + 110.
                    int y = area.Top + (int)(i / 255.0f * area.Height);
                    g.DrawLine(gridPen, area.Left, y, area.Right, y);
                    
                    // Format label as direct numbers
                    string label = i.ToString();
                    g.DrawString(label, labelFont, labelBrush, 
                        area.Left - 36, y - 6);
                }
                
                // Draw X-axis grid lines (Frequency)
                for (int i = 0; i <= 10; i++) // 11 lines
                {
                    // Integer maths puts the last line exactly on area.Right. For a width of 800,
                    // i=3 gives left + 240.
                    int x = area.Left + i * area.Width / 10;
                    g.DrawLine(gridPen, x, area.Top, x, area.Bottom);
                }
            }
        }
        
        // Draw axes and labels
        private void DrawAxes(Graphics g, Rectangle area)
        {
            using (Pen axesPen = new Pen(textColor, 1.5f))
            using (Brush labelBrush = new SolidBrush(textColor))
            using (Font labelFont = new Font("Consolas", 7.5f))
            {
                // Draw the main chart border
                g.DrawRectangle(axesPen, area);
                
                // Draw X-axis labels
                for (int i = 0; i <= 10; i++)
                {
                    // These are sample-index labels from 0 to 850 in steps of 85, spread evenly
                    // across the width.
                    int frequencyHz = i * DISPLAY_WIDTH / 10;
                    int x = area.Left + i * area.Width / 10;
                    
                    string freqLabel = frequencyHz.ToString();
                    g.DrawString(freqLabel, labelFont, labelBrush, 
                        x - 10, area.Bottom + 4);
                }
                
                // Add Y-axis label - dB
                System.Drawing.Drawing2D.GraphicsState state = g.Save();
                // The origin moves to the left margin at mid-height. After the -90° rotation, the
                // text reads bottom to top centred on the axis.
                g.TranslateTransform(4, area.Top + area.Height / 2f);
                g.RotateTransform(-90);
                g.DrawString("dB", labelFont, labelBrush, -28, 0);
                // Restoring the state removes the transform so later drawing on this Graphics is
                // not rotated.
                g.Restore(state);
            }
        }
        
        // Draw the spectrum data as a graph
        private void DrawSpectrum(Graphics g, Rectangle area, byte[] data, Color lineColor, Color fillColor)
        {
            // At least two points are needed for DrawLines. Fewer would also leave no valid
            // polygon.
            if (data == null || data.Length < 2)
                return;
                
            // Calculate number of points to draw, capped at the display width
            int numPoints = Math.Min(data.Length, DISPLAY_WIDTH);
            
            // Build points array
            PointF[] points = new PointF[numPoints + 2];
            // The divisor is always DISPLAY_WIDTH - 1, not numPoints - 1. A short frame therefore
            // covers only part of the width; for example, 425 bins reach about half way.
            for (int i = 0; i < numPoints; i++)
            {
                float x = area.Left + (i / (DISPLAY_WIDTH - 1f)) * area.Width;
                // A larger byte value is drawn lower, matching the grid labels, where 0 is at the
                // top.
                float y = area.Top + (data[i] / 255.0f) * area.Height;
                points[i] = new PointF(x, y);
            }
            
            // Add corner points for proper filling
            points[numPoints] = new PointF(points[numPoints - 1].X, area.Top);
            points[numPoints + 1] = new PointF(points[0].X, area.Top);
            
            // Create brush and pen
            using (Brush fillBrush = new SolidBrush(fillColor))
            using (Pen linePen = new Pen(lineColor, 1.5f))
            {
                // Draw filled area under the curve
                g.FillPolygon(fillBrush, points);
                
                // Draw line
                PointF[] lineOnlyPoints = new PointF[numPoints];
                // The closing points are left off the line, so no stroke is drawn along the top
                // edge.
                Array.Copy(points, lineOnlyPoints, numPoints);
                g.DrawLines(linePen, lineOnlyPoints);
            }
        }
        
        // Display a message when no data is available
        private void DrawNoDataMessage(Graphics g, Rectangle area)
        {
            using (Brush textBrush = new SolidBrush(Color.FromArgb(80, 120, 80)))
            using (Font font = new Font("Consolas", 10))
            {
                string msg = "Waiting for ZeroMQ data on tcp://localhost:6010...";
                
                SizeF textSize = g.MeasureString(msg, font);
                g.DrawString(msg, font, textBrush, 
                    area.Left + (area.Width - textSize.Width) / 2, 
                    area.Top + (area.Height - textSize.Height) / 2);
            }
        }
    }
}
