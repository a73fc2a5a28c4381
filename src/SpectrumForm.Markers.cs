using System;
using System.Linq;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class SpectrumForm : Form
    {
        /// <summary>
        /// The spots of markerTable at the given frequency text, each as its first column, the
        /// separator and its second column, joined; empty when none matches or the table cannot
        /// be read.
        /// </summary>
        private string BuildLabelText(string frequencyText)
        {
            try
            {
                var rows = markerTable.Select(EmbeddedStrings.ReadString(73022) + frequencyText?.Replace("'", "''") + EmbeddedStrings.ReadString(73039));
                return string.Join(EmbeddedStrings.ReadString(123346), rows.Select(row => Convert.ToString(row[0]) + EmbeddedStrings.ReadString(158880) + Convert.ToString(row[1])));
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Takes a fresh copy of the log into markerTable, which the marker and hover lookups
        /// read; runs on the UI thread and not on a closing form.
        /// </summary>
        private void UpdateMarkers(string tag)
        {
            if (IsDisposed || !IsHandleCreated)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateMarkers), tag);
                return;
            }
            try
            {
                markerTable = MainForm2.LogTable.Copy();
            }
            catch (Exception)
            {
            }
        }
    }
}
