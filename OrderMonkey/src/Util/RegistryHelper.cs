/*
 * Reads string values from the Windows registry through direct Advapi32 calls, letting the caller
 * choose the 64-bit or 32-bit registry view. GetRegKey64 and GetRegKey32 only fix the view flag
 * and pass on to GetRegKey. GetRegKey opens the key, queries one value into a fixed buffer and
 * closes the handle in a finally block. A key that cannot be opened, or a value that cannot be
 * read as a string, comes back as null rather than as an exception.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace OrderMonkey.Util {
    public class RegistryHelper {
        /// <summary>
        /// These are the predefined root-key handles for HKEY_LOCAL_MACHINE and HKEY_CURRENT_USER,
        /// passed in as inHive.
        /// </summary>
        public static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002);
        public static UIntPtr HKEY_CURRENT_USER = new UIntPtr(0x80000001);
        [DllImport("Advapi32.dll")]
        static extern uint RegOpenKeyEx(UIntPtr hKey, string lpSubKey, uint ulOptions, int samDesired, out UIntPtr phkResult);

        [DllImport("Advapi32.dll")]
        static extern uint RegCloseKey(UIntPtr hKey);

        [DllImport("advapi32.dll")]
        public static extern int RegQueryValueEx(UIntPtr hKey, string lpValueName, int lpReserved, ref uint lpType, System.Text.StringBuilder lpData, ref uint lpcbData);

        /// <summary>
        /// These are bit flags for RegOpenKeyEx and are combined by adding them, for example
        /// QueryValue 0x1 + WOW64_64Key 0x100 = 0x101.
        /// </summary>
        public enum RegSAM {
            QueryValue = 0x00000001,
            SetValue = 0x00000002,
            CreateSubKey = 0x00000004,
            EnumerateSubKeys = 0x00000008,
            Notify = 0x00000010,
            CreateLink = 0x00000020,
            WOW64_32Key = 0x00000200,
            WOW64_64Key = 0x00000100,
            WOW64_Res = 0x00000300,
            Read = 0x00020019,
            Write = 0x00020006,
            Execute = 0x00020019,
            AllAccess = 0x000F003F
        }

        public static string GetRegKey64(UIntPtr inHive, String inKeyName, string inPropertyName) {
            return GetRegKey(inHive, inKeyName, RegSAM.WOW64_64Key, inPropertyName);
        }

        public static string GetRegKey32(UIntPtr inHive, String inKeyName, string inPropertyName) {
            return GetRegKey(inHive, inKeyName, RegSAM.WOW64_32Key, inPropertyName);
        }

        //using sam 
        public static string GetRegKey(UIntPtr inHive, String inKeyName, RegSAM in32or64key, string inPropertyName) {
            UIntPtr hkResult = UIntPtr.Zero;
            try {
                // The WOW64 flag picks the registry view explicitly, so the chosen view is read
                // whether the process itself is 32-bit or 64-bit.
                uint lResult = RegOpenKeyEx(inHive, inKeyName, 0, (int)RegSAM.QueryValue + (int)in32or64key, out hkResult);
                // A non-zero result means the key could not be opened: null, not an empty string.
                if (lResult != 0) {
                    return null;
                }

                uint lpType = 0;
                // lpcbData carries the buffer size in bytes going in, and the size of the data
                // read coming out.
                uint lpcbData = 1024;
                StringBuilder valueBuffer = new StringBuilder(1024);
                // A missing value, one too long for the buffer or one that is not a string
                // (REG_SZ 1, REG_EXPAND_SZ 2) gives null, as a missing key does.
                int queryResult = RegQueryValueEx(hkResult, inPropertyName, 0, ref lpType, valueBuffer, ref lpcbData);
                if (queryResult != 0 || (lpType != 1 && lpType != 2)) {
                    return null;
                }

                return valueBuffer.ToString();
            } finally {
                // The handle is closed only when the open returned one, and this also runs on the
                // early null returns.
                if (hkResult != UIntPtr.Zero) RegCloseKey(hkResult);
            }
        }

    }
}
