namespace RadioControl
{
    public partial class SpectrumForm
    {
        /// <summary>
        /// The radio windows open the spectrum window on themselves, the radio it reads and sets.
        /// </summary>
        public SpectrumForm(IRecordStore radio)
        {
            this.radio = radio;
            InitializeComponent();
        }
    }
}
