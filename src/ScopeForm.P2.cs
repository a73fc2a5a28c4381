namespace RadioControl
{
    public partial class ScopeForm
    {
        /// <summary>
        /// Opened by the radio window MainForm4, which owns it.
        /// </summary>
        public ScopeForm(MainForm4 radioWindow)
        {
            Owner = radioWindow;
        }
    }
}
