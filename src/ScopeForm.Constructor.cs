namespace RadioControl
{
    public partial class ScopeForm
    {
        /// <summary>
        /// The radio windows open the scope window on themselves, the radio it reads and sets.
        /// </summary>
        public ScopeForm(IRecordStore radio)
        {
            controller = radio;
            InitializeComponent();
        }
    }
}
