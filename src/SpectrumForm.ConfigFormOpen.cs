namespace RadioControl
{
    public partial class SpectrumForm
    {
        /// <summary>
        /// ConfigurationForm2's name for the flag that keeps a second options window from opening.
        /// </summary>
        public bool ConfigFormOpen
        {
            get => optionsFormOpen;
            set => optionsFormOpen = value;
        }
    }
}
