using System;
using Microsoft.Win32;

namespace OrderMonkey
{
    /// <summary>
    /// Settings that last between runs, kept in the current user's registry under
    /// HKCU\Software\OrderMonkey
    /// </summary>
    public class Context
    {
        private const string REGISTRY_KEY = @"Software\OrderMonkey";

        private static Context mInstance = null;

        /// <summary>
        /// True once Program has started; false while a designer hosts the controls
        /// </summary>
        public static bool IsApplicationRunning = false;

        /// <summary>
        /// The one Context of the program
        /// </summary>
        public static Context Instance
        {
            get
            {
                if (mInstance == null)
                    mInstance = new Context();
                return mInstance;
            }
        }

        /// <summary>
        /// Stores a value under the key, replacing the one stored before
        /// </summary>
        public void AddValue(string key, string value)
        {
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY))
            {
                regKey.SetValue(key, value);
            }
        }

        /// <summary>
        /// Whether a value is stored under the key
        /// </summary>
        public bool EntryExists(string key)
        {
            return GetStringValue(key, null) != null;
        }

        /// <summary>
        /// The value stored under the key, or def when there is none
        /// </summary>
        public string GetStringValue(string key, string def)
        {
            using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY))
            {
                object value = regKey == null ? null : regKey.GetValue(key);
                return value == null ? def : value.ToString();
            }
        }

        /// <summary>
        /// The value stored under the key as a long, or def when there is none or it is no number
        /// </summary>
        public long GetLongValue(string key, long def)
        {
            long value;
            return long.TryParse(GetStringValue(key, null), out value) ? value : def;
        }

        /// <summary>
        /// The value stored under the key as an int, or def when there is none or it is no number
        /// </summary>
        public int GetIntValue(string key, int def)
        {
            int value;
            return int.TryParse(GetStringValue(key, null), out value) ? value : def;
        }
    }
}
