using Microsoft.Win32;
using System.Diagnostics.Contracts;
using System.IO;
using System.Linq;

namespace PelneRex.Resonance.ClusterShared
{
    [System.ComponentModel.Localizable(false)]
    public static class ClusterSharedRegistryHelper
    {
        /// <summary>
        /// As GetRegistryValue(fullPath, defaultValue), with default(T) for a missing value.
        /// </summary>
        public static T GetRegistryValue<T>(string fullPath)
        {
            return GetRegistryValue(fullPath, default(T));
        }

        /// <summary>
        /// The last path segment is the value name and the rest is the key path, for example
        /// "HKEY_LOCAL_MACHINE\Software\X\Port" gives key "...\X" and value "Port".
        /// </summary>
        public static T GetRegistryValue<T>(string fullPath, T defaultValue)
        {
            // Extract the path and name from the supplied full path
            var registryDirectory = Path.GetDirectoryName(fullPath);
            var registryValueName = Path.GetFileName(fullPath);
            Contract.Assert(!string.IsNullOrWhiteSpace(registryDirectory), $"RegistryHelper.GetRegistryValue ==> !string.IsNullOrWhiteSpace(keyName)");

            // Retrieve the registry entry
            var registryValue = Registry.GetValue(registryDirectory, registryValueName, defaultValue);
            // A stored value of another type, such as an int read as string, yields the default
            // rather than a cast error.
            if (registryValue is T typedValue)
            {
                return typedValue;
            }

            return defaultValue;
        }
    }
}
