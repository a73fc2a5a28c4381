using System;
using System.IO;

namespace RadioControl
{
    partial class EnvironmentValidator
    {
        /// <summary>
        /// The file that PersistentSettings keeps its fields in, under the user's local
        /// application data.
        /// </summary>
        internal static string InfoStorePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RadioControl", "client.info");

        internal void SaveToStore(byte[] data)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(InfoStorePath));
            File.WriteAllBytes(InfoStorePath, data);
        }

        internal byte[] LoadFromStore() => File.Exists(InfoStorePath) ? File.ReadAllBytes(InfoStorePath) : null;
    }
}
