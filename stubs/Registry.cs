/*
 * Stands in for the device's registry library: reads of keys and values under a root key. It
 * hands on to Microsoft.Win32.Registry, which Mono keeps in files (MONO_REGISTRY_PATH can point
 * elsewhere).
 */
using Microsoft.Win32;

namespace Registry
{
    public class Registry
    {
        private RegistryKey root = Microsoft.Win32.Registry.LocalMachine;

        // The root is given by its Win32 handle value, e.g. 2147483650 for HKEY_LOCAL_MACHINE.
        public void RootKey(uint key)
        {
            root = RegistryKey.OpenBaseKey((RegistryHive)unchecked((int)key), RegistryView.Default);
        }

        // Null when the key or the value is missing.
        public object GetValue(string subKey, string name)
        {
            using (RegistryKey key = root.OpenSubKey(subKey))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        public string[] GetSubKeyNames(string subKey)
        {
            using (RegistryKey key = root.OpenSubKey(subKey))
            {
                return key == null ? new string[0] : key.GetSubKeyNames();
            }
        }

        public string[] GetValueNames(string subKey)
        {
            using (RegistryKey key = root.OpenSubKey(subKey))
            {
                return key == null ? new string[0] : key.GetValueNames();
            }
        }
    }
}
