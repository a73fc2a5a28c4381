namespace RadioControl
{
    public partial class MainForm8
    {
        /// <summary>
        /// The handler type of StatusChanged: the window passes a setting's key and value to the
        /// windows it opened (the terminal's OnCopyRequested).
        /// </summary>
        public delegate void DataReceivedHandler(object obj, KeyValueEventArgs e);
    }
}
