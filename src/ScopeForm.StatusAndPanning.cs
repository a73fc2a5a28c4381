/*
 * Keeps the scope form's buttons and spectrum X axis in step with the radio controller.
 * ApplyStatus restyles the two buttons from the controller's serialized state. PanView and
 * OnStartClick move the axis window, either from the radio's "FA" frequency reply or by sliding it
 * when a position nears an edge. PanView keeps the panning and lastDirection fields between calls,
 * and ResetDirection clears lastDirection. Every axis move sets clearWaterfallPending, and
 * AppendLog writes to the log file under logLock.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {
        #region UI Update

        private void ApplyStatus(string status)
        {
            // When called off the UI thread, the method re-invokes itself synchronously on the UI
            // thread and returns, so the control writes below run only on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ApplyStatus), status);
                return;
            }

            // The status argument is not read here; styling depends only on the controller's
            // state, and any value other than "tx", "rx" or "error" leaves the buttons as they
            // are.
            string state = controller.GetSerialized();

            if (state == "tx")
            {
                OpenButton.ForeColor = busyColor;
                OpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                RecordButton.ForeColor = idleColor;
                RecordButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            }

            else if (state == "rx")
            {
                OpenButton.ForeColor = idleColor;
                OpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

                RecordButton.ForeColor = busyColor;
                RecordButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            }

            else if (state == "error")
            {
                OpenButton.ForeColor = idleColor;
                OpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

                RecordButton.ForeColor = idleColor;
                RecordButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

                // The message box blocks until it is dismissed, and only then is the reference set
                // back to "rx".
                MessageBox.Show("Port not open");
                controller.SetReference("rx");
            }
        }

        private void PanView(double position, double previousPosition)
        {
            if (yaesuModel == "FA")
            {
                string frequency =
                    controller.ResolveAlias("frequency");

                // The reply must start with "FA" and hold at least 14 characters so that
                // Substring(5, 9) stays in range.
                if (!string.IsNullOrEmpty(frequency) &&
                    frequency.StartsWith("FA") &&
                    frequency.Length >= 14)

                {
                    // Characters 5 through 13 are parsed and divided by 1000, so digits
                    // "014250000" give 14250 and the axis spans 14250 to 15250.
                    double displayHz =
                    Convert.ToDouble(frequency.Substring(5, 9)) / 1000.0;

                    double viewStart = displayHz;

                    SpectrumScope.XAxis.Min.Tick.Value = viewStart;
                    SpectrumScope.XAxis.Max.Tick.Value = viewStart + 1000.0;

                    clearWaterfallPending = true;
                }
            }

            else
            {

                // Edge following keeps the window ViewSpan wide; the right margin is one unit
                // larger than the left.
                double span = ViewSpan;
                double rightMargin = 28.0;
                double leftMargin = 27.0;

                int direction =
                    (position > previousPosition) ? 1 :
                    (position < previousPosition) ? -1 : 0;

                // INSTANT DIRECTION TURN

                if (direction != 0 &&
                    lastDirection == -direction &&
                    panning)
                {
                    // A reversal right after an edge pan shifts both bounds by previousPosition -
                    // position (500 to 490 shifts them up by 10), clears panning and skips the
                    // edge checks for this call.
                    double shift = previousPosition - position;

                    SpectrumScope.XAxis.Min.Tick.Value += shift;
                    SpectrumScope.XAxis.Max.Tick.Value += shift;

                    clearWaterfallPending = true;
                    panning = false;
                }

                // RIGHT EDGE

                else if (position > SpectrumScope.XAxis.Max.Tick.Value - rightMargin)
                {
                    // With Max 1000 and span 200, position 980 passes 972, so Max becomes 1008 and
                    // Min becomes 808.
                    SpectrumScope.XAxis.Max.Tick.Value
                        = position + rightMargin;

                    SpectrumScope.XAxis.Min.Tick.Value
                        = position + rightMargin - span;

                    clearWaterfallPending = true;
                    panning = true;
                }

                // LEFT EDGE

                else if (position < SpectrumScope.XAxis.Min.Tick.Value + leftMargin)
                {
                    SpectrumScope.XAxis.Min.Tick.Value
                        = position - leftMargin;

                    SpectrumScope.XAxis.Max.Tick.Value
                        = position - leftMargin + span;

                    clearWaterfallPending = true;
                    panning = true;
                }

                else
                {
                    // Inside both margins nothing moves, and clearing panning stops a later
                    // reversal from taking the instant-turn shift.
                    panning = false;
                }

                // A zero move keeps the stored direction, so a pause between moves still counts
                // toward a reversal.
                if (direction != 0)
                    lastDirection = direction;
            }
        }

        private void OnStartClick(
    object sender,
    EventArgs e)
        {
            if (yaesuModel == "FA")
            {
                controller.SetReference("rx");

                string frequency =
                    controller.ResolveAlias("frequency");

                // As in PanView, the reply must carry the "FA" prefix before it is parsed.
                if (!string.IsNullOrEmpty(frequency) && frequency.StartsWith("FA") && frequency.Length >= 14)
                {
                    double displayHz =
                        Convert.ToDouble(frequency.Substring(5, 9)) / 1000.0;

                    SpectrumScope.XAxis.Min.Tick.Value = displayHz;
                    SpectrumScope.XAxis.Max.Tick.Value = displayHz + 1000.0;

                    clearWaterfallPending = true;
                }
            }
            else
            {
                controller.SetReference("rx");
            }
        }

        #endregion UI Update

        #region Debug

        private void AppendLog(string message)
        {
            lock (logLock)
            {
                File.AppendAllText(logPath, $"{DateTime.Now} - {message}{Environment.NewLine}");
            }
        }

        #endregion Debug

        #region Reset Scroll

        private void ResetDirection()
        {
            // Zero never equals -direction for a nonzero move, so the next PanView call cannot
            // take the instant-turn branch.
            lastDirection = 0;
        }

        #endregion Reset Scroll
    }
}
