/*
 * Adapts an EnvironmentValidator to the System.ComponentModel.License base class: the key comes
 * from its LicenseData, and Dispose forwards to its Release.
 */
namespace RadioControl
{
    [System.Runtime.InteropServices.ComVisible(false)]
    internal class WrappedLicense : System.ComponentModel.License
    {
        private EnvironmentValidator validator;

        public WrappedLicense(EnvironmentValidator validator)
        {
            this.validator = validator;
        }

        public override string LicenseKey
        {
            get
            {
                return validator.LicenseData;
            }
        }

        public override void Dispose()
        {
            validator.Release();
        }

        /// <summary>
        /// Returns the same validator passed to the constructor, so callers holding this License
        /// can reach validator members the base class lacks.
        /// </summary>
        public EnvironmentValidator InnerLicense
        {
            get
            {
                return validator;
            }
        }
    }
}
