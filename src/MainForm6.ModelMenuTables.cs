using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IRecordStore
    {
        /// <summary>
        /// Builds the model's radio menu tables, ChannelNames and BasicTable, from the menu records
        /// the window holds; the load then reads each menu's value from the radio into them.
        /// </summary>
        private void ApplyModelLayout(string model)
        {
            BuildDetailTable(responseLog);
            BuildBasicTable(pendingCommands);
        }
    }
}
