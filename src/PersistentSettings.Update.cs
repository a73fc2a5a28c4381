namespace RadioControl
{
    internal partial class PersistentSettings
    {
        /// <summary>
        /// Saves the settings to the licence's store, as Save does.
        /// </summary>
        internal void Update() => Save();
    }
}
