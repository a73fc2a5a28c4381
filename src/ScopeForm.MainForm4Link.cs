namespace RadioControl
{
    public partial class ScopeForm
    {
        /// <summary>
        /// Opened by the radio window MainForm4, which owns it; it reads and sets that window's radio
        /// and works through its link.
        /// </summary>
        public ScopeForm(MainForm4 radioWindow) : this((IRecordStore)radioWindow)
        {
            Owner = radioWindow;
            link = radioWindow.RadioLink;
        }
    }
}
