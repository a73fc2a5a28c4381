namespace RadioControl
{
    public partial class SpectrumForm
    {
        /// <summary>
        /// Opened by the radio window MainForm4, it works through that window's link to the radio.
        /// </summary>
        public SpectrumForm(MainForm4 radioWindow) : this((IRecordStore)radioWindow)
        {
            radioConnection = radioWindow.RadioLink;
        }
    }
}
