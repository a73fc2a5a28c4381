using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// The report window that ConfigurationForm opens; nothing is called on it but Show.
    /// </summary>
    internal class ReportForm : Form
    {
    }
}
