// Stand-in for the Windows registry (Microsoft.Win32), which .NET has only on Windows. Keys and
// values live in memory for the life of the process; names are matched case-insensitively, as in
// the registry. Compiled into PrintSetup, these types take the place of the framework's.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Win32
{
    public enum RegistryValueKind
    {
        String = 1,
    }

    public static class Registry
    {
        public static readonly RegistryKey LocalMachine = new RegistryKey();
    }

    public class RegistryKey : IDisposable
    {
        private readonly Dictionary<string, RegistryKey> _subKeys = new Dictionary<string, RegistryKey>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Opens the key at the path below this one, creating each missing key on the way.
        /// </summary>
        public RegistryKey CreateSubKey(string subkey)
        {
            var key = this;
            foreach (var name in subkey.Split('\\', StringSplitOptions.RemoveEmptyEntries))
            {
                if (!key._subKeys.TryGetValue(name, out var next))
                    key._subKeys[name] = next = new RegistryKey();
                key = next;
            }
            return key;
        }

        public string[] GetValueNames()
        {
            return _values.Keys.ToArray();
        }

        public object GetValue(string name)
        {
            return _values.TryGetValue(name, out var value) ? value : null;
        }

        public void SetValue(string name, object value, RegistryValueKind valueKind)
        {
            _values[name] = value;
        }

        public void DeleteValue(string name)
        {
            if (!_values.Remove(name))
                throw new ArgumentException("No value exists with that name.", nameof(name));
        }

        /// <summary>
        /// Keys live in memory here, so closing one releases no handle and keeps its values.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
