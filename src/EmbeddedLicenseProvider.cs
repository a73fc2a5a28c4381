/*
 * Holds a per-type registry of EnvironmentValidator stores and a list of assemblies to search, and
 * turns a store into a WrappedLicense when the component licensing system asks. At design time it
 * loads the store's settings if it has no data yet and saves a key into the licence context. At
 * run time it takes the key saved in the context, or else scans the manifest resources of
 * registered assemblies for a serialized table of keys. SetLicenseStore must be called for a type
 * before GetLicense can return a licence for it, and RegisterAssembly before embedded resources
 * can be found.
 */
namespace RadioControl
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;

    [ComVisible(false)]
    internal class EmbeddedLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// Keyed by component Type. A lookup gives null when no store was set or the value is not
        /// an EnvironmentValidator.
        /// </summary>
        internal static Hashtable LicenseCache = new Hashtable();
        /// <summary>
        /// Searched in registration order; nothing removes duplicates, so an assembly registered
        /// twice is scanned twice.
        /// </summary>
        internal static ArrayList LicenseAssemblies = new ArrayList();

        public EmbeddedLicenseProvider()
        {
        }

        public static void RegisterAssembly(Assembly assembly)
        {
            LicenseAssemblies.Add(assembly);
        }

        public static void SetLicenseStore(Type type, EnvironmentValidator store)
        {
            // The Hashtable indexer overwrites, so a second call for the same type replaces the
            // earlier store.
            LicenseCache[type] = store;
        }

        public static EnvironmentValidator GetLicenseStore(Type type)
        {
            return LicenseCache[type] as EnvironmentValidator;
        }

        /// <summary>
        /// When overridden, gets a System.ComponentModel.License for the specified type.
        /// </summary>
        public override License GetLicense(LicenseContext context, // A context that provides design-time information.
                                           Type type, // The type of the object to get a LicenseProvider instance for.
                                           Object instance, // The object instance to get a LicenseProvider instance for
                                                            // or null.
                                           Boolean allowExceptions) // true if a System.ComponentModel.LicenseException should
                                                                    // be thrown when does not have a valid license; otherwise,
                                                                    // false.
        {
            EnvironmentValidator store;
            try
            {
                store = null;
            
                store = LicenseCache[type] as EnvironmentValidator;
            
                // Design-time branch: without a registered store the component gets no licence.
                if (context.UsageMode == LicenseUsageMode.Designtime)
                {
                    if (store == null)
                        return null;

                    // Settings are loaded only when LicenseData is null or empty, so data already
                    // set is kept.
                    if (ArrayUtil.IsNullOrEmpty(store.LicenseData))
                        store.LoadSettings();
                     
                    // With Enabled the encoded licence is saved; otherwise the raw data is saved
                    // as it stands.
                    String licenseKey = store.Enabled ? store.GetEncodedLicense() : store.LicenseData;
                    context.SetSavedLicenseKey(type, licenseKey);
                    return new WrappedLicense(store);
                }
                
                // At run time a key saved in the context takes priority, and embedded resources
                // are searched only when it is null or empty.
                String savedKey = context.GetSavedLicenseKey(type, null);
                if (ArrayUtil.IsNullOrEmpty(savedKey) == false)
                    store.LicenseData = savedKey;
                else
                {
                    // Every matching resource in every assembly is read, and each non-empty key
                    // overwrites the last, so the last match found wins.
                    foreach (Assembly assembly in LicenseAssemblies)
                    {
                        foreach (String resourceName in assembly.GetManifestResourceNames())
                            if (resourceName.ToLower().EndsWith(EmbeddedStrings.ReadString(313606)))
                            {
                                Stream stream = assembly.GetManifestResourceStream(resourceName);
                                if (stream != null)
                                {
                                    IFormatter formatter = new BinaryFormatter();
                                    Object[] contents = formatter.Deserialize(stream) as Object[];
                                    stream.Close();

                                    if (contents != null)
                                    {
                                        // Expects an object array with a Hashtable at index 1 that
                                        // maps assembly-qualified type names to key strings.
                                        Hashtable keys = (Hashtable) contents[1];
                                        savedKey = keys[type.AssemblyQualifiedName] as String;
                                        if (ArrayUtil.IsNullOrEmpty(savedKey) == false)
                                            store.LicenseData = savedKey;
                                    }
                                }
                            }
                    }
                }
                
                // Returned even when no key was found, with the store's LicenseData left
                // unchanged.
                return new WrappedLicense(store);
            }
            catch { }
            // Any exception, such as a missing store or a malformed resource, ends in a null
            // licence.
            return null;
        }
    }
}
