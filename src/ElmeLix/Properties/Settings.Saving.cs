namespace ElmeLix.Properties {

    internal sealed partial class Settings {

        /// <summary>
        /// Mono's settings provider writes each value that was not changed since loading as empty,
        /// which reads back as "" (or fails to convert) on the next start; so every value is
        /// written as changed.
        /// </summary>
        public override void Save() {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
