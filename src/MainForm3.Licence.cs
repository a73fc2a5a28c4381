using System.ComponentModel;

namespace RadioControl
{
    [LicenseProvider(typeof(EmbeddedLicenseProvider))]
    public partial class MainForm3
    {
        private License licence;

        /// <summary>
        /// The program's licence check: the licence saved in the program's store is handed to
        /// EmbeddedLicenseProvider, and isLicenseValid is true only when it verifies and passes
        /// every check of EnvironmentValidator.
        /// </summary>
        partial void CheckLicence()
        {
            EnvironmentValidator store = new EnvironmentValidator();
            store.LoadSettings();
            EmbeddedLicenseProvider.SetLicenseStore(typeof(MainForm3), store);
            isLicenseValid = LicenseManager.IsValid(typeof(MainForm3), this, out licence)
                && ((WrappedLicense)licence).InnerLicense.IsValid();
            FormClosed += (sender, e) => licence?.Dispose();
        }
    }
}
